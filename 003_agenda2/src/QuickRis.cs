using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Jeden stlpec rychleho prehladu udajov pre RIS: udaj (tabulka, stlpec) zamestnanca alebo ziaka.
	/// Stlpec sa pri vytvoreni zaradi do zoznamu svojej skupiny; index je poradie stlpca v strome
	/// (0 je stlpec pripravenosti).
	/// </summary>
	public class QuickRisStlpec
	{
		public static List<QuickRisStlpec> m_stlpceUcitel = new List<QuickRisStlpec>();
		public static List<QuickRisStlpec> m_stlpceZiak = new List<QuickRisStlpec>();

		public frmQuickRIS.qrZiakUcitel m_ziakUcitel;
		public string meno;
		public string tabulka;
		public string stlpec;
		public int index;
		/// <summary>
		/// Nazov ciselnika (FilterCombo), ak sa hodnota vybera z neho.
		/// </summary>
		public string ciselnik = "";
		public bool read_only = false;
		/// <summary>
		/// Hodnotu mozno nastavit vsetkym naraz.
		/// </summary>
		public bool hromadne = true;
		public bool kopirovat = true;
		/// <summary>
		/// Hodnotu mozno navrhnut z inych udajov (UpdateAutomatickeHodnoty).
		/// </summary>
		public bool automaticky = false;

		public QuickRisStlpec(frmQuickRIS.qrZiakUcitel ziakUcitel, string meno, string tabulka, string stlpec)
		{
			m_ziakUcitel = ziakUcitel;
			this.meno = meno;
			this.tabulka = tabulka;
			this.stlpec = stlpec;
			List<QuickRisStlpec> zoznam = ziakUcitel == frmQuickRIS.qrZiakUcitel.Ucitel ? m_stlpceUcitel : m_stlpceZiak;
			zoznam.Add(this);
			index = zoznam.Count;
		}

		/// <summary>
		/// Stlpce prave zobrazenej skupiny (zamestnanci alebo ziaci).
		/// </summary>
		public static List<QuickRisStlpec> Stlpce
		{
			get
			{
				return frmQuickRIS.m_showingZiakUcitel == frmQuickRIS.qrZiakUcitel.Ucitel ? m_stlpceUcitel : m_stlpceZiak;
			}
		}

		/// <summary>
		/// Combo z definicie stlpca (DataDef), alebo null ak stlpec combo nema.
		/// </summary>
		public ComboDef GetComboDef()
		{
			ColumnDef cd = DataDef.GetColumnDef(tabulka, stlpec);
			if (cd == null || cd.Format == null || !DataDef.IsFormatCombo(cd.Format))
				return null;
			return DataDef.GetComboDef(cd.Format);
		}
	}

	/// <summary>
	/// Jedna bunka rychleho prehladu: hodnota osoby v danom stlpci, povodna (ulozena) hodnota a
	/// pripadny navrh automatickej hodnoty.
	/// </summary>
	public class QuickRisBunka
	{
		public Cell cell;
		public QuickRisStlpec stlpec;
		public object val = DBNull.Value;
		public object originalVal = DBNull.Value;
		public object navrhovanaAutomatickaHodnota = null;
		public frmQuickRIS.qrValueTyp typ = frmQuickRIS.qrValueTyp.String;

		private static ElementStyle m_styleZmenena;
		private static ElementStyle m_styleNavrh;

		public bool Prazdna()
		{
			return val == null || val == DBNull.Value || val.ToString().Trim() == "";
		}

		/// <summary>
		/// Nacita hodnotu zamestnanca z riadku tabulky stlpca.
		/// </summary>
		public void LoadValue(MainForm aForm, MainDataSet.UcitelRow u, MainDataSet.UcitelRISRow r, MainDataSet.KvalifBRow kv)
		{
			DataRow dr = null;
			switch (stlpec.tabulka)
			{
				case "Ucitel": dr = u; break;
				case "UcitelRIS": dr = r; break;
				case "KvalifB": dr = kv; break;
			}
			if (stlpec.tabulka == "SkolenieUcitel")
			{
				typ = frmQuickRIS.qrValueTyp.Button;
				val = DBNull.Value;
				int pocet = 0;
				int typVzdelania = stlpec.stlpec.StartsWith("Vzdelanie") ? Tools.StrToInt(stlpec.stlpec.Substring("Vzdelanie".Length), 0) : 0;
				if (u != null)
				{
					DataRow[] rows = aForm.GetDataSet().SkolenieUcitel.Select("UcitelID=" + u.UcitelID + " AND p_typ_vzdelania=" + typVzdelania);
					pocet = rows.Length;
				}
				if (pocet > 0)
					val = pocet;
				cell.Text = pocet == 0 ? "" : (pocet == 1 ? "1 záznam" : (pocet <= 4 ? pocet + " záznamy" : pocet + " záznamov"));
				return;
			}
			if (stlpec.stlpec == "meno")
			{
				typ = frmQuickRIS.qrValueTyp.String;
				val = u == null ? (object)DBNull.Value : aForm.m_DataFormat.GetUcitelNameTitulyFull(u);
				cell.Text = val.ToString();
				return;
			}
			NacitajZRiadku(aForm, dr);
		}

		/// <summary>
		/// Nacita hodnotu ziaka.
		/// </summary>
		public void LoadValue(MainForm aForm, MainDataSet.StudentRow s)
		{
			if (stlpec.stlpec == "meno")
			{
				typ = frmQuickRIS.qrValueTyp.String;
				val = s == null ? (object)DBNull.Value : aForm.m_DataFormat.GetStudentNameFull(s, true);
				cell.Text = val.ToString();
				return;
			}
			NacitajZRiadku(aForm, stlpec.tabulka == "Student" ? s : null);
		}

		private void NacitajZRiadku(MainForm aForm, DataRow dr)
		{
			val = DBNull.Value;
			Type dataType = typeof(string);
			if (dr != null && dr.Table.Columns.Contains(stlpec.stlpec))
			{
				val = dr[stlpec.stlpec];
				dataType = dr.Table.Columns[stlpec.stlpec].DataType;
			}
			else
			{
				DataTable t = aForm.GetDataSet().Tables[stlpec.tabulka];
				if (t != null && t.Columns.Contains(stlpec.stlpec))
					dataType = t.Columns[stlpec.stlpec].DataType;
			}

			ComboDef cdef = null;
			if (!string.IsNullOrEmpty(stlpec.ciselnik))
				typ = frmQuickRIS.qrValueTyp.Combo;
			else if ((cdef = stlpec.GetComboDef()) != null)
				typ = frmQuickRIS.qrValueTyp.MultiCombo;
			else if (dataType == typeof(DateTime))
				typ = frmQuickRIS.qrValueTyp.Datum;
			else
				typ = frmQuickRIS.qrValueTyp.String;

			// prazdnu hodnotu nahradi navrh, ak nejaky je
			object zobraz = val;
			if (Prazdna() && navrhovanaAutomatickaHodnota != null)
				zobraz = navrhovanaAutomatickaHodnota;
			cell.Text = TextHodnoty(aForm, zobraz, cdef);
		}

		private string TextHodnoty(MainForm aForm, object hodnota, ComboDef cdef)
		{
			if (hodnota == null || hodnota == DBNull.Value)
				return "";
			switch (typ)
			{
				case frmQuickRIS.qrValueTyp.Combo:
					{
						string txt = FilterCombo.GetTextValue(stlpec.ciselnik, hodnota.ToString());
						return string.IsNullOrEmpty(txt) ? hodnota.ToString() : txt;
					}
				case frmQuickRIS.qrValueTyp.MultiCombo:
					{
						DataTable t = aForm.GetDataSet().Tables[cdef.m_Table];
						if (t != null && t.Columns.Contains(cdef.m_TableID) && t.Columns.Contains(cdef.m_TableShowField))
						{
							foreach (DataRow row in t.Rows)
							{
								if (row.RowState != DataRowState.Deleted && row[cdef.m_TableID].ToString() == hodnota.ToString())
									return row[cdef.m_TableShowField].ToString();
							}
						}
						return hodnota.ToString();
					}
				case frmQuickRIS.qrValueTyp.Datum:
					if (hodnota is DateTime)
						return ((DateTime)hodnota).ToString("d.M.yyyy");
					return hodnota.ToString();
			}
			if (hodnota is double)
				return Tools.DoubleToStr((double)hodnota, 2);
			return hodnota.ToString().Trim();
		}

		/// <summary>
		/// Zmenenu bunku (hodnota ina ako ulozena) zvyrazni a eviduje v zozname zmien formulara;
		/// prazdnu bunku s navrhom ukaze sivo.
		/// </summary>
		public void UpdateFarba(frmQuickRIS f)
		{
			if (m_styleZmenena == null)
			{
				m_styleZmenena = new ElementStyle();
				m_styleZmenena.BackColor = Color.FromArgb(255, 230, 160);
				m_styleNavrh = new ElementStyle();
				m_styleNavrh.TextColor = Color.Gray;
			}
			bool zmenena = !Equals(val, originalVal);
			if (zmenena)
				cell.StyleNormal = m_styleZmenena;
			else if (Prazdna() && navrhovanaAutomatickaHodnota != null)
				cell.StyleNormal = m_styleNavrh;
			else
				cell.StyleNormal = null;

			if (zmenena)
			{
				if (f.m_changedCells == null)
					f.m_changedCells = new Dictionary<QuickRisBunka, bool>();
				f.m_changedCells[this] = true;
			}
			else if (f.m_changedCells != null)
			{
				f.m_changedCells.Remove(this);
			}
		}
	}
}
