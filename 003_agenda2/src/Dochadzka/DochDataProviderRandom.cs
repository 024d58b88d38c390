/*
 * Generates random attendance records in memory and answers attendance queries from them.
 * InitSettings gathers card numbers from teacher and student rows, sets them as the users, reads
 * the date range from saved settings and calls FillSampleData. FillSampleData replaces the shared
 * data list. GetData and GetDataDevices then filter that list by time, device and user.
 */
using System;
using System.Collections;

namespace agenda2.Dochadzka
{
	public class DochDataProviderRandom:DochDataProvider
	{
		//Parametre pre ukladanie
		public const string PARAM_GENER_STUDENT="gener_student";
		public const string PARAM_GENER_UCITEL="gener_ucitel";
		public const string PARAM_DATE_FROM="date_from";
		public const string PARAM_DATE_TO="date_to";

		/// <summary>
		/// Holds DochItem entries and is replaced on each FillSampleData call, so earlier results
		/// are discarded.
		/// </summary>
		protected ArrayList data;

		protected String device1,device2;
		protected String[] user;

		public DochDataProviderRandom(MainForm form):base(form)
		{
			PROVIDER_ID=1;
			PROVIDER_NAME="Random";

			// Defaults stay in effect until SetDevices or SetUsers replace them.
			data=new ArrayList();
			device1="device1";
			device2="device2";
			user=new string[]{"user1","user2","user3"};
		}

	


		public override System.Collections.ArrayList GetData(DateTime from, DateTime to, string device_id, string user_id)
		{
			int size=data.Count;
			ArrayList rez=new ArrayList();
			for (int i=0;i<size;i++)
			{
				DochItem item=(DochItem)data[i];
				// The time range is half-open, from inclusive and to exclusive, and a null device
				// or user matches every item.
				if (item.time.Ticks>=from.Ticks && item.time.Ticks<to.Ticks)
				{
					if (device_id==null || device_id.Equals(item.device_id))
					{
						if (user_id==null || user_id.Equals(item.user_id))
						{
						
							rez.Add(item);
						}
					}
				}
			}
			return rez;
		}

		public override System.Collections.ArrayList GetDataDevices(DateTime from, DateTime to, string[] device_id, string user_id)
		{
			int size=data.Count;
			ArrayList rez=new ArrayList();
			for (int i=0;i<size;i++)
			{
				DochItem item=(DochItem)data[i];
				if (item.time.Ticks>=from.Ticks && item.time.Ticks<to.Ticks)
				{
					if (user_id==null || user_id.Equals(item.user_id))
					{
						// An item is kept when its device is in the array. A null array keeps all
						// devices.
						if (device_id!=null && !device_id.Equals(item.device_id))
						{
							bool found=false;
							for (int j=0;j<device_id.Length;j++)
							{
								if (device_id[j].Equals(item.device_id))
								{
									found=true;
									break;
								}
							}
							if (!found)
								continue;
						}
						rez.Add(item);
					}
				}
			}
			return rez;

		}

		public void SetDevices(String device1, String device2)
		{
			this.device1=device1;
			this.device2=device2;
		}

		public void SetUsers(String[] users)
		{
			user=users;
		}

		public void FillSampleData(DateTime from, DateTime to, double miss, DateTime prichod, DateTime odchod, int prichod_rozptyl_min, int odchod_rozptyl_min)
		{
			data=new ArrayList();
			// The seed comes from the current millisecond, so the generated records differ between
			// calls.
			Random rand=new Random(DateTime.Now.Millisecond);
			for (DateTime date=from;date.Ticks<to.Ticks;date=date.AddDays(1))
			{
				// Weekend days get no records.
				if (date.DayOfWeek!=DayOfWeek.Saturday && date.DayOfWeek!=DayOfWeek.Sunday)
				{
					DateTime dateIn=new DateTime(date.Year,date.Month,date.Day,prichod.Hour,prichod.Minute,prichod.Second);
					DateTime dateOut=new DateTime(date.Year,date.Month,date.Day,odchod.Hour,odchod.Minute,odchod.Second);
					// The divisions are integer divisions, so odd spreads round toward zero. With
					// arrival 7:50 and a spread of 15, -15/2 gives -7, so arrivals fall between
					// 7:43 and 7:58.
					dateIn=dateIn.AddMinutes((double)(-prichod_rozptyl_min/2));
					dateOut=dateOut.AddMinutes((double)(-odchod_rozptyl_min/2));
					for (int i=0;i<user.Length;i++)
					{
						// With probability miss, the user gets no records at all for that day.
						if (rand.NextDouble()<miss)
							continue;
						DateTime time=dateIn.AddMinutes((double)rand.NextDouble()*prichod_rozptyl_min);
						DochItem item=new DochItem(time,user[i],device1,null);
						data.Add(item);
						// Only users at odd indexes get a departure record on device2.
						// Even-indexed users get an arrival only.
						if (i%2!=0)
						{
							time=dateOut.AddMinutes((double)rand.NextDouble()*odchod_rozptyl_min);
							item=new DochItem(time,user[i],device2,null);
							data.Add(item);
						
						
						}
					}
				}
			}
				
		}

		public override bool InitSettings()
		{
				//naplnime zoznam vsetkych pouzivatelov
				ArrayList allUsers=new ArrayList();

				m_MainForm.m_DataManag.FillUcitelia();
				MainDataSet.UcitelRow[] ucitelia =(MainDataSet.UcitelRow[]) m_MainForm.GetDataSet().Ucitel.Select(null,"p_priezvisko,p_meno");
				foreach(MainDataSet.UcitelRow uc in ucitelia)
				{
					// Only card numbers longer than five characters are used. Teachers, sorted by
					// surname and then first name, come before students.
					if (!uc.Isp_cislo_kartyNull() && uc.p_cislo_karty.Length > 5)
					{
						allUsers.Add(uc.p_cislo_karty);
					}
				}
				m_MainForm.m_DataManag.FillStudentGlobal();
				MainDataSet.StudentGlobalRow[] studenti =(MainDataSet.StudentGlobalRow[]) m_MainForm.GetDataSet().StudentGlobal.Select();
				foreach(MainDataSet.StudentGlobalRow st in studenti)
				{
					if (!st.Isp_cislo_kartyNull() && st.p_cislo_karty.Length > 5)
					{
						allUsers.Add(st.p_cislo_karty);
					}
				}
				String[] users=new String[allUsers.Count];
				for (int i=0;i<allUsers.Count;i++)
				{
					users[i]=(String) allUsers[i];
				}
				this.SetUsers(users);
				DateTime from=new DateTime(2006,5,18); DateTime to=new DateTime(2007,2,23);
				// If parsing fails, the defaults remain. A failure on the second parse still keeps
				// an already parsed start.
				try
				{
					from=DateTime.Parse(LoadSetting(PARAM_DATE_FROM));
					to=DateTime.Parse(LoadSetting(PARAM_DATE_TO));

				}
				catch
				{}
				DateTime prichod=new DateTime(2006,12,10,7,50,0);
				DateTime odchod=new DateTime(2006,12,10,13,10,0);
					
				// Passes a 10% miss rate, a 15-minute arrival spread and a 120-minute departure
				// spread, so departures fall between 12:10 and 14:10.
				this.FillSampleData(from,to,0.1,prichod,odchod,15,120);
					
			
				return true;
		}
	}
}
