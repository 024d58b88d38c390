/*
 * Shows the school's general data from table Vseob as a dialog whose rows are built at runtime
 * from two parallel arrays. m_nazvy holds the keys read and written through the data manager, and
 * m_popisy holds their captions. The constructor loads Vseob, fills each input from GetAskValue,
 * highlights requested items in bold on a light-yellow background, and focuses the first
 * highlighted one. The district is chosen from a sorted drop-down of district names. OK writes
 * back only changed values and returns DialogResult.OK. Cancel closes through CancelButton without
 * writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Všeobecné údaje školy (tabuľka Vseob): názov, adresa, kontakty a kódy školy, server pre e-maily, heslo pre zriaďovateľa. Volajúci môže
	/// zvýrazniť údaje, ktoré treba doplniť; prvý zvýraznený dostane fokus. OK uloží zmenené hodnoty.
	/// </summary>
	public class Vseobecne : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		// nazvy udajov v Vseob a ich popisy v okne
		private static readonly string[] m_nazvy = new string[] {
			"Meno školy", "Meno školy krátke", "Meno školyALT", "Adresa školy", "Ulica", "PSC", "Miesto", "Okres",
			"Telefón", "E-mail školy", "Meno školy pre E-mail", "Mail server", "Mail port", "Mail užívateľ(názov konta)", "Mail heslo",
			"Mail autentifikácia", "IČO Školy", "Kód školy", "KODSKO", "Druh školy kód", "Typ prevádzky", "Zriaďovateľ", "Zriaďovateľ heslo" };
		/// <summary>
		/// Index i pairs this caption with m_nazvy[i] and with hilite[i] in the constructor. All
		/// three arrays have 23 items, and a shorter one would throw IndexOutOfRangeException in
		/// the loop.
		/// </summary>
		private static readonly string[] m_popisy = new string[] {
			"Názov školy:", "Krátky názov školy:", "Názov školy v druhom jazyku:", "Adresa školy:", "Ulica:", "PSČ:", "Obec:", "Okres:",
			"Telefón:", "E-mail školy:", "Odosielateľ e-mailov (meno):", "Mail server (SMTP):", "Mail port:",
			"Mail užívateľ (názov konta):", "Mail heslo:", "Mail autentifikácia (žiadna, Auth, SASL, MD5, SSL):",
			"IČO školy:", "Kód školy (EDUID):", "Kód školy (KODSKO):", "Druh školy (kód):", "Typ prevádzky:", "Zriaďovateľ:",
			"Heslo pre zriaďovateľa:" };

		/// <summary>
		/// Has one slot per key, but the Okres slot stays null. btnOK_Click relies on that null to
		/// read comboOkres instead.
		/// </summary>
		private TextBox[] m_edity;
		private ComboBox comboOkres;
		private Panel panelUdaje;
		private Label labelPopis;
		private Button btnOK;
		private Button btnCancel;

		public Vseobecne(MainForm aForm, bool hiliteICO, bool hiliteMeno, bool hiliteEmail,
			bool hiliteAdresa, bool hiliteDruhSkoly, bool hiliteTelefon, bool hiliteMiesto, bool hiliteUlica,
			bool hilitePSC, bool hiliteKodSVS, bool hiliteOkres, bool hiliteMenoKratke,
			bool hiliteKODSKO, bool hiliteTypPrevadzky)
		{
			m_Form = aForm;
			InitializeComponent();

			// zvyraznenie podla poradia v m_nazvy
			bool[] hilite = new bool[] {
				hiliteMeno, hiliteMenoKratke, false, hiliteAdresa, hiliteUlica, hilitePSC, hiliteMiesto, hiliteOkres,
				hiliteTelefon, hiliteEmail, false, false, false, false, false, false,
				hiliteICO, hiliteKodSVS, hiliteKODSKO, hiliteDruhSkoly, hiliteTypPrevadzky, false, false };

			// Vseob must be loaded before GetAskValue reads the values below.
			m_Form.m_DataManag.FillSimple("Vseob");
			m_edity = new TextBox[m_nazvy.Length];
			Control prvy = null;
			int y = 6;
			for (int i = 0; i < m_nazvy.Length; i++)
			{
				Label l = new Label();
				l.Location = new Point(6, y + 3);
				l.Size = new Size(190, 18);
				l.Text = m_popisy[i];
				Control tb;
				// Only the key "Okres" gets a combo box, so renaming the key would turn the
				// district into a plain text box.
				if (m_nazvy[i] == "Okres")
				{
					// okres sa vyberie podla nazvu zo zoznamu Okresy, v Vseob sa ulozi jeho ID
					tb = comboOkres = new ComboBox();
					// DropDownList allows only names from the list, so OK passes GetOkresID a
					// listed name or an empty text.
					comboOkres.DropDownStyle = ComboBoxStyle.DropDownList;
					comboOkres.Sorted = true;
					foreach (MainDataSet.OkresRow r in m_Form.GetNonPrintDataSet().Okres)
						comboOkres.Items.Add(r["p_nazov"].ToString());
				}
				else
					tb = m_edity[i] = new TextBox();
				tb.Location = new Point(200, y);
				tb.Size = new Size(300, 20);
				tb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// Tab order follows the array index. OK and Cancel use 100 and 101, so they come
				// after all 23 inputs.
				tb.TabIndex = i;
				string hodnota = m_Form.m_DataManag.GetAskValue(m_nazvy[i], true);
				// A missing value (null) is shown as empty. If it is left empty, OK skips it
				// instead of creating it.
				tb.Text = hodnota == null ? "" : hodnota;
				if (hilite[i])
				{
					l.Font = new Font(l.Font, FontStyle.Bold);
					tb.BackColor = Color.LightYellow;
					// Focus goes to the first highlighted item in array order, not in parameter
					// order. For example, with hiliteICO and hiliteMeno both set, the name (index
					// 0) gets focus rather than the IČO (index 16).
					if (prvy == null)
						prvy = tb;
				}
				panelUdaje.Controls.Add(l);
				panelUdaje.Controls.Add(tb);
				// Rows step by 26 pixels, so the 23rd row sits at y 578, below the 428-high panel,
				// which then scrolls. Each label is placed 3 pixels lower so its text lines up
				// with the input.
				y += 26;
			}
			// Without any highlighted item, the heading keeps its default text and focus is left
			// to the form.
			if (prvy != null)
			{
				labelPopis.Text = "Doplňte prosím zvýraznené údaje školy:";
				this.ActiveControl = prvy;
			}
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.panelUdaje = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Size = new Size(500, 18);
			this.labelPopis.Text = "Všeobecné údaje školy:";
			this.panelUdaje.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panelUdaje.AutoScroll = true;
			this.panelUdaje.Location = new Point(6, 32);
			this.panelUdaje.Size = new Size(516, 428);
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(354, 470);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 100;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(442, 470);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 101;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(534, 504);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.panelUdaje);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Všeobecné údaje školy";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_nazvy.Length; i++)
			{
				// The text is trimmed, so " Nitra " is compared and stored as "Nitra".
				string nova = (m_edity[i] == null ? comboOkres.Text : m_edity[i].Text).Trim();
				// The stored value is read again here rather than taken from the constructor.
				string stara = m_Form.m_DataManag.GetAskValue(m_nazvy[i], true);
				// prazdny udaj, ktory este nie je ulozeny, sa nezaklada
				if (stara == null && nova == "")
					continue;
				// Only differing values are written. A stored value cleared to "" is written as an
				// empty string, while the district name is converted to its ID first.
				if (stara != nova)
					m_Form.m_DataManag.SetAskValue(m_nazvy[i], m_edity[i] == null ? m_Form.m_DataManag.GetOkresID(nova).ToString() : nova);
			}
			// The OK button has no DialogResult of its own, so the result is set here after
			// saving.
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}
