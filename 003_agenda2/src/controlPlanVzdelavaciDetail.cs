/*
 * A header panel user control that shows a plan's name and forwards each button click to the
 * m_PlanVzdelavaciDetail object of the owning MainForm, which does the work on the grid. Every
 * checkbox change makes that object refill its grid, and three read-only properties expose the
 * checkbox states as booleans. InitPlanVzdelavaci is called after construction to set the title
 * and which controls are shown or enabled, and EnableHoreDole lets the owner enable the Hore and
 * Dole buttons separately.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using MainTools;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.ComponentModel;
using Janus.Data;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using DevComponents.DotNetBar;
using System.Web;

namespace agenda2
{
	/// <summary>
	/// Header panel of the education plan detail.
	/// </summary>
	public class controlPlanVzdelavaciDetail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Owning form given to the constructor; every handler below reaches the detail logic
		/// through it, so clicks fail if it is null.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.LinkLabel linkPopis;
		public System.Windows.Forms.Button btnEdit;
        private Button btnHore;
        private Button btnDole;
        private CheckBox checkAjGroupTotal;
        public Label labelNazovPlanu;
        private System.Windows.Forms.Button btnDetail;
        public System.Windows.Forms.Button btnDelete;
        public CheckBox checkFarebneZdedene;
        public CheckBox checkPisatZmenyHodiny;
        public System.Windows.Forms.Button btnPridaj;

		public controlPlanVzdelavaciDetail(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();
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
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.btnPridaj = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnHore = new System.Windows.Forms.Button();
            this.btnDole = new System.Windows.Forms.Button();
            this.checkAjGroupTotal = new System.Windows.Forms.CheckBox();
            this.labelNazovPlanu = new System.Windows.Forms.Label();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.checkFarebneZdedene = new System.Windows.Forms.CheckBox();
            this.checkPisatZmenyHodiny = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(640, 8);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 45;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // btnPridaj
            // 
            this.btnPridaj.Location = new System.Drawing.Point(16, 72);
            this.btnPridaj.Name = "btnPridaj";
            this.btnPridaj.Size = new System.Drawing.Size(96, 23);
            this.btnPridaj.TabIndex = 46;
            this.btnPridaj.Text = "Pridať predmet";
            this.btnPridaj.Click += new System.EventHandler(this.btnPridaj_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(120, 72);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(104, 23);
            this.btnEdit.TabIndex = 47;
            this.btnEdit.Text = "Editovať predmet";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnHore
            // 
            this.btnHore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHore.Location = new System.Drawing.Point(648, 40);
            this.btnHore.Name = "btnHore";
            this.btnHore.Size = new System.Drawing.Size(48, 23);
            this.btnHore.TabIndex = 48;
            this.btnHore.Text = "Hore";
            this.btnHore.Click += new System.EventHandler(this.btnHore_Click);
            // 
            // btnDole
            // 
            this.btnDole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDole.Location = new System.Drawing.Point(648, 72);
            this.btnDole.Name = "btnDole";
            this.btnDole.Size = new System.Drawing.Size(48, 23);
            this.btnDole.TabIndex = 49;
            this.btnDole.Text = "Dole";
            this.btnDole.Click += new System.EventHandler(this.btnDole_Click);
            // 
            // checkAjGroupTotal
            // 
            this.checkAjGroupTotal.Location = new System.Drawing.Point(352, 80);
            this.checkAjGroupTotal.Name = "checkAjGroupTotal";
            this.checkAjGroupTotal.Size = new System.Drawing.Size(256, 16);
            this.checkAjGroupTotal.TabIndex = 50;
            this.checkAjGroupTotal.Text = "Aj súčty hodín za vzdelávacie oblasti";
            this.checkAjGroupTotal.CheckedChanged += new System.EventHandler(this.checkAjGroupTotal_CheckedChanged);
            // 
            // labelNazovPlanu
            // 
            this.labelNazovPlanu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNazovPlanu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNazovPlanu.Location = new System.Drawing.Point(112, 8);
            this.labelNazovPlanu.Name = "labelNazovPlanu";
            this.labelNazovPlanu.Size = new System.Drawing.Size(528, 40);
            this.labelNazovPlanu.TabIndex = 51;
            this.labelNazovPlanu.Text = "Vzdelávací program";
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(16, 8);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.TabIndex = 52;
            this.btnDetail.Text = "Detailne...";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(232, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 23);
            this.btnDelete.TabIndex = 53;
            this.btnDelete.Text = "Vymazať predmet";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // checkFarebneZdedene
            // 
            this.checkFarebneZdedene.Checked = true;
            this.checkFarebneZdedene.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFarebneZdedene.Location = new System.Drawing.Point(352, 48);
            this.checkFarebneZdedene.Name = "checkFarebneZdedene";
            this.checkFarebneZdedene.Size = new System.Drawing.Size(256, 16);
            this.checkFarebneZdedene.TabIndex = 54;
            this.checkFarebneZdedene.Text = "Predmety z východzieho plánu farebne odlíšiť";
            this.checkFarebneZdedene.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // checkPisatZmenyHodiny
            // 
            this.checkPisatZmenyHodiny.Checked = true;
            this.checkPisatZmenyHodiny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPisatZmenyHodiny.Location = new System.Drawing.Point(352, 64);
            this.checkPisatZmenyHodiny.Name = "checkPisatZmenyHodiny";
            this.checkPisatZmenyHodiny.Size = new System.Drawing.Size(256, 16);
            this.checkPisatZmenyHodiny.TabIndex = 55;
            this.checkPisatZmenyHodiny.Text = "Uviesť počty hodín z východzieho plánu";
            this.checkPisatZmenyHodiny.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // controlPlanVzdelavaciDetail
            // 
            this.Controls.Add(this.checkPisatZmenyHodiny);
            this.Controls.Add(this.checkFarebneZdedene);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.labelNazovPlanu);
            this.Controls.Add(this.btnDole);
            this.Controls.Add(this.btnHore);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnPridaj);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.checkAjGroupTotal);
            this.Name = "controlPlanVzdelavaciDetail";
            this.Size = new System.Drawing.Size(704, 104);
            this.ResumeLayout(false);

        }
		#endregion
		public void InitPlanVzdelavaci(PlanVzdelavaci pv, MainDataSet.PlanVzdelavaciRow pvr)
		{
			labelNazovPlanu.Text = pv.Nazov;
            // Both checkboxes are shown only when the plan row has a p_master_plan value; the
            // designer starts them checked, so a hidden checkbox still reports true through its
            // property.
            checkFarebneZdedene.Visible = !pvr.Isp_master_planNull();
            checkPisatZmenyHodiny.Visible = !pvr.Isp_master_planNull();
            // Adding and deleting are disabled when PlanVzdelavaci.JeOficialny returns true for
            // the plan's ID; editing and moving are not touched here.
            btnPridaj.Enabled = !PlanVzdelavaci.JeOficialny(pvr.PlanVzdelavaciID);
            btnDelete.Enabled = !PlanVzdelavaci.JeOficialny(pvr.PlanVzdelavaciID);
        }
		private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes the fixed page number 1178 to the shared help-page helper.
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1178);
		}

		private void btnPridaj_Click(object sender, System.EventArgs e)
		{
			m_Form.m_PlanVzdelavaciDetail.PredmetPridaj();
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			m_Form.m_PlanVzdelavaciDetail.PredmetEdituj();
		}

		private void btnHore_Click(object sender, System.EventArgs e)
		{
			m_Form.m_PlanVzdelavaciDetail.PredmetPosunHore();
		}

		private void btnDole_Click(object sender, System.EventArgs e)
		{
			m_Form.m_PlanVzdelavaciDetail.PredmetPosunDole();
		}

		private void checkAjGroupTotal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggling the group totals rebuilds the whole grid rather than adjusting it in place.
			m_Form.m_PlanVzdelavaciDetail.FillDataGridPlanVzdelavaci();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            m_Form.m_PlanVzdelavaciDetail.Detail();
            // The check runs after Detail returns, so the grid is refilled only while the form
            // still shows the plan detail view.
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLAN_VZDELAVACI_DETAIL)
                m_Form.m_PlanVzdelavaciDetail.FillDataGridPlanVzdelavaci();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            m_Form.m_PlanVzdelavaciDetail.PredmetOdober();
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            // Shared handler for both checkFarebneZdedene and checkPisatZmenyHodiny, wired in
            // InitializeComponent.
            m_Form.m_PlanVzdelavaciDetail.FillDataGridPlanVzdelavaci();
        }

        /// <summary>
        /// Reads the checkbox on each access, so the value always matches the current check state
        /// with no cached copy.
        /// </summary>
        public bool AjGroupTotalVzdelavaciaOblast
        {
            get
            {
                return checkAjGroupTotal.Checked;
            }
        }

        public bool AjFarebneZdedene
        {
            get
            {
                return checkFarebneZdedene.Checked;
            }
        }

        public bool PisatZmenyHodiny
        {
            get
            {
                return checkPisatZmenyHodiny.Checked;
            }
        }

        /// <summary>
        /// Sets each button on its own; nothing here looks at the selection, so the caller decides
        /// both flags.
        /// </summary>
        public void EnableHoreDole(bool hore, bool dole)
        {
            btnHore.Enabled = hore;
            btnDole.Enabled = dole;
        }
    }
}
