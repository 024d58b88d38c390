/*
 * Provides a wizard page for printing resit exam results: the user picks which resit, 1 to 3 or
 * optionally 0 to ignore resit results, and whether to list only the students that resit concerns.
 * The choices are restored from two stored settings when the control is built and written back by
 * SaveCheckBoxes, while the caller reads them through two properties. Picking a resit shows and
 * relabels the student filter, and the narrower filter is undone when the main form's registration
 * check fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;


namespace agenda2
{
	/// <summary>
	/// Holds a single public integer field and has no behavior.
	/// </summary>
	public class MyPrintDocument
	{
		public int			m_iStrana;

		public MyPrintDocument(
			)
		{
		}

	}


	/// <summary>
	/// Zhrnutie pre controlWizardMaturitaOpravna.
	/// </summary>
	public class controlWizardMaturitaOpravna : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

	    private Premenna			p1;
	    private Premenna			p2;
		
	    private System.Windows.Forms.RadioButton radioOpravna1;
		private System.Windows.Forms.RadioButton radioOpravna2;
		private System.Windows.Forms.RadioButton radioOpravna3;
		private System.Windows.Forms.RadioButton radioOpravna0;
		private System.Windows.Forms.GroupBox groupOpravnaSkuskaPoradie;
		private System.Windows.Forms.GroupBox groupIbaOpravna;
		private System.Windows.Forms.RadioButton radioFilterOpravna;
		private System.Windows.Forms.RadioButton radioFilterVsetko;
		MainForm			m_Form = null;
		/// <summary>
		/// When true, the option to ignore resit results is offered even if it was not the saved
		/// choice.
		/// </summary>
		bool m_ajNula = true;

		public controlWizardMaturitaOpravna(
			MainForm			m_Form,
			bool ajNula
			)
		{
			m_ajNula = ajNula;

			//
			// Windows Form Designer support
			//
			InitializeComponent();

			p1				= new Premenna("radio_opravna_maturita_ktora", 0);
			p2				= new Premenna("radio_opravna_maturita_iba_opravna", 0);
			p1.Load(m_Form);
			p2.Load(m_Form);


			// Without a saved choice, February and March default to the second resit and every
			// other month to the first; a first run in March preselects option 2.
			bool aby_bol_default_2			= false;
			DateTime ntimestamp				= System.DateTime.Now;
			if (ntimestamp.Month > 1 && System.DateTime.Now.Month < 4) {
				aby_bol_default_2			= true;
			}

			if (p1.Value == null) {
				p1.Value = aby_bol_default_2 ? "2" : "1";
			}

			radioOpravna0.Checked		= (p1.Value	== "0");
			// Option 0 starts hidden and is shown only when it was the saved choice or the caller
			// asked for it.
			if(radioOpravna0.Checked || ajNula){
				radioOpravna0.Visible=true;
			}
                        
			radioOpravna1.Checked		= (p1.Value	== "1");
			radioOpravna2.Checked		= (p1.Value	== "2");
			radioOpravna3.Checked		= (p1.Value	== "3");
			radioFilterOpravna.Checked	= (p2.Value	== "1"); 

			// Because this is assigned after the saved choices are applied, restoring the narrower
			// filter above runs its handler with a null form and skips the registration check.
			this.m_Form				= m_Form; // potrebne pre CheckRegistration2012
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Handlers are unhooked before the components are disposed.
				radioOpravna0.CheckedChanged	-= new System.EventHandler(this.radioOpravna_CheckedChanged);
				radioOpravna1.CheckedChanged	-= new System.EventHandler(this.radioOpravna_CheckedChanged);
				radioOpravna2.CheckedChanged	-= new System.EventHandler(this.radioOpravna_CheckedChanged);
				radioOpravna3.CheckedChanged	-= new System.EventHandler(this.radioOpravna_CheckedChanged);
				radioFilterOpravna.CheckedChanged-=new System.EventHandler(this.radioFilterOpravna_CheckedChanged);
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
			this.radioOpravna1	= new System.Windows.Forms.RadioButton();
			this.radioOpravna2	= new System.Windows.Forms.RadioButton();
			this.radioOpravna3	= new System.Windows.Forms.RadioButton();
			this.radioOpravna0	= new System.Windows.Forms.RadioButton();
			this.groupOpravnaSkuskaPoradie = new System.Windows.Forms.GroupBox();
			this.groupIbaOpravna = new System.Windows.Forms.GroupBox();
			this.radioFilterOpravna = new System.Windows.Forms.RadioButton();
			this.radioFilterVsetko = new System.Windows.Forms.RadioButton();
			this.groupOpravnaSkuskaPoradie.SuspendLayout();
			this.groupIbaOpravna.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioOpravna1
			// 
			this.radioOpravna1.Checked = true;
			this.radioOpravna1.Location = new System.Drawing.Point(34, 43);
			this.radioOpravna1.Name = "radioOpravna1";
			this.radioOpravna1.Size = new System.Drawing.Size(176, 24);
			this.radioOpravna1.TabIndex = 5;
			this.radioOpravna1.TabStop = true;
			this.radioOpravna1.Text = "1. opravná skúška";
			this.radioOpravna1.CheckedChanged += new System.EventHandler(this.radioOpravna_CheckedChanged);
			// 
			// radioOpravna2
			// 
			this.radioOpravna2.Location = new System.Drawing.Point(34, 67);
			this.radioOpravna2.Name = "radioOpravna2";
			this.radioOpravna2.Size = new System.Drawing.Size(176, 24);
			this.radioOpravna2.TabIndex = 6;
			this.radioOpravna2.Text = "2. opravná skúška";
			this.radioOpravna2.CheckedChanged += new System.EventHandler(this.radioOpravna_CheckedChanged);
			// 
			// radioOpravna3
			// 
			this.radioOpravna3.Location = new System.Drawing.Point(34, 91);
			this.radioOpravna3.Name = "radioOpravna3";
			this.radioOpravna3.Size = new System.Drawing.Size(176, 24);
			this.radioOpravna3.TabIndex = 7;
			this.radioOpravna3.Text = "3. opravná skúška";
			this.radioOpravna3.CheckedChanged += new System.EventHandler(this.radioOpravna_CheckedChanged);
			// 
			// radioOpravna0
			// 
			this.radioOpravna0.Location = new System.Drawing.Point(34, 19);
			this.radioOpravna0.Name = "radioOpravna0";
			this.radioOpravna0.Size = new System.Drawing.Size(248, 24);
			this.radioOpravna0.TabIndex = 4;
			this.radioOpravna0.Text = "Nezohľadňovať výsledky opravnej skúšky";
			this.radioOpravna0.Visible = false;
			this.radioOpravna0.CheckedChanged += new System.EventHandler(this.radioOpravna_CheckedChanged);
			// 
			// groupOpravnaSkuskaPoradie
			// 
			this.groupOpravnaSkuskaPoradie.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupOpravnaSkuskaPoradie.Controls.Add(this.radioOpravna0);
			this.groupOpravnaSkuskaPoradie.Controls.Add(this.radioOpravna1);
			this.groupOpravnaSkuskaPoradie.Controls.Add(this.radioOpravna3);
			this.groupOpravnaSkuskaPoradie.Controls.Add(this.radioOpravna2);
			this.groupOpravnaSkuskaPoradie.Location = new System.Drawing.Point(3, 3);
			this.groupOpravnaSkuskaPoradie.Name = "groupOpravnaSkuskaPoradie";
			this.groupOpravnaSkuskaPoradie.Size = new System.Drawing.Size(412, 128);
			this.groupOpravnaSkuskaPoradie.TabIndex = 8;
			this.groupOpravnaSkuskaPoradie.TabStop = false;
			this.groupOpravnaSkuskaPoradie.Text = "Zadajte prosím, ktorú opravnú maturitnú skúšku chcete tlačiť";
			// 
			// groupIbaOpravna
			// 
			this.groupIbaOpravna.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupIbaOpravna.Controls.Add(this.radioFilterOpravna);
			this.groupIbaOpravna.Controls.Add(this.radioFilterVsetko);
			this.groupIbaOpravna.Location = new System.Drawing.Point(3, 137);
			this.groupIbaOpravna.Name = "groupIbaOpravna";
			this.groupIbaOpravna.Size = new System.Drawing.Size(412, 75);
			this.groupIbaOpravna.TabIndex = 9;
			this.groupIbaOpravna.TabStop = false;
			this.groupIbaOpravna.Text = "Upresnenie tlačených údajov";
			// 
			// radioFilterOpravna
			// 
			this.radioFilterOpravna.Location = new System.Drawing.Point(34, 42);
			this.radioFilterOpravna.Name = "radioFilterOpravna";
			this.radioFilterOpravna.Size = new System.Drawing.Size(345, 24);
			this.radioFilterOpravna.TabIndex = 5;
			this.radioFilterOpravna.Text = "Vybrať iba študentov, ktorých sa opravná skúška týka";
			this.radioFilterOpravna.CheckedChanged += new System.EventHandler(this.radioFilterOpravna_CheckedChanged);
			// 
			// radioFilterVsetko
			// 
			this.radioFilterVsetko.Checked = true;
			this.radioFilterVsetko.Location = new System.Drawing.Point(34, 19);
			this.radioFilterVsetko.Name = "radioFilterVsetko";
			this.radioFilterVsetko.Size = new System.Drawing.Size(315, 24);
			this.radioFilterVsetko.TabIndex = 5;
			this.radioFilterVsetko.TabStop = true;
			this.radioFilterVsetko.Text = "Vybrať všetkých študentov";
			// 
			// controlWizardMaturitaOpravna
			// 
			this.Controls.Add(this.groupIbaOpravna);
			this.Controls.Add(this.groupOpravnaSkuskaPoradie);
			this.Name = "controlWizardMaturitaOpravna";
			this.Size = new System.Drawing.Size(418, 221);
			this.groupOpravnaSkuskaPoradie.ResumeLayout(false);
			this.groupIbaOpravna.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public void SaveCheckBoxes(
			 )
		{
			// Must be called for the choices to persist; the options are tested in order, so a
			// later checked one wins, and the settings table is then pushed through the form's
			// data manager.
			if(radioOpravna0.Checked)	p1.Value	= "0";
			if(radioOpravna1.Checked)	p1.Value	= "1";
			if(radioOpravna2.Checked)	p1.Value	= "2";
			if(radioOpravna3.Checked)	p1.Value	= "3";
			p2.Value	= radioFilterOpravna.Checked ? "1" : "0";
            
			p1.Save(m_Form);
			p2.Save(m_Form);

			m_Form.m_DataManag.Update("Premenne");
		}

		public int MaturitaOpravnaKtora
		{
			get 
			{
				// Returns 0 when option 0 or no option is checked.
				if(radioOpravna0.Checked ) return 0;
				if(radioOpravna1.Checked ) return 1;
				if(radioOpravna2.Checked ) return 2;
				if(radioOpravna3.Checked ) return 3;
				return 0;
			}
		}

		public bool MaturitaOpravnaIbaOpravna
		{
			get 
			{
				return radioFilterOpravna.Checked;
			}
		}

		private void radioOpravna_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each switch raises the event for both the unchecked and the checked button; only the
			// checked one updates the filter group, hiding it for option 0 and otherwise
			// relabelling it with the chosen number, such as 2.
			if(sender!=null && sender is RadioButton)
				if(((RadioButton)sender).Checked)
				{
					int ajko = MaturitaOpravnaKtora;
					groupIbaOpravna.Visible = ajko>0;
                    radioFilterOpravna.Text = "Vybrať iba študentov, ktorých sa " + ajko + ". opravná skúška týka";
                }
		}

		private void radioFilterOpravna_CheckedChanged(object sender, System.EventArgs e)
		{
			// Choosing only the concerned students reverts to all students when the registration
			// check on the main form fails.
			if(radioFilterOpravna.Checked && m_Form != null && !m_Form.CheckRegistration2012(this.TopLevelControl)) {
				radioFilterVsetko.Checked = true;
			}
		}
	}
}
