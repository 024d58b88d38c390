/*
 * Base modal dialog for editing one DataRowView of a named table shown in the main form's grid.
 * Edit prepares the row, either a new one through AddNew or an existing one put into edit mode. It
 * then lets the subclass bind controls in SetBindings, shows the dialog and clears the bindings
 * afterwards. OK validates the focused field chain, the bound text boxes and ValidateControlsEx,
 * then commits and stores the row through UpdateChanges. OK-and-New and OK-and-Copy save the row
 * and rebind the same controls to a fresh row, optionally carrying over columns flagged Hromadne.
 * Next/Prev saves or discards the current row and steps through main-grid positions between the
 * first and last record rows. Static helpers disable or dispose whole control trees, and key
 * handlers move focus on Enter and switch the OK-and-New caption while Ctrl is held.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using agenda2;
using System.Data.OleDb;
using Janus.Windows.GridEX;


namespace agenda2
{
	/// <summary>
	/// Subclasses supply the controls and override the hooks SetBindings, ClearBindings, SetIDs,
	/// CheckCiUzNieje and ValidateControlsEx. Buttons are found only by the names btnOK, btnCancel,
	/// btnOKAndNew, btnNext and btnPrev.
	/// </summary>
	public class AgendaDialog: System.Windows.Forms.Form
    {
		private System.ComponentModel.Container components;
		/// <summary>
		/// Row the controls are bound to; Edit, AddNew, OnOKAndNew and OnNext replace it, and every
		/// Bind method defaults to it.
		/// </summary>
		public System.Data.DataRowView m_DataRow;
		public MainForm m_Form;
		/// <summary>
		/// Reset to false by Edit just before SetBindings runs.
		/// </summary>
		protected bool m_bWasInit;
		protected bool m_bSettingBindings;
		/// <summary>
		/// Table name used to look up the data table, column formats, the dialog title and the
		/// per-table Prev/Next rules.
		/// </summary>
		public string m_strTable;
		/// <summary>
		/// Set true by OnCancel and false after a successful save in OnOK; while true,
		/// ValidateChildren validates nothing.
		/// </summary>
		public bool bIsCancel;
		/// <summary>
		/// True while the dialog edits a row from AddNew; it turns Prev/Next off and makes OnOK and
		/// OnOKAndNew call CheckCiUzNieje.
		/// </summary>
		public bool m_bNew;
        /// <summary>
        /// When false, a plain Enter key moves focus to the next field (AgendaDialog_KeyPress)
        /// instead of being left to the control.
        /// </summary>
        public bool m_bEnterAccepts;

		/// <summary>
		/// Grid positions; -1 means not computed, or no record row found by CountMinMaxPosition,
		/// and AllowsNext then refuses that direction.
		/// </summary>
		public int m_iCurrentPosition = -1;					//data pre Next a Prev
		public int m_iMinPosition = -1;
		public int m_iMaxPosition = -1;
		public bool m_bReadOnly;
        /// <summary>
        /// Enables OK-and-Copy: Ctrl while clicking OK-and-New, plus the caption switch in
        /// UpdateOkAndNewControl.
        /// </summary>
        public bool m_bAllowsCopy;
        public bool m_bAllowsPrevNext;

		public static System.Drawing.Color PovinnePolickoFarba = System.Drawing.Color.FromArgb(255, 255, 207);
		public static System.Drawing.Color PovinnePolickoDisabledFarba = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
        public static System.Drawing.Color FarbaDialogBackground = System.Drawing.Color.FromArgb(249, 249, 255);
        /// <summary>
        /// FarbaDialogButton is the back colour InitAgendaDialogButtons gives every button it
        /// wires.
        /// </summary>
        public static System.Drawing.Color FarbaDialogButton = System.Drawing.Color.FromArgb(233, 238, 252);
        /// <summary>
        /// Set by InitAgendaDialogButtons and cleared by DisposeAgendaDialogButtons;
        /// UpdateOkAndNewControl does nothing while it is null.
        /// </summary>
        private System.Windows.Forms.Button m_ptrBtnOKAndNew;


		/// <summary>
		/// InitializeComponent runs first so the key and Closing handlers exist before styling;
		/// m_bEnterAccepts starts false, so Enter moves between fields.
		/// </summary>
		public AgendaDialog()
		{
            m_bEnterAccepts = false;
            InitializeComponent();
            ApplyAgendaDialogStyle();
        }

        /// <summary>
        /// The base InitializeComponent adds no controls, so from the constructor
        /// InitAgendaDialogButtons finds nothing to wire; it only takes effect when it runs after
        /// controls exist.
        /// </summary>
        protected void ApplyAgendaDialogStyle()
        {
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AutoScaleMode = AutoScaleMode.None;

            InitAgendaDialogButtons();
        }

        /// <summary>
        /// Write-only; setting true disables the controls present at that moment, so it must be set
        /// after the controls are created, and setting false enables nothing again.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                m_bReadOnly = value;
                if (m_bReadOnly)
                {
                    this.DisableControls();
                }
            }
        }

        /// <summary>
        /// Lazily built, shared set of exact control types that DisableControl switches off
        /// directly; lookups use GetType(), so subclasses of these types are not matched.
        /// </summary>
        static private System.Collections.Hashtable m_disabledTypes = null;

        /// <summary>
        /// Builds the set into a local and publishes it at the end; it is built once, so
        /// m_reg2009cached is read only on the first call.
        /// </summary>
        static private void InitDisabledTypes()
        {
            if (m_disabledTypes != null)
            {
                return;
            }

            System.Collections.Hashtable disabledTypes = new System.Collections.Hashtable();
            disabledTypes.Add(typeof(System.Windows.Forms.TextBox), true);
            disabledTypes.Add(typeof(System.Windows.Forms.CheckBox), true);
            disabledTypes.Add(typeof(System.Windows.Forms.ComboBox), true);
            disabledTypes.Add(typeof(System.Windows.Forms.RadioButton), true);
            disabledTypes.Add(typeof(System.Windows.Forms.NumericUpDown), true);
            // With m_reg2009cached false a GroupBox is disabled as a whole; with it true the
            // GroupBox falls through to the container branch of DisableControl and its children
            // are handled one by one.
            if (!MainForm.m_reg2009cached)
            {
                disabledTypes.Add(typeof(System.Windows.Forms.GroupBox), true);
            }
            disabledTypes.Add(typeof(System.Windows.Forms.ListView), true);
            disabledTypes.Add(typeof(System.Windows.Forms.CheckedListBox), true);
            disabledTypes.Add(typeof(Janus.Windows.CalendarCombo.CalendarCombo), true);
            disabledTypes.Add(typeof(Janus.Windows.GridEX.EditControls.MultiColumnCombo), true);
            disabledTypes.Add(typeof(DevComponents.DotNetBar.Controls.ComboBoxEx), true);

            m_disabledTypes = disabledTypes;
        }

		/// <summary>
		/// Walks this form's control tree with buttons left enabled.
		/// </summary>
		public void DisableControls()
		{
            DisableControls(this.Controls);
		}

        public static void DisableControls(System.Windows.Forms.Control.ControlCollection controls)
        {
            DisableControls(controls, false);
        }

		/// <summary>
		/// With ajButtons true every Button in the collection is disabled. With it false, Buttons
		/// reach DisableControl, which leaves them alone because they are neither listed types nor
		/// containers.
		/// </summary>
		public static void DisableControls(System.Windows.Forms.Control.ControlCollection controls, bool ajButtons)
		{
            InitDisabledTypes();

			for (int i=0; i < controls.Count; i++)
			{
				Control ctrl = controls[i];
                if (ajButtons && ctrl is Button)
                {
                    ctrl.Enabled = false;
                    continue;
                }
				DisableControl(ctrl, ajButtons);
			}
		}

        /// <summary>
        /// Listed types are switched off first; otherwise known containers are descended into, and
        /// any other control, such as a Label, is left unchanged.
        /// </summary>
        public static void DisableControl(System.Windows.Forms.Control control, bool ajButtons)
        {
            InitDisabledTypes();

            if (m_disabledTypes.ContainsKey(control.GetType()))
            {
                // When m_reg2009cached is set, a TextBox stays enabled but becomes read-only, so
                // its text can still be selected and copied.
                if (MainForm.m_reg2009cached && control is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)control).ReadOnly = true;
                }
                else
                {
                    control.Enabled = false;
                }
                return;
            }

            // Exact type match, so a class derived from TabControl reaches none of these branches
            // unless it also is a UserControl, GroupBox or Panel.
            if (typeof(System.Windows.Forms.TabControl) == control.GetType())
            {
                System.Windows.Forms.TabControl tab = (System.Windows.Forms.TabControl)control;

                foreach (System.Windows.Forms.TabPage tabPage in tab.TabPages)
                {
                    AgendaDialog.DisableControls(tabPage.Controls, ajButtons);
                }

                return;
            }
            else if (typeof(DevComponents.DotNetBar.SuperTabControl) == control.GetType())
            {
                DevComponents.DotNetBar.SuperTabControl tab = (DevComponents.DotNetBar.SuperTabControl)control;

                foreach (DevComponents.DotNetBar.SuperTabItem tabItem in tab.Tabs)
                {
                    if (tabItem.AttachedControl != null)
                    {
                        // The attached control, usually a panel, is passed to DisableControl, so
                        // its own type decides whether it is disabled or descended into.
                        DisableControl(tabItem.AttachedControl, ajButtons);
                    }
                }

                return;
            }
            else if (control is System.Windows.Forms.UserControl)
            {
                System.Windows.Forms.UserControl uc = (System.Windows.Forms.UserControl)control;

                AgendaDialog.DisableControls(uc.Controls, ajButtons);

                return;
            }
            else if (control is System.Windows.Forms.GroupBox)
            {
                System.Windows.Forms.GroupBox gb = (System.Windows.Forms.GroupBox)control;

                AgendaDialog.DisableControls(gb.Controls, ajButtons);

                return;
            }
            else if (control is System.Windows.Forms.Panel)
            {
                System.Windows.Forms.Panel p = (System.Windows.Forms.Panel)control;

                AgendaDialog.DisableControls(p.Controls, ajButtons);

                return;
            }
        }

        /// <summary>
        /// Clears the drop-down grid's columns and sort keys before disposing it, then disposes the
        /// combo; a null combo is ignored.
        /// </summary>
        public static void DisposeCombo(Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc)
        {
            if (mcc == null)
            {
                return;
            }

            if (mcc.DropDownList != null)
            {
				mcc.DropDownList.Columns.Clear();
				mcc.DropDownList.SortKeys.Clear();
                mcc.DropDownList.Dispose();
            }

            mcc.Dispose();
        }

        /// <summary>
        /// Bindings are removed first so the reset value and the disposal write nothing back into
        /// the bound row.
        /// </summary>
        public static void DisposeCalendar(Janus.Windows.CalendarCombo.CalendarCombo cc)
        {
            if (cc == null)
            {
                return;
            }

            cc.DataBindings.Clear();
            cc.BindableValue = null;
            cc.DropDownColumns = 0;
            cc.DropDownRows = 0;
            cc.Dispose();
        }

        /// <summary>
        /// Disposes the button's image together with the button, so the image must not still be in
        /// use by another control.
        /// </summary>
        public static void DisposeButton(Button button)
        {
            if (button == null)
                return;
            if (button.Image != null)
            {
                button.Image.Dispose();
            }

            button.Image = null;
            button.Dispose();
        }

        /// <summary>
        /// First pass calls PreDispose on every FilterCombo (exact type) before anything is
        /// disposed. The second pass disposes every control, descending into Panels first.
        /// </summary>
        public static void DisposeControls(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (System.Windows.Forms.Control c in controls)
            {
                if (c != null && c.GetType() == typeof(FilterCombo))
                {
                    ((FilterCombo)c).PreDispose();
                }
            }

            // Iterates a copy because disposing a control removes it from its parent's collection,
            // which would break enumeration of the live collection.
            foreach (System.Windows.Forms.Control c in new System.Collections.ArrayList(controls))
            {
                if (c == null)
                {
                    continue;
                }
                    
                if (c is Janus.Windows.GridEX.EditControls.MultiColumnCombo)
                {
                    DisposeCombo((Janus.Windows.GridEX.EditControls.MultiColumnCombo)c);
                }
                else if (c is Janus.Windows.CalendarCombo.CalendarCombo)
                {
                    DisposeCalendar((Janus.Windows.CalendarCombo.CalendarCombo)c);
                }
                else if (c is System.Windows.Forms.Panel)
                {
                    AgendaDialog.DisposeControls(((System.Windows.Forms.Panel)c).Controls);
                }
                c.Dispose();
            }
        }

		/// <summary>
		/// Unhooks bindings, the form's own key and Closing handlers and the button click handlers
		/// before the base disposes the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                ClearBindings();
                this.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.AgendaDialog_KeyPress);
                this.Closing -= new CancelEventHandler(this.AgendaDialog_Closing);
                this.KeyUp -= new KeyEventHandler(AgendaDialog_KeyUp);
                this.KeyDown -= new KeyEventHandler(AgendaDialog_KeyDown);
                this.DisposeAgendaDialogButtons();

                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		/// <summary>
		/// KeyPreview lets the form's KeyPress, KeyDown and KeyUp handlers see keys before the
		/// focused control, which the Enter and Ctrl handling relies on.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// AgendaDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.KeyPreview = true;
			this.Name = "AgendaDialog";
			this.Text = "AgendaDialog";
			this.Closing += new CancelEventHandler(this.AgendaDialog_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AgendaDialog_KeyPress);
            this.KeyUp += new KeyEventHandler(AgendaDialog_KeyUp);
            this.KeyDown += new KeyEventHandler(this.AgendaDialog_KeyDown);
		}

		/// <summary>
		/// EndEdit commits the proposed values into the row before the data manager stores it. A
		/// null row counts as success. Only OleDbException is caught (logged, shown, false); any
		/// other exception reaches the caller.
		/// </summary>
		public virtual bool UpdateChanges()
		{
            try
            {
                if (m_DataRow != null)
                {
                    m_DataRow.EndEdit();
                    if (m_Form.m_DataManag.UpdateDataRowSimple(m_DataRow, m_strTable) == false)
                    {
                        return false;
                    }
                }


                return true;
            }
            catch (OleDbException ex)
            {
                MainTools.Tools.EvidujCrash(ex, "AgendaDialog::UpdateChanges");
                evberaMessageBox.Show(ex.Message, "evbeRa Agenda - Chybové hlásenie");
                return false;
            }
		}




		/// <summary>
		/// Hook where subclasses bind controls to m_DataRow; Edit, OnOKAndNew, OnOkAndCopy and
		/// OnNext call it after m_DataRow is set.
		/// </summary>
		public virtual void SetBindings()
		{
		}

		/// <summary>
		/// Must remove every binding SetBindings added; ClearBindingsStarehoRiadku switches off
		/// write-back only for bindings this call removes.
		/// </summary>
		public virtual void ClearBindings()
		{
		}

		//rekurzia!!
		public static int CountMinMaxPosition(GridEXRow[] rows, bool min)
		{
			// Scans from the first row (min) or the last row and returns the Position of the first
			// Record row found. Group rows are searched through their child rows the same way, and
			// -1 means none. Example with rows [group G (R3, R4), R5]: min returns R3's position,
			// max returns R5's.
			int i = min ? 0 : rows.Length - 1;
			while (min ? (i < rows.Length) : (i>=0))
			{
				if (rows[i].RowType == RowType.Record)
				{
					return rows[i].Position;
				}

				GridEXRow[] childs = rows[i].GetChildRows();
				foreach (GridEXRow r in childs)
				{
					// If GetChildRows returns the row itself, it is dropped from the child list;
					// otherwise the recursion would revisit the same row forever.
					if (r == rows[i])
					{
						GridEXRow[] otherChilds = new GridEXRow[childs.Length - 1];
						int j = 0;
						foreach (GridEXRow k in childs)
						{
							if (k != rows[i])
							{
								otherChilds[j] = k;
								j++;
							}
						}
						childs = otherChilds;
						break;
					}
				}

				int childValue = CountMinMaxPosition(childs, min);
				if (childValue != -1)
				{
					return childValue;
				}

				i += min ? 1 : -1;
			}

			return -1;
		}


        /// <summary>
        /// Only switches Prev/Next off; the caller sets m_bAllowsPrevNext true beforehand. If it
        /// stays on and the main grid has a selection, the current, first and last record positions
        /// are read from the grid.
        /// </summary>
        protected void InitAllowsPrevNext()
        {
            if (m_strTable == "")
            {
                m_bAllowsPrevNext = false;
            }
            if (m_strTable == "Ucitel" && !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                m_bAllowsPrevNext = false;
            }


            if (m_strTable == "ZriadSkola")
            {
                // ZriadSkola keeps Prev/Next only when GetSchoolType returns "8".
                if (m_Form.m_DataManag.GetSchoolType() != "8")
                {
                    m_bAllowsPrevNext = false;
                }
            }
            //pouzivat Next/Prev aj v inventari
            else if (m_strTable == "Inventar" && !m_bReadOnly
                && !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.INVENTAR))
            {
                m_bAllowsPrevNext = false;
            }

            // Vysetrenie keeps Prev/Next only when the main grid currently shows that table, since
            // positions are read from that grid.
            if ((m_strTable == "Vysetrenie") && (m_Form.GetMainGrid().CurrentTable.Key != m_strTable))
                        m_bAllowsPrevNext = false;


            if (AllowsPrevNext() && m_Form.GetMainGrid().SelectedItems.Count > 0)
            {
                try
                {
                    m_iCurrentPosition = m_Form.GetMainGrid().GetRow().Position;
                    GridEXRow[] rows = m_Form.GetMainGrid().GetRows();
                    m_iMinPosition = CountMinMaxPosition(rows, true);
                    m_iMaxPosition = CountMinMaxPosition(rows, false);
                }
                catch (Exception ex)
                {
                    MainTools.Tools.EvidujCrash(ex, "GetRow...");
                    m_bAllowsPrevNext = false;
                }
            }
        }

        /// <summary>
        /// A null row means a new record: AddNew creates it and m_bNew makes AllowsPrevNext false.
        /// An existing row is put into edit mode, and Prev/Next is switched on and then filtered by
        /// InitAllowsPrevNext.
        /// </summary>
        protected virtual void EditPripravRiadok(DataRowView row)
        {
            if (row == null)
            {
                AddNew();
                m_bNew = true;
            }
            else
            {
                m_DataRow = row;
                // úprava sa začne tu (väzba pod Mono ju sama nezačne), aby Zrušiť a Nie vrátili riadok
                m_DataRow.BeginEdit();
                m_bNew = false;
                m_bAllowsPrevNext = true;
                InitAllowsPrevNext();
            }
        }

		/// <summary>
		/// Order matters: the row must be ready before SetBindings, and the buttons are updated
		/// after it, because AllowsPrevNext depends on m_bNew and the positions. After the modal
		/// dialog returns, ClearBindings detaches the controls from the row.
		/// </summary>
		public virtual System.Windows.Forms.DialogResult Edit(DataRowView row, String curTable)
		{
            // Edit activity is counted only for these five tables.
            if (curTable == "Trieda" || curTable == "Ucitel" || curTable == "Dochadzka"
                || curTable == "Predmet" || curTable == "Kruzok")
            {
                m_Form.m_UserRights.IncrementActivity("n_edit_" + curTable);
            } 

            EditPripravRiadok(row);

            m_bWasInit = false;
            SetBindings();

            Icon = m_Form.GetImage(curTable);
            // Vcelicka keeps whatever title the subclass set; every other table takes its title
            // from the data definition.
            if (m_strTable != "Vcelicka")
            {
                Text = m_Form.m_DataDef.GetIDStrUserForPohlad(m_strTable, false);
            }
            UpdateNextPrevButtons();
            MainTools.Tools.EvidujDebugLog("Pred ShowDialog(): " + m_strTable);
            DialogResult dr = ShowDialog(m_Form);
            MainTools.Tools.EvidujDebugLog("Po ShowDialog(): " + m_strTable);
            ClearBindings();

            return dr;
		}

		

		/// <summary>
		/// The DataView's AddNew yields a row in edit mode that becomes part of the table only when
		/// EndEdit commits it (UpdateChanges); CancelEdit in OnCancel discards it. SetIDs then lets
		/// the subclass fill its keys.
		/// </summary>
		public virtual void AddNew()
		{
            System.Data.DataView dv = new System.Data.DataView(m_Form.m_DataManag.GetDataTable(m_strTable));
			m_DataRow = dv.AddNew();
			SetIDs();
		}		

		/// <summary>
		/// Hook for new rows only; returning false stops OnOK or OnOKAndNew without saving and
		/// without any message from the base class.
		/// </summary>
		public virtual bool CheckCiUzNieje()
		{
			return true;
		}

		
		/// <summary>
		/// Returns false without doing anything for read-only dialogs, and false when validation,
		/// the new-row check or the save fails. A failed save also shows a warning, closes the
		/// dialog and refreshes the main grid.
		/// </summary>
		public bool OnOK(bool close)
		{
            if (m_bReadOnly)
            {
                return false;
            }
			if (!ValidateControls())
			{
				return false;
			}

			if (m_bNew)
			{
				if (!CheckCiUzNieje())
				{
					return false;
				}
			}
            if (UpdateChanges())
            {
                if (close)
                {
                    // DialogResult is set before Close so ShowDialog in Edit returns OK rather
                    // than Cancel.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }

                bIsCancel = false;
            }
            else
            {
                NepodariloSaUlozit();
                return false;
            }

			return true;
		}

        /// <summary>
        /// Closes the dialog after the warning and reloads the main grid table so it shows what is
        /// actually stored.
        /// </summary>
        private void NepodariloSaUlozit()
        {

            evberaMessageBox.Show(this, "Nepodarilo sa uložiť zmeny.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
            Close();
            m_Form.ObnovTabulkuVGride();
        }


        /// <summary>
        /// Walks the form's whole tab order once, from the active control round to it again, and
        /// keeps the enabled, selectable control with the lowest TabIndex. A RadioButton is never
        /// focused, since focusing one can check it.
        /// </summary>
        public void FocusOnFirst()
        {
            //preferenuj control s nizsim tabindexom
            Control pouzitelny = GetNextControl(ActiveControl, true);
            Control vybrany = null;

            while (pouzitelny != ActiveControl)
            {
                //pr: ak prvy v parente je GroupBox a uz nemaju dalsi v rade.. skoci nanho .. skoci von z rekurzie
                Control pouzitelny_child = this.GetNextControl(pouzitelny, true);
                if (pouzitelny_child != null)
                {
                    pouzitelny = pouzitelny_child;
                }
                else
                {
                    //ak si to uz pouzil, idze hore z rekurzie - inak bude cyklit
                    pouzitelny_child = pouzitelny;
                    while (pouzitelny_child != null)
                    {
                        // Stepping backwards until there is no previous control lands on the first
                        // control of the tab order, so the forward walk wraps around instead of
                        // ending.
                        pouzitelny_child = this.GetNextControl(pouzitelny, false);//smerom hore                            
                        if (pouzitelny_child != null)
                        {
                            pouzitelny = pouzitelny_child;
                        }
                    }
                }

                if (pouzitelny.Enabled && pouzitelny.CanSelect)
                {
                    if (vybrany == null
                        || pouzitelny.TabIndex < vybrany.TabIndex)
                    {
                        vybrany = pouzitelny;
                    }
                }
            }

            if (vybrany != null && vybrany.Enabled && vybrany.CanSelect
                && vybrany.GetType() != typeof(RadioButton))
            {
                vybrany.Focus();
            }
        }

		/// <summary>
		/// Unlike OnOK, this does not check m_bReadOnly; UpdateNextPrevButtons only disables its
		/// button. When saving fails, the dialog is closed and it returns false.
		/// </summary>
		public bool OnOKAndNew()
		{
			if (!ValidateControls())
			{
				return false;
			}

			if (m_bNew)
			{
				if (!CheckCiUzNieje())
				{
					return false;
				}
			}

			// The old row's bindings are detached before AddNew replaces m_DataRow, so the old
			// controls' values cannot be written into the saved row; the same controls are then
			// bound to the fresh row.
			if (UpdateChanges())
			{
				ClearBindingsStarehoRiadku();
				AddNew();
				m_bNew = true;

				SetBindings();
                // Under Mono a value SetBindings sets on the row after binding a control does not reach
                // the control of the shown dialog, so every binding reads the new row again.
                ArrayList vazby = new ArrayList();
                ZoberVazby(this, vazby);
                foreach (Binding b in vazby)
                {
                    b.ReadValue();
                }

                // Validate runs the focused control's validation against the new row before focus
                // moves to the first field.
                Validate();
                FocusOnFirst();
			}
			else
			{
				NepodariloSaUlozit();
				return false;
			}			
            // m_bNew is now true, so this hides Prev/Next for the new row.
            UpdateNextPrevButtons();

            return true;
		}

        /// <summary>
        /// ClearBindings before m_DataRow is replaced. Under Mono, DataBindings.Clear only drops a
        /// Binding from the list: it stays hooked on the control's Validating and would go on
        /// writing the control's value into the old row. The bindings ClearBindings removed are
        /// therefore told never to write back (under .NET they are already detached).
        /// </summary>
        protected void ClearBindingsStarehoRiadku()
        {
            ArrayList stare = new ArrayList();
            ZoberVazby(this, stare);
            ClearBindings();
            ArrayList ostali = new ArrayList();
            ZoberVazby(this, ostali);
            // Bindings are compared by reference: one still present after ClearBindings keeps
            // writing back; only the removed ones are set to Never.
            foreach (Binding b in stare)
            {
                if (!ostali.Contains(b))
                {
                    b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                }
            }
        }

        /// <summary>
        /// Collects the bindings of the control and all its descendants depth-first, tab pages and
        /// panels included, since they are ordinary child controls.
        /// </summary>
        private static void ZoberVazby(Control c, ArrayList vazby)
        {
            foreach (Binding b in c.DataBindings)
            {
                vazby.Add(b);
            }
            foreach (Control child in c.Controls)
            {
                ZoberVazby(child, vazby);
            }
        }

        /// <summary>
        /// CancelEdit drops the pending edits of an existing row or discards a row from AddNew;
        /// m_DataRow must already be set, which Edit ensures. tlacidlom is true for the Cancel
        /// button, which also closes the dialog with Cancel, and false when called from the Closing
        /// handler.
        /// </summary>
        public void OnCancel(bool tlacidlom)
        {
            MainTools.Tools.EvidujDebugLog("OnCancel - start " + m_strTable);
            bIsCancel = true;
            
            m_DataRow.CancelEdit();
            MainTools.Tools.EvidujDebugLog("OnCancel - middle " + m_strTable);
            if (tlacidlom)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            MainTools.Tools.EvidujDebugLog("OnCancel - End " + m_strTable);
        }

        protected bool OnOkAndCopy(bool OkAndCopy)
        {
            // Copy values are read from the saved row before OnOKAndNew, because afterwards
            // m_DataRow is the new empty row.
            Hashtable copyHodnoty = null;
            if (OkAndCopy)
            {
                copyHodnoty = GetCopyHodnoty();
            }

            if (OnOKAndNew())
            {
                if (OkAndCopy)
                {
                    if (m_Form.CheckRegistration2008(this))
                    {
                        // Bindings are removed while the copied values are written so the controls
                        // cannot overwrite them; SetBindings then shows them. Example: with column
                        // A flagged Hromadne and B not, the new row starts with A's saved value
                        // and B empty.
                        ClearBindings();
                        if (copyHodnoty != null)
                        {
                            foreach (string column in copyHodnoty.Keys)
                            {
                                m_DataRow.Row[column] = copyHodnoty[column];
                            }
                        }
                        SetBindings();
                    }
                    else
                    {
                        // When CheckRegistration2008 refuses, the record is already saved and the
                        // new row stays empty, but false is returned.
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

		protected virtual void btnOKAndNew_Click(object sender, System.EventArgs e)
		{
			// OK-and-Copy happens only when copying is allowed and Ctrl is held at the moment of
			// the click.
			bool okAndCopy = m_bAllowsCopy && (ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control;
            OnOkAndCopy(okAndCopy);
		}

		protected virtual void btnCancel_Click(object sender, System.EventArgs e)
		{
			OnCancel(true);
		}

		protected virtual void btnOK_Click(object sender, System.EventArgs e)
		{
			OnOK(true);
		}


		/// <summary>
		/// dopredu selects the direction. Example: min 2, max 9, current 9 gives Next false and
		/// Prev true; -1 for a bound refuses that direction.
		/// </summary>
		public bool AllowsNext(bool dopredu)
		{
			if (AllowsPrevNext() == false)
			{
				return false;
			}

			if (dopredu)
			{
				if (m_iMaxPosition == -1)
				{
					return false;
				}
				return m_iCurrentPosition < m_iMaxPosition;
			}
			else
			{
				if (m_iMinPosition == -1)
				{
					return false;
				}
				return m_iCurrentPosition > m_iMinPosition;
			}
		}

        /// <summary>
        /// New rows and any main-form view other than the grid never allow Prev/Next, whatever
        /// m_bAllowsPrevNext holds.
        /// </summary>
        public bool AllowsPrevNext()
        {
            if (m_bNew)
            {
                return false;
            }
            if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_GRID)
            {
                return false;
            }
            return m_bAllowsPrevNext;
        }

        /// <summary>
        /// When the row has both Original and Current versions, each column's default value is
        /// compared with its original. While the row is in edit mode, the default is the proposed
        /// value. Rows without both versions, such as a detached new row, count as changed unless
        /// their state is Unchanged.
        /// </summary>
        public bool IsDataRowChanged(DataRow row, string table)
        {
            if (row != null)
            {
				if (row.HasVersion(DataRowVersion.Original) && row.HasVersion(DataRowVersion.Current))
				{
					//pre datove typy nie string by toto mohlo cez VersionUpdater robit problemy (co zobrazovalo pri Save())
					//ale zatial sa zda, ze toto funguje dobre
					DataTable dataTable = row.Table;
					int numCols = dataTable.Columns.Count;
					
					//for string decoding
					ColumnDef columnDef = m_Form.m_DataManag.GetDataID(table);
					string idColumn = columnDef == null ? "" : columnDef.Stlpec;
					// The numeric ID, or 0 without an int ID column, is the key for decoding
					// encoded strings, so encoded and plain forms of the same text compare equal.
					int ID = idColumn != "" && row[idColumn] is int ? (int)row[idColumn] : 0;

					for (int colNum = 0; colNum < numCols; colNum++)
					{
						object newData = row[colNum];
						object oldData = row[colNum, DataRowVersion.Original];

						if (newData == System.DBNull.Value)
						{
							if (oldData != System.DBNull.Value)
							{
								return true;
							}
						}
						else
						{
							if (oldData == System.DBNull.Value)
							{
								return true;
							}
							else
							{
								// Non-string values are compared with Equals. Strings are compared
								// after decoding, so re-encoding alone does not count as a change.
								if (oldData.GetType() != typeof(string))
								{
									if (newData.Equals(oldData) == false)
									{
										return true;
									}
								}
								else
								{
									string newString = (string)newData;
									if (DataManag.StringJeZakodovany(newString))
									{
										newString = DataManag.StringOdkoduj(newString, ID);
									}

									string oldString = (string)oldData;
									if (DataManag.StringJeZakodovany(oldString))
									{
										oldString = DataManag.StringOdkoduj(oldString, ID);
									}

									//rovnake stringy, nerobime vacsi bordel
									if (oldString != newString)
									{
										return true;
									}
								}
							}
						}
					}
				}
				else if (row.RowState != System.Data.DataRowState.Unchanged)
				{
					return true;
				}
			}

            return false;
        }

        /// <summary>
        /// row must not be null, since its Row is read directly.
        /// </summary>
        public bool IsDataRowChanged(DataRowView row, string table)
        {
            return IsDataRowChanged(row.Row, table);
        }

		/// <summary>
		/// Virtual so a subclass can also count changes held outside m_DataRow.
		/// </summary>
		public virtual bool IsDatabaseDataChanged()
		{
			return IsDataRowChanged(m_DataRow, m_strTable);
		}
		

		/// <summary>
		/// Validates first unless read-only, then handles unsaved changes. Yes saves, and a failed
		/// save closes the dialog; No, or no changes, cancels the edit; Cancel stays on the current
		/// row and moves nothing.
		/// </summary>
		public void OnNext(bool dopredu)
		{
			if (!AllowsNext(dopredu))
			{
				return;
			}

			if (m_bReadOnly == false)
			{
				if (ValidateControls() == false)
				{
					return;
				}
			}

			bool uloz = true;						
			if (m_DataRow != null)
			{
                bool changed = IsDatabaseDataChanged();
				if (changed && !m_bReadOnly)
				{
					DialogResult r = evberaMessageBox.Show(this,
						"Chcete uložiť zmeny vykonané na tejto položke?",
						"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (r == DialogResult.Yes)
					{
						if (UpdateChanges() == false)
						{
							uloz = false;
							NepodariloSaUlozit();
							return;
						}
					}
					else if (r == DialogResult.Cancel)
					{
						uloz = false;
					}
					else if (r == DialogResult.No)
					{
						m_DataRow.CancelEdit();
					}
				}
                else
                {
                    m_DataRow.CancelEdit();
                }
			}

			if (uloz)
			{
				// Steps up to 20 positions in the chosen direction, skipping non-record rows such
				// as group headers. Example: from 4 going forward, a group row at 5 is skipped and
				// the record at 6 is loaded. Going below 0 stops at 0; going past the end clamps
				// to the last row.
				for (int i=0; i<20; i++)
				{
					m_iCurrentPosition += dopredu ? 1 : -1;
					if (m_iCurrentPosition < 0) 
					{ 
						m_iCurrentPosition = 0;
						return;
					}
					if (m_iCurrentPosition >= m_Form.GetMainGrid().RowCount)
					{ 
                        m_iCurrentPosition =  m_Form.GetMainGrid().RowCount - 1;
					}

                    GridEXRow row = null;
                    try
                    {
                        row = m_Form.GetMainGrid().GetRow(m_iCurrentPosition);
                    }
                    catch (ArgumentOutOfRangeException e)
                    {
                        MainTools.Tools.EvidujCrash(e, "OnNext:" + dopredu);
                    }

                    if (row != null && row.RowType == RowType.Record)
                    {
                        // Old bindings are detached before m_DataRow changes, and the new row
                        // enters edit mode so a later Cancel or No restores it.
                        ClearBindingsStarehoRiadku();
                        m_DataRow = (DataRowView)row.DataRow;
                        m_DataRow.BeginEdit();

                        SetBindings();
                        Validate();
                        FocusOnFirst();

                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
			}
		}

		/// <summary>
		/// Wires only buttons that are direct children of the form, found by name; each named
		/// control must be a Button. btnPrev shares btnNext's handler, which reads the direction
		/// from the sender's name. m_Form must be set when btnNext or btnPrev is present, for their
		/// images.
		/// </summary>
		protected void InitAgendaDialogButtons()
		{
			for (int i = 0; i < Controls.Count; i++)
			{
				Control c = (Control)Controls[i];
				switch (c.Name)
				{
					case "btnNext":
					{
						((Button)c).Click += new EventHandler(this.btnNext_Click);
						((Button)c).Image = m_Form.GetImageBmp("Next");
                        c.BackColor = FarbaDialogButton;
                        break;
                    }
                    case "btnPrev":
                    {
                        ((Button)c).Click += new EventHandler(this.btnNext_Click);
                        ((Button)c).Image = m_Form.GetImageBmp("Prev");
                        c.BackColor = FarbaDialogButton;
                        break;
                    }
                    case "btnOKAndNew":
                    {
                        m_ptrBtnOKAndNew = (Button)c;
						m_ptrBtnOKAndNew.Click += new EventHandler(this.btnOKAndNew_Click);
                        c.BackColor = FarbaDialogButton;
                        break;								 						
					}
					case "btnOK":
					{
						((Button)c).Click += new EventHandler(this.btnOK_Click);
                        c.BackColor = FarbaDialogButton;
                        break;
					}
					case "btnCancel":
					{
						((Button)c).Click += new EventHandler(this.btnCancel_Click);
                        c.BackColor = FarbaDialogButton;
                        break;
					}
				}				
			}
		}

		/// <summary>
		/// Removing a freshly created delegate works because delegates with the same target and
		/// method are equal.
		/// </summary>
		protected void DisposeAgendaDialogButtons()
		{
            for (int i = 0; i < Controls.Count; i++)
			{
				Control c = (Control)Controls[i];
				switch (c.Name)
				{
					case "btnNext":
					{
						((Button)c).Click -= new EventHandler(this.btnNext_Click);
						break;
                    }
                    case "btnPrev":
                    {
                        ((Button)c).Click -= new EventHandler(this.btnNext_Click);
						break;
					}
                    case "btnOKAndNew":
                    {
                        ((Button)c).Click -= new EventHandler(this.btnOKAndNew_Click);
                        break;								 						
					}
					case "btnOK":
					{
						((Button)c).Click -= new EventHandler(this.btnOK_Click);
						break;
					}
					case "btnCancel":
					{
						((Button)c).Click -= new EventHandler(this.btnCancel_Click);
						break;
					}
				}				
			}
            m_ptrBtnOKAndNew = null;
		}

		protected void UpdateNextPrevButtons()
        {
            System.Windows.Forms.Control.ControlCollection controls = Controls;
            // When the form's only child is a PanelEx, as Panelize leaves it, the buttons are
            // looked for inside that panel.
            if (Controls.Count == 1)
            {
                controls[0].GetType();
                if (this.Controls[0] is DevComponents.DotNetBar.PanelEx)
                {
                    controls = ((DevComponents.DotNetBar.PanelEx)this.Controls[0]).Controls;
                }
            }

            bool allowsPrevNext = AllowsPrevNext();
            for (int i = 0; i < controls.Count; i++)
			{
				Control c = (Control)controls[i];

				if (c.Name == "btnNext")
				{
					c.Visible = allowsPrevNext;
					c.Enabled = AllowsNext(true);
				}
				if (c.Name == "btnPrev")
				{
					c.Visible = allowsPrevNext;
					c.Enabled = AllowsNext(false);
				}
				if (c.Name == "btnOK" || c.Name == "btnOKAndNew")
				{
					// Read-only only disables OK and OK-and-New here; nothing in this method
					// enables them again.
					if (m_bReadOnly)
					{
						c.Enabled = false;
					}
				}
			}
		}

		protected void btnNext_Click(object sender, System.EventArgs e)
		{
			Button clickedBtn = (Button)sender;
			OnNext(clickedBtn.Name == "btnNext");
			UpdateNextPrevButtons();
		}

		public virtual void SetIDs()
		{
		}

		/// <summary>
		/// Binds the numeric control's Value to the column of the dialog's current row.
		/// </summary>
		public void BindNumericUpDown(System.Windows.Forms.NumericUpDown numeric, string column)
		{
			numeric.DataBindings.Add("Value", m_DataRow, column);
		}

		public void BindText(System.Windows.Forms.TextBox edit, string column)
		{
			BindText(edit, m_DataRow, column, "");
		}

        /// <summary>
        /// An empty strTable means the dialog's own table. A bad format is reported, but the field
        /// is still bound. Format "-" on a Maturita column containing 6 or 7 leaves the field
        /// unbound. A max length of -1 leaves MaxLength unchanged.
        /// </summary>
        public void BindText(System.Windows.Forms.TextBox edit, System.Data.DataRowView row, string column, string strTable)
        {
            if (strTable == "")
                strTable = m_strTable;
            string format = m_Form.m_DataDef.GetColumnFormat(strTable, column);

            if (strTable == "Maturita") //H6, H7, M6, M7 - specialne stlpce
            {
                if (format == "-")
                {
                    if (column.Contains("6") || column.Contains("7"))
                    {
                        return;
                    }
                }
            }

            if (!DataDef.IsFormatString(format))
            {
                MessageBox.Show("Chyba v definícii stĺpčeka " + column, "evbeRa Agenda - Chybové hlásenie");
            }
            int maxlength = DataDef.GetStringMaxLength(format);

            edit.DataBindings.Add("Text", row, column);
            if (maxlength != -1)
            {
                edit.MaxLength = maxlength;
            }

        }

		/// <summary>
		/// A DBNull in a non-int column is replaced by "" in the row before binding. While the row
		/// is in edit mode and its original is DBNull, this counts as a change for
		/// IsDataRowChanged.
		/// </summary>
		public static void BindTextKvalif(System.Windows.Forms.TextBox edit, DataRow row, string column)
		{//kvalof sa da aj null
			if (row[column] == DBNull.Value && row.Table.Columns[column].DataType != typeof(int))
			{ //aby nenadavalo DBNullExceptions kedze som nevedel ako to nastavit aby to nevadilo
				row[column] = "";
			}
			edit.DataBindings.Add("Text", row, column);
			edit.Text = row[column].ToString();
		}

		public void BindNumber(System.Windows.Forms.TextBox edit, string column)
		{
			BindNumber(edit, m_DataRow, column, "");
		}

		/// <summary>
		/// Reports a column whose format is neither number nor double, but binds it anyway; the
		/// Parse handler turns an emptied field into DBNull.
		/// </summary>
		public void BindNumber(System.Windows.Forms.TextBox edit, DataRowView row, string column, string strTable)
		{
			if (strTable == "")
				strTable = m_strTable;
			if (!m_Form.m_DataDef.IsFormatNumber(strTable, column) && 
				!m_Form.m_DataDef.IsFormatDouble(strTable, column))
			{
                evberaMessageBox.Show(this, "Chyba v definícii stĺpčeka " + column, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			}

            Binding bind = new Binding("Text", row, column);
            bind.Parse += new ConvertEventHandler(this.StringToNumber);


            edit.DataBindings.Add(bind);

		}

		/// <summary>
		/// An empty text becomes DBNull, so clearing a numeric field stores null instead of failing
		/// conversion; the value is expected to be a string.
		/// </summary>
		private void StringToNumber(object sender, System.Windows.Forms.ConvertEventArgs cevent)
		{
			if ((String)cevent.Value == "")
			{
				cevent.Value = DBNull.Value;
			}
		}

		/// <summary>
		/// Same as BindNumber, but the column must have the currency format.
		/// </summary>
		public void BindCurrency(System.Windows.Forms.TextBox edit, DataRowView row, string column, string strTable)
		{
			if (strTable == "")
				strTable = m_strTable;
			if (!m_Form.m_DataDef.IsFormatCurrency(strTable, column))
			{
				MessageBox.Show("Chyba v definícii stĺpčeka " + column, "evbeRa Agenda - Chybové hlásenie");
			}

            Binding bind = new Binding("Text", row, column);
            bind.Parse += new ConvertEventHandler(this.StringToNumber);


            edit.DataBindings.Add(bind);

		}

        public void BindCombo(Janus.Windows.GridEX.EditControls.MultiColumnCombo combo, string column)
        {
			BindCombo(combo, m_DataRow, column, "");
		}

		/// <summary>
		/// A column with format "-" that the row's table does not contain is a pseudo-column and is
		/// left unbound.
		/// </summary>
		public void BindCombo(Janus.Windows.GridEX.EditControls.MultiColumnCombo combo, DataRowView row, string column, string strTable)
        {
			if (strTable == "")
			{
				strTable = m_strTable;
			}
			string format = m_Form.m_DataDef.GetColumnFormat(strTable, column);
			if (format == "-" && !row.Row.Table.Columns.Contains(column)) //ak je to pseudostlpec a nie je v tabulke
			{
				return;
			}
			combo.DataBindings.Add("Value", row, column);
        }

        /// <summary>
        /// Binds the combo's SelectedValue to the column of the given row.
        /// </summary>
        public void BindYear(System.Windows.Forms.ComboBox c, DataRowView row, string col)
        {
            c.DataBindings.Add("SelectedValue", row, col);
        }

        public void BindUrovenMaturity(System.Windows.Forms.ComboBox c, DataRowView row, string col)
        {
            c.DataBindings.Add("SelectedValue", row, col);
        }

        public void BindCalendar(Janus.Windows.CalendarCombo.CalendarCombo combo, DataRowView row, string column)
        {
            BindCalendar(combo, row, column, "");
        }

        /// <summary>
        /// Same pseudo-column rule as BindCombo; otherwise the calendar's value is bound to the
        /// column.
        /// </summary>
        public void BindCalendar(Janus.Windows.CalendarCombo.CalendarCombo combo, DataRowView row, string column, string strTable)
        {
            if (strTable == "")
            {
                strTable = m_strTable;
            }
            string format = m_Form.m_DataDef.GetColumnFormat(strTable, column);
            if (format == "-" && !row.Row.Table.Columns.Contains(column)) //ak je to pseudostlpec a nie je v tabulke
            {
                return;
            }

            combo.DataBindings.Add("BindAbleValue", row, column);
        }

        public void BindCheckBox(System.Windows.Forms.CheckBox check, DataRowView row, string column)
        {
            BindCheckBox(check, row, column, "");
        }

        public void BindCheckBox(System.Windows.Forms.CheckBox check, DataRowView row, string column, string strTable)
        {
            if (strTable == "")
            {
                strTable = m_strTable;
            }
            // Binds Checked to the column of the given row.
            check.DataBindings.Add("Checked", row, column);
        }

        /// <summary>
        /// Matches exact type names, so only plain TextBox, TabControl and TabPage are handled; a
        /// Panel or GroupBox is not descended into. A text box is checked against its first
        /// binding's column in the dialog's own table. On failure the text box gets focus and its
        /// tab page is selected.
        /// </summary>
        public bool ValidateControls(Control c)
        {
            Type ctrlType = c.GetType();
           
            switch (ctrlType.ToString())
            {
                case "System.Windows.Forms.TextBox":
                    {
                        TextBox text = (TextBox)c;
                        if (text.DataBindings.Count > 0)
                        {
                            if (!m_Form.m_DataManag.CheckTextBoxFormat(m_strTable, text.DataBindings[0].BindingMemberInfo.BindingMember, text.Text))
                            {
                                text.Focus();
                                return false;
                            }
                        }
                        break;
                    }
                case "System.Windows.Forms.TabControl":
                    {
                        TabControl tabControl = (TabControl)c;

                        foreach (TabPage tabPage in tabControl.TabPages)
                        {
                            if (!ValidateControls(tabPage))
                            {
                                tabControl.SelectedTab = tabPage;
                                return false;
                            }
                        }

                        break;
                    }
                case "System.Windows.Forms.TabPage":
                    {
                        TabPage tabPage = (TabPage)c;

                        foreach (Control ctrl in tabPage.Controls)
                        {
                            if (!ValidateControls(ctrl))
                            {
                                return false;
                            }
                        }
                        break;
                    }
            }
            return true;
        }

        public bool ValidateControls()
        {
            // Under Mono a button pressed by its mnemonic (PerformClick) does not validate the focused
            // field as a click or .NET does, and Validate() is not implemented there: the field and the
            // controls holding it are validated here, so their bindings write it before the checks;
            // a refused field stops here as a click does (nothing saved, the focus stays in it).
            Control c = ActiveControl;
            // Descends to the innermost focused control, since containers report a child control
            // as active.
            while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null)
            {
                c = ((ContainerControl)c).ActiveControl;
            }
            // The protected OnValidating and OnValidated are invoked through reflection on each
            // control from the focused one up to, but not including, the form.
            System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            for (; c != null && c != this; c = c.Parent)
            {
                CancelEventArgs ce = new CancelEventArgs();
                typeof(Control).GetMethod("OnValidating", bf).Invoke(c, new object[] { ce });
                if (ce.Cancel)
                {
                    return false;
                }
                typeof(Control).GetMethod("OnValidated", bf).Invoke(c, new object[] { EventArgs.Empty });
            }

            // Only the form's direct children are passed on here; nested tab pages are reached
            // through ValidateControls(Control).
            for (int i = 0; i < Controls.Count; i++)
            {
                if (!ValidateControls(Controls[i]))
                {
                    return false;
                }
            }

            if (!ValidateControlsEx())
            {
                return false;
            }

            return true;
        }

		private void AgendaDialog_Closing(object sender, CancelEventArgs e)
		{
			// Every close, whether the close box, Close after a save or NepodariloSaUlozit, passes
			// through OnCancel without closing again.
			this.OnCancel(false);
			return;
		}

		/// <summary>
		/// Close pod Mono overí všetky políčka (ValidateChildren) a väzby ich zapíšu do riadku;
		/// keď Closing už spustil OnCancel (po zrušení aj po uložení), úprava riadku je ukončená
		/// a nič sa neoveruje.
		/// </summary>
		public override bool ValidateChildren()
		{
			return bIsCancel || base.ValidateChildren();
		}

        /// <summary>
        /// Binds a grade field. A format other than the grade format is reported, except for the
        /// Maturita "-" columns containing 6 or 7, which stay unbound; every other column is bound
        /// even after the report.
        /// </summary>
        public void BindZnamka(System.Windows.Forms.TextBox edit, DataRowView row, string column, string strTable)
        {
            if (strTable == "")
                strTable = m_strTable;
            string format = m_Form.m_DataDef.GetColumnFormat(strTable, column);

            if (!DataDef.IsFormatZnamka(format))
            {
                if (strTable == "Maturita") //H6, H7, M6, M7 - specialne stlpce
                {
                    if (format == "-")
                    {
                        if (column.Contains("6") || column.Contains("7"))
                        {
                            return;
                        }
                    }
                }

                evberaMessageBox.Show("Chyba v definícii stĺpčeka " + column, "evbeRa Agenda - Chybové hlásenie");
            }

            edit.DataBindings.Add("Text", row, column);
        }

		/// <summary>
		/// Hook for checks across several fields; it runs last in ValidateControls and returning
		/// false stops the save or the move.
		/// </summary>
		public virtual bool ValidateControlsEx()
		{
			return true;
		}

		/// <summary>
		/// Follows the tab order from active. It skips disabled or unselectable controls, buttons
		/// other than OK, OK-and-New and Cancel, tab controls, tab pages, read-only text boxes and
		/// link labels. It also skips list boxes when active sits inside a FilterCombo. It returns
		/// null when the walk ends or comes back to active. Type checks are exact, so derived types
		/// are not skipped.
		/// </summary>
		public static System.Windows.Forms.Control GetNextControlSpecial(System.Windows.Forms.Control parent, System.Windows.Forms.Control active)
		{
            Control ret = parent.GetNextControl(active, true);
            while (ret != null && ret != active)
            {
                if (ret.Enabled == false || ret.CanSelect == false)
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else if (ret.GetType() == typeof(Button) && ret.Name != "btnOK" && ret.Name != "btnOKAndNew" && ret.Name != "btnCancel")
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else if (ret.GetType() == typeof(TabControl))
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else if (ret.GetType() == typeof(TabPage))
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else if (ret.GetType() == typeof(TextBox) && ((TextBox)ret).ReadOnly)
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else if (ret.GetType() == typeof(LinkLabel))
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else if (ret.GetType() == typeof(ListBox) && active != null && active.Parent != null
                    && active.Parent.GetType() == typeof(FilterCombo))
                {
                    ret = parent.GetNextControl(ret, true);
                }
                else
                {
                    break;
                }
            }

			return (ret != active) ? ret : null;
		}

        private bool FocusNextControl()
        {
            Control active = this.ActiveControl;

            // Descends through nested UserControls so the walk starts from the field that actually
            // has focus.
            while (active is UserControl)
            {
                active = ((UserControl)active).ActiveControl;
            }

            Control next = AgendaDialog.GetNextControlSpecial(this, active);
            return FocusNextControl(next);
        }

		/// <summary>
		/// A plain Enter moves focus to the next field unless m_bEnterAccepts is set. Multiline
		/// text boxes that accept Return keep the key. The key is marked handled only when focus
		/// actually moved.
		/// </summary>
		private void AgendaDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!m_bEnterAccepts)
			{
				if (e.KeyChar == '\r')
				{
					if (ActiveControl != null && ActiveControl is System.Windows.Forms.TextBox)
					{
						if (((TextBox)ActiveControl).AcceptsReturn && ((TextBox)ActiveControl).Multiline)
						{
							return;
						}
					}

					if (FocusNextControl())
					{
						e.Handled = true;
					}
				}
			}
		}

        /// <summary>
        /// Virtual so a subclass can change how the chosen control is focused; a null target
        /// reports false.
        /// </summary>
        protected virtual bool FocusNextControl(System.Windows.Forms.Control next)
        {
            if (next != null)
            {
                next.Focus();
                return true;
            }

            return false;
        }

        private void AgendaDialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+Enter first moves focus off the current field, which raises its validation,
            // then saves and closes through OnOK.
            if (e.Control && !e.Shift && !e.Alt && e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                FocusNextControl();
                OnOK(true);
            }

            UpdateOkAndNewControl(e.Control);
        }

        private void AgendaDialog_KeyDown(object sender, KeyEventArgs e)
        {
            UpdateOkAndNewControl(e.Control);
        }

        /// <summary>
        /// While Ctrl is down, the OK-and-New caption becomes the copy caption. The original
        /// caption is stored in Tag the first time, and it is restored when Ctrl is released; with
        /// an empty Tag the fixed "Ok a Nový" is used.
        /// </summary>
        private void UpdateOkAndNewControl(bool control)
        {
            if (!m_bAllowsCopy)
            {
                return;
            }

            if (m_ptrBtnOKAndNew == null || m_ptrBtnOKAndNew.Visible == false)
            {
                return;
            }

            string copyText = "Ok a Kópia";

            if (control)
            {
                if (m_ptrBtnOKAndNew.Text != copyText)
                {
                    if (m_ptrBtnOKAndNew.Tag == null || ((string)m_ptrBtnOKAndNew.Tag).Length == 0)
                    {
                        m_ptrBtnOKAndNew.Tag = m_ptrBtnOKAndNew.Text;
                    }
                    m_ptrBtnOKAndNew.Text = copyText;
                }
            }
            else
            {
                if (m_ptrBtnOKAndNew.Text == copyText)
                {
                    string newText = "Ok a Nový";

                    if (m_ptrBtnOKAndNew.Tag != null && ((string)m_ptrBtnOKAndNew.Tag).Length > 0)
                    {
                        newText = (string)m_ptrBtnOKAndNew.Tag;
                    }
                    m_ptrBtnOKAndNew.Text = newText;
                }
            }
        }

        /// <summary>
        /// Collects the columns flagged Hromadne in the table's definition with their current
        /// values; null when the table has no definition, which OnOkAndCopy treats as nothing to
        /// copy.
        /// </summary>
        protected virtual Hashtable GetCopyHodnoty()
        {
            TableColumnDef tableColumnDef = DataDef.GetTableColumnDef(m_strTable);
            if (tableColumnDef == null)
            {
                return null;
            }
            Hashtable ret = new Hashtable();
            for (int i = 0; i < tableColumnDef.Count; i++)
            {
                ColumnDef columnDef = tableColumnDef.Get(i);
                if (columnDef.Hromadne)
                {
                    ret[columnDef.Stlpec] = m_DataRow[columnDef.Stlpec];
                }
            }

            return ret;
        }

        /// <summary>
        /// Moves all child controls into one docked PanelEx, once only: a control whose sole child
        /// is already a PanelEx is left as is. It is hidden during the move when visible and shown
        /// again afterwards.
        /// </summary>
        public static void Panelize(Control c)
        {
            if (c.Controls.Count == 1 && c.Controls[0] is DevComponents.DotNetBar.PanelEx)
            {
                return;
            }

            bool changeVisible = false;
            if (c.Visible)
            {
                c.Visible = false;
                changeVisible = true;
            }
            DevComponents.DotNetBar.PanelEx panel = new DevComponents.DotNetBar.PanelEx();
            panel.Size = c.ClientSize;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.ColorSchemeStyle = MainForm.GetMainStyle();
            panel.ApplyPanelStyle();
            // The children are copied into a list first, because the collection is cleared before
            // they are added to the panel.
            System.Collections.Generic.List<Control> moveControls = new System.Collections.Generic.List<Control>();
            foreach (Control move in c.Controls)
            {
                moveControls.Add(move);
            }
            c.Controls.Clear();
            panel.Controls.AddRange(moveControls.ToArray());

            c.Controls.Add(panel);

            if (changeVisible)
            {
                c.Visible = true;
            }
        }
	}
}
