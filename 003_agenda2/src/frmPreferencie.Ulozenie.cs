/*
 * Holds the save-and-react half of the preferences dialog: InitFontCombo fills a font combo box,
 * btnOK_Click copies every control's state into the static DataFormat.pref_* fields and persists
 * them, and the remaining handlers keep dependent controls enabled, visible or consistent while
 * the user edits. The handlers and btnOK_Click share the form's controls, so what the handlers
 * allow or force is what btnOK_Click later reads. m_bInitialized gates the handlers that show
 * prompts or force other controls, so they do nothing until it is set. Saving runs in a fixed
 * order: card-reader settings, then DataFormat.SavePreferencie, then the separate two-halves
 * variable, and only then is the dialog closed with OK.
 */
using System;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
/// <summary>
/// Summary description for frmPreferencie.
/// </summary>
public partial class frmPreferencie : System.Windows.Forms.Form
{
	/// <summary>
	/// Rebuilds fc from scratch and selects the item matching selected. Item 0 always has an empty
	/// value and stands for "no explicit font", so it is chosen when selected is empty. jjj holds
	/// the index to select and stays -1 until a match is found. BeginUpdate and EndUpdate wrap the
	/// rebuild so the combo is not repainted after every Add.
	/// </summary>
	private void InitFontCombo(System.Windows.Forms.ComboBox fc, string selected)
	{
		fc.BeginUpdate();
		fc.Items.Clear();
		int jjj=-1;
		
		fc.Items.Add(new ComboItem("","Podľa zostavy"));
		if (selected=="")
		{
			jjj=0;
		}
			
		// otestuj co mame
		System.Collections.ArrayList list=m_installedFonts;
		// m_installedFonts caches the font list across calls, so the installed font collection is
		// scanned only the first time. Later calls, including the second combo, reuse the same
		// ArrayList.
		if (list==null)
		{
			list=new System.Collections.ArrayList();
			try
			{
				string[] elements=new String[6];
				elements[0]="Arial";
				elements[1]="Garamond";
				elements[2]="Monotype Corsiva";
				elements[3]="Comenia Script A";
				elements[4]="Calibri";
				elements[5]="Times New Roman";
				// The hashtable serves only as a lookup set of the six wanted family names; only
				// fonts actually installed get into the list, and they come in the order of
				// ifc.Families, not the order of this array.
				System.Collections.Hashtable hash_desired=new System.Collections.Hashtable();
				foreach(string elm in elements)
					hash_desired.Add(elm,true);
				System.Drawing.Text.InstalledFontCollection ifc=new System.Drawing.Text.InstalledFontCollection();
				foreach(System.Drawing.FontFamily ff in ifc.Families)
				{
					if (hash_desired.ContainsKey(ff.Name))
						list.Add(ff.Name);
				}
			}
			catch
			{
				// If enumerating installed fonts throws, a fixed two-name list is used instead,
				// without checking whether those fonts exist.
				string[] elements=new String[2];
				elements[0]="Arial";
				elements[1]="Monotype Corsiva";
				list.AddRange(elements);
			}
			m_installedFonts=list;
		}
		foreach(string f in list)
		{
			int i=fc.Items.Add(new ComboItem(f,f));
			if (f==selected)
				jjj=i;
		}
		// A saved font that is neither empty nor among the listed names is appended as an extra
		// item, so the stored choice stays selected and is written back unchanged on OK instead of
		// silently becoming item 0.
		if (jjj<0)
		{
			jjj=fc.Items.Add(new ComboItem(selected,selected));
		}

		// nastav vybrany font
		fc.SelectedIndex=jjj;
			
		fc.EndUpdate();
	}

	

