/*
 * A dialog that offers the current user the bulk operations their rights allow, grouped into
 * categories, and runs the chosen one. With an empty command name, the constructor builds a
 * HromadnyPrikaz for each permitted operation, drops any whose deprecatedYearID has been reached,
 * and fills the category list. Picking a category fills the command list, and picking a command
 * activates it through SetPrikaz. For "Universal..." commands, the user first picks a column, and
 * that choice creates a new command. The static GetSelectedRows collects the rows an operation
 * works on from the main grid or data set, then narrows them to what the user's rights allow, and
 * two static fields remember the last category and command between openings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	/// <summary>
	/// One command at a time is active, held in m_prikaz; the execute button hands control to that
	/// command's Vykonaj and the form closes only when it reports success.
	/// </summary>
	public class frmHromadne : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window; it supplies user rights, the data manager, the current year, image lists
		/// and the main grid that every step here reads.
		/// </summary>
		public MainForm m_Form;

        public List<DataRow> studenti = new List<DataRow>();

        /// <summary>
        /// Every operation offered in this dialog. The constructor's order of Add calls fixes the
        /// order of categories and of commands inside each category, and Dispose disposes each
        /// entry.
        /// </summary>
        private List<HromadnyPrikaz> hromadnePrikazy = new List<HromadnyPrikaz>();
        public Button btnPrijmi;
        private Button btnCancel;
        public Label labelOznacenych;
        public System.ComponentModel.Container components;
        public ListView listZiaci;
        private Label lblOperacia;
        public Label labelData;
        public TextBox txtData;
        /// <summary>
        /// The activated command; it stays null until SetPrikaz runs, and btnPopis_Click checks for
        /// that null.
        /// </summary>
        private HromadnyPrikaz m_prikaz;
        /// <summary>
        /// Hidden in the constructor and released through AgendaDialog.DisposeCombo in Dispose
        /// rather than only through the components container.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo comboData;
        public Label labelPomoc;
        public ComboBox comboData2;
        /// <summary>
        /// Column chooser shown only for "Universal..." commands; each item is a CBTypStr whose ID
        /// is the full command name passed to a new HromadnyPrikaz.
        /// </summary>
        public ComboBox universalStlpec;
        private Button btnPopis;
        private ListView listViewKategoria;
        private ListView listViewPrikazy;
        private LinkLabel linkPopis;

        /// <summary>
        /// An empty prikaz builds the whole menu filtered by rights; any other value opens the
        /// dialog on that single command, with the selection lists hidden.
        /// </summary>
        public frmHromadne(MainForm aForm, string prikaz)
        {
            m_Form = aForm;
            InitializeComponent();
            // The command list, student list and data combo stay hidden until a category or
            // command is chosen, so the dialog opens showing only categories.
            listViewPrikazy.Visible = false;
            listZiaci.Visible = false;
            listViewKategoria.SmallImageList = m_Form.m_ImageListSmall;
            comboData.Visible = false;
            if (prikaz == "") // chce pri plnofunkcnom programe aj pomocne vstupy spravovat
            {
                labelOznacenych.Text = "";
                labelData.Text = "";

                // Each block below adds commands only when HasBasicRight grants the matching
                // right. A user holding several rights collects the union of all blocks, and the
                // order of blocks is the order commands later appear in.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VZDELAVACIE_POUKAZY))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PrijmiPoukazy"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "ZrusPrijatePoukazy"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KRUZKY_POPLATKY))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradKruzky"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazKruzky"));
                }

                // Either right suffices here, so a user with only KRUZKY_POPLATKY still gets this
                // command without the voucher commands above.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VZDELAVACIE_POUKAZY) ||
                    m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KRUZKY_POPLATKY))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "UplatniPoukazVKruzku"));
                }

                // Any one of the three class or student data rights unlocks the same set of
                // personal-data commands.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_UDAJE) || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "Narodnost"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "Obcianstvo"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "OkresNarodenia"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "OkresBydliska"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "KopirujAdresuOtcovi"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "KopirujAdresuMatke"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "RCnaDatumAPohlavie"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymenMenoPriezvisko"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradOdbor"));
                }

                // Several separate ALL blocks follow; each adds its commands in turn, so with ALL
                // the user gets every one of them in this textual order.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradTriedu"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradKatalogoveCislo"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazKatalogoveCislo"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazTriedu"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "FormaTriedy"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradSkolu"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "MenoStudentVelkeMalePismena"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "MenoUcitelVelkeMalePismena"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "GenerujWWWStudentLoginHeslo"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "GenerujWWWUcitelLoginHeslo"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "GenerujStudentIC"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "GenerujUcitelIC"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "GenerujKnihaIC"));
                }
 
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                   hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradPrijimackyKriteriumVysledok"));
                   hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradPrijimackyVysledok"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajArchivZaznam"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradCudziJazyk1"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradCudziJazyk2"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PredmetNastavMa"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PredmetNastavNema"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NabozenstvoTyp"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "TypProspechuTriedy"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajSkupinaStudent"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "OdoberSkupinaStudent"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NazovTriedy"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NazovVysvedTriedy"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NavstevovaneKruzkyNaVysvedcenie"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NavstevovaneKruzkyNaVysvedcenieBodkociarka"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "KruzkyPolrok1Na2"));
                }

                // The cached MainForm flags narrow the narrower rights: with DOCHADZKA alone these
                // two commands appear only when m_reg2008cached is true, and with TRIEDA_VSETKO or
                // TRIEDA_DOCHADZKA only when m_reg2013cached is true, while ALL needs no flag.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA) && MainForm.m_reg2008cached) ||
                    ((m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) && MainForm.m_reg2013cached) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_DOCHADZKA) && MainForm.m_reg2013cached)))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "DochadzkaNaVysvedcenie"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "DochadzkaPredmetyNaVysvedcenie"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA) && MainForm.m_reg2011cached))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "DochadzkaNaVysvedcenieZaokruhlit"));
                }

                // Same pattern for certificate issue commands: ALL always, VSETKY_ZNAMKY with
                // m_reg2008cached, TRIEDA_VSETKO with m_reg2012cached.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY) && MainForm.m_reg2008cached) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) && MainForm.m_reg2012cached))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VysvedcenieVydanie1"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VysvedcenieVydanie2"));
                }

                // Adds TRIEDA_ZNAMKY with m_reg2012cached as one more way to get this command,
                // compared with the block above.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY) && MainForm.m_reg2008cached) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) && MainForm.m_reg2012cached) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_ZNAMKY) && MainForm.m_reg2012cached))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VysvedcenieDolozka"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                    (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY) && MainForm.m_reg2011cached))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VysvedcenieDolozkaDopisat"));
                }

                // Commands in this block are offered only when SchoolTypeJeStredna returns true,
                // on top of their own rights checks.
                if (m_Form.m_DataManag.SchoolTypeJeStredna())
                {
                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "DochadzkaVysvedcenieFixPrax"));
                    }
                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajPredmetZiakovi"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajDobrovolnyPredmetZiakovi"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradRokMaturity"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradMaturitnyTermin"));
                    }

                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS) ||
                      m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradKomisiu"));
                    }
                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradMaturitnuSkupinu"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradMaturitneSkupiny"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "KomisiaDoUcebne"));

                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "DatumKoncaMaturityRozpis"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "DatumKoncaMaturityPriamo"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "DatumKoncaMaturityNaKoniecStudia"));

                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UsporiadajMaturitnePredmety"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UsporiadajMaturitnePredmetyGym"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UsporiadajMaturitnePredmetyGymMad"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UsporiadajMaturitnePredmetySOU"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UsporiadajMaturitnePredmetySOUmad"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "PriradRokMaturityPredmetu"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazMaturitnyPredmetStudentovi"));
                    }

                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS) ||
                   m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazPredmetZRozpisu"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavDatumPCOZ"));
                    }

                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ZNAMKY) ||
                        m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavFormuPCOZ"));
                    }

                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                    {
                        // NastavUcebnyPlanStudent is added here for a school where
                        // SchoolTypeJeStredna is true and again further down for one where it is
                        // false, so it can be in the list at most once.
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavUcebnyPlanStudent"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "SkopirujPlanVzdelavaciStudent"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavPlanVzdelavaciStudentKomentar"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazPlanVzdelavaciStudent"));
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavStupenVzdelania"));

                    }
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE) ||
                    m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_VSETKO) ||
                    m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.TRIEDA_UDAJE))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "UniversalStudent"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "UniversalUcitel"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "UniversalTrieda"));
                }

                // Library and inventory universal edits additionally require IsRegistered to
                // return true.
                if (m_Form.IsRegistered())
                {
                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UniversalKniznica"));
                    }
                    if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                    {
                        hromadnePrikazy.Add(new HromadnyPrikaz(this, "UniversalInventar"));
                    }
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "ImportISIC"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "ImportITIC"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "UniversalPrintLog"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavUcitelomUzatvaraciuTabulku"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavVseobecnehoLekara"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavPravoUcitelom"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavPravoTriednymUcitelom"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazPravoUcitelom"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazVsetkyPravaUcitelom"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavTriedePredmetyPodlaPlanu"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavTriedePredmetyPodlaPlanuZiakov"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavCisloTlaciva"));
                }

                // Needs both ALL and GetSchoolType returning "5"; either alone adds nothing.
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && m_Form.m_DataManag.GetSchoolType() == "5")
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavZusStupen"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajPlatbu"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazPlatbu"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajPlatbuTriedam"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazPlatbuTriedam"));
                }
 
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavExternyAno"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavExternyNie"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VysvedcenieZnamka1"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VysvedcenieZnamka2"));
                }

                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "PridajCestovne"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavCestovne"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "VymazCestovne"));
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavRajonSkola"));

                }
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA))
                {
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "CenaVynasobKniznica"));
                }
                // Counterpart of the MATURITA_VSETKO block: a school where SchoolTypeJeStredna is
                // false gets this command with ALL instead.
                if (!m_Form.m_DataManag.SchoolTypeJeStredna() && m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                { 
                    hromadnePrikazy.Add(new HromadnyPrikaz(this, "NastavUcebnyPlanStudent"));
                }
                // Removes commands whose deprecatedYearID is set and not later than the current
                // year; zero means the command never expires. The index advances only when nothing
                // is removed, because RemoveAt shifts the next entry into slot i. Example with
                // current year 6 and commands A(0), B(5), C(0): A is kept with i=1, B is removed
                // so C moves to index 1, then C is kept.
                int i = 0;
                while (i < hromadnePrikazy.Count)
                {
                    if (hromadnePrikazy[i].deprecatedYearID != 0 &&
                        hromadnePrikazy[i].deprecatedYearID <= m_Form.m_CurrentYear)
                    {
                        hromadnePrikazy.RemoveAt(i);
                    }
                    else i++;
                }

                // The count is checked after the removal of deprecated commands, so a user whose
                // only commands have expired also sees the no-rights message.
                if (hromadnePrikazy.Count == 0)
                {
                    labelOznacenych.Text = "Nemáte právo na žiadnu hromadnú operáciu. Požiadajte svojho administrátora o zmenu práv, ak chcete spúšťať hromadné operácie.";
                }
                else
                {
                    labelOznacenych.Text = "Vyberte si typ hromadnej operácie. (Ak Vám chýba užitočná operácia, dajte nám vedieť: Pomoc/Otázky? Návrhy?)";
                }

                // BeginUpdate/EndUpdate around the fill avoid repainting after each added
                // category.
                listViewKategoria.BeginUpdate();
                listViewKategoria.Items.Clear();
                listViewKategoria.Columns.Add("Typ operácie", -1, HorizontalAlignment.Left);
                // Only the command list gets a fixed-width column; its items are added later in
                // listViewKategoria_SelectedIndexChanged.
                listViewPrikazy.Columns.Add("Hromadná operácia", 458, HorizontalAlignment.Left);
                int resIndex = -1;
                // Builds one category entry per distinct m_tag, in order of the first command
                // carrying that tag; the inner loop searches existing items by Tag so later
                // commands with the same tag add nothing.
                for (int i1 = 0; i1 < hromadnePrikazy.Count; i1++)
                {
                    HromadnyPrikaz hp = hromadnePrikazy[i1];
                    bool equals = false;
                    for (int j = 0; j < listViewKategoria.Items.Count; j++)
                    {
                        if ((string)listViewKategoria.Items[j].Tag == hp.m_tag)
                        {
                            equals = true;
                            break;
                        }
                    }
                    if (!equals)
                    {
                        ListViewItem lvi = new ListViewItem();
                        lvi.Tag = hp.m_tag;
                        // A tag not listed here still gets an item, but with empty text and no
                        // image set.
                        switch (hp.m_tag)
                        {
                            case "poukazy": lvi.Text = "Vzdelávacie poukazy"; lvi.ImageIndex = MainForm.GetImageIndex("Kruzok"); break;
                            case "student":
                                lvi.Text = !m_Form.m_DataManag.SchoolTypeJeStredna() ? "Žiaci" : "Študenti";
                                lvi.ImageIndex = MainForm.GetImageIndex("Student");
                                break;
                            case "trieda": lvi.Text = "Triedy"; lvi.ImageIndex = MainForm.GetImageIndex("Trieda"); break;
                            case "maturita": lvi.Text = "Maturita"; lvi.ImageIndex = MainForm.GetImageIndex("Maturita"); break;
                            case "vysvedcenie": lvi.Text = "Vysvedčenie"; lvi.ImageIndex = MainForm.GetImageIndex("Vysvedcenie"); break;
                            case "universal": lvi.Text = "Univerzálne zmeny"; lvi.ImageIndex = MainForm.GetImageIndex("Inventar"); break;
                            case "wwwic": lvi.Text = "Administrácia"; lvi.ImageIndex = MainForm.GetImageIndex("Mail"); break;
                        }
                        // When m_reg2010cached is true, the category chosen in an earlier opening
                        // is found again; Items.Count is read before the Add, so it equals the
                        // index the new item will get.
                        if (MainForm.m_reg2010cached)
                        {
                            if (m_lastListViewKategoriaTag != null && m_lastListViewKategoriaTag == hp.m_tag)
                            {
                                resIndex = listViewKategoria.Items.Count;
                            }
                        }
                        listViewKategoria.Items.Add(lvi);
                    }
                }
                // With exactly one category and m_reg2009cached true, that category is preselected
                // unless the remembered one was already found.
                if (listViewKategoria.Items.Count == 1 && MainForm.m_reg2009cached)
                {
                    if (resIndex == -1)
                    {
                        resIndex = 0;
                    }
                }
                // The category handler listViewKategoria_SelectedIndexChanged reads this selection
                // to fill listViewPrikazy; resIndex stays -1 when nothing was remembered, leaving
                // the user to choose.
                if (resIndex >= 0)
                {
                    listViewKategoria.Items[resIndex].Selected = true;
                }
                listViewKategoria.EndUpdate();
            }
            else
            {
                // Single-command mode: the named command becomes element 0 and is activated
                // immediately, so no category or command selection is needed.
                hromadnePrikazy.Add(new HromadnyPrikaz(this, prikaz));
                SetPrikaz(hromadnePrikazy[0]);
                lblOperacia.Visible = false;
                listViewKategoria.Visible = false;
                listViewPrikazy.Visible = false;
            }

            // Colors come from the shared AgendaDialog settings so this dialog matches the others.
            BackColor = AgendaDialog.FarbaDialogBackground;
            btnPrijmi.BackColor = AgendaDialog.FarbaDialogButton;
            btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            btnPopis.BackColor = AgendaDialog.FarbaDialogButton;

            // Text format with near horizontal and bottom vertical alignment, kept in m_sf.
            m_sf = new StringFormat();
            m_sf.Alignment = StringAlignment.Near;
            m_sf.LineAlignment = StringAlignment.Far;
        }

		#region Dispose
		
		/// <summary>
		/// Unhooks the two handlers, releases the Janus combo and every command in hromadnePrikazy
		/// before the designer container, then lets the base form finish.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
            if (disposing)
            {
                linkPopis.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPopis_LinkClicked);
                universalStlpec.SelectedIndexChanged -= new EventHandler(universalStlpec_SelectedIndexChanged);
                AgendaDialog.DisposeCombo(comboData);
                for (int i = 0; i < hromadnePrikazy.Count; i++)
                {
                    HromadnyPrikaz hp = hromadnePrikazy[i];
                    hp.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#endregion
		#region Designer generated code
		
		
		/// <summary>
		/// Designer layout. The execute button starts disabled, btnCancel is the form's
		/// CancelButton so Escape closes the dialog, and the data controls txtData, comboData2 and
		/// comboData share one position, so at most one of them is visible at a time.
		/// </summary>
		private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout comboData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmHromadne));
            this.btnPrijmi = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelOznacenych = new System.Windows.Forms.Label();
            this.comboData = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.labelData = new System.Windows.Forms.Label();
            this.listZiaci = new System.Windows.Forms.ListView();
            this.labelPomoc = new System.Windows.Forms.Label();
            this.lblOperacia = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.comboData2 = new System.Windows.Forms.ComboBox();
            this.universalStlpec = new System.Windows.Forms.ComboBox();
            this.btnPopis = new System.Windows.Forms.Button();
            this.listViewKategoria = new System.Windows.Forms.ListView();
            this.listViewPrikazy = new System.Windows.Forms.ListView();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnPrijmi
            // 
            this.btnPrijmi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrijmi.Enabled = false;
            this.btnPrijmi.Location = new System.Drawing.Point(96, 398);
            this.btnPrijmi.Name = "btnPrijmi";
            this.btnPrijmi.Size = new System.Drawing.Size(478, 24);
            this.btnPrijmi.TabIndex = 10;
            this.btnPrijmi.Text = "Vykonaj operáciu";
            this.btnPrijmi.Click += new System.EventHandler(this.btnPrijmi_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(582, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Zrušiť";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelOznacenych
            // 
            this.labelOznacenych.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOznacenych.Location = new System.Drawing.Point(16, 152);
            this.labelOznacenych.Name = "labelOznacenych";
            this.labelOznacenych.Size = new System.Drawing.Size(648, 16);
            this.labelOznacenych.TabIndex = 2;
            this.labelOznacenych.Text = "Označených";
            // 
            // comboData
            // 
            this.comboData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboData.BackColor = System.Drawing.SystemColors.Window;
            this.comboData.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            comboData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
    "/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
    "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
    "GridEXLayoutData>";
            this.comboData.DesignTimeLayout = comboData_DesignTimeLayout;
            this.comboData.DisplayMember = "";
            this.comboData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboData.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboData.Location = new System.Drawing.Point(176, 366);
            this.comboData.Name = "comboData";
            this.comboData.Size = new System.Drawing.Size(486, 20);
            this.comboData.TabIndex = 8;
            this.comboData.ValueMember = "";
            // 
            // labelData
            // 
            this.labelData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelData.Location = new System.Drawing.Point(16, 366);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(160, 24);
            this.labelData.TabIndex = 4;
            this.labelData.Text = "Kategória poskytovateľa:";
            // 
            // listZiaci
            // 
            this.listZiaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listZiaci.GridLines = true;
            this.listZiaci.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listZiaci.Location = new System.Drawing.Point(16, 176);
            this.listZiaci.MultiSelect = false;
            this.listZiaci.Name = "listZiaci";
            this.listZiaci.Size = new System.Drawing.Size(646, 176);
            this.listZiaci.TabIndex = 5;
            this.listZiaci.TabStop = false;
            this.listZiaci.View = System.Windows.Forms.View.List;
            this.listZiaci.SelectedIndexChanged += new System.EventHandler(this.listZiaci_SelectedIndexChanged);
            // 
            // labelPomoc
            // 
            this.labelPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPomoc.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelPomoc.Location = new System.Drawing.Point(16, 438);
            this.labelPomoc.Name = "labelPomoc";
            this.labelPomoc.Size = new System.Drawing.Size(646, 32);
            this.labelPomoc.TabIndex = 13;
            this.labelPomoc.Text = "Pomoc: Žiakov zo zoznamu na hlavnej obrazovke vyberiete pomocou myši a kláves CTRL" +
    " a SHIFT. (Ctrl znamená pridať/ubrať z výberu, Shift znamená označiť súvislú čas" +
    "ť)";
            // 
            // lblOperacia
            // 
            this.lblOperacia.Location = new System.Drawing.Point(16, 16);
            this.lblOperacia.Name = "lblOperacia";
            this.lblOperacia.Size = new System.Drawing.Size(120, 24);
            this.lblOperacia.TabIndex = 14;
            this.lblOperacia.Text = "Hromadná operácia:";
            this.lblOperacia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOperacia.Visible = false;
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.Location = new System.Drawing.Point(176, 366);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(486, 20);
            this.txtData.TabIndex = 8;
            this.txtData.Text = "txtData";
            this.txtData.Visible = false;
            // 
            // comboData2
            // 
            this.comboData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboData2.Location = new System.Drawing.Point(176, 366);
            this.comboData2.Name = "comboData2";
            this.comboData2.Size = new System.Drawing.Size(486, 21);
            this.comboData2.TabIndex = 15;
            this.comboData2.Text = "comboData2";
            this.comboData2.Visible = false;
            // 
            // universalStlpec
            // 
            this.universalStlpec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.universalStlpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.universalStlpec.Location = new System.Drawing.Point(408, 149);
            this.universalStlpec.MaxDropDownItems = 15;
            this.universalStlpec.Name = "universalStlpec";
            this.universalStlpec.Size = new System.Drawing.Size(256, 21);
            this.universalStlpec.TabIndex = 16;
            this.universalStlpec.Visible = false;
            this.universalStlpec.SelectedIndexChanged += new System.EventHandler(this.universalStlpec_SelectedIndexChanged);
            // 
            // btnPopis
            // 
            this.btnPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPopis.Location = new System.Drawing.Point(16, 398);
            this.btnPopis.Name = "btnPopis";
            this.btnPopis.Size = new System.Drawing.Size(72, 24);
            this.btnPopis.TabIndex = 17;
            this.btnPopis.Text = "&Popis";
            this.btnPopis.Click += new System.EventHandler(this.btnPopis_Click);
            // 
            // listViewKategoria
            // 
            this.listViewKategoria.FullRowSelect = true;
            this.listViewKategoria.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewKategoria.Location = new System.Drawing.Point(16, 16);
            this.listViewKategoria.MultiSelect = false;
            this.listViewKategoria.Name = "listViewKategoria";
            this.listViewKategoria.Size = new System.Drawing.Size(152, 128);
            this.listViewKategoria.TabIndex = 18;
            this.listViewKategoria.View = System.Windows.Forms.View.Details;
            this.listViewKategoria.SelectedIndexChanged += new System.EventHandler(this.listViewKategoria_SelectedIndexChanged);
            // 
            // listViewPrikazy
            // 
            this.listViewPrikazy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPrikazy.FullRowSelect = true;
            this.listViewPrikazy.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewPrikazy.Location = new System.Drawing.Point(184, 16);
            this.listViewPrikazy.MultiSelect = false;
            this.listViewPrikazy.Name = "listViewPrikazy";
            this.listViewPrikazy.Size = new System.Drawing.Size(480, 128);
            this.listViewPrikazy.TabIndex = 19;
            this.listViewPrikazy.View = System.Windows.Forms.View.Details;
            this.listViewPrikazy.SelectedIndexChanged += new System.EventHandler(this.listViewPrikazy_SelectedIndexChanged);
            // 
            // linkPopis
            // 
            this.linkPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPopis.Location = new System.Drawing.Point(608, 456);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 46;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // frmHromadne
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(680, 478);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.listViewPrikazy);
            this.Controls.Add(this.listViewKategoria);
            this.Controls.Add(this.btnPopis);
            this.Controls.Add(this.universalStlpec);
            this.Controls.Add(this.comboData2);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblOperacia);
            this.Controls.Add(this.labelPomoc);
            this.Controls.Add(this.listZiaci);
            this.Controls.Add(this.labelData);
            this.Controls.Add(this.comboData);
            this.Controls.Add(this.labelOznacenych);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrijmi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "frmHromadne";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hromadné operácie";
            this.ResumeLayout(false);
        }
        #endregion

        // vybere riadky z grigu kotry je kde a kde je
        public static List<System.Data.DataRow> GetSelectedRows(MainForm m_Form, string tabulka, string prikaz)
		{
            // Returns the rows of the table named tabulka that the operation prikaz should change,
            // or null after showing an error when a selected grid row has no matching student or
            // teacher record. The source depends on what the main window shows: its own selected
            // grid rows, IDs mapped to data set rows, a class expanded to its students, the grade
            // sheet, or the whole table. Users without ALL then pass through a rights filter.
            List<DataRow> res = new List<DataRow>();
            bool hotovo = false;
            // The grid shows the requested table, so the DataRow behind each selected record row
            // is used as is; group and other non-record rows are skipped.
            if (m_Form.m_CurrentViewTable == tabulka)
            {
                foreach (Janus.Windows.GridEX.GridEXSelectedItem Item in m_Form.GetMainGrid().SelectedItems)
                {
                    if (Item.RowType == Janus.Windows.GridEX.RowType.Record)
                    {
                        System.Data.DataRowView rv = (System.Data.DataRowView)Item.GetRow().DataRow;
                        res.Add(rv.Row);
                    }
                }
            }
            else
            {
                // Views whose grid rows only carry StudentID; each ID is turned into the real
                // StudentRow of the current year.
                if ((m_Form.m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV) ||
                    (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && (m_Form.m_currentGrid == Const.CONST_GRID_MATURITA
                        || m_Form.m_currentGrid == Const.CONST_GRID_ABSOLVENTSKA_SKUSKA 
                        || m_Form.m_currentGrid == Const.CONST_GRID_ZAVERECNA_SKUSKA 
                        || m_Form.m_currentGrid == Const.CONST_GRID_MATURITNY_ROZVRH 
                        || m_Form.m_currentGrid == Const.CONST_GRID_VCELICKA))
                )
                {
                    if (tabulka == "Student")
                    {
                        m_Form.m_DataManag.FillStudents();
                        Hashtable hashtable = new Hashtable();
                        foreach (Janus.Windows.GridEX.GridEXSelectedItem Item in m_Form.GetMainGrid().SelectedItems)
                        {
                            if (Item.RowType == Janus.Windows.GridEX.RowType.Record)
                            {
                                System.Data.DataRowView rv = (System.Data.DataRowView)Item.GetRow().DataRow;
                                // IDs of zero or less are skipped and the hashtable keeps one row
                                // per student: selected rows with StudentID 12, 12 and 0 give one
                                // lookup and one result.
                                int studentID = (int)rv.Row["StudentID"];
                                if (studentID > 0 && !hashtable.ContainsKey(studentID))
                                {
                                    hashtable.Add(studentID, true);
                                    MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromIDs(studentID, m_Form.m_CurrentYear);
                                    if (studentRow == null)
                                    {
								        evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", 
                                            "evbeRa Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Error);
                                        // One missing student aborts the whole collection; callers
                                        // must be ready for null rather than a partial list.
                                        return null;
                                    }
                                    else res.Add(studentRow);
                                }
                            }
                        }
                        // hotovo is set only for tabulka "Student", so other tables requested from
                        // these views fall through to the checks below.
                        hotovo = true;
                    }
                }
                // Same mapping as for students, but through UcitelID and FindUcitel, which takes
                // no year.
                if (!hotovo && (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV || (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID && m_Form.m_currentGrid == Const.CONST_GRID_UCITEL)))
                {
                    if (tabulka == "Ucitel")
                    {
                        m_Form.m_DataManag.FillUcitelia();
                        Hashtable hashtable = new Hashtable();
                        foreach (Janus.Windows.GridEX.GridEXSelectedItem Item in m_Form.GetMainGrid().SelectedItems)
                        {
                            if (Item.RowType == Janus.Windows.GridEX.RowType.Record)
                            {
                                System.Data.DataRowView rv = (System.Data.DataRowView)Item.GetRow().DataRow;
                                int ucitelID = (int)rv.Row["UcitelID"];
                                if (ucitelID > 0 && !hashtable.ContainsKey(ucitelID))
                                {
                                    hashtable.Add(ucitelID, true);
                                    MainDataSet.UcitelRow ucitelRow = m_Form.m_DataManag.FindUcitel(ucitelID);
                                    if (ucitelRow == null)
                                    {
								        evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", 
                                            "evbeRa Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Error);
                                        return null;
                                    }
                                    else res.Add(ucitelRow);
                                }
                            }
                        }
                        hotovo = true;
                    }
                }
                if (!hotovo)
                {
                    // Selecting classes while asking for students expands each selected class to
                    // every student row with that TriedaID in the data set.
                    if (m_Form.m_CurrentViewTable == "Trieda" && tabulka == "Student" )
                    {
                        m_Form.m_DataManag.FillStudents();
                        foreach(Janus.Windows.GridEX.GridEXSelectedItem Item in m_Form.GetMainGrid().SelectedItems)
                        {
                            if (Item.RowType == Janus.Windows.GridEX.RowType.Record)
                            {
                                System.Data.DataRowView rv = (System.Data.DataRowView)Item.GetRow().DataRow;
                                int iTriedaID = (int)rv.Row["TriedaID"];
                                System.Data.DataRow [] rows = m_Form.GetDataSet().Student.Select("TriedaID = " + iTriedaID);
                                for(int i=0; i < rows.Length;i++)
                                {
                                    res.Add(rows[i]);
                                }
                            }
                        }
                    }
                    else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY && tabulka == "Student")
                    {
                        // In the grade view every row of the grade table is used, not only the
                        // selected ones, and each is looked up by StudentID, current year and
                        // Kopia; rows without a match are skipped silently.
                        foreach(System.Data.DataRow r in m_Form.m_ZnamkyDG.m_DSZnamky.Tables[0].Rows)
                        {
                            int iStudent = (int)r["StudentID"];
                            if (iStudent > 0)
                            {
                                int iKopia = (int)r["Kopia"];
                                MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(iStudent, m_Form.m_CurrentYear, iKopia);
                                if (sr!=null) res.Add(sr);
                            }
                        }
                    }
                    else
                    {
                        // Fallback: loads the requested table and returns all its rows, but only
                        // for a user with ALL; anyone else gets an empty list here.
                        bool hasAll=m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
                        switch (tabulka)
                        {
                            case "Student": m_Form.m_DataManag.FillStudents(); break;
                            case "Trieda": m_Form.m_DataManag.FillTrieda(); break;
                            case "Ucitel": m_Form.m_DataManag.FillUcitelia(); break;
                            case "Komisia": m_Form.m_DataManag.FillKomisia(); break;
                            case "Predmet": m_Form.m_DataManag.FillPredmet(); break;
                            case "Inventar": m_Form.m_DataManag.FillSimple("Inventar"); break;
                            case "Kniznica": m_Form.m_DataManag.FillSimple("Kniznica"); break;
                        }
                        DataTable dt=m_Form.GetDataSet().Tables[tabulka];
                        for(int i=0; i<dt.Rows.Count;i++) 
                        {
                            
                            if (hasAll) res.Add(dt.Rows[i]);
                        }
                    }
                }
            }
            // A user with ALL gets the collected rows unchanged; for everyone else each row is
            // checked against class rights tied to the command.
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                List<DataRow> res2 = new List<DataRow>();
                foreach (DataRow r in res)
                {
                    // Only student rows that are StudentRow instances are checked per command; the
                    // existing comment marks this as the rights filter for bulk steps.
                    if (tabulka == "Student" && r is MainDataSet.StudentRow) // filter pre kontrolu prav na hromadne kroky
                    {

                        MainDataSet.StudentRow sr = (MainDataSet.StudentRow)r;
                        // A student without a class keeps triedaID 0, which makes every
                        // class-based right below fail, so such a student passes only through a
                        // global right.
                        int triedaID = 0;

                        if (!sr.IsTriedaIDNull())
                        {
                            triedaID = sr.TriedaID;
                        }
                        // Attendance commands: global DOCHADZKA, or write access to the attendance
                        // of the student's class.
                        if (prikaz == "DochadzkaNaVysvedcenie" || prikaz == "DochadzkaPredmetyNaVysvedcenie")
                        {
                            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.DOCHADZKA) ||
                                (triedaID != 0 && UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaDochadzka(triedaID))))
                            {
                                res2.Add(r);
                            }
                        }
                        else if (prikaz == "VysvedcenieVydanie1" || prikaz == "VysvedcenieVydanie2" || prikaz == "VysvedcenieDolozka")
                        {
                            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY) ||
                                (triedaID != 0 && UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaUdaje(triedaID))))
                            {
                                res2.Add(r);
                            }
                            else if (triedaID != 0 && UserRights.IsWrite(m_Form.m_UserRights.GetRightZnamkyTrieda(triedaID)))
                            {
                                res2.Add(r);
                            }
                        }
                        else if (prikaz == "UniversalStudent#" || prikaz == "Narodnost" || prikaz == "Obcianstvo" || prikaz == "OkresNarodenia" || prikaz == "OkresBydliska" || prikaz == "KopirujAdresuOtcovi" || prikaz == "KopirujAdresuMatke" || prikaz == "RCnaDatumAPohlavie" || prikaz == "VymenMenoPriezvisko" || prikaz == "PriradOdbor" || prikaz == "NabozenstvoTyp")
                        {
                            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE) ||
                                (triedaID != 0 && UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaUdaje(triedaID))))
                            {
                                res2.Add(r);
                            }
                        }
                        else if ( // prikazy spustitelne hromadne len s pravom triedy vsetko na triede
                                (prikaz == "PridajArchivZaznam")
                               || (prikaz == "PriradCudziJazyk1")
                               || (prikaz == "PriradCudziJazyk2")
                               || (prikaz == "PredmetNastavMa")
                               || (prikaz == "PredmetNastavNema")
                            )
                        {
                            // These pass with STUDENTI_UDAJE or write access under
                            // GetRightTriedaVsetko for the student's class.
                            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) ||
                                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE) ||
                                (triedaID != 0 && UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaVsetko(triedaID)))
                                )
                            {
                                res2.Add(r);
                            }

                        }
                        else
                        {
                            // Student commands not named above keep every row.
                            res2.Add(r);
                        }
                        // continue skips the shared Add at the end of the loop so a student row is
                        // never added twice.
                        continue;
                    }
                    else if (tabulka == "Trieda" || r is MainDataSet.TriedaRow)
                    {
                        MainDataSet.TriedaRow tr = (MainDataSet.TriedaRow)r;
                        if (prikaz == "TypProspechuTriedy" && 
                            !(m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) || UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaUdaje(tr.TriedaID))) )
                        {
                            continue;
                        }
                    }
                    // Rows of all other tables, and classes not dropped above, are kept.
                    res2.Add(r);
                }
                return res2;
            }
            return res;
		}

        /// <summary>
        /// Activates the command and makes it the target of the Vykonaj call made by
        /// btnPrijmi_Click. The description button is enabled only when popis is non-empty, and
        /// each activation is written to the run log with name and stlpec.
        /// </summary>
        private void SetPrikaz(HromadnyPrikaz prikaz)
        {
            listZiaci.Visible = true;
            m_prikaz = prikaz;
            prikaz.Aktivuj();
            btnPopis.Enabled = (prikaz.popis!="");
            MainTools.Tools.EvidujRunLog("Hromadný príkaz aktivovaný: " + m_prikaz.name + " " + m_prikaz.stlpec );
        }

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();		
		}

		/// <summary>
		/// Vykonaj returns whether the operation finished; on false the dialog stays open so the
		/// user can correct the input and try again.
		/// </summary>
		private void btnPrijmi_Click(object sender, System.EventArgs e)
		{
			if (m_prikaz.Vykonaj()) Close();
		}

		/// <summary>
		/// Any selection is cleared at once, so the student list only displays rows.
		/// </summary>
		private void listZiaci_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			listZiaci.SelectedItems.Clear();
		}

        /// <summary>
        /// Routes a chosen command. A name starting with "Universal" is not activated itself; its
        /// remainder names a table, and its columns are offered in universalStlpec. Any other
        /// command is activated directly.
        /// </summary>
        private void PrikazVybrany(HromadnyPrikaz hp)
        {
            if (hp.name.StartsWith("Universal"))
            {
                universalStlpec.Items.Clear();
                // Example: "UniversalStudent" gives tabulka "Student".
                string tabulka = hp.name.Substring("Universal".Length);
                for (int i = 0; i < m_Form.m_DataDef.m_ColumnNamesDef.GetLength(0); i++)
                {
                    ColumnDef cd = m_Form.m_DataDef.m_ColumnNamesDef[i];
                    string tab = cd.Tabulka;
                    bool ok = (tab == tabulka);
                    // For students, columns of StudentExtra, StudentGlobal and the three exam
                    // tables count too, so one universal student command can reach all of them.
                    if (!ok && tabulka == "Student")
                    {
                        if (tab == "StudentExtra" || tab == "StudentGlobal" ||
                            tab == "AbsolventskaSkuska" || tab == "ZaverecnaSkuska" ||
                            tab == "Maturita")
                        {
                            ok = true;
                        }
                    }
                    if (ok)
                    {
                        // Only columns flagged Hromadne are offered; exam columns get a prefix so
                        // equal captions from different tables stay distinguishable.
                        if (cd.Hromadne)
                        {
                            string s = cd.Caption;
                            if (tab == "AbsolventskaSkuska") s = "Absolventská skúška->" + s;
                            else if (tab == "ZaverecnaSkuska") s = "Záverečná skúška->" + s;
                            else if (tab == "Maturita") s = "Maturita->" + s;
                            // The ID uses the column's own table, so a StudentExtra column
                            // produces "UniversalStudentExtra#" followed by the column, not
                            // "UniversalStudent#".
                            universalStlpec.Items.Add(new CBTypStr("Universal" + tab + "#" + cd.Stlpec, s));
                        }
                    }
                }
                // Items were just cleared, so setting index 0 raises
                // universalStlpec_SelectedIndexChanged, which activates the command for the first
                // offered column; the list must contain at least one column for index 0 to exist.
                universalStlpec.SelectedIndex = 0;
                universalStlpec.Visible = true;
            }
            else
            {
                universalStlpec.Visible = false;
                SetPrikaz(hp);
            }
        }
        /// <summary>
        /// Acts only while some command is selected in listViewPrikazy. The chosen CBTypStr ID, for
        /// example a "UniversalMaturita#" name, becomes a new HromadnyPrikaz that SetPrikaz
        /// activates in place of any earlier one.
        /// </summary>
        private void universalStlpec_SelectedIndexChanged(object sender, EventArgs e) // vybrali ste sa jeden z moznosti podkategorie univerzalna operacia
        {
            if (sender != null && sender.GetType()==typeof(ComboBox))
            {
                if (listViewPrikazy.SelectedItems.Count > 0)
                {
                    HromadnyPrikaz r = (HromadnyPrikaz)listViewPrikazy.SelectedItems[0].Tag;
                    Object vybs = ((ComboBox)sender).SelectedItem;
                    if (vybs != null && vybs.GetType() == typeof(CBTypStr))
                    {
                        string p = ((CBTypStr)vybs).ID;
                        HromadnyPrikaz hp = new HromadnyPrikaz(this, p);
                        SetPrikaz(hp);
                    }
                }
            }
        }

        /// <summary>
        /// Before any command is activated, the button explains how to use it; afterwards it shows
        /// the command's popis under its title.
        /// </summary>
        private void btnPopis_Click(object sender, System.EventArgs e)
        {
            if (m_prikaz == null)
            {
                evberaMessageBox.Show(this, "Viac informácií o vybranej hromadnej operácii sa dozviete po výbere operácie a kliknutí na toto tlačidlo.",
                    "Popis hromadnej operácie",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                if (m_prikaz != null && m_prikaz.popis != "")
                {
                    evberaMessageBox.Show(this, m_prikaz.popis, m_prikaz.title,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Shows the commands of the chosen category. The tag is stored in the static field the
        /// constructor reads on the next opening. Each command's title becomes an item tagged with
        /// the command itself, and one item is preselected.
        /// </summary>
        private void listViewKategoria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewKategoria.SelectedItems.Count <= 0) return;

            ListViewItem category = listViewKategoria.SelectedItems[0];
            string categorytag = (string)category.Tag;
            m_lastListViewKategoriaTag = categorytag;

            listViewPrikazy.BeginUpdate();
            listViewPrikazy.Items.Clear();

            Color edit_bc = Color.White;
            int resIndex = -1;

            foreach (HromadnyPrikaz hp in hromadnePrikazy)
            {
                if (hp.m_tag == categorytag)
                {
                    ListViewItem newItem = new ListViewItem();
                    newItem.Text = hp.title;
                    newItem.Tag = hp;
                    // The list's background takes m_backColor of the last matching command, or
                    // stays white when there is none.
                    edit_bc = hp.m_backColor;
                    // When m_reg2010cached is true, the command last chosen in this category, by
                    // name, becomes the selection target.
                    if (MainForm.m_reg2010cached)
                    {  
                        if (m_lastListViewKategoria2prikaz!=null && m_lastListViewKategoria2prikaz.ContainsKey(categorytag))
                        {
                            string sel = (string)m_lastListViewKategoria2prikaz[categorytag];
                            if (sel == hp.name)
                            {
                                resIndex =listViewPrikazy.Items.Count;
                            }
                        }
                    }
                    listViewPrikazy.Items.Add(newItem);
                    // Falls back to the first item, while a remembered match found later overrides
                    // it. Example: commands A, B, C with B remembered give resIndex 0 after A,
                    // then 1 at B, and C leaves it at 1.
                    if (resIndex == -1)
                    {
                        resIndex = 0;
                    }
                }
            }
            listViewPrikazy.BackColor = edit_bc;
            // Clearing first and then selecting resIndex raises
            // listViewPrikazy_SelectedIndexChanged, which passes the command on to PrikazVybrany.
            listViewPrikazy.SelectedItems.Clear();
            if (resIndex >= 0)
            {
                listViewPrikazy.Items[resIndex].Selected = true;
            }
            listViewPrikazy.EndUpdate();
            listViewPrikazy.Visible = true;
            // Scrolls so a preselected command far down the list is on screen.
            if (resIndex >= 0)
            {
                listViewPrikazy.EnsureVisible(resIndex);
            }
        }

        /// <summary>
        /// Remembers, per category tag, the name of the chosen command in a static Hashtable that
        /// is created on first use, then routes the command through PrikazVybrany.
        /// </summary>
        private void listViewPrikazy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewPrikazy.SelectedItems.Count <= 0) return;
            HromadnyPrikaz hp = (HromadnyPrikaz)listViewPrikazy.SelectedItems[0].Tag;
            if (m_lastListViewKategoria2prikaz == null) m_lastListViewKategoria2prikaz = new Hashtable();
            m_lastListViewKategoria2prikaz[hp.m_tag] = hp.name;
            PrikazVybrany(hp);
        }

        private void linkPopis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(634);
        }

        /// <summary>
        /// Static, so shared by every instance of this dialog and kept for the life of the process;
        /// the constructor and category handler use them to reopen on the last category and
        /// command.
        /// </summary>
        private static string m_lastListViewKategoriaTag;
        private static Hashtable m_lastListViewKategoria2prikaz;

        /// <summary>
        /// Created at the end of the constructor; no method shown here reads it.
        /// </summary>
        private System.Drawing.StringFormat m_sf;
    }
}
