/*
 * Shifts stored times in the Maturita table for one term, either across the whole schedule or only
 * on a chosen day, forward or back by an amount picked from a list. The constructor and posun use
 * the same row filter: Maturita rows that are not deleted, belong to the current year, and have a
 * p_skupina (1 when null) equal to the term. Only time columns that fall in the following year
 * from February on are counted. The constructor uses this filter to list the days that have slots.
 * posun shifts the matching slots, saves the table and closes with OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class frmMaturitaPosun : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnDopredu;
		private System.Windows.Forms.Button btnDozadu;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;
		private System.Windows.Forms.ComboBox comboPosun;
		private System.Windows.Forms.Label labelPosun;
		private System.Windows.Forms.GroupBox groupCoSaPosuva;
		private System.Windows.Forms.RadioButton radioCelyRozpis;
		private System.Windows.Forms.RadioButton radioDen;
		private System.Windows.Forms.ComboBox comboDen;
		private System.Windows.Forms.LinkLabel linkPomoc;
		/// <summary>
		/// Term passed by the caller; a row matches when its p_skupina equals this value, and a
		/// null p_skupina counts as 1.
		/// </summary>
		private int m_termin = -1;
		
		public frmMaturitaPosun(MainForm aForm, int terminMaturity)
		{
			m_Form = aForm;
			m_termin = terminMaturity;

			InitializeComponent();


			DateTime minDate = DateTime.MinValue;
			DateTime maxDate = DateTime.MinValue;
			Hashtable allDates = new Hashtable();
			// If FillMaturita reports failure, nothing is collected and the single-day option ends
			// up disabled.
			if (m_Form.m_DataManag.FillMaturita())
			{
				foreach (MainDataSet.MaturitaRow maturRow in m_Form.GetDataSet().Maturita)
				{
					if (maturRow.RowState != DataRowState.Deleted)
					{
						if (! maturRow.IsYearIDNull())
						{
							if (maturRow.YearID == m_Form.m_CurrentYear)
							{
								int ter = 1;
								if (!maturRow.Isp_skupinaNull())
								{
									ter = maturRow.p_skupina;
								}
								if (ter == m_termin)
								{
									for (int i = 1; i <= 7; i++)
									{
										// Maps i to column suffixes: 1 to 5 stay as digits, 6
										// becomes "d1" and 7 becomes "d2", giving
										// p_cas_1..p_cas_5, p_cas_d1 and p_cas_d2.
										string nums = i <= 5 ? i.ToString() : ("d"+(i-5).ToString());
										if (maturRow["p_cas_"+nums] != System.DBNull.Value)
										{
											DateTime zac = (DateTime)maturRow["p_cas_"+nums];	
											// Only times in the year after m_CurrentYear, from
											// February on, are counted; posun applies the same
											// test, so a slot moved out of this window would no
											// longer be listed or shifted.
											if (zac.Year == m_Form.m_CurrentYear + 1 && zac.Month > 1)
											{
												if (minDate == DateTime.MinValue || minDate.CompareTo(zac) > 0)
													minDate = zac;
												if (maxDate == DateTime.MinValue || maxDate.CompareTo(zac) < 0)
													maxDate = zac;
												// Keyed by date without time, so several slots on
												// one day give a single entry.
												allDates[zac.Date] = true;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if (minDate == DateTime.MinValue || maxDate == DateTime.MinValue)
			{
				radioDen.Enabled = false;
			}
			else
			{
				comboDen.BeginUpdate();
					// Walks day by day from the earliest date to the latest and adds only days
					// found in allDates; slots on 20 and 22 May visit 20, 21 and 22 and list 20
					// and 22, in ascending order. The step starts at midnight, so the last day is
					// reached even when maxDate carries a time.
					for (DateTime step = minDate.Date; step <= maxDate; step = step.AddDays(1))
					{
						if (allDates.ContainsKey(step.Date))
						{
							comboDen.Items.Add(new MainTools.ComboItem(DataProp.GetDatumPropertyValue(step, "datum_db10"), DataProp.GetDatumPropertyValue(step, "datum")));	
						}
					}
				// The list cannot be empty here, because minDate's own day was added to allDates.
				comboDen.SelectedIndex = 0;
				comboDen.EndUpdate();
			}
			// The single-day option is also disabled whenever m_reg2010cached is false, whatever
			// the data holds.
			if (! MainForm.m_reg2010cached)
				radioDen.Enabled = false;

			comboPosun.BeginUpdate();
			// Values are in seconds: 604800, 86400, 3600, 1800, 900, 300 and 60.
			comboPosun.Items.Add(new MainTools.ComboItem(3600 * 24 * 7, "1 týždeň"));
			comboPosun.Items.Add(new MainTools.ComboItem(3600 * 24, "1 deň"));
			comboPosun.Items.Add(new MainTools.ComboItem(3600, "1 hodina"));			
			comboPosun.Items.Add(new MainTools.ComboItem(600 * 3, "30 minút"));
			comboPosun.Items.Add(new MainTools.ComboItem(900, "15 minút"));
			comboPosun.Items.Add(new MainTools.ComboItem(60 * 5, "5 minút"));
			comboPosun.Items.Add(new MainTools.ComboItem(60, "1 minúta"));
			comboPosun.EndUpdate();
			// Setting the index raises SelectedIndexChanged, which rewrites both button captions
			// for the week default.
			comboPosun.SelectedIndex = 0;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				btnDopredu.Click -= new System.EventHandler(this.btnDopredu_Click);				
				btnDozadu.Click -= new System.EventHandler(this.btnDozadu_Click);
				comboPosun.SelectedIndexChanged -= new System.EventHandler(this.comboPosun_SelectedIndexChanged);
				radioDen.CheckedChanged -= new System.EventHandler(this.radioCelyRozpis_CheckedChanged);
				radioCelyRozpis.CheckedChanged -= new System.EventHandler(this.radioCelyRozpis_CheckedChanged);
				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				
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
			this.btnDopredu = new System.Windows.Forms.Button();
			this.btnDozadu = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.comboPosun = new System.Windows.Forms.ComboBox();
			this.labelPosun = new System.Windows.Forms.Label();
			this.groupCoSaPosuva = new System.Windows.Forms.GroupBox();
			this.radioCelyRozpis = new System.Windows.Forms.RadioButton();
			this.radioDen = new System.Windows.Forms.RadioButton();
			this.comboDen = new System.Windows.Forms.ComboBox();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.groupCoSaPosuva.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnDopredu
			// 
			this.btnDopredu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDopredu.Location = new System.Drawing.Point(40, 144);
			this.btnDopredu.Name = "btnDopredu";
			this.btnDopredu.Size = new System.Drawing.Size(376, 23);
			this.btnDopredu.TabIndex = 1;
			this.btnDopredu.Text = "Posunúť o týždeň do budúcnosti (maturovať sa bude neskôr)";
			this.btnDopredu.Click += new System.EventHandler(this.btnDopredu_Click);
			// 
			// btnDozadu
			// 
			this.btnDozadu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDozadu.Location = new System.Drawing.Point(40, 176);
			this.btnDozadu.Name = "btnDozadu";
			this.btnDozadu.Size = new System.Drawing.Size(376, 23);
			this.btnDozadu.TabIndex = 2;
			this.btnDozadu.Text = "Posunúť o týždeň do minulosti (maturovať sa má skôr)";
			this.btnDozadu.Click += new System.EventHandler(this.btnDozadu_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(40, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(376, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Zrušiť (nevykonať žiadne zmeny)";
			// 
			// comboPosun
			// 
			this.comboPosun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboPosun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPosun.Location = new System.Drawing.Point(216, 112);
			this.comboPosun.Name = "comboPosun";
			this.comboPosun.Size = new System.Drawing.Size(200, 21);
			this.comboPosun.TabIndex = 3;
			this.comboPosun.SelectedIndexChanged += new System.EventHandler(this.comboPosun_SelectedIndexChanged);
			// 
			// labelPosun
			// 
			this.labelPosun.Location = new System.Drawing.Point(48, 112);
			this.labelPosun.Name = "labelPosun";
			this.labelPosun.Size = new System.Drawing.Size(160, 23);
			this.labelPosun.TabIndex = 4;
			this.labelPosun.Text = "O koľko sa má posúvať:";
			this.labelPosun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupCoSaPosuva
			// 
			this.groupCoSaPosuva.Controls.Add(this.comboDen);
			this.groupCoSaPosuva.Controls.Add(this.radioDen);
			this.groupCoSaPosuva.Controls.Add(this.radioCelyRozpis);
			this.groupCoSaPosuva.Location = new System.Drawing.Point(32, 24);
			this.groupCoSaPosuva.Name = "groupCoSaPosuva";
			this.groupCoSaPosuva.Size = new System.Drawing.Size(384, 72);
			this.groupCoSaPosuva.TabIndex = 5;
			this.groupCoSaPosuva.TabStop = false;
			this.groupCoSaPosuva.Text = "Čo sa posúva";
			// 
			// radioCelyRozpis
			// 
			this.radioCelyRozpis.Checked = true;
			this.radioCelyRozpis.Location = new System.Drawing.Point(16, 16);
			this.radioCelyRozpis.Name = "radioCelyRozpis";
			this.radioCelyRozpis.Size = new System.Drawing.Size(240, 24);
			this.radioCelyRozpis.TabIndex = 0;
			this.radioCelyRozpis.TabStop = true;
			this.radioCelyRozpis.Text = "Celý maturitný rozpis";
			this.radioCelyRozpis.CheckedChanged += new System.EventHandler(this.radioCelyRozpis_CheckedChanged);
			// 
			// radioDen
			// 
			this.radioDen.Location = new System.Drawing.Point(16, 40);
			this.radioDen.Name = "radioDen";
			this.radioDen.Size = new System.Drawing.Size(184, 24);
			this.radioDen.TabIndex = 1;
			this.radioDen.Text = "Iba vybraný deň:";
			this.radioDen.CheckedChanged += new System.EventHandler(this.radioCelyRozpis_CheckedChanged);
			// 
			// comboDen
			// 
			this.comboDen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDen.Enabled = false;
			this.comboDen.Location = new System.Drawing.Point(224, 40);
			this.comboDen.Name = "comboDen";
			this.comboDen.Size = new System.Drawing.Size(136, 21);
			this.comboDen.TabIndex = 2;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Location = new System.Drawing.Point(368, 8);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(72, 16);
			this.linkPomoc.TabIndex = 6;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// frmMaturitaPosun
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 262);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.groupCoSaPosuva);
			this.Controls.Add(this.labelPosun);
			this.Controls.Add(this.comboPosun);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDozadu);
			this.Controls.Add(this.btnDopredu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitaPosun";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Posun maturitného rozpisu";
			this.groupCoSaPosuva.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private void posun(int pocetSekund)
		{
          // The table is reloaded before shifting; if that fails, the method returns without a
          // message and the dialog stays open.
          if (! m_Form.m_DataManag.FillMaturita())
				return;
			// MinValue means the whole schedule is shifted; otherwise only slots on this date
			// move.
			DateTime narNum = DateTime.MinValue;
			if (radioDen.Checked)
			{
				if (comboDen.SelectedIndex != -1)
				{
					narNum = MainTools.Tools.ParseDateTime(((MainTools.ComboItem)comboDen.SelectedItem).mData);
				}
				// A missing selection, a MinValue result, or a parsed year of 1234 is refused; the
				// dialog stays open with focus on the day list.
				if (narNum == DateTime.MinValue || narNum.Year == 1234)
				{
					talleNia.Show(this,"Nezvolili ste dátum - deň, v ktorom sa majú všetky plánované skúšania posúvať.",
			"Examplesoft Agenda - Oznam");
					comboDen.Select();
					return;

				}
			}						

			int num = 0;
			foreach (MainDataSet.MaturitaRow maturRow in m_Form.GetDataSet().Maturita)
			{
				if (maturRow.RowState != DataRowState.Deleted)
				{
					if (! maturRow.IsYearIDNull())
					{						
						if (maturRow.YearID == m_Form.m_CurrentYear)
						{
							int ter = 1;
							if (!maturRow.Isp_skupinaNull())
							{
								ter = maturRow.p_skupina;
							}
							if (ter == m_termin)
							{
								for (int i = 1; i <= 7; i++)
								{
									string nums = i <= 5 ? i.ToString() : ("d"+(i-5).ToString());
									if (maturRow["p_cas_"+nums] != System.DBNull.Value)
									{
										DateTime zac = (DateTime)maturRow["p_cas_"+nums];	
										if (zac.Year == m_Form.m_CurrentYear + 1 && zac.Month > 1)
										{
											if (narNum == DateTime.MinValue || narNum.Date == zac.Date)
											{
												// A slot at 9:00 shifted by 604800 moves to 9:00
												// seven days later; the back button passes -604800.
												zac = zac.AddSeconds(pocetSekund);
												maturRow["p_cas_"+nums] = MainTools.Tools.DateTimeDB(zac);
												num++;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Update runs only when at least one slot changed; in both branches the dialog then
			// closes with OK.
			if (num > 0)
			{
				m_Form.m_DataManag.Update("Maturita");
				talleNia.Show(this, "Počet maturitných odpovedí, ktoré boli presunuté: " + num,
					"Examplesoft Agenda - Oznam");
			}
			else
			{
				talleNia.Show(this,	"Žiaden termín odpovede nebolo možné presunúť.",
					"Examplesoft Agenda - Oznam");
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnDopredu_Click(object sender, System.EventArgs e)
		{
			if (comboPosun.SelectedIndex < 0)
				return;
			MainTools.ComboItem ci = (MainTools.ComboItem)comboPosun.SelectedItem;
			posun(ci.mValue);
		}	

		private void btnDozadu_Click(object sender, System.EventArgs e)
		{
			if (comboPosun.SelectedIndex < 0)
				return;
			MainTools.ComboItem ci = (MainTools.ComboItem)comboPosun.SelectedItem;
			posun(-ci.mValue);
		}

		private void comboPosun_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboPosun.SelectedIndex < 0)
				return;
			MainTools.ComboItem ci = (MainTools.ComboItem)comboPosun.SelectedItem;
			string nazov = ci.mText;
			// A trailing "a" becomes "u" in the caption, so "1 minúta" reads "1 minútu"; the other
			// entries stay unchanged.
			if (nazov.EndsWith("a"))
				nazov = nazov.Substring(0, nazov.Length-1) + "u";
			btnDopredu.Text = "Posunúť o " + nazov + " do budúcnosti (maturovať sa bude neskôr)";
			btnDozadu.Text = "Posunúť o " + nazov + " do minulosti (maturovať sa má skôr)";
		}

		private void radioCelyRozpis_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shared by both radio buttons; the day list is usable only while the single-day
			// option is checked.
			comboDen.Enabled = radioDen.Checked;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1221);
		}
	}
}
