/*
 * Edits and applies a table that turns a numeric result into a closing grade, where the result is
 * either an average of grades or a percentage of points. frmPercenta builds a UzatvaraciaTabulka
 * from a serialized string and shows its rows in five triplets of from, to and grade boxes. Every
 * edit re-parses all rows into the table, copies shared bounds to the neighbouring row and
 * recomputes the sample in the calculator box. UzatvaraciaTabulka holds the mode flag and a list
 * of UzatvaraciaZnamka rows, and uzavri picks a grade from them. getTabulkaString hands the table
 * back as a string.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class frmPercenta: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox testVysledok;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox testZnamka;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton radioPriemer;
		private System.Windows.Forms.RadioButton radioPercenta;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txt1od;
		private System.Windows.Forms.TextBox txt1do;
		private System.Windows.Forms.TextBox txt1zn;
		private System.ComponentModel.Container components = null;

		public frmPercenta(String tabulka)
		{
			InitializeComponent();

            // The arrays can only be built after InitializeComponent has created the boxes. The
            // same index in all three arrays is one row, with row 0 at the top. The handlers are
            // attached before LoadTabulka runs, so its m_changingTabulka guard is what stops them
            // firing during the load.
            this.txtXod = new System.Windows.Forms.TextBox[] {this.txt1od, this.txt2od, this.txt3od, this.txt4od, this.txt5od};
            this.txtXdo = new System.Windows.Forms.TextBox[] {this.txt1do, this.txt2do, this.txt3do, this.txt4do, this.txt5do};
            this.txtXzn = new System.Windows.Forms.TextBox[] {this.txt1zn, this.txt2zn, this.txt3zn, this.txt4zn, this.txt5zn};
            for (int i = 0; i < this.txtXod.Length; i++)
                this.txtXod[i].TextChanged += new System.EventHandler(this.tabulka_TextChanged);
            for (int i = 0; i < this.txtXdo.Length; i++)
                this.txtXdo[i].TextChanged += new System.EventHandler(this.tabulka_TextChanged);
            for (int i = 0; i < this.txtXzn.Length; i++)
                this.txtXzn[i].TextChanged += new System.EventHandler(this.tabulka_TextChanged);

			// The parameterless constructor fills a default average table. InitFromString then
			// replaces it, or refills the average defaults when the string is blank.
			m_tabulka = new UzatvaraciaTabulka();
			m_tabulka.InitFromString(tabulka);
			LoadTabulka();

			// The sample is 82.4 in percent mode and 1.43 in average mode. Setting Text raises
			// TextChanged, which fills testZnamka; with the default tables this gives "2" (68.5 ≤
			// 82.4 < 84.5) and "1".
			this.testVysledok.Text = this.m_tabulka.percenta ? (82.4).ToString() : (1.43).ToString();

			this.BackColor = agenda2.AgendaDialog.FarbaDialogBackground;
			btnCancel.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
			btnStandard.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
		}

		private UzatvaraciaTabulka m_tabulka;
		/// <summary>
		/// True only while LoadTabulka writes the boxes, so tabulka_TextChanged does not rebuild
		/// the table from half-written rows.
		/// </summary>
		private bool m_changingTabulka;
		private System.Windows.Forms.TextBox[] txtXod;
		private System.Windows.Forms.TextBox[] txtXdo;
		private System.Windows.Forms.TextBox[] txtXzn;
		private System.Windows.Forms.TextBox txt2zn;
		private System.Windows.Forms.TextBox txt2do;
		private System.Windows.Forms.TextBox txt2od;
		private System.Windows.Forms.TextBox txt3zn;
		private System.Windows.Forms.TextBox txt3do;
		private System.Windows.Forms.TextBox txt3od;
		private System.Windows.Forms.TextBox txt4zn;
		private System.Windows.Forms.TextBox txt4do;
		private System.Windows.Forms.TextBox txt4od;
		private System.Windows.Forms.TextBox txt5zn;
		private System.Windows.Forms.TextBox txt5do;
		private System.Windows.Forms.Button btnStandard;
		private System.Windows.Forms.TextBox txt5od;

		private void LoadTabulka()
		{
			m_changingTabulka = true;
			// Both radio buttons are set from m_tabulka.percenta, so the CheckedChanged handler
			// finds the flag and radioPercenta in agreement and does not reset the table to
			// defaults.
			this.radioPriemer.Checked = !this.m_tabulka.percenta;
			this.radioPercenta.Checked = this.m_tabulka.percenta;
			for (int i = 0; i < this.m_tabulka.odDoZnamka.Count; i++)
			{
				agenda2.UzatvaraciaZnamka uz = (agenda2.UzatvaraciaZnamka)this.m_tabulka.odDoZnamka[i];
				this.txtXod[i].Text = uz.fOd.ToString();
				this.txtXdo[i].Text = uz.fDo.ToString();
				this.txtXzn[i].Text = uz.znamka;
			}
			m_changingTabulka = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Removing a newly created delegate works because delegates with the same target
                // and method compare equal.
                for (int i = 0; i < this.txtXod.Length; i++)
                    this.txtXod[i].TextChanged -= new System.EventHandler(this.tabulka_TextChanged);
                for (int i = 0; i < this.txtXdo.Length; i++)
                    this.txtXdo[i].TextChanged -= new System.EventHandler(this.tabulka_TextChanged);
                for (int i = 0; i < this.txtXzn.Length; i++)
                    this.txtXzn[i].TextChanged -= new System.EventHandler(this.tabulka_TextChanged);
				if (components != null) 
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
			this.txt1od = new System.Windows.Forms.TextBox();
			this.txt1do = new System.Windows.Forms.TextBox();
			this.txt1zn = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.testVysledok = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.testZnamka = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.radioPriemer = new System.Windows.Forms.RadioButton();
			this.radioPercenta = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnStandard = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txt2zn = new System.Windows.Forms.TextBox();
			this.txt2do = new System.Windows.Forms.TextBox();
			this.txt2od = new System.Windows.Forms.TextBox();
			this.txt3zn = new System.Windows.Forms.TextBox();
			this.txt3do = new System.Windows.Forms.TextBox();
			this.txt3od = new System.Windows.Forms.TextBox();
			this.txt4zn = new System.Windows.Forms.TextBox();
			this.txt4do = new System.Windows.Forms.TextBox();
			this.txt4od = new System.Windows.Forms.TextBox();
			this.txt5zn = new System.Windows.Forms.TextBox();
			this.txt5do = new System.Windows.Forms.TextBox();
			this.txt5od = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txt1od
			// 
			this.txt1od.Location = new System.Drawing.Point(72, 128);
			this.txt1od.Name = "txt1od";
			this.txt1od.Size = new System.Drawing.Size(48, 20);
			this.txt1od.TabIndex = 10;
			this.txt1od.Text = "";
			// 
			// txt1do
			// 
			this.txt1do.Location = new System.Drawing.Point(160, 128);
			this.txt1do.Name = "txt1do";
			this.txt1do.Size = new System.Drawing.Size(48, 20);
			this.txt1do.TabIndex = 11;
			this.txt1do.Text = "";
			// 
			// txt1zn
			// 
			this.txt1zn.Location = new System.Drawing.Point(248, 128);
			this.txt1zn.Name = "txt1zn";
			this.txt1zn.Size = new System.Drawing.Size(80, 20);
			this.txt1zn.TabIndex = 12;
			this.txt1zn.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(248, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Známka";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Od";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(160, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Do";
			// 
			// testVysledok
			// 
			this.testVysledok.Location = new System.Drawing.Point(144, 24);
			this.testVysledok.Name = "testVysledok";
			this.testVysledok.Size = new System.Drawing.Size(56, 20);
			this.testVysledok.TabIndex = 60;
			this.testVysledok.Text = "";
			this.testVysledok.TextChanged += new System.EventHandler(this.testVysledok_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(32, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 24);
			this.label4.TabIndex = 7;
			this.label4.Text = "Napríklad výsledok:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// testZnamka
			// 
			this.testZnamka.Location = new System.Drawing.Point(296, 24);
			this.testZnamka.Name = "testZnamka";
			this.testZnamka.ReadOnly = true;
			this.testZnamka.Size = new System.Drawing.Size(56, 20);
			this.testZnamka.TabIndex = 62;
			this.testZnamka.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(216, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 24);
			this.label5.TabIndex = 9;
			this.label5.Text = "sa uzavrie na:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioPriemer
			// 
			this.radioPriemer.Location = new System.Drawing.Point(16, 24);
			this.radioPriemer.Name = "radioPriemer";
			this.radioPriemer.Size = new System.Drawing.Size(264, 16);
			this.radioPriemer.TabIndex = 2;
			this.radioPriemer.Text = "Známky - z ktorých vychádza priemer";
			this.radioPriemer.CheckedChanged += new System.EventHandler(this.radioPriemer_CheckedChanged);
			// 
			// radioPercenta
			// 
			this.radioPercenta.Location = new System.Drawing.Point(16, 48);
			this.radioPercenta.Name = "radioPercenta";
			this.radioPercenta.Size = new System.Drawing.Size(256, 16);
			this.radioPercenta.TabIndex = 4;
			this.radioPercenta.Text = "Body - ktorých výsledkom sú percentá";
			this.radioPercenta.CheckedChanged += new System.EventHandler(this.radioPriemer_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnStandard);
			this.groupBox1.Controls.Add(this.radioPriemer);
			this.groupBox1.Controls.Add(this.radioPercenta);
			this.groupBox1.Location = new System.Drawing.Point(24, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 72);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ako sa hodnotí?";
			// 
			// btnStandard
			// 
			this.btnStandard.Location = new System.Drawing.Point(304, 16);
			this.btnStandard.Name = "btnStandard";
			this.btnStandard.Size = new System.Drawing.Size(75, 48);
			this.btnStandard.TabIndex = 6;
			this.btnStandard.Text = "Nastaviť štandardné";
			this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.testZnamka);
			this.groupBox2.Controls.Add(this.testVysledok);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(24, 264);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(392, 56);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Kalkulačka";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(256, 328);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 70;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 328);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 72;
			this.btnCancel.Text = "Zrušiť";
			// 
			// txt2zn
			// 
			this.txt2zn.Location = new System.Drawing.Point(248, 152);
			this.txt2zn.Name = "txt2zn";
			this.txt2zn.Size = new System.Drawing.Size(80, 20);
			this.txt2zn.TabIndex = 22;
			this.txt2zn.Text = "";
			// 
			// txt2do
			// 
			this.txt2do.Location = new System.Drawing.Point(160, 152);
			this.txt2do.Name = "txt2do";
			this.txt2do.Size = new System.Drawing.Size(48, 20);
			this.txt2do.TabIndex = 21;
			this.txt2do.Text = "";
			// 
			// txt2od
			// 
			this.txt2od.Location = new System.Drawing.Point(72, 152);
			this.txt2od.Name = "txt2od";
			this.txt2od.Size = new System.Drawing.Size(48, 20);
			this.txt2od.TabIndex = 20;
			this.txt2od.Text = "";
			// 
			// txt3zn
			// 
			this.txt3zn.Location = new System.Drawing.Point(248, 176);
			this.txt3zn.Name = "txt3zn";
			this.txt3zn.Size = new System.Drawing.Size(80, 20);
			this.txt3zn.TabIndex = 32;
			this.txt3zn.Text = "";
			// 
			// txt3do
			// 
			this.txt3do.Location = new System.Drawing.Point(160, 176);
			this.txt3do.Name = "txt3do";
			this.txt3do.Size = new System.Drawing.Size(48, 20);
			this.txt3do.TabIndex = 31;
			this.txt3do.Text = "";
			// 
			// txt3od
			// 
			this.txt3od.Location = new System.Drawing.Point(72, 176);
			this.txt3od.Name = "txt3od";
			this.txt3od.Size = new System.Drawing.Size(48, 20);
			this.txt3od.TabIndex = 30;
			this.txt3od.Text = "";
			// 
			// txt4zn
			// 
			this.txt4zn.Location = new System.Drawing.Point(248, 200);
			this.txt4zn.Name = "txt4zn";
			this.txt4zn.Size = new System.Drawing.Size(80, 20);
			this.txt4zn.TabIndex = 42;
			this.txt4zn.Text = "";
			// 
			// txt4do
			// 
			this.txt4do.Location = new System.Drawing.Point(160, 200);
			this.txt4do.Name = "txt4do";
			this.txt4do.Size = new System.Drawing.Size(48, 20);
			this.txt4do.TabIndex = 41;
			this.txt4do.Text = "";
			// 
			// txt4od
			// 
			this.txt4od.Location = new System.Drawing.Point(72, 200);
			this.txt4od.Name = "txt4od";
			this.txt4od.Size = new System.Drawing.Size(48, 20);
			this.txt4od.TabIndex = 40;
			this.txt4od.Text = "";
			// 
			// txt5zn
			// 
			this.txt5zn.Location = new System.Drawing.Point(248, 224);
			this.txt5zn.Name = "txt5zn";
			this.txt5zn.Size = new System.Drawing.Size(80, 20);
			this.txt5zn.TabIndex = 52;
			this.txt5zn.Text = "";
			// 
			// txt5do
			// 
			this.txt5do.Location = new System.Drawing.Point(160, 224);
			this.txt5do.Name = "txt5do";
			this.txt5do.Size = new System.Drawing.Size(48, 20);
			this.txt5do.TabIndex = 51;
			this.txt5do.Text = "";
			// 
			// txt5od
			// 
			this.txt5od.Location = new System.Drawing.Point(72, 224);
			this.txt5od.Name = "txt5od";
			this.txt5od.Size = new System.Drawing.Size(48, 20);
			this.txt5od.TabIndex = 50;
			this.txt5od.Text = "";
			// 
			// frmPercenta
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 368);
			this.Controls.Add(this.txt5zn);
			this.Controls.Add(this.txt5do);
			this.Controls.Add(this.txt5od);
			this.Controls.Add(this.txt4zn);
			this.Controls.Add(this.txt4do);
			this.Controls.Add(this.txt4od);
			this.Controls.Add(this.txt3zn);
			this.Controls.Add(this.txt3do);
			this.Controls.Add(this.txt3od);
			this.Controls.Add(this.txt2zn);
			this.Controls.Add(this.txt2do);
			this.Controls.Add(this.txt2od);
			this.Controls.Add(this.txt1zn);
			this.Controls.Add(this.txt1do);
			this.Controls.Add(this.txt1od);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPercenta";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Prepočet výsledku (percent/priemeru) na známku";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public string getTabulkaString()
		{
			return this.m_tabulka.saveToString();
		}

		/// <summary>
		/// Any parse or lookup exception shows "???". A value that no row covers shows the empty
		/// string that uzavri returns.
		/// </summary>
		private void prepocitajPriklad()
		{
			try
			{
				double rval = MainTools.Tools.ParseDouble(this.testVysledok.Text);
				this.testZnamka.Text = this.m_tabulka.uzavri(rval);
			}
			catch
			{
				this.testZnamka.Text = "???";
			}
		}

		/// <summary>
		/// Each edit of a from, to or grade box rebuilds the whole table and, when it parses, links
		/// adjacent bounds. A grade box matches neither branch, so it only recomputes the sample.
		/// </summary>
		private void tabulka_TextChanged(object sender, System.EventArgs e)
		{
			if (m_changingTabulka)
				return;
			bool ok = SaveTabulka();
			if (ok)
			{
				for (int i = 0; i < txtXdo.Length; i++)
                    if (sender == txtXdo[i])
                    {
                        // Percent rows run from high to low, so a row's upper bound is the
                        // previous row's lower bound. Average rows run from low to high, so it
                        // becomes the next row's lower bound. Example: in percent mode, typing 85
                        // in txt2do sets txt1od to 85. That edit re-enters this handler and copies
                        // 85 back to txt2do, which is already unchanged, so the chain stops.
                        if ((radioPercenta.Checked) && (i > 0))
                            txtXod[i - 1].Text = txtXdo[i].Text;
                        if ((!radioPercenta.Checked) && (i < txtXdo.Length-1))
                            txtXod[i + 1].Text = txtXdo[i].Text;
                        break;
                    }
                    else
                        if (sender == txtXod[i])
                        {
                            if ((radioPercenta.Checked) && (i < txtXdo.Length - 1))
                                txtXdo[i + 1].Text = txtXod[i].Text;
                            if ((!radioPercenta.Checked) && (i > 0))
                                txtXdo[i - 1].Text = txtXod[i].Text;
                            break;
                        }
				this.prepocitajPriklad();

			}
		}

		private void testVysledok_TextChanged(object sender, System.EventArgs e)
		{
			prepocitajPriklad();
		}

		/// <summary>
		/// A failed SaveTabulka keeps the dialog open after the message.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool ok = this.SaveTabulka();
			if (ok)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
				MessageBox.Show(this, "Nekorektné údaje v tabuľke. Prosím zmeňte ich.", "evbeRa Agenda - Oznam");
		}

		/// <summary>
		/// The mode flag is stored first, then the rows are rebuilt from scratch. At the first row
		/// whose bounds fail to parse it returns false, leaving only the earlier rows in the table,
		/// and turns the calculator box pink. Grade text is taken as typed, even when empty.
		/// </summary>
		private bool SaveTabulka()
		{
			this.m_tabulka.percenta = this.radioPercenta.Checked;
			this.m_tabulka.odDoZnamka.Clear();
			for (int i = 0; i < this.txtXod.Length; i++)
			{
				try
				{
                    double vod = MainTools.Tools.ParseDouble(this.txtXod[i].Text);
                    double vdo = MainTools.Tools.ParseDouble(this.txtXdo[i].Text);
                    this.m_tabulka.odDoZnamka.Add(new agenda2.UzatvaraciaZnamka(vod, vdo, this.txtXzn[i].Text));
				}
				catch
				{
					this.testVysledok.BackColor = System.Drawing.Color.Pink;
					return false;
				}
			}
			this.testVysledok.BackColor = System.Drawing.Color.White;
			return true;
		}

		/// <summary>
		/// Both radio buttons share this handler, so it runs twice per switch. percenta is updated
		/// before the reset, so the second call finds them equal and the defaults are loaded once.
		/// </summary>
		private void radioPriemer_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.m_tabulka.percenta != this.radioPercenta.Checked)
			{
				this.m_tabulka.percenta = this.radioPercenta.Checked;
				this.btnStandard_Click(null, null);
			}
		}

		/// <summary>
		/// Loads the default rows for the selected mode under the LoadTabulka guard. The explicit
		/// recompute covers the case where the sample text is unchanged and raises no TextChanged.
		/// </summary>
		private void btnStandard_Click(object sender, System.EventArgs e)
		{
			this.m_tabulka.FillDefaultTabulka(this.radioPercenta.Checked);
			this.LoadTabulka();
			this.testVysledok.Text = this.m_tabulka.percenta ? (82.4).ToString() : (1.43).ToString();
			this.prepocitajPriklad();
		}
	}

	/// <summary>
	/// One row: the half-open range from fOd up to fDo, and the grade text it yields.
	/// </summary>
	public class UzatvaraciaZnamka
	{
		public double fOd;
		public double fDo;
		public string znamka;

		public UzatvaraciaZnamka(double p_od, double p_do, string znamka)
		{
			this.fOd = p_od;
			this.fDo = p_do;
			this.znamka = znamka;
		}

		/// <summary>
		/// Reads the "from;to;grade" form written by saveToString. Fewer than three parts throws an
		/// index exception, which InitFromString does not catch.
		/// </summary>
		public UzatvaraciaZnamka(string str)
		{
			string[] strs = str.Split(';');
            this.fOd = MainTools.Tools.ParseDouble(strs[0]);
            this.fDo = MainTools.Tools.ParseDouble(strs[1]);
			this.znamka = strs[2];
		}

		/// <summary>
		/// Example with the percent defaults: 84.5 falls in the first row [84.5, 100) and gives
		/// "1".
		/// </summary>
		public bool sedi(double vysledok)
		{
            if ((this.fOd <= vysledok) && (vysledok < this.fDo))
                return true;
            // Exactly 100 would fall outside every half-open range, so a row ending at 100 also
            // takes its upper bound; any other value equal to a row's upper bound is placed by the
            // table's second pass.
            if ((vysledok == this.fDo) && (this.fDo == 100))
                return true;
			return false;
		}

		public string saveToString()
		{
            return this.fOd.ToString() + ";" + this.fDo.ToString() + ";" + this.znamka;
		}
	}

	public class UzatvaraciaTabulka
	{
		/// <summary>
		/// True means the rows are point percentages, listed from best to worst; false means grade
		/// averages, listed from 1 upward.
		/// </summary>
		public bool percenta;
		public ArrayList odDoZnamka = new ArrayList();

		public UzatvaraciaTabulka()
		{
			FillDefaultTabulka(false);
		}

		public UzatvaraciaTabulka(String str)
		{
			InitFromString(str);
		}

		/// <summary>
		/// In both default tables each row's upper bound equals a neighbour's lower bound, so the
		/// ranges leave no gaps between 0 and 100 or between 1 and 5.
		/// </summary>
		public void FillDefaultTabulka(bool percenta)
		{
			this.odDoZnamka.Clear();
			if (percenta)
			{
				this.odDoZnamka.Add(new UzatvaraciaZnamka(84.5, 100, "1"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(68.5, 84.5, "2"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(49.5, 68.5, "3"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(33.5, 49.5, "4"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(0, 33.5, "5"));
			}
			else
			{
				this.odDoZnamka.Add(new UzatvaraciaZnamka(1.0, 1.5, "1"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(1.5, 2.5, "2"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(2.5, 3.5, "3"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(3.5, 4.5, "4"));
				this.odDoZnamka.Add(new UzatvaraciaZnamka(4.5, 5, "5"));
			}
		}

		/// <summary>
		/// The first piece selects the mode: only "p" means percent, anything else means average.
		/// Each remaining non-empty piece is parsed as one row, so a malformed row throws. A blank
		/// string does not change percenta.
		/// </summary>
		public void InitFromString(String str)
		{
			this.odDoZnamka.Clear();
			if (str.Trim() == "")
			{
				this.FillDefaultTabulka(false);
			}
			else
			{
				string[] strs = MainTools.Tools.Split(str, "{;}");
                this.percenta = (strs[0] == "p");
				for (int i = 1; i < strs.Length; i++)
				{
					if (strs[i] != "")
					{
						this.odDoZnamka.Add(new UzatvaraciaZnamka(strs[i]));
					}
				}
			}
		}

		/// <summary>
		/// Produces "p" or "z" followed by each row, with every piece ended by "{;}", which
		/// InitFromString reads back.
		/// </summary>
		public string saveToString()
		{
            string rval = (this.percenta ? "p" : "z") + "{;}";

			for (int i = 0; i < this.odDoZnamka.Count; i++)
			{
				UzatvaraciaZnamka uz = (UzatvaraciaZnamka)this.odDoZnamka[i];
                rval += uz.saveToString() + "{;}";
			}
			return rval;
		}

        /// <summary>
        /// A short summary: a mode tag, then each grade with its upper bound formatted by
        /// DoubleToStr to two places, separated by ';'.
        /// </summary>
        public override string ToString()
		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(this.percenta ? "%" : "zn");
            sb.Append(" ");
            for (int i = 0; i < this.odDoZnamka.Count; i++)
            {
                UzatvaraciaZnamka uz = (UzatvaraciaZnamka)this.odDoZnamka[i];
                if (i > 0)
                    sb.Append(';');
                sb.Append(uz.znamka);
                sb.Append('<');
                sb.Append(MainTools.Tools.DoubleToStr(uz.fDo, 2));
			}
            return sb.ToString();
		}

		/// <summary>
		/// The first pass follows list order, so on a shared bound the row that starts there wins.
		/// Example with the average defaults: 2.5 misses [1.5, 2.5) but fits [2.5, 3.5), giving
		/// "3". A value below every row or above every upper bound returns "".
		/// </summary>
		public String uzavri(double vysledok)
		{
			for (int i = 0; i < this.odDoZnamka.Count; i++)
			{
				UzatvaraciaZnamka uz = (UzatvaraciaZnamka)this.odDoZnamka[i];
                if (uz.sedi(vysledok))
                    return uz.znamka;
			}
			// A value at the top of a range that no later range continues, such as an average of
			// exactly 5, takes the row it closes.
			for (int i = 0; i < this.odDoZnamka.Count; i++)
			{
				UzatvaraciaZnamka uz = (UzatvaraciaZnamka)this.odDoZnamka[i];
				if (uz.fDo == vysledok)
					return uz.znamka;
			}
			return "";
		}
	}
}
