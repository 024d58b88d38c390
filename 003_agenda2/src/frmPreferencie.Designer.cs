using System;
using System.Windows.Forms;

namespace agenda2
{
    public partial class frmPreferencie : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private MainForm m_Form;
        // true az po naplneni vsetkych ovladacov v konstruktore
        private bool m_bInitialized = false;
        // nainstalovane fonty, zisti sa raz (InitFontCombo)
        private System.Collections.ArrayList m_installedFonts = null;
        // pocty tyzdnov podla rocnika, index = rocnik (0 nepouzity)
        private NumericUpDown[] m_numTyzdnovRocnik;
        // oba polroky pri otvoreni okna
        private bool m_wasObaPolroky = false;

        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabVysvedcenia;
        private System.Windows.Forms.CheckBox checkVysvedcenieObcianstvoSkratka;
        private System.Windows.Forms.LinkLabel linkHelpVysvedcenieObcianstvo;
        private System.Windows.Forms.CheckBox checkOslobodenyNeabsolvoval;
        private System.Windows.Forms.LinkLabel linkHelpOslobodenyNeabsolvoval;
        private System.Windows.Forms.CheckBox checkProspelSpomlckami;
        private System.Windows.Forms.ComboBox comboProspelSpomlckami;
        private System.Windows.Forms.CheckBox checkVysvedcenieHodinyPomlcka;
        private System.Windows.Forms.CheckBox checkVysvedceniePracovalPomlcka;
        private System.Windows.Forms.CheckBox checkSK_ALTpomlcka;
        private System.Windows.Forms.CheckBox checkSK_ALTenter;
        private System.Windows.Forms.CheckBox checkALTmiestoNarodeniaPreklad;
        private System.Windows.Forms.CheckBox checkALTmenoTlacit;
        private System.Windows.Forms.CheckBox checkDatumAnglickyAmericky;
        private System.Windows.Forms.RadioButton radioVysvedcenieDochadzkaDo16;
        private System.Windows.Forms.LinkLabel linkHelpDochadzka16;
        private System.Windows.Forms.RadioButton radioVysvedcenieDochadzkaDo10;
        private System.Windows.Forms.RadioButton radioVysvedcenieDochadzkaVzdy;
        private System.Windows.Forms.GroupBox groupVysvedcenieDochadzka;
        private System.Windows.Forms.CheckBox checkVysvedceniePredmetVelkePismeno;
        private System.Windows.Forms.LinkLabel linkHelpVysvedceniePredmetVelkePismeno;
        private System.Windows.Forms.CheckBox checkVysvedcenieSpravanieSlovneSlovom;
        private System.Windows.Forms.LinkLabel linkHelpVysvedcenieSpravanieSlovneSlovom;
        private System.Windows.Forms.CheckBox checkVysvedcenieSpravanieAkoZnamka;
        private System.Windows.Forms.CheckBox checkVysvedceniaAutomatika;
        private System.Windows.Forms.LinkLabel linkHelpVysvedceniaAutomatika;
        private System.Windows.Forms.CheckBox checkVysvedcenieTlacMenoUcitelRiaditel;
        private System.Windows.Forms.LinkLabel linkHelpTlacitMenoUcitelRiaditel;
        private System.Windows.Forms.CheckBox checkTlacitQRkod;
        private System.Windows.Forms.LinkLabel linkPomocQR;
        private System.Windows.Forms.RadioButton radioSlovneDefault;
        private System.Windows.Forms.RadioButton radioSlovneKratke;
        private System.Windows.Forms.RadioButton radioSlovnePlusVysledky;
        private System.Windows.Forms.RadioButton radioSlovneKomplet;
        private System.Windows.Forms.GroupBox groupSlovneHodnotenie;
        private System.Windows.Forms.CheckBox checkCharakteristikaOdboruRod;
        private System.Windows.Forms.CheckBox checkZaverAbsolZnamkaPad;
        private System.Windows.Forms.CheckBox checkPlanVzdelavaciStudentPodlaZnamok;
        private System.Windows.Forms.Panel panelTlacVysvedceni;
        private System.Windows.Forms.TabPage tabTlac;
        private System.Windows.Forms.CheckBox checkVyskrtavatPrazdne;
        private System.Windows.Forms.RadioButton radioVyskrtTyp1;
        private System.Windows.Forms.RadioButton radioVyskrtTyp2;
        private System.Windows.Forms.RadioButton radioVyskrtTyp3;
        private System.Windows.Forms.Label labelVyskrtHrubka;
        private System.Windows.Forms.NumericUpDown numVyskrtHrubka;
        private System.Windows.Forms.Label labelVyskrtPercX;
        private System.Windows.Forms.NumericUpDown numVyskrtPercX;
        private System.Windows.Forms.Label labelVyskrtPercY;
        private System.Windows.Forms.NumericUpDown numVyskrtPercY;
        private System.Windows.Forms.GroupBox groupVyskrtavat;
        private System.Windows.Forms.CheckBox checkVyskrtavatDolozku;
        private System.Windows.Forms.RadioButton radioVyskrtDolozkaTyp1;
        private System.Windows.Forms.RadioButton radioVyskrtDolozkaTyp2;
        private System.Windows.Forms.RadioButton radioVyskrtDolozkaTyp3;
        private System.Windows.Forms.GroupBox groupBoxVyskrtavatDolozku;
        private System.Windows.Forms.CheckBox checkKorekciaTlac;
        private System.Windows.Forms.CheckBox checkTlacCistyPapier;
        private System.Windows.Forms.CheckBox checkFixZleVyskrtnutie1polrok;
        private System.Windows.Forms.CheckBox checkObaPolroky;
        private System.Windows.Forms.RadioButton radioTlacPolrokPredmetNormalne;
        private System.Windows.Forms.LinkLabel linkPomocTlacPolrok;
        private System.Windows.Forms.RadioButton radioTlacPolrokPredmetVsetkyNazvy;
        private System.Windows.Forms.RadioButton radioTlacPolrokVyskrtajVsetkoNaraz;
        private System.Windows.Forms.GroupBox groupTlacPolrok;
        private System.Windows.Forms.CheckBox checkZobrazovatMenoSkolyVHlavicke;
        private System.Windows.Forms.LinkLabel linkHlavicka;
        private System.Windows.Forms.Label labelFontProperty;
        private System.Windows.Forms.ComboBox comboFontProperty;
        private System.Windows.Forms.Button btnFontColorProperty;
        private System.Windows.Forms.Label labelFontStatic;
        private System.Windows.Forms.ComboBox comboFontStatic;
        private System.Windows.Forms.Button btnFontColorStatic;
        private System.Windows.Forms.GroupBox groupPismo;
        private System.Windows.Forms.TabPage tabDatumy;
        private System.Windows.Forms.Label labelStvrtrok1;
        private Janus.Windows.CalendarCombo.CalendarCombo datumStvrtrok1;
        private System.Windows.Forms.Label labelPolrok1;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPolrok1;
        private System.Windows.Forms.Label labelStvrtrok3;
        private Janus.Windows.CalendarCombo.CalendarCombo datumStvrtrok3;
        private System.Windows.Forms.Label labelPolrok2;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPolrok2;
        private System.Windows.Forms.Label labelPolrok2Maturanti;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPolrok2Maturanti;
        private System.Windows.Forms.Label labelPolrok2ZaverecneSkusky;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPolrok2ZaverecneSkusky;
        private System.Windows.Forms.Label labelPolrok2AbsolventskeSkusky;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPolrok2AbsolventskeSkusky;
        private System.Windows.Forms.Label labelPrvyTyzdenPondelok;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPrvyTyzdenPondelok;
        private System.Windows.Forms.Label labelPrepnutAktualnyRok;
        private Janus.Windows.CalendarCombo.CalendarCombo datumPrepnutAktualnyRok;
        private System.Windows.Forms.RadioButton radioRegisterDatumDnes;
        private System.Windows.Forms.RadioButton radioRegisterDatumPredvoleny;
        private Janus.Windows.CalendarCombo.CalendarCombo datumRegister;
        private System.Windows.Forms.GroupBox groupRegisterDatum;
        private System.Windows.Forms.TabPage tabZnamky;
        private System.Windows.Forms.RadioButton radioZnamkovanieZnamky;
        private System.Windows.Forms.RadioButton radioZnamkovanieBody;
        private System.Windows.Forms.RadioButton radioZnamkovaniePercenta;
        private System.Windows.Forms.LinkLabel linkPopisZnamkovanie;
        private System.Windows.Forms.GroupBox groupZnamkovanieZnamkyBody;
        private System.Windows.Forms.CheckBox checkZnamkovaniePovolitZnamky;
        private System.Windows.Forms.LinkLabel linkPomocZnamkyBodyPercenta;
        private System.Windows.Forms.CheckBox checkZnamkovaniePovolitBody;
        private System.Windows.Forms.CheckBox checkZnamkovaniePovolitPercenta;
        private System.Windows.Forms.CheckBox checkZnamkovaniePovolitNezaradene;
        private System.Windows.Forms.CheckBox checkZnamkovaniePovolitAgendaPriebezne;
        private System.Windows.Forms.RadioButton radioZnamky1az5;
        private System.Windows.Forms.RadioButton radioZnamky1az7;
        private System.Windows.Forms.GroupBox groupTypZnamkovania;
        private System.Windows.Forms.RadioButton radioNecelociselneInt;
        private System.Windows.Forms.RadioButton radioNecelociselneHodnota;
        private System.Windows.Forms.GroupBox groupNecelociselneZnamky;
        private System.Windows.Forms.RadioButton radioZnamkyUsporiadanieStandardne;
        private System.Windows.Forms.RadioButton radioZnamkyUsporiadaniePriezviskoMeno;
        private System.Windows.Forms.RadioButton radioZnamkyUsporiadanieKatalogoveCislo;
        private System.Windows.Forms.GroupBox groupZnamkyUsporiadanie;
        private System.Windows.Forms.RadioButton radioZnamkyZobrazenieStandardne;
        private System.Windows.Forms.RadioButton radioZnamkyZobrazeniePriezviskoMeno;
        private System.Windows.Forms.RadioButton radioZnamkyZobrazenieMenoPriezvisko;
        private System.Windows.Forms.GroupBox groupZnamkyZobrazenie;
        private System.Windows.Forms.CheckBox checkHlavnyPredmetNaZaciatok;
        private System.Windows.Forms.Label labelVcelickaPomenovanie;
        private System.Windows.Forms.ComboBox comboVcelickaPomenovanie;
        private System.Windows.Forms.TabPage tabKlasifikacia;
        private System.Windows.Forms.CheckBox checkKlasifikaciaPriemerProspechov;
        private System.Windows.Forms.LinkLabel linkPopisPriemery;
        private System.Windows.Forms.CheckBox checkKlasifikaciaPriemerPriemerovPredmetov;
        private System.Windows.Forms.CheckBox checkKlasifikaciaPriemerZnamok;
        private System.Windows.Forms.CheckBox checkKlasifikaciaPriemerZnamokAjNepovinne;
        private System.Windows.Forms.CheckBox checkKlasifikaciaZapocitatNeklasifikovanych;
        private System.Windows.Forms.CheckBox checkKlasifikaciaZapocitatNeklasifikovanychDochadzka;
        private System.Windows.Forms.GroupBox groupKlasifikaciaZiaka;
        private System.Windows.Forms.RadioButton radioKlasifikaciaTriedyPriemerProspechov;
        private System.Windows.Forms.RadioButton radioKlasifikaciaTriedyPriemerZnamok;
        private System.Windows.Forms.RadioButton radioKlasifikaciaTriedyPriemerPriemerovPredmetov;
        private System.Windows.Forms.CheckBox checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch;
        private System.Windows.Forms.GroupBox groupKlasifikaciaTriedy;
        private System.Windows.Forms.CheckBox checkKlasifikaciaSkolyPriemerProspechovZiakov;
        private System.Windows.Forms.CheckBox checkKlasifikaciaSkolyPriemerZnamokZiakov;
        private System.Windows.Forms.CheckBox checkKlasifikaciaSkolyPriemerPriemerovTried;
        private System.Windows.Forms.CheckBox checkKlasifikaciaSkolyPriemerPriemerovPredmetov;
        private System.Windows.Forms.GroupBox groupKlasifikaciaSkoly;
        private System.Windows.Forms.TabPage tabDochadzka;
        private System.Windows.Forms.CheckBox checkDochadzkaDen;
        private System.Windows.Forms.CheckBox checkDochadzkaTyzden;
        private System.Windows.Forms.CheckBox checkDochadzkaMesiac;
        private System.Windows.Forms.CheckBox checkDochadzkaPredmet0;
        private System.Windows.Forms.CheckBox checkDochadzkaPredmetID;
        private System.Windows.Forms.RadioButton radioDochadzkaOsprNeosp;
        private System.Windows.Forms.RadioButton radioDochadzkaZamNeosp;
        private System.Windows.Forms.GroupBox groupBoxDochadzkaZameskane;
        private System.Windows.Forms.CheckBox checkPouzivaSaPrax;
        private System.Windows.Forms.LinkLabel linkTeoriaPrax;
        private System.Windows.Forms.ComboBox comboSTP1;
        private System.Windows.Forms.ComboBox comboSTP2;
        private System.Windows.Forms.ComboBox comboSTP3;
        private System.Windows.Forms.GroupBox groupDochadzkaTeoriaPraxSpolu;
        private System.Windows.Forms.CheckBox checkSkupinyPouzivat;
        private System.Windows.Forms.LinkLabel linkSkupiny;
        private System.Windows.Forms.TabPage tabMaturita;
        private System.Windows.Forms.CheckBox checkMaturitaDodatokHlavicka;
        private System.Windows.Forms.CheckBox checkMaturitaDodatokHodinyTyzdenne;
        private System.Windows.Forms.TextBox editMaturitaDodatokHodinyTyzdenneHlavicka;
        private System.Windows.Forms.CheckBox checkMaturitaDodatokHodinyCelkovo;
        private System.Windows.Forms.TextBox editMaturitaDodatokHodinyCelkovoHlavicka;
        private System.Windows.Forms.CheckBox checkMaturitaDodatokVyucovaciJazyk;
        private System.Windows.Forms.CheckBox checkMaturitaDodatokVyucJazykNaraz;
        private System.Windows.Forms.Label labelTyzdnovRocnik;
        private System.Windows.Forms.Label labelTyzdnovRocnik1;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik1;
        private System.Windows.Forms.Label labelTyzdnovRocnik2;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik2;
        private System.Windows.Forms.Label labelTyzdnovRocnik3;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik3;
        private System.Windows.Forms.Label labelTyzdnovRocnik4;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik4;
        private System.Windows.Forms.Label labelTyzdnovRocnik5;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik5;
        private System.Windows.Forms.Label labelTyzdnovRocnik6;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik6;
        private System.Windows.Forms.Label labelTyzdnovRocnik7;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik7;
        private System.Windows.Forms.Label labelTyzdnovRocnik8;
        private System.Windows.Forms.NumericUpDown numTyzdnovRocnik8;
        private System.Windows.Forms.GroupBox groupMaturitaDodatok;
        private System.Windows.Forms.Label labelPredsedaSMK;
        private System.Windows.Forms.TextBox editPredsedaSMK;
        private System.Windows.Forms.TabPage tabOstatne;
        private System.Windows.Forms.RadioButton radioInventarRoznasobit;
        private System.Windows.Forms.LinkLabel linkPomocInventarCena;
        private System.Windows.Forms.RadioButton radioInventarVynasobena;
        private System.Windows.Forms.GroupBox groupInventar;
        private System.Windows.Forms.CheckBox checkMeninyUcitelov;
        private System.Windows.Forms.LinkLabel linkUvodnyPohlad;
        private System.Windows.Forms.CheckBox checkNarodeninyUcitelov;
        private System.Windows.Forms.GroupBox groupUvodnyPohlad;
        private System.Windows.Forms.RadioButton radioSkolaJedna;
        private System.Windows.Forms.LinkLabel linkPomocMultiSkola;
        private System.Windows.Forms.RadioButton radioSkolaMulti;
        private System.Windows.Forms.GroupBox groupMultiSkola;
        private System.Windows.Forms.RadioButton radioKonverziaZaokruhlenie1;
        private System.Windows.Forms.RadioButton radioKonverziaZaokruhlenie2;
        private System.Windows.Forms.RadioButton radioKonverziaZaokruhlenie3;
        private System.Windows.Forms.GroupBox groupKonverziaKorunaEuro;
        private System.Windows.Forms.TabPage tabSystem;
        private System.Windows.Forms.CheckBox checkKontrolaNovejVerzie;
        private System.Windows.Forms.LinkLabel linkPomocKlient;
        private System.Windows.Forms.CheckBox checkInstalaciaNovejVerzie;
        private System.Windows.Forms.CheckBox checkInstalaciaLimitedUser;
        private System.Windows.Forms.CheckBox checkProxyServer;
        private System.Windows.Forms.LinkLabel linkPomocProxy;
        private System.Windows.Forms.Label labelProxyServer;
        private System.Windows.Forms.TextBox editProxyServer;
        private System.Windows.Forms.Label labelProxyPort;
        private System.Windows.Forms.TextBox editProxyPort;
        private System.Windows.Forms.CheckBox checkProxyAutentifikacia;
        private System.Windows.Forms.Label labelProxyServerMeno;
        private System.Windows.Forms.TextBox editProxyServerMeno;
        private System.Windows.Forms.Label labelProxyServerHeslo;
        private System.Windows.Forms.TextBox editProxyServerHeslo;
        private System.Windows.Forms.GroupBox groupProxyAutentifikacia;
        private System.Windows.Forms.GroupBox groupProxyServer;
        private System.Windows.Forms.CheckBox checkCymeZaHTTPS;
        private System.Windows.Forms.LinkLabel linkPomocHTTPS;
        private System.Windows.Forms.GroupBox groupCymeZa;
        private agenda2.controlCitackaSettings citackaSettings;
        private System.Windows.Forms.CheckBox checkCipoveKartyCisloZadat;
        private System.Windows.Forms.GroupBox groupCipoveKarty;
        private System.Windows.Forms.Panel panelTlacidla;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #region Windows Form Designer generated code
        /// <summary>
        /// Ovladace su rozlozene jednoducho po zalozkach, skupiny radio tlacidiel su v GroupBox-och.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab = new System.Windows.Forms.TabControl();
            this.tabVysvedcenia = new System.Windows.Forms.TabPage();
            this.checkVysvedcenieObcianstvoSkratka = new System.Windows.Forms.CheckBox();
            this.linkHelpVysvedcenieObcianstvo = new System.Windows.Forms.LinkLabel();
            this.checkOslobodenyNeabsolvoval = new System.Windows.Forms.CheckBox();
            this.linkHelpOslobodenyNeabsolvoval = new System.Windows.Forms.LinkLabel();
            this.checkProspelSpomlckami = new System.Windows.Forms.CheckBox();
            this.comboProspelSpomlckami = new System.Windows.Forms.ComboBox();
            this.checkVysvedcenieHodinyPomlcka = new System.Windows.Forms.CheckBox();
            this.checkVysvedceniePracovalPomlcka = new System.Windows.Forms.CheckBox();
            this.checkSK_ALTpomlcka = new System.Windows.Forms.CheckBox();
            this.checkSK_ALTenter = new System.Windows.Forms.CheckBox();
            this.checkALTmiestoNarodeniaPreklad = new System.Windows.Forms.CheckBox();
            this.checkALTmenoTlacit = new System.Windows.Forms.CheckBox();
            this.checkDatumAnglickyAmericky = new System.Windows.Forms.CheckBox();
            this.radioVysvedcenieDochadzkaDo16 = new System.Windows.Forms.RadioButton();
            this.linkHelpDochadzka16 = new System.Windows.Forms.LinkLabel();
            this.radioVysvedcenieDochadzkaDo10 = new System.Windows.Forms.RadioButton();
            this.radioVysvedcenieDochadzkaVzdy = new System.Windows.Forms.RadioButton();
            this.groupVysvedcenieDochadzka = new System.Windows.Forms.GroupBox();
            this.checkVysvedceniePredmetVelkePismeno = new System.Windows.Forms.CheckBox();
            this.linkHelpVysvedceniePredmetVelkePismeno = new System.Windows.Forms.LinkLabel();
            this.checkVysvedcenieSpravanieSlovneSlovom = new System.Windows.Forms.CheckBox();
            this.linkHelpVysvedcenieSpravanieSlovneSlovom = new System.Windows.Forms.LinkLabel();
            this.checkVysvedcenieSpravanieAkoZnamka = new System.Windows.Forms.CheckBox();
            this.checkVysvedceniaAutomatika = new System.Windows.Forms.CheckBox();
            this.linkHelpVysvedceniaAutomatika = new System.Windows.Forms.LinkLabel();
            this.checkVysvedcenieTlacMenoUcitelRiaditel = new System.Windows.Forms.CheckBox();
            this.linkHelpTlacitMenoUcitelRiaditel = new System.Windows.Forms.LinkLabel();
            this.checkTlacitQRkod = new System.Windows.Forms.CheckBox();
            this.linkPomocQR = new System.Windows.Forms.LinkLabel();
            this.radioSlovneDefault = new System.Windows.Forms.RadioButton();
            this.radioSlovneKratke = new System.Windows.Forms.RadioButton();
            this.radioSlovnePlusVysledky = new System.Windows.Forms.RadioButton();
            this.radioSlovneKomplet = new System.Windows.Forms.RadioButton();
            this.groupSlovneHodnotenie = new System.Windows.Forms.GroupBox();
            this.checkCharakteristikaOdboruRod = new System.Windows.Forms.CheckBox();
            this.checkZaverAbsolZnamkaPad = new System.Windows.Forms.CheckBox();
            this.checkPlanVzdelavaciStudentPodlaZnamok = new System.Windows.Forms.CheckBox();
            this.panelTlacVysvedceni = new System.Windows.Forms.Panel();
            this.tabTlac = new System.Windows.Forms.TabPage();
            this.checkVyskrtavatPrazdne = new System.Windows.Forms.CheckBox();
            this.radioVyskrtTyp1 = new System.Windows.Forms.RadioButton();
            this.radioVyskrtTyp2 = new System.Windows.Forms.RadioButton();
            this.radioVyskrtTyp3 = new System.Windows.Forms.RadioButton();
            this.labelVyskrtHrubka = new System.Windows.Forms.Label();
            this.numVyskrtHrubka = new System.Windows.Forms.NumericUpDown();
            this.labelVyskrtPercX = new System.Windows.Forms.Label();
            this.numVyskrtPercX = new System.Windows.Forms.NumericUpDown();
            this.labelVyskrtPercY = new System.Windows.Forms.Label();
            this.numVyskrtPercY = new System.Windows.Forms.NumericUpDown();
            this.groupVyskrtavat = new System.Windows.Forms.GroupBox();
            this.checkVyskrtavatDolozku = new System.Windows.Forms.CheckBox();
            this.radioVyskrtDolozkaTyp1 = new System.Windows.Forms.RadioButton();
            this.radioVyskrtDolozkaTyp2 = new System.Windows.Forms.RadioButton();
            this.radioVyskrtDolozkaTyp3 = new System.Windows.Forms.RadioButton();
            this.groupBoxVyskrtavatDolozku = new System.Windows.Forms.GroupBox();
            this.checkKorekciaTlac = new System.Windows.Forms.CheckBox();
            this.checkTlacCistyPapier = new System.Windows.Forms.CheckBox();
            this.checkFixZleVyskrtnutie1polrok = new System.Windows.Forms.CheckBox();
            this.checkObaPolroky = new System.Windows.Forms.CheckBox();
            this.radioTlacPolrokPredmetNormalne = new System.Windows.Forms.RadioButton();
            this.linkPomocTlacPolrok = new System.Windows.Forms.LinkLabel();
            this.radioTlacPolrokPredmetVsetkyNazvy = new System.Windows.Forms.RadioButton();
            this.radioTlacPolrokVyskrtajVsetkoNaraz = new System.Windows.Forms.RadioButton();
            this.groupTlacPolrok = new System.Windows.Forms.GroupBox();
            this.checkZobrazovatMenoSkolyVHlavicke = new System.Windows.Forms.CheckBox();
            this.linkHlavicka = new System.Windows.Forms.LinkLabel();
            this.labelFontProperty = new System.Windows.Forms.Label();
            this.comboFontProperty = new System.Windows.Forms.ComboBox();
            this.btnFontColorProperty = new System.Windows.Forms.Button();
            this.labelFontStatic = new System.Windows.Forms.Label();
            this.comboFontStatic = new System.Windows.Forms.ComboBox();
            this.btnFontColorStatic = new System.Windows.Forms.Button();
            this.groupPismo = new System.Windows.Forms.GroupBox();
            this.tabDatumy = new System.Windows.Forms.TabPage();
            this.labelStvrtrok1 = new System.Windows.Forms.Label();
            this.datumStvrtrok1 = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPolrok1 = new System.Windows.Forms.Label();
            this.datumPolrok1 = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelStvrtrok3 = new System.Windows.Forms.Label();
            this.datumStvrtrok3 = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPolrok2 = new System.Windows.Forms.Label();
            this.datumPolrok2 = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPolrok2Maturanti = new System.Windows.Forms.Label();
            this.datumPolrok2Maturanti = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPolrok2ZaverecneSkusky = new System.Windows.Forms.Label();
            this.datumPolrok2ZaverecneSkusky = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPolrok2AbsolventskeSkusky = new System.Windows.Forms.Label();
            this.datumPolrok2AbsolventskeSkusky = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPrvyTyzdenPondelok = new System.Windows.Forms.Label();
            this.datumPrvyTyzdenPondelok = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.labelPrepnutAktualnyRok = new System.Windows.Forms.Label();
            this.datumPrepnutAktualnyRok = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.radioRegisterDatumDnes = new System.Windows.Forms.RadioButton();
            this.radioRegisterDatumPredvoleny = new System.Windows.Forms.RadioButton();
            this.datumRegister = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.groupRegisterDatum = new System.Windows.Forms.GroupBox();
            this.tabZnamky = new System.Windows.Forms.TabPage();
            this.radioZnamkovanieZnamky = new System.Windows.Forms.RadioButton();
            this.radioZnamkovanieBody = new System.Windows.Forms.RadioButton();
            this.radioZnamkovaniePercenta = new System.Windows.Forms.RadioButton();
            this.linkPopisZnamkovanie = new System.Windows.Forms.LinkLabel();
            this.groupZnamkovanieZnamkyBody = new System.Windows.Forms.GroupBox();
            this.checkZnamkovaniePovolitZnamky = new System.Windows.Forms.CheckBox();
            this.linkPomocZnamkyBodyPercenta = new System.Windows.Forms.LinkLabel();
            this.checkZnamkovaniePovolitBody = new System.Windows.Forms.CheckBox();
            this.checkZnamkovaniePovolitPercenta = new System.Windows.Forms.CheckBox();
            this.checkZnamkovaniePovolitNezaradene = new System.Windows.Forms.CheckBox();
            this.checkZnamkovaniePovolitAgendaPriebezne = new System.Windows.Forms.CheckBox();
            this.radioZnamky1az5 = new System.Windows.Forms.RadioButton();
            this.radioZnamky1az7 = new System.Windows.Forms.RadioButton();
            this.groupTypZnamkovania = new System.Windows.Forms.GroupBox();
            this.radioNecelociselneInt = new System.Windows.Forms.RadioButton();
            this.radioNecelociselneHodnota = new System.Windows.Forms.RadioButton();
            this.groupNecelociselneZnamky = new System.Windows.Forms.GroupBox();
            this.radioZnamkyUsporiadanieStandardne = new System.Windows.Forms.RadioButton();
            this.radioZnamkyUsporiadaniePriezviskoMeno = new System.Windows.Forms.RadioButton();
            this.radioZnamkyUsporiadanieKatalogoveCislo = new System.Windows.Forms.RadioButton();
            this.groupZnamkyUsporiadanie = new System.Windows.Forms.GroupBox();
            this.radioZnamkyZobrazenieStandardne = new System.Windows.Forms.RadioButton();
            this.radioZnamkyZobrazeniePriezviskoMeno = new System.Windows.Forms.RadioButton();
            this.radioZnamkyZobrazenieMenoPriezvisko = new System.Windows.Forms.RadioButton();
            this.groupZnamkyZobrazenie = new System.Windows.Forms.GroupBox();
            this.checkHlavnyPredmetNaZaciatok = new System.Windows.Forms.CheckBox();
            this.labelVcelickaPomenovanie = new System.Windows.Forms.Label();
            this.comboVcelickaPomenovanie = new System.Windows.Forms.ComboBox();
            this.tabKlasifikacia = new System.Windows.Forms.TabPage();
            this.checkKlasifikaciaPriemerProspechov = new System.Windows.Forms.CheckBox();
            this.linkPopisPriemery = new System.Windows.Forms.LinkLabel();
            this.checkKlasifikaciaPriemerPriemerovPredmetov = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaPriemerZnamok = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaPriemerZnamokAjNepovinne = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaZapocitatNeklasifikovanych = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka = new System.Windows.Forms.CheckBox();
            this.groupKlasifikaciaZiaka = new System.Windows.Forms.GroupBox();
            this.radioKlasifikaciaTriedyPriemerProspechov = new System.Windows.Forms.RadioButton();
            this.radioKlasifikaciaTriedyPriemerZnamok = new System.Windows.Forms.RadioButton();
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov = new System.Windows.Forms.RadioButton();
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch = new System.Windows.Forms.CheckBox();
            this.groupKlasifikaciaTriedy = new System.Windows.Forms.GroupBox();
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaSkolyPriemerPriemerovTried = new System.Windows.Forms.CheckBox();
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov = new System.Windows.Forms.CheckBox();
            this.groupKlasifikaciaSkoly = new System.Windows.Forms.GroupBox();
            this.tabDochadzka = new System.Windows.Forms.TabPage();
            this.checkDochadzkaDen = new System.Windows.Forms.CheckBox();
            this.checkDochadzkaTyzden = new System.Windows.Forms.CheckBox();
            this.checkDochadzkaMesiac = new System.Windows.Forms.CheckBox();
            this.checkDochadzkaPredmet0 = new System.Windows.Forms.CheckBox();
            this.checkDochadzkaPredmetID = new System.Windows.Forms.CheckBox();
            this.radioDochadzkaOsprNeosp = new System.Windows.Forms.RadioButton();
            this.radioDochadzkaZamNeosp = new System.Windows.Forms.RadioButton();
            this.groupBoxDochadzkaZameskane = new System.Windows.Forms.GroupBox();
            this.checkPouzivaSaPrax = new System.Windows.Forms.CheckBox();
            this.linkTeoriaPrax = new System.Windows.Forms.LinkLabel();
            this.comboSTP1 = new System.Windows.Forms.ComboBox();
            this.comboSTP2 = new System.Windows.Forms.ComboBox();
            this.comboSTP3 = new System.Windows.Forms.ComboBox();
            this.groupDochadzkaTeoriaPraxSpolu = new System.Windows.Forms.GroupBox();
            this.checkSkupinyPouzivat = new System.Windows.Forms.CheckBox();
            this.linkSkupiny = new System.Windows.Forms.LinkLabel();
            this.tabMaturita = new System.Windows.Forms.TabPage();
            this.checkMaturitaDodatokHlavicka = new System.Windows.Forms.CheckBox();
            this.checkMaturitaDodatokHodinyTyzdenne = new System.Windows.Forms.CheckBox();
            this.editMaturitaDodatokHodinyTyzdenneHlavicka = new System.Windows.Forms.TextBox();
            this.checkMaturitaDodatokHodinyCelkovo = new System.Windows.Forms.CheckBox();
            this.editMaturitaDodatokHodinyCelkovoHlavicka = new System.Windows.Forms.TextBox();
            this.checkMaturitaDodatokVyucovaciJazyk = new System.Windows.Forms.CheckBox();
            this.checkMaturitaDodatokVyucJazykNaraz = new System.Windows.Forms.CheckBox();
            this.labelTyzdnovRocnik = new System.Windows.Forms.Label();
            this.labelTyzdnovRocnik1 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik1 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik2 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik2 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik3 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik3 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik4 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik4 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik5 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik5 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik6 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik6 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik7 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik7 = new System.Windows.Forms.NumericUpDown();
            this.labelTyzdnovRocnik8 = new System.Windows.Forms.Label();
            this.numTyzdnovRocnik8 = new System.Windows.Forms.NumericUpDown();
            this.groupMaturitaDodatok = new System.Windows.Forms.GroupBox();
            this.labelPredsedaSMK = new System.Windows.Forms.Label();
            this.editPredsedaSMK = new System.Windows.Forms.TextBox();
            this.tabOstatne = new System.Windows.Forms.TabPage();
            this.radioInventarRoznasobit = new System.Windows.Forms.RadioButton();
            this.linkPomocInventarCena = new System.Windows.Forms.LinkLabel();
            this.radioInventarVynasobena = new System.Windows.Forms.RadioButton();
            this.groupInventar = new System.Windows.Forms.GroupBox();
            this.checkMeninyUcitelov = new System.Windows.Forms.CheckBox();
            this.linkUvodnyPohlad = new System.Windows.Forms.LinkLabel();
            this.checkNarodeninyUcitelov = new System.Windows.Forms.CheckBox();
            this.groupUvodnyPohlad = new System.Windows.Forms.GroupBox();
            this.radioSkolaJedna = new System.Windows.Forms.RadioButton();
            this.linkPomocMultiSkola = new System.Windows.Forms.LinkLabel();
            this.radioSkolaMulti = new System.Windows.Forms.RadioButton();
            this.groupMultiSkola = new System.Windows.Forms.GroupBox();
            this.radioKonverziaZaokruhlenie1 = new System.Windows.Forms.RadioButton();
            this.radioKonverziaZaokruhlenie2 = new System.Windows.Forms.RadioButton();
            this.radioKonverziaZaokruhlenie3 = new System.Windows.Forms.RadioButton();
            this.groupKonverziaKorunaEuro = new System.Windows.Forms.GroupBox();
            this.tabSystem = new System.Windows.Forms.TabPage();
            this.checkKontrolaNovejVerzie = new System.Windows.Forms.CheckBox();
            this.linkPomocKlient = new System.Windows.Forms.LinkLabel();
            this.checkInstalaciaNovejVerzie = new System.Windows.Forms.CheckBox();
            this.checkInstalaciaLimitedUser = new System.Windows.Forms.CheckBox();
            this.checkProxyServer = new System.Windows.Forms.CheckBox();
            this.linkPomocProxy = new System.Windows.Forms.LinkLabel();
            this.labelProxyServer = new System.Windows.Forms.Label();
            this.editProxyServer = new System.Windows.Forms.TextBox();
            this.labelProxyPort = new System.Windows.Forms.Label();
            this.editProxyPort = new System.Windows.Forms.TextBox();
            this.checkProxyAutentifikacia = new System.Windows.Forms.CheckBox();
            this.labelProxyServerMeno = new System.Windows.Forms.Label();
            this.editProxyServerMeno = new System.Windows.Forms.TextBox();
            this.labelProxyServerHeslo = new System.Windows.Forms.Label();
            this.editProxyServerHeslo = new System.Windows.Forms.TextBox();
            this.groupProxyAutentifikacia = new System.Windows.Forms.GroupBox();
            this.groupProxyServer = new System.Windows.Forms.GroupBox();
            this.checkCymeZaHTTPS = new System.Windows.Forms.CheckBox();
            this.linkPomocHTTPS = new System.Windows.Forms.LinkLabel();
            this.groupCymeZa = new System.Windows.Forms.GroupBox();
            this.citackaSettings = new agenda2.controlCitackaSettings();
            this.checkCipoveKartyCisloZadat = new System.Windows.Forms.CheckBox();
            this.groupCipoveKarty = new System.Windows.Forms.GroupBox();
            this.panelTlacidla = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tab.SuspendLayout();
            this.tabVysvedcenia.SuspendLayout();
            this.groupVysvedcenieDochadzka.SuspendLayout();
            this.groupSlovneHodnotenie.SuspendLayout();
            this.panelTlacVysvedceni.SuspendLayout();
            this.tabTlac.SuspendLayout();
            this.groupVyskrtavat.SuspendLayout();
            this.groupBoxVyskrtavatDolozku.SuspendLayout();
            this.groupTlacPolrok.SuspendLayout();
            this.groupPismo.SuspendLayout();
            this.tabDatumy.SuspendLayout();
            this.groupRegisterDatum.SuspendLayout();
            this.tabZnamky.SuspendLayout();
            this.groupZnamkovanieZnamkyBody.SuspendLayout();
            this.groupTypZnamkovania.SuspendLayout();
            this.groupNecelociselneZnamky.SuspendLayout();
            this.groupZnamkyUsporiadanie.SuspendLayout();
            this.groupZnamkyZobrazenie.SuspendLayout();
            this.tabKlasifikacia.SuspendLayout();
            this.groupKlasifikaciaZiaka.SuspendLayout();
            this.groupKlasifikaciaTriedy.SuspendLayout();
            this.groupKlasifikaciaSkoly.SuspendLayout();
            this.tabDochadzka.SuspendLayout();
            this.groupBoxDochadzkaZameskane.SuspendLayout();
            this.groupDochadzkaTeoriaPraxSpolu.SuspendLayout();
            this.tabMaturita.SuspendLayout();
            this.groupMaturitaDodatok.SuspendLayout();
            this.tabOstatne.SuspendLayout();
            this.groupInventar.SuspendLayout();
            this.groupUvodnyPohlad.SuspendLayout();
            this.groupMultiSkola.SuspendLayout();
            this.groupKonverziaKorunaEuro.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.groupProxyAutentifikacia.SuspendLayout();
            this.groupProxyServer.SuspendLayout();
            this.groupCymeZa.SuspendLayout();
            this.groupCipoveKarty.SuspendLayout();
            this.panelTlacidla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVyskrtHrubka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVyskrtPercX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVyskrtPercY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik8)).BeginInit();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabVysvedcenia);
            this.tab.Controls.Add(this.tabTlac);
            this.tab.Controls.Add(this.tabDatumy);
            this.tab.Controls.Add(this.tabZnamky);
            this.tab.Controls.Add(this.tabKlasifikacia);
            this.tab.Controls.Add(this.tabDochadzka);
            this.tab.Controls.Add(this.tabMaturita);
            this.tab.Controls.Add(this.tabOstatne);
            this.tab.Controls.Add(this.tabSystem);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(620, 496);
            this.tab.TabIndex = 0;
            // 
            // checkVysvedcenieObcianstvoSkratka
            // 
            this.checkVysvedcenieObcianstvoSkratka.AutoSize = false;
            this.checkVysvedcenieObcianstvoSkratka.Location = new System.Drawing.Point(12, 8);
            this.checkVysvedcenieObcianstvoSkratka.Name = "checkVysvedcenieObcianstvoSkratka";
            this.checkVysvedcenieObcianstvoSkratka.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedcenieObcianstvoSkratka.TabIndex = 1;
            this.checkVysvedcenieObcianstvoSkratka.Text = "Štátne občianstvo tlačiť skratkou";
            // 
            // linkHelpVysvedcenieObcianstvo
            // 
            this.linkHelpVysvedcenieObcianstvo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpVysvedcenieObcianstvo.Location = new System.Drawing.Point(492, 10);
            this.linkHelpVysvedcenieObcianstvo.Name = "linkHelpVysvedcenieObcianstvo";
            this.linkHelpVysvedcenieObcianstvo.Size = new System.Drawing.Size(90, 18);
            this.linkHelpVysvedcenieObcianstvo.TabIndex = 2;
            this.linkHelpVysvedcenieObcianstvo.Text = "Pomoc";
            this.linkHelpVysvedcenieObcianstvo.TabStop = true;
            this.linkHelpVysvedcenieObcianstvo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedcenieObcianstvo_LinkClicked);
            // 
            // checkOslobodenyNeabsolvoval
            // 
            this.checkOslobodenyNeabsolvoval.AutoSize = false;
            this.checkOslobodenyNeabsolvoval.Location = new System.Drawing.Point(12, 34);
            this.checkOslobodenyNeabsolvoval.Name = "checkOslobodenyNeabsolvoval";
            this.checkOslobodenyNeabsolvoval.Size = new System.Drawing.Size(420, 22);
            this.checkOslobodenyNeabsolvoval.TabIndex = 3;
            this.checkOslobodenyNeabsolvoval.Text = "Oslobodený žiak z predmetu: tlačiť „neabsolvoval“";
            // 
            // linkHelpOslobodenyNeabsolvoval
            // 
            this.linkHelpOslobodenyNeabsolvoval.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpOslobodenyNeabsolvoval.Location = new System.Drawing.Point(492, 36);
            this.linkHelpOslobodenyNeabsolvoval.Name = "linkHelpOslobodenyNeabsolvoval";
            this.linkHelpOslobodenyNeabsolvoval.Size = new System.Drawing.Size(90, 18);
            this.linkHelpOslobodenyNeabsolvoval.TabIndex = 4;
            this.linkHelpOslobodenyNeabsolvoval.Text = "Pomoc";
            this.linkHelpOslobodenyNeabsolvoval.TabStop = true;
            this.linkHelpOslobodenyNeabsolvoval.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpOslobodenyNeabsolvoval_LinkClicked);
            // 
            // checkProspelSpomlckami
            // 
            this.checkProspelSpomlckami.AutoSize = false;
            this.checkProspelSpomlckami.Location = new System.Drawing.Point(12, 60);
            this.checkProspelSpomlckami.Name = "checkProspelSpomlckami";
            this.checkProspelSpomlckami.Size = new System.Drawing.Size(200, 22);
            this.checkProspelSpomlckami.TabIndex = 5;
            this.checkProspelSpomlckami.Text = "Celkový prospech s pomlčkami:";
            this.checkProspelSpomlckami.CheckedChanged += new System.EventHandler(this.checkProspelSpomlckami_CheckedChanged);
            // 
            // comboProspelSpomlckami
            // 
            this.comboProspelSpomlckami.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProspelSpomlckami.Location = new System.Drawing.Point(218, 60);
            this.comboProspelSpomlckami.Name = "comboProspelSpomlckami";
            this.comboProspelSpomlckami.Size = new System.Drawing.Size(330, 21);
            this.comboProspelSpomlckami.TabIndex = 6;
            // 
            // checkVysvedcenieHodinyPomlcka
            // 
            this.checkVysvedcenieHodinyPomlcka.AutoSize = false;
            this.checkVysvedcenieHodinyPomlcka.Location = new System.Drawing.Point(12, 86);
            this.checkVysvedcenieHodinyPomlcka.Name = "checkVysvedcenieHodinyPomlcka";
            this.checkVysvedcenieHodinyPomlcka.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedcenieHodinyPomlcka.TabIndex = 7;
            this.checkVysvedcenieHodinyPomlcka.Text = "Nulový počet zameškaných hodín tlačiť pomlčkou";
            // 
            // checkVysvedceniePracovalPomlcka
            // 
            this.checkVysvedceniePracovalPomlcka.AutoSize = false;
            this.checkVysvedceniePracovalPomlcka.Location = new System.Drawing.Point(12, 112);
            this.checkVysvedceniePracovalPomlcka.Name = "checkVysvedceniePracovalPomlcka";
            this.checkVysvedceniePracovalPomlcka.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedceniePracovalPomlcka.TabIndex = 8;
            this.checkVysvedceniePracovalPomlcka.Text = "Nevyplnené políčko „pracoval(a)“ tlačiť pomlčkou";
            // 
            // checkSK_ALTpomlcka
            // 
            this.checkSK_ALTpomlcka.AutoSize = false;
            this.checkSK_ALTpomlcka.Location = new System.Drawing.Point(12, 138);
            this.checkSK_ALTpomlcka.Name = "checkSK_ALTpomlcka";
            this.checkSK_ALTpomlcka.Size = new System.Drawing.Size(420, 22);
            this.checkSK_ALTpomlcka.TabIndex = 9;
            this.checkSK_ALTpomlcka.Text = "Dvojjazyčné vysvedčenie: texty oddeľovať pomlčkou";
            // 
            // checkSK_ALTenter
            // 
            this.checkSK_ALTenter.AutoSize = false;
            this.checkSK_ALTenter.Location = new System.Drawing.Point(12, 164);
            this.checkSK_ALTenter.Name = "checkSK_ALTenter";
            this.checkSK_ALTenter.Size = new System.Drawing.Size(420, 22);
            this.checkSK_ALTenter.TabIndex = 10;
            this.checkSK_ALTenter.Text = "Dvojjazyčné vysvedčenie: druhý jazyk na novom riadku";
            // 
            // checkALTmiestoNarodeniaPreklad
            // 
            this.checkALTmiestoNarodeniaPreklad.AutoSize = false;
            this.checkALTmiestoNarodeniaPreklad.Location = new System.Drawing.Point(12, 190);
            this.checkALTmiestoNarodeniaPreklad.Name = "checkALTmiestoNarodeniaPreklad";
            this.checkALTmiestoNarodeniaPreklad.Size = new System.Drawing.Size(420, 22);
            this.checkALTmiestoNarodeniaPreklad.TabIndex = 11;
            this.checkALTmiestoNarodeniaPreklad.Text = "Dvojjazyčné vysvedčenie: prekladať miesto narodenia";
            // 
            // checkALTmenoTlacit
            // 
            this.checkALTmenoTlacit.AutoSize = false;
            this.checkALTmenoTlacit.Location = new System.Drawing.Point(12, 216);
            this.checkALTmenoTlacit.Name = "checkALTmenoTlacit";
            this.checkALTmenoTlacit.Size = new System.Drawing.Size(420, 34);
            this.checkALTmenoTlacit.TabIndex = 12;
            this.checkALTmenoTlacit.Text = "Dvojjazyčné vysvedčenie: tlačiť priezvisko a meno\\naj v druhom jazyku";
            // 
            // checkDatumAnglickyAmericky
            // 
            this.checkDatumAnglickyAmericky.AutoSize = false;
            this.checkDatumAnglickyAmericky.Location = new System.Drawing.Point(12, 254);
            this.checkDatumAnglickyAmericky.Name = "checkDatumAnglickyAmericky";
            this.checkDatumAnglickyAmericky.Size = new System.Drawing.Size(420, 22);
            this.checkDatumAnglickyAmericky.TabIndex = 13;
            this.checkDatumAnglickyAmericky.Text = "Dátum v anglickom jazyku po americky (mesiac/deň/rok)";
            // 
            // radioVysvedcenieDochadzkaDo16
            // 
            this.radioVysvedcenieDochadzkaDo16.AutoSize = false;
            this.radioVysvedcenieDochadzkaDo16.Location = new System.Drawing.Point(10, 20);
            this.radioVysvedcenieDochadzkaDo16.Name = "radioVysvedcenieDochadzkaDo16";
            this.radioVysvedcenieDochadzkaDo16.Size = new System.Drawing.Size(380, 22);
            this.radioVysvedcenieDochadzkaDo16.TabIndex = 14;
            this.radioVysvedcenieDochadzkaDo16.Text = "Tlačiť do 16 rokov veku žiaka";
            // 
            // linkHelpDochadzka16
            // 
            this.linkHelpDochadzka16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpDochadzka16.Location = new System.Drawing.Point(460, 22);
            this.linkHelpDochadzka16.Name = "linkHelpDochadzka16";
            this.linkHelpDochadzka16.Size = new System.Drawing.Size(90, 18);
            this.linkHelpDochadzka16.TabIndex = 15;
            this.linkHelpDochadzka16.Text = "Pomoc";
            this.linkHelpDochadzka16.TabStop = true;
            this.linkHelpDochadzka16.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpDochadzka16_LinkClicked);
            // 
            // radioVysvedcenieDochadzkaDo10
            // 
            this.radioVysvedcenieDochadzkaDo10.AutoSize = false;
            this.radioVysvedcenieDochadzkaDo10.Location = new System.Drawing.Point(10, 46);
            this.radioVysvedcenieDochadzkaDo10.Name = "radioVysvedcenieDochadzkaDo10";
            this.radioVysvedcenieDochadzkaDo10.Size = new System.Drawing.Size(380, 22);
            this.radioVysvedcenieDochadzkaDo10.TabIndex = 16;
            this.radioVysvedcenieDochadzkaDo10.Text = "Tlačiť do 10. roku dochádzky";
            // 
            // radioVysvedcenieDochadzkaVzdy
            // 
            this.radioVysvedcenieDochadzkaVzdy.AutoSize = false;
            this.radioVysvedcenieDochadzkaVzdy.Location = new System.Drawing.Point(10, 72);
            this.radioVysvedcenieDochadzkaVzdy.Name = "radioVysvedcenieDochadzkaVzdy";
            this.radioVysvedcenieDochadzkaVzdy.Size = new System.Drawing.Size(380, 22);
            this.radioVysvedcenieDochadzkaVzdy.TabIndex = 17;
            this.radioVysvedcenieDochadzkaVzdy.Text = "Tlačiť vždy";
            // 
            // groupVysvedcenieDochadzka
            // 
            this.groupVysvedcenieDochadzka.Location = new System.Drawing.Point(12, 280);
            this.groupVysvedcenieDochadzka.Name = "groupVysvedcenieDochadzka";
            this.groupVysvedcenieDochadzka.Size = new System.Drawing.Size(560, 106);
            this.groupVysvedcenieDochadzka.Controls.Add(this.radioVysvedcenieDochadzkaVzdy);
            this.groupVysvedcenieDochadzka.Controls.Add(this.radioVysvedcenieDochadzkaDo10);
            this.groupVysvedcenieDochadzka.Controls.Add(this.linkHelpDochadzka16);
            this.groupVysvedcenieDochadzka.Controls.Add(this.radioVysvedcenieDochadzkaDo16);
            this.groupVysvedcenieDochadzka.TabIndex = 18;
            this.groupVysvedcenieDochadzka.TabStop = false;
            this.groupVysvedcenieDochadzka.Text = "Rok školskej dochádzky";
            // 
            // checkVysvedceniePredmetVelkePismeno
            // 
            this.checkVysvedceniePredmetVelkePismeno.AutoSize = false;
            this.checkVysvedceniePredmetVelkePismeno.Location = new System.Drawing.Point(12, 390);
            this.checkVysvedceniePredmetVelkePismeno.Name = "checkVysvedceniePredmetVelkePismeno";
            this.checkVysvedceniePredmetVelkePismeno.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedceniePredmetVelkePismeno.TabIndex = 19;
            this.checkVysvedceniePredmetVelkePismeno.Text = "Názov predmetu začínať veľkým písmenom";
            // 
            // linkHelpVysvedceniePredmetVelkePismeno
            // 
            this.linkHelpVysvedceniePredmetVelkePismeno.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpVysvedceniePredmetVelkePismeno.Location = new System.Drawing.Point(492, 392);
            this.linkHelpVysvedceniePredmetVelkePismeno.Name = "linkHelpVysvedceniePredmetVelkePismeno";
            this.linkHelpVysvedceniePredmetVelkePismeno.Size = new System.Drawing.Size(90, 18);
            this.linkHelpVysvedceniePredmetVelkePismeno.TabIndex = 20;
            this.linkHelpVysvedceniePredmetVelkePismeno.Text = "Pomoc";
            this.linkHelpVysvedceniePredmetVelkePismeno.TabStop = true;
            this.linkHelpVysvedceniePredmetVelkePismeno.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedceniePredmetVelkePismeno_LinkClicked);
            // 
            // checkVysvedcenieSpravanieSlovneSlovom
            // 
            this.checkVysvedcenieSpravanieSlovneSlovom.AutoSize = false;
            this.checkVysvedcenieSpravanieSlovneSlovom.Location = new System.Drawing.Point(12, 416);
            this.checkVysvedcenieSpravanieSlovneSlovom.Name = "checkVysvedcenieSpravanieSlovneSlovom";
            this.checkVysvedcenieSpravanieSlovneSlovom.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedcenieSpravanieSlovneSlovom.TabIndex = 21;
            this.checkVysvedcenieSpravanieSlovneSlovom.Text = "Slovné hodnotenie: správanie tlačiť slovom";
            // 
            // linkHelpVysvedcenieSpravanieSlovneSlovom
            // 
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.Location = new System.Drawing.Point(492, 418);
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.Name = "linkHelpVysvedcenieSpravanieSlovneSlovom";
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.Size = new System.Drawing.Size(90, 18);
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.TabIndex = 22;
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.Text = "Pomoc";
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.TabStop = true;
            this.linkHelpVysvedcenieSpravanieSlovneSlovom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedcenieSpravanieSlovneSlovom_LinkClicked);
            // 
            // checkVysvedcenieSpravanieAkoZnamka
            // 
            this.checkVysvedcenieSpravanieAkoZnamka.AutoSize = false;
            this.checkVysvedcenieSpravanieAkoZnamka.Location = new System.Drawing.Point(12, 442);
            this.checkVysvedcenieSpravanieAkoZnamka.Name = "checkVysvedcenieSpravanieAkoZnamka";
            this.checkVysvedcenieSpravanieAkoZnamka.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedcenieSpravanieAkoZnamka.TabIndex = 23;
            this.checkVysvedcenieSpravanieAkoZnamka.Text = "Správanie tlačiť číslom podľa známky";
            // 
            // checkVysvedceniaAutomatika
            // 
            this.checkVysvedceniaAutomatika.AutoSize = false;
            this.checkVysvedceniaAutomatika.Location = new System.Drawing.Point(12, 468);
            this.checkVysvedceniaAutomatika.Name = "checkVysvedceniaAutomatika";
            this.checkVysvedceniaAutomatika.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedceniaAutomatika.TabIndex = 24;
            this.checkVysvedceniaAutomatika.Text = "Automaticky dopĺňať údaje vysvedčení";
            // 
            // linkHelpVysvedceniaAutomatika
            // 
            this.linkHelpVysvedceniaAutomatika.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpVysvedceniaAutomatika.Location = new System.Drawing.Point(492, 470);
            this.linkHelpVysvedceniaAutomatika.Name = "linkHelpVysvedceniaAutomatika";
            this.linkHelpVysvedceniaAutomatika.Size = new System.Drawing.Size(90, 18);
            this.linkHelpVysvedceniaAutomatika.TabIndex = 25;
            this.linkHelpVysvedceniaAutomatika.Text = "Pomoc";
            this.linkHelpVysvedceniaAutomatika.TabStop = true;
            this.linkHelpVysvedceniaAutomatika.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedceniaAutomatika_LinkClicked);
            // 
            // checkVysvedcenieTlacMenoUcitelRiaditel
            // 
            this.checkVysvedcenieTlacMenoUcitelRiaditel.AutoSize = false;
            this.checkVysvedcenieTlacMenoUcitelRiaditel.Location = new System.Drawing.Point(12, 494);
            this.checkVysvedcenieTlacMenoUcitelRiaditel.Name = "checkVysvedcenieTlacMenoUcitelRiaditel";
            this.checkVysvedcenieTlacMenoUcitelRiaditel.Size = new System.Drawing.Size(420, 22);
            this.checkVysvedcenieTlacMenoUcitelRiaditel.TabIndex = 26;
            this.checkVysvedcenieTlacMenoUcitelRiaditel.Text = "Tlačiť mená triedneho učiteľa a riaditeľa";
            // 
            // linkHelpTlacitMenoUcitelRiaditel
            // 
            this.linkHelpTlacitMenoUcitelRiaditel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHelpTlacitMenoUcitelRiaditel.Location = new System.Drawing.Point(492, 496);
            this.linkHelpTlacitMenoUcitelRiaditel.Name = "linkHelpTlacitMenoUcitelRiaditel";
            this.linkHelpTlacitMenoUcitelRiaditel.Size = new System.Drawing.Size(90, 18);
            this.linkHelpTlacitMenoUcitelRiaditel.TabIndex = 27;
            this.linkHelpTlacitMenoUcitelRiaditel.Text = "Pomoc";
            this.linkHelpTlacitMenoUcitelRiaditel.TabStop = true;
            this.linkHelpTlacitMenoUcitelRiaditel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpTlacitMenoUcitelRiaditel_LinkClicked);
            // 
            // checkTlacitQRkod
            // 
            this.checkTlacitQRkod.AutoSize = false;
            this.checkTlacitQRkod.Location = new System.Drawing.Point(12, 520);
            this.checkTlacitQRkod.Name = "checkTlacitQRkod";
            this.checkTlacitQRkod.Size = new System.Drawing.Size(420, 22);
            this.checkTlacitQRkod.TabIndex = 28;
            this.checkTlacitQRkod.Text = "Tlačiť QR kód";
            // 
            // linkPomocQR
            // 
            this.linkPomocQR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocQR.Location = new System.Drawing.Point(492, 522);
            this.linkPomocQR.Name = "linkPomocQR";
            this.linkPomocQR.Size = new System.Drawing.Size(90, 18);
            this.linkPomocQR.TabIndex = 29;
            this.linkPomocQR.Text = "Pomoc";
            this.linkPomocQR.TabStop = true;
            this.linkPomocQR.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocQR_LinkClicked);
            // 
            // radioSlovneDefault
            // 
            this.radioSlovneDefault.AutoSize = false;
            this.radioSlovneDefault.Location = new System.Drawing.Point(10, 20);
            this.radioSlovneDefault.Name = "radioSlovneDefault";
            this.radioSlovneDefault.Size = new System.Drawing.Size(250, 22);
            this.radioSlovneDefault.TabIndex = 30;
            this.radioSlovneDefault.Text = "Štandardné";
            // 
            // radioSlovneKratke
            // 
            this.radioSlovneKratke.AutoSize = false;
            this.radioSlovneKratke.Location = new System.Drawing.Point(266, 20);
            this.radioSlovneKratke.Name = "radioSlovneKratke";
            this.radioSlovneKratke.Size = new System.Drawing.Size(250, 22);
            this.radioSlovneKratke.TabIndex = 31;
            this.radioSlovneKratke.Text = "Krátke";
            // 
            // radioSlovnePlusVysledky
            // 
            this.radioSlovnePlusVysledky.AutoSize = false;
            this.radioSlovnePlusVysledky.Location = new System.Drawing.Point(10, 46);
            this.radioSlovnePlusVysledky.Name = "radioSlovnePlusVysledky";
            this.radioSlovnePlusVysledky.Size = new System.Drawing.Size(250, 22);
            this.radioSlovnePlusVysledky.TabIndex = 32;
            this.radioSlovnePlusVysledky.Text = "S výsledkami";
            // 
            // radioSlovneKomplet
            // 
            this.radioSlovneKomplet.AutoSize = false;
            this.radioSlovneKomplet.Location = new System.Drawing.Point(266, 46);
            this.radioSlovneKomplet.Name = "radioSlovneKomplet";
            this.radioSlovneKomplet.Size = new System.Drawing.Size(250, 22);
            this.radioSlovneKomplet.TabIndex = 33;
            this.radioSlovneKomplet.Text = "Kompletné";
            // 
            // groupSlovneHodnotenie
            // 
            this.groupSlovneHodnotenie.Location = new System.Drawing.Point(12, 546);
            this.groupSlovneHodnotenie.Name = "groupSlovneHodnotenie";
            this.groupSlovneHodnotenie.Size = new System.Drawing.Size(560, 80);
            this.groupSlovneHodnotenie.Controls.Add(this.radioSlovneKomplet);
            this.groupSlovneHodnotenie.Controls.Add(this.radioSlovnePlusVysledky);
            this.groupSlovneHodnotenie.Controls.Add(this.radioSlovneKratke);
            this.groupSlovneHodnotenie.Controls.Add(this.radioSlovneDefault);
            this.groupSlovneHodnotenie.TabIndex = 34;
            this.groupSlovneHodnotenie.TabStop = false;
            this.groupSlovneHodnotenie.Text = "Slovné hodnotenie";
            // 
            // checkCharakteristikaOdboruRod
            // 
            this.checkCharakteristikaOdboruRod.AutoSize = false;
            this.checkCharakteristikaOdboruRod.Location = new System.Drawing.Point(12, 630);
            this.checkCharakteristikaOdboruRod.Name = "checkCharakteristikaOdboruRod";
            this.checkCharakteristikaOdboruRod.Size = new System.Drawing.Size(420, 22);
            this.checkCharakteristikaOdboruRod.TabIndex = 35;
            this.checkCharakteristikaOdboruRod.Text = "Charakteristiku odboru tlačiť podľa rodu žiaka";
            // 
            // checkZaverAbsolZnamkaPad
            // 
            this.checkZaverAbsolZnamkaPad.AutoSize = false;
            this.checkZaverAbsolZnamkaPad.Location = new System.Drawing.Point(12, 656);
            this.checkZaverAbsolZnamkaPad.Name = "checkZaverAbsolZnamkaPad";
            this.checkZaverAbsolZnamkaPad.Size = new System.Drawing.Size(420, 22);
            this.checkZaverAbsolZnamkaPad.TabIndex = 36;
            this.checkZaverAbsolZnamkaPad.Text = "Známku zo záverečnej/absolventskej skúšky tlačiť v páde";
            // 
            // checkPlanVzdelavaciStudentPodlaZnamok
            // 
            this.checkPlanVzdelavaciStudentPodlaZnamok.AutoSize = false;
            this.checkPlanVzdelavaciStudentPodlaZnamok.Location = new System.Drawing.Point(12, 682);
            this.checkPlanVzdelavaciStudentPodlaZnamok.Name = "checkPlanVzdelavaciStudentPodlaZnamok";
            this.checkPlanVzdelavaciStudentPodlaZnamok.Size = new System.Drawing.Size(420, 22);
            this.checkPlanVzdelavaciStudentPodlaZnamok.TabIndex = 37;
            this.checkPlanVzdelavaciStudentPodlaZnamok.Text = "Vzdelávací plán žiaka podľa jeho známok";
            // 
            // panelTlacVysvedceni
            // 
            this.panelTlacVysvedceni.AutoScroll = true;
            this.panelTlacVysvedceni.Location = new System.Drawing.Point(0, 0);
            this.panelTlacVysvedceni.Name = "panelTlacVysvedceni";
            this.panelTlacVysvedceni.Size = new System.Drawing.Size(604, 444);
            this.panelTlacVysvedceni.TabIndex = 0;
            this.panelTlacVysvedceni.Controls.Add(this.checkPlanVzdelavaciStudentPodlaZnamok);
            this.panelTlacVysvedceni.Controls.Add(this.checkZaverAbsolZnamkaPad);
            this.panelTlacVysvedceni.Controls.Add(this.checkCharakteristikaOdboruRod);
            this.panelTlacVysvedceni.Controls.Add(this.groupSlovneHodnotenie);
            this.panelTlacVysvedceni.Controls.Add(this.linkPomocQR);
            this.panelTlacVysvedceni.Controls.Add(this.checkTlacitQRkod);
            this.panelTlacVysvedceni.Controls.Add(this.linkHelpTlacitMenoUcitelRiaditel);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedcenieTlacMenoUcitelRiaditel);
            this.panelTlacVysvedceni.Controls.Add(this.linkHelpVysvedceniaAutomatika);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedceniaAutomatika);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedcenieSpravanieAkoZnamka);
            this.panelTlacVysvedceni.Controls.Add(this.linkHelpVysvedcenieSpravanieSlovneSlovom);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedcenieSpravanieSlovneSlovom);
            this.panelTlacVysvedceni.Controls.Add(this.linkHelpVysvedceniePredmetVelkePismeno);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedceniePredmetVelkePismeno);
            this.panelTlacVysvedceni.Controls.Add(this.groupVysvedcenieDochadzka);
            this.panelTlacVysvedceni.Controls.Add(this.checkDatumAnglickyAmericky);
            this.panelTlacVysvedceni.Controls.Add(this.checkALTmenoTlacit);
            this.panelTlacVysvedceni.Controls.Add(this.checkALTmiestoNarodeniaPreklad);
            this.panelTlacVysvedceni.Controls.Add(this.checkSK_ALTenter);
            this.panelTlacVysvedceni.Controls.Add(this.checkSK_ALTpomlcka);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedceniePracovalPomlcka);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedcenieHodinyPomlcka);
            this.panelTlacVysvedceni.Controls.Add(this.comboProspelSpomlckami);
            this.panelTlacVysvedceni.Controls.Add(this.checkProspelSpomlckami);
            this.panelTlacVysvedceni.Controls.Add(this.linkHelpOslobodenyNeabsolvoval);
            this.panelTlacVysvedceni.Controls.Add(this.checkOslobodenyNeabsolvoval);
            this.panelTlacVysvedceni.Controls.Add(this.linkHelpVysvedcenieObcianstvo);
            this.panelTlacVysvedceni.Controls.Add(this.checkVysvedcenieObcianstvoSkratka);
            this.panelTlacVysvedceni.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabVysvedcenia
            // 
            this.tabVysvedcenia.AutoScroll = true;
            this.tabVysvedcenia.Location = new System.Drawing.Point(4, 22);
            this.tabVysvedcenia.Name = "tabVysvedcenia";
            this.tabVysvedcenia.Padding = new System.Windows.Forms.Padding(3);
            this.tabVysvedcenia.Size = new System.Drawing.Size(612, 470);
            this.tabVysvedcenia.Text = "Vysvedčenia";
            this.tabVysvedcenia.UseVisualStyleBackColor = true;
            this.tabVysvedcenia.Controls.Add(this.panelTlacVysvedceni);
            // 
            // checkVyskrtavatPrazdne
            // 
            this.checkVyskrtavatPrazdne.AutoSize = false;
            this.checkVyskrtavatPrazdne.Location = new System.Drawing.Point(12, 8);
            this.checkVyskrtavatPrazdne.Name = "checkVyskrtavatPrazdne";
            this.checkVyskrtavatPrazdne.Size = new System.Drawing.Size(420, 22);
            this.checkVyskrtavatPrazdne.TabIndex = 38;
            this.checkVyskrtavatPrazdne.Text = "Vyškrtávať prázdne políčka na vysvedčeniach";
            this.checkVyskrtavatPrazdne.CheckedChanged += new System.EventHandler(this.checkVyskrtavatPrazdne_CheckedChanged);
            // 
            // radioVyskrtTyp1
            // 
            this.radioVyskrtTyp1.AutoSize = false;
            this.radioVyskrtTyp1.Location = new System.Drawing.Point(10, 20);
            this.radioVyskrtTyp1.Name = "radioVyskrtTyp1";
            this.radioVyskrtTyp1.Size = new System.Drawing.Size(150, 22);
            this.radioVyskrtTyp1.TabIndex = 39;
            this.radioVyskrtTyp1.Text = "Typ 1";
            // 
            // radioVyskrtTyp2
            // 
            this.radioVyskrtTyp2.AutoSize = false;
            this.radioVyskrtTyp2.Location = new System.Drawing.Point(166, 20);
            this.radioVyskrtTyp2.Name = "radioVyskrtTyp2";
            this.radioVyskrtTyp2.Size = new System.Drawing.Size(150, 22);
            this.radioVyskrtTyp2.TabIndex = 40;
            this.radioVyskrtTyp2.Text = "Typ 2";
            // 
            // radioVyskrtTyp3
            // 
            this.radioVyskrtTyp3.AutoSize = false;
            this.radioVyskrtTyp3.Location = new System.Drawing.Point(322, 20);
            this.radioVyskrtTyp3.Name = "radioVyskrtTyp3";
            this.radioVyskrtTyp3.Size = new System.Drawing.Size(150, 22);
            this.radioVyskrtTyp3.TabIndex = 41;
            this.radioVyskrtTyp3.Text = "Typ 3";
            // 
            // labelVyskrtHrubka
            // 
            this.labelVyskrtHrubka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVyskrtHrubka.Location = new System.Drawing.Point(10, 46);
            this.labelVyskrtHrubka.Name = "labelVyskrtHrubka";
            this.labelVyskrtHrubka.Size = new System.Drawing.Size(90, 20);
            this.labelVyskrtHrubka.TabIndex = 42;
            this.labelVyskrtHrubka.Text = "Hrúbka čiary:";
            // 
            // numVyskrtHrubka
            // 
            this.numVyskrtHrubka.Minimum = new decimal(1);
            this.numVyskrtHrubka.Maximum = new decimal(20);
            this.numVyskrtHrubka.Location = new System.Drawing.Point(106, 46);
            this.numVyskrtHrubka.Name = "numVyskrtHrubka";
            this.numVyskrtHrubka.Size = new System.Drawing.Size(60, 20);
            this.numVyskrtHrubka.TabIndex = 43;
            // 
            // labelVyskrtPercX
            // 
            this.labelVyskrtPercX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVyskrtPercX.Location = new System.Drawing.Point(172, 46);
            this.labelVyskrtPercX.Name = "labelVyskrtPercX";
            this.labelVyskrtPercX.Size = new System.Drawing.Size(80, 20);
            this.labelVyskrtPercX.TabIndex = 44;
            this.labelVyskrtPercX.Text = "Posun X (%):";
            // 
            // numVyskrtPercX
            // 
            this.numVyskrtPercX.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numVyskrtPercX.Maximum = new decimal(100);
            this.numVyskrtPercX.Location = new System.Drawing.Point(258, 46);
            this.numVyskrtPercX.Name = "numVyskrtPercX";
            this.numVyskrtPercX.Size = new System.Drawing.Size(60, 20);
            this.numVyskrtPercX.TabIndex = 45;
            // 
            // labelVyskrtPercY
            // 
            this.labelVyskrtPercY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVyskrtPercY.Location = new System.Drawing.Point(324, 46);
            this.labelVyskrtPercY.Name = "labelVyskrtPercY";
            this.labelVyskrtPercY.Size = new System.Drawing.Size(80, 20);
            this.labelVyskrtPercY.TabIndex = 46;
            this.labelVyskrtPercY.Text = "Posun Y (%):";
            // 
            // numVyskrtPercY
            // 
            this.numVyskrtPercY.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numVyskrtPercY.Maximum = new decimal(100);
            this.numVyskrtPercY.Location = new System.Drawing.Point(410, 46);
            this.numVyskrtPercY.Name = "numVyskrtPercY";
            this.numVyskrtPercY.Size = new System.Drawing.Size(60, 20);
            this.numVyskrtPercY.TabIndex = 47;
            // 
            // groupVyskrtavat
            // 
            this.groupVyskrtavat.Location = new System.Drawing.Point(12, 34);
            this.groupVyskrtavat.Name = "groupVyskrtavat";
            this.groupVyskrtavat.Size = new System.Drawing.Size(560, 78);
            this.groupVyskrtavat.Controls.Add(this.numVyskrtPercY);
            this.groupVyskrtavat.Controls.Add(this.labelVyskrtPercY);
            this.groupVyskrtavat.Controls.Add(this.numVyskrtPercX);
            this.groupVyskrtavat.Controls.Add(this.labelVyskrtPercX);
            this.groupVyskrtavat.Controls.Add(this.numVyskrtHrubka);
            this.groupVyskrtavat.Controls.Add(this.labelVyskrtHrubka);
            this.groupVyskrtavat.Controls.Add(this.radioVyskrtTyp3);
            this.groupVyskrtavat.Controls.Add(this.radioVyskrtTyp2);
            this.groupVyskrtavat.Controls.Add(this.radioVyskrtTyp1);
            this.groupVyskrtavat.TabIndex = 48;
            this.groupVyskrtavat.TabStop = false;
            this.groupVyskrtavat.Text = "Vyškrtávanie";
            // 
            // checkVyskrtavatDolozku
            // 
            this.checkVyskrtavatDolozku.AutoSize = false;
            this.checkVyskrtavatDolozku.Location = new System.Drawing.Point(12, 116);
            this.checkVyskrtavatDolozku.Name = "checkVyskrtavatDolozku";
            this.checkVyskrtavatDolozku.Size = new System.Drawing.Size(420, 22);
            this.checkVyskrtavatDolozku.TabIndex = 49;
            this.checkVyskrtavatDolozku.Text = "Vyškrtávať doložku";
            this.checkVyskrtavatDolozku.CheckedChanged += new System.EventHandler(this.checkVyskrtavatDolozku_CheckedChanged);
            // 
            // radioVyskrtDolozkaTyp1
            // 
            this.radioVyskrtDolozkaTyp1.AutoSize = false;
            this.radioVyskrtDolozkaTyp1.Location = new System.Drawing.Point(10, 20);
            this.radioVyskrtDolozkaTyp1.Name = "radioVyskrtDolozkaTyp1";
            this.radioVyskrtDolozkaTyp1.Size = new System.Drawing.Size(150, 22);
            this.radioVyskrtDolozkaTyp1.TabIndex = 50;
            this.radioVyskrtDolozkaTyp1.Text = "Typ 1";
            // 
            // radioVyskrtDolozkaTyp2
            // 
            this.radioVyskrtDolozkaTyp2.AutoSize = false;
            this.radioVyskrtDolozkaTyp2.Location = new System.Drawing.Point(166, 20);
            this.radioVyskrtDolozkaTyp2.Name = "radioVyskrtDolozkaTyp2";
            this.radioVyskrtDolozkaTyp2.Size = new System.Drawing.Size(150, 22);
            this.radioVyskrtDolozkaTyp2.TabIndex = 51;
            this.radioVyskrtDolozkaTyp2.Text = "Typ 2";
            // 
            // radioVyskrtDolozkaTyp3
            // 
            this.radioVyskrtDolozkaTyp3.AutoSize = false;
            this.radioVyskrtDolozkaTyp3.Location = new System.Drawing.Point(322, 20);
            this.radioVyskrtDolozkaTyp3.Name = "radioVyskrtDolozkaTyp3";
            this.radioVyskrtDolozkaTyp3.Size = new System.Drawing.Size(150, 22);
            this.radioVyskrtDolozkaTyp3.TabIndex = 52;
            this.radioVyskrtDolozkaTyp3.Text = "Typ 3";
            // 
            // groupBoxVyskrtavatDolozku
            // 
            this.groupBoxVyskrtavatDolozku.Location = new System.Drawing.Point(12, 142);
            this.groupBoxVyskrtavatDolozku.Name = "groupBoxVyskrtavatDolozku";
            this.groupBoxVyskrtavatDolozku.Size = new System.Drawing.Size(560, 54);
            this.groupBoxVyskrtavatDolozku.Controls.Add(this.radioVyskrtDolozkaTyp3);
            this.groupBoxVyskrtavatDolozku.Controls.Add(this.radioVyskrtDolozkaTyp2);
            this.groupBoxVyskrtavatDolozku.Controls.Add(this.radioVyskrtDolozkaTyp1);
            this.groupBoxVyskrtavatDolozku.TabIndex = 53;
            this.groupBoxVyskrtavatDolozku.TabStop = false;
            this.groupBoxVyskrtavatDolozku.Text = "Vyškrtávanie doložky";
            // 
            // checkKorekciaTlac
            // 
            this.checkKorekciaTlac.AutoSize = false;
            this.checkKorekciaTlac.Location = new System.Drawing.Point(12, 200);
            this.checkKorekciaTlac.Name = "checkKorekciaTlac";
            this.checkKorekciaTlac.Size = new System.Drawing.Size(420, 22);
            this.checkKorekciaTlac.TabIndex = 54;
            this.checkKorekciaTlac.Text = "Korigovať posun tlače podľa tlačiarne";
            // 
            // checkTlacCistyPapier
            // 
            this.checkTlacCistyPapier.AutoSize = false;
            this.checkTlacCistyPapier.Location = new System.Drawing.Point(12, 226);
            this.checkTlacCistyPapier.Name = "checkTlacCistyPapier";
            this.checkTlacCistyPapier.Size = new System.Drawing.Size(420, 22);
            this.checkTlacCistyPapier.TabIndex = 55;
            this.checkTlacCistyPapier.Text = "Tlačiť na čistý papier (aj predtlač tlačiva)";
            // 
            // checkFixZleVyskrtnutie1polrok
            // 
            this.checkFixZleVyskrtnutie1polrok.AutoSize = false;
            this.checkFixZleVyskrtnutie1polrok.Location = new System.Drawing.Point(12, 252);
            this.checkFixZleVyskrtnutie1polrok.Name = "checkFixZleVyskrtnutie1polrok";
            this.checkFixZleVyskrtnutie1polrok.Size = new System.Drawing.Size(420, 22);
            this.checkFixZleVyskrtnutie1polrok.TabIndex = 56;
            this.checkFixZleVyskrtnutie1polrok.Text = "Opraviť zlé vyškrtnutie z 1. polroku";
            // 
            // checkObaPolroky
            // 
            this.checkObaPolroky.AutoSize = false;
            this.checkObaPolroky.Location = new System.Drawing.Point(12, 278);
            this.checkObaPolroky.Name = "checkObaPolroky";
            this.checkObaPolroky.Size = new System.Drawing.Size(420, 22);
            this.checkObaPolroky.TabIndex = 57;
            this.checkObaPolroky.Text = "Vždy tlačiť oba polroky";
            this.checkObaPolroky.CheckedChanged += new System.EventHandler(this.checkObaPolroky_CheckedChanged);
            // 
            // radioTlacPolrokPredmetNormalne
            // 
            this.radioTlacPolrokPredmetNormalne.AutoSize = false;
            this.radioTlacPolrokPredmetNormalne.Location = new System.Drawing.Point(10, 20);
            this.radioTlacPolrokPredmetNormalne.Name = "radioTlacPolrokPredmetNormalne";
            this.radioTlacPolrokPredmetNormalne.Size = new System.Drawing.Size(380, 34);
            this.radioTlacPolrokPredmetNormalne.TabIndex = 58;
            this.radioTlacPolrokPredmetNormalne.Text = "Normálne: tlačiť len predmety\\nklasifikované v 1. polroku";
            this.radioTlacPolrokPredmetNormalne.CheckedChanged += new System.EventHandler(this.checkTlacPolrokCheckChanged);
            // 
            // linkPomocTlacPolrok
            // 
            this.linkPomocTlacPolrok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocTlacPolrok.Location = new System.Drawing.Point(460, 22);
            this.linkPomocTlacPolrok.Name = "linkPomocTlacPolrok";
            this.linkPomocTlacPolrok.Size = new System.Drawing.Size(90, 18);
            this.linkPomocTlacPolrok.TabIndex = 59;
            this.linkPomocTlacPolrok.Text = "Pomoc";
            this.linkPomocTlacPolrok.TabStop = true;
            this.linkPomocTlacPolrok.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocTlacPolrok_LinkClicked);
            // 
            // radioTlacPolrokPredmetVsetkyNazvy
            // 
            this.radioTlacPolrokPredmetVsetkyNazvy.AutoSize = false;
            this.radioTlacPolrokPredmetVsetkyNazvy.Location = new System.Drawing.Point(10, 58);
            this.radioTlacPolrokPredmetVsetkyNazvy.Name = "radioTlacPolrokPredmetVsetkyNazvy";
            this.radioTlacPolrokPredmetVsetkyNazvy.Size = new System.Drawing.Size(380, 34);
            this.radioTlacPolrokPredmetVsetkyNazvy.TabIndex = 60;
            this.radioTlacPolrokPredmetVsetkyNazvy.Text = "Tlačiť názvy všetkých predmetov\\naj krúžkov";
            this.radioTlacPolrokPredmetVsetkyNazvy.CheckedChanged += new System.EventHandler(this.checkTlacPolrokCheckChanged);
            // 
            // radioTlacPolrokVyskrtajVsetkoNaraz
            // 
            this.radioTlacPolrokVyskrtajVsetkoNaraz.AutoSize = false;
            this.radioTlacPolrokVyskrtajVsetkoNaraz.Location = new System.Drawing.Point(10, 96);
            this.radioTlacPolrokVyskrtajVsetkoNaraz.Name = "radioTlacPolrokVyskrtajVsetkoNaraz";
            this.radioTlacPolrokVyskrtajVsetkoNaraz.Size = new System.Drawing.Size(380, 34);
            this.radioTlacPolrokVyskrtajVsetkoNaraz.TabIndex = 61;
            this.radioTlacPolrokVyskrtajVsetkoNaraz.Text = "Vyškrtávacie čiary tlačiť všetky naraz\\naž v druhom polroku";
            this.radioTlacPolrokVyskrtajVsetkoNaraz.CheckedChanged += new System.EventHandler(this.checkTlacPolrokCheckChanged);
            // 
            // groupTlacPolrok
            // 
            this.groupTlacPolrok.Location = new System.Drawing.Point(12, 304);
            this.groupTlacPolrok.Name = "groupTlacPolrok";
            this.groupTlacPolrok.Size = new System.Drawing.Size(560, 142);
            this.groupTlacPolrok.Controls.Add(this.radioTlacPolrokVyskrtajVsetkoNaraz);
            this.groupTlacPolrok.Controls.Add(this.radioTlacPolrokPredmetVsetkyNazvy);
            this.groupTlacPolrok.Controls.Add(this.linkPomocTlacPolrok);
            this.groupTlacPolrok.Controls.Add(this.radioTlacPolrokPredmetNormalne);
            this.groupTlacPolrok.TabIndex = 62;
            this.groupTlacPolrok.TabStop = false;
            this.groupTlacPolrok.Text = "Tlač v 1. polroku";
            // 
            // checkZobrazovatMenoSkolyVHlavicke
            // 
            this.checkZobrazovatMenoSkolyVHlavicke.AutoSize = false;
            this.checkZobrazovatMenoSkolyVHlavicke.Location = new System.Drawing.Point(12, 450);
            this.checkZobrazovatMenoSkolyVHlavicke.Name = "checkZobrazovatMenoSkolyVHlavicke";
            this.checkZobrazovatMenoSkolyVHlavicke.Size = new System.Drawing.Size(420, 22);
            this.checkZobrazovatMenoSkolyVHlavicke.TabIndex = 63;
            this.checkZobrazovatMenoSkolyVHlavicke.Text = "Zobrazovať meno školy v hlavičke zostáv";
            // 
            // linkHlavicka
            // 
            this.linkHlavicka.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkHlavicka.Location = new System.Drawing.Point(492, 452);
            this.linkHlavicka.Name = "linkHlavicka";
            this.linkHlavicka.Size = new System.Drawing.Size(90, 18);
            this.linkHlavicka.TabIndex = 64;
            this.linkHlavicka.Text = "Pomoc";
            this.linkHlavicka.TabStop = true;
            this.linkHlavicka.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHlavicka_LinkClicked);
            // 
            // labelFontProperty
            // 
            this.labelFontProperty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFontProperty.Location = new System.Drawing.Point(10, 20);
            this.labelFontProperty.Name = "labelFontProperty";
            this.labelFontProperty.Size = new System.Drawing.Size(80, 20);
            this.labelFontProperty.TabIndex = 65;
            this.labelFontProperty.Text = "Údaje:";
            // 
            // comboFontProperty
            // 
            this.comboFontProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFontProperty.Location = new System.Drawing.Point(96, 20);
            this.comboFontProperty.Name = "comboFontProperty";
            this.comboFontProperty.Size = new System.Drawing.Size(250, 21);
            this.comboFontProperty.TabIndex = 66;
            // 
            // btnFontColorProperty
            // 
            this.btnFontColorProperty.Location = new System.Drawing.Point(352, 20);
            this.btnFontColorProperty.Name = "btnFontColorProperty";
            this.btnFontColorProperty.Size = new System.Drawing.Size(90, 23);
            this.btnFontColorProperty.TabIndex = 67;
            this.btnFontColorProperty.Text = "Farba...";
            this.btnFontColorProperty.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // labelFontStatic
            // 
            this.labelFontStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFontStatic.Location = new System.Drawing.Point(10, 47);
            this.labelFontStatic.Name = "labelFontStatic";
            this.labelFontStatic.Size = new System.Drawing.Size(80, 20);
            this.labelFontStatic.TabIndex = 68;
            this.labelFontStatic.Text = "Texty tlačiva:";
            // 
            // comboFontStatic
            // 
            this.comboFontStatic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFontStatic.Location = new System.Drawing.Point(96, 47);
            this.comboFontStatic.Name = "comboFontStatic";
            this.comboFontStatic.Size = new System.Drawing.Size(250, 21);
            this.comboFontStatic.TabIndex = 69;
            // 
            // btnFontColorStatic
            // 
            this.btnFontColorStatic.Location = new System.Drawing.Point(352, 47);
            this.btnFontColorStatic.Name = "btnFontColorStatic";
            this.btnFontColorStatic.Size = new System.Drawing.Size(90, 23);
            this.btnFontColorStatic.TabIndex = 70;
            this.btnFontColorStatic.Text = "Farba...";
            this.btnFontColorStatic.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // groupPismo
            // 
            this.groupPismo.Location = new System.Drawing.Point(12, 476);
            this.groupPismo.Name = "groupPismo";
            this.groupPismo.Size = new System.Drawing.Size(560, 82);
            this.groupPismo.Controls.Add(this.btnFontColorStatic);
            this.groupPismo.Controls.Add(this.comboFontStatic);
            this.groupPismo.Controls.Add(this.labelFontStatic);
            this.groupPismo.Controls.Add(this.btnFontColorProperty);
            this.groupPismo.Controls.Add(this.comboFontProperty);
            this.groupPismo.Controls.Add(this.labelFontProperty);
            this.groupPismo.TabIndex = 71;
            this.groupPismo.TabStop = false;
            this.groupPismo.Text = "Písmo tlačív";
            // 
            // tabTlac
            // 
            this.tabTlac.AutoScroll = true;
            this.tabTlac.Location = new System.Drawing.Point(4, 22);
            this.tabTlac.Name = "tabTlac";
            this.tabTlac.Padding = new System.Windows.Forms.Padding(3);
            this.tabTlac.Size = new System.Drawing.Size(612, 470);
            this.tabTlac.Text = "Tlač";
            this.tabTlac.UseVisualStyleBackColor = true;
            this.tabTlac.Controls.Add(this.groupPismo);
            this.tabTlac.Controls.Add(this.linkHlavicka);
            this.tabTlac.Controls.Add(this.checkZobrazovatMenoSkolyVHlavicke);
            this.tabTlac.Controls.Add(this.groupTlacPolrok);
            this.tabTlac.Controls.Add(this.checkObaPolroky);
            this.tabTlac.Controls.Add(this.checkFixZleVyskrtnutie1polrok);
            this.tabTlac.Controls.Add(this.checkTlacCistyPapier);
            this.tabTlac.Controls.Add(this.checkKorekciaTlac);
            this.tabTlac.Controls.Add(this.groupBoxVyskrtavatDolozku);
            this.tabTlac.Controls.Add(this.checkVyskrtavatDolozku);
            this.tabTlac.Controls.Add(this.groupVyskrtavat);
            this.tabTlac.Controls.Add(this.checkVyskrtavatPrazdne);
            // 
            // labelStvrtrok1
            // 
            this.labelStvrtrok1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStvrtrok1.Location = new System.Drawing.Point(12, 8);
            this.labelStvrtrok1.Name = "labelStvrtrok1";
            this.labelStvrtrok1.Size = new System.Drawing.Size(260, 20);
            this.labelStvrtrok1.TabIndex = 72;
            this.labelStvrtrok1.Text = "Koniec 1. štvrťroka:";
            // 
            // datumStvrtrok1
            // 
            this.datumStvrtrok1.Location = new System.Drawing.Point(278, 8);
            this.datumStvrtrok1.Name = "datumStvrtrok1";
            this.datumStvrtrok1.Size = new System.Drawing.Size(120, 20);
            this.datumStvrtrok1.TabIndex = 73;
            // 
            // labelPolrok1
            // 
            this.labelPolrok1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPolrok1.Location = new System.Drawing.Point(12, 32);
            this.labelPolrok1.Name = "labelPolrok1";
            this.labelPolrok1.Size = new System.Drawing.Size(260, 20);
            this.labelPolrok1.TabIndex = 74;
            this.labelPolrok1.Text = "Koniec 1. polroka:";
            // 
            // datumPolrok1
            // 
            this.datumPolrok1.Location = new System.Drawing.Point(278, 32);
            this.datumPolrok1.Name = "datumPolrok1";
            this.datumPolrok1.Size = new System.Drawing.Size(120, 20);
            this.datumPolrok1.TabIndex = 75;
            // 
            // labelStvrtrok3
            // 
            this.labelStvrtrok3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStvrtrok3.Location = new System.Drawing.Point(12, 56);
            this.labelStvrtrok3.Name = "labelStvrtrok3";
            this.labelStvrtrok3.Size = new System.Drawing.Size(260, 20);
            this.labelStvrtrok3.TabIndex = 76;
            this.labelStvrtrok3.Text = "Koniec 3. štvrťroka:";
            // 
            // datumStvrtrok3
            // 
            this.datumStvrtrok3.Location = new System.Drawing.Point(278, 56);
            this.datumStvrtrok3.Name = "datumStvrtrok3";
            this.datumStvrtrok3.Size = new System.Drawing.Size(120, 20);
            this.datumStvrtrok3.TabIndex = 77;
            // 
            // labelPolrok2
            // 
            this.labelPolrok2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPolrok2.Location = new System.Drawing.Point(12, 80);
            this.labelPolrok2.Name = "labelPolrok2";
            this.labelPolrok2.Size = new System.Drawing.Size(260, 20);
            this.labelPolrok2.TabIndex = 78;
            this.labelPolrok2.Text = "Koniec 2. polroka:";
            // 
            // datumPolrok2
            // 
            this.datumPolrok2.Location = new System.Drawing.Point(278, 80);
            this.datumPolrok2.Name = "datumPolrok2";
            this.datumPolrok2.Size = new System.Drawing.Size(120, 20);
            this.datumPolrok2.TabIndex = 79;
            // 
            // labelPolrok2Maturanti
            // 
            this.labelPolrok2Maturanti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPolrok2Maturanti.Location = new System.Drawing.Point(12, 104);
            this.labelPolrok2Maturanti.Name = "labelPolrok2Maturanti";
            this.labelPolrok2Maturanti.Size = new System.Drawing.Size(260, 20);
            this.labelPolrok2Maturanti.TabIndex = 80;
            this.labelPolrok2Maturanti.Text = "Koniec 2. polroka pre maturantov:";
            // 
            // datumPolrok2Maturanti
            // 
            this.datumPolrok2Maturanti.Location = new System.Drawing.Point(278, 104);
            this.datumPolrok2Maturanti.Name = "datumPolrok2Maturanti";
            this.datumPolrok2Maturanti.Size = new System.Drawing.Size(120, 20);
            this.datumPolrok2Maturanti.TabIndex = 81;
            // 
            // labelPolrok2ZaverecneSkusky
            // 
            this.labelPolrok2ZaverecneSkusky.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPolrok2ZaverecneSkusky.Location = new System.Drawing.Point(12, 128);
            this.labelPolrok2ZaverecneSkusky.Name = "labelPolrok2ZaverecneSkusky";
            this.labelPolrok2ZaverecneSkusky.Size = new System.Drawing.Size(260, 20);
            this.labelPolrok2ZaverecneSkusky.TabIndex = 82;
            this.labelPolrok2ZaverecneSkusky.Text = "Koniec 2. polroka pre záverečné skúšky:";
            // 
            // datumPolrok2ZaverecneSkusky
            // 
            this.datumPolrok2ZaverecneSkusky.Location = new System.Drawing.Point(278, 128);
            this.datumPolrok2ZaverecneSkusky.Name = "datumPolrok2ZaverecneSkusky";
            this.datumPolrok2ZaverecneSkusky.Size = new System.Drawing.Size(120, 20);
            this.datumPolrok2ZaverecneSkusky.TabIndex = 83;
            // 
            // labelPolrok2AbsolventskeSkusky
            // 
            this.labelPolrok2AbsolventskeSkusky.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPolrok2AbsolventskeSkusky.Location = new System.Drawing.Point(12, 152);
            this.labelPolrok2AbsolventskeSkusky.Name = "labelPolrok2AbsolventskeSkusky";
            this.labelPolrok2AbsolventskeSkusky.Size = new System.Drawing.Size(260, 20);
            this.labelPolrok2AbsolventskeSkusky.TabIndex = 84;
            this.labelPolrok2AbsolventskeSkusky.Text = "Koniec 2. polroka pre absolventské skúšky:";
            // 
            // datumPolrok2AbsolventskeSkusky
            // 
            this.datumPolrok2AbsolventskeSkusky.Location = new System.Drawing.Point(278, 152);
            this.datumPolrok2AbsolventskeSkusky.Name = "datumPolrok2AbsolventskeSkusky";
            this.datumPolrok2AbsolventskeSkusky.Size = new System.Drawing.Size(120, 20);
            this.datumPolrok2AbsolventskeSkusky.TabIndex = 85;
            // 
            // labelPrvyTyzdenPondelok
            // 
            this.labelPrvyTyzdenPondelok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPrvyTyzdenPondelok.Location = new System.Drawing.Point(12, 176);
            this.labelPrvyTyzdenPondelok.Name = "labelPrvyTyzdenPondelok";
            this.labelPrvyTyzdenPondelok.Size = new System.Drawing.Size(260, 20);
            this.labelPrvyTyzdenPondelok.TabIndex = 86;
            this.labelPrvyTyzdenPondelok.Text = "Pondelok prvého týždňa školského roka:";
            // 
            // datumPrvyTyzdenPondelok
            // 
            this.datumPrvyTyzdenPondelok.Location = new System.Drawing.Point(278, 176);
            this.datumPrvyTyzdenPondelok.Name = "datumPrvyTyzdenPondelok";
            this.datumPrvyTyzdenPondelok.Size = new System.Drawing.Size(120, 20);
            this.datumPrvyTyzdenPondelok.TabIndex = 87;
            // 
            // labelPrepnutAktualnyRok
            // 
            this.labelPrepnutAktualnyRok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPrepnutAktualnyRok.Location = new System.Drawing.Point(12, 200);
            this.labelPrepnutAktualnyRok.Name = "labelPrepnutAktualnyRok";
            this.labelPrepnutAktualnyRok.Size = new System.Drawing.Size(260, 20);
            this.labelPrepnutAktualnyRok.TabIndex = 88;
            this.labelPrepnutAktualnyRok.Text = "Školský rok xxxx/yyyy sa stane aktuálnym od:";
            // 
            // datumPrepnutAktualnyRok
            // 
            this.datumPrepnutAktualnyRok.Location = new System.Drawing.Point(278, 200);
            this.datumPrepnutAktualnyRok.Name = "datumPrepnutAktualnyRok";
            this.datumPrepnutAktualnyRok.Size = new System.Drawing.Size(120, 20);
            this.datumPrepnutAktualnyRok.TabIndex = 89;
            // 
            // radioRegisterDatumDnes
            // 
            this.radioRegisterDatumDnes.AutoSize = false;
            this.radioRegisterDatumDnes.Location = new System.Drawing.Point(10, 20);
            this.radioRegisterDatumDnes.Name = "radioRegisterDatumDnes";
            this.radioRegisterDatumDnes.Size = new System.Drawing.Size(250, 22);
            this.radioRegisterDatumDnes.TabIndex = 90;
            this.radioRegisterDatumDnes.Text = "Dnešný dátum";
            this.radioRegisterDatumDnes.CheckedChanged += new System.EventHandler(this.radioRegisterDatum_CheckedChanged);
            // 
            // radioRegisterDatumPredvoleny
            // 
            this.radioRegisterDatumPredvoleny.AutoSize = false;
            this.radioRegisterDatumPredvoleny.Location = new System.Drawing.Point(10, 46);
            this.radioRegisterDatumPredvoleny.Name = "radioRegisterDatumPredvoleny";
            this.radioRegisterDatumPredvoleny.Size = new System.Drawing.Size(250, 22);
            this.radioRegisterDatumPredvoleny.TabIndex = 91;
            this.radioRegisterDatumPredvoleny.Text = "Zadaný dátum:";
            this.radioRegisterDatumPredvoleny.CheckedChanged += new System.EventHandler(this.radioRegisterDatum_CheckedChanged);
            // 
            // datumRegister
            // 
            this.datumRegister.Location = new System.Drawing.Point(266, 46);
            this.datumRegister.Name = "datumRegister";
            this.datumRegister.Size = new System.Drawing.Size(120, 20);
            this.datumRegister.TabIndex = 92;
            // 
            // groupRegisterDatum
            // 
            this.groupRegisterDatum.Location = new System.Drawing.Point(12, 224);
            this.groupRegisterDatum.Name = "groupRegisterDatum";
            this.groupRegisterDatum.Size = new System.Drawing.Size(560, 80);
            this.groupRegisterDatum.Controls.Add(this.datumRegister);
            this.groupRegisterDatum.Controls.Add(this.radioRegisterDatumPredvoleny);
            this.groupRegisterDatum.Controls.Add(this.radioRegisterDatumDnes);
            this.groupRegisterDatum.TabIndex = 93;
            this.groupRegisterDatum.TabStop = false;
            this.groupRegisterDatum.Text = "Dátum v registri";
            // 
            // tabDatumy
            // 
            this.tabDatumy.AutoScroll = true;
            this.tabDatumy.Location = new System.Drawing.Point(4, 22);
            this.tabDatumy.Name = "tabDatumy";
            this.tabDatumy.Padding = new System.Windows.Forms.Padding(3);
            this.tabDatumy.Size = new System.Drawing.Size(612, 470);
            this.tabDatumy.Text = "Dátumy";
            this.tabDatumy.UseVisualStyleBackColor = true;
            this.tabDatumy.Controls.Add(this.groupRegisterDatum);
            this.tabDatumy.Controls.Add(this.datumPrepnutAktualnyRok);
            this.tabDatumy.Controls.Add(this.labelPrepnutAktualnyRok);
            this.tabDatumy.Controls.Add(this.datumPrvyTyzdenPondelok);
            this.tabDatumy.Controls.Add(this.labelPrvyTyzdenPondelok);
            this.tabDatumy.Controls.Add(this.datumPolrok2AbsolventskeSkusky);
            this.tabDatumy.Controls.Add(this.labelPolrok2AbsolventskeSkusky);
            this.tabDatumy.Controls.Add(this.datumPolrok2ZaverecneSkusky);
            this.tabDatumy.Controls.Add(this.labelPolrok2ZaverecneSkusky);
            this.tabDatumy.Controls.Add(this.datumPolrok2Maturanti);
            this.tabDatumy.Controls.Add(this.labelPolrok2Maturanti);
            this.tabDatumy.Controls.Add(this.datumPolrok2);
            this.tabDatumy.Controls.Add(this.labelPolrok2);
            this.tabDatumy.Controls.Add(this.datumStvrtrok3);
            this.tabDatumy.Controls.Add(this.labelStvrtrok3);
            this.tabDatumy.Controls.Add(this.datumPolrok1);
            this.tabDatumy.Controls.Add(this.labelPolrok1);
            this.tabDatumy.Controls.Add(this.datumStvrtrok1);
            this.tabDatumy.Controls.Add(this.labelStvrtrok1);
            // 
            // radioZnamkovanieZnamky
            // 
            this.radioZnamkovanieZnamky.AutoSize = false;
            this.radioZnamkovanieZnamky.Location = new System.Drawing.Point(10, 20);
            this.radioZnamkovanieZnamky.Name = "radioZnamkovanieZnamky";
            this.radioZnamkovanieZnamky.Size = new System.Drawing.Size(120, 22);
            this.radioZnamkovanieZnamky.TabIndex = 94;
            this.radioZnamkovanieZnamky.Text = "Známky";
            this.radioZnamkovanieZnamky.CheckedChanged += new System.EventHandler(this.znamkovanieUsprednostnenie_CheckedChanged);
            // 
            // radioZnamkovanieBody
            // 
            this.radioZnamkovanieBody.AutoSize = false;
            this.radioZnamkovanieBody.Location = new System.Drawing.Point(136, 20);
            this.radioZnamkovanieBody.Name = "radioZnamkovanieBody";
            this.radioZnamkovanieBody.Size = new System.Drawing.Size(120, 22);
            this.radioZnamkovanieBody.TabIndex = 95;
            this.radioZnamkovanieBody.Text = "Body";
            this.radioZnamkovanieBody.CheckedChanged += new System.EventHandler(this.znamkovanieUsprednostnenie_CheckedChanged);
            // 
            // radioZnamkovaniePercenta
            // 
            this.radioZnamkovaniePercenta.AutoSize = false;
            this.radioZnamkovaniePercenta.Location = new System.Drawing.Point(262, 20);
            this.radioZnamkovaniePercenta.Name = "radioZnamkovaniePercenta";
            this.radioZnamkovaniePercenta.Size = new System.Drawing.Size(120, 22);
            this.radioZnamkovaniePercenta.TabIndex = 96;
            this.radioZnamkovaniePercenta.Text = "Percentá";
            // 
            // linkPopisZnamkovanie
            // 
            this.linkPopisZnamkovanie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPopisZnamkovanie.Location = new System.Drawing.Point(460, 22);
            this.linkPopisZnamkovanie.Name = "linkPopisZnamkovanie";
            this.linkPopisZnamkovanie.Size = new System.Drawing.Size(90, 18);
            this.linkPopisZnamkovanie.TabIndex = 97;
            this.linkPopisZnamkovanie.Text = "Popis";
            this.linkPopisZnamkovanie.TabStop = true;
            this.linkPopisZnamkovanie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisZnamkovanie_LinkClicked);
            // 
            // groupZnamkovanieZnamkyBody
            // 
            this.groupZnamkovanieZnamkyBody.Location = new System.Drawing.Point(12, 8);
            this.groupZnamkovanieZnamkyBody.Name = "groupZnamkovanieZnamkyBody";
            this.groupZnamkovanieZnamkyBody.Size = new System.Drawing.Size(560, 54);
            this.groupZnamkovanieZnamkyBody.Controls.Add(this.linkPopisZnamkovanie);
            this.groupZnamkovanieZnamkyBody.Controls.Add(this.radioZnamkovaniePercenta);
            this.groupZnamkovanieZnamkyBody.Controls.Add(this.radioZnamkovanieBody);
            this.groupZnamkovanieZnamkyBody.Controls.Add(this.radioZnamkovanieZnamky);
            this.groupZnamkovanieZnamkyBody.TabIndex = 98;
            this.groupZnamkovanieZnamkyBody.TabStop = false;
            this.groupZnamkovanieZnamkyBody.Text = "Uprednostnený typ hodnotenia";
            // 
            // checkZnamkovaniePovolitZnamky
            // 
            this.checkZnamkovaniePovolitZnamky.AutoSize = false;
            this.checkZnamkovaniePovolitZnamky.Location = new System.Drawing.Point(12, 66);
            this.checkZnamkovaniePovolitZnamky.Name = "checkZnamkovaniePovolitZnamky";
            this.checkZnamkovaniePovolitZnamky.Size = new System.Drawing.Size(420, 22);
            this.checkZnamkovaniePovolitZnamky.TabIndex = 99;
            this.checkZnamkovaniePovolitZnamky.Text = "Povoliť hodnotenie známkami";
            this.checkZnamkovaniePovolitZnamky.CheckedChanged += new System.EventHandler(this.znamkovaniePovolitTyp_CheckedChanged);
            // 
            // linkPomocZnamkyBodyPercenta
            // 
            this.linkPomocZnamkyBodyPercenta.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocZnamkyBodyPercenta.Location = new System.Drawing.Point(492, 68);
            this.linkPomocZnamkyBodyPercenta.Name = "linkPomocZnamkyBodyPercenta";
            this.linkPomocZnamkyBodyPercenta.Size = new System.Drawing.Size(90, 18);
            this.linkPomocZnamkyBodyPercenta.TabIndex = 100;
            this.linkPomocZnamkyBodyPercenta.Text = "Pomoc";
            this.linkPomocZnamkyBodyPercenta.TabStop = true;
            this.linkPomocZnamkyBodyPercenta.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocZnamkyBodyPercenta_LinkClicked);
            // 
            // checkZnamkovaniePovolitBody
            // 
            this.checkZnamkovaniePovolitBody.AutoSize = false;
            this.checkZnamkovaniePovolitBody.Location = new System.Drawing.Point(12, 92);
            this.checkZnamkovaniePovolitBody.Name = "checkZnamkovaniePovolitBody";
            this.checkZnamkovaniePovolitBody.Size = new System.Drawing.Size(420, 22);
            this.checkZnamkovaniePovolitBody.TabIndex = 101;
            this.checkZnamkovaniePovolitBody.Text = "Povoliť hodnotenie bodmi";
            this.checkZnamkovaniePovolitBody.CheckedChanged += new System.EventHandler(this.znamkovaniePovolitTyp_CheckedChanged);
            // 
            // checkZnamkovaniePovolitPercenta
            // 
            this.checkZnamkovaniePovolitPercenta.AutoSize = false;
            this.checkZnamkovaniePovolitPercenta.Location = new System.Drawing.Point(12, 118);
            this.checkZnamkovaniePovolitPercenta.Name = "checkZnamkovaniePovolitPercenta";
            this.checkZnamkovaniePovolitPercenta.Size = new System.Drawing.Size(420, 22);
            this.checkZnamkovaniePovolitPercenta.TabIndex = 102;
            this.checkZnamkovaniePovolitPercenta.Text = "Povoliť hodnotenie percentami";
            // 
            // checkZnamkovaniePovolitNezaradene
            // 
            this.checkZnamkovaniePovolitNezaradene.AutoSize = false;
            this.checkZnamkovaniePovolitNezaradene.Location = new System.Drawing.Point(12, 144);
            this.checkZnamkovaniePovolitNezaradene.Name = "checkZnamkovaniePovolitNezaradene";
            this.checkZnamkovaniePovolitNezaradene.Size = new System.Drawing.Size(420, 22);
            this.checkZnamkovaniePovolitNezaradene.TabIndex = 103;
            this.checkZnamkovaniePovolitNezaradene.Text = "Povoliť hodnotenia nezaradené do kategórie";
            // 
            // checkZnamkovaniePovolitAgendaPriebezne
            // 
            this.checkZnamkovaniePovolitAgendaPriebezne.AutoSize = false;
            this.checkZnamkovaniePovolitAgendaPriebezne.Location = new System.Drawing.Point(12, 170);
            this.checkZnamkovaniePovolitAgendaPriebezne.Name = "checkZnamkovaniePovolitAgendaPriebezne";
            this.checkZnamkovaniePovolitAgendaPriebezne.Size = new System.Drawing.Size(420, 22);
            this.checkZnamkovaniePovolitAgendaPriebezne.TabIndex = 104;
            this.checkZnamkovaniePovolitAgendaPriebezne.Text = "Povoliť zadávanie priebežných známok v programe";
            this.checkZnamkovaniePovolitAgendaPriebezne.CheckedChanged += new System.EventHandler(this.checkZnamkovaniePovolitAgendaPriebezne_CheckedChanged);
            // 
            // radioZnamky1az5
            // 
            this.radioZnamky1az5.AutoSize = false;
            this.radioZnamky1az5.Location = new System.Drawing.Point(10, 20);
            this.radioZnamky1az5.Name = "radioZnamky1az5";
            this.radioZnamky1az5.Size = new System.Drawing.Size(150, 22);
            this.radioZnamky1az5.TabIndex = 105;
            this.radioZnamky1az5.Text = "1 až 5";
            // 
            // radioZnamky1az7
            // 
            this.radioZnamky1az7.AutoSize = false;
            this.radioZnamky1az7.Location = new System.Drawing.Point(166, 20);
            this.radioZnamky1az7.Name = "radioZnamky1az7";
            this.radioZnamky1az7.Size = new System.Drawing.Size(150, 22);
            this.radioZnamky1az7.TabIndex = 106;
            this.radioZnamky1az7.Text = "1 až 7";
            // 
            // groupTypZnamkovania
            // 
            this.groupTypZnamkovania.Location = new System.Drawing.Point(12, 196);
            this.groupTypZnamkovania.Name = "groupTypZnamkovania";
            this.groupTypZnamkovania.Size = new System.Drawing.Size(560, 54);
            this.groupTypZnamkovania.Controls.Add(this.radioZnamky1az7);
            this.groupTypZnamkovania.Controls.Add(this.radioZnamky1az5);
            this.groupTypZnamkovania.TabIndex = 107;
            this.groupTypZnamkovania.TabStop = false;
            this.groupTypZnamkovania.Text = "Stupnica známok";
            // 
            // radioNecelociselneInt
            // 
            this.radioNecelociselneInt.AutoSize = false;
            this.radioNecelociselneInt.Location = new System.Drawing.Point(10, 20);
            this.radioNecelociselneInt.Name = "radioNecelociselneInt";
            this.radioNecelociselneInt.Size = new System.Drawing.Size(250, 22);
            this.radioNecelociselneInt.TabIndex = 108;
            this.radioNecelociselneInt.Text = "Zaokrúhliť na celé číslo";
            // 
            // radioNecelociselneHodnota
            // 
            this.radioNecelociselneHodnota.AutoSize = false;
            this.radioNecelociselneHodnota.Location = new System.Drawing.Point(266, 20);
            this.radioNecelociselneHodnota.Name = "radioNecelociselneHodnota";
            this.radioNecelociselneHodnota.Size = new System.Drawing.Size(250, 22);
            this.radioNecelociselneHodnota.TabIndex = 109;
            this.radioNecelociselneHodnota.Text = "Ponechať hodnotu";
            // 
            // groupNecelociselneZnamky
            // 
            this.groupNecelociselneZnamky.Location = new System.Drawing.Point(12, 254);
            this.groupNecelociselneZnamky.Name = "groupNecelociselneZnamky";
            this.groupNecelociselneZnamky.Size = new System.Drawing.Size(560, 54);
            this.groupNecelociselneZnamky.Controls.Add(this.radioNecelociselneHodnota);
            this.groupNecelociselneZnamky.Controls.Add(this.radioNecelociselneInt);
            this.groupNecelociselneZnamky.TabIndex = 110;
            this.groupNecelociselneZnamky.TabStop = false;
            this.groupNecelociselneZnamky.Text = "Neceločíselné známky";
            // 
            // radioZnamkyUsporiadanieStandardne
            // 
            this.radioZnamkyUsporiadanieStandardne.AutoSize = false;
            this.radioZnamkyUsporiadanieStandardne.Location = new System.Drawing.Point(10, 20);
            this.radioZnamkyUsporiadanieStandardne.Name = "radioZnamkyUsporiadanieStandardne";
            this.radioZnamkyUsporiadanieStandardne.Size = new System.Drawing.Size(160, 22);
            this.radioZnamkyUsporiadanieStandardne.TabIndex = 111;
            this.radioZnamkyUsporiadanieStandardne.Text = "Štandardné";
            // 
            // radioZnamkyUsporiadaniePriezviskoMeno
            // 
            this.radioZnamkyUsporiadaniePriezviskoMeno.AutoSize = false;
            this.radioZnamkyUsporiadaniePriezviskoMeno.Location = new System.Drawing.Point(176, 20);
            this.radioZnamkyUsporiadaniePriezviskoMeno.Name = "radioZnamkyUsporiadaniePriezviskoMeno";
            this.radioZnamkyUsporiadaniePriezviskoMeno.Size = new System.Drawing.Size(170, 22);
            this.radioZnamkyUsporiadaniePriezviskoMeno.TabIndex = 112;
            this.radioZnamkyUsporiadaniePriezviskoMeno.Text = "Priezvisko, meno";
            // 
            // radioZnamkyUsporiadanieKatalogoveCislo
            // 
            this.radioZnamkyUsporiadanieKatalogoveCislo.AutoSize = false;
            this.radioZnamkyUsporiadanieKatalogoveCislo.Location = new System.Drawing.Point(352, 20);
            this.radioZnamkyUsporiadanieKatalogoveCislo.Name = "radioZnamkyUsporiadanieKatalogoveCislo";
            this.radioZnamkyUsporiadanieKatalogoveCislo.Size = new System.Drawing.Size(170, 22);
            this.radioZnamkyUsporiadanieKatalogoveCislo.TabIndex = 113;
            this.radioZnamkyUsporiadanieKatalogoveCislo.Text = "Katalógové číslo";
            // 
            // groupZnamkyUsporiadanie
            // 
            this.groupZnamkyUsporiadanie.Location = new System.Drawing.Point(12, 312);
            this.groupZnamkyUsporiadanie.Name = "groupZnamkyUsporiadanie";
            this.groupZnamkyUsporiadanie.Size = new System.Drawing.Size(560, 54);
            this.groupZnamkyUsporiadanie.Controls.Add(this.radioZnamkyUsporiadanieKatalogoveCislo);
            this.groupZnamkyUsporiadanie.Controls.Add(this.radioZnamkyUsporiadaniePriezviskoMeno);
            this.groupZnamkyUsporiadanie.Controls.Add(this.radioZnamkyUsporiadanieStandardne);
            this.groupZnamkyUsporiadanie.TabIndex = 114;
            this.groupZnamkyUsporiadanie.TabStop = false;
            this.groupZnamkyUsporiadanie.Text = "Poradie žiakov";
            // 
            // radioZnamkyZobrazenieStandardne
            // 
            this.radioZnamkyZobrazenieStandardne.AutoSize = false;
            this.radioZnamkyZobrazenieStandardne.Location = new System.Drawing.Point(10, 20);
            this.radioZnamkyZobrazenieStandardne.Name = "radioZnamkyZobrazenieStandardne";
            this.radioZnamkyZobrazenieStandardne.Size = new System.Drawing.Size(160, 22);
            this.radioZnamkyZobrazenieStandardne.TabIndex = 115;
            this.radioZnamkyZobrazenieStandardne.Text = "Štandardné";
            // 
            // radioZnamkyZobrazeniePriezviskoMeno
            // 
            this.radioZnamkyZobrazeniePriezviskoMeno.AutoSize = false;
            this.radioZnamkyZobrazeniePriezviskoMeno.Location = new System.Drawing.Point(176, 20);
            this.radioZnamkyZobrazeniePriezviskoMeno.Name = "radioZnamkyZobrazeniePriezviskoMeno";
            this.radioZnamkyZobrazeniePriezviskoMeno.Size = new System.Drawing.Size(170, 22);
            this.radioZnamkyZobrazeniePriezviskoMeno.TabIndex = 116;
            this.radioZnamkyZobrazeniePriezviskoMeno.Text = "Priezvisko, meno";
            // 
            // radioZnamkyZobrazenieMenoPriezvisko
            // 
            this.radioZnamkyZobrazenieMenoPriezvisko.AutoSize = false;
            this.radioZnamkyZobrazenieMenoPriezvisko.Location = new System.Drawing.Point(352, 20);
            this.radioZnamkyZobrazenieMenoPriezvisko.Name = "radioZnamkyZobrazenieMenoPriezvisko";
            this.radioZnamkyZobrazenieMenoPriezvisko.Size = new System.Drawing.Size(170, 22);
            this.radioZnamkyZobrazenieMenoPriezvisko.TabIndex = 117;
            this.radioZnamkyZobrazenieMenoPriezvisko.Text = "Meno priezvisko";
            // 
            // groupZnamkyZobrazenie
            // 
            this.groupZnamkyZobrazenie.Location = new System.Drawing.Point(12, 370);
            this.groupZnamkyZobrazenie.Name = "groupZnamkyZobrazenie";
            this.groupZnamkyZobrazenie.Size = new System.Drawing.Size(560, 54);
            this.groupZnamkyZobrazenie.Controls.Add(this.radioZnamkyZobrazenieMenoPriezvisko);
            this.groupZnamkyZobrazenie.Controls.Add(this.radioZnamkyZobrazeniePriezviskoMeno);
            this.groupZnamkyZobrazenie.Controls.Add(this.radioZnamkyZobrazenieStandardne);
            this.groupZnamkyZobrazenie.TabIndex = 118;
            this.groupZnamkyZobrazenie.TabStop = false;
            this.groupZnamkyZobrazenie.Text = "Zobrazenie mena žiaka";
            // 
            // checkHlavnyPredmetNaZaciatok
            // 
            this.checkHlavnyPredmetNaZaciatok.AutoSize = false;
            this.checkHlavnyPredmetNaZaciatok.Location = new System.Drawing.Point(12, 428);
            this.checkHlavnyPredmetNaZaciatok.Name = "checkHlavnyPredmetNaZaciatok";
            this.checkHlavnyPredmetNaZaciatok.Size = new System.Drawing.Size(420, 22);
            this.checkHlavnyPredmetNaZaciatok.TabIndex = 119;
            this.checkHlavnyPredmetNaZaciatok.Text = "Hlavný predmet zobrazovať na začiatku";
            // 
            // labelVcelickaPomenovanie
            // 
            this.labelVcelickaPomenovanie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVcelickaPomenovanie.Location = new System.Drawing.Point(12, 454);
            this.labelVcelickaPomenovanie.Name = "labelVcelickaPomenovanie";
            this.labelVcelickaPomenovanie.Size = new System.Drawing.Size(200, 20);
            this.labelVcelickaPomenovanie.TabIndex = 120;
            this.labelVcelickaPomenovanie.Text = "Pomenovanie pochvál a poznámok:";
            // 
            // comboVcelickaPomenovanie
            // 
            this.comboVcelickaPomenovanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVcelickaPomenovanie.Location = new System.Drawing.Point(218, 454);
            this.comboVcelickaPomenovanie.Name = "comboVcelickaPomenovanie";
            this.comboVcelickaPomenovanie.Size = new System.Drawing.Size(220, 21);
            this.comboVcelickaPomenovanie.TabIndex = 121;
            // 
            // tabZnamky
            // 
            this.tabZnamky.AutoScroll = true;
            this.tabZnamky.Location = new System.Drawing.Point(4, 22);
            this.tabZnamky.Name = "tabZnamky";
            this.tabZnamky.Padding = new System.Windows.Forms.Padding(3);
            this.tabZnamky.Size = new System.Drawing.Size(612, 470);
            this.tabZnamky.Text = "Hodnotenie";
            this.tabZnamky.UseVisualStyleBackColor = true;
            this.tabZnamky.Controls.Add(this.comboVcelickaPomenovanie);
            this.tabZnamky.Controls.Add(this.labelVcelickaPomenovanie);
            this.tabZnamky.Controls.Add(this.checkHlavnyPredmetNaZaciatok);
            this.tabZnamky.Controls.Add(this.groupZnamkyZobrazenie);
            this.tabZnamky.Controls.Add(this.groupZnamkyUsporiadanie);
            this.tabZnamky.Controls.Add(this.groupNecelociselneZnamky);
            this.tabZnamky.Controls.Add(this.groupTypZnamkovania);
            this.tabZnamky.Controls.Add(this.checkZnamkovaniePovolitAgendaPriebezne);
            this.tabZnamky.Controls.Add(this.checkZnamkovaniePovolitNezaradene);
            this.tabZnamky.Controls.Add(this.checkZnamkovaniePovolitPercenta);
            this.tabZnamky.Controls.Add(this.checkZnamkovaniePovolitBody);
            this.tabZnamky.Controls.Add(this.linkPomocZnamkyBodyPercenta);
            this.tabZnamky.Controls.Add(this.checkZnamkovaniePovolitZnamky);
            this.tabZnamky.Controls.Add(this.groupZnamkovanieZnamkyBody);
            // 
            // checkKlasifikaciaPriemerProspechov
            // 
            this.checkKlasifikaciaPriemerProspechov.AutoSize = false;
            this.checkKlasifikaciaPriemerProspechov.Location = new System.Drawing.Point(10, 20);
            this.checkKlasifikaciaPriemerProspechov.Name = "checkKlasifikaciaPriemerProspechov";
            this.checkKlasifikaciaPriemerProspechov.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaPriemerProspechov.TabIndex = 122;
            this.checkKlasifikaciaPriemerProspechov.Text = "Priemer prospechov";
            this.checkKlasifikaciaPriemerProspechov.CheckedChanged += new System.EventHandler(this.checkKlasifikacia_CheckedChanged);
            // 
            // linkPopisPriemery
            // 
            this.linkPopisPriemery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPopisPriemery.Location = new System.Drawing.Point(460, 22);
            this.linkPopisPriemery.Name = "linkPopisPriemery";
            this.linkPopisPriemery.Size = new System.Drawing.Size(90, 18);
            this.linkPopisPriemery.TabIndex = 123;
            this.linkPopisPriemery.Text = "Popis";
            this.linkPopisPriemery.TabStop = true;
            this.linkPopisPriemery.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisPriemery_LinkClicked);
            // 
            // checkKlasifikaciaPriemerPriemerovPredmetov
            // 
            this.checkKlasifikaciaPriemerPriemerovPredmetov.AutoSize = false;
            this.checkKlasifikaciaPriemerPriemerovPredmetov.Location = new System.Drawing.Point(10, 46);
            this.checkKlasifikaciaPriemerPriemerovPredmetov.Name = "checkKlasifikaciaPriemerPriemerovPredmetov";
            this.checkKlasifikaciaPriemerPriemerovPredmetov.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaPriemerPriemerovPredmetov.TabIndex = 124;
            this.checkKlasifikaciaPriemerPriemerovPredmetov.Text = "Priemer priemerov predmetov";
            this.checkKlasifikaciaPriemerPriemerovPredmetov.CheckedChanged += new System.EventHandler(this.checkKlasifikacia_CheckedChanged);
            // 
            // checkKlasifikaciaPriemerZnamok
            // 
            this.checkKlasifikaciaPriemerZnamok.AutoSize = false;
            this.checkKlasifikaciaPriemerZnamok.Location = new System.Drawing.Point(10, 72);
            this.checkKlasifikaciaPriemerZnamok.Name = "checkKlasifikaciaPriemerZnamok";
            this.checkKlasifikaciaPriemerZnamok.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaPriemerZnamok.TabIndex = 125;
            this.checkKlasifikaciaPriemerZnamok.Text = "Priemer známok";
            this.checkKlasifikaciaPriemerZnamok.CheckedChanged += new System.EventHandler(this.checkKlasifikacia_CheckedChanged);
            // 
            // checkKlasifikaciaPriemerZnamokAjNepovinne
            // 
            this.checkKlasifikaciaPriemerZnamokAjNepovinne.AutoSize = false;
            this.checkKlasifikaciaPriemerZnamokAjNepovinne.Location = new System.Drawing.Point(10, 98);
            this.checkKlasifikaciaPriemerZnamokAjNepovinne.Name = "checkKlasifikaciaPriemerZnamokAjNepovinne";
            this.checkKlasifikaciaPriemerZnamokAjNepovinne.Size = new System.Drawing.Size(420, 22);
            this.checkKlasifikaciaPriemerZnamokAjNepovinne.TabIndex = 126;
            this.checkKlasifikaciaPriemerZnamokAjNepovinne.Text = "Do priemeru známok počítať aj nepovinné predmety";
            // 
            // checkKlasifikaciaZapocitatNeklasifikovanych
            // 
            this.checkKlasifikaciaZapocitatNeklasifikovanych.AutoSize = false;
            this.checkKlasifikaciaZapocitatNeklasifikovanych.Location = new System.Drawing.Point(10, 124);
            this.checkKlasifikaciaZapocitatNeklasifikovanych.Name = "checkKlasifikaciaZapocitatNeklasifikovanych";
            this.checkKlasifikaciaZapocitatNeklasifikovanych.Size = new System.Drawing.Size(420, 22);
            this.checkKlasifikaciaZapocitatNeklasifikovanych.TabIndex = 127;
            this.checkKlasifikaciaZapocitatNeklasifikovanych.Text = "Započítať aj neklasifikovaných žiakov";
            // 
            // checkKlasifikaciaZapocitatNeklasifikovanychDochadzka
            // 
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.AutoSize = false;
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.Location = new System.Drawing.Point(10, 150);
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.Name = "checkKlasifikaciaZapocitatNeklasifikovanychDochadzka";
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.Size = new System.Drawing.Size(420, 22);
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.TabIndex = 128;
            this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.Text = "Započítať aj dochádzku neklasifikovaných žiakov";
            // 
            // groupKlasifikaciaZiaka
            // 
            this.groupKlasifikaciaZiaka.Location = new System.Drawing.Point(12, 8);
            this.groupKlasifikaciaZiaka.Name = "groupKlasifikaciaZiaka";
            this.groupKlasifikaciaZiaka.Size = new System.Drawing.Size(560, 184);
            this.groupKlasifikaciaZiaka.Controls.Add(this.checkKlasifikaciaZapocitatNeklasifikovanychDochadzka);
            this.groupKlasifikaciaZiaka.Controls.Add(this.checkKlasifikaciaZapocitatNeklasifikovanych);
            this.groupKlasifikaciaZiaka.Controls.Add(this.checkKlasifikaciaPriemerZnamokAjNepovinne);
            this.groupKlasifikaciaZiaka.Controls.Add(this.checkKlasifikaciaPriemerZnamok);
            this.groupKlasifikaciaZiaka.Controls.Add(this.checkKlasifikaciaPriemerPriemerovPredmetov);
            this.groupKlasifikaciaZiaka.Controls.Add(this.linkPopisPriemery);
            this.groupKlasifikaciaZiaka.Controls.Add(this.checkKlasifikaciaPriemerProspechov);
            this.groupKlasifikaciaZiaka.TabIndex = 129;
            this.groupKlasifikaciaZiaka.TabStop = false;
            this.groupKlasifikaciaZiaka.Text = "Klasifikácia žiaka";
            // 
            // radioKlasifikaciaTriedyPriemerProspechov
            // 
            this.radioKlasifikaciaTriedyPriemerProspechov.AutoSize = false;
            this.radioKlasifikaciaTriedyPriemerProspechov.Location = new System.Drawing.Point(10, 20);
            this.radioKlasifikaciaTriedyPriemerProspechov.Name = "radioKlasifikaciaTriedyPriemerProspechov";
            this.radioKlasifikaciaTriedyPriemerProspechov.Size = new System.Drawing.Size(380, 22);
            this.radioKlasifikaciaTriedyPriemerProspechov.TabIndex = 130;
            this.radioKlasifikaciaTriedyPriemerProspechov.Text = "Priemer prospechov žiakov";
            this.radioKlasifikaciaTriedyPriemerProspechov.CheckedChanged += new System.EventHandler(this.klasifikaciaTried_CheckedChanged);
            // 
            // radioKlasifikaciaTriedyPriemerZnamok
            // 
            this.radioKlasifikaciaTriedyPriemerZnamok.AutoSize = false;
            this.radioKlasifikaciaTriedyPriemerZnamok.Location = new System.Drawing.Point(10, 46);
            this.radioKlasifikaciaTriedyPriemerZnamok.Name = "radioKlasifikaciaTriedyPriemerZnamok";
            this.radioKlasifikaciaTriedyPriemerZnamok.Size = new System.Drawing.Size(380, 22);
            this.radioKlasifikaciaTriedyPriemerZnamok.TabIndex = 131;
            this.radioKlasifikaciaTriedyPriemerZnamok.Text = "Priemer známok žiakov";
            this.radioKlasifikaciaTriedyPriemerZnamok.CheckedChanged += new System.EventHandler(this.klasifikaciaTried_CheckedChanged);
            // 
            // radioKlasifikaciaTriedyPriemerPriemerovPredmetov
            // 
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.AutoSize = false;
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Location = new System.Drawing.Point(10, 72);
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Name = "radioKlasifikaciaTriedyPriemerPriemerovPredmetov";
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Size = new System.Drawing.Size(380, 22);
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.TabIndex = 132;
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Text = "Priemer priemerov predmetov";
            this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.CheckedChanged += new System.EventHandler(this.klasifikaciaTried_CheckedChanged);
            // 
            // checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch
            // 
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.AutoSize = false;
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Location = new System.Drawing.Point(10, 98);
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Name = "checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch";
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Size = new System.Drawing.Size(420, 22);
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.TabIndex = 133;
            this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Text = "Priemer predmetu počítať z priemerov žiakov";
            // 
            // groupKlasifikaciaTriedy
            // 
            this.groupKlasifikaciaTriedy.Location = new System.Drawing.Point(12, 196);
            this.groupKlasifikaciaTriedy.Name = "groupKlasifikaciaTriedy";
            this.groupKlasifikaciaTriedy.Size = new System.Drawing.Size(560, 132);
            this.groupKlasifikaciaTriedy.Controls.Add(this.checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch);
            this.groupKlasifikaciaTriedy.Controls.Add(this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov);
            this.groupKlasifikaciaTriedy.Controls.Add(this.radioKlasifikaciaTriedyPriemerZnamok);
            this.groupKlasifikaciaTriedy.Controls.Add(this.radioKlasifikaciaTriedyPriemerProspechov);
            this.groupKlasifikaciaTriedy.TabIndex = 134;
            this.groupKlasifikaciaTriedy.TabStop = false;
            this.groupKlasifikaciaTriedy.Text = "Klasifikácia triedy";
            // 
            // checkKlasifikaciaSkolyPriemerProspechovZiakov
            // 
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov.AutoSize = false;
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov.Location = new System.Drawing.Point(10, 20);
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov.Name = "checkKlasifikaciaSkolyPriemerProspechovZiakov";
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov.TabIndex = 135;
            this.checkKlasifikaciaSkolyPriemerProspechovZiakov.Text = "Priemer prospechov žiakov";
            // 
            // checkKlasifikaciaSkolyPriemerZnamokZiakov
            // 
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov.AutoSize = false;
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov.Location = new System.Drawing.Point(10, 46);
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov.Name = "checkKlasifikaciaSkolyPriemerZnamokZiakov";
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov.TabIndex = 136;
            this.checkKlasifikaciaSkolyPriemerZnamokZiakov.Text = "Priemer známok žiakov";
            // 
            // checkKlasifikaciaSkolyPriemerPriemerovTried
            // 
            this.checkKlasifikaciaSkolyPriemerPriemerovTried.AutoSize = false;
            this.checkKlasifikaciaSkolyPriemerPriemerovTried.Location = new System.Drawing.Point(10, 72);
            this.checkKlasifikaciaSkolyPriemerPriemerovTried.Name = "checkKlasifikaciaSkolyPriemerPriemerovTried";
            this.checkKlasifikaciaSkolyPriemerPriemerovTried.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaSkolyPriemerPriemerovTried.TabIndex = 137;
            this.checkKlasifikaciaSkolyPriemerPriemerovTried.Text = "Priemer priemerov tried";
            // 
            // checkKlasifikaciaSkolyPriemerPriemerovPredmetov
            // 
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov.AutoSize = false;
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov.Location = new System.Drawing.Point(10, 98);
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov.Name = "checkKlasifikaciaSkolyPriemerPriemerovPredmetov";
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov.Size = new System.Drawing.Size(380, 22);
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov.TabIndex = 138;
            this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov.Text = "Priemer priemerov predmetov";
            // 
            // groupKlasifikaciaSkoly
            // 
            this.groupKlasifikaciaSkoly.Location = new System.Drawing.Point(12, 332);
            this.groupKlasifikaciaSkoly.Name = "groupKlasifikaciaSkoly";
            this.groupKlasifikaciaSkoly.Size = new System.Drawing.Size(560, 132);
            this.groupKlasifikaciaSkoly.Controls.Add(this.checkKlasifikaciaSkolyPriemerPriemerovPredmetov);
            this.groupKlasifikaciaSkoly.Controls.Add(this.checkKlasifikaciaSkolyPriemerPriemerovTried);
            this.groupKlasifikaciaSkoly.Controls.Add(this.checkKlasifikaciaSkolyPriemerZnamokZiakov);
            this.groupKlasifikaciaSkoly.Controls.Add(this.checkKlasifikaciaSkolyPriemerProspechovZiakov);
            this.groupKlasifikaciaSkoly.TabIndex = 139;
            this.groupKlasifikaciaSkoly.TabStop = false;
            this.groupKlasifikaciaSkoly.Text = "Klasifikácia školy";
            // 
            // tabKlasifikacia
            // 
            this.tabKlasifikacia.AutoScroll = true;
            this.tabKlasifikacia.Location = new System.Drawing.Point(4, 22);
            this.tabKlasifikacia.Name = "tabKlasifikacia";
            this.tabKlasifikacia.Padding = new System.Windows.Forms.Padding(3);
            this.tabKlasifikacia.Size = new System.Drawing.Size(612, 470);
            this.tabKlasifikacia.Text = "Klasifikácia";
            this.tabKlasifikacia.UseVisualStyleBackColor = true;
            this.tabKlasifikacia.Controls.Add(this.groupKlasifikaciaSkoly);
            this.tabKlasifikacia.Controls.Add(this.groupKlasifikaciaTriedy);
            this.tabKlasifikacia.Controls.Add(this.groupKlasifikaciaZiaka);
            // 
            // checkDochadzkaDen
            // 
            this.checkDochadzkaDen.AutoSize = false;
            this.checkDochadzkaDen.Location = new System.Drawing.Point(12, 8);
            this.checkDochadzkaDen.Name = "checkDochadzkaDen";
            this.checkDochadzkaDen.Size = new System.Drawing.Size(420, 22);
            this.checkDochadzkaDen.TabIndex = 140;
            this.checkDochadzkaDen.Text = "Dochádzka po dňoch";
            // 
            // checkDochadzkaTyzden
            // 
            this.checkDochadzkaTyzden.AutoSize = false;
            this.checkDochadzkaTyzden.Location = new System.Drawing.Point(12, 34);
            this.checkDochadzkaTyzden.Name = "checkDochadzkaTyzden";
            this.checkDochadzkaTyzden.Size = new System.Drawing.Size(420, 22);
            this.checkDochadzkaTyzden.TabIndex = 141;
            this.checkDochadzkaTyzden.Text = "Dochádzka po týždňoch";
            // 
            // checkDochadzkaMesiac
            // 
            this.checkDochadzkaMesiac.AutoSize = false;
            this.checkDochadzkaMesiac.Location = new System.Drawing.Point(12, 60);
            this.checkDochadzkaMesiac.Name = "checkDochadzkaMesiac";
            this.checkDochadzkaMesiac.Size = new System.Drawing.Size(420, 22);
            this.checkDochadzkaMesiac.TabIndex = 142;
            this.checkDochadzkaMesiac.Text = "Dochádzka po mesiacoch";
            // 
            // checkDochadzkaPredmet0
            // 
            this.checkDochadzkaPredmet0.AutoSize = false;
            this.checkDochadzkaPredmet0.Location = new System.Drawing.Point(12, 86);
            this.checkDochadzkaPredmet0.Name = "checkDochadzkaPredmet0";
            this.checkDochadzkaPredmet0.Size = new System.Drawing.Size(420, 22);
            this.checkDochadzkaPredmet0.TabIndex = 143;
            this.checkDochadzkaPredmet0.Text = "Dochádzka za celý deň (bez predmetu)";
            // 
            // checkDochadzkaPredmetID
            // 
            this.checkDochadzkaPredmetID.AutoSize = false;
            this.checkDochadzkaPredmetID.Location = new System.Drawing.Point(12, 112);
            this.checkDochadzkaPredmetID.Name = "checkDochadzkaPredmetID";
            this.checkDochadzkaPredmetID.Size = new System.Drawing.Size(420, 22);
            this.checkDochadzkaPredmetID.TabIndex = 144;
            this.checkDochadzkaPredmetID.Text = "Dochádzka po predmetoch";
            // 
            // radioDochadzkaOsprNeosp
            // 
            this.radioDochadzkaOsprNeosp.AutoSize = false;
            this.radioDochadzkaOsprNeosp.Location = new System.Drawing.Point(10, 20);
            this.radioDochadzkaOsprNeosp.Name = "radioDochadzkaOsprNeosp";
            this.radioDochadzkaOsprNeosp.Size = new System.Drawing.Size(380, 22);
            this.radioDochadzkaOsprNeosp.TabIndex = 145;
            this.radioDochadzkaOsprNeosp.Text = "Ospravedlnené a neospravedlnené";
            // 
            // radioDochadzkaZamNeosp
            // 
            this.radioDochadzkaZamNeosp.AutoSize = false;
            this.radioDochadzkaZamNeosp.Location = new System.Drawing.Point(10, 46);
            this.radioDochadzkaZamNeosp.Name = "radioDochadzkaZamNeosp";
            this.radioDochadzkaZamNeosp.Size = new System.Drawing.Size(380, 22);
            this.radioDochadzkaZamNeosp.TabIndex = 146;
            this.radioDochadzkaZamNeosp.Text = "Zameškané spolu a z toho neospravedlnené";
            // 
            // groupBoxDochadzkaZameskane
            // 
            this.groupBoxDochadzkaZameskane.Location = new System.Drawing.Point(12, 138);
            this.groupBoxDochadzkaZameskane.Name = "groupBoxDochadzkaZameskane";
            this.groupBoxDochadzkaZameskane.Size = new System.Drawing.Size(560, 80);
            this.groupBoxDochadzkaZameskane.Controls.Add(this.radioDochadzkaZamNeosp);
            this.groupBoxDochadzkaZameskane.Controls.Add(this.radioDochadzkaOsprNeosp);
            this.groupBoxDochadzkaZameskane.TabIndex = 147;
            this.groupBoxDochadzkaZameskane.TabStop = false;
            this.groupBoxDochadzkaZameskane.Text = "Stĺpce zameškaných hodín";
            // 
            // checkPouzivaSaPrax
            // 
            this.checkPouzivaSaPrax.AutoSize = false;
            this.checkPouzivaSaPrax.ThreeState = true;
            this.checkPouzivaSaPrax.Location = new System.Drawing.Point(12, 222);
            this.checkPouzivaSaPrax.Name = "checkPouzivaSaPrax";
            this.checkPouzivaSaPrax.Size = new System.Drawing.Size(420, 22);
            this.checkPouzivaSaPrax.TabIndex = 148;
            this.checkPouzivaSaPrax.Text = "Na škole sa vyučuje teória a prax";
            this.checkPouzivaSaPrax.CheckedChanged += new System.EventHandler(this.checkPouzivaSaPrax_CheckedChanged);
            // 
            // linkTeoriaPrax
            // 
            this.linkTeoriaPrax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkTeoriaPrax.Location = new System.Drawing.Point(492, 224);
            this.linkTeoriaPrax.Name = "linkTeoriaPrax";
            this.linkTeoriaPrax.Size = new System.Drawing.Size(90, 18);
            this.linkTeoriaPrax.TabIndex = 149;
            this.linkTeoriaPrax.Text = "Pomoc";
            this.linkTeoriaPrax.TabStop = true;
            this.linkTeoriaPrax.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTeoriaPrax_LinkClicked);
            // 
            // comboSTP1
            // 
            this.comboSTP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSTP1.Location = new System.Drawing.Point(10, 20);
            this.comboSTP1.Name = "comboSTP1";
            this.comboSTP1.Size = new System.Drawing.Size(120, 21);
            this.comboSTP1.TabIndex = 150;
            // 
            // comboSTP2
            // 
            this.comboSTP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSTP2.Location = new System.Drawing.Point(136, 20);
            this.comboSTP2.Name = "comboSTP2";
            this.comboSTP2.Size = new System.Drawing.Size(120, 21);
            this.comboSTP2.TabIndex = 151;
            // 
            // comboSTP3
            // 
            this.comboSTP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSTP3.Location = new System.Drawing.Point(262, 20);
            this.comboSTP3.Name = "comboSTP3";
            this.comboSTP3.Size = new System.Drawing.Size(120, 21);
            this.comboSTP3.TabIndex = 152;
            // 
            // groupDochadzkaTeoriaPraxSpolu
            // 
            this.groupDochadzkaTeoriaPraxSpolu.Location = new System.Drawing.Point(12, 248);
            this.groupDochadzkaTeoriaPraxSpolu.Name = "groupDochadzkaTeoriaPraxSpolu";
            this.groupDochadzkaTeoriaPraxSpolu.Size = new System.Drawing.Size(560, 53);
            this.groupDochadzkaTeoriaPraxSpolu.Controls.Add(this.comboSTP3);
            this.groupDochadzkaTeoriaPraxSpolu.Controls.Add(this.comboSTP2);
            this.groupDochadzkaTeoriaPraxSpolu.Controls.Add(this.comboSTP1);
            this.groupDochadzkaTeoriaPraxSpolu.TabIndex = 153;
            this.groupDochadzkaTeoriaPraxSpolu.TabStop = false;
            this.groupDochadzkaTeoriaPraxSpolu.Text = "Stĺpce dochádzky teórie a praxe (v poradí)";
            // 
            // checkSkupinyPouzivat
            // 
            this.checkSkupinyPouzivat.AutoSize = false;
            this.checkSkupinyPouzivat.ThreeState = true;
            this.checkSkupinyPouzivat.Location = new System.Drawing.Point(12, 305);
            this.checkSkupinyPouzivat.Name = "checkSkupinyPouzivat";
            this.checkSkupinyPouzivat.Size = new System.Drawing.Size(420, 22);
            this.checkSkupinyPouzivat.TabIndex = 154;
            this.checkSkupinyPouzivat.Text = "Používajú sa skupiny žiakov";
            // 
            // linkSkupiny
            // 
            this.linkSkupiny.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkSkupiny.Location = new System.Drawing.Point(492, 307);
            this.linkSkupiny.Name = "linkSkupiny";
            this.linkSkupiny.Size = new System.Drawing.Size(90, 18);
            this.linkSkupiny.TabIndex = 155;
            this.linkSkupiny.Text = "Pomoc";
            this.linkSkupiny.TabStop = true;
            this.linkSkupiny.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSkupiny_LinkClicked);
            // 
            // tabDochadzka
            // 
            this.tabDochadzka.AutoScroll = true;
            this.tabDochadzka.Location = new System.Drawing.Point(4, 22);
            this.tabDochadzka.Name = "tabDochadzka";
            this.tabDochadzka.Padding = new System.Windows.Forms.Padding(3);
            this.tabDochadzka.Size = new System.Drawing.Size(612, 470);
            this.tabDochadzka.Text = "Dochádzka";
            this.tabDochadzka.UseVisualStyleBackColor = true;
            this.tabDochadzka.Controls.Add(this.linkSkupiny);
            this.tabDochadzka.Controls.Add(this.checkSkupinyPouzivat);
            this.tabDochadzka.Controls.Add(this.groupDochadzkaTeoriaPraxSpolu);
            this.tabDochadzka.Controls.Add(this.linkTeoriaPrax);
            this.tabDochadzka.Controls.Add(this.checkPouzivaSaPrax);
            this.tabDochadzka.Controls.Add(this.groupBoxDochadzkaZameskane);
            this.tabDochadzka.Controls.Add(this.checkDochadzkaPredmetID);
            this.tabDochadzka.Controls.Add(this.checkDochadzkaPredmet0);
            this.tabDochadzka.Controls.Add(this.checkDochadzkaMesiac);
            this.tabDochadzka.Controls.Add(this.checkDochadzkaTyzden);
            this.tabDochadzka.Controls.Add(this.checkDochadzkaDen);
            // 
            // checkMaturitaDodatokHlavicka
            // 
            this.checkMaturitaDodatokHlavicka.AutoSize = false;
            this.checkMaturitaDodatokHlavicka.Location = new System.Drawing.Point(10, 20);
            this.checkMaturitaDodatokHlavicka.Name = "checkMaturitaDodatokHlavicka";
            this.checkMaturitaDodatokHlavicka.Size = new System.Drawing.Size(420, 22);
            this.checkMaturitaDodatokHlavicka.TabIndex = 156;
            this.checkMaturitaDodatokHlavicka.Text = "Tlačiť hlavičku stĺpcov";
            this.checkMaturitaDodatokHlavicka.CheckedChanged += new System.EventHandler(this.checkMaturitaDodatokHlavicka_CheckedChanged);
            // 
            // checkMaturitaDodatokHodinyTyzdenne
            // 
            this.checkMaturitaDodatokHodinyTyzdenne.AutoSize = false;
            this.checkMaturitaDodatokHodinyTyzdenne.Location = new System.Drawing.Point(10, 46);
            this.checkMaturitaDodatokHodinyTyzdenne.Name = "checkMaturitaDodatokHodinyTyzdenne";
            this.checkMaturitaDodatokHodinyTyzdenne.Size = new System.Drawing.Size(260, 22);
            this.checkMaturitaDodatokHodinyTyzdenne.TabIndex = 157;
            this.checkMaturitaDodatokHodinyTyzdenne.Text = "Tlačiť počet hodín týždenne, hlavička:";
            this.checkMaturitaDodatokHodinyTyzdenne.CheckedChanged += new System.EventHandler(this.checkMaturitaDodatokHlavicka_CheckedChanged);
            // 
            // editMaturitaDodatokHodinyTyzdenneHlavicka
            // 
            this.editMaturitaDodatokHodinyTyzdenneHlavicka.Location = new System.Drawing.Point(276, 46);
            this.editMaturitaDodatokHodinyTyzdenneHlavicka.Name = "editMaturitaDodatokHodinyTyzdenneHlavicka";
            this.editMaturitaDodatokHodinyTyzdenneHlavicka.Size = new System.Drawing.Size(250, 20);
            this.editMaturitaDodatokHodinyTyzdenneHlavicka.TabIndex = 158;
            // 
            // checkMaturitaDodatokHodinyCelkovo
            // 
            this.checkMaturitaDodatokHodinyCelkovo.AutoSize = false;
            this.checkMaturitaDodatokHodinyCelkovo.Location = new System.Drawing.Point(10, 72);
            this.checkMaturitaDodatokHodinyCelkovo.Name = "checkMaturitaDodatokHodinyCelkovo";
            this.checkMaturitaDodatokHodinyCelkovo.Size = new System.Drawing.Size(260, 22);
            this.checkMaturitaDodatokHodinyCelkovo.TabIndex = 159;
            this.checkMaturitaDodatokHodinyCelkovo.Text = "Tlačiť počet hodín celkovo, hlavička:";
            this.checkMaturitaDodatokHodinyCelkovo.CheckedChanged += new System.EventHandler(this.checkMaturitaDodatokHlavicka_CheckedChanged);
            // 
            // editMaturitaDodatokHodinyCelkovoHlavicka
            // 
            this.editMaturitaDodatokHodinyCelkovoHlavicka.Location = new System.Drawing.Point(276, 72);
            this.editMaturitaDodatokHodinyCelkovoHlavicka.Name = "editMaturitaDodatokHodinyCelkovoHlavicka";
            this.editMaturitaDodatokHodinyCelkovoHlavicka.Size = new System.Drawing.Size(250, 20);
            this.editMaturitaDodatokHodinyCelkovoHlavicka.TabIndex = 160;
            // 
            // checkMaturitaDodatokVyucovaciJazyk
            // 
            this.checkMaturitaDodatokVyucovaciJazyk.AutoSize = false;
            this.checkMaturitaDodatokVyucovaciJazyk.Location = new System.Drawing.Point(10, 98);
            this.checkMaturitaDodatokVyucovaciJazyk.Name = "checkMaturitaDodatokVyucovaciJazyk";
            this.checkMaturitaDodatokVyucovaciJazyk.Size = new System.Drawing.Size(420, 22);
            this.checkMaturitaDodatokVyucovaciJazyk.TabIndex = 161;
            this.checkMaturitaDodatokVyucovaciJazyk.Text = "Tlačiť vyučovací jazyk predmetov";
            this.checkMaturitaDodatokVyucovaciJazyk.CheckedChanged += new System.EventHandler(this.checkMaturitaDodatokVyucovaciJazyk_CheckedChanged);
            // 
            // checkMaturitaDodatokVyucJazykNaraz
            // 
            this.checkMaturitaDodatokVyucJazykNaraz.AutoSize = false;
            this.checkMaturitaDodatokVyucJazykNaraz.Location = new System.Drawing.Point(10, 124);
            this.checkMaturitaDodatokVyucJazykNaraz.Name = "checkMaturitaDodatokVyucJazykNaraz";
            this.checkMaturitaDodatokVyucJazykNaraz.Size = new System.Drawing.Size(420, 22);
            this.checkMaturitaDodatokVyucJazykNaraz.TabIndex = 162;
            this.checkMaturitaDodatokVyucJazykNaraz.Text = "Vyučovací jazyk uviesť raz pre všetky predmety";
            // 
            // labelTyzdnovRocnik
            // 
            this.labelTyzdnovRocnik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik.Location = new System.Drawing.Point(10, 150);
            this.labelTyzdnovRocnik.Name = "labelTyzdnovRocnik";
            this.labelTyzdnovRocnik.Size = new System.Drawing.Size(420, 20);
            this.labelTyzdnovRocnik.TabIndex = 163;
            this.labelTyzdnovRocnik.Text = "Počet týždňov vyučovania v ročníku:";
            // 
            // labelTyzdnovRocnik1
            // 
            this.labelTyzdnovRocnik1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik1.Location = new System.Drawing.Point(10, 174);
            this.labelTyzdnovRocnik1.Name = "labelTyzdnovRocnik1";
            this.labelTyzdnovRocnik1.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik1.TabIndex = 164;
            this.labelTyzdnovRocnik1.Text = "1. ročník:";
            // 
            // numTyzdnovRocnik1
            // 
            this.numTyzdnovRocnik1.Minimum = new decimal(28);
            this.numTyzdnovRocnik1.Maximum = new decimal(35);
            this.numTyzdnovRocnik1.Location = new System.Drawing.Point(86, 174);
            this.numTyzdnovRocnik1.Name = "numTyzdnovRocnik1";
            this.numTyzdnovRocnik1.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik1.TabIndex = 165;
            // 
            // labelTyzdnovRocnik2
            // 
            this.labelTyzdnovRocnik2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik2.Location = new System.Drawing.Point(147, 174);
            this.labelTyzdnovRocnik2.Name = "labelTyzdnovRocnik2";
            this.labelTyzdnovRocnik2.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik2.TabIndex = 166;
            this.labelTyzdnovRocnik2.Text = "2. ročník:";
            // 
            // numTyzdnovRocnik2
            // 
            this.numTyzdnovRocnik2.Minimum = new decimal(28);
            this.numTyzdnovRocnik2.Maximum = new decimal(35);
            this.numTyzdnovRocnik2.Location = new System.Drawing.Point(223, 174);
            this.numTyzdnovRocnik2.Name = "numTyzdnovRocnik2";
            this.numTyzdnovRocnik2.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik2.TabIndex = 167;
            // 
            // labelTyzdnovRocnik3
            // 
            this.labelTyzdnovRocnik3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik3.Location = new System.Drawing.Point(284, 174);
            this.labelTyzdnovRocnik3.Name = "labelTyzdnovRocnik3";
            this.labelTyzdnovRocnik3.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik3.TabIndex = 168;
            this.labelTyzdnovRocnik3.Text = "3. ročník:";
            // 
            // numTyzdnovRocnik3
            // 
            this.numTyzdnovRocnik3.Minimum = new decimal(28);
            this.numTyzdnovRocnik3.Maximum = new decimal(35);
            this.numTyzdnovRocnik3.Location = new System.Drawing.Point(360, 174);
            this.numTyzdnovRocnik3.Name = "numTyzdnovRocnik3";
            this.numTyzdnovRocnik3.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik3.TabIndex = 169;
            // 
            // labelTyzdnovRocnik4
            // 
            this.labelTyzdnovRocnik4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik4.Location = new System.Drawing.Point(421, 174);
            this.labelTyzdnovRocnik4.Name = "labelTyzdnovRocnik4";
            this.labelTyzdnovRocnik4.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik4.TabIndex = 170;
            this.labelTyzdnovRocnik4.Text = "4. ročník:";
            // 
            // numTyzdnovRocnik4
            // 
            this.numTyzdnovRocnik4.Minimum = new decimal(28);
            this.numTyzdnovRocnik4.Maximum = new decimal(35);
            this.numTyzdnovRocnik4.Location = new System.Drawing.Point(497, 174);
            this.numTyzdnovRocnik4.Name = "numTyzdnovRocnik4";
            this.numTyzdnovRocnik4.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik4.TabIndex = 171;
            // 
            // labelTyzdnovRocnik5
            // 
            this.labelTyzdnovRocnik5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik5.Location = new System.Drawing.Point(10, 198);
            this.labelTyzdnovRocnik5.Name = "labelTyzdnovRocnik5";
            this.labelTyzdnovRocnik5.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik5.TabIndex = 172;
            this.labelTyzdnovRocnik5.Text = "5. ročník:";
            // 
            // numTyzdnovRocnik5
            // 
            this.numTyzdnovRocnik5.Minimum = new decimal(28);
            this.numTyzdnovRocnik5.Maximum = new decimal(35);
            this.numTyzdnovRocnik5.Location = new System.Drawing.Point(86, 198);
            this.numTyzdnovRocnik5.Name = "numTyzdnovRocnik5";
            this.numTyzdnovRocnik5.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik5.TabIndex = 173;
            // 
            // labelTyzdnovRocnik6
            // 
            this.labelTyzdnovRocnik6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik6.Location = new System.Drawing.Point(147, 198);
            this.labelTyzdnovRocnik6.Name = "labelTyzdnovRocnik6";
            this.labelTyzdnovRocnik6.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik6.TabIndex = 174;
            this.labelTyzdnovRocnik6.Text = "6. ročník:";
            // 
            // numTyzdnovRocnik6
            // 
            this.numTyzdnovRocnik6.Minimum = new decimal(28);
            this.numTyzdnovRocnik6.Maximum = new decimal(35);
            this.numTyzdnovRocnik6.Location = new System.Drawing.Point(223, 198);
            this.numTyzdnovRocnik6.Name = "numTyzdnovRocnik6";
            this.numTyzdnovRocnik6.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik6.TabIndex = 175;
            // 
            // labelTyzdnovRocnik7
            // 
            this.labelTyzdnovRocnik7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik7.Location = new System.Drawing.Point(284, 198);
            this.labelTyzdnovRocnik7.Name = "labelTyzdnovRocnik7";
            this.labelTyzdnovRocnik7.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik7.TabIndex = 176;
            this.labelTyzdnovRocnik7.Text = "7. ročník:";
            // 
            // numTyzdnovRocnik7
            // 
            this.numTyzdnovRocnik7.Minimum = new decimal(28);
            this.numTyzdnovRocnik7.Maximum = new decimal(35);
            this.numTyzdnovRocnik7.Location = new System.Drawing.Point(360, 198);
            this.numTyzdnovRocnik7.Name = "numTyzdnovRocnik7";
            this.numTyzdnovRocnik7.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik7.TabIndex = 177;
            // 
            // labelTyzdnovRocnik8
            // 
            this.labelTyzdnovRocnik8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTyzdnovRocnik8.Location = new System.Drawing.Point(421, 198);
            this.labelTyzdnovRocnik8.Name = "labelTyzdnovRocnik8";
            this.labelTyzdnovRocnik8.Size = new System.Drawing.Size(70, 20);
            this.labelTyzdnovRocnik8.TabIndex = 178;
            this.labelTyzdnovRocnik8.Text = "8. ročník:";
            // 
            // numTyzdnovRocnik8
            // 
            this.numTyzdnovRocnik8.Minimum = new decimal(28);
            this.numTyzdnovRocnik8.Maximum = new decimal(35);
            this.numTyzdnovRocnik8.Location = new System.Drawing.Point(497, 198);
            this.numTyzdnovRocnik8.Name = "numTyzdnovRocnik8";
            this.numTyzdnovRocnik8.Size = new System.Drawing.Size(55, 20);
            this.numTyzdnovRocnik8.TabIndex = 179;
            // 
            // groupMaturitaDodatok
            // 
            this.groupMaturitaDodatok.Location = new System.Drawing.Point(12, 8);
            this.groupMaturitaDodatok.Name = "groupMaturitaDodatok";
            this.groupMaturitaDodatok.Size = new System.Drawing.Size(560, 230);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik8);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik8);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik7);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik7);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik6);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik6);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik5);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik5);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik4);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik4);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik3);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik3);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik2);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik2);
            this.groupMaturitaDodatok.Controls.Add(this.numTyzdnovRocnik1);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik1);
            this.groupMaturitaDodatok.Controls.Add(this.labelTyzdnovRocnik);
            this.groupMaturitaDodatok.Controls.Add(this.checkMaturitaDodatokVyucJazykNaraz);
            this.groupMaturitaDodatok.Controls.Add(this.checkMaturitaDodatokVyucovaciJazyk);
            this.groupMaturitaDodatok.Controls.Add(this.editMaturitaDodatokHodinyCelkovoHlavicka);
            this.groupMaturitaDodatok.Controls.Add(this.checkMaturitaDodatokHodinyCelkovo);
            this.groupMaturitaDodatok.Controls.Add(this.editMaturitaDodatokHodinyTyzdenneHlavicka);
            this.groupMaturitaDodatok.Controls.Add(this.checkMaturitaDodatokHodinyTyzdenne);
            this.groupMaturitaDodatok.Controls.Add(this.checkMaturitaDodatokHlavicka);
            this.groupMaturitaDodatok.TabIndex = 180;
            this.groupMaturitaDodatok.TabStop = false;
            this.groupMaturitaDodatok.Text = "Dodatok k vysvedčeniu o maturitnej skúške";
            // 
            // labelPredsedaSMK
            // 
            this.labelPredsedaSMK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPredsedaSMK.Location = new System.Drawing.Point(12, 242);
            this.labelPredsedaSMK.Name = "labelPredsedaSMK";
            this.labelPredsedaSMK.Size = new System.Drawing.Size(230, 20);
            this.labelPredsedaSMK.TabIndex = 181;
            this.labelPredsedaSMK.Text = "Predseda školskej maturitnej komisie:";
            // 
            // editPredsedaSMK
            // 
            this.editPredsedaSMK.Location = new System.Drawing.Point(248, 242);
            this.editPredsedaSMK.Name = "editPredsedaSMK";
            this.editPredsedaSMK.Size = new System.Drawing.Size(300, 20);
            this.editPredsedaSMK.TabIndex = 182;
            // 
            // tabMaturita
            // 
            this.tabMaturita.AutoScroll = true;
            this.tabMaturita.Location = new System.Drawing.Point(4, 22);
            this.tabMaturita.Name = "tabMaturita";
            this.tabMaturita.Padding = new System.Windows.Forms.Padding(3);
            this.tabMaturita.Size = new System.Drawing.Size(612, 470);
            this.tabMaturita.Text = "Maturita";
            this.tabMaturita.UseVisualStyleBackColor = true;
            this.tabMaturita.Controls.Add(this.editPredsedaSMK);
            this.tabMaturita.Controls.Add(this.labelPredsedaSMK);
            this.tabMaturita.Controls.Add(this.groupMaturitaDodatok);
            // 
            // radioInventarRoznasobit
            // 
            this.radioInventarRoznasobit.AutoSize = false;
            this.radioInventarRoznasobit.Location = new System.Drawing.Point(10, 20);
            this.radioInventarRoznasobit.Name = "radioInventarRoznasobit";
            this.radioInventarRoznasobit.Size = new System.Drawing.Size(400, 22);
            this.radioInventarRoznasobit.TabIndex = 183;
            this.radioInventarRoznasobit.Text = "Zadáva sa cena za kus (roznásobiť počtom kusov)";
            // 
            // linkPomocInventarCena
            // 
            this.linkPomocInventarCena.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocInventarCena.Location = new System.Drawing.Point(460, 22);
            this.linkPomocInventarCena.Name = "linkPomocInventarCena";
            this.linkPomocInventarCena.Size = new System.Drawing.Size(90, 18);
            this.linkPomocInventarCena.TabIndex = 184;
            this.linkPomocInventarCena.Text = "Pomoc";
            this.linkPomocInventarCena.TabStop = true;
            this.linkPomocInventarCena.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocInventarCena_LinkClicked);
            // 
            // radioInventarVynasobena
            // 
            this.radioInventarVynasobena.AutoSize = false;
            this.radioInventarVynasobena.Location = new System.Drawing.Point(10, 46);
            this.radioInventarVynasobena.Name = "radioInventarVynasobena";
            this.radioInventarVynasobena.Size = new System.Drawing.Size(400, 22);
            this.radioInventarVynasobena.TabIndex = 185;
            this.radioInventarVynasobena.Text = "Zadáva sa cena za všetky kusy spolu";
            // 
            // groupInventar
            // 
            this.groupInventar.Location = new System.Drawing.Point(12, 8);
            this.groupInventar.Name = "groupInventar";
            this.groupInventar.Size = new System.Drawing.Size(560, 80);
            this.groupInventar.Controls.Add(this.radioInventarVynasobena);
            this.groupInventar.Controls.Add(this.linkPomocInventarCena);
            this.groupInventar.Controls.Add(this.radioInventarRoznasobit);
            this.groupInventar.TabIndex = 186;
            this.groupInventar.TabStop = false;
            this.groupInventar.Text = "Cena inventára";
            // 
            // checkMeninyUcitelov
            // 
            this.checkMeninyUcitelov.AutoSize = false;
            this.checkMeninyUcitelov.Location = new System.Drawing.Point(10, 20);
            this.checkMeninyUcitelov.Name = "checkMeninyUcitelov";
            this.checkMeninyUcitelov.Size = new System.Drawing.Size(400, 22);
            this.checkMeninyUcitelov.TabIndex = 187;
            this.checkMeninyUcitelov.Text = "Zobrazovať meniny učiteľov";
            // 
            // linkUvodnyPohlad
            // 
            this.linkUvodnyPohlad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkUvodnyPohlad.Location = new System.Drawing.Point(460, 22);
            this.linkUvodnyPohlad.Name = "linkUvodnyPohlad";
            this.linkUvodnyPohlad.Size = new System.Drawing.Size(90, 18);
            this.linkUvodnyPohlad.TabIndex = 188;
            this.linkUvodnyPohlad.Text = "Pomoc";
            this.linkUvodnyPohlad.TabStop = true;
            this.linkUvodnyPohlad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUvodnyPohlad_LinkClicked);
            // 
            // checkNarodeninyUcitelov
            // 
            this.checkNarodeninyUcitelov.AutoSize = false;
            this.checkNarodeninyUcitelov.Location = new System.Drawing.Point(10, 46);
            this.checkNarodeninyUcitelov.Name = "checkNarodeninyUcitelov";
            this.checkNarodeninyUcitelov.Size = new System.Drawing.Size(400, 22);
            this.checkNarodeninyUcitelov.TabIndex = 189;
            this.checkNarodeninyUcitelov.Text = "Zobrazovať narodeniny učiteľov";
            // 
            // groupUvodnyPohlad
            // 
            this.groupUvodnyPohlad.Location = new System.Drawing.Point(12, 92);
            this.groupUvodnyPohlad.Name = "groupUvodnyPohlad";
            this.groupUvodnyPohlad.Size = new System.Drawing.Size(560, 80);
            this.groupUvodnyPohlad.Controls.Add(this.checkNarodeninyUcitelov);
            this.groupUvodnyPohlad.Controls.Add(this.linkUvodnyPohlad);
            this.groupUvodnyPohlad.Controls.Add(this.checkMeninyUcitelov);
            this.groupUvodnyPohlad.TabIndex = 190;
            this.groupUvodnyPohlad.TabStop = false;
            this.groupUvodnyPohlad.Text = "Úvodný pohľad";
            // 
            // radioSkolaJedna
            // 
            this.radioSkolaJedna.AutoSize = false;
            this.radioSkolaJedna.Location = new System.Drawing.Point(10, 20);
            this.radioSkolaJedna.Name = "radioSkolaJedna";
            this.radioSkolaJedna.Size = new System.Drawing.Size(400, 22);
            this.radioSkolaJedna.TabIndex = 191;
            this.radioSkolaJedna.Text = "Jedna škola";
            // 
            // linkPomocMultiSkola
            // 
            this.linkPomocMultiSkola.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocMultiSkola.Location = new System.Drawing.Point(460, 22);
            this.linkPomocMultiSkola.Name = "linkPomocMultiSkola";
            this.linkPomocMultiSkola.Size = new System.Drawing.Size(90, 18);
            this.linkPomocMultiSkola.TabIndex = 192;
            this.linkPomocMultiSkola.Text = "Pomoc";
            this.linkPomocMultiSkola.TabStop = true;
            this.linkPomocMultiSkola.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocMultiSkola_LinkClicked);
            // 
            // radioSkolaMulti
            // 
            this.radioSkolaMulti.AutoSize = false;
            this.radioSkolaMulti.Location = new System.Drawing.Point(10, 46);
            this.radioSkolaMulti.Name = "radioSkolaMulti";
            this.radioSkolaMulti.Size = new System.Drawing.Size(400, 22);
            this.radioSkolaMulti.TabIndex = 193;
            this.radioSkolaMulti.Text = "Žiaci patria do organizačných zložiek školy";
            // 
            // groupMultiSkola
            // 
            this.groupMultiSkola.Location = new System.Drawing.Point(12, 176);
            this.groupMultiSkola.Name = "groupMultiSkola";
            this.groupMultiSkola.Size = new System.Drawing.Size(560, 80);
            this.groupMultiSkola.Controls.Add(this.radioSkolaMulti);
            this.groupMultiSkola.Controls.Add(this.linkPomocMultiSkola);
            this.groupMultiSkola.Controls.Add(this.radioSkolaJedna);
            this.groupMultiSkola.TabIndex = 194;
            this.groupMultiSkola.TabStop = false;
            this.groupMultiSkola.Text = "Organizačné zložky";
            // 
            // radioKonverziaZaokruhlenie1
            // 
            this.radioKonverziaZaokruhlenie1.AutoSize = false;
            this.radioKonverziaZaokruhlenie1.Location = new System.Drawing.Point(10, 20);
            this.radioKonverziaZaokruhlenie1.Name = "radioKonverziaZaokruhlenie1";
            this.radioKonverziaZaokruhlenie1.Size = new System.Drawing.Size(160, 22);
            this.radioKonverziaZaokruhlenie1.TabIndex = 195;
            this.radioKonverziaZaokruhlenie1.Text = "1 desatinné miesto";
            // 
            // radioKonverziaZaokruhlenie2
            // 
            this.radioKonverziaZaokruhlenie2.AutoSize = false;
            this.radioKonverziaZaokruhlenie2.Location = new System.Drawing.Point(176, 20);
            this.radioKonverziaZaokruhlenie2.Name = "radioKonverziaZaokruhlenie2";
            this.radioKonverziaZaokruhlenie2.Size = new System.Drawing.Size(160, 22);
            this.radioKonverziaZaokruhlenie2.TabIndex = 196;
            this.radioKonverziaZaokruhlenie2.Text = "2 desatinné miesta";
            // 
            // radioKonverziaZaokruhlenie3
            // 
            this.radioKonverziaZaokruhlenie3.AutoSize = false;
            this.radioKonverziaZaokruhlenie3.Location = new System.Drawing.Point(342, 20);
            this.radioKonverziaZaokruhlenie3.Name = "radioKonverziaZaokruhlenie3";
            this.radioKonverziaZaokruhlenie3.Size = new System.Drawing.Size(160, 22);
            this.radioKonverziaZaokruhlenie3.TabIndex = 197;
            this.radioKonverziaZaokruhlenie3.Text = "3 desatinné miesta";
            // 
            // groupKonverziaKorunaEuro
            // 
            this.groupKonverziaKorunaEuro.Location = new System.Drawing.Point(12, 260);
            this.groupKonverziaKorunaEuro.Name = "groupKonverziaKorunaEuro";
            this.groupKonverziaKorunaEuro.Size = new System.Drawing.Size(560, 54);
            this.groupKonverziaKorunaEuro.Controls.Add(this.radioKonverziaZaokruhlenie3);
            this.groupKonverziaKorunaEuro.Controls.Add(this.radioKonverziaZaokruhlenie2);
            this.groupKonverziaKorunaEuro.Controls.Add(this.radioKonverziaZaokruhlenie1);
            this.groupKonverziaKorunaEuro.TabIndex = 198;
            this.groupKonverziaKorunaEuro.TabStop = false;
            this.groupKonverziaKorunaEuro.Text = "Zaokrúhľovanie pri prepočte Sk na €";
            // 
            // tabOstatne
            // 
            this.tabOstatne.AutoScroll = true;
            this.tabOstatne.Location = new System.Drawing.Point(4, 22);
            this.tabOstatne.Name = "tabOstatne";
            this.tabOstatne.Padding = new System.Windows.Forms.Padding(3);
            this.tabOstatne.Size = new System.Drawing.Size(612, 470);
            this.tabOstatne.Text = "Ostatné";
            this.tabOstatne.UseVisualStyleBackColor = true;
            this.tabOstatne.Controls.Add(this.groupKonverziaKorunaEuro);
            this.tabOstatne.Controls.Add(this.groupMultiSkola);
            this.tabOstatne.Controls.Add(this.groupUvodnyPohlad);
            this.tabOstatne.Controls.Add(this.groupInventar);
            // 
            // checkKontrolaNovejVerzie
            // 
            this.checkKontrolaNovejVerzie.AutoSize = false;
            this.checkKontrolaNovejVerzie.Location = new System.Drawing.Point(12, 8);
            this.checkKontrolaNovejVerzie.Name = "checkKontrolaNovejVerzie";
            this.checkKontrolaNovejVerzie.Size = new System.Drawing.Size(420, 22);
            this.checkKontrolaNovejVerzie.TabIndex = 199;
            this.checkKontrolaNovejVerzie.Text = "Kontrolovať, či je k dispozícii nová verzia";
            // 
            // linkPomocKlient
            // 
            this.linkPomocKlient.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocKlient.Location = new System.Drawing.Point(492, 10);
            this.linkPomocKlient.Name = "linkPomocKlient";
            this.linkPomocKlient.Size = new System.Drawing.Size(90, 18);
            this.linkPomocKlient.TabIndex = 200;
            this.linkPomocKlient.Text = "Pomoc";
            this.linkPomocKlient.TabStop = true;
            this.linkPomocKlient.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocKlient_LinkClicked);
            // 
            // checkInstalaciaNovejVerzie
            // 
            this.checkInstalaciaNovejVerzie.AutoSize = false;
            this.checkInstalaciaNovejVerzie.Location = new System.Drawing.Point(12, 34);
            this.checkInstalaciaNovejVerzie.Name = "checkInstalaciaNovejVerzie";
            this.checkInstalaciaNovejVerzie.Size = new System.Drawing.Size(420, 22);
            this.checkInstalaciaNovejVerzie.TabIndex = 201;
            this.checkInstalaciaNovejVerzie.Text = "Novú verziu nainštalovať automaticky";
            // 
            // checkInstalaciaLimitedUser
            // 
            this.checkInstalaciaLimitedUser.AutoSize = false;
            this.checkInstalaciaLimitedUser.Location = new System.Drawing.Point(12, 60);
            this.checkInstalaciaLimitedUser.Name = "checkInstalaciaLimitedUser";
            this.checkInstalaciaLimitedUser.Size = new System.Drawing.Size(420, 22);
            this.checkInstalaciaLimitedUser.TabIndex = 202;
            this.checkInstalaciaLimitedUser.Text = "Inštalovať aj pod používateľom bez práv administrátora";
            // 
            // checkProxyServer
            // 
            this.checkProxyServer.AutoSize = false;
            this.checkProxyServer.Location = new System.Drawing.Point(10, 20);
            this.checkProxyServer.Name = "checkProxyServer";
            this.checkProxyServer.Size = new System.Drawing.Size(400, 22);
            this.checkProxyServer.TabIndex = 203;
            this.checkProxyServer.Text = "Pripojenie na Internet v škole ide cez proxy server";
            this.checkProxyServer.CheckedChanged += new System.EventHandler(this.checkProxyServer_CheckedChanged);
            // 
            // linkPomocProxy
            // 
            this.linkPomocProxy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocProxy.Location = new System.Drawing.Point(460, 22);
            this.linkPomocProxy.Name = "linkPomocProxy";
            this.linkPomocProxy.Size = new System.Drawing.Size(90, 18);
            this.linkPomocProxy.TabIndex = 204;
            this.linkPomocProxy.Text = "Pomoc";
            this.linkPomocProxy.TabStop = true;
            this.linkPomocProxy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocProxy_LinkClicked);
            // 
            // labelProxyServer
            // 
            this.labelProxyServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProxyServer.Location = new System.Drawing.Point(10, 46);
            this.labelProxyServer.Name = "labelProxyServer";
            this.labelProxyServer.Size = new System.Drawing.Size(60, 20);
            this.labelProxyServer.TabIndex = 205;
            this.labelProxyServer.Text = "Server:";
            // 
            // editProxyServer
            // 
            this.editProxyServer.Location = new System.Drawing.Point(76, 46);
            this.editProxyServer.Name = "editProxyServer";
            this.editProxyServer.Size = new System.Drawing.Size(260, 20);
            this.editProxyServer.TabIndex = 206;
            // 
            // labelProxyPort
            // 
            this.labelProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProxyPort.Location = new System.Drawing.Point(342, 46);
            this.labelProxyPort.Name = "labelProxyPort";
            this.labelProxyPort.Size = new System.Drawing.Size(40, 20);
            this.labelProxyPort.TabIndex = 207;
            this.labelProxyPort.Text = "Port:";
            // 
            // editProxyPort
            // 
            this.editProxyPort.Location = new System.Drawing.Point(388, 46);
            this.editProxyPort.Name = "editProxyPort";
            this.editProxyPort.Size = new System.Drawing.Size(70, 20);
            this.editProxyPort.TabIndex = 208;
            // 
            // checkProxyAutentifikacia
            // 
            this.checkProxyAutentifikacia.AutoSize = false;
            this.checkProxyAutentifikacia.Location = new System.Drawing.Point(10, 70);
            this.checkProxyAutentifikacia.Name = "checkProxyAutentifikacia";
            this.checkProxyAutentifikacia.Size = new System.Drawing.Size(400, 22);
            this.checkProxyAutentifikacia.TabIndex = 209;
            this.checkProxyAutentifikacia.Text = "Proxy server vyžaduje prihlásenie";
            this.checkProxyAutentifikacia.CheckedChanged += new System.EventHandler(this.checkProxyAutentifikacia_CheckedChanged);
            // 
            // labelProxyServerMeno
            // 
            this.labelProxyServerMeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProxyServerMeno.Location = new System.Drawing.Point(10, 20);
            this.labelProxyServerMeno.Name = "labelProxyServerMeno";
            this.labelProxyServerMeno.Size = new System.Drawing.Size(60, 20);
            this.labelProxyServerMeno.TabIndex = 210;
            this.labelProxyServerMeno.Text = "Meno:";
            // 
            // editProxyServerMeno
            // 
            this.editProxyServerMeno.Location = new System.Drawing.Point(76, 20);
            this.editProxyServerMeno.Name = "editProxyServerMeno";
            this.editProxyServerMeno.Size = new System.Drawing.Size(200, 20);
            this.editProxyServerMeno.TabIndex = 211;
            // 
            // labelProxyServerHeslo
            // 
            this.labelProxyServerHeslo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProxyServerHeslo.Location = new System.Drawing.Point(10, 44);
            this.labelProxyServerHeslo.Name = "labelProxyServerHeslo";
            this.labelProxyServerHeslo.Size = new System.Drawing.Size(60, 20);
            this.labelProxyServerHeslo.TabIndex = 212;
            this.labelProxyServerHeslo.Text = "Heslo:";
            // 
            // editProxyServerHeslo
            // 
            this.editProxyServerHeslo.PasswordChar = '*';
            this.editProxyServerHeslo.Location = new System.Drawing.Point(76, 44);
            this.editProxyServerHeslo.Name = "editProxyServerHeslo";
            this.editProxyServerHeslo.Size = new System.Drawing.Size(200, 20);
            this.editProxyServerHeslo.TabIndex = 213;
            // 
            // groupProxyAutentifikacia
            // 
            this.groupProxyAutentifikacia.Location = new System.Drawing.Point(10, 96);
            this.groupProxyAutentifikacia.Name = "groupProxyAutentifikacia";
            this.groupProxyAutentifikacia.Size = new System.Drawing.Size(520, 76);
            this.groupProxyAutentifikacia.Controls.Add(this.editProxyServerHeslo);
            this.groupProxyAutentifikacia.Controls.Add(this.labelProxyServerHeslo);
            this.groupProxyAutentifikacia.Controls.Add(this.editProxyServerMeno);
            this.groupProxyAutentifikacia.Controls.Add(this.labelProxyServerMeno);
            this.groupProxyAutentifikacia.TabIndex = 214;
            this.groupProxyAutentifikacia.TabStop = false;
            this.groupProxyAutentifikacia.Text = "Prihlásenie";
            // 
            // groupProxyServer
            // 
            this.groupProxyServer.Location = new System.Drawing.Point(12, 86);
            this.groupProxyServer.Name = "groupProxyServer";
            this.groupProxyServer.Size = new System.Drawing.Size(560, 184);
            this.groupProxyServer.Controls.Add(this.groupProxyAutentifikacia);
            this.groupProxyServer.Controls.Add(this.checkProxyAutentifikacia);
            this.groupProxyServer.Controls.Add(this.editProxyPort);
            this.groupProxyServer.Controls.Add(this.labelProxyPort);
            this.groupProxyServer.Controls.Add(this.editProxyServer);
            this.groupProxyServer.Controls.Add(this.labelProxyServer);
            this.groupProxyServer.Controls.Add(this.linkPomocProxy);
            this.groupProxyServer.Controls.Add(this.checkProxyServer);
            this.groupProxyServer.TabIndex = 215;
            this.groupProxyServer.TabStop = false;
            this.groupProxyServer.Text = "Proxy server";
            // 
            // checkCymeZaHTTPS
            // 
            this.checkCymeZaHTTPS.AutoSize = false;
            this.checkCymeZaHTTPS.Location = new System.Drawing.Point(10, 20);
            this.checkCymeZaHTTPS.Name = "checkCymeZaHTTPS";
            this.checkCymeZaHTTPS.Size = new System.Drawing.Size(400, 22);
            this.checkCymeZaHTTPS.TabIndex = 216;
            this.checkCymeZaHTTPS.Text = "Komunikovať so stránkou školy zabezpečene (HTTPS)";
            // 
            // linkPomocHTTPS
            // 
            this.linkPomocHTTPS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkPomocHTTPS.Location = new System.Drawing.Point(460, 22);
            this.linkPomocHTTPS.Name = "linkPomocHTTPS";
            this.linkPomocHTTPS.Size = new System.Drawing.Size(90, 18);
            this.linkPomocHTTPS.TabIndex = 217;
            this.linkPomocHTTPS.Text = "Pomoc";
            this.linkPomocHTTPS.TabStop = true;
            this.linkPomocHTTPS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocHTTPS_LinkClicked);
            // 
            // groupCymeZa
            // 
            this.groupCymeZa.Location = new System.Drawing.Point(12, 274);
            this.groupCymeZa.Name = "groupCymeZa";
            this.groupCymeZa.Size = new System.Drawing.Size(560, 54);
            this.groupCymeZa.Controls.Add(this.linkPomocHTTPS);
            this.groupCymeZa.Controls.Add(this.checkCymeZaHTTPS);
            this.groupCymeZa.TabIndex = 218;
            this.groupCymeZa.TabStop = false;
            this.groupCymeZa.Text = "CymeZa";
            // 
            // citackaSettings
            // 
            this.citackaSettings.Location = new System.Drawing.Point(12, 332);
            this.citackaSettings.Name = "citackaSettings";
            this.citackaSettings.Size = new System.Drawing.Size(331, 87);
            this.citackaSettings.TabIndex = 219;
            // 
            // checkCipoveKartyCisloZadat
            // 
            this.checkCipoveKartyCisloZadat.AutoSize = false;
            this.checkCipoveKartyCisloZadat.Location = new System.Drawing.Point(10, 20);
            this.checkCipoveKartyCisloZadat.Name = "checkCipoveKartyCisloZadat";
            this.checkCipoveKartyCisloZadat.Size = new System.Drawing.Size(400, 22);
            this.checkCipoveKartyCisloZadat.TabIndex = 220;
            this.checkCipoveKartyCisloZadat.Text = "Číslo čipovej karty zadávať ručne";
            // 
            // groupCipoveKarty
            // 
            this.groupCipoveKarty.Location = new System.Drawing.Point(12, 423);
            this.groupCipoveKarty.Name = "groupCipoveKarty";
            this.groupCipoveKarty.Size = new System.Drawing.Size(560, 54);
            this.groupCipoveKarty.Controls.Add(this.checkCipoveKartyCisloZadat);
            this.groupCipoveKarty.TabIndex = 221;
            this.groupCipoveKarty.TabStop = false;
            this.groupCipoveKarty.Text = "Čipové karty";
            // 
            // tabSystem
            // 
            this.tabSystem.AutoScroll = true;
            this.tabSystem.Location = new System.Drawing.Point(4, 22);
            this.tabSystem.Name = "tabSystem";
            this.tabSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabSystem.Size = new System.Drawing.Size(612, 470);
            this.tabSystem.Text = "Systém";
            this.tabSystem.UseVisualStyleBackColor = true;
            this.tabSystem.Controls.Add(this.groupCipoveKarty);
            this.tabSystem.Controls.Add(this.citackaSettings);
            this.tabSystem.Controls.Add(this.groupCymeZa);
            this.tabSystem.Controls.Add(this.groupProxyServer);
            this.tabSystem.Controls.Add(this.checkInstalaciaLimitedUser);
            this.tabSystem.Controls.Add(this.checkInstalaciaNovejVerzie);
            this.tabSystem.Controls.Add(this.linkPomocKlient);
            this.tabSystem.Controls.Add(this.checkKontrolaNovejVerzie);
            // 
            // panelTlacidla
            // 
            this.panelTlacidla.Controls.Add(this.btnCancel);
            this.panelTlacidla.Controls.Add(this.btnOK);
            this.panelTlacidla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTlacidla.Location = new System.Drawing.Point(0, 496);
            this.panelTlacidla.Name = "panelTlacidla";
            this.panelTlacidla.Size = new System.Drawing.Size(620, 40);
            this.panelTlacidla.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(446, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Zrušiť";
            // 
            // frmPreferencie
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 536);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.panelTlacidla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreferencie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferencie";
            ((System.ComponentModel.ISupportInitialize)(this.numVyskrtHrubka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVyskrtPercX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVyskrtPercY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTyzdnovRocnik8)).EndInit();
            this.panelTlacidla.ResumeLayout(false);
            this.groupCipoveKarty.ResumeLayout(false);
            this.groupCymeZa.ResumeLayout(false);
            this.groupProxyServer.ResumeLayout(false);
            this.groupProxyAutentifikacia.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.groupKonverziaKorunaEuro.ResumeLayout(false);
            this.groupMultiSkola.ResumeLayout(false);
            this.groupUvodnyPohlad.ResumeLayout(false);
            this.groupInventar.ResumeLayout(false);
            this.tabOstatne.ResumeLayout(false);
            this.groupMaturitaDodatok.ResumeLayout(false);
            this.tabMaturita.ResumeLayout(false);
            this.groupDochadzkaTeoriaPraxSpolu.ResumeLayout(false);
            this.groupBoxDochadzkaZameskane.ResumeLayout(false);
            this.tabDochadzka.ResumeLayout(false);
            this.groupKlasifikaciaSkoly.ResumeLayout(false);
            this.groupKlasifikaciaTriedy.ResumeLayout(false);
            this.groupKlasifikaciaZiaka.ResumeLayout(false);
            this.tabKlasifikacia.ResumeLayout(false);
            this.groupZnamkyZobrazenie.ResumeLayout(false);
            this.groupZnamkyUsporiadanie.ResumeLayout(false);
            this.groupNecelociselneZnamky.ResumeLayout(false);
            this.groupTypZnamkovania.ResumeLayout(false);
            this.groupZnamkovanieZnamkyBody.ResumeLayout(false);
            this.tabZnamky.ResumeLayout(false);
            this.groupRegisterDatum.ResumeLayout(false);
            this.tabDatumy.ResumeLayout(false);
            this.groupPismo.ResumeLayout(false);
            this.groupTlacPolrok.ResumeLayout(false);
            this.groupBoxVyskrtavatDolozku.ResumeLayout(false);
            this.groupVyskrtavat.ResumeLayout(false);
            this.tabTlac.ResumeLayout(false);
            this.panelTlacVysvedceni.ResumeLayout(false);
            this.groupSlovneHodnotenie.ResumeLayout(false);
            this.groupVysvedcenieDochadzka.ResumeLayout(false);
            this.tabVysvedcenia.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
