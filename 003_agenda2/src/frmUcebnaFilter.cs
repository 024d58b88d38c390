/*
 * Dialog that selects which classroom types to filter by, kept in a static Hashtable keyed by type
 * ID, so the choice survives between openings. Types already in it start ticked. OK stores the
 * ticked IDs and Zrušiť filter clears them; both close with OK, while Cancel leaves the filter
 * unchanged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Filter zoznamu ucebni podla typu ucebne. Vybrane typy (ID) su v m_filterUcebnaTyp, ktory
	/// pouzije controlHlavneAgendoveOkno.ApplyUcebnaFilter; prazdny vyber filter zrusi.
	/// </summary>
	public class frmUcebnaFilter : System.Windows.Forms.Form
	{
		public static Hashtable m_filterUcebnaTyp = null;

		private class PolozkaTyp
		{
			public UcebnaTyp m_typ;
			public override string ToString() { return m_typ.Popis; }
		}

		private CheckedListBox listTypy;
		private Button btnZrusit;
		private Button btnOK;
		private Button btnCancel;

		public frmUcebnaFilter()
		{
			InitializeComponent();
			foreach (UcebnaTyp ut in UcebnaTyp.Zoznam)
			{
				if (!ut.Selectable)
					continue;
				bool check = m_filterUcebnaTyp != null && m_filterUcebnaTyp.ContainsKey(ut.ID);
				PolozkaTyp p = new PolozkaTyp();
				p.m_typ = ut;
				listTypy.Items.Add(p, check);
			}
		}

		private void InitializeComponent()
		{
			this.listTypy = new CheckedListBox();
			this.btnZrusit = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.listTypy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listTypy.CheckOnClick = true;
			this.listTypy.IntegralHeight = false;
			this.listTypy.Location = new Point(12, 12);
			this.listTypy.Size = new Size(396, 300);
			this.listTypy.TabIndex = 0;
			this.btnZrusit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnZrusit.Location = new Point(12, 320);
			this.btnZrusit.Size = new Size(110, 24);
			this.btnZrusit.TabIndex = 1;
			this.btnZrusit.Text = "Zrušiť filter";
			this.btnZrusit.Click += new EventHandler(this.btnZrusit_Click);
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(240, 320);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(328, 320);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(420, 354);
			this.Controls.Add(this.listTypy);
			this.Controls.Add(this.btnZrusit);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmUcebnaFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Filter učební podľa typu";
			this.ResumeLayout(false);
		}

		private void btnZrusit_Click(object sender, EventArgs e)
		{
			m_filterUcebnaTyp = null;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Hashtable h = new Hashtable();
			// Non-selectable types are never listed, so OK drops them from the filter.
			foreach (PolozkaTyp p in listTypy.CheckedItems)
				h[p.m_typ.ID] = true;
			// With nothing ticked, the filter is stored as null, the same as clearing it.
			m_filterUcebnaTyp = h.Count > 0 ? h : null;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
