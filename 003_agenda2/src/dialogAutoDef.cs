/*
 * Builds an edit form for one row of a table whose columns are defined in DataDef. The constructor
 * adds one field to controlAutoDef for each editable column. SetDataRow passes the row on to that
 * control. OK runs a check pass over every field before the writing pass.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Editacia jedneho riadku automaticky definovanej tabulky: policka z definicie stlpcov (DataDef)
	/// vytvori controlAutoDef, po OK sa hodnoty zapisu do riadku.
	/// </summary>
	public class dialogAutoDef : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private controlAutoDef control;
		private Button btnOK;
		private Button btnCancel;

		public dialogAutoDef(MainForm aForm, string tabulka)
		{
			m_Form = aForm;
			InitializeComponent();
			control.Init(m_Form);
			TableColumnDef tab = DataDef.GetTableColumnDef(tabulka);
			for (int i = 0; tab != null && i < tab.Count; i++)
			{
				ColumnDef cd = tab.Get(i);
				// Columns with no format, ID columns and unbound columns get no field.
				if (cd.Format == null || DataDef.IsFormatID(cd.Format) || DataDef.IsFormatUnbound(cd.Format))
					continue;
				control.AddControl(cd);
			}
			// Unknown tables fall back to the raw table name as the title, and the loop above adds
			// no fields.
			this.Text = tab != null ? tab.Nazov : tabulka;
		}

		private void InitializeComponent()
		{
			this.control = new controlAutoDef();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.control.Location = new Point(8, 8);
			this.control.Size = new Size(464, 320);
			this.control.TabIndex = 0;
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(304, 336);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(392, 336);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(480, 368);
			this.Controls.Add(this.control);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "dialogAutoDef";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		public void SetDataRow(DataRow dr)
		{
			control.SetDataRow(dr);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// najprv len kontrola, zapis az ked su vsetky policka v poriadku
			if (!control.ValidateControlsEx(false))
				return;
			// The true pass runs only after the false pass accepted every field.
			control.ValidateControlsEx(true);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
