/*
 * A dialog for editing one bell entry: weekday, time of day, a description, a sound type, and the
 * set of classrooms it applies to (all, all except the chosen ones, or only the chosen ones). The
 * Zvonenie property loads every control from an entry and builds a new entry from them. After an
 * OK result, the Deleted flag tells a delete apart from a save. Checked classrooms are kept in
 * m_UcebneIDs, which outlives the checked list each time it is rebuilt. Sound types are edited
 * through frmZvonenieZvuk and written straight to the data set and data manager, after which the
 * combo is refilled.
 */
namespace agenda2 {
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
	
	/// <summary>
	/// Zhrnutie popisu pre frmZvonenie.
	/// </summary>
	public class frmZvonenie : System.Windows.Forms.Form {
		/// <summary>
		/// Read only in the constructor, so with false the day combo starts with Monday to Friday
		/// only; the Zvonenie setter still adds Saturday and Sunday when it loads a weekend entry.
		/// </summary>
		public static bool ajSobotaNedela = true;
		
		private MainForm m_Form;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		public Janus.Windows.CalendarCombo.CalendarCombo cas;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboDenVTyzdni;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton radioVsetky;
		private System.Windows.Forms.RadioButton radioOkremTychto;
		private System.Windows.Forms.RadioButton radioIbaTieto;
		private System.Windows.Forms.CheckedListBox listUcebne;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textPopis;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnNovyTyp;
		private System.Windows.Forms.Button btnZmenitTyp;
      private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboZvonenieZvuk;

		/// <summary>
		/// Holds the IDs of checked classrooms, separately from listUcebne, so checks survive when
		/// the list is hidden or rebuilt; the ItemCheck handler keeps it free of duplicates.
		/// </summary>
		private System.Collections.ArrayList m_UcebneIDs = new ArrayList();
		/// <summary>
		/// Set only by the delete button, which also closes with OK.
		/// </summary>
		private bool m_deleted;
		
