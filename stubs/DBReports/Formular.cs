// Stand-in for the DBReports report control: its form view (the part of the original renderer that
// the printed-form editor, agenda2's controlDBReport, drives through "CMD:" commands). Each
// DetailSection of the archive is one page of a form (A4, positions in 0.1 mm); the view shows one
// record (JumpToItem) on one page, zoomed to the whole page, a reasonable width or a free zoom. Its
// fields can be edited in place: a click on a field (or FocusNextElement) hands the field to the
// host (DBRGetLayerNames "CMD INLINEPROP CLICK;<data>"), which sends the new value back
// (UpdatePropValue). It colours the fields the host may save (Farebnost), crosses out empty fields
// (Vyskrt) and prints records page by page, letting the host choose each printed page
// (NASTAV_TLAC_STRANU). Fonts are the system's; the original drawing is not rebuilt.
namespace DBReportsStub
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Globalization;
	using System.Security;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// One element of a form page: its rectangle (0.1 mm), font, alignment and value made of text
	/// and report items.
	/// </summary>
	public class PrvokFormulara
	{
		public RectangleF Rect;
		public float VyskaPisma = 40;
		public bool Tucne;
		public bool Kurziva;
		public string Pismo = "Arial";
		public int HAlign;
		public bool Zalamovat;
		public bool Tlacit = true;
		/// <summary>Literal texts (item -1) and report items (index into Items).</summary>
		public readonly List<KeyValuePair<string, int>> Casti = new List<KeyValuePair<string, int>>();
		/// <summary>The property of a field that holds one property and nothing else, else null.</summary>
		public string Prop;
		public string Style = "";
	}

	public partial class ReportEngine
	{
		/// <summary>Page size of a form in 0.1 mm (A4).</summary>
		public const float SirkaStrany = 2100, VyskaStrany = 2970;
		private const float PixelovNaJednotku = 96f / 254f;
		private static readonly Graphics s_meranie = MeranieVBodoch();

		private static Graphics MeranieVBodoch()
		{
			Graphics g = Graphics.FromImage(new Bitmap(1, 1));
			g.PageUnit = GraphicsUnit.Point;
			return g;
		}

		private readonly List<List<PrvokFormulara>> m_strany = new List<List<PrvokFormulara>>();
		private int m_polozka = -1;
		private int m_strana = 1;
		private int m_zoomRezim = 1;
		private int m_posun;
		private Rectangle m_poslednePole = new Rectangle(0, 0, 800, 600);
		private bool m_farebnost = true;
		private bool m_vyskrt;
		private bool m_nastaveniaZistene;
		private readonly Dictionary<string, string> m_zmeneneHodnoty = new Dictionary<string, string>();
		private readonly HashSet<string> m_neplatneHodnoty = new HashSet<string>();
		private readonly HashSet<string> m_ulozitelne = new HashSet<string>();
		private readonly HashSet<string> m_povinne = new HashSet<string>();
		private PrvokFormulara m_editovany;
		private bool m_otvorene;
		private string m_tlaciaren;
		private decimal m_posunTlaceX, m_posunTlaceY;

		/// <summary>The record shown in the form view (its row), -1 while the rows are shown as a list.</summary>
		public int Polozka { get { return m_polozka; } }
		/// <summary>The page shown, from 1.</summary>
		public int Strana { get { return m_strana; } }
		public int PocetStran { get { return m_strany.Count; } }
		public bool Farebnost { get { return m_farebnost; } }
		public bool Vyskrt { get { return m_vyskrt; } }
		/// <summary>0 whole page, 1 reasonable width, -1 the zoom factor (Zoom).</summary>
		public int ZoomRezim { get { return m_zoomRezim; } }
		public string Tlaciaren { get { return m_tlaciaren ?? new PrinterSettings().PrinterName; } }

		/// <summary>Texts of the current page as they are shown, in the order of the archive.</summary>
		public IList<string> TextyStrany()
		{
			List<string> texty = new List<string>();
			if (m_polozka < 0 || m_strana > m_strany.Count)
				return texty;
			foreach (PrvokFormulara p in m_strany[m_strana - 1])
				texty.Add(TextPrvku(p));
			return texty;
		}

		/// <summary>
		/// Where the field of the property lies on the current page, in the control's pixels (empty
		/// when the page has no such field).
		/// </summary>
		public Rectangle PolohaPolicka(string prop)
		{
			PrvokFormulara p = NajdiPolicko(prop);
			return p == null ? Rectangle.Empty : Rectangle.Round(ObdlznikNaObrazovke(p));
		}

		#region archiv

		private static string Odescapuj(string s)
		{
			return s.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
		}

		private static float Cislo(XmlNode node, string meno, float predvolene)
		{
			XmlNode n = node == null ? null : node.SelectSingleNode(meno);
			float f;
			if (n == null || !float.TryParse(n.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
				return predvolene;
			return f;
		}

		/// <summary>
		/// The pages of the archive: each DetailSection with its PrintElements. An archive that is no
		/// XML document has no pages (it is shown only as a list).
		/// </summary>
		private void NacitajStrany(string archive)
		{
			m_strany.Clear();
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(archive);
			}
			catch (XmlException)
			{
				return;
			}
			Dictionary<string, int> index = new Dictionary<string, int>();
			for (int i = 0; i < m_items.Count; i++)
				index[(m_items[i].IsAsk ? "a:" : "p:") + m_items[i].Name + "|" + m_items[i].Style] = i;

			foreach (XmlNode sekcia in doc.SelectNodes("//ReportSet/DetailSection"))
			{
				List<PrvokFormulara> strana = new List<PrvokFormulara>();
				foreach (XmlNode pe in sekcia.SelectNodes(".//PrintElement"))
				{
					PrvokFormulara p = new PrvokFormulara();
					XmlNode pos = pe.SelectSingleNode("Position"), size = pe.SelectSingleNode("Size");
					p.Rect = new RectangleF(Cislo(pos, "x", 0), Cislo(pos, "y", 0), Cislo(size, "x", 0), Cislo(size, "y", 0));
					XmlNode font = pe.SelectSingleNode("Font");
					p.VyskaPisma = Math.Abs(Cislo(font, "Height", 40));
					p.Tucne = Cislo(font, "Weight", 0) >= 600;
					p.Kurziva = Cislo(font, "Italic", 0) != 0;
					XmlNode face = font == null ? null : font.SelectSingleNode("FaceName");
					if (face != null) p.Pismo = face.InnerText;
					p.HAlign = (int)Cislo(pe, "@hAlign", 0);
					p.Zalamovat = pe.Attributes["WrapText"] != null && pe.Attributes["WrapText"].Value == "1";
					p.Tlacit = pe.Attributes["Print"] == null || pe.Attributes["Print"].Value != "0";
					XmlNode style = pe.SelectSingleNode("Style");
					p.Style = style == null ? "" : style.InnerText;
					XmlNode val = pe.SelectSingleNode("Value");
					int propov = 0, textov = 0;
					if (val != null)
					{
						foreach (XmlNode n in val.ChildNodes)
						{
							if (n is XmlElement && (n.Name == "prop" || n.Name == "ask"))
							{
								bool ask = n.Name == "ask";
								int i;
								if (!index.TryGetValue((ask ? "a:" : "p:") + n.InnerText + "|" + (ask ? "" : p.Style), out i))
									i = -1;
								p.Casti.Add(new KeyValuePair<string, int>(n.InnerText, i));
								if (!ask && i >= 0) { propov++; p.Prop = n.InnerText; }
								else textov++;
							}
							else if (n.NodeType == XmlNodeType.Text || n.NodeType == XmlNodeType.CDATA || n.NodeType == XmlNodeType.Whitespace || n.NodeType == XmlNodeType.SignificantWhitespace)
							{
								p.Casti.Add(new KeyValuePair<string, int>(n.Value, -1));
								if (n.Value.Trim() != "") textov++;
							}
						}
					}
					if (propov != 1 || textov != 0)
						p.Prop = null;
					strana.Add(p);
				}
				m_strany.Add(strana);
			}
		}

		#endregion

		#region hodnoty

		private string Kluc(int riadok, string prop)
		{
			return riadok + "#" + prop;
		}

		private string HodnotaCasti(KeyValuePair<string, int> cast)
		{
			if (cast.Value < 0)
				return cast.Key;
			if (!m_items[cast.Value].IsAsk)
			{
				string zmenena;
				if (m_zmeneneHodnoty.TryGetValue(Kluc(m_polozka, cast.Key), out zmenena))
					return zmenena;
			}
			if (m_polozka < 0 || m_polozka >= m_rows.Count)
				return "";
			return m_rows[m_polozka][cast.Value];
		}

		private string TextPrvku(PrvokFormulara p)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, int> cast in p.Casti)
				sb.Append(HodnotaCasti(cast));
			return sb.ToString();
		}

		/// <summary>
		/// The host's field settings: which properties it may save and which are required
		/// (DBRGetLayerNames "CMD GET_PROPERTY_SETTINGS"), and whether empty fields are crossed out.
		/// </summary>
		private void ZistiNastavenia()
		{
			if (m_nastaveniaZistene)
				return;
			m_nastaveniaZistene = true;
			m_ulozitelne.Clear();
			m_povinne.Clear();
			string odpoved = FireLayer("CMD GET_PROPERTY_SETTINGS");
			if (odpoved != null && odpoved.StartsWith("<data"))
			{
				XmlDocument doc = new XmlDocument();
				try
				{
					doc.LoadXml(odpoved);
					foreach (XmlNode prop in doc.SelectNodes("/data/prop"))
					{
						string meno = prop.SelectSingleNode("name").InnerText;
						if (Cislo(prop, "ulozitelne", 0) == 1) m_ulozitelne.Add(meno);
						if (Cislo(prop, "povinne", 0) == 1) m_povinne.Add(meno);
					}
				}
				catch (XmlException)
				{
				}
			}
			m_vyskrt = FireLayer("CMD GET VYSKRT") == "YES";
		}

		private string FireLayer(string prikaz)
		{
			return FireString((s, v) => { s.DBRGetLayerNames(ref v); return v; }, prikaz);
		}

		#endregion

		#region prikazy

		private static string Atribut(string prikaz, string meno)
		{
			Match m = Regex.Match(prikaz, meno + "=\"([^\"]*)\"");
			return m.Success ? m.Groups[1].Value : null;
		}

		private static int AtributCislo(string prikaz, string meno, int predvolene)
		{
			int i;
			return int.TryParse(Atribut(prikaz, meno), out i) ? i : predvolene;
		}

		/// <summary>
		/// The form view's commands; false for a command it does not know.
		/// </summary>
		private bool PrikazFormulara(string cmd, string prikaz)
		{
			switch (cmd)
			{
				case "JumpToItem":
					{
						int riadok = AtributCislo(prikaz, "line", -1);
						if (riadok >= 0 || m_polozka < 0)
							m_polozka = Math.Max(0, riadok);
						m_strana = Math.Max(1, Math.Min(Math.Max(1, m_strany.Count), AtributCislo(prikaz, "strana", m_strana)));
						m_posun = 0;
						m_editovany = null;
						m_otvorene = false;
						ZistiNastavenia();
						FireLayer("CMD SET TITLE " + m_polozka);
						OnChanged();
						return true;
					}
				case "ZoomSetCombo":
					m_zoomRezim = AtributCislo(prikaz, "selected", 1) == 0 ? 0 : 1;
					m_posun = 0;
					OnChanged();
					return true;
				case "Farebnost":
					m_farebnost = Atribut(prikaz, "state") != "0";
					OnChanged();
					return true;
				case "Vyskrt":
					m_vyskrt = Atribut(prikaz, "checked") == "1";
					OnChanged();
					return true;
				case "UpdatePropValue":
					{
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(prikaz.Substring(prikaz.IndexOf('<')));
						XmlNode data = doc.DocumentElement;
						string kluc = Kluc((int)Cislo(data, "rowidAgenda", -1), data.SelectSingleNode("prop").InnerText);
						XmlNode val = data.SelectSingleNode("val");
						m_zmeneneHodnoty[kluc] = val == null ? "" : val.InnerText;
						if (Cislo(data, "validated", 1) == 0) m_neplatneHodnoty.Add(kluc);
						else m_neplatneHodnoty.Remove(kluc);
						OnChanged();
						return true;
					}
				case "FocusNextElement":
				case "FocusNextElementBackwards":
					OtvorDalsie(cmd == "FocusNextElement");
					return true;
				case "HideElement":
					m_otvorene = false;
					FireLayer("CMD INLINEPROP HIDE");
					return true;
				case "MouseWheel":
					Posun(AtributCislo(prikaz, "delta", 0));
					return true;
				case "Options":
					using (NastaveniaTlaceForm f = new NastaveniaTlaceForm(Tlaciaren, m_posunTlaceX, m_posunTlaceY))
					{
						if (f.ShowDialog(Owner) == DialogResult.OK)
						{
							m_tlaciaren = f.Tlaciaren;
							m_posunTlaceX = f.PosunX;
							m_posunTlaceY = f.PosunY;
						}
					}
					return true;
			}
			return false;
		}

		/// <summary>
		/// Free zoom from the zoom now shown (whole page or width), by the factor.
		/// </summary>
		private void Zoomuj(double faktor)
		{
			if (m_polozka >= 0)
				m_zoom = Mierka(m_poslednePole) / PixelovNaJednotku;
			m_zoomRezim = -1;
			SetZoom(m_zoom * faktor);
		}

		#endregion

		#region zobrazenie

		/// <summary>Pixels per 0.1 mm in the given area.</summary>
		private float Mierka(Rectangle pole)
		{
			if (m_zoomRezim == 0)
				return Math.Max(0.02f, Math.Min((pole.Height - 20) / VyskaStrany, (pole.Width - 20) / SirkaStrany));
			if (m_zoomRezim == 1)
				return Math.Max(0.02f, (pole.Width - 20) / SirkaStrany);
			return (float)m_zoom * PixelovNaJednotku;
		}

		private PointF Pociatok(Rectangle pole, float mierka)
		{
			float x = pole.Left + Math.Max(10, (pole.Width - SirkaStrany * mierka) / 2);
			return new PointF(x, pole.Top + 10 - m_posun);
		}

		private RectangleF ObdlznikNaObrazovke(PrvokFormulara p)
		{
			float mierka = Mierka(m_poslednePole);
			PointF o = Pociatok(m_poslednePole, mierka);
			return new RectangleF(o.X + p.Rect.X * mierka, o.Y + p.Rect.Y * mierka, p.Rect.Width * mierka, p.Rect.Height * mierka);
		}

		/// <summary>How far the page can be moved up in the area (pixels).</summary>
		private int NajvacsiPosun(Rectangle pole)
		{
			return Math.Max(0, (int)(VyskaStrany * Mierka(pole)) + 20 - pole.Height);
		}

		/// <summary>
		/// The mouse wheel in the form view moves the page; false in the list view.
		/// </summary>
		public bool Posun(int delta)
		{
			if (m_polozka < 0)
				return false;
			m_posun = Math.Max(0, Math.Min(NajvacsiPosun(m_poslednePole), m_posun - delta / 2));
			OnChanged();
			return true;
		}

		private void KresliFormular(Graphics g, Rectangle pole)
		{
			m_poslednePole = pole;
			m_posun = Math.Min(m_posun, NajvacsiPosun(pole));
			float mierka = Mierka(pole);
			PointF o = Pociatok(pole, mierka);
			g.Clear(Color.Gray);
			g.FillRectangle(Brushes.White, o.X, o.Y, SirkaStrany * mierka, VyskaStrany * mierka);
			if (m_strana > m_strany.Count)
				return;
			KresliStranu(g, false, mierka, o, 72f / g.DpiY);
		}

		/// <summary>
		/// Draws the current page of the current record: positions in 0.1 mm times the scale, from
		/// the origin, in the units of the graphics (fonts in points, which print under Mono); a printed
		/// page leaves out the elements not to be printed and the colours.
		/// </summary>
		private void KresliStranu(Graphics g, bool tlac, float mierka, PointF o, float bodovNaJednotku)
		{
			foreach (PrvokFormulara p in m_strany[m_strana - 1])
			{
				if (tlac && !p.Tlacit)
					continue;
				string text = TextPrvku(p);
				RectangleF r = new RectangleF(o.X + p.Rect.X * mierka, o.Y + p.Rect.Y * mierka, p.Rect.Width * mierka, p.Rect.Height * mierka);
				if (p.Prop != null && !tlac && m_farebnost)
				{
					string kluc = Kluc(m_polozka, p.Prop);
					Color farba = Color.Empty;
					if (m_neplatneHodnoty.Contains(kluc) || (m_povinne.Contains(p.Prop) && text == ""))
						farba = Color.FromArgb(255, 200, 200);
					else if (m_zmeneneHodnoty.ContainsKey(kluc))
						farba = Color.FromArgb(255, 239, 175);
					else if (m_ulozitelne.Contains(p.Prop))
						farba = Color.FromArgb(207, 255, 239);
					if (farba != Color.Empty)
						using (SolidBrush b = new SolidBrush(farba))
							g.FillRectangle(b, r);
				}
				FontStyle fs = (p.Tucne ? FontStyle.Bold : FontStyle.Regular) | (p.Kurziva ? FontStyle.Italic : FontStyle.Regular);
				using (Font font = new Font(p.Pismo, Math.Max(0.5f, p.VyskaPisma * mierka * bodovNaJednotku), fs, GraphicsUnit.Point))
				{
					if (p.Zalamovat)
						using (StringFormat sf = new StringFormat())
						{
							sf.Alignment = p.HAlign == 1 ? StringAlignment.Far : p.HAlign == 2 ? StringAlignment.Center : StringAlignment.Near;
							g.DrawString(text, font, Brushes.Black, r, sf);
						}
					else
					{
						// a line is placed from its size in points (Mono measures and lays out text
						// wrongly on a printer's graphics)
						SizeF rozmer;
						lock (s_meranie)
							rozmer = s_meranie.MeasureString(text, font);
						float w = rozmer.Width / bodovNaJednotku, h = rozmer.Height / bodovNaJednotku;
						float x = p.HAlign == 1 ? r.Right - w : p.HAlign == 2 ? r.Left + (r.Width - w) / 2 : r.Left;
						g.DrawString(text, font, Brushes.Black, x, r.Top + (r.Height - h) / 2);
					}
				}
				if (m_vyskrt && p.Prop != null && text.Trim() == "")
					using (Pen pero = new Pen(Color.Black, 4 * mierka))
						g.DrawLine(pero, r.Left, r.Bottom - 10 * mierka, r.Right, r.Top + 10 * mierka);
			}
		}

		#endregion

		#region editovanie

		private PrvokFormulara NajdiPolicko(string prop)
		{
			if (m_polozka < 0 || m_strana > m_strany.Count)
				return null;
			foreach (PrvokFormulara p in m_strany[m_strana - 1])
				if (p.Prop == prop)
					return p;
			return null;
		}

		/// <summary>A field of one property that the host may save.</summary>
		private bool Editovatelne(PrvokFormulara p)
		{
			return p.Prop != null && m_ulozitelne.Contains(p.Prop);
		}

		/// <summary>
		/// A click on a field the host may save, while values may be edited (SetAllowEdit 2), hands
		/// the field to the host; false elsewhere (where it ends the editing of a field).
		/// </summary>
		public bool Klik(Point bod)
		{
			if (m_polozka < 0 || m_allowEdit != 2 || m_strana > m_strany.Count)
				return false;
			foreach (PrvokFormulara p in m_strany[m_strana - 1])
				if (Editovatelne(p) && ObdlznikNaObrazovke(p).Contains(bod))
				{
					Otvor(p);
					return true;
				}
			// a click beside the fields ends the editing of a field
			if (m_otvorene)
			{
				m_otvorene = false;
				FireLayer("CMD INLINEPROP HIDE");
			}
			return false;
		}

		private void OtvorDalsie(bool dopredu)
		{
			if (m_polozka < 0 || m_allowEdit != 2 || m_strana > m_strany.Count)
				return;
			List<PrvokFormulara> polia = m_strany[m_strana - 1].FindAll(Editovatelne);
			if (polia.Count == 0)
				return;
			int i = m_editovany == null ? -1 : polia.IndexOf(m_editovany);
			if (i < 0)
				i = dopredu ? 0 : polia.Count - 1;
			else
				i = (i + (dopredu ? 1 : polia.Count - 1)) % polia.Count;
			Otvor(polia[i]);
		}

		/// <summary>
		/// "CMD INLINEPROP CLICK;&lt;data&gt;": the record's row, the property, its shown value,
		/// style, place in the control and font, so the host puts its edit box over the field.
		/// </summary>
		private void Otvor(PrvokFormulara p)
		{
			m_editovany = p;
			m_otvorene = true;
			// the page moves so that the field is seen
			RectangleF r = ObdlznikNaObrazovke(p);
			if (r.Top < m_poslednePole.Top || r.Bottom > m_poslednePole.Bottom)
			{
				m_posun = Math.Max(0, Math.Min(NajvacsiPosun(m_poslednePole), m_posun + (int)(r.Top - m_poslednePole.Top) - m_poslednePole.Height / 3));
				OnChanged();
				r = ObdlznikNaObrazovke(p);
			}
			float body = p.VyskaPisma * Mierka(m_poslednePole) * 72f / 96f;
			string val = TextPrvku(p);
			StringBuilder sb = new StringBuilder("<data>");
			sb.Append("<rowidAgenda>").Append(m_polozka).Append("</rowidAgenda>");
			sb.Append("<orig>{").Append(SecurityElement.Escape(p.Prop)).Append("}</orig>");
			sb.Append("<val>").Append(SecurityElement.Escape(val == "" ? "@null" : val)).Append("</val>");
			sb.Append("<style>").Append(SecurityElement.Escape(p.Style)).Append("</style>");
			sb.Append("<rect>").Append((int)r.X).Append(';').Append((int)r.Y).Append(';').Append((int)r.Width).Append(';').Append((int)r.Height).Append("</rect>");
			sb.Append("<font height=\"").Append(body.ToString("0.##", CultureInfo.InvariantCulture)).Append("\" italic=\"").Append(p.Kurziva ? 1 : 0)
				.Append("\" weight=\"").Append(p.Tucne ? 700 : 0).Append("\" name=\"").Append(SecurityElement.Escape(p.Pismo)).Append("\"/>");
			sb.Append("<halign>").Append(p.HAlign).Append("</halign>");
			if (p.Zalamovat)
				sb.Append("<wrap/>");
			sb.Append("</data>");
			FireLayer("CMD INLINEPROP CLICK;" + sb);
		}

		#endregion

		#region tlac

		/// <summary>
		/// Prints the given number of records, each with all its pages, on the chosen printer. Before
		/// each page the host chooses its record and page (NASTAV_TLAC_STRANU, answered by
		/// JumpToItem); the printed rows go to DBRPrint.
		/// </summary>
		private void TlacFormular(int pocetPoloziek)
		{
			int naPolozku = Math.Max(1, m_strany.Count);
			int spolu = Math.Max(1, pocetPoloziek) * naPolozku;
			int strana = 0;
			List<string> vytlacene = new List<string>();
			using (PrintDocument doc = new PrintDocument())
			{
				doc.DocumentName = m_baseTable;
				if (m_tlaciaren != null)
					doc.PrinterSettings.PrinterName = m_tlaciaren;
				doc.PrintPage += (sender, e) =>
				{
					strana++;
					FireLayer("CMD INLINEPROP NASTAV_TLAC_STRANU;<data><iPage>" + strana + "</iPage></data>");
					if (m_polozka >= 0 && !vytlacene.Contains(m_polozka.ToString()))
						vytlacene.Add(m_polozka.ToString());
					// the page in points, shifted by the settings (mm)
					e.Graphics.PageUnit = GraphicsUnit.Point;
					if (m_strana <= m_strany.Count)
						KresliStranu(e.Graphics, true, 72f / 254f, new PointF((float)m_posunTlaceX * 72f / 25.4f, (float)m_posunTlaceY * 72f / 25.4f), 1f);
					e.HasMorePages = strana < spolu;
				};
				try
				{
					doc.Print();
				}
				catch (Exception ex)
				{
					MessageBox.Show(Owner, ex.Message, "DBReports");
					return;
				}
			}
			string rowIds = string.Join(",", vytlacene.ToArray());
			Fire(s => s.DBRPrint(rowIds));
		}

		#endregion
	}
}
