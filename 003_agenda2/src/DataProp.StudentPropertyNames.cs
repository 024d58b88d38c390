/*
 * Builds the list of student fields for DataProp by passing pairs of a readable Slovak label and
 * an internal property name, together with the StringBuilder, to the shared AddPropertyNames and
 * related helpers. AddStudentPropertyNames carries two prefixes side by side: prefix holds the
 * internal path and prefixUser holds the matching label path. Before handing off to a nested
 * builder for a related record (class, district, date, subject, company), it extends both prefixes
 * by one "->" segment. Which groups are included depends on the instance field m_BasePropertyName
 * and on whether prefix ends with "Student->". Each RodSlova field is filled by its Init method
 * immediately before AddOsobaRodNames reads it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Writes every student-related entry into sb, one helper call after another, so whatever
        /// the helpers write appears in the order of these calls. prefix and prefixUser must stay
        /// parallel: each internal segment added to one has its label counterpart added to the
        /// other. When required is passed on, the caller chooses how entries are marked. Where a
        /// literal false is passed instead, those entries get false no matter what the caller asked
        /// for.
        /// </summary>
        public void AddStudentPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            // This is the method's only early exit. When IsPrefixDouble reports true for "Student"
            // and the current prefix, nothing at all is written to sb. Every nested call below
            // receives a longer prefix than this one.
            if (IsPrefixDouble("Student", prefix))
                return;

            // Comma-separated column lists handed to AddStandardPropertyNames for the Student
            // record. The first list ends with a trailing comma and the second does not.
            // p_zameranie appears in both lists.
            const string atributy_Student = "StudentID,YearID,TriedaID,p_zastupca,bPrimackovy,p_domov_okres,p_narodeny_okres,p_pohlavie,p_narodnost,OdborID,p_zameranie,";
            const string atributy_Student2 = "p_narodeny_miesto,p_zameranie";
            // The full-name and surname-first entries are added before the standard Student
            // columns. In this call and the AddPropertyNames calls after it, the user prefix comes
            // before the label and the internal prefix comes before the name.
            AddPropertyNames(sb, prefixUser, "Meno a priezvisko", prefix, "plne_meno", required);
            AddPropertyNames(sb, prefixUser, "Priezvisko a meno", prefix, "priezvisko_meno", required);
            AddStandardPropertyNames(sb, prefix, prefixUser, "Student", atributy_Student, atributy_Student2, required);
            // Example of how the parallel prefixes are built. With prefix "Student->" and
            // prefixUser "Študent->", the class builder receives "Student->Trieda->" and
            // "Študent->Trieda->". With both prefixes empty, it receives just "Trieda->" and
            // "Trieda->".
            AddTriedaPropertyNames(sb, prefix + "Trieda->", prefixUser + "Trieda->", required);
            // Unlike the neighbouring builders, this call passes prefixUser before prefix and adds
            // an extra literal false. The argument order matters for this helper, so it must not
            // be aligned with the calls around it.
            AddRocnikStupenPropertyNames(sb, prefixUser, prefix, false, required);
            // The same district builder is used twice, once for the home district and once for the
            // birth district. Each use gets a different internal column segment and a different
            // label segment, so the two sets of entries stay apart.
            AddOkresPropertyNames(sb, prefix + "p_domov_okres->", prefixUser + "Okres->", required);
            AddOkresPropertyNames(sb, prefix + "p_narodeny_okres->", prefixUser + "Okres narodenia->", required);
            AddStatPropertyNames(sb, prefix + "p_obcianstvo->", prefixUser + "Občianstvo->", required);
            AddPohlaviePropertyNames(sb, prefix + "p_pohlavie->", prefixUser + "Pohlavie->", required);
            AddNarodnostPropertyNames(sb, prefix + "p_narodnost->", prefixUser + "Národnosť->", required);
            AddOdborPropertyNames(sb, prefix + "OdborID->", prefixUser + "Odbor->", required);
            AddPrimackyVysledokPropertyNames(sb, prefix + "PrimackyVysledok->", prefixUser + "Prijímačky výsledok->", required);
            AddPropertyNames(sb, prefixUser, "Kód na prijímačky", prefix, "PrimackyKod", required);
            AddPropertyNames(sb, prefixUser, "Narodený dátum a miesto", prefix, "p_narodeny_datum_miesto", required);
            AddPropertyNames(sb, prefixUser, "Narodený dátum a miesto španielsky", prefix, "p_narodeny_datum_miestoSPA", required);
            // The five birth day, month and year entries from here to the "Rok narodenia" call are
            // fixed to false and ignore the required parameter. The two-digit year on the next
            // call uses required again.
            AddPropertyNames(sb, prefixUser, "Deň narodenia", prefix, "Den Narodenia", false);
            AddPropertyNames(sb, prefixUser, "Mesiac narodenia", prefix, "Mesiac Narodenia", false);
            AddPropertyNames(sb, prefixUser, "Mesiac narodenia v páde", prefix, "Mesiac Narodenia v pade", false);
            AddPropertyNames(sb, prefixUser, "Mesiac narodenia číslom", prefix, "Mesiac Narodenia cislom", false);
            AddPropertyNames(sb, prefixUser, "Rok narodenia", prefix, "Rok narodenia", false);
            AddPropertyNames(sb, prefixUser, "Rok narodenia posledné 2 cifry", prefix, "Rok narodenia 2 cifry", required);
            AddPropertyNames(sb, prefixUser, "Vek", prefix, "Vek", required);
            AddPropertyNames(sb, prefixUser, "Vek v tomto kalendárnom roku (do 31.12.)", prefix, "Vek1231", required);
            AddPropertyNames(sb, prefixUser, "Deň menín", prefix, "Den menin", required);
            AddPropertyNames(sb, prefixUser, "Mesiac menín", prefix, "Mesiac menin", required);
            AddPropertyNames(sb, prefixUser, "Mesiac menín číslom", prefix, "Mesiac menin cislom", required);
            // Date breakdown for the birth date. The internal segment "datum_narodenia->" does not
            // copy the wording of the label segment, so changing one of them needs its partner
            // changed too.
            AddDatumPropertyNames(sb, prefix + "datum_narodenia->", prefixUser + "Dátum narodenia časť->", required);
            AddDatumPropertyNames(sb, prefix + "p_meniny_datum->", prefixUser + "Dátum menín->", required);
            // Attendance-year entries follow: one general, five language variants and two numeric
            // forms. All of them use the unchanged prefix and differ only in the name suffix.
            AddPropertyNames(sb, prefixUser, "Rok dochádzky", prefix, "p_rok_dochadzky", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky maď.", prefix, "p_rok_dochadzkyMad", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky nem.", prefix, "p_rok_dochadzkyNem", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky ukr.", prefix, "p_rok_dochadzkyUkr", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky špan.", prefix, "p_rok_dochadzkySpa", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky rusínsky", prefix, "p_rok_dochadzkyRsn", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky číslom", prefix, "p_rok_dochadzky_cislo", required);
            AddPropertyNames(sb, prefixUser, "Rok dochádzky číslom 2", prefix, "p_rok_dochadzky_cislo2", required);
            AddPropertyNames(sb, prefixUser, "Ukončenie dochádzky dátum", prefix, "p_ukoncena_dochadzka_datum", required);
            AddPropertyNames(sb, prefixUser, "Kat.číslo3z", prefix, "Katc3z", required);
            AddPropertyNames(sb, prefixUser, "Dátum narodenia maď.", prefix, "p_datumNarodeniaMAD", required);
            AddPropertyNames(sb, prefixUser, "Dátum narodenia anglicky.", prefix, "p_datumNarodeniaANGLICKY", required);
            AddPropertyNames(sb, prefixUser, "Domov číslo domu", prefix, "p_domov_cislo_domu", required);
            AddPropertyNames(sb, prefixUser, "Domov ulica bez čísla domu", prefix, "p_domov_ulica_bez_cisla", required);
            AddPropertyNames(sb, prefixUser, "Domov pošta", prefix, "p_domov_posta", required);
            AddPropertyNames(sb, prefixUser, "Domov adresa na 1 riadok", prefix, "p_domov_adresa_1riadok", required);
            AddPropertyNames(sb, prefixUser, "Domov adresa na 2 riadky", prefix, "p_domov_adresa_2riadky", required);
            AddPropertyNames(sb, prefixUser, "Otec adresa na 1 riadok", prefix, "p_otec_adresa_1riadok", required);
            AddPropertyNames(sb, prefixUser, "Otec adresa na 2 riadky", prefix, "p_otec_adresa_2riadky", required);
            AddPropertyNames(sb, prefixUser, "Otec pošta", prefix, "p_otec_domov_posta", required);
            AddPropertyNames(sb, prefixUser, "Matka adresa na 1 riadok", prefix, "p_matka_adresa_1riadok", required);
            AddPropertyNames(sb, prefixUser, "Matka adresa na 2 riadky", prefix, "p_matka_adresa_2riadky", required);
            AddPropertyNames(sb, prefixUser, "Matka pošta", prefix, "p_matka_domov_posta", required);
            // In the guardian entries that follow, the "Zast->" segment is written inside the name
            // argument and prefix stays as it is. The call after InitZakonnyZastupcaRodSlova
            // instead appends "Zast->" to prefix itself.
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Titul pred", prefix, "Zast->titul_pred", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Meno", prefix, "Zast->meno", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Priezvisko", prefix, "Zast->priezvisko", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Titul po", prefix, "Zast->titul_po", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Meno a priezvisko", prefix, "Zast->plne_meno", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Meno a priezvisko s titulmi", prefix, "Zast->plne_meno_titl", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Mail", prefix, "Zast->email", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Ulica", prefix, "Zast->domov_ulica", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Číslo domu", prefix, "Zast->domov_cislo_domu", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Ulica bez čísla domu", prefix, "Zast->domov_ulica_bez_cisla", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Pošta", prefix, "Zast->domov_posta", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->PSČ", prefix, "Zast->domov_psc", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Mesto", prefix, "Zast->domov_mesto", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Tel.Domov", prefix, "Zast->domov_telefon", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Tel.Práca", prefix, "Zast->prace_telefon", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Mobil", prefix, "Zast->mobil", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Telefón", prefix, "Zast->telefon", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Povolanie", prefix, "Zast->povolanie", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Zamestnanie", prefix, "Zast->zamestnanie", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Zamestnávateľ", prefix, "Zast->zamestnavatel", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Adresa na 1 riadok", prefix, "Zast->adresa_1riadok", required);
            AddPropertyNames(sb, prefixUser, "Zákonný zástupca->Adresa na 2 riadky", prefix, "Zast->adresa_2riadky", required);
            // InitZakonnyZastupcaRodSlova runs immediately before ZakonnyZastupcaRodSlova is
            // passed on the next line. Moving or dropping this call would leave AddOsobaRodNames
            // reading whatever the field held before.
            InitZakonnyZastupcaRodSlova();
            // Here the user prefix is passed before the internal prefix, which is the reverse of
            // the order used by the section builders above.
            AddOsobaRodNames(sb, ZakonnyZastupcaRodSlova, prefixUser + "Zákonný zástupca->", prefix + "Zast->", required);

            // Club entries come as a free-text list, a count, and several yes/no variants split by
            // threshold and half-year.
            AddPropertyNames(sb, prefixUser, "Krúžky", prefix, "Kruzky", required);
            AddPropertyNames(sb, prefixUser, "Krúžky počet", prefix, "Kruzky_pocet", required);
            AddPropertyNames(sb, prefixUser, "Krúžky áno alebo nie", prefix, "Kruzky_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Krúžky dva a viac áno alebo nie", prefix, "Kruzky_dva_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Krúžky dva a viac hviezdička", prefix, "Kruzky_dva_hviezdicka", required);
            AddPropertyNames(sb, prefixUser, "Krúžky 1. polrok áno alebo nie", prefix, "Kruzky_1_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Krúžky 2. polrok áno alebo nie", prefix, "Kruzky_2_ano_nie", required);
            // The ŠKD status is offered as yes/no text and as the digit 0 or 1 under the "skd->"
            // segment.
            AddPropertyNames(sb, prefixUser, "ŠKD->áno alebo nie", prefix, "skd->stav_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "ŠKD->číslo 0 alebo 1", prefix, "skd->stav_0_1", required);
            // The nested report-card group is skipped only when the base property is "Vysvedcenie"
            // itself. For every other base name it is added under "Vysvedcenie->".
            if (m_BasePropertyName != "Vysvedcenie")
                AddVysvedceniePropertyNames(sb, prefix + "Vysvedcenie->", prefixUser + "Vysvedčenie->", required);
            // This block is skipped only when the base name is RokyStudenta, RokyStudentaZUS or
            // PredmetStudentKatalog and prefix does not end with "Student->". Example: base
            // "RokyStudenta" with prefix "" skips the block, while the same base with prefix
            // "x->Student->" runs it. Any other base name always runs it. The same condition is
            // repeated before the StudentGlobal block, so the two must be kept in step.
            if (!(((m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS" ||
               m_BasePropertyName == "PredmetStudentKatalog") && !prefix.EndsWith("Student->"))))
            {
                // Inside the block, each exam group is left out only when it matches the base
                // name. For example, base "Maturita" still receives the AbsolventskaSkuska and
                // ZaverecnaSkuska groups.
                if (m_BasePropertyName != "Maturita")
                    AddMaturitaPropertyNames(sb, prefix + "Maturita->", prefixUser + "Maturita->", required);
                if (m_BasePropertyName != "AbsolventskaSkuska")
                    AddAbsolventskaSkuskaPropertyNames(sb, prefix + "AbsolventskaSkuska->", prefixUser + "Absolventská skúška->", required);
                if (m_BasePropertyName != "ZaverecnaSkuska")
                    AddZaverecnaSkuskaPropertyNames(sb, prefix + "ZaverecnaSkuska->", prefixUser + "Záverečná skúška->", required);
            }

            // Nine attendance entries: excused hours, unexcused hours and late arrivals, each
            // given for the first half-year, the second half-year and the whole school year.
            AddPropertyNames(sb, prefixUser, "Dochádzka->Ospravedlnené hodiny za 1. polrok", prefix, "Dochadzka->Ospravedlnene_1", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Ospravedlnené hodiny za 2. polrok", prefix, "Dochadzka->Ospravedlnene_2", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Ospravedlnené hodiny za celý školský rok", prefix, "Dochadzka->Ospravedlnene_spolu", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Neospravedlnené hodiny za 1. polrok", prefix, "Dochadzka->Neospravedlnene_1", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Neospravedlnené hodiny za 2. polrok", prefix, "Dochadzka->Neospravedlnene_2", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Neospravedlnené hodiny za celý školský rok", prefix, "Dochadzka->Neospravedlnene_spolu", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Neskoré príchody za 1. polrok", prefix, "Dochadzka->Neskore_1", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Neskoré príchody za 2. polrok", prefix, "Dochadzka->Neskore_2", required);
            AddPropertyNames(sb, prefixUser, "Dochádzka->Neskoré príchody za celý školský rok", prefix, "Dochadzka->Neskore_spolu", required);
            // This helper takes the column name first, then the internal prefix, then the user
            // prefix, which differs from the usual argument order.
            AddZameraniePropertyNames(sb, "p_zameranie", prefix, prefixUser, required);
            // The label here is the bare identifier "TriedenieVysvedcenie" and not a Slovak
            // phrase, so it appears to the user exactly as written.
            AddPropertyNames(sb, prefixUser, "TriedenieVysvedcenie", prefix, "triedakatcislo", required);

            // Column lists for the StudentExtra record. StudentID and YearID repeat from the
            // Student list. The dates, subjects and residence district listed here get their own
            // nested builders right after the AddStandardPropertyNames call.
            const string atributy_StudentExtra = "StudentID,YearID,SkolaID,p_kulturne_poukazy_cisla,p_datum_v1,p_datum_v2,p_hlavny_predmet,p_obligatny_nastroj,p_pobyt_ulica,p_pobyt_psc,p_pobyt_mesto,p_pobyt_okres,p_druh_postihnutia,p_vysvedcenie_hodnotenie1,p_vysvedcenie_hodnotenie2,p_nabozenstvo_typ,";
            const string atributy_StudentExtra2 = "p_forma";
            AddStandardPropertyNames(sb, prefix, prefixUser, "StudentExtra", atributy_StudentExtra, atributy_StudentExtra2, required);
            AddSkolyPropertyNames(sb, prefix + "Skola->", prefixUser + "Škola->", required);
            // Entries for the master teacher are built by the teacher builder under "Majster->".
            AddUcitelPropertyNames(sb, prefix + "Majster->", prefixUser + "Majster->", required);
            AddDatumPropertyNames(sb, prefix + "p_datum_v1->", prefixUser + "Dátum vydania vysvedčenia 1.polrok->", required);
            AddDatumPropertyNames(sb, prefix + "p_datum_v2->", prefixUser + "Dátum vydania vysvedčenia 2.polrok->", required);
            // The main subject and the obligatory instrument both go through the subject builder,
            // each under its own column segment.
            AddPredmetPropertyNames(sb, prefix + "p_hlavny_predmet->", prefixUser + "Hlavný predmet->", required);
            AddPredmetPropertyNames(sb, prefix + "p_obligatny_nastroj->", prefixUser + "Obligátny nástroj->", required);
            AddPropertyNames(sb, prefixUser, "Druh postihnutia", prefix, "p_druh_postihnutia", required);
            AddPropertyNames(sb, prefixUser, "Druh postihnutia skratka", prefix, "p_druh_postihnutia_skratka", required);
            AddPropertyNames(sb, prefixUser, "Meno a priezvisko pomlčka priezvisko menoALT", prefix, "plne_meno_pomlcka_pm_ALT", required);
            AddPropertyNames(sb, prefixUser, "Pomlčka priezvisko menoALT", prefix, "p_pomlcka_priezvisko_menoALT", required);

            // Runs twice and adds three entries per half-year, six in total. For polrok 1 the
            // names are "p_vysvedcenie_hodnotenie1", "p_vysvedcenie_hodnotenie1ALT" and
            // "p_vysvedcenie_hodnotenie1SK_enter_ALT". Each label carries the text "1.polrok".
            for (int polrok = 1; polrok <= 2; polrok++)
            {
                AddPropertyNames(sb, prefixUser, "Slovné hodnotenie na vysvedčení " + polrok + ".polrok", prefix, "p_vysvedcenie_hodnotenie" + polrok, required);
                AddPropertyNames(sb, prefixUser, "Slovné hodnotenie na vysvedčení " + polrok + ".polrok ALT", prefix, "p_vysvedcenie_hodnotenie" + polrok + "ALT", required);
                AddPropertyNames(sb, prefixUser, "Slovné hodnotenie na vysvedčení " + polrok + ".polrok slov. Enter ALT", prefix, "p_vysvedcenie_hodnotenie" + polrok + "SK_enter_ALT", required);
            }


            // The same skip condition as before the exam groups. This call to
            // AddStandardPropertyNames passes no required argument, so the required flag is not
            // forwarded to these columns. The other calls in the block do forward it.
            if (!(((m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS" ||
               m_BasePropertyName == "PredmetStudentKatalog") && !prefix.EndsWith("Student->"))))
            {
                const string atributy_StudentGlobal = "StudentID,p_zaciatok_studia,p_koniec_studia,";
                AddStandardPropertyNames(sb, prefix, prefixUser, "StudentGlobal", atributy_StudentGlobal);
                AddPropertyNames(sb, prefixUser, "Predchádzajúce vzdelanieALT", prefix, "p_predch_vzdelanieALT", required);
                AddDatumPropertyNames(sb, prefix + "p_zaciatok_studia->", prefixUser + "Začiatok štúdia->", required);
                AddDatumPropertyNames(sb, prefix + "p_koniec_studia->", prefixUser + "Koniec štúdia->", required);
            }


            // Adds four cultural-voucher entries, named "kulturne_poukazy->kp_c1" through
            // "kulturne_poukazy->kp_c4", with labels "KP č. 1" through "KP č. 4".
            for (int pocet = 1; pocet <= 4; pocet++)
            {
                AddPropertyNames(sb, prefixUser, "Kultúrne poukazy->KP č. " + pocet, prefix, "kulturne_poukazy->kp_c" + pocet, required);
            }

            // There are two photo entries: "fotka" and "fotka_ak_existuje".
            AddPropertyNames(sb, prefixUser, "Fotka", prefix, "fotka", required);
            AddPropertyNames(sb, prefixUser, "Fotka (ak existuje)", prefix, "fotka_ak_existuje", required);
            AddPropertyNames(sb, prefixUser, "Usporiadanie priezvisko meno", prefix, "p_order_sort", required);
            AddPropertyNames(sb, prefixUser, "ZUŠ stupeň skratka", prefix, "p_zus_stupen_skratka", required);
            AddPropertyNames(sb, prefixUser, "ZUŠ stupeň rozlíšený do 2007", prefix, "p_zus_stupen_do_2007", required);

            // Three school-year date groups follow: the current year, the previous year and the
            // next year. Each has its own column segment.
            AddDatumPropertyNames(sb, prefix + "p_skolsky_rok->", prefixUser + "Školský rok->", required);
            AddDatumPropertyNames(sb, prefix + "p_skolsky_rok_minuly->", prefixUser + "Školský rok minulý->", required);
            AddDatumPropertyNames(sb, prefix + "p_skolsky_rok_dalsi->", prefixUser + "Školský rok nasledujúci->", required);
            // The integration status is given as yes/no text and as 0/1. The counselling office
            // reuses the company builder under the two-segment path "Integrovany->Poradna->", and
            // the examination date sits under "Integrovany->Datum->".
            AddPropertyNames(sb, prefixUser, "Integrovaný->áno alebo nie", prefix, "Integrovany->stav_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Integrovaný->číslo 0 alebo 1", prefix, "Integrovany->stav_0_1", required);
            AddFirmaPropertyNames(sb, prefix + "Integrovany->Poradna->", prefixUser + "Integrovaný->Poradňa->", required);
            AddDatumPropertyNames(sb, prefix + "Integrovany->Datum->", prefixUser + "Integrovaný->Dátum vyšetrenia->", required);
            // The compulsory course name, its ALT variant, and its start and end dates all nest
            // under "PovinnyKurz->".
            AddPropertyNames(sb, prefixUser, "Povinný kurz->Názov kurzu", prefix, "PovinnyKurz->p_povinny_kurz", required);
            AddPropertyNames(sb, prefixUser, "Povinný kurz->Názov kurzu ALT", prefix, "PovinnyKurz->p_povinny_kurzALT", required);
            AddDatumPropertyNames(sb, prefix + "PovinnyKurz->p_povinny_kurz_od->", prefixUser + "Povinný kurz->Od->", required);
            AddDatumPropertyNames(sb, prefix + "PovinnyKurz->p_povinny_kurz_do->", prefixUser + "Povinný kurz->Do->", required);
            AddDatumPropertyNames(sb, prefix + "p_zus_absol_skuska_den->", prefixUser + "ZUŠ absolventská skúška deň->", required);
            // Individual teaching form is offered as yes/no text, as 0/1, and as plain text.
            AddPropertyNames(sb, prefixUser, "Individuálna forma vyučovania (áno alebo nie)", prefix, "individualna_forma_stav_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Individuálna forma vyučovania (0 alebo 1)", prefix, "individualna_forma_stav_0_1", required);
            AddPropertyNames(sb, prefixUser, "Individuálna forma vyučovania (text)", prefix, "individualna_forma_text", required);
            // The place-of-residence block mirrors the home-address entries: street, postcode,
            // town, a nested district, house number, street without number, post office, and
            // one-line and two-line address forms.
            AddPropertyNames(sb, prefixUser, "Miesto pobytu ulica", prefix, "p_pobyt_ulica", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu psc", prefix, "p_pobyt_psc", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu mesto", prefix, "p_pobyt_mesto", required);
            AddOkresPropertyNames(sb, prefix + "p_pobyt_okres->", prefixUser + "Miesto pobytu okres->", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu číslo domu", prefix, "p_pobyt_cislo_domu", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu ulica bez čísla domu", prefix, "p_pobyt_ulica_bez_cisla", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu pošta", prefix, "p_pobyt_posta", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu adresa na 1 riadok", prefix, "p_pobyt_adresa_1riadok", required);
            AddPropertyNames(sb, prefixUser, "Miesto pobytu adresa na 2 riadky", prefix, "p_pobyt_adresa_2riadky", required);

            // Print-log entries for the admission decision, followed by the archive entries. Each
            // archive entry has a plain form and a "teraz" form.
            AddPrintLogPropertyNames(sb, prefix + "archiv_prijatie->", prefixUser + "Rozhodnutie o prijatí->", required);
            AddPropertyNames(sb, prefixUser, "Archív komplet", prefix, "archiv_komplet", required);
            AddPropertyNames(sb, prefixUser, "Archív opatrení", prefix, "archiv_opatrenia", required);
            AddPropertyNames(sb, prefixUser, "Archív komisionálnych skúšok", prefix, "archiv_komisionalne_skusky", required);
            AddPropertyNames(sb, prefixUser, "Archív opravných skúšok", prefix, "archiv_opravne_skusky", required);
            AddPropertyNames(sb, prefixUser, "Archív komplet teraz", prefix, "archiv_komplet_teraz", required);
            AddPropertyNames(sb, prefixUser, "Archív opatrení teraz", prefix, "archiv_opatrenia_teraz", required);
            AddPropertyNames(sb, prefixUser, "Archív komisionálnych skúšok teraz", prefix, "archiv_komisionalne_skusky_teraz", required);
            AddPropertyNames(sb, prefixUser, "Archív opravných skúšok teraz", prefix, "archiv_opravne_skusky_teraz", required);


            // Produces one group of entries for each code returned by GetPredmetIndexZoznam. If
            // the list is empty, nothing is added here.
            List<string> predmetIndexZoznam = GetPredmetIndexZoznam();

            string nadpisPredmet = prefixUser + "Má predmet->";
            string nazovStlpcaPredmet = prefix + "maPredmet->";
            // Here the per-subject paths are passed as the prefixes themselves. For code "tv" with
            // prefix "" the internal prefix is "maPredmet->tv->" and the label prefix is
            // prefixUser plus "Má predmet->tv->". Each code gets four entries, and only "tv" gets
            // a fifth one for exemption.
            foreach (string cj in predmetIndexZoznam)
            {
                string nadpis = nadpisPredmet + cj + "->";
                string nazovStlpca = nazovStlpcaPredmet + cj + "->";
                AddPropertyNames(sb, nadpis, "áno alebo nie", nazovStlpca, "stav_ano_nie", required);
                AddPropertyNames(sb, nadpis, "číslo 0 alebo 1", nazovStlpca, "stav_0_1", required);
                AddPropertyNames(sb, nadpis, "Typ predmetu písmenom", nazovStlpca, "PredmetTyp_pismenom", required);
                AddPropertyNames(sb, nadpis, "Typ predmetu slovom", nazovStlpca, "PredmetTyp_slovom", required);
                if (cj == "tv")
                    AddPropertyNames(sb, nadpis, "oslobodený áno alebo nie", nazovStlpca, "oslobodeny_stav_ano_nie", required);
            }


            // The repeat-year and newly-placed entries are added for every base name except
            // "Student".
            if (m_BasePropertyName != "Student")
            {
                AddPropertyNames(sb, prefixUser, "Opakuje ročník (áno alebo nie)", prefix, "opakuje_rocnik_stav_ano_nie", required);
                AddPropertyNames(sb, prefixUser, "Opakuje ročník (0 alebo 1)", prefix, "opakuje_rocnik_stav_0_1", required);
                AddPropertyNames(sb, prefixUser, "Bude opakovať ročník (áno alebo nie)", prefix, "bude_opakovat_rocnik_stav_ano_nie", required);
                AddPropertyNames(sb, prefixUser, "Bude opakovať ročník (0 alebo 1)", prefix, "bude_opakovat_rocnik_stav_0_1", required);
                AddPropertyNames(sb, prefixUser, "Novozaradený (áno alebo nie)", prefix, "novozaradeny_stav_ano_nie", required);
                AddPropertyNames(sb, prefixUser, "Novozaradený (0 alebo 1)", prefix, "novozaradeny_stav_0_1", required);
            }

            // polrok2 and pocetKS are declared here and are only used by the nested loops at the
            // end of the method.
            int polrok2, pocetKS;
            // Adds three foreign-language slots. For i = 1 the prefixes are "cudzi_jazyk1->" and
            // the label "1. cudzí jazyk->". Because prefixUser is a string, adding i to it
            // concatenates the number as text instead of adding numerically.
            for (int i = 1; i <= 3; i++)
                AddPredmetPropertyNames(sb, prefix + "cudzi_jazyk" + i + "->", prefixUser + i + ". cudzí jazyk->", required);
            AddPredmetPropertyNames(sb, prefix + "etika_ci_nabozenstvo->", prefixUser + "etika či náboženstvo->", required);
            AddPropertyNames(sb, prefixUser, "Typ náboženskej výchovy", prefix, "p_nabozenstvo_typ", required);
            AddPropertyNames(sb, prefixUser, "Meno v 3.páde", prefix, "sklonuj_meno_pad3", required);
            AddPropertyNames(sb, prefixUser, "Priezvisko v 3.páde", prefix, "sklonuj_priezvisko_pad3", required);


            // InitStudentRodSlova must run before StudentRodSlova is read on the next line. The
            // student's own entries use the unchanged prefixes, unlike the guardian call, which
            // adds "Zast->".
            InitStudentRodSlova();
            AddOsobaRodNames(sb, StudentRodSlova, prefixUser, prefix, required);

            // Education-plan entries in row and table forms, in single-language and bilingual
            // variants. Only the name suffix and the label wording differ between them.
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) riadky", prefix, "plan_vzdelavaci_student_rows", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka", prefix, "plan_vzdelavaci_student", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) riadky sk a maď.", prefix, "plan_vzdelavaci_student_rowsSK_MAD", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka sk a maď.", prefix, "plan_vzdelavaci_studentSK_MAD", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka sk a špan.", prefix, "plan_vzdelavaci_studentSK_SPA", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka sk a franc.", prefix, "plan_vzdelavaci_studentSK_FRA", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka sk a ukr.", prefix, "plan_vzdelavaci_studentSK_UKR", required);
            // This line adds the Hungarian-only table entry.
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka maď.", prefix, "plan_vzdelavaci_studentMAD", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka špan.", prefix, "plan_vzdelavaci_studentSPA", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka franc.", prefix, "plan_vzdelavaci_studentFRA", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka angl.", prefix, "plan_vzdelavaci_studentANG", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka tal.", prefix, "plan_vzdelavaci_studentTAL", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka rus.", prefix, "plan_vzdelavaci_studentRUS", required);
            AddPropertyNames(sb, prefixUser, "Predmety (hodiny a vyučovací jazyk) tabuľka nem.", prefix, "plan_vzdelavaci_studentNEM", required);
            AddPropertyNames(sb, prefixUser, "Predmety tabuľka", prefix, "plan_vzdelavaci_student_predmety", required);
            AddPropertyNames(sb, prefixUser, "Predmety tabuľka špan.", prefix, "plan_vzdelavaci_student_predmetySPA", required);
            AddPropertyNames(sb, prefixUser, "Predmety tabuľka franc.", prefix, "plan_vzdelavaci_student_predmetyFRA", required);

            // Hour totals for theory, practice, clinical practice, preparation, and the overall
            // sum, all under "pocet_hodin->".
            AddPropertyNames(sb, prefixUser, "Počet hodín->Teoretické vyučovanie", prefix, "pocet_hodin->teoria", required);
            AddPropertyNames(sb, prefixUser, "Počet hodín->Praktické vyučovanie", prefix, "pocet_hodin->prax", required);
            AddPropertyNames(sb, prefixUser, "Počet hodín->Klinická prax", prefix, "pocet_hodin->klinicka_prax", required);
            AddPropertyNames(sb, prefixUser, "Počet hodín->Príprava", prefix, "pocet_hodin->priprava", required);
            AddPropertyNames(sb, prefixUser, "Počet hodín->Spolu", prefix, "pocet_hodin->spolu", required);
            AddPropertyNames(sb, prefixUser, "Stupeň vzdelania", prefix, "stupen_vzdelania", required);
            AddPropertyNames(sb, prefixUser, "Stupeň vzdelania ALT", prefix, "stupen_vzdelaniaALT", required);
            // The general practitioner reuses the company builder under "VseobecnyLekar->".
            AddFirmaPropertyNames(sb, prefix + "VseobecnyLekar->", prefixUser + "Všeobecný lekár->", required);
            AddPropertyNames(sb, prefixUser, "Meno a priezvisko ALT", prefix, "plne_menoALT", required);

            // Nine code-list groups for education level: the base one and eight language variants.
            // Each has its own column segment and label segment.
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelania->", prefixUser + "Stupeň vzdelania->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaMad->", prefixUser + "Stupeň vzdelania maď.->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaFra->", prefixUser + "Stupeň vzdelania francúzsky->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaSpa->", prefixUser + "Stupeň vzdelania španielsky->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaUkr->", prefixUser + "Stupeň vzdelania ukrajinsky->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaAng->", prefixUser + "Stupeň vzdelania anglicky->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaNem->", prefixUser + "Stupeň vzdelania nemecky->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaTal->", prefixUser + "Stupeň vzdelania taliansky->", required);
            AddCiselnikPropertyNames(sb, prefix + "p_stupen_vzdelaniaRus->", prefixUser + "Stupeň vzdelania rusky->", required);

            // Study form and length, with ALT and Hungarian variants.
            AddPropertyNames(sb, prefixUser, "Forma a dĺžka štúdia", prefix, "p_forma_dlzka", required);
            AddPropertyNames(sb, prefixUser, "Forma a dĺžka štúdia ALT", prefix, "p_forma_dlzkaALT", required);
            AddPropertyNames(sb, prefixUser, "Forma a dĺžka štúdia maď.", prefix, "p_forma_dlzkaMAD", required);

            // Twelve form codes. Each code gets a print-log group whose label segment comes from
            // TlacivaSuce.GetNazovFromTyp. For "vysv1" the internal prefix is prefix +
            // "CisloTlaciva->vysv1->".
            string[] tlaciva = new string[] { "vysv1", "vysv2", "matvysv", "matdod", "matvyuc", "zavvysv", "zavdod", "zavvyuc", "zavosv", "absvysv", "absdod", "absdipl" };
            foreach (string t in tlaciva)
            {
                AddPrintLogPropertyNames(sb, prefix + "CisloTlaciva->" + t + "->", prefixUser + "Číslo tlačiva->" + TlacivaSuce.GetNazovFromTyp(t) + "->", required);
            }
            // This call sits outside the base-name check above, so this 0/1 entry is added for
            // every base name, including "Student".
            AddPropertyNames(sb, prefixUser, "Novozaradený (0 alebo 1)", prefix, "novozaradeny_stav_0_1", required);

            AddPropertyNames(sb, prefixUser, "Predseda komisie", prefix, "predseda_komisie", required);

            // Material-need and social-disadvantage status, each offered as yes/no text and as
            // 0/1.
            AddPropertyNames(sb, prefixUser, "Hmotná núdza->áno alebo nie", prefix, "p_hmotna_nudza->stav_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Hmotná núdza->číslo 0 alebo 1", prefix, "p_hmotna_nudza->stav_0_1", required);

            AddPropertyNames(sb, prefixUser, "Sociálne znevýhodnenie->áno alebo nie", prefix, "p_social_nevyhod->stav_ano_nie", required);
            AddPropertyNames(sb, prefixUser, "Sociálne znevýhodnenie->číslo 0 alebo 1", prefix, "p_social_nevyhod->stav_0_1", required);

            // Groups for the catchment school and for travel costs follow, each built by its own
            // helper.
            AddRajonSkolaPropertyNames(sb, prefix + "RajonSkola->", prefixUser + "Spádová škola->", required);
            AddCestovnePropertyNames(sb, prefix + "p_cestovne->", prefixUser + "Cestovné->", required);

            // A single entry for the study-interruption interval.
            AddPropertyNames(sb, prefixUser, "Prerušenie štúdia", prefix, "prerusenie_interval", required);

            // Adds four commission-exam groups. The internal name puts the exam number before the
            // half-year, so pocetKS 1 with polrok2 2 gives "KomisionalnaSkuska_1_2->", labelled
            // "1. komisionálna skúška v 2. polroku->".
            for (polrok2 = 1; polrok2 <= 2; polrok2++)
                for (pocetKS = 1; pocetKS <= 2; pocetKS++)
                    AddKomisionalnaSkuskaPropertyNames(sb, prefix + "KomisionalnaSkuska_" + pocetKS + "_" + polrok2 + "->",
                        prefixUser + pocetKS + ". komisionálna skúška v " + polrok2 + ". polroku->", required);
        }
    }
}
