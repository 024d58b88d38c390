// Stand-in for what the school's CymeZa page keeps of the school: the data the school published from agenda2
// (www publishing, connect_agenda.php; kept per school and year in DataDir/cymeza/SCHOOL-YEAR.xml) and what it
// gives back from them:
//   SCHOOL.cymeza.org/sprava/data  the founder's update of a school (frmZriadSkola.AktualizovatSkolu): the
//                                  request's fields are packed in "cpv" (hex of an XML with p = password, y = year,
//                                  u = time of the last update); p must be the password of the --user account named
//                                  like the school. The answer is the founder's <data> document (school's contact
//                                  data, version, time of publishing, pupils with a class, teachers), or
//                                  <message msgid="1"> when nothing was published since u, or <message msgid="0">
//                                  with the reason (wrong password, nothing published for that year).
//   SCHOOL.cymeza.org/sprava/adb   the school's tables for a year (form field YearID) as the admin page's download
//                                  reads them: Asks, Trieda, Predmet, Ucitel, Student, built from the publication.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace WebServices
{
	public class CymeZa
	{
		// school's data the publication names -> the founder's element
		static readonly string[,] Udaje = new string[,] {
			{ "Meno školy", "nazov" }, { "E-mail školy", "email" }, { "Ulica", "ulica" }, { "PSC", "psc" }, { "Miesto", "obec" }, { "IČO Školy", "ico" } };

		Dictionary<string, string> m_users;

		public CymeZa(Dictionary<string, string> users)
		{
			m_users = users;
		}

		static string Subor(string skola, string rok)
		{
			return Path.Combine(Program.DataDir, "cymeza", Regex.Replace(skola, "[^a-z0-9-]", "_") + "-" + Regex.Replace(rok ?? "", "[^0-9]", "") + ".xml");
		}

		/// <summary>
		/// Keeps a www publication (the gzipped XML in the "data" part) as the school's data for its year, with the
		/// program's version on the root.
		/// </summary>
		public static void Zverejni(Request req)
		{
			byte[] gz;
			string skola = req.Field("id_skoly");
			if (String.IsNullOrEmpty(skola) || !req.Raw.TryGetValue("data", out gz))
				return;
			XmlDocument dom = new XmlDocument();
			using (GZipStream zip = new GZipStream(new MemoryStream(gz), CompressionMode.Decompress))
				dom.Load(zip);
			XmlAttribute verzia = dom.CreateAttribute("verzia");
			verzia.Value = (req.Field("verzia") ?? "").Replace("evbeRaAgenda", "").Trim();
			dom.DocumentElement.Attributes.Append(verzia);
			Directory.CreateDirectory(Path.Combine(Program.DataDir, "cymeza"));
			lock (typeof(CymeZa))
				dom.Save(Subor(skola, req.Field("YearID") ?? Text(dom.DocumentElement, "rok")));
		}

		static XmlDocument Nacitaj(string skola, string rok)
		{
			string subor = Subor(skola, rok);
			if (!File.Exists(subor))
				return null;
			XmlDocument dom = new XmlDocument();
			lock (typeof(CymeZa))
				dom.Load(subor);
			return dom;
		}

		static string Text(XmlNode n, string meno)
		{
			XmlNode s = n.SelectSingleNode(meno);
			return s == null ? "" : s.InnerText;
		}

		/// <summary>
		/// Name of a pupil or teacher by id from the school's newest publication, null when none names it.
		/// </summary>
		public static string Meno(string skola, string id)
		{
			string dir = Path.Combine(Program.DataDir, "cymeza");
			if (!Directory.Exists(dir))
				return null;
			string[] subory = Directory.GetFiles(dir, Regex.Replace(skola, "[^a-z0-9-]", "_") + "-*.xml");
			Array.Sort(subory);
			for (int i = subory.Length - 1; i >= 0; i--)
			{
				XmlDocument dom = new XmlDocument();
				lock (typeof(CymeZa))
					dom.Load(subory[i]);
				foreach (XmlNode n in dom.DocumentElement.SelectNodes("ziaci/ziak|ucitelia/ucitel"))
					if (n.Attributes["id"] != null && n.Attributes["id"].Value == id)
						return n.InnerText;
			}
			return null;
		}

		public Response Data(Request req)
		{
			string skola = req.Host.Split('.')[0];
			Dictionary<string, string> f = new Dictionary<string, string>();
			string cpv = req.Field("cpv") ?? "";
			try
			{
				byte[] b = new byte[cpv.Length / 2];
				for (int i = 0; i < b.Length; i++)
					b[i] = Convert.ToByte(cpv.Substring(2 * i, 2), 16);
				XmlDocument c = new XmlDocument();
				c.LoadXml(Encoding.UTF8.GetString(b));
				foreach (XmlNode n in c.DocumentElement.ChildNodes)
					f[n.Name] = n.InnerText;
			}
			catch (Exception ex)
			{
				if (!(ex is FormatException || ex is XmlException || ex is ArgumentException))
					throw;
				return Sprava(0, "Požiadavka nemá správny tvar.");
			}

			string heslo, p, rok, u;
			f.TryGetValue("p", out p);
			f.TryGetValue("y", out rok);
			if (!m_users.TryGetValue(skola, out heslo) || heslo != p)
				return Sprava(0, "Nesprávne heslo pre stránku školy " + skola + ".");
			XmlDocument zdroj = Nacitaj(skola, rok);
			if (zdroj == null)
				return Sprava(0, "Škola zatiaľ nezverejnila údaje za školský rok " + rok + ".");
			XmlElement z = zdroj.DocumentElement;
			DateTime zverejnene = DateTime.ParseExact(Text(z, "datum"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			DateTime posledne;
			if (f.TryGetValue("u", out u) && DateTime.TryParseExact(u, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out posledne) && posledne >= zverejnene)
				return Sprava(1, "Údaje školy sa od poslednej aktualizácie nezmenili.");

			XmlDocument dom = new XmlDocument();
			XmlElement root = dom.CreateElement("data");
			dom.AppendChild(root);
			Pridaj(root, "cas_upload", Text(z, "datum"));
			Pridaj(root, "verzia", z.GetAttribute("verzia"));
			for (int i = 0; i < Udaje.GetLength(0); i++)
			{
				XmlNode udaj = z.SelectSingleNode("skola/udaj[@nazov='" + Udaje[i, 0] + "']");
				if (udaj != null)
					Pridaj(root, Udaje[i, 1], udaj.InnerText);
			}
			XmlNodeList ziaci = z.SelectNodes("ziaci/ziak");
			if (z.SelectSingleNode("ziaci") != null)
			{
				XmlElement zoznam = Pridaj(root, "ziaci", null);
				int pocet = 0;
				foreach (XmlElement ziak in ziaci)
				{
					// only pupils in a class count, as the school's own file for the founder counts them
					string trieda = ziak.GetAttribute("trieda");
					if (trieda == "" || trieda == "0")
						continue;
					string[] meno = Rozdel(ziak.InnerText);
					XmlElement zz = Pridaj(zoznam, "ziak", null);
					Pridaj(zz, "priezvisko", meno[0]);
					Pridaj(zz, "meno", meno[1]);
					pocet++;
				}
				Pridaj(root, "pocet_ziakov", pocet.ToString());
			}
			if (z.SelectSingleNode("ucitelia") != null)
			{
				XmlElement zoznam = Pridaj(root, "ucitelia", null);
				foreach (XmlNode ucitel in z.SelectNodes("ucitelia/ucitel"))
					Pridaj(zoznam, "ucitel", null);
			}
			return Xml(dom);
		}

		public Response Adb(Request req)
		{
			string skola = req.Host.Split('.')[0];
			XmlDocument zdroj = Nacitaj(skola, req.Field("YearID"));
			if (zdroj == null)
				return Response.Text("CHYBA: škola " + skola + " nezverejnila údaje za rok " + req.Field("YearID") + ".");
			XmlElement z = zdroj.DocumentElement;
			XmlDocument dom = new XmlDocument();
			XmlElement root = dom.CreateElement("adb");
			dom.AppendChild(root);
			XmlElement t = Pridaj(root, "Asks", null);
			foreach (XmlElement udaj in z.SelectNodes("skola/udaj"))
			{
				XmlElement r = Pridaj(t, "Asks", null);
				Pridaj(r, "m_key", udaj.GetAttribute("nazov"));
				Pridaj(r, "m_value", udaj.InnerText);
			}
			t = Pridaj(root, "Trieda", null);
			foreach (XmlElement n in z.SelectNodes("triedy/trieda"))
			{
				XmlElement r = Pridaj(t, "Trieda", null);
				Pridaj(r, "TriedaID", n.GetAttribute("id"));
				Pridaj(r, "Meno", n.InnerText);
			}
			t = Pridaj(root, "Predmet", null);
			foreach (XmlElement n in z.SelectNodes("predmety/predmet"))
			{
				XmlElement r = Pridaj(t, "Predmet", null);
				Pridaj(r, "PredmetID", n.GetAttribute("id"));
				Pridaj(r, "p_meno", n.InnerText);
			}
			t = Pridaj(root, "Ucitel", null);
			foreach (XmlElement n in z.SelectNodes("ucitelia/ucitel"))
			{
				string[] meno = Rozdel(n.InnerText);
				XmlElement r = Pridaj(t, "Ucitel", null);
				Pridaj(r, "UcitelID", n.GetAttribute("id"));
				Pridaj(r, "p_priezvisko", meno[0]);
				Pridaj(r, "p_meno", meno[1]);
			}
			t = Pridaj(root, "Student", null);
			foreach (XmlElement n in z.SelectNodes("ziaci/ziak"))
			{
				string[] meno = Rozdel(n.InnerText);
				XmlElement r = Pridaj(t, "Student", null);
				Pridaj(r, "StudentID", n.GetAttribute("id"));
				Pridaj(r, "TriedaID", n.GetAttribute("trieda"));
				Pridaj(r, "p_priezvisko", meno[0]);
				Pridaj(r, "p_meno", meno[1]);
			}
			return Xml(dom);
		}

		// "Priezvisko, Meno" as the publication writes names
		static string[] Rozdel(string meno)
		{
			int i = meno.IndexOf(", ");
			return i < 0 ? new string[] { meno.Trim(), "" } : new string[] { meno.Substring(0, i).Trim(), meno.Substring(i + 2).Trim() };
		}

		static XmlElement Pridaj(XmlElement kam, string meno, string text)
		{
			XmlElement e = kam.OwnerDocument.CreateElement(meno);
			if (text != null)
				e.InnerText = text;
			kam.AppendChild(e);
			return e;
		}

		static Response Sprava(int msgid, string text)
		{
			XmlDocument dom = new XmlDocument();
			XmlElement m = dom.CreateElement("message");
			m.SetAttribute("msgid", msgid.ToString());
			m.InnerText = text;
			dom.AppendChild(m);
			return Xml(dom);
		}

		static Response Xml(XmlDocument dom)
		{
			Response r = Response.Text(dom.OuterXml);
			r.ContentType = "text/xml; charset=utf-8";
			return r;
		}
	}
}
