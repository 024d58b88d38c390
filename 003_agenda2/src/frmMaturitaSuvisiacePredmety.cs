/*
 * Checklist dialog for choosing a set of subjects. The constructor lists subjects sorted by name,
 * in maturita mode only those with a maturita type set. The caller presets the checked PredmetID
 * values with SetPredmetIDs and reads them back through PredmetIDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Vyber skupiny predmetov (suvisiace predmety komisie, predmety v skupine planu). Vybrane
	/// PredmetID su v PredmetIDs v poradi zoznamu. Pri maturite sa ponukaju len predmety, ktore
	/// maju nastaveny typ maturitneho predmetu.
	/// </summary>
	public class frmMaturitaSuvisiacePredmety : System.Windows.Forms.Form
	{
		/// <summary>
		/// List entry that keeps the ID beside the trimmed name; ToString returns the name, which
		/// is what the list displays.
		/// </summary>
		private class PolozkaPredmet
		{
			public int m_id;
			public string m_nazov;
			public override string ToString() { return m_nazov; }
		}

		private MainForm m_Form;
		private Label labelPopis;
		private CheckedListBox listPredmety;
		private Button btnOK;
		private Button btnCancel;

		public frmMaturitaSuvisiacePredmety(MainForm aForm, bool maturita)
		{
			m_Form = aForm;
			InitializeComponent();
			m_Form.m_DataManag.FillPredmet();
			DataRow[] rows = m_Form.GetDataSet().Predmet.Select("", "p_meno");
			foreach (DataRow r in rows)
			{
				// A subject is skipped only when the p_maturita_typ column exists and is DBNull;
				// without that column every subject is listed.
				if (maturita && r.Table.Columns.Contains("p_maturita_typ") && r["p_maturita_typ"] == DBNull.Value)
					continue;
				PolozkaPredmet p = new PolozkaPredmet();
				p.m_id = (int)r["PredmetID"];
				p.m_nazov = r["p_meno"].ToString().Trim();
				listPredmety.Items.Add(p);
			}
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.listPredmety = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 8);
			this.labelPopis.Size = new Size(356, 20);
			this.labelPopis.Text = "Súvisiace predmety:";
			this.listPredmety.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listPredmety.CheckOnClick = true;
			this.listPredmety.IntegralHeight = false;
			this.listPredmety.Location = new Point(12, 30);
			this.listPredmety.Size = new Size(356, 300);
			this.listPredmety.TabIndex = 0;
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(200, 338);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(288, 338);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(380, 372);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.listPredmety);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmMaturitaSuvisiacePredmety";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Súvisiace predmety";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Titulok okna a popis zoznamu.
		/// </summary>
		public void SetPopis(string titulok, string popis, int rezerva)
		{
			this.Text = titulok;
			labelPopis.Text = popis;
		}

		/// <summary>
		/// Null becomes an empty list, which unchecks every item.
		/// </summary>
		public void SetPredmetIDs(List<int> ids)
		{
			ArrayList al = new ArrayList();
			if (ids != null)
				foreach (int id in ids)
					al.Add(id);
			PredmetIDs = al;
		}

		/// <summary>
		/// Zaskrtnute PredmetID; prazdne hodnoty (DBNull) sa pri nastaveni vynechaju.
		/// </summary>
		public ArrayList PredmetIDs
		{
			get
			{
				// IDs come back in list order, that is by name, not in the order they were set.
				ArrayList ret = new ArrayList();
				for (int i = 0; i < listPredmety.Items.Count; i++)
					if (listPredmety.GetItemChecked(i))
						ret.Add(((PolozkaPredmet)listPredmety.Items[i]).m_id);
				return ret;
			}
			set
			{
				// An item is checked only if its ID appears in value as an int; all other items
				// are unchecked, and IDs that have no item are ignored.
				for (int i = 0; i < listPredmety.Items.Count; i++)
				{
					int id = ((PolozkaPredmet)listPredmety.Items[i]).m_id;
					bool check = false;
					if (value != null)
						foreach (object o in value)
							if (o is int && (int)o == id)
								check = true;
					listPredmety.SetItemChecked(i, check);
				}
			}
		}
	}
}
