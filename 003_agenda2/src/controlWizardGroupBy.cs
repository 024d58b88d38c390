/*
 * A wizard page with two radio buttons that choose how print output is laid out. The choice is
 * stored in a Premenna keyed by "radio_group_by_" plus the details string: it is loaded in the
 * constructor and written back by SaveCheckBoxes. PripravTempReportAkTreba then reads the stored
 * value to decide whether to add a grouping element to a report definition string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlWizardGroupBy.
	/// </summary>
	public class controlWizardGroupBy : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		private Premenna p1;
		private System.Windows.Forms.RadioButton radioGroupBy1;
		private System.Windows.Forms.RadioButton radioGroupBy2;
		private MainForm m_Form;
		private string m_details;

		public controlWizardGroupBy(MainForm m_Form, string details)
		{
			this.m_Form = m_Form;
			this.m_details = details;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Loading overrides the designer default. If the stored value is neither "1" nor "2",
			// both buttons end up unchecked.
			p1 = new Premenna("radio_group_by_" + m_details, 0);
			p1.Load(m_Form);
			radioGroupBy1.Checked = (p1.Value == "1");
			radioGroupBy2.Checked = (p1.Value == "2");

			// Only "ufic_uroven" gets button captions; any other details value leaves both radio
			// texts empty.
			switch (m_details)
			{
				case "ufic_uroven":
					radioGroupBy1.Text = "Viaceré úrovne môžu byť na jednom papieri";
					radioGroupBy2.Text = "Každá úroveň na zvláštny papier"; break;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.radioGroupBy1 = new System.Windows.Forms.RadioButton();
            this.radioGroupBy2 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "Zadajte prosím, akým spôsobom chcete vytvoriť tlačový výstup. ";
            // 
            // radioGroupBy1
            // 
            this.radioGroupBy1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroupBy1.Checked = true;
            this.radioGroupBy1.Location = new System.Drawing.Point(48, 40);
            this.radioGroupBy1.Name = "radioGroupBy1";
            this.radioGroupBy1.Size = new System.Drawing.Size(272, 24);
            this.radioGroupBy1.TabIndex = 5;
            this.radioGroupBy1.TabStop = true;
            // 
            // radioGroupBy2
            // 
            this.radioGroupBy2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroupBy2.Location = new System.Drawing.Point(48, 64);
            this.radioGroupBy2.Name = "radioGroupBy2";
            this.radioGroupBy2.Size = new System.Drawing.Size(272, 24);
            this.radioGroupBy2.TabIndex = 6;
            // 
            // controlWizardGroupBy
            // 
            this.Controls.Add(this.radioGroupBy2);
            this.Controls.Add(this.radioGroupBy1);
            this.Controls.Add(this.label1);
            this.Name = "controlWizardGroupBy";
            this.Size = new System.Drawing.Size(336, 136);
            this.ResumeLayout(false);

        }
		#endregion
		
		public void SaveCheckBoxes()
		{
			// If neither button is checked, the loaded value is kept and saved unchanged.
			if (radioGroupBy1.Checked) p1.Value = "1";
			if (radioGroupBy2.Checked) p1.Value = "2";
			p1.Save(m_Form);
			m_Form.m_DataManag.Update("Premenne");
		}
		
		// Opravi zadanie podla nastavenia
		public string PripravTempReportAkTreba(string archive)
		{	if (p1.Value == null) return archive;
			if (p1.Value != "2") return archive;
			switch (m_details) {
				case "ufic_uroven":	break;
				default:	return archive; }
			// Finds the third "</GroupBy>" by restarting each search one character past the
			// previous hit, and returns null if there are fewer than three. The new element is
			// inserted directly before that third closing tag.
			int a = archive.IndexOf("</GroupBy>");
			if (a < 0) return null;
			a = archive.IndexOf("</GroupBy>",a+1);	// Hladam v 2. element
			if (a < 0) return null;
			a = archive.IndexOf("</GroupBy>",a+1);
			if (a < 0) return null;
			archive = archive.Substring(0,a) 
				+"<Element><prop>p_uroven</prop></Element>"
				+ archive.Substring(a);
			string s = MainTools.Tools.GetTempFilename("xml");
			// Writes the text to a temporary .xml file using the windows-1250 code page.
			MainTools.Tools.WriteFile(s, System.Text.Encoding.GetEncoding("windows-1250").GetBytes(archive));
			return archive;
		}
	}
}
