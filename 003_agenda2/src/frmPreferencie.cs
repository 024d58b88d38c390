/*
 * Fills a preferences window from the current values of the static DataFormat.pref_* fields, one
 * setting per control, when the constructor runs. It also reads one value from the Premenna store
 * and sets per-school-type visibility on some controls and tabs. Registration flags switch off
 * whole groups without clearing the values they show. The constructor runs in a fixed order:
 * designer setup, DataFormat.InitPreferencie, control loading, registration gating, then tab
 * trimming. m_bInitialized is set only after all of that is done. FixWidths then adjusts
 * right-anchored children of one panel to that panel's client width.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using DevComponents.DotNetBar;

namespace agenda2
{
    public partial class frmPreferencie : System.Windows.Forms.Form
    {

        /// <summary>
        /// Needs a live MainForm, because its data manager, current year and registration checks
        /// are used throughout loading, not only stored.
        /// </summary>
        public frmPreferencie(MainForm aForm)
        {
            // Stored before InitializeComponent and before any loading, because every later step
            // reaches the data manager and year through m_Form.
            m_Form = aForm;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs before the first DataFormat.pref_* field is read below, so every control is
            // filled after this call has had its effect on that data.
            DataFormat.InitPreferencie(m_Form);

            controlCitackaSettings.LoadData(m_Form);

            // options
            checkVysvedcenieObcianstvoSkratka.Checked = DataFormat.pref_vysvedcenie_obcianstvo_skratka;
            // Plain boolean preferences map one-to-one onto checkbox states; unchecked means
            // false.
            checkOslobodenyNeabsolvoval.Checked = DataFormat.pref_oslobodeny_neabsolvoval;
            checkProspelSpomlckami.Checked = (DataFormat.pref_prospel_s_pomlckami > 0);
            checkVysvedcenieHodinyPomlcka.Checked = DataFormat.pref_hodiny_s_pomlckami;
            checkVysvedceniePracovalPomlcka.Checked = DataFormat.pref_pracoval_s_pomlckami;

            checkSK_ALTpomlcka.Checked = DataFormat.pref_sk_alt_pomlcka;
            checkSK_ALTenter.Checked = DataFormat.pref_sk_alt_enter;
            checkALTmiestoNarodeniaPreklad.Checked = DataFormat.pref_alt_miesto_narodenia_preklad;

            checkDatumAnglickyAmericky.Checked = DataFormat.pref_datum_anglicky_americky;

            // Three radios share one string preference. Both "true" and the empty string select
            // the first radio, "do10" the second and "false" the third. Any other string leaves
            // all three exactly as the designer set them.
            radioVysvedcenieDochadzkaDo16.Checked =
                DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "true" ||
                DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "";
            radioVysvedcenieDochadzkaDo10.Checked =
                DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "do10";
            radioVysvedcenieDochadzkaVzdy.Checked =
                DataFormat.pref_vysvedcenie_rok_dochadzky_do_16 == "false";

            checkVysvedceniePredmetVelkePismeno.Checked = DataFormat.pref_vysvedcenie_predmet_velke_pismeno;
            checkVysvedcenieSpravanieSlovneSlovom.Checked = DataFormat.pref_vysvedcenie_spravanie_slovne_slovom;
            checkVysvedcenieSpravanieAkoZnamka.Checked = DataFormat.pref_vysvedcenie_spravanie_cislom_podla_znamky;
            checkVysvedceniaAutomatika.Checked = DataFormat.pref_vysvedcenie_automatika;

            // Unrecognised or empty style strings fall back to radioSlovneDefault, so exactly one
            // of the four radios ends up checked.
            if (DataFormat.pref_vysvedcenie_slovne_styl == "kratke") radioSlovneKratke.Checked = true;
            else if (DataFormat.pref_vysvedcenie_slovne_styl == "vysledky") radioSlovnePlusVysledky.Checked = true;
            else if (DataFormat.pref_vysvedcenie_slovne_styl == "komplet") radioSlovneKomplet.Checked = true;
            else radioSlovneDefault.Checked = true;

            checkVyskrtavatPrazdne.Checked = DataFormat.pref_vyskrtavat_vysvedcenia;

            // Only types 1, 2 and 3 are mapped. For any other number the three radios keep their
            // designer state.
            if (DataFormat.pref_vyskrt_typ == 1) radioVyskrtTyp1.Checked = true;
            if (DataFormat.pref_vyskrt_typ == 2) radioVyskrtTyp2.Checked = true;
            if (DataFormat.pref_vyskrt_typ == 3) radioVyskrtTyp3.Checked = true;

            // NumericUpDown throws when Value is outside its Minimum..Maximum, so these stored
            // numbers must fit the ranges set in the designer.
            numVyskrtHrubka.Value = DataFormat.pref_vyskrt_hrubka;
            numVyskrtPercX.Value = DataFormat.pref_vyskrt_percx;
            numVyskrtPercY.Value = DataFormat.pref_vyskrt_percy;

            checkVyskrtavatDolozku.Checked = DataFormat.pref_vyskrtavat_dolozku;

            if (DataFormat.pref_vyskrt_dolozka_typ == 1) radioVyskrtDolozkaTyp1.Checked = true;
            if (DataFormat.pref_vyskrt_dolozka_typ == 2) radioVyskrtDolozkaTyp2.Checked = true;
            if (DataFormat.pref_vyskrt_dolozka_typ == 3) radioVyskrtDolozkaTyp3.Checked = true;

            datumPolrok1.Value = DataFormat.pref_datum_polrok_1;
            datumStvrtrok1.Value = DataFormat.pref_datum_stvrtrok_1;
            datumStvrtrok3.Value = DataFormat.pref_datum_stvrtrok_3;
            datumPolrok2.Value = DataFormat.pref_datum_polrok_2;
            datumPolrok2Maturanti.Value = DataFormat.pref_datum_polrok_2_maturanti;
            // The date is loaded for every school type, but its label and picker are shown only
            // when SchoolTypeJeStredna returns true.
            labelPolrok2Maturanti.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();
            datumPolrok2Maturanti.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();
            datumPolrok2ZaverecneSkusky.Value = DataFormat.pref_datum_polrok_2_zaverecne_skusky;
            labelPolrok2ZaverecneSkusky.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();
            datumPolrok2ZaverecneSkusky.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();
            datumPolrok2AbsolventskeSkusky.Value = DataFormat.pref_datum_polrok_2_absolventske_skusky;
            labelPolrok2AbsolventskeSkusky.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();
            datumPolrok2AbsolventskeSkusky.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();

            datumPrvyTyzdenPondelok.Value = DataFormat.pref_datum_prvy_tyzden;

            // The caption carries the placeholder xxxx/yyyy, which is swapped for the text
            // GetYearString builds from the year currently open.
            labelPrepnutAktualnyRok.Text = labelPrepnutAktualnyRok.Text.Replace("xxxx/yyyy", MainTools.Tools.GetYearString(m_Form.m_CurrentYear));
            datumPrepnutAktualnyRok.Value = DataFormat.pref_datum_prepnut_aktualny_rok;

            radioRegisterDatumDnes.Checked = DataFormat.pref_datum_register_dnes;
            // The two radios are driven by one flag and its negation, so exactly one of them is
            // checked.
            radioRegisterDatumPredvoleny.Checked = !DataFormat.pref_datum_register_dnes;
            datumRegister.Value = DataFormat.pref_datum_register;

            checkKorekciaTlac.Checked = DataFormat.pref_korigovat_tlac;

            checkZobrazovatMenoSkolyVHlavicke.Checked = DataFormat.pref_zobrazovat_meno_skoly_v_hlavicke;

            checkCymeZaHTTPS.Checked = DataFormat.pref_cymeza_https;

            // FillPremenne is called before the Premenna is created and loaded.
            m_Form.m_DataManag.FillPremenne();
            Premenna p = new Premenna("oba_polroky_vzdy", 0);
            p.Load(m_Form);
            // The checkbox is on only when the stored text is exactly "ano". m_wasObaPolroky keeps
            // that initial state apart from later clicks.
            m_wasObaPolroky = checkObaPolroky.Checked = p.Value == "ano";
            // The designer text holds the two characters backslash and n. Replacing them with a
            // real newline makes the caption break into two lines.
            checkALTmenoTlacit.Text = checkALTmenoTlacit.Text.Replace("\\n", "\n");
            checkALTmenoTlacit.Checked = DataFormat.pref_tlacit_prezvisko_menoALT;

            // The three-valued preference maps to a three-state checkbox: NIC becomes
            // Indeterminate, TRUE becomes Checked and FALSE becomes Unchecked.
            if (DataFormat.pref_pouziva_sa_prax == MainTools.TrueFalseNic.NIC)
            {
                checkPouzivaSaPrax.CheckState = CheckState.Indeterminate;
            }
            else if (DataFormat.pref_pouziva_sa_prax == MainTools.TrueFalseNic.TRUE)
            {
                checkPouzivaSaPrax.CheckState = CheckState.Checked;
            }
            else if (DataFormat.pref_pouziva_sa_prax == MainTools.TrueFalseNic.FALSE)
            {
                checkPouzivaSaPrax.CheckState = CheckState.Unchecked;
            }

            if (DataFormat.pref_skupiny_pouzivaju_sa == MainTools.TrueFalseNic.NIC)
            {
                checkSkupinyPouzivat.CheckState = CheckState.Indeterminate;
            }
            else if (DataFormat.pref_skupiny_pouzivaju_sa == MainTools.TrueFalseNic.TRUE)
            {
                checkSkupinyPouzivat.CheckState = CheckState.Checked;
            }
            else if (DataFormat.pref_skupiny_pouzivaju_sa == MainTools.TrueFalseNic.FALSE)
            {
                checkSkupinyPouzivat.CheckState = CheckState.Unchecked;
            }

            checkHlavnyPredmetNaZaciatok.Checked = DataFormat.pref_hlavny_predmet_na_zaciatok;

            checkKontrolaNovejVerzie.Checked = DataFormat.pref_kontrola_novej_verzie;
            checkInstalaciaNovejVerzie.Checked = DataFormat.pref_instalacia_novej_verzie;
            checkInstalaciaLimitedUser.Checked = DataFormat.pref_instalacia_limited_user;

            checkDochadzkaDen.Checked = DataFormat.pref_dochadzka_typ_1;
            checkDochadzkaTyzden.Checked = DataFormat.pref_dochadzka_typ_7;
            checkDochadzkaMesiac.Checked = DataFormat.pref_dochadzka_typ_30;
            checkDochadzkaPredmet0.Checked = DataFormat.pref_dochadzka_predmet_0;
            checkDochadzkaPredmetID.Checked = DataFormat.pref_dochadzka_predmet_id;
            radioDochadzkaOsprNeosp.Checked = DataFormat.pref_dochadzka_stlpce == 0;
            radioDochadzkaZamNeosp.Checked = DataFormat.pref_dochadzka_stlpce == 1;

            checkKlasifikaciaPriemerProspechov.Checked = DataFormat.pref_klasifikacia_priemer_prospechov;
            checkKlasifikaciaPriemerPriemerovPredmetov.Checked = DataFormat.pref_klasifikacia_priemer_priemerov_predmetov;
            checkKlasifikaciaPriemerZnamok.Checked = DataFormat.pref_klasifikacia_priemer_znamok;
            checkKlasifikaciaPriemerZnamokAjNepovinne.Checked = DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne;
            checkKlasifikaciaZapocitatNeklasifikovanych.Checked = DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych;
            checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.Checked = DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka;

            radioKlasifikaciaTriedyPriemerProspechov.Checked = DataFormat.pref_klasifikacia_tried_priemer_prospechov;
            radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Checked = DataFormat.pref_klasifikacia_tried_priemer_priemerov_predmetov;
            radioKlasifikaciaTriedyPriemerZnamok.Checked = DataFormat.pref_klasifikacia_tried_priemer_znamok;

            checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Checked = DataFormat.pref_klasifikacia_tried_priemer_predmetu_po_ziakoch;

            checkKlasifikaciaSkolyPriemerProspechovZiakov.Checked = DataFormat.pref_klasifikacia_skoly_priemer_prospechov_ziakov;
            checkKlasifikaciaSkolyPriemerZnamokZiakov.Checked = DataFormat.pref_klasifikacia_skoly_priemer_znamok_ziakov;
            checkKlasifikaciaSkolyPriemerPriemerovTried.Checked = DataFormat.pref_klasifikacia_skoly_priemer_priemerov_tried;
            checkKlasifikaciaSkolyPriemerPriemerovPredmetov.Checked = DataFormat.pref_klasifikacia_skoly_priemer_priemerov_predmetov;

            checkTlacCistyPapier.Checked = DataFormat.pref_tlacit_cisty_papier;

            checkFixZleVyskrtnutie1polrok.Checked = DataFormat.pref_fix_zle_vyskrtnutie_1_polrok;
            // Every year except 2006 hides this checkbox, but its Checked value is still loaded
            // above.
            if (m_Form.m_CurrentYear != 2006)
            {
                // je tu tento option len ako workaround jedneho konkretneho problemu z minulosti
                // od 2007 to uz vyskrtava skoda nech si to neudrbu
                checkFixZleVyskrtnutie1polrok.Visible = false;
            }

            radioTlacPolrokPredmetNormalne.Checked = DataFormat.pref_tlac_polrok_predmety_normalne;
            radioTlacPolrokPredmetVsetkyNazvy.Checked = DataFormat.pref_tlac_polrok_predmety_vsetky_nazvy;
            radioTlacPolrokVyskrtajVsetkoNaraz.Checked = DataFormat.pref_tlac_polrok_vyskrtaj_vsetko_naraz;

            radioTlacPolrokPredmetNormalne.Text = radioTlacPolrokPredmetNormalne.Text.Replace("\\n", "\n");
            radioTlacPolrokPredmetVsetkyNazvy.Text = radioTlacPolrokPredmetVsetkyNazvy.Text.Replace("\\n", "\n");
            radioTlacPolrokVyskrtajVsetkoNaraz.Text = radioTlacPolrokVyskrtajVsetkoNaraz.Text.Replace("\\n", "\n");

            // One number picks the grading radio: 1, 2 or 3. Any other value leaves all three as
            // designed.
            radioZnamkovanieZnamky.Checked = DataFormat.pref_znamkovanie_radsej_znamky == 1;
            radioZnamkovanieBody.Checked = DataFormat.pref_znamkovanie_radsej_znamky == 2;
            radioZnamkovaniePercenta.Checked = DataFormat.pref_znamkovanie_radsej_znamky == 3;

            checkZnamkovaniePovolitAgendaPriebezne.Checked = DataFormat.pref_znamkovanie_povolit_agenda_priebezne;
            checkZnamkovaniePovolitNezaradene.Checked = DataFormat.pref_znamkovanie_povolit_nezaradene;
            checkZnamkovaniePovolitZnamky.Checked = DataFormat.pref_znamkovanie_povolit_znamky;
            checkZnamkovaniePovolitBody.Checked = DataFormat.pref_znamkovanie_povolit_body;
            checkZnamkovaniePovolitPercenta.Checked = DataFormat.pref_znamkovanie_povolit_percenta;

            // Only 7 selects the 1–7 scale; every other stored value shows the 1–5 scale.
            if (DataFormat.pref_znamkovanie_znamky_do_kolko == 7) radioZnamky1az7.Checked = true;
            else radioZnamky1az5.Checked = true;

            radioNecelociselneInt.Checked = DataFormat.pref_znamkovanie_necelociselne == 0;
            radioNecelociselneHodnota.Checked = DataFormat.pref_znamkovanie_necelociselne == 1;

            radioInventarRoznasobit.Checked = DataFormat.pref_inventar_vynasobit;
            radioInventarVynasobena.Checked = !DataFormat.pref_inventar_vynasobit;

            // When IsRegistered(2008) returns false these controls keep their loaded values but
            // cannot be changed. groupZnamkovanieZnamkyBody and groupKlasifikaciaSkoly disable all
            // of their children at once.
            if (m_Form.IsRegistered(2008) == false)
            {
                checkInstalaciaLimitedUser.Enabled = false;
                radioTlacPolrokPredmetNormalne.Enabled = false;
                radioTlacPolrokPredmetVsetkyNazvy.Enabled = false;
                radioTlacPolrokVyskrtajVsetkoNaraz.Enabled = false;
                groupZnamkovanieZnamkyBody.Enabled = false;
                checkZnamkovaniePovolitNezaradene.Enabled = false;
                checkZnamkovaniePovolitBody.Enabled = false;
                checkZnamkovaniePovolitZnamky.Enabled = false;
                groupKlasifikaciaSkoly.Enabled = false;
            }

            // The handlers are called directly with null sender and null args, so they must not
            // use either parameter. They run once here so that whatever they derive matches the
            // values just loaded.
            checkVyskrtavatDolozku_CheckedChanged(null, null);
            radioRegisterDatum_CheckedChanged(null, null);

            checkProxyAutentifikacia.Checked = DataFormat.pref_proxy_auth;
            editProxyServerMeno.Text = DataFormat.pref_proxy_meno;
            editProxyServerHeslo.Text = DataFormat.pref_proxy_heslo;

            checkProxyServer.Checked = DataFormat.pref_proxy;
            editProxyServer.Text = DataFormat.pref_proxy_server;
            // Port 0 is shown as an empty box rather than "0".
            editProxyPort.Text = (DataFormat.pref_proxy_port == 0 ? "" : DataFormat.pref_proxy_port.ToString());

            checkProxyAutentifikacia_CheckedChanged(null, null);
            checkProxyServer_CheckedChanged(null, null);

            checkCipoveKartyCisloZadat.Checked = DataFormat.pref_cipova_karta_cislo_zadat;

            InitFontCombo(comboFontProperty, DataFormat.pref_font_property);
            InitFontCombo(comboFontStatic, DataFormat.pref_font_static);
            btnFontColorProperty.ForeColor = DataFormat.pref_font_color_property;
            btnFontColorStatic.ForeColor = DataFormat.pref_font_color_static;

            checkMeninyUcitelov.Checked = DataFormat.pref_uvodny_pohlad_meniny_ucitelov;
            checkNarodeninyUcitelov.Checked = DataFormat.pref_uvodny_pohlad_narodeniny_ucitelov;

            // toto musi byt posledne (po managerovi)

            comboProspelSpomlckami.BeginUpdate();
            // Item ids 1 and 2 line up with the numeric preference, so the stored value minus one
            // is the item index.
            comboProspelSpomlckami.Items.Add(new MainTools.ComboItem(1, "--prospel--, prospel s vyznamenaním, neprospel"));
            comboProspelSpomlckami.Items.Add(new MainTools.ComboItem(2, "--prospel--, --prospel s vyznamenaním--, --neprospel--"));
            comboProspelSpomlckami.SelectedIndex = DataFormat.pref_prospel_s_pomlckami > 0 ? DataFormat.pref_prospel_s_pomlckami - 1 : 0;
            comboProspelSpomlckami.EndUpdate();
            // Called after the combo has items and a selection, so the handler sees a filled
            // combo.
            checkProspelSpomlckami_CheckedChanged(null, null);

            // The stored sort and display strings are matched only by prefix, so anything appended
            // after the known start is ignored. An unknown prefix selects the standard radio.
            if (DataFormat.pref_znamkovanie_usporiadanie.StartsWith("p_priezvisko,p_meno")) radioZnamkyUsporiadaniePriezviskoMeno.Checked = true;
            else if (DataFormat.pref_znamkovanie_usporiadanie.StartsWith("p_cislo_katalogu")) radioZnamkyUsporiadanieKatalogoveCislo.Checked = true;
            else radioZnamkyUsporiadanieStandardne.Checked = true;

            if (DataFormat.pref_znamkovanie_zobrazenie.StartsWith("{p_priezvisko}")) radioZnamkyZobrazeniePriezviskoMeno.Checked = true;
            else if (DataFormat.pref_znamkovanie_zobrazenie.StartsWith("{p_meno}")) radioZnamkyZobrazenieMenoPriezvisko.Checked = true;
            else radioZnamkyZobrazenieStandardne.Checked = true;

            // One flag and its else branch, so exactly one of the two school radios is checked.
            if (DataFormat.pref_student_skola_organizacna_zlozka) radioSkolaMulti.Checked = true; else radioSkolaJedna.Checked = true;

            // Precision 1 and 3 are mapped directly; every other value, including 2, shows as 2.
            if (DataFormat.pref_konverzia_zaokruhlenie_desatiny == 1) radioKonverziaZaokruhlenie1.Checked = true;
            else if (DataFormat.pref_konverzia_zaokruhlenie_desatiny == 3) radioKonverziaZaokruhlenie3.Checked = true;
            else radioKonverziaZaokruhlenie2.Checked = true;

            checkMaturitaDodatokHlavicka.Checked = DataFormat.pref_maturita_dodatok_hlavicka;
            checkMaturitaDodatokHodinyCelkovo.Checked = DataFormat.pref_maturita_dodatok_hodiny_celkovo;
            checkMaturitaDodatokHodinyTyzdenne.Checked = DataFormat.pref_maturita_dodatok_hodiny_tyzdenne;
            checkMaturitaDodatokVyucJazykNaraz.Checked = DataFormat.pref_maturita_dodatok_vyuc_jazyk_kompres;
            checkMaturitaDodatokVyucovaciJazyk.Checked = DataFormat.pref_maturita_dodatok_vyuc_jazyk;
            editMaturitaDodatokHodinyTyzdenneHlavicka.Text = DataFormat.pref_maturita_dodatok_hodiny_tyzdenne_hlavicka;
            editMaturitaDodatokHodinyCelkovoHlavicka.Text = DataFormat.pref_maturita_dodatok_hodiny_celkovo_hlavicka;
            editPredsedaSMK.Text = DataFormat.pref_maturita_predseda_smk;

            checkPlanVzdelavaciStudentPodlaZnamok.Checked = DataFormat.pref_plan_vzdelavaci_student_podla_znamok;

            checkMaturitaDodatokVyucovaciJazyk_CheckedChanged(null, null);
            checkMaturitaDodatokHlavicka_CheckedChanged(null, null);

            checkCharakteristikaOdboruRod.Checked = DataFormat.pref_charakteristika_odbor_rod;
            // Visible only for the school type SchoolTypeJeStredna accepts, though its value is
            // loaded for all types.
            checkZaverAbsolZnamkaPad.Visible = m_Form.m_DataManag.SchoolTypeJeStredna();
            checkZaverAbsolZnamkaPad.Checked = DataFormat.pref_zaver_absol_znamka_pad;
            checkVysvedcenieTlacMenoUcitelRiaditel.Checked = DataFormat.pref_vysvedcenie_tlac_meno_ucitel_riaditel;

            checkTlacitQRkod.Checked = DataFormat.pref_vysvedcenie_tlac_qr_kod;

            // Slot 0 is null so that the array index equals the year number 1..8. Both loops over
            // this array therefore start at 1.
            m_numTyzdnovRocnik = new NumericUpDown[] {
				null,
				numTyzdnovRocnik1,
				numTyzdnovRocnik2,
				numTyzdnovRocnik3,
				numTyzdnovRocnik4,
				numTyzdnovRocnik5,
				numTyzdnovRocnik6,
				numTyzdnovRocnik7,
				numTyzdnovRocnik8
			};

            for (int i = 1; i < m_numTyzdnovRocnik.Length; i++)
            {
                // pref_maturita_dodatok_pocet_tyzdnov is indexed from 1 too, so it needs at least
                // 9 entries for this loop.
                int value = DataFormat.pref_maturita_dodatok_pocet_tyzdnov[i];
                // Minimum and Maximum are set before Value. A stored count outside 28..35 makes
                // the Value assignment throw.
                m_numTyzdnovRocnik[i].Minimum = 28;
                m_numTyzdnovRocnik[i].Maximum = 35;
                m_numTyzdnovRocnik[i].Value = value;
            }

            // Each character of pref_dochadzka_spolu_teoria_prax configures one of the three
            // combos, in order. Example: "st" selects Spolu in the first, Teória in the second,
            // and the blank item in the third, because the string is too short.
            int index = 0;
            foreach (ComboBox combo in new ComboBox[] { comboSTP1, comboSTP2, comboSTP3 })
            {
                index++;

                string value = "";
                // The length check keeps Substring in range. A missing position becomes "" and
                // selects the blank first item.
                if (DataFormat.pref_dochadzka_spolu_teoria_prax.Length >= index) value = DataFormat.pref_dochadzka_spolu_teoria_prax.Substring(index - 1, 1);

                // Clear removes the previous selection. A character other than s, t or p sets no
                // SelectedIndex, so that combo shows nothing selected.
                combo.Items.Clear();
                combo.Items.Add(new MainTools.ComboItem("", ""));
                if (value == "") combo.SelectedIndex = 0;
                combo.Items.Add(new MainTools.ComboItem("s", "Spolu"));
                if (value == "s") combo.SelectedIndex = 1;
                combo.Items.Add(new MainTools.ComboItem("t", "Teória"));
                if (value == "t") combo.SelectedIndex = 2;
                combo.Items.Add(new MainTools.ComboItem("p", "Prax"));
                if (value == "p") combo.SelectedIndex = 3;
            }

            // Each item stores the singular and plural forms joined by "|" as its data. Only the
            // plural is shown.
            comboVcelickaPomenovanie.BeginUpdate();
            comboVcelickaPomenovanie.Items.Clear();
            comboVcelickaPomenovanie.Items.Add(new MainTools.ComboItem("Pochvala|Pochvaly", "Pochvaly"));
            comboVcelickaPomenovanie.Items.Add(new MainTools.ComboItem("Včelička|Včeličky", "Včeličky"));
            comboVcelickaPomenovanie.Items.Add(new MainTools.ComboItem("Poznámka|Poznámky", "Poznámky"));
            comboVcelickaPomenovanie.Items.Add(new MainTools.ComboItem("Pochvala/poznámka|Pochvaly/poznámky", "Pochvaly/poznámky"));
            comboVcelickaPomenovanie.Items.Add(new MainTools.ComboItem("Včelička/poznámka|Včeličky/poznámky", "Včeličky/poznámky"));
            comboVcelickaPomenovanie.EndUpdate();

            // The first item whose data equals the stored value is selected. With no match the
            // combo keeps no selection.
            for (int i = 0; i < comboVcelickaPomenovanie.Items.Count; i++)
            {
                if (((MainTools.ComboItem)comboVcelickaPomenovanie.Items[i]).mData == DataFormat.pref_vcelicky_pomenovanie)
                {
                    comboVcelickaPomenovanie.SelectedIndex = i;
                    break;
                }
            }

            // reg features
            if (MainForm.m_reg2009cached == false)
            {
                groupProxyServer.Enabled = false;
                groupCipoveKarty.Enabled = false;
                groupSlovneHodnotenie.Enabled = false;
                checkVysvedcenieHodinyPomlcka.Enabled = false;
                groupPismo.Enabled = false;
                groupNecelociselneZnamky.Enabled = false;
                groupUvodnyPohlad.Enabled = false;
                groupZnamkyUsporiadanie.Enabled = false;
                groupZnamkyZobrazenie.Enabled = false;
                groupMultiSkola.Enabled = false;
                groupKonverziaKorunaEuro.Enabled = false;
                groupMaturitaDodatok.Enabled = false;
                checkZaverAbsolZnamkaPad.Enabled = false;
            }

            if (MainForm.m_reg2010cached == false)
            {
                checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Enabled = false;
                groupBoxDochadzkaZameskane.Enabled = false;
                groupTypZnamkovania.Enabled = false;
                checkVysvedcenieTlacMenoUcitelRiaditel.Enabled = false;
                checkZobrazovatMenoSkolyVHlavicke.Enabled = false;
                checkCharakteristikaOdboruRod.Enabled = false;

                // Uses the same index-from-1 loop as the loading loop, skipping the null slot 0.
                for (int i = 1; i < m_numTyzdnovRocnik.Length; i++)
                {
                    m_numTyzdnovRocnik[i].Enabled = false;
                }
            }

            groupTypZnamkovania.Visible = checkZnamkovaniePovolitZnamky.Enabled;

            if (MainForm.m_reg2011cached == false)
            {
                radioZnamkovaniePercenta.Enabled = false;
                checkZnamkovaniePovolitPercenta.Enabled = false;
                groupDochadzkaTeoriaPraxSpolu.Enabled = false;
            }

            // Runs after every control is loaded so the layout uses the panel's final client
            // width.
            FixWidths(panelTlacVysvedceni);

            // For the school type the code marks as portal, only the system tab is kept. The proxy
            // caption wording is switched, and the CymeZa group is hidden.
            if (m_Form.m_DataManag.GetSchoolType() == "8") // portal
            {
                // Clearing and re-adding leaves tabSystem as the only page, so all other tabs
                // vanish for this school type.
                tab.TabPages.Clear();
                tab.TabPages.Add(tabSystem);
                checkProxyServer.Text = checkProxyServer.Text.Replace("škole", "úrade");
                groupCymeZa.Visible = false;
            }
            else if (!m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                // For other school types only tabMaturita is removed, and only when
                // SchoolTypeJeStredna is false.
                tab.TabPages.Remove(tabMaturita);
            }

            // Reset after tab pages may have been removed, so the window opens on the first
            // remaining page.
            tab.SelectedIndex = 0;

            // Set as the constructor's final step, after every control and handler call above has
            // run.
            m_bInitialized = true;
        }

        /// <summary>
        /// Works only on the direct children of cc, not on controls nested deeper, and touches only
        /// children anchored to the right edge.
        /// </summary>
        private void FixWidths(Control cc)
        {
            // Client width excludes borders, so positions are computed inside the visible area.
            int w = cc.ClientSize.Width;
            foreach (Control c in cc.Controls)
            {
                // Controls anchored Left and Right stretch; controls anchored Right only are
                // moved.
                if ((c.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
                {
                    if ((c.Anchor & AnchorStyles.Left) == AnchorStyles.Left)
                    {
                        // From left to right
                        if (c.Left < 50) c.Width = w - c.Left * 2; // kvoli lave ktore treba zarovnat doprava
                    }
                    else
                    {
                        // From right to left
                        c.Left = w - c.Width - 16;
                    }
                }
            }
        }
    }
}
