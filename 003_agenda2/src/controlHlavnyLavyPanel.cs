/*
 * Builds and runs a collapsible left-hand navigation panel for the main form. A fixed tree of
 * groups (HLPSkupina) and items (HLPPolozka), each with a string key, is created once by
 * InitHLPSkupiny and then filtered by school type and registration state in
 * UpdatePanelSchoolTypeAndDemo. UrobAleboUpdateniControly turns that model into DotNetBar
 * controls: one ExpandablePanel per visible group and one ButtonX per visible item, with each
 * control stored back on its model object in m_control. Clicking a button passes its key through
 * MainBarSelectItem to MainForm.MainBar_Select. On success the old highlight is cleared, the new
 * one is painted, and the key is kept on the form in MainBarLastSelectedItem. Most state is read
 * through private properties that forward to the owning MainForm, and changes to the model only
 * appear on screen after the controls are rebuilt.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Web.Services.Protocols;

using Janus.Windows.ExplorerBar;
using MainTools;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace agenda2
{
	/// <summary>
	/// Hlavny lavy panel, obsahuje Exp Panel;
	/// </summary>
	public class controlHlavnyLavyPanel : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Outer collapsible container. The group panels are its ExpandablePanel children and are
        /// replaced as a set on each rebuild; its other children are left in place.
        /// </summary>
        public DevComponents.DotNetBar.ExpandablePanel	ExpPanel;	// horny panel
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Owning form. Every forwarding property at the end of the class reads through it, so it
		/// must be set before any of them is used.
		/// </summary>
		private MainForm m_Form;
        /// <summary>
        /// Ordered list of HLPSkupina. It stays null until the first InitHLPSkupiny, FindPolozka or
        /// FindSkupina call builds it, and its order is the top-to-bottom order of the group
        /// panels.
        /// </summary>
        public ArrayList m_hlpSkupiny;
        /// <summary>
        /// Width restored when expanding. It starts at 184 to match the designer size and is
        /// overwritten with the current width just before each collapse.
        /// </summary>
        int m_originalWidth = 184;
        /// <summary>
        /// Title background captured in the constructor from the designer colour scheme.
        /// UpdateMainBarBackColor falls back to it when the viewed year is the standard one.
        /// </summary>
        private System.Drawing.Color m_expPanelTitleColor1 = Color.White;
        /// <summary>
        /// Title used while expanded. Its &lt;a&gt; markup makes the caption a link that
        /// ExpPanel_MarkupLinkClick handles; the collapsed title has no markup and so no link.
        /// </summary>
        private string m_basicTitleText = "<a><font color=\"red\"><b>evbeRa</b></font>Agenda</a>";

        /// <summary>
        /// Font size of an ExplorerBarItem before its first highlight. The value -1 means nothing
        /// is stored yet; MainBarSelectItem stores the size once so that MainBar_UnselectItem can
        /// restore it.
        /// </summary>
        public float MainBarStoredFontSize = -1;
        /// <summary>
        /// Background of buttons that are not highlighted. UpdatePanelSchoolTypeAndDemo sets it
        /// from the registration state, and it is used both when buttons are built and when a
        /// highlight is cleared.
        /// </summary>
        System.Drawing.Color m_colorButtonBackground = System.Drawing.Color.White;

		/// <summary>
		/// The form is stored first. Handlers are attached only after InitializeComponent, because
		/// ExpPanel does not exist before then. The title colour is read last so it reflects the
		/// designer's style, and the markup title replaces the designer's text so the caption
		/// becomes a clickable link.
		/// </summary>
		public controlHlavnyLavyPanel(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
            ExpPanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(ExpPanel_ExpandedChanged);
            ExpPanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(ExpPanel_ExpandedChanging);
            ExpPanel.TitlePanel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(ExpPanel_MarkupLinkClick);
            ExpPanel.TitleText = m_basicTitleText;
            m_expPanelTitleColor1 = ExpPanel.TitleStyle.BackColor1.Color;
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// ExpPanel starts hidden and collapses right to left. UpdatePanelSchoolTypeAndDemo makes
		/// it visible once the menu has been built.
		/// </summary>
		private void InitializeComponent()
		{
            // 
            // ExpPanel
            // 
            this.ExpPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.SuspendLayout();
            // 
            // ExpPanel
            // 
            ((System.Windows.Forms.ScrollableControl)(this.ExpPanel)).AutoScroll = true;
            // 
            // 
            // 
            this.ExpPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.ExpPanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.ExpPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ExpPanel.Location = new System.Drawing.Point(0, 0);
            this.ExpPanel.Name = "ExpPanel";
            this.ExpPanel.Size = new System.Drawing.Size(184, 296);
            // 
            // 
            // 
            this.ExpPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.ExpPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ExpPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ExpPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ExpPanel.Style.GradientAngle = 90;
            this.ExpPanel.TabIndex = 52;
            // 
            // 
            // 
            this.ExpPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.ExpPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ExpPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.ExpPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ExpPanel.TitleStyle.GradientAngle = 90;
            this.ExpPanel.TitleText = "<font color=\"red\"><b>evbeRa</b></font>Agenda";
            this.ExpPanel.Visible = false;
            // 
            // controlHlavnyLavyPanel
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ExpPanel);
            this.Name = "controlHlavnyLavyPanel";
            this.Size = new System.Drawing.Size(184, 296);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Runs before the panel expands or collapses and can veto the change through e.Cancel. The
        /// registration check applies in both directions. The form asks about leaving an open
        /// report only when expanding while the report view is shown.
        /// </summary>
        void ExpPanel_ExpandedChanging(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (!m_Form.CheckRegistration2010(m_Form))
            {
                e.Cancel = true;
                return;
            }

            // Ak chceme vypnut hlavny panel, musime sa najprv rozhodnut, ci chceme mozno opustit report
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REPORTOVAC && m_Form.HAO != null && m_Form.HAO.DBReport != null && e.NewExpandedValue == true)
            {
                // OnClosing returning false means the report refused to close, so the expand is
                // cancelled and neither width is touched.
                if (m_Form.HAO.DBReport.OnClosing() == false)
                {
                    e.Cancel = true;
                    return;
                }
            }


            // Remembers the width just before collapsing. For example, a panel widened to 220
            // stores 220, and the next expand sets this.Width back to 220 before the library
            // expands ExpPanel.
            if (ExpPanel.Expanded) m_originalWidth = ExpPanel.Width;

            if (e.NewExpandedValue) this.Width = m_originalWidth;               // Ak ideme rozbalit, nastavit pcv sirku

        }


        /// <summary>
        /// Runs after the state has changed. When collapsed, the title loses its markup and link
        /// and the group panels are hidden so they do not show in the narrow strip; when expanded,
        /// they are shown again. In both cases this control takes ExpPanel's width and the form
        /// redoes its layout.
        /// </summary>
        void ExpPanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            List<Control> subpanels = new List<Control>();
            // Only ExpandablePanel children are toggled, which are the group panels that
            // UrobAleboUpdateniControly added; other children of ExpPanel keep their visibility.
            foreach (Control ctr in ExpPanel.Controls)
            {
                if (ctr is ExpandablePanel)
                    subpanels.Add(ctr);
            }

            if (e.NewExpandedValue)
            {
                ExpPanel.TitleText = m_basicTitleText;
                this.Width = ExpPanel.Width;

                foreach (Control ctr in subpanels)
                    ctr.Visible = true;
            }
            else
            {
                ExpPanel.TitleText = "evbeRaAgenda";
                this.Width = ExpPanel.Width;

                foreach (Control ctr in subpanels)
                    ctr.Visible = false;
            }
            
            // MainForm_Resize is called directly, with null sender and args, so the rest of the
            // form rearranges around the new width.
            m_Form.MainForm_Resize(null, null);
        }

        /// <summary>
        /// A click on the link in the expanded title opens the form's start page.
        /// </summary>
        void ExpPanel_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            m_Form.ShowStartPage();
        }
        /// <summary>
        /// Odznači vybranú položku menu
        /// </summary>
        /// <returns></returns>
        public bool MainBar_UnselectItem()
        {
            // Clears the highlight of the item named in MainBarLastSelectedItem and returns true.
            // If HandleLayoutChanged refuses, it returns false without changing anything, and
            // MainBarSelectItem then stops too.
            if (!m_Form.HandleLayoutChanged())
            {
                return false;
            }

            // An empty key means nothing is highlighted. The model may also still be null if the
            // menu was never built, and then only the field chooser and the key are reset.
            if (m_Form.MainBarLastSelectedItem != "" && m_hlpSkupiny != null)                 // ak je nieco selectnute, tak to unselectni
            {
                HLPPolozka hlp = FindPolozka(m_Form.MainBarLastSelectedItem);
                if (hlp != null && hlp.m_control != null)
                {
                    // An ExplorerBarItem is reset to no gradient, MidnightBlue text, normal weight
                    // and the font size saved at its first highlight.
                    if (hlp.m_control is ExplorerBarItem)
                    {
                        ExplorerBarItem ctr = (ExplorerBarItem) hlp.m_control;
                        ctr.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.None;
                        ctr.StateStyles.FormatStyle.ForeColor = Color.MidnightBlue;
                        ctr.StateStyles.FormatStyle.FontBold = Janus.Windows.ExplorerBar.TriState.False;
                        ctr.StateStyles.FormatStyle.FontSize = this.MainBarStoredFontSize;
                    }
                    else if (hlp.m_control is ButtonX)
                    {
                        // A ButtonX only gets back the current unhighlighted background, so a
                        // registration change made since it was highlighted is picked up here.
                        ButtonX ctr = (ButtonX)hlp.m_control;
                        ctr.BackColor = m_colorButtonBackground;
                    }

                    
                }
            }
            // The main grid's field chooser is closed on every successful deselection, even when
            // nothing was highlighted.
            if (HAO != null && HAO.MainGrid != null)
                HAO.MainGrid.HideFieldChooser();
            
            m_Form.MainBarLastSelectedItem = "";
            return true;
        }


        /// <summary>
        /// Click handler for a Janus explorer bar item; it forwards the item to the key-based
        /// selection.
        /// </summary>
        private void MainBar_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
        {
            MainBarSelectItem(e.Item);
        }

        /// <summary>
        /// Shared Click handler for every generated ButtonX. The item key travels in the button's
        /// Tag, set in UrobAleboUpdateniControly, and a Tag that is not a string is ignored.
        /// </summary>
        private void ExpPanelBtn_Click(object sender, EventArgs e)
        {
            if (sender != null && sender is ButtonX)
            {
                ButtonX btn = (ButtonX) sender;
                if (btn.Tag != null && btn.Tag is string)
                {
                    MainBarSelectItem((string) btn.Tag);
                }
            }
        }

        public bool MainBarSelectItem(ExplorerBarItem e)
        {
            // Selection goes by the item's Key, so it gives the same result as calling the string
            // overload with that key.
            string key = e.Key;
            return MainBarSelectItem(key);
        }

        /// <summary>
        /// Selects only when the key maps to a built, enabled ButtonX. It returns false if the
        /// model is missing, the key is unknown, the item's group was not built (m_control is null)
        /// or the button is disabled, for example an item disabled for an unregistered install.
        /// </summary>
        public bool MainBarSelectItemIfEnabled(string key)
        {
            if (m_hlpSkupiny == null) return false;

            HLPPolozka hlpBtn = FindPolozka(key);
            if (hlpBtn == null) return false;
            if (hlpBtn.m_control == null) return false;
            if (!(hlpBtn.m_control is ButtonX)) return false;

            ButtonX btn = (ButtonX) hlpBtn.m_control;
            if (!btn.Enabled) return false;

            return MainBarSelectItem(key);
        }
        public bool MainBarSelectItem(string key)
        {
            // Returns false with no change if HandleLayoutChanged refuses or an open report will
            // not close. Otherwise it shows the wait cursor, logs the key and asks
            // MainForm.MainBar_Select to switch views; the highlight moves only when that call
            // returns true, and the form's result is returned in both cases.
            if (!m_Form.HandleLayoutChanged())
            {
                return false;
            }

            if (m_currentlyShowing == Const.CONST_SHOWING_REPORTOVAC && HAO.DBReport.OnClosing() == false)
            {
                return false;
            }

            // Every path from here to the return ends the wait cursor, because the only branch is
            // the if on Result.
            m_Form.BeginWaitCursor();

            Tools.EvidujRunLog("MainBarSelectItem: " + key);

            bool Result = m_Form.MainBar_Select(key);

            if (Result)
            {
                // Ak by sa nase polozky prepinalo, tak potom sa najprv ma odznacit a potom oznacit polozka
                MainBar_UnselectItem(); // odznaci ak je nieco oznacene

                if (m_hlpSkupiny != null)
                {
                    HLPPolozka hlp = FindPolozka(key);
                    if (hlp != null && hlp.m_control != null)
                    {
                        if (hlp.m_control is ExplorerBarItem)
                        {
                            ExplorerBarItem ctr = (ExplorerBarItem)hlp.m_control;
                            // The size is stored only once, before any style change, so each later
                            // unselect restores the size of the first highlighted ExplorerBarItem.
                            if (MainBarStoredFontSize < 0)
                                MainBarStoredFontSize = ctr.StateStyles.FormatStyle.FontSize;
                            ctr.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.HorizontalMirror;
                            ctr.StateStyles.FormatStyle.FontBold = Janus.Windows.ExplorerBar.TriState.True;
                        }
                        else if (hlp.m_control is ButtonX)
                        {
                            ButtonX ctr = (ButtonX)hlp.m_control;
                            // The light-blue highlight (214, 223, 247) stays until
                            // MainBar_UnselectItem restores m_colorButtonBackground.
                            ctr.BackColor = System.Drawing.Color.FromArgb(214, 223, 247);
                        }
                    }
                }

                // Stored on the form so the next selection or deselection knows which item to
                // clear.
                m_Form.MainBarLastSelectedItem = key;
            }

            m_Form.EndWaitCursor();
            return Result;
        }

        /// <summary>
        /// Re-filters the menu model for the current school type and registration, then rebuilds
        /// the controls. The whole control is hidden during the work and shown at the end, together
        /// with ExpPanel, which the designer leaves hidden until this runs.
        /// </summary>
        public void UpdatePanelSchoolTypeAndDemo()
        {
            m_Form.SetCaption();

            this.Visible = false;
            
            // School type codes are compared as strings. '3' sets skoska, '4' sets zus, '6'
            // changes labels and '8' sets ext; ext reads the same value again through
            // m_Form.m_DataManag.
            string groupBy = m_DataManag.GetSchoolType();
            bool registrovany = m_Form.IsRegistered();
            int rg2 = 0;
            // v6registrovany is a second registration check, made by type "6". Its out value rg2
            // is not used in this method.
            bool v6registrovany = m_UserRights.IsRegPodlaTypu("6", out rg2);
            bool stredna = m_DataManag.SchoolTypeJeStredna();
            bool skoska = groupBy == "3";
            bool zus = groupBy == "4";
            bool ext = m_Form.m_DataManag.GetSchoolType() == "8";

            DataFormat.InitPreferencie(m_Form);

            // vytvorenie base skeletu
            InitHLPSkupiny();

            HLPSkupina hlpSTU = FindSkupina("GroupStudents");
            HLPSkupina hlpSkola = FindSkupina("GroupSkola");
            HLPSkupina hlpSMatura = FindSkupina("GroupMaturita");
            HLPSkupina hlpSZaverecna = FindSkupina("GroupZaver");
            HLPSkupina hlpSAbsolventska = FindSkupina("GroupAbsol");
            HLPSkupina hlpSKomisionala = FindSkupina("GroupKomisionalnaSkuska");
            HLPSkupina hlpSCentra = FindSkupina("GroupVzdCentra");
            HLPSkupina hlpSCinnosti = FindSkupina("GroupCinnosti");
            HLPSkupina hlpSMajetok = FindSkupina("GroupMajetok");
            HLPSkupina hlpSDochadzka = FindSkupina("GroupDochadzka");
            HLPSkupina hlpSCalendar = FindSkupina("GroupKalendar");
            HLPSkupina hlpSHelp = FindSkupina("GroupPomocne");
            HLPSkupina hlpSVzdelavaciprogram = FindSkupina("GroupVzdelavaciProgram");
            HLPSkupina hlpSZriad = FindSkupina("GroupZriadovatel");

            if (groupBy == "6")
                hlpSkola.Text = "Škôlka";
            else 
                hlpSkola.Text = "Škola";

            // Podla typu skoly povypinat a pozapinat polozky vo vertikalnom menu
            frmDruhPostihnutia.m_bVariantNamiestoSkupiny = !m_Form.m_DataManag.SchoolTypeJeStredna();
            // The students group is labelled by school type: "Študenti" for secondary, "Deti" for
            // type '6', "Žiaci" otherwise.
            if (m_DataManag.SchoolTypeJeStredna())
                hlpSTU.Text = "Študenti";
            else
            if (groupBy == "6")
                hlpSTU.Text = "Deti";
            else
                hlpSTU.Text = "Žiaci";

            // These lines set only the model flags; nothing changes on screen until
            // UrobAleboUpdateniControly runs at the end. Each FindPolozka result is used directly,
            // so every key named here has to exist in InitHLPSkupiny.
            FindPolozka("ItemOdbor").Visible = (!zus && !ext);
            FindPolozka("ItemInventarTyp").Visible = !ext;
            FindPolozka("ItemUcebnicaTyp").Visible = !ext;
            FindPolozka("ItemKniznicaTyp").Visible = !ext;
            FindPolozka("ItemDovodPrerusenia").Visible = !ext;
            FindPolozka("ItemOddelenie").Visible = !ext;
            FindPolozka("ItemPrimacieSkusky").Visible = (!zus && !ext);
            FindPolozka("ItemPrimackyVysledok").Visible = (!zus && !ext);
            FindPolozka("ItemVseob").Visible = !ext;
            FindPolozka("ItemKomisia").Visible = (!zus && !ext);
            FindPolozka("ItemMaturitnaSkupina").Visible = (!zus && !ext);
            FindPolozka("ItemZaverecnaSkuska").Visible = (!zus && !ext);
            FindPolozka("ItemAbsolventskaSkuska").Visible = (!zus && !ext);
            FindPolozka("ItemKomisionalnaSkuska").Visible = (!zus && !ext);
            FindPolozka("ItemKomisiaZaver").Visible = (!zus && !ext);
            FindPolozka("ItemKomisiaAbsol").Visible = (!zus && !ext);
            FindPolozka("ItemKomisiaKomisionalnaSkuska").Visible = (!zus && !ext);
            FindPolozka("ItemBudova").Visible = !ext;
            FindPolozka("ItemSkola").Visible = !ext;
            FindPolozka("ItemZamestnanecTyp").Visible = !ext;
            FindPolozka("ItemSkolenie").Visible = !ext;
            FindPolozka("ItemPlatba").Visible = (!zus && !ext);
            FindPolozka("ItemPlatbyStudentov").Visible = (!zus && !ext);
            FindPolozka("ItemPrehladPoctuZiakov").Visible = (!zus && !ext && !skoska);

            // The Maturita title carries the year after m_CurrentYear.
            hlpSMatura.Visible = stredna;
            if (stredna)
                hlpSMatura.Text = "Maturita " + (m_Form.m_CurrentYear + 1);

            hlpSZaverecna.Visible = stredna;
            hlpSAbsolventska.Visible = stredna;
            // GroupKomisionalnaSkuska is hidden for types '6' and '8' as well as for zus and
            // skoska.
            hlpSKomisionala.Visible = (groupBy != "6" && groupBy != "8" && !zus && !skoska);
            FindPolozka("ItemPrimackyHelper").Visible = !skoska;
            FindPolozka("ItemPrimacky").Visible = !skoska;

            FindPolozka("ItemVysvedcenia").Visible = !skoska;
            FindPolozka("ItemZnamky").Visible = !skoska;
            // ItemUraz is always visible for type '6'; for other types it is visible only with the
            // type-6 registration.
            FindPolozka("ItemUraz").Visible = groupBy == "6" ? true : v6registrovany;
            FindPolozka("ItemVcelicky").Visible = !skoska;
            
            hlpSTU.Visible = (!zus && !ext);
            hlpSCentra.Visible = (!zus && !ext);
            hlpSkola.Visible = !ext;
            FindPolozka("ItemTriedyZoznam").Visible = !zus;
            // ItemSkupiny also depends on the DataFormat setting PouzivajuSaSkupiny, so it can be
            // hidden even outside zus.
            FindPolozka("ItemSkupiny").Visible = (!zus && m_Form.m_DataFormat.PouzivajuSaSkupiny());
            FindPolozka("ItemUcebna").Visible = !zus;
            FindPolozka("ItemArchiv").Visible = (!zus);
            FindPolozka("ItemVysetrenie").Visible = (!skoska && !ext);
            FindPolozka("ItemPredmety").Visible = !zus;
            hlpSCinnosti.Visible = !ext;
            hlpSMajetok.Visible = !ext;
            // Besides the school type, the attendance group needs the form's static switch
            // m_povolitZennerexDochadzkaAPristup.
            hlpSDochadzka.Visible = (!ext) && !zus && MainForm.m_povolitZennerexDochadzkaAPristup;
            // The help lists start collapsed, and the calendar starts expanded only for ext.
            hlpSHelp.Expanded = false;
            hlpSCalendar.Expanded = ext;

            // These items and groups also depend on static feature switches on MainForm,
            // independent of the school type.
            hlpSVzdelavaciprogram.Visible = MainForm.m_povolitVzdelavaciPlan && (!zus && !ext);
                        
            if (!MainForm.m_povolitUcebneOsnovy)
                FindPolozka("ItemUcebneOsnovy").Visible = false;
            
            if (!MainForm.m_povolitTematickyCelok)
                FindPolozka("ItemTematickyCelok").Visible = false;

            // For ext the GroupZriadovatel group goes first, and otherwise last. Remove followed
            // by Insert or Add keeps exactly one copy of it in the list.
            if (ext)
            {
                m_hlpSkupiny.Remove(hlpSZriad);
                m_hlpSkupiny.Insert(0, hlpSZriad);
            }
            else 
            {
                m_hlpSkupiny.Remove(hlpSZriad);
                m_hlpSkupiny.Add(hlpSZriad);
            }
            // FixCoVidiZriadovatel may rebuild the controls itself, and the rebuild further down
            // runs anyway.
            FixCoVidiZriadovatel();

            // The button background is (245, 250, 255) when registered and (0xd0, 0xfd, 0xdf)
            // otherwise. It must be set before UrobAleboUpdateniControly creates the buttons.
            m_colorButtonBackground = registrovany ? System.Drawing.Color.FromArgb(245, 250, 255) : System.Drawing.Color.FromArgb(0xd0, 0xfd, 0xdf);

            // "registrovany ? true : v6registrovany" equals registrovany || v6registrovany, so
            // most items work with either registration. ItemOddelenie, ItemPrehladPoctuZiakov,
            // ItemKomisia and ItemMaturitnaSkupina need the main one, ItemUraz needs only the
            // type-6 one, ItemZnamky is always enabled and ItemVysvedcenia is disabled for ext.
            FindPolozka("ItemVysvedcenia").Enabled = ext ? false : registrovany;
            FindPolozka("ItemPrimackyHelper").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemPrimacky").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemZnamky").Enabled = true;
            FindPolozka("ItemDochadzka").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemUraz").Enabled = v6registrovany;
            FindPolozka("ItemVysetrenie").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemPartneri").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemUdalosti").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemKniznica").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemInventar").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemSkladUcebnic").Enabled = registrovany ? true : v6registrovany;
            // The property group is collapsed on every refresh, whatever its earlier state.
            hlpSMajetok.Expanded = false;
            FindPolozka("ItemInventarTyp").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemUcebnicaTyp").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemKniznicaTyp").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemDovodPrerusenia").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemOddelenie").Enabled = registrovany;
            FindPolozka("ItemPrimacieSkusky").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemPrimackyVysledok").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemPlatba").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemPlatbyStudentov").Enabled = registrovany ? true : v6registrovany;
            FindPolozka("ItemPrehladPoctuZiakov").Enabled = registrovany;
            FindPolozka("ItemKomisia").Enabled = registrovany;
            FindPolozka("ItemMaturitnaSkupina").Enabled = registrovany;

            // With neither registration, these lines override the calendar and attendance settings
            // made above.
            if (!registrovany && !v6registrovany)
            {
                hlpSCalendar.Expanded = false;
                hlpSDochadzka.Visible = false;
            }

            // The colour is applied to the group panels that already exist, then the controls are
            // rebuilt and both panels are shown.
            UpdateMainBarBackColor();
            UrobAleboUpdateniControly();
            ExpPanel.Visible = true;
            this.Visible = true;

        }

        public void UrobAleboUpdateniControly()
        {
            // Rebuilds without hiding ExpPanel during the work.
            UrobAleboUpdateniControly(false);
        }


        /// <summary>
        /// Discards the current group panels and builds new ones from m_hlpSkupiny, so anything set
        /// on the old controls is lost. With hideAndShow, ExpPanel is hidden during the rebuild to
        /// avoid flicker. m_hlpSkupiny must already be built.
        /// </summary>
        public void UrobAleboUpdateniControly(bool hideAndShow)
        {
            int rowCount = 0;

            if (hideAndShow) ExpPanel.Visible = false;  // abz tam neblikalo, ked sa da refresh

            // Urob pociatocne nastavenia
            ArrayList okrajoveControly = new ArrayList();
            // The panels are collected first and removed in a second loop, because removing from
            // Controls inside a loop over Controls would change the collection while it is being
            // enumerated.
            foreach (Control ctr in ExpPanel.Controls)
            {
                if (ctr is ExpandablePanel)
                    okrajoveControly.Add(ctr);
            }

            foreach (Control ctr in okrajoveControly)
            {
                ExpPanel.Controls.Remove(ctr);
            }


            ArrayList Vrstvy = new ArrayList();
            
            // Sprav visible vrstvy
            foreach (HLPSkupina hlpSkupina in m_hlpSkupiny)
            {
                // A hidden group loses its control reference, so code that checks m_control, such
                // as UpdateMainBarBackColor and MainBarSelectItemIfEnabled, skips it and its
                // items.
                if (!hlpSkupina.Visible)
                {
                    hlpSkupina.m_control = null;
                    continue;
                }

                rowCount++;
                ExpandablePanel mainPanel = new ExpandablePanel();

                // Location is only nominal, because DockStyle.Top decides the vertical position.
                mainPanel.Dock = DockStyle.Top;
                mainPanel.TitleText = hlpSkupina.Text;
                mainPanel.ExpandOnTitleClick = true;

                mainPanel.CanvasColor = System.Drawing.SystemColors.Control;
                mainPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
                mainPanel.Location = new System.Drawing.Point(0, rowCount * 10);
                mainPanel.Name = "panel" + hlpSkupina.Key;
                mainPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                mainPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
                mainPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
                mainPanel.Style.BackColor1.Color = System.Drawing.Color.White;
                mainPanel.Style.BackColor2.Color = System.Drawing.Color.White;
                mainPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                mainPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
                mainPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                mainPanel.Style.GradientAngle = 90;
                mainPanel.TabIndex = rowCount;
                mainPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Near;
                mainPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                mainPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                mainPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
                mainPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                mainPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                mainPanel.TitleStyle.GradientAngle = 90;

                hlpSkupina.m_control = mainPanel;

                // rows counts placed buttons for layout and iLT numbers them for tab order; both
                // skip hidden items.
                int rows = 0;
                int iLT = 0;
                const int tlacitkoHeight = 20;
                foreach (HLPPolozka hlpPolozka in hlpSkupina.m_polozky)
                {
                    if (!hlpPolozka.Visible)
                        continue;
                    
                    iLT++;
                    ButtonX explorerBarItem = new ButtonX();

                    explorerBarItem.Text = hlpPolozka.Text;
                    explorerBarItem.Visible = hlpPolozka.Visible;
                    explorerBarItem.Tag = hlpPolozka.Key;
                    explorerBarItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;

                    explorerBarItem.ColorTable = eButtonColor.Flat;
                    explorerBarItem.BackColor = m_colorButtonBackground;
                    
                    // Buttons are stacked by hand under the title at y = title height + 20 × rows.
                    // For example, with a 26-pixel title the third visible button sits at 26 + 40
                    // = 66.
                    explorerBarItem.Location = new System.Drawing.Point(0, mainPanel.TitlePanel.Height + tlacitkoHeight * rows);
                    explorerBarItem.Name = "button" + hlpPolozka.Key;
                    // Each button is as wide as ExpPanel at build time; later width changes do not
                    // resize it here.
                    explorerBarItem.Size = new System.Drawing.Size(ExpPanel.Width, tlacitkoHeight);
                    explorerBarItem.TabIndex = iLT;
                    explorerBarItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
                    explorerBarItem.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;

                    // Items declared with an empty image name, such as the help lists and
                    // attendance items, get no icon.
                    if (hlpPolozka.Image != null && hlpPolozka.Image != "")
                        explorerBarItem.Image = m_Form.GetImageBmp(hlpPolozka.Image);

                    explorerBarItem.Enabled = hlpPolozka.Enabled;

                    // All buttons share one handler, which reads the key back from Tag.
                    explorerBarItem.Click += new System.EventHandler(this.ExpPanelBtn_Click);

                    mainPanel.Controls.Add(explorerBarItem);

                    // Hidden items were skipped above, so this counts every button created.
                    if (explorerBarItem.Visible)
                        rows++;
                    hlpPolozka.m_control = explorerBarItem;
                }

                // The panel height fits the title plus its buttons. For example, five buttons
                // under a 26-pixel title give 26 + 100 = 126.
                mainPanel.Size = new System.Drawing.Size(ExpPanel.Width, mainPanel.TitlePanel.Height + rows * tlacitkoHeight);
                mainPanel.Visible = hlpSkupina.Visible;
                mainPanel.Width = ExpPanel.Width;
                // The expanded state comes from the model, so a group collapsed in
                // UpdatePanelSchoolTypeAndDemo starts collapsed after each rebuild.
                mainPanel.Expanded = hlpSkupina.Expanded;

                if (mainPanel.Visible)
                    Vrstvy.Add(mainPanel);
            }


            // Panels are added in reverse. With DockStyle.Top, WinForms docks the last-added
            // control first, so adding them in reverse makes the groups stack top to bottom in
            // list order.
            for (int i = 0; i < Vrstvy.Count; i++)
                ExpPanel.Controls.Add((Control)Vrstvy[Vrstvy.Count - 1 - i]);



            // ExpPanel is shown again only if this call hid it.
            if (hideAndShow) ExpPanel.Visible = true;
        }


        public void FixCoVidiZriadovatel()
        {
            // Sets up GroupZriadovatel. For a school type other than '8', the group is shown,
            // moved last and collapsed only when the "Zriaďovateľ heslo" ask value is non-empty
            // and the user has read rights of type ALL; otherwise it is hidden. For type '8' it is
            // always shown expanded with plural titles and no rebuild happens here.
            HLPSkupina hlpSZriad = FindSkupina("GroupZriadovatel");

            if (m_Form.m_DataManag.GetSchoolType() != "8")
            {
                // Heslo zriadovatela
                string hasloZriad = m_DataManag.GetAskValue("Zriaďovateľ heslo");
                if (hasloZriad != "" && m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))     // je nastavene heslo a user je dostatocne admin
                {
                    m_hlpSkupiny.Remove(hlpSZriad);
                    m_hlpSkupiny.Add(hlpSZriad);
                    hlpSZriad.Text = "Čo vidí zriaďovateľ";
                    hlpSZriad.Visible = true;
                    hlpSZriad.Expanded = false;

                    // The first item is renamed to the singular form, while type '8' uses the
                    // plural.
                    FindPolozka("ItemZriadSkola").Text = "Naša škola";

                    for (int i = 0; i < ZriadovatelData.Count; i++)
                    {
                        ZriadovatelData zriadData = ZriadovatelData.GetAt(i);
                        // The item key is "ItemZriad" plus the data key with its first letter in
                        // upper case. For example, a data key "odbor" maps to "ItemZriadOdbor", so
                        // every ZriadovatelData key needs a matching item in InitHLPSkupiny.
                        FindPolozka("ItemZriad" + zriadData.Key.Substring(0, 1).ToUpper() + zriadData.Key.Substring(1)).Visible = zriadData.GetOdosielat(m_Form);
                    }

                    // Rebuilt here so the moved and filtered group appears at once, even when the
                    // caller does not rebuild.
                    UrobAleboUpdateniControly();
                }
                else
                {
                    hlpSZriad.Visible = false;
                }
            }
            else
            {
                FindPolozka("ItemZriadSkola").Text = "Naše školy";
                hlpSZriad.Text = "Zriaďovateľ";
                hlpSZriad.Visible = true;
                hlpSZriad.Expanded = true;
            }
        }

               /// <summary>
        /// Nastavi da ak je standardny rok, tak nech je standardnta farba a ak nie je nech je farba uplne ina - je pozor na to!
        /// </summary>
        public void UpdateMainBarBackColor()
        {
            // Compares the viewed year with the one RecalcSchoolYear computes. On a mismatch, the
            // title, canvas and every built group title turn (255, 200, 200); otherwise they
            // return to the colour captured in the constructor. Groups without a control, whether
            // hidden or not yet built, are skipped.
            int standardYear = m_DataManag.RecalcSchoolYear();
            Color farba = Color.Empty;

            if (m_CurrentYear != standardYear)
                farba = Color.FromArgb(255, 200, 200);
            else
                farba = m_expPanelTitleColor1;
            
            ExpPanel.TitleStyle.BackColor1.Color = farba;
            ((DevComponents.DotNetBar.PanelEx)ExpPanel).CanvasColor = farba;

            if (m_hlpSkupiny != null)
            {
                foreach (HLPSkupina hlpSkupina in m_hlpSkupiny)
                {
                    if (hlpSkupina.m_control != null && hlpSkupina.m_control is ExpandablePanel)
                        ((ExpandablePanel)hlpSkupina.m_control).TitleStyle.BackColor1.Color = farba;
                }
            }
        }

        /// <summary>
        /// Vrati polozku podla Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public HLPPolozka FindPolozka(string key)
        {
            // Builds the model on first use. It searches the groups in list order and returns the
            // first item with an equal key, or null when none matches; items in hidden groups are
            // still found.
            InitHLPSkupiny();

            foreach (HLPSkupina hlpSkupina in m_hlpSkupiny)
            {
                foreach (HLPPolozka hlpPolozka in hlpSkupina.m_polozky)
                {
                    if (hlpPolozka.Key == key)
                        return hlpPolozka;
                }
            }
            return null;
        }

        public HLPSkupina FindSkupina(string key)
        {
            // Same lazy build and first-match lookup over groups only; it returns null for an
            // unknown key.
            InitHLPSkupiny();
            foreach (HLPSkupina hlpSkupina in m_hlpSkupiny)
            {
                if (hlpSkupina.Key == key)
                    return hlpSkupina;
            }
            return null;
        }


        public void NapravTexty()
        {
            // The preference holds parts separated by '|', and the second part becomes the
            // ItemVcelicky text, so "A|B" gives "B". Only the model changes; the button text
            // follows on the next rebuild.
            string hmm = DataFormat.pref_vcelicky_pomenovanie;
            string nazov = hmm.Split('|')[1];

            HLPPolozka hlp = FindPolozka("ItemVcelicky");
            if (hlp != null && hlp.Text != nazov)
                hlp.Text = nazov;
        }
        private void InitHLPSkupiny()
        {
            // Builds the model only once, and later calls return at once. Per-school filtering and
            // reordering happen in UpdatePanelSchoolTypeAndDemo and FixCoVidiZriadovatel, not
            // here.
            if (m_hlpSkupiny != null) return;
    
            string registerZamestnancov = "Register zamestnancov";

            // Groups are added in their default display order. GroupZriadovatel is later moved to
            // the front or the end.
            ArrayList alHlp = new ArrayList();

            HLPSkupina hlpSkupina = null;
// --------- Studenti ------------------------
            hlpSkupina = new HLPSkupina("GroupStudents", "Študenti");
    
            new HLPPolozka(hlpSkupina, "ItemZoznam", "Zoznam", "Student");
            new HLPPolozka(hlpSkupina, "ItemRegisterZiakov", "Register žiakov", "Register");
            new HLPPolozka(hlpSkupina, "ItemKarty", "Karty", "Karty");
            new HLPPolozka(hlpSkupina, "ItemVysvedcenia", "Vysvedčenia", "Vysvedcenie");
            new HLPPolozka(hlpSkupina, "ItemReportovac", "Interaktívny náhľad", "Report");
            new HLPPolozka(hlpSkupina, "ItemPrimackyHelper", "Prijímačky", "Primacky");
            new HLPPolozka(hlpSkupina, "ItemZnamky", "Známky", "Znamky");
            new HLPPolozka(hlpSkupina, "ItemDochadzka", "Dochádzka", "Dochadzka");
            new HLPPolozka(hlpSkupina, "ItemUraz", "Drobné úrazy", "Uraz");
            new HLPPolozka(hlpSkupina, "ItemVcelicky", "Včeličky", "Vcelicka");


            // Only GroupStudents and GroupSkola are marked expanded here; other groups keep the
            // HLPSkupina default until the refresh code changes them.
            hlpSkupina.Expanded = true;
            alHlp.Add(hlpSkupina);

// --------- Škola ---------------------------
            hlpSkupina = new HLPSkupina("GroupSkola", "Škola");
            
            new HLPPolozka(hlpSkupina,"ItemTriedyZoznam", "Triedy", "Trieda");
            new HLPPolozka(hlpSkupina,"ItemSkupiny", "Skupiny", "Skupina");

            new HLPPolozka(hlpSkupina,"ItemOtherUcitelia","Učitelia - zamestnanci", "Ucitel");
            new HLPPolozka(hlpSkupina,"ItemRegisterUcitelov", registerZamestnancov, "Register");

            new HLPPolozka(hlpSkupina, "ItemPredmety", "Predmety", "Predmet");
            new HLPPolozka(hlpSkupina, "ItemUcebna", "Učebne - miestnosti", "Ucebna");

            new HLPPolozka(hlpSkupina, "ItemPartneri", "Partneri", "Firma");
            new HLPPolozka(hlpSkupina, "ItemVysetrenie", "Vyšetrenia", "Vysetrenie");

            new HLPPolozka(hlpSkupina, "ItemArchiv", "Archív", "Kniznica");
            new HLPPolozka(hlpSkupina, "ItemPlatbyStudentov", "Platby a poplatky", "Platba");
            new HLPPolozka(hlpSkupina, "ItemPrehladPoctuZiakov", "Prehľad počtu žiakov", "PrehladPoctuZiakov");

            hlpSkupina.Expanded = true;
            alHlp.Add(hlpSkupina);

// --------- Vzdelavaci program ------------------------
            hlpSkupina = new HLPSkupina("GroupVzdelavaciProgram", "Vzdelávací program");

            new HLPPolozka(hlpSkupina, "ItemPlanVzdelavaci", "Programy a plány", "PlanVzdelavaci");
            new HLPPolozka(hlpSkupina, "ItemPlanVzdelavaciDetail", "Vzdelávací plán", "PrehladPoctuZiakov");
            new HLPPolozka(hlpSkupina, "ItemUcebneOsnovy", "Učebné osnovy", "Kniznica");
            new HLPPolozka(hlpSkupina, "ItemTematickyCelok", "Tematické celky", "Kniznica");

            alHlp.Add(hlpSkupina);

// --------- Maturita 2 ---------------------
            hlpSkupina = new HLPSkupina("GroupMaturita", "Maturita");

            new HLPPolozka(hlpSkupina, "ItemMaturity", "Zoznam maturantov", "Maturita");
            new HLPPolozka(hlpSkupina, "ItemKomisia", "Komisie", "Ucitel");
            new HLPPolozka(hlpSkupina, "ItemMaturitnaSkupina", "Skupiny písomnej formy", "Trieda");

            new HLPPolozka(hlpSkupina, "ItemMaturitaPriradeniePredmetov", "Priradenie predmetov", "Predmet");
            new HLPPolozka(hlpSkupina, "ItemMaturitnyRozpisGrid", "Prehľady, výsledky", "PrehladPoctuZiakov");

            alHlp.Add(hlpSkupina);

// --------- Zaverecna skuska ---------------------
            hlpSkupina = new HLPSkupina("GroupZaver", "Záverečná skúška");

            new HLPPolozka( hlpSkupina,"ItemZaverecnaSkuska", "Záverečné skúšky", "ZaverecnaSkuska");
            new HLPPolozka(hlpSkupina,"ItemKomisiaZaver", "Komisie záv. skúšok", "Ucitel");

            alHlp.Add(hlpSkupina);
// --------- Absolventska skuska ---------------------
            hlpSkupina = new HLPSkupina("GroupAbsol", "Absolventská skúška");

            new HLPPolozka(hlpSkupina,"ItemAbsolventskaSkuska", "Absolventské skúšky", "AbsolventskaSkuska");
            new HLPPolozka(hlpSkupina, "ItemKomisiaAbsol", "Komisie absol. skúšok", "Ucitel");

            alHlp.Add(hlpSkupina);
// --------- Komisionalna skuska ---------------------
            hlpSkupina = new HLPSkupina("GroupKomisionalnaSkuska", "Komisionálna skúška");

            new HLPPolozka(hlpSkupina,"ItemKomisionalnaSkuska", "Komisionálne skúšky", "KomisionalnaSkuska");
            new HLPPolozka(hlpSkupina,"ItemKomisiaKomisionalnaSkuska", "Komisie skúšok", "Ucitel");

            alHlp.Add(hlpSkupina);

// --------- Majetok ---------------------
            hlpSkupina = new HLPSkupina("GroupMajetok", "Majetok");

            new HLPPolozka(hlpSkupina, "ItemInventar", "Inventár", "Inventar");
            new HLPPolozka(hlpSkupina, "ItemKniznica", "Knižnica", "Kniznica");
            new HLPPolozka(hlpSkupina, "ItemSkladUcebnic", "Sklad učebníc", "Predmet");

            alHlp.Add(hlpSkupina);

// --------- Udalosti/kalendar ---------------------
            hlpSkupina = new HLPSkupina("GroupKalendar", "Kalendár");

            new HLPPolozka(hlpSkupina,"ItemUdalosti", "Udalosti", "Udalosti");

            alHlp.Add(hlpSkupina);

// --------- Vzdelavacie centra ---------------------
            hlpSkupina = new HLPSkupina("GroupVzdCentra", "Záujmové vzdelávanie");

            new HLPPolozka(hlpSkupina,"ItemKruzok", "Krúžky - ZVA", "Kruzok");
            new HLPPolozka(hlpSkupina,"ItemKruzokStudent", "Študenti v krúžkoch", "KruzokStudent");

            alHlp.Add(hlpSkupina);

// ------------- Prijimacky -----------------
            hlpSkupina = new HLPSkupina("GroupPrimacky", "Prijímacie skúšky");

            new HLPPolozka(hlpSkupina, "ItemPrimacky", "Prijímačky", "Primacky");
            new HLPPolozka(hlpSkupina, "ItemPrimackyZoznamy", "Zoznamy", "Student");
            new HLPPolozka(hlpSkupina,"ItemPrimacieSkusky", "Prijímacie skúšky", "Skupina");
            new HLPPolozka(hlpSkupina,"ItemPrimackyVysledok", "Výsledky prijímačiek", "Znamky");

            alHlp.Add(hlpSkupina);

// ------------- Pomocne ---------------------
            hlpSkupina = new HLPSkupina("GroupPomocne", "Pomocné zoznamy");

            // Items with an empty image name get no icon when buttons are built.
            new HLPPolozka(hlpSkupina, "ItemOkresy", "Okresy", "");
            new HLPPolozka(hlpSkupina, "ItemKraje", "Kraje", "");
            new HLPPolozka(hlpSkupina,"ItemStaty", "Štáty", "");
            new HLPPolozka(hlpSkupina,"ItemTituly", "Tituly", "");
            new HLPPolozka(hlpSkupina,"ItemPohlavie", "Pohlavie", "");
            new HLPPolozka(hlpSkupina,"ItemNarodnost", "Národnosť", "");
            new HLPPolozka(hlpSkupina,"ItemOdbor", "Odbory a zamerania", "");
            new HLPPolozka(hlpSkupina,"ItemOddelenie", "Oddelenia", "");
            new HLPPolozka(hlpSkupina,"ItemInventarTyp", "Typy inventáru", "");
            new HLPPolozka(hlpSkupina,"ItemUcebnicaTyp", "Typy učebníc", "");
            new HLPPolozka(hlpSkupina,"ItemKniznicaTyp", "Typy knižníc", "");
            new HLPPolozka(hlpSkupina,"ItemVseob", "Všeobecné", "");
            new HLPPolozka(hlpSkupina,"ItemBudova", "Budovy", "");
            new HLPPolozka(hlpSkupina,"ItemSkola", "Školy", "");
            new HLPPolozka(hlpSkupina,"ItemZamestnanecTyp", "Typy zamestnancov", "");
            new HLPPolozka(hlpSkupina,"ItemPlatba", "Platby a poplatky", "");
            new HLPPolozka(hlpSkupina,"ItemSkolenie", "Školenia, kredity", "");
            new HLPPolozka(hlpSkupina, "ItemDovodPrerusenia", "Dôvody prerušenia štúdia", "");

            alHlp.Add(hlpSkupina);

// ------------- Cinnosti ---------------------
            hlpSkupina = new HLPSkupina("GroupCinnosti", "Činnosti učiteľov");

            new HLPPolozka(hlpSkupina,"ItemCinnosti", "Zoznam činností", "Cinnost");
            new HLPPolozka(hlpSkupina, "ItemCinnostUcitel", "Činnosti učiteľa", "Cinnost_ucitel");

            alHlp.Add(hlpSkupina);

// ------------- Zriadovatel ---------------------
            hlpSkupina = new HLPSkupina("GroupZriadovatel", "Zriaďovateľ");

            new HLPPolozka(hlpSkupina, "ItemZriadSkola", "Naše školy", "Trieda");
            new HLPPolozka(hlpSkupina, "ItemZriadRocnikStatistikaProspech", "Prospech", "Cinnost");
            new HLPPolozka(hlpSkupina, "ItemZriadRocnikStatistikaKlasifikacia", "Klasifikácia", "Znamky");
            new HLPPolozka(hlpSkupina, "ItemZriadRocnikStatistikaSpravanie", "Správanie", "Student");
            new HLPPolozka(hlpSkupina, "ItemZriadRocnikStatistikaDochadzka", "Dochádzka", "Dochadzka");

            new HLPPolozka(hlpSkupina, "ItemZriadOdbor", "Študijné a učebné odbory", "Predmet");
            new HLPPolozka(hlpSkupina, "ItemZriadKruzok", "Krúžky", "Kruzok");
            new HLPPolozka(hlpSkupina, "ItemZriadUcebna", "Učebne - miestnosti", "Ucebna");
            new HLPPolozka(hlpSkupina, "ItemZriadUcitel", "Učitelia - zamestnanci", "Ucitel");
            new HLPPolozka(hlpSkupina, "ItemZriadObec", "Bydlisko žiakov", "Firma");
            new HLPPolozka(hlpSkupina,"ItemZriadUcebnyPlan","Učebné plány", "Vysvedcenie");
            new HLPPolozka(hlpSkupina, "ItemZriadStudent", "Zoznamy žiakov", "Student");
            new HLPPolozka(hlpSkupina,"ItemZriadRegister", "Register žiakov", "Register");
            new HLPPolozka(hlpSkupina,"ItemZriadRegisterUcitelov", registerZamestnancov, "Register");

            alHlp.Add(hlpSkupina);

            // ------------- Dochádzkový monitor-------------------

            hlpSkupina = new HLPSkupina("GroupDochadzka", "Dochádzka");
            new HLPPolozka(hlpSkupina, "ItemDochZiaci", "Dochádzka žiakov", "");
            new HLPPolozka(hlpSkupina, "ItemDochUcitel", "Dochádzka učiteľov", "");
            new HLPPolozka(hlpSkupina, "ItemDochNastavenia", "Nastavenie", "");
            new HLPPolozka(hlpSkupina, "ItemDochTerminaly", "Terminály", "");
            alHlp.Add(hlpSkupina);


            // m_hlpSkupiny must be assigned before NapravTexty. NapravTexty calls FindPolozka,
            // which calls InitHLPSkupiny again, and only the non-null field stops that call from
            // building the model a second time and recursing.
            m_hlpSkupiny = alHlp;
            NapravTexty();
        }

        /// <summary>
        /// Keeps ExpPanel as tall as this control.
        /// </summary>
        public void ExpPanel_Resize(object sender, EventArgs e)
        {
            ExpPanel.Height = this.Height;
        }

        /// <summary>
        /// These read-only forwards to the owning MainForm are evaluated on every access, so they
        /// always show the form's current state; nothing is cached in this control.
        /// </summary>
        private int m_currentlyShowing
        {
            get { return m_Form.m_currentlyShowing; }
        }

        private int m_currentGrid
        {
            get { return m_Form.m_currentGrid; }
        }

        private string m_CurrentViewTable
        {
            get { return m_Form.m_CurrentViewTable; }
        }

        private int m_CurrentYear
        {
            get { return m_Form.m_CurrentYear; }
        }

        private UserRights m_UserRights
        {
            get { return m_Form.m_UserRights; }
        }

        private DataManag m_DataManag
        {
            get { return m_Form.m_DataManag; }
        }

        private DataCheck m_DataCheck
        {
            get { return m_Form.m_DataCheck; }
        }

        private DataFormat m_DataFormat
        {
            get { return m_Form.m_DataFormat; }
        }

        private controlHlavneAgendoveOkno HAO
        {
            get { return m_Form.HAO; }
        }

        private controlHlavnyToolbar HT
        {
            get { return m_Form.HT; }
        }
	}
}
