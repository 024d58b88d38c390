/*
 * Binds lookup lists to WinForms and Janus combo boxes, reads and sets their values by reflection,
 * maps stored codes to display texts, and builds WHERE filters for OleDb data adapters before
 * filling tables of the shared MainDataSet. Most fill methods take a prebuilt list from
 * m_Form.m_DataDef or DataDef, or build ComboItem arrays in place, and set DisplayMember and
 * ValueMember to property names of the item type. The Fill...Rok methods first rewrite an
 * adapter's SELECT through SetYearStudentParameters and SetDAWhereParams and then call FillSimple,
 * so the WHERE clause must be set before each fill. The list helpers read the class and group
 * tables and keep only rows of m_Form.m_CurrentYear.
 */
using MainTools;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using agenda2.Properties;

namespace agenda2
{
	public partial class DataManag
	{
		/// <summary>
		/// Writes one version of a row to the console: the version name, then each column value,
		/// then the row state.
		/// </summary>
		private void PrintRowVersion(System.Data.DataTable t, System.Data.DataRow r, System.Data.DataRowVersion v)
		{
			Console.WriteLine(v.ToString());
			foreach (System.Data.DataColumn dc in t.Columns)
			{
				// Reading a column can fail for a version the row lacks; such a value is skipped
				// and the other columns are still printed.
				try
				{
					Console.Write("\t " + r[dc, v]);
				}
				catch
				{
				}
			}
			Console.Write(r.RowState.ToString());

			Console.WriteLine();
		}

		/// <summary>
		/// Prints every version the row currently has, checking each with HasVersion first, so rows
		/// in different states give different numbers of lines.
		/// </summary>
		private void PrintRow(System.Data.DataTable t, System.Data.DataRow r)
		{
			if (r.HasVersion(System.Data.DataRowVersion.Current))
			{
				PrintRowVersion(t, r, System.Data.DataRowVersion.Current);
			}

			if (r.HasVersion(System.Data.DataRowVersion.Default))
			{
				PrintRowVersion(t, r, System.Data.DataRowVersion.Default);
			}

			if (r.HasVersion(System.Data.DataRowVersion.Original))
			{
				PrintRowVersion(t, r, System.Data.DataRowVersion.Original);
			}
			if (r.HasVersion(System.Data.DataRowVersion.Proposed))
			{
				PrintRowVersion(t, r, System.Data.DataRowVersion.Proposed);
			}
		}

		public void FillComboYear(Janus.Windows.GridEX.EditControls.MultiColumnCombo c)
		{
			c.DataSource = m_Form.m_DataDef.CBYears;
			c.DisplayMember = "LongName";
			c.ValueMember = "YearID";
		}

		/// <summary>
		/// Binding a clone gives this combo its own list object, so its selection is not tied to
		/// other controls bound to the shared CBYears list in the same BindingContext.
		/// </summary>
		public void FillComboYear(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.DataSource = m_Form.m_DataDef.CBYears.Clone();
			c.DisplayMember = "LongName";
			c.ValueMember = "YearID";
			c.EndUpdate();
		}

		/// <summary>
		/// Builds school years from rokOd to rokDo inclusive, e.g. 2010..2012 gives "2010/2011",
		/// "2011/2012", "2012/2013" with values 2010, 2011, 2012; rokDo = rokOd - 1 gives an empty
		/// list, and a lower rokDo gives a negative array length, so the allocation throws.
		/// </summary>
		public static void FillComboYear(System.Windows.Forms.ComboBox c, int rokOd, int rokDo)
		{
			CBYear[] years = new CBYear[rokDo - rokOd + 1];
			for (int r = rokOd; r <= rokDo; r++)
			{
				years[r - rokOd] = new CBYear(r + "/" + (r + 1), r);
			}
			c.BeginUpdate();
			c.DataSource = years;
			c.DisplayMember = "LongName";
			c.ValueMember = "YearID";
			c.EndUpdate();
		}

		public void FillComboSimpleYear(System.Windows.Forms.ComboBox c)
		{
			c.DataSource = m_Form.m_DataDef.CBSimpleYears;
		}

		public void FillComboRocnik(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.DataSource = m_Form.m_DataDef.CBRocniky;
			c.DisplayMember = "LongName";
			c.ValueMember = "RokID";
			c.EndUpdate();
		}

