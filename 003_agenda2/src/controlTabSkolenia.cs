/*
 * Provides a tab page for an AgendaDialog that edits fields of the dialog's current data row
 * (m_DataRow) and lists SkolenieUcitel rows of type 3 for that row's UcitelID. Field bindings are
 * made lazily: ShowTab calls SetBindings once, m_bindingsSet guards against rebinding, and
 * ClearBindings (also run from Dispose) resets the guard. The checkboxes are not bound;
 * SetBindings reads their integer flag columns and ValidateControlsEx writes them back. FillList
 * rebuilds the list and, when automatic mode is checked, writes the credit total and the latest
 * grant date into m_DataRow. Add, edit and delete either open a modal dialog or delete a row, then
 * refresh the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MainTools;

namespace agenda2
{
	public class controlTabSkolenia : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The owning dialog's main form; supplies the data manager, the dataset and the user
		/// rights used throughout.
		/// </summary>
		private MainForm			m_Form;
		private AgendaDialog		m_frmAgendaDialog;
		/// <summary>
		/// True once SetBindings has completed; ClearBindings sets it back to false so the next
		/// ShowTab binds again.
		/// </summary>
		private bool				m_bindingsSet;
		public  System.Windows.Forms.ListView listViewSkolenia;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.Button btnPridat;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Label labelKredit;
		public  System.Windows.Forms.TextBox editKreditSumar;
		private System.Windows.Forms.GroupBox groupBezuhonnost;
		private System.Windows.Forms.CheckBox checkBezuhonnost;
		public  Janus.Windows.CalendarCombo.CalendarCombo datumBezuhonnost;
		private System.Windows.Forms.Label labelBezuhonnost;
		private System.Windows.Forms.CheckBox checkZdravSposob;
		private System.Windows.Forms.GroupBox groupZdravSposob;
		private System.Windows.Forms.Label labelZdravSposob;
		public  Janus.Windows.CalendarCombo.CalendarCombo datumZdravSposob;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.GroupBox groupSkolenia;
		private System.Windows.Forms.Label labelZamestnanyDo;
		private System.Windows.Forms.Label labelZamestnanyOd;
		public  Janus.Windows.CalendarCombo.CalendarCombo comboZamestnanyDo;
		public  Janus.Windows.CalendarCombo.CalendarCombo comboZamestnanyOd;
		private System.Windows.Forms.GroupBox groupPracZmluva;
		private System.Windows.Forms.GroupBox groupVypoved;
		private System.Windows.Forms.Label labelPracZmluvaDatum;
		public  Janus.Windows.CalendarCombo.CalendarCombo comboPracZmluvaDatum;
		private System.Windows.Forms.Label labelPracZmluvaCislo;
		public  System.Windows.Forms.TextBox editPracZmluvaCislo;
		public  System.Windows.Forms.TextBox editVypovedCislo;
		private System.Windows.Forms.Label labelVypovedCislo;
		private System.Windows.Forms.Label labelVypovedDatum;
		public  Janus.Windows.CalendarCombo.CalendarCombo comboVypovedDatum;
		private System.Windows.Forms.CheckBox checkJazykovaSkuska;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelJazykovaSkuskaDatum;
		public  Janus.Windows.CalendarCombo.CalendarCombo datumJazykovaSkuska;
		public  Janus.Windows.CalendarCombo.CalendarCombo datumKreditPripl;
		private System.Windows.Forms.GroupBox groupSpecializacnyPriplatok;
		private System.Windows.Forms.Label labelSpecialPriplDatum;
		public  Janus.Windows.CalendarCombo.CalendarCombo datumSpecialPripl;
		private System.Windows.Forms.Label labelSpecialPriplVyska;
		private System.Windows.Forms.TextBox editSpecialPriplVyska;
		private System.Windows.Forms.TextBox editKreditPriplVyska;
		private System.Windows.Forms.CheckBox checkKreditAutomaticky;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelKreditPriplVyska;
		private System.Windows.Forms.TextBox editSpecialPripl2Vyska;
		private System.Windows.Forms.Label labelSpecialPripl2Vyska;
		public  Janus.Windows.CalendarCombo.CalendarCombo datumSpecialPripl2;
		private System.Windows.Forms.Label labelSpecialPripl2Datum;
		private System.Windows.Forms.Button btnSkoleniaPrehlad;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// m_Form is taken from the dialog, so the dialog must already have its m_Form set when
		/// this control is built.
		/// </summary>
		public controlTabSkolenia(AgendaDialog aAgendaDialog)
		{
			m_frmAgendaDialog = aAgendaDialog;
			m_Form = m_frmAgendaDialog.m_Form;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Only the dialog's direct children are searched; the first TabControl found sets the
			// size from its first page. If there is none, the designer size 720x400 stays.
			foreach(System.Windows.Forms.Control ctrl in aAgendaDialog.Controls)
			{
				if (ctrl is System.Windows.Forms.TabControl)
				{
					this.Size = ((System.Windows.Forms.TabControl)ctrl).TabPages[0].ClientSize;
					this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
					break;
				}
			}

			// Every date control starts at the current time instead of the designer value;
			// SetBindings later replaces these with the row's values.
			datumBezuhonnost.Value = System.DateTime.Now;
			datumZdravSposob.Value = System.DateTime.Now;
			datumJazykovaSkuska.Value = System.DateTime.Now;
			comboZamestnanyOd.Value = System.DateTime.Now;
			comboZamestnanyDo.Value = System.DateTime.Now;
			comboPracZmluvaDatum.Value = System.DateTime.Now;
			comboVypovedDatum.Value = System.DateTime.Now;
			datumKreditPripl.Value = System.DateTime.Now;
			datumSpecialPripl.Value = System.DateTime.Now;
			datumSpecialPripl2.Value = System.DateTime.Now;

			// The overview button is hidden when the user lacks basic read right on
			// REGISTER_UCITELOV.
			if (!m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV))
			{
				btnSkoleniaPrehlad.Visible = false;
			}
		}

		/// <summary>
		/// The handlers wired in InitializeComponent are removed, the calendars go through
		/// AgendaDialog.DisposeCalendar, and only then are the remaining bindings cleared.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				this.btnPridat.Click -= new System.EventHandler(this.btnPridat_Click);
				this.btnEdit.Click -= new System.EventHandler(this.btnEdit_Click);
				this.listViewSkolenia.DoubleClick -= new System.EventHandler(this.listViewSkolenia_DoubleClick);
				this.btnDel.Click -= new System.EventHandler(this.btnDel_Click);
				this.checkKreditAutomaticky.CheckedChanged -= new System.EventHandler(this.checkKreditAutomaticky_CheckedChanged);

				AgendaDialog.DisposeCalendar(datumBezuhonnost);
				AgendaDialog.DisposeCalendar(datumZdravSposob);
				AgendaDialog.DisposeCalendar(datumJazykovaSkuska);
				AgendaDialog.DisposeCalendar(comboZamestnanyOd);
				AgendaDialog.DisposeCalendar(comboZamestnanyDo);
				AgendaDialog.DisposeCalendar(comboPracZmluvaDatum);
				AgendaDialog.DisposeCalendar(comboVypovedDatum);
				AgendaDialog.DisposeCalendar(datumKreditPripl);
				AgendaDialog.DisposeCalendar(datumSpecialPripl);
				AgendaDialog.DisposeCalendar(datumSpecialPripl2);

				ClearBindings();
																
				if ( components != null ) 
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
			this.listViewSkolenia = new System.Windows.Forms.ListView();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.btnPridat = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.labelKredit = new System.Windows.Forms.Label();
			this.editKreditSumar = new System.Windows.Forms.TextBox();
			this.groupBezuhonnost = new System.Windows.Forms.GroupBox();
			this.labelBezuhonnost = new System.Windows.Forms.Label();
			this.datumBezuhonnost = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.checkBezuhonnost = new System.Windows.Forms.CheckBox();
			this.checkZdravSposob = new System.Windows.Forms.CheckBox();
			this.groupZdravSposob = new System.Windows.Forms.GroupBox();
			this.labelZdravSposob = new System.Windows.Forms.Label();
			this.datumZdravSposob = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.btnDel = new System.Windows.Forms.Button();
			this.groupSkolenia = new System.Windows.Forms.GroupBox();
			this.btnSkoleniaPrehlad = new System.Windows.Forms.Button();
			this.labelKreditPriplVyska = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkKreditAutomaticky = new System.Windows.Forms.CheckBox();
			this.editKreditPriplVyska = new System.Windows.Forms.TextBox();
			this.datumKreditPripl = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelZamestnanyDo = new System.Windows.Forms.Label();
			this.labelZamestnanyOd = new System.Windows.Forms.Label();
			this.comboZamestnanyDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.comboZamestnanyOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupPracZmluva = new System.Windows.Forms.GroupBox();
			this.editPracZmluvaCislo = new System.Windows.Forms.TextBox();
			this.labelPracZmluvaCislo = new System.Windows.Forms.Label();
			this.labelPracZmluvaDatum = new System.Windows.Forms.Label();
			this.comboPracZmluvaDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupVypoved = new System.Windows.Forms.GroupBox();
			this.editVypovedCislo = new System.Windows.Forms.TextBox();
			this.labelVypovedCislo = new System.Windows.Forms.Label();
			this.labelVypovedDatum = new System.Windows.Forms.Label();
			this.comboVypovedDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.checkJazykovaSkuska = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelJazykovaSkuskaDatum = new System.Windows.Forms.Label();
			this.datumJazykovaSkuska = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.groupSpecializacnyPriplatok = new System.Windows.Forms.GroupBox();
			this.editSpecialPripl2Vyska = new System.Windows.Forms.TextBox();
			this.labelSpecialPripl2Vyska = new System.Windows.Forms.Label();
			this.datumSpecialPripl2 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelSpecialPripl2Datum = new System.Windows.Forms.Label();
			this.editSpecialPriplVyska = new System.Windows.Forms.TextBox();
			this.labelSpecialPriplVyska = new System.Windows.Forms.Label();
			this.datumSpecialPripl = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.labelSpecialPriplDatum = new System.Windows.Forms.Label();
			this.groupBezuhonnost.SuspendLayout();
			this.groupZdravSposob.SuspendLayout();
			this.groupSkolenia.SuspendLayout();
			this.groupPracZmluva.SuspendLayout();
			this.groupVypoved.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupSpecializacnyPriplatok.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewSkolenia
			// 
			this.listViewSkolenia.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.listViewSkolenia.FullRowSelect = true;
			this.listViewSkolenia.Location = new System.Drawing.Point(16, 26);
			this.listViewSkolenia.MultiSelect = false;
			this.listViewSkolenia.Name = "listViewSkolenia";
			this.listViewSkolenia.Size = new System.Drawing.Size(656, 77);
			this.listViewSkolenia.TabIndex = 1;
			this.listViewSkolenia.UseCompatibleStateImageBehavior = false;
			this.listViewSkolenia.View = System.Windows.Forms.View.Details;
			this.listViewSkolenia.DoubleClick += new System.EventHandler(this.listViewSkolenia_DoubleClick);
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.linkPomoc.Location = new System.Drawing.Point(624, 8);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(56, 16);
			this.linkPomoc.TabIndex = 262;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// btnPridat
			// 
			this.btnPridat.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnPridat.Location = new System.Drawing.Point(16, 110);
			this.btnPridat.Name = "btnPridat";
			this.btnPridat.Size = new System.Drawing.Size(75, 23);
			this.btnPridat.TabIndex = 263;
			this.btnPridat.Text = "Pridať...";
			this.btnPridat.Click += new System.EventHandler(this.btnPridat_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnEdit.Location = new System.Drawing.Point(104, 110);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.TabIndex = 265;
			this.btnEdit.Text = "Editovať...";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// labelKredit
			// 
			this.labelKredit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelKredit.Location = new System.Drawing.Point(296, 110);
			this.labelKredit.Name = "labelKredit";
			this.labelKredit.Size = new System.Drawing.Size(56, 21);
			this.labelKredit.TabIndex = 266;
			this.labelKredit.Text = "Kredity:";
			this.labelKredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editKreditSumar
			// 
			this.editKreditSumar.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.editKreditSumar.Location = new System.Drawing.Point(304, 133);
			this.editKreditSumar.Name = "editKreditSumar";
			this.editKreditSumar.Size = new System.Drawing.Size(56, 20);
			this.editKreditSumar.TabIndex = 267;
			// 
			// groupBezuhonnost
			// 
			this.groupBezuhonnost.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBezuhonnost.Controls.Add(this.labelBezuhonnost);
			this.groupBezuhonnost.Controls.Add(this.datumBezuhonnost);
			this.groupBezuhonnost.Location = new System.Drawing.Point(16, 224);
			this.groupBezuhonnost.Name = "groupBezuhonnost";
			this.groupBezuhonnost.Size = new System.Drawing.Size(416, 40);
			this.groupBezuhonnost.TabIndex = 268;
			this.groupBezuhonnost.TabStop = false;
			// 
			// labelBezuhonnost
			// 
			this.labelBezuhonnost.Location = new System.Drawing.Point(8, 16);
			this.labelBezuhonnost.Name = "labelBezuhonnost";
			this.labelBezuhonnost.Size = new System.Drawing.Size(232, 16);
			this.labelBezuhonnost.TabIndex = 16;
			this.labelBezuhonnost.Text = "Dátum vystavenia dokladu o bezúhonnosti:";
			// 
			// datumBezuhonnost
			// 
			this.datumBezuhonnost.Location = new System.Drawing.Point(296, 13);
			this.datumBezuhonnost.Name = "datumBezuhonnost";
			this.datumBezuhonnost.Nullable = true;
			this.datumBezuhonnost.NullButtonText = "Žiaden";
			this.datumBezuhonnost.ShowNullButton = true;
			this.datumBezuhonnost.Size = new System.Drawing.Size(112, 20);
			this.datumBezuhonnost.TabIndex = 15;
			this.datumBezuhonnost.TodayButtonText = "Dnes";
			this.datumBezuhonnost.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// checkBezuhonnost
			// 
			this.checkBezuhonnost.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkBezuhonnost.Location = new System.Drawing.Point(32, 224);
			this.checkBezuhonnost.Name = "checkBezuhonnost";
			this.checkBezuhonnost.Size = new System.Drawing.Size(104, 15);
			this.checkBezuhonnost.TabIndex = 0;
			this.checkBezuhonnost.Text = "Bezúhonnosť";
			// 
			// checkZdravSposob
			// 
			this.checkZdravSposob.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkZdravSposob.Location = new System.Drawing.Point(32, 272);
			this.checkZdravSposob.Name = "checkZdravSposob";
			this.checkZdravSposob.Size = new System.Drawing.Size(144, 15);
			this.checkZdravSposob.TabIndex = 269;
			this.checkZdravSposob.Text = "Zdravotná spôsobilosť";
			// 
			// groupZdravSposob
			// 
			this.groupZdravSposob.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupZdravSposob.Controls.Add(this.labelZdravSposob);
			this.groupZdravSposob.Controls.Add(this.datumZdravSposob);
			this.groupZdravSposob.Location = new System.Drawing.Point(16, 272);
			this.groupZdravSposob.Name = "groupZdravSposob";
			this.groupZdravSposob.Size = new System.Drawing.Size(416, 40);
			this.groupZdravSposob.TabIndex = 270;
			this.groupZdravSposob.TabStop = false;
			// 
			// labelZdravSposob
			// 
			this.labelZdravSposob.Location = new System.Drawing.Point(8, 16);
			this.labelZdravSposob.Name = "labelZdravSposob";
			this.labelZdravSposob.Size = new System.Drawing.Size(280, 16);
			this.labelZdravSposob.TabIndex = 16;
			this.labelZdravSposob.Text = "Dátum vystavenia dokladu o zdravotnej spôsobilosti:";
			// 
			// datumZdravSposob
			// 
			this.datumZdravSposob.Location = new System.Drawing.Point(296, 13);
			this.datumZdravSposob.Name = "datumZdravSposob";
			this.datumZdravSposob.Nullable = true;
			this.datumZdravSposob.NullButtonText = "Žiaden";
			this.datumZdravSposob.ShowNullButton = true;
			this.datumZdravSposob.Size = new System.Drawing.Size(112, 20);
			this.datumZdravSposob.TabIndex = 15;
			this.datumZdravSposob.TodayButtonText = "Dnes";
			this.datumZdravSposob.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// btnDel
			// 
			this.btnDel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnDel.Location = new System.Drawing.Point(192, 110);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(75, 23);
			this.btnDel.TabIndex = 271;
			this.btnDel.Text = "Vymazať";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// groupSkolenia
			// 
			this.groupSkolenia.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupSkolenia.Controls.Add(this.btnSkoleniaPrehlad);
			this.groupSkolenia.Controls.Add(this.labelKreditPriplVyska);
			this.groupSkolenia.Controls.Add(this.label1);
			this.groupSkolenia.Controls.Add(this.checkKreditAutomaticky);
			this.groupSkolenia.Controls.Add(this.editKreditPriplVyska);
			this.groupSkolenia.Controls.Add(this.datumKreditPripl);
			this.groupSkolenia.Controls.Add(this.btnDel);
			this.groupSkolenia.Controls.Add(this.btnEdit);
			this.groupSkolenia.Controls.Add(this.editKreditSumar);
			this.groupSkolenia.Controls.Add(this.btnPridat);
			this.groupSkolenia.Controls.Add(this.linkPomoc);
			this.groupSkolenia.Controls.Add(this.labelKredit);
			this.groupSkolenia.Controls.Add(this.listViewSkolenia);
			this.groupSkolenia.Location = new System.Drawing.Point(16, 8);
			this.groupSkolenia.Name = "groupSkolenia";
			this.groupSkolenia.Size = new System.Drawing.Size(688, 165);
			this.groupSkolenia.TabIndex = 2;
			this.groupSkolenia.TabStop = false;
			this.groupSkolenia.Text = "Školenia, kontinuálne vzdelávanie, aktivity";
			// 
			// btnSkoleniaPrehlad
			// 
			this.btnSkoleniaPrehlad.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnSkoleniaPrehlad.Location = new System.Drawing.Point(410, 0);
			this.btnSkoleniaPrehlad.Name = "btnSkoleniaPrehlad";
			this.btnSkoleniaPrehlad.Size = new System.Drawing.Size(204, 23);
			this.btnSkoleniaPrehlad.TabIndex = 277;
			this.btnSkoleniaPrehlad.Text = "Prehľad pre všetkých učiteľov";
			this.btnSkoleniaPrehlad.Click += new System.EventHandler(this.btnSkoleniaPrehlad_Click);
			// 
			// labelKreditPriplVyska
			// 
			this.labelKreditPriplVyska.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelKreditPriplVyska.Location = new System.Drawing.Point(536, 110);
			this.labelKreditPriplVyska.Name = "labelKreditPriplVyska";
			this.labelKreditPriplVyska.Size = new System.Drawing.Size(104, 21);
			this.labelKreditPriplVyska.TabIndex = 276;
			this.labelKreditPriplVyska.Text = "Výška príplatku:";
			this.labelKreditPriplVyska.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.Location = new System.Drawing.Point(376, 110);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 21);
			this.label1.TabIndex = 275;
			this.label1.Text = "Dátum priznania príplatku:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkKreditAutomaticky
			// 
			this.checkKreditAutomaticky.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkKreditAutomaticky.Location = new System.Drawing.Point(16, 141);
			this.checkKreditAutomaticky.Name = "checkKreditAutomaticky";
			this.checkKreditAutomaticky.Size = new System.Drawing.Size(264, 16);
			this.checkKreditAutomaticky.TabIndex = 274;
			this.checkKreditAutomaticky.Text = "Automaticky vypočítať kredity a dátum priznania";
			this.checkKreditAutomaticky.CheckedChanged += new System.EventHandler(this.checkKreditAutomaticky_CheckedChanged);
			// 
			// editKreditPriplVyska
			// 
			this.editKreditPriplVyska.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.editKreditPriplVyska.Location = new System.Drawing.Point(544, 133);
			this.editKreditPriplVyska.Name = "editKreditPriplVyska";
			this.editKreditPriplVyska.Size = new System.Drawing.Size(56, 20);
			this.editKreditPriplVyska.TabIndex = 273;
			// 
			// datumKreditPripl
			// 
			this.datumKreditPripl.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.datumKreditPripl.Location = new System.Drawing.Point(384, 133);
			this.datumKreditPripl.Name = "datumKreditPripl";
			this.datumKreditPripl.Nullable = true;
			this.datumKreditPripl.NullButtonText = "Žiaden";
			this.datumKreditPripl.ShowNullButton = true;
			this.datumKreditPripl.Size = new System.Drawing.Size(120, 20);
			this.datumKreditPripl.TabIndex = 272;
			this.datumKreditPripl.TodayButtonText = "Dnes";
			this.datumKreditPripl.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// labelZamestnanyDo
			// 
			this.labelZamestnanyDo.Location = new System.Drawing.Point(16, 16);
			this.labelZamestnanyDo.Name = "labelZamestnanyDo";
			this.labelZamestnanyDo.Size = new System.Drawing.Size(100, 16);
			this.labelZamestnanyDo.TabIndex = 274;
			this.labelZamestnanyDo.Text = "Zamestnaný do:";
			// 
			// labelZamestnanyOd
			// 
			this.labelZamestnanyOd.Location = new System.Drawing.Point(16, 16);
			this.labelZamestnanyOd.Name = "labelZamestnanyOd";
			this.labelZamestnanyOd.Size = new System.Drawing.Size(100, 16);
			this.labelZamestnanyOd.TabIndex = 273;
			this.labelZamestnanyOd.Text = "Zamestnaný od:";
			// 
			// comboZamestnanyDo
			// 
			this.comboZamestnanyDo.Location = new System.Drawing.Point(128, 16);
			this.comboZamestnanyDo.Name = "comboZamestnanyDo";
			this.comboZamestnanyDo.Nullable = true;
			this.comboZamestnanyDo.NullButtonText = "Neurčito";
			this.comboZamestnanyDo.ShowNullButton = true;
			this.comboZamestnanyDo.Size = new System.Drawing.Size(120, 20);
			this.comboZamestnanyDo.TabIndex = 272;
			this.comboZamestnanyDo.TodayButtonText = "Dnes";
			this.comboZamestnanyDo.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// comboZamestnanyOd
			// 
			this.comboZamestnanyOd.Location = new System.Drawing.Point(128, 16);
			this.comboZamestnanyOd.Name = "comboZamestnanyOd";
			this.comboZamestnanyOd.Nullable = true;
			this.comboZamestnanyOd.NullButtonText = "Žiaden";
			this.comboZamestnanyOd.ShowNullButton = true;
			this.comboZamestnanyOd.Size = new System.Drawing.Size(120, 20);
			this.comboZamestnanyOd.TabIndex = 271;
			this.comboZamestnanyOd.TodayButtonText = "Dnes";
			this.comboZamestnanyOd.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// groupPracZmluva
			// 
			this.groupPracZmluva.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.groupPracZmluva.Controls.Add(this.editPracZmluvaCislo);
			this.groupPracZmluva.Controls.Add(this.labelPracZmluvaCislo);
			this.groupPracZmluva.Controls.Add(this.labelPracZmluvaDatum);
			this.groupPracZmluva.Controls.Add(this.comboPracZmluvaDatum);
			this.groupPracZmluva.Controls.Add(this.labelZamestnanyOd);
			this.groupPracZmluva.Controls.Add(this.comboZamestnanyOd);
			this.groupPracZmluva.Location = new System.Drawing.Point(448, 208);
			this.groupPracZmluva.Name = "groupPracZmluva";
			this.groupPracZmluva.Size = new System.Drawing.Size(256, 88);
			this.groupPracZmluva.TabIndex = 275;
			this.groupPracZmluva.TabStop = false;
			this.groupPracZmluva.Text = "Pracovná zmluva";
			// 
			// editPracZmluvaCislo
			// 
			this.editPracZmluvaCislo.Location = new System.Drawing.Point(128, 40);
			this.editPracZmluvaCislo.Name = "editPracZmluvaCislo";
			this.editPracZmluvaCislo.Size = new System.Drawing.Size(120, 20);
			this.editPracZmluvaCislo.TabIndex = 277;
			// 
			// labelPracZmluvaCislo
			// 
			this.labelPracZmluvaCislo.Location = new System.Drawing.Point(16, 40);
			this.labelPracZmluvaCislo.Name = "labelPracZmluvaCislo";
			this.labelPracZmluvaCislo.Size = new System.Drawing.Size(100, 16);
			this.labelPracZmluvaCislo.TabIndex = 276;
			this.labelPracZmluvaCislo.Text = "Číslo zmluvy:";
			// 
			// labelPracZmluvaDatum
			// 
			this.labelPracZmluvaDatum.Location = new System.Drawing.Point(16, 64);
			this.labelPracZmluvaDatum.Name = "labelPracZmluvaDatum";
			this.labelPracZmluvaDatum.Size = new System.Drawing.Size(112, 16);
			this.labelPracZmluvaDatum.TabIndex = 275;
			this.labelPracZmluvaDatum.Text = "Dátum vyhotovenia:";
			// 
			// comboPracZmluvaDatum
			// 
			this.comboPracZmluvaDatum.Location = new System.Drawing.Point(128, 64);
			this.comboPracZmluvaDatum.Name = "comboPracZmluvaDatum";
			this.comboPracZmluvaDatum.Nullable = true;
			this.comboPracZmluvaDatum.NullButtonText = "Žiaden";
			this.comboPracZmluvaDatum.ShowNullButton = true;
			this.comboPracZmluvaDatum.Size = new System.Drawing.Size(120, 20);
			this.comboPracZmluvaDatum.TabIndex = 274;
			this.comboPracZmluvaDatum.TodayButtonText = "Dnes";
			this.comboPracZmluvaDatum.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// groupVypoved
			// 
			this.groupVypoved.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.groupVypoved.Controls.Add(this.editVypovedCislo);
			this.groupVypoved.Controls.Add(this.labelVypovedCislo);
			this.groupVypoved.Controls.Add(this.labelVypovedDatum);
			this.groupVypoved.Controls.Add(this.comboVypovedDatum);
			this.groupVypoved.Controls.Add(this.labelZamestnanyDo);
			this.groupVypoved.Controls.Add(this.comboZamestnanyDo);
			this.groupVypoved.Location = new System.Drawing.Point(448, 304);
			this.groupVypoved.Name = "groupVypoved";
			this.groupVypoved.Size = new System.Drawing.Size(256, 88);
			this.groupVypoved.TabIndex = 276;
			this.groupVypoved.TabStop = false;
			this.groupVypoved.Text = "Skončenie pracovného pomeru";
			// 
			// editVypovedCislo
			// 
			this.editVypovedCislo.Location = new System.Drawing.Point(128, 40);
			this.editVypovedCislo.Name = "editVypovedCislo";
			this.editVypovedCislo.Size = new System.Drawing.Size(120, 20);
			this.editVypovedCislo.TabIndex = 281;
			// 
			// labelVypovedCislo
			// 
			this.labelVypovedCislo.Location = new System.Drawing.Point(16, 40);
			this.labelVypovedCislo.Name = "labelVypovedCislo";
			this.labelVypovedCislo.Size = new System.Drawing.Size(100, 16);
			this.labelVypovedCislo.TabIndex = 280;
			this.labelVypovedCislo.Text = "Číslo dokladu:";
			// 
			// labelVypovedDatum
			// 
			this.labelVypovedDatum.Location = new System.Drawing.Point(16, 64);
			this.labelVypovedDatum.Name = "labelVypovedDatum";
			this.labelVypovedDatum.Size = new System.Drawing.Size(112, 16);
			this.labelVypovedDatum.TabIndex = 279;
			this.labelVypovedDatum.Text = "Dátum vyhotovenia:";
			// 
			// comboVypovedDatum
			// 
			this.comboVypovedDatum.Location = new System.Drawing.Point(128, 64);
			this.comboVypovedDatum.Name = "comboVypovedDatum";
			this.comboVypovedDatum.Nullable = true;
			this.comboVypovedDatum.NullButtonText = "Žiaden";
			this.comboVypovedDatum.ShowNullButton = true;
			this.comboVypovedDatum.Size = new System.Drawing.Size(120, 20);
			this.comboVypovedDatum.TabIndex = 278;
			this.comboVypovedDatum.TodayButtonText = "Dnes";
			this.comboVypovedDatum.Value = new System.DateTime(2003, 6, 3, 0, 0, 0, 0);
			// 
			// checkJazykovaSkuska
			// 
			this.checkJazykovaSkuska.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkJazykovaSkuska.Location = new System.Drawing.Point(32, 176);
			this.checkJazykovaSkuska.Name = "checkJazykovaSkuska";
			this.checkJazykovaSkuska.Size = new System.Drawing.Size(144, 15);
			this.checkJazykovaSkuska.TabIndex = 277;
			this.checkJazykovaSkuska.Text = "Jazyková skúška";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.labelJazykovaSkuskaDatum);
			this.groupBox1.Controls.Add(this.datumJazykovaSkuska);
			this.groupBox1.Location = new System.Drawing.Point(16, 176);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 40);
			this.groupBox1.TabIndex = 278;
			this.groupBox1.TabStop = false;
			// 
			// labelJazykovaSkuskaDatum
			// 
			this.labelJazykovaSkuskaDatum.Location = new System.Drawing.Point(8, 16);
			this.labelJazykovaSkuskaDatum.Name = "labelJazykovaSkuskaDatum";
			this.labelJazykovaSkuskaDatum.Size = new System.Drawing.Size(232, 16);
			this.labelJazykovaSkuskaDatum.TabIndex = 16;
			this.labelJazykovaSkuskaDatum.Text = "Dátum abzenmetraia jazykovej skúšky:";
			// 
			// datumJazykovaSkuska
			// 
			this.datumJazykovaSkuska.Location = new System.Drawing.Point(296, 13);
			this.datumJazykovaSkuska.Name = "datumJazykovaSkuska";
			this.datumJazykovaSkuska.Nullable = true;
			this.datumJazykovaSkuska.NullButtonText = "Žiaden";
			this.datumJazykovaSkuska.ShowNullButton = true;
			this.datumJazykovaSkuska.Size = new System.Drawing.Size(112, 20);
			this.datumJazykovaSkuska.TabIndex = 15;
			this.datumJazykovaSkuska.TodayButtonText = "Dnes";
			this.datumJazykovaSkuska.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// groupSpecializacnyPriplatok
			// 
			this.groupSpecializacnyPriplatok.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupSpecializacnyPriplatok.Controls.Add(this.editSpecialPripl2Vyska);
			this.groupSpecializacnyPriplatok.Controls.Add(this.labelSpecialPripl2Vyska);
			this.groupSpecializacnyPriplatok.Controls.Add(this.datumSpecialPripl2);
			this.groupSpecializacnyPriplatok.Controls.Add(this.labelSpecialPripl2Datum);
			this.groupSpecializacnyPriplatok.Controls.Add(this.editSpecialPriplVyska);
			this.groupSpecializacnyPriplatok.Controls.Add(this.labelSpecialPriplVyska);
			this.groupSpecializacnyPriplatok.Controls.Add(this.datumSpecialPripl);
			this.groupSpecializacnyPriplatok.Controls.Add(this.labelSpecialPriplDatum);
			this.groupSpecializacnyPriplatok.Location = new System.Drawing.Point(16, 320);
			this.groupSpecializacnyPriplatok.Name = "groupSpecializacnyPriplatok";
			this.groupSpecializacnyPriplatok.Size = new System.Drawing.Size(416, 64);
			this.groupSpecializacnyPriplatok.TabIndex = 279;
			this.groupSpecializacnyPriplatok.TabStop = false;
			this.groupSpecializacnyPriplatok.Text = "Špecializačný príplatok";
			// 
			// editSpecialPripl2Vyska
			// 
			this.editSpecialPripl2Vyska.Location = new System.Drawing.Point(336, 38);
			this.editSpecialPripl2Vyska.Name = "editSpecialPripl2Vyska";
			this.editSpecialPripl2Vyska.Size = new System.Drawing.Size(72, 20);
			this.editSpecialPripl2Vyska.TabIndex = 24;
			// 
			// labelSpecialPripl2Vyska
			// 
			this.labelSpecialPripl2Vyska.Location = new System.Drawing.Point(272, 41);
			this.labelSpecialPripl2Vyska.Name = "labelSpecialPripl2Vyska";
			this.labelSpecialPripl2Vyska.Size = new System.Drawing.Size(56, 16);
			this.labelSpecialPripl2Vyska.TabIndex = 23;
			this.labelSpecialPripl2Vyska.Text = "Výška 2.:";
			// 
			// datumSpecialPripl2
			// 
			this.datumSpecialPripl2.Location = new System.Drawing.Point(144, 38);
			this.datumSpecialPripl2.Name = "datumSpecialPripl2";
			this.datumSpecialPripl2.Nullable = true;
			this.datumSpecialPripl2.NullButtonText = "Žiaden";
			this.datumSpecialPripl2.ShowNullButton = true;
			this.datumSpecialPripl2.Size = new System.Drawing.Size(112, 20);
			this.datumSpecialPripl2.TabIndex = 22;
			this.datumSpecialPripl2.TodayButtonText = "Dnes";
			this.datumSpecialPripl2.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelSpecialPripl2Datum
			// 
			this.labelSpecialPripl2Datum.Location = new System.Drawing.Point(8, 41);
			this.labelSpecialPripl2Datum.Name = "labelSpecialPripl2Datum";
			this.labelSpecialPripl2Datum.Size = new System.Drawing.Size(128, 16);
			this.labelSpecialPripl2Datum.TabIndex = 21;
			this.labelSpecialPripl2Datum.Text = "Dátum priznania 2.:";
			// 
			// editSpecialPriplVyska
			// 
			this.editSpecialPriplVyska.Location = new System.Drawing.Point(336, 13);
			this.editSpecialPriplVyska.Name = "editSpecialPriplVyska";
			this.editSpecialPriplVyska.Size = new System.Drawing.Size(72, 20);
			this.editSpecialPriplVyska.TabIndex = 20;
			// 
			// labelSpecialPriplVyska
			// 
			this.labelSpecialPriplVyska.Location = new System.Drawing.Point(272, 16);
			this.labelSpecialPriplVyska.Name = "labelSpecialPriplVyska";
			this.labelSpecialPriplVyska.Size = new System.Drawing.Size(56, 16);
			this.labelSpecialPriplVyska.TabIndex = 19;
			this.labelSpecialPriplVyska.Text = "Výška:";
			// 
			// datumSpecialPripl
			// 
			this.datumSpecialPripl.Location = new System.Drawing.Point(144, 13);
			this.datumSpecialPripl.Name = "datumSpecialPripl";
			this.datumSpecialPripl.Nullable = true;
			this.datumSpecialPripl.NullButtonText = "Žiaden";
			this.datumSpecialPripl.ShowNullButton = true;
			this.datumSpecialPripl.Size = new System.Drawing.Size(112, 20);
			this.datumSpecialPripl.TabIndex = 18;
			this.datumSpecialPripl.TodayButtonText = "Dnes";
			this.datumSpecialPripl.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
			// 
			// labelSpecialPriplDatum
			// 
			this.labelSpecialPriplDatum.Location = new System.Drawing.Point(8, 16);
			this.labelSpecialPriplDatum.Name = "labelSpecialPriplDatum";
			this.labelSpecialPriplDatum.Size = new System.Drawing.Size(128, 16);
			this.labelSpecialPriplDatum.TabIndex = 17;
			this.labelSpecialPriplDatum.Text = "Dátum priznania:";
			// 
			// controlTabSkolenia
			// 
			this.Controls.Add(this.groupSpecializacnyPriplatok);
			this.Controls.Add(this.checkJazykovaSkuska);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupVypoved);
			this.Controls.Add(this.groupSkolenia);
			this.Controls.Add(this.checkZdravSposob);
			this.Controls.Add(this.groupZdravSposob);
			this.Controls.Add(this.checkBezuhonnost);
			this.Controls.Add(this.groupBezuhonnost);
			this.Controls.Add(this.groupPracZmluva);
			this.Name = "controlTabSkolenia";
			this.Size = new System.Drawing.Size(720, 400);
			this.groupBezuhonnost.ResumeLayout(false);
			this.groupBezuhonnost.PerformLayout();
			this.groupZdravSposob.ResumeLayout(false);
			this.groupZdravSposob.PerformLayout();
			this.groupSkolenia.ResumeLayout(false);
			this.groupSkolenia.PerformLayout();
			this.groupPracZmluva.ResumeLayout(false);
			this.groupPracZmluva.PerformLayout();
			this.groupVypoved.ResumeLayout(false);
			this.groupVypoved.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupSpecializacnyPriplatok.ResumeLayout(false);
			this.groupSpecializacnyPriplatok.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion




		//**************//
		//  VARIA       //
		//**************//


		private void SetBindings()
		{
			// Repeated ShowTab calls must not add a second binding to the same controls.
			if (m_bindingsSet) return;

			// For these two flags a DBNull column counts as checked, and any nonzero integer also
			// counts as checked.
			checkBezuhonnost.Checked = (m_frmAgendaDialog.m_DataRow["p_bezuhonnost"] == System.DBNull.Value) || ((int)m_frmAgendaDialog.m_DataRow["p_bezuhonnost"] != 0);
			checkZdravSposob.Checked = (m_frmAgendaDialog.m_DataRow["p_zdrav_sposob"] == System.DBNull.Value) || ((int)m_frmAgendaDialog.m_DataRow["p_zdrav_sposob"] != 0);

			// Each date control is bound to its own column of m_DataRow through the dialog's
			// helper.
			m_frmAgendaDialog.BindCalendar(datumBezuhonnost, m_frmAgendaDialog.m_DataRow, "p_bezuhonnost_od", "Ucitel");
			m_frmAgendaDialog.BindCalendar(datumZdravSposob, m_frmAgendaDialog.m_DataRow, "p_zdrav_sposob_od", "Ucitel");

			// Unlike the two flags above, DBNull here counts as unchecked; only a nonzero integer
			// checks the box.
			checkJazykovaSkuska.Checked = (m_frmAgendaDialog.m_DataRow["p_jazyk_skuska"] != System.DBNull.Value) && ((int)m_frmAgendaDialog.m_DataRow["p_jazyk_skuska"] != 0);
			m_frmAgendaDialog.BindCalendar(datumJazykovaSkuska, m_frmAgendaDialog.m_DataRow, "p_jazyk_skuska_datum", "Ucitel");

			m_frmAgendaDialog.BindCalendar(comboZamestnanyOd, m_frmAgendaDialog.m_DataRow, "p_zamestnany_od", "Ucitel");
			m_frmAgendaDialog.BindCalendar(comboZamestnanyDo, m_frmAgendaDialog.m_DataRow, "p_zamestnany_do", "Ucitel");

			m_frmAgendaDialog.BindCalendar(comboPracZmluvaDatum, m_frmAgendaDialog.m_DataRow, "p_prac_zmluva_datum", "Ucitel");
			m_frmAgendaDialog.BindCalendar(comboVypovedDatum, m_frmAgendaDialog.m_DataRow, "p_vypoved_zmluva_datum", "Ucitel");
			m_frmAgendaDialog.BindText(editPracZmluvaCislo, m_frmAgendaDialog.m_DataRow, "p_prac_zmluva_cislo", "Ucitel");
			m_frmAgendaDialog.BindText(editVypovedCislo, m_frmAgendaDialog.m_DataRow, "p_vypoved_zmluva_cislo", "Ucitel");

			m_frmAgendaDialog.BindCalendar(datumKreditPripl, m_frmAgendaDialog.m_DataRow, "p_kredit_pripl_datum", "Ucitel");
			m_frmAgendaDialog.BindCalendar(datumSpecialPripl, m_frmAgendaDialog.m_DataRow, "p_special_pripl_datum", "Ucitel");
			m_frmAgendaDialog.BindCalendar(datumSpecialPripl2, m_frmAgendaDialog.m_DataRow, "p_special_pripl2_datum", "Ucitel");

			// The credit total and the three amount fields are bound as numbers rather than text.
			m_frmAgendaDialog.BindNumber(editKreditSumar, m_frmAgendaDialog.m_DataRow, "p_kredit", "Ucitel");
			m_frmAgendaDialog.BindNumber(editKreditPriplVyska, m_frmAgendaDialog.m_DataRow, "p_kredit_pripl_vyska", "Ucitel");
			m_frmAgendaDialog.BindNumber(editSpecialPriplVyska, m_frmAgendaDialog.m_DataRow, "p_special_pripl_vyska", "Ucitel");
			m_frmAgendaDialog.BindNumber(editSpecialPripl2Vyska, m_frmAgendaDialog.m_DataRow, "p_special_pripl2_vyska", "Ucitel");			

			// Only the string "1" checks the box; DBNull, 0 or any other value leaves it
			// unchecked.
			checkKreditAutomaticky.Checked = m_frmAgendaDialog.m_DataRow["p_kredit_automaticky"].ToString() == "1";
			// CheckedChanged fires only when Checked actually changes, so the handler is called
			// directly to make sure the enabled state and the recomputed list always match the
			// loaded value.
			checkKreditAutomaticky_CheckedChanged(null, null);
			FillList();

            // The flag is set last, so if anything above throws, the next ShowTab tries the whole
            // binding again.
            m_bindingsSet = true;
		}


		/// <summary>
		/// Only the data-bound controls are cleared; the checkboxes have no bindings and keep their
		/// state.
		/// </summary>
		public void ClearBindings()
		{
			datumBezuhonnost.DataBindings.Clear();
			datumZdravSposob.DataBindings.Clear();
			datumJazykovaSkuska.DataBindings.Clear();
			datumKreditPripl.DataBindings.Clear();
			datumSpecialPripl.DataBindings.Clear();
			datumSpecialPripl2.DataBindings.Clear();

			comboZamestnanyDo.DataBindings.Clear();
			comboZamestnanyOd.DataBindings.Clear();
			comboPracZmluvaDatum.DataBindings.Clear();
			comboVypovedDatum.DataBindings.Clear();
			editPracZmluvaCislo.DataBindings.Clear();
			editVypovedCislo.DataBindings.Clear();

			editKreditSumar.DataBindings.Clear();
			editKreditPriplVyska.DataBindings.Clear();
			editSpecialPriplVyska.DataBindings.Clear();
			editSpecialPripl2Vyska.DataBindings.Clear();

			m_bindingsSet = false;
		}


		/// <summary>
		/// Copies the checkbox states into the integer flag columns and always returns true.
		/// </summary>
		public bool ValidateControlsEx()
		{
			// Unchecked always stores 0. Checked changes only a stored 0 into 1, so a DBNull or an
			// existing nonzero value is left as it is; SetBindings reads DBNull back as checked.
			if (!checkBezuhonnost.Checked)
				m_frmAgendaDialog.m_DataRow["p_bezuhonnost"] = 0;
			else if ((m_frmAgendaDialog.m_DataRow["p_bezuhonnost"] != DBNull.Value) && ((int)m_frmAgendaDialog.m_DataRow["p_bezuhonnost"] == 0))
				m_frmAgendaDialog.m_DataRow["p_bezuhonnost"] = 1;

			if (!checkZdravSposob.Checked)
				m_frmAgendaDialog.m_DataRow["p_zdrav_sposob"] = 0;
			else if ((m_frmAgendaDialog.m_DataRow["p_zdrav_sposob"] != DBNull.Value) && ((int)m_frmAgendaDialog.m_DataRow["p_zdrav_sposob"] == 0))
				m_frmAgendaDialog.m_DataRow["p_zdrav_sposob"] = 1;

			// The reverse pattern: checked always stores 1, and unchecked turns only a positive
			// value into 0, so DBNull stays DBNull, which SetBindings reads back as unchecked.
			if (!checkJazykovaSkuska.Checked)
			{
				if ((m_frmAgendaDialog.m_DataRow["p_jazyk_skuska"] != DBNull.Value) && ((int)m_frmAgendaDialog.m_DataRow["p_jazyk_skuska"] > 0))
					m_frmAgendaDialog.m_DataRow["p_jazyk_skuska"] = 0;
			}
			else
				m_frmAgendaDialog.m_DataRow["p_jazyk_skuska"] = 1;

			// Checked always stores 1; unchecked resets only a positive value, so DBNull is kept.
			if (checkKreditAutomaticky.Checked)
				m_frmAgendaDialog.m_DataRow["p_kredit_automaticky"] = 1;
			else if ((m_frmAgendaDialog.m_DataRow["p_kredit_automaticky"] != DBNull.Value) && ((int)m_frmAgendaDialog.m_DataRow["p_kredit_automaticky"] > 0))
					m_frmAgendaDialog.m_DataRow["p_kredit_automaticky"] = 0;

			return true;
		}


		public void ShowTab()
		{
			// Binding is postponed until the tab is first shown.
			if (!m_bindingsSet)
				SetBindings();
		}


		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1351);
		}

		/// <summary>
		/// Reloads both tables through the data manager before reading them, so edits made in other
		/// dialogs show up.
		/// </summary>
		private void FillList()
		{
			m_Form.m_DataManag.FillSimple("Skolenie");
			m_Form.m_DataManag.FillSimple("SkolenieUcitel");

			MainDataSet.SkolenieUcitelDataTable sur_tab = m_Form.GetDataSet().SkolenieUcitel;

			MainDataSet.SkolenieUcitelRow[] rows;
			// The filter selects only this row's UcitelID with p_typ_vzdelania 3, ordered by
			// p_zaciatok and then SkolenieUcitelID.
			rows = (MainDataSet.SkolenieUcitelRow[])sur_tab.Select("UcitelID=" + m_frmAgendaDialog.m_DataRow["UcitelID"].ToString()
				+ " and p_typ_vzdelania=" + 3,
				"p_zaciatok,SkolenieUcitelID");

			// DateTime.MinValue marks that no grant date has been found yet.
			double kredits = 0;
			DateTime maxDatum = DateTime.MinValue;

			// The columns are cleared and recreated on every refill, so repeated calls do not
			// duplicate them.
			listViewSkolenia.BeginUpdate();
			listViewSkolenia.Items.Clear();
			listViewSkolenia.Columns.Clear();
				
			listViewSkolenia.Columns.Add("Názov",                150,	System.Windows.Forms.HorizontalAlignment.Left);
			listViewSkolenia.Columns.Add("Kredity",              80,	System.Windows.Forms.HorizontalAlignment.Right);
			listViewSkolenia.Columns.Add("Uznané kredity",       80,	System.Windows.Forms.HorizontalAlignment.Right);
			listViewSkolenia.Columns.Add("Začiatok",             80,	System.Windows.Forms.HorizontalAlignment.Left);
			listViewSkolenia.Columns.Add("Koniec",               80,	System.Windows.Forms.HorizontalAlignment.Left);
			listViewSkolenia.Columns.Add("Priznanie príplatku",  80,	System.Windows.Forms.HorizontalAlignment.Left);
			listViewSkolenia.Columns.Add("Typ vzdelávania",      120,	System.Windows.Forms.HorizontalAlignment.Left);

			foreach(MainDataSet.SkolenieUcitelRow rr in rows)
			{
				MainDataSet.SkolenieRow r = m_Form.GetDataSet().Skolenie.FindBySkolenieID(rr.SkolenieID);
				// A link whose course row is missing is shown as "???" with no Tag and no
				// subitems; it adds nothing to the total, and edit or delete on it does nothing
				// useful.
				if (r == null)
				{
					listViewSkolenia.Items.Add("???");
					continue;
				}

				System.Windows.Forms.ListViewItem	lvi = listViewSkolenia.Items.Add(r["p_nazov"].ToString());
				lvi.Tag = rr.SkolenieUcitelID;

				// When the link row has no credit of its own, the course's value is shown and
				// counted, or 0 if that is null too. Otherwise the link's value is counted, and if
				// it differs from the course's value both are shown joined by a slash; for
				// example, 2 and 3 show as "2/3", each formatted with two decimals, and 2 is
				// counted.
				double kredit_vypocitany = 0;
				string s = "";
				if (rr.Isp_kreditNull())
				{
					s = r["p_kredit"].ToString();
					if (!r.Isp_kreditNull())
						kredit_vypocitany = r.p_kredit;
				}
				else
				{
					kredit_vypocitany = rr.p_kredit;
					s = Tools.DoubleToStr(rr.p_kredit, 2);
					if (!r.Isp_kreditNull() && (rr.p_kredit != r.p_kredit))
						s = s + "/" + Tools.DoubleToStr(r.p_kredit, 2);
				}
				// This override applies only when both fields are set: p_uznanie 2 counts 0
				// credits, p_uznanie 1 counts p_uznanie_kredit, and any other value keeps the
				// amount chosen above.
				if (!rr.Isp_uznanie_kreditNull() && !rr.Isp_uznanieNull())
				{
					if (rr.p_uznanie == 2)
						kredit_vypocitany = 0;
					else if (rr.p_uznanie == 1)
						kredit_vypocitany = rr.p_uznanie_kredit;	
				}

				// Only rows valid today add to the total and to the latest grant date; rows that
				// are not valid are still listed.
				if (DataManag.SkoleniePlatneDna(rr, DateTime.Now))
				{
					kredits += kredit_vypocitany;
					if (!rr.Isp_priznanieNull())
					{
						// This keeps the latest p_priznanie among the rows that are valid today.
						if ((maxDatum == DateTime.MinValue) || (maxDatum.CompareTo(rr.p_priznanie) < 0))
							maxDatum = rr.p_priznanie;
					}
				}

				lvi.SubItems.Add(s);
				lvi.SubItems.Add(rr.Isp_uznanie_kreditNull() ? "" : Tools.DoubleToStr(rr.p_uznanie_kredit, 2));
				lvi.SubItems.Add(rr.Isp_zaciatokNull() ? "" : DataProp.GetDatumPropertyValue(rr.p_zaciatok, "datum"));
				lvi.SubItems.Add(rr.Isp_koniecNull()  ? "" : DataProp.GetDatumPropertyValue(rr.p_koniec, "datum"));
				lvi.SubItems.Add(rr.Isp_priznanieNull()  ? "" : DataProp.GetDatumPropertyValue(rr.p_priznanie, "datum"));

				if (!r.Isp_typNull())
					lvi.SubItems.Add(DataManag.TypVzdelavaniaText(r.p_typ));
				else
					lvi.SubItems.Add("");
			}

			listViewSkolenia.EndUpdate();

			// In automatic mode the computed values overwrite both the text box and m_DataRow. For
			// example, two valid rows counting 2 and 1.5 give 3.5. With no grant date found, the
			// date becomes DBNull. In manual mode the stored values are not touched.
			if (checkKreditAutomaticky.Checked)
			{
				editKreditSumar.Text = Tools.DoubleToStr(kredits, 2);
				m_frmAgendaDialog.m_DataRow["p_kredit"] = kredits;

				if (maxDatum == DateTime.MinValue)
				{
					datumKreditPripl.IsNullDate = true;
					m_frmAgendaDialog.m_DataRow["p_kredit_pripl_datum"] = DBNull.Value;
				}
				else
				{
					datumKreditPripl.Value = maxDatum;
					m_frmAgendaDialog.m_DataRow["p_kredit_pripl_datum"] = maxDatum;
				}
			}
		}


		/// <summary>
		/// A null argument creates a new record with -1 IDs and this row's UcitelID. The dialog is
		/// always created with type KONTINUALNE, and the list is refilled whatever the dialog's
		/// result.
		/// </summary>
		private void AddOrEdit(MainDataSet.SkolenieUcitelRow sur)
		{
			frmSkolenieUcitel dlg = new frmSkolenieUcitel(m_Form,
				sur != null ? sur.SkolenieUcitelID : -1,
				sur != null ? sur.SkolenieID : -1,
				sur != null ? sur.UcitelID : (int)m_frmAgendaDialog.m_DataRow["UcitelID"],
				frmSkolenieUcitel.TypVzdelania.KONTINUALNE);

			dlg.ShowDialog(this);
			dlg.Dispose();

			FillList();
		}

		private void btnPridat_Click(object sender, System.EventArgs e)
		{
			AddOrEdit(null);	
		}

		private void listViewSkolenia_DoubleClick(object sender, System.EventArgs e)
		{
			btnEdit_Click(sender, e);
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// The selected item's Tag must be an int that still matches a SkolenieUcitel row. No
			// selection, a "???" item or a row that has vanished all lead to the message instead.
			if (listViewSkolenia.SelectedItems.Count == 1) 
			{
				object o = listViewSkolenia.SelectedItems[0].Tag;
				if ((o != null) &&	(o is System.Int32))
				{
					MainDataSet.SkolenieUcitelRow sur = m_Form.GetDataSet().SkolenieUcitel.FindBySkolenieUcitelID((int)o);
					if (sur != null)
					{
						AddOrEdit(sur);	
						return;
					}
				}
			}
			MainTools.evberaMessageBox.Show(this, "Najskôr prosím vyberte školenie zo zoznamu a potom stlačte tlačidlo Editovať.", "evbeRa Agenda - Oznam");
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			// Only a Yes answer deletes; No and Cancel both do nothing.
			if (listViewSkolenia.SelectedItems.Count != 1)
			{
				MainTools.evberaMessageBox.Show(m_frmAgendaDialog, "Najskôr zvoľte školenie na vymazanie.", "evbeRa Agenda - Oznam");
				return;
			}

			if (DialogResult.Yes == MainTools.evberaMessageBox.Show(m_frmAgendaDialog, "Chcete naozaj vymazať zvolené školenie?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				object o = listViewSkolenia.SelectedItems[0].Tag;
				if ((o != null) &&	(o is System.Int32))
				{
					MainDataSet.SkolenieUcitelRow sur = m_Form.GetDataSet().SkolenieUcitel.FindBySkolenieUcitelID((int)o);
					if (sur != null)
					{
						// The row is deleted and handed to UpdateDataRowSimple right away,
						// separately from the dialog's OK, and then the list is refreshed.
						sur.Delete();
						m_Form.m_DataManag.UpdateDataRowSimple(sur);
						FillList();
					}
				}
			}
		}

		private void checkKreditAutomaticky_CheckedChanged(object sender, System.EventArgs e)
		{
			// The total and the date can be edited only in manual mode and only when the user has
			// basic right on REGISTER_UCITELOV. The constructor checks read right, which is a
			// different test.
			bool e2 = !checkKreditAutomaticky.Checked;
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV))
				e2 = false;

			editKreditSumar.Enabled = e2;
			datumKreditPripl.Enabled = e2;

			// Switching automatic mode on makes this refill overwrite p_kredit and
			// p_kredit_pripl_datum at once.
			FillList();
		}

		private void btnSkoleniaPrehlad_Click(object sender, EventArgs e)
		{
			// In read-only mode the dialog closes without saving. Otherwise it closes only if
			// OnOK(true) succeeds, and then the all-teachers overview opens; if OnOK fails the
			// dialog stays open.
			if (m_frmAgendaDialog.m_bReadOnly || m_frmAgendaDialog.OnOK(true))
			{
				m_frmAgendaDialog.Close();
				m_Form.menuUciteliaKredity_Click();
			}
		}
	}
}
