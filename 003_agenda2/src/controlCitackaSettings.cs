/*
 * Keeps the per-computer choice of reader types in static fields and shows it as two checkboxes.
 * LoadData fills the statics once from a database setting whose key is the computer name plus
 * "_citacka". The constructor copies the statics into the checkboxes. ValidateControls copies the
 * checkboxes back, and SaveData writes the statics out again in the same format.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using DevComponents.DotNetBar.Controls;

namespace agenda2
{
	/// <summary>
	/// Settings of the reader types used on this computer.
	/// </summary>
    public class controlCitackaSettings : System.Windows.Forms.UserControl
	{
        DevComponents.DotNetBar.Controls.GroupPanel groupPanelCitackaSettings;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private CheckBoxX checkCiaroveKody;
        private CheckBoxX checkCipoveKarty;
        /// <summary>
        /// These statics are shared by every instance and by LoadData and SaveData. m_data_loaded
        /// makes LoadData read the database only once per process.
        /// </summary>
        public static bool m_data_loaded = false;
        public static bool m_citacka_ciarova = true;
        public static bool m_citacka_cipova = false;

		public controlCitackaSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The checkboxes show whatever the statics hold at construction, so before LoadData
            // they show the defaults, true and false.
            checkCiaroveKody.Checked = m_citacka_ciarova;
            checkCipoveKarty.Checked = m_citacka_cipova;
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
            this.checkCiaroveKody = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkCipoveKarty = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanelCitackaSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelCitackaSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkCiaroveKody
            // 
            this.checkCiaroveKody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.checkCiaroveKody.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkCiaroveKody.Location = new System.Drawing.Point(9, 6);
            this.checkCiaroveKody.Name = "checkCiaroveKody";
            this.checkCiaroveKody.Size = new System.Drawing.Size(310, 23);
            this.checkCiaroveKody.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkCiaroveKody.TabIndex = 0;
            this.checkCiaroveKody.Text = "Čiarové kódy (čítačky emulujúce vstup z klávesnice)";
            // 
            // checkCipoveKarty
            // 
            this.checkCipoveKarty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.checkCipoveKarty.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkCipoveKarty.Location = new System.Drawing.Point(9, 32);
            this.checkCipoveKarty.Name = "checkCipoveKarty";
            this.checkCipoveKarty.Size = new System.Drawing.Size(310, 23);
            this.checkCipoveKarty.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkCipoveKarty.TabIndex = 0;
            this.checkCipoveKarty.Text = "Čipové karty (čítačky bdejúce na TCP/IP porte)";
            // 
            // groupPanelCitackaSettings
            // 
            this.groupPanelCitackaSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelCitackaSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCitackaSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCitackaSettings.Controls.Add(this.checkCiaroveKody);
            this.groupPanelCitackaSettings.Controls.Add(this.checkCipoveKarty);
            this.groupPanelCitackaSettings.Location = new System.Drawing.Point(0, 0);
            this.groupPanelCitackaSettings.Name = "groupPanelCitackaSettings";
            this.groupPanelCitackaSettings.Size = new System.Drawing.Size(331, 87);
            // 
            // 
            // 
            this.groupPanelCitackaSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCitackaSettings.Style.BackColorGradientAngle = 90;
            this.groupPanelCitackaSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelCitackaSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCitackaSettings.Style.BorderBottomWidth = 1;
            this.groupPanelCitackaSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCitackaSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCitackaSettings.Style.BorderLeftWidth = 1;
            this.groupPanelCitackaSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCitackaSettings.Style.BorderRightWidth = 1;
            this.groupPanelCitackaSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCitackaSettings.Style.BorderTopWidth = 1;
            this.groupPanelCitackaSettings.Style.CornerDiameter = 4;
            this.groupPanelCitackaSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCitackaSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCitackaSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCitackaSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCitackaSettings.TabIndex = 2;
            this.groupPanelCitackaSettings.Text = "Používajú sa čítačky týchto typov";
            // 
            // controlCitackaSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupPanelCitackaSettings);
            this.Name = "controlCitackaSettings";
            this.Size = new System.Drawing.Size(331, 87);
            this.groupPanelCitackaSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion


		#region Data
		/// <summary>
		/// SaveData writes only the statics, so edits reach the database only if this runs before
		/// SaveData.
		/// </summary>
		public void ValidateControls()
		{
            m_citacka_ciarova = this.checkCiaroveKody.Checked;
            m_citacka_cipova = this.checkCipoveKarty.Checked;
		}


		/// <summary>
		/// Compares each checkbox with its static, so this is true while edits have not yet been
		/// copied back by ValidateControls.
		/// </summary>
		public bool Zmena
		{
			get
			{
                if ( m_citacka_ciarova != this.checkCiaroveKody.Checked )
					return true;
                if ( m_citacka_cipova != this.checkCipoveKarty.Checked )
					return true;

				return false;
			}
		}

        public static void LoadData(MainForm m_Form)
        {
            if (m_data_loaded)
                return;

            string menoPocitaca = MultiUser.GetMenoPocitaca();
            string citacka = m_Form.m_DataManag.GetDBSetting(menoPocitaca + "_citacka", false); // default .. netreba provadet save
            string[] words = citacka.Split(';');

            // Bar codes stay on unless the first word is exactly "0", and chip cards are on only
            // if the second word is exactly "1". For example, "0;1" gives false and true, while an
            // empty string splits into one empty word and gives true and false.
            m_citacka_ciarova = words.Length > 0 && words[0] == "0" ? false : true;
            m_citacka_cipova = words.Length > 1 && words[1] == "1" ? true : false;
            m_data_loaded = true;
        }

        public static void SaveData(MainForm m_Form, bool saveImmediately)
        {
            StringBuilder citacka = new StringBuilder();
            // Builds the form LoadData parses: both on gives "1;1", and bar codes only gives
            // "1;0".
            citacka.Append(m_citacka_ciarova ? "1" : "0");
            citacka.Append(";");
            citacka.Append(m_citacka_cipova ? "1" : "0");

            string menoPocitaca = MultiUser.GetMenoPocitaca();
            m_Form.m_DataManag.SetDBSetting(menoPocitaca + "_citacka", citacka.ToString(), false, saveImmediately);
        }

       #endregion
	} // controlCitackaSettings
} // agenda2
