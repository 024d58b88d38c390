/*
 * Lets the user check the status of a request by entering a protocol code, posting it with the
 * program version as form data to a web address, and showing the reply in a viewer window. The
 * code last entered is saved per year in a database setting and filled in the next time the form
 * opens. If the direct upload throws, or its reply lacks the expected markers, the same data is
 * sent through the browser helper instead. A hidden file button lets a saved reply be loaded and
 * checked by the same UkazStav test. ZistiStav is the entry point; it shows the form modally and
 * then disposes it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class frmKulturnePoukazyStav : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textKodProtokolu;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.LinkLabel linkFAQ;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private System.Windows.Forms.Button btnDisketa;
        private System.Windows.Forms.Label label4;
		/// <summary>
		/// Main form whose data manager stores the remembered code, and which owns the result and
		/// message windows once this dialog has closed.
		/// </summary>
		private MainForm m_Form;

		public frmKulturnePoukazyStav(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();

			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnDisketa.BackColor = AgendaDialog.FarbaDialogButton;

			// The setting key joins a fixed prefix with the year, so each year keeps its own
			// remembered code; a stored "?" leaves the box empty.
			string naposl = m_Form.m_DataManag.GetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok).Trim();
			if (naposl != "?")
			{
				textKodProtokolu.Text = naposl;
			}
		}

		protected override void Dispose( bool disposing )
		{
			// Handlers are removed only when disposing from code; the controls themselves are
			// released through base.Dispose.
			if( disposing )
			{
				linkFAQ.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFAQ_LinkClicked);
				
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
			this.textKodProtokolu = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.linkFAQ = new System.Windows.Forms.LinkLabel();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.btnDisketa = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textKodProtokolu
			// 
			this.textKodProtokolu.Location = new System.Drawing.Point(160, 128);
			this.textKodProtokolu.Name = "textKodProtokolu";
			this.textKodProtokolu.Size = new System.Drawing.Size(136, 20);
			this.textKodProtokolu.TabIndex = 0;
			this.textKodProtokolu.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 128);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "Kód protokolu:";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(128, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(192, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Zistiť stav žiadosti";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
				)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 344);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(384, 32);
			this.label2.TabIndex = 4;
			this.label2.Text = "1. Do políčka zadajte kód protokolu, ktorý ste dostali pri registrácii Vašej škol" +
				"y do systému kultúrnych poukazov.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 168);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(384, 48);
			this.label3.TabIndex = 5;
			this.label3.Text = "2. Následne stlačte tlačidlo \'Zistiť stav žiadosti\', a program kontaktuje server M" +
				"KSR. Dostanete informáciu o stave Vašej žiadosti.";
			// 
			// linkFAQ
			// 
			this.linkFAQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkFAQ.Location = new System.Drawing.Point(32, 344);
			this.linkFAQ.Name = "linkFAQ";
			this.linkFAQ.Size = new System.Drawing.Size(184, 23);
			this.linkFAQ.TabIndex = 7;
			this.linkFAQ.TabStop = true;
			this.linkFAQ.Text = "Najčastejšie otázky na internete";
			this.linkFAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFAQ_LinkClicked);
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPomoc.Location = new System.Drawing.Point(32, 320);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(64, 23);
			this.linkPomoc.TabIndex = 6;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.Visible = false;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// btnDisketa
			// 
			this.btnDisketa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDisketa.Location = new System.Drawing.Point(128, 264);
			this.btnDisketa.Name = "btnDisketa";
			this.btnDisketa.Size = new System.Drawing.Size(192, 23);
			this.btnDisketa.TabIndex = 8;
			this.btnDisketa.Text = "Z diskety...";
			this.btnDisketa.Visible = false;
			this.btnDisketa.Click += new System.EventHandler(this.btnDisketa_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label4.Location = new System.Drawing.Point(24, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(384, 32);
			this.label4.TabIndex = 9;
			this.label4.Text = "Zadajte číslo toho protokolu, ktorý ste OPEČIATKOVALI a POSIELALI zriadovateľovi:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmKulturnePoukazyStav
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(434, 376);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnDisketa);
			this.Controls.Add(this.linkFAQ);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textKodProtokolu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(440, 320);
			this.Name = "frmKulturnePoukazyStav";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vyžiadanie stavu žiadosti KP";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Builds the dialog for the given main form, blocks until it closes, then disposes it so
		/// its handlers and controls are released.
		/// </summary>
		public static void ZistiStav(MainForm m_Form)
		{
			frmKulturnePoukazyStav frm = new frmKulturnePoukazyStav(m_Form);
			frm.ShowDialog(m_Form);
			frm.Dispose();
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The normalized code is written back so the box shows exactly what is saved and sent,
			// e.g. " ab12c " becomes "AB12C".
			string kod = textKodProtokolu.Text.Trim().ToUpper();
			textKodProtokolu.Text = kod;

			if (kod == "")
			{
				talleNia.Show(this, "Nezadali ste žiaden kód protokolu",
					"Examplesoft Agenda - Oznam",MessageBoxIcon.Warning);
				return;
			}
			// Accepted lengths are 5 to 15 characters inclusive after trimming; "AB12C" passes and
			// "AB12" is refused.
			if (kod.Length < 5 || kod.Length > 15)
			{
				talleNia.Show(this, "Zadali ste nesprávny kód protokolu",
					"Examplesoft Agenda - Oznam",MessageBoxIcon.Warning);
				return;
			}

			// The code is saved before any network call, so it is filled in next time even when
			// sending fails.
			m_Form.m_DataManag.SetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok, kod);

			ArrayList postData;
			postData = new ArrayList();
			// Each entry holds a value, a field name, a type constant and null; the browser
			// fallback below reuses the same list.
			postData.Add(new Object[] {"welnoZo " + MainTools.Tools.GetVersionNum(), "verzia",MainTools.TELVOTORTools.STRING, null});
			postData.Add(new Object[] {kod, "kod",MainTools.TELVOTORTools.STRING, null});

			bool tryToUseExplorer = false;
			try
			{
				String ret =
					MainTools.TELVOTORTools.UploadData(agenda2.WebSluzby.Adresa(MainForm.m_povolitKulturnePoukazyDebugAdresy ? 
					"http://devserver.example/kp13/stav2013.php" : "https://www.kulturnepoukazy.sk/kp13/stav2013.php"), postData, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
				// The dialog closes before the reply is shown, so any later messages are owned by
				// the main form rather than this window.
				Close();
				if (! UkazStav(ret))
				{
					talleNia.Show(m_Form, "Informácie sa nepodarilo prijať. Stlačte OK, aby sa vyskúšal druhý spôsob kontaktovania www servera...",
						"Examplesoft Agenda - Oznam",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					tryToUseExplorer = true;
				}
			}
			catch (Exception exc)
			{
				// An exception from the upload skips the Close above, so on this path the fallback
				// below is what closes the dialog.
				MainTools.Tools.EvidujCrash(exc, "Zistovanie stavu kulturnych poukazov");
				talleNia.Show(m_Form, "Informácie sa nepodarilo odoslať. Stlačte OK, aby sa vyskúšal druhý spôsob odosielania...",
					"Examplesoft Agenda - Oznam",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				tryToUseExplorer = true;
			}

			if (tryToUseExplorer)
			{
				//prvy -> vyskusame internet explorer
				try
				{
					// The second attempt posts the same data through the browser helper; a failure
					// there is only logged, and the dialog closes either way.
					MainTools.Tools.PosliExplorerom(agenda2.WebSluzby.Adresa(MainForm.m_povolitKulturnePoukazyDebugAdresy ?
						"http://devserver.example/kp13/stav2013.php" : "https://www.kulturnepoukazy.sk/kp13/stav2013.php"), postData, true, false, System.Text.Encoding.UTF8, "Vyžiadanie stavu žiadosti KP");
				}
				catch (Exception exc)
				{
					MainTools.Tools.EvidujCrash(exc, "posielanie explorerom");
				}
				this.Close();
			}
		}

		private void linkFAQ_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(682);
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(680);
		}

		private void btnDisketa_Click(object sender, System.EventArgs e)
		{
			// Only a Yes answer continues; No and Cancel leave the dialog open and unchanged.
			DialogResult dr = talleNia.Show(this, "Informácie z diskety (zo súboru) načítavajte iba v prípade, že tento počítač nemá priamo pripojenie na internet.\r\n" + 
				"\r\nNa počítači s internetom otvorte Internet Explorer a choďte na stránku \"www.kulturnepoukazy.sk/chcem\"." + 
				"\r\n\r\nZobrazí sa stránka, z ktorej si budete môcť stiahnuť čísla KP pre Vašu školu na disketu a súbor z číslami preniesť na tento počítač." + 
				"\r\n\r\nMáte už disketu so súborom z hore uvedenej stránky?",
				"Examplesoft Agenda - Otázka",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question); 
			if (dr != DialogResult.Yes)
				return;

			OpenFileDialog odialog=new OpenFileDialog();
			DialogResult ret = odialog.ShowDialog(m_Form);
			if (ret != DialogResult.OK)
				return;

            System.IO.Stream fs = odialog.OpenFile();
            // read the file
            byte[] pBytes = new byte[fs.Length];
            // The file is read into one buffer sized from the stream length and decoded as UTF-8,
            // then checked the same way as a web reply.
            fs.Read(pBytes,0,(int)pBytes.Length);
            fs.Close();

            string ret2 = System.Text.Encoding.UTF8.GetString(pBytes);

			// On success the dialog closes; otherwise it stays open so another file or the online
			// query can be tried.
			if (UkazStav(ret2))
			{
                this.Close();
			}
			else
			{
				talleNia.Show(this, "Súbor, ktorý ste zvolili, neprišiel z internetovej stránky kultúrnych poukazov.", "Examplesoft Agenda - Chybové hlásenie",MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Returns false only when the text has neither the status comment marker nor the form
		/// auto-submit script. Otherwise it shows the text in a modal viewer with printing hidden
		/// and returns true.
		/// </summary>
		public bool UkazStav(String ret)
		{
			const String str = "<!-- STAV:";
			int pos = ret.IndexOf(str);

			if (pos == -1 && !ret.Contains("document.form1.submit();"))
				return false;

			// ukaz okno
			PrintTELVOTOR frmPrint = new PrintTELVOTOR(false);
			frmPrint.InitDataString(ret, System.Text.Encoding.UTF8, true);
			frmPrint.Text = "Zobrazenie stavu";
			frmPrint.btnPrint.Visible = false;
			frmPrint.ShowDialog(this.m_Form);
			frmPrint.Dispose();
			return true;
		}
	}
}
