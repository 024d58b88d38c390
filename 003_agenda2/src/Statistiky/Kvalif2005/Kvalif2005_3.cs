/*
 * A WinForms user control with six column headings, ten Kvalif2005Predmet row editors stacked 24
 * pixels apart, a hidden note and a help link. The static m_Fields table pairs a numeric key
 * string with each editor's name. SetBindings and ClearBindings hand that table and this control
 * to KvalifTools, along with a DataRow supplied by the caller. ValidateControlsEx checks the rows
 * from top to bottom.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace agenda2.Statistiky.Kvalif2005
{
	/// <summary>
	/// Summary description for Kvalif2005_3.
	/// </summary>
	public class Kvalif2005_3 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Column headings for the row editors; the constructor passes them to
		/// KvalifTools.PrepareLabels along with the rest of Controls.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// editPredmet1 is the only row editor visible outside the class; the other nine are
		/// private.
		/// </summary>
		public agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet1;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet2;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet3;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet4;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet5;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet6;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet7;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet8;
		private System.Windows.Forms.Label label7;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.LinkLabel linkPopis;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet9;
		private agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet editPredmet10;

		private MainForm m_Form;
		
		public Kvalif2005_3(MainForm aForm)
		{
			m_Form = aForm;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This must come after InitializeComponent, because the Controls collection is empty
			// until the designer code adds the labels and editors.
			KvalifTools.PrepareLabels(Controls);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				AgendaDialog.DisposeControls(Controls);

				// Odregistracia handlera
				linkPopis.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);

				// InitializeComponent never assigns components, so it stays null here unless other
				// code sets it.
				if(components != null)
				{
					components.Dispose();
				}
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.editPredmet1 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet2 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet3 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet4 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet5 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet6 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet7 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet8 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.label7 = new System.Windows.Forms.Label();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.editPredmet9 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.editPredmet10 = new agenda2.Statistiky.Kvalif2005.Kvalif2005Predmet();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Predmet";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(96, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Počet hodín";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(176, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Vyuč. jazyk";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Povinnosť predmetu";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(360, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "Žiaci/Odbor";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(456, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "Odbornosť";
			// 
			// editPredmet1
			// 
			this.editPredmet1.Location = new System.Drawing.Point(8, 40);
			this.editPredmet1.Name = "editPredmet1";
			this.editPredmet1.Size = new System.Drawing.Size(528, 24);
			this.editPredmet1.TabIndex = 3;
			// 
			// editPredmet2
			// 
			this.editPredmet2.Location = new System.Drawing.Point(8, 64);
			this.editPredmet2.Name = "editPredmet2";
			this.editPredmet2.Size = new System.Drawing.Size(520, 24);
			this.editPredmet2.TabIndex = 5;
			// 
			// editPredmet3
			// 
			this.editPredmet3.Location = new System.Drawing.Point(8, 88);
			this.editPredmet3.Name = "editPredmet3";
			this.editPredmet3.Size = new System.Drawing.Size(520, 24);
			this.editPredmet3.TabIndex = 7;
			// 
			// editPredmet4
			// 
			this.editPredmet4.Location = new System.Drawing.Point(8, 112);
			this.editPredmet4.Name = "editPredmet4";
			this.editPredmet4.Size = new System.Drawing.Size(520, 24);
			this.editPredmet4.TabIndex = 9;
			// 
			// editPredmet5
			// 
			this.editPredmet5.Location = new System.Drawing.Point(8, 136);
			this.editPredmet5.Name = "editPredmet5";
			this.editPredmet5.Size = new System.Drawing.Size(520, 24);
			this.editPredmet5.TabIndex = 11;
			// 
			// editPredmet6
			// 
			this.editPredmet6.Location = new System.Drawing.Point(8, 160);
			this.editPredmet6.Name = "editPredmet6";
			this.editPredmet6.Size = new System.Drawing.Size(520, 24);
			this.editPredmet6.TabIndex = 13;
			// 
			// editPredmet7
			// 
			this.editPredmet7.Location = new System.Drawing.Point(8, 184);
			this.editPredmet7.Name = "editPredmet7";
			this.editPredmet7.Size = new System.Drawing.Size(560, 24);
			this.editPredmet7.TabIndex = 15;
			// 
			// editPredmet8
			// 
			this.editPredmet8.Location = new System.Drawing.Point(8, 208);
			this.editPredmet8.Name = "editPredmet8";
			this.editPredmet8.Size = new System.Drawing.Size(560, 24);
			this.editPredmet8.TabIndex = 17;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 296);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(528, 40);
			this.label7.TabIndex = 30;
			this.label7.Text = "Pozn. Tieto údaje nezadávajte pre pracovníkov materských škôl a učiteľov, ktorí ne" +
				"majú u Vás úväzok.";
			this.label7.Visible = false;
			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.linkPopis.Location = new System.Drawing.Point(16, 352);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(64, 16);
			this.linkPopis.TabIndex = 52;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// editPredmet9
			// 
			this.editPredmet9.Location = new System.Drawing.Point(8, 232);
			this.editPredmet9.Name = "editPredmet9";
			this.editPredmet9.Size = new System.Drawing.Size(560, 24);
			this.editPredmet9.TabIndex = 19;
			// 
			// editPredmet10
			// 
			this.editPredmet10.Location = new System.Drawing.Point(8, 256);
			this.editPredmet10.Name = "editPredmet10";
			this.editPredmet10.Size = new System.Drawing.Size(560, 24);
			this.editPredmet10.TabIndex = 21;
			// 
			// Kvalif2005_3
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.editPredmet10);
			this.Controls.Add(this.editPredmet9);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.editPredmet8);
			this.Controls.Add(this.editPredmet7);
			this.Controls.Add(this.editPredmet6);
			this.Controls.Add(this.editPredmet5);
			this.Controls.Add(this.editPredmet4);
			this.Controls.Add(this.editPredmet3);
			this.Controls.Add(this.editPredmet2);
			this.Controls.Add(this.editPredmet1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "Kvalif2005_3";
			this.Size = new System.Drawing.Size(600, 384);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Focus goes to the top row, the same row that ValidateControlsEx checks first.
		/// </summary>
		public void SetFocus()
		{
			// Zaciname na prvom stvorceku
			editPredmet1.SetFocus();
		}

		// 48	Predmet výchovy zabezpečený žiakmi materských škôl: 
		// 54	Spolu (1.-4.)
		// 60 Spolu (5.-9.)
		// 66 Spolu (1.-9.)
		// 72 Spolu (6., 8. ročník gymnázia)
		// 78 Spolu (1.-8. ročník gymnázia)
		// 84 Spolu (1.-9. ročník gymnázia)
		// 90 Spolu (1.-13. ročník konz., 5.-13., 8.,9., 12. a 13. ročník gymnázia)
		// 96  Ostatné predmety 1   --->predmet neuvedži
		// 102 Ostatné predmety 2   --->predmet neuvedži

		/// <summary>
		/// Nataba controly vsetky na aktualnu aktuality.
		/// </summary>
		public void SetBindings(System.Data.DataRow m_DataRow)
		{
			// m_Fields refers to the editors by name strings such as "editPredmet1", so these must
			// stay equal to the field names declared above.
			KvalifTools.SetBindings(this, m_Fields, m_DataRow);
		}

		public void ClearBindings()
		{
			KvalifTools.ClearBindings(this, m_Fields);
		}


		/// <summary>
		/// Overenie, ci udaje su korektne.
		/// </summary>
		public bool ValidateControlsEx(bool focus)
		{
			// The checks short-circuit in row order. For example, if row 3 fails, rows 4 to 10 are
			// never validated and false is returned, so focus can only go to the first failing
			// row.
			if (!editPredmet1.ValidateControlsEx(focus)) return false;
			if (!editPredmet2.ValidateControlsEx(focus)) return false;
			if (!editPredmet3.ValidateControlsEx(focus)) return false;
			if (!editPredmet4.ValidateControlsEx(focus)) return false;
			if (!editPredmet5.ValidateControlsEx(focus)) return false;
			if (!editPredmet6.ValidateControlsEx(focus)) return false;
			if (!editPredmet7.ValidateControlsEx(focus)) return false;
			if (!editPredmet8.ValidateControlsEx(focus)) return false;
			if (!editPredmet9.ValidateControlsEx(focus)) return false;
			if (!editPredmet10.ValidateControlsEx(focus)) return false;

			return true;
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The help page is chosen by the fixed id passed here.
			MainTools.Tools.UkazStrankuPomocNorreVo(1167);
		}

		#region Zoznam prvkov
		/// <summary>
		/// Static, so all instances share this table. The keys match the numbered list above
		/// SetBindings, and only the first entry passes true as its third argument.
		/// </summary>
		public static Field[] m_Fields = new Field[]{
		new Field("48", "editPredmet1", true, "", false, ""),
		new Field("54", "editPredmet2", false, "", false, ""),
		new Field("60", "editPredmet3", false, "", false, ""),
		new Field("66", "editPredmet4", false, "", false, ""),
		new Field("72", "editPredmet5", false, "", false, ""),
		new Field("78", "editPredmet6", false, "", false, ""),
		new Field("84", "editPredmet7", false, "", false, ""),
		new Field("90", "editPredmet8", false, "", false, ""),
		new Field("96", "editPredmet9", false, "", false, ""),
		new Field("102", "editPredmet10", false, "", false, "")
			};
		#endregion
	}
}
