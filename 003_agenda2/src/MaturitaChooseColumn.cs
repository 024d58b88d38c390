/*
 * Presents a small dialog in which the user picks one column entry from a drop-down list, then
 * returns that entry to the caller. The constructor fills the list once from fixed labels and from
 * the Predmet and Komisia tables of the main form's data set. The boolean flag passed in decides
 * which of two lists is built. Committing a choice in the drop-down closes the dialog with OK at
 * once, and the caller then reads the chosen item through GetChoosenStlpec.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;

namespace agenda2
{
	public class MaturitaChooseColumn : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ComboBox comboStlpce;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Used only in the constructor, as the source of the data set the list is built from.
		/// </summary>
		private MainForm m_Form;
		/// <summary>
		/// Chooses between the two lists: when true, subjects get the four-argument constructor
		/// with a short name and absence-hour entries are added; when false, the exam-related
		/// entries and commissions are added instead.
		/// </summary>
		public bool m_bZnamky;

		public MaturitaChooseColumn(MainForm m_Form, bool bZnamky)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.m_Form = m_Form;
			m_bZnamky = bZnamky;

			// The blank first entry is a real, selectable item, so the caller can get back an
			// entry with an empty label.
			comboStlpce.Items.Add(new MaturitaStlpec("", -1, -1));
			comboStlpce.Items.Add(new MaturitaStlpec("Meno", -1, -1));
			comboStlpce.Items.Add(new MaturitaStlpec("Priezvisko", -1, -1));
			comboStlpce.Items.Add(new MaturitaStlpec("Meno a priezvisko", -1, -1));
			comboStlpce.Items.Add(new MaturitaStlpec("Priezvisko a meno", -1, -1));
			comboStlpce.Items.Add(new MaturitaStlpec("Rodné číslo", -1, -1));

			if (m_bZnamky) {
				comboStlpce.Items.Add(new MaturitaStlpec("Ospravedlnené hodiny", -1, -1, "vysved_p_ospravedlnene"));
				comboStlpce.Items.Add(new MaturitaStlpec("Neospravedlnené hodiny", -1, -1, "vysved_p_neospravedlnene"));
			} else {
				comboStlpce.Items.Add(new MaturitaStlpec("Komentár k dodatku", -1, -1, "student_predmet_komentar"));

			}

			foreach (MainDataSet.PredmetRow predmetRow in m_Form.GetDataSet().Predmet) {

				string meno;
				// A missing name or short name falls back to the numeric ID as text, e.g.
				// PredmetID 12 with a null p_meno is listed as "12".
				if (predmetRow.Isp_menoNull()) meno = "" + predmetRow.PredmetID; else meno = predmetRow.p_meno;
				string skratka;
				if (predmetRow.Isp_skratkaNull()) skratka = "" + predmetRow.PredmetID; else skratka = predmetRow.p_skratka;
				MaturitaStlpec mature;
				if (m_bZnamky) {
					mature = new MaturitaStlpec(meno, skratka, predmetRow.PredmetID, xTrPr.PredmetTyp.TypNedefinovany);
				} else {
					// Only subjects whose flag is present and equal to 0 are skipped; a subject
					// with a null flag stays in the list.
					if (!predmetRow.Isp_maturitny_predmetNull() && predmetRow.p_maturitny_predmet == 0) continue;
					mature = new MaturitaStlpec(meno, predmetRow.PredmetID, -1);
				}
				comboStlpce.Items.Add(mature);
			}

			if (!m_bZnamky) {

				foreach (MainDataSet.KomisiaRow komisiaRow in m_Form.GetDataSet().Komisia) {

					int iPredmetID = -1;
					if (!komisiaRow.IsPredmetIDNull()) {
						// iPredmetID stays -1 both when the commission has no PredmetID and when
						// that ID has no row in the Predmet table.
						MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(komisiaRow.PredmetID);
						if (predmetRow != null) iPredmetID = predmetRow.PredmetID;
					}

					if (komisiaRow.IsNazovNull())
						comboStlpce.Items.Add(new MaturitaStlpec(""+komisiaRow.KomisiaID, iPredmetID, komisiaRow.KomisiaID));
					else
						comboStlpce.Items.Add(new MaturitaStlpec(komisiaRow.Nazov, iPredmetID, komisiaRow.KomisiaID));
				}

				// Covers five regular subjects and two voluntary ones, seven field keys each.
				for (int i = 1; i <= 7; i++) {

					// Trace for i = 6: p is "d1" and p_n is "1. dobrovoľný predmet - ", so the
					// keys become "p_maturita_pd1", "p_uroven_d1" and so on; for i = 3, p is "3"
					// and p_n is "3. predmet - ".
					string p = (i <= 5 ? ""+i : "d" + (i-5));
					string p_n = (i <= 5 ? ""+i+"." : ""+(i-5)+". dobrovoľný") + " predmet - ";

					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"Názov predmetu", -1, -1, "p_maturita_p"+p));
					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"Úroveň", -1, -1, "p_uroven_"+p));
					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"%PFEC", -1, -1, "p_maturita_z"+p));
					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"Percentil", -1, -1, "p_percentil_"+p));
					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"Písomná časť", -1, -1, "p_pisomna_"+p));
					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"Ústna časť", -1, -1, "p_ustna_"+p));
					comboStlpce.Items.Add(new MaturitaStlpec(p_n+"Praktická časť", -1, -1, "p_praktik_"+p));

				}

				// Each string holds a display prefix and a key prefix split on '|'; each item's
				// key gets a part index appended after another '|', 0 to 8 here.
				foreach (string pNazovSlozka in new string[] { "SJL|p_slovensky_jazyk", "SJSL|p_sjsl", "MJL|p_mad" }) {
					string[]  NazovSlozka = pNazovSlozka.Split('|');
					string pNazov = NazovSlozka[0]; string pSlozka = NazovSlozka[1];
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - číslo témy", -1, -1, pSlozka+"|0"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - obsah", -1, -1, pSlozka+"|1"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - kompozícia", -1, -1, pSlozka+"|2"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - jazyk", -1, -1, pSlozka+"|3"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - pravopis", -1, -1, pSlozka+"|4"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - štýl", -1, -1, pSlozka+"|5"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - vonkajšia forma", -1, -1, pSlozka+"|6"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - vnútorná forma", -1, -1, pSlozka+"|7"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - celkový dojem", -1, -1, pSlozka+"|8"));
				}

				{
					// Uses the same label|key split as the loops around it, with one pair and six
					// parts indexed 0 to 5.
					string pNazovSlozka = "MAT|p_matematika";
					string[]  NazovSlozka = pNazovSlozka.Split('|');
					string pNazov = NazovSlozka[0]; string pSlozka = NazovSlozka[1];
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - úloha 1", -1, -1, pSlozka+"|0"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - úloha 2", -1, -1, pSlozka+"|1"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - úloha 3", -1, -1, pSlozka+"|2"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - úloha 4", -1, -1, pSlozka+"|3"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - úloha 5a", -1, -1, pSlozka+"|4"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - úloha 5b", -1, -1, pSlozka+"|5"));
				}

				// Six language pairs, each with four parts indexed 0 to 3.
				foreach (string pNazovSlozka in new string[] { "AJ|p_ang", "FJ|p_fra", "NJ|p_nem", "RJ|p_rus", "TJ|p_tal", "EJ|p_spa" }) {
					string[]  NazovSlozka = pNazovSlozka.Split('|');
					string pNazov = NazovSlozka[0]; string pSlozka = NazovSlozka[1];
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - obsah a dĺžka textu", -1, -1, pSlozka+"|0"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - členenie a stavba textu", -1, -1, pSlozka+"|1"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - gramatika", -1, -1, pSlozka+"|2"));
					comboStlpce.Items.Add(new MaturitaStlpec(pNazov+" - slovná Zásoba", -1, -1, pSlozka+"|3"));
				}


			}

			// Gives the drop-down the focus, so the keyboard goes straight to the list when the
			// dialog opens.
			comboStlpce.Select();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboStlpce = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(16, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(136, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "&Zrušiť";
			// 
			// comboStlpce
			// 
			this.comboStlpce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStlpce.Location = new System.Drawing.Point(16, 24);
			this.comboStlpce.MaxDropDownItems = 20;
			this.comboStlpce.Name = "comboStlpce";
			this.comboStlpce.Size = new System.Drawing.Size(208, 21);
			this.comboStlpce.TabIndex = 2;
			this.comboStlpce.SelectionChangeCommitted += new System.EventHandler(this.comboStlpce_SelectionChangeCommitted);
			// 
			// MaturitaChooseColumn
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(234, 104);
			this.Controls.Add(this.comboStlpce);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MaturitaChooseColumn";
			this.ShowInTaskbar = false;
			this.Text = "Vyber stĺpec";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns null if nothing has been selected, because SelectedItem is null then.
		/// </summary>
		public MaturitaStlpec GetChoosenStlpec() {

			return (MaturitaStlpec)comboStlpce.SelectedItem;
		}

		/// <summary>
		/// Committing a selection ends the dialog with OK without the button being pressed, so
		/// GetChoosenStlpec already has the item when ShowDialog returns.
		/// </summary>
		private void comboStlpce_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}

}
