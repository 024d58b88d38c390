/*
 * Turns an operation name into a fully described bulk operation. Names starting with "Universal"
 * are first split into table and column, the real table is remembered when a per-student table is
 * edited as Student, and the column format picks the input control. A switch on the possibly
 * rewritten name then sets the title, action text, question, help text, target table and column,
 * input types, colour tag and version number, in primary or secondary school wording. Finally the
 * colour tag is mapped to a brush and background colour, and an unknown name shows an error and
 * throws.
 */
using System;
using System.Windows.Forms;

namespace agenda2
{
#pragma warning disable 0222, 1720, 0219
  /// <summary>
  /// Popis hromadnej operácie - mení vlastnosti v tabuľke, v typickom prípade u vybraných žiakov alebo učiteľov.
  /// Každá hromadná operácia má meno, ktoré obsahuje: na začiatku rozpoznávanie činnosti (Universal), ďalej, ak sa mení
  /// tabuľková vlastnosť, tak špecifikácia zvolenej tabuľky a jednoznačného identifikátora vlastnosti v tabuľke.
  /// </summary>
  public partial class HromadnyPrikaz
  {

    /// <summary>
    /// Names the table that really holds the column when it differs from tabulka, which then stays
    /// "Student". An empty string means the column is in tabulka itself. The universal parsing sets
    /// it for five per-student tables, and cases such as PridajCestovne, PriradSkolu and
    /// VysvedcenieDolozka set it directly.
    /// </summary>
    public string tabulkaNastavStlpec = "";
    /// <summary>
    /// Longer help text. It stays empty unless the chosen case assigns it, and many cases, all
    /// plain universal entries among them, do not.
    /// </summary>
    public string popis = "";

