/*
 * Builds an editing dialog for one table at run time from the table's column definitions in
 * DataDef, then binds each generated control to the current data row according to the column
 * format. The constructor runs the layout pass, which records each shown column in m_polia.
 * SetBindings, ClearBindings and the check-box defaults in SetIDs all walk that same list, so they
 * act only on columns that got a control. The first string column met during layout becomes the
 * required field that ValidateControlsEx checks. Most subclasses only choose the table name; a few
 * override SetIDs or SetBindings to fill columns from the screen that opened them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;

namespace agenda2
{
	/// <summary>
	/// Editacny dialog jednej tabulky postaveny z definicie jej stlpcov v DataDef: kazdy ulozeny
	/// stlpec dostane popis a policko podla formatu (text, cislo, suma, datum, zaskrtnutie, combo).
	/// Stlpce ID, pseudo a Unbound sa nezobrazuju. Prvy textovy stlpec je povinny.
	/// </summary>
	public class frmCiselnik : AgendaDialog
	{
		/// <summary>
		/// Pairs a column definition with the control created for it, so later passes can pick the
		/// binding by control type and column format.
		/// </summary>
		private class Pole
		{
			public ColumnDef m_def;
			public Control m_control;
		}

		private List<Pole> m_polia = new List<Pole>();
		/// <summary>
		/// Column of the first text box with a string format; it stays null when the table has
		/// none, and then ValidateControlsEx accepts any row.
		/// </summary>
		private string m_povinnyStlpec = null;
		/// <summary>
		/// Caption shown in the required-field message.
		/// </summary>
		private string m_povinnyPopis = null;

		protected Button btnOKAndNew;
		protected Button btnOK;
		protected Button btnCancel;
		protected Button btnNext;
		protected Button btnPrev;

		public frmCiselnik(MainForm aForm, string strTable)
		{
			m_Form = aForm;
			m_strTable = strTable;
			// InitializeComponent reads m_Form and m_strTable, so both must be set before it runs.
			InitializeComponent();

			this.CancelButton = btnCancel;
			// Enter potvrdi dialog, len ak to zakladna trieda povoli
			if (m_bEnterAccepts)
				this.AcceptButton = btnOK;

			ApplyAgendaDialogStyle();
		}

		/// <summary>
		/// Skips columns whose format is null, "-", ID or Unbound, and columns missing from the
		/// loaded DataTable when there is one. Rows stack from y = 16, and each adds its height
		/// plus 6. With two single-line fields the second sits at y = 42 and the buttons at 68 + 10
		/// = 78, so the client height is 114. Text width: a string length over 255 gives a 360x60
		/// multiline box, 1 to 20 gives 120 wide, and anything else gives 260. Non-string formats
		/// use length 10 and so get 120.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			int y = 16;
			int tabIndex = 1;
			DataTable dt = m_Form.m_DataManag.GetDataTable(m_strTable);
			TableColumnDef tab = DataDef.GetTableColumnDef(m_strTable);
			for (int i = 0; tab != null && i < tab.Count; i++)
			{
				ColumnDef cd = tab.Get(i);
				string format = cd.Format;
				if (format == null || format == "-" || DataDef.IsFormatID(format) || DataDef.IsFormatUnbound(format))
					continue;
				if (dt != null && !dt.Columns.Contains(cd.Stlpec))
					continue;

				Label label = new Label();
				label.Location = new Point(16, y + 3);
				label.Size = new Size(150, 16);
				label.Text = cd.Caption + ":";
				label.TabIndex = tabIndex++;

				Control control;
				int vyska = 20;
				if (DataDef.IsFormatCombo(format))
				{
					MultiColumnCombo combo = new MultiColumnCombo();
					combo.Size = new Size(260, 20);
					control = combo;
				}
				else if (DataDef.IsFormatDatum(format))
				{
					CalendarCombo calendar = new CalendarCombo();
					calendar.Size = new Size(140, 20);
					control = calendar;
				}
				else if (DataDef.IsFormatCheck(format))
				{
					CheckBox check = new CheckBox();
					check.Size = new Size(20, 20);
					control = check;
				}
				else
				{
					TextBox edit = new TextBox();
					int dlzka = DataDef.IsFormatString(format) ? DataDef.GetStringMaxLength(format) : 10;
					if (dlzka > 255)
					{
						// dlhy text ma viac riadkov
						edit.Multiline = true;
						edit.ScrollBars = ScrollBars.Vertical;
						vyska = 60;
						edit.Size = new Size(360, vyska);
					}
					else
						edit.Size = new Size(dlzka > 0 && dlzka <= 20 ? 120 : 260, 20);
					control = edit;
					if (m_povinnyStlpec == null && DataDef.IsFormatString(format))
					{
						m_povinnyStlpec = cd.Stlpec;
						m_povinnyPopis = cd.Caption;
						edit.BackColor = PovinnePolickoFarba;
					}
				}
				control.Location = new Point(170, y);
				control.Name = "edit" + cd.Stlpec;
				control.TabIndex = tabIndex++;
				this.Controls.Add(label);
				this.Controls.Add(control);

				Pole pole = new Pole();
				pole.m_def = cd;
				pole.m_control = control;
				m_polia.Add(pole);
				y += vyska + 6;
			}

			y += 10;
			this.btnPrev = NoveTlacidlo("btnPrev", "&Predch.", 120, y, 96);
			this.btnNext = NoveTlacidlo("btnNext", "Ď&alší", 224, y, 96);
			this.btnOKAndNew = NoveTlacidlo("btnOKAndNew", "Ok a &Nový", 8, y, 104);
			this.btnOK = NoveTlacidlo("btnOK", "&OK", 352, y, 96);
			this.btnCancel = NoveTlacidlo("btnCancel", "&Zrušiť", 456, y, 88);
			this.btnPrev.TabIndex = tabIndex++;
			this.btnNext.TabIndex = tabIndex++;
			this.btnOKAndNew.TabIndex = tabIndex++;
			this.btnOK.TabIndex = tabIndex++;
			this.btnCancel.TabIndex = tabIndex++;

			this.BackColor = FarbaDialogBackground;
			this.ClientSize = new Size(560, y + 36);
			this.Name = "frm" + m_strTable;
			this.Text = m_strTable;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Creates a button in the dialog colours and adds it to Controls; the caller sets TabIndex
		/// afterwards so the buttons come after the fields in tab order.
		/// </summary>
		private Button NoveTlacidlo(string meno, string text, int x, int y, int sirka)
		{
			Button b = new Button();
			b.BackColor = FarbaDialogButton;
			b.FlatStyle = FlatStyle.Popup;
			b.Location = new Point(x, y);
			b.Name = meno;
			b.Size = new Size(sirka, 24);
			b.Text = text;
			this.Controls.Add(b);
			return b;
		}

		public override void SetBindings()
		{
			if (!m_bWasInit)
			{
				// comba sa naplnia len raz
				foreach (Pole pole in m_polia)
				{
					if (pole.m_control is MultiColumnCombo)
						m_Form.m_DataManag.FillCombo("", pole.m_def.Format, (MultiColumnCombo)pole.m_control);
				}
				m_bWasInit = true;
			}
			// Combo, calendar and check box are recognised by control type, because layout created
			// them from the format; every other control is a TextBox whose binding the format then
			// picks.
			foreach (Pole pole in m_polia)
			{
				string format = pole.m_def.Format;
				string stlpec = pole.m_def.Stlpec;
				if (pole.m_control is MultiColumnCombo)
					BindCombo((MultiColumnCombo)pole.m_control, stlpec);
				else if (pole.m_control is CalendarCombo)
					BindCalendar((CalendarCombo)pole.m_control, m_DataRow, stlpec, "");
				else if (pole.m_control is CheckBox)
					BindCheckBox((CheckBox)pole.m_control, m_DataRow, stlpec, "");
				else if (DataDef.IsFormatCurrency(format))
					BindCurrency((TextBox)pole.m_control, m_DataRow, stlpec, "");
				else if (DataDef.IsFormatNumber(format) || DataDef.IsFormatDouble(format))
					BindNumber((TextBox)pole.m_control, stlpec);
				else
					BindText((TextBox)pole.m_control, stlpec);
			}
		}

		/// <summary>
		/// Removes the bindings that SetBindings added to each generated control.
		/// </summary>
		public override void ClearBindings()
		{
			foreach (Pole pole in m_polia)
				pole.m_control.DataBindings.Clear();
		}

		/// <summary>
		/// Novy zaznam dostane nove ID a ak tabulka vedie rok, aktualny skolsky rok.
		/// </summary>
		public override void SetIDs()
		{
			TableColumnDef tab = DataDef.GetTableColumnDef(m_strTable);
			// Only tables whose definition names an ID column get a fresh ID from the data
			// manager.
			if (tab != null && tab.ColumnID != null)
				m_DataRow[tab.ColumnID.Stlpec] = m_Form.m_DataManag.GetNewID();
			// An existing YearID is kept; only an empty one takes the current year.
			if (m_DataRow.Row.Table.Columns.Contains("YearID") && m_DataRow["YearID"] == DBNull.Value)
				m_DataRow["YearID"] = m_Form.m_CurrentYear;
			// zaskrtavacie pole sa neda naviazat na prazdnu hodnotu
			foreach (Pole pole in m_polia)
				if (pole.m_control is CheckBox && m_DataRow[pole.m_def.Stlpec] == DBNull.Value)
					m_DataRow[pole.m_def.Stlpec] = false;
		}

		public override bool ValidateControlsEx()
		{
			if (m_povinnyStlpec == null)
				return true;
			object hodnota = m_DataRow[m_povinnyStlpec];
			// Whitespace-only text counts as empty, so "  " fails just like DBNull.
			if (hodnota == null || hodnota == DBNull.Value || hodnota.ToString().Trim() == "")
			{
				MainTools.evberaMessageBox.Show(this, m_povinnyPopis + " je povinný údaj.", "evbeRa Agenda - Oznam");
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Each of these only passes its table name; layout, bindings and validation come from that
	/// table's definition.
	/// </summary>
	public class frmTitul : frmCiselnik { public frmTitul(MainForm aForm) : base(aForm, "Titul") { } }
	public class frmPohlavie : frmCiselnik { public frmPohlavie(MainForm aForm) : base(aForm, "Pohlavie") { } }
	public class frmKraj : frmCiselnik { public frmKraj(MainForm aForm) : base(aForm, "Kraj") { } }
	public class frmOkres : frmCiselnik { public frmOkres(MainForm aForm) : base(aForm, "Okres") { } }
	public class frmNarodnost : frmCiselnik { public frmNarodnost(MainForm aForm) : base(aForm, "Narodnost") { } }
	public class frmVseob : frmCiselnik { public frmVseob(MainForm aForm) : base(aForm, "Vseob") { } }
	public class frmInventarTyp : frmCiselnik { public frmInventarTyp(MainForm aForm) : base(aForm, "InventarTyp") { } }
	public class frmKniznicaTyp : frmCiselnik { public frmKniznicaTyp(MainForm aForm) : base(aForm, "KniznicaTyp") { } }
	public class frmDovodPrerusenia : frmCiselnik { public frmDovodPrerusenia(MainForm aForm) : base(aForm, "DovodPrerusenia") { } }
	public class frmInventar : frmCiselnik { public frmInventar(MainForm aForm) : base(aForm, "Inventar") { } }
	public class frmUcebnicaTyp : frmCiselnik { public frmUcebnicaTyp(MainForm aForm) : base(aForm, "UcebnicaTyp") { } }
	public class frmPrimackyVysledok : frmCiselnik { public frmPrimackyVysledok(MainForm aForm) : base(aForm, "PrimackyVysledok") { } }

	/// <summary>
	/// Tematicky celok patri vzdelavaciemu planu, ktory obrazovka pripravila (InicializujPlanVzdelavaciID),
	/// a v strome celkov pod celok oznaceny v gride (ParentID je ID rodica, ako pri statnom programe).
	/// </summary>
	public class frmTematickyCelok : frmCiselnik
	{
		public frmTematickyCelok(MainForm aForm) : base(aForm, "TematickyCelok") { }

		public override void SetIDs()
		{
			// The base runs first so the new ID and YearID are set before the plan and parent.
			base.SetIDs();
			m_DataRow["PlanVzdelavaciID"] = m_Form.PlanVzdelavaciID;
			Janus.Windows.GridEX.GridEXRow rodic = m_Form.GetMainGrid().GetRow();
			// ParentID is set only when the main grid's current row is a record backed by a
			// DataRowView; otherwise it is left as it was.
			if (rodic != null && rodic.RowType == Janus.Windows.GridEX.RowType.Record && rodic.DataRow is DataRowView)
				m_DataRow["ParentID"] = ((DataRowView)rodic.DataRow)["TematickyCelokID"];
		}
	}

	/// <summary>
	/// Komisia skusky dostane druh podla obrazovky, z ktorej vznikla (filter v UpdateKomisiaFilter).
	/// </summary>
	public class frmKomisiaZaverAbsol : frmCiselnik
	{
		public frmKomisiaZaverAbsol(MainForm aForm) : base(aForm, "KomisiaZaverAbsol") { }

		public override void SetIDs()
		{
			base.SetIDs();
			// At most one flag is set, chosen by the grid that is current when the row is created;
			// any other grid sets none.
			if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA_ZAVER)
				m_DataRow["p_zaverecna"] = 1;
			else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA_ABSOL)
				m_DataRow["p_absolventska"] = 1;
			else if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIA_KOMISIONALNA_SKUSKA)
				m_DataRow["p_komisionalna"] = 1;
		}
	}

	public class frmUraz : frmCiselnik { public frmUraz(MainForm aForm) : base(aForm, "Uraz") { } }
	public class frmZamestnanecTyp : frmCiselnik { public frmZamestnanecTyp(MainForm aForm) : base(aForm, "ZamestnanecTyp") { } }
	public class frmBudova : frmCiselnik { public frmBudova(MainForm aForm) : base(aForm, "Budova") { } }
	public class frmTerminal : frmCiselnik { public frmTerminal(MainForm aForm) : base(aForm, "Terminal") { } }

	/// <summary>
	/// Vysetrenie ziaka; z karty ziaka sa otvara s pevne danym ziakom (m_fixedStudentID).
	/// </summary>
	public class frmVysetrenie : frmCiselnik
	{
		/// <summary>
		/// Any value not above zero means no fixed student, and the dialog then behaves like the
		/// plain table editor.
		/// </summary>
		public int m_fixedStudentID = -1;

		public frmVysetrenie(MainForm aForm) : base(aForm, "Vysetrenie") { }

		public override void SetIDs()
		{
			base.SetIDs();
			if (m_fixedStudentID > 0)
				m_DataRow["StudentID"] = m_fixedStudentID;
		}

		public override void SetBindings()
		{
			base.SetBindings();
			if (m_fixedStudentID > 0)
			{
				// Looks the control up by the name "edit" + column given during layout; if that
				// column was not shown, nothing is disabled.
				Control[] c = Controls.Find("editStudentID", false);
				if (c.Length > 0)
					c[0].Enabled = false;
			}
		}
	}
}
