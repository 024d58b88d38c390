/*
 * Shows one label and text box per report variable, in the order UsporiadajPremenne returns, with
 * each box tinted by the variable's Color(). On OK the box texts are copied back into the Premenna
 * objects by index. When a preview form was passed, each variable is also persisted according to
 * its type. A single table update then runs if any White variable was saved. Cancel closes without
 * touching the variables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Uprava premennych hodnot tlacovej zostavy (Premenna), v poradi podla UsporiadajPremenne a vo
	/// farbe podla typu. Po OK maju premenne nove hodnoty; pri zostave v nahlade sa aj zapamataju
	/// (biele do tabulky Premenne, zelene do cache, cervene do nastaveni).
	/// </summary>
	public class frmEditAskValues : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private frmPreview m_preview;
		private List<Premenna> m_premenne;
		/// <summary>
		/// Parallel to m_premenne: box i belongs to variable i, and btnOK_Click relies on that
		/// pairing.
		/// </summary>
		private List<TextBox> m_polia = new List<TextBox>();
		private Panel panelPremenne;
		private Button btnOK;
		private Button btnCancel;

		public frmEditAskValues(MainForm aForm, Dictionary<string, Premenna> premenne, frmPreview preview)
		{
			m_Form = aForm;
			m_preview = preview;
			// Must be set before InitializeComponent, whose layout loop walks m_premenne to build
			// the rows.
			m_premenne = Premenna.UsporiadajPremenne(premenne);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panelPremenne = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.panelPremenne.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panelPremenne.AutoScroll = true;
			this.panelPremenne.Location = new Point(8, 8);
			this.panelPremenne.Size = new Size(504, 300);
			int y = 4;
			int tab = 0;
			foreach (Premenna p in m_premenne)
			{
				Label l = new Label();
				l.Location = new Point(4, y + 3);
				l.Size = new Size(200, 16);
				l.Text = p.Key + ":";
				TextBox t = new TextBox();
				t.Location = new Point(208, y);
				t.Size = new Size(270, 20);
				t.Text = p.Value == null ? "" : p.Value;
				t.BackColor = p.Color();
				t.TabIndex = tab++;
				this.panelPremenne.Controls.Add(l);
				this.panelPremenne.Controls.Add(t);
				m_polia.Add(t);
				y += 26;
			}
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(340, 316);
			this.btnOK.Size = new Size(84, 24);
			this.btnOK.Text = "OK";
			this.btnOK.TabIndex = tab++;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(428, 316);
			this.btnCancel.Size = new Size(84, 24);
			this.btnCancel.Text = "Zrušiť";
			this.btnCancel.TabIndex = tab++;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(520, 348);
			this.Controls.Add(this.panelPremenne);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmEditAskValues";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Variabilné hodnoty zostavy";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			bool ulozitPremenne = false;
			for (int i = 0; i < m_premenne.Count; i++)
			{
				Premenna p = m_premenne[i];
				p.Value = m_polia[i].Text;
				// Without a preview the new values live only in the Premenna objects; nothing is
				// stored.
				if (m_preview == null)
					continue;
				switch (p.Type)
				{
					case PremennaType.White:
						p.Save(m_Form);
						ulozitPremenne = true;
						break;
					case PremennaType.Green:
						p.SaveGreen();
						break;
					case PremennaType.Red:
						p.SaveRed(m_Form);
						break;
				}
			}
			// The Premenne table is written once after the loop rather than once per White
			// variable.
			if (ulozitPremenne)
				m_Form.m_DataManag.Update("Premenne");
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
