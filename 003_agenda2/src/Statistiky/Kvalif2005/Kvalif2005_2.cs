/*
 * Builds a scrollable page with one caption and one input per entry of the static m_Fields array,
 * covering questions 21 to 47 of table KvalifB. The constructor creates the controls, lets
 * KvalifTools.PrepareLabels adjust the captions, and then looks up four inputs by name.
 * SetBindings, ClearBindings and ValidateControlsEx each hand the same m_Fields array and this
 * control to the matching KvalifTools method. SetBindings should come before validation, since it
 * supplies the data row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2.Statistiky.Kvalif2005
{
	/// <summary>
	/// Druha cast udajov o kvalifikacii zamestnanca (tabulka KvalifB, otazky 21 az 47): statnicove
	/// predmety, doplnujuce a dalsie vzdelavanie, prax a jazyky. Policka sa vytvoria podla m_Fields
	/// (ciselnik ma rovnake meno ako stlpec bez poradoveho cisla) a viazu cez KvalifTools.
	/// </summary>
	public class Kvalif2005_2 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The array order sets the on-screen order, the tab order and the vertical position: each
		/// entry adds a row 26 pixels below the previous one, so question 21 sits at y 8 and
		/// question 47, the 27th entry, at y 684. The page scrolls because its height is only 420.
		/// Control names here must match the names looked up in the constructor.
		/// </summary>
		public static Field[] m_Fields = {
			new Field("21", "editSTAPRED1", false, "STAPRED1", true, "STAPRED"),
			new Field("22", "editSTAPRED2", false, "STAPRED2", true, "STAPRED"),
			new Field("23", "editSTAPRED3", false, "STAPRED3", true, "STAPRED"),
			new Field("24", "editSTAPRED4", false, "STAPRED4", true, "STAPRED"),
			new Field("25", "editDOPEST", false, "DOPEST", true, "DOPEST"),
			new Field("26", "editSPCPED", false, "SPCPED", true, "SPCPED"),
			new Field("27", "editRNAPZAM", true, "RNAPZAM", false, "", "int1900-2100", ""),
			new Field("28", "editAdaptacneVzdelavanie", false, "p_adaptacne_vzdelavanie", false, ""),
			new Field("29", "editAktualizacneVzdelavanie", false, "p_aktualizacne_vzdelavanie", false, ""),
			new Field("30", "editInovacneVzdelavanie", false, "p_inovacne_vzdelavanie", false, ""),
			new Field("31", "editSpecializacneVzdelavanie", false, "p_specializacne_vzdelavanie", false, ""),
			new Field("32", "editFunkcneVzdelavanie", false, "p_funkcne_vzdelavanie", false, ""),
			new Field("33", "editKvalifikacneVzdelavanie", false, "p_kvalifikacne_vzdelavanie", false, ""),
			new Field("34", "editPOVERCIRKEV", false, "POVERCIRKEV", true, "povcirk"),
			new Field("35", "editSKUSPO1", false, "SKUSPO1", true, "SKUSPO"),
			new Field("36", "editSKUSPO2", false, "SKUSPO2", true, "SKUSPO"),
			new Field("37", "editDALVZP", false, "DALVZP", true, "DALVZP"),
			new Field("38", "editODPARE", true, "ODPARE", false, "", "int0-70", ""),
			new Field("39", "editODPARENEPED", false, "ODPARENEPED", false, "", "int0-70", ""),
			new Field("40", "editJAZMZN1", false, "JAZMZN1", true, "JAZMZN"),
			new Field("41", "editJAZNAL1", false, "JAZNAL1", true, "JAZNAL"),
			new Field("42", "editJAZMZN2", false, "JAZMZN2", true, "JAZMZN"),
			new Field("43", "editJAZNAL2", false, "JAZNAL2", true, "JAZNAL"),
			new Field("44", "editJAZMZN3", false, "JAZMZN3", true, "JAZMZN"),
			new Field("45", "editJAZNAL3", false, "JAZNAL3", true, "JAZNAL"),
			new Field("46", "editJAZMZN4", false, "JAZMZN4", true, "JAZMZN"),
			new Field("47", "editJAZNAL4", false, "JAZNAL4", true, "JAZNAL")
		};

		private MainForm m_Form;
		/// <summary>
		/// The row passed to the last SetBindings call.
		/// </summary>
		private System.Data.DataRow m_DataRow;

		/// <summary>
		/// These inputs are created in a loop without their own fields, so they are found by name
		/// after InitializeComponent.
		/// </summary>
		public Control editRNAPZAM;
		public Control editODPARE;
		public Control editODPARENEPED;
		public Control editAdaptacneVzdelavanie;

		public Kvalif2005_2(MainForm aForm)
		{
			m_Form = aForm;
			// Must run first, because PrepareLabels and the FindControl lookups below search
			// this.Controls, which is empty until the loop has added the controls.
			InitializeComponent();
			KvalifTools.PrepareLabels(this.Controls);
			// The string must equal the control name of the matching m_Fields entry.
			editRNAPZAM = Tools.FindControl(this.Controls, "editRNAPZAM");
			editODPARE = Tools.FindControl(this.Controls, "editODPARE");
			editODPARENEPED = Tools.FindControl(this.Controls, "editODPARENEPED");
			editAdaptacneVzdelavanie = Tools.FindControl(this.Controls, "editAdaptacneVzdelavanie");
		}

		/// <summary>
		/// Pre kazdu otazku popis (cislo a nazov stlpca z DataDef) a policko: FilterCombo pre
		/// ciselnik, inak textove policko.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			int y = 8;
			int tab = 0;
			foreach (Field field in m_Fields)
			{
				ColumnDef cd = DataDef.GetColumnDef("KvalifB", field.m_DBColumn);
				Label label = new Label();
				label.Location = new Point(8, y + 3);
				label.Size = new Size(300, 16);
				label.Text = field.m_Cislo + " " + (cd != null ? cd.Caption : field.m_DBColumn);
				label.TabIndex = tab++;
				Control c;
				if (field.m_bFilterCombo)
				{
					agenda2.FilterCombo fc = new agenda2.FilterCombo();
					fc.Size = new Size(330, 20);
					c = fc;
				}
				else
				{
					TextBox t = new TextBox();
					t.Size = new Size(field.m_Format != "" ? 60 : 330, 20);
					c = t;
				}
				c.Name = field.m_strControl;
				c.Location = new Point(312, y);
				c.TabIndex = tab++;
				this.Controls.Add(label);
				this.Controls.Add(c);
				y += 26;
			}
			this.AutoScroll = true;
			this.Name = "Kvalif2005_2";
			this.Size = new Size(660, 420);
			this.ResumeLayout(false);
		}

		public void SetBindings(System.Data.DataRow aDataRow)
		{
			m_DataRow = aDataRow;
			KvalifTools.SetBindings(this, m_Fields, m_DataRow);
			// Runs after the new row is bound, with the same field list.
			KvalifTools.UpdateZlta(this, m_Fields);
		}

		public void ClearBindings()
		{
			KvalifTools.ClearBindings(this, m_Fields);
		}

		public bool ValidateControlsEx(bool focus)
		{
			// The result and the focus flag pass straight through to KvalifTools for all fields on
			// this page.
			return KvalifTools.ValidateControlsEx(focus, this, m_Fields);
		}

		public void SetFocus()
		{
			// Focus goes to question 27 (editRNAPZAM), not to question 21, which is the first
			// control on the page.
			editRNAPZAM.Focus();
		}
	}
}
