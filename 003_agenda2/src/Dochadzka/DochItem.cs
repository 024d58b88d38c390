/*
 * Holds one record of device, user, time and action; the constructor takes time first, unlike the
 * field order.
 */
using System;

namespace agenda2.Dochadzka
{
	public class DochItem 
	{
		public string device_id;
		public string user_id;
		public DateTime time;
		public string action;

		public DochItem()
		{
		}

		public DochItem (DateTime time, string user_id, string device_id, string action)
		{
			this.time = time;
			this.user_id = user_id;
			this.device_id = device_id;
			this.action = action;
		}
	}
}
