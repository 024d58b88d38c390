/*
 * Shows a yearly work plan split into parts and lets the user edit them one at a time. The list on
 * the left has one item per PlanPraceCast. Selecting an item saves the part on screen to the
 * database, then loads the chosen part into the shared document control. m_ppc holds the part
 * currently shown, and the save, reset, show and copy actions all act on it. Copy actions move
 * content between this plan, last year's plan and the final report (ZaverecnaSprava) of the
 * previous or current year. Closing stores the publish checkbox as a DB setting and saves the
 * current part.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;
using System.Text;

namespace agenda2
{
	/// <summary>
	///    Dialog for viewing Plan Prace.
	/// </summary>
	public class frmPlanPrace : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listPodcasti;

		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;


		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private MainForm m_Form;
		private PlanPrace m_pp;
		private System.Windows.Forms.LinkLabel linkPopis;
		private System.Windows.Forms.Button btnShow;
		private System.Windows.Forms.Label labelNadpis;
		private PlanPraceCast m_ppc;
		private System.Windows.Forms.CheckBox checkCymeZa;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ImageList imageListToolbar;
		private System.Windows.Forms.Label labelPodnadpis;
		private DevComponents.DotNetBar.ButtonX buttonKopirovat;
		private DevComponents.DotNetBar.ButtonItem btnKopirovatMinulyRok;
		private DevComponents.DotNetBar.ButtonItem btnKopirovatZoSpravy;
		private DevComponents.DotNetBar.ButtonItem btnKopirovatDoSpravy;
		private controlDokument cast;

		private int m_MyChange;


		public frmPlanPrace(MainForm aForm, int YearID)
		{
			m_Form = aForm;

			// Runs before any part is shown, because ZobrazCast builds ZaverecnaSprava objects and
			// the copy actions look up ZaverecnaSprava rows.
			m_Form.m_DataManag.FillSimple("ZaverecnaSprava");

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, which is what creates the cast control.
			cast.Init(m_Form);

			m_pp = new PlanPrace(m_Form, YearID);

			listPodcasti.Columns.Add("Časť", -1, HorizontalAlignment.Left);

			ListViewItem lv;

			foreach (PlanPraceCast av in m_pp.m_casti)
			{
				lv = new ListViewItem(av.NazovVZozname);
				// The Tag carries the part itself, so the selection handler can recover it without
				// a second lookup.
				lv.Tag = av;

				listPodcasti.Items.Add(lv);
			}

			// Shows the first part directly without selecting a list item, so m_casti must not be
			// empty or this indexing throws.
			ZobrazCast(m_pp.m_casti[0]);

			// Nothing is selected yet, and UpdateNextPrevEnabled treats no selection as position
			// 0, so Prev starts disabled to match.
			btnPrev.Enabled = false;

			// For example, m_YearID 5 appends " za rok 5/6".
			this.Text += " za rok " + m_pp.m_YearID + "/" + (m_pp.m_YearID + 1);

			btnKopirovatDoSpravy.Text += " (" + m_pp.m_YearID + "/" + (m_pp.m_YearID + 1) + ")";
			// The "from report" item names the previous school year, so with m_YearID 5 it shows
			// "(4/5)".
			btnKopirovatZoSpravy.Text += " (" + (m_pp.m_YearID - 1) + "/" + m_pp.m_YearID + ")";

            DataFormat.InitPreferencie(m_Form);

			string check = m_Form.m_DataManag.GetDBSetting("CymeZa_PlanPracePublikovat");
			// Only the exact string "true" checks the box; any other stored value leaves it
			// unchecked, overriding the designer's default of checked.
			checkCymeZa.Checked = (check == "true");
			cast.ResetTextPressed += new controlDokument.ResetButtonHandler(cast_ResetTextPressed);
			cast.ResetTabulkaPressed += new controlDokument.ResetButtonHandler(cast_ResetTabulkaPressed);
		}

		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);

				cast.ResetTextPressed -= new controlDokument.ResetButtonHandler(cast_ResetTextPressed);
				cast.ResetTabulkaPressed -= new controlDokument.ResetButtonHandler(cast_ResetTabulkaPressed);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		///    Required method for Designer support - do not modify
		///    the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlanPrace));
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.listPodcasti = new System.Windows.Forms.ListView();
			this.linkPopis = new System.Windows.Forms.LinkLabel();
			this.btnShow = new System.Windows.Forms.Button();
			this.labelNadpis = new System.Windows.Forms.Label();
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.checkCymeZa = new System.Windows.Forms.CheckBox();
			this.labelPodnadpis = new System.Windows.Forms.Label();
			this.buttonKopirovat = new DevComponents.DotNetBar.ButtonX();
			this.btnKopirovatMinulyRok = new DevComponents.DotNetBar.ButtonItem();
			this.btnKopirovatZoSpravy = new DevComponents.DotNetBar.ButtonItem();
			this.btnKopirovatDoSpravy = new DevComponents.DotNetBar.ButtonItem();
			this.cast = new agenda2.controlDokument();
			this.SuspendLayout();
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)); 
			this.btnNext.Location = new System.Drawing.Point(112, 440);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "Ďalej >>";
			this.btnNext.Click += new System.EventHandler(this.btnPrevNext_Click);
			// 
			// btnPrev
			// 
			this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)); 
			this.btnPrev.Location = new System.Drawing.Point(24, 440);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(75, 23);
			this.btnPrev.TabIndex = 2;
			this.btnPrev.Text = "<< Naspäť";
			this.btnPrev.Click += new System.EventHandler(this.btnPrevNext_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)); 
			this.btnOK.Location = new System.Drawing.Point(748, 440);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "Zavrieť";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// listPodcasti
			// 
			this.listPodcasti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left))); 
			this.listPodcasti.FullRowSelect = true;
			this.listPodcasti.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listPodcasti.HideSelection = false;
			this.listPodcasti.Location = new System.Drawing.Point(16, 60);
			this.listPodcasti.MultiSelect = false;
			this.listPodcasti.Name = "listPodcasti";
			this.listPodcasti.Size = new System.Drawing.Size(216, 366);
			this.listPodcasti.TabIndex = 5;
			this.listPodcasti.UseCompatibleStateImageBehavior = false;
			this.listPodcasti.View = System.Windows.Forms.View.Details;
			this.listPodcasti.SelectedIndexChanged += new System.EventHandler(this.listPodcasti_SelectedIndexChanged);

			// 
			// linkPopis
			// 
			this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
			this.linkPopis.Location = new System.Drawing.Point(772, 8);
			this.linkPopis.Name = "linkPopis";
			this.linkPopis.Size = new System.Drawing.Size(56, 16);
			this.linkPopis.TabIndex = 44;
			this.linkPopis.TabStop = true;
			this.linkPopis.Text = "Pomoc?";
			this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
			// 
			// btnShow
			// 
			this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnShow.Location = new System.Drawing.Point(636, 440);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(96, 23);
			this.btnShow.TabIndex = 47;
			this.btnShow.Text = "Ukázať plán";
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// labelNadpis
			// 
			this.labelNadpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelNadpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelNadpis.Location = new System.Drawing.Point(24, 8);
			this.labelNadpis.Name = "labelNadpis";
			this.labelNadpis.Size = new System.Drawing.Size(732, 16);
			this.labelNadpis.TabIndex = 48;
			this.labelNadpis.Text = "Nadpis";
			this.labelNadpis.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListToolbar.Images.SetKeyName(0, "");
			this.imageListToolbar.Images.SetKeyName(1, "");
			this.imageListToolbar.Images.SetKeyName(2, "");
			this.imageListToolbar.Images.SetKeyName(3, "");
			// 
			// checkCymeZa
			// 
			this.checkCymeZa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkCymeZa.Checked = true;
			this.checkCymeZa.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkCymeZa.Location = new System.Drawing.Point(200, 432);
			this.checkCymeZa.Name = "checkCymeZa";
			this.checkCymeZa.Size = new System.Drawing.Size(420, 40);
			this.checkCymeZa.TabIndex = 52;
			this.checkCymeZa.Text = "Plán práce priložiť k najbližšiemu publikovaniu na školské stránky www.CymeZa.org";
			// 
			// labelPodnadpis
			// 
			this.labelPodnadpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelPodnadpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelPodnadpis.Location = new System.Drawing.Point(24, 26);
			this.labelPodnadpis.Name = "labelPodnadpis";
			this.labelPodnadpis.Size = new System.Drawing.Size(708, 31);
			this.labelPodnadpis.TabIndex = 56;
			this.labelPodnadpis.Text = "Podnadpis";
			// 
			// buttonKopirovat
			// 
			this.buttonKopirovat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonKopirovat.AutoExpandOnClick = true;
			this.buttonKopirovat.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.buttonKopirovat.Location = new System.Drawing.Point(658, 55);
			this.buttonKopirovat.Name = "buttonKopirovat";
			this.buttonKopirovat.Size = new System.Drawing.Size(168, 23);
			this.buttonKopirovat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonKopirovat.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																							  this.btnKopirovatMinulyRok,
																							  this.btnKopirovatZoSpravy,
																							  this.btnKopirovatDoSpravy});
			this.buttonKopirovat.TabIndex = 57;
			this.buttonKopirovat.Text = "Kopírovať vybranú časť...";
			// 
			// btnKopirovatMinulyRok
			// 
			this.btnKopirovatMinulyRok.GlobalItem = false;
			this.btnKopirovatMinulyRok.Name = "btnKopirovatMinulyRok";
			this.btnKopirovatMinulyRok.Text = "Kopírovať z minulého roku";
			this.btnKopirovatMinulyRok.Click += new System.EventHandler(this.btnKopirujMinulyRok_Click);
			// 
			// btnKopirovatZoSpravy
			// 
			this.btnKopirovatZoSpravy.GlobalItem = false;
			this.btnKopirovatZoSpravy.Name = "btnKopirovatZoSpravy";
			this.btnKopirovatZoSpravy.Text = "Kopírovať z minuloročnej záverečnej správy";
			this.btnKopirovatZoSpravy.Click += new System.EventHandler(this.btnKopirovatZoSpravy_Click);
			// 
			// btnKopirovatDoSpravy
			// 
			this.btnKopirovatDoSpravy.GlobalItem = false;
			this.btnKopirovatDoSpravy.Name = "btnKopirovatDoSpravy";
			this.btnKopirovatDoSpravy.Text = "Kopírovať do koncoročnej záverečnej správy";
			this.btnKopirovatDoSpravy.Click += new System.EventHandler(this.btnKopirovatDoSpravy_Click);
			// 
			// cast
			// 
			this.cast.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cast.CSV = "";
			this.cast.Dokument = null;
			this.cast.HlavnyText = "";
			this.cast.Location = new System.Drawing.Point(238, 60);
			this.cast.Name = "cast";
			this.cast.PastedHTML = "";
			this.cast.Size = new System.Drawing.Size(590, 366);
			this.cast.Subor = "";
			this.cast.TabIndex = 55;
			this.cast.TabulkaPismo = 0;
			// 
			// frmPlanPrace
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(844, 478);
			this.Controls.Add(this.buttonKopirovat);
			this.Controls.Add(this.labelPodnadpis);
			this.Controls.Add(this.checkCymeZa);
			this.Controls.Add(this.labelNadpis);
			this.Controls.Add(this.btnShow);
			this.Controls.Add(this.linkPopis);
			this.Controls.Add(this.listPodcasti);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.cast);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(760, 460);
			this.Name = "frmPlanPrace";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Plán práce";
			this.ResumeLayout(false);

		}
		#endregion

		
		private void cast_ResetTextPressed()
		{
			// Redisplaying after the reset makes the control show the part's changed Dokument.
			m_ppc.ResetText();
			ZobrazCast(m_ppc);
		}

		private void cast_ResetTabulkaPressed()
		{
			m_ppc.ResetTabulka();
			ZobrazCast(m_ppc);
		}

		private void listPodcasti_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The event also fires when the old item is deselected, before the new one is
			// selected; that empty state is ignored.
			if (listPodcasti.SelectedIndices.Count > 0)
			{
				m_MyChange++;
				// Saves the outgoing part before ZobrazCast replaces m_ppc.
				ZapamatajCast();

				PlanPraceCast av = (PlanPraceCast) listPodcasti.SelectedItems[0].Tag;
				ZobrazCast(av);
				UpdateNextPrevEnabled();

				m_MyChange--;
			}
		}

		private void ZapamatajCast()
		{
			if (m_ppc == null)
				return;

			// Pushes the control's edits into the Dokument first. The PlanPrace and Dokument
			// tables are then updated only when the part reports that it wrote something.
			cast.Dokument.ZapisDoDB();

			if (m_ppc.ZapisDoDB())
			{
				m_Form.m_DataManag.Update("PlanPrace");
				m_Form.m_DataManag.Update("Dokument");
			}
		}

		private void ZobrazCast(PlanPraceCast ppc)
		{
			MainTools.Tools.EvidujRunLog("Plan Prace: " + ppc.Oznacenie);
			m_ppc = ppc;
			
			labelNadpis.Text = ppc.NazovVZozname;
			labelPodnadpis.Text = ppc.Podnadpis;

			cast.Dokument = m_ppc.Dokument;

			// Looks up a row with plan type 0, the previous year and this part's number. The "copy
			// from last year" item is shown only if such a row exists.
			MainDataSet.PlanPraceRow ppr = m_Form.GetDataSet().PlanPrace.FindByp_typ_planuYearIDp_cast(0, m_pp.m_YearID - 1, m_ppc.Cast);
			btnKopirovatMinulyRok.Visible = (ppr != null);

			ZaverecnaSprava zs = new ZaverecnaSprava(m_Form, m_pp.m_YearID - 1, null);
			// Both report items follow whether last year's report has a part with the same
			// Oznacenie, even though the "into" copy targets the current year's report.
			bool showBtnZaverecnaSprava = (zs.NajdiCast(m_ppc.Oznacenie) != null);
			btnKopirovatZoSpravy.Visible = showBtnZaverecnaSprava;
			btnKopirovatDoSpravy.Visible = showBtnZaverecnaSprava;

			bool showButton = false;

			// The dropdown is hidden when none of its items is visible.
			foreach (DevComponents.DotNetBar.ButtonItem iButton in buttonKopirovat.SubItems)
			{
				if (iButton.Visible) 
				{
					showButton = true;
					break;
				}
			}

			buttonKopirovat.Visible = showButton;
		}

		private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1523);
		}

		private void btnPrevNext_Click(object sender, EventArgs e)
		{
			int pos = listPodcasti.SelectedIndices.Count > 0 ? listPodcasti.SelectedIndices[0] : 0;

			if (sender == btnPrev)
			{
				if (pos > 0)
				{
					// Selecting the item raises SelectedIndexChanged, which saves the old part and
					// shows the new one.
					listPodcasti.Items[pos - 1].Focused = true;
					listPodcasti.Items[pos - 1].Selected = true;
					listPodcasti.Focus();
				}
			}
			else if (sender == btnNext)
			{
				if (pos < listPodcasti.Items.Count - 1)
				{
					listPodcasti.Items[pos + 1].Focused = true;
					listPodcasti.Items[pos + 1].Selected = true;
					listPodcasti.Focus();
				}
			}

			UpdateNextPrevEnabled();
		}

		private void UpdateNextPrevEnabled()
		{
			int pos = listPodcasti.SelectedIndices.Count > 0 ? listPodcasti.SelectedIndices[0] : 0;
			// For example, with 5 items and position 4, Next is disabled and Prev is enabled.
			btnNext.Enabled = (pos < listPodcasti.Items.Count - 1);
			btnPrev.Enabled = (pos > 0);
		}

		private void btnShow_Click(object sender, EventArgs e)
		{
			// Saves first, so the generated HTML includes edits not yet written.
			ZapamatajCast();

			string html = m_pp.makeHTML(true);
			MainTools.Tools.ShowHTML(html, System.Text.Encoding.UTF8);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_Form.m_DataManag.SetDBSetting("CymeZa_PlanPracePublikovat", checkCymeZa.Checked ? "true" : "false", false, true);
			ZapamatajCast();
			Close();
		}

		private void btnKopirujMinulyRok_Click(object sender, EventArgs e)
		{
			// Stops before any lookup if the registration check fails.
			if (!m_Form.CheckRegistration2012(this)) return;

			if (m_ppc == null) return;

			MainDataSet.PlanPraceRow ppr = m_Form.GetDataSet().PlanPrace.FindByp_typ_planuYearIDp_cast(0, m_pp.m_YearID - 1, m_ppc.Cast);
			if (ppr == null) 
			{
                evberaMessageBox.Show(this, "V uvedenej sekcii nie sú v minuloročnom pláne žiadne údaje.", "evbeRa Agenda - Oznam");
				return;
			}

			if (DialogResult.Yes != evberaMessageBox.Show(this, "Naozaj chcete prepísať všetky údaje (text aj tabuľku) v sekcii \"" + m_ppc.NazovVZozname + "\" údajmi z plánu za minulý rok?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return;

			// Overwrites the part's text and table from last year's row, then redisplays it.
			m_ppc.NacitajZInehoRoku(ppr);
			ZobrazCast(m_ppc);
		}

		private void btnKopirovatZoSpravy_Click(object sender, EventArgs e)
		{
			KopirovatZoDoSpravy(true);
		}

		private void btnKopirovatDoSpravy_Click(object sender, EventArgs e)
		{
			KopirovatZoDoSpravy(false);
		}

		private void KopirovatZoDoSpravy(bool kopirovatZo)
		{
			if (m_ppc == null) return;

			// Copying from the report reads the previous year, while copying into it writes the
			// current year; with m_YearID 5 that is year 4 and year 5 respectively.
			int yearID = kopirovatZo ? m_pp.m_YearID - 1 : m_pp.m_YearID;  
			ZaverecnaSprava zs = new ZaverecnaSprava(m_Form, yearID, null);
			ZaverecnaSpravaCast zsc = zs.NajdiCast(m_ppc.Oznacenie);
			if (zsc == null) 
			{
				evberaMessageBox.Show(this, "Táto časť sa v záverečnej správe nenachádza, nemožno ju preto kopírovať.", "evbeRa Agenda - Oznam");
				return;
			}

			// Copying from the report requires this row to exist. Copying into it only asks for
			// confirmation when the row already exists and would be overwritten.
			MainDataSet.ZaverecnaSpravaRow zsr = m_Form.GetDataSet().ZaverecnaSprava.FindByp_paragrafp_podcastYearID(zsc.Paragraf, zsc.Podcast, zs.m_YearID);

			if (kopirovatZo) 
			{
				if (zsr == null) 
				{
					evberaMessageBox.Show(this, "Táto časť sa v záverečnej správe zatiaľ nenachádza, nemožno ju preto kopírovať.", "evbeRa Agenda - Oznam");
					return;
				}

				if (DialogResult.Yes != evberaMessageBox.Show(this, "Naozaj chcete prepísať všetky údaje (text aj tabuľku) v sekcii \"" + m_ppc.NazovVZozname + "\" údajmi zo záverečnej správy za minulý rok?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
					return;

				m_ppc.NacitajZoSpravy(zsc);
				ZobrazCast(m_ppc);
			}
			else
			{
				if (zsr != null) 
					if (DialogResult.Yes != evberaMessageBox.Show(this, "Naozaj chcete prepísať všetky údaje (text aj tabuľku) zo sekcie \"" + m_ppc.NazovVZozname + "\" do záverečnej správy za tento školský rok?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
						return;

				m_ppc.NacitajDoSpravy(zsc);
			}

			// Only the copy into the report saves the report here; a copy from it changes the plan
			// part, which is saved later by ZapamatajCast.
			if (!kopirovatZo) 
			{
				zsc.ZapisDoDB();
				m_Form.m_DataManag.Update("ZaverecnaSprava");
			}
		}
	}


}
