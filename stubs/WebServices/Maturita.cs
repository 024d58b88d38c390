// Stand-in for the maturita portal the program fills through its web pages (prihlasPredmetyTELVOTOR):
// sign-in of the school (the --user accounts; anyone else gets the login page back, without the
// redirect the program waits for), the pupils registered for the exam (check, edit form, delete, write,
// list as grid data and as a PDF protocol), the school's data page and sign-out. Results of the
// internal part (PFIC) are stored by ulozDataVJ/CJ (for registered pupils) and nacitajDataVJ/CJ list every
// registered pupil's subjects of that part with them. The registrations
// of each school are kept in DataDir/maturita-LOGIN.txt, one pupil a line (rc, then url-encoded fields).
// Results service (no session, form field kod_skoly): odber/prihlasenie signs the school up (codes kept in
// DataDir/maturita-odber.txt); odber/vysledky with termin 1 (spring) or 2 (autumn) answers a signed-up school
// a CSV (pupil code;subject;external %;percentile;internal written %) of its pupils registered for that term
// and the PFIC results stored for them (no external results are kept, those columns stay empty); any other
// school gets "CHYBA: ...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Web;

namespace WebServices
{
	public class Maturita
	{
		// subject number the program writes (predmet) -> subject code the result grids show
		static readonly Dictionary<string, string> Predmety = new Dictionary<string, string>() {
			{ "1", "SJL" }, { "2", "SJSL" }, { "3", "MJL" }, { "4", "UJL" }, { "6", "AJ" }, { "7", "NJ" }, { "8", "RJ" }, { "9", "FJ" }, { "10", "TJ" }, { "11", "SPJ" } };

		// subject number -> subject name the results service writes
		static readonly Dictionary<string, string> NazvyPredmetov = new Dictionary<string, string>() {
			{ "1", "slovenský jazyk a literatúra" }, { "2", "slovenský jazyk a slovenská literatúra" }, { "3", "maďarský jazyk a literatúra" },
			{ "4", "ukrajinský jazyk a literatúra" }, { "5", "matematika" }, { "6", "anglický jazyk" }, { "7", "nemecký jazyk" },
			{ "8", "ruský jazyk" }, { "9", "francúzsky jazyk" }, { "10", "taliansky jazyk" }, { "11", "španielsky jazyk" } };

		static readonly string[] Volby = new string[] { "velkost_pisma", "riadkovanie", "test_na_cd", "b_pismo", "cj_bez_pocuvania", "nahrada_cj" };

		Dictionary<string, string> m_users;
		// session id -> login (school code)
		Dictionary<string, string> m_sessions = new Dictionary<string, string>();

		public Maturita(Dictionary<string, string> users)
		{
			m_users = users;
		}

		public bool JeMaturita(Request req)
		{
			return req.Host.StartsWith("maturita.") || req.Host.StartsWith("matnew.") || req.Path.StartsWith("/skola/") || req.Path == "/skola";
		}

