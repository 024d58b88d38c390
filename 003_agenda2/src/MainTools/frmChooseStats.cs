/*
 * Offers the data collections that can be sent and reports which one was picked. The constructor
 * adds an entry for each collection that applies to this agenda, labelled with its name and any
 * status text. It then adds two fixed entries while the main form allows them, and selects the
 * first row. OK or a double click closes with DialogResult.OK only when a row is selected, after
 * which the caller reads GetTyp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using agenda2;
using static agenda2.Const;

namespace MainTools
{
	/// <summary>
	/// Vyber zberu udajov (statistiky) na odoslanie. Ponukaju sa zbery, ktore platia pre tuto
	/// agendu, s informaciou o ich vybaveni; GetTyp vrati typ vybraneho zberu.
	/// </summary>
	public class frmChooseStats : System.Windows.Forms.Form
	{
		/// <summary>
		/// List box entry: ToString gives the shown text, and m_typ is what GetTyp returns.
		/// </summary>
		private class PolozkaZber
		{
			public ODOSLAT_STAT m_typ;
			public string m_text;
			public override string ToString() { return m_text; }
		}

		private MainForm m_Form;
		private Label labelPopis;
		private ListBox listZbery;
		private Button btnOK;
		private Button btnCancel;

		public frmChooseStats(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			foreach (ZberInfo z in ZberInfo.GetZberInfos())
			{
				if (!z.PlatiPreTutoAgendu(m_Form))
					continue;
				PolozkaZber p = new PolozkaZber();
				p.m_typ = z.Typ;
				string info = z.VybavenieInfoString(m_Form);
				p.m_text = z.Nazov + (string.IsNullOrEmpty(info) ? "" : " (" + info + ")");
				listZbery.Items.Add(p);
			}
			// kultúrne poukazy (príkaz Kultúrne poukazy) nie sú zber s termínom: ponúkajú sa, kým ich program povoľuje
			if (MainForm.m_povolitKulturnePoukazy)
			{
				listZbery.Items.Add(new PolozkaZber { m_typ = ODOSLAT_STAT.KULTURNE_POUKAZY_REGISTRACIA, m_text = "Kultúrne poukazy - prihlásenie školy do projektu" });
				listZbery.Items.Add(new PolozkaZber { m_typ = ODOSLAT_STAT.KULTURNE_POUKAZY_PRIJATIE_CISEL, m_text = "Kultúrne poukazy - prijatie čísel poukazov" });
			}
			// Preselecting the first row lets Enter confirm at once; an empty list leaves nothing
			// selected.
			if (listZbery.Items.Count > 0)
				listZbery.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.listZbery = new ListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 8);
			this.labelPopis.Size = new Size(456, 20);
			this.labelPopis.Text = "Vyberte údaje, ktoré chcete odoslať:";
			this.listZbery.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listZbery.IntegralHeight = false;
			this.listZbery.Location = new Point(12, 30);
			this.listZbery.Size = new Size(456, 220);
			this.listZbery.TabIndex = 0;
			this.listZbery.DoubleClick += new EventHandler(this.btnOK_Click);
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(300, 258);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(388, 258);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(480, 292);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.listZbery);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmChooseStats";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Odoslať štatistiky";
			this.ResumeLayout(false);
		}

		public ODOSLAT_STAT GetTyp()
		{
			PolozkaZber p = listZbery.SelectedItem as PolozkaZber;
			// With nothing selected, for example when the list is empty, the result is NIC.
			return p == null ? ODOSLAT_STAT.NIC : p.m_typ;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (listZbery.SelectedItem == null)
				return;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
