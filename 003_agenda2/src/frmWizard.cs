/*
 * Builds a modal dialog shown before a report is printed. The top holds the report title and
 * description. Below them is a scrolling top-down panel that holds the caller's option controls
 * first, then a label and an editable combo box for each variable. Callers add option controls and
 * variables after construction, and AddPrependControl keeps option controls ahead of variable rows
 * whichever is added first. m_premenne and m_hodnoty are parallel lists, so index i of one matches
 * index i of the other. On OK each combo's text is written back into its variable, and only White
 * variables are saved, with one Update call at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Sprievodca pred tlacou zostavy: navrchu nazov a popis zostavy, pod nimi volby zostavy
	/// (ovladace controlWizard*) a hodnoty premennych, ktore sa pytaju pred tlacou.
	/// </summary>
	public class frmWizard : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private List<Premenna> m_premenne = new List<Premenna>();
		private List<ComboBox> m_hodnoty = new List<ComboBox>();
		private List<Control> m_prependControls = new List<Control>();

		private Label labelNazov;
		private Label labelPopis;
		private FlowLayoutPanel panelObsah;
		private Button btnOK;
		private Button btnCancel;

		public frmWizard(MainForm aForm, string nazov, string popis)
		{
			m_Form = aForm;
			InitializeComponent();
			BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			labelNazov.Text = nazov;
			labelPopis.Text = popis;
		}

		private void InitializeComponent()
		{
			labelNazov = new Label();
			labelPopis = new Label();
			panelObsah = new FlowLayoutPanel();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();

			labelNazov.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			labelNazov.Location = new Point(12, 10);
			labelNazov.Size = new Size(456, 20);
			labelNazov.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			labelPopis.Location = new Point(12, 32);
			labelPopis.Size = new Size(456, 32);
			labelPopis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			panelObsah.Location = new Point(12, 68);
			panelObsah.Size = new Size(456, 260);
			panelObsah.FlowDirection = FlowDirection.TopDown;
			panelObsah.WrapContents = false;
			panelObsah.AutoScroll = true;
			panelObsah.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			btnOK.Location = new Point(284, 338);
			btnOK.Size = new Size(88, 26);
			btnOK.Text = "Ďalej";
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(380, 338);
			btnCancel.Size = new Size(88, 26);
			btnCancel.Text = "Zrušiť";
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(480, 376);
			Controls.AddRange(new Control[] { labelNazov, labelPopis, panelObsah, btnOK, btnCancel });
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Tlač zostavy";
			ResumeLayout(false);
		}

		public int PremenneCount
		{
			get { return m_premenne.Count; }
		}

		public int PrependControlsCount
		{
			get { return m_prependControls.Count; }
		}

		/// <summary>
		/// Volby zostavy idu pred premenne, v poradi pridania.
		/// </summary>
		public void AddPrependControl(Control c)
		{
			m_prependControls.Add(c);
			panelObsah.Controls.Add(c);
			// Add appends at the end of the panel, so the control is then moved to index Count-1,
			// right after earlier option controls; e.g. the second option lands at index 1 even if
			// three variable rows were added before it.
			panelObsah.Controls.SetChildIndex(c, m_prependControls.Count - 1);
		}

		/// <summary>
		/// Premenna sa zada rucne alebo vyberie z predtym pouzitych hodnot.
		/// </summary>
		public void AddPremenna(Premenna p)
		{
			Label l = new Label();
			l.Text = p.Key + ":";
			l.Size = new Size(420, 16);
			l.Margin = new Padding(3, 8, 3, 0);
			ComboBox c = new ComboBox();
			c.DropDownStyle = ComboBoxStyle.DropDown;
			c.Size = new Size(420, 21);
			try
			{
				// Previously used values fill the drop-down, deduplicated by their string form,
				// with DBNull values skipped.
				foreach (System.Data.DataRow r in p.LoadPremenneFromDB(m_Form))
				{
					object h = r["p_hodnota"];
					if (h != DBNull.Value && !c.Items.Contains(h.ToString())) c.Items.Add(h.ToString());
				}
			}
			catch (Exception ex)
			{
				// A load failure is only logged, so the variable still gets a combo with an empty
				// list and the dialog keeps working.
				MainTools.Tools.EvidujRunLog("frmWizard premenna " + p.Key + ": " + ex.Message);
			}
			c.Text = p.Value ?? "";
			panelObsah.Controls.Add(l);
			panelObsah.Controls.Add(c);
			m_premenne.Add(p);
			m_hodnoty.Add(c);
		}

		/// <summary>
		/// Skryje nazov a popis zostavy, ked sprievodca ukazuje volby zostavy.
		/// </summary>
		public void HideInfoControls()
		{
			labelNazov.Visible = false;
			labelPopis.Visible = false;
			panelObsah.Top = labelNazov.Top;
			// The panel moves up to where the title was and stretches to 10 pixels above the
			// buttons; with the initial layout that is 338 - 10 - 10 = 318.
			panelObsah.Height = btnOK.Top - 10 - panelObsah.Top;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			bool ulozit = false;
			for (int i = 0; i < m_premenne.Count; i++)
			{
				Premenna p = m_premenne[i];
				p.Value = m_hodnoty[i].Text;
				// pamataju sa iba biele (uzivatelske) premenne
				if (p.Type == PremennaType.White)
				{
					p.Save(m_Form);
					ulozit = true;
				}
			}
			if (ulozit)
			{
				// One Update after the loop writes all saved variables together, and it is skipped
				// when no White variable was present.
				m_Form.m_DataManag.Update("Premenne");
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