		public Response Handle(Request req)
		{
			string p = req.Path.TrimEnd('/');
			if (p == "" || p == "/index.php")
				return Prihlasenie(req);

			if (p == "/odber/prihlasenie")
				return OdberPrihlasenie(req);
			if (p == "/odber/vysledky")
				return OdberVysledky(req);

			string login = Session(req);
			if (p == "/skola/odhlasenie")
			{
				string sid = Sid(req);
				lock (m_sessions)
					if (sid != null)
						m_sessions.Remove(sid);
				return Response.Text("OK");
			}
			// Without a session the pages answer empty, as the portal does after its session expired.
			if (login == null)
				return Response.Text("");

			Dictionary<string, Dictionary<string, string>> ziaci = Nacitaj(login);
			if (p == "/skola")
				return Html("<h2>Škola " + Esc(login) + "</h2><p>Prihlásených žiakov: " + ziaci.Count + "</p>");
			if (p.StartsWith("/skola/kontrola_ziaka/"))
			{
				string rc = p.Substring("/skola/kontrola_ziaka/".Length);
				return Response.Text(ziaci.ContainsKey(rc) ? "Žiak s kódom " + rc + " už je prihlásený." : "0");
			}
			if (p == "/skola/ziaciZoznam")
			{
				StringBuilder sb = new StringBuilder("<h2>Zoznam žiakov prihlásených na maturitnú skúšku</h2><table><tr><th>Kód žiaka</th><th>Termín</th><th>Predmety</th><th>Úrovne</th></tr>");
				foreach (KeyValuePair<string, Dictionary<string, string>> z in ziaci)
					sb.Append("<tr><td>").Append(Esc(z.Key)).Append("</td><td>").Append(Esc(Pole(z.Value, "termin"))).Append("</td><td>")
						.Append(Esc(Pole(z.Value, "predmety"))).Append("</td><td>").Append(Esc(Pole(z.Value, "urovne"))).Append("</td></tr>");
				sb.Append("</table>");
				return Html(sb.ToString());
			}
			if (p.StartsWith("/skola/ziakOprava/"))
			{
				string rc = p.Substring("/skola/ziakOprava/".Length);
				Dictionary<string, string> z;
				if (!ziaci.TryGetValue(rc, out z))
					return Html("<p>Žiak s kódom " + Esc(rc) + " nie je prihlásený.</p>");
				StringBuilder sb = new StringBuilder("<form method='post'>");
				foreach (string v in Volby)
				{
					string hodnota = Pole(z, v);
					sb.Append("<label>").Append(v).Append("</label><select id='").Append(v).Append("' name='").Append(v).Append("'>");
					foreach (string o in new string[] { "0", "1", "2" })
						sb.Append("<option value='").Append(o).Append("'").Append(o == hodnota ? " selected='selected'" : "").Append(">").Append(o).Append("</option>");
					sb.Append("</select>");
				}
				sb.Append("</form>");
				return Html(sb.ToString());
			}
			if (p == "/skola/vymazat_ziakov")
			{
				int zmazanych = 0;
				foreach (string rc in (req.Field("kody_ziakov") ?? "").Split(',', ';', ' '))
					if (rc != "" && ziaci.Remove(rc))
						zmazanych++;
				if (zmazanych == 0)
					return Response.Text("Žiadny z uvedených žiakov nie je prihlásený.");
				Uloz(login, ziaci);
				return Response.Text("OK");
			}
			if (p == "/skola/zapis_ziakov")
			{
				string chyba = OverZapis(req);
				if (chyba != null)
					return Response.Text(chyba);
				Dictionary<string, string> z = new Dictionary<string, string>();
				foreach (KeyValuePair<string, string> f in req.Fields)
					if (f.Key != "ziaci")
						z[f.Key] = f.Value;
				ziaci[req.Field("ziaci")] = z;
				Uloz(login, ziaci);
				return Response.Text("");
			}
			if (p == "/skola/ziaciZoznam/gridData")
			{
				List<string[]> riadky = new List<string[]>();
				foreach (KeyValuePair<string, Dictionary<string, string>> z in ziaci)
					riadky.Add(new string[] { z.Key, Pole(z.Value, "vyucovaci_jazyk"), Pole(z.Value, "predmety"), Pole(z.Value, "urovne"),
						Pole(z.Value, "matematika"), Pole(z.Value, "mutacie"), Pole(z.Value, "zdravotne_znevyhodnenia"), Pole(z.Value, "termin") });
				return Json(riadky, null);
			}
			if (p == "/skola/skolaUdaje")
			{
				StringBuilder sb = new StringBuilder("<div id='divSkolaUdaje'>");
				sb.Append("<div><label for='kod'>Kód školy</label><input id='kod' value=\"").Append(Esc(login)).Append("\"/></div>");
				sb.Append("<div><label for='pocet'>Počet prihlásených žiakov</label><input id='pocet' value=\"").Append(ziaci.Count).Append("\"/></div>");
				sb.Append("<div><label for='heslo'>heslo</label><input id='heslo' type='password' value=\"\"/></div>");
				sb.Append("</div>");
				return Html(sb.ToString());
			}
			if (p == "/skola/ziaciZoznam/vytvorPDF")
				return Response.Text("OK");
			if (p == "/skola/ziaciZoznam/ulozPDF")
				return Pdf(login, ziaci);
			if (p == "/skola/pfic/nacitajDataVJ" || p == "/skola/pfic/nacitajDataCJ")
				return Json(Pfic(login, p.EndsWith("VJ") ? "VJ" : "CJ"), "index");
			if (p == "/skola/pfic/ulozDataVJ" || p == "/skola/pfic/ulozDataCJ")
			{
				string kod = req.Field("kod_ziaka");
				if (kod == null || !ziaci.ContainsKey(kod))
					return Response.Text("Žiak s kódom " + kod + " nie je prihlásený na maturitnú skúšku.");
				UlozPfic(login, p.EndsWith("VJ") ? "VJ" : "CJ", req);
				return Response.Text("1");
			}
			return Response.Status404(req.Path);
		}

