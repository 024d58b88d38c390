// Stand-in for the voucher servers: culture vouchers (kp13: start, registration, state) and education
// vouchers (protokolYYYY.php). Registrations are kept in DataDir/kp-registracie.txt and
// DataDir/vp-protokoly.txt; answers are the HTML pages the program shows and prints, with the markers it
// reads: <!-- CPS -->number<!-- CPE --> for the protocol number, <!-- STAV:... --> for a state and
// <!--FAIL # text --> for a refusal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;

namespace WebServices
{
	public class Poukazy
	{
		string KpSubor
		{
			get { return Path.Combine(Program.DataDir, "kp-registracie.txt"); }
		}

		string VpSubor
		{
			get { return Path.Combine(Program.DataDir, "vp-protokoly.txt"); }
		}

		public Response KpZaciatok(Request req)
		{
			if (String.IsNullOrEmpty(req.Field("verzia")))
				return Html("<p>Registráciu nie je možné začať: program neoznámil svoju verziu.</p>", Encoding.UTF8);
			return Response.Text("OK");
		}

		public Response KpRegistracia(Request req)
		{
			List<string> chyby = new List<string>();
			string ico = (req.Field("ico") ?? "").Replace(" ", "");
			if (ico.Length < 6 || ico.Length > 8 || !JeCislo(ico))
				chyby.Add("IČO školy '" + req.Field("ico") + "' nie je platné.");
			if (String.IsNullOrEmpty(req.Field("nazov")))
				chyby.Add("Chýba názov školy.");
			int ziakov, ucitelov;
			if (!int.TryParse(req.Field("pocet_ziakov"), out ziakov) || ziakov < 0)
				chyby.Add("Počet žiakov nie je číslo.");
			if (!int.TryParse(req.Field("pocet_ucitelov"), out ucitelov) || ucitelov < 0)
				chyby.Add("Počet učiteľov nie je číslo.");
			int riadkov = Riadky(req.Field("data")).Count;
			if (chyby.Count == 0 && ziakov + ucitelov == 0)
				chyby.Add("Zoznam žiakov a učiteľov je prázdny.");
			if (chyby.Count == 0 && riadkov != ziakov + ucitelov)
				chyby.Add("Zoznam obsahuje " + riadkov + " osôb, ohlásených je " + (ziakov + ucitelov) + ".");
			if (chyby.Count > 0)
				return Fail(chyby, Encoding.UTF8);

			string kod;
			lock (this)
			{
				int poradie = Riadky(File.Exists(KpSubor) ? File.ReadAllText(KpSubor, Encoding.UTF8) : "").Count + 1;
				kod = "KP13" + poradie.ToString("00000");
				File.AppendAllText(KpSubor, kod + ";" + ico + ";" + Jeden(req.Field("nazov")) + ";" + ziakov + ";" + ucitelov + ";" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "\n", new UTF8Encoding(false));
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("<h2>Protokol o registrácii školy do projektu Kultúrne poukazy</h2>");
			sb.Append("<p>Číslo protokolu: <b><!-- CPS -->").Append(kod).Append("<!-- CPE --></b></p><table>");
			Riadok(sb, "Škola", req.Field("nazov"));
			Riadok(sb, "IČO", ico);
			Riadok(sb, "Adresa", (req.Field("ulica") ?? "") + ", " + (req.Field("psc") ?? "") + " " + (req.Field("mesto") ?? ""));
			Riadok(sb, "Počet žiakov", ziakov.ToString());
			Riadok(sb, "Počet učiteľov", ucitelov.ToString());
			Riadok(sb, "Spolu poukazov", (ziakov + ucitelov).ToString());
			Riadok(sb, "Vyučovací jazyk SK / HU / iný", (req.Field("vyucovaci_jazyk_sk") ?? "") + " / " + (req.Field("vyucovaci_jazyk_hu") ?? "") + " / " + (req.Field("vyucovaci_jazyk_iny") ?? ""));
			Riadok(sb, "Prijaté", DateTime.Now.ToString("d.M.yyyy H:mm"));
			sb.Append("</table>");
			return Html(sb.ToString(), Encoding.UTF8);
		}

		public Response KpStav(Request req)
		{
			string kod = (req.Field("kod") ?? "").Trim().ToUpperInvariant();
			string[] najdena = null;
			if (File.Exists(KpSubor))
				foreach (string r in Riadky(File.ReadAllText(KpSubor, Encoding.UTF8)))
				{
					string[] p = r.Split(';');
					if (p[0] == kod)
						najdena = p;
				}
			StringBuilder sb = new StringBuilder();
			if (najdena == null)
			{
				sb.Append("<!-- STAV:NEZNAMY --><h2>Stav žiadosti o kultúrne poukazy</h2>");
				sb.Append("<p>Žiadosť s kódom protokolu <b>").Append(SecurityElement.Escape(kod)).Append("</b> nebola nájdená.</p>");
			}
			else
			{
				sb.Append("<!-- STAV:PRIJATA --><h2>Stav žiadosti o kultúrne poukazy</h2><table>");
				Riadok(sb, "Kód protokolu", najdena[0]);
				Riadok(sb, "Škola", najdena[2] + " (IČO " + najdena[1] + ")");
				Riadok(sb, "Počet žiakov / učiteľov", najdena[3] + " / " + najdena[4]);
				Riadok(sb, "Registrácia prijatá", najdena[5]);
				Riadok(sb, "Stav", "prijatá, čaká na pridelenie čísel poukazov");
				sb.Append("</table>");
			}
			return Html(sb.ToString(), Encoding.UTF8);
		}

		/// <summary>
		/// Education vouchers: the list of issued voucher numbers (vydane, its count vydane_pocet) and of
		/// vouchers the school's pupils hand in (prijate, number plus an optional letter).
		/// </summary>
		public Response VpProtokol(Request req)
		{
			Encoding enc = Kodovanie(req);
			List<string> chyby = new List<string>();
			string ico = (req.Field("ico") ?? "").Replace(" ", "");
			if (ico.Length < 6 || ico.Length > 8 || !JeCislo(ico))
				chyby.Add("IČO školy '" + req.Field("ico") + "' nie je platné.");
			if (String.IsNullOrEmpty(req.Field("nazov")))
				chyby.Add("Chýba názov školy.");
			if (req.Field("typ") != "vp")
				chyby.Add("Neznámy typ údajov '" + req.Field("typ") + "'.");
			List<string> vydane = Riadky(req.Field("vydane"));
			List<string> prijate = Riadky(req.Field("prijate"));
			int vydanePocet;
			if (!int.TryParse(req.Field("vydane_pocet"), out vydanePocet) || vydanePocet != vydane.Count)
				chyby.Add("Počet vydaných poukazov (" + req.Field("vydane_pocet") + ") nesúhlasí so zoznamom (" + vydane.Count + ").");
			Dictionary<string, bool> cisla = new Dictionary<string, bool>();
			foreach (string v in vydane)
			{
				if (cisla.ContainsKey(v))
					chyby.Add("Poukaz " + v + " je v zozname vydaných viackrát.");
				cisla[v] = true;
			}
			if (chyby.Count > 0)
				return Fail(chyby, enc);

			int vlastne = 0;
			foreach (string p in prijate)
			{
				string cislo = p.Trim();
				if (cislo.Length > 0 && char.IsLetter(cislo[cislo.Length - 1]) && !cisla.ContainsKey(cislo))
					cislo = cislo.Substring(0, cislo.Length - 1);
				if (cisla.ContainsKey(cislo))
					vlastne++;
			}
			string kod;
			lock (this)
			{
				int poradie = Riadky(File.Exists(VpSubor) ? File.ReadAllText(VpSubor, Encoding.UTF8) : "").Count + 1;
				kod = "VP" + DateTime.Now.Year + poradie.ToString("0000");
				File.AppendAllText(VpSubor, kod + ";" + ico + ";" + Jeden(req.Field("nazov")) + ";" + vydane.Count + ";" + prijate.Count + ";" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "\n", new UTF8Encoding(false));
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("<h2>Protokol o odovzdaní údajov o vzdelávacích poukazoch</h2>");
			sb.Append("<p>Číslo protokolu: <b><!-- CPS -->").Append(kod).Append("<!-- CPE --></b></p><table>");
			Riadok(sb, "Škola", req.Field("nazov"));
			Riadok(sb, "IČO", ico);
			Riadok(sb, "Adresa", req.Field("adresa"));
			Riadok(sb, "Vydané poukazy", vydane.Count.ToString());
			Riadok(sb, "Prijaté poukazy", prijate.Count.ToString());
			Riadok(sb, "z toho vydané touto školou", vlastne.ToString());
			Riadok(sb, "Žiaci, ktorí nesplnili podmienky", req.Field("nesplnili2005"));
			Riadok(sb, "Prijaté", DateTime.Now.ToString("d.M.yyyy H:mm"));
			sb.Append("</table>");
			return Html(sb.ToString(), enc);
		}

		static Encoding Kodovanie(Request req)
		{
			return Form.Charset(req.Http.ContentType);
		}

		static Response Fail(List<string> chyby, Encoding enc)
		{
			StringBuilder sb = new StringBuilder("<h2>Údaje neboli prijaté</h2>");
			foreach (string ch in chyby)
				sb.Append("<!--FAIL # ").Append(ch.Replace("-->", "- ->").Replace("#", "")).Append(" -->\n<p>").Append(SecurityElement.Escape(ch)).Append("</p>");
			return Html(sb.ToString(), enc);
		}

		static Response Html(string telo, Encoding enc)
		{
			Response r = new Response();
			r.ContentType = "text/html; charset=" + enc.WebName;
			r.Body = enc.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + enc.WebName + "\"><title>Protokol</title></head><body>" + telo + "</body></html>");
			return r;
		}

		static void Riadok(StringBuilder sb, string nazov, string hodnota)
		{
			sb.Append("<tr><td>").Append(SecurityElement.Escape(nazov)).Append("</td><td><b>").Append(SecurityElement.Escape(hodnota ?? "")).Append("</b></td></tr>");
		}

		static List<string> Riadky(string text)
		{
			List<string> l = new List<string>();
			foreach (string r in (text ?? "").Split('\n'))
				if (r.Trim().Length > 0)
					l.Add(r.Trim());
			return l;
		}

		static string Jeden(string s)
		{
			return (s ?? "").Replace(";", ",").Replace("\n", " ").Replace("\r", " ");
		}

		static bool JeCislo(string s)
		{
			foreach (char c in s)
				if (c < '0' || c > '9')
					return false;
			return s.Length > 0;
		}
	}
}
