// Stand-in for the school's SRS (SMS) service on its CymeZa page (SCHOOL.cymeza.org/agenda/sms), as frmSMS and
// frmSMSconfirm call it: multipart forms signed with MD5 of the values (each followed by '|') and the program's
// salt. akcia=kredit answers "KREDIT n SESSION" (the credit left and a new session); akcia=auth signs a --user
// account into that session (cookie PHPSESSID; p is MD5 of session, password and the program's salt) with
// "AUTH OK", a wrong login or password gets "BAD"; akcia=poslat, in a signed-in session, stores the message in
// DataDir/sms/SCHOOL.txt (time;login;mobile;addressee table;addressee id;sender;text), takes one from the credit
// and answers "OK n" with the credit left. A school starts with 100 messages of credit, kept in
// DataDir/sms/SCHOOL-kredit.txt. Anything else is "FAIL reason".
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WebServices
{
	public class Sms
	{
		const int ZaciatocnyKredit = 100;

		class Relacia
		{
			public string Skola;
			public string Login;
		}

		Dictionary<string, string> m_users;
		Dictionary<string, Relacia> m_relacie = new Dictionary<string, Relacia>();

		public Sms(Dictionary<string, string> users)
		{
			m_users = users;
		}

		public Response Handle(Request req)
		{
			string skola = req.Host.Split('.')[0];
			string akcia = req.Field("akcia") ?? "";
			string[] poradie;
			if (akcia == "kredit")
				poradie = new string[] { "verzia", "akcia" };
			else if (akcia == "auth")
				poradie = new string[] { "verzia", "akcia", "m", "p" };
			else if (akcia == "poslat")
				poradie = new string[] { "verzia", "akcia", "mobil", "text", "user", "adresat_tab", "adresat_id" };
			else
				return Response.Text("FAIL Neznáma akcia: " + akcia);
			if (skola == "")
				return Response.Text("FAIL Chýba identifikátor stránky školy.");

			// signature as frmSMS.PridajPodpis makes it: the values in order, each followed by '|', then the program's salt
			StringBuilder sb = new StringBuilder();
			foreach (string k in poradie)
				sb.Append(req.Field(k) ?? "").Append('|');
			sb.Append("SIGNING_SALT_PLACEHOLDER");
			if (!String.Equals(Md5Hex(sb.ToString()), req.Field("podpis"), StringComparison.OrdinalIgnoreCase))
				return Response.Text("FAIL Podpis požiadavky nesúhlasí.");

			lock (this)
			{
				if (akcia == "kredit")
				{
					string relacia = Guid.NewGuid().ToString("N");
					m_relacie[relacia] = new Relacia() { Skola = skola };
					return Response.Text("KREDIT " + Kredit(skola) + " " + relacia);
				}

				Relacia r;
				string id = Cookie(req, "PHPSESSID");
				if (id == null || !m_relacie.TryGetValue(id, out r) || r.Skola != skola)
					return Response.Text("FAIL Relácia neexistuje, spojte sa znovu.");

				if (akcia == "auth")
				{
					string login = req.Field("m") ?? "";
					string heslo;
					if (!m_users.TryGetValue(login, out heslo) || !String.Equals(Md5Hex(id + heslo + "AUTH_SALT_PLACEHOLDER"), req.Field("p"), StringComparison.OrdinalIgnoreCase))
						return Response.Text("BAD");
					r.Login = login;
					return Response.Text("AUTH OK");
				}

				if (r.Login == null)
					return Response.Text("FAIL Nie ste prihlásený.");
				string mobil = (req.Field("mobil") ?? "").Trim();
				string text = req.Field("text") ?? "";
				if (mobil == "" || text.Trim() == "")
					return Response.Text("FAIL Chýba číslo alebo text správy.");
				int kredit = Kredit(skola);
				if (kredit <= 0)
					return Response.Text("FAIL Nedostatočný kredit.");
				string dir = Path.Combine(Program.DataDir, "sms");
				File.AppendAllText(Path.Combine(dir, skola + ".txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";" + r.Login + ";" + mobil + ";"
					+ req.Field("adresat_tab") + ";" + req.Field("adresat_id") + ";" + req.Field("user") + ";" + text.Replace('\n', ' ') + "\n", new UTF8Encoding(false));
				kredit--;
				File.WriteAllText(Path.Combine(dir, skola + "-kredit.txt"), kredit.ToString());
				return Response.Text("OK " + kredit);
			}
		}

		static int Kredit(string skola)
		{
			string dir = Path.Combine(Program.DataDir, "sms");
			Directory.CreateDirectory(dir);
			string subor = Path.Combine(dir, skola + "-kredit.txt");
			int kredit;
			if (!File.Exists(subor) || !int.TryParse(File.ReadAllText(subor).Trim(), out kredit))
				kredit = ZaciatocnyKredit;
			return kredit;
		}

		public static string Cookie(Request req, string meno)
		{
			foreach (string c in (req.Http.Headers["Cookie"] ?? "").Split(';'))
			{
				int eq = c.IndexOf('=');
				if (eq > 0 && c.Substring(0, eq).Trim() == meno)
					return c.Substring(eq + 1).Trim();
			}
			return null;
		}

		public static string Md5Hex(string text)
		{
			return Md5Hex(Encoding.UTF8.GetBytes(text));
		}

		/// <summary>Whether md5 is the MD5 of the password of the --user account named login.</summary>
		public static bool HesloSedi(Dictionary<string, string> users, string login, string md5)
		{
			string heslo;
			return users.TryGetValue(login, out heslo) && String.Equals(Md5Hex(heslo), md5, StringComparison.OrdinalIgnoreCase);
		}

		public static string Md5Hex(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in MD5.Create().ComputeHash(data))
				sb.Append(b.ToString("X2"));
			return sb.ToString();
		}
	}
}
