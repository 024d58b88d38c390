/*
 * Builds a catalogue of selectable Maturita properties by appending "label|path," entries to a
 * shared StringBuilder, with the label prefixed by prefixUser and the path by prefix. Related
 * records are expanded by passing the same builder to other Add*PropertyNames helpers, with both
 * prefixes extended by a "->" segment, so nested entries read like "Študent->…" next to
 * "Student->…". Alongside, a separate comma-terminated list of raw field names is collected for
 * the seven regular and three voluntary subjects and handed to AddStandardPropertyNames once those
 * two loops finish. Entries are appended in a fixed order and none are removed.
 */
using System.Text;
using Janus.Windows.GridEX;
using System.Windows.Forms;

namespace agenda2
{
  public partial class DataProp
  {
    /// <summary>
    /// sb is both input and output: entries are appended after whatever it already holds, and it is
    /// never cleared. This method never reads required itself; it only forwards it. The helpers
    /// take their arguments in two orders: the Add*PropertyNames expanders take (sb, prefix,
    /// prefixUser, required), while AddPropertyNames takes (sb, prefixUser, label, prefix, path,
    /// required).
    /// </summary>
    public void AddMaturitaPropertyNames(StringBuilder sb, string prefix,
      string prefixUser, bool required)
    {
      // When IsPrefixDouble reports true for "Maturita" with this prefix, the method returns
      // before appending anything, so sb is left unchanged.
      if (IsPrefixDouble("Maturita", prefix))
        return;

      // fieldNames is local, and every name in it ends with a comma. It starts with these four
      // names and gains one per subject column below, so it still ends with a trailing comma when
      // it is passed on.
      StringBuilder fieldNames = new StringBuilder(
          "StudentID,YearID,p_maturita_celhod,p_kod_skoly,");
      // Student entries are expanded under "Student->" unless the base property is one of these
      // four names, in which case no student entries are added here.
      if (m_BasePropertyName != "Student" &&
          m_BasePropertyName != "RokyStudenta" &&
          m_BasePropertyName != "RokyStudentaZUS" &&
          m_BasePropertyName != "PredmetStudentKatalog")
        AddStudentPropertyNames(sb, prefix + "Student->",
          prefixUser + "Študent->", required);
      // The raw entry form is the display label, a pipe, the property path, then a comma. With
      // empty prefixes this yields "Celkové hodnotenie|p_maturita_celhod,".
      sb.Append(prefixUser + "Celkové hodnotenie|" +
        prefix + "p_maturita_celhod,");
      sb.Append(prefixUser + "Celkové hodnotenieALT|" +
        prefix + "p_maturita_celhodALT,");
      // The school-year link is expanded by the date helper, so its sub-entries nest under
      // "p_skolsky_rok->".
      AddDatumPropertyNames(sb,
        prefix + "p_skolsky_rok->", prefixUser + "Školský rok->", required);
      sb.Append(prefixUser + "Kód školy (zadaný)|" +
        prefix + "p_kod_skoly_zadany,");
      sb.Append(prefixUser + "Kód školy (vždy)|" +
        prefix + "p_kod_skoly_vzdy,");
      sb.Append(prefixUser + "Kód školy (cudzí)|" +
        prefix + "p_kod_skoly_cudzi,");

      // There are seven regular subjects, numbered 1..7 in both labels and paths. For example, i =
      // 3 produces paths such as "p_maturita_p3->p_meno" and "p_uroven_3".
      for (int i = 1; i <= 7; i++)
      {
        // Only the link field p_maturita_pN goes into fieldNames; the name and abbreviation
        // sub-paths appended below hang off it and are not listed separately.
        fieldNames.Append("p_maturita_p" + i + ",");
        // AddPropertyNames gets the label and path as separate arguments together with their
        // prefixes, instead of a preformatted "label|path" string.
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov",
          prefix, "p_maturita_p" + i + "->p_meno", required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov v páde",
          prefix, "p_maturita_p" + i + "->p_nazovz", required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov na vysvedčení",
          prefix, "p_maturita_p" + i + "->p_nazov_vysved", required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Skratka",
          prefix, "p_maturita_p" + i + "->p_skratka", required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->NázovALT",
          prefix, "p_maturita_p" + i + "->p_menoALT", required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov Enter ALT",
          prefix, "p_maturita_p" + i + "->p_meno_enter_ALT", required);
        // These three level-name paths have no "p_" and no "->" (predmet_urovenN,
        // predmet_urovenNALT, predmet_urovenNSK_enter_ALT). They are not children of p_maturita_pN
        // and are not added to fieldNames.
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov (úroveň)",
          prefix, "predmet_uroven" + i, required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov (úroveň) ALT",
          prefix, "predmet_uroven" + i + "ALT", required);
        AddPropertyNames(sb, prefixUser, "Predmet" + i + "->Názov (úroveň) Enter ALT",
          prefix, "predmet_uroven" + i + "SK_enter_ALT", required);
        // From here on, each column is added to fieldNames just before its entry is appended, so
        // both lists follow the same per-subject order.
        fieldNames.Append("p_maturita_z" + i + ",");
        AddPropertyNames(sb, prefixUser, "Percento PFEC z " + i + ". predmetu",
          prefix, "p_maturita_z" + i, required);
        fieldNames.Append("p_uroven_" + i + ",");
        AddPropertyNames(sb, prefixUser, "Úroveň maturity z " + i + ". predmetu",
          prefix, "p_uroven_" + i, required);
        fieldNames.Append("p_percentil_" + i + ",");
        AddPropertyNames(sb, prefixUser, "Percentil z " + i + ". predmetu",
          prefix, "p_percentil_" + i, required);
        fieldNames.Append("p_pisomna_" + i + ",");
        AddPropertyNames(sb, prefixUser, "Písomná forma z " + i + ". predmetu",
          prefix, "p_pisomna_" + i, required);
        fieldNames.Append("p_ustna_" + i + ",");
        AddPropertyNames(sb, prefixUser, "Ústna forma z " + i + ". predmetu",
          prefix, "p_ustna_" + i, required);
        fieldNames.Append("p_praktik_" + i + ",");
        AddPropertyNames(sb, prefixUser, "Hodnotenie praktickej časti " + i + ". predmetu",
          prefix, "p_praktik_" + i, required);
        fieldNames.Append("p_cas_" + i + ",");
        // Time, room, committee and group are links to other records. Their entries come from
        // dedicated helpers under "p_cas_N->", "p_ucebna_N->", "p_komisia_N->" and
        // "p_skupina_N->".
        AddDatumPropertyNames(sb, prefix + "p_cas_" + i + "->", prefixUser +
          "Dátum a čas konania maturitnej skúšky " + i + "->", required);
        fieldNames.Append("p_ucebna_" + i + ",");
        AddUcebnaPropertyNames(sb, prefix + "p_ucebna_" + i + "->", prefixUser +
          "Učebňa " + i + ". maturitného predmetu->", required);
        fieldNames.Append("p_komisia_" + i + ",");
        AddKomisiaPropertyNames(sb, prefix + "p_komisia_" + i + "->", prefixUser +
          "Komisia " + i + ". maturitného predmetu->", required);
        fieldNames.Append("p_skupina_" + i + ",");
        AddMaturitnaSkupinaPropertyNames(sb, prefix + "p_skupina_" + i + "->",
          prefixUser + "Skupina PF " + i + ". maturitného predmetu->", required);
      }

