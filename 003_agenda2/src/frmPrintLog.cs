/*
 * Provides the edit dialog for one PrintLog row, binding its target table, record id, description,
 * date, sheet number and sending date to controls through the AgendaDialog base. A static
 * Hashtable, built lazily from every report XML in the report directories, maps each description
 * to the reports that carry it. comboPopis_TextChanged uses that table to fill
 * comboTlacovaZostava, and choosing an entry there writes p_zostava back to the row. The stored
 * p_ask_values text is parsed into Premenna entries. btnDetail_Click lets the user edit those
 * entries, and btnPrint_Click re-renders the report found through GetPrintReport for this single
 * record.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	public class frmPrintLog : AgendaDialog
	{
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ComboBox comboTabulka;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboID;
        private System.Windows.Forms.ComboBox comboPopis;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.ComponentModel.Container components = null;
        private Janus.Windows.CalendarCombo.CalendarCombo editDatum;
        private System.Windows.Forms.Label labelMeno;
        private System.Windows.Forms.Label labelPopis;
        private System.Windows.Forms.Label labelTabulka;
        private System.Windows.Forms.Label labelDatum;
        private System.Windows.Forms.Label labelCisloListu;
        private System.Windows.Forms.TextBox editCisloListu;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox comboTlacovaZostava;
        private System.Windows.Forms.Label labelDatumOdoslania;
        private Janus.Windows.CalendarCombo.CalendarCombo editDatumOdoslania;

		/// <summary>
		/// Maps a PrintLogPopis text to an ArrayList of the PrintReport objects that carry it. It
		/// is shared by every dialog instance, stays null until LoadPrintLogPopisy runs, and is
		/// loaded only while it is null.
		/// </summary>
		static private Hashtable PrintLogPopisy;
		/// <summary>
		/// Counts how many times the reprint hint in btnPrint_Click has been shown. It is static,
		/// so after three showings in the process the hint stops appearing in every dialog.
		/// </summary>
		static private int m_tlacAlertCounter = 0;

		public frmPrintLog(MainForm aForm)
		{
			InitializeComponent();
			m_Form = aForm;

			m_strTable = "PrintLog";
			m_bAllowsCopy = true;

			this.CancelButton = btnCancel;
			if (m_bEnterAccepts)
				this.AcceptButton = btnOK;

			ApplyAgendaDialogStyle();

			// SetBindings and ValidateControlsEx cast these items to CBTypStr and match them on
			// ID, so the list must hold CBTypStr objects.
			for (int i = 0; i < m_Form.m_DataDef.CBPrintLogTables.Length; i++)
				this.comboTabulka.Items.Add(m_Form.m_DataDef.CBPrintLogTables[i]);

			// This also builds the static description cache if it is missing.
			// comboPopis_TextChanged relies on that cache being present.
			FillPrintLogPopisyCombo(comboPopis, true);
			editDatum.Value = DateTime.Now.Date;
			editDatumOdoslania.Value = DateTime.Now.Date;

			// Each of these fields stays disabled when its matching MainForm flag is false.
			if (!MainForm.m_reg2009cached)
			{
				editCisloListu.Enabled = false;
			}

			if (!MainForm.m_reg2010cached)
			{
				comboTlacovaZostava.Enabled = false;
			}

			if (!MainForm.m_reg2013cached)
			{
				editDatumOdoslania.Enabled = false;
			}

			btnDetail.BackColor = FarbaDialogButton;
			btnPrint.BackColor = FarbaDialogButton;
		}

		public static void FillPrintLogPopisyCombo(System.Windows.Forms.ComboBox combo, bool ajCislaBiankoTlaciv)
		{
			if (PrintLogPopisy == null)
			{
				LoadPrintLogPopisy();
			}
			int popisyCount = PrintLogPopisy.Count;
			// Reserves 11 extra slots for the fixed names added below. This count must equal the
			// number of literal assignments, or the array overflows or is left with empty slots.
			if (ajCislaBiankoTlaciv) popisyCount += 11;
			string[] popisy = new string[popisyCount];
			int popColPopisovCount = 0;
			foreach (string key in PrintLogPopisy.Keys)
			{
				popisy[popColPopisovCount] = key;
				popColPopisovCount++;
			}
			if (ajCislaBiankoTlaciv)
			{
				popisy[popColPopisovCount++] = "Polročné vysvedčenie";
				popisy[popColPopisovCount++] = "Koncoročné vysvedčenie";
				popisy[popColPopisovCount++] = "Vysvedčenie o maturitnej skúške";
				popisy[popColPopisovCount++] = "Dodatok k vysvedčeniu o maturitnej skúške";
				popisy[popColPopisovCount++] = "Výučný list po maturitnej skúške";
				popisy[popColPopisovCount++] = "Vysvedčenie o záverečnej skúške";
				popisy[popColPopisovCount++] = "Dodatok k vysvedčeniu o záverečnej skúške";
				popisy[popColPopisovCount++] = "Výučný list po záverečnej skúške";
				popisy[popColPopisovCount++] = "Vysvedčenie o absolventskej skúške";
				popisy[popColPopisovCount++] = "Dodatok k vysvedčeniu o absolventskej skúške";
				popisy[popColPopisovCount++] = "Absolventský diplom";
			}
			// Sorts the list so the unordered Hashtable keys appear alphabetically. A report
			// description equal to one of the fixed names appears twice.
			Array.Sort(popisy);
			combo.BeginUpdate();
			combo.Items.Clear();
			foreach(string popis in popisy)
			{
				combo.Items.Add(popis);
			}
			combo.EndUpdate();
		}

		/// <summary>
		/// načíta a uchová údaje pre všetky tlačové zostavy, ktoré majú vyplnený názov pre archív tlačí
		/// </summary>
		static private void LoadPrintLogPopisy()
		{
			// Groups reports by description. For example, two XML files in different report
			// directories with the same PrintLogPopis end up as one key whose list holds both
			// reports.
			PrintLogPopisy = new Hashtable();
			frmChooseReport.ReportDir[] zostavy = frmChooseReport.GetZostavy(null);

			int count = zostavy.Length;
			for (int i = 0; i < count; i++)
			{
				string reportDir = zostavy[i].Dir;
				// Report directories that do not exist on disk are skipped silently.
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Tools.GetRepDir() + @"\" + reportDir);
				if (di.Exists)
				{
					System.IO.FileInfo[] files = di.GetFiles("*.xml");
					for (int j = 0; j < files.GetLength(0); j++)
					{
						PrintReport pr = PrintReport.LoadReport(files[j]);
						// Files that fail to load (null) or have an empty PrintLogPopis are left
						// out of the cache.
						if (pr != null && pr.PrintLogPopis != "")
						{
							ArrayList tlacivaVSkupine = null;
							if (!PrintLogPopisy.ContainsKey(pr.PrintLogPopis))
							{
								tlacivaVSkupine = new ArrayList();
								PrintLogPopisy.Add(pr.PrintLogPopis, tlacivaVSkupine);
							}
							else
							{
								tlacivaVSkupine = (ArrayList)PrintLogPopisy[pr.PrintLogPopis];
							}
							tlacivaVSkupine.Add(pr);
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets callers check whether the cache exists without triggering the disk scan.
		/// </summary>
		public static bool PrintLogPopisyLoaded
		{
			get
			{
				return PrintLogPopisy != null;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (linkPopis != null)
				{
					linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
				}
                DisposeCalendar(editDatum);
				btnDetail.Click -= new EventHandler(this.btnDetail_Click);
				btnPrint.Click -= new EventHandler(this.btnPrint_Click);
				comboPopis.TextChanged -= new EventHandler(this.comboPopis_TextChanged);
				comboTlacovaZostava.SelectedIndexChanged -= new EventHandler(this.comboTlacovaZostava_SelectedIndexChanged);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintLog));
            Janus.Windows.GridEX.GridEXLayout comboID_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.labelMeno = new System.Windows.Forms.Label();
            this.labelPopis = new System.Windows.Forms.Label();
            this.btnOKAndNew = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.comboTabulka = new System.Windows.Forms.ComboBox();
            this.labelTabulka = new System.Windows.Forms.Label();
            this.comboID = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.comboPopis = new System.Windows.Forms.ComboBox();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.editDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelDatum = new System.Windows.Forms.Label();
            this.labelCisloListu = new System.Windows.Forms.Label();
            this.editCisloListu = new System.Windows.Forms.TextBox();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.comboTlacovaZostava = new System.Windows.Forms.ComboBox();
            this.labelDatumOdoslania = new System.Windows.Forms.Label();
            this.editDatumOdoslania = new Janus.Windows.CalendarCombo.CalendarCombo();
            ((System.ComponentModel.ISupportInitialize)(this.comboID)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMeno
            // 
            this.labelMeno.Location = new System.Drawing.Point(19, 50);
            this.labelMeno.Name = "labelMeno";
            this.labelMeno.Size = new System.Drawing.Size(100, 16);
            this.labelMeno.TabIndex = 1;
            this.labelMeno.Text = "Meno:";
            // 
            // labelPopis
            // 
            this.labelPopis.Location = new System.Drawing.Point(19, 74);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(100, 16);
            this.labelPopis.TabIndex = 3;
            this.labelPopis.Text = "Popis:";
            // 
            // btnOKAndNew
            // 
            this.btnOKAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
            this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOKAndNew.Location = new System.Drawing.Point(13, 189);
            this.btnOKAndNew.Name = "btnOKAndNew";
            this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
            this.btnOKAndNew.TabIndex = 20;
            this.btnOKAndNew.Text = "Ok a &Nový";
            this.btnOKAndNew.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(472, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(576, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(125, 189);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 24);
            this.btnPrev.TabIndex = 22;
            this.btnPrev.Text = "&Predch.";
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(229, 189);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 24);
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "Ď&alší";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // comboTabulka
            // 
            this.comboTabulka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTabulka.Enabled = false;
            this.comboTabulka.Location = new System.Drawing.Point(128, 24);
            this.comboTabulka.Name = "comboTabulka";
            this.comboTabulka.Size = new System.Drawing.Size(208, 21);
            this.comboTabulka.TabIndex = 2;
            this.comboTabulka.SelectedIndexChanged += new System.EventHandler(this.comboTabulka_SelectedIndexChanged);
            // 
            // labelTabulka
            // 
            this.labelTabulka.Location = new System.Drawing.Point(19, 26);
            this.labelTabulka.Name = "labelTabulka";
            this.labelTabulka.Size = new System.Drawing.Size(100, 16);
            this.labelTabulka.TabIndex = 17;
            this.labelTabulka.Text = "Tabuľka:";
            // 
            // comboID
            // 
            comboID_DesignTimeLayout.LayoutString = resources.GetString("comboID_DesignTimeLayout.LayoutString");
            this.comboID.DesignTimeLayout = comboID_DesignTimeLayout;
            this.comboID.Location = new System.Drawing.Point(128, 48);
            this.comboID.Name = "comboID";
            this.comboID.SelectedIndex = -1;
            this.comboID.SelectedItem = null;
            this.comboID.Size = new System.Drawing.Size(208, 20);
            this.comboID.TabIndex = 4;
            // 
            // comboPopis
            // 
            this.comboPopis.Location = new System.Drawing.Point(128, 72);
            this.comboPopis.MaxDropDownItems = 20;
            this.comboPopis.Name = "comboPopis";
            this.comboPopis.Size = new System.Drawing.Size(208, 21);
            this.comboPopis.TabIndex = 6;
            this.comboPopis.Text = "Pochvala";
            this.comboPopis.TextChanged += new System.EventHandler(this.comboPopis_TextChanged);
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(560, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(104, 16);
            this.linkPopis.TabIndex = 30;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // editDatum
            // 
            this.editDatum.Location = new System.Drawing.Point(128, 96);
            this.editDatum.Name = "editDatum";
            this.editDatum.Size = new System.Drawing.Size(107, 20);
            this.editDatum.TabIndex = 8;
            this.editDatum.TodayButtonText = "Dnes";
            this.editDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // labelDatum
            // 
            this.labelDatum.Location = new System.Drawing.Point(19, 98);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new System.Drawing.Size(100, 16);
            this.labelDatum.TabIndex = 77;
            this.labelDatum.Text = "Dátum:";
            // 
            // labelCisloListu
            // 
            this.labelCisloListu.Location = new System.Drawing.Point(19, 122);
            this.labelCisloListu.Name = "labelCisloListu";
            this.labelCisloListu.Size = new System.Drawing.Size(100, 16);
            this.labelCisloListu.TabIndex = 78;
            this.labelCisloListu.Text = "Číslo listu:";
            // 
            // editCisloListu
            // 
            this.editCisloListu.Location = new System.Drawing.Point(128, 120);
            this.editCisloListu.Name = "editCisloListu";
            this.editCisloListu.Size = new System.Drawing.Size(108, 20);
            this.editCisloListu.TabIndex = 10;
            // 
            // btnDetail
            // 
            this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetail.Location = new System.Drawing.Point(576, 104);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(88, 23);
            this.btnDetail.TabIndex = 79;
            this.btnDetail.Text = "Detail hodnôt";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(472, 104);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 23);
            this.btnPrint.TabIndex = 80;
            this.btnPrint.Text = "Vytlačiť";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // comboTlacovaZostava
            // 
            this.comboTlacovaZostava.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboTlacovaZostava.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTlacovaZostava.DropDownWidth = 500;
            this.comboTlacovaZostava.Location = new System.Drawing.Point(352, 72);
            this.comboTlacovaZostava.Name = "comboTlacovaZostava";
            this.comboTlacovaZostava.Size = new System.Drawing.Size(312, 21);
            this.comboTlacovaZostava.TabIndex = 81;
            this.comboTlacovaZostava.SelectedIndexChanged += new System.EventHandler(this.comboTlacovaZostava_SelectedIndexChanged);
            // 
            // labelDatumOdoslania
            // 
            this.labelDatumOdoslania.Location = new System.Drawing.Point(19, 146);
            this.labelDatumOdoslania.Name = "labelDatumOdoslania";
            this.labelDatumOdoslania.Size = new System.Drawing.Size(100, 16);
            this.labelDatumOdoslania.TabIndex = 83;
            this.labelDatumOdoslania.Text = "Dátum odoslania:";
            // 
            // editDatumOdoslania
            // 
            this.editDatumOdoslania.IsNullDate = true;
            this.editDatumOdoslania.Location = new System.Drawing.Point(128, 144);
            this.editDatumOdoslania.Name = "editDatumOdoslania";
            this.editDatumOdoslania.Nullable = true;
            this.editDatumOdoslania.NullButtonText = "Nenastavený";
            this.editDatumOdoslania.ShowNullButton = true;
            this.editDatumOdoslania.Size = new System.Drawing.Size(107, 20);
            this.editDatumOdoslania.TabIndex = 11;
            this.editDatumOdoslania.TodayButtonText = "Dnes";
            // 
            // frmPrintLog
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(682, 227);
            this.Controls.Add(this.labelDatumOdoslania);
            this.Controls.Add(this.editDatumOdoslania);
            this.Controls.Add(this.comboTlacovaZostava);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.editCisloListu);
            this.Controls.Add(this.labelCisloListu);
            this.Controls.Add(this.labelDatum);
            this.Controls.Add(this.editDatum);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.comboPopis);
            this.Controls.Add(this.comboID);
            this.Controls.Add(this.labelTabulka);
            this.Controls.Add(this.comboTabulka);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOKAndNew);
            this.Controls.Add(this.labelPopis);
            this.Controls.Add(this.labelMeno);
            this.Name = "frmPrintLog";
            this.Text = "Archív tlačí";
            ((System.ComponentModel.ISupportInitialize)(this.comboID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override void SetBindings()
		{
			if (!m_bWasInit)
			{
                m_bWasInit = true;
			}

            BindCombo(comboID, "p_id");
			string tabName = m_DataRow["p_table"].ToString();
			// New rows always start on the Student table. If no item matches tabName, the previous
			// selection remains.
			if (m_bNew)
			{
                tabName = "Student";
            }
            for (int i = 0; i < comboTabulka.Items.Count; i++)
			{
				if (((CBTypStr)comboTabulka.Items[i]).ID == tabName)
					comboTabulka.SelectedIndex = i;
			}
			
			// When the bound p_popis differs from the current text, TextChanged rebuilds the
			// report list from p_zostava, so the row must already be set.
			comboPopis.DataBindings.Add("Text", m_DataRow, "p_popis");
			BindCalendar(editDatum, m_DataRow, "p_datum", this.m_strTable);
            BindCalendar(editDatumOdoslania, m_DataRow, "p_datum_odoslania", this.m_strTable);
			BindText(editCisloListu, "p_cislo_listu");
			// Reprinting is offered only when ask values were stored with the row.
			btnPrint.Visible = m_DataRow["p_ask_values"].ToString() != "";
		}

		public override void ClearBindings()
		{
			comboID.DataBindings.Clear();
			editDatum.DataBindings.Clear();
			editDatumOdoslania.DataBindings.Clear();
			comboPopis.DataBindings.Clear();
			editCisloListu.DataBindings.Clear();
		}

		public override bool ValidateControlsEx()
		{
			// A DBNull value means no person was picked from the list.
			if (comboID.Value == System.DBNull.Value)
			{
				evberaMessageBox.Show(this, "Na uloženie záznamu do archívu je potrebné zvoliť zo zoznamu meno.", "evbeRa Agenda - Oznam");
				return false;
			}

			// Copies the chosen table back into the row. The cast assumes comboTabulka has a
			// selection.
			string tabName = ((CBTypStr)comboTabulka.SelectedItem).ID;
			m_DataRow["p_table"] = tabName;
			return true;
		}

		/// <summary>
		/// Returns the column values carried over when copying a record. The key, person, table and
		/// sheet number are left out, so a copy keeps the description, dates, report and values but
		/// needs a new person.
		/// </summary>
		protected override Hashtable GetCopyHodnoty()
		{
			Hashtable vynechane = new Hashtable();
			foreach (System.Data.DataColumn dc in m_DataRow.Row.Table.Columns)
			{
				switch (dc.ColumnName)
				{
					case "PrintID":
					case "p_id":
					case "p_table":
					case "p_cislo_listu":
						break;
					default:
						vynechane[dc.ColumnName] = m_DataRow.Row[dc];
						break;
				}
			}
			return vynechane;
		}

		public override void SetIDs()
		{
			// A new record gets a fresh ID, the current year, the Student table and the current
			// time. SetBindings also forces Student for new rows.
			m_DataRow["PrintID"] = m_Form.m_DataManag.GetNewID();
            m_DataRow["YearID"] = m_Form.m_CurrentYear;
			m_DataRow["p_table"] = "Student";
			m_DataRow["p_datum"] = DateTime.Now;
		}

		/// <summary>
		/// Rebuilds comboID for the selected table. The list is filled by m_DataManag.FillCombo
		/// with the table name prefixed by "cb", for example "cbStudent".
		/// </summary>
		private void FillComboID()
		{
			string tabl = ((CBTypStr)comboTabulka.SelectedItem).ID;

			comboID.DropDownList.Columns.Clear();
			comboID.DropDownList.SortKeys.Clear();

			if (MainForm.m_reg2008cached)
			{
				if (tabl == "Student")
				{
					// For users without the ALL right, the Student list is limited through
					// comboID.Tag to classes in the current year they hold data rights for, for
					// example "TriedaID=12,15". With no such classes, the Tag becomes just
					// "TriedaID=". Users with the ALL right leave the Tag unchanged.
					if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
					{
						System.Text.StringBuilder triedyIDs = new System.Text.StringBuilder();
						foreach (MainDataSet.TriedaRow trr in m_Form.GetDataSet().Trieda)
						{
							if ((trr.YearID == m_Form.m_CurrentYear) && m_Form.m_UserRights.HasRightTriedaUdaje(trr.TriedaID))
							{
								if (triedyIDs.Length > 0)
									triedyIDs.Append(",");
								triedyIDs.Append(trr.TriedaID);
							}
						}
						comboID.Tag = "TriedaID=" + triedyIDs.ToString();
					}
				}
				else
				{
					comboID.Tag = null;
				}
			}
			m_Form.m_DataManag.FillCombo("", "cb" + tabl, comboID, true);
		}

		private void comboTabulka_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillComboID();
		}

		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1159);
		}

		static public bool JePrijatie(MainDataSet.PrintLogRow plr)
		{
			// A null row or null description is never an admission. Besides the listed names, any
			// description starting with "prijatie" in any letter case matches.
			if (plr == null || plr.Isp_popisNull()) return false;
			switch (plr.p_popis)
			{
				case "Prijatie do nultého ročníka ZŠ":
				case "Prijatie do prvého ročníka ZŠ":
				case "Prijatie do prvého ročníka ZUŠ":
				case "Prijatie do prvého ročníka ŠZ":
				case "Rozhodnutie o prijatí":
				case "Prijatie na adaptačný pobyt":
                case string p when p.ToLower().StartsWith("prijatie"):
					return true;
				default:
					return false;
			}
		}

		static public bool JePrestup(MainDataSet.PrintLogRow plr)
		{
			// Matches by case-insensitive prefix only. A null row or null description returns
			// false.
			if (plr == null || plr.Isp_popisNull()) return false;
			switch (plr.p_popis)
			{
				case string p when p.ToLower().StartsWith("súhlas s prestupom žiaka"):
					return true;
				default:
					return false;
			}
		}

		private System.Collections.Generic.Dictionary<string, Premenna> ParsePremenne()
		{
			string pAskValues = m_DataRow["p_ask_values"].ToString();
			// An empty p_ask_values string yields null rather than an empty dictionary, and
			// callers check for both.
			if (pAskValues == "") return null;
			return Premenna.ParsePremenne(pAskValues);
		}

		/// <summary>
		/// Names without a backslash are looked up under rozhodnutia and then opatrenia. If neither
		/// file exists, the rozhodnutia path is returned. For example, "x.xml" becomes
		/// "rozhodnutia\x.xml" when that file exists. Paths that already contain a folder pass
		/// through unchanged.
		/// </summary>
		private string ZostavaNormalizuj(string zostava)
		{
			if (zostava == "") return zostava;

			if (zostava.IndexOf(@"\") < 0)	//relativne bez adresara
			{
				string priecRozh = @"rozhodnutia\" + zostava;
				string priecOpatr = @"opatrenia\" + zostava;
				if (System.IO.File.Exists(Tools.GetRepDir() + @"\" + priecRozh))
				{
					return priecRozh;
				}
				if (System.IO.File.Exists(Tools.GetRepDir() + @"\" + priecOpatr))
				{
					return priecOpatr;
				}
				return priecRozh;
			}
			return zostava;
		}

		private PrintReport GetPrintReport(out System.IO.FileInfo fi)
		{
			string p_zostava = m_DataRow["p_zostava"].ToString();
			p_zostava = ZostavaNormalizuj(p_zostava);
			// The out parameter is assigned before any return, so callers get a FileInfo even when
			// the result is null.
			fi = new System.IO.FileInfo(Tools.GetRepDir() + @"\" + p_zostava);
			if (p_zostava == null || p_zostava == "") return null;

			if (!fi.Exists)
			{
				//ak subor neexistuje, skusit v podadresari zastarale
				string dirPath = Tools.GetRepDir() + @"\";
				// Splits off the folder part. For example, "rozhodnutia\x.xml" gives the folder
				// repdir\rozhodnutia\ and the file name x.xml.
				int downDirPos = p_zostava.LastIndexOfAny(new char[] { '/', '\\' });
				if (downDirPos > 0)
				{
					//zostava moze obsahovat cestu
					dirPath += p_zostava.Substring(0, downDirPos + 1);
					p_zostava = p_zostava.Substring(downDirPos + 1);
				}

				//max 5 adresarov (zastaraleX)
				for (int i = 1; i <= 5; i++)
				{
					string zastaraleDirPath = dirPath + "zastarale";
					if (i > 1) zastaraleDirPath += i.ToString();
					if (!System.IO.Directory.Exists(zastaraleDirPath))
						return null;
					frmChooseReport.PripravZastaraleDir(zastaraleDirPath);
					System.IO.FileInfo znovuFi = new System.IO.FileInfo(zastaraleDirPath + @"\" + p_zostava);
					if (znovuFi.Exists)
					{
						fi = znovuFi;
                        break;
                    }
				}
				if (!fi.Exists)
					return null;
			}
			PrintReport pr = PrintReport.LoadReport(fi);
			return pr;
		}

		private void btnDetail_Click(object sender, System.EventArgs e)
		{
			if (!m_Form.CheckRegistration2010(this)) return;

			System.Collections.Generic.Dictionary<string, Premenna> premenne = this.ParsePremenne();

			// nacitat vzorovu zostavu a porovnat s tym co v nej je
			System.IO.FileInfo reportFi = null;
			PrintReport report = this.GetPrintReport(out reportFi);
			System.Collections.Generic.Dictionary<string, Premenna> reportPremenne = null;
			if (report != null)
			{
				reportPremenne = Premenna.ParseReportPremenne(m_Form, report.Archive);
			}

			// Counts stored values by type. Only green and red entries count as real stored
			// detail.
			int zluta = 0;
			int zelena = 0;
			int cervena = 0;
			if (premenne != null && premenne.Count > 0)
			{
				foreach (Premenna p in premenne.Values)
				{
					switch (p.Type)
					{
						case PremennaType.Yellow:
							zluta++;
							break;
						case PremennaType.Green:
							zelena++;
							break;
						case PremennaType.Red:
							cervena++;
							break;
					}
				}
			}

            // When nothing green or red is stored but the report defines variables, the user is
            // offered to enter them. Any choice other than Yes leaves the dialog.
            if (zelena == 0 && cervena == 0 && reportPremenne != null && reportPremenne.Count != 0)
			{
				if (DialogResult.Yes != evberaMessageBox.Show(this, "Pre tento záznam nie sú uchované detailné údaje. Chcete ich teraz zadať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					return;
				}
				if (premenne == null)
				{
					premenne = new System.Collections.Generic.Dictionary<string, Premenna>();
				}
				foreach (Premenna reportPr in reportPremenne.Values)
				{
					if (!premenne.ContainsKey(reportPr.Key))
					{
						// Report variables missing from the stored set are added. "Číslo listu" is
						// prefilled from the row's sheet number, and other yellow entries are
						// cleared.
						premenne.Add(reportPr.Key, reportPr);
						if (reportPr.Key == "Číslo listu")
						{
							//ak je cislo listu ulozene v DataRow, tak predvyplnime vstupnu hodnotu z neho
							reportPr.Value = m_DataRow["p_cislo_listu"].ToString();
						}
						else if (reportPr.Type == PremennaType.Yellow)
						{
							reportPr.Value = "";
						}
					}
				}
			}

			if (premenne == null || premenne.Count == 0)
			{
				evberaMessageBox.Show(this, "Pre tento záznam nie sú uchované detailné údaje.", "evbeRa Agenda - Oznam");
				return;
			}

			// The same dictionary passed to the edit dialog is serialized after OK.
			using (var frmEAV = new frmEditAskValues(m_Form, premenne, null))
			{
				if (DialogResult.OK == frmEAV.ShowDialog(this))
				{
					string pAskValues = "";
					if (premenne.Count > 0)
					{
						pAskValues = Premenna.SavePremenneXML(premenne);
					}
					// The row is written only when the serialized text changed, and the print
					// button's visibility is refreshed to match.
					if (pAskValues != m_DataRow["p_ask_values"].ToString())
					{
						m_DataRow["p_ask_values"] = pAskValues;
						btnPrint.Visible = m_DataRow["p_ask_values"].ToString() != "";
					}
				}
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if (!m_Form.CheckRegistration2010(this)) return;

			if (m_tlacAlertCounter < 3)
			{
				evberaMessageBox.Show(this, "Táto funkcia slúži pre opätovnú tlač dávnejšie vytvoreného tlačového výstupu. Pre tlač nového dokumentu je výhodnejšie použiť funkciu tlačiť (Ctrl+P) a vybrať tlačovú zostavu.", "evbeRa Agenda - Oznam");
				m_tlacAlertCounter++;
			}

			System.Collections.Generic.Dictionary<string, Premenna> premenne = this.ParsePremenne();
			if (premenne == null || premenne.Count == 0)
			{
				evberaMessageBox.Show(this, "Pre tento záznam nie sú uchované údaje pre tlač.", "evbeRa Agenda - Oznam");
				return;
			}

			System.IO.FileInfo reportFi = null;
			PrintReport report = this.GetPrintReport(out reportFi);
			if (report == null)
			{
				evberaMessageBox.Show(this, "Nenašla sa tlačová zostava, ktorá bola použitá pri vytvorení tohto záznamu.", "evbeRa Agenda - Oznam");
				return;
			}

			//tabulka z PrintLog
			string tabulka = m_DataRow["p_table"].ToString();

			// Switches MainForm to the print data set. The finally block restores the main data
			// set even if preparing or showing the preview throws.
			m_Form.UsePrintDataSet();
			try
			{
				frmChooseReport.InitReportDataProp(m_Form, report);
				//nastavit prop data nech vypise len jeden zaznam
				m_Form.m_DataProp.m_SelectedIDs = new ArrayList();
				m_Form.m_DataProp.m_SelectedID = tabulka + "ID";
				m_Form.m_DataProp.m_SelectedIDs.Add(m_DataRow["p_id"]);
				m_Form.m_DataProp.m_SelectedTable = tabulka;
				m_Form.m_DataProp.m_PrintTriedaOnly = -1;
				m_Form.m_DataProp.m_bPrintAll = false;
				m_Form.m_DataProp.FillReportTable(report.BaseTable, true);

				frmPreview frmPrev = new frmPreview(m_Form, null, reportFi, report, true, premenne);
				frmPrev.LoadReport(false);
				frmPrev.SetEditMode(false);
				frmPrev.ShowDialog(this);
				frmPrev.Dispose();
				frmPrev = null;
			}
			finally
			{
				m_Form.UseMainDataSet();
			}
		}

		private void comboPopis_TextChanged(object sender, System.EventArgs e)
		{
			// The Hashtable indexer returns null for an unknown text, so fixed certificate names
			// and typed descriptions disable the report list.
			ArrayList tlacivaVSkupine = (ArrayList)PrintLogPopisy[comboPopis.Text];
			if (tlacivaVSkupine == null)
			{
				comboTlacovaZostava.Enabled = false;
				return;
			}

			string p_zostava = m_DataRow["p_zostava"].ToString();
			p_zostava = ZostavaNormalizuj(p_zostava);

			comboTlacovaZostava.Enabled = true;

			comboTlacovaZostava.BeginUpdate();
			comboTlacovaZostava.Items.Clear();
			int selectedIndex = -1;
			foreach (PrintReport pr in tlacivaVSkupine)
			{
				// Builds the relative path in the same folder\file form that ZostavaNormalizuj
				// produces, so the saved report can be found and preselected.
				string relPath = pr.Tab + "\\" + pr.CurrentFile;
				comboTlacovaZostava.Items.Add(new ComboItem(relPath, pr.Nazov + " - " + pr.Popis));
				if ((relPath) == p_zostava)
				{
					selectedIndex = comboTlacovaZostava.Items.Count - 1;
				}
			}
			// Stays -1 when no report matches, which clears the selection. A non-negative index
			// fires SelectedIndexChanged, which writes that path back to p_zostava.
			comboTlacovaZostava.SelectedIndex = selectedIndex;
			comboTlacovaZostava.EndUpdate();
		}

		private void comboTlacovaZostava_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = comboTlacovaZostava.SelectedIndex;
			// Only a real selection overwrites p_zostava, so clearing the list keeps the stored
			// report path.
			if (index >= 0)
			{
				m_DataRow["p_zostava"] = ((ComboItem)comboTlacovaZostava.Items[index]).mData;
			}
		}
	}
}
