/*
 * Serializable message with a name, a type string of Request or Notification, and a Hashtable of
 * named parameters; subclasses set the type through the protected constructors, and bricks route
 * on the runtime subclass.
 */
using System;
using System.Collections;

namespace calnoria.framework
{

	[Serializable]
	public class Signal 
	{
		public const string typeRequest = "Request";
		public const string typeNotification = "Notification";

		protected internal string type_Renamed;
		protected internal string name_Renamed;
		protected internal Hashtable @params;

		protected internal virtual void create(string _type)
		{
			type_Renamed = _type;
			// Both constructors go through create, so each constructed signal starts with an empty
			// parameter table.
			@params = new Hashtable();
		}

		protected internal Signal(string _type)
		{
			create(_type);
		}

		protected internal Signal(string _type, string _name)
		{
			create(_type);
			Name = _name;
		}

		public virtual object clone()
		{
			return new Signal(type_Renamed, name_Renamed);
		}

		public virtual string name()
		{
			return name_Renamed;
		}

		public virtual string Name
		{
			set
			{
				name_Renamed = value;
			}
		}

		public virtual string type()
		{
			return type_Renamed;
		}

		public virtual string Type
		{
			set
			{
				// Values other than the two type constants are ignored, leaving the current type.
				if (value.Equals(typeRequest) || value.Equals(typeNotification))
				{
					type_Renamed = value;
				}
			}
		}

		public virtual Hashtable AllParameters
		{
			get
			{
				return @params;
			}
			set
			{
			}
		}


		public virtual void addParameter(string name, object value)
		{
			// Indexer assignment replaces any value already under that key instead of throwing as
			// Hashtable.Add would.
			@params[name] = value;
		}

		public virtual object getParameter(string name)
		{
			return @params[name];
		}

		public virtual void removeParameter(string name)
		{
			@params.Remove(name);
		}

		public override string ToString()
		{
			return name_Renamed + "[" + type_Renamed + "]" + @params + ")";
		}

		public virtual bool hasParameter(string name)
		{
			return @params.ContainsKey(name);
		}
	}
}