	/// <summary>
	/// Copies every control into its DataFormat preference field, saves, and closes with
	/// DialogResult.OK. In several radio groups, when no button is checked the field is left at its
	/// previous value rather than reset, for example the attendance-year string,
	/// pref_dochadzka_stlpce, pref_znamkovanie_radsej_znamky and pref_znamkovanie_necelociselne.
	/// </summary>
	private void btnOK_Click(object sender, System.EventArgs e)
	{
		DataFormat.pref_vysvedcenie_obcianstvo_skratka=checkVysvedcenieObcianstvoSkratka.Checked;

		DataFormat.pref_oslobodeny_neabsolvoval=checkOslobodenyNeabsolvoval.Checked;

		// Encodes three states in one int: 0 when the checkbox is off, 1 when it is on but the
		// combo has no selection, otherwise the mValue of the chosen ComboItem.
		if (!checkProspelSpomlckami.Checked)
		{
			DataFormat.pref_prospel_s_pomlckami=0;
		}
		else if (comboProspelSpomlckami.SelectedIndex<0)
		{
			DataFormat.pref_prospel_s_pomlckami=1;
		}
		else
		{
			DataFormat.pref_prospel_s_pomlckami=((ComboItem)comboProspelSpomlckami.SelectedItem).mValue;
		}

		DataFormat.pref_hodiny_s_pomlckami=checkVysvedcenieHodinyPomlcka.Checked;


		DataFormat.pref_pracoval_s_pomlckami=checkVysvedceniePracovalPomlcka.Checked;
		DataFormat.pref_sk_alt_pomlcka=checkSK_ALTpomlcka.Checked;
		DataFormat.pref_sk_alt_enter=checkSK_ALTenter.Checked;
		DataFormat.pref_alt_miesto_narodenia_preklad=checkALTmiestoNarodeniaPreklad.Checked;

		DataFormat.pref_datum_anglicky_americky=checkDatumAnglickyAmericky.Checked;

		if (radioVysvedcenieDochadzkaDo16.Checked)
			DataFormat.pref_vysvedcenie_rok_dochadzky_do_16="true";
		else if (radioVysvedcenieDochadzkaDo10.Checked)
			DataFormat.pref_vysvedcenie_rok_dochadzky_do_16="do10";
		else if (radioVysvedcenieDochadzkaVzdy.Checked)
			DataFormat.pref_vysvedcenie_rok_dochadzky_do_16="false";

		DataFormat.pref_vysvedcenie_predmet_velke_pismeno=checkVysvedceniePredmetVelkePismeno.Checked;

		DataFormat.pref_vysvedcenie_spravanie_slovne_slovom=checkVysvedcenieSpravanieSlovneSlovom.Checked;
		DataFormat.pref_vysvedcenie_spravanie_cislom_podla_znamky=checkVysvedcenieSpravanieAkoZnamka.Checked;
		DataFormat.pref_vysvedcenie_automatika=checkVysvedceniaAutomatika.Checked;

		DataFormat.pref_vysvedcenie_tlac_meno_ucitel_riaditel=checkVysvedcenieTlacMenoUcitelRiaditel.Checked;
        DataFormat.pref_vysvedcenie_tlac_qr_kod = checkTlacitQRkod.Checked;

		// Starts at index 1, so element 0 of m_numTyzdnovRocnik is never read and the matching
		// preference slot is never written. pref_maturita_dodatok_pocet_tyzdnov must be at least
		// as long as the control array or the loop throws.
		for(int i=1;i<m_numTyzdnovRocnik.Length;i++)
		{
			int tyzdnov=(int)m_numTyzdnovRocnik[i].Value;
			DataFormat.pref_maturita_dodatok_pocet_tyzdnov[i]=tyzdnov;
		}
		if (radioSlovneKratke.Checked)
			DataFormat.pref_vysvedcenie_slovne_styl="kratke";
		else if (radioSlovnePlusVysledky.Checked)
			DataFormat.pref_vysvedcenie_slovne_styl="vysledky";
		else if (radioSlovneKomplet.Checked)
			DataFormat.pref_vysvedcenie_slovne_styl="komplet";
		else 
			DataFormat.pref_vysvedcenie_slovne_styl="default";

		DataFormat.pref_vyskrtavat_vysvedcenia=checkVyskrtavatPrazdne.Checked;
		DataFormat.pref_vyskrtavat_dolozku=checkVyskrtavatDolozku.Checked;
		// The previous strike-through type is kept before the field is reset to 0, because the
		// next condition compares the new type with it. With no radio checked the type becomes 0.
		int vyskrt_typ_old=DataFormat.pref_vyskrt_typ;
		DataFormat.pref_vyskrt_typ=0;
		if (radioVyskrtTyp1.Checked)
			DataFormat.pref_vyskrt_typ=1;
		else if (radioVyskrtTyp2.Checked)
			DataFormat.pref_vyskrt_typ=2;
		else if (radioVyskrtTyp3.Checked)
			DataFormat.pref_vyskrt_typ=3;			

		// pozor! v 2007 mozes upravovat len ak nie si v 2008 a ak si nezmenil typ vyskrtavania
		if (MainForm.m_reg2008cached || vyskrt_typ_old==DataFormat.pref_vyskrt_typ)
		{
			// Reached when m_reg2008cached is set or the main type is unchanged; the clause type
			// is then read from its own radios and defaults to 0. Otherwise the clause type copies
			// the main type: old 1, new 2, without m_reg2008cached, gives a clause type of 2.
			DataFormat.pref_vyskrt_dolozka_typ=0;
			if (radioVyskrtDolozkaTyp1.Checked)
				DataFormat.pref_vyskrt_dolozka_typ=1;
			else if (radioVyskrtDolozkaTyp2.Checked)
				DataFormat.pref_vyskrt_dolozka_typ=2;
			else if (radioVyskrtDolozkaTyp3.Checked)
				DataFormat.pref_vyskrt_dolozka_typ=3;
		}
		else
		{
			// ak bol zmeneny typ vysvedcenia, zmen typ dolozky na rovnaky
			DataFormat.pref_vyskrt_dolozka_typ=DataFormat.pref_vyskrt_typ;
		}

		DataFormat.pref_vyskrt_hrubka=(int)numVyskrtHrubka.Value;
		DataFormat.pref_vyskrt_percx=(int)numVyskrtPercX.Value;
		DataFormat.pref_vyskrt_percy=(int)numVyskrtPercY.Value;


		DataFormat.pref_datum_polrok_1=datumPolrok1.Value;		
		DataFormat.pref_datum_stvrtrok_1=datumStvrtrok1.Value;
		DataFormat.pref_datum_stvrtrok_3=datumStvrtrok3.Value;
		DataFormat.pref_datum_polrok_2=datumPolrok2.Value;
		DataFormat.pref_datum_polrok_2_maturanti=datumPolrok2Maturanti.Value;
		DataFormat.pref_datum_polrok_2_zaverecne_skusky=datumPolrok2ZaverecneSkusky.Value;
		DataFormat.pref_datum_polrok_2_absolventske_skusky=datumPolrok2AbsolventskeSkusky.Value;
		
		DateTime pondelok=datumPrvyTyzdenPondelok.Value;
		// Steps back one day at a time until Monday, so the stored first week always starts on a
		// Monday. A Wednesday moves back 2 days, a Sunday 6 days, and a Monday stays. .Date then
		// drops any time part.
		for(;pondelok.DayOfWeek!=System.DayOfWeek.Monday;pondelok=pondelok.AddDays(-1))
		{
			// NOP - prejdi dni dozadu az do zaciatku tyzdna
		}
		DataFormat.pref_datum_prvy_tyzden=pondelok.Date;

		DataFormat.pref_datum_register_dnes=radioRegisterDatumDnes.Checked;
		// A null date in the picker is treated like the "today" option. Otherwise the chosen date
		// is clamped using m_CurrentYear = Y.
		if (DataFormat.pref_datum_register_dnes || datumRegister.IsNullDate)
			DataFormat.pref_datum_register=DateTime.Now.Date;
		else
		{
			// Any value before 1 July Y becomes 1 September Y, not 1 July. Any value after 1
			// September Y+1 becomes 30 June Y+1. Everything in between is stored as picked, time
			// part included.
			if (datumRegister.Value.CompareTo(new DateTime(m_Form.m_CurrentYear,7,1))<0)
				DataFormat.pref_datum_register=new DateTime(m_Form.m_CurrentYear,9,1);
			else
				if (datumRegister.Value.CompareTo(new DateTime(m_Form.m_CurrentYear+1,9,1))>0)
					DataFormat.pref_datum_register=new DateTime(m_Form.m_CurrentYear+1,6,30);
			else
				DataFormat.pref_datum_register=datumRegister.Value;
		}

		// Despite the variable names, the lower bound is 1 July and the upper bound 1 September of
		// m_CurrentYear. The picked date, without its time, is clamped into that range: a value in
		// August stays, one in June becomes 1 July.
		DateTime prvy_septemeber=new DateTime(m_Form.m_CurrentYear,7,1);
		DateTime druhy_septemeber=new DateTime(m_Form.m_CurrentYear,9,1);
		DateTime datum=datumPrepnutAktualnyRok.Value.Date;
		if (datum.CompareTo(prvy_septemeber)<0)
			datum=prvy_septemeber;
		if (datum.CompareTo(druhy_septemeber)>0)
			datum=druhy_septemeber;

		DataFormat.pref_datum_prepnut_aktualny_rok=datum; 

		DataFormat.pref_korigovat_tlac=checkKorekciaTlac.Checked;

		DataFormat.pref_zobrazovat_meno_skoly_v_hlavicke=checkZobrazovatMenoSkolyVHlavicke.Checked;

		DataFormat.pref_cymeza_https=checkCymeZaHTTPS.Checked;

		// The three-state checkbox maps one-to-one onto TrueFalseNic, with Indeterminate stored as
		// NIC. The same mapping is used for the groups checkbox below.
		if (checkPouzivaSaPrax.CheckState==System.Windows.Forms.CheckState.Checked)
			DataFormat.pref_pouziva_sa_prax=TrueFalseNic.TRUE;
		else if (checkPouzivaSaPrax.CheckState==System.Windows.Forms.CheckState.Unchecked)
			DataFormat.pref_pouziva_sa_prax=TrueFalseNic.FALSE;
		else if (checkPouzivaSaPrax.CheckState==System.Windows.Forms.CheckState.Indeterminate)
			DataFormat.pref_pouziva_sa_prax=TrueFalseNic.NIC;

		if (checkSkupinyPouzivat.CheckState==System.Windows.Forms.CheckState.Checked)
			DataFormat.pref_skupiny_pouzivaju_sa=TrueFalseNic.TRUE;
		else if (checkSkupinyPouzivat.CheckState==System.Windows.Forms.CheckState.Unchecked)
			DataFormat.pref_skupiny_pouzivaju_sa=TrueFalseNic.FALSE;
		else if (checkSkupinyPouzivat.CheckState==System.Windows.Forms.CheckState.Indeterminate)
			DataFormat.pref_skupiny_pouzivaju_sa=TrueFalseNic.NIC;
			
		// Builds a string from the m_Data of the up to three selected combos. A value is appended
		// only if it is not already a substring of what has been built, so a repeated choice is
		// stored once.
		int index=0;
		string stp="";
		foreach (System.Windows.Forms.ComboBox combo in new System.Windows.Forms.ComboBox[]{comboSTP1,comboSTP2,comboSTP3})
		{
			++index;

			if (combo.SelectedIndex>=0)
			{
				string s=((ComboItem)combo.SelectedItem).m_Data;
				// len ak uz unikatne, nestake pridat druhy raz
				if (stp.IndexOf(s)<0)
					stp=stp+s;
			}
		}
	
		// With no selection the result is "s". If the selections contain neither "s" nor "t", "s"
		// is appended: selections that give only "x" store "xs".
		if (stp=="") // ak nie su vybrate ziadne, zoxprav
			stp="s";
		else
			if (stp.IndexOf("s")<0 && stp.IndexOf("t")<0)
				stp=stp+"s";
			
		DataFormat.pref_dochadzka_spolu_teoria_prax=stp;
		

		DataFormat.pref_tlacit_prezvisko_menoALT=checkALTmenoTlacit.Checked;	

		DataFormat.pref_hlavny_predmet_na_zaciatok=checkHlavnyPredmetNaZaciatok.Checked;
		DataFormat.pref_kontrola_novej_verzie=checkKontrolaNovejVerzie.Checked;
		DataFormat.pref_instalacia_novej_verzie=checkInstalaciaNovejVerzie.Checked;
		DataFormat.pref_instalacia_limited_user=checkInstalaciaLimitedUser.Checked;

		DataFormat.pref_dochadzka_typ_1=checkDochadzkaDen.Checked;
		DataFormat.pref_dochadzka_typ_7=checkDochadzkaTyzden.Checked;
		DataFormat.pref_dochadzka_typ_30=checkDochadzkaMesiac.Checked;
		DataFormat.pref_dochadzka_predmet_0=checkDochadzkaPredmet0.Checked;
		DataFormat.pref_dochadzka_predmet_id=checkDochadzkaPredmetID.Checked;
		if (radioDochadzkaOsprNeosp.Checked)
			DataFormat.pref_dochadzka_stlpce=0;
		else if (radioDochadzkaZamNeosp.Checked)
			DataFormat.pref_dochadzka_stlpce=1;

		DataFormat.pref_klasifikacia_priemer_prospechov=checkKlasifikaciaPriemerProspechov.Checked;
		DataFormat.pref_klasifikacia_priemer_priemerov_predmetov=checkKlasifikaciaPriemerPriemerovPredmetov.Checked;
		DataFormat.pref_klasifikacia_priemer_znamok=checkKlasifikaciaPriemerZnamok.Checked;
		DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne=checkKlasifikaciaPriemerZnamokAjNepovinne.Checked;
		DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych=checkKlasifikaciaZapocitatNeklasifikovanych.Checked;
		DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka=checkKlasifikaciaZapocitatNeklasifikovanychDochadzka.Checked;

		DataFormat.pref_klasifikacia_tried_priemer_prospechov=radioKlasifikaciaTriedyPriemerProspechov.Checked;
		DataFormat.pref_klasifikacia_tried_priemer_priemerov_predmetov=radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Checked;
		DataFormat.pref_klasifikacia_tried_priemer_znamok=radioKlasifikaciaTriedyPriemerZnamok.Checked;
		DataFormat.pref_klasifikacia_tried_priemer_predmetu_po_ziakoch=checkKlasifikaciaTriedyPriemerPredmetuPoZiakoch.Checked;

		DataFormat.pref_klasifikacia_skoly_priemer_prospechov_ziakov=checkKlasifikaciaSkolyPriemerProspechovZiakov.Checked;
		DataFormat.pref_klasifikacia_skoly_priemer_znamok_ziakov=checkKlasifikaciaSkolyPriemerZnamokZiakov.Checked;
		DataFormat.pref_klasifikacia_skoly_priemer_priemerov_tried=checkKlasifikaciaSkolyPriemerPriemerovTried.Checked;
		DataFormat.pref_klasifikacia_skoly_priemer_priemerov_predmetov=checkKlasifikaciaSkolyPriemerPriemerovPredmetov.Checked;
		
		DataFormat.pref_tlacit_cisty_papier=checkTlacCistyPapier.Checked;
		DataFormat.pref_fix_zle_vyskrtnutie_1_polrok=checkFixZleVyskrtnutie1polrok.Checked;

		DataFormat.pref_tlac_polrok_predmety_normalne=radioTlacPolrokPredmetNormalne.Checked;
		DataFormat.pref_tlac_polrok_predmety_vsetky_nazvy=radioTlacPolrokPredmetVsetkyNazvy.Checked;
		DataFormat.pref_tlac_polrok_vyskrtaj_vsetko_naraz=radioTlacPolrokVyskrtajVsetkoNaraz.Checked;

		DataFormat.pref_znamkovanie_povolit_agenda_priebezne=checkZnamkovaniePovolitAgendaPriebezne.Checked;
		DataFormat.pref_znamkovanie_povolit_nezaradene=checkZnamkovaniePovolitNezaradene.Checked;
		DataFormat.pref_znamkovanie_povolit_znamky=checkZnamkovaniePovolitZnamky.Checked;
		DataFormat.pref_znamkovanie_povolit_body=checkZnamkovaniePovolitBody.Checked;
		DataFormat.pref_znamkovanie_povolit_percenta=checkZnamkovaniePovolitPercenta.Checked;

		if (radioZnamkovanieZnamky.Checked)
			DataFormat.pref_znamkovanie_radsej_znamky=1;
		else if (radioZnamkovanieBody.Checked)
			DataFormat.pref_znamkovanie_radsej_znamky=2;
		else if (radioZnamkovaniePercenta.Checked)
			DataFormat.pref_znamkovanie_radsej_znamky=3;

		if (radioZnamky1az7.Checked)
			DataFormat.pref_znamkovanie_znamky_do_kolko=7;
		else
			DataFormat.pref_znamkovanie_znamky_do_kolko=5;

		if (radioNecelociselneInt.Checked)
			DataFormat.pref_znamkovanie_necelociselne=0;
		else if (radioNecelociselneHodnota.Checked)
			DataFormat.pref_znamkovanie_necelociselne=1;

		DataFormat.pref_inventar_vynasobit=radioInventarRoznasobit.Checked;

		DataFormat.pref_proxy=checkProxyServer.Checked;
		DataFormat.pref_proxy_server=editProxyServer.Text;
		// Tools.StrToInt is given 0 as its second argument for the text of the port box.
		DataFormat.pref_proxy_port=Tools.StrToInt(editProxyPort.Text,0);
		DataFormat.pref_proxy_auth=checkProxyAutentifikacia.Checked;
		DataFormat.pref_proxy_meno=editProxyServerMeno.Text;
		DataFormat.pref_proxy_heslo=editProxyServerHeslo.Text;

		DataFormat.pref_cipova_karta_cislo_zadat=checkCipoveKartyCisloZadat.Checked;

		// No selection and item 0 from InitFontCombo both store an empty font name, so "no
		// explicit font" round-trips as an empty string. The colors are read from the buttons'
		// ForeColor, which btnFontColor_Click sets.
		DataFormat.pref_font_property=(comboFontProperty.SelectedIndex<0)?"":((ComboItem)comboFontProperty.SelectedItem).m_Data;
		DataFormat.pref_font_static=(comboFontStatic.SelectedIndex<0)?"":((ComboItem)comboFontStatic.SelectedItem).m_Data;
		DataFormat.pref_font_color_property=btnFontColorProperty.ForeColor;
		DataFormat.pref_font_color_static=btnFontColorStatic.ForeColor;

		DataFormat.pref_uvodny_pohlad_meniny_ucitelov=checkMeninyUcitelov.Checked;
		DataFormat.pref_uvodny_pohlad_narodeniny_ucitelov=checkNarodeninyUcitelov.Checked;

		if (radioZnamkyUsporiadaniePriezviskoMeno.Checked)
			DataFormat.pref_znamkovanie_usporiadanie="p_priezvisko,p_meno";
		else if (radioZnamkyUsporiadanieKatalogoveCislo.Checked)
			DataFormat.pref_znamkovanie_usporiadanie="p_cislo_katalogu,p_priezvisko";
		else
			DataFormat.pref_znamkovanie_usporiadanie="";

		if (radioZnamkyZobrazenieMenoPriezvisko.Checked)
			DataFormat.pref_znamkovanie_zobrazenie="{p_meno} {p_priezvisko}";
		else if (radioZnamkyZobrazeniePriezviskoMeno.Checked)
			DataFormat.pref_znamkovanie_zobrazenie="{p_priezvisko}, {p_meno}";
		else
			DataFormat.pref_znamkovanie_zobrazenie="";

		DataFormat.pref_student_skola_organizacna_zlozka=radioSkolaMulti.Checked;

		if (radioKonverziaZaokruhlenie1.Checked)
			DataFormat.pref_konverzia_zaokruhlenie_desatiny=1;
		else if (radioKonverziaZaokruhlenie3.Checked)
			DataFormat.pref_konverzia_zaokruhlenie_desatiny=3;
		else
			DataFormat.pref_konverzia_zaokruhlenie_desatiny=2;


		DataFormat.pref_maturita_dodatok_hlavicka=checkMaturitaDodatokHlavicka.Checked;
		DataFormat.pref_maturita_dodatok_hodiny_celkovo=checkMaturitaDodatokHodinyCelkovo.Checked;
		DataFormat.pref_maturita_dodatok_hodiny_tyzdenne=checkMaturitaDodatokHodinyTyzdenne.Checked;
		DataFormat.pref_maturita_dodatok_vyuc_jazyk_kompres=checkMaturitaDodatokVyucJazykNaraz.Checked;
		// Both header texts are overwritten only when the box is non-empty, so clearing a box
		// keeps the previously stored header.
		if (editMaturitaDodatokHodinyTyzdenneHlavicka.Text!="")
			DataFormat.pref_maturita_dodatok_hodiny_tyzdenne_hlavicka=editMaturitaDodatokHodinyTyzdenneHlavicka.Text;
		if (editMaturitaDodatokHodinyCelkovoHlavicka.Text!="")
			DataFormat.pref_maturita_dodatok_hodiny_celkovo_hlavicka=editMaturitaDodatokHodinyCelkovoHlavicka.Text;

        DataFormat.pref_maturita_dodatok_vyuc_jazyk = checkMaturitaDodatokVyucovaciJazyk.Checked;

		DataFormat.pref_maturita_predseda_smk=editPredsedaSMK.Text;

		DataFormat.pref_charakteristika_odbor_rod=checkCharakteristikaOdboruRod.Checked;
		DataFormat.pref_plan_vzdelavaci_student_podla_znamok=checkPlanVzdelavaciStudentPodlaZnamok.Checked;
		// The value is taken only while the checkbox is enabled; a disabled checkbox leaves the
		// stored preference as it was.
		if (checkZaverAbsolZnamkaPad.Enabled)
			DataFormat.pref_zaver_absol_znamka_pad=checkZaverAbsolZnamkaPad.Checked;

		if (comboVcelickaPomenovanie.SelectedIndex>=0)
			DataFormat.pref_vcelicky_pomenovanie=((ComboItem)comboVcelickaPomenovanie.SelectedItem).mData;

		// citacka
		if(citackaSettings.Zmena)
		{
			citackaSettings.ValidateControls();
			controlCitackaSettings.SaveData(m_Form,false);
		}

		// Persists all DataFormat fields set above. The two-halves option is not part of this
		// save; it is stored separately as a Premenna afterwards.
		DataFormat.SavePreferencie(m_Form);

		// oba polroky natvrdo
		{
			// Only a change from the value recorded in m_wasObaPolroky is written: the variable is
			// saved as "ano" or "nie", and the "Premenne" data is then refreshed through
			// m_DataManag.Update.
			if (m_wasObaPolroky!=checkObaPolroky.Checked) // zmena
			{
				Premenna premenna=new Premenna("oba_polroky_vzdy",checkObaPolroky.Checked?"ano":"nie",PremennaType.White,0);
				premenna.Save(m_Form);
				m_Form.m_DataManag.Update("Premenne",true);
			}
		}

		this.DialogResult=System.Windows.Forms.DialogResult.OK;
		Close();
	}
	/// <summary>
	/// The strike-through settings group is usable only while striking out empty fields is turned
	/// on.
	/// </summary>
	private void checkVyskrtavatPrazdne_CheckedChanged(object sender, System.EventArgs e)
	{
		groupVyskrtavat.Enabled=checkVyskrtavatPrazdne.Checked;
	}

