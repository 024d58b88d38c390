/*
 * Reads attendance records from a SQL Server table into DochItem objects for the DochDataProvider
 * base class. InitSettings must run first. It builds a connection string from the stored settings,
 * opens the connection and keeps it in a field. GetDataDevices queries through that field, and
 * Dispose closes it. GetDataDevices turns its optional user, terminal and time arguments into a
 * WHERE clause, reads each row into a DochItem, and returns null if anything throws.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace agenda2.Dochadzka {
	public class DochDataProviderEMSQL : DochDataProvider {
		public const string PARAM_SERVER="server";
		public const string PARAM_PORT="port";
		public const string PARAM_DATABASE="databaza";
		public const string PARAM_LOGIN="login";
		public const string PARAM_PASSWD="passwd";
	
		private SqlConnection m_SQLConnection;

		public DochDataProviderEMSQL(MainForm form) : base (form) {
			PROVIDER_ID = 3;
			PROVIDER_NAME = "EMTest SQL Server";
		}


		/// <summary>
		/// Returns true only when every character is a Unicode digit, and false for null or empty.
		/// GetDataDevices uses it so that only numeric terminal ids are written into the SQL text.
		/// </summary>
		private static bool IsNumber(string s) {
			if (s == null || s.Length == 0) {
				return false;
			}
			for (int i=0; i<s.Length;i++) {
				if (!Char.IsNumber(s[i])) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Filters are joined with AND. A null or empty id argument, or a date equal to
		/// DateTime.MinValue, drops that filter.
		/// </summary>
		public override ArrayList GetDataDevices(DateTime dFrom, DateTime dTo, string[] device_id, string user_id) { 
			SqlDataReader r = null;
			try {
				string sSQL = "SELECT SRN,CisloTerm,Cas,Akcia FROM prs_statis";

				ArrayList wherelist = new ArrayList();
				if (user_id != null && user_id.Length >0) {
					wherelist.Add("SRN=@user_id");
				}

				// Terminal ids that are not numeric are skipped, so {"3","x","7"} gives "(
				// CisloTerm=3 OR CisloTerm=7 )". If no id passes, an empty list is returned
				// without querying, rather than every terminal's rows.
				if (device_id != null && device_id.Length>0) {
					string S="";
					for (int i=0;i<device_id.Length;i++) {
						if (IsNumber(device_id[i])) {
							if (S.Length>0) {
								S+=" OR ";
							}
							S+="CisloTerm="+device_id[i];
						}
					}
					if (S.Length==0) {
						return new ArrayList();
					}
					S="( "+S+" )";
					wherelist.Add(S);
				}
				// Dates are written month-first. The lower bound is inclusive and the upper bound
				// exclusive.
				if (!dFrom.Equals(DateTime.MinValue)) {
					wherelist.Add("Cas>='"+dFrom.ToString("MM.dd.yyyy HH:mm:ss")+"'");	
				}
				if (!dTo.Equals(DateTime.MinValue)) {
					wherelist.Add("Cas<'"+dTo.ToString("MM.dd.yyyy HH:mm:ss")+"'");
				}
				// The first condition is prefixed with WHERE and each later one with AND.
				for (int i=0;i<wherelist.Count;i++) {
					if (i==0) {
						sSQL+=" WHERE ";
					} else {
						sSQL+=" AND ";
					}
					sSQL+=(string)wherelist[i];
				}

				SqlCommand c = new SqlCommand(sSQL, m_SQLConnection);
				if (user_id != null && user_id.Length >0) {
					c.Parameters.AddWithValue("@user_id", user_id);
				}
				r = c.ExecuteReader();


				ArrayList alist = new ArrayList();
				DochItem d;
				while (r.Read()) {
					d = new DochItem();
					// A NULL column leaves that DochItem field at its default.
					if (!r.IsDBNull(0)) {
						d.user_id = r[0].ToString();
					}
					if (!r.IsDBNull(1)) {
						d.device_id = r[1].ToString();
					}
					if (!r.IsDBNull(2)) {
						d.time = (DateTime)r.GetSqlDateTime(2).Value;
					}
					if (!r.IsDBNull(3)) {
						d.action = r[3].ToString();
					}
					alist.Add(d);
				}

				r.Close();
				return alist;
			} catch (Exception ex) {
				Console.WriteLine(ex.ToString());
				try {
					r.Close();
				} catch {
				}
				return null;
			}
		}



		public override bool InitSettings() {
			try {
				string server = LoadSetting(PARAM_SERVER);
				string port = LoadSetting(PARAM_PORT);
				string dbname = LoadSetting(PARAM_DATABASE);
				string login = LoadSetting(PARAM_LOGIN);
				string passwd = LoadSetting(PARAM_PASSWD);

				// The port is appended to the server after a comma, so "srv" and "1433" give
				// "server=srv, 1433". With no login, Windows authentication is used. A password is
				// added only when a login is present.
				string S= "database="+dbname+";Connect Timeout=15 ;server="+server;
				if (port.Length>0) {
					S+=", "+port;
				}
				if (login.Length>0) {
					S+=";User ID="+login;
					if (passwd.Length>0) {
						S+=";Pwd="+passwd;
					}
				} else {
					S+=";Integrated Security=SSPI";
				}

				SqlConnection conn = new SqlConnection(S);
				conn.Open();
				// The field is assigned only after Open succeeds.
				m_SQLConnection = conn;
				return true;
			} catch (Exception ex) {
				Console.WriteLine("Error: init data provider em sql");
				Console.WriteLine(ex.ToString());
				return false;
			}
		}


		/// <summary>
		/// Any exception on close is swallowed.
		/// </summary>
		public override void Dispose() {
			try {
				m_SQLConnection.Close();
				m_SQLConnection.Dispose();
			} catch {
			}
		}


	}
		

}
