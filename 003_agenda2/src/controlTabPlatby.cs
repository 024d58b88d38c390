/*
 * Shows the payment types assigned to one student in a tab, merging the types stored in the
 * student's own row with those prescribed by the student's class, and totals how much has been
 * collected for each. ShowTabPlatby loads the needed tables and the combo once, then builds the
 * list through PlatbaRecalcList. The add and remove handlers check rights, edit only the student's
 * serialized "p_platby" string in the shared m_DataRow, and then rebuild the list. Types that come
 * from the class cannot be removed here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class controlTabPlatby: System.Windows.Forms.UserControl {

		private MainForm m_Form;
		private frmStudent m_frmStudent;
		/// <summary>
		/// Set after the first ShowTabPlatby, so the tables and the combo are filled only once for
		/// each instance of this control.
		/// </summary>
		private bool m_bPlatbyFilled;

		#region Constructor

		/// <summary>
		/// Reads m_Form from the student form, so that form must already hold its main form before
		/// this control is created.
		/// </summary>
		public controlTabPlatby(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;

			InitializeComponent();
	 	}

		#endregion

		#region Clean up

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		private System.Windows.Forms.GroupBox groupPlatbaVymazat;
		private System.Windows.Forms.Button btnPlatbaVymaz;
		private System.Windows.Forms.GroupBox groupPlatbaNova;
		private System.Windows.Forms.Button btnPlatbaNova;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboPlatba;
		private System.Windows.Forms.LinkLabel linkPomocPlatby;
		private System.Windows.Forms.Label labelZoznamPlatieb;
		private System.Windows.Forms.ListView listPlatby;

		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout comboPlatba_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabPlatby));

			this.groupPlatbaVymazat = new System.Windows.Forms.GroupBox();
			this.btnPlatbaVymaz = new System.Windows.Forms.Button();
			this.groupPlatbaNova = new System.Windows.Forms.GroupBox();
			this.btnPlatbaNova = new System.Windows.Forms.Button();
			this.comboPlatba = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.linkPomocPlatby = new System.Windows.Forms.LinkLabel();
			this.labelZoznamPlatieb = new System.Windows.Forms.Label();
			this.listPlatby = new System.Windows.Forms.ListView();
			this.groupPlatbaVymazat.SuspendLayout();
			this.groupPlatbaNova.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPlatba)).BeginInit();
			this.SuspendLayout();

			this.groupPlatbaVymazat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.groupPlatbaVymazat.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.btnPlatbaVymaz});
			this.groupPlatbaVymazat.Location = new System.Drawing.Point(360, 122);
			this.groupPlatbaVymazat.Name = "groupPlatbaVymazat";
			this.groupPlatbaVymazat.Size = new System.Drawing.Size(178, 53);
			this.groupPlatbaVymazat.TabIndex = 104;
			this.groupPlatbaVymazat.TabStop = false;
			this.groupPlatbaVymazat.Text = "Zrušiť platbu";

			this.btnPlatbaVymaz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnPlatbaVymaz.Location = new System.Drawing.Point(15, 21);
			this.btnPlatbaVymaz.Name = "btnPlatbaVymaz";
			this.btnPlatbaVymaz.Size = new System.Drawing.Size(152, 23);
			this.btnPlatbaVymaz.TabIndex = 2;
			this.btnPlatbaVymaz.Text = "Vymazať typ platby žiakovi";
			this.btnPlatbaVymaz.Click += new System.EventHandler(this.btnPlatbaVymaz_Click);

			this.groupPlatbaNova.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.groupPlatbaNova.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.btnPlatbaNova,
																						  this.comboPlatba});
			this.groupPlatbaNova.Location = new System.Drawing.Point(360, 36);
			this.groupPlatbaNova.Name = "groupPlatbaNova";
			this.groupPlatbaNova.Size = new System.Drawing.Size(178, 80);
			this.groupPlatbaNova.TabIndex = 103;
			this.groupPlatbaNova.TabStop = false;
			this.groupPlatbaNova.Text = "Pridať platbu";

			this.btnPlatbaNova.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnPlatbaNova.Location = new System.Drawing.Point(15, 47);
			this.btnPlatbaNova.Name = "btnPlatbaNova";
			this.btnPlatbaNova.Size = new System.Drawing.Size(152, 23);
			this.btnPlatbaNova.TabIndex = 1;
			this.btnPlatbaNova.Text = "Pridať typ platby pre žiaka";
			this.btnPlatbaNova.Click += new System.EventHandler(this.btnPlatbaNova_Click);

			this.comboPlatba.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			comboPlatba_DesignTimeLayout.LayoutString = resources.GetString("comboPlatba_DesignTimeLayout.LayoutString");
			this.comboPlatba.DesignTimeLayout = comboPlatba_DesignTimeLayout;
			this.comboPlatba.Location = new System.Drawing.Point(15, 20);
			this.comboPlatba.Name = "comboPlatba";
			this.comboPlatba.SelectedIndex = -1;
			this.comboPlatba.SelectedItem = null;
			this.comboPlatba.Size = new System.Drawing.Size(152, 20);
			this.comboPlatba.TabIndex = 21;

			this.linkPomocPlatby.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.linkPomocPlatby.Location = new System.Drawing.Point(460, 332);
			this.linkPomocPlatby.Name = "linkPomocPlatby";
			this.linkPomocPlatby.Size = new System.Drawing.Size(72, 16);
			this.linkPomocPlatby.TabIndex = 105;
			this.linkPomocPlatby.TabStop = true;
			this.linkPomocPlatby.Text = "Pomoc?";
			this.linkPomocPlatby.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.linkPomocPlatby.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocPlatby_LinkClicked);

			this.labelZoznamPlatieb.Location = new System.Drawing.Point(11, 12);
			this.labelZoznamPlatieb.Name = "labelZoznamPlatieb";
			this.labelZoznamPlatieb.Size = new System.Drawing.Size(248, 23);
			this.labelZoznamPlatieb.TabIndex = 102;
			this.labelZoznamPlatieb.Text = "Zoznam typov platieb:";

			this.listPlatby.Anchor =
				AnchorStyles.Top |
				AnchorStyles.Left |
				AnchorStyles.Bottom |
				AnchorStyles.Right;
			this.listPlatby.FullRowSelect = true;
			this.listPlatby.Location = new System.Drawing.Point(11, 36);
			this.listPlatby.MultiSelect = false;
			this.listPlatby.Name = "listPlatby";
			this.listPlatby.Size = new System.Drawing.Size(339, 312);
			this.listPlatby.TabIndex = 101;
			this.listPlatby.UseCompatibleStateImageBehavior = false;
			this.listPlatby.View = System.Windows.Forms.View.Details;

			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupPlatbaVymazat,
																		  this.groupPlatbaNova,
																		  this.linkPomocPlatby,
																		  this.labelZoznamPlatieb,
																		  this.listPlatby});
			this.Name = "controlTabPlatby";
			this.Size = new System.Drawing.Size(550, 368);
			this.groupPlatbaVymazat.ResumeLayout(false);
			this.groupPlatbaNova.ResumeLayout(false);
			this.groupPlatbaNova.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPlatba)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Clears both the columns and the items, then rebuilds them. Student payments load first,
		/// and class payments are merged into the same Platby object, so each id carries its origin
		/// for the note column.
		/// </summary>
		private void PlatbaRecalcList()
		{
			listPlatby.BeginUpdate();
			listPlatby.Columns.Clear();
			listPlatby.Items.Clear();

			Platby platby = new Platby();
			// Becomes true only when class payments were loaded and PouzivaPovodcu reports the
			// class origin is in use. It decides whether the fourth "Poznámka" column and its
			// cells appear.
			bool bPovodca = false;

			//studentove platby
			platby.LoadString(m_frmStudent.m_DataRow["p_platby"].ToString(), Platby.PovodcaPlatby.Student);

			//triedne platby
			object oTriedaID = m_frmStudent.m_DataRow["TriedaID"];

			// A student without a class shows only their own payments.
			if (oTriedaID != DBNull.Value) {
				MainDataSet.TriedaRow rowTrieda;

				rowTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(
					(int)oTriedaID,
					(int)m_frmStudent.m_DataRow["YearID"]);

				// A missing class row, a null string or an empty string all skip the class
				// payments.
				if (rowTrieda != null && !rowTrieda.Isp_platbyNull() && rowTrieda.p_platby != "") {
					platby.LoadString(rowTrieda.p_platby, Platby.PovodcaPlatby.Trieda);
					platby.CheckKonzistentnost(m_Form);

					if (!bPovodca)
						bPovodca = platby.PouzivaPovodcu(Platby.PovodcaPlatby.Trieda);
				}
			}

			//zobrazime uz ulozene platby
			foreach (int nPlatba in platby.GetPlatbyIDs()) {
				MainDataSet.PlatbaRow rowPlatba;

				rowPlatba = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(
					nPlatba,
					(int)m_frmStudent.m_DataRow["YearID"]);

				// Ids with no Platba row for the student's year are left out of the list.
				if (rowPlatba != null) {
					ListViewItem lvItem = listPlatby.Items.Add(rowPlatba["p_meno"].ToString());
					lvItem.SubItems.Add(rowPlatba["p_skratka"].ToString());
					// The Tag holds the payment id, which btnPlatbaVymaz_Click reads back.
					lvItem.Tag = nPlatba;

					//zistime kolko penazi bolo uz vyzbierane				
					MainDataSet.KruzokStudentRow[] rowsVs =
						(MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select(
							"KruzokID=" + nPlatba + " and p_platba=1 and StudentID=" + (int)m_frmStudent.m_DataRow["StudentID"]);

					// Sums months 1 to 12 of every KruzokStudent row that matches this payment id,
					// has p_platba=1 and belongs to this student. Null and non-positive months are
					// skipped, so months of 10, -5 and null give 10.
					double amPlatba = 0;
					foreach (MainDataSet.KruzokStudentRow row in rowsVs) {
						for (int nMes = 1; nMes <= 12; ++nMes) {
							if (row["mesiac" + nMes] != DBNull.Value) {
								double am = (double)row["mesiac" + nMes];

								if (am > 0) {
									amPlatba += am;
								}
							}
						}
					}

					// Converts the total to the preferred currency and formats it with 3 as the
					// precision argument. The suffix follows the same preference flag.
					lvItem.SubItems.Add(MainTools.Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(amPlatba, true), 3) + " " +
										(DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€"));

					Platby.PovodcaPlatby povodca = platby.GetPovodca(nPlatba);

					// An origin other than Student or Trieda gets an empty note.
					if (bPovodca) {
						string sPovodca = "";

						if (povodca == Platby.PovodcaPlatby.Student) {
							sPovodca = "pridelené žiakovi";
						} else if (povodca == Platby.PovodcaPlatby.Trieda) {
							sPovodca = "predpísané triedou";
						}

						lvItem.SubItems.Add(sPovodca);
					}
				}
			}

			listPlatby.Columns.Add("Názov", 120, System.Windows.Forms.HorizontalAlignment.Left);
			listPlatby.Columns.Add("Skratka", 60, System.Windows.Forms.HorizontalAlignment.Left);
			listPlatby.Columns.Add("Vyzbierané", 70, System.Windows.Forms.HorizontalAlignment.Right);
			if (bPovodca) {
				listPlatby.Columns.Add("Poznámka", 120, System.Windows.Forms.HorizontalAlignment.Left);
			}

			listPlatby.EndUpdate();
		}

		public void ShowTabPlatby()
		{
			if (!m_bPlatbyFilled) {
				m_Form.m_DataManag.FillKruzkyStudenti();
				m_Form.m_DataManag.FillPlatba();
				m_Form.m_DataManag.FillCombo("", "cbPlatba", comboPlatba);
				PlatbaRecalcList();
				m_bPlatbyFilled = true;
			}
		}

		/// <summary>
		/// Checks the right first, then that a type is chosen. The duplicate test reads only the
		/// student's own string, so a type that is present only through the class is not caught
		/// here.
		/// </summary>
		private void btnPlatbaNova_Click(object sender, System.EventArgs e)
		{
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY)) {
				m_Form.m_UserRights.MessageBoxNoRight(TopLevelControl);
				return;
			}

			if (comboPlatba.Value == null || comboPlatba.Value == DBNull.Value) {
				evberaMessageBox.Show(
					this,
					"Najskôr zvoľte typ platby či poplatku, ktorý chcete pridať.",
					"evbeRa Agenda - Oznam",
					MessageBoxIcon.Information);
				return;
			}

			int idPlatba = (int)comboPlatba.Value;
			Platby platby = new Platby();
			platby.LoadString(m_frmStudent.m_DataRow["p_platby"].ToString(), Platby.PovodcaPlatby.Student);

			if (platby.MaPlatbu(idPlatba)) {
				evberaMessageBox.Show(
					this,
					"Študent už má túto platbu priradenú, nemožno ju použiť znovu.",
					"evbeRa Agenda - Oznam",
					MessageBoxIcon.Exclamation);
				return;
			}

			platby.PridajPlatbu(idPlatba, Platby.PovodcaPlatby.Student);
			platby.CheckKonzistentnost(m_Form);
			// Writes the change into the student's DataRow only, then redraws the list.
			m_frmStudent.m_DataRow["p_platby"] = platby.SaveString(Platby.PovodcaPlatby.Student);

			PlatbaRecalcList();
		}

		private void btnPlatbaVymaz_Click(object sender, System.EventArgs e)
		{
			string sMessage;

			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.PLATBY_VSETKY)) {
				m_Form.m_UserRights.MessageBoxNoRight(TopLevelControl);
				return;
			}

			if (listPlatby.SelectedItems.Count == 0) {
				sMessage = "Najskôr označte platbu na vymazanie v zozname.";

				evberaMessageBox.Show(
					this,
					sMessage,
					"evbeRa Agenda - Oznam");
				return;
			}

			// The id comes from the Tag set in PlatbaRecalcList.
			int idPlatba = (int)listPlatby.SelectedItems[0].Tag;
			Platby platby = new Platby();
			platby.LoadString(m_frmStudent.m_DataRow["p_platby"].ToString(), Platby.PovodcaPlatby.Student);

			// Only the student's own string is loaded, so a listed id that came from the class
			// fails this test and is refused.
			if (!platby.MaPlatbu(idPlatba)) {
				sMessage = "Táto platba nie je priradená priamo žiakovi, ale triede.";
				sMessage += " Zrušiť ju možno iba v príslušnej triede.";

				evberaMessageBox.Show(
					this,
					sMessage,
					"evbeRa Agenda - Oznam");
				return;
			}

			MainDataSet.PlatbaRow rowPlatba = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(
				idPlatba,
				(int)m_frmStudent.m_DataRow["YearID"]);

			sMessage = "Chcete naozaj vymazať všetky údaje o platbe " + rowPlatba["p_meno"].ToString() + " pre vybraného žiaka?";

			// Only Yes goes on; No and Cancel both abort without changes.
			if (DialogResult.Yes != evberaMessageBox.Show(
				this,
				sMessage,
				"evbeRa Agenda - Otázka",
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question)) {
				return;
			}

			platby.VymazPlatbu(idPlatba);
			platby.CheckKonzistentnost(m_Form);
			m_frmStudent.m_DataRow["p_platby"] = platby.SaveString(Platby.PovodcaPlatby.Student);

			PlatbaRecalcList();
		}

		private void linkPomocPlatby_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1399);
		}
	}
}
