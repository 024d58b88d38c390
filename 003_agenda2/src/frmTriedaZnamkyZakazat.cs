/*
 * Lets the user tick classes of the current year whose grades may not be entered or changed, and
 * stores them in one comma-separated database setting. The constructor loads the classes and
 * pre-ticks the ones that are currently blocked. OK merges the ticks into the stored list, keeps
 * IDs from other years, and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Zakaz zadavania a menenia znamok vybranym triedam aktualneho roka. Zoznam zakazanych tried
	/// sa uklada do nastavenia znamkyNemenitTrieda (TriedaID oddelene ciarkou), ktore cita
	/// DataManag.MoznoZnamkyMenitTriede.
	/// </summary>
	public class frmTriedaZnamkyZakazat : System.Windows.Forms.Form
	{
		private class PolozkaTrieda
		{
			public int m_id;
			public string m_meno;
			public override string ToString() { return m_meno; }
		}

		private MainForm m_Form;
		private Label labelPopis;
		private CheckedListBox listTriedy;
		private Button btnOK;
		private Button btnCancel;

		public frmTriedaZnamkyZakazat(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			m_Form.m_DataManag.FillTrieda();
			DataRow[] triedy = m_Form.GetDataSet().Trieda.Select("YearID=" + m_Form.m_CurrentYear);
			foreach (MainDataSet.TriedaRow tr in triedy)
			{
				PolozkaTrieda p = new PolozkaTrieda();
				p.m_id = tr.TriedaID;
				p.m_meno = m_Form.m_DataFormat.GetTriedaMeno(tr);
				// A class is ticked when grade changes are currently not allowed for it.
				listTriedy.Items.Add(p, !m_Form.m_DataManag.MoznoZnamkyMenitTriede(tr.TriedaID));
			}
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.listTriedy = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 8);
			this.labelPopis.Size = new Size(336, 32);
			this.labelPopis.Text = "Označeným triedam nebude možné zadávať ani meniť známky a dochádzku:";
			this.listTriedy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listTriedy.CheckOnClick = true;
			this.listTriedy.IntegralHeight = false;
			this.listTriedy.Location = new Point(12, 44);
			this.listTriedy.Size = new Size(336, 260);
			this.listTriedy.TabIndex = 0;
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(180, 312);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(268, 312);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(360, 346);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.listTriedy);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmTriedaZnamkyZakazat";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Zákaz zadávania známok triedam";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// triedy z inych rokov zo zoznamu ostavaju, menia sa len triedy aktualneho roka
			List<int> zakazane = new List<int>();
			foreach (string t in m_Form.m_DataManag.GetDBSetting("znamkyNemenitTrieda", true).Split(','))
			{
				// Pieces that do not parse become 0 and are skipped, and duplicates are dropped.
				int id = MainTools.Tools.StrToInt(t, 0);
				if (id != 0 && !zakazane.Contains(id))
					zakazane.Add(id);
			}
			for (int i = 0; i < listTriedy.Items.Count; i++)
			{
				int id = ((PolozkaTrieda)listTriedy.Items[i]).m_id;
				// Each listed class is removed and added back only if ticked. For example, stored
				// "5,7,9", with 7 listed but unticked and 12 ticked, saves "5,9,12".
				zakazane.Remove(id);
				if (listTriedy.GetItemChecked(i))
					zakazane.Add(id);
			}
			StringBuilder sb = new StringBuilder();
			foreach (int id in zakazane)
			{
				if (sb.Length > 0)
					sb.Append(',');
				sb.Append(id);
			}
			// With nothing blocked, an empty string is saved.
			m_Form.m_DataManag.SetDBSetting("znamkyNemenitTrieda", sb.ToString(), true, true);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