		Response Prihlasenie(Request req)
		{
			string login = req.Field("uzivatel");
			string heslo = req.Field("heslo");
			string spravne;
			if (login == null || !m_users.TryGetValue(login, out spravne) || spravne != heslo)
				return Html("<form method='post'><p>" + (login == null ? "" : "Nesprávny kód školy alebo heslo.") + "</p><input name='uzivatel'/><input name='heslo' type='password'/><input type='submit' name='btnPrihlasit' value='Prihlásiť sa'/></form>");
			string sid = Guid.NewGuid().ToString("N");
			lock (m_sessions)
				m_sessions[sid] = login;
			Response r = Html("<p>Prihlásený.</p>");
			r.Status = 302;
			r.Headers["Location"] = "skola";
			r.Headers["Set-Cookie"] = "PHPSESSID=" + sid + "; path=/";
			return r;
		}

		Response OdberPrihlasenie(Request req)
		{
			string kod = req.Field("kod_skoly") ?? "";
			if (kod.Length != 6 || !long.TryParse(kod, out long _))
				return Response.Text("CHYBA: Nesprávny kód školy '" + kod + "'.");
			lock (this)
				if (!Odberatelia().Contains(kod))
					File.AppendAllText(Path.Combine(Program.DataDir, "maturita-odber.txt"), kod + "\n");
			return Response.Text("OK Škola " + kod + " je prihlásená na odber výsledkov maturity.");
		}

		Response OdberVysledky(Request req)
		{
			string kod = req.Field("kod_skoly") ?? "";
			string termin = req.Field("termin");
			if (!Odberatelia().Contains(kod))
				return Response.Text("CHYBA: Škola " + kod + " nie je prihlásená na odber výsledkov maturity.");
			if (termin != "1" && termin != "2")
				return Response.Text("CHYBA: Nesprávny termín '" + termin + "'.");
			Dictionary<string, Dictionary<string, string>> ziaci = Nacitaj(kod);
			StringBuilder sb = new StringBuilder("kod_ziaka;predmet;percento_ec;percentil;percento_pfic\r\n");
			foreach (KeyValuePair<string, Dictionary<string, string>> z in PficZaznamy(kod))
			{
				Dictionary<string, string> ziak;
				string uspesnost = Pole(z.Value, "uspesnost").Replace("%", "").Trim();
				if (uspesnost == "" || !ziaci.TryGetValue(Pole(z.Value, "kod_ziaka"), out ziak) || Pole(ziak, "termin") != termin)
					continue;
				string predmet = Pole(z.Value, "predmet");
				sb.Append(Pole(z.Value, "kod_ziaka")).Append(';').Append(NazvyPredmetov.ContainsKey(predmet) ? NazvyPredmetov[predmet] : predmet)
					.Append(";;;").Append(uspesnost).Append("\r\n");
			}
			Response r = Response.Text(sb.ToString());
			r.ContentType = "text/csv; charset=utf-8";
			return r;
		}

		List<string> Odberatelia()
		{
			string subor = Path.Combine(Program.DataDir, "maturita-odber.txt");
			lock (this)
				return File.Exists(subor) ? new List<string>(File.ReadAllLines(subor)) : new List<string>();
		}

		static string OverZapis(Request req)
		{
			string rc = req.Field("ziaci") ?? "";
			if (rc.Length < 9 || rc.Length > 10)
				return "Nesprávny kód žiaka (rodné číslo) '" + rc + "'.";
			foreach (char c in rc)
				if (c < '0' || c > '9')
					return "Nesprávny kód žiaka (rodné číslo) '" + rc + "'.";
			if (req.Field("termin") != "1" && req.Field("termin") != "2")
				return "Nesprávny termín '" + req.Field("termin") + "'.";
			string predmety = req.Field("predmety") ?? "";
			if (predmety == "")
				return "Žiak " + rc + " nemá zvolený žiaden predmet.";
			if (predmety.Split('|').Length != (req.Field("urovne") ?? "").Split('|').Length)
				return "Počet úrovní nezodpovedá počtu predmetov žiaka " + rc + ".";
			return null;
		}

		string Sid(Request req)
		{
			string cookie = req.Http.Headers["Cookie"];
			if (cookie == null)
				return null;
			foreach (string c in cookie.Split(';'))
			{
				string t = c.Trim();
				if (t.StartsWith("PHPSESSID="))
					return t.Substring("PHPSESSID=".Length);
			}
			return null;
		}

		string Session(Request req)
		{
			string sid = Sid(req);
			string login = null;
			lock (m_sessions)
				if (sid != null)
					m_sessions.TryGetValue(sid, out login);
			return login;
		}

		static string Subor(string login, string co)
		{
			string meno = "";
			foreach (char c in login)
				meno += char.IsLetterOrDigit(c) ? c : '_';
			return Path.Combine(Program.DataDir, "maturita-" + meno + co + ".txt");
		}

