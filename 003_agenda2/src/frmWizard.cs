using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Dialog pred tlacou zostavy: nazov a popis zostavy, nad nimi doplnkove ovladacie prvky zostavy
	/// (polroky, opravne maturity, katalog, poukazy...) a pod nimi textove polia premennych
	/// zostavy. OK ulozi zadane hodnoty premennych, Zrusit tlac zrusi.
	/// </summary>
	public class frmWizard : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelNazov;
		private Label labelPopis;
		private FlowLayoutPanel panelObsah;
		private Button btnOK;
		private Button btnCancel;

		private List<Control> m_prependControls = new List<Control>();
		private List<Premenna> m_premenne = new List<Premenna>();
		private List<TextBox> m_premenneTexty = new List<TextBox>();

		public frmWizard(MainForm aForm, string nazov, string popis)
		{
			m_Form = aForm;
			InitializeComponent();
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			labelNazov.Text = nazov;
			labelPopis.Text = popis;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelNazov = new Label();
			this.labelPopis = new Label();
			this.panelObsah = new FlowLayoutPanel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelNazov
			// 
			this.labelNazov.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelNazov.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
			this.labelNazov.Location = new Point(8, 8);
			this.labelNazov.Name = "labelNazov";
			this.labelNazov.Size = new Size(400, 20);
			// 
			// labelPopis
			// 
			this.labelPopis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelPopis.Location = new Point(8, 30);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new Size(400, 40);
			// 
			// panelObsah
			// 
			this.panelObsah.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panelObsah.AutoScroll = true;
			this.panelObsah.FlowDirection = FlowDirection.TopDown;
			this.panelObsah.WrapContents = false;
			this.panelObsah.Location = new Point(8, 72);
			this.panelObsah.Name = "panelObsah";
			this.panelObsah.Size = new Size(400, 260);
			this.panelObsah.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(244, 340);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(328, 340);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// frmWizard
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(416, 372);
			this.Controls.Add(this.labelNazov);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.panelObsah);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Tlač - nastavenie";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Textove pole pre premennu zostavy; predvyplni sa naposledy pouzitou hodnotou.
		/// </summary>
		public void AddPremenna(Premenna p)
		{
			if (p.Value == null && p.Type == PremennaType.White)
				p.Load(m_Form);

			Label label = new Label();
			label.Text = p.Key + ":";
			label.Size = new Size(370, 16);
			label.Margin = new Padding(3, 6, 3, 0);
			TextBox text = new TextBox();
			text.Text = p.Value == null ? "" : p.Value;
			text.Size = new Size(370, 20);
			text.BackColor = p.Color();

			panelObsah.Controls.Add(label);
			panelObsah.Controls.Add(text);
			m_premenne.Add(p);
			m_premenneTexty.Add(text);
		}

		/// <summary>
		/// Doplnkovy ovladaci prvok zostavy; ide pred premenne v poradi pridania.
		/// </summary>
		public void AddPrependControl(Control control)
		{
			panelObsah.Controls.Add(control);
			panelObsah.Controls.SetChildIndex(control, m_prependControls.Count);
			m_prependControls.Add(control);
			// okno sa zvacsi, aby bol prvok cely vidiet
			int potrebne = control.Width + 24 - panelObsah.Width;
			if (potrebne > 0)
				this.Width += potrebne;
		}

		/// <summary>
		/// Skryje nazov a popis zostavy (doplnkovy prvok ma vlastny popis).
		/// </summary>
		public void HideInfoControls()
		{
			labelNazov.Visible = false;
			labelPopis.Visible = false;
			panelObsah.Height += panelObsah.Top - labelNazov.Top;
			panelObsah.Top = labelNazov.Top;
		}

		public int PremenneCount
		{
			get { return m_premenne.Count; }
		}

		public int PrependControlsCount
		{
			get { return m_prependControls.Count; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			bool ulozit = false;
			for (int i = 0; i < m_premenne.Count; i++)
			{
				Premenna p = m_premenne[i];
				p.Value = m_premenneTexty[i].Text;
				if (p.Type == PremennaType.White)
				{
					p.Save(m_Form);
					ulozit = true;
				}
				else if (p.Type == PremennaType.Green)
				{
					p.SaveGreen();
				}
				else
				{
					p.SaveRed(m_Form);
				}
			}
			if (ulozit)
				m_Form.m_DataManag.Update("Premenne");
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
