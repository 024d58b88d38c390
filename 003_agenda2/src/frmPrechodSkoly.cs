/*
 * Lists the current year's schools that have no row in the next year yet, all pre-checked. On
 * confirmation it copies each checked row into the next year with the year-bound columns emptied,
 * saves the ZriadSkola table, and invalidates the cached fill state of every table.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Prechod do ďalšieho školského roka pre zriaďovateľa: označené školy (ZriadSkola) sa skopírujú do
	/// nasledujúceho roka s ich údajmi o škole a prístupom (CymeZa, heslo); počty žiakov, čas nahratia a
	/// verzia sa v novom roku vyplnia až novými údajmi zo školy.
	/// </summary>
	public class frmPrechodSkoly : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private int m_rok;

		private Label labelPopis;
		private CheckedListBox listSkoly;
		private Button btnVsetky;
		private Button btnOK;
		private Button btnCancel;

		// stlpce, ktore patria k udajom roka, a v novom roku zostanu prazdne
		private static readonly string[] m_rocneStlpce = new string[] { "p_synchronizacia", "p_cas_upload", "p_pocet_ziakov", "p_pocet_dievcat", "p_pocet_chlapcov", "p_verzia", "p_stav_priprav" };

		public frmPrechodSkoly(MainForm aForm)
		{
			m_Form = aForm;
			m_rok = m_Form.m_CurrentYear;
			InitializeComponent();
			labelPopis.Text = "Označené školy prejdú zo školského roka " + Tools.GetYearString(m_rok) + " do roka " + Tools.GetYearString(m_rok + 1) + ".";
			NaplnSkoly();
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.listSkoly = new CheckedListBox();
			this.btnVsetky = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(436, 32);
			this.listSkoly.CheckOnClick = true;
			this.listSkoly.Location = new Point(12, 46);
			this.listSkoly.Size = new Size(436, 250);
			this.listSkoly.TabIndex = 0;
			this.btnVsetky.Location = new Point(12, 306);
			this.btnVsetky.Size = new Size(110, 24);
			this.btnVsetky.TabIndex = 1;
			this.btnVsetky.Text = "Označiť všetky";
			this.btnVsetky.Click += new EventHandler(this.btnVsetky_Click);
			this.btnOK.Location = new Point(272, 306);
			this.btnOK.Size = new Size(86, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Prechod";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(364, 306);
			this.btnCancel.Size = new Size(84, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(460, 342);
			this.Controls.AddRange(new Control[] { labelPopis, listSkoly, btnVsetky, btnOK, btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Prechod škôl do ďalšieho školského roka";
			this.ResumeLayout(false);
		}

		private void NaplnSkoly()
		{
			DataManag dm = m_Form.m_DataManag;
			// Both the current and the next year are passed before FillSimple, because the
			// next-year lookup below only hides a school whose next-year row is already in the
			// table.
			dm.SetYearStudentParameters(m_Form.m_db.DAZriadSkola, new int[] { m_rok, m_rok + 1 }, null);
			dm.FillSimple("ZriadSkola");
			listSkoly.BeginUpdate();
			foreach (MainDataSet.ZriadSkolaRow zs in m_Form.GetDataSet().ZriadSkola)
			{
				// Deleted rows are skipped before any field is read, and rows of other years are
				// skipped as well.
				if (zs.RowState == DataRowState.Deleted || zs.YearID != m_rok)
					continue;
				// skola, ktora uz v dalsom roku je, sa neponuka
				if (m_Form.GetDataSet().ZriadSkola.FindByYearIDZriadSkolaID(m_rok + 1, zs.ZriadSkolaID) != null)
					continue;
				// Each item carries ZriadSkolaID as its key and starts checked, so confirming
				// without changes moves every listed school.
				listSkoly.Items.Add(new ComboItem(zs.ZriadSkolaID, zs["p_nazov"].ToString()), true);
			}
			listSkoly.EndUpdate();
		}

		private void btnVsetky_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < listSkoly.Items.Count; i++)
				listSkoly.SetItemChecked(i, true);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With nothing checked, only a notice appears and the dialog stays open.
			if (listSkoly.CheckedItems.Count == 0)
			{
				evberaMessageBox.Show(this, "Nie je označená žiadna škola, ktorá má prejsť do ďalšieho školského roka.", "evbeRa Agenda - Oznam");
				return;
			}
			MainDataSet ds = m_Form.GetDataSet();
			int pocet = 0;
			foreach (ComboItem ci in listSkoly.CheckedItems)
			{
				MainDataSet.ZriadSkolaRow stara = ds.ZriadSkola.FindByYearIDZriadSkolaID(m_rok, ci.mValue);
				// The checks are repeated because the dataset may have changed since the list was
				// filled; skipping an existing next-year row avoids a duplicate (YearID,
				// ZriadSkolaID) key. For example, with m_rok 2023, school 7 that already has a
				// 2024 row is skipped and not counted.
				if (stara == null || ds.ZriadSkola.FindByYearIDZriadSkolaID(m_rok + 1, ci.mValue) != null)
					continue;
				MainDataSet.ZriadSkolaRow nova = ds.ZriadSkola.NewZriadSkolaRow();
				frmPrechod.KopirujRiadok(stara, nova);
				// The year is set after the copy, so the new row's key becomes (m_rok + 1, same
				// ZriadSkolaID).
				nova.YearID = m_rok + 1;
				foreach (string stlpec in m_rocneStlpce)
					nova[stlpec] = DBNull.Value;
				ds.ZriadSkola.AddZriadSkolaRow(nova);
				pocet++;
			}
			// If saving fails, an error is shown, the dialog stays open and no success count is
			// reported.
			if (!m_Form.m_DataManag.Update("ZriadSkola"))
			{
				evberaMessageBox.Show(this, "Prechod sa nepodarilo uložiť do databázy.", "evbeRa Agenda - Chybové hlásenie");
				return;
			}
			// Cached fill state is dropped so that later views reload the tables from the
			// database.
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujVsetko();
			evberaMessageBox.Show(this, "Do školského roka " + Tools.GetYearString(m_rok + 1) + " prešlo škôl: " + pocet + ".", "evbeRa Agenda - Oznam",
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}