    /// <summary>
    /// frm is dereferenced for every name, through frm.m_Form for the school type and column
    /// lookups, so it must not be null. A null name fails at StartsWith with a
    /// NullReferenceException before any field but frm is set.
    /// </summary>
    public HromadnyPrikaz(frmHromadne frm, string name)
    {
      this.frm = frm;
      // Stays empty unless a "Universal" name carries a column. Only the "#" cases of the switch
      // put it into their texts.
      string stlpecCaption = "";
      // Reused: first it holds the position of '#', later the number parsed from the end of names
      // such as VysvedcenieZnamka2 or PriradCudziJazyk3.
      int i;

      // Only names starting with "Universal" are parsed here. The form is "Universal" + table,
      // optionally followed by "#" + column. Any other name goes straight to the switch below
      // unchanged.
      if (name.StartsWith("Universal"))
      {
        // Pokus sa zistit, ake nastavenie je požadované
        i = name.IndexOf('#');
        // Without a "#" the name is kept whole, so tabulka holds e.g. "UniversalStudent" until a
        // switch case overwrites it.
        tabulka = name;
        // The name starts with "Universal", so a found '#' is always at index 9 or later. IndexOf
        // returns -1 when there is none, which sends the name to the else branch.
        if (i > 0)
        {
          // Example: "UniversalMaturita#YearID" gives stlpec "YearID", name "UniversalMaturita#"
          // and, after dropping the 9 characters of "Universal", tabulka "Maturita".
          stlpec = name.Substring(i + 1);
          name = name.Substring(0, i + 1);
          tabulka = name.Substring(0, i);
          tabulka = tabulka.Substring(9);

          // These tables hold per-student data, so they are edited as Student rows. The real table
          // name is kept in tabulkaNastavStlpec for caption and format lookups and for the Combo
          // checks below.
          if (tabulka == "StudentExtra" || tabulka == "StudentGlobal" || tabulka == "AbsolventskaSkuska" ||  tabulka == "ZaverecnaSkuska" ||  tabulka == "Maturita")
          {
            // Must run before the next line overwrites tabulka, or the real table name would be
            // lost for the lookups and Combo tests below.
            tabulkaNastavStlpec = tabulka;
            tabulka = "Student";
            // The name is rebuilt so that all of these tables reach the single "UniversalStudent#"
            // case in the switch. Example: "UniversalMaturita#YearID" becomes "UniversalStudent#",
            // with stlpec still "YearID".
            name = "Universal" + tabulka + "#";
          }

          // The caption and format come from the real table when one was remembered, otherwise
          // from tabulka. Using the remapped "Student" here would look the column up in the wrong
          // table.
          stlpecCaption = frm.m_Form.m_DataDef.GetColumnCaption(tabulkaNastavStlpec == "" ? tabulka : tabulkaNastavStlpec, stlpec);
          // The format is only tested by prefix below, so whatever follows the prefix does not
          // change the control. Example: a format "Datum" fails the "cb" and "DateTime" tests and
          // gives Date.
          dataDefColumnFormat = frm.m_Form.m_DataDef.GetColumnFormat(tabulkaNastavStlpec == "" ? tabulka : tabulkaNastavStlpec, stlpec);
          // The caption gets a colon appended, e.g. a caption "Rok" becomes the label "Rok:".
          dataLabel = stlpecCaption + ":";

          // The format prefix picks the input control. The "DateTime" test must come before the
          // "Dat" test, because "DateTime" also starts with "Dat" and would otherwise be shown as
          // a plain date.
          if (dataDefColumnFormat.StartsWith("cb"))
          {
            usingType = HromadnyPrikazType.JanusCombo;
          }
          else if (dataDefColumnFormat.StartsWith("DateTime"))
          {
            usingType = HromadnyPrikazType.DateTime;
          }
          else if (dataDefColumnFormat.StartsWith("Dat"))
          {
            usingType = HromadnyPrikazType.Date;
          }
          else if
            (
            (tabulka == "Student" && stlpec == "p_rok_dochadzky") ||
            (tabulka == "Student" && stlpec == "p_rocnik") ||
            (tabulkaNastavStlpec == "Maturita" && stlpec == "YearID") ||
            (tabulkaNastavStlpec == "AbsolventskaSkuska" && stlpec == "YearID") ||
            (tabulkaNastavStlpec == "ZaverecnaSkuska" && stlpec == "YearID") ||
            (tabulka == "PrintLog" && stlpec == "p_popis") ||
            (tabulka == "Kniznica" && stlpec == "p_sposob_nadobudnutia")
            )
          {
            // The pupil columns are matched against the remapped tabulka "Student". The three
            // YearID tests use tabulkaNastavStlpec because their tabulka is already "Student" by
            // now. A listed column becomes a Combo only when its format did not start with "cb" or
            // "Dat", since those tests come first.
            usingType = HromadnyPrikazType.Combo;
          }
          else if (
              (tabulka == "Student" && stlpec == "p_hmotna_nudza") ||
              (tabulka == "Student" && stlpec == "p_social_nevyhod"))
          {
            // The two Student flag columns get a check box, unless their format already chose a
            // control above.
            usingType = HromadnyPrikazType.CheckBox;
          }
          else
          {
            // Every other format, an empty one included, falls back to a plain text input.
            usingType = HromadnyPrikazType.Text;
          }
        }
        else
        {
          // Without a column this entry only groups the universal operations. It gets no action
          // text and no input, only the universal colour tag.
          vykonaj = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          m_tag = tagUniversal;
        }
      }

      // The primary school wording is the default. A secondary school replaces the word forms
      // with the secondary school wording.
      string zaci = "žiaci";
      // These word forms only feed the texts built in the switch, and none of them is kept in a
      // field.
      string zak = "žiak";
      string zaka = "žiaka";
      string zakmi = "žiakmi";
      string zakom = "žiakom";
      string zakov = "žiakov";
      string zakovi = "žiakovi";
      string Zaci = "Žiaci";
      string Zakom = "Žiakom";

      // Only the case forms used in the texts below are switched to the secondary school word.
      if (frm.m_Form.m_DataManag.SchoolTypeJeStredna())
      {
        zaci = "študenti";
        zak = "študent";
        zakmi = "študentmi";
        zaka = "študenta";
        zakom = "študentom";
        zakov = "študentov";
        zakovi = "študentovi";
        Zaci = "Študenti";
        Zakom = "Študentom";
      }

      // name is stored after the rewrite above, so a column-specific universal operation is stored
      // and matched as "Table#" without its column part.
      this.name = name;

      // Each case sets the texts and the target for one operation. Fields a case does not assign
      // keep their previous or default values.
      switch (name)
      {
        // The plain universal entries set only a title. Their action text, label and input type
        // were already cleared in the branch above.
        case "UniversalStudent":
          // Reached only by the exact name "UniversalStudent", a universal name without a column.
          // It gives e.g. "Nastav žiakovi vybranú vlastnosť", or "Nastav študentovi vybranú
          // vlastnosť" at a secondary school.
          title = "Nastav " + zakovi + " vybranú vlastnosť";
          break;
        // The teacher, class, book, inventory and archive titles use fixed wording, because only
        // the pupil word forms depend on the school type.
        case "UniversalUcitel":
          title = "Nastav učiteľovi vybranú vlastnosť";
          break;
        case "UniversalTrieda":
          title = "Nastav triede vybranú vlastnosť";
          break;
        case "UniversalKniznica":
          title = "Nastav knižke vybranú vlastnosť";
          break;
        case "UniversalInventar":
          title = "Nastav inventáru vybranú vlastnosť";
          break;
        case "UniversalPrintLog":
          title = "Nastav v archíve vybranú vlastnosť";
          // verziaAgendy is set only for some operations, each with its own value.
          verziaAgendy = 2009;
          break;

        // The column-specific universal cases get their input type from the column format above.
        // They set no m_tag here.
        case "UniversalStudent#":
          // stlpecCaption is only filled when the name contained a column, which is always true
          // for these "#" cases.
          title = "Nastav " + zakovi + " stĺpec \"" + stlpecCaption + "\"";
          vykonaj = "&Nastav stĺpec \"" + stlpecCaption + "\" pre vyššie-uvedených " + zakov;
          otazka = "Naozaj chcete zmeniť stĺpec \"" + stlpecCaption + "\" vybraným " + zakom + "?";
          break;
        case "UniversalUcitel#":
          // The teacher, class, book, inventory and archive "#" cases follow the Student pattern:
          // title, action text and question, each quoting the column caption, with fixed wording.
          title = "Nastav učiteľovi stĺpec \"" + stlpecCaption + "\"";
          vykonaj = "&Nastav stĺpec \"" + stlpecCaption + "\" pre vyššie-uvedených učiteľov";
          otazka = "Naozaj chcete zmeniť stĺpec \"" + stlpecCaption + "\" vybraným učiteľom?";
          break;
        case "UniversalTrieda#":
          title = "Nastav triede stĺpec \"" + stlpecCaption + "\"";
          vykonaj = "&Nastav stĺpec \"" + stlpecCaption + "\" pre vyššie-uvedené triedy";
          otazka = "Naozaj chcete zmeniť stĺpec \"" + stlpecCaption + "\" vybraným triedam?";
          break;
        case "UniversalKniznica#":
          title = "Nastav knižke stĺpec \"" + stlpecCaption + "\"";
          vykonaj = "&Nastav stĺpec \"" + stlpecCaption + "\" pre vyššie-uvedené knižky";
          otazka = "Naozaj chcete zmeniť stĺpec \"" + stlpecCaption + "\" vybraným knižkám?";
          break;
        case "UniversalInventar#":
          title = "Nastav inventáru stĺpec \"" + stlpecCaption + "\"";
          vykonaj = "&Nastav stĺpec \"" + stlpecCaption + "\" pre vyššie-uvedené kusy inventáru";
          otazka = "Naozaj chcete zmeniť stĺpec \"" + stlpecCaption + "\" vybraným kusom inventáru?";
          break;
        case "UniversalPrintLog#":
          title = "Nastav v archíve stĺpec \"" + stlpecCaption + "\"";
          vykonaj = "&Nastav stĺpec \"" + stlpecCaption + "\" pre vyššie-uvedené záznamov v archíve";
          otazka = "Naozaj chcete zmeniť stĺpec \"" + stlpecCaption + "\" vybraným záznamom v archíve?";
          break;
        // Names that do not start with "Universal" skip the parsing above, so from here on each
        // case sets tabulka, stlpec, dataLabel and usingType itself. tabulkaNastavStlpec and
        // dataDefColumnFormat keep their earlier values unless a case assigns them.
        case "PrijmiPoukazy":
          title = "Prijmi vzdelávacie poukazy";
          vykonaj = "&Prijmi poukazy od vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_TypUplatnuje";
          dataLabel = "Kategória poskytovateľa:";
          // The value is chosen from a combo, and the same column is cleared by
          // ZrusPrijatePoukazy.
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj ste dostali vzdelávacie poukazy od uvedených " + zakov + "?";
          m_tag = tagPoukazy;
          popis = "Všetkým vybraným " + zakom + " sa po vykonaní tejto hromadnej operácie označí prijatie vzdelávacieho poukazu našou školou. Zároveň sa nastaví vybraná kategória poskytovateľa, čo je údaj odosielaný pre štatistické spracovanie.";
          break;
        // Targets the same column as PrijmiPoukazy but with no input, so the name alone says the
        // voucher is taken back. Both share the voucher colour tag.
        case "ZrusPrijatePoukazy":
          title = "Zruš prijatie vzdelávacích poukazov";
          vykonaj = "&Nastav neprijatie poukazov od vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_TypUplatnuje";
          dataLabel = "";
          // Clearing needs no input, so the dialog shows no input control.
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj ste nedostali vzdelávacie poukazy od uvedených " + zakov + ", a chcete túto informáciu o prijatí poukazov pre daných " + zakov + " vymazať?";
          m_tag = tagPoukazy;
          popis = Zakom + ", ktorým ste omylom označili prijatie vzdelávacieho poukazu, sa po vykonaní tejto hromadnej operácie zruší prijatie vzdelávacieho poukazu našou školou.";
          break;
        // The name fix touches more than one name column, so stlpec is empty. It shares the colour
        // group of the login and identification-number operations.
        case "MenoStudentVelkeMalePismena":
          title = "Oprav meno " + zakom + " 1. písmeno veľké, ostatné malé";
          vykonaj = "&Oprav veľkosť písmen v mene vyššie-uvedeným " + zakom;
          tabulka = "Student";
          // An empty stlpec means the operation works on more than one column or on other records,
          // not on a single column.
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete opraviť veľkosti písmen v menách vybraným " + zakom + "?";
          m_tag = tagWWWIC;
          popis = Zakom + ", ktorým ste omylom napísali mená NOVÁK alebo novák namiesto Novák, sa touto hromadnou operáciou mená opravia.";
          break;
        case "MenoUcitelVelkeMalePismena":
          title = "Oprav meno učiteľom 1. písmeno veľké, ostatné malé";
          vykonaj = "&Oprav veľkosť písmen v mene vyššie-uvedeným učiteľom";
          // The same operation as the pupil one above, on Ucitel rows with fixed teacher wording.
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete opraviť veľkosti písmen v menách vybraným učiteľom?";
          m_tag = tagWWWIC;
          popis = "Učiteľom, ktorým ste omylom napísali mená NOVÁK alebo novák namiesto Novák, sa touto hromadnou operáciou mená opravia.";
          break;
        // Narodnost, Obcianstvo, OkresNarodenia and OkresBydliska differ only in column, label and
        // texts. Each picks a value from a JanusCombo, writes it to one Student column and uses
        // the student colour tag.
        case "Narodnost":
          title = "Nastav národnosť " + zakom;
          vykonaj = "&Nastav národnosť pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_narodnost";
          dataLabel = "Národnosť:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť národnosť vybraným " + zakom + "?";
          m_tag = tagStudent;
          break;
        case "Obcianstvo":
          title = "Nastav občianstvo " + zakom;
          vykonaj = "&Nastav občianstvo pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_obcianstvo";
          dataLabel = "Občianstvo:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť občianstvo vybraným " + zakom + "?";
          m_tag = tagStudent;
          break;
        case "OkresNarodenia":
          title = "Nastav okres narodenia " + zakom;
          vykonaj = "&Nastav okres narodenia pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_narodeny_okres";
          dataLabel = "Okres:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť okres narodenia vybraným " + zakom + "?";
          m_tag = tagStudent;
          break;
        case "OkresBydliska":
          title = "Nastav okres bydliska " + zakom;
          vykonaj = "&Nastav okres bydliska pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_domov_okres";
          dataLabel = "Okres:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť okres bydliska vybraným " + zakom + "?";
          m_tag = tagStudent;
          break;
        // The two address-copy cases need no input and name no single column. Only the name
        // decides whether the father or the mother gets the pupil's address.
        case "KopirujAdresuOtcovi":
          title = "Skopíruj adresu " + zaka + " jeho otcovi";
          vykonaj = "&Kopíruj bydlisko " + zakov + " ich otcom pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete skopírovať adresu bydliska vybraným " + zakom + " do údajov ich otcov?";
          m_tag = tagStudent;
          break;
        case "KopirujAdresuMatke":
          title = "Skopíruj adresu " + zaka + " jeho matke";
          vykonaj = "&Kopíruj bydlisko " + zakov + " ich matkám pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          // The otazka text promises copying the address to the mother, in contrast to the father
          // in the case above.
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete skopírovať adresu bydliska vybraným " + zakom + " do údajov ich matiek?";
          m_tag = tagStudent;
          break;
        // Two values, birth date and gender, are set for each pupil, so no single column is named
        // and no input is shown.
        case "RCnaDatumAPohlavie":
          title = "Nastav dátum narodenia a pohlavie " + zakom + "podľa rodného čísla";
          vykonaj = "&Nastav dátum narodenia a pohlavie pre " + zakov + " podľa údajov v rodnom čísle";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete nastaviť dátum narodenia a pohlavie podľa rodných čísel?";
          m_tag = tagStudent;
          // This help text uses "žiaci" directly rather than the school-type word forms.
          popis = "Rodné číslo v sebe obsahuje dátum narodenia aj pohlavie " + zaka + ". Ak nemajú žiaci nastavený dátum narodenia alebo pohlavie, ale majú nastavené rodné čísla, možno pomocou tejto operácie hromadne dátum narodenia a pohlavie nastaviť.";
          break;
        // Swaps first and last name. Like the other name fixes it needs no input.
        case "VymenMenoPriezvisko":
          title = "Vymeň meno a priezvisko " + zakom + ", ak sú omylom naopak zadané";
          vykonaj = "&Vymeň meno a priezvisko " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vymeniť meno a priezvisko vybraným " + zakom + "?";
          m_tag = tagStudent;
          verziaAgendy = 2012;
          popis = "Vymení sa meno a priezvisko všetkým vybraným " + zakom + ". Táto funkcia má zmysel napríklad vtedy, ak ste omylom importovali údaje naopak.";
          break;
        // Writes the chosen field of study into the Student column OdborID through a JanusCombo.
        case "PriradOdbor":
          title = "Priraď odbor a zameranie " + zakom;
          vykonaj = "&Nastav vybraný odbor a zameranie pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "OdborID";
          dataLabel = "Odbor a zameranie:";
          usingType = HromadnyPrikazType.JanusCombo;
          // The question also says that pupils without their own field of study take it from their
          // class.
          otazka = "Naozaj chcete zmeniť odbor a zameranie vybraným " + zakom + "?\n\nNastavovať odbor " + zakom + " má význam hlavne v prípade, ak máte v jednej triede viac odborov a zameraní. V opačnom prípade je lepšie zadať odbor triede a nie jednotlivým " + zakom + ". " + Zaci + ", ktorí nemajú zadaný odbor, ho preberajú od triedy.";
          m_tag = tagStudent;
          break;
        case "NastavVseobecnehoLekara":
          title = "Nastav všeobecného lekára " + zakom;
          vykonaj = "&Nastav vybraného lekára pre vyššie-uvedených " + zakov;
          // The doctor is chosen from a combo but is not written to a single named column.
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Všeobecný lekár:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť lekára vybraným " + zakom + "?";
          m_tag = tagStudent;
          verziaAgendy = 2009;
          break;
        // PridajPlatbu and VymazPlatbu share table, label and JanusCombo, and only the name and
        // texts tell adding a payment type from removing it. The two Triedam variants below do the
        // same on Trieda rows, with the class colour tag and verziaAgendy 2013 instead of 2011.
        case "PridajPlatbu":
          title = "Nastav typ platby " + zakom;
          vykonaj = "&Nastav vybraný typ platby pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Typ platby:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete pridať medzi platby a poplatky uvedených " + zakov + " vybraný typ platby?";
          m_tag = tagStudent;
          verziaAgendy = 2011;
          break;
        case "VymazPlatbu":
          title = "Zruš typ platby " + zakom;
          vykonaj = "&Zruš vybraný typ platby pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Typ platby:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zrušiť spomedzi platieb a poplatkov uvedených " + zakov + " vybraný typ platby?";
          m_tag = tagStudent;
          verziaAgendy = 2011;
          break;
        case "PridajPlatbuTriedam":
          title = "Nastav typ platby triedam";
          vykonaj = "&Nastav vybraný typ platby pre vyššie-uvedené triedy";
          tabulka = "Trieda";
          stlpec = "";
          dataLabel = "Typ platby:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete pridať medzi platby a poplatky uvedených tried vybraný typ platby?";
          m_tag = tagTrieda;
          verziaAgendy = 2013;
          break;
        case "VymazPlatbuTriedam":
          title = "Zruš typ platby triedam";
          vykonaj = "&Zruš vybraný typ platby pre vyššie-uvedené triedy";
          tabulka = "Trieda";
          stlpec = "";
          dataLabel = "Typ platby:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zrušiť spomedzi platieb a poplatkov uvedených tried vybraný typ platby?";
          m_tag = tagTrieda;
          verziaAgendy = 2013;
          break;

        // PridajCestovne, NastavCestovne and VymazCestovne share the column p_cestovne in
        // StudentGlobal. Per their help texts they add to, replace or delete the existing entries.
        case "PridajCestovne":
          title = "Pridaj cestovné a spôsob dopravy " + zakom;
          vykonaj = "&Pridaj vybrané cestovné a spôsob dopravy pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          // The rows stay Student while tabulkaNastavStlpec names StudentGlobal for p_cestovne,
          // the same split the universal parsing makes for per-student tables.
          tabulkaNastavStlpec = "StudentGlobal";
          stlpec = "p_cestovne";
          dataLabel = "Rozsah cestovného:";
          // Travel costs are entered through a button, since the help text allows several price
          // ranges at once.
          usingType = HromadnyPrikazType.Button;
          otazka = "Naozaj chcete pridať zvolené cestovné a spôsob dopravy uvedených " + zakov + "?";
          m_tag = tagStudent;
          popis = "Všetkým označeným " + zakom + " sa pridá cena denného cestovného, ako aj spôsob dopravy. Ak zadáte viac intervalov cien, pridajú sa všetky. Pôvodné údaje o cestovnom sa ponechajú, akurát sa pridajú novozadané.";
          verziaAgendy = 2013;
          break;
        // buttonData_Click opens the travel-ticket interval editor only for this name and
        // PridajCestovne. Both therefore use usingType Button, which is how the intervals get
        // entered.
        case "NastavCestovne":
          title = "Nastav cestovné a spôsob dopravy " + zakom;
          vykonaj = "&Nastav vybrané cestovné a spôsob dopravy pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentGlobal";
          stlpec = "p_cestovne";
          dataLabel = "Rozsah cestovného:";
          usingType = HromadnyPrikazType.Button;
          otazka = "Naozaj chcete zmeniť cestovné a spôsob dopravy uvedených " + zakov + "?";
          m_tag = tagStudent;
          popis = "Prestaví sa všetkým označeným " + zakom + " cena denného cestovného, ako aj spôsob dopravy. Ak zadáte viac intervalov cien, zaznamenajú sa všetky. Pôvodné údaje o cestovnom sa vymažú.";
          verziaAgendy = 2013;
          break;
        // Deletes all travel entries, so it has no input, and buttonData_Click does not react to
        // this name.
        case "VymazCestovne":
          title = "Vymaž cestovné a spôsob dopravy " + zakom;
          vykonaj = "&Vymaž cestovné a spôsob dopravy pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentGlobal";
          stlpec = "p_cestovne";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vymazať všetky záznamy o cestovnom a spôsob dopravy uvedených " + zakov + "?";
          m_tag = tagStudent;
          popis = "Vymaže sa všetkým označeným " + zakom + " cena denného cestovného, ako aj spôsob dopravy.";
          verziaAgendy = 2013;
          break;

        case "PriradPrijimackyKriteriumVysledok":
          title = "Priraď stav prijímacích skúšok " + zakom + " pre vybrané prijímacie skúšky";
          vykonaj = "&Nastav vybraný stav pre vybranú prijímaciu skúšku pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Prijímacie skúšky a stav:";
          usingType = HromadnyPrikazType.JanusCombo;
          // usingExtraType adds a second input: here the exam is picked first, then its state.
          usingExtraType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť stav prijímacích skúšok vybraným " + zakom + "?";
          m_tag = tagStudent;
          verziaAgendy = 2010;
          popis = "Pre vybraných " + zakov + ", a pre zvolenú prijímaciu skúšku, je možné zvoliť, či sa jej " + zaci + " zúčastňujú, alebo sú napríklad všetci prijatí.";
          break;

        // Sets the overall admission result in the column PrimackyVysledok. The case above, by
        // contrast, needs a second input for the exam and names no column.
        case "PriradPrijimackyVysledok":
          title = "Priraď celkový stav prijímacích skúšok " + zakom;
          vykonaj = "&Nastav vybraný celkový stav pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "PrimackyVysledok";
          dataLabel = "Stav:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť stav prijímacích skúšok vybraným " + zakom + "?";
          m_tag = tagStudent;
          verziaAgendy = 2009;
          popis = "Pre vybraných " + zakov + " je možné zvoliť, či sa zúčastňujú alebo nezúčastňujú prijímacích skúšok, resp. či sú prijatí alebo neprijatí. Ide o celkový výsledok, nie čiastkový výsledok jednotlivého kola prijímacích skúšok.";
          break;

        // Adds a new archive record for each pupil. Its description comes from the Combo labelled
        // "Popis:", so stlpec is empty.
        case "PridajArchivZaznam":
          title = "Pridaj " + zakom + " záznam do archívu";
          vykonaj = "&Pridaj nový záznam v archíve pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Popis:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete vytvoriť nový záznam v archíve pre vybraných " + zakov + "?";
          m_tag = tagStudent;
          verziaAgendy = 2009;
          break;

        // Adding to a group and removing from one share table, label and JanusCombo, and only the
        // name and texts decide the direction. Both carry verziaAgendy 2012.
        case "PridajSkupinaStudent":
          title = "Pridaj " + zakov + " do skupiny";
          vykonaj = "&Pridaj vybraných " + zakov + " do zvolenej skupiny";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Popis:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete umiestniť vybraných " + zakov + " do zvolenej skupiny?";
          // Group membership is shown with the class colour even though it changes Student rows.
          m_tag = tagTrieda;
          verziaAgendy = 2012;
          // A pupil may belong to several groups. Adding to one group leaves the pupil's other
          // groups unchanged.
          popis = "Zvolení žiaci sa priradia do vybranej skupiny. Každý " + zak + " môže byť aj vo viacerých skupinách.";
          break;

        case "OdoberSkupinaStudent":
          title = "Odober " + zakov + " do skupiny";
          vykonaj = "&Odober vybraných " + zakov + " do zvolenej skupiny";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Popis:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete odstrániť vybraných " + zakov + " zo zvolenej skupiny?";
          m_tag = tagTrieda;
          verziaAgendy = 2012;
          popis = "Zvolení " + zaci + " sa odoberú z vybranej skupiny. Keďže každý " + zak + " môže byť aj vo viacerých skupinách, v iných skupinách títo žiaci zostávajú (ak ich majú priradené).";
          break;

        // PriradTriedu and VymazTriedu both target TriedaID. Assigning takes the class from a
        // JanusCombo, and clearing needs no input.
        case "PriradTriedu":
          title = "Priraď triedu " + zakom;
          vykonaj = "&Nastav vybranú triedu pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "TriedaID";
          dataLabel = "Trieda:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť triedu vybraným " + zakom + "?";
          m_tag = tagTrieda;
          break;
        case "VymazTriedu":
          title = "Vymaž triedu " + zakom;
          vykonaj = "&Nastav vybraným " + zakom + ", že nepatria do žiadnej triedy";
          tabulka = "Student";
          stlpec = "TriedaID";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vymazať triedu vybraným " + zakom + "?";
          verziaAgendy = 2013;
          m_tag = tagTrieda;
          break;
        // SkolaID is in StudentExtra, so tabulkaNastavStlpec names that table while the rows stay
        // Student.
        case "PriradSkolu":
          title = "Priraď školu " + zakom;
          vykonaj = "&Nastav vybranú školu pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentExtra";
          stlpec = "SkolaID";
          dataLabel = "Škola:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť školu vybraným " + zakom + "?";
          m_tag = tagTrieda;
          break;
        // The same StudentExtra split as PriradSkolu, for the column p_spadova_skola.
        case "NastavRajonSkola":
          title = "Priraď spádovú školu " + zakom;
          vykonaj = "&Nastav spádovú školu pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentExtra";
          stlpec = "p_spadova_skola";
          dataLabel = "Škola:";
          usingType = HromadnyPrikazType.JanusCombo;
          // The help text says an empty school restores the automatic assignment based on the home
          // address.
          otazka = "Naozaj chcete zmeniť spádovú školu vybraným " + zakom + "?\r\n\r\nSpádové školy sa " + zakom + " automaticky počítajú podľa bydliska. Táto operácia má zmysel iba ak chcete korigovať automatické pridelenie.";
          popis = "Spádové školy sa " + zakom + " automaticky počítajú podľa bydliska. Ak chcete, aby sa používal tento automatický výpočet, zvoľte prázdnu (žiadnu) školu. Táto operácia má zmysel iba ak chcete korigovať automatické pridelenie.";
          m_tag = tagStudent;
          break;
        // This case and the next differ in title and question. According to the question, this one
        // joins several clubs with commas (secondary school) and the next with semicolons (primary
        // school).
        case "NavstevovaneKruzkyNaVysvedcenie":
          title = "Zapísať krúžky do záujmovej činnosti na vysvedčenie (SŠ)";
          vykonaj = "&Zapíš navštevované krúžky do záujmovej činnosti pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete zapísať navštevované krúžky do kolónky záujmový útvar pre týchto " + zakov + "?\n\n(V prípade väčšieho počtu krúžkov budú vzájomne oddelené čiarkou.)";
          m_tag = tagVysvedcenie;
          break;
        case "NavstevovaneKruzkyNaVysvedcenieBodkociarka":
          title = "Zapísať krúžky do záujmovej činnosti na vysvedčenie (ZŠ)";
          vykonaj = "&Zapíš navštevované krúžky do záujmovej činnosti pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete zapísať navštevované krúžky do kolónky záujmový útvar pre týchto " + zakov + "?\n\n(V prípade väčšieho počtu krúžkov budú vzájomne oddelené bodkočiarkou.)";
          m_tag = tagVysvedcenie;
          break;
        // The two half-year copy cases mirror each other and need no input, so the name gives the
        // direction of the copy.
        case "KruzkyPolrok1Na2":
          title = "Skopírovať krúžky na vysvedčení z prvého polroku do druhého";
          vykonaj = "&Skopíruj krúžky zo záujmovej činnosti z prvého polroku do druhého";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete skopírovať krúžky zo záujmového útvaru 1. polroku do 2. polroku pre týchto " + zakov + "?";
          m_tag = tagVysvedcenie;
          break;
        case "KruzkyPolrok2Na1":
          title = "Skopírovať krúžky na vysvedčení z druhého polroku do prvého";
          vykonaj = "&Skopíruj krúžky zo záujmovej činnosti z druhého polroku do prvého";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete skopírovať krúžky zo záujmového útvaru 2. polroku do 1. polroku pre týchto " + zakov + "?";
          popis = "Ak máte (pravdepodobne omylom?) zadané záujmové krúžky iba v druhom polroku, skopírujú sa do prvého polroku.";
          m_tag = tagVysvedcenie;
          break;
        // The four attendance cases share the Combo labelled "Polrok:", which chooses the
        // half-year, and none of them names a column.
        case "DochadzkaNaVysvedcenie":
          title = "Spočítať zadanú dochádzku na vysvedčenie";
          vykonaj = "&Spočítať dochádzku na vysvedčenie";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Polrok:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + " do vysvedčení súčet vymeškaných hodín?";
          popis = "Ak ste zadávali dochádzku " + zakov + " (ospravedlnené a neospravedlnené hodiny) priebežne počas školského roku, môžete si tieto údaje touto operáciou preniesť na vysvedčenie.";
          m_tag = tagVysvedcenie;
          break;
        case "DochadzkaPredmetyNaVysvedcenie":
          title = "Spočítať dochádzku (zadanú po predmetoch) na vysvedčenie";
          vykonaj = "&Spočítať dochádzku po predmetoch na vysvedčenie";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Polrok:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + " do vysvedčení súčet vymeškaných hodín (sčítaný za jednotlivé predmety)?";
          popis = "Ak ste zadávali dochádzku " + zakov + " (ospravedlnené a neospravedlnené hodiny) priebežne počas školského roku do kolóniek pri priebežnom zadávaní známok " + zakov + ", môžete si tieto údaje touto operáciou preniesť na vysvedčenie.";
          m_tag = tagVysvedcenie;
          break;
        // According to the question, this rounds the attendance hours already on the report to
        // whole numbers. Unlike the two summing cases it has no help text.
        case "DochadzkaNaVysvedcenieZaokruhlit":
          title = "Zaokrúhliť zadanú dochádzku na vysvedčenie";
          vykonaj = "&Zaokrúhliť dochádzku na vysvedčenie";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Polrok:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete vybraným " + zakom + " zaokrúhliť na celé čísla vo vysvedčeniach zadané vymeškané hodiny?";
          m_tag = tagVysvedcenie;
          break;
        // According to the help text, this turns theory-and-practice entries into
        // total-and-practice by adding practice into the total column.
        case "DochadzkaVysvedcenieFixPrax":
          title = "Opraviť mylne zadanú dochádzku z teórie na vysvedčení";
          vykonaj = "&Spočítať teóriu s praxou";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Polrok:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete spočítať vybraným " + zakom + " do vysvedčení súčet teórie a praxe do stĺpca \"spolu\"?";
          popis = "Ak ste zadávali dochádzku " + zakov + " ako teóriu a prax (v stĺpcoch spolu a prax), môžete si touto operáciou tieto údaje napraviť - stĺpce spolu a prax budú naozaj znamenať spolu a prax a nie teória a prax.";
          m_tag = tagVysvedcenie;
          break;

        case "VysvedcenieVydanie1":
        case "VysvedcenieVydanie2":
          // The suffix after the prefix is the half-year: "VysvedcenieVydanie2" gives i = 2 and
          // the column "p_datum_v2". Only the two listed names reach this point, so the parse
          // always gets "1" or "2".
          i = int.Parse(name.Substring("VysvedcenieVydanie".Length));
          title = "Nastaviť dátum vydania vysvedčenia " + i.ToString() + ". polrok";
          vykonaj = "Nastav dátum vydania vysvedčenia pre " + i.ToString() + ". polrok";
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentExtra";
          // Example: "VysvedcenieVydanie1" writes "p_datum_v1" in StudentExtra through a Date
          // input.
          stlpec = "p_datum_v" + i.ToString();
          dataLabel = "Dátum vydania:";
          usingType = HromadnyPrikazType.Date;
          otazka = "Naozaj chcete nastaviť dátum vydania vysvedčenia v " + i + ". polroku pre vybraných " + zakov + "?";
          popis = "Dátum vydania vysvedčenia nemusíte zadávať, ak je pre " + zakov + " štandardný - t.j. posledný pracovný deň pred koncom januára, resp. júna. Tento dátum však treba zadať napríklad pre maturujúcich " + zakov + ", ktorí dostávajú vysvedčenie skôr.";
          m_tag = tagVysvedcenie;
          break;

        case "VysvedcenieZnamka1":
        case "VysvedcenieZnamka2":
          // Same suffix parsing as above, giving 1 or 2. This case sets no stlpec and keeps
          // whatever value it held before.
          i = int.Parse(name.Substring("VysvedcenieZnamka".Length));
          title = "Nastaviť známku na vysvedčení v " + i.ToString() + ". polroku";
          vykonaj = "Nastav známku na vysvedčení pre " + i.ToString() + ". polrok";
          tabulka = "Student";
          // The label names only the first input, the subject.
          dataLabel = "Predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          // The subject comes from a combo, and the grade is typed into the extra text input.
          usingExtraType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete nastaviť zvolenú známku z vybraného predmetu v " + i + ". polroku pre všetkých vybraných " + zakov + "?";
          popis = "Táto hromadná operácia môže pomôcť pri zadávaní rovnakých známok, napríklad jednotiek zo správania, resp. absolvoval z niektorých predmetov.";
          m_tag = tagVysvedcenie;
          verziaAgendy = 2012;
          break;

        case "VysvedcenieDolozka":
          title = "Nastaviť doložku na vysvedčenie";
          vykonaj = "&Nastav doložku pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          // Both doložka operations target the same column. One overwrites it and the other
          // appends a new line, per their help texts.
          tabulkaNastavStlpec = "Vysvedcenie";
          // The remark column is in the Vysvedcenie table, so tabulkaNastavStlpec names it next to
          // tabulka Student.
          stlpec = "p_vysvedeniedolozka";
          dataLabel = "Doložka:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete nastaviť doložku na vysvedčení vybraným " + zakom + "?";
          m_tag = tagVysvedcenie;
          popis = "Text doložky sa automaticky prispôsobí pohlaviu žiaka-žiačky. Konkrétne napríklad:\n\"Žiak navštevoval ...\" sa zmení na \"Žiačka navštevovala ...\".";
          break;

        case "VysvedcenieDolozkaDopisat":
          title = "Doplniť doložku na vysvedčenie";
          vykonaj = "&Doplniť doložku pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          tabulkaNastavStlpec = "Vysvedcenie";
          stlpec = "p_vysvedeniedolozka";
          dataLabel = "Doložka:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete doplniť doložku na vysvedčení vybraným " + zakom + "?";
          m_tag = tagVysvedcenie;
          popis = "Ak je už doložka zadaná, neprepíše sa. To, čo zadáte sa iba dopíše do ďalšieho riadku doteraz zadanej doložky. Text doložky sa automaticky prispôsobí pohlaviu žiaka-žiačky. Konkrétne napríklad:\n\"Žiak navštevoval ...\" sa zmení na \"Žiačka navštevovala ...\".";
          break;

        // Writes typed text into p_zameranie. The question explains that pupils without their own
        // specialisation take the class's one.
        case "PriradZameranie":
          title = "Priraď zameranie " + zakom;
          vykonaj = "&Nastav zameranie pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_zameranie";
          dataLabel = "Zameranie:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete nastaviť zameranie vybraným " + zakom + "?\n\nNastavovať zameranie " + zakom + " má význam iba v prípade ak máte v jednej triede viac zameraní. V opačnom prípade je lepšie zadať zameranie triede a nie jednotlivým " + zakom + ". " + Zaci + ", ktorí nemajú zadané zameranie, preberajú toto od triedy.";
          m_tag = tagStudent;
          // Only this operation sets deprecatedYearID.
          deprecatedYearID = 2010;
          break;
        case "PriradCudziJazyk1":
        case "PriradCudziJazyk2":
        case "PriradCudziJazyk3":
          // The suffix is the language order, 1 to 3: "PriradCudziJazyk3" gives i = 3.
          i = int.Parse(name.Substring("PriradCudziJazyk".Length));
          title = "Nastav poradie cudzích jazykov " + zakom + " (" + i + ". cudzí jazyk)";
          vykonaj = "&Nastav " + i + ". cudzí jazyk pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          // No column is named. The order number i is what tells the three language cases apart.
          stlpec = "";
          dataLabel = "Cudzí jazyk:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete nastaviť " + i + ". cudzí jazyk vybraným " + zakom + "?";
          m_tag = tagStudent;
          verziaAgendy = 2009;
          break;
        case "NabozenstvoTyp":
          title = "Nastaviť " + zakovi + " typ náboženskej výchovy";
          vykonaj = "&Nastav vybraný typ náboženskej výchovy pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "p_nabozenstvo_typ";
          tabulkaNastavStlpec = "StudentExtra";
          dataLabel = "Typ náboženskej výchovy:";
          // The column is in StudentExtra, so tabulkaNastavStlpec is set next to tabulka
          // "Student".
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete nastaviť, že vybraní žiaci majú zvolený typ náboženskej výchovy?";
          m_tag = tagStudent;
          verziaAgendy = 2011;
          break;

        // PredmetNastavMa and PredmetNastavNema share table, label and JanusCombo, and only the
        // name and texts decide whether the subject is given or taken away.
        case "PredmetNastavMa":
          title = "Nastav, že " + zak + " má vybraný predmet";
          vykonaj = "&Nastav vybraný predmet pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete nastaviť, že vybraní žiaci majú vybraný predmet?";
          m_tag = tagStudent;
          verziaAgendy = 2009;
          break;

        case "PredmetNastavNema":
          title = "Nastav, že " + zak + " nemá vybraný predmet";
          vykonaj = "&Odobrať vybraný predmet vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete nastaviť, že vybraní žiaci nemajú vybraný predmet?";
          m_tag = tagStudent;
          verziaAgendy = 2009;
          break;

        // The exam year is picked from a Combo, and no column is named.
        case "PriradRokMaturity":
          title = "Priraď rok maturity " + zakom;
          vykonaj = "&Nastav rok maturity pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Rok maturity:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete zmeniť rok maturity vybraným " + zakom + "?";
          m_tag = tagMaturita;
          break;

        // The exam term is picked from a Combo. According to the help text, terms split the pupils
        // into groups that get separate exam schedules.
        case "PriradMaturitnyTermin":
          title = "Priraď maturitný termín " + zakom;
          vykonaj = "&Nastav termín maturity pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný termín - množina " + zakov + ":";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete zmeniť maturitný termín vybraným " + zakom + "?";
          popis = "Maturitné termíny môžete využiť, ak máte v škole viac oddelených celkov, s ktorými chcete pracovať nezávisle. Napríklad ak tri triedy maturujú v prvom týždni, a ďalšie tri v druhom týždni, označte prvým trom termín 1, druhým termín 2, a potom vygenerujte dva maturitné rozpisy.";
          m_tag = tagMaturita;
          break;

        // Writes free text into the Trieda column Forma.
        case "FormaTriedy":
          title = "Nastav formu triedam";
          vykonaj = "&Nastav formu pre vyššie-uvedené triedy";
          tabulka = "Trieda";
          stlpec = "Forma";
          dataLabel = "Forma triedy:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete zmeniť formu vybraným triedam?";
          m_tag = tagTrieda;
          break;

        // The type of results is picked from a Combo and written to the Trieda column
        // p_typprospech.
        case "TypProspechuTriedy":
          title = "Nastav typ prospechu triedam";
          vykonaj = "&Nastav typ prospechu pre vyššie-uvedené triedy";
          tabulka = "Trieda";
          stlpec = "p_typprospech";
          dataLabel = "Typ prospechu triedy:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete nastaviť typ prospechu vybraným triedam?";
          m_tag = tagTrieda;
          verziaAgendy = 2009;
          break;

        // NazovTriedy and NazovVysvedTriedy share the Combo labelled "Spôsob pomenovania triedy:",
        // which picks a naming method rather than a name. They write Meno and p_nazov_naVysved
        // respectively.
        case "NazovTriedy":
          title = "Nastav číselnú časť názvu triedam";
          vykonaj = "&Nastav číselnú časť názvu pre vyššie-uvedené triedy";
          tabulka = "Trieda";
          stlpec = "Meno";
          dataLabel = "Spôsob pomenovania triedy:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete nastaviť názov vybraným triedam?";
          m_tag = tagTrieda;
          verziaAgendy = 2010;
          break;

        case "NazovVysvedTriedy":
          title = "Nastav číselnú časť názvu na vysvedčení triedam";
          vykonaj = "&Nastav číselnú časť názvu na vysvedčení pre vyššie-uvedené triedy";
          tabulka = "Trieda";
          stlpec = "p_nazov_naVysved";
          dataLabel = "Spôsob pomenovania triedy:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete nastaviť názov na vysvedčení vybraným triedam?";
          m_tag = tagTrieda;
          verziaAgendy = 2010;
          break;

        // The three club cases share table, column, label and JanusCombo. Only the name tells
        // assigning, deleting or applying a voucher in the chosen club.
        case "PriradKruzky":
          title = "Nastav krúžok " + zakom;
          vykonaj = "&Nastav vybraný krúžok pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "bChodiNaKruzok";
          dataLabel = "Krúžok:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete priradiť vybraný krúžok uvedeným " + zakom + "?";
          // All three club operations use the column bChodiNaKruzok and the voucher colour tag.
          m_tag = tagPoukazy;
          break;

        case "VymazKruzky":
          title = "Vymaž krúžok zadaný " + zakom;
          vykonaj = "&Vymaž vybraný krúžok pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "bChodiNaKruzok";
          dataLabel = "Krúžok:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete vymazať vybraný krúžok uvedeným " + zakom + " (ak ho majú zadaný)?";
          m_tag = tagPoukazy;
          break;

        // According to the help text, this also marks the voucher as applied at this school,
        // besides recording the club for the whole year.
        case "UplatniPoukazVKruzku":
          title = "Uplatni vzdelávací poukaz v krúžku";
          vykonaj = "&Uplatni vzdelávací poukaz vo vybranom krúžku pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "bChodiNaKruzok";
          dataLabel = "Krúžok:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete nastaviť uplatnenie vzdelávacieho poukazu uvedeným " + zakom + " na vybraný krúžok?";
          popis = "Vybraným " + zakom + " sa nastaví aj uplatnenie vzdelávacieho poukazu v našej škole, ako aj to, že navštevujú vybraný krúžok a v ňom si uplatňujú vzdelávací poukaz počas celého roku.";
          m_tag = tagPoukazy;
          break;

        // NastavExternyAno and NastavExternyNie both target bExterny with no input, so the name
        // alone gives the value to set.
        case "NastavExternyAno":
          title = "Nastav " + zakom + ", že sú externí";
          vykonaj = "Nastav vybraným " + zakom + ", že sú externí";
          tabulka = "Student";
          stlpec = "bExterny";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + ", že sú externí (a nepatria do tried)?";
          // Per the help text, being external is membership of the school, not a form of study,
          // and external pupils have no class.
          popis = "Vybraným " + zakom + " sa nastaví, že sú externí, t.j. nie sú " + zakmi + " školy. Pozor, nie je to forma štúdia, ale príslušnosť do školy. Externí " + zaci + " nemajú triedu.";
          m_tag = tagStudent;
          break;

        case "NastavExternyNie":
          title = "Nastav " + zakom + ", že nie sú externí";
          vykonaj = "Nastav vybraným " + zakom + ", že nie sú externí";
          tabulka = "Student";
          stlpec = "bExterny";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + ", že nie sú externí, ale sú " + zakmi + " školy?";
          popis = "Vybraným " + zakom + " sa nastaví, že nie sú externí, t.j. sú " + zakmi + " školy a môžu patriť do tried. Pozor, nie je to forma štúdia, ale príslušnosť do školy.";
          m_tag = tagStudent;
          break;

        case "PriradKatalogoveCislo":
          title = "Nastav katalógové číslo " + zakom;
          vykonaj = "&Nastav katalógové čísla vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "p_cislo_katalogu";
          dataLabel = "Spôsob priradenia:";
          // A Combo picks the numbering method, not a number itself.
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " nové katalógové čísla?";
          m_tag = tagTrieda;
          break;

        // Clears p_cislo_katalogu with no input. PriradKatalogoveCislo, above, needs a numbering
        // method for the same column.
        case "VymazKatalogoveCislo":
          title = "Vymaž katalógové číslo " + zakom;
          vykonaj = "&Vymaž katalógové čísla vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "p_cislo_katalogu";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vymazať vybraným " + zakom + " katalógové čísla?";
          m_tag = tagTrieda;
          verziaAgendy = 2010;
          break;


        // Picks the art-school level from a Combo and writes it to p_zus_stupen.
        case "NastavZusStupen":
          title = "Nastav stupeň na Základnej umeleckej škole " + zakom;
          vykonaj = "&Nastav stupeň na ZUŠ vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "p_zus_stupen";
          dataLabel = "Stupeň:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " zvolený stupeň?";
          m_tag = tagStudent;
          verziaAgendy = 2010;
          break;

        // The pupil version names StudentExtra as the table of the login fields. The teacher
        // version below has no such split, since its rows are Ucitel.
        case "GenerujWWWStudentLoginHeslo":
          title = "Vygeneruj " + zakom + " prístupové meno a heslo na www stránku";
          vykonaj = "&Vygeneruj meno a heslo vyššie-uvedeným " + zakom;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentExtra";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " nové prihlasovacie mená a heslá?";
          m_tag = tagWWWIC;
          popis = "Táto funkcia vyplní vybraným " + zakom + " dve položky (nachádzajú sa v karte žiaka v záložke e-mail): prihlasovacie meno a prihlasovacie heslo. Tieto prihlasovacie údaje sa používajú na prístup k skrytým informáciám na www stránke (napr. známky alebo iné osobné údaje).";
          break;

        case "GenerujWWWUcitelLoginHeslo":
          title = "Vygeneruj učiteľom prístupové meno a heslo na www stránku";
          vykonaj = "&Vygeneruj meno a heslo vyššie-uvedeným učiteľom";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným učiteľom nové prihlasovacie mená a heslá?";
          m_tag = tagWWWIC;
          popis = "Táto funkcia vyplní vybraným učiteľom dve položky (nachádzajú sa v karte učiteľa v záložke Kontakt): prihlasovacie meno a prihlasovacie heslo. Tieto prihlasovacie údaje sa používajú na prístup k skrytým informáciám na www stránke (napr. známky alebo iné osobné údaje).";
          break;

        // Pupil identification numbers go through StudentGlobal, while the teacher and book
        // versions below name no other table.
        case "GenerujStudentIC":
          title = "Vygeneruj " + zakom + " identifikačné čísla";
          vykonaj = "&Vygeneruj identifikačné číslo vyššie-uvedeným " + zakom;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentGlobal";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " nové identifikačné čísla?";
          m_tag = tagWWWIC;
          popis = "Táto funkcia vyplní vybraným " + zakom + " identifikačné číslo. Toto číslo by malo byť unikátne v rámci celého Slovenska (aj medzi žiakmi, aj medzi učiteľmi).";
          break;

        case "GenerujUcitelIC":
          title = "Vygeneruj učiteľom identifikačné čísla";
          vykonaj = "&Vygeneruj identifikačné číslo vyššie-uvedeným učiteľom";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným učiteľom nové identifikačné čísla?";
          m_tag = tagWWWIC;
          popis = "Táto funkcia vyplní vybraným učiteľom identifikačné číslo. Toto číslo by malo byť unikátne v rámci celého Slovenska (aj medzi žiakmi, aj medzi učiteľmi).";
          break;

        case "GenerujKnihaIC":
          title = "Vygeneruj knihám identifikačné čísla";
          vykonaj = "&Vygeneruj identifikačné číslo vyššie-uvedeným knihám";
          tabulka = "Kniznica";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným knihám nové identifikačné čísla?";
          m_tag = tagWWWIC;
          popis = "Táto funkcia vyplní vybraným knihám identifikačné číslo. Toto číslo je s veľmi vysokou pravdepodobnosťou unikátne v rámci celého Slovenska.";
          break;

        case "CenaVynasobKniznica":
          title = "Uprav cenu knižiek koeficientom";
          vykonaj = "&Vynásob všetky ceny vyššie-uvedených knižiek zvoleným číslom";
          tabulka = "Kniznica";
          stlpec = "";
          // The factor is typed as text. The help text writes it with a decimal comma, e.g.
          // 0,033194.
          dataLabel = "Koeficient (súčiniteľ):";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete vynásobiť ceny vybraných kníh zvoleným koeficientom?";
          m_tag = tagWWWIC;
          // The two example factors are reciprocals: 30.126 × 0.033194 ≈ 1.000, so applying one
          // and then the other restores the prices.
          popis = "Táto funkcia všetkým zvoleným knihám upraví cenu na násobok zvoleného čísla. Napríklad ak ste omylom importovali ceny kníh v korunách a mali byť v eurách, zvoľte 0,033194. Pri opačnom omyle zvoľte 30,126.";
          break;


        case "ImportISIC":
          title = "Importuj ISIC čísla " + zakom;
          vykonaj = "&Importuj voľné ISIC čísla vyššie-uvedeným " + zakom;
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentExtra";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " nové ISIC čísla?";
          m_tag = tagWWWIC;
          // Per the help text, numbers already in use are skipped, so each pupil gets a distinct
          // number from the prepared list.
          popis = "Táto funkcia vyplní vybraným " + zakom + " číslo ISIC karty. Použité čísla sa preskočia - každý " + zak + " bude mať unikátne číslo zo zoznamu pripravených čísiel.";
          break;

        // The teacher counterpart of ImportISIC, with no extra table. Its help text also uses the
        // pupil word form.
        case "ImportITIC":
          title = "Importuj ITIC čísla učiteľom";
          vykonaj = "&Importuj voľné ITIC čísla vyššie-uvedeným učiteľom";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným učiteľom nové ITIC čísla?";
          m_tag = tagWWWIC;
          popis = "Táto funkcia vyplní vybraným učiteľom číslo ITIC karty. Použité čísla sa preskočia - každý učiteľ (či " + zak + ") bude mať unikátne číslo zo zoznamu pripravených čísiel.";
          break;


        case "NastavUcitelomUzatvaraciuTabulku":
          title = "Nastav učiteľom tabuľku rozsahov pre automatické uzatváranie známok";
          vykonaj = "&Nastav učiteľom tabuľku rozsahov pre automatické uzatváranie známok";
          tabulka = "Ucitel";
          stlpec = "p_tabulka_uzatvaranie";
          dataLabel = "";
          // No input control is shown here, although the help text asks for the grade table to be
          // filled in afterwards.
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete priradiť vybraným učiteľom tú istú (zvolenú) tabuľku rozsahov (známok/percent) pre automatické uzatváranie?";
          m_tag = tagWWWIC;
          popis = "Keďže každý učiteľ v evbeRaAgende má možnosť zvoliť si vlastnú tabuľku rozsahov hodnotení - ako sa z priemerného hodnotenia vytvorí klasifikácia,  môže vzniknúť potreba tieto tabuľky zjednotiť. Na to slúži táto funkcia - vyberte učiteľov a následne vyplňte tabuľku hodnotení.";
          verziaAgendy = 2009;
          break;

        case "VymazPravoUcitelom":
          title = "Vymazať učiteľom vybrané prístupové právo";
          vykonaj = "&Vymazať učiteľom zvolené prístupové právo";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "Používateľské právo";
          // Only the right is chosen for removal. Setting a right below also needs a second Combo.
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete vymazať vybraným učiteľom zvolené používateľské právo?";
          m_tag = tagWWWIC;
          verziaAgendy = 2010;
          break;

        // Removes all rights at once, so unlike VymazPravoUcitelom it needs no input. It carries
        // verziaAgendy 2014.
        case "VymazVsetkyPravaUcitelom":
          title = "Vymazať učiteľom všetky priradené prístupové práva";
          vykonaj = "&Vymazať učiteľom všetky priradené prístupové práva";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vymazať vybraným učiteľom všetky priradené prístupové používateľské práva?";
          m_tag = tagWWWIC;
          verziaAgendy = 2014;
          break;

        // Needs two Combos, one of them for the right. The next case uses the same two inputs for
        // class teachers.
        case "NastavPravoUcitelom":
          title = "Nastaviť učiteľom vybrané prístupové právo";
          vykonaj = "&Nastaviť učiteľom zvolené prístupové právo";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "Používateľské právo";
          usingType = HromadnyPrikazType.Combo;
          usingExtraType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete vybraným učiteľom nastaviť zvolené používateľské právo?";
          m_tag = tagWWWIC;
          verziaAgendy = 2010;
          break;


        // The same inputs as NastavPravoUcitelom. According to the question, the right applies to
        // the class each teacher leads.
        case "NastavPravoTriednymUcitelom":
          title = "Nastaviť triednym učiteľom vybrané prístupové právo";
          vykonaj = "&Nastaviť triednym učiteľom zvolené prístupové právo";
          tabulka = "Ucitel";
          stlpec = "";
          dataLabel = "Používateľské právo";
          usingType = HromadnyPrikazType.Combo;
          usingExtraType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete vybraným učiteľom nastaviť zvolené používateľské právo pre triedu, ktorej sú triednym učiteľom?";
          m_tag = tagWWWIC;
          verziaAgendy = 2010;
          break;

        case "NastavCisloTlaciva":
          title = "Nastaviť vybraným " + zakom + " číslo tlačiva";
          vykonaj = "&Nastaviť vybraným " + zakom + " zvolené číslo tlačiva";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Číslo tlačiva";
          usingType = HromadnyPrikazType.Combo;
          usingExtraType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť zvolené identifikačné číslo pre zvolený typ tlačiva?";
          // Per the help text, each next pupil gets the following number, and the number must
          // match the format of the example.
          popis = "Funguje aj automatická zmena čísla (každému ďalšiemu sa zvolí nasledujúce číslo). Číslo musí byť v správnom formáte, napr. XY*123456.";
          m_tag = tagWWWIC;
          verziaAgendy = 2010;
          break;

        // Works on Trieda rows. The next case fills class subject lists from the pupils' own
        // plans, so it works on Student rows while still using the class colour tag.
        case "NastavTriedePredmetyPodlaPlanu":
          title = "Nastaviť triede zoznam predmetov podľa učebného plánu";
          vykonaj = "&Nastaviť triede zoznam predmetov podľa učebného plánu";
          tabulka = "Trieda";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vybraným trieda nastaviť zoznam predmetov podľa príslušných učebných plánov?";
          m_tag = tagTrieda;
          verziaAgendy = 2010;
          break;

        case "NastavTriedePredmetyPodlaPlanuZiakov":
          title = "Nastaviť " + zakom + " v triede zoznam predmetov podľa ich učebného plánu";
          vykonaj = "&Nastaviť zoznam predmetov podľa učebného plánu";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť v ich triedach zoznam predmetov podľa " + zakom + " pridelených učebných plánov?";
          m_tag = tagTrieda;
          verziaAgendy = 2014;
          break;

        // This case and the next mirror each other: a JanusCombo picks the subject and a Combo the
        // level. According to the help texts, each moves an already chosen subject between
        // compulsory and voluntary.
        case "PridajPredmetZiakovi":
          title = "Nastav (pridaj) " + zakom + " maturitný predmet a úroveň";
          vykonaj = "&Nastav maturitný predmet vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          usingExtraType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " zvolený maturitný predmet?";
          m_tag = tagMaturita;
          popis = "\nAk " + zak + " maturuje v tomto školskom roku, pridá sa mu vybraný predmet medzi predmety, z ktorých maturuje.\n"
                  + "Ak " + zak + " už daný predmet má zvolený, nastaví sa iba vybraná úroveň maturity.\n"
                  + "Ak už " + zak + " daný predmet má zvolený ako dobrovoľný, tak sa mu presunie medzi povinné.";
          break;

        case "PridajDobrovolnyPredmetZiakovi":
          title = "Nastav (pridaj) " + zakom + " dobrovoľný maturitný predmet a úroveň";
          vykonaj = "&Nastav dobrovoľný maturitný predmet vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          usingExtraType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " zvolený maturitný predmet ako dobrovoľný?";
          m_tag = tagMaturita;
          popis = "\nAk " + zak + " maturuje v tomto školskom roku, pridá sa mu vybraný predmet medzi dobrovoľné predmety, z ktorých maturuje.\n"
                  + "Ak " + zak + " už daný predmet má zvolený, nastaví sa iba vybraná úroveň maturity.\n"
                  + "Ak už " + zak + " daný predmet má zvolený ako povinný, tak sa mu presunie medzi dobrovoľné.";
          break;

        // Assigns a commission from a JanusCombo. According to the title, it concerns pupils
        // taking a subject examined by a commission.
        case "PriradKomisiu":
          title = "Nastav " + zakovi + " maturitnú komisiu, ak " + zak + " maturuje z predmetu skúšaného komisiou";
          vykonaj = "&Nastav maturitnú komisiu vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitná komisia:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " zvolenú maturitnú komisiu?";
          m_tag = tagMaturita;
          break;

        // Sets one chosen written-exam group. The next case instead spreads pupils over all groups
        // of a chosen subject at random.
        case "PriradMaturitnuSkupinu":
          title = "Nastav " + zakovi + " maturitnú skupinu písomnej formy pre príslušný predmet";
          vykonaj = "&Nastav maturitnú skupinu vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitná skupina:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " zvolenú maturitnú skupinu?";
          m_tag = tagMaturita;
          break;

        // Here the JanusCombo picks the subject, not a group. According to the help text, the
        // pupils are spread evenly and room capacities are respected.
        case "PriradMaturitneSkupiny":
          title = "Nastav " + zakovi + " náhodnú maturitnú skupinu písomnej formy pre zvolený predmet";
          vykonaj = "&Nastav maturitné skupiny vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " náhodnú maturitnú skupinu pre zvolený predmet?";
          m_tag = tagMaturita;
          verziaAgendy = 2013;
          popis = "Zo všetkých maturitných skupín písomnej formy sa vyberú tie, ktoré sú priradené zvolenému predmetu. Všetci označení maturanti (ktorí maturujú zo zvoleného predmetu) budú zadelení rovnomerne do týchto skupín. Samozrejme rešpektuje sa aj kapacita jednotlivých učební (priradených maturitným skupinám).";
          break;

        // Works on Komisia rows rather than on pupils, and the room comes from a JanusCombo.
        case "KomisiaDoUcebne":
          title = "Nastav učebňu maturitnej komisii";
          vykonaj = "&Nastav učebňu všetkým vybraným maturitným komisiám";
          tabulka = "Komisia";
          stlpec = "";
          dataLabel = "Učebňa:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete zmeniť učebňu všetkým vybraným komisiám (všetkým " + zakom + ", ktorí maturujú v daných komisiách)?";
          m_tag = tagMaturita;
          break;

        // Works on Predmet rows, and the level is picked from a Combo.
        case "PredmetNaUroven":
          title = "Nastav úroveň maturity predmetu";
          vykonaj = "&Nastav maturitnú úroveň pre vyššie-uvedené predmety";
          tabulka = "Predmet";
          stlpec = "";
          dataLabel = "Úroveň:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete zmeniť úroveň maturity všetkým vybraným predmetom (všetkým " + zakom + ", ktorí maturujú z daného predmetu)?";
          m_tag = tagMaturita;
          break;
        // Generates the numbers with no input and no named column.
        case "GenerujCislaProtokolov":
          title = "Generuj čísla maturitných protokolov";
          vykonaj = "&Nastav čísla maturitných protokolov pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vygenerovať vybraným " + zakom + " čísla protokolov?";
          m_tag = tagMaturita;
          break;
        // The three end-of-exam cases differ as follows: this one derives the date from the
        // schedule, the next takes a Date input, and the third copies the exam end into
        // p_koniec_studia in StudentGlobal.
        case "DatumKoncaMaturityRozpis":
          title = "Nastav dátum konca skúšky z rozpisu";
          vykonaj = "&Nastav dátum konca maturitnej skúšky podľa rozpisu";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + " dátum konca maturitnej skúšky?\n\nUpozornenie: Tento údaj je iba kvôli tlači, vypočíta sa z hotového maturitného rozpisu pre každého " + zaka + ".";
          m_tag = tagMaturita;
          break;
        case "DatumKoncaMaturityPriamo":
          title = "Nastav dátum konca skúšky na konkrétny dátum";
          vykonaj = "&Nastav dátum konca maturitnej skúšky na vybraný dátum";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          // A Date input is used even though dataLabel is empty.
          usingType = HromadnyPrikazType.Date;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + " vybraný dátum konca maturitnej skúšky?\n\nUpozornenie: Tento údaj je iba kvôli tlači, nepoužíva sa pri generovaní maturitného rozpisu.";
          m_tag = tagMaturita;
          break;
        case "DatumKoncaMaturityNaKoniecStudia":
          title = "Nastav dátum konca štúdia podľa konca maturitnej skúšky";
          vykonaj = "&Nastav dátum konca štúdia podľa konca maturitnej skúšky";
          tabulka = "Student";
          tabulkaNastavStlpec = "StudentGlobal";
          stlpec = "p_koniec_studia";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + " dátum konca štúdia podľa maturitnej skúšky?";
          m_tag = tagMaturita;
          break;

        case "UsporiadajMaturitnePredmety":
          title = "Usporiadaj poradie maturitných predmetov pre gymnáziá (2006)";
          vykonaj = "&Usporiadaj poradie maturitných predmetov";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          // popis is assigned before otazka because the question embeds the ordering text.
          // Reversing these lines would leave the rule list out of the question.
          popis = "1.pozícia - materinský jazyk\n2.pozícia - cudzí jazyk\n3.pozícia - prírodovedný predmet (ak z neho maturant maturuje)\nĎalšie predmety podľa abecedy";
          otazka = "Naozaj chcete preusporiadať vybraným " + zakom + " poradie maturitných predmetov (podľa pokynov pre gymnáziá - do roku 2006)?\n\n" + popis;
          m_tag = tagMaturita;
          break;

        case "UsporiadajMaturitnePredmetyGym":
          title = "Usporiadaj poradie maturitných predmetov pre gymnáziá (2007)";
          vykonaj = "&Usporiadaj poradie maturitných predmetov";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          // Same order as above: the rule text is set first so the question can include it.
          popis = "1.pozícia - materinský jazyk\n2.pozícia - cudzí jazyk\nĎalšie predmety podľa abecedy";
          otazka = "Naozaj chcete preusporiadať vybraným " + zakom + " poradie maturitných predmetov (podľa pokynov pre gymnáziá - verzia 2007)?\n\n" + popis;
          m_tag = tagMaturita;
          break;

        // The ordering cases differ only in their rule text, which is copied into the question.
        // The Hungarian-language variants put Hungarian first and Slovak second.
        case "UsporiadajMaturitnePredmetyGymMad":
          title = "Usporiadaj poradie maturitných predmetov pre gymnáziá (2007) s v.j.maďarským";
          vykonaj = "&Usporiadaj poradie maturitných predmetov";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          popis = "1.pozícia - maďarský jazyk\n2.pozícia - slovenský jazyk\n3.pozícia - cudzí jazyk\nĎalšie predmety podľa abecedy";
          otazka = "Naozaj chcete preusporiadať vybraným " + zakom + " poradie maturitných predmetov (podľa pokynov pre gymnáziá s vjm - verzia 2007)?\n\n" + popis;
          m_tag = tagMaturita;
          break;

        // The vocational variant adds positions for TČOZ and PČOZ after the foreign language.
        case "UsporiadajMaturitnePredmetySOU":
          title = "Usporiadaj poradie maturitných predmetov pre SOŠ, OA, konzervatórium";
          vykonaj = "&Usporiadaj poradie maturitných predmetov";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          popis = "1.pozícia - materinský jazyk\n2.pozícia - cudzí jazyk\n3.pozícia - TČOZ\n4.pozícia - PČOZ";
          otazka = "Naozaj chcete preusporiadať vybraným " + zakom + " poradie maturitných predmetov (podľa pokynov pre SOŠ)?\n\n" + popis;
          m_tag = tagMaturita;
          break;

        case "UsporiadajMaturitnePredmetySOUmad":
          title = "Usporiadaj poradie maturitných predmetov pre SOŠ, OA, konzervatórium s v.j.maďarským";
          vykonaj = "&Usporiadaj poradie maturitných predmetov";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          popis = "1.pozícia - maďarský jazyk\n2.pozícia - slovenský jazyk\n3.pozícia - cudzí jazyk\n4.pozícia - TČOZ\n5.pozícia - PČOZ";
          otazka = "Naozaj chcete preusporiadať vybraným " + zakom + " poradie maturitných predmetov (podľa pokynov pre SOŠ s vjm)?\n\n" + popis;
          m_tag = tagMaturita;
          break;

        // A JanusCombo picks the subject and a Combo the year.
        case "PriradRokMaturityPredmetu":
          title = "Nastav vybranému predmetu rok maturity (ak " + zak + " maturuje viac rokov)";
          vykonaj = "&Nastav rok maturitnému predmetu pre vyššie-uvedených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          usingExtraType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete priradiť vybraným " + zakom + " pre zvolený maturitný predmet vybraný rok maturity?";
          m_tag = tagMaturita;
          popis = "Ak " + zak + " maturuje z vybraného predmetu, nastaví sa mu rok maturity z tohto predmetu na vybraný rok. Funkcia je vhodná pre školy, v ktorých ten istý " + zak + " maturuje viac rokov - napr. bilinguálne gymnáziá.";
          break;

        // According to the help text, this clears only the schedule data of the subject. The next
        // case removes the subject assignment itself.
        case "VymazPredmetZRozpisu":
          title = "Vymaž maturitný predmet z rozpisu";
          vykonaj = "&Vymaž vybraný maturitný predmet vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete vymazať vybraným " + zakom + " zvolený maturitný predmet z rozpisu?";
          m_tag = tagMaturita;
          popis = "Ak " + zak + " maturuje z vybraného predmetu, a má predvolený dátum, čas, učebňu alebo komisiu v maturitnom rozpise, tieto údaje (dátum, čas, učebňa a priradenie komisie) sa vymažú.";
          break;

        case "VymazMaturitnyPredmetStudentovi":
          title = "Vymaž maturitný predmet priradený " + zakovi;
          vykonaj = "&Vymaž vybraný maturitný predmet vyššie-uvedeným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Maturitný predmet:";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete vymazať vybraným " + zakom + " zvolený maturitný predmet?";
          m_tag = tagMaturita;
          popis = "Ak má " + zak + " nastavené, že maturuje z vybraného predmetu, tak sa mu toto priradenie zruší (nebude zaznamenané, že z neho bude maturovať, resp. maturoval).";
          break;

        case "NastavUcebnyPlanStudent":
          title = "Nastav učebný plán pre " + zakov;
          vykonaj = "Nastav učebný plán pre vybraných " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Učebný plán:";
          usingType = HromadnyPrikazType.Combo;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť zvolený učebný plán?";
          // The colour group of this operation depends on the school type: the final exam group
          // for secondary schools, the student group otherwise.
          if (frm.m_Form.m_DataManag.SchoolTypeJeStredna())
          {
            m_tag = tagMaturita;
          }
          else
          {
            m_tag = tagStudent;
          }
          // Set after the school-type branch, so both colour groups share verziaAgendy 2009.
          verziaAgendy = 2009;
          break;

        case "SkopirujPlanVzdelavaciStudent":
          title = "Skopíruj zoznam predmetov a hodinových dotácií";
          vykonaj = "Nastav zoznam predmetov a hod. dotácií podľa zvoleného " + zaka;
          tabulka = "Student";
          stlpec = "";
          // The JanusCombo selects the source pupil whose subject list is copied to all the
          // selected pupils.
          dataLabel = "Skopírovať zo " + zaka + ":";
          usingType = HromadnyPrikazType.JanusCombo;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť taký istý zoznam predmetov a hodinových dotácií, ako má vybraný " + zak + "?";
          m_tag = tagMaturita;
          popis = "Všetkým zvoleným " + zakom + " (v hornej časti), sa nastaví taký istý zoznam predmetov a hodinových dotácií, ako má zvolený " + zak + " (v dolnej časti). Tieto údaje sa použijú napríklad pri tlači dodatkov k maturitným vysvedčeniam.";
          verziaAgendy = 2009;
          break;

        // The comment is typed once as text and is the same for every selected pupil.
        case "NastavPlanVzdelavaciStudentKomentar":
          title = "Nastav komentár na konci zoznamu predmetov";
          vykonaj = "Nastav komentár na konci zoznamu predmetov pre zvolených " + zakov;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Komentár:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť taký istý zvolený komentár?";
          m_tag = tagMaturita;
          popis = "Všetkým zvoleným " + zakom + ", sa nastaví zvolený komentár na konci zoznamu predmetov - napríklad o posilnení niektorých predmetov počas štúdia, resp. nad rámec štátneho vzdelávacieho programu. Tieto údaje sa použijú napríklad pri tlači dodatkov k maturitným vysvedčeniam.";
          verziaAgendy = 2009;
          break;

        case "VymazPlanVzdelavaciStudent":
          title = "Vymaž zadaný zoznam predmetov a hodinových dotácií, aj komentár";
          vykonaj = "Vymaž zoznam predmetov a hod. dotácií zvoleným " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "";
          usingType = HromadnyPrikazType.None;
          otazka = "Naozaj chcete vymazať vybraným " + zakom + " zadaný zoznam predmetov a hodinových dotácií (vrátane komentáru)?";
          m_tag = tagMaturita;
          // After this clearing, the subject list is generated again from the class plan, per the
          // help text.
          popis = "Všetkým zvoleným " + zakom + " sa vymaže zoznam predmetov a hodinových dotácií, ako aj komentár o posilnení predmetov. Tým pádom budú mať " + zaci + " opätovne zoznam predmetov automaticky vygenerovaný zo školského vzdelávacieho plánu prideleného triede.";
          verziaAgendy = 2009;
          break;

        // The education level is typed as text and is the same for every selected pupil.
        case "NastavStupenVzdelania":
          title = "Nastav stupeň vzdelania " + zakom;
          vykonaj = "Nastav vybraným " + zakom + " nastavený stupeň vzdelania";
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Stupeň vzdelania:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete nastaviť vybraným " + zakom + " stupeň vzdelania?";
          m_tag = tagMaturita;
          verziaAgendy = 2009;
          break;

        // The PČOZ date and form cases take a Date input here and a text input next. According to
        // the help texts, only pupils taking a PČOZ-type subject are changed.
        case "NastavDatumPCOZ":
          title = "Nastav dátum maturity predmetu PČOZ";
          vykonaj = "&Nastav dátum skúšky PČOZ vyššie-uvedeným maturujúcim " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Dátum PČOZ:";
          usingType = HromadnyPrikazType.Date;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť vybraný dátum skúšky PČOZ?";
          m_tag = tagMaturita;
          popis = "Ak " + zak + " maturuje z predmetu, ktorý má zvolený typ predmetu PČOZ, nastaví sa mu vybraný dátum, ktorý sa bude následne tlačiť na príslušné tlačivá. Táto funkcia má zmysel, ak ste na PČOZ nepoužívali generátor maturitného rozpisu.";
          break;

        case "NastavFormuPCOZ":
          title = "Nastav formu predmetu PČOZ";
          vykonaj = "&Nastav formu PČOZ vyššie-uvedeným maturujúcim " + zakom;
          tabulka = "Student";
          stlpec = "";
          dataLabel = "Forma:";
          usingType = HromadnyPrikazType.Text;
          otazka = "Naozaj chcete vybraným " + zakom + " nastaviť vybranú formu PČOZ?";
          m_tag = tagMaturita;
          popis = "Ak " + zak + " maturuje z predmetu, ktorý má zvolený typ predmetu PČOZ, nastaví sa mu vybraná forma, ktorá sa bude následne tlačiť na príslušné tlačivá.";
          break;

        // An unknown name shows an error and then throws, so no HromadnyPrikaz is ever built for a
        // name outside the cases above.
        default:
          evberaMessageBox.Show("Chybný typ hromadnej operácie.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
          // The message box is shown first, then the exception carries the unknown name, e.g.
          // "Chybny typ hromadnej operacie: Foo".
          throw (new Exception("Chybny typ hromadnej operacie: " + name));
      }

      // Maps the colour category to its brush and background colour. There is no default case: a
      // tag not listed here leaves m_brush and m_backColor unassigned by this method.
      switch (m_tag)
      {
        // Each of the seven tags has its own brush and colour pair. Adding a tag needs a case here
        // as well as its brush and colour.
        case tagPoukazy:
          m_brush = brushPoukazy;
          m_backColor = colorPoukazy;
          break;
        case tagTrieda:
          m_brush = brushTrieda;
          m_backColor = colorTrieda;
          break;
        case tagStudent:
          m_brush = brushStudent;
          m_backColor = colorStudent;
          break;
        case tagVysvedcenie:
          m_brush = brushVysvedcenie;
          m_backColor = colorVysvedcenie;
          break;
        case tagMaturita:
          m_brush = brushMaturita;
          m_backColor = colorMaturita;
          break;
        case tagUniversal:
          m_brush = brushUniversal;
          m_backColor = colorUniversal;
          break;
        case tagWWWIC:
          m_brush = brushWWWIC;
          m_backColor = colorWWWIC;
          break;
      }
    }
  }
  #pragma warning restore 0222, 1720, 0219
}
