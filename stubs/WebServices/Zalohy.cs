// Stand-in for the protected backup place on the school's CymeZa page, as AgendaBackupManager and frmZaloha call it
// (SCHOOL.../agenda/connect_agenda_backup.php, forms with akcia):
//   list      <zalohy> with a <db> per backup kept (filename, filesize and the info the program sent: hashvalue,
//             size, info) and <pocetBackupov>
//   new       subor (file name) and info (the program's info XML) announce a backup: answers the upload id "uf..."
//   upload    id and the file part "subor": the backup is kept (DataDir/zalohy/SCHOOL/), "OK"; like the program's
//             default of one allowed backup, a new one replaces the one kept before
//   check     m (MD5 of the password of the --user account named like the school): "OK", else "FAIL pwd"
//   download  m (MD5 of the password of the --user account named like the school) and fn: "OK size:ESID", a wrong
//             password gets "FAIL pwd"; GET SCHOOL.../agenda_backup?akcia=download&ESID=... then gives the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace WebServices
{
	public class Zalohy
	{
		Dictionary<string, string> m_users;
		// upload id -> school, file name, info
		Dictionary<string, string[]> m_ohlasene = new Dictionary<string, string[]>();
		// ESID -> file
		Dictionary<string, string> m_stiahnutia = new Dictionary<string, string>();

		public Zalohy(Dictionary<string, string> users)
		{
			m_users = users;
		}

		static string Dir(string skola)
		{
			string d = Path.Combine(Program.DataDir, "zalohy", Regex.Replace(skola, "[^a-z0-9-]", "_"));
			Directory.CreateDirectory(d);
			return d;
		}

		public Response Handle(Request req)
		{
			string skola = req.Host.Split('.')[0];
			string akcia = req.Field("akcia") ?? "";
			lock (this)
			{
				if (req.Path.EndsWith("/agenda_backup"))
				{
					string subor;
					if (akcia != "download" || !m_stiahnutia.TryGetValue(req.Field("ESID") ?? "", out subor))
						return Response.Status404(req.Host + req.Path);
					Response r = new Response();
					r.ContentType = "application/zip";
					r.Body = File.ReadAllBytes(subor);
					return r;
				}
				if (skola == "")
					return Response.Text("FAIL chýba identifikátor stránky školy");
				switch (akcia)
				{
					case "list":
						return Zoznam(skola);
					case "new":
					{
						string meno = Path.GetFileName(req.Field("subor") ?? "");
						if (meno == "" || String.IsNullOrEmpty(req.Field("info")))
							return Response.Text("FAIL chýba súbor alebo jeho popis");
						// the program sends the whole answer back as the upload id
						string id = "uf" + Guid.NewGuid().ToString("N");
						m_ohlasene[id] = new string[] { skola, meno, req.Field("info") };
						return Response.Text(id);
					}
					case "upload":
					{
						string[] o;
						byte[] data;
						if (!m_ohlasene.TryGetValue(req.Field("id") ?? "", out o) || o[0] != skola || !req.Raw.TryGetValue("subor", out data))
							return Response.Text("FAIL neohlásená záloha");
						foreach (string f in Directory.GetFiles(Dir(skola)))
							File.Delete(f);
						File.WriteAllBytes(Path.Combine(Dir(skola), o[1]), data);
						File.WriteAllText(Path.Combine(Dir(skola), o[1] + ".info"), o[2], new UTF8Encoding(false));
						m_ohlasene.Remove(req.Field("id"));
						return Response.Text("OK " + data.Length + " B");
					}
					case "check":
					{
						// the school's identifier and password chosen in the program's Záloha window (VypytajCymeZa)
						if (!Sms.HesloSedi(m_users, skola, req.Field("m")))
							return Response.Text("FAIL pwd");
						return Response.Text("OK");
					}
					case "download":
					{
						if (!Sms.HesloSedi(m_users, skola, req.Field("m")))
							return Response.Text("FAIL pwd");
						string subor = Path.Combine(Dir(skola), Path.GetFileName(req.Field("fn") ?? ""));
						if (!File.Exists(subor) || subor.EndsWith(".info"))
							return Response.Text("FAIL záloha neexistuje");
						string esid = Guid.NewGuid().ToString("N");
						m_stiahnutia[esid] = subor;
						return Response.Text("OK " + new FileInfo(subor).Length + ":" + esid);
					}
				}
				return Response.Text("FAIL neznáma akcia " + akcia);
			}
		}

		Response Zoznam(string skola)
		{
			XmlDocument dom = new XmlDocument();
			XmlElement root = dom.CreateElement("zalohy");
			dom.AppendChild(root);
			int pocet = 0;
			foreach (string subor in Directory.GetFiles(Dir(skola)))
			{
				if (subor.EndsWith(".info") || !File.Exists(subor + ".info"))
					continue;
				XmlElement db = dom.CreateElement("db");
				root.AppendChild(db);
				XmlDocument info = new XmlDocument();
				info.LoadXml(File.ReadAllText(subor + ".info", Encoding.UTF8));
				foreach (XmlNode n in info.DocumentElement.ChildNodes)
					db.AppendChild(dom.ImportNode(n, true));
				XmlElement e = dom.CreateElement("filename");
				e.InnerText = Path.GetFileName(subor);
				db.AppendChild(e);
				e = dom.CreateElement("filesize");
				e.InnerText = new FileInfo(subor).Length.ToString();
				db.AppendChild(e);
				pocet++;
			}
			XmlElement p = dom.CreateElement("pocetBackupov");
			p.InnerText = pocet.ToString();
			root.AppendChild(p);
			Response r = Response.Text(dom.OuterXml);
			r.ContentType = "text/xml; charset=utf-8";
			return r;
		}
	}
}
