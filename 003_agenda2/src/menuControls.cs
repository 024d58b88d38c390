/*
 * Builds the main form's DotNetBar ribbon and keeps its layout tidy afterwards. The constructor
 * fills a name-to-index image table. PripravMenu should run once the form's ribbon controls exist.
 * It first records the order of the RibbonBars on each tab panel. It then creates every
 * AgendaMenuItem with layout suspended, styles all bars, hooks the comboUcitelZamestnany date
 * combo and sets which buttons start enabled. FindPolozka looks items up by key in m_controls,
 * falling back to a "Cmd" prefix; the combo accessors and SetToolTip(key) go through it.
 * RibbonUprac sizes the filter combos, hides empty bars and restores each tab's recorded bar
 * order, while Click forwards item clicks to the delegate on the item's AgendaMenuItem Tag.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevComponents.DotNetBar;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;

namespace agenda2
{
    /// <summary>
    /// Holds the ribbon state for one MainForm that PripravMenu and RibbonUprac share: the item
    /// table, the image index table, the recorded bar order for each panel and several public
    /// flags. RibbonUprac reads the bar order, so it depends on PripravMenu having run first.
    /// </summary>
    public class menuControls
    {

        /// <summary>
        /// The owning form, through which every panel, bar, combo and handler below is reached.
        /// PripravMenu and RibbonUprac dereference it at once, so the form's ribbon controls must
        /// already exist when they are called.
        /// </summary>
        private MainForm m_Form;
        /// <summary>
        /// Item table read by FindPolozka, keyed by item key string. A key with no entry, and no
        /// "Cmd"-prefixed entry either, makes FindPolozka return null, and callers such as
        /// SetToolTip(key) then fail on the null.
        /// </summary>
        public Hashtable m_controls;
        public Hashtable m_imageToIndex16;
        /// <summary>
        /// Maps each image name to its position in the constructor's list, counting from 0. For
        /// example, "VzdelavaciePoukazy" maps to 0, "KulturnePoukazy" to 1 and "ZoznamSkoly" to 2.
        /// </summary>
        public Hashtable m_imageToIndex32;

        /// <summary>
        /// Static, so one value is shared by every instance and the last PripravMenu call sets it.
        /// It holds the Key of the MenuBack copy placed on ribbonPanelTlacivo and stays null until
        /// that point of PripravMenu has run.
        /// </summary>
        public static string MenuBackTlacivoKey;

        /// <summary>
        /// For each tab panel, a Hashtable from each RibbonBar on it to an order number. It is
        /// rebuilt at the start of PripravMenu, before any item is created, and RibbonUprac reads
        /// it to put the bars back into that order from left to right.
        /// </summary>
        public Hashtable m_ribbonPanel2ribbonBarOrders;
        /// <summary>
        /// True only from just before the items are built in PripravMenu until just before layout
        /// resumes at its end. It is public, so other code can read it during that window.
        /// </summary>
        public bool m_initializing;
        /// <summary>
        /// Set only after comboUcitelZamestnany has its three handlers and its first Value. Any
        /// handler run by that first assignment still sees false.
        /// </summary>
        public bool comboUcitelInitialized;
        /// <summary>
        /// When other code sets this, RibbonUprac resets and recalculates ribbonBarCombos even if
        /// the bar's visibility did not change. RibbonUprac clears the flag once it has done so.
        /// </summary>
        public bool m_comboNeedsRecalcLayout;

        /// <summary>
        /// Only stores the form and creates the tables; no ribbon control is touched here. The
        /// ribbon work happens in PripravMenu, which needs the form's controls to exist.
        /// </summary>
        public menuControls(MainForm aForm)
        {
            m_Form = aForm;
            m_controls = new Hashtable();
            m_imageToIndex16 = new Hashtable();
            m_imageToIndex32 = new Hashtable();

            // Each name receives the next index in list order, so inserting or removing a name
            // shifts the index of every name after it. Names must stay unique, because
            // Hashtable.Add throws ArgumentException on a repeated key, which would end the
            // constructor.
            foreach (String image in new String[] { 
                "VzdelavaciePoukazy", 
                "KulturnePoukazy", 
                "ZoznamSkoly",
                "ZoznamTriedy",
                "ZoznamStudenti",
                "ZoznamUcitelia",
                "ZoznamUcebne",
                "ItemNew",
                "ItemEdit",
                "ItemDelete",
                "PoslatMail",
                "PoslatSRS",
                "OdoslatStatistiky",
                "Publikovat",
                "MenuBack",
                "UmiestnenieDatabazy",
                "Preferencie",
                "VseobecneUdaje",
                "TypSkoly",
                "Obrazky",
                "OtazkyNavrhy",
                "FAQ",
                "AgendaWeb",
                "ZaverecnaSprava",
                "HromadneOperacie",
                "KniznicaPoziciavanie",
                "Zvonenie",
                "Databaza",
                "Administracia",
                "AktualizujVsetkySkoly",
                "RegisterZiakov",
                "RegisterUcitelov",
                "VytazenieUcitelov",
                "TlacitPrijmovyDoklad",
                "UzatvorenieZnamok",
                "KopirovanieZnamok",
                "Export",
                "Import",
                "Zaloha",
                "Koniec",
                "Prechod",
                "PrepocitajVysvedcenia",
                "Maturita",
                "ZnamkyMoznoMenit",
                "OsnovaHodin",
                "Poslat",
                "Registracia",
                "VersionCheck",
                "Info",
                "Navod",
                "Tlac",
                "RychlaTlac",
                "PrijimackyVyhodnot",
                "ZnamkyKomisionalnaSkuska",
                "KruzokStudentMesiac",
                "TlacivoNastavenieFarby",
                "TlacivoPolickoPovodne",
                "TlacivoPovelDiscard",
                "TlacivoPovelPrint",
                "TlacivoPovelOptions",
                "TlacivoPovelSave",
                "TlacivoPovelPrintSingle",
                "TlacivoPolickoVsetky",
                "TlacivoNastavenieSkrtat",
                "PohladZoomIn",
                "PohladZoomOut",
                "PohladZoomReset",
                "ImportZriadovatelDataNastroje",
                "Selektor",
                "OrderOnline",
                "PlanPrace",
                "KopirovaniePlatieb",
                "ZnamkySkuskaJednotlivyPredmet",
                "Karty",
                "Selektovanie",
                "AutomatickyStlpec",
                "OdoslatRIS",
                "BackRok"
            })
            {
                // Count is read before Add, so the first name gets 0, the second gets 1, and so
                // on, with no gaps.
                m_imageToIndex32.Add(image, m_imageToIndex32.Count);
            }
        }

        /// <summary>
        /// Builds the whole ribbon in one pass. It records the bar order, suspends layout, creates
        /// all items group by group, styles every bar, moves and hooks the date combo, sets the
        /// starting enabled flags, then resumes layout and selects a tab. Call it once: it
        /// subscribes the date combo's events with +=, so a second call would subscribe them again.
        /// Items that are reused elsewhere are declared at method scope, and each one is created
        /// before the line that copies it.
        /// </summary>
        public void PripravMenu()
        {
            // Recreated on every call, so it records only the bars on the panels at this moment,
            // before any item below exists.
            m_ribbonPanel2ribbonBarOrders = new Hashtable();
            // Only RibbonTabItem entries own a panel of bars; other entries in ribbonControl.Items
            // are skipped both here and in RibbonUprac.
            foreach(BaseItem baseItem in m_Form.ribbonControl.Items)
            {
                if (baseItem is RibbonTabItem)
                {
                    RibbonTabItem tab = (RibbonTabItem)baseItem;
                    Hashtable orders = new Hashtable();
                    // pos counts every control on the panel, not only RibbonBars, so each number
                    // reflects the bar's real index in the Controls collection.
                    int pos = 0;
                    foreach (Control control in tab.Panel.Controls)
                    {
                        if (control is RibbonBar)
                        {
                            RibbonBar ribbonBar = (RibbonBar)control;
                            // The order number is Count minus index, so controls later in the
                            // collection get smaller numbers. On a panel with three controls, the
                            // one at index 0 gets 3 and the one at index 2 gets 1. RibbonUprac
                            // moves bars so that smaller numbers sit further left, so bars later
                            // in Controls end up leftmost.
                            orders.Add(ribbonBar, tab.Panel.Controls.Count - pos);
                        }
                        pos++;

                    }
                    // Keyed by the panel object itself, which is exactly what RibbonUprac looks up
                    // for each tab later.
                    m_ribbonPanel2ribbonBarOrders.Add(tab.Panel, orders);

                }
            }

            // Raised before any item is created and lowered only after all items, the styling pass
            // and the date combo setup are done.
            m_initializing = true;


            // Layout stays suspended across every item creation below and resumes once at the end,
            // so the ribbon is laid out once rather than after each of the many additions.
            m_Form.ribbonControl.SuspendLayout();


            /********************************************
               Editovacie ovalgo napravo
           *********************************************/
            AgendaMenuItem BackRok = new AgendaMenuItem(m_Form, m_Form.rbEditControls, "BackRok", "Rok", m_Form.btnBackRok_Click);
            // The value returned by SetToolTip has its Visible set, so BackRok starts hidden on
            // rbEditControls.
            BackRok.SetToolTip("Vrátiť sa späť do aktuálneho školského roku").Visible = false;

            // ItemNew, ItemEdit and ItemDelete share the rbEditControls bar and bind Ctrl+N,
            // Ctrl+E and Ctrl+D through eShortcut. The '&' in each caption marks the letter shown
            // as the accelerator, which the styling pass later displays permanently on each bar.
            AgendaMenuItem ItemNew = new AgendaMenuItem(m_Form, m_Form.rbEditControls, "ItemNew", "&Nový", m_Form.btnNew_Click, eShortcut.CtrlN);
            ItemNew.SetToolTip("Nová položka");

            AgendaMenuItem ItemEdit = new AgendaMenuItem(m_Form, m_Form.rbEditControls, "ItemEdit", "&Edituj", m_Form.btnEdit_Click, eShortcut.CtrlE);
            ItemEdit.SetToolTip("Zmeniť vybranú položku");

            AgendaMenuItem ItemDelete = new AgendaMenuItem(m_Form, m_Form.rbEditControls, "ItemDelete", "&Zmaž", m_Form.btnDelete_Click, eShortcut.CtrlD);
            ItemDelete.SetToolTip("Zmazať vybranú položku");


            /**************************************************
           *      
           *      COMBO BOXY DOLE
           *      
           **************************************************/

            {
                // The filter combos use a different constructor form: no caption, a
                // SelectedIndexChanged handler taken from m_Form.HT, and a number. All nine start
                // hidden. RibbonUprac counts the visible entries to size itemContainerCombos and
                // hides ribbonBarCombos when none is visible. The key strings must match the combo
                // accessor properties further down, which look them up by the same text.
                AgendaMenuItem comboKruzkyFilter = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboKruzkyFilter", m_Form.HT.comboKruzkyFilter_SelectedIndexChanged, 100);
                comboKruzkyFilter.SetToolTip("Výber krúžku").Visible = false;

                AgendaMenuItem comboPohlady = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboPohlady", m_Form.HT.comboPohlady_SelectedIndexChanged, 120);
                comboPohlady.SetToolTip("Výber pohľadu").Visible = false;

                AgendaMenuItem comboObdobie = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboObdobie", m_Form.HT.comboObdobie_SelectedIndexChanged, 130);
                comboObdobie.SetToolTip("Výber časového obdobia").Visible = false;

                AgendaMenuItem comboPredmety = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboPredmety", m_Form.HT.comboPredmety_SelectedIndexChanged, 120);
                comboPredmety.SetToolTip("Výber predmetu").Visible = false;

                AgendaMenuItem comboTypZiaka = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboTypZiaka", m_Form.HT.comboTypZiaka_SelectedIndexChanged, 100);
                comboTypZiaka.SetToolTip("Výber typu žiaka").Visible = false;

                AgendaMenuItem comboKniznicaTyp = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboKniznicaTyp", m_Form.HT.comboKniznicaTyp_SelectedIndexChanged, 100);
                comboKniznicaTyp.SetToolTip("Výber knižnice").Visible = false;

                AgendaMenuItem comboSkladUcebnic = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboSkladUcebnic", m_Form.HT.comboSkladUcebnic_SelectedIndexChanged, 185);
                comboSkladUcebnic.SetToolTip("Výber tabuľky").Visible = false;

                AgendaMenuItem comboPolrokFilter = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboPolrokFilter", m_Form.HT.comboPolrokFilter_SelectedIndexChanged, 100);
                comboPolrokFilter.SetToolTip("Výber polroku").Visible = false;

                AgendaMenuItem comboTriedyFilter = new AgendaMenuItem(m_Form, m_Form.itemContainerCombos, "comboTriedyFilter", m_Form.HT.comboTriedyFilter_SelectedIndexChanged, 100);
                comboTriedyFilter.SetToolTip("Výber triedy").Visible = false;

            }



            /********************************************
                HLAVNE MENU
            *********************************************/
            AgendaMenuItem Kontakt = new AgendaMenuItem(m_Form, m_Form.ribbonPanelHlavny, "Kontakt", "Kontakt", null);

            // Items parented to Kontakt are placed in the group created on the line above, which
            // is given a null handler and so only acts as a container.
            AgendaMenuItem PoslatMail = new AgendaMenuItem(m_Form, Kontakt, "PoslatMail", "E-mail kontakt", m_Form.HT.btnPoslatMail_Click);
            PoslatMail.SetToolTip("E-mailový kontakt s rodičmi");

            // This handler is a method of m_Form.HT. PoslatSRSky in the Operacie group binds a
            // method of the same name on m_Form itself.
            AgendaMenuItem PoslatSRS = new AgendaMenuItem(m_Form, Kontakt, "PoslatSRS", "SRS", m_Form.HT.menuPoslatSMSky_Click);
            PoslatSRS.SetToolTip("Správa Rodičom Školy");

            AgendaMenuItem OdoslatStatistiky = new AgendaMenuItem(m_Form, Kontakt, "OdoslatStatistiky", "Odoslať štatistiky", m_Form.mnuPoslatStatistiky_Click);
            OdoslatStatistiky.SetToolTip("Odoslať štatistické údaje na centrálne spracovanie. Pred samotným odoslaním ešte uvidíte presný rozsah odosielaných údajov.");

            AgendaMenuItem Publikovat = new AgendaMenuItem(m_Form, Kontakt, "Publikovat", "WWW", m_Form.menuWWW_Click);
            Publikovat.SetToolTip("Publikovať www stránku");

            // Kept in a variable because a copy is placed later in the Operacie group and hidden
            // there. Its key differs from "ImportZriadovatelData" under Import, although both call
            // menuImportZriadovatelData_Click.
            AgendaMenuItem ImportZriadovatelData1 = new AgendaMenuItem(m_Form, Kontakt, "ImportZriadovatelDataNastroje", "Súbor zo školy...", m_Form.menuImportZriadovatelData_Click);
            ImportZriadovatelData1.SetToolTip("Načítať súbor s údajmi školy");

            // This Pomoc group, with key "ribbonBarPomoc", stays in scope until near the end,
            // where a copy of it is placed on ribbonPanelPomoc. The later "Pomoc" key belongs to
            // mnuPomocOvalgo, so the two keys do not clash.
            AgendaMenuItem Pomoc = new AgendaMenuItem(m_Form, m_Form.ribbonPanelHlavny, "ribbonBarPomoc", "Pomoc", null);

            AgendaMenuItem OtazkyNavrhy = new AgendaMenuItem(m_Form, Pomoc, "OtazkyNavrhy", "Otázky? Návrhy?", m_Form.menuItemOtazkyNavrhy_Click);




            /********************************************
                PODMENU TLACIVO
            *********************************************/
            AgendaMenuItem TlacitPopup = new AgendaMenuItem(m_Form, m_Form.rbTlacitPopup, "Tlac", "Výber tlačovej zostavy...", m_Form.btnPrint_Click, eShortcut.CtrlP);
            // TlacitPopup and RychlaTlac are declared at method scope because the Subor section
            // below places them again on ribbonBarSuborTlacit under shorter captions, bound to
            // Ctrl+P and Ctrl+T.
            AgendaMenuItem RychlaTlac = new AgendaMenuItem(m_Form, m_Form.rbTlacitPopup, "RychlaTlac", "Rýchla tlač...", m_Form.menuPrintGrid_Click, eShortcut.CtrlT);

            /********************************************
                SUBOR
            *********************************************/
            AgendaMenuItem Subor = new AgendaMenuItem(m_Form, m_Form.ribbonPanelSubor, "ribbonBarBack", "Naspäť", null);
            // Subor and MenuBack stay in scope for the rest of the method. Subor is placed again
            // as the Naspäť group on each later panel, and MenuBack is copied onto
            // ribbonPanelTlacivo. MenuBack is bound to m_Form.menuHlavny rather than to a _Click
            // handler.
            AgendaMenuItem MenuBack = new AgendaMenuItem(m_Form, Subor, "MenuBack", "Naspäť", m_Form.menuHlavny);
            {

                // The nested braces from here on only limit variable scope. Where an item appears
                // is decided solely by the parent argument, so this group still sits directly on
                // ribbonPanelSubor.
                AgendaMenuItem ribbonBarSubor = new AgendaMenuItem(m_Form, m_Form.ribbonPanelSubor, "ribbonBarSubor", "WWW", null);
                // Kopia places the already created Publikovat item under ribbonBarSubor with a
                // different caption. Its return value is discarded here.
                Publikovat.Kopia(ribbonBarSubor, "Publikovať...");
                {
                    AgendaMenuItem ribbonBarSuborTlacit = new AgendaMenuItem(m_Form, m_Form.ribbonPanelSubor, "ribbonBarSuborTlacit", "Tlačiť", null);
                    // This three-argument form takes an existing item, a new parent and a caption.
                    // It is used wherever one command appears in two places, and the source item
                    // must already exist.
                    new AgendaMenuItem(TlacitPopup, ribbonBarSuborTlacit, "Tlačiť");
                    new AgendaMenuItem(RychlaTlac, ribbonBarSuborTlacit, "Rýchla tlač");
                    {

                        // The variable named Export holds the outer group, whose key is
                        // "ExportImport". The key "Export" belongs to its first child, exp.
                        AgendaMenuItem Export = new AgendaMenuItem(m_Form, m_Form.ribbonPanelSubor, "ExportImport", "Export / Import", null);

                        AgendaMenuItem exp = new AgendaMenuItem(m_Form, Export, "Export", "Export", null);

                        // exp, imp and kar are the three sub-groups of the Export / Import group,
                        // and every item below is parented to one of them.
                        AgendaMenuItem VykazUIPS = new AgendaMenuItem(m_Form, exp, "VykazUIPS", "&Výkaz ÚIPŠ...", m_Form.menuVykazUIPS_Click, eShortcut.CtrlShiftV);
                        AgendaMenuItem ExportCSV = new AgendaMenuItem(m_Form, exp, "ExportCSV", @"&Excel, a pod. (CSV)...", m_Form.menuExportCSV_Click, eShortcut.CtrlShiftF9);
                        AgendaMenuItem ExportZriadovatelData = new AgendaMenuItem(m_Form, exp, "ExportZriadovatelData", "Registre pre zriaďovateľa...", m_Form.menuExportZriadovatelData_Click);
                        AgendaMenuItem ExportCestovne = new AgendaMenuItem(m_Form, exp, "ExportCestovne", "Cestovné žiakov...", m_Form.menuVykazCestovne_Click);
                        AgendaMenuItem ExportRozvrhy = new AgendaMenuItem(m_Form, exp, "ExportRozvrhy", "evbeRaRozvrhy...", m_Form.menuRozvrhyExport_Click);
                        AgendaMenuItem HTML = new AgendaMenuItem(m_Form, exp, "HTML", "&WWW stránky (HTML)...", m_Form.menuHMTL_Parse_Click);
                        // ExportISICITICfotky here and ExportISICITICfotky1 under kar share a
                        // handler but need distinct keys, which is why the second key ends in 1.
                        AgendaMenuItem ExportISICITICfotky = new AgendaMenuItem(m_Form, exp, "ExportISICITICfotky", "Fotografie pre ISIC a ITIC karty...", m_Form.menuExportISICITICfotky_Click);
                        AgendaMenuItem ExportDochadzkaCymeZa = new AgendaMenuItem(m_Form, exp, "ExportDochadzkaCymeZa", @"Osoby pre EduConnect...", m_Form.menuExportDochadzkaCymeZa_Click, eShortcut.CtrlShiftY);
                        AgendaMenuItem ExportLorbeniaOsoby = new AgendaMenuItem(m_Form, exp, "ExportLorbeniaOsoby", "Export RIS osoby...", m_Form.menuExportLorbeniaOsoby_Click);
                        AgendaMenuItem ExportLorbeniaFinancovanie = new AgendaMenuItem(m_Form, exp, "ExportLorbeniaFinancovanie", "Export RIS financovanie...", m_Form.menuExportLorbeniaFinancovanie_Click);

                        AgendaMenuItem imp = new AgendaMenuItem(m_Form, Export, "Import", "Import", null);

                        AgendaMenuItem ImportClipboard = new AgendaMenuItem(m_Form, imp, "ImportClipboard", @"&Import MS Excel, Word a ďalšie...", m_Form.mnuImportClipboard_Click, eShortcut.CtrlI);
                        AgendaMenuItem ImportRozvrhy = new AgendaMenuItem(m_Form, imp, "ImportRozvrhy", "Import z programu evbeRaRozvrhy...", m_Form.menuRozvrhyImport_Click);
                        AgendaMenuItem ImportESkola = new AgendaMenuItem(m_Form, imp, "ImportESkola", "Import z programu eŠkola...", m_Form.menuImportESkola_Click);
                        AgendaMenuItem ImportProforient = new AgendaMenuItem(m_Form, imp, "ImportProforient", "Import z programu Prijímacie Skúšky...", m_Form.menuImportProforient_Click);
                        AgendaMenuItem ImportBA = new AgendaMenuItem(m_Form, imp, "ImportBA", "Import z programu Škola &BA...", m_Form.menuImportBA_Click);
                        AgendaMenuItem ImportDoklady = new AgendaMenuItem(m_Form, imp, "ImportDoklady", "Import z programu &Doklady...", m_Form.menuImportDoklady_Click);
                        AgendaMenuItem ImportTELVOTOR = new AgendaMenuItem(m_Form, imp, "ImportTELVOTOR", "Import z programu &Vzdelávací poukaz ŠVS BB...", m_Form.menuImportTELVOTOR_Click);
                        AgendaMenuItem ImportMaturita = new AgendaMenuItem(m_Form, imp, "ImportMaturita", "Import &maturity...", m_Form.menuImportMaturita_Click);
                        AgendaMenuItem ImportFotky = new AgendaMenuItem(m_Form, imp, "ImportFotky", "Import fotografií žiakov...", m_Form.menuImportFotky_Click);
                        AgendaMenuItem ImportZnamkyExcel = new AgendaMenuItem(m_Form, imp, "ImportZnamkyExcel", @"Import Známok z Excelu/Clipboardu...", m_Form.menuImportZnamkyExcel_Click);
                        // Uses the same handler as ImportZriadovatelDataNastroje in Kontakt, but
                        // is registered under a different key.
                        AgendaMenuItem ImportZriadovatelData = new AgendaMenuItem(m_Form, imp, "ImportZriadovatelData", @"Import dát zo školskej evbeRaAgendy...", m_Form.menuImportZriadovatelData_Click);

                        AgendaMenuItem kar = new AgendaMenuItem(m_Form, Export, "Karty", "Karty", null);

                        AgendaMenuItem ExportISIC = new AgendaMenuItem(m_Form, kar, "ExportISIC", "Práca s I&SIC kartami...", m_Form.menuExportISIC_Click);
                        AgendaMenuItem ExportITIC = new AgendaMenuItem(m_Form, kar, "ExportITIC", "Práca s I&TIC kartami...", m_Form.menuExportITIC_Click);
                        AgendaMenuItem ExportISICITICfotky1 = new AgendaMenuItem(m_Form, kar, "ExportISICITICfotky1", "Fotografie pre ISIC a ITIC karty...", m_Form.menuExportISICITICfotky_Click);

                        {

                            // Nested deepest only for scope. SuborOperacie is still a group placed
                            // directly on ribbonPanelSubor, after the Export / Import group.
                            AgendaMenuItem SuborOperacie = new AgendaMenuItem(m_Form, m_Form.ribbonPanelSubor, "SuborOperacie", "Operácie", null);

                            AgendaMenuItem Zaloha = new AgendaMenuItem(m_Form, SuborOperacie, "Zaloha", "&Záloha...", m_Form.mnuZaloha_Click);

                            // Alt+F4 is bound to Koniec through eShortcut, next to the Zaloha item
                            // in the same group.
                            AgendaMenuItem Koniec = new AgendaMenuItem(m_Form, SuborOperacie, "Koniec", "Koniec", m_Form.menuKoniec_Click, eShortcut.AltF4);
                        }
                    }
                }
            }

            /********************************************
                PODMENU ZOZNAMY
            *********************************************/
            new AgendaMenuItem(Subor, m_Form.ribbonPanelZoznamy, "Naspäť");

            {
                // Each panel reached after Subor (Zoznamy, Pohlad, Nastroje, Nastavenie and Pomoc)
                // first receives a copy of the Subor group as its Naspäť bar, made just before
                // that panel's own items. The function keys F5 to F9 are spread over the list
                // items of this bar.
                AgendaMenuItem ZoznamSkol = new AgendaMenuItem(m_Form, m_Form.ribbonBarZoznamy, "ZoznamSkoly", "&Zoznam škôl", m_Form.mnuSkoly_Click, eShortcut.F9);
                ZoznamSkol.SetToolTip("Zoznam škôl");
                AgendaMenuItem ZoznamTried = new AgendaMenuItem(m_Form, m_Form.ribbonBarZoznamy, "ZoznamTriedy", "&Triedy", m_Form.mnuTriedy_Click, eShortcut.F6);
                ZoznamTried.SetToolTip("Zoznam tried");


                /**************** ZOZNAM STUDENTI **********************/
                {
                    // mnuStudenti runs mnuStudenti_Click and also carries sub-items, the first of
                    // which runs the same handler. The styling pass later turns on
                    // AutoExpandOnClick for buttons placed directly on a bar that have sub-items.
                    AgendaMenuItem mnuStudenti = new AgendaMenuItem(m_Form, m_Form.ribbonBarZoznamy, "ZoznamStudenti", "Štu&denti", m_Form.mnuStudenti_Click, eShortcut.F5);

                    // Sub-item keys end in "Sub" so they do not collide with "ZoznamStudenti" or
                    // with the "RegisterZiakov" and "RegisterUcitelov" keys used in the Registre
                    // group below.
                    AgendaMenuItem ZoznamStudenti = new AgendaMenuItem(m_Form, mnuStudenti, "ZoznamStudentiSub", "Zoznam", m_Form.mnuStudenti_Click);
                    AgendaMenuItem RegisterZiakov = new AgendaMenuItem(m_Form, mnuStudenti, "RegisterZiakovSub", "Register žiakov", m_Form.rbRegisterZiakov_Click);
                    AgendaMenuItem KartyStudenti = new AgendaMenuItem(m_Form, mnuStudenti, "KartyStudentiSub", "Karty", m_Form.rbKartyZiakov_Click);
                    AgendaMenuItem PriemeryZiakov = new AgendaMenuItem(m_Form, mnuStudenti, "PriemeryZiakovSub", "Priemerné známky žiakov...", m_Form.menuPriemeryZiakov_Click);

                }
                /**************** ZOZNAM UCITELIA **********************/
                {
                    AgendaMenuItem mnuUcitelia = new AgendaMenuItem(m_Form, m_Form.ribbonBarZoznamy, "ZoznamUcitelia", "&Učitelia", m_Form.mnuUcitelia_Click, eShortcut.F7);
                    mnuUcitelia.SetToolTip("Zoznam učiteľov a zamestnancov");

                    AgendaMenuItem ZoznamUcitelia = new AgendaMenuItem(m_Form, mnuUcitelia, "ZoznamUciteliaSub", "Zoznam", m_Form.mnuUcitelia_Click);
                    AgendaMenuItem RegisterUcitelov = new AgendaMenuItem(m_Form, mnuUcitelia, "RegisterUcitelovSub", "Register učiteľov a zamestnancov", m_Form.rbRegisterUcitelov_Click);
                    // The key "ZoznamKredity" is the only one in this group without the "Sub"
                    // ending.
                    AgendaMenuItem mnuKredity = new AgendaMenuItem(m_Form, mnuUcitelia, "ZoznamKredity", "Vzdelanie, kredity, školenia, aktivity", m_Form.menuUciteliaKredity_Click);
                }
                /**************************************************/

                AgendaMenuItem mnuUcebne = new AgendaMenuItem(m_Form, m_Form.ribbonBarZoznamy, "ZoznamUcebne", "Uč&ebne", m_Form.mnuUcebne_Click, eShortcut.F8);
                mnuUcebne.SetToolTip("Zoznam učební");

                {
                    // Both items of the Selektory group start disabled.
                    AgendaMenuItem mnuSelektory = new AgendaMenuItem(m_Form, m_Form.ribbonPanelZoznamy, "Selektory", "Zapämataný výber", null);

                    AgendaMenuItem mnuSelektovanie = new AgendaMenuItem(m_Form, mnuSelektory, "Selektovanie", "Označovanie čítačkou", m_Form.rbSelektovanie_Click);
                    mnuSelektovanie.SetEnabled(false);

                    AgendaMenuItem mnuSelektor = new AgendaMenuItem(m_Form, mnuSelektory, "Selektor", "Pamätať &výber", m_Form.rbSelektor_Click);
                    mnuSelektor.SetEnabled(false);
                }

                {
                    // The Registre group repeats the register commands with the plain keys, while
                    // the Studenti and Ucitelia sub-items use the "Sub" keys for the same
                    // handlers.
                    AgendaMenuItem mnuRegistre = new AgendaMenuItem(m_Form, m_Form.ribbonPanelZoznamy, "Registre", "Registre", null);

                    AgendaMenuItem mnuRegZiakov = new AgendaMenuItem(m_Form, mnuRegistre, "RegisterZiakov", "Register žiakov", m_Form.rbRegisterZiakov_Click);
                    AgendaMenuItem UcitelRegister = new AgendaMenuItem(m_Form, mnuRegistre, "RegisterUcitelov", "Register učiteľov", m_Form.rbRegisterUcitelov_Click);
                }

            }
            /********************************************
                PODMENU POHLAD
            *********************************************/
            new AgendaMenuItem(Subor, m_Form.ribbonPanelPohlad, "Naspäť");
            {
                AgendaMenuItem mnuPohladZoomPanel = new AgendaMenuItem(m_Form, m_Form.ribbonPanelPohlad, "PohladZoomPanel", "Lupa", null);
                // Turns the group title on for Lupa. No other group built in this method calls
                // SetTitleVisible.
                mnuPohladZoomPanel.SetTitleVisible(true);
                {
                    // The trailing number selects the constructor form used for inner containers,
                    // which is also used for TlacivoVyberContainer, TlacivoStrana and the two
                    // Tlacivo zoom groups. Zoom in and zoom out are placed inside this container,
                    // while the reset item goes straight to mnuPohladZoomPanel.
                    AgendaMenuItem combo = new AgendaMenuItem(m_Form, mnuPohladZoomPanel, "PohladZoom", "Lupa", 2);

                    AgendaMenuItem mnuPohladZoomIn = new AgendaMenuItem(m_Form, combo, "PohladZoomIn", "Zväčšiť", m_Form.menuPohladZoomIn_Click);
                    mnuPohladZoomIn.SetToolTip("Zväčiť písmo v pohľade");
                    // All three Pohlad zoom items start disabled, like the view buttons that are
                    // disabled at the end of this method.
                    mnuPohladZoomIn.SetEnabled(false);

                    AgendaMenuItem mnuPohladZoomOut = new AgendaMenuItem(m_Form, combo, "PohladZoomOut", "Zmenšiť", m_Form.menuPohladZoomOut_Click);
                    mnuPohladZoomOut.SetToolTip("Zmenšiť písmo v pohľade");
                    mnuPohladZoomOut.SetEnabled(false);

                    AgendaMenuItem mnuPohladZoomNormal = new AgendaMenuItem(m_Form, mnuPohladZoomPanel, "PohladZoomReset", "Štandard", m_Form.menuPohladZoomReset_Click);
                    mnuPohladZoomNormal.SetToolTip("Nastaviť štandardnú veľkosť písma v pohľade");
                    mnuPohladZoomNormal.SetEnabled(false);
                }
            }
            /********************************************
                PODMENU NASTROJE
            *********************************************/
            new AgendaMenuItem(Subor, m_Form.ribbonPanelNastroje, "Naspäť");
            {
                /******************** POUKAZY *******************/
                {
                    // Poukazy holds KP, the VP sub-group and OdoslatRIS side by side.
                    AgendaMenuItem Poukazy = new AgendaMenuItem(m_Form, m_Form.ribbonPanelNastroje, "Poukazy", "Poukazy", null);

                    AgendaMenuItem KP = new AgendaMenuItem(m_Form, Poukazy, "KulturnePoukazy", "Kultúrne poukazy", m_Form.menuKulturnePoukazy_Click);

                    AgendaMenuItem VP = new AgendaMenuItem(m_Form, Poukazy, "VzdelavaciePoukazy", "Vzdelávacie poukazy", null);
                    AgendaMenuItem GenerPoukazy = new AgendaMenuItem(m_Form, VP, "GenerPoukazy", "&Generuj čísla poukazov...", m_Form.mnuGenerPoukazy_Click);
                    // Uses the same handler as OdoslatStatistiky in Kontakt, under its own key
                    // "PoslatStatistiky".
                    AgendaMenuItem mnuStatistiky = new AgendaMenuItem(m_Form, VP, "PoslatStatistiky", "&Odoslať štatistiky o VP...", m_Form.mnuPoslatStatistiky_Click);
                    AgendaMenuItem mnuUlozitStatistiky = new AgendaMenuItem(m_Form, VP, "UlozitStatistiky", "&Uložiť štatistiky na disketu pre odoslanie na inom počítači...", m_Form.mnuUlozitStatistiky_Click);

                    AgendaMenuItem mnuPouk = new AgendaMenuItem(m_Form, VP, "PoukazyVseob", "Všeobecné údaje...", m_Form.mnuPoukazyVseob_Click);

                    /* vedla KP a VP */
                    AgendaMenuItem OdoslatRIS = new AgendaMenuItem(m_Form, Poukazy, "OdoslatRIS", "RIS", m_Form.menuOdoslatRIS_Click);
                    // Parented to Poukazy, so RIS sits beside KP and VP rather than inside VP.
                    OdoslatRIS.SetToolTip("Rezortný Informačný Systém");

                }
                /******************** OPERACIE *******************/
                {
                    AgendaMenuItem Operacie = new AgendaMenuItem(m_Form, m_Form.ribbonPanelNastroje, "Operacie", "Operácie", null);

                    AgendaMenuItem AktualizujVsetkySkoly = new AgendaMenuItem(m_Form, Operacie, "AktualizujVsetkySkoly", "Aktualizovať všetky školy", m_Form.menuZriadSkolaAktualizuj_Click);
                    // Starts hidden in the Operacie group.
                    AktualizujVsetkySkoly.Visible = false;

                    // Visible is set on the value Kopia returns, placed here under Operacie.
                    // ImportZriadovatelData1 in Kontakt is not touched by this line.
                    ImportZriadovatelData1.Kopia(Operacie, "Súbor zo školy...").Visible = false;

                    /* PANEL MATURITY */
                    {
                        AgendaMenuItem Maturity = new AgendaMenuItem(m_Form, Operacie, "Maturita", "&Maturity", null);

                        // GenerujMaturitaRozpis and MaturitaKalendar are passed without a _Click
                        // suffix, as menuHlavny is, and they carry Ctrl+Shift+G and Ctrl+Shift+K.
                        AgendaMenuItem GeneratorRozpis = new AgendaMenuItem(m_Form, Maturity, "GenerujRozpisMaturit", "Generuj &rozpis maturít...", m_Form.GenerujMaturitaRozpis, eShortcut.CtrlShiftG);
                        AgendaMenuItem MaturitaKalendar = new AgendaMenuItem(m_Form, Maturity, "MaturitaKalendar", "&Kalendár maturít...", m_Form.MaturitaKalendar, eShortcut.CtrlShiftK);
                        AgendaMenuItem mnuMaturitaKontrola = new AgendaMenuItem(m_Form, Maturity, "MaturitaKontrola", "Kontrola &maturitného rozpisu...", m_Form.mnuMaturitaKontrola_Click);
                        AgendaMenuItem mnuMaturitaPrehlad = new AgendaMenuItem(m_Form, Maturity, "MaturitaPrehlad", "Prehľad podkladov maturitného rozpisu...", m_Form.mnuMaturitaPrehlad_Click);
                        // Container with a null handler for the five numbering variants below.
                        // Their keys differ only by the "001" or "PoTriedach" endings, and each
                        // variant has its own handler.
                        AgendaMenuItem mnuMaturitaCislaProtokolov = new AgendaMenuItem(m_Form, Maturity, "MaturitaCislaProtokolov", "&Generuj čísla protokolov", null);
                        AgendaMenuItem GenerMatCisloProtokoluCelaSkola = new AgendaMenuItem(m_Form, mnuMaturitaCislaProtokolov, "MaturitaGenerCisloProtokoluCelaSkola", "Generuj čísla protokolov celej školy (jedno číslovanie) - nariadenie od 2006 (01 - dve cifry)", m_Form.menuMaturitaGenerCisloProtokoluCelaSkola_Click);
                        AgendaMenuItem GenerMatCislo001 = new AgendaMenuItem(m_Form, mnuMaturitaCislaProtokolov, "MaturitaGenerCisloProtokoluCelaSkola001", "Generuj čísla protokolov celej školy (jedno číslovanie) - nariadenie od 2006 (001 - tri cifry)", m_Form.menuMaturitaGenerCisloProtokoluCelaSkola001_Click);
                        AgendaMenuItem GenerMatCisloOznaceni = new AgendaMenuItem(m_Form, mnuMaturitaCislaProtokolov, "MaturitaGenerCisloProtokoluOznaceni", "Generuj čísla protokolov označeným maturantom - nariadenie od 2006 (01 - dve cifry)", m_Form.menuMaturitaGenerCisloProtokoluOznaceni_Click);
                        AgendaMenuItem GenerMatCisloOznaceni001 = new AgendaMenuItem(m_Form, mnuMaturitaCislaProtokolov, "MaturitaGenerCisloProtokoluOznaceni001", "Generuj čísla protokolov označeným maturantom - nariadenie od 2006 (001 - tri cifry)", m_Form.menuMaturitaGenerCisloProtokoluOznaceni001_Click);
                        AgendaMenuItem GenerMatCisloTriedach = new AgendaMenuItem(m_Form, mnuMaturitaCislaProtokolov, "MaturitaGenerCisloProtokoluPoTriedach", "Generuj čísla protokolov po triedach - nariadenie do 2005", m_Form.menuMaturitaGenerCisloProtokoluPoTriedach_Click);
                        AgendaMenuItem mnuGenerMatDatum = new AgendaMenuItem(m_Form, Maturity, "GenerMatDatum", "Nastav &dátum konca maturitnej skúšky z rozpisu...", m_Form.menuGenerMatDatum_Click);
                        AgendaMenuItem mnuMaturityUsporiadaj = new AgendaMenuItem(m_Form, Maturity, "MaturityUsporiadaj", "Naprav správne usporiadanie &predmetov...", m_Form.menuMaturityUsporiadaj_Click);

                        AgendaMenuItem mnuMaturitaPriradeniePredmetov = new AgendaMenuItem(m_Form, Maturity, "MaturitaPriradeniePredmetov", "Priradenie predmetov žiakom...", m_Form.menuMaturitaPriradeniePredmetov_Click, eShortcut.CtrlShiftM);
                        AgendaMenuItem mnuOdstranitRozpisMaturit = new AgendaMenuItem(m_Form, Maturity, "OdstranitRozpisMaturit", "Odstrániť rozpis maturít v tomto roku...", m_Form.menuOdstranitRozpisMaturit_Click);
                        AgendaMenuItem mnuOdstranitRozpisMaturitVsetkyRoky = new AgendaMenuItem(m_Form, Maturity, "OdstranitRozpisMaturitVsetkyRoky", "Odstrániť rozpis maturít tohtoročných študentov vo všetkých rokoch...", m_Form.menuOdstranitRozpisMaturitVsetkyRoky_Click);
                        AgendaMenuItem mnuMatRozpisGrid = new AgendaMenuItem(m_Form, Maturity, "MaturitnyRozpisGrid", @"Prehľad maturantov, predmetov a výsledkov...", m_Form.menuMaturitnyRozpisGrid_Click);
                        AgendaMenuItem mnuPosun = new AgendaMenuItem(m_Form, Maturity, "MaturitaPosun", @"Posunúť hotový maturitný rozpis na iný týždeň...", m_Form.menuMaturitaPosun_Click);


                    }



                    {
                        // The group om and its child Osnova share a caption; only the child has a
                        // handler and Ctrl+O.
                        AgendaMenuItem om = new AgendaMenuItem(m_Form, Operacie, "OsnovaHodin", "Osnova &hodín - práva...", null);
                        AgendaMenuItem mnuZTPU = new AgendaMenuItem(m_Form, om, "Osnova", "Osnova &hodín - práva...", m_Form.menuZTPU_Click, eShortcut.CtrlO);

                        AgendaMenuItem mnuRozvrhySynchro = new AgendaMenuItem(m_Form, om, "Rozvrhy", "evbeRa&Rozvrhy...", m_Form.menuRozvrhySynchro_Click);
                    }
                    AgendaMenuItem mnuHromadneVsetky = new AgendaMenuItem(m_Form, Operacie, "HromadneOperacie", "&Hromadné operácie...", m_Form.menuHromadneVsetky_Click, eShortcut.CtrlH);

                    AgendaMenuItem mnuPrepocitajVysvedcenia = new AgendaMenuItem(m_Form, Operacie, "PrepocitajVysvedcenia", "Generuj &vysvedčenia...", m_Form.mnuPrepocitajVysvedcenia_Click);

                    AgendaMenuItem PlanPrace = new AgendaMenuItem(m_Form, Operacie, "PlanPrace", "Plán práce...", m_Form.menuPlanPrace_Click);

                    AgendaMenuItem mnuZaverecnaSprava = new AgendaMenuItem(m_Form, Operacie, "ZaverecnaSprava", "Záverečná správa...", m_Form.menuZaverecnaSprava_Click);


                    // Poslat is another handlerless container; its two children send e-mails and
                    // SRS.
                    AgendaMenuItem Poslat = new AgendaMenuItem(m_Form, Operacie, "Poslat", @"Poslať...", null);

                    AgendaMenuItem mnuPoslatMaily = new AgendaMenuItem(m_Form, Poslat, "PoslatEmaily", "Poslať e-&maily...", m_Form.menuPoslatMaily_Click);
                    // Ctrl+Shift+S opens this item. Its handler comes from m_Form, whereas
                    // PoslatSRS in Kontakt binds a method of the same name from m_Form.HT.
                    AgendaMenuItem mnuPoslatSRSky = new AgendaMenuItem(m_Form, Poslat, "PoslatSRSky", "Poslať &SRS...", m_Form.menuPoslatSMSky_Click, eShortcut.CtrlShiftS);

                    // The plain key "KniznicaPoziciavanie" is used here, and
                    // "CmdKniznicaPoziciavanie" appears in Aktualne with the same handler.
                    // FindPolozka("KniznicaPoziciavanie") returns the entry under the plain key.
                    AgendaMenuItem mnuKniznicaPozicavanie = new AgendaMenuItem(m_Form, Operacie, "KniznicaPoziciavanie", @"Knižnica - požičiavanie...", m_Form.menuKniznicaPozicavanie_Click, eShortcut.CtrlShiftF6);

                    AgendaMenuItem mnuZvonenie = new AgendaMenuItem(m_Form, Operacie, "Zvonenie", @"Zvonenie...", m_Form.menuZvonenie_Click);

                    {
                        // The Dochadzka sub-group of Operacie holds the two attendance commands.
                        AgendaMenuItem mnuDochadzkoveSystemy = new AgendaMenuItem(m_Form, Operacie, "DochadzkovySystem", "Dochádzka", null);

                        AgendaMenuItem mnuPritomnostUcitelov = new AgendaMenuItem(m_Form, mnuDochadzkoveSystemy, "PritomnostUcitelov", @"Momentálna prítomnosť učiteľov...", m_Form.menuPritomnostUcitelov_Click);

                        AgendaMenuItem mnuDochTerminal = new AgendaMenuItem(m_Form, mnuDochadzkoveSystemy, "DochTerminal", @"Dochádzkový terminál...", m_Form.menuDochTerminal_Click);
                    }

                    // panel DATABAZA
                    {
                        // PanelDatabaza is a separate group on ribbonPanelNastroje, after Poukazy
                        // and Operacie.
                        AgendaMenuItem PanelDatabaza = new AgendaMenuItem(m_Form, m_Form.ribbonPanelNastroje, "PanelDatabaza", "Databáza", null);

                        AgendaMenuItem Prechod = new AgendaMenuItem(m_Form, PanelDatabaza, "Prechod", "&Prechod do ďalšieho školského roku...", m_Form.mnuPrechod_Click);

                        {
                            AgendaMenuItem Admin = new AgendaMenuItem(m_Form, PanelDatabaza, "Administracia", "Administrácia", null);

                            AgendaMenuItem mnuPredmetyVyprsali = new AgendaMenuItem(m_Form, Admin, "PredmetyVyprsali", "Označiť predmety za historické...", m_Form.menuPredmetyVyprsali_Click);
                            // Both history items start hidden in the Administracia group.
                            mnuPredmetyVyprsali.Visible = false;
                            AgendaMenuItem mnuPredmetyPriprsali = new AgendaMenuItem(m_Form, Admin, "PredmetyPriprsali", @"Odznačiť historický predmet...", m_Form.menuPredmetyPriprsali_Click);
                            mnuPredmetyPriprsali.Visible = false;

                            {
                                // om4 groups the grade tools. Its PriemeryZiakovAdmin key differs
                                // from PriemeryZiakovSub, although both share
                                // menuPriemeryZiakov_Click.
                                AgendaMenuItem om4 = new AgendaMenuItem(m_Form, Admin, "ZnamkyAdminTools", "Známky a klasifikácia", null);

                                AgendaMenuItem ZnamkyPoctyPrehlad = new AgendaMenuItem(m_Form, om4, "ZnamkyPoctyPrehlad", "Prehľad počtov zadaných známok...", m_Form.menuZnamkyPoctyPrehlad_Click);
                                AgendaMenuItem mnuPriemeryZiakov = new AgendaMenuItem(m_Form, om4, "PriemeryZiakovAdmin", @"Priemerné známky žiakov...", m_Form.menuPriemeryZiakov_Click);
                            }
                            {
                                AgendaMenuItem mnuKtoCoKedyRobil = new AgendaMenuItem(m_Form, Admin, "KtoCoKedyRobil", "Kto čo kedy robil...", m_Form.menuKtoCoKedyRobil_Click);

                                AgendaMenuItem mnuZoznamKlientov = new AgendaMenuItem(m_Form, Admin, "ZoznamKlientov", "Momentálne prihlásení klienti...", m_Form.menuZoznamKlientov_Click);

                                AgendaMenuItem TestVykonu = new AgendaMenuItem(m_Form, Admin, "TestVykonu", "Test výkonu evbeRaAgendy...", m_Form.menuTestVykonu_Click);
                            }

                            // Declared inside the Admin braces but parented to PanelDatabaza, so
                            // Databaza appears beside Prechod and Administracia rather than inside
                            // Administracia.
                            AgendaMenuItem mnuDatabaza = new AgendaMenuItem(m_Form, PanelDatabaza, "Databaza", "&Databáza...", m_Form.menuDatabaza_Click);

                            {
                                AgendaMenuItem om2 = new AgendaMenuItem(m_Form, Admin, "SynchroAdminTools", "Publikovanie a synchronizácia", null);

                                AgendaMenuItem mnuWWWzDiskety = new AgendaMenuItem(m_Form, om2, "WWWzDiskety", "Synchronizácia zo súboru...", m_Form.menuWWWzDiskety_Click, eShortcut.CtrlShiftW);
                                AgendaMenuItem mnuSynchronizovatQuickFix = new AgendaMenuItem(m_Form, om2, "SynchronizovatQuickFix", "Rýchla náprava procesu synchronizácie...", m_Form.menuSynchronizovatQuickFix_Click, eShortcut.CtrlShiftQ);
                                // Parented to Admin, not to om2, and it starts hidden.
                                AgendaMenuItem mnuExportWWWLocalDisk = new AgendaMenuItem(m_Form, Admin, "ExportWWWLocalDisk", "Publikovať lokálne...", m_Form.menuExportWWWLocalDisk_Click, eShortcut.CtrlShiftL);
                                mnuExportWWWLocalDisk.Visible = false;

                            }
                            {
                                // om3 holds the repair items of Administracia.
                                AgendaMenuItem om3 = new AgendaMenuItem(m_Form, Admin, "RepairTools", "Opravy", null);

                                AgendaMenuItem mnuRepairPlatby = new AgendaMenuItem(m_Form, om3, "RepairPlatby", "Načítať platby zo zálohy...", m_Form.menuRepairPlatby_Click);

                            }

                        }

                    }

                }
            }

            /********************************************
                PODMENU NASTAVENIA
            *********************************************/
            new AgendaMenuItem(Subor, m_Form.ribbonPanelNastavenie, "Naspäť");
            {
                // These three settings items go onto ribbonBarNastaveniaSkoly, a bar that already
                // exists on the form, rather than onto a group created here.
                AgendaMenuItem mnuVseobecne = new AgendaMenuItem(m_Form, m_Form.ribbonBarNastaveniaSkoly, "VseobecneUdaje", "&Všeobecné údaje školy...", m_Form.menuVseobecne_Click);

                AgendaMenuItem mnuTypSkoly = new AgendaMenuItem(m_Form, m_Form.ribbonBarNastaveniaSkoly, "TypSkoly", "Typ školy / zariadenia...", m_Form.mnu_ChooseType_Click);

                AgendaMenuItem mnuObrazky = new AgendaMenuItem(m_Form, m_Form.ribbonBarNastaveniaSkoly, "Obrazky", "&Obrázky...", m_Form.menuObrazky_Click);

                /********************* PREFERENCIE ************************/
                {
                    // Key "PanelPreferencie" is the group, while the plain "Preferencie" key
                    // belongs to mnuLaf further down, which matches the name in the image table.
                    AgendaMenuItem mnuPreferencie = new AgendaMenuItem(m_Form, m_Form.ribbonPanelNastavenie, "PanelPreferencie", "Preferencie", null);

                    /******* ZNAMKY POVOLIT ZADANIE *****/
                    {
                        // Container for enabling grade entry by half-year or for chosen classes;
                        // only its three children have handlers.
                        AgendaMenuItem mnuZnamkyMoznoMenit = new AgendaMenuItem(m_Form, mnuPreferencie, "ZnamkyMoznoMenit", "Zadávanie známok povoliť / zakázať...", null);

                        AgendaMenuItem mnuZnamkyMenit1 = new AgendaMenuItem(m_Form, mnuZnamkyMoznoMenit, "ZnamkyMoznoMenit1", "&1. polrok", m_Form.menuZnamkyMoznoMenit1_Click);
                        AgendaMenuItem mnuZnamkyMenit2 = new AgendaMenuItem(m_Form, mnuZnamkyMoznoMenit, "ZnamkyMoznoMenit2", "&2. polrok", m_Form.menuZnamkyMoznoMenit2_Click);
                        AgendaMenuItem mnuZnamkyMenitTrieda = new AgendaMenuItem(m_Form, mnuZnamkyMoznoMenit, "ZnamkyMoznoMenitTrieda", "Vybrané &triedy...", m_Form.menuZnamkyMoznoMenitTrieda_Click);

                    }
                    AgendaMenuItem mnuKdeJeDatabaza = new AgendaMenuItem(m_Form, mnuPreferencie, "UmiestnenieDatabazy", "&Umiestnenie databázy", m_Form.mnuKdeJeDatabaza_Click);

                    AgendaMenuItem mnuLaf = new AgendaMenuItem(m_Form, mnuPreferencie, "Preferencie", "&Preferencie", m_Form.menuPreferencie_Click);

                    /************** PANEL TLACIVO *************/
                    {
                        AgendaMenuItem mnuPanelTlacivoBack = new AgendaMenuItem(m_Form, m_Form.ribbonPanelTlacivo, "ribbonBarBackTlacivo", "Naspäť", null);

                        // Copies MenuBack onto the Tlacivo back group. The copy's Key goes into
                        // the static MenuBackTlacivoKey, so other code can find this copy through
                        // FindPolozka.
                        AgendaMenuItem mnuMenuBack = new AgendaMenuItem(MenuBack, mnuPanelTlacivoBack, "Naspäť");
                        MenuBackTlacivoKey = mnuMenuBack.Key;
                    }
                    {
                        AgendaMenuItem mnuPanelTlacivoVyber = new AgendaMenuItem(m_Form, m_Form.ribbonPanelTlacivo, "TlacivoVyber", "Výber", null);

                        {

                            // The three Tlacivo combos sit in comboContainer, not in
                            // itemContainerCombos. They are not hidden here, and RibbonUprac's
                            // combo sizing never counts them.
                            AgendaMenuItem comboContainer = new AgendaMenuItem(m_Form, mnuPanelTlacivoVyber, "TlacivoVyberContainer", "Výber", 2);
                            AgendaMenuItem comboTyp = new AgendaMenuItem(m_Form, comboContainer, "comboTlacivoTyp", m_Form.menuTlacivoComboTyp_SelectedIndexChanged, 150);
                            comboTyp.SetToolTip("Výber typu tlačiva");
                            AgendaMenuItem comboTrieda = new AgendaMenuItem(m_Form, comboContainer, "comboTlacivoTrieda", m_Form.menuTlacivoComboTrieda_SelectedIndexChanged, 150);
                            comboTrieda.SetToolTip("Výber triedy");
                            AgendaMenuItem comboReport = new AgendaMenuItem(m_Form, comboContainer, "comboTlacivoReport", m_Form.menuTlacivoComboReport_SelectedIndexChanged, 150);
                            comboReport.SetToolTip("Výber tlačiva");
                        }

                        /************** POLICKA TLACIVO ***************/
                        {
                            AgendaMenuItem mnuPolicko = new AgendaMenuItem(m_Form, m_Form.ribbonPanelTlacivo, "TlacivoPolicko", "Políčko", null);
                            AgendaMenuItem mnuPovodne = new AgendaMenuItem(m_Form, mnuPolicko, "TlacivoPolickoPovodne", "Pôvodná hodnota", m_Form.menuTlacivoPolickoPovodne_Click);
                            // Tooltips in this section go through AgendaMenuItem.SetToolTip; none
                            // of these items is hidden or disabled at start.
                            mnuPovodne.SetToolTip("Obnoviť pôvodnú hodnotu vo vybranom políčku (pred editovaním)");
                            AgendaMenuItem mnuVsetky = new AgendaMenuItem(m_Form, mnuPolicko, "TlacivoPolickoVsetky", "Kopírovať všetkým", m_Form.menuTlacivoPolickoVsetky_Click);
                            mnuVsetky.SetToolTip("Kopírovať zadanú hodnotu vo vybranom políčku všetkým žiakom triedy");
                        }

                        /************** NASTAVENIE TLACIVO ***************/
                        {
                            AgendaMenuItem mnuNastavenie = new AgendaMenuItem(m_Form, m_Form.ribbonPanelTlacivo, "TlacivoNastavenie", "Nastavenia", null);

                            AgendaMenuItem mnuFarby = new AgendaMenuItem(m_Form, mnuNastavenie, "TlacivoNastavenieFarby", "Farebnosť", m_Form.menuTlacivoNastavenieFarby_Click);
                            mnuFarby.SetToolTip("Farebné podsvietenie políčok zapnúť/vypnúť");

                            AgendaMenuItem mnuSkrtat = new AgendaMenuItem(m_Form, mnuNastavenie, "TlacivoNastavenieSkrtat", "Parafovať", m_Form.menuTlacivoNastavenieSkrtat_Click);
                            mnuSkrtat.SetToolTip("Parafovanie (vyškrtávanie) prázdnych políčok zapnúť/vypnúť");

                            {
                                // Container for the page-selection items.
                                AgendaMenuItem mnuStrana = new AgendaMenuItem(m_Form, mnuNastavenie, "TlacivoStrana", "Strana", 2);

                                AgendaMenuItem mnuStrana1 = new AgendaMenuItem(m_Form, mnuStrana, "TlacivoStrana1", "Predná strana", m_Form.menuTlacivoStrana1_Click);
                                mnuStrana1.SetToolTip("Zobraziť prednú stranu tlačiva");
                                AgendaMenuItem mnuStrana2 = new AgendaMenuItem(m_Form, mnuStrana, "TlacivoStrana2", "Zadná strana", m_Form.menuTlacivoStrana2_Click);
                                mnuStrana2.SetToolTip("Zobraziť zadnú stranu tlačiva");

                                AgendaMenuItem mnuStrana3 = new AgendaMenuItem(m_Form, mnuStrana, "TlacivoStrana3", "Tretia strana", m_Form.menuTlacivoStrana3_Click);
                                mnuStrana3.SetToolTip("Zobraziť tretiu stranu tlačiva");
                                // Pages 4 to 8 are parented to mnuStrana3, so they appear as
                                // sub-items of the third-page item, while pages 1 to 3 sit
                                // directly in mnuStrana.
                                AgendaMenuItem mnuStrana4 = new AgendaMenuItem(m_Form, mnuStrana3, "TlacivoStrana4", "Štvrtá strana", m_Form.menuTlacivoStrana4_Click);
                                mnuStrana4.SetToolTip("Zobraziť štvrtú stranu tlačiva");
                                AgendaMenuItem mnuStrana5 = new AgendaMenuItem(m_Form, mnuStrana3, "TlacivoStrana5", "Piata strana", m_Form.menuTlacivoStrana5_Click);
                                mnuStrana5.SetToolTip("Zobraziť piatu stranu tlačiva");
                                AgendaMenuItem mnuStrana6 = new AgendaMenuItem(m_Form, mnuStrana3, "TlacivoStrana6", "Šiesta strana", m_Form.menuTlacivoStrana6_Click);
                                mnuStrana6.SetToolTip("Zobraziť šiestu stranu tlačiva");
                                AgendaMenuItem mnuStrana7 = new AgendaMenuItem(m_Form, mnuStrana3, "TlacivoStrana7", "Siedma strana", m_Form.menuTlacivoStrana7_Click);
                                mnuStrana7.SetToolTip("Zobraziť siedmu stranu tlačiva");
                                AgendaMenuItem mnuStrana8 = new AgendaMenuItem(m_Form, mnuStrana3, "TlacivoStrana8", "Ôsma strana", m_Form.menuTlacivoStrana8_Click);
                                mnuStrana8.SetToolTip("Zobraziť ôsmu stranu tlačiva");
                            }

                            {
                                {
                                    // The caption "Automaticky" belongs to the container, which
                                    // holds the two automatic fit modes, Celá strana and Rozumná
                                    // šírka.
                                    AgendaMenuItem mnuZoomCombo = new AgendaMenuItem(m_Form, mnuNastavenie, "TlacivoZoomCombo", "Automaticky", 2);

                                    AgendaMenuItem mnuCelaStrana = new AgendaMenuItem(m_Form, mnuZoomCombo, "TlacivoZoomCelaStrana", "Celá strana", m_Form.menuTlacivoZoomCelaStrana_Click);
                                    mnuCelaStrana.SetToolTip("Zobrazovať celý list tlačiva bez ohľadu na veľkosť obrazovky");
                                    AgendaMenuItem mnuRozumnaSirka = new AgendaMenuItem(m_Form, mnuZoomCombo, "TlacivoZoomRozumnaSirka", "Rozumná šírka", m_Form.menuTlacivoZoomRozumnaSirka_Click);
                                    mnuRozumnaSirka.SetToolTip("Zobrazovať tlačivo na celú šírku obrazovky (obmedziť však príliš veľké zväčšenie)");
                                }

                                // A separate container in the same Nastavenia group holds the
                                // manual zoom in and zoom out buttons.
                                AgendaMenuItem mnuZoomPanel = new AgendaMenuItem(m_Form, mnuNastavenie, "TlacivoZoom", "Zväčšenie", 2);

                                {
                                    AgendaMenuItem mnuZoomIn = new AgendaMenuItem(m_Form, mnuZoomPanel, "TlacivoZoomIn", "Zväčšiť", m_Form.menuTlacivoZoomIn_Click);
                                    mnuZoomIn.SetToolTip("Zväčiť tlačivo, priblížiť");
                                    AgendaMenuItem mnuZoomOut = new AgendaMenuItem(m_Form, mnuZoomPanel, "TlacivoZoomOut", "Zmenšiť", m_Form.menuTlacivoZoomOut_Click);
                                    mnuZoomOut.SetToolTip("Zmenšiť tlačivo, vzdialiť");
                                }

                            }

                            /*********** TLACIVO POVELY *************/
                            {
                                // The Povely group holds the save, discard, print and options
                                // commands for ribbonPanelTlacivo.
                                AgendaMenuItem mnuTlacivoPovely = new AgendaMenuItem(m_Form, m_Form.ribbonPanelTlacivo, "TlacivoPovely", "Povely", null);

                                AgendaMenuItem PovelSave = new AgendaMenuItem(m_Form, mnuTlacivoPovely, "TlacivoPovelSave", "Uložiť zmeny", m_Form.menuTlacivoPovelSave_Click);
                                PovelSave.SetToolTip("Uložiť všetky práve vykonané zmeny údajov");
                                AgendaMenuItem PovelDiscard = new AgendaMenuItem(m_Form, mnuTlacivoPovely, "TlacivoPovelDiscard", "Zahodiť zmeny", m_Form.menuTlacivoPovelDiscard_Click);
                                PovelDiscard.SetToolTip("Ignorovať všetky práve vykonané zmeny údajov, obnoviť pôvodný stav");
                                AgendaMenuItem PovelPrintSingle = new AgendaMenuItem(m_Form, mnuTlacivoPovely, "TlacivoPovelPrintSingle", "Tlačiť 1 list", m_Form.menuTlacivoPovelPrintSingle_Click);
                                PovelPrintSingle.SetToolTip("Tlačiť práve zvolenú stranu (list) - momentálne zobrazeného žiaka");
                                AgendaMenuItem PovelPrint = new AgendaMenuItem(m_Form, mnuTlacivoPovely, "TlacivoPovelPrint", "Tlačiť triedu", m_Form.menuTlacivoPovelPrint_Click);
                                PovelPrint.SetToolTip("Tlačiť celú triedu");
                                AgendaMenuItem PovelOptions = new AgendaMenuItem(m_Form, mnuTlacivoPovely, "TlacivoPovelOptions", "Nastavenia", m_Form.menuTlacivoPovelOptions_Click);
                                PovelOptions.SetToolTip("Zmeniť nastavenia tlače - či tlačiť iba prednú alebo zadnú stranu, ...");
                            }
                        }
                    }

                }

                /********* POMOC ***********/
                new AgendaMenuItem(Subor, m_Form.ribbonPanelPomoc, "Naspäť");
                {
                    // This group takes the key "Pomoc", whereas the earlier Pomoc variable uses
                    // "ribbonBarPomoc", so the two do not collide in lookups.
                    AgendaMenuItem mnuPomocOvalgo = new AgendaMenuItem(m_Form, m_Form.ribbonPanelPomoc, "Pomoc", "Pomoc", null);

                    // F1 is bound here. mnuNavod is copied onto ribbonPanelTlacivo below, so it
                    // must be created before that copy.
                    AgendaMenuItem mnuNavod = new AgendaMenuItem(m_Form, mnuPomocOvalgo, "Navod", "Návod", m_Form.menuNavod_Click, eShortcut.F1);
                    AgendaMenuItem mnuFAQ = new AgendaMenuItem(m_Form, mnuPomocOvalgo, "FAQ", "Najčastejšie kladené otázky", m_Form.mnuFAQ_Click);
                    AgendaMenuItem mnuWWW = new AgendaMenuItem(m_Form, mnuPomocOvalgo, "AgendaWeb", "evbeRa &Agenda na Internete", m_Form.menuAgendaInternet_Click);

                    {
                        // The Verzia group collects ordering, registration, version check and
                        // info.
                        AgendaMenuItem Verzia = new AgendaMenuItem(m_Form, m_Form.ribbonPanelPomoc, "Verzia", "Verzia", null);

                        AgendaMenuItem mnuItemOrderOnline = new AgendaMenuItem(m_Form, Verzia, "OrderOnline", "&Objednať", m_Form.menuOrderOnline_Click);
                        AgendaMenuItem mnuRegister = new AgendaMenuItem(m_Form, Verzia, "Registracia", "&Registrácia", m_Form.mnuRegister_Click);

                        AgendaMenuItem mnuItemVersionCheck = new AgendaMenuItem(m_Form, Verzia, "VersionCheck", "&Kontrola novej verzie", m_Form.menuVersionCheck_Click);

                        AgendaMenuItem mnuItemInfo = new AgendaMenuItem(m_Form, Verzia, "Info", "&Info", m_Form.menuItemInfo_Click);
                    }

                    new AgendaMenuItem(Pomoc, m_Form.ribbonPanelPomoc, "Pomoc");
                    {
                        // A Návod group on ribbonPanelTlacivo receives a copy of mnuNavod. It
                        // follows the Pomoc block because the source item must exist first.
                        AgendaMenuItem mnuPanelNavodTlacivoBack = new AgendaMenuItem(m_Form, m_Form.ribbonPanelTlacivo, "ribbonBarNavodTlacivo", "Návod", null);

                        AgendaMenuItem mnuNavodTlacivo = new AgendaMenuItem(mnuNavod, mnuPanelNavodTlacivoBack, "Návod");
                    }


                }

                // PANEL AKTUALNE POVELY
                {
                    // RibbonUprac finds this group by the key "Aktualne" and hides the whole bar
                    // when none of its items is visible. Its items use "Cmd"-prefixed keys, which
                    // FindPolozka tries when a plain key has no entry.
                    AgendaMenuItem Aktualne = new AgendaMenuItem(m_Form, m_Form.ribbonPanelHlavny, "Aktualne", "Aktuálne povely", null);

                    AgendaMenuItem InfoKniznicaPoziciavanie = new AgendaMenuItem(m_Form, Aktualne, "CmdKniznicaPoziciavanie", "Požičiavanie", m_Form.menuKniznicaPozicavanie_Click);

                    // FindPolozka("VytazenieUcitelov") returns the entry under
                    // "CmdVytazenieUcitelov" whenever m_controls has none under the plain key.
                    AgendaMenuItem InfoVytazenieUcitelov = new AgendaMenuItem(m_Form, Aktualne, "CmdVytazenieUcitelov", "Vyťaženie učiteľov", m_Form.btnVytazenieUcitelov_Click);
                    AgendaMenuItem InfoTlacitPrijemku = new AgendaMenuItem(m_Form, Aktualne, "CmdTlacitPrijmovyDoklad", "Tlačiť príjmový doklad", m_Form.btnTlacPrijemku_Click);
                    AgendaMenuItem InfoKruzokStudentMesiac = new AgendaMenuItem(m_Form, Aktualne, "CmdKruzokStudentMesiac", "Editovať platbu", m_Form.btnKruzokStudentMesiac_Click);

                    // Ctrl+Shift+F12, Ctrl+U and Ctrl+K are bound to items in this group, so those
                    // shortcuts belong to Aktualne.
                    AgendaMenuItem menuPriradPredmety = new AgendaMenuItem(m_Form, Aktualne, "CmdPriradPredmety", "Priraď predmety", m_Form.menuPriradPredmety_Click, eShortcut.CtrlShiftF12);
                    AgendaMenuItem InfoUzatvorenieZnamok = new AgendaMenuItem(m_Form, Aktualne, "CmdUzatvorenieZnamok", "Automatické uzatváranie známok...", m_Form.menuUzatvorenieZnamok_Click, eShortcut.CtrlU);
                    AgendaMenuItem InfoKopirovanieZnamok = new AgendaMenuItem(m_Form, Aktualne, "CmdKopirovanieZnamok", "Kopírovanie známok z 1. polroku...", m_Form.menuKopirovanieZnamok_Click, eShortcut.CtrlK);
                    AgendaMenuItem AutomatickyStlpec = new AgendaMenuItem(m_Form, Aktualne, "CmdAutomatickyStlpec", "Všetkým rovnaká hodnota...", m_Form.menuAutomatickyStlpec_Click);

                    AgendaMenuItem InfoPrijimackyVyhodnot = new AgendaMenuItem(m_Form, Aktualne, "CmdPrijimackyVyhodnot", "Automatické vyhodnotenie", m_Form.menuPrijimackyVyhodnot_Click);

                    AgendaMenuItem InfoZnamkyKomisionalnaSkuska = new AgendaMenuItem(m_Form, Aktualne, "CmdZnamkyKomisionalnaSkuska", "Komisionálna skúška...", m_Form.menuZnamkyKomisionalnaSkuska_Click);

                    AgendaMenuItem InfoZnamkySkuskaJednotlivyPredmet = new AgendaMenuItem(m_Form, Aktualne, "CmdZnamkySkuskaJednotlivyPredmet", "Skúška z jednotlivého predmetu...", m_Form.menuZnamkySkuskaJednotlivyPredmet_Click);

                    AgendaMenuItem mnuKopirovaniePlatieb = new AgendaMenuItem(m_Form, Aktualne, "CmdKopirovaniePlatieb", "Kopírovanie platieb z minulého roku...", m_Form.menuKopirovaniePlatieb_Click);

                    // The styling pass runs after every item exists, so it reaches all bars now on
                    // the tab panels. It changes only the direct Items of each bar, never nested
                    // sub-items.
                    foreach (BaseItem baseItem in m_Form.ribbonControl.Items)
                    {
                        if (baseItem is RibbonTabItem)
                        {
                            RibbonTabItem tab = (RibbonTabItem)baseItem;
                            foreach (Control control in tab.Panel.Controls)
                            {
                                if (control is RibbonBar)
                                {
                                    RibbonBar ribbonBar = (RibbonBar)control;
                                    // Every RibbonBar gets the same settings: middle vertical
                                    // alignment, Office2007 style, TabStop, UseHook and
                                    // accelerator letters that are always shown.
                                    ribbonBar.VerticalItemAlignment = eVerticalItemsAlignment.Middle;

                                    ribbonBar.Style = eDotNetBarStyle.Office2007;
                                    ribbonBar.TabStop = true;
                                    ribbonBar.UseHook = true;
                                    ribbonBar.AlwaysDisplayKeyAccelerators = true;


                                    foreach (BaseItem baseItemInPanel in ribbonBar.Items)
                                    {
                                        if (baseItemInPanel is ButtonItem)
                                        {
                                            ButtonItem buttonItem = (ButtonItem)baseItemInPanel;
                                            // A top-level button with sub-items opens its menu on
                                            // click, as mnuStudenti and mnuUcitelia do if their
                                            // controls are ButtonItems directly on a bar.
                                            if (buttonItem.SubItems.Count > 0)
                                            {
                                                buttonItem.AutoExpandOnClick = true;
                                            }
                                            // A button with an image shows it above the caption;
                                            // buttons without an image keep their layout.
                                            if (buttonItem.Image != null)
                                            {
                                                buttonItem.ImagePosition = eImagePosition.Top;
                                            }
                                        }
                                        else if (baseItemInPanel is ItemContainer)
                                        {
                                            ItemContainer itemContainer = (ItemContainer)baseItemInPanel;
                                            itemContainer.VerticalItemAlignment = eVerticalItemsAlignment.Middle;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Removing the date item and adding it again moves it to the end of
                    // itemContainerCombos, below the nine filter combos created earlier.
                    m_Form.itemContainerCombos.SubItems.Remove(m_Form.comboUcitelZamestnanyItem);
                    m_Form.itemContainerCombos.SubItems.Add(m_Form.comboUcitelZamestnanyItem);
                    // ValueChanged, the none button and the today button all route to the same
                    // handler on m_Form.HT. Because += is used, each run of PripravMenu adds one
                    // more subscription per event.
                    comboUcitelZamestnany.ValueChanged += new EventHandler(m_Form.HT.comboUcitelZamestnany_ValueChanged);
                    comboUcitelZamestnany.NoneButtonClick += new EventHandler(m_Form.HT.comboUcitelZamestnany_ValueChanged);
                    comboUcitelZamestnany.TodayButtonClick += new EventHandler(m_Form.HT.comboUcitelZamestnany_ValueChanged);

                    // The time of day is dropped: a run at 14:35 on a given day sets Value to that
                    // day at 00:00. The handlers are already attached, so this assignment can
                    // raise ValueChanged while comboUcitelInitialized is still false.
                    DateTime today = DateTime.Now;
                    comboUcitelZamestnany.Value = new DateTime(today.Year, today.Month, today.Day);
                    comboUcitelInitialized = true;

                    // Only rbHladat starts enabled. The selection, column, item-choice and view
                    // buttons named below all start disabled.
                    m_Form.rbHladat.Enabled = true;
                    m_Form.rbSelectAll.Enabled = false;
                    m_Form.rbSelectXor.Enabled = false;
                    m_Form.rbPocetOznacenych.Enabled = false;
                    m_Form.rbPohladRozbalit.Enabled = false;
                    m_Form.rbPohladZoskupit.Enabled = false;
                    m_Form.rbStlpce.Enabled = false;
                    m_Form.rbVyberPoloziek.Enabled = false;

                    m_Form.rbPohladTlacit.Enabled = false;
                    m_Form.rbPohladSave.Enabled = false;
                    m_Form.rbPohladSaveAs.Enabled = false;
                    m_Form.rbPohladZmazat.Enabled = false;
                }

                // Cleared before ResumeLayout, so any layout work triggered by resuming sees the
                // build as finished.
                m_initializing = false;
                // ResumeLayout(true) runs the layout that was held back during the build.
                // RecalcLayout then recomputes the ribbon's item layout, and the first visible tab
                // is selected last.
                m_Form.ribbonControl.ResumeLayout(true);
                m_Form.ribbonControl.RecalcLayout();
                m_Form.ribbonControl.SelectFirstVisibleRibbonTab();

            }
        }
        /// <summary>
        /// Wraps the text as the body of a yellow SuperTooltipInfo with empty header and footer
        /// strings and no images, and attaches it to the component through the form's superTooltip.
        /// </summary>
        public void SetToolTip(IComponent control, String tooltip)
        {
            m_Form.superTooltip.SetSuperTooltip(control, new SuperTooltipInfo("", "", tooltip, null, null, eTooltipColor.Yellow));
        }
        /// <summary>
        /// Resolves the key through FindPolozka, including its "Cmd" fallback, and casts m_control
        /// to IComponent. A key with no entry makes FindPolozka return null, so reading m_control
        /// throws NullReferenceException.
        /// </summary>
        public void SetToolTip(String key, String tooltip)
        {
            SetToolTip((IComponent) FindPolozka(key).m_control, tooltip);
        }

        /// <summary>
        /// Acts only when sender is a BaseItem whose Tag holds an AgendaMenuItem, and then calls
        /// that item's m_click with no arguments. Any other sender, any other Tag and a null
        /// m_click are all ignored without an error.
        /// </summary>
        public void Click(object sender, EventArgs e)
        {
            if (sender is BaseItem)
            {
                BaseItem item = (BaseItem)sender;
                if (item.Tag != null && item.Tag is AgendaMenuItem)
                {
                    AgendaMenuItem myItem = (AgendaMenuItem)item.Tag;

                    if (myItem.m_click != null)
                    {
                        myItem.m_click();
                    }
                }
            }
        }

        /// <summary>
        /// The Hashtable indexer returns null for a missing key, so a miss falls through to "Cmd" +
        /// key, and the result is null when neither is present. The plain key wins: if m_controls
        /// holds both "KniznicaPoziciavanie" and "CmdKniznicaPoziciavanie", the first is returned.
        /// A null key throws ArgumentNullException from the Hashtable.
        /// </summary>
        public AgendaMenuItem FindPolozka(String key)
        {
            AgendaMenuItem myItem = (AgendaMenuItem)m_controls[key];
            if (myItem == null)
            {
                myItem = (AgendaMenuItem)m_controls["Cmd" + key];
            }
            return myItem;
        }

        /// <summary>
        /// Each accessor runs FindPolozka on every read, so it returns null while m_controls has no
        /// entry for that key. The strings must stay equal to the keys passed in PripravMenu.
        /// </summary>
        public AgendaMenuItem comboKruzkyFilter { get { return FindPolozka("comboKruzkyFilter"); } }
        public AgendaMenuItem comboPohlady { get { return FindPolozka("comboPohlady"); } }
        public AgendaMenuItem comboObdobie { get { return FindPolozka("comboObdobie"); } }
        public AgendaMenuItem comboPredmety { get { return FindPolozka("comboPredmety"); } }
        public AgendaMenuItem comboTypZiaka { get { return FindPolozka("comboTypZiaka"); } }
        public AgendaMenuItem comboKniznicaTyp { get { return FindPolozka("comboKniznicaTyp"); } }
        public AgendaMenuItem comboTriedyFilter { get { return FindPolozka("comboTriedyFilter"); } }
        public AgendaMenuItem comboSkladUcebnic { get { return FindPolozka("comboSkladUcebnic"); } }
        public AgendaMenuItem comboPolrokFilter { get { return FindPolozka("comboPolrokFilter"); } }

        

        /// <summary>
        /// Passes straight through to the form's calendar combo without going through m_controls,
        /// so it works before or after PripravMenu.
        /// </summary>
        public Janus.Windows.CalendarCombo.CalendarCombo comboUcitelZamestnany { get { return m_Form.comboUcitelZamestnany; } }

        /// <summary>
        /// Tidies the ribbon in three steps. It sizes itemContainerCombos to its visible entries
        /// and shows or hides ribbonBarCombos, then shows or hides the Aktualne bar by its visible
        /// items, then moves bars on each tab to match the order recorded by PripravMenu. It
        /// depends on that record, so PripravMenu must have run first.
        /// </summary>
        public void RibbonUprac()
        {
            int visibleCombo = 0;
            int comboWidth = 0;
            foreach (BaseItem item in m_Form.itemContainerCombos.SubItems)
            {
                // For the date item its own Visible is not used; the form's
                // m_comboUcitelZamestnanyItemVisible flag decides whether it counts.
                bool visible = item.Visible;
                if (item == m_Form.comboUcitelZamestnanyItem)
                {
                    visible = m_Form.m_comboUcitelZamestnanyItemVisible;
                }
                if (visible)
                {
                    visibleCombo++;
                    // Only ComboBoxItem entries add width, so the date item adds to the count but
                    // not to the width. Each ComboBoxItem must carry an AgendaMenuItem in Tag,
                    // because the cast on it would otherwise fail.
                    if (item is ComboBoxItem)
                    {
                        ComboBoxItem combo = (ComboBoxItem)item;
                        // Keeps the widest ComboWidth of the visible combos, since they are
                        // stacked and share one width.
                        comboWidth = Math.Max(comboWidth, combo.ComboWidth);
                        ((AgendaMenuItem)combo.Tag).ComboDropDownHeightFix();
                    }
                }
            }
            // Allows 20 pixels of height per visible entry plus 10, and the widest combo plus 20.
            // Three visible entries with a widest ComboWidth of 185 give 205 by 70 (185 + 20, 3 ×
            // 20 + 10); with none visible the minimum is 20 by 10.
            m_Form.itemContainerCombos.MinimumSize = new System.Drawing.Size(comboWidth + 20, visibleCombo * 20 + 10);
            m_Form.itemContainerCombos.RecalcSize();

            Size sizeItemContainerCombos = m_Form.itemContainerCombos.Size;
            // RecalcSize can leave the container narrower than its minimum, so the width is raised
            // to the minimum while the height is kept.
            if (sizeItemContainerCombos.Width < m_Form.itemContainerCombos.MinimumSize.Width)
            {
                m_Form.itemContainerCombos.Size = new Size(m_Form.itemContainerCombos.MinimumSize.Width, m_Form.itemContainerCombos.Size.Height);
            }
            // The bar gets its own layout pass next, and it is then widened so that it is never
            // narrower than the container's minimum width.
            m_Form.ribbonBarCombos.RecalcLayout();

            Size sizeRibbonBarCombos = m_Form.ribbonBarCombos.Size;
            if (sizeRibbonBarCombos.Width < m_Form.itemContainerCombos.MinimumSize.Width)
            {
                m_Form.ribbonBarCombos.Size = new Size(m_Form.itemContainerCombos.MinimumSize.Width, m_Form.ribbonBarCombos.Size.Height);
            }
            bool visCombo = visibleCombo > 0;
            // The bar is changed only when its visibility must flip or m_comboNeedsRecalcLayout
            // asks for it. ResetCachedContentSize discards the remembered content size so that
            // RecalcLayout measures it again.
            if (m_Form.ribbonBarCombos.Visible != visCombo || m_comboNeedsRecalcLayout)
            {
                m_Form.ribbonBarCombos.Visible = visCombo;
                m_Form.ribbonBarCombos.ResetCachedContentSize();
                m_Form.ribbonBarCombos.RecalcLayout();
                m_comboNeedsRecalcLayout = false;
            }

            int visibleAktualne = 0;
            // A missing "Aktualne" entry skips this step. When present, its m_control must be a
            // RibbonBar, because it is cast to one twice.
            AgendaMenuItem itemAktualne = FindPolozka("Aktualne");
            if (itemAktualne != null)
            {
                foreach (BaseItem item in ((RibbonBar)itemAktualne.m_control).Items)
                {
                    if (item.Visible)
                    {
                        visibleAktualne++;
                    }
                }
                bool vis = visibleAktualne > 0;
                // Visibility and the cached size are changed only when the visible count crosses
                // zero, which avoids a reset on every call.
                if (itemAktualne.Visible != vis)
                {
                    itemAktualne.Visible = vis;
                    ((RibbonBar)itemAktualne.m_control).ResetCachedContentSize();
                }
            }

            foreach (BaseItem baseItem in m_Form.ribbonControl.Items)
            {
                if (baseItem is RibbonTabItem)
                {
                    RibbonTabItem tab = (RibbonTabItem)baseItem;
                    ArrayList al = new ArrayList();
                    foreach (Control control in tab.Panel.Controls)
                    {
                        if (control is RibbonBar)
                        {
                            RibbonBar ribbonBar = (RibbonBar)control;
                            al.Add(ribbonBar);
                            // Each bar is laid out first so that its Left value reflects the
                            // current layout before any comparison.
                            ribbonBar.RecalcLayout();
                        }
                    }
                    // Every bar found now must have an entry recorded for this panel by
                    // PripravMenu, because unboxing a missing entry with (int) throws
                    // NullReferenceException.
                    Hashtable orders = (Hashtable)m_ribbonPanel2ribbonBarOrders[tab.Panel];

                    // Repeated swap passes, at most five, stopping as soon as a whole pass changes
                    // nothing.
                    for (int pass = 0; pass < 5; pass++)
                    {
                        int change = 0;
                        for (int i = 0; i < al.Count; i++)
                        {
                            for (int j = 0; j < al.Count; j++)
                            {
                                // All ordered pairs are visited, so each pair of bars is checked
                                // twice per pass, once from each side.
                                if (i != j)
                                {
                                    RibbonBar barI = (RibbonBar)al[i];
                                    RibbonBar barJ = (RibbonBar)al[j];
                                    int orderI = (int)orders[barI];
                                    int orderJ = (int)orders[barJ];
                                    // Bars with equal Left are separated by moving the one with
                                    // the larger order number one pixel right. For example, orders
                                    // 1 and 3 both at Left 0 leave the order-3 bar at Left 1.
                                    // Every tie counts as a change, so another pass follows.
                                    if (barI.Left == barJ.Left)
                                    {
                                        if (orderI < orderJ)
                                        {
                                            barJ.Left++;
                                        }
                                        else if (orderI > orderJ)
                                        {
                                            barI.Left++;
                                        }
                                        change++;
                                    }
                                    else if (orderI < orderJ && barI.Left > barJ.Left)
                                    {
                                        change++;
                                        int oldLeft = barJ.Left;
                                        barJ.Left = barI.Left + 1;
                                        barI.Left = oldLeft;
                                    }
                                    else if (orderI > orderJ && barI.Left < barJ.Left)
                                    {
                                        change++;
                                        int oldLeft = barI.Left;
                                        barI.Left = barJ.Left + 1;
                                        barJ.Left = oldLeft;
                                    }
                                }
                            }
                        }
                        if (change == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Widens the ribbon by one pixel to force a resize, then recalculates its layout and calls
        /// ResumeLayout. Each call leaves the ribbon one pixel wider than before unless docking or
        /// another layout step resets the width.
        /// </summary>
        public void RibbonSuperUprac()
        {
            m_Form.ribbonControl.Width++;
            m_Form.ribbonControl.RecalcLayout();
            m_Form.ribbonControl.ResumeLayout();
        }

    }
}
