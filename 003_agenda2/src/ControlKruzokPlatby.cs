/*
 * Lets the user choose between two option sets with a pair of radio buttons, and enables only the
 * group box of the checked one. Init links the main form, can disable the second choice, and
 * preselects it from the form's current view. IdeOPlatby reports the choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class controlKruzokPlatby : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox checkKruzkyJednotlivo;
		public System.Windows.Forms.CheckBox checkSumar;
		public System.Windows.Forms.CheckBox checkPoukazy;
		private System.Windows.Forms.GroupBox groupKruzky;
		private System.Windows.Forms.RadioButton radioKruzky;
		private System.Windows.Forms.GroupBox groupPlatby;
		private System.Windows.Forms.RadioButton radioPlatby;
		public System.Windows.Forms.CheckBox checkPlatbyJednotlivo;
		public CheckBox checkPrijmovyDoklad;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;

		public controlKruzokPlatby()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The handler ignores its arguments, so nulls are fine here. This matches the groups
			// to the designer defaults, so the payments group starts disabled.
			group_CheckedChanged(null, null);
		}
		
		public void Init(MainForm aForm )
		{
			m_Form  = aForm;
			// The second radio is only disabled here, not unchecked. The designer already leaves
			// it unchecked.
			if( ! m_Form.IsRegistered(2008) )
			{
				radioPlatby.Enabled = false;
				return;
			}
			if( m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV || ( m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_PLATBA ) )
			{
				// Both radios sit directly in this control, so checking this one unchecks
				// radioKruzky and fires the handler.
				radioPlatby.Checked = true;
			}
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
			this.checkKruzkyJednotlivo = new System.Windows.Forms.CheckBox();
			this.checkSumar = new System.Windows.Forms.CheckBox();
			this.checkPoukazy = new System.Windows.Forms.CheckBox();
			this.checkPrijmovyDoklad = new System.Windows.Forms.CheckBox();
			this.groupKruzky = new System.Windows.Forms.GroupBox();
			this.radioKruzky = new System.Windows.Forms.RadioButton();
			this.groupPlatby = new System.Windows.Forms.GroupBox();
			this.radioPlatby = new System.Windows.Forms.RadioButton();
			this.checkPlatbyJednotlivo = new System.Windows.Forms.CheckBox();
			this.groupKruzky.SuspendLayout();
			this.groupPlatby.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkKruzkyJednotlivo
			// 
			this.checkKruzkyJednotlivo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.checkKruzkyJednotlivo.Checked = true;
			this.checkKruzkyJednotlivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkKruzkyJednotlivo.Location = new System.Drawing.Point(24, 24);
			this.checkKruzkyJednotlivo.Name = "checkKruzkyJednotlivo";
			this.checkKruzkyJednotlivo.Size = new System.Drawing.Size(256, 16);
			this.checkKruzkyJednotlivo.TabIndex = 0;
			this.checkKruzkyJednotlivo.Text = "Platby za jednotlivé krúžky";
			// 
			// checkSumar
			// 
			this.checkSumar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.checkSumar.Checked = true;
			this.checkSumar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSumar.Location = new System.Drawing.Point(24, 48);
			this.checkSumar.Name = "checkSumar";
			this.checkSumar.Size = new System.Drawing.Size(256, 16);
			this.checkSumar.TabIndex = 1;
			this.checkSumar.Text = "Sumárny výpis platieb za krúžky";
			// 
			// checkPoukazy
			// 
			this.checkPoukazy.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.checkPoukazy.Location = new System.Drawing.Point(24, 72);
			this.checkPoukazy.Name = "checkPoukazy";
			this.checkPoukazy.Size = new System.Drawing.Size(256, 16);
			this.checkPoukazy.TabIndex = 2;
			this.checkPoukazy.Text = "Poukazy uplatňované v krúžkoch";
			// 
			// checkPrijmovyDoklad
			// 
			this.checkPrijmovyDoklad.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.checkPrijmovyDoklad.Location = new System.Drawing.Point(40, 208);
			this.checkPrijmovyDoklad.Name = "checkPrijmovyDoklad";
			this.checkPrijmovyDoklad.Size = new System.Drawing.Size(264, 16);
			this.checkPrijmovyDoklad.TabIndex = 10;
			this.checkPrijmovyDoklad.Text = "Príjmový doklad";
			// 
			// groupKruzky
			// 
			this.groupKruzky.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.groupKruzky.Controls.Add(this.checkSumar);
			this.groupKruzky.Controls.Add(this.checkPoukazy);
			this.groupKruzky.Controls.Add(this.checkKruzkyJednotlivo);
			this.groupKruzky.Location = new System.Drawing.Point(16, 16);
			this.groupKruzky.Name = "groupKruzky";
			this.groupKruzky.Size = new System.Drawing.Size(296, 104);
			this.groupKruzky.TabIndex = 4;
			this.groupKruzky.TabStop = false;
			// 
			// radioKruzky
			// 
			this.radioKruzky.Checked = true;
			this.radioKruzky.Location = new System.Drawing.Point(32, 16);
			this.radioKruzky.Name = "radioKruzky";
			this.radioKruzky.TabIndex = 4;
			this.radioKruzky.TabStop = true;
			this.radioKruzky.Text = "Platby v krúžkoch";
			this.radioKruzky.Size = new System.Drawing.Size(120, 16);
			this.radioKruzky.CheckedChanged += new System.EventHandler(this.group_CheckedChanged);
			// 
			// groupPlatby
			// 
			this.groupPlatby.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.groupPlatby.Controls.Add(this.checkPlatbyJednotlivo);
			this.groupPlatby.Location = new System.Drawing.Point(16, 136);
			this.groupPlatby.Name = "groupPlatby";
			this.groupPlatby.Size = new System.Drawing.Size(296, 56);
			this.groupPlatby.TabIndex = 5;
			this.groupPlatby.TabStop = false;
			// 
			// radioPlatby
			// 
			this.radioPlatby.Location = new System.Drawing.Point(32, 136);
			this.radioPlatby.Name = "radioPlatby";
			this.radioPlatby.TabIndex = 6;
			this.radioPlatby.Text = "Platby v triedach";
			this.radioPlatby.Size = new System.Drawing.Size(120, 16);
			this.radioPlatby.CheckedChanged += new System.EventHandler(this.group_CheckedChanged);
			// 
			// checkPlatbyJednotlivo
			// 
			this.checkPlatbyJednotlivo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.checkPlatbyJednotlivo.Checked = true;
			this.checkPlatbyJednotlivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPlatbyJednotlivo.Location = new System.Drawing.Point(24, 24);
			this.checkPlatbyJednotlivo.Name = "checkPlatbyJednotlivo";
			this.checkPlatbyJednotlivo.Size = new System.Drawing.Size(256, 16);
			this.checkPlatbyJednotlivo.TabIndex = 1;
			this.checkPlatbyJednotlivo.Text = "Platby podľa jednotlivých typov";
			// 
			// controlKruzokPlatby
			// 
			this.Controls.Add(this.radioPlatby);
			this.Controls.Add(this.groupPlatby);
			this.Controls.Add(this.radioKruzky);
			this.Controls.Add(this.groupKruzky);
			this.Controls.Add(this.checkPrijmovyDoklad);
			this.Name = "controlKruzokPlatby";
			this.Size = new System.Drawing.Size(328, 240);
			this.groupKruzky.ResumeLayout(false);
			this.groupPlatby.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void group_CheckedChanged(object sender, System.EventArgs e)
		{
			groupKruzky.Enabled = radioKruzky.Checked;
			groupPlatby.Enabled = radioPlatby.Checked;
		}

		public  bool	IdeOPlatby
		{
			get
			{
				return radioPlatby.Enabled && radioPlatby.Checked;
			}
		}


	}
}
