/*
 * A wizard page that lets the user choose which half-years to print on a report card. The
 * constructor loads two stored settings through Premenna, fills in any unset ones from the current
 * month, and sets the checkboxes from them. SaveCheckBoxes writes the choices back and then calls
 * Update on "Premenne" through the form's data manager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace agenda2
{
	public class controlWizardVysvedcenie : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox checkPrvyPolrok;
		public System.Windows.Forms.CheckBox checkDruhyPolrok;
		private System.ComponentModel.Container components;
		private Premenna p1;
		private Premenna p2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkObaPolrokyVzdy;
		private System.Windows.Forms.Label labelHlavicka;
		private MainForm m_Form;
		public controlWizardVysvedcenie(MainForm m_Form)
		{
			InitializeComponent();
			p1 = new Premenna("checked_1_polrok",0);
			p2 = new Premenna("checked_2_polrok",0);
			p1.Load(m_Form);
			p2.Load(m_Form);
			// True for March through July. For example, in May unset settings tick only the second
			// half-year; in December they tick only the first.
			bool zobMuziPrvyPolrok = ( DateTime.Now.Month>2 && DateTime.Now.Month<8 );
			if( p1.Value==null ) { p1.Value = zobMuziPrvyPolrok ? "nie" : "ano"; }
			if( p2.Value==null ) { p2.Value = zobMuziPrvyPolrok ? "ano" : "nie"; }
			// Only the exact value "ano" ticks a box.
			checkPrvyPolrok.Checked = p1.Value=="ano";
			checkDruhyPolrok.Checked = p2.Value=="ano";
			this.m_Form = m_Form;
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null){ components.Dispose(); }
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkPrvyPolrok = new System.Windows.Forms.CheckBox();
			this.checkDruhyPolrok = new System.Windows.Forms.CheckBox();
			this.labelHlavicka = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkObaPolrokyVzdy = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkPrvyPolrok
			// 
			this.checkPrvyPolrok.Checked = true;
			this.checkPrvyPolrok.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPrvyPolrok.Location = new System.Drawing.Point(40, 48);
			this.checkPrvyPolrok.Name = "checkPrvyPolrok";
			this.checkPrvyPolrok.Size = new System.Drawing.Size(184, 16);
			this.checkPrvyPolrok.TabIndex = 0;
			this.checkPrvyPolrok.Text = "1. polrok";
			// 
			// checkDruhyPolrok
			// 
			this.checkDruhyPolrok.Location = new System.Drawing.Point(40, 72);
			this.checkDruhyPolrok.Name = "checkDruhyPolrok";
			this.checkDruhyPolrok.Size = new System.Drawing.Size(184, 16);
			this.checkDruhyPolrok.TabIndex = 1;
			this.checkDruhyPolrok.Text = "2. polrok";
			// 
			// labelHlavicka
			// 
			this.labelHlavicka.Location = new System.Drawing.Point(8, 8);
			this.labelHlavicka.Name = "labelHlavicka";
			this.labelHlavicka.Size = new System.Drawing.Size(232, 24);
			this.labelHlavicka.TabIndex = 2;
			this.labelHlavicka.Text = "Zadajte prosím, ktoré polroky chcete tlačiť. ";
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.label2.Location = new System.Drawing.Point(8, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(354, 32);
			this.label2.TabIndex = 3;
			this.label2.Text = "Odporúčame Vám na polrok tlačiť Výpis z katalógu a na konci školského roku obidva " +
				"polroky vysvedčenia na vodoznakový papier.";
			// 
			// checkObaPolrokyVzdy
			// 
			this.checkObaPolrokyVzdy.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.checkObaPolrokyVzdy.Location = new System.Drawing.Point(8, 152);
			this.checkObaPolrokyVzdy.Name = "checkObaPolrokyVzdy";
			this.checkObaPolrokyVzdy.Size = new System.Drawing.Size(349, 18);
			this.checkObaPolrokyVzdy.TabIndex = 4;
			this.checkObaPolrokyVzdy.Text = "Odteraz chcem vždy tlačiť na vysvečení oba polroky.";
			this.checkObaPolrokyVzdy.CheckedChanged += new System.EventHandler(this.checkObaPolrokyVzdy_CheckedChanged);
			// 
			// controlWizardVysvedcenie
			// 
			this.Controls.Add(this.checkObaPolrokyVzdy);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelHlavicka);
			this.Controls.Add(this.checkDruhyPolrok);
			this.Controls.Add(this.checkPrvyPolrok);
			this.Name = "controlWizardVysvedcenie";
			this.Size = new System.Drawing.Size(365, 184);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The "both always" setting is written only when its box is ticked; unticking never stores
		/// a "nie".
		/// </summary>
		public void SaveCheckBoxes() {
			if(checkPrvyPolrok.Checked) {
				p1.Value = "ano";
			} else {
				p1.Value = "nie";
			}
			if(checkDruhyPolrok.Checked) {
				p2.Value = "ano";
			} else {
				p2.Value = "nie";
			}
			p1.Save(m_Form);
			p2.Save(m_Form);
			if( this.checkObaPolrokyVzdy.Checked ) {
				Premenna p = new Premenna("oba_polroky_vzdy", "ano", PremennaType.White, 0); 
				p.Save(m_Form);
			} 
			m_Form.m_DataManag.Update("Premenne");
		}

		/// <summary>
		/// Ticking forces both half-year boxes on, while unticking leaves them unchanged.
		/// </summary>
		private void checkObaPolrokyVzdy_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkObaPolrokyVzdy.Checked) {
				this.checkDruhyPolrok.Checked = this.checkPrvyPolrok.Checked = true;
			}
		}
	}
}