      // The three voluntary subjects use the same layout with a "d" before the number
      // (p_maturita_pd1, p_cas_d1 …). This loop gives them no percent, level, percentile, written,
      // oral or practical columns.
      for (int i = 1; i <= 3; i++)
      {
        fieldNames.Append("p_maturita_pd" + i + ",");
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov",
          prefix, "p_maturita_pd" + i + "->p_meno", required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov v páde",
          prefix, "p_maturita_pd" + i + "->p_nazovz", required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov na vysvedčení",
          prefix, "p_maturita_pd" + i + "->p_nazov_vysved", required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Skratka",
          prefix, "p_maturita_pd" + i + "->p_skratka", required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->NázovALT",
          prefix, "p_maturita_pd" + i + "->p_menoALT", required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov Enter ALT",
          prefix, "p_maturita_pd" + i + "->p_meno_enter_ALT", required);
        // Voluntary level names use the stem predmet_urovend rather than predmet_uroven, so i = 2
        // gives predmet_urovend2.
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov (úroveň)",
          prefix, "predmet_urovend" + i, required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov (úroveň) ALT",
          prefix, "predmet_urovend" + i + "ALT", required);
        AddPropertyNames(sb, prefixUser, "Dobrovoľný predmet" + i + "->Názov (úroveň) Enter ALT",
          prefix, "predmet_urovend" + i + "SK_enter_ALT", required);
        fieldNames.Append("p_cas_d" + i + ",");
        AddDatumPropertyNames(sb, prefix + "p_cas_d" + i + "->", prefixUser +
          "Dátum a čas dobrovoľného predmetu" + i + "->", required);
        fieldNames.Append("p_ucebna_d" + i + ",");
        AddUcebnaPropertyNames(sb, prefix + "p_ucebna_d" + i + "->", prefixUser +
          "Učebňa " + i + ". dobrovoľného maturitného predmetu->", required);
        fieldNames.Append("p_komisia_d" + i + ",");
        AddKomisiaPropertyNames(sb, prefix + "p_komisia_d" + i + "->", prefixUser +
          "Komisia " + i + ". dobrovoľného maturitného predmetu->", required);
        fieldNames.Append("p_skupina_d" + i + ",");
        AddMaturitnaSkupinaPropertyNames(sb, prefix + "p_skupina_d" + i + "->",
          prefixUser + "Skupina PF " + i + ". dobrovoľného maturitného predmetu->", required);
      }
      // This runs once, after both subject loops. The field list it receives holds the 4 starting
      // names, 11 per regular subject and 5 per voluntary subject: 4 + 77 + 15 = 96 names.
      AddStandardPropertyNames(sb, prefix, prefixUser, "Maturita",
        fieldNames.ToString(), null, required);
      // One pass covers all ten subjects: i = 1..7 are the regular subjects and i = 8..10 map onto
      // voluntary subjects 1..3.
      for (int i = 1; i <= 10; i++)
      {
        // For i = 9: j = 2, jj = "d2", d = " dobrovoľného" and v = " dobrovoľný". For i = 4: j =
        // 4, jj = "4", and d and v are both empty. Paths use jj, while labels use j together with
        // d or v.
        int j = (i <= 7 ? i : i - 7);
        string jj = (i <= 7 ? j + "" : "d" + j);
        string d = (i <= 7 ? "" : " dobrovoľného");
        string v = (i <= 7 ? "" : " dobrovoľný");

        // For i = 9 the label reads "Písomná forma z 2. dobrovoľného predmetu maď." and the path
        // is "p_pisomna_d2MAD". The language suffix is attached directly to the path with no
        // separator.
        sb.Append(prefixUser + "Písomná forma z " + j + "." + d +
          " predmetu maď.|" + prefix + "p_pisomna_" + jj + "MAD,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu maď.|" + prefix + "p_ustna_" + jj + "MAD,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu maď.|" + prefix + "p_praktik_" + jj + "MAD,");

        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu slov. Enter maď.|" + prefix + "p_ustna_" + jj + "SK_enter_MAD,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu slov. Enter maď.|" + prefix + "p_praktik_" + jj + "SK_enter_MAD,");

        // The languages do not all get the same set. English also gets percent and percentile
        // entries. German, Russian and the SK_enter_UKR variant get only the oral entry, and
        // Bulgarian gets oral and practical.
        sb.Append(prefixUser + "Percento PFEČ z " + j + "." + d +
          " predmetu anglicky.|" + prefix + "p_maturita_z" + jj + "ANGLICKY,");
        sb.Append(prefixUser + "Percentil PFEČ z " + j + "." + d +
          " predmetu anglicky.|" + prefix + "p_percentil_" + jj + "ANGLICKY,");
        sb.Append(prefixUser + "Písomná forma z " + j + "." + d +
          " predmetu anglicky.|" + prefix + "p_pisomna_" + jj + "ANGLICKY,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu anglicky.|" + prefix + "p_ustna_" + jj + "ANGLICKY,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu anglicky.|" + prefix + "p_praktik_" + jj + "ANGLICKY,");

        sb.Append(prefixUser + "Písomná forma z " + j + "." + d +
          " predmetu francúzsky.|" + prefix + "p_pisomna_" + jj + "FRA,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu francúzsky.|" + prefix + "p_ustna_" + jj + "FRA,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu francúzsky.|" + prefix + "p_praktik_" + jj + "FRA,");

        sb.Append(prefixUser + "Písomná forma z " + j + "." + d +
          " predmetu taliansky.|" + prefix + "p_pisomna_" + jj + "TAL,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu taliansky.|" + prefix + "p_ustna_" + jj + "TAL,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu taliansky.|" + prefix + "p_praktik_" + jj + "TAL,");

        sb.Append(prefixUser + "Písomná forma z " + j + "." + d +
          " predmetu španielsky.|" + prefix + "p_pisomna_" + jj + "SPA,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu španielsky.|" + prefix + "p_ustna_" + jj + "SPA,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu španielsky.|" + prefix + "p_praktik_" + jj + "SPA,");

        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu bulharsky.|" + prefix + "p_ustna_" + jj + "BUL,");
        sb.Append(prefixUser + "Hodnotenie praktickej časti z " + j + "." + d +
          " predmetu bulharsky.|" + prefix + "p_praktik_" + jj + "BUL,");

        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu nemecky.|" + prefix + "p_ustna_" + jj + "NEM,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu rusky.|" + prefix + "p_ustna_" + jj + "RUS,");
        sb.Append(prefixUser + "Ústna forma z " + j + "." + d +
          " predmetu slov. Enter ukr.|" + prefix + "p_ustna_" + jj + "SK_enter_UKR,");

        // v appears only in these two "Bez opráv" labels, where the subject noun is nominative
        // ("2. dobrovoľný predmet"). Their paths nest the oral or practical column under
        // p_bez_oprav_jj.
        sb.Append(prefixUser + "Bez opráv " + j + "." + v + 
          " predmet->Ústna forma z " + j + "." + d + " predmetu|" +
          prefix + "p_bez_oprav_" + jj + "->p_ustna_" + jj + ",");
        sb.Append(prefixUser + "Bez opráv " + j + "." + v + 
          " predmet->Hodnotenie praktickej časti z " + j + "." + d + " predmetu|" +
          prefix + "p_bez_oprav_" + jj + "->p_praktik_" + jj + ",");

        // Each subject has two language links, the teaching language and the exam language, and
        // the language helper expands each one under its own "->" prefix.
        AddJazykPropertyNames(sb, prefix + "p_vyucovaci_jazyk_" + jj + "->", 
          prefixUser + "Vyučovací jazyk " + j + "." + d + " predmetu->",
          required);
        AddJazykPropertyNames(sb, prefix + "p_jazyk_skusky_" + jj + "->", 
          prefixUser + "Jazyk skúšky " + j + "." + d + " predmetu->",
          required);
      }

      // This grid yields 7 subjects × 4 ratings = 28 entries, with paths from
      // p_hodnotenia_1->hodnotenie1 through p_hodnotenia_7->hodnotenie4.
      for (int i = 1; i <= 7; i++)
      {
        for (int j = 1; j <= 4; j++)
        {
          sb.Append(prefixUser + "Hodnotenie " + i + ". predmetu" +
            "->Hodnotenie č." + j + "|" +
            prefix + "p_hodnotenia_" + i + "->hodnotenie" + j + ",");
        }
      }

      // The same grid for the voluntary subjects yields 3 × 4 = 12 entries, with paths from
      // p_hodnotenia_d1->hodnotenie1 through p_hodnotenia_d3->hodnotenie4.
      for (int i = 1; i <= 3; i++)
      {
        for (int j = 1; j <= 4; j++)
        {
          sb.Append(prefixUser + "Hodnotenie " + i + ". dobrovoľného predmetu" +
              "->Hodnotenie č." + j + "|" +
              prefix + "p_hodnotenia_d" + i + "->hodnotenie" + j + ",");
        }
      }

      sb.Append(prefixUser + "Dátum poslednej maturitnej skúšky maď.|" +
          prefix + "p_maturita_datumMAD,");
      sb.Append(prefixUser + "Dátum poslednej maturitnej skúšky anglicky.|" +
          prefix + "p_maturita_datumANGLICKY,");

      // These two date expansions give the end date and the following day as full date
      // sub-entries. The MAD and ANGLICKY dates above are single flat entries.
      AddDatumPropertyNames(sb, prefix + "p_maturita_datum_rozbal->", 
          prefixUser + "Dátum konca maturity->", required);
      AddDatumPropertyNames(sb, prefix + "p_maturita_datum_plus1_rozbal->", 
          prefixUser + "Dátum konca maturity ďalší deň->", required);

      sb.Append(prefixUser + "Predmety spolu skratky|" +
          prefix + "PredmetySpolu,");
      sb.Append(prefixUser + "Predmety spolu názvy|" +
          prefix + "PredmetySpoluNazvy,");
      sb.Append(prefixUser + "Hodnotenie mater. jazyk Vnútorná forma - Body|" +
          prefix + "p_mj_vnutorna_forma_body,");
      sb.Append(prefixUser + "Hodnotenie mater. jazyk Vnútorná forma - Znamka|" +
          prefix + "p_mj_vnutorna_forma_znamka,");
      sb.Append(prefixUser + "Hodnotenie mater. jazyk Celkové hodnotenie - Percentá|" +
          prefix + "p_mj_celkove_hodnotenie,");
      sb.Append(prefixUser + "Hodnotenie mater. jazyk Celkové hodnotenie - Body|" +
          prefix + "p_mj_spolu_bodov,");
      sb.Append(prefixUser + "TČOZ ústna skúška|" +
          prefix + "p_maturita_TCOZUstna,");
      sb.Append(prefixUser + "TČOZ praktická skúška|" +
          prefix + "p_maturita_TCOZPrakticka,");
      // The TČOZ start and end here, and the PČOZ start and end below, are each expanded as dates
      // under their own prefix, after the flat exam-type entries.
      AddDatumPropertyNames(sb, prefix + "TCOZzac->",
          prefixUser + "TČOZ začiatok->", required);
      AddDatumPropertyNames(sb, prefix + "TCOZkon->",
          prefixUser + "TČOZ koniec->", required);

      sb.Append(prefixUser + "PČOZ ústna skúška|" +
          prefix + "p_maturita_PCOZUstna,");
      sb.Append(prefixUser + "PČOZ praktická skúška|" +
          prefix + "p_maturita_PCOZPrakticka,");
      sb.Append(prefixUser + "PČOZ ústna a praktická skúška|" +
          prefix + "p_maturita_PCOZUstnaAPrakticka,");
      sb.Append(prefixUser + "PČOZ písomná skúška|" +
          prefix + "p_maturita_PCOZPisomna,");
      sb.Append(prefixUser + "PČOZ ústna skúška maď.|" +
          prefix + "p_maturita_PCOZUstnaMAD,");
      sb.Append(prefixUser + "PČOZ praktická skúška maď.|" + 
          prefix + "p_maturita_PCOZPraktickaMAD,");
      sb.Append(prefixUser + "PČOZ ústna a praktická skúška maď.|" +
          prefix + "p_maturita_PCOZUstnaAPraktickaMAD,");
      sb.Append(prefixUser + "PČOZ písomná skúška maď.|" +
          prefix + "p_maturita_PCOZPisomnaMAD,");

      AddDatumPropertyNames(sb, prefix + "PCOZzac->",
          prefixUser + "PČOZ začiatok->", required);
      AddDatumPropertyNames(sb, prefix + "PCOZkon->",
          prefixUser + "PČOZ koniec->", required);

      // The protocol number is exposed through two sort keys as separate flat entries.
      sb.Append(prefixUser + "Číslo protokolu na triedenie|" +
          prefix + "p_maturita_cprot_order,");
      sb.Append(prefixUser + "Číslo protokolu na triedenie (roky naopak)|" +
          prefix + "p_maturita_cprot_order_rok_naopak,");
      sb.Append(prefixUser + "Celkové hodnotenie|" +
          prefix + "p_maturita_celhod,");
      sb.Append(prefixUser + "Celkové hodnotenieALT|" +
          prefix + "p_maturita_celhodALT,");

      // Unlike the other helpers, this one returns a string, which is appended to sb unchanged.
      // Its prefixes are still extended with "->" in the same way.
      sb.Append(GetZaverecnaSkuskaPomocouMaturityPropertyNames(
          prefix + "zaverecna_skuska->",
          prefixUser + "Starý spôsob záverečná skúška->", required));

      // These are flat result entries: strike-out variants, pass/fail wording in several
      // languages, the failed-subject lists and count, the resit deadline, and two statistics on
      // the days of the oral exams.
      sb.Append(prefixUser + "Vyškrtnúť úspešne|" +
          prefix + "vyskrt_uspesne,");
      sb.Append(prefixUser + "Vyškrtnúť neúspešne|" +
          prefix + "vyskrt_neuspesne,");
      sb.Append(prefixUser + "úspešne či neúspešne|" +
          prefix + "uspesne_ci_neuspesne,");
      sb.Append(prefixUser + "úspešne či neúspešne maďarsky|" +
          prefix + "uspesne_ci_neuspesneMAD,");
      sb.Append(prefixUser + "úspešne či neúspešne španielsky|" +
          prefix + "uspesne_ci_neuspesneSPA,");
      sb.Append(prefixUser + "Zoznam neúspešných predmetov skratky|" +
          prefix + "neuspesne_predmety,");
      sb.Append(prefixUser + "Zoznam neúspešných predmetov mená|" +
          prefix + "neuspesne_predmety_mena,");
      sb.Append(prefixUser + "Počet neúspešných predmetov|" +
          prefix + "neuspesne_predmety_pocet,");
      sb.Append(prefixUser + "Opravná maturitná skúška povolená do|" +
          prefix + "opravna_povolena_do,");
      sb.Append(prefixUser + "Počet unikátnych dní ústnej maturity|" +
        prefix + "rozpis_pocet_dni,");
      sb.Append(prefixUser + "Rozptyl dní ústnej maturity|" +
        prefix + "rozpis_rozptyl_dni,");

      // The resit helper is called twice under different prefixes, and the two calls differ only
      // in the integer argument (1, then 0).
      AddMaturitaOpravnaPropertyNames(sb, prefix + "MaturitaOpravna->",
          prefixUser + "Opravná skúška->", 1, required);
      AddMaturitaOpravnaPropertyNames(sb, prefix + "MaturitaOpravnaVybrana->",
          prefixUser + "Opravná skúška podľa výberu->", 0, required);

      // The attempt ordinal in words comes as a flat entry in Slovak, Hungarian and French
      // variants.
      sb.Append(prefixUser + "Koľký pokus slovom|" +
          prefix + "kolky_pokus_slovom,");
      sb.Append(prefixUser + "Koľký pokus slovom maď.|" +
          prefix + "kolky_pokus_slovomMAD,");
      sb.Append(prefixUser + "Koľký pokus slovom franc.|" +
          prefix + "kolky_pokus_slovomFRA,");
      // The bilingual language is a link expanded by the language helper, while the two subject
      // lists after it are flat entries.
      AddJazykPropertyNames(sb, prefix + "BilingvalnyJazyk->",
        prefixUser + "Bilingválny jazyk->", required);
      sb.Append(prefixUser + "Predmety v bilingválnom jazyku|" +
        prefix + "predmety_bilingvalne,");
      sb.Append(prefixUser + "Predmety v bilingválnom jazykuALT|" +
        prefix + "predmety_bilingvalneALT,");
      // The last entries go through AddPropertyNames rather than a direct Append. They attach MAD,
      // NEM, FRA and ANG suffixes, plus SK_enter_ variants of each, to the path stem
      // uznanie_nahrady.
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady",
          prefix, "uznanie_nahrady", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady maď.",
          prefix, "uznanie_nahradyMAD", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady nem.",
          prefix, "uznanie_nahradyNEM", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady franc.",
          prefix, "uznanie_nahradyFRA", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady angl.",
          prefix, "uznanie_nahradyANG", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady sk. Enter maď.",
          prefix, "uznanie_nahradySK_enter_MAD", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady sk. Enter nem.",
          prefix, "uznanie_nahradySK_enter_NEM", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady sk. Enter franc.",
          prefix, "uznanie_nahradySK_enter_FRA", required);
      AddPropertyNames(sb, prefixUser, "Uznanie náhrady sk. Enter angl.",
          prefix, "uznanie_nahradySK_enter_ANG", required);
    }      
  }
}