		public void FillComboSposobPlatby(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.DataSource = m_Form.m_DataDef.CBSposobPlatby;
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		public void FillComboSposobNadobudnutia(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.DataSource = m_Form.m_DataDef.CBSposobNadobudnutia;
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		public void FillComboSposobDopravy(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			// Items is not cleared first, so each call adds the items after any already present.
			c.Items.AddRange((MainTools.ComboItem[])m_Form.m_DataDef.CBSposobDopravy.Clone());
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		public void FillComboZriadovatelTyp(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.Items.AddRange((MainTools.ComboItem[])m_Form.m_DataDef.CBZriadovatelTyp.Clone());
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

        /// <summary>
        /// Replaces the combo's items with the given list copied to an array, showing Name and
        /// using ID as the value member.
        /// </summary>
        public void FillComboFCItems(System.Windows.Forms.ComboBox c, List<FCItem> items)
		{
			c.BeginUpdate();
			c.Items.Clear();
			FCItem[] itemsArr = new FCItem[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				itemsArr[i] = items[i];
			}
			c.Items.AddRange(itemsArr);

			c.DisplayMember = "Name";
			c.ValueMember = "ID";
			c.EndUpdate();
		}

		/// <summary>
		/// Selects the first item whose ValueMember property matches val by ToString comparison, so
		/// an int 5 matches a string "5"; null matches only a null property value. With no match
		/// the index becomes -1 and the selection is cleared.
		/// </summary>
		public static void ComboSelectValue(ComboBox c, object val)
		{
			int sel = -1;

			if (c.ValueMember != null)
			{
				for (int i = 0; i < c.Items.Count; i++)
				{
					object ob = c.Items[i];
					// The property is looked up per item, so items of mixed types work; items
					// lacking the property are skipped.
					PropertyInfo pi = ob.GetType().GetProperty(c.ValueMember);
					if (pi != null)
					{
						object nval = pi.GetValue(ob, null);
						if ((val == null && nval == null) || (val != null && nval != null && ((String)val.ToString()).Equals(nval.ToString())))
						{
							sel = i;
							break;
						}
					}
				}
			}

			c.SelectedIndex = sel;
		}

		/// <summary>
		/// Returns the ValueMember property of the selected item read by reflection, or null with
		/// no selection or when the item has no such property.
		/// </summary>
		public static object ComboGetValue(ComboBox c)
		{
			if (c.SelectedIndex < 0) return null;

			if (c.ValueMember != null)
			{
				object ob = c.Items[c.SelectedIndex];
				PropertyInfo pi = ob.GetType().GetProperty(c.ValueMember);
				if (pi != null)
				{
					return pi.GetValue(ob, null);
				}
			}

			return null;
		}

		public static string ComboGetValueString(ComboBox c)
		{
			object val = DataManag.ComboGetValue(c);
			if (val == null) return null;
			return val.ToString();
		}

		/// <summary>
		/// Widens the drop-down so the longest item fits: about 7 pixels per character, or the
		/// measured text width plus 10 when MainForm.mainGraphics exists. The result is at least
		/// the combo width and at most maxCharCode, and the drop-down only ever grows. Example
		/// without graphics: a 20-character item gives 140.
		/// </summary>
		public static void ComboFixDropDownWidth(ComboBox combo)
		{
			int maximumWidth = 0;
			foreach (Object element in combo.Items)
			{
				string curItem = element.ToString();
				int nWidth = 7 * curItem.Length;
				// if Graphics object exists we can compute size much more accurately
				if (MainForm.mainGraphics != null)
				{
					nWidth = 10 + (int)MainForm.mainGraphics.MeasureString(curItem,
						combo.Font).Width;
				}
				maximumWidth = Math.Max(maximumWidth, nWidth);
			}

			int newDropDownWidth = Math.Max(combo.Width, maximumWidth);

			newDropDownWidth = Math.Min(maxCharCode, newDropDownWidth);
			if (combo.DropDownWidth < newDropDownWidth)
				combo.DropDownWidth = newDropDownWidth;
		}

		public void FillComboRokDochadzky(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.DataSource = m_Form.m_DataDef.CBRokyDochadzky;
			c.DisplayMember = "LongName";
			c.ValueMember = "RokID";
			c.EndUpdate();
		}

		public void FillComboRokDochadzkyTriedy(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			c.DataSource = DataDef.CBRokyDochadzkyTriedy;
			c.DisplayMember = "LongName";
			c.ValueMember = "RokID";
			c.EndUpdate();
		}

		public void FillComboTypProspechu(System.Windows.Forms.ComboBox c)
		{
			TypProspechu.FillCombo(c);
		}

		/// <summary>
		/// With ajPodlaTriedy a first item "Podľa plánu triedy" with value 0 is added, then every
		/// education plan sorted by p_nazov, with its trimmed name as text and PlanVzdelavaciID as
		/// value.
		/// </summary>
		public void FillComboUcebnyPlan(System.Windows.Forms.ComboBox c, bool ajPodlaTriedy)
		{
			List<ComboItem> items = new List<ComboItem>();

			if (ajPodlaTriedy)
			{
				items.Add(new ComboItem(0, "Podľa plánu triedy"));
			}

			foreach (System.Data.DataRow rok_dr in m_Form.GetDataSet().PlanVzdelavaci.Select(null, "p_nazov"))
			{
				MainDataSet.PlanVzdelavaciRow row = (MainDataSet.PlanVzdelavaciRow)rok_dr;
				ComboItem item = new ComboItem(row.PlanVzdelavaciID, row["p_nazov"].ToString().Trim());
				items.Add(item);
			}
			c.BeginUpdate();
			c.DataSource = items;
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		public void FillComboPlatovaTrieda(System.Windows.Forms.ComboBox c)
		{
			// Pay classes 1 to 14, each with the number as both value and text.
			int pocet = 14;
			ComboItem[] items = new ComboItem[pocet];
			for (int i = 1; i <= pocet; i++)
			{
				items[i - 1] = new ComboItem(i, "" + i);
			}
			c.BeginUpdate();
			c.DataSource = items;
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		public void FillComboPracovnaTrieda(System.Windows.Forms.ComboBox c)
		{
			ComboItem[] items = new ComboItem[2];
			items[0] = new ComboItem(1, "jedna");
			items[1] = new ComboItem(2, "dva");
			c.BeginUpdate();
			c.DataSource = items;
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		/// <summary>
		/// Maps a training type code to its Slovak name; the codes and texts match the
		/// FillComboTypVzdelavania list, and an unknown code, null included, is returned unchanged.
		/// </summary>
		public static string TypVzdelavaniaText(string id)
		{
			switch (id)
			{
				case "AD":
					return "adaptačné";
				case "AK":
					return "aktualizačné";
				case "IN":
					return "inovačné";
				case "SP":
					return "špecializačné";
				case "FU":
					return "funkčné";
				case "KV":
					return "kvalifikačné";
				case "FI":
					return "funkčné inovačné";
			}
			return id;
		}

		public void FillComboTypVzdelavania(System.Windows.Forms.ComboBox c)
		{
			ComboItem[] items = new ComboItem[7];
			items[0] = new ComboItem("AD", "adaptačné");
			items[1] = new ComboItem("AK", "aktualizačné");
			items[2] = new ComboItem("IN", "inovačné");
			items[3] = new ComboItem("SP", "špecializačné");
			items[4] = new ComboItem("FU", "funkčné");
			items[5] = new ComboItem("KV", "kvalifikačné");
			items[6] = new ComboItem("FI", "funkčné inovačné");
			c.BeginUpdate();
			c.DataSource = items;
			c.DisplayMember = "mText";
			// The value member is mData, which here holds the two-letter code, not mValue.
			c.ValueMember = "mData";
			c.EndUpdate();
		}

		/// <summary>
		/// Decides from the date part only. Expiry on or before the day makes the training invalid.
		/// Otherwise it is valid when it has no start or starts strictly before the day, so a
		/// training starting on the day itself or later gives false.
		/// </summary>
		public static bool SkoleniePlatneDna(MainDataSet.SkolenieUcitelRow sur, DateTime den)
		{
			den = den.Date;

			if (!sur.Isp_expiraciaNull() && sur.p_expiracia.CompareTo(den) <= 0)
			{
				return false;
			}
			else if (sur.Isp_zaciatokNull() || sur.p_zaciatok.CompareTo(den) < 0)
			{
				return true;
			}
			return false;
		}

		public void FillComboMaturitaTermin(System.Windows.Forms.ComboBox c, bool ajVsetky)
		{
			if (ajVsetky)
			{
				c.DataSource = m_Form.m_DataDef.CBMaturitaTerminAjVsetky;
			}
			else
			{
				c.DataSource = m_Form.m_DataDef.CBMaturitaTermin;
			}
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
		}

		/// <summary>
		/// Names are compared trimmed and in lower case. French and the Spanish variants allow
		/// level C1 in any year; any other subject that Predmet.JeCudziJazyk accepts allows it only
		/// when YearID is 2010 or later.
		/// </summary>
		public static bool MaMaturitaUrovenC1(string predmet, int YearID)
		{
			if (predmet == null) return false;

			if (predmet.ToLower().Trim() == "francúzsky jazyk a literatúra")
			{
				return true;
			}
			if (predmet.ToLower().Trim() == "španielsky jazyk a literatúra" ||
				predmet.ToLower().Trim() == "španielsky jazyk")
			{
				return true;
			}
			if (predmet.ToLower().Trim() == "španielsky jazyk, literatúra a kultúra")
			{
				return true;
			}
			if (Predmet.JeCudziJazyk(predmet) && YearID >= 2010)
			{
				return true;
			}
			return false; // default
		}

		public void FillComboUrovenMaturity(System.Windows.Forms.ComboBox c, int YearID, bool ajC1)
		{
            // The previous selection is remembered only when the combo already holds level items,
            // so it can be restored after the list is replaced.
            string oldVal = null;
            if (c.ValueMember == "Uroven" && c.SelectedIndex >= 0)
            {
                oldVal = c.SelectedValue.ToString();
            }

            // Prepares the DataDef level lists for this year before the year-specific lists below
            // are read.
            DataDef.InitUrovneMaturity(YearID);
            c.BeginUpdate();
            // YearID -1 selects the list for extensions only; years up to 2007 use the older list;
            // later years build B2 and B1, plus C1 when ajC1 is set.
            if (YearID == -1)
            {
                c.DataSource = DataDef.CBUrovneMaturityExIbaPredlzenia.Clone();
            }
            else if (YearID <= 2007)
            {
                c.DataSource = DataDef.CBUrovneMaturityExDo2007.Clone();
            }
            else
            {
                string[] arru = { "", "B2", "B1" };
                if (ajC1)
                {
                    arru = new string[] { "", "C1", "B2", "B1" };
                }
                CBUrovenMaturity[] vals = new CBUrovenMaturity[arru.Length];
                for (int i = 0; i < arru.Length; i++)
                {
                    string u = arru[i];
                    vals[i] = new CBUrovenMaturity(
                        u,
                        u != "" ? u : (object)DBNull.Value
                        );
                }
                c.DataSource = vals;
            }
            c.DisplayMember = "UrovenText";
            c.ValueMember = "Uroven";
            if (oldVal != null)
            {
                // Restoring by value leaves the new list's default selection when the old level is
                // no longer offered.
                c.SelectedValue = oldVal;
            }
            c.EndUpdate();
		}

        public void FillComboUrovenMaturitySimple(System.Windows.Forms.ComboBox c, int YearID)
        {
            c.BeginUpdate();
            if (YearID <= 2007)
            {
                c.DataSource = DataDef.CBUrovneMaturitySimpleDo2007.Clone();
            }
            else
            {
                c.DataSource = DataDef.CBUrovneMaturitySimpleOd2008.Clone();
            }
            c.DisplayMember = "UrovenText";
            c.ValueMember = "Uroven";
            c.EndUpdate();
        }

		public void FillComboMaturitaPozicia(System.Windows.Forms.ComboBox c)
		{
			c.BeginUpdate();
			ComboItem[] items = new ComboItem[10];
			for (int i = 1; i <= 10; i++)
			{
				// Positions 1 to 7 get values "1".."7"; 8 to 10 become optional subjects
				// "d1".."d3", e.g. i = 9 gives value "d2" and text "2. dobrovoľný predmet".
				string itemVal = i <= 7 ? i + "" : "d" + (i - 7);
				items[i - 1] = 
					new ComboItem(
						itemVal,
						i <= 7 ? 
						(i) + ". predmet" : 
						(i - 7) + ". dobrovoľný predmet");
			}
			c.DataSource = items;
			c.DisplayMember = "mText";
			c.ValueMember = "mData";
			c.EndUpdate();
		}


		/// <summary>
		/// Builds day counts from odKolko to doKolko with the Slovak plural: 1 gives "1 deň", 2 to
		/// 4 give "dni", and 0 or 5 and above give "dní", e.g. 1..5 gives "1 deň", "2 dni", "3
		/// dni", "4 dni", "5 dní". Each item is stored at index i - odKolko.
		/// </summary>
		public void FillComboPocetDni(System.Windows.Forms.ComboBox c, int odKolko, int doKolko)
		{
			c.BeginUpdate();
			ComboItem[] items = new ComboItem[doKolko - odKolko + 1];
			for (int i = odKolko; i <= doKolko; i++)
			{
				if (i == 1)
				{
					items[i - odKolko] = new ComboItem(i, i + " deň");
				}
				else if (i >= 2 && i <= 4)
				{
					items[i - odKolko] = new ComboItem(i, i + " dni");
				}
				else
				{
					items[i - odKolko] = new ComboItem(i, i + " dní");
				}
			}
			c.DataSource = items;
			c.DisplayMember = "mText";
			c.ValueMember = "mData";
			c.EndUpdate();
		}

		public void FillComboSvvpFormaCj(System.Windows.Forms.ComboBox c)
		{
			c.DataSource = DataDef.CBSvvpFormaCj;
			c.DisplayMember = "Name";
			c.ValueMember = "ID";
		}

		/// <summary>
		/// Sets up a Janus multi-column combo for selecting by ID: the box shows the ID, and the
		/// drop-down lists Typ (ID, 50 wide) and a two-line wrapped Popis (Name, 450 wide) with
		/// alternating row colours.
		/// </summary>
		public void FillComboTypUplatnuje(Janus.Windows.GridEX.EditControls.MultiColumnCombo c)
		{
			c.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			c.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			c.DataSource = m_Form.m_DataDef.CBTypyUplatnuje;
			c.DisplayMember = "ID";
			c.ForeColor = System.Drawing.SystemColors.WindowText;
			c.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			c.ValueMember = "ID";
			c.DropDownList.Columns.Add("Typ");
			c.DropDownList.Columns.Add("Popis");
			c.DropDownList.Columns["Typ"].DataMember = "ID";
			c.DropDownList.Columns["Typ"].Caption = "Typ";
			c.DropDownList.Columns["Typ"].Width = 50;
			c.DropDownList.Columns["Popis"].DataMember = "Name";
			c.DropDownList.Columns["Popis"].Caption = "Popis";
			c.DropDownList.Columns["Popis"].Width = 450;
			c.DropDownList.Columns["Popis"].CellStyle.FontSize = 8;
			c.DropDownList.Columns["Popis"].WordWrap = true;
			c.DropDownList.Columns["Popis"].MaxLines = 2;
			c.DropDownList.Columns["Popis"].MinLines = 2;
			c.DropDownList.AlternatingColors = true;
			c.DropDownList.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(245, 245, 253);
			c.DropDownList.Height = 800;
		}

		/// <summary>
		/// Examination kind 0, 1 or 2 maps to its Slovak text; any other number is returned as its
		/// digits.
		/// </summary>
		public static string VysetrenieDruhText(int id)
		{
			switch(id)
			{
				case 0: return "Iné odborné";
				case 1: return "Psychologické";
				case 2: return "Špeciálno-pedagogické";
			}
			return id.ToString();
		}

        /// <summary>
        /// With full, " vyšetrenie" is appended. For kind 0 a non-blank subDruh replaces the text
        /// and gets " vyšetrenie" only when full and it ends in "é", e.g. "Logopedické" gives
        /// "Logopedické vyšetrenie". Kind 1 with full gives "Psychologické vyšetrenie".
        /// </summary>
        public static string VysetrenieSubDruhText(int druh, string subDruh, bool full)
		{
            string rets = VysetrenieDruhText(druh);
            if (full)
            {
                rets += " vyšetrenie";
            }
            if (druh == 0 && subDruh.Trim() != "")
            {
                rets = subDruh.Trim();
                if(full && rets.EndsWith("é"))
                {
                    rets += " vyšetrenie";
                }
            }
            return rets;
		}

		public void FillComboVysetrenieDruh(System.Windows.Forms.ComboBox c)
		{
			int pocet = 3;
			ComboItem[] items = new ComboItem[pocet];
			for (int i = 1; i <= pocet; i++)
			{
				// Using i % pocet orders the items 1, 2, 0, so Psychologické comes first and Iné
				// odborné last.
				items[i - 1] = new ComboItem(i % pocet, VysetrenieDruhText(i % pocet));
			}
			c.BeginUpdate();
			c.DataSource = items;
			c.DisplayMember = "mText";
			c.ValueMember = "mValue";
			c.EndUpdate();
		}

		public void SetYearStudentParameters(System.Data.OleDb.OleDbDataAdapter da, int[] YearID, int[] StudentID) {
			SetDAWhereParams(da, "YearID", YearID, "StudentID", StudentID);
		}

		/// <summary>
		/// Cuts the SELECT at its first "WHERE" and appends a new filter built from the two ID
		/// lists: each list becomes an OR group and the groups are joined by AND. Example: YearID
		/// {2010} and StudentID {5, 7} give " WHERE (YearID=2010) AND (StudentID=5 OR
		/// StudentID=7)". When both names or lists are null, the old filter is only removed.
		/// </summary>
		public void SetDAWhereParams(System.Data.OleDb.OleDbDataAdapter da, string strID1, int[] ID1, string strID2, int[] ID2) {
			int whereSuf = da.SelectCommand.CommandText.IndexOf("WHERE");
			if (whereSuf!=-1) {
				da.SelectCommand.CommandText = da.SelectCommand.CommandText.Substring(0, whereSuf).Trim();
			}
			StringBuilder sb = new StringBuilder();
			if((strID1!=null && ID1!=null) || (strID2!=null && ID2!=null)) {
				sb.Append(" WHERE ");
			}
			if (strID1!=null && ID1!=null) {
				sb.Append("(");
				for(int i=0;i<ID1.GetLength(0);i++) {
					sb.Append(strID1+ "="+ ID1[i]);
					if(i!=ID1.GetLength(0)-1) {
						sb.Append(" OR ");
					}
				}
				sb.Append(")");
			} 
			if (strID1!=null && ID1!=null && strID2!=null && ID2!=null) {
				sb.Append(" AND ");
			}
			if (strID2!=null && ID2!=null) {
				sb.Append("(");
				for(int i=0;i<ID2.GetLength(0);i++) {
					sb.Append(strID2 + "=" + ID2[i]);
					if(i!=ID2.GetLength(0)-1) {
						sb.Append(" OR ");
					}
				}
				sb.Append(")");
			}
			da.SelectCommand.CommandText+=sb.ToString();
			// The adapter is pointed to the main database connection every time its filter is set.
			da.SelectCommand.Connection=m_Form.m_db.mainDBConnection;
		}

		/// <summary>
		/// Replaces any existing WHERE clause with the given trimmed condition; a null or blank
		/// condition leaves the SELECT unfiltered.
		/// </summary>
		public void SetDAWhereParams(System.Data.OleDb.OleDbDataAdapter da, string where) {
			int whereSuf = da.SelectCommand.CommandText.IndexOf("WHERE");
			if (whereSuf!=-1) {
				da.SelectCommand.CommandText = da.SelectCommand.CommandText.Substring(0, whereSuf);
			}
			if(where!=null && where.Trim().Length>0) {
				da.SelectCommand.CommandText = da.SelectCommand.CommandText.Trim() + " WHERE " + where.Trim();
			}
			da.SelectCommand.Connection=m_Form.m_db.mainDBConnection;
		}

		/// <summary>
		/// Loads grades and extra grades of one student for one year by filtering both adapters and
		/// then filling their tables.
		/// </summary>
		public void FillZnamkyStudentRok(int StudentID, int YearID) {
			int[] YearIDs = new int[1] { YearID } ;
			int[] StudentIDs = new int[1] { StudentID } ;
			SetYearStudentParameters(m_Form.m_db.DAZnamka, YearIDs, StudentIDs);
			FillSimple("Znamky"); //SLOWY

			SetYearStudentParameters(m_Form.m_db.DAZnamkyExtra, YearIDs, StudentIDs);
			FillSimple("ZnamkyExtra"); //SLOWY
		}
		
		/// <summary>
		/// The class is taken as every student now in the Student table; with none loaded, no query
		/// is built and the grade tables are emptied instead.
		/// </summary>
		public void FillZnamkyTriedaRok(int YearID) {
			if(m_Form.GetDataSet().Student.Count == 0) {
				m_Form.GetDataSet().Znamky.Rows.Clear();
				m_tablesFillInfo.InvalidujFill("Znamky");
				
				m_Form.GetDataSet().ZnamkyExtra.Rows.Clear();
				m_tablesFillInfo.InvalidujFill("ZnamkyExtra");
				return;
			}
			int[] StudentIDs = new int[m_Form.GetDataSet().Student.Count];
			for(int i=0;i<m_Form.GetDataSet().Student.Count;i++) {
				StudentIDs[i]=m_Form.GetDataSet().Student[i].StudentID;
			}
			int[] YearIDs = new int[1] { YearID } ;
			SetYearStudentParameters(m_Form.m_db.DAZnamka, YearIDs, StudentIDs);
			FillSimple("Znamky"); //SLOWY

			SetYearStudentParameters(m_Form.m_db.DAZnamkyExtra, YearIDs, StudentIDs);
			FillSimple("ZnamkyExtra"); //SLOWY
		}

		/// <summary>
		/// Returns what FillSimple returns, or true when no students are loaded and the table is
		/// only emptied.
		/// </summary>
		public bool FillVysvedceniaTriedaRok(int YearID) {
			if(m_Form.GetDataSet().Student.Count == 0) {
				m_Form.GetDataSet().Vysvedcenie.Rows.Clear();
				m_tablesFillInfo.InvalidujFill("Vysvedcenie");
				return true;
			}
			int[] StudentIDs = new int[m_Form.GetDataSet().Student.Count];
			for(int i=0;i<m_Form.GetDataSet().Student.Count;i++) {
				StudentIDs[i]=m_Form.GetDataSet().Student[i].StudentID;
			}
			int[] YearIDs = new int[1] { YearID } ;
			SetYearStudentParameters(m_Form.m_db.DAVysvedcenie, YearIDs, StudentIDs);
			return FillSimple("Vysvedcenie"); //SLOWY
		}

		public bool FillDochadzkaStudentRok(int StudentID, int YearID) {
			bool b;
			int[] YearIDs = new int[1] { YearID } ;
			int[] StudentIDs = new int[1] { StudentID } ;
			SetYearStudentParameters(m_Form.m_db.DADochadzka, YearIDs, StudentIDs);
			b = FillSimple("Dochadzka"); //SLOWY
			return b;
		}

		public bool FillDochadzkaTriedaRok(int YearID) {
			if(m_Form.GetDataSet().Student.Count == 0) {
				m_Form.GetDataSet().Dochadzka.Rows.Clear();
				m_tablesFillInfo.InvalidujFill("Dochadzka");
				return true;
			}
			int[] StudentIDs = new int[m_Form.GetDataSet().Student.Count];
			for(int i=0;i<m_Form.GetDataSet().Student.Count;i++) {
				StudentIDs[i]=m_Form.GetDataSet().Student[i].StudentID;
			}

			int[] YearIDs = new int[1] { YearID } ;
			SetYearStudentParameters(m_Form.m_db.DADochadzka, YearIDs, StudentIDs);
			return FillSimple("Dochadzka"); //SLOWY
		}

		/// <summary>
		/// A attendance row counts as empty when the excused, unexcused and late counts are all
		/// null and the note is null or empty.
		/// </summary>
		public bool IsDochadzkaEmpty(DataRowView r) {
			if (IsIntNull(r["Ospr"])
				&& IsIntNull(r["Neosp"])
				&& IsIntNull(r["Neskore"])
				&& IsStringNullEmpty(r["Poznamka"])
				) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns right after Delete, so at most one empty row is removed per call; to remove them
		/// all, call again until it returns false.
		/// </summary>
		public bool ClearDataviewDochadzka(DataView dv) {
			foreach (System.Data.DataRowView r in dv) {
				if (m_Form.m_DataManag.IsDochadzkaEmpty(r)) {
					r.Delete();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Triedy aktualneho roka z aktualnej (tlacovej) DataSet.
		/// </summary>
		public MainDataSet.TriedaRow[] GetTriedyZoznam() {
			return GetTriedyZoznam(false);
		}

		/// <summary>
		/// Returns classes of the current year that are not deleted: first those with p_order,
		/// sorted by p_order, p_rocnik and Meno, then the rest sorted by p_rocnik and Meno. The
		/// print data set is used unless forceNonPrintDataSet is set.
		/// </summary>
		public MainDataSet.TriedaRow[] GetTriedyZoznam(bool forceNonPrintDataSet) {
			MainDataSet ds = forceNonPrintDataSet ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet();

			MainDataSet.TriedaRow[] rows = (MainDataSet.TriedaRow[])ds.Trieda.Select("p_order is null", "p_rocnik,Meno");
			MainDataSet.TriedaRow[] ordrows = (MainDataSet.TriedaRow[])ds.Trieda.Select("p_order is not null", "p_order,p_rocnik,Meno");
			List<MainDataSet.TriedaRow> resultrows = new List<MainDataSet.TriedaRow>();

			if (ordrows != null)
			{
				foreach (MainDataSet.TriedaRow r in ordrows)
				{
					if (r.RowState != DataRowState.Deleted && r.YearID == m_Form.m_CurrentYear)
					{
						resultrows.Add(r);
					}
				}
			}
			if (rows != null)
			{
				foreach (MainDataSet.TriedaRow r in rows)
				{
					if (r.RowState != DataRowState.Deleted && r.YearID == m_Form.m_CurrentYear)
					{
						resultrows.Add(r);
					}
				}
			}

			MainDataSet.TriedaRow[] res = new MainDataSet.TriedaRow[resultrows.Count];
			for (int i = 0; i < resultrows.Count; i++)
			{
				res[i] = resultrows[i];
			}

			return res;
		}

		/// <summary>
		/// Same ordering as GetTriedyZoznam for groups: explicitly ordered groups first, then the
		/// rest by Meno, current year only, deleted rows left out.
		/// </summary>
		public MainDataSet.SkupinaRow[] GetSkupinyZoznam(bool forceNonPrintDataSet)
		{
			MainDataSet ds = forceNonPrintDataSet ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet();

			MainDataSet.SkupinaRow[] rows = (MainDataSet.SkupinaRow[])ds.Skupina.Select("p_order is null", "Meno");
			MainDataSet.SkupinaRow[] ordrows = (MainDataSet.SkupinaRow[])ds.Skupina.Select("p_order is not null", "p_order,Meno");
			List<MainDataSet.SkupinaRow> resultrows = new List<MainDataSet.SkupinaRow>();

			if (ordrows != null)
			{
				foreach (MainDataSet.SkupinaRow r in ordrows)
				{
					if (r.RowState != DataRowState.Deleted && r.YearID == m_Form.m_CurrentYear)
					{
						resultrows.Add(r);
					}
				}
			}
			if (rows != null)
			{
				foreach (MainDataSet.SkupinaRow r in rows)
				{
					if (r.RowState != DataRowState.Deleted && r.YearID == m_Form.m_CurrentYear)
					{
						resultrows.Add(r);
					}
				}
			}

			MainDataSet.SkupinaRow[] res = new MainDataSet.SkupinaRow[resultrows.Count];
			for (int i = 0; i < resultrows.Count; i++)
			{
				res[i] = resultrows[i];
			}

			return res;
		}

		/// <summary>
		/// Classes come first, then groups, each in the order of its own list.
		/// </summary>
		public List<DataRow> GetTriedySkupinyZoznam(bool forceNonPrintDataSet)
		{
			List<DataRow> rows = new List<DataRow>();
			MainDataSet.TriedaRow[] tri = GetTriedyZoznam(forceNonPrintDataSet);
			MainDataSet.SkupinaRow[] sku = GetSkupinyZoznam(forceNonPrintDataSet);
			foreach (MainDataSet.TriedaRow row in tri)
			{
				rows.Add(row);
			}
			foreach (MainDataSet.SkupinaRow row in sku)
			{
				rows.Add(row);
			}
			return rows;
		}

		/// <summary>
		/// Returns -1 when the column is missing, null, or not a boxed int.
		/// </summary>
		public int GetTrieda(System.Data.DataRowView r) {
			try {
				return (int)r["TriedaID"];
			} catch {
				return -1;
			}
		}

		/// <summary>
		/// Writes a Jet/Access date literal in month/day/year order without zero padding or time
		/// part, e.g. month 5, day 3 gives "#5/3/" followed by the year and "#".
		/// </summary>
		public string SQLEncodeDate(System.DateTime t) {
			return "#" + t.Month + "/" + t.Day + "/" + t.Year + "#";
		}

		public int GetTriedaPocetZiakov(int nTrieda) {
			DataRow[] rows = m_Form.GetDataSet().Student.Select("TriedaID = " + nTrieda);
			return rows.GetLength(0);
		}

		/// <summary>
		/// With filtered, students for which m_Form.FiltrujOdidenehoZiaka returns true are not
		/// counted.
		/// </summary>
		public int GetTriedaPocetZiakov(int nTrieda, bool filtered) {
            MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = " + nTrieda);
            if (!filtered)
            {
                return rows.GetLength(0);
            }
            else
            {
                int res = 0;
                foreach (MainDataSet.StudentRow row in rows)
                {
                    if (!m_Form.FiltrujOdidenehoZiaka(row))
                    {
                        res++;
                    }
                }
                return res;
            }
		}

		public int GetTriedaPocetZiakov(int nTrieda, int rok) {
			DataRow[] rows = m_Form.GetDataSet().Student.Select("TriedaID = " + nTrieda + " AND YearID = " + rok);
			return rows.GetLength(0);
		}

		/// <summary>
		/// Counts students of the class with a non-blank parent e-mail; a null e-mail gives an
		/// empty string and is not counted.
		/// </summary>
		public int GetTriedaPocetZiakovSMailomRodica(int nTrieda, bool filtered) {
            MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = " + nTrieda);
			int res = 0;
			for (int i = 0; i < rows.GetLength(0); i++)
			{
                if (filtered && m_Form.FiltrujOdidenehoZiaka(rows[i]))
                {
                    continue;
                }
				if (rows[i]["p_mailRodicia"].ToString().Trim() != "")
				{
					res++;
				}
			}
			return res;
		}

		/// <summary>
		/// Every column except UcitelID and YearID must convert to an empty string; DBNull does,
		/// while a stored 0 or false does not.
		/// </summary>
		public bool IsKvalifBCEmpty(DataRow r) {
			foreach(System.Data.DataColumn c in r.Table.Columns) {
				if(c.ColumnName=="UcitelID" || c.ColumnName=="YearID") continue;
				if(r[c].ToString()!="") return false;
			}
			return true;
		}

		/// <summary>
		/// Returns 0 for DBNull and for any value that is not a boxed int, such as null or a long,
		/// since the failing cast is caught.
		/// </summary>
		public int GetInt(Object o) {
			try {
				if(o == System.DBNull.Value) {
					return 0;
				} else {
					return ((int)o);
				}
			} catch {
				return 0;
			}
		}

		/// <summary>
		/// Formats a school year as "2010/2011" for 2010.
		/// </summary>
		public static string FormatYearText(int year)
		{
			return year + "/" + (year + 1);
		}

		public int GetRowCount(string strTable)
		{
			return GetDataTable(strTable).Rows.Count;
		}
	}
}
