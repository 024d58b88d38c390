// Stand-in for the report wizard of the DBReports control: the base table and its properties are
// picked from the lists the host gives through DBRGetTableNames and DBRGetPropertyNames.
namespace DBReportsStub
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	internal class WizardForm : Form
	{
		private readonly ReportEngine m_engine;
		private readonly ComboBox comboTable = new ComboBox();
		private readonly CheckedListBox listProps = new CheckedListBox();
		private readonly List<string> m_tables = new List<string>();
		private readonly List<string> m_props = new List<string>();

		/// <summary>
		/// Parses "User name|System name,..." into pairs; a part without '|' is both.
		/// </summary>
		internal static List<KeyValuePair<string, string>> ParseNames(string names)
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			if (string.IsNullOrEmpty(names))
				return list;
			foreach (string part in names.Split(','))
			{
				if (part.Trim() == "")
					continue;
				int i = part.IndexOf('|');
				if (i < 0)
					list.Add(new KeyValuePair<string, string>(part, part));
				else
					list.Add(new KeyValuePair<string, string>(part.Substring(0, i), part.Substring(i + 1)));
			}
			return list;
		}

		public WizardForm(ReportEngine engine, string tables, string table)
		{
			m_engine = engine;
			Text = "Nová zostava";
			ClientSize = new Size(420, 400);
			StartPosition = FormStartPosition.CenterParent;

			comboTable.DropDownStyle = ComboBoxStyle.DropDownList;
			comboTable.SetBounds(10, 10, 400, 24);
			listProps.SetBounds(10, 44, 400, 310);
			listProps.CheckOnClick = true;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(250, 364, 75, 26);
			Button cancel = new Button();
			cancel.Text = "Zrušiť";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(335, 364, 75, 26);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { comboTable, listProps, ok, cancel });

			foreach (KeyValuePair<string, string> t in ParseNames(tables))
			{
				m_tables.Add(t.Value);
				comboTable.Items.Add(t.Key);
			}
			comboTable.SelectedIndexChanged += new EventHandler(comboTable_SelectedIndexChanged);
			int idx = m_tables.IndexOf(table ?? "");
			if (comboTable.Items.Count > 0)
				comboTable.SelectedIndex = idx >= 0 ? idx : 0;
		}

		private void comboTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			listProps.Items.Clear();
			m_props.Clear();
			List<string> names = new List<string>();
			foreach (KeyValuePair<string, string> p in ParseNames(m_engine.GetPropertyNames(Table)))
			{
				m_props.Add(p.Value);
				names.Add(p.Key);
			}
			// Mono's CheckedListBox lays the whole list out anew after each Add: the names go in at once.
			listProps.Items.AddRange(names.ToArray());
		}

		public string Table
		{
			get { return comboTable.SelectedIndex >= 0 ? m_tables[comboTable.SelectedIndex] : ""; }
		}

		public List<string> Properties
		{
			get
			{
				List<string> list = new List<string>();
				foreach (int i in listProps.CheckedIndices)
					list.Add(m_props[i]);
				return list;
			}
		}
	}
}
