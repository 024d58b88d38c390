// Stand-in for the plain HTTP services agenda2 posts forms to. The address of each is its original one
// taken under the stand-in's base (agenda2.WebSluzby.Adresa keeps the original server as the first path
// segment), so the path alone picks the service:
//   .../kp13/zaciatok.php          culture vouchers: may a registration start (OK when the program sends its version)
//   .../kp13/protokol2013.php      culture vouchers: school registration, answers the protocol page with its number
//   .../kp13/stav2013.php          culture vouchers: state of a registration by its protocol number
//   .../protokolYYYY.php           education vouchers: issued and received vouchers, answers the protocol page
//   .../proxy/                     RIS collection (QuickRIS): "start" check and the signed upload
//   .../verzia*, .../version*      version check: the newest version is the one asking, so no update is offered
//   .../*crash*                    crash report: stored to a file in the data directory
//   .../feedback.php, databaza.php questions/suggestions and a sent database: stored the same way
//   .../posli_zostavu.php          the print reports the admin page sends: stored the same way
//   .../reg_request.php            registration request: always refused (no registration number is given)
//   .../tip_dna.php                tip of the day: answered empty, so its status part (which can carry a
//                                  registration) is never sent and no registration is granted
//   .../connect_agenda.php         www publishing: heslo must be the MD5 of the password of the --user account
//                                  named like id_skoly, else it is refused; the upload is stored, the answer says
//                                  what arrived; the published XML is kept as the school's data (CymeZa.cs)
//   karty.cymeza.org/connect_agenda.php   ISIC/ITIC card service, see Karty.cs
//   .../agenda/sms                 the school's SRS messages, see Sms.cs
//   .../sprava/data, .../sprava/adb       the school's data for its founder and the admin page, see CymeZa.cs
//   .../agenda/connect_agenda_backup.php, .../agenda_backup   online backups, see Zalohy.cs
//   maturita portal                see Maturita.cs
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServices
{
	public class HttpServices
	{
		Poukazy m_poukazy = new Poukazy();
		Maturita m_maturita;
		Sms m_sms;
		Karty m_karty = new Karty();
		CymeZa m_cymeza;
		Zalohy m_zalohy;
		Dictionary<string, string> m_users;

		public HttpServices(Dictionary<string, string> users)
		{
			m_maturita = new Maturita(users);
			m_sms = new Sms(users);
			m_cymeza = new CymeZa(users);
			m_zalohy = new Zalohy(users);
			m_users = users;
		}

		public Response Handle(Request req)
		{
			string p = req.Path.ToLowerInvariant();
			if (p.EndsWith("/kp13/zaciatok.php"))
				return m_poukazy.KpZaciatok(req);
			if (p.EndsWith("/kp13/protokol2013.php"))
				return m_poukazy.KpRegistracia(req);
			if (p.EndsWith("/kp13/stav2013.php"))
				return m_poukazy.KpStav(req);
			if (Regex.IsMatch(p, "/protokol[0-9]{4}\\.php$"))
				return m_poukazy.VpProtokol(req);
			if (p.EndsWith("/proxy/") || p.EndsWith("/proxy"))
				return RisZber(req);
			string posledny = p.Substring(p.LastIndexOf('/') + 1);
			if (posledny.StartsWith("verzia") || posledny.StartsWith("version"))
				return Verzia(req);
			if (posledny.Contains("crash"))
				return Crash(req);
			if (posledny == "feedback.php" || posledny == "databaza.php" || posledny == "posli_zostavu.php")
				return Odkaz(req, posledny.Substring(0, posledny.Length - 4));
			if (posledny == "reg_request.php")
				return Response.Text("odmietnute: registracne cislo nevydava lokalny zastupca sluzieb");
			if (posledny == "tip_dna.php")
				return Response.Text("");
			if (req.Host == "karty.cymeza.org" && p == "/connect_agenda.php")
				return m_karty.Handle(req);
			if (p.EndsWith("/connect_agenda.php"))
				return WwwPublikovanie(req);
			if (p.EndsWith("/agenda/sms"))
				return m_sms.Handle(req);
			if (p.EndsWith("/sprava/data"))
				return m_cymeza.Data(req);
			if (p.EndsWith("/sprava/adb"))
				return m_cymeza.Adb(req);
			if (p.EndsWith("/agenda/connect_agenda_backup.php") || p.EndsWith("/agenda_backup"))
				return m_zalohy.Handle(req);
			if (m_maturita.JeMaturita(req))
				return m_maturita.Handle(req);
			return Response.Status404(req.Host + req.Path);
		}

		/// <summary>
		/// The version the program reports is the newest one: the answer is "build;version" of the request
		/// (no installer address), so the program finds nothing newer. No version in the request is an error.
		/// </summary>
		Response Verzia(Request req)
		{
			string verzia = req.Field("verzia") ?? req.Field("version") ?? req.Field("v");
			if (String.IsNullOrEmpty(verzia))
			{
				Response r = Response.Text("CHYBA: chýba parameter verzia");
				r.Status = 400;
				return r;
			}
			string build = req.Field("build");
			if (String.IsNullOrEmpty(build))
				return Response.Text(verzia.Trim());
			return Response.Text(build.Trim() + ";" + verzia.Trim());
		}

		Response Crash(Request req)
		{
			if (req.Body.Length == 0 && req.Fields.Count == 0)
			{
				Response r = Response.Text("CHYBA: prázdne hlásenie");
				r.Status = 400;
				return r;
			}
			string subor = Uloz("crash", "crash", req);
			return Response.Text("OK " + Path.GetFileName(subor));
		}

		/// <summary>
		/// Questions and suggestions (feedback.php) and a sent database (databaza.php): stored under the
		/// data directory; an empty message is an error.
		/// </summary>
		Response Odkaz(Request req, string druh)
		{
			if (req.Body.Length == 0 && req.Fields.Count == 0)
			{
				Response r = Response.Text("CHYBA: prázdna správa");
				r.Status = 400;
				return r;
			}
			string subor = Uloz(druh, druh, req);
			return Response.Text("OK " + Path.GetFileName(subor));
		}

		Response WwwPublikovanie(Request req)
		{
			if (req.Raw.Count == 0 && req.Fields.Count == 0)
				return Response.Text("CHYBA: neprišli žiadne údaje na publikovanie.", 1250);
			string skola = req.Field("id_skoly") ?? "";
			if (!Sms.HesloSedi(m_users, skola, req.Field("heslo")))
				return Response.Text("CHYBA: nesprávne heslo pre stránku školy " + skola + ", údaje neboli zverejnené.", 1250);
			string subor = Uloz("www", skola, req);
			CymeZa.Zverejni(req);
			long bajtov = 0;
			foreach (byte[] b in req.Raw.Values)
				bajtov += b.Length;
			return Response.Text("OK Prijatých položiek: " + Math.Max(req.Raw.Count, req.Fields.Count) + ", " + bajtov + " B (" + Path.GetFileName(subor) + ")", 1250);
		}

		/// <summary>
		/// RIS collection of QuickRIS: "?zber=RIS&amp;start" asks whether the collection is open; the upload
		/// carries the school's fields and the encrypted zip, signed with MD5 of the fields in a fixed order.
		/// A good upload is stored and answered "OK KOD:code|text", the code being the upload's number.
		/// </summary>
		Response RisZber(Request req)
		{
			string zber = req.Field("zber");
			if (req.Fields.ContainsKey("start"))
			{
				if (zber != "RIS")
					return Response.Text("Zber " + zber + " nie je otvorený.");
				return Response.Text("OK");
			}
			if (zber != "RIS")
				return Response.Text("Zber " + zber + " nie je otvorený.");
			string[] poradie = new string[] { "verzia", "zber", "ico", "cid", "cymeza", "nazov", "telefon", "email", "data", "kody", "pocet", "ucitelia", "percent", "iddb" };
			MemoryStream ms = new MemoryStream();
			foreach (string k in poradie)
			{
				string v = req.Field(k);
				if (v == null)
					continue;
				byte[] b = Encoding.UTF8.GetBytes(v);
				ms.Write(b, 0, b.Length);
			}
			byte[] tajne = Encoding.ASCII.GetBytes("SIGNING_SECRET_PLACEHOLDER");
			ms.Write(tajne, 0, tajne.Length);
			string podpis = Hex(MD5.Create().ComputeHash(ms.ToArray()));
			if (!String.Equals(podpis, req.Field("podpis"), StringComparison.OrdinalIgnoreCase))
				return Response.Text("CHYBA: podpis údajov nesúhlasí, údaje neboli prijaté.");
			if (String.IsNullOrEmpty(req.Field("ico")))
				return Response.Text("CHYBA: chýba IČO školy, údaje neboli prijaté.");
			if (String.IsNullOrEmpty(req.Field("data")))
				return Response.Text("CHYBA: neprišli žiadne údaje.");
			string subor = Uloz("ris-zber", req.Field("ico"), req);
			string kod = "RIS" + Path.GetFileNameWithoutExtension(subor).Substring(req.Field("ico").Length + 1).Replace("-", "");
			return Response.Text("OK KOD:" + kod + "|Údaje školy " + req.Field("nazov") + " (IČO " + req.Field("ico") + ") boli prijaté: zamestnancov "
				+ req.Field("pocet") + ", žiakov " + req.Field("pocet_ziakov") + ", vyplnenosť " + req.Field("percent") + " %. Kód odoslania: " + kod + ".");
		}

		static string Hex(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in data)
				sb.Append(b.ToString("X2"));
			return sb.ToString();
		}

		/// <summary>
		/// Stores what a request brought to DataDir/folder/prefix-time-n.txt (fields as name=value lines,
		/// the raw body for anything else).
		/// </summary>
		public static string Uloz(string priecinok, string predpona, Request req)
		{
			string dir = Path.Combine(Program.DataDir, priecinok);
			Directory.CreateDirectory(dir);
			predpona = Regex.Replace(predpona ?? "", "[^A-Za-z0-9_.]", "_");
			string subor;
			lock (typeof(HttpServices))
			{
				int n = 1;
				string cas = DateTime.Now.ToString("yyyyMMdd-HHmmss");
				do
				{
					subor = Path.Combine(dir, predpona + "-" + cas + "-" + n + ".txt");
					n++;
				}
				while (File.Exists(subor));
				using (FileStream fs = new FileStream(subor, FileMode.CreateNew))
				{
					if (req.Fields.Count > 0)
					{
						StringBuilder sb = new StringBuilder();
						foreach (KeyValuePair<string, string> f in req.Fields)
							sb.Append(f.Key).Append('=').Append(f.Value).Append('\n');
						byte[] b = Encoding.UTF8.GetBytes(sb.ToString());
						fs.Write(b, 0, b.Length);
					}
					else
						fs.Write(req.Body, 0, req.Body.Length);
				}
			}
			return subor;
		}
	}
}
