/*
 * A modal dialog edits a student's text evaluations for two half-years: one overall text and four
 * per-subject texts. The constructor copies ten columns of the given row into texty, a 5×2 array
 * indexed by text and then half-year minus one. textBoxy pairs with texty in the same order. Only
 * one half-year is shown at a time, and switching radio buttons first stores the boxes for the
 * shown half-year and then loads the other. OK stores once more and writes all ten values back to
 * the row; only OK writes to the row.
 */
using System;
using System.Web;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmVysvedcenieHodnotenie.
	/// </summary>
	public class frmVysvedcenieHodnotenie : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;
		private System.Windows.Forms.TabControl tabPolroky;
		private System.Windows.Forms.TabPage tabCelkovo;
		private System.Windows.Forms.TextBox editHodnotenie;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioPolrok1;
		private System.Windows.Forms.RadioButton radioPolrok2;
		private System.Windows.Forms.TextBox editText1;
		private System.Windows.Forms.TabPage tabPredmet1;
		private System.Windows.Forms.TabPage tabPredmet2;
		private System.Windows.Forms.TabPage tabPredmet3;
		private System.Windows.Forms.TabPage tabPredmet4;
		private System.Data.DataRowView m_studentExtraRow;
		private System.Windows.Forms.TextBox editText2;
		private System.Windows.Forms.TextBox editText3;
		private System.Windows.Forms.TextBox editText4;

		/// <summary>
		/// Row 0 holds the overall evaluation and rows 1–4 the subjects; column 0 is the first
		/// half-year and column 1 the second.
		/// </summary>
		private string[][] texty;
		/// <summary>
		/// The order must match texty's rows and the tab order, since index i links them and
		/// btnText_OnClick picks a box by tab index.
		/// </summary>
		private TextBox[] textBoxy;
		private System.Windows.Forms.Button btnText1;
		private System.Windows.Forms.Button btnText2;
		private System.Windows.Forms.Button btnText3;
		/// <summary>
		/// This is the half-year currently loaded into the boxes, 1 or 2, and saveToTexts writes
		/// back into that column.
		/// </summary>
		private int m_showingPolrok;
		private System.Windows.Forms.Label labelUpozornenie;
		/// <summary>
		/// Only the value 2 selects the feminine phrases in btnText_OnClick; any other value gives
		/// the masculine forms.
		/// </summary>
		private int m_pohlavie;
		
		public frmVysvedcenieHodnotenie(MainForm aForm, DataRowView studentExtraRow, int pohlavie)
		{
			m_Form = aForm;
			m_studentExtraRow = studentExtraRow;
			m_pohlavie = pohlavie;

			InitializeComponent();
			texty = new string[][] { new string[] { m_studentExtraRow["p_vysvedcenie_hodnotenie1"].ToString(), m_studentExtraRow["p_vysvedcenie_hodnotenie2"].ToString() },
				new string[] { m_studentExtraRow["p_slovhod_text1_1"].ToString(), m_studentExtraRow["p_slovhod_text1_2"].ToString() },
				new string[] { m_studentExtraRow["p_slovhod_text2_1"].ToString(), m_studentExtraRow["p_slovhod_text2_2"].ToString() },
				new string[] { m_studentExtraRow["p_slovhod_text3_1"].ToString(), m_studentExtraRow["p_slovhod_text3_2"].ToString() },
				new string[] { m_studentExtraRow["p_slovhod_text4_1"].ToString(), m_studentExtraRow["p_slovhod_text4_2"].ToString() } };

			textBoxy = new TextBox[] { editHodnotenie, editText1, editText2, editText3, editText4 };

			int polrok = 1;
			// February through July select the second half-year, and August through January the
			// first; for example, March gives 2.
			if (DateTime.Now.Month > 1 && DateTime.Now.Month <= 7) polrok = 2;
			// This runs before the radios are checked, because checking one fires
			// radioPolrok_CheckedChanged, which saves the boxes using m_showingPolrok, so that
			// field must already be set.
			loadFromTexts(polrok);
			radioPolrok1.Checked = polrok == 1;
			radioPolrok2.Checked = polrok == 2;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVysvedcenieHodnotenie));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.editText1 = new System.Windows.Forms.TextBox();
			this.tabPolroky = new System.Windows.Forms.TabControl();
			this.tabCelkovo = new System.Windows.Forms.TabPage();
			this.editHodnotenie = new System.Windows.Forms.TextBox();
			this.tabPredmet1 = new System.Windows.Forms.TabPage();
			this.tabPredmet2 = new System.Windows.Forms.TabPage();
			this.editText2 = new System.Windows.Forms.TextBox();
			this.tabPredmet3 = new System.Windows.Forms.TabPage();
			this.editText3 = new System.Windows.Forms.TextBox();
			this.tabPredmet4 = new System.Windows.Forms.TabPage();
			this.editText4 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.radioPolrok1 = new System.Windows.Forms.RadioButton();
			this.radioPolrok2 = new System.Windows.Forms.RadioButton();
			this.btnText1 = new System.Windows.Forms.Button();
			this.btnText2 = new System.Windows.Forms.Button();
			this.btnText3 = new System.Windows.Forms.Button();
			this.labelUpozornenie = new System.Windows.Forms.Label();
			this.tabPolroky.SuspendLayout();
			this.tabCelkovo.SuspendLayout();
			this.tabPredmet1.SuspendLayout();
			this.tabPredmet2.SuspendLayout();
			this.tabPredmet3.SuspendLayout();
			this.tabPredmet4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(336, 296);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(432, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(24, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "Slovné hodnotenie (môže mať viac riadkov):";
			// 
			// editText1
			// 
			this.editText1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editText1.Location = new System.Drawing.Point(8, 8);
			this.editText1.Multiline = true;
			this.editText1.Name = "editText1";
			this.editText1.Size = new System.Drawing.Size(464, 128);
			this.editText1.TabIndex = 22;
			this.editText1.Text = "";
			// 
			// tabPolroky
			// 
			this.tabPolroky.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabPolroky.Controls.Add(this.tabCelkovo);
			this.tabPolroky.Controls.Add(this.tabPredmet1);
			this.tabPolroky.Controls.Add(this.tabPredmet2);
			this.tabPolroky.Controls.Add(this.tabPredmet3);
			this.tabPolroky.Controls.Add(this.tabPredmet4);
			this.tabPolroky.Location = new System.Drawing.Point(16, 120);
			this.tabPolroky.Name = "tabPolroky";
			this.tabPolroky.SelectedIndex = 0;
			this.tabPolroky.Size = new System.Drawing.Size(488, 168);
			this.tabPolroky.TabIndex = 23;
			// 
			// tabCelkovo
			// 
			this.tabCelkovo.Controls.Add(this.editHodnotenie);
			this.tabCelkovo.Location = new System.Drawing.Point(4, 22);
			this.tabCelkovo.Name = "tabCelkovo";
			this.tabCelkovo.Size = new System.Drawing.Size(480, 142);
			this.tabCelkovo.TabIndex = 0;
			this.tabCelkovo.Text = "Celkové";
			// 
			// editHodnotenie
			// 
			this.editHodnotenie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editHodnotenie.Location = new System.Drawing.Point(8, 8);
			this.editHodnotenie.Multiline = true;
			this.editHodnotenie.Name = "editHodnotenie";
			this.editHodnotenie.Size = new System.Drawing.Size(464, 128);
			this.editHodnotenie.TabIndex = 23;
			this.editHodnotenie.Text = "";
			// 
			// tabPredmet1
			// 
			this.tabPredmet1.Controls.Add(this.editText1);
			this.tabPredmet1.Location = new System.Drawing.Point(4, 22);
			this.tabPredmet1.Name = "tabPredmet1";
			this.tabPredmet1.Size = new System.Drawing.Size(480, 142);
			this.tabPredmet1.TabIndex = 1;
			this.tabPredmet1.Text = "Predmet č.1";
			// 
			// tabPredmet2
			// 
			this.tabPredmet2.Controls.Add(this.editText2);
			this.tabPredmet2.Location = new System.Drawing.Point(4, 22);
			this.tabPredmet2.Name = "tabPredmet2";
			this.tabPredmet2.Size = new System.Drawing.Size(480, 142);
			this.tabPredmet2.TabIndex = 2;
			this.tabPredmet2.Text = "Predmet č.2";
			// 
			// editText2
			// 
			this.editText2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editText2.Location = new System.Drawing.Point(8, 8);
			this.editText2.Multiline = true;
			this.editText2.Name = "editText2";
			this.editText2.Size = new System.Drawing.Size(464, 128);
			this.editText2.TabIndex = 23;
			this.editText2.Text = "";
			// 
			// tabPredmet3
			// 
			this.tabPredmet3.Controls.Add(this.editText3);
			this.tabPredmet3.Location = new System.Drawing.Point(4, 22);
			this.tabPredmet3.Name = "tabPredmet3";
			this.tabPredmet3.Size = new System.Drawing.Size(480, 142);
			this.tabPredmet3.TabIndex = 3;
			this.tabPredmet3.Text = "Predmet č.3";
			// 
			// editText3
			// 
			this.editText3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editText3.Location = new System.Drawing.Point(8, 8);
			this.editText3.Multiline = true;
			this.editText3.Name = "editText3";
			this.editText3.Size = new System.Drawing.Size(464, 128);
			this.editText3.TabIndex = 23;
			this.editText3.Text = "";
			// 
			// tabPredmet4
			// 
			this.tabPredmet4.Controls.Add(this.editText4);
			this.tabPredmet4.Location = new System.Drawing.Point(4, 22);
			this.tabPredmet4.Name = "tabPredmet4";
			this.tabPredmet4.Size = new System.Drawing.Size(480, 142);
			this.tabPredmet4.TabIndex = 4;
			this.tabPredmet4.Text = "Predmet č.4";
			// 
			// editText4
			// 
			this.editText4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editText4.Location = new System.Drawing.Point(8, 8);
			this.editText4.Multiline = true;
			this.editText4.Name = "editText4";
			this.editText4.Size = new System.Drawing.Size(464, 128);
			this.editText4.TabIndex = 23;
			this.editText4.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 24;
			this.label2.Text = "Polrok:";
			// 
			// radioPolrok1
			// 
			this.radioPolrok1.Location = new System.Drawing.Point(112, 8);
			this.radioPolrok1.Name = "radioPolrok1";
			this.radioPolrok1.Size = new System.Drawing.Size(72, 16);
			this.radioPolrok1.TabIndex = 25;
			this.radioPolrok1.Text = "1. polrok";
			this.radioPolrok1.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
			// 
			// radioPolrok2
			// 
			this.radioPolrok2.Location = new System.Drawing.Point(200, 8);
			this.radioPolrok2.Name = "radioPolrok2";
			this.radioPolrok2.Size = new System.Drawing.Size(72, 16);
			this.radioPolrok2.TabIndex = 26;
			this.radioPolrok2.Text = "2. polrok";
			this.radioPolrok2.CheckedChanged += new System.EventHandler(this.radioPolrok_CheckedChanged);
			// 
			// btnText1
			// 
			this.btnText1.Location = new System.Drawing.Point(400, 8);
			this.btnText1.Name = "btnText1";
			this.btnText1.Size = new System.Drawing.Size(32, 23);
			this.btnText1.TabIndex = 27;
			this.btnText1.Text = "&1";
			this.btnText1.Click += new System.EventHandler(this.btnText_OnClick);
			// 
			// btnText2
			// 
			this.btnText2.Location = new System.Drawing.Point(440, 8);
			this.btnText2.Name = "btnText2";
			this.btnText2.Size = new System.Drawing.Size(32, 23);
			this.btnText2.TabIndex = 28;
			this.btnText2.Text = "&2";
			this.btnText2.Click += new System.EventHandler(this.btnText_OnClick);
			// 
			// btnText3
			// 
			this.btnText3.Location = new System.Drawing.Point(480, 8);
			this.btnText3.Name = "btnText3";
			this.btnText3.Size = new System.Drawing.Size(32, 23);
			this.btnText3.TabIndex = 29;
			this.btnText3.Text = "&3";
			this.btnText3.Click += new System.EventHandler(this.btnText_OnClick);
			// 
			// labelUpozornenie
			// 
			this.labelUpozornenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelUpozornenie.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.labelUpozornenie.Location = new System.Drawing.Point(24, 40);
			this.labelUpozornenie.Name = "labelUpozornenie";
			this.labelUpozornenie.Size = new System.Drawing.Size(480, 48);
			this.labelUpozornenie.TabIndex = 30;
			this.labelUpozornenie.Text = "Upozornenie: Slovné hodnotenie podľa §55 zákona 245 z roku 2008 (napríklad \"dosia" +
                "hol veľmi dobré výsledky\") sa zadáva číslicami 1,2,3,4 priamo pri zadávaní znám" +
                "ok. V tomto okne sa zadávajú iba textové slovné hodnotenia napríklad: \"Pekne kreslí\".";
			// 
			// frmVysvedcenieHodnotenie
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(520, 326);
			this.Controls.Add(this.labelUpozornenie);
			this.Controls.Add(this.btnText3);
			this.Controls.Add(this.btnText2);
			this.Controls.Add(this.btnText1);
			this.Controls.Add(this.radioPolrok2);
			this.Controls.Add(this.radioPolrok1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tabPolroky);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "frmVysvedcenieHodnotenie";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Slovné hodnotenie na vysvedčení";
			this.tabPolroky.ResumeLayout(false);
			this.tabCelkovo.ResumeLayout(false);
			this.tabPredmet1.ResumeLayout(false);
			this.tabPredmet2.ResumeLayout(false);
			this.tabPredmet3.ResumeLayout(false);
			this.tabPredmet4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	#region Functions
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The visible boxes are saved first so edits to the shown half-year are not lost
			// before writing all ten columns.
			saveToTexts();
			m_studentExtraRow["p_vysvedcenie_hodnotenie1"] = texty[0][0];
			m_studentExtraRow["p_vysvedcenie_hodnotenie2"] = texty[0][1];
			m_studentExtraRow["p_slovhod_text1_1"] = texty[1][0];
			m_studentExtraRow["p_slovhod_text1_2"] = texty[1][1];
			m_studentExtraRow["p_slovhod_text2_1"] = texty[2][0];
			m_studentExtraRow["p_slovhod_text2_2"] = texty[2][1];
			m_studentExtraRow["p_slovhod_text3_1"] = texty[3][0];
			m_studentExtraRow["p_slovhod_text3_2"] = texty[3][1];
			m_studentExtraRow["p_slovhod_text4_1"] = texty[4][0];
			m_studentExtraRow["p_slovhod_text4_2"] = texty[4][1];
			DialogResult = DialogResult.OK;
			Close();
		}

		private void saveToTexts()
		{
			// m_showingPolrok is 1-based, so one is subtracted to index texty's column.
			int polrok = m_showingPolrok-1;
			for (int i = 0; i < texty.GetLength(0); i++)
			{
				texty[i][polrok] = textBoxy[i].Text;
			}
		}

		private void loadFromTexts(int polrok)
		{
			m_showingPolrok = polrok;
			polrok--;
			for (int i = 0; i < texty.GetLength(0); i++)
			{
				textBoxy[i].Text = texty[i][polrok];
			}
		}

		private void radioPolrok_CheckedChanged(object sender, System.EventArgs e)
		{
			// A switch raises CheckedChanged on both buttons; only the newly checked one proceeds,
			// so edits are saved once under the half-year being left.
			if (!((RadioButton)sender).Checked) return;

			saveToTexts();
			loadFromTexts(sender == radioPolrok1 ? 1 : 2);
		}

		private void btnText_OnClick(object sender, System.EventArgs e)
		{
			string replaceText = "";
			if (sender == btnText1)         replaceText = (m_pohlavie != 2) ? "pracoval výborne" : "pracovala výborne";
			else if (sender == btnText2)    replaceText = (m_pohlavie != 2) ? "pracoval usilovne" : "pracovala usilovne" ;
			else if (sender == btnText3)    replaceText = (m_pohlavie != 2) ? "pracoval bez záujmu": "pracovala bez záujmu";

			if (replaceText != "")
			{
				// The selected tab index picks the box because the tab order matches textBoxy.
				TextBox tBox = textBoxy[tabPolroky.SelectedIndex];
				// This replaces the selection, or inserts at the caret when nothing is selected;
				// for example, "abc" with the caret at 1 and no selection becomes "a" + phrase +
				// "bc".
				tBox.Text = (tBox.Text.Substring(0, tBox.SelectionStart ) + replaceText + 
					tBox.Text.Substring(tBox.SelectionStart + tBox.SelectionLength));
			}
		}
	#endregion Functions	

	}
}
