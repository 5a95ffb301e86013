/*
 * Signal typed Request and routed downward, which can build its reply Notification carrying over
 * any REPLY_TOKEN parameter.
 */
using System;

namespace calnoria.framework
{

	[Serializable]
	public sealed class Request : Signal
	{

		public Request() : base(typeRequest)
		{
		}

		public Request(string _name) : base(typeRequest, _name)
		{
		}

		public Notification reply()
		{
            return reply(name());
		}
        public Notification reply(string name)
		{
			Notification n = new Notification(name);
			object token = getParameter("REPLY_TOKEN");
			// A missing token reads as null from the Hashtable, so no key is added.
			if (null != token)
			{
				n.addParameter("REPLY_TOKEN", token);
			}
			return n;
		}

	}

}