		public frmZvonenie(MainForm aForm) {
			m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Item index must match the index switches in Zvonenie: index 0 is Monday through
			// index 6 for Sunday.
			comboDenVTyzdni.Items.Add(new MainTools.ComboItem(0, "Pondelok"));
			comboDenVTyzdni.Items.Add(new MainTools.ComboItem(1, "Utorok"));
			comboDenVTyzdni.Items.Add(new MainTools.ComboItem(2, "Streda"));
			comboDenVTyzdni.Items.Add(new MainTools.ComboItem(3, "Štvrtok"));
			comboDenVTyzdni.Items.Add(new MainTools.ComboItem(4, "Piatok"));
			if (ajSobotaNedela) {
				comboDenVTyzdni.Items.Add(new MainTools.ComboItem(5, "Sobota"));
				comboDenVTyzdni.Items.Add(new MainTools.ComboItem(6, "Nedeľa"));
			}

			// Called after InitializeComponent because it needs the combo to exist.
			FillZvonenieZvuk();
		}		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmZvonenie));
			this.cas = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.comboDenVTyzdni = new System.Windows.Forms.ComboBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.radioVsetky = new System.Windows.Forms.RadioButton();
			this.radioOkremTychto = new System.Windows.Forms.RadioButton();
			this.radioIbaTieto = new System.Windows.Forms.RadioButton();
			this.listUcebne = new System.Windows.Forms.CheckedListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textPopis = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboZvonenieZvuk = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.btnNovyTyp = new System.Windows.Forms.Button();
			this.btnZmenitTyp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// cas
			//
			this.cas.BindableValue = new System.DateTime(2004, 12, 21, 8, 0, 0, 0);
			this.cas.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
			//
			// cas.DropDownCalendar
			//
			this.cas.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.cas.DropDownCalendar.Name = "";
			this.cas.DropDownCalendar.Size = new System.Drawing.Size(166, 169);
			this.cas.DropDownCalendar.TabIndex = 0;
			this.cas.Location = new System.Drawing.Point(104, 56);
			this.cas.Name = "cas";
			this.cas.ShowDropDown = false;
			this.cas.ShowTodayButton = false;
			this.cas.ShowUpDown = true;
			this.cas.Size = new System.Drawing.Size(96, 20);
			this.cas.TabIndex = 4;
			this.cas.Value = new System.DateTime(2004, 12, 21, 8, 0, 0, 0);
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(32, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 157;
			this.label1.Text = "Čas:";
			//
			// btnOK
			//
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(352, 262);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 23);
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "&OK";
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(440, 262);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "&Zrušiť";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(32, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 160;
			this.label2.Text = "Deň:";
			//
			// comboDenVTyzdni
			//
			this.comboDenVTyzdni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDenVTyzdni.Location = new System.Drawing.Point(104, 24);
			this.comboDenVTyzdni.Name = "comboDenVTyzdni";
			this.comboDenVTyzdni.Size = new System.Drawing.Size(96, 21);
			this.comboDenVTyzdni.TabIndex = 2;
			//
			// btnDelete
			//
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Location = new System.Drawing.Point(16, 262);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(128, 23);
			this.btnDelete.TabIndex = 100;
			this.btnDelete.Text = "Vymazať zvonenie";
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(32, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 23);
			this.label3.TabIndex = 163;
			this.label3.Text = "Kde:";
			//
			// radioVsetky
			//
			this.radioVsetky.Checked = true;
			this.radioVsetky.Location = new System.Drawing.Point(112, 88);
			this.radioVsetky.Name = "radioVsetky";
			this.radioVsetky.Size = new System.Drawing.Size(152, 24);
			this.radioVsetky.TabIndex = 6;
			this.radioVsetky.TabStop = true;
			this.radioVsetky.Text = "Všetky učebne";
			this.radioVsetky.CheckedChanged += new System.EventHandler(this.radioUcebne_CheckedChanged);
			//
			// radioOkremTychto
			//
			this.radioOkremTychto.Location = new System.Drawing.Point(112, 112);
			this.radioOkremTychto.Name = "radioOkremTychto";
			this.radioOkremTychto.Size = new System.Drawing.Size(200, 24);
			this.radioOkremTychto.TabIndex = 8;
			this.radioOkremTychto.Text = "Všetky učebne okrem vybraných:";
			this.radioOkremTychto.CheckedChanged += new System.EventHandler(this.radioUcebne_CheckedChanged);
			//
			// radioIbaTieto
			//
			this.radioIbaTieto.Location = new System.Drawing.Point(112, 136);
			this.radioIbaTieto.Name = "radioIbaTieto";
			this.radioIbaTieto.Size = new System.Drawing.Size(152, 24);
			this.radioIbaTieto.TabIndex = 10;
			this.radioIbaTieto.Text = "Iba vybrané učebne:";
			this.radioIbaTieto.CheckedChanged += new System.EventHandler(this.radioUcebne_CheckedChanged);
			//
			// listUcebne
			//
			this.listUcebne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listUcebne.Location = new System.Drawing.Point(312, 16);
			this.listUcebne.Name = "listUcebne";
			this.listUcebne.Size = new System.Drawing.Size(200, 229);
			this.listUcebne.TabIndex = 164;
			this.listUcebne.Visible = false;
			this.listUcebne.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listUcebne_ItemCheck);
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(32, 168);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 23);
			this.label4.TabIndex = 165;
			this.label4.Text = "Popis:";
			//
			// textPopis
			//
			this.textPopis.Location = new System.Drawing.Point(104, 168);
			this.textPopis.Name = "textPopis";
			this.textPopis.Size = new System.Drawing.Size(192, 20);
			this.textPopis.TabIndex = 12;
			this.textPopis.Text = "";
			//
			// label5
			//
			this.label5.Location = new System.Drawing.Point(32, 200);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 23);
			this.label5.TabIndex = 167;
			this.label5.Text = "Typ:";
			//
			// comboZvonenieZvuk
			//
			this.comboZvonenieZvuk.BackColor = System.Drawing.SystemColors.Window;
			this.comboZvonenieZvuk.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.comboZvonenieZvuk.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.comboZvonenieZvuk.DesignTimeLayout = gridEXLayout1;
			this.comboZvonenieZvuk.DisplayMember = "";
			this.comboZvonenieZvuk.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboZvonenieZvuk.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.comboZvonenieZvuk.Location = new System.Drawing.Point(104, 200);
			this.comboZvonenieZvuk.Name = "comboZvonenieZvuk";
			this.comboZvonenieZvuk.Size = new System.Drawing.Size(192, 20);
			this.comboZvonenieZvuk.TabIndex = 14;
			this.comboZvonenieZvuk.ValueMember = "";
			//
			// btnNovyTyp
			//
			this.btnNovyTyp.Location = new System.Drawing.Point(104, 224);
			this.btnNovyTyp.Name = "btnNovyTyp";
			this.btnNovyTyp.Size = new System.Drawing.Size(88, 23);
			this.btnNovyTyp.TabIndex = 16;
			this.btnNovyTyp.Text = "Nový typ...";
			this.btnNovyTyp.Click += new System.EventHandler(this.btnNovyTyp_Click);
			//
			// btnZmenitTyp
			//
			this.btnZmenitTyp.Location = new System.Drawing.Point(208, 224);
			this.btnZmenitTyp.Name = "btnZmenitTyp";
			this.btnZmenitTyp.Size = new System.Drawing.Size(88, 23);
			this.btnZmenitTyp.TabIndex = 168;
			this.btnZmenitTyp.Text = "Zmeniť typ...";
			this.btnZmenitTyp.Click += new System.EventHandler(this.btnZmenitTyp_Click);
			//
			// frmZvonenie
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(530, 294);
			this.Controls.Add(this.btnZmenitTyp);
			this.Controls.Add(this.btnNovyTyp);
			this.Controls.Add(this.comboZvonenieZvuk);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textPopis);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.listUcebne);
			this.Controls.Add(this.radioIbaTieto);
			this.Controls.Add(this.radioOkremTychto);
			this.Controls.Add(this.radioVsetky);
			this.Controls.Add(this.cas);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.comboDenVTyzdni);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(530, 312);
			this.Name = "frmZvonenie";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zvonenie";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnDelete_Click(object sender, System.EventArgs e) {
			m_deleted = true;
			// The result is OK, not Cancel, so a caller that sees OK must check Deleted to know
			// the entry was removed.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void FillZvonenieZvuk() {
			// Refilling the combo can lose its selection, so the selected ID is saved and put back
			// afterwards.
			int origID = ZvonenieZvukID;
			m_Form.m_DataManag.FillCombo("", "cbZvonenieZvuk", comboZvonenieZvuk);
			ZvonenieZvukID = origID;
		}

		private void UpdateListUcebne() {
			listUcebne.Items.Clear();
			MainDataSet.UcebnaRow[] rows = (MainDataSet.UcebnaRow[])m_Form.GetDataSet().Ucebna.Select(null, "p_nazov");
			foreach (MainDataSet.UcebnaRow row in rows) {
				// Each classroom is listed by p_nazov, checked if its ID is already in
				// m_UcebneIDs.
				listUcebne.Items.Add(new MainTools.ComboItem(row.UcebnaID, row["p_nazov"].ToString()), m_UcebneIDs.Contains(row.UcebnaID));
			}
			listUcebne.Visible = true;
		}	

		private void radioUcebne_CheckedChanged(object sender, System.EventArgs e) {
			// CheckedChanged fires for the button losing its check as well as for the one gaining
			// it; only the newly checked one acts, so the list is rebuilt once per switch.
			if (!((RadioButton)sender).Checked) return;
			if (sender==radioVsetky) {
				listUcebne.Visible = false;
			} else {
				UpdateListUcebne();
			}
		}

		private void listUcebne_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
			if (e.Index < 0) return;
			MainTools.ComboItem ci = (MainTools.ComboItem)listUcebne.Items[e.Index];
			// ItemCheck fires before the item changes, so the new state is read from e.NewValue;
			// an Indeterminate state leaves the set unchanged.
			if (e.NewValue == CheckState.Checked) {
				if (!m_UcebneIDs.Contains(ci.mValue))
					m_UcebneIDs.Add(ci.mValue);
			} else if (e.NewValue == CheckState.Unchecked) {
				if (m_UcebneIDs.Contains(ci.mValue))
					m_UcebneIDs.Remove(ci.mValue);
			}
		}

		private void btnNovyTyp_Click(object sender, System.EventArgs e) {
			frmZvonenieZvuk frm = new frmZvonenieZvuk(m_Form);
			DialogResult d = frm.ShowDialog(this);
			if (d == DialogResult.OK) {
				ZvonenieZvuk newTyp = frm.ZvonenieZvuk;
				MainDataSet.ZvonenieZvukRow row = m_Form.GetDataSet().ZvonenieZvuk.NewZvonenieZvukRow();	
				// The new row gets a fresh ID, is added to the data set and then saved through the
				// data manager.
				row.ZvonenieZvukID = m_Form.m_DataManag.GetNewID();
				newTyp.SaveTo(row);
				m_Form.GetDataSet().ZvonenieZvuk.AddZvonenieZvukRow(row);
				m_Form.m_DataManag.UpdateDataRowSimple(row, "ZvonenieZvuk");
				FillZvonenieZvuk();
				// Overrides the old selection that FillZvonenieZvuk restored, so the new type ends
				// up selected.
				ZvonenieZvukID = row.ZvonenieZvukID;
			}
			frm.Dispose();
		}

		private void btnZmenitTyp_Click(object sender, System.EventArgs e) {
			int typID = ZvonenieZvukID;
			// ZvonenieZvukID gives 0 when nothing is selected.
			if (typID <= 0) {
				evberaMessageBox.Show(this, "Najskôr vyberte typ zvonenia, ktoré chcete zmeniť.", "evbeRa Agenda - Oznam");
				return;
			}
			MainDataSet.ZvonenieZvukRow row = m_Form.GetDataSet().ZvonenieZvuk.FindByZvonenieZvukID(typID);
			if (row == null) return;
			frmZvonenieZvuk frm = new frmZvonenieZvuk(m_Form);
			frm.AllowsDelete = true;
			frm.ZvonenieZvuk = new ZvonenieZvuk(row["p_popis"].ToString(), row["p_subor"].ToString());
			DialogResult d = frm.ShowDialog(this);
			if (d == DialogResult.OK) {
				// Deleting or editing the row both end in the same UpdateDataRowSimple call, which
				// saves whichever change was made.
				if (frm.Deleted) {
					row.Delete();
				} else {
					frm.ZvonenieZvuk.SaveTo(row);
				}
				m_Form.m_DataManag.UpdateDataRowSimple(row, "ZvonenieZvuk");
				FillZvonenieZvuk();
			}
			frm.Dispose();
		}

		public bool Deleted {
			get{ return m_deleted; }
		}

		public bool AllowsDelete {
			get{ return btnDelete.Visible; }
			set{ btnDelete.Visible = value; }
		}

		/// <summary>
		/// 0 stands for no selection in both directions; setting 0 or a negative value clears the
		/// combo.
		/// </summary>
		public int ZvonenieZvukID {
			get{
				if (comboZvonenieZvuk.Value == null) return 0;
				else return (int)comboZvonenieZvuk.Value;
			}
			set{
				if (value <= 0) comboZvonenieZvuk.Value = null;
				else comboZvonenieZvuk.Value = value;
			}
		}

		public Zvonenie Zvonenie {
			get{
				// Returns null when there is no time or no day selected.
				if (cas.IsNullDate || comboDenVTyzdni.SelectedIndex < 0) return null;
				TimeSpan timespan = cas.Value.TimeOfDay;
				TimeSpan diff = new TimeSpan(1, 0, 0, 0, 00);
				DateTime datum = DateTime.Now.Date;
				// Najdi .Datum na zvoleny den
				DayOfWeek dow = DayOfWeek.Monday;
				switch (comboDenVTyzdni.SelectedIndex) {
					case 0: dow = DayOfWeek.Monday; break;
					case 1: dow = DayOfWeek.Tuesday; break;
					case 2: dow = DayOfWeek.Wednesday; break;
					case 3: dow = DayOfWeek.Thursday; break;
					case 4: dow = DayOfWeek.Friday; break;
					case 5: dow = DayOfWeek.Saturday; break;
					case 6: dow = DayOfWeek.Sunday; break;
				}
				// Steps forward one day at a time from today (today included) to the next date on
				// the chosen weekday. For example, if today is Wednesday and Friday is selected,
				// the date is today plus 2 days; the chosen time of day is then added.
				while (datum.DayOfWeek != dow) {
					datum += diff;
				}
				Zvonenie.ZvonenieUcebneTyp ucebneTyp = Zvonenie.ZvonenieUcebneTyp.VSETKY;
				if (radioOkremTychto.Checked) ucebneTyp = Zvonenie.ZvonenieUcebneTyp.VSETKY_OKREM;
				else if (radioIbaTieto.Checked) ucebneTyp = Zvonenie.ZvonenieUcebneTyp.IBA_VYBRANE;
				return new Zvonenie(datum+timespan, ucebneTyp, m_UcebneIDs, textPopis.Text, ZvonenieZvukID);
			}
			set{
				Zvonenie zvonenie = value;
				DayOfWeek dow = zvonenie.Cas.DayOfWeek;
				switch (dow) {
					case DayOfWeek.Monday: comboDenVTyzdni.SelectedIndex = 0; break;
					case DayOfWeek.Tuesday: comboDenVTyzdni.SelectedIndex = 1; break;
					case DayOfWeek.Wednesday: comboDenVTyzdni.SelectedIndex = 2; break;
					case DayOfWeek.Thursday: comboDenVTyzdni.SelectedIndex = 3; break;
					case DayOfWeek.Friday: comboDenVTyzdni.SelectedIndex = 4; break;
					case DayOfWeek.Saturday:
						// A weekend entry can arrive when ajSobotaNedela was false. The missing
						// items are added in order so that indices 5 and 6 exist: with 5 items,
						// Sobota becomes item 6, then Nedeľa item 7.
						if (comboDenVTyzdni.Items.Count < 6) comboDenVTyzdni.Items.Add(new MainTools.ComboItem(5, "Sobota"));
						if (comboDenVTyzdni.Items.Count < 7) comboDenVTyzdni.Items.Add(new MainTools.ComboItem(6, "Nedeľa"));
						comboDenVTyzdni.SelectedIndex = 5;
						break;
					case DayOfWeek.Sunday:
						if (comboDenVTyzdni.Items.Count < 6) comboDenVTyzdni.Items.Add(new MainTools.ComboItem(5, "Sobota"));
						if (comboDenVTyzdni.Items.Count < 7) comboDenVTyzdni.Items.Add(new MainTools.ComboItem(6, "Nedeľa"));
						comboDenVTyzdni.SelectedIndex = 6;
						break;
				}
				TimeSpan timespan = zvonenie.Cas.TimeOfDay;
				DateTime datum = DateTime.Now;
				// Only the time of day is carried over; the date part is set to today.
				cas.Value = new DateTime(datum.Year, datum.Month, datum.Day, timespan.Hours, timespan.Minutes, timespan.Seconds);
				// The classroom IDs are assigned before the radio button is checked, so the list
				// that its CheckedChanged handler builds shows the loaded checks.
				m_UcebneIDs = zvonenie.UcebneIDs;
				textPopis.Text = zvonenie.Popis;
				switch (zvonenie.UcebneTyp) {
					case Zvonenie.ZvonenieUcebneTyp.VSETKY: radioVsetky.Checked = true; break;
					case Zvonenie.ZvonenieUcebneTyp.VSETKY_OKREM: radioOkremTychto.Checked = true; break;
					case Zvonenie.ZvonenieUcebneTyp.IBA_VYBRANE: radioIbaTieto.Checked = true; break;
				}
				ZvonenieZvukID = zvonenie.ZvonenieZvukID;
			}
		}
	}
}
