/*
 * A user control that shows a cell's original value and its newly entered value side by side,
 * joined by an arrow label. Initialize must run before any click on the original-value label,
 * because the click handler reaches the form through the stored reference. SetData fills the
 * labels and hides all three when nothing changed. Clicking the original value asks the grid the
 * form is currently showing to discard the current cell's changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class CellStatus : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelOrigin;
		private System.Windows.Forms.Label labelCurrent;
		private System.Windows.Forms.Label labelMedzi;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set only by Initialize and used by labelOrigin_Click to read the form's view state and
        /// grids.
        /// </summary>
        private MainForm m_Form;

        /// <summary>
        /// Keeps the raw origin from the last SetData call, without the placeholder text.
        /// </summary>
        private string m_povodnyString;

		public CellStatus()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public void Initialize(MainForm aForm)
        {
            m_Form = aForm;

            // Tooltips come from the form's shared mainTooltip, so it must exist when Initialize
            // is called.
            m_Form.mainTooltip.SetToolTip(labelOrigin, "Pôvodný stav políčka, kliknite sem, ak ho chcete obnoviť");
            m_Form.mainTooltip.SetToolTip(labelCurrent, "Nový stav políčka - údaje, ktoré ste práve zadali");
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.labelOrigin = new System.Windows.Forms.Label();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelMedzi = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelOrigin
            // 
            this.labelOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
            this.labelOrigin.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelOrigin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOrigin.Location = new System.Drawing.Point(0, 0);
            this.labelOrigin.Name = "labelOrigin";
            this.labelOrigin.Size = new System.Drawing.Size(128, 48);
            this.labelOrigin.TabIndex = 0;
            this.labelOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOrigin.Click += new System.EventHandler(this.labelOrigin_Click);
            // 
            // labelCurrent
            // 
            this.labelCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrent.BackColor = System.Drawing.Color.LightCyan;
            this.labelCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCurrent.Location = new System.Drawing.Point(176, 0);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(128, 48);
            this.labelCurrent.TabIndex = 1;
            this.labelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMedzi
            // 
            this.labelMedzi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.labelMedzi.Location = new System.Drawing.Point(128, 2);
            this.labelMedzi.Name = "labelMedzi";
            this.labelMedzi.Size = new System.Drawing.Size(48, 44);
            this.labelMedzi.TabIndex = 2;
            this.labelMedzi.Text = "=>";
            this.labelMedzi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CellStatus
            // 
            this.Controls.Add(this.labelMedzi);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.labelOrigin);
            this.Name = "CellStatus";
            this.Size = new System.Drawing.Size(304, 48);
            this.ResumeLayout(false);

		}
		#endregion

		public void SetData(string origin, string current)
		{
            m_povodnyString = origin;

            string zobraz = m_povodnyString;
            // An empty origin shows placeholder text in the label, while the stored field stays
            // empty.
            if (m_povodnyString == "")
            {
                zobraz = "Prázdne políčko";
            }

			this.labelOrigin.Text = zobraz;
			this.labelCurrent.Text = current;

			// The comparison uses the raw strings, so origin "" and current "" hides everything
			// even though the origin label would show the placeholder.
			if (origin == current)
			{
				this.labelMedzi.Visible = false;
				this.labelCurrent.Visible = false;
				this.labelOrigin.Visible = false;
			}
			else
			{
				this.labelOrigin.Visible = true;
                this.labelMedzi.Visible = true;
                this.labelCurrent.Visible = true;
			}
		}

        private void labelOrigin_Click(object sender, System.EventArgs e)
        {
            // Only these view values discard anything; for any other view the click does nothing.
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
            {
                m_Form.m_ZnamkyDG.currentCellChangesDiscarded();
            }
            else if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_KRUZKY) || (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV))
            {
                m_Form.m_KruzkyStudenti.currentCellChangesDiscarded();
            }
        }
	}
}
