/*
 * A dialog that lists every subject and lets the user tick the ones to assign to the selected
 * pupils. The constructor loads the subject table through the data manager and fills the checked
 * list. After the dialog closes, the caller can read the ticked subject IDs from Predmety and the
 * delete-grades choice from VymazatNeoznacene.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf.IO;

namespace agenda2
{
	public class frmPriradPredmety : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox checkedListBoxPredmety;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox checkVymazNeoznacene;

		private MainForm m_Form;

		public frmPriradPredmety(MainForm m_Form)
		{
			InitializeComponent();
			this.m_Form = m_Form;
			FillCheckListBox();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPriradPredmety));
            this.checkedListBoxPredmety = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkVymazNeoznacene = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkedListBoxPredmety
            // 
            this.checkedListBoxPredmety.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxPredmety.CheckOnClick = true;
            this.checkedListBoxPredmety.Location = new System.Drawing.Point(8, 8);
            this.checkedListBoxPredmety.Name = "checkedListBoxPredmety";
            this.checkedListBoxPredmety.Size = new System.Drawing.Size(424, 349);
            this.checkedListBoxPredmety.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(88, 398);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 24);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(264, 398);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Zrušiť";
            // 
            // checkVymazNeoznacene
            // 
            this.checkVymazNeoznacene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkVymazNeoznacene.Location = new System.Drawing.Point(16, 360);
            this.checkVymazNeoznacene.Name = "checkVymazNeoznacene";
            this.checkVymazNeoznacene.Size = new System.Drawing.Size(416, 32);
            this.checkVymazNeoznacene.TabIndex = 3;
            this.checkVymazNeoznacene.Text = "Vymazať známky všetkým predmetom, ktoré nie sú označené v zozname";
            this.checkVymazNeoznacene.CheckedChanged += new System.EventHandler(this.checkVymazNeoznacene_CheckedChanged);
            // 
            // frmPriradPredmety
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(440, 430);
            this.Controls.Add(this.checkVymazNeoznacene);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkedListBoxPredmety);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(384, 280);
            this.Name = "frmPriradPredmety";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Priraď predmety vybraným žiakom";
            this.ResumeLayout(false);

		}
		#endregion

		private void FillCheckListBox()
		{
			// The Predmet table is refreshed first because the list below reads it straight from
			// the main data set.
			m_Form.m_DataManag.FillPredmet();
			
            MainDataSet.PredmetRow theRow;
            MainTools.ComboItem item;
            // With an empty filter, Select returns every row, sorted by name and then by ID, so
            // subjects with the same name keep a stable order. Each one starts unticked.
            foreach (System.Data.DataRow row in m_Form.GetDataSet().Predmet.Select("", "p_meno, PredmetID"))
			{
                theRow = (MainDataSet.PredmetRow)row;
                item = new MainTools.ComboItem();
				item.m_Text = theRow["p_meno"].ToString();
				item.m_Value = theRow.PredmetID;
				this.checkedListBoxPredmety.Items.Add(item, false);
			}
		}

		public System.Collections.ArrayList Predmety
		{
			// This returns the PredmetID values of the ticked items in list order, and an empty
			// list when nothing is ticked.
			get
			{
				ArrayList result = new ArrayList();
				foreach (MainTools.ComboItem item in this.checkedListBoxPredmety.CheckedItems)
				{
					result.Add(item.m_Value);
				}
				return result;
			}
		}

		public bool VymazatNeoznacene
		{
			get
			{
				return this.checkVymazNeoznacene.Checked;
			}
		}

		private void checkVymazNeoznacene_CheckedChanged(object sender, System.EventArgs e)
		{
			// The warning appears only when the box is ticked, not when it is cleared.
			if (this.checkVymazNeoznacene.Checked)
			{
				evberaMessageBox.Show(this, "Upozornenie: Vymazaním známok daného predmetu z vysvedčenia sa stratia aj známky zadávané priebežne počas školského roku.", "evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}
	}
}