	private void linkPopisPriemery_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Each link handler passes a fixed number to Tools.UkazStrankuPomocSkolyOrg; only the
		// number differs between them.
		Tools.UkazStrankuPomocSkolyOrg(1019);
	}
	private void linkPomocTlacPolrok_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1084);
	}

	/// <summary>
	/// Asks for confirmation when one of the two risky first-half print modes is chosen. The early
	/// return keeps the questions from appearing while initial values are loaded. Any answer other
	/// than Yes, including Cancel or closing the box, switches back to the normal mode radio.
	/// </summary>
	private void checkTlacPolrokCheckChanged(object sender, System.EventArgs e)
	{
		if (!m_bInitialized) return;
			
		if (sender==radioTlacPolrokPredmetVsetkyNazvy && radioTlacPolrokPredmetVsetkyNazvy.Checked &&
			DialogResult.Yes!=talleNia.Show(this,"Naozaj chcete tlačiť všetky názvy predmetov v prvom polroku?\n\nTakisto sa budú tlačiť (resp. škrtať) názvy krúžkov. "+
			"Riziko je v tom, že na konci roka nemôžete žiakovi pridať predmet alebo záujmový útvar, ak ste to zabudli vyznačiť pri tlači prvého polroku, pretože políčko naň môže byť už obsadené (vyškrtnuté). "+
			"Preto túto možnosť dôrazne neodporúčame.","Zenit Agenda - Otázka",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2))
		{
			radioTlacPolrokPredmetNormalne.Checked=true;
		}
		else
			if (sender==radioTlacPolrokVyskrtajVsetkoNaraz && radioTlacPolrokVyskrtajVsetkoNaraz.Checked && DialogResult.Yes!=talleNia.Show(this,"Naozaj chcete tlačiť všetky vyškrtávacie čiary až v druhom polroku?\n\n"+
			"Použite túto možnosť, ak ste v prvom polroku zabudli dať vyškrtávať nepoužité políčka na vysvedčeniach a na konci roku to chcete zachrániť - dovyškrtávať všetky nepoužité políčka aj z prvého polroku.",
			"Zenit Agenda - Otázka",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2))
		{
			radioTlacPolrokPredmetNormalne.Checked=true;
		}
	}

	private void checkObaPolroky_CheckedChanged(object sender, System.EventArgs e)
	{
		// While printing both halves is forced, the per-half print mode group is disabled.
		groupTlacPolrok.Enabled=!checkObaPolroky.Checked;
	}

	/// <summary>
	/// Keeps at least one of marks or points allowed: turning both off shows a notice and turns
	/// marks back on. Percentages do not count toward this rule.
	/// </summary>
	private void znamkovaniePovolitTyp_CheckedChanged(object sender, System.EventArgs e)
	{
		if (!m_bInitialized) return;

		if (!checkZnamkovaniePovolitZnamky.Checked && !checkZnamkovaniePovolitBody.Checked)
		{
			talleNia.Show(this,"Aspoň jeden typ hodnotenia (známky alebo body) by mal byť zvolený!","Zenit Agenda - Oznam",System.Windows.Forms.MessageBoxIcon.Exclamation);
			checkZnamkovaniePovolitZnamky.Checked=true;
		}

		// pokusil zrusit body?
		if (radioZnamkovanieBody.Checked && !checkZnamkovaniePovolitBody.Checked)
		{
			radioZnamkovanieZnamky.Checked=true;
		}

		// The group for the mark scale is shown only while marks are allowed.
		groupTypZnamkovania.Visible=checkZnamkovaniePovolitZnamky.Checked;
	}

	/// <summary>
	/// The reverse of the rule above: choosing marks or points as preferred turns the matching
	/// allowance on, so the preference and the allowances stay consistent from either side.
	/// </summary>
	private void znamkovanieUsprednostnenie_CheckedChanged(object sender, System.EventArgs e)
	{
		if (!m_bInitialized) return;

		if (radioZnamkovanieZnamky.Checked && !checkZnamkovaniePovolitZnamky.Checked)
			checkZnamkovaniePovolitZnamky.Checked=true;
		if (radioZnamkovanieBody.Checked && !checkZnamkovaniePovolitBody.Checked)
			checkZnamkovaniePovolitBody.Checked=true;
	}

	private void linkPopisZnamkovanie_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1086);
	}

	/// <summary>
	/// Delegates to the class handler because the enabled state depends on checkboxes and radios
	/// together.
	/// </summary>
	private void checkKlasifikacia_CheckedChanged(object sender, System.EventArgs e)
	{
		klasifikaciaTried_CheckedChanged(sender,e);
	}

	private void klasifikaciaTried_CheckedChanged(object sender, System.EventArgs e)
	{
		// The option to include optional subjects is enabled only with m_reg2008cached and when at
		// least one class or pupil average that uses marks or subject averages is selected.
		checkKlasifikaciaPriemerZnamokAjNepovinne.Enabled=MainForm.m_reg2008cached && (
			radioKlasifikaciaTriedyPriemerZnamok.Checked || radioKlasifikaciaTriedyPriemerPriemerovPredmetov.Checked ||
			checkKlasifikaciaPriemerZnamok.Checked   || checkKlasifikaciaPriemerPriemerovPredmetov.Checked);
	}

	private void checkVyskrtavatDolozku_CheckedChanged(object sender, System.EventArgs e)
	{
		// The clause strike-through group needs both its checkbox and m_reg2008cached; this
		// matches btnOK_Click, which otherwise copies the main strike-through type to the clause.
		groupBoxVyskrtavatDolozku.Enabled=checkVyskrtavatDolozku.Checked && MainForm.m_reg2008cached;
	}

	private void radioRegisterDatum_CheckedChanged(object sender, System.EventArgs e)
	{
		// The fixed register date picker is editable only when the predefined-date option is
		// chosen; btnOK_Click ignores it otherwise.
		datumRegister.Enabled=radioRegisterDatumPredvoleny.Checked;
	}

	private void linkPomocInventarCena_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1215);
	}

	private void linkPomocProxy_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1219);
	}

	private void linkPomocHTTPS_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStranku("http://help.schoolportal.example/text.php?id=746&lang=sk");
	}

	private void checkProxyServer_CheckedChanged(object sender, System.EventArgs e)
	{
		// The chained assignment sets all four server and port controls from the one checkbox
		// value.
		labelProxyServer.Enabled=labelProxyPort.Enabled=editProxyPort.Enabled=editProxyServer.Enabled=checkProxyServer.Checked;
		checkProxyAutentifikacia.Enabled=checkProxyServer.Checked;
		// Called with null arguments, which the authentication handler never reads, so that the
		// authentication group is updated whenever the server checkbox changes.
		checkProxyAutentifikacia_CheckedChanged(null,null);
	}

	private void checkProxyAutentifikacia_CheckedChanged(object sender, System.EventArgs e)
	{
		// The credentials group needs both the authentication checkbox and the proxy checkbox, so
		// turning the proxy off disables it even while authentication stays checked.
		groupProxyAutentifikacia.Enabled=checkProxyAutentifikacia.Checked && checkProxyServer.Checked;
	}

	private void linkHelpOslobodenyNeabsolvoval_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1229);
	}

	private void linkHelpVysvedcenieObcianstvo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1227);
	}

	private void linkHelpDochadzka16_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1233);
	}

	private void linkHelpVysvedceniePredmetVelkePismeno_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1235);
	}

	private void linkHelpVysvedcenieSpravanieSlovneSlovom_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1237);
	}

	/// <summary>
	/// Shared by both color buttons: sender must be a Button, and the chosen color is kept in that
	/// button's ForeColor, which btnOK_Click reads. Cancelling leaves the color unchanged, and the
	/// dialog is disposed in both cases.
	/// </summary>
	private void btnFontColor_Click(object sender, System.EventArgs e)
	{
		System.Windows.Forms.Button b=(System.Windows.Forms.Button)sender;
		System.Windows.Forms.ColorDialog cd=new System.Windows.Forms.ColorDialog();
		cd.Color=b.ForeColor;
		System.Windows.Forms.DialogResult dr=cd.ShowDialog(this);
		if (dr==System.Windows.Forms.DialogResult.OK)
		{
			b.ForeColor=cd.Color;
		}
		cd.Dispose();
	}

	private void checkProspelSpomlckami_CheckedChanged(object sender, System.EventArgs e)
	{
		// The combo is read by btnOK_Click only while this checkbox is on, so it is disabled
		// otherwise.
		comboProspelSpomlckami.Enabled=checkProspelSpomlckami.Checked;
	}

	private void linkPomocMultiSkola_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		Tools.UkazStrankuPomocSkolyOrg(1257);
	}

	private void checkMaturitaDodatokHlavicka_CheckedChanged(object sender, System.EventArgs e)
	{
		// Each header text box is editable only when headers are on and its own hours column is
		// also turned on.
		editMaturitaDodatokHodinyTyzdenneHlavicka.Enabled=checkMaturitaDodatokHlavicka.Checked && checkMaturitaDodatokHodinyTyzdenne.Checked;
		editMaturitaDodatokHodinyCelkovoHlavicka.Enabled=checkMaturitaDodatokHlavicka.Checked && checkMaturitaDodatokHodinyCelkovo.Checked;
	}

	private void checkMaturitaDodatokVyucovaciJazyk_CheckedChanged(object sender, System.EventArgs e)
	{
		// The option for the teaching language on one line is usable only while the teaching
		// language itself is printed.
		checkMaturitaDodatokVyucJazykNaraz.Enabled=checkMaturitaDodatokVyucovaciJazyk.Checked;
	}
}
}
