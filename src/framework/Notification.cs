/*
 * Signal typed Notification; bricks and buses route it upward through their top lists.
 */
using System;

namespace calnoria.framework
{

	[Serializable]
	public sealed class Notification : Signal
	{
		public Notification() : base(typeNotification)
		{
		}

		public Notification(string _name) : base(typeNotification, _name)
		{
		}

	}

}
