/*
 * A user control that lists one student's examinations in a tree and binds a basic-diagnosis text
 * box to the student's extra row. ShowTabVysetrenie fills the tree and binding only once, until
 * ClearVysetrenieBindings resets the flag. The add button and a double-click on an examination
 * each open frmVysetrenie, then rebuild the tree. A read-only student form disables the add button
 * and blocks double-click editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;


namespace agenda2
{
	/// <summary>
	/// Zobrazovanie a editacia data z tabu Vysetrenie v strome nastroj frmStudent
	/// </summary>
	public class controlTabVysetrenie : System.Windows.Forms.UserControl
	{
		private MainForm                        m_Form ;
		private frmStudent                      m_frmStudent;

		/// <summary>
		/// Set by ShowTabVysetrenie after the first fill and cleared by ClearVysetrenieBindings, so
		/// the tree and binding are built once per binding cycle.
		/// </summary>
		private bool                            m_bVysetrenieFilled;

		private System.Windows.Forms.Label labelVysetrenie;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private DevComponents.DotNetBar.PanelEx panelVysetrenie;
		private DevComponents.AdvTree.AdvTree strom;
		private DevComponents.AdvTree.Node nodeRootZoznam;
		private DevComponents.DotNetBar.Controls.TextBoxX editDiagnoza;
		private System.Windows.Forms.Label labelDiagnoza;
		private DevComponents.AdvTree.Node nodePridat;
		private DevComponents.DotNetBar.ButtonX btnPridat;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
			
		public controlTabVysetrenie(frmStudent aFrmStudent)
		{
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;

			InitializeComponent();
			// Runs after InitializeComponent, because btnPridat must already exist.
			FixNovyEnabled();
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
		private void InitializeComponent() {
            this.labelVysetrenie = new System.Windows.Forms.Label();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.panelVysetrenie = new DevComponents.DotNetBar.PanelEx();
            this.editDiagnoza = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelDiagnoza = new System.Windows.Forms.Label();
            this.strom = new DevComponents.AdvTree.AdvTree();
            this.btnPridat = new DevComponents.DotNetBar.ButtonX();
            this.nodeRootZoznam = new DevComponents.AdvTree.Node();
            this.nodePridat = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.panelVysetrenie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strom)).BeginInit();
            this.strom.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelVysetrenie
            // 
            this.labelVysetrenie.Location = new System.Drawing.Point(13, 101);
            this.labelVysetrenie.Name = "labelVysetrenie";
            this.labelVysetrenie.Size = new System.Drawing.Size(458, 18);
            this.labelVysetrenie.TabIndex = 41;
            this.labelVysetrenie.Text = "Priebežná evidencia vyšetrení";
            this.labelVysetrenie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.Location = new System.Drawing.Point(514, 8);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 85;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // panelVysetrenie
            // 
            this.panelVysetrenie.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelVysetrenie.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelVysetrenie.Controls.Add(this.editDiagnoza);
            this.panelVysetrenie.Controls.Add(this.labelDiagnoza);
            this.panelVysetrenie.Controls.Add(this.labelVysetrenie);
            this.panelVysetrenie.Controls.Add(this.linkPomoc);
            this.panelVysetrenie.Controls.Add(this.strom);
            this.panelVysetrenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVysetrenie.Location = new System.Drawing.Point(0, 0);
            this.panelVysetrenie.Name = "panelVysetrenie";
            this.panelVysetrenie.Size = new System.Drawing.Size(576, 368);
            this.panelVysetrenie.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelVysetrenie.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelVysetrenie.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelVysetrenie.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelVysetrenie.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelVysetrenie.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelVysetrenie.Style.GradientAngle = 90;
            this.panelVysetrenie.TabIndex = 88;
            // 
            // editDiagnoza
            // 
            this.editDiagnoza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.editDiagnoza.Border.Class = "TextBoxBorder";
            this.editDiagnoza.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editDiagnoza.Location = new System.Drawing.Point(16, 34);
            this.editDiagnoza.Multiline = true;
            this.editDiagnoza.Name = "editDiagnoza";
            this.editDiagnoza.Size = new System.Drawing.Size(544, 64);
            this.editDiagnoza.TabIndex = 88;
            // 
            // labelDiagnoza
            // 
            this.labelDiagnoza.Location = new System.Drawing.Point(13, 13);
            this.labelDiagnoza.Name = "labelDiagnoza";
            this.labelDiagnoza.Size = new System.Drawing.Size(458, 18);
            this.labelDiagnoza.TabIndex = 87;
            this.labelDiagnoza.Text = "Základná diagnóza";
            this.labelDiagnoza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // strom
            // 
            this.strom.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.strom.AllowDrop = true;
            this.strom.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.strom.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.strom.BackgroundStyle.Class = "TreeBorderKey";
            this.strom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.strom.Controls.Add(this.btnPridat);
            this.strom.DragDropEnabled = false;
            this.strom.DragDropNodeCopyEnabled = false;
            this.strom.LicenseKey = "YOUR-LICENSE-KEY";
            this.strom.Location = new System.Drawing.Point(16, 122);
            this.strom.MultiNodeDragDropAllowed = false;
            this.strom.Name = "strom";
            this.strom.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeRootZoznam,
            this.nodePridat});
            this.strom.NodesConnector = this.nodeConnector1;
            this.strom.NodeStyle = this.elementStyle1;
            this.strom.PathSeparator = ";";
            this.strom.Size = new System.Drawing.Size(544, 229);
            this.strom.Styles.Add(this.elementStyle1);
            this.strom.Styles.Add(this.elementStyle2);
            this.strom.Styles.Add(this.elementStyle3);
            this.strom.TabIndex = 86;
            this.strom.Text = "advTree1";
            this.strom.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.strom_NodeDoubleClick);
            // 
            // btnPridat
            // 
            this.btnPridat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPridat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPridat.Location = new System.Drawing.Point(28, 19);
            this.btnPridat.Name = "btnPridat";
            this.btnPridat.Size = new System.Drawing.Size(184, 23);
            this.btnPridat.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnPridat.TabIndex = 89;
            this.btnPridat.Text = "Pridať ďalšie vyšetrenie ...";
            this.btnPridat.Click += new System.EventHandler(this.btnPridat_Click);
            // 
            // nodeRootZoznam
            // 
            this.nodeRootZoznam.Expanded = true;
            this.nodeRootZoznam.Name = "nodeRootZoznam";
            this.nodeRootZoznam.Text = "Zoznam vyšetrení";
            // 
            // nodePridat
            // 
            this.nodePridat.HostedControl = this.btnPridat;
            this.nodePridat.Name = "nodePridat";
            this.nodePridat.Text = "Pridať ďalšie vyšetrenie";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.White;
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Description = "Gray";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // controlTabVysetrenie
            // 
            this.Controls.Add(this.panelVysetrenie);
            this.Name = "controlTabVysetrenie";
            this.Size = new System.Drawing.Size(576, 368);
            this.panelVysetrenie.ResumeLayout(false);
            this.panelVysetrenie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strom)).EndInit();
            this.strom.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion



		private void FillZoznamVysetreni()
		{
			// The list is cleared first, so repeated refills after each edit do not duplicate
			// nodes.
			nodeRootZoznam.Nodes.Clear();

			m_Form.m_DataManag.FillVysetrenieAllYears();
			// The Firma table is loaded so FindByFirmaID can resolve the doctor name below.
			m_Form.m_DataManag.FillSimpleCiselnikovaTabulka("Firma");
			
			int pocetVysetreni = 0;

			// Keeps only this student's rows, in ascending p_datum order.
			foreach (System.Data.DataRow dataRowVys in m_Form.GetDataSet().Vysetrenie.Select(
				"StudentID=" + m_frmStudent.m_DataRow["StudentID"].ToString(), "p_datum ASC"))
			{
				MainDataSet.VysetrenieRow row = (MainDataSet.VysetrenieRow)dataRowVys;

				DevComponents.AdvTree.Node rodic = new DevComponents.AdvTree.Node();
				
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				// A separator is added only when text already exists. Date, type and doctor give
				// "date, type, Lekár: name"; with no date the label starts with the type and has
				// no leading comma.
				if (!row.Isp_datumNull()) 
					buf.Append(DataProp.GetDatumPropertyValue(row.p_datum, "datum"));
				if (!row.Isp_druhNull()) 
				{
					if (buf.Length > 0) buf.Append(", ");
					buf.Append(DataManag.VysetrenieSubDruhText(row.p_druh, row["p_subdruh"].ToString(), true));
				}
				if (!row.Isp_lekarNull()) 
				{
					MainDataSet.FirmaRow firmaRo = m_Form.GetDataSet().Firma.FindByFirmaID(row.p_lekar);
					// A doctor ID with no Firma row adds nothing to the label.
					if (firmaRo != null) 
					{
						if (buf.Length > 0) buf.Append(", ");
						buf.Append("Lekár: ");
						buf.Append(firmaRo["p_nazov"].ToString());
					}
				}

				rodic.Text = buf.ToString();
				// The double-click handler reads this VysetrenieID back to find the record.
				rodic.Tag = row.VysetrenieID;
				nodeRootZoznam.Nodes.Add(rodic);

				// A conclusion child is added only when it is non-blank after trimming.
				if (!row.Isp_zaverNull() && row.p_zaver.Trim() != "") 
				{
					DevComponents.AdvTree.Node deti1 = new DevComponents.AdvTree.Node();
					deti1.Text = row.p_zaver.Trim();
					rodic.Nodes.Add(deti1);
				}
				
				if (!row.Isp_rediagnostikaNull()) 
				{
					DevComponents.AdvTree.Node deti2 = new DevComponents.AdvTree.Node();
					deti2.Text = "Rediagnostika: " + DataProp.GetDatumPropertyValue(row.p_rediagnostika, "datum");
					rodic.Nodes.Add(deti2);
				}

				pocetVysetreni++;
			}

			if (pocetVysetreni == 0) 
			{
				// This placeholder has no Tag, so double-clicking it does nothing.
				nodeRootZoznam.Nodes.Add(new DevComponents.AdvTree.Node("Zatiaľ nie je evidované žiadne vyšetrenie"));
			}

			nodeRootZoznam.ExpandAll();
		}


		public void ShowTabVysetrenie()
		{
			if (!m_bVysetrenieFilled)
			{
				FillZoznamVysetreni();
				// Called before BindText, which binds to m_DataRowStudentExtra.
				m_frmStudent.PrepareStudentExtraRow();

				m_frmStudent.BindText(editDiagnoza,   m_frmStudent.m_DataRowStudentExtra, "p_diagnoza",  "StudentExtra");

				m_bVysetrenieFilled = true;
			}
		}
		

		public void ClearVysetrenieBindings()
		{
			// Removing the binding and the flag makes the next ShowTabVysetrenie rebuild the tree
			// and rebind.
			editDiagnoza.DataBindings.Clear();
			m_bVysetrenieFilled = false;
		}

		private void btnPridat_Click(object sender, System.EventArgs e)
		{
			// When CheckRegistration returns false, no form opens.
			if (!m_Form.CheckRegistration(2013, m_frmStudent)) return;

			frmVysetrenie frm = new frmVysetrenie(m_Form);
			frm.m_bAllowsPrevNext = false;
			frm.m_fixedStudentID = (int)m_frmStudent.m_DataRow["StudentID"];
							
			// Edit gets no row, only the fixed student ID. After it returns, the form is disposed
			// and the tree is rebuilt.
			frm.Edit(null, "Vysetrenie");
			frm.Dispose();
			frm = null;

			FillZoznamVysetreni();
		}

		private void FixNovyEnabled()
		{
			bool bEnab = true;
			// A read-only student form disables adding.
			if (m_frmStudent.m_bReadOnly) bEnab = false;
			btnPridat.Enabled = bEnab;
		}


		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1655); //vysetrenie
		}

		private void strom_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
		{
			if (!m_Form.CheckRegistration(2013, m_frmStudent)) return;
			if (m_frmStudent.m_bReadOnly) return;

			if (e.Node == null) return;
			DevComponents.AdvTree.Node nod = e.Node;
			// A double-click on a conclusion or rediagnostika child moves up to its examination
			// node. The root and top-level nodes stay as they are.
			if (nod.Parent != nodeRootZoznam && nod.Parent != null)	nod = nod.Parent;

			// Only examination nodes carry an int Tag, so the root, the button node and the
			// placeholder are ignored.
			if (nod.Tag != null && nod.Tag is int)
			{
				int rowID = (int)nod.Tag;
				System.Data.DataView dataVys = new System.Data.DataView(m_Form.GetDataSet().Vysetrenie, 
					"VysetrenieID=" + rowID, null, System.Data.DataViewRowState.CurrentRows);

				// The view covers current rows only, so a deleted or missing record opens nothing.
				if (dataVys.Count == 1)
				{
					frmVysetrenie frm = new frmVysetrenie(m_Form);
					frm.m_fixedStudentID = (int)m_frmStudent.m_DataRow["StudentID"];
							
					frm.Edit(dataVys[0], "Vysetrenie");
					frm.Dispose();
					frm = null;

					FillZoznamVysetreni();
				}
			}
		}

	}
}
