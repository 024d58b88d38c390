/*
 * Searches a Janus GridEX grid passed in by the caller for text or a date and selects the matching
 * rows. The static Save* fields outlive each dialog instance: the constructor restores the last
 * options from them, and SearchNow writes them back before it searches. Both search buttons and
 * Enter in the text box lead to SearchNow, which sets DialogResult to OK or Retry depending on the
 * button and closes the form. The markup link instead hands the text to frmSearchNew and closes
 * with Ignore.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;

namespace agenda2
{
	public class frmSearch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.ButtonX buttonSearch;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private System.Windows.Forms.TextBox textSearch;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioFindNext;
		private System.Windows.Forms.RadioButton radioFindAll;
		private System.Windows.Forms.GroupBox groupSearchDirection;
		private System.Windows.Forms.RadioButton radioSearchUp;
		private System.Windows.Forms.RadioButton radioSearchDown;
		private System.Windows.Forms.CheckBox checkBeginWith;
		private System.Windows.Forms.CheckBox checkSearchAllColumns;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared by all instances so each new dialog reopens with the previous query.
		/// DateTime.MinValue and Point.Empty mean nothing has been saved yet.
		/// </summary>
		private static string SaveSearchText = null;
		private static DateTime SaveSearchDatum = DateTime.MinValue;
		/// <summary>
		/// 1 means downward and -1 upward, the same values SearchDirection returns.
		/// </summary>
		private static int SaveSearchDirection = 1;
		private static bool SaveSearchSelectAll = false;
		private static bool SaveSearchAllColumns = false;
		private static bool SaveSearchBeginWith = false;
		private static Point SaveSearchPosition = Point.Empty;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.CalendarCombo.CalendarCombo editDatum;
		private Janus.Windows.GridEX.GridEX MainGrid;
        private DevComponents.DotNetBar.ButtonX buttonSearchNotClose;
		private DevComponents.DotNetBar.LabelX labelNewSearch;
        private MainForm m_Form;

		/// <summary>
		/// The grid is stored only after InitializeComponent. The date defaults to today unless a
		/// date was saved earlier.
		/// </summary>
		public frmSearch(MainForm aForm, GridEX aGrid)
		{
			m_Form = aForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MainGrid = aGrid;
			editDatum.Value = DateTime.Now.Date;
			if (SaveSearchDatum != DateTime.MinValue) editDatum.Value = SaveSearchDatum;
			if (SaveSearchText != null) textSearch.Text = SaveSearchText;
			// Both radio buttons are set explicitly from the saved direction. The same is done for
			// the two find-mode buttons on the next lines.
			radioSearchDown.Checked = (SaveSearchDirection == 1);
			radioSearchUp.Checked = (SaveSearchDirection == -1);
			radioFindAll.Checked = SaveSearchSelectAll;
			radioFindNext.Checked = !SaveSearchSelectAll;
			checkSearchAllColumns.Checked = SaveSearchAllColumns;
			checkBeginWith.Checked = SaveSearchBeginWith;
			AgendaDialog.Panelize(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearch));
            this.textSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSearch = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioFindAll = new System.Windows.Forms.RadioButton();
            this.radioFindNext = new System.Windows.Forms.RadioButton();
            this.checkSearchAllColumns = new System.Windows.Forms.CheckBox();
            this.groupSearchDirection = new System.Windows.Forms.GroupBox();
            this.radioSearchDown = new System.Windows.Forms.RadioButton();
            this.radioSearchUp = new System.Windows.Forms.RadioButton();
            this.checkBeginWith = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.editDatum = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.buttonSearchNotClose = new DevComponents.DotNetBar.ButtonX();
            this.labelNewSearch = new DevComponents.DotNetBar.LabelX();
            this.groupBox1.SuspendLayout();
            this.groupSearchDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // textSearch
            // 
            this.textSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textSearch.Location = new System.Drawing.Point(96, 54);
            this.textSearch.Name = "textSearch";
            this.textSearch.Size = new System.Drawing.Size(298, 20);
            this.textSearch.TabIndex = 0;
            this.textSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSearch_KeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nájsť text:";
            // 
            // buttonSearch
            // 
            this.buttonSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Location = new System.Drawing.Point(282, 184);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(112, 24);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.Text = "&Hľadať";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(282, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 24);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "&Zavrieť";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioFindAll);
            this.groupBox1.Controls.Add(this.radioFindNext);
            this.groupBox1.Location = new System.Drawing.Point(16, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(120, 72);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // radioFindAll
            // 
            this.radioFindAll.Location = new System.Drawing.Point(8, 40);
            this.radioFindAll.Name = "radioFindAll";
            this.radioFindAll.Size = new System.Drawing.Size(104, 24);
            this.radioFindAll.TabIndex = 1;
            this.radioFindAll.Text = "Označ všetky";
            this.radioFindAll.CheckedChanged += new System.EventHandler(this.radioFindAll_CheckedChanged);
            // 
            // radioFindNext
            // 
            this.radioFindNext.Checked = true;
            this.radioFindNext.Location = new System.Drawing.Point(8, 16);
            this.radioFindNext.Name = "radioFindNext";
            this.radioFindNext.Size = new System.Drawing.Size(104, 24);
            this.radioFindNext.TabIndex = 0;
            this.radioFindNext.TabStop = true;
            this.radioFindNext.Text = "Nájdi ďalší";
            // 
            // checkSearchAllColumns
            // 
            this.checkSearchAllColumns.Location = new System.Drawing.Point(16, 214);
            this.checkSearchAllColumns.Name = "checkSearchAllColumns";
            this.checkSearchAllColumns.Size = new System.Drawing.Size(264, 24);
            this.checkSearchAllColumns.TabIndex = 4;
            this.checkSearchAllColumns.Text = "Hľadať vo všetkých stĺpcoch (vrátane skrytých)";
            // 
            // groupSearchDirection
            // 
            this.groupSearchDirection.Controls.Add(this.radioSearchDown);
            this.groupSearchDirection.Controls.Add(this.radioSearchUp);
            this.groupSearchDirection.Location = new System.Drawing.Point(144, 110);
            this.groupSearchDirection.Name = "groupSearchDirection";
            this.groupSearchDirection.Size = new System.Drawing.Size(120, 72);
            this.groupSearchDirection.TabIndex = 2;
            this.groupSearchDirection.TabStop = false;
            this.groupSearchDirection.Text = "Smer vyhľadávania";
            // 
            // radioSearchDown
            // 
            this.radioSearchDown.Checked = true;
            this.radioSearchDown.Location = new System.Drawing.Point(8, 40);
            this.radioSearchDown.Name = "radioSearchDown";
            this.radioSearchDown.Size = new System.Drawing.Size(104, 24);
            this.radioSearchDown.TabIndex = 3;
            this.radioSearchDown.TabStop = true;
            this.radioSearchDown.Text = "Dole";
            // 
            // radioSearchUp
            // 
            this.radioSearchUp.Location = new System.Drawing.Point(8, 16);
            this.radioSearchUp.Name = "radioSearchUp";
            this.radioSearchUp.Size = new System.Drawing.Size(104, 24);
            this.radioSearchUp.TabIndex = 2;
            this.radioSearchUp.Text = "Hore";
            // 
            // checkBeginWith
            // 
            this.checkBeginWith.Location = new System.Drawing.Point(16, 190);
            this.checkBeginWith.Name = "checkBeginWith";
            this.checkBeginWith.Size = new System.Drawing.Size(264, 24);
            this.checkBeginWith.TabIndex = 3;
            this.checkBeginWith.Text = "Začiatky slov";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Nájsť dátum:";
            // 
            // editDatum
            // 
            this.editDatum.Location = new System.Drawing.Point(96, 86);
            this.editDatum.Name = "editDatum";
            this.editDatum.NullButtonText = "Kedykoľvek";
            this.editDatum.ShowNullButton = true;
            this.editDatum.Size = new System.Drawing.Size(168, 20);
            this.editDatum.TabIndex = 107;
            this.editDatum.TodayButtonText = "Dnes";
            this.editDatum.Value = new System.DateTime(2003, 6, 16, 0, 0, 0, 0);
            // 
            // buttonSearchNotClose
            // 
            this.buttonSearchNotClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSearchNotClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearchNotClose.Location = new System.Drawing.Point(282, 152);
            this.buttonSearchNotClose.Name = "buttonSearchNotClose";
            this.buttonSearchNotClose.Size = new System.Drawing.Size(112, 24);
            this.buttonSearchNotClose.TabIndex = 5;
            this.buttonSearchNotClose.Text = "Hľadať a &nezavrieť";
            this.buttonSearchNotClose.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelNewSearch
            // 
            this.labelNewSearch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelNewSearch.Location = new System.Drawing.Point(16, 11);
            this.labelNewSearch.Name = "labelNewSearch";
            this.labelNewSearch.Size = new System.Drawing.Size(378, 31);
            this.labelNewSearch.TabIndex = 108;
            this.labelNewSearch.Text = "<a>Vyskúšajte <b>nové hľadanie</b> vo viacerých zoznamoch<br />(žiaci, učitelia, t" +
                "riedy, ...) aj medziročne, kliknutím sem</a>";
            this.labelNewSearch.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelNewSearch_MarkupLinkClick);
            // 
            // frmSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(406, 253);
            this.Controls.Add(this.labelNewSearch);
            this.Controls.Add(this.editDatum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBeginWith);
            this.Controls.Add(this.groupSearchDirection);
            this.Controls.Add(this.checkSearchAllColumns);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSearchNotClose);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hľadať";
            this.Activated += new System.EventHandler(this.frmSearch_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearch_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupSearchDirection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public string SearchText
		{ 
			get
			{
				return textSearch.Text;
			}
		}

		/// <summary>
		/// The value is passed directly as the direction argument of GridEX.Find.
		/// </summary>
		public int SearchDirection
		{
			get
			{
				if (radioSearchDown.Checked)
				    return 1;
				else
					return -1;
			}
		}

		public bool SelectAll
		{ 
			get
			{
				return radioFindAll.Checked;
			}
		}

		public bool SearchAllColumns
		{ 
			get
			{
				return checkSearchAllColumns.Checked;
			}
		}

		public bool SearchBeginWith
		{ 
			get
			{
				return checkBeginWith.Checked;
			}
		}

		private void frmSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == System.Windows.Forms.Keys.Escape) 
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		/// <summary>
		/// In find-all mode FindAll takes no start row or direction, so the direction group is
		/// disabled.
		/// </summary>
		private void radioFindAll_CheckedChanged(object sender, System.EventArgs e)
		{
			groupSearchDirection.Enabled = radioFindNext.Checked;
		}

		/// <summary>
		/// Runs on every activation, so the saved position is reapplied each time. The text is
		/// selected so that typing replaces it.
		/// </summary>
		private void frmSearch_Activated(object sender, System.EventArgs e)
		{
			if (SaveSearchPosition != Point.Empty)
				this.Location = SaveSearchPosition;
			textSearch.SelectAll();
			textSearch.Focus();
		}

		/// <summary>
		/// Makes up to two passes over the columns. The first starts at the current row, and the
		/// second wraps around to the other end. Each visible column is tried, or every column when
		/// SearchAllColumns is set. Rows the grid selects after each hit are collected in moznosti
		/// and reselected at the end.
		/// </summary>
		private void SearchNow(bool zavriet, string text, DateTime datum)
		{
			SaveSearchText = text;
			SaveSearchDatum = datum;
			SaveSearchDirection = this.SearchDirection;
			SaveSearchSelectAll = this.SelectAll;
			SaveSearchAllColumns = this.SearchAllColumns;
			SaveSearchBeginWith = this.SearchBeginWith;
			SaveSearchPosition = this.Location;
			// The options are saved before this check, so they persist even when the grid is
			// empty.
			if (MainGrid.RowCount <= 0)
			{
				evberaMessageBox.Show(this, "V tabuľke nie sú žiadne údaje, nemožno teda nič nájsť.","evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			bool nasiel = false;
			object lastValue = text;
			if (text == "") 
				lastValue = datum;
			int i;
			int origIndex = MainGrid.Row;
			// A current row index past the end restarts the search at row 0.
			if (origIndex >= MainGrid.RowCount) origIndex = 0;
			System.Collections.Generic.List<GridEXRow> moznosti 
					= new System.Collections.Generic.List<GridEXRow>();
			for (i = 0; i < 2; i++)
			{
				if (i == 1)
				{
					// On the second pass, a downward search restarts at -1 (before row 0) and an
					// upward search restarts at the last row.
					if (SearchDirection == 1)
						origIndex = -1;
					else
						origIndex = MainGrid.RowCount - 1;
				}
				for (int j = 0; j < MainGrid.RootTable.Columns.Count; j++)
				{   
					GridEXColumn search_col = MainGrid.RootTable.Columns[j];
					ConditionOperator oper;
					if (SearchBeginWith)
						oper = ConditionOperator.BeginsWith;
					else
					    oper = ConditionOperator.Contains;
					if (search_col.Visible || SearchAllColumns)
					{
						if (text != "") 
						{
							if (SelectAll) 
								nasiel = ((MainGrid.FindAll(search_col, oper, lastValue) > 0));
							else
							{
								nasiel = MainGrid.Find(search_col, oper, lastValue, origIndex, SearchDirection);
								if (!nasiel)
								{
									// This applies only on an upward second pass. It retries
									// downward from the row before the last; for example, with 10
									// rows it starts from index 8.
									if (i == 1 && origIndex == MainGrid.RowCount - 1 && origIndex >= 0)
										nasiel = MainGrid.Find(search_col, oper, lastValue, origIndex - 1, 1);
								}
							}
						}
						else
						{
							// With empty text, only these date columns are searched, and the date
							// is used instead of the text.
							if (search_col.DataMember == "p_cas_1" || 
								search_col.DataMember == "p_cas_2" ||
								search_col.DataMember == "p_cas_3" ||
								search_col.DataMember == "p_cas_4" ||
								search_col.DataMember == "p_cas_5" ||
								search_col.DataMember == "p_cas_d1" ||
								search_col.DataMember == "p_cas_d2" ||
								search_col.DataMember == "p_maturita_datum" ||
								search_col.DataMember == "p_datumNarodenia")
							{               
								GridEXFilterCondition condition = new GridEXFilterCondition();
								condition.AddCondition(new GridEXFilterCondition(search_col, ConditionOperator.GreaterThanOrEqualTo, datum));
								// This selects a whole day. For a date of 16 June 00:00, it
								// matches values at or after that moment and before 17 June 00:00.
								condition.AddCondition(LogicalOperator.And, new GridEXFilterCondition(search_col, ConditionOperator.LessThan, datum.AddDays(1)));
								nasiel = ((MainGrid.FindAll(condition) > 0));
							}
						}
						if (nasiel) 
						{                          
							// Matches are taken from the grid's current selection. Only record
							// rows are kept.
							foreach (GridEXSelectedItem it in this.MainGrid.SelectedItems)
							{
								if (it.RowType == RowType.Record)
								{
									GridEXRow row = it.GetRow();
									moznosti.Add(row);
								}
							}
							// Find-next stops at the first column with a hit. Find-all keeps
							// adding hits from every column.
							if (!SelectAll) break;
						}
					}
				}
				if (nasiel) break;
			}
			nasiel = false;
			// The selection is rebuilt from the collected rows by their Position.
			MainGrid.SelectedItems.Clear();
			for (i = 0; i < moznosti.Count; i++)
			{
				MainGrid.SelectedItems.Add(moznosti[i].Position);
				nasiel = true;
			}
			if (!nasiel)
			{
				evberaMessageBox.Show(this, "Hľadaný výraz sa nenašiel.","evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			};
			if (!zavriet)
			{
				this.DialogResult = DialogResult.Retry;
				// Set only on the path where DialogResult is Retry.
				MainGrid.HideSelection = HideSelection.WithoutInactiveEmphasis;
			}
			else
			    this.DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			// The Enter key path passes a null sender, so it behaves like the closing Search
			// button.
			bool closeDialog = (sender != buttonSearchNotClose);
			SearchNow(closeDialog, SearchText, editDatum.Value);
		}

		private void textSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.buttonSearch_Click(null, null);
			}
		}

		private void labelNewSearch_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
		{
			// Only non-blank text is handed on, trimmed. The Ignore result tells the caller that
			// the link was used.
			if (textSearch.Text.Trim() != "")
				frmSearchNew.m_lastSearch = textSearch.Text.Trim();
			DialogResult = DialogResult.Ignore;
			Close();
		}
	}
}
