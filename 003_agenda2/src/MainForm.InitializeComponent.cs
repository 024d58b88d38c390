/*
 * Builds the main window's ribbon, with its tabs, panels, fixed bars and click handlers, plus the
 * bottom status bar; NastavZalozku ties each tab to its panel and adds both to the ribbon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace agenda2
{
	public partial class MainForm
	{
		/// <summary>
		/// Vytvori dataset, tooltipy, casovac, ribbon so zalozkami a panelmi, pevne lista ribbonu
		/// (editacia, filtre, tlac, pohlad, nastavenia) a spodny stavovy riadok. Polozky menu do panelov
		/// pridava az menuControls.PripravMenu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainDataSet = new MainDataSet();
			this.printDataSet = new MainDataSet();
			this.mainTooltip = new ToolTip(this.components);
			this.mainTimer = new System.Windows.Forms.Timer(this.components);
			this.superTooltip = new SuperTooltip(this.components);
			this.dotNetBarManager = new DotNetBarManager(this.components);
			this.dnbStyleManager = new StyleManager(this.components);
			this.m_imageListRibbon32 = new ImageList(this.components);

			this.ribbonControl = new RibbonControl();
			this.ribbonPanelHlavny = new RibbonPanel();
			this.ribbonPanelSubor = new RibbonPanel();
			this.ribbonPanelZoznamy = new RibbonPanel();
			this.ribbonPanelPohlad = new RibbonPanel();
			this.ribbonPanelNastroje = new RibbonPanel();
			this.ribbonPanelNastavenie = new RibbonPanel();
			this.ribbonPanelTlacivo = new RibbonPanel();
			this.ribbonPanelPomoc = new RibbonPanel();
			this.ribbonTabHlavny = new RibbonTabItem();
			this.ribbonTabSubor = new RibbonTabItem();
			this.ribbonTabZoznamy = new RibbonTabItem();
			this.ribbonTabPohlad = new RibbonTabItem();
			this.ribbonTabNastroje = new RibbonTabItem();
			this.ribbonTabNastavenie = new RibbonTabItem();
			this.ribbonTabTlacivo = new RibbonTabItem();
			this.ribbonTabPomoc = new RibbonTabItem();

			this.rbEditControls = new RibbonBar();
			this.ribbonBarCombos = new RibbonBar();
			this.itemContainerCombos = new ItemContainer();
			this.comboUcitelZamestnany = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.comboUcitelZamestnanyItem = new ControlContainerItem();
			this.ribbonBarTlacit = new RibbonBar();
			this.rbTlacitPopup = new ButtonItem();
			this.ribbonBarZoznamFunkcie = new RibbonBar();
			this.rbHladat = new ButtonItem();

			this.ribbonBarZoznamy = new RibbonBar();

			this.ribbonBarPohladUvodny = new RibbonBar();
			this.rbUvodnyPohlad = new ButtonItem();
			this.ribbonBarPohlad = new RibbonBar();
			this.itemPohladLayoutOperacie = new ItemContainer();
			this.rbPohladSave = new ButtonItem();
			this.rbPohladSaveAs = new ButtonItem();
			this.rbPohladZmazat = new ButtonItem();
			this.rbNastavitStandardnePohlady = new ButtonItem();
			this.rbPohladTlacit = new ButtonItem();
			this.ribbonBarZoskupenie = new RibbonBar();
			this.itemContainerGroup = new ItemContainer();
			this.rbPohladZoskupit = new ButtonItem();
			this.rbPohladRozbalit = new ButtonItem();
			this.ribbonBarVyber = new RibbonBar();
			this.itemContainer5 = new ItemContainer();
			this.rbStlpce = new ButtonItem();
			this.rbVyberPoloziek = new ButtonItem();
			this.itemContainerOznacene = new ItemContainer();
			this.rbSelectAll = new ButtonItem();
			this.rbSelectXor = new ButtonItem();
			this.rbPocetOznacenych = new LabelItem();

			this.ribbonBarNastaveniaSkoly = new RibbonBar();
			this.ribbonBarMena = new RibbonBar();
			this.itemContainerMena = new ItemContainer();
			this.rbRadioMenaSKK = new ButtonItem();
			this.rbRadioMenaEUR = new ButtonItem();
			this.ribbonBarAktualnySkolskyRok = new RibbonBar();
			this.itemContainerSkolskyRok = new ItemContainer();
			this.rbAktualnySkolskyRokLabel = new LabelItem();
			this.rbAktualnySkolskyRok = new ButtonItem();

			this.MainBottomBar = new Bar();
			this.statusLabel = new LabelItem();

			this.SuspendLayout();
			this.ribbonControl.SuspendLayout();

			// 
			// mainTimer - citacka, tip dna
			// 
			this.mainTimer.Interval = 500;
			this.mainTimer.Tick += new EventHandler(this.mainTimer_Tick);
			// 
			// m_imageListRibbon32 - obrazky tlacidiel ribbonu (menuControls.m_imageToIndex32)
			// 
			this.m_imageListRibbon32.ColorDepth = ColorDepth.Depth32Bit;
			this.m_imageListRibbon32.ImageSize = new Size(32, 32);
			// 
			// dnbStyleManager
			// 
			this.dnbStyleManager.ManagerStyle = eStyle.Office2007Blue;
			this.dotNetBarManager.Style = eDotNetBarStyle.StyleManagerControlled;

			// 
			// HLAVNY: editacia, filtre, tlac, hladanie
			// 
			this.rbEditControls.Name = "rbEditControls";
			this.rbEditControls.Text = "Položka";
			this.ribbonPanelHlavny.Controls.Add(this.rbEditControls);

			this.itemContainerCombos.Name = "itemContainerCombos";
			this.itemContainerCombos.LayoutOrientation = eOrientation.Vertical;
			this.comboUcitelZamestnany.Name = "comboUcitelZamestnany";
			this.comboUcitelZamestnany.Size = new Size(120, 20);
			this.comboUcitelZamestnanyItem.Name = "comboUcitelZamestnanyItem";
			this.comboUcitelZamestnanyItem.Control = this.comboUcitelZamestnany;
			this.comboUcitelZamestnanyItem.Visible = false;
			this.itemContainerCombos.SubItems.Add(this.comboUcitelZamestnanyItem);
			this.ribbonBarCombos.Name = "ribbonBarCombos";
			this.ribbonBarCombos.Text = "Výber";
			this.ribbonBarCombos.Items.Add(this.itemContainerCombos);
			this.ribbonBarCombos.Visible = false;
			this.ribbonPanelHlavny.Controls.Add(this.ribbonBarCombos);

			this.rbTlacitPopup.Name = "rbTlacitPopup";
			this.rbTlacitPopup.Text = "Tlačiť";
			this.rbTlacitPopup.AutoExpandOnClick = true;
			this.ribbonBarTlacit.Name = "ribbonBarTlacit";
			this.ribbonBarTlacit.Text = "Tlač";
			this.ribbonBarTlacit.Items.Add(this.rbTlacitPopup);
			this.ribbonPanelHlavny.Controls.Add(this.ribbonBarTlacit);

			this.rbHladat.Name = "rbHladat";
			this.rbHladat.Text = "Hľadať";
			this.rbHladat.Click += new EventHandler(this.menuSearch_Click);
			this.ribbonBarZoznamFunkcie.Name = "ribbonBarZoznamFunkcie";
			this.ribbonBarZoznamFunkcie.Text = "Hľadanie";
			this.ribbonBarZoznamFunkcie.Items.Add(this.rbHladat);
			this.ribbonPanelHlavny.Controls.Add(this.ribbonBarZoznamFunkcie);

			// 
			// ZOZNAMY
			// 
			this.ribbonBarZoznamy.Name = "ribbonBarZoznamy";
			this.ribbonBarZoznamy.Text = "Zoznamy";
			this.ribbonPanelZoznamy.Controls.Add(this.ribbonBarZoznamy);

			// 
			// POHLAD: uvodny pohlad, rozlozenie, zoskupenie, vyber
			// 
			this.rbUvodnyPohlad.Name = "rbUvodnyPohlad";
			this.rbUvodnyPohlad.Text = "Úvodný pohľad";
			this.rbUvodnyPohlad.Click += new EventHandler(this.rbUvodnyPohlad_Click);
			this.ribbonBarPohladUvodny.Name = "ribbonBarPohladUvodny";
			this.ribbonBarPohladUvodny.Text = "Úvod";
			this.ribbonBarPohladUvodny.Items.Add(this.rbUvodnyPohlad);
			this.ribbonPanelPohlad.Controls.Add(this.ribbonBarPohladUvodny);

			this.rbPohladSave.Name = "rbPohladSave";
			this.rbPohladSave.Text = "Uložiť pohľad";
			this.rbPohladSave.Click += new EventHandler(this.menuPohladUlozit_Click);
			this.rbPohladSaveAs.Name = "rbPohladSaveAs";
			this.rbPohladSaveAs.Text = "Uložiť pohľad ako...";
			this.rbPohladSaveAs.Click += new EventHandler(this.menuPohladUlozitAko_Click);
			this.rbPohladZmazat.Name = "rbPohladZmazat";
			this.rbPohladZmazat.Text = "Zmazať pohľad";
			this.rbPohladZmazat.Click += new EventHandler(this.menuPohladZmazat_Click);
			this.rbNastavitStandardnePohlady.Name = "rbNastavitStandardnePohlady";
			this.rbNastavitStandardnePohlady.Text = "Štandardné pohľady";
			this.rbNastavitStandardnePohlady.Click += new EventHandler(this.menuSetDefaultViews_Click);
			this.rbPohladTlacit.Name = "rbPohladTlacit";
			this.rbPohladTlacit.Text = "Tlačiť pohľad";
			this.rbPohladTlacit.Click += new EventHandler(this.menuPrintGrid_Click);
			this.itemPohladLayoutOperacie.Name = "itemPohladLayoutOperacie";
			this.itemPohladLayoutOperacie.LayoutOrientation = eOrientation.Vertical;
			this.itemPohladLayoutOperacie.SubItems.Add(this.rbPohladSave);
			this.itemPohladLayoutOperacie.SubItems.Add(this.rbPohladSaveAs);
			this.itemPohladLayoutOperacie.SubItems.Add(this.rbPohladZmazat);
			this.itemPohladLayoutOperacie.SubItems.Add(this.rbNastavitStandardnePohlady);
			this.itemPohladLayoutOperacie.SubItems.Add(this.rbPohladTlacit);
			this.ribbonBarPohlad.Name = "ribbonBarPohlad";
			this.ribbonBarPohlad.Text = "Pohľad";
			this.ribbonBarPohlad.Items.Add(this.itemPohladLayoutOperacie);
			this.ribbonPanelPohlad.Controls.Add(this.ribbonBarPohlad);

			this.rbPohladZoskupit.Name = "rbPohladZoskupit";
			this.rbPohladZoskupit.Text = "Zbaliť skupiny";
			this.rbPohladZoskupit.Click += new EventHandler(this.mnuGroupAll_Click);
			this.rbPohladRozbalit.Name = "rbPohladRozbalit";
			this.rbPohladRozbalit.Text = "Rozbaliť skupiny";
			this.rbPohladRozbalit.Click += new EventHandler(this.mnuUngroupAll_Click);
			this.itemContainerGroup.Name = "itemContainerGroup";
			this.itemContainerGroup.LayoutOrientation = eOrientation.Vertical;
			this.itemContainerGroup.SubItems.Add(this.rbPohladZoskupit);
			this.itemContainerGroup.SubItems.Add(this.rbPohladRozbalit);
			this.ribbonBarZoskupenie.Name = "ribbonBarZoskupenie";
			this.ribbonBarZoskupenie.Text = "Skupiny";
			this.ribbonBarZoskupenie.Items.Add(this.itemContainerGroup);
			this.ribbonPanelPohlad.Controls.Add(this.ribbonBarZoskupenie);

			this.rbStlpce.Name = "rbStlpce";
			this.rbStlpce.Text = "Stĺpce...";
			this.rbStlpce.Click += new EventHandler(this.mnuStlpce_Click);
			this.rbVyberPoloziek.Name = "rbVyberPoloziek";
			this.rbVyberPoloziek.Text = "Výber položiek";
			this.rbVyberPoloziek.Click += new EventHandler(this.mnuVyberPoloziek_Click);
			this.itemContainer5.Name = "itemContainer5";
			this.itemContainer5.LayoutOrientation = eOrientation.Vertical;
			this.itemContainer5.SubItems.Add(this.rbStlpce);
			this.itemContainer5.SubItems.Add(this.rbVyberPoloziek);
			this.rbSelectAll.Name = "rbSelectAll";
			this.rbSelectAll.Text = "Označiť všetko";
			this.rbSelectAll.Click += new EventHandler(this.menuOznacVsetko_Click);
			this.rbSelectXor.Name = "rbSelectXor";
			this.rbSelectXor.Text = "Označiť inverzne";
			this.rbSelectXor.Click += new EventHandler(this.menuOznacInverzne_Click);
			this.rbPocetOznacenych.Name = "rbPocetOznacenych";
			this.rbPocetOznacenych.Text = "";
			this.itemContainerOznacene.Name = "itemContainerOznacene";
			this.itemContainerOznacene.LayoutOrientation = eOrientation.Vertical;
			this.itemContainerOznacene.SubItems.Add(this.rbSelectAll);
			this.itemContainerOznacene.SubItems.Add(this.rbSelectXor);
			this.itemContainerOznacene.SubItems.Add(this.rbPocetOznacenych);
			this.ribbonBarVyber.Name = "ribbonBarVyber";
			this.ribbonBarVyber.Text = "Výber";
			this.ribbonBarVyber.Items.Add(this.itemContainer5);
			this.ribbonBarVyber.Items.Add(this.itemContainerOznacene);
			this.ribbonPanelPohlad.Controls.Add(this.ribbonBarVyber);

			// 
			// NASTAVENIE: skola, mena, skolsky rok
			// 
			this.ribbonBarNastaveniaSkoly.Name = "ribbonBarNastaveniaSkoly";
			this.ribbonBarNastaveniaSkoly.Text = "Škola";
			this.ribbonPanelNastavenie.Controls.Add(this.ribbonBarNastaveniaSkoly);

			this.rbRadioMenaSKK.Name = "rbRadioMenaSKK";
			this.rbRadioMenaSKK.Text = "Sk";
			this.rbRadioMenaSKK.Click += new EventHandler(this.menuMena_Click);
			this.rbRadioMenaEUR.Name = "rbRadioMenaEUR";
			this.rbRadioMenaEUR.Text = "EUR";
			this.rbRadioMenaEUR.Click += new EventHandler(this.menuMena_Click);
			this.itemContainerMena.Name = "itemContainerMena";
			this.itemContainerMena.LayoutOrientation = eOrientation.Vertical;
			this.itemContainerMena.SubItems.Add(this.rbRadioMenaSKK);
			this.itemContainerMena.SubItems.Add(this.rbRadioMenaEUR);
			this.ribbonBarMena.Name = "ribbonBarMena";
			this.ribbonBarMena.Text = "Mena";
			this.ribbonBarMena.Items.Add(this.itemContainerMena);
			this.ribbonPanelNastavenie.Controls.Add(this.ribbonBarMena);

			this.rbAktualnySkolskyRokLabel.Name = "rbAktualnySkolskyRokLabel";
			this.rbAktualnySkolskyRokLabel.Text = "Aktuálny školský rok:";
			this.rbAktualnySkolskyRok.Name = "rbAktualnySkolskyRok";
			this.rbAktualnySkolskyRok.Text = "Zmeniť školský rok...";
			this.rbAktualnySkolskyRok.Click += new EventHandler(this.menuAktSkolskyRok_Click);
			this.itemContainerSkolskyRok.Name = "itemContainerSkolskyRok";
			this.itemContainerSkolskyRok.LayoutOrientation = eOrientation.Vertical;
			this.itemContainerSkolskyRok.SubItems.Add(this.rbAktualnySkolskyRokLabel);
			this.itemContainerSkolskyRok.SubItems.Add(this.rbAktualnySkolskyRok);
			this.ribbonBarAktualnySkolskyRok.Name = "ribbonBarAktualnySkolskyRok";
			this.ribbonBarAktualnySkolskyRok.Text = "Školský rok";
			this.ribbonBarAktualnySkolskyRok.Items.Add(this.itemContainerSkolskyRok);
			this.ribbonPanelNastavenie.Controls.Add(this.ribbonBarAktualnySkolskyRok);

			// 
			// zalozky a ich panely (Tlacivo sa ukaze iba pri tlacive, pohlad 22)
			// 
			NastavZalozku(this.ribbonTabHlavny, this.ribbonPanelHlavny, "ribbonTabHlavny", "Hlavné");
			NastavZalozku(this.ribbonTabSubor, this.ribbonPanelSubor, "ribbonTabSubor", "Súbor");
			NastavZalozku(this.ribbonTabZoznamy, this.ribbonPanelZoznamy, "ribbonTabZoznamy", "Zoznamy");
			NastavZalozku(this.ribbonTabPohlad, this.ribbonPanelPohlad, "ribbonTabPohlad", "Pohľad");
			NastavZalozku(this.ribbonTabNastroje, this.ribbonPanelNastroje, "ribbonTabNastroje", "Nástroje");
			NastavZalozku(this.ribbonTabNastavenie, this.ribbonPanelNastavenie, "ribbonTabNastavenie", "Nastavenie");
			NastavZalozku(this.ribbonTabTlacivo, this.ribbonPanelTlacivo, "ribbonTabTlacivo", "Tlačivo");
			NastavZalozku(this.ribbonTabPomoc, this.ribbonPanelPomoc, "ribbonTabPomoc", "Pomoc");
			this.ribbonTabTlacivo.Visible = false;
			// pri otvoreni nastaveni sa oznaci aktualna mena
			this.ribbonTabNastavenie.Click += new EventHandler(this.menuNastavenie_Popup);
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.Dock = DockStyle.None;
			this.ribbonControl.Location = new Point(0, 0);
			this.ribbonControl.Size = new Size(mainWindowWidth, 140);
			this.ribbonControl.SelectedRibbonTabItem = this.ribbonTabHlavny;
			this.ribbonControl.SelectedRibbonTabChanged += new EventHandler(this.ribbonControl_SelectedRibbonTabChanged);
			// 
			// MainBottomBar - stavovy riadok (klik obnovi styl)
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Text = "";
			this.MainBottomBar.Name = "MainBottomBar";
			this.MainBottomBar.Dock = DockStyle.Bottom;
			this.MainBottomBar.Items.Add(this.statusLabel);
			this.MainBottomBar.ItemClick += new EventHandler(this.MainBottomBar_ItemClick);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(mainWindowWidth, mainWindowHeight);
			this.Controls.Add(this.ribbonControl);
			this.Controls.Add(this.MainBottomBar);
			this.Name = "MainForm";
			this.Text = "evbeRa Agenda";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.MainForm_Load);
			this.Resize += new EventHandler(this.MainForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.ribbonControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void NastavZalozku(RibbonTabItem zalozka, RibbonPanel panel, string meno, string text)
		{
			// The panel name comes from the tab name, e.g. "ribbonTabPohlad" gives
			// "ribbonPanelPohlad".
			panel.Name = meno.Replace("ribbonTab", "ribbonPanel");
			panel.Dock = DockStyle.Fill;
			zalozka.Name = meno;
			zalozka.Text = text;
			zalozka.Panel = panel;
			this.ribbonControl.Controls.Add(panel);
			this.ribbonControl.Items.Add(zalozka);
		}

		private void rbUvodnyPohlad_Click(object sender, EventArgs e)
		{
			ShowStartPage();
		}
	}
}