		Dictionary<string, Dictionary<string, string>> Nacitaj(string login)
		{
			Dictionary<string, Dictionary<string, string>> ziaci = new Dictionary<string, Dictionary<string, string>>();
			lock (this)
				if (File.Exists(Subor(login, "")))
					foreach (string riadok in File.ReadAllLines(Subor(login, ""), Encoding.UTF8))
					{
						int t = riadok.IndexOf('\t');
						if (t <= 0)
							continue;
						Dictionary<string, string> z = new Dictionary<string, string>();
						Form.ParseUrlEncoded(riadok.Substring(t + 1), Encoding.UTF8, z);
						ziaci[riadok.Substring(0, t)] = z;
					}
			return ziaci;
		}

		void Uloz(string login, Dictionary<string, Dictionary<string, string>> ziaci)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, Dictionary<string, string>> z in ziaci)
				sb.Append(z.Key).Append('\t').Append(Zakoduj(z.Value)).Append('\n');
			lock (this)
				File.WriteAllText(Subor(login, ""), sb.ToString(), new UTF8Encoding(false));
		}

		/// <summary>
		/// The stored PFIC records of the school: part (VJ/CJ) and the fields ulozData got.
		/// </summary>
		List<KeyValuePair<string, Dictionary<string, string>>> PficZaznamy(string login)
		{
			List<KeyValuePair<string, Dictionary<string, string>>> zaznamy = new List<KeyValuePair<string, Dictionary<string, string>>>();
			lock (this)
				if (File.Exists(Subor(login, "-pfic")))
					foreach (string riadok in File.ReadAllLines(Subor(login, "-pfic"), Encoding.UTF8))
					{
						string[] p = riadok.Split('\t');
						if (p.Length < 2)
							continue;
						Dictionary<string, string> f = new Dictionary<string, string>();
						Form.ParseUrlEncoded(p[1], Encoding.UTF8, f);
						zaznamy.Add(new KeyValuePair<string, Dictionary<string, string>>(p[0], f));
					}
			return zaznamy;
		}

		/// <summary>
		/// Every registered pupil with each registered subject of the part (VJ: subjects 1-4, CJ: 6-11), with the
		/// record stored for it; without one the result cells stay empty.
		/// </summary>
		List<string[]> Pfic(string login, string cast)
		{
			Dictionary<string, Dictionary<string, string>> ulozene = new Dictionary<string, Dictionary<string, string>>();
			foreach (KeyValuePair<string, Dictionary<string, string>> z in PficZaznamy(login))
				if (z.Key == cast)
					ulozene[Pole(z.Value, "kod_ziaka") + "|" + Pole(z.Value, "predmet")] = z.Value;
			List<string[]> riadky = new List<string[]>();
			foreach (KeyValuePair<string, Dictionary<string, string>> z in Nacitaj(login))
			{
				string[] predmety = Pole(z.Value, "predmety").Split('|');
				string[] urovne = Pole(z.Value, "urovne").Split('|');
				for (int i = 0; i < predmety.Length; i++)
				{
					if (!Predmety.ContainsKey(predmety[i]) || (int.Parse(predmety[i]) < 5) != (cast == "VJ"))
						continue;
					Dictionary<string, string> f;
					if (!ulozene.TryGetValue(z.Key + "|" + predmety[i], out f))
						f = new Dictionary<string, string>();
					List<string> cell = new List<string>();
					cell.Add(z.Key);
					cell.Add(Predmety[predmety[i]]);
					cell.Add(f.Count == 0 ? "" : Pole(f, "vykonal_ms") == "0" ? "nie" : "áno");
					string uroven = f.ContainsKey("uroven") ? f["uroven"] : urovne[i];
					cell.Add(uroven == "2" ? "B1" : uroven == "1" ? "B2" : "");
					foreach (KeyValuePair<string, string> kv in f)
						if (kv.Key != "kod_ziaka" && kv.Key != "predmet" && kv.Key != "vykonal_ms" && kv.Key != "uroven" && kv.Key != "id" && kv.Key != "oper")
							cell.Add(kv.Value);
					// the program takes only rows of five cells at least
					if (cell.Count < 5)
						cell.Add("");
					riadky.Add(cell.ToArray());
				}
			}
			return riadky;
		}

		void UlozPfic(string login, string cast, Request req)
		{
			string kluc = cast + "\t" + req.Field("kod_ziaka") + "|" + req.Field("predmet");
			List<string> riadky = new List<string>();
			lock (this)
			{
				if (File.Exists(Subor(login, "-pfic")))
					foreach (string r in File.ReadAllLines(Subor(login, "-pfic"), Encoding.UTF8))
					{
						string[] p = r.Split('\t');
						Dictionary<string, string> f = new Dictionary<string, string>();
						if (p.Length >= 2)
							Form.ParseUrlEncoded(p[1], Encoding.UTF8, f);
						if (p[0] + "\t" + Pole(f, "kod_ziaka") + "|" + Pole(f, "predmet") != kluc)
							riadky.Add(r);
					}
				riadky.Add(cast + "\t" + Zakoduj(req.Fields));
				File.WriteAllLines(Subor(login, "-pfic"), riadky.ToArray(), new UTF8Encoding(false));
			}
		}

		/// <summary>
		/// jqGrid data: {"rows":[{"id":"..","cell":["..",..]},..]}; the id is the first cell, or the row's
		/// order when idPoradie is given.
		/// </summary>
		static Response Json(List<string[]> riadky, string idPoradie)
		{
			StringBuilder sb = new StringBuilder("{\"page\":\"1\",\"total\":\"1\",\"records\":\"" + riadky.Count + "\",\"rows\":[");
			for (int i = 0; i < riadky.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				sb.Append("{\"id\":\"").Append(JsonEsc(idPoradie != null ? (i + 1).ToString() : riadky[i][0])).Append("\",\"cell\":[");
				for (int j = 0; j < riadky[i].Length; j++)
					sb.Append(j > 0 ? "," : "").Append('"').Append(JsonEsc(riadky[i][j])).Append('"');
				sb.Append("]}");
			}
			sb.Append("]}");
			Response r = Response.Text(sb.ToString());
			r.ContentType = "application/json; charset=utf-8";
			return r;
		}

		/// <summary>
		/// The protocol of registered pupils as a one-page PDF (Helvetica, text without diacritics).
		/// </summary>
		static Response Pdf(string login, Dictionary<string, Dictionary<string, string>> ziaci)
		{
			List<string> riadky = new List<string>();
			riadky.Add("Protokol o prihlaseni ziakov na maturitnu skusku");
			riadky.Add("Kod skoly: " + login + "   Pocet ziakov: " + ziaci.Count + "   " + DateTime.Now.ToString("d.M.yyyy H:mm", CultureInfo.InvariantCulture));
			riadky.Add("");
			foreach (KeyValuePair<string, Dictionary<string, string>> z in ziaci)
				riadky.Add(z.Key + "   termin " + Pole(z.Value, "termin") + "   predmety " + Pole(z.Value, "predmety") + "   urovne " + Pole(z.Value, "urovne"));
			StringBuilder obsah = new StringBuilder("BT /F1 10 Tf 50 800 Td 14 TL\n");
			foreach (string r in riadky)
				obsah.Append('(').Append(PdfText(r)).Append(") Tj T*\n");
			obsah.Append("ET\n");
			string[] objekty = new string[] {
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
				"<< /Length " + Encoding.ASCII.GetByteCount(obsah.ToString()) + " >>\nstream\n" + obsah + "endstream",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
			};
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> pozicie = new List<int>();
			for (int i = 0; i < objekty.Length; i++)
			{
				pozicie.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objekty[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objekty.Length + 1).Append("\n0000000000 65535 f \n");
			foreach (int poz in pozicie)
				pdf.Append(poz.ToString("0000000000")).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objekty.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			Response resp = new Response();
			resp.ContentType = "application/pdf";
			resp.Body = Encoding.ASCII.GetBytes(pdf.ToString());
			return resp;
		}

		static string PdfText(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s.Normalize(NormalizationForm.FormD))
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
					continue;
				char a = c < 128 ? c : '?';
				if (a == '(' || a == ')' || a == '\\')
					sb.Append('\\');
				sb.Append(a);
			}
			return sb.ToString();
		}

		static string Zakoduj(Dictionary<string, string> polia)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> f in polia)
			{
				if (sb.Length > 0)
					sb.Append('&');
				sb.Append(HttpUtility.UrlEncode(f.Key, Encoding.UTF8)).Append('=').Append(HttpUtility.UrlEncode(f.Value ?? "", Encoding.UTF8));
			}
			return sb.ToString();
		}

		static string Pole(Dictionary<string, string> z, string meno)
		{
			string v;
			return z.TryGetValue(meno, out v) ? v : "";
		}

		static string JsonEsc(string s)
		{
			return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "");
		}

		static string Esc(string s)
		{
			return SecurityElement.Escape(s ?? "");
		}

		static Response Html(string telo)
		{
			Response r = Response.Text("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>" + telo + "</body></html>");
			r.ContentType = "text/html; charset=utf-8";
			return r;
		}
	}
}
