// Stand-in for the ISIC/ITIC card service (karty.cymeza.org/connect_agenda.php) as frmISICexport.ConnectISICServer
// calls it. A request (cymeza = the school's page, akcia, osoby = ids separated by ';', osoby_tabulka) opens a
// session and is answered "OK;s;t[;command;list]": export_isic_itic and import_isic_itic keep a card record for
// each person (DataDir/karty/SCHOOL.txt: table;id;action;time) and, like akcia=fotky, ask for photos with the
// command "fotky" and the list "id:checksum,..." of the photos already kept (empty checksum: none yet).
// akcia=command with s and t (MD5 of t, school and "abs", as the program signs it) stores each photo sent
// (osoba, data as hex) in DataDir/karty/SCHOOL/ID.jpg and answers "OK". A GET with s and t is the card
// management page the program shows: the session's request, the school's card records and the photos received,
// with names from the school's www publication.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServices
{
	public class Karty
	{
		class Relacia
		{
			public string Skola;
			public string T;
			public string Akcia;
			public List<string> Osoby = new List<string>();
		}

		Dictionary<string, Relacia> m_relacie = new Dictionary<string, Relacia>();

		public Response Handle(Request req)
		{
			lock (this)
			{
				if (req.Field("akcia") == null && req.Field("s") != null)
					return Stranka(req);
				if (req.Field("akcia") == "command")
					return Prikaz(req);
				return Otvor(req);
			}
		}

		static string Dir(string skola)
		{
			return Path.Combine(Program.DataDir, "karty", Regex.Replace(skola, "[^a-z0-9-]", "_"));
		}

		Response Otvor(Request req)
		{
			string skola = (req.Field("cymeza") ?? "").Trim().ToLowerInvariant();
			string akcia = req.Field("akcia") ?? "";
			if (skola == "" || akcia == "")
				return Response.Text("FAIL chýba identifikátor stránky školy alebo akcia");
			Relacia r = new Relacia() { Skola = skola, T = Guid.NewGuid().ToString("N"), Akcia = akcia };
			foreach (string id in (req.Field("osoby") ?? "").Split(';'))
				if (id.Trim() != "")
					r.Osoby.Add(id.Trim());
			string tabulka = req.Field("osoby_tabulka") ?? "student";
			Directory.CreateDirectory(Dir(skola));

			string prikaz = null;
			List<string> fotky = new List<string>();
			if (akcia == "export_isic_itic" || akcia == "import_isic_itic")
			{
				Dictionary<string, string> zaznamy = Zaznamy(skola);
				foreach (string id in r.Osoby)
				{
					zaznamy[tabulka + ";" + id] = akcia + ";" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					fotky.Add(id + ":" + Kontrolna(skola, id));
				}
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> z in zaznamy)
					sb.Append(z.Key).Append(';').Append(z.Value).Append('\n');
				File.WriteAllText(Dir(skola) + ".txt", sb.ToString(), new UTF8Encoding(false));
				prikaz = "fotky";
			}
			else if (akcia == "fotky")
			{
				foreach (string f in Directory.GetFiles(Dir(skola), "*.jpg"))
					fotky.Add(Path.GetFileNameWithoutExtension(f) + ":" + Kontrolna(skola, Path.GetFileNameWithoutExtension(f)));
				prikaz = "fotky";
			}
			string s = Guid.NewGuid().ToString("N");
			m_relacie[s] = r;
			return Response.Text("OK;" + s + ";" + r.T + (prikaz == null ? "" : ";" + prikaz + ";" + String.Join(",", fotky.ToArray())));
		}

		Relacia Over(Request req)
		{
			Relacia r;
			if (!m_relacie.TryGetValue(req.Field("s") ?? "", out r))
				return null;
			if (!String.Equals(Sms.Md5Hex(r.T + r.Skola + "abs"), req.Field("t"), StringComparison.OrdinalIgnoreCase))
				return null;
			return r;
		}

		Response Prikaz(Request req)
		{
			Relacia r = Over(req);
			if (r == null)
				return Response.Text("FAIL neplatná relácia");
			if (req.Field("command") != "fotky")
				return Response.Text("FAIL neznámy príkaz " + req.Field("command"));
			string osoba = req.Field("osoba") ?? "";
			string hex = req.Field("data") ?? "";
			if (!Regex.IsMatch(osoba, "^[0-9]+$") || hex.Length == 0 || hex.Length % 2 != 0)
				return Response.Text("FAIL chýba osoba alebo fotografia");
			byte[] foto = new byte[hex.Length / 2];
			for (int i = 0; i < foto.Length; i++)
				foto[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
			File.WriteAllBytes(Path.Combine(Dir(r.Skola), osoba + ".jpg"), foto);
			return Response.Text("OK fotografia osoby " + osoba + " prijatá (" + foto.Length + " B)");
		}

		Response Stranka(Request req)
		{
			Relacia r = Over(req);
			if (r == null)
			{
				Response chyba = Response.Text("Neplatný prístup ku správe kariet.");
				chyba.Status = 403;
				return chyba;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("<html><head><meta charset=\"utf-8\"><title>Správa kariet ISIC/ITIC</title></head><body>");
			sb.Append("<h1>Správa kariet ISIC/ITIC – ").Append(H(r.Skola)).Append("</h1>");
			sb.Append("<p>Požiadavka: ").Append(H(r.Akcia)).Append(", osôb: ").Append(r.Osoby.Count).Append("</p>");
			Dictionary<string, string> zaznamy = Zaznamy(r.Skola);
			int sFotkou = Directory.GetFiles(Dir(r.Skola), "*.jpg").Length;
			sb.Append("<p>Záznamy kariet: ").Append(zaznamy.Count).Append(", fotografií: ").Append(sFotkou).Append("</p>");
			sb.Append("<table><tr><th>Osoba</th><th>ID</th><th>Meno</th><th>Fotografia</th><th>Akcia</th><th>Čas</th></tr>");
			foreach (KeyValuePair<string, string> z in zaznamy)
			{
				string[] k = z.Key.Split(';');
				string[] v = z.Value.Split(';');
				sb.Append("<tr><td>").Append(k[0] == "ucitel" ? "učiteľ" : "žiak").Append("</td><td>").Append(H(k[1])).Append("</td><td>")
					.Append(H(CymeZa.Meno(r.Skola, k[1]) ?? "")).Append("</td><td>")
					.Append(File.Exists(Path.Combine(Dir(r.Skola), k[1] + ".jpg")) ? "prijatá" : "chýba").Append("</td><td>")
					.Append(H(v[0])).Append("</td><td>").Append(H(v[1])).Append("</td></tr>");
			}
			sb.Append("</table><p>Prijaté fotografie:</p><table>");
			foreach (string f in Directory.GetFiles(Dir(r.Skola), "*.jpg"))
			{
				string id = Path.GetFileNameWithoutExtension(f);
				sb.Append("<tr><td>").Append(H(id)).Append("</td><td>").Append(H(CymeZa.Meno(r.Skola, id) ?? "")).Append("</td><td>")
					.Append(new FileInfo(f).Length).Append(" B</td></tr>");
			}
			sb.Append("</table></body></html>");
			Response resp = Response.Text(sb.ToString());
			resp.ContentType = "text/html; charset=utf-8";
			return resp;
		}

		// table;id -> action;time
		static Dictionary<string, string> Zaznamy(string skola)
		{
			Dictionary<string, string> z = new Dictionary<string, string>();
			string subor = Dir(skola) + ".txt";
			if (File.Exists(subor))
				foreach (string riadok in File.ReadAllLines(subor, Encoding.UTF8))
				{
					string[] c = riadok.Split(';');
					if (c.Length >= 4)
						z[c[0] + ";" + c[1]] = c[2] + ";" + c[3];
				}
			return z;
		}

		// MD5 of a kept photo as the program compares it (hex), empty when none is kept
		static string Kontrolna(string skola, string id)
		{
			string subor = Path.Combine(Dir(skola), id + ".jpg");
			return File.Exists(subor) ? Sms.Md5Hex(File.ReadAllBytes(subor)).ToLowerInvariant() : "";
		}

		static string H(string s)
		{
			return SecurityElement.Escape(s ?? "");
		}
	}
}
