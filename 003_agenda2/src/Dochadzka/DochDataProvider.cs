/*
 * Passes date-range queries from the convenience overloads into GetData, which adds optional
 * device and user filters and hands a device-id array to GetDataDevices. The base GetDataDevices
 * returns an empty list, so results come only from overrides. Settings are read through the main
 * form's management object, keyed by PROVIDER_ID.
 */
using System;
using System.Collections;

namespace agenda2.Dochadzka
{
	public class DochDataException: Exception
	{
		public DochDataException()
			: base("Data provider error")
		{
		}

		public DochDataException(string message)
			: base(message)
		{
		}
	}

	public class DochDataProvider
	{
		public int PROVIDER_ID = -1;
		public string PROVIDER_NAME = "Basic";

		protected MainForm m_MainForm;
		
		public DochDataProvider(MainForm form)
		{
			m_MainForm = form;
		}

		public ArrayList GetData(DateTime from, DateTime to)
		{
			return GetData(from, to, null, null);
		}

		public ArrayList GetDataDevice(DateTime from, DateTime to, string device_id)
		{
			return GetData(from, to, device_id, null);
		}

		public ArrayList GetDataUser(DateTime from, DateTime to, string user_id)
		{
			return GetData(from, to, null, user_id);
		}

		/// <summary>
		/// A null device_id gives a null array, not an empty one, so overrides of GetDataDevices
		/// receive null when no device is given.
		/// </summary>
		public virtual ArrayList GetData(DateTime from, DateTime to, string device_id, string user_id)
		{
			string[] device_ids = null;
			if(device_id != null)
			{
				device_ids = new string[]{device_id};
			}

			return GetDataDevices(from, to, device_ids, user_id);
		}

		public virtual ArrayList GetDataDevices(DateTime from, DateTime to, string[] device_ids, string user_id)
		{
			return new ArrayList();
		}

		public virtual bool InitSettings()
		{
			return true;
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Looks up by PROVIDER_ID, which stays -1 unless a subclass or caller changes it; the form
		/// passed to the constructor must not be null.
		/// </summary>
		protected string LoadSetting(string name)
		{
			return m_MainForm.GetDochManagement().LoadSetting(PROVIDER_ID, name);
		}
	}
}
