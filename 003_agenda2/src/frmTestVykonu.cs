/*
 * Times how long loading each table in a fixed list takes, one after another, and lists each
 * table's row count and milliseconds plus the total. The whole run happens on the UI thread inside
 * the click handler, so the list is refreshed after each table to show progress.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Test vykonu: zmeria, ako dlho trva nacitanie hlavnych tabuliek z databazy, a ukaze cas a
	/// pocet riadkov kazdej tabulky aj spolu.
	/// </summary>
	public class frmTestVykonu : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tables are loaded and listed in this order.
		/// </summary>
		private static readonly string[] m_tabulky = { "Skoly", "Ucitel", "Trieda", "Predmet", "Student", "Znamky", "Dochadzka", "Vysvedcenie", "Maturita" };

		private MainForm m_Form;
		private ListView listVysledky;
		private Label labelSpolu;
		private Button btnSpustit;
		private Button btnZavriet;

		public frmTestVykonu(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listVysledky = new ListView();
			this.labelSpolu = new Label();
			this.btnSpustit = new Button();
			this.btnZavriet = new Button();
			this.SuspendLayout();
			this.listVysledky.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listVysledky.FullRowSelect = true;
			this.listVysledky.Location = new Point(12, 12);
			this.listVysledky.Size = new Size(396, 240);
			this.listVysledky.View = View.Details;
			this.listVysledky.Columns.Add("Tabuľka", 160);
			this.listVysledky.Columns.Add("Riadkov", 90, HorizontalAlignment.Right);
			this.listVysledky.Columns.Add("Čas (ms)", 90, HorizontalAlignment.Right);
			this.labelSpolu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelSpolu.Location = new Point(12, 262);
			this.labelSpolu.Size = new Size(220, 18);
			this.btnSpustit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnSpustit.Location = new Point(240, 258);
			this.btnSpustit.Size = new Size(80, 24);
			this.btnSpustit.Text = "Spustiť test";
			this.btnSpustit.Click += new EventHandler(this.btnSpustit_Click);
			this.btnZavriet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnZavriet.DialogResult = DialogResult.Cancel;
			this.btnZavriet.Location = new Point(328, 258);
			this.btnZavriet.Size = new Size(80, 24);
			this.btnZavriet.Text = "Zavrieť";
			this.AcceptButton = this.btnSpustit;
			this.CancelButton = this.btnZavriet;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(420, 292);
			this.Controls.Add(this.listVysledky);
			this.Controls.Add(this.labelSpolu);
			this.Controls.Add(this.btnSpustit);
			this.Controls.Add(this.btnZavriet);
			this.MinimizeBox = false;
			this.Name = "frmTestVykonu";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Test výkonu";
			this.ResumeLayout(false);
		}

		private void btnSpustit_Click(object sender, EventArgs e)
		{
			listVysledky.Items.Clear();
			long spolu = 0;
			Cursor = Cursors.WaitCursor;
			foreach (string tabulka in m_tabulky)
			{
				Stopwatch sw = Stopwatch.StartNew();
				string vysledok;
				try
				{
					m_Form.m_DataManag.Fill(tabulka);
					DataTable dt = m_Form.GetDataSet().Tables[tabulka];
					// "-" means the table is not in the data set after filling.
					vysledok = dt == null ? "-" : dt.Rows.Count.ToString();
				}
				catch (Exception ex)
				{
					// A failed load is logged and shown as "chyba", and the loop moves on to the
					// next table.
					MainTools.Tools.EvidujCrash(ex, "TestVykonu " + tabulka);
					vysledok = "chyba";
				}
				sw.Stop();
				// Failed loads still add their time, so 120 ms and 80 ms give "Spolu: 200 ms".
				spolu += sw.ElapsedMilliseconds;
				ListViewItem item = new ListViewItem(tabulka);
				item.SubItems.Add(vysledok);
				item.SubItems.Add(sw.ElapsedMilliseconds.ToString());
				listVysledky.Items.Add(item);
				listVysledky.Refresh();
			}
			Cursor = Cursors.Default;
			labelSpolu.Text = "Spolu: " + spolu + " ms";
		}
	}
}
