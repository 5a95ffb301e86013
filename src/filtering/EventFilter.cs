/*
 * Holds a list of filter strings and reports whether a given string contains any of them; entries
 * are added as given, removed by case-insensitive match, and tested by substring search.
 */
using System;
using System.Collections;

namespace calnoria.filtering
{


	public class EventFilter
	{

		internal ArrayList filterList;

		public EventFilter()
		{
			filterList = new ArrayList();
		}
		public virtual bool Empty
		{
			get
			{
				return filterList.Count == 0;
			}
		}

		public virtual void addFilter(string filter)
		{
			filterList.Add(filter);
		}

		public virtual void removeFilter(string filter)
		{
			int count = 0;
			bool found = false;

			// Stops at the first case-insensitive match, so if the same filter was added twice
			// only the earliest copy is removed; no match leaves the list unchanged.
			while (count < filterList.Count && !found)
			{

				if (((string)filterList[count]).Equals(filter, StringComparison.CurrentCultureIgnoreCase))
				{
					found = true;
				}
				else
				{
					count++;
				}
			}

			if (found)
			{
				filterList.RemoveAt(count);
			}
		}

		public virtual bool applyFilter(string str)
		{
			int count = 0;
			bool found = false;

			while (count < filterList.Count && !found)
			{

				if (str.IndexOf((string)filterList[count]) >= 0)
				{
					found = true;
				}
				else
				{
					count++;
				}
			}

			return found;
		}
	}
}
