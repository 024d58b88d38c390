/*
 * Turns stored school data into print-ready text and back. Grade codes (digits and letters such as
 * a, n, o, p*) become words chosen by gender, by the language suffix of the print property, by the
 * print style and by the evaluation type, and reverse parsers turn printed words back into codes.
 * GetProspechString derives the overall result from averages and worst grades; helper pairs
 * convert between its short codes and full phrases. The static pref_ fields hold school settings
 * shared by the whole process: ReinitPreferencie fills them from DB settings through
 * m_Form.m_DataManag, InitPreferencie reloads them at most every 10 minutes or when m_CurrentYear
 * changes, and SavePreferencie writes them back and finishes with one SaveDBSettings call.
 * GetZnamkaStyle calls InitPreferencie first, while the other static helpers read the fields as
 * last loaded. The remaining helpers format dates, month names and names from MainDataSet rows,
 * and round or convert numbers.
 */
using System;
using System.Data;
using System.Drawing;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Trieda pre formatovanie rôznych dát na string-y vhodné pre tlač.
    /// Zároveň poskytuje statické prevodné metódy pre preklady písmenok na slová,
    /// premieňanie preferencií na bool, splitovanie reťazcov na polia, parsovanie reťazcov na DateTime.
    /// </summary>
	public class DataFormat
	{        
        /// <summary>
        /// Reference na MainForm
        /// </summary>
        MainForm m_Form;        

        // typ udalosti známok (ZnamkyUdalost.p_typ_udalosti), rovnaké čísla ako Const.TYP_UDALOSTI_*
        public const int TYP_UDALOSTI_ZNAMKOVANIA = Const.TYP_UDALOSTI_ZNAMKA;
        public const int TYP_UDALOSTI_BODOVANIA = Const.TYP_UDALOSTI_BODY;
        public const int TYP_UDALOSTI_PERCENTA = Const.TYP_UDALOSTI_PERCENTA;

        /// <summary>
        /// ZnamkyUdalost.p_najskor_priemer: najprv priemer známok udalosti, potom váha (0 a -1 nie).
        /// </summary>
        public const int PRIEMER_NAJPRV = 1;

        /// <summary>
        /// Typ záznamu poznámky v tabuľke Dochadzka (stĺpec Typ): za deň a za týždeň, ako DochadzkaType.
        /// </summary>
        public enum DochadzkaTypy
        {
            TYP_ZaEUzadok = DochadzkaType.Den,
            TYP_PoznamkaZaTyzden = DochadzkaType.Tyzden
        }

        /// <summary>
        /// Farebné štýly okna (MainForm.InitControlsStyle).
        /// </summary>
        public enum etPromenne
        {
            BIELA = 0
        }

        /// <summary>
        /// Konštruktor, inicializuje MainForm atribút.
        /// </summary>
        /// <param name="aForm">Reference na MainForm</param>
        public DataFormat(MainForm aForm)
		{
			// The form is kept for the instance methods that reach m_DataManag, the print and
			// non-print data sets and m_CurrentYear; the static methods take the form as a
			// parameter instead.
			m_Form = aForm;
		}

        /// <summary>
        /// Vráti známku v požadovanom štýle, ale v tom štýle, ktorý je daný aj preferenciou pre tlač
        /// </summary>
        /// <param name="znamka"></param>
        /// <param name="style"></param>
        /// <param name="pohlavie"></param>
        /// <returns></returns>
        public string GetZnamkaStyle(object znamka, string style, object pohlavie)
        {
            // Passes an empty property, so none of the language suffix tests in the main overload
            // match and the output stays Slovak. typProspechu 0 appears in none of the type lists
            // that the main overload checks.
            return GetZnamkaStyle(znamka, style, pohlavie, "", 0);
        }

        /// <summary>
        /// Výpočet tlačovej značky (property) na prekonvertovanie týchto znakov v údajoch na reťazce,
        /// čitateľné na tlač.
        /// </summary>
        /// <param name="znamka">DB hodnota</param>
        /// <param name="style">Štýl, v ktorom má byť formátovaná na tlač</param>
        /// <param name="pohlavie">Pohlavie žiaka (keď sa znamka neklasifikuje, napr. za 1. polrok pre žiaka 4. ročníka SŠ, pri slovnom hodnotení, atď.)</param>
        /// <param name="property">Kód, nepovinný reťazec</param>
        /// <returns></returns>
        public string GetZnamkaStyle(object znamka, string style, object pohlavie, string property)
        {
            // Keeps the caller's property, so its suffix (ANG, MAD, UKR, NEM, RSN and the others
            // tested in the main overload) selects the language; typProspechu is 0.
            return GetZnamkaStyle(znamka, style, pohlavie, property, 0);
        }

        /// <summary>
        /// Písmenko známky slovom bez ohľadu na typ prospechu.
        /// </summary>
        public static string PismenkoNaSlovo(string zn, int pohlavie)
        {
            // With typProspechu 0 the oslobodený-to-neabsolvoval swap never applies, so "o" always
            // prints as oslobodený or oslobodená through this overload.
            return PismenkoNaSlovo(zn, pohlavie, 0);
        }

        /// <summary>
        /// Maps a grade letter to its Slovak word: masculine when pohlavie is 1, feminine for any
        /// other value, including 0 and 2. Matching uses the trimmed, lowercased input, but an
        /// unmatched value is returned exactly as passed. Callers rely on this to detect that no
        /// word exists; for example "1" comes back as "1".
        /// </summary>
        public static string PismenkoNaSlovo(string zn, int pohlavie, int typProspechu)
        {
            string znamka = zn.Trim().ToLower();
            // Reads the static pref_oslobodeny_neabsolvoval as last loaded by ReinitPreferencie
            // (default true); this method does not refresh it. Example: zn " O " with typProspechu
            // 13 and pohlavie 2 becomes "o", then "n", and returns "neabsolvovala".
            if (znamka == "o" && pref_oslobodeny_neabsolvoval)
            {
                if (typProspechu == 13 || typProspechu == 14 || typProspechu == 11 ||
                    typProspechu == 12 || typProspechu == 16 || typProspechu == 17)
                {
                    znamka = "n"; // preferencia je, že keď žiak má oslobodený predmet, na vysvedčení to bude neabsolvovala a slovne, prázdne číselne
                }
            }
            switch (znamka)
            {
                case "a": // absolvoval
                    if (pohlavie == 1) return "absolvoval"; else return "absolvovala";
                case "n": // neabsolvoval
                    if (pohlavie == 1) return "neabsolvoval"; else return "neabsolvovala";
                case "o": // oslobodeny
                    if (pohlavie == 1) return "oslobodený"; else return "oslobodená";
                case "p": // pracoval
                    if (pohlavie == 1) return "pracoval"; else return "pracovala";
                case "p*": // pracoval uspesne
                    if (pohlavie == 1) return "pracoval úspešne"; else return "pracovala úspešne";
                case "+": // neklasifikovany
                case "-":
                    if (pohlavie == 1) return "neklasifikovaný"; else return "neklasifikovaná";
                case "u": // absolvoval uspesne
                    if (pohlavie == 1) return "absolvoval úspešne"; else return "absolvovala úspešne";
                case "s": // absolvoval s pomocou
                    if (pohlavie == 1) return "absolvoval s pomocou"; else return "absolvovala s pomocou";
                case "v": // navstevoval
                    if (pohlavie == 1) return "navštevoval"; else return "navštevovala";
                case "h": // hodnoteny slovne
                    if (pohlavie == 1) return "hodnotený slovne"; else return "hodnotená slovne";
                case "e": // nehodnotený
                    if (pohlavie == 1) return "nehodnotený"; else return "nehodnotená";
            }
            return zn;
        }

        /// <summary>
        /// Hungarian counterpart of PismenkoNaSlovo with the same trim, lowercasing and oslobodený
        /// swap. pohlavie is not consulted because each Hungarian word has one form. The letters v,
        /// h and e have no entry and come back unchanged; in the numeric MAD path of GetZnamkaStyle
        /// that turns into an empty string.
        /// </summary>
        public static string PismenkoNaSlovoMadarsky(string zn, int pohlavie, int typProspechu)
        {
            string znamka = zn.Trim().ToLower();
            // Same type list and preference as in PismenkoNaSlovo, so for those types "o" prints
            // as "nem abszolválta" when the preference is on.
            if (znamka == "o" && pref_oslobodeny_neabsolvoval)
            {
                if (typProspechu == 13 || typProspechu == 14 || typProspechu == 11 ||
                    typProspechu == 12 || typProspechu == 16 || typProspechu == 17)
                {
                    znamka = "n"; // preferencia je, že keď žiak má oslobodený predmet, na vysvedčení to bude neabsolvovala a slovne, prázdne číselne
                }
            }
            switch (znamka)
            {
                case "a": // absolvoval
                    return "abszolválta";
                case "n": // neabsolvoval
                    return "nem abszolválta";
                case "o": // oslobodeny
                    return "felmentve";
                case "p": // pracoval
                    return "dolgozott";
                case "p*": // pracoval uspesne
                    return "eredményesen dolgozott";
                case "+": // neklasifikovany
                case "-":
                    return "nem osztályozott";
                case "u": // absolvoval uspesne
                    return "sikeresen abszolválta";
                case "s": // absolvoval s pomocou
                    return "segítséggel abszolválta";
            }
            return zn;
        }

        /// <summary>
        /// Spanish words exist only for a and o. Every other code, including n and the digits, is
        /// returned as passed, so the caller can fall back to something else.
        /// </summary>
        public static string PismenkoNaSlovoSpanielsky(string zn, int pohlavie)
        {            
            switch (zn.Trim().ToLower())
            {
                case "a": // absolvoval
                    if (pohlavie == 1) return "aprobado"; else return "aprobada";                
                case "o": // oslobodeny
                    if (pohlavie == 1) return "exento"; else return "exenta";                
            }
            return zn;
        }

        /// <summary>
        /// Ukrainian words for a, n, o, p and p*, with the masculine form when pohlavie is 1. No
        /// oslobodený swap is applied here, and other codes come back unchanged.
        /// </summary>
        public static string PismenkoNaSlovoUkrajinsky(string zn, int pohlavie)
        {
            switch (zn.Trim().ToLower())
            {
                case "a": // absolvoval
                    if (pohlavie == 1) return "закінчив"; else return "закінчила";
                case "n": // neabsolvoval
                    if (pohlavie == 1) return "не завершив"; else return "не закінчила";
                case "o": // oslobodeny
                    if (pohlavie == 1) return "звільнений"; else return "звільнена";
                case "p": // pracoval
                    if (pohlavie == 1) return "працював"; else return "працювавла";
                case "p*": // pracoval uspesne
                    if (pohlavie == 1) return "працював з успіхом"; else return "працювавла з успіхом";                
            }
            return zn;
        }

        /// <summary>
        /// Rusyn letters reuse the Slovak words with typProspechu 0, so the result is Slovak text
        /// and "o" is never swapped. The RSN paths of GetZnamkaStyle therefore print Slovak letter
        /// words.
        /// </summary>
        public static string PismenkoNaSlovoRusinsky(string zn, int pohlavie)
        {
            return PismenkoNaSlovo(zn, pohlavie, 0);
        }

        /// <summary>
        /// German words for a, n, p and p*. Gender is ignored; o and all other codes come back
        /// unchanged.
        /// </summary>
        public static string PismenkoNaSlovoNemecky(string zn, int pohlavie)
        {
            switch (zn.Trim().ToLower())
            {
                case "a": // absolvoval
                    return "nahm teil";
                case "n": // neabsolvoval
                    return "nahm nicht teil";
                case "p": // pracoval
                    return "Mitarbeit";
                case "p*": // pracoval uspesne
                    return "Mitarbeit erfolgreich";                
            }
            return zn;
        }

        /// <summary>
        /// English words exist only for a and n, and any other value is returned as passed. In the
        /// numeric style GetZnamkaStyle then continues to the Slovak letter words for such a value.
        /// The MAD, UKR, NEM and RSN branches instead return an empty string.
        /// </summary>
        public static string PismenkoNaSlovoAnglicky(string zn, int pohlavie)
        {
            switch (zn.Trim().ToLower())
            {
                case "a": // absolvoval
                    return "passed";
                case "n": // neabsolvoval
                    return "not passed";                
            }
            return zn;
        }

        /// <summary>
        /// Shortens a printed grade to the compact catalogue form. A leading dosiahol or dosiahla
        /// is cut off first; then words map to digits 1–5, to VDV, DV, UV or NV, or to short
        /// abbreviations. Matching is exact and case-sensitive after trimming. For example
        /// "dosiahla dobré výsledky" becomes "dobré výsledky" and then "DV", while an unknown word
        /// is returned trimmed.
        /// </summary>
        public static string KatalogovePismenkaZoZnamky(string znamka)
        {
            znamka = znamka.Trim();
            // The remainder is trimmed again after each cut, so extra spaces between the verb and
            // the grade do not prevent a match.
            if(znamka.StartsWith("dosiahol")) znamka = znamka.Substring("dosiahol".Length).Trim();
            if(znamka.StartsWith("dosiahla")) znamka = znamka.Substring("dosiahla".Length).Trim();
            switch (znamka)
            {
                case "výborný":
                    return "1";
                case "chválitebný":
                    return "2";
                case "dobrý":
                    return "3";
                case "dostatočný":
                    return "4";
                case "nedostatočný":
                    return "5";
                case "veľmi dobré":
                case "veľmi dobré výsledky":
                    return "VDV";
                case "dobré":
                case "dobré výsledky":
                    return "DV";
                case "uspokojivé":
                case "uspokojivé výsledky":
                    return "UV";
                case "neuspokojivé":
                case "neuspokojivé výsledky":
                    return "NV";
                case "a": // absolvoval
                case "absolvoval":
                case "absolvovala":
                    return "abs.";
                case "n": // neabsolvoval
                case "neabsolvoval":
                case "neabsolvovala":
                    return "neabs.";
                case "o": // oslobodeny
                case "oslobodený":
                case "oslobodená":
                    return "osl.";
                case "+": // neklasifikovany
                case "-":
                case "neklasifikovaný":
                case "neklasifikovaná":
                    return "neklasif.";
            }
            return znamka;
        }
        /// <summary>
        /// Decides whether a grade code stays out of the average. Anything that is not exactly one
        /// character counts as having no effect, including null, the empty string and "p*". A
        /// single character counts only if it appears in the list checked below. For example "a"
        /// and "." return true, while "1" and "-" return false.
        /// </summary>
        public static bool NemaVplyvNaPriemer(string zn)
        {
            if(zn==null || zn.Length!=1)
            {
                // akceptujem viac znakov
                return true;
            }

            if("aousvhe.x+".IndexOf(zn)>=0)
            {
                // je to znamka, ktora nema vplyv na priemer
                return true;
            }

            return false;
        }

        /// <summary>
        /// Vráti známku v požadovanom štýle, ale v tom štýle, ktorý je daný aj preferenciou pre tlač.
        /// </summary>
        /// <param name="znamka"></param>
        /// <param name="style"></param>
        /// <param name="pohlavie"></param>
        /// <param name="property"></param>
        /// <param name="typProspechu"></param>
        /// <returns></returns>
        public string GetZnamkaStyle(object znamka, string style, object pohlavie, string property, int typProspechu)
        {
            // Instance entry point: hands the form kept by the constructor to the static overload,
            // which also reloads the preferences when their cache has expired.
            return GetZnamkaStyle(m_Form, znamka, style, pohlavie, property, typProspechu);
        }

        /// <summary>
        /// Výpočet tlačovej značky (property) na prekonvertovanie týchto znakov v údajoch na reťazce,
        /// čitateľné na tlač.
        /// </summary>
        /// <param name="znamka">DB hodnota</param>
        /// <param name="style">Štýl, v ktorom má byť formátovaná na tlač</param>
        /// <param name="pohlavie">Pohlavie žiaka (keď sa znamka neklasifikuje, napr. za 1. polrok pre žiaka 4. ročníka SŠ, pri slovnom hodnotení, atď.)</param>
        /// <param name="property">Kód, nepovinný reťazec</param>
        /// <returns></returns>
        public static string GetZnamkaStyle(MainForm m_Form, object znamka, string style, object pohlavie, string property, int typProspechu)
        {
            // Refreshes the shared preferences before any branch reads them, so
            // pref_vysvedcenie_slovne_styl and pref_oslobodeny_neabsolvoval reflect the database
            // within the ten-minute cache window.
            InitPreferencie(m_Form);
            // The current school year is read only by the German branch, where the words for
            // grades 2, 4 and 5 change at the 2009 and 2011 thresholds.
            int rocnik = m_Form.m_CurrentYear;
            string sZnamka = "";
            // Defaults to 1, the masculine forms. Only a boxed int changes it. DBNull, null, or a
            // boxed short or long keeps 1, because the "is int" test fails for them.
            int iPohlavie = 1;
            // A failing conversion is swallowed, leaving sZnamka empty, so an unreadable value
            // formats like a blank grade. property must be non-null further down, since EndsWith
            // is called on it; the shorter overloads pass "".
            try
            {
                if (znamka != null)
                {
                    sZnamka = znamka.ToString();
                }
                if (pohlavie != null && pohlavie != System.DBNull.Value)
                {
                    if (pohlavie is int)
                    {
                        iPohlavie = (int)pohlavie;
                    }
                }
            }
            catch { }
            // The check comes before every style and language branch, so a "." grade prints as
            // empty in every style.
            if (sZnamka == ".") return ""; // vynimka pre vypnuty predmet

            // "i","j","k","l" su slovne hodnotenia 1-4
            if (sZnamka == "i" || sZnamka == "j" || sZnamka == "k" || sZnamka=="l")
            {
                // Example: "k" is 107, and 49 + 107 - 105 = 51, the character '3'; "l" gives '4'.
                // Forcing typProspechu to 12 then sends the converted digit down the
                // word-evaluation path, whatever type the caller passed.
                char najdenaZnamka = (char)(49 + sZnamka[0] - 105); // 'i' -> 49=ASCII '1', i = 105, k=107
                sZnamka = najdenaZnamka.ToString();
                typProspechu = 12;
            }

            // Numeric style for types other than 12 and 14. The language helpers below translate
            // only letters and return a digit unchanged. For MAD, UKR, NEM and RSN that unchanged
            // result leads to an empty string, so "2" under a property ending in MAD prints
            // nothing. Under ANG the same "2" falls through and prints as "2".
            if (style == "Známka: číslo" && typProspechu != 14 && typProspechu != 12)
            {
                if(property.EndsWith("ANGLICKY") || property.EndsWith("ANG"))
                {
                    // The English helper knows only a and n, so any other letter continues to the
                    // generic letter path below and prints in Slovak.
                    string s = PismenkoNaSlovoAnglicky(sZnamka, iPohlavie);
                    if(s!=sZnamka)
                        return s;                    
                }
                // From here on each language returns an empty string when its helper has no word,
                // so digits and untranslated letters print blank for these languages in the
                // numeric style.
                if(property.EndsWith("MAD"))
                {
                    string s = PismenkoNaSlovoMadarsky(sZnamka, iPohlavie, typProspechu);
                    if(s!=sZnamka)
                        return s;
                    return "";
                }
                if(property.EndsWith("UKR"))
                {
                    string s = PismenkoNaSlovoUkrajinsky(sZnamka, iPohlavie);
                    if(s!=sZnamka)
                        return s;
                    return "";
                }
                if(property.EndsWith("NEM"))
                {
                    string s = PismenkoNaSlovoNemecky(sZnamka, iPohlavie);
                    if(s!=sZnamka)
                        return s;
                    return "";
                }
                if(property.EndsWith("RSN"))
                {
                    string s = PismenkoNaSlovoRusinsky(sZnamka, iPohlavie);
                    if(s!=sZnamka)
                        return s;
                    return "";
                }
                // Only a leading non-digit sends the value to the Slovak letter words; digits and
                // the empty string print as they are.
                if (sZnamka.Length > 0 && !char.IsDigit(sZnamka, 0))
                {
                    return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
                }
                return sZnamka;
            }
            else if (style == "Známka: slovo+rod" || ((style == "" || style == null)
                && (typProspechu == 2 || typProspechu == 11 || typProspechu == 13)))
            {
                // English digits 1–5 use the English scale. Letters then go to
                // PismenkoNaSlovoAnglicky, and a value it does not know, such as "o", comes back
                // unchanged rather than in Slovak.
                if (property.EndsWith("ANGLICKY") || property.EndsWith("ANG"))
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "excellent";
                        case "2":
                            return "very good";
                        case "3":
                            return "good";
                        case "4":
                            return "satisfactory";
                        case "5":
                            return "unsatisfactory";
                    }
                    return PismenkoNaSlovoAnglicky(sZnamka, iPohlavie);
                }
                // MAD, UKR, RSN and NEM translate only when the type is not 12 or 14. Those two
                // types can only enter with the explicit word style; they skip these blocks and
                // reach the word-evaluation section further down.
                if (property.EndsWith("MAD"))
                {
                    if (typProspechu != 14 && typProspechu != 12)
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "kitűnő";
                            case "2":
                                return "dicséretes";
                            case "3":
                                return "jó";
                            case "4":
                                return "elégséges";
                            case "5":
                                return "elégtelen";
                        }
                        return PismenkoNaSlovoMadarsky(sZnamka, iPohlavie, typProspechu);
                    }
                }
                // French and Italian cover only the digits 1–5. Any other value continues through
                // the remaining suffix tests, matches none of them, and ends in the Slovak default
                // below.
                if (property.EndsWith("FRA"))
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "excellent";
                        case "2":
                            return @"très bien";
                        case "3":
                            return "bien";
                        case "4":
                            return "passable";
                        case "5":
                            return "insuffisant";
                    }                    
                }
                // Spanish has its own letter fallback, so a Spanish property never reaches the
                // Slovak words here; codes other than a and o come back as passed.
                if(property.EndsWith("SPA"))
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "sobresaliente";
                        case "2":
                            return "notable";
                        case "3":
                            return "bien";
                        case "4":
                            return "suficiente";
                        case "5":
                            return "insuficiente";
                    }
                    return PismenkoNaSlovoSpanielsky(sZnamka, iPohlavie);
                }
                if(property.EndsWith("TAL"))
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "ottimo";
                        case "2":
                            return "distinto";
                        case "3":
                            return "buono";
                        case "4":
                            return "sufficiente";
                        case "5":
                            return "insufficiente";
                    }
                }
                if(property.EndsWith("UKR"))
                {
                    if (typProspechu != 14 && typProspechu != 12)
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "відмінна";
                            case "2":
                                return "дуже добра";
                            case "3":
                                return "добра";
                            case "4":
                                return "задовільна";
                            case "5":
                                return "незадовільна";
                        }
                        return PismenkoNaSlovoUkrajinsky(sZnamka, iPohlavie);
                    }
                }
                // Russian, like French and Italian, maps only the digits; letters go on to the
                // Slovak default.
                if(property.EndsWith("RUS"))
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "отлично";
                        case "2":
                            return "хорошо";
                        case "3":
                            return "удовлетворительно";
                        case "4":
                            return "плохо";
                        case "5":
                            return "очень плохо";
                    }
                }
                // Rusyn digits only. Letters, and values of types 12 and 14, continue down the
                // branch.
                if(property.EndsWith("RSN"))
                {
                    if (typProspechu != 14 && typProspechu != 12)
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "выборный";
                            case "2":
                                return "похвалный";
                            case "3":
                                return "добрый";
                            case "4":
                                return "достаточный";
                            case "5":
                                return "недостаточный";
                        }
                    }
                }
                if(property.EndsWith("NEM"))
                {
                    if (typProspechu != 14 && typProspechu != 12)
                    {
                        // There are two German scales. Properties starting with p_ustna or
                        // p_praktik use the first, and so does any report whose Tab is not
                        // "Vysved". A "Vysved" report, or no last report at all, uses the second.
                        // The year changes some words: rocnik 2010 gives "genügend" for 4 and
                        // "ungenügend" for 5, while from 2011 they are "ausreichend" and
                        // "mangelhaft".
                        if (property.StartsWith("p_ustna") || property.StartsWith("p_praktik") || (m_Form.m_DataProp.m_lastReport != null && m_Form.m_DataProp.m_lastReport.Tab != "Vysved"))
                        {
                            switch (sZnamka)
                            {
                                case "1":
                                    return "sehr gut";
                                case "2":
                                    return "gut";
                                case "3":
                                    return "befriedigend";
                                case "4" :
                                    if(rocnik <2011)
                                        return "genügend";
                                    return "ausreichend";
                                case "5":
                                    if(rocnik >=2011)
                                        return "mangelhaft";
                                    return "ungenügend";
                            }                            
                        }
                        else
                        {
                            // Second scale, example: rocnik 2008 prints "lobenswert" for 2 and
                            // "nicht ausreichend" for 5; from 2009 these become "sehr gut" and
                            // "mangelhaft".
                            switch (sZnamka)
                            {
                                case "1":
                                    return "ausgezeichnet";
                                case "2":
                                    if(rocnik <2009) 
                                        return "lobenswert";
                                    return "sehr gut";
                                case "3":
                                    return "gut";
                                case "4":
                                    return "ausreichend";
                                case "5":
                                    if(rocnik>=2009)
                                    return "mangelhaft";
                                    return "nicht ausreichend";
                            }
                        }
                        // German letter words for codes that are not digits 1–5. A value with no
                        // German word is returned unchanged, without the Slovak fallback.
                        return PismenkoNaSlovoNemecky(sZnamka, iPohlavie);
                    }
                }
                // Bulgarian digits only; letters continue to the Slovak default.
                if(property.EndsWith("BUL"))
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "отличен";
                        case "2":
                            return "много добър";
                        case "3":
                            return "добър";
                        case "4":
                            return "cреден";
                        case "5":
                            return "cлaб";
                    }
                }

                // Slovak default for properties without a matching language block, and for FRA,
                // TAL, RUS, RSN and BUL values that were not digits. PismenkoNaSlovo returns "6"
                // or any unknown text unchanged.
                if (typProspechu != 14 && typProspechu != 12)
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "výborný";
                        case "2":
                            return "chválitebný";
                        case "3":
                            return "dobrý";
                        case "4":
                            return "dostatočný";
                        case "5":
                            return "nedostatočný";
                    }
                    return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
                }
            }

            // Reached by types 12 and 14 under any style that did not return above, and by other
            // types whose style has not been handled yet. For 12 and 14 every path inside this
            // block returns, so the code after it serves only the other types.
            string slovStyl;
            if (typProspechu == 14 || typProspechu == 12)
            {
                slovStyl = pref_vysvedcenie_slovne_styl;
                // The stored preference wins unless it is null, empty or "default";
                // ReinitPreferencie stores it lowercased. Example: with preference "" the style
                // "Známka: slovné hod.+výsledky" gives "vysledky", and no style gives "komplet".
                if (pref_vysvedcenie_slovne_styl == null || pref_vysvedcenie_slovne_styl == "default" || pref_vysvedcenie_slovne_styl == "")
                {
                    if (style == "" || style == null || style == "Známka: slovné hod.+dosiahol výsledky")
                    {
                        slovStyl = "komplet";
                    }
                    else if (style == "Známka: slovné hod.+výsledky")
                    {
                        slovStyl = "vysledky";
                    }
                    else
                    {
                        slovStyl = "vysledky";
                    }
                }
                // komplet adds the verb: pohlavie 1 gives "dosiahol" and any other value
                // "dosiahla", so grade 2 with pohlavie 2 prints "dosiahla dobré výsledky". The
                // language tables carry no verb. The scale has four steps, so "5" falls to
                // PismenkoNaSlovo and comes back as "5".
                if (slovStyl == "komplet")
                {
                    if (property.EndsWith("MAD"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "kiváló eredmények";
                            case "2":
                                return "jó eredmények";
                            case "3":
                                return "kielégítő eredmények";
                            case "4":
                                return "nem kielégítő eredmények";
                        }
                        return PismenkoNaSlovoMadarsky(sZnamka, iPohlavie, typProspechu);
                    }
                    if (property.EndsWith("RSN"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "барз добры выслїдкы";
                            case "2":
                                return "добры выслїдкы";
                            case "3":
                                return "похвалны выслїдкы";
                            case "4":
                                return "недобры выслїдкы";
                        }
                        return PismenkoNaSlovoRusinsky(sZnamka, iPohlavie);
                    }
                    if (property.EndsWith("UKR"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "дуже добрі результати";
                            case "2":
                                return "добрі результати";
                            case "3":
                                return "задовільні результати";
                            case "4":
                                return "незадовільні результати";
                        }
                        return PismenkoNaSlovoUkrajinsky(sZnamka, iPohlavie);
                    }
                    if (property.EndsWith("NEM"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "sehr gute Ergebnisse";
                            case "2":
                                return "gute Ergebnisse";
                            case "3":
                                return "befriedigende Ergebnisse";
                            case "4" :
                                return "unbefriedigende Ergebnisse";
                        }
                        return PismenkoNaSlovoNemecky(sZnamka, iPohlavie);
                    }
                    switch (sZnamka)
                    {
                        case "1":
                            if (iPohlavie != 1) return "dosiahla veľmi dobré výsledky"; else return "dosiahol veľmi dobré výsledky";
                        case "2":
                            if (iPohlavie != 1) return "dosiahla dobré výsledky"; else return "dosiahol dobré výsledky";
                        case "3":
                            if (iPohlavie != 1) return "dosiahla uspokojivé výsledky"; else return "dosiahol uspokojivé výsledky";
                        case "4":
                            if (iPohlavie != 1) return "dosiahla neuspokojivé výsledky"; else return "dosiahol neuspokojivé výsledky";
                    }
                    return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu); 
                }
                // vysledky prints the same Slovak phrases without the verb; the language tables
                // are the same as for komplet.
                if (slovStyl == "vysledky")
                {
                    if (property.EndsWith("MAD"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "kiváló eredmények";
                            case "2":
                                return "jó eredmények";
                            case "3":
                                return "kielégítő eredmények";
                            case "4":
                                return "nem kielégítő eredmények";
                        }
                        return PismenkoNaSlovoMadarsky(sZnamka, iPohlavie, typProspechu);
                    }
                    if (property.EndsWith("RSN"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "барз добры выслїдкы";
                            case "2":
                                return "добры выслїдкы";
                            case "3":
                                return "похвалны выслїдкы";
                            case "4":
                                return "недобры выслїдкы";
                        }
                        return PismenkoNaSlovoRusinsky(sZnamka, iPohlavie);
                    }
                    if (property.EndsWith("UKR"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "дуже добрі результати";
                            case "2":
                                return "добрі результати";
                            case "3":
                                return "задовільні результати";
                            case "4":
                                return "незадовільні результати";
                        }
                        return PismenkoNaSlovoUkrajinsky(sZnamka, iPohlavie);
                    }
                    if (property.EndsWith("NEM"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "sehr gute Ergebnisse";
                            case "2":
                                return "gute Ergebnisse";
                            case "3":
                                return "befriedigende Ergebnisse";
                            case "4":
                                return "unbefriedigende Ergebnisse";
                        }
                        return PismenkoNaSlovoNemecky(sZnamka, iPohlavie);
                    }
                    switch (sZnamka)
                    {
                        case "1":
                            return "veľmi dobré výsledky";
                        case "2":
                            return "dobré výsledky";
                        case "3":
                            return "uspokojivé výsledky";
                        case "4":
                            return "neuspokojivé výsledky";
                    }
                    return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
                }
                else
                {
                    // len slova
                    if (property.EndsWith("MAD"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "kiváló";
                            case "2":
                                return "jó";
                            case "3":
                                return "kielégítő";
                            case "4":
                                return "nem kielégítő";
                        }
                        return PismenkoNaSlovoMadarsky(sZnamka, iPohlavie, typProspechu);
                    }
                    if (property.EndsWith("RSN"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "барз добры";
                            case "2":
                                return "добры";
                            case "3":
                                return "похвалны";
                            case "4":
                                return "недобры";
                        }
                        return PismenkoNaSlovoRusinsky(sZnamka, iPohlavie);
                    }
                    if (property.EndsWith("UKR"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "дуже добрі";
                            case "2":
                                return "добрі";
                            case "3":
                                return "задовільні";
                            case "4":
                                return "незадовільні";
                        }
                        return PismenkoNaSlovoUkrajinsky(sZnamka, iPohlavie);
                    }
                    if (property.EndsWith("NEM"))
                    {
                        switch (sZnamka)
                        {
                            case "1":
                                return "sehr gute";
                            case "2":
                                return "gute";
                            case "3":
                                return "befriedigende";
                            case "4":
                                return "unbefriedigende";
                        }
                        return PismenkoNaSlovoNemecky(sZnamka, iPohlavie);
                    }
                    // Any preference value other than komplet or vysledky prints the bare Slovak
                    // adjectives, for example "veľmi dobré" for 1.
                    switch (sZnamka)
                    {
                        case "1":
                            return "veľmi dobré";
                        case "2":
                            return "dobré";
                        case "3":
                            return "uspokojivé";
                        case "4":
                            return "neuspokojivé";
                    }
                    return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
                }
            }

            // Declined Slovak forms, for example "2" becomes "chválitebným". When
            // Tools.StripLangGetLang finds a language in property, the call recurses with the
            // plain word style, so the language tables above are used instead.
            if (style == "Známka v 2.páde: slovo+rod")
            {
                if (Tools.StripLangGetLang(property) != "") // mame ciselne slovo+rod
                {
                    return GetZnamkaStyle(m_Form, znamka, "Známka: slovo+rod", pohlavie, property, typProspechu);
                }
                switch (sZnamka)
                {
                    case "1":
                        return "výborným";
                    case "2":
                        return "chválitebným";
                    case "3":
                        return "dobrým";
                    case "4":
                        return "dostatočným";
                    case "5":
                        return "nedostatočným";
                }
                return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
            }

            // For types 3 and 10 the ZUŠ style uses a three-step scale and always returns here;
            // "4" reaches PismenkoNaSlovo and comes back as "4". Other types continue to the
            // four-step scale below.
            if (style == "Známka: ZUŠ")
            {
                if (typProspechu == 3 || typProspechu == 10)
                {
                    switch (sZnamka)
                    {
                        case "1":
                            return "výborný";
                        case "2":
                            return "uspokojivý";
                        case "3":
                            return "neuspokojivý";
                    }
                    return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
                }
            }

            // Four-step ZUŠ scale, also used with no style for types 15 and 18. Example: "3"
            // prints "uspokojivý" here but "dobrý" on the standard scale.
            if (style == "Známka: ZUŠ" ||
                ((style == "" || style == null) && (typProspechu == 15 || typProspechu == 18)))
            {
                switch (sZnamka)
                {
                    case "1":
                        return "výborný";
                    case "2":
                        return "chválitebný";
                    case "3":
                        return "uspokojivý";
                    case "4":
                        return "neuspokojivý";
                }
                return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
            }

            // Fallback for styles not handled above, such as an unknown style string. Only MAD has
            // its own letter words; every other property uses the Slovak ones, and digits come
            // back unchanged.
            if(property.EndsWith("MAD"))
            {
                return PismenkoNaSlovoMadarsky(sZnamka, iPohlavie, typProspechu);
            }

            return PismenkoNaSlovo(sZnamka, iPohlavie, typProspechu);
        }

        /// <summary>
        /// Vráti známku zo správania v štýle
        /// </summary>
        /// <param name="znamka"></param>
        /// <param name="style"></param>
        /// <param name="property"></param>
        /// <param name="typProspechu"></param>
        /// <returns></returns>
		public static string GetZnamkaSpravanieStyle(object znamka, string style, string property, int typProspechu)
		{
			string sZnamka = "";
			// A null znamka throws in ToString and is caught, leaving the empty string. No table
			// matches it, so "" is returned.
			try
			{
				sZnamka = znamka.ToString();
			}
			catch {}
            // With this preference on, types 12 and 14 always get the word scale, overriding the
            // caller's style, including the numeric one.
            if (pref_vysvedcenie_spravanie_slovne_slovom)
            {
                // pri slovnom hodnotení a preferencii sa správanie píše slovom
                if (typProspechu == 14 || typProspechu == 12)
                {
                    style = "Známka: správanie-slovo";
                }
            }
            // The numeric style prints the digit, except for MAD, SPA, UKR, NEM and RSN
            // properties, which print nothing. The "e" conversion at the end is not reached from
            // here, so "e" prints as "e".
            if (style == "Známka: číslo")
			{
				if(property.EndsWith("MAD") || property.EndsWith("SPA") || property.EndsWith("UKR") || property.EndsWith("NEM") || property.EndsWith("RSN"))
                {
                    return "";
                }
                return sZnamka;				
			}
			// Each language block returns only for 1–4. Anything else, such as "+" or "e", drops
			// through to the Slovak table, which also covers those codes. English has its own
			// words in this style.
			if (style == "Známka: správanie-slovo")
			{
				if(property.EndsWith("MAD")) // maďarské slovo správanie
				{
					switch (sZnamka)
					{
						case "1":
							return "kiváló";
						case "2":
							return "kielégítő";
						case "3":
							return "kevésbé kielégítő";
						case "4":
							return "nem kielégítő";
					}
				}
				if(property.EndsWith("SPA")) // spanielske
				{
					switch (sZnamka)
					{
						case "1":
							return "muy bueno";
						case "2":
							return "satisfactorio";
						case "3":
							return "poco satisfactorio";
						case "4":
							return "insatisfactorio";
					}
				}
				if(property.EndsWith("UKR")) // ukrajinske
				{
					switch (sZnamka)
					{
						case "1":
							return "дуже добра";
						case "2":
							return "задовільна";
						case "3":
							return "менш задовільна";
						case "4":
							return "незадовільна";
					}
				}
				if(property.EndsWith("RSN")) // rusinske
				{
					switch (sZnamka)
					{
						case "1":
							return "барз добре";
						case "2":
							return "добре";
						case "3":
							return "небарз добре";
						case "4":
							return "недобре";
					}
				}
				if(property.EndsWith("NEM"))
				{
					switch (sZnamka)
					{
						case "1":
							return "sehr gut";
						case "2":
							return "befriedigend";
						case "3":
							return "weniger befriedigend";
						case "4":
							return "unbefriedigend";
					}
				}
				if (property.EndsWith("ANGLICKY") || property.EndsWith("ANG"))
				{
					switch (sZnamka)
					{
						case "1":
							return "very good";
						case "2":
							return "satisfactory";
						case "3":
							return "less satisfactory";
						case "4":
							return "unsatisfactory";
					}
				}
				// Slovak four-step scale. It is also the fallback for every language without an
				// entry, and it covers "+", "-" and "e".
				switch(sZnamka)
				{
					case "1":
						return "veľmi dobré";
					case "2":
						return "uspokojivé";
					case "3":
						return "menej uspokojivé";
					case "4":
						return "neuspokojivé";
					case "+":
					case "-":
						return "neklasifikované";
					case "e":
						return "nehodnotené";
				}
			}            
			// Three-step scale. Only Hungarian has its own words, so every other language prints
			// Slovak. "4" has no entry here and reaches the final return as "4".
			if (style == "Známka: správanie-slovo ŠZŠ")
			{
				if(property.EndsWith("MAD"))
				{
					switch (sZnamka)
					{
						case "1":
							return "kiváló";
						case "2":
							return "kielégítő";
						case "3":
							return "nem kielégítő";
					}
				}
				switch(sZnamka)
				{
					case "1":
						return "veľmi dobré";
					case "2":
						return "uspokojivé";
					case "3":
						return "neuspokojivé";
					case "+":
					case "-":
						return "neklasifikované";
					case "e":
						return "nehodnotené";
				}
			}
			// Applies after any style whose table had no match, including an empty or unknown
			// style.
			if (sZnamka == "e")
			{
				return "nehodnotené";
			}
			return sZnamka;
		}

        /// <summary>
        /// Vráti známku správania z preloženého textu
        /// </summary>
        /// <param name="val"></param>
        /// <param name="style"></param>
        /// <returns></returns>
		public static string GetZnamkaSpravanieFromString(string val, string style)
		{
			// Reverse of the word forms of GetZnamkaSpravanieStyle across its languages. The text
			// is trimmed and lowercased, then mapped to "1"–"4", "-" or "e"; unknown text and null
			// give null.
			if (val == null) return null;
			val = val.Trim().ToLower();
			switch(val)
			{
				case "veľmi dobré":
				case "kiváló":
				case "muy bueno":
				case "дуже добра":
				case "sehr gut":
					return "1";
					
				case "uspokojivé":
				case "kielégítő":
				case "satisfactorio":
				case "задовільна":
				case "befriedigend":
					return "2";

				case "menej uspokojivé":
				case "kevésbé kielégítő":
				case "menos satisfactorio":
				case "poco satisfactorio":
				case "менш задовільна":
				case "weniger befriedigend":
					return "3";

				// The lowest grade of the three-step ŠZŠ scale is 3, so these words map to 3 under
				// that style and to 4 otherwise. The Spanish, Ukrainian and German lowest words
				// always give 4.
				case "nem kielégítő":
				case "neuspokojivé":
					if(style == "Známka: správanie-slovo ŠZŠ") return "3";
					return "4";
				case "insatisfactorio":
				case "незадовільна":
				case "nicht befriedigend":
				case "unbefriedigend":
					return "4";

				// Only the neuter forms match. Both "+" and "-" print as "neklasifikované", so
				// parsing always gives back "-".
				case "neklasifikované":
					return "-";
				case "nehodnotené":
					return "e";
			}
			return null;
		}

        /// <summary>
        /// Prevedie známku zadanú číslom, písmenom alebo slovom na jej kód
        /// </summary>
        /// <param name="val"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static string GetZnamkaFromString(string val, string style)
        {
            // Accepts a digit, a letter code or the Slovak word in either gender, trimmed and
            // lowercased, and returns the canonical code. Words in other languages and unknown
            // text return null. For example " Absolvovala " gives "a".
            if (val == null) return null;
            val = val.Trim().ToLower();
            switch (val)
            {
                case "výborný":
                case "1":
                    return "1";

                case "chválitebný":
                case "2":
                    return "2";

                case "dobrý":
                case "3":
                    return "3";

                case "dostatočný":
                case "4":
                    return "4";

                case "nedostatočný":
                case "5":
                    return "5";

                case "absolvoval":
                case "absolvovala":
                case "a":
                    return "a";

                case "neabsolvoval":
                case "neabsolvovala":
                case "n":
                    return "n";

                case "oslobodený":
                case "oslobodená":
                case "o":
                    return "o";

                case "pracoval":
                case "pracovala":
                case "p":
                    return "p";

                case "pracoval úspešne":
                case "pracovala úspešne":
                case "p*":
                    return "p*";

                // Both genders of neklasifikovaný return "-", while a literal "+" is kept. A "+"
                // grade printed as a word therefore reads back as "-".
                case "neklasifikovaný":
                case "neklasifikovaná":
                case "-":
                    return "-";
                case "+":
                    return "+";

                case "absolvoval úspešne":
                case "absolvovala úspešne":
                case "u":
                    return "u";

                case "absolvoval s pomocou":
                case "absolvovala s pomocou":
                case "s":
                    return "s";

                case "navštevoval":
                case "navštevovala":
                case "v":
                    return "v";

                case "hodnotený slovne":
                case "hodnotená slovne":
                case "h":
                    return "h";

                case "nehodnotený":
                case "nehodnotená":
                case "e":
                    return "e";
            }
            return null;
        }

		public static string GetSlovneHodnotenieFromString(string val, string style)
		{
			// Maps word-evaluation text to 1–4, the same digits GetZnamkaStyle produces from i–l.
			// The text may come with or without the dosiahol/dosiahla verb and the výsledky noun,
			// or as the short forms vd, vdv, dv, uv and nv. Unknown text gives null. val must not
			// be null, since Trim runs without a check.
			val = val.Trim().ToLower();
			switch(val)
			{
				case "dosiahol veľmi dobré výsledky":
				case "dosiahla veľmi dobré výsledky":
				case "veľmi dobré výsledky":
				case "veľmi dobré":
				case "vd":
				case "vdv":
					return "1";
					
				case "dosiahol dobré výsledky":
				case "dosiahla dobré výsledky":
				case "dobré výsledky":
				case "dobré":
				case "dv":
					return "2";

				case "dosiahol uspokojivé výsledky":
				case "dosiahla uspokojivé výsledky":
				case "uspokojivé výsledky":
				case "uspokojivé":
				case "uv":
					return "3";

				case "dosiahol neuspokojivé výsledky":
				case "dosiahla neuspokojivé výsledky":
				case "neuspokojivé výsledky":
				case "neuspokojivé":
				case "nv":
					return "4";
			}
			return null;
		}

        public static bool GetCisloStringJeNula(string cisloString)
        {
            // Only these four spellings count as zero; "0,00", " 0" or "00" do not.
            if (cisloString == "0" || cisloString == ".0" ||
                cisloString == "0.0" || cisloString == "0,0")
                return true;
            return false;
        }

        public static string GetCisloStringStyle(string cisloString, string style)
        {
            // Decorates a number string for printing by style name; an unknown style returns the
            // input unchanged. Examples: "3" with "Číslo: -čiarky-" gives "-3-", "0,0" with
            // "Číslo: nulu nepísať" gives "", and "" with "Číslo: nula namiesto nič" gives "0".
            switch (style)
            {
                case "Číslo: nulu nepísať":
                    if (GetCisloStringJeNula(cisloString)) return "";
                    break;
                case "Číslo: -čiarky-":
                    if (cisloString == "") return ""; // ak nic nema v DB, ma aj nic zostat
                    return "-" + cisloString + "-";
                case "Číslo: --čiarky--":
                    if (cisloString == "") return ""; // ak nema nista, ma mat na tlaci nic
                    return "--" + cisloString + "--";
                case "Číslo: nula namiesto nič":
                    if (cisloString == "") return "0";
                    return cisloString;                    
            }
            return cisloString;
        }

        public string GetProspechShort(double priemer, int max, int spravanie, int hlavnyPredmet,
            int nTypProspechu, bool bNeklasifikovany, bool bPovinnyAbsolvoval, bool bPovinnyNeabsolvoval, int maxSlovne, int rocnik, int zus_stupen, bool bSpravanieNehodnotene)
        {
            // pohlavie -1 makes every branch of GetProspechString return its code (P, N!, V, D, S,
            // APŠ or "-") instead of the phrase.
            return GetProspechString(-1, priemer, max, spravanie, hlavnyPredmet, nTypProspechu, bNeklasifikovany, bPovinnyAbsolvoval, bPovinnyNeabsolvoval, maxSlovne, rocnik, zus_stupen, bSpravanieNehodnotene);
        }

        public string GetDatumTimeFormatSimple(object date)
        {
            //formát: dd.mm.yyyy hh:nn:ss
            int iDay, iMonth, iMinute, iHour, iYear, iSecond;
            // An unboxing cast: anything that is not a boxed DateTime, including null and DBNull,
            // returns the empty string.
            try
            {
                DateTime d = (DateTime)date;
                iDay = d.Day;
                iMonth = d.Month;
                iYear = d.Year;
                iHour = d.Hour;
                iMinute = d.Minute;
                iSecond = d.Second;
            }
            catch
            {
                return "";
            }
            // Day, month and hour are not padded, minutes and seconds are, and two spaces separate
            // date and time. Example: day 5, month 3, year Y at 9:07:04 gives "5.3.Y  9:07:04",
            // the layout ParseDatumTimeFormatSimple reads back.
            return iDay + "." + iMonth + "." + iYear + "  " +
                iHour + ":" + iMinute.ToString().PadLeft(2, '0') +
                ":" + iSecond.ToString().PadLeft(2, '0');
        }

        public DateTime ParseDatumTimeFormatSimple(string hodnota)
        {
            //formát: dd.mm.yyyy hh:nn:ss
            try
            {
                // Collapsing the double space lets Split(' ') put the date in part 0 and the time
                // in part 1. A missing part or a non-numeric piece throws and gives
                // DateTime.MinValue.
                hodnota = hodnota.Replace("  ", " ");
                string[] casti = hodnota.Split(' ');
                string[] datumCasti = casti[0].Split('.');
                string[] casCasti = casti[1].Split(':');
                DateTime d = new DateTime(Int32.Parse(datumCasti[2]),
                        Int32.Parse(datumCasti[1]),
                        Int32.Parse(datumCasti[0]),
                        Int32.Parse(casCasti[0]),
                        Int32.Parse(casCasti[1]),
                        Int32.Parse(casCasti[2]));
                return d;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Maďarský preklad prospechu
        /// </summary>
        /// <param name="prospech"></param>
        /// <returns></returns>
        public static string TranslateProspechMadarsky(string prospech, int rocnik)
        {
            // The "(a)" suffix is removed first, so "prospel(a)" matches as "prospel". "veľmi
            // dobré" gives a different Hungarian word for rocnik 0 than for any other value, and
            // unknown text is returned unchanged.
            switch (prospech.Replace("(a)", ""))
            {
                case "prospel":
                case "prospela":
                    return "megfelelt";
                case "neprospel":
                case "neprospela":
                    return "nem felelt meg";
                case "prospel s vyznamenaním":
                case "prospela s vyznamenaním":
                    return "kitüntetéssel megfelelt";
                case "prospel veľmi dobre":
                case "prospela veľmi dobre":
                    return "jelesen megfelelt";
                case "neklasifikovaný":
                case "neklasifikovaná":
                    return "nem klasszifikált";
                case "dobré":
                    return "jó";
                case "veľmi dobré":
                    if(rocnik==0)
                        return "nagyon jó";
                    return "kitűnő";
                case "slabé":
                    return "gyenge";
            }
            return prospech;
        }

        /// <summary>
        /// Ukrajinský preklad prospechu
        /// </summary>
        /// <param name="prospech"></param>
        /// <returns></returns>
        public static string TranslateProspechUkrajinsky(string prospech, int rocnik)
        {
            // Gendered Ukrainian phrases. Once "(a)" is removed, a combined "prospel(a)" matches
            // the masculine case.
            switch (prospech.Replace("(a)", ""))
            {
                case "prospel":
                    return "закінчив";
                case "prospela":
                    return "закінчила";
                case "neprospel":
                    return "не закінчив";
                case "neprospela":
                    return "не закінчила";
                case "prospel s vyznamenaním":
                    return "закінчив з оцінкою відмінно";
                case "prospela s vyznamenaním":
                    return "закінчила з оцінкою відмінно";
                case "prospel veľmi dobre":
                    return "закінчив з оцінкою дуже добре";
                case "prospela veľmi dobre":
                    return "закінчила з оцінкою дуже добре";                
            }
            return prospech;
        }

        /// <summary>
        /// Rusínsky preklad prospechu
        /// </summary>
        /// <param name="prospech"></param>
        /// <returns></returns>
        public static string TranslateProspechRusinsky(string prospech, int rocnik)
        {
            // Same shape as the Ukrainian mapping: separate masculine and feminine phrases, with
            // unknown text returned unchanged.
            switch (prospech.Replace("(a)", ""))
            {
                case "prospel":
                    return "проспів";
                case "prospela":
                    return "проспівла";
                case "neprospel":
                    return "непроспів";
                case "neprospela":
                    return "непроспівла";
                case "prospel s vyznamenaním":
                    return "проспів з вызнаменанём";
                case "prospela s vyznamenaním":
                    return "проспівла з вызнаменанём";
                case "prospel veľmi dobre":
                    return "проспів барз добрї";
                case "prospela veľmi dobre":
                    return "проспівла барз добрї";
            }
            return prospech;
        }

        /// <summary>
        /// Španielsky preklad prospechu
        /// </summary>
        /// <param name="prospech"></param>
        /// <returns></returns>
        public static string TranslateProspechSpanielsky(string prospech, int rocnik)
        {
            // Both genders share one Spanish phrase; unknown text comes back unchanged.
            switch (prospech.Replace("(a)", ""))
            {
                case "prospel":
                case "prospela":
                    return "promociona";
                case "neprospel":
                case "neprospela":
                    return "no promociona";
                case "prospel s vyznamenaním":
                case "prospela s vyznamenaním":
                    return "promociona con sobresaliente";
                case "prospel veľmi dobre":
                case "prospela veľmi dobre":
                    return "promociona con notable";                
            }
            return prospech;
        }

        /// <summary>
        /// Nemecký preklad prospechu
        /// </summary>
        /// <param name="prospech"></param>
        /// <returns></returns>
        public static string TranslateProspechNemecky(string prospech, int rocnik)
        {
            // Both genders map to one German phrase, and unknown text is returned unchanged.
            switch (prospech.Replace("(a)", ""))
            {
                case "prospel(a)":
                case "prospel":
                case "prospela":
                    return "versetzt";
                case "neprospel(a)":
                case "neprospel":
                case "neprospela":
                    return "nicht versetzt";
                case "prospel(a) s vyznamenaním":
                case "prospel s vyznamenaním":
                case "prospela s vyznamenaním":
                    return "mit Auszeichnung versetzt";
                case "prospel(a) veľmi dobre":
                case "prospel veľmi dobre":
                case "prospela veľmi dobre":
                    return "sehr gut versetzt";
            }
            return prospech;
        }

        public static string TranslateProspechLang(string prospech, int rocnik, string lang)
        {            
            // SK returns the Slovak text untouched. Any other code maps every gender variant to
            // the combined "(a)" key and asks GenerickeTlacivo.GetStaticTextPreklad for that
            // language. The input comes back when the answer is null or empty, or when the text is
            // not one of these four results. Example: "prospela veľmi dobre" looks up "prospel(a)
            // veľmi dobre".
            if (lang == "SK")
            {
                return prospech;
            }
            string sqlJmeno = null;
            switch (prospech.Replace("(a)", ""))
            {
                case "prospel(a)":
                case "prospel":
                case "prospela":
                    sqlJmeno = "prospel(a)";
                    break;
                case "neprospel(a)":
                case "neprospel":
                case "neprospela":
                    sqlJmeno = "neprospel(a)";
                    break;
                case "prospel(a) s vyznamenaním":
                case "prospel s vyznamenaním":
                case "prospela s vyznamenaním":
                    sqlJmeno = "prospel(a) s vyznamenaním";
                    break;
                case "prospel(a) veľmi dobre":
                case "prospel veľmi dobre":
                case "prospela veľmi dobre":                    
                    sqlJmeno = "prospel(a) veľmi dobre";
                    break;
            }
            if (sqlJmeno != null)
            {
                string vrat = GenerickeTlacivo.GetStaticTextPreklad(sqlJmeno, lang);
                if (!String.IsNullOrEmpty(vrat))
                {
                    return vrat;
                }
            }
            return prospech;
        }

        /// <summary>
        /// Francúzsky preklad prospechu
        /// </summary>
        /// <param name="prospech"></param>
        /// <returns></returns>
        public static string TranslateProspechFrancuzsky(string prospech, int rocnik)
        {            
            return prospech;
        }

        public static string TranslateProspechJazyk(string prospech, string lang, int rocnik)
        {            
            // A null or empty language prints the Slovak text. NEM, MAD, RSN, SPA, UKR and FRA use
            // the built-in methods above; any other code goes through the translation lookup in
            // TranslateProspechLang.
            if (lang == null || lang == "") return prospech;
            switch (lang)
            {
                case "NEM":
                    return TranslateProspechNemecky(prospech, rocnik);
                case "MAD":
                    return TranslateProspechMadarsky(prospech, rocnik);
                case "RSN":
                    return TranslateProspechRusinsky(prospech, rocnik);
                case "SPA":
                    return TranslateProspechSpanielsky(prospech, rocnik);
                case "UKR":
                    return TranslateProspechUkrajinsky(prospech, rocnik);
                case "FRA":
                    return TranslateProspechFrancuzsky(prospech, rocnik);
                default:
                    return TranslateProspechLang(prospech, rocnik, lang);
            }
        }

        public string TranslateKruzky(string kruzky)
        {
            // rozbijem stringy na ciarkach
            string vystup = "";
            // The input is a comma-separated list of kruzok identifiers. Each trimmed item is
            // looked up through m_DataManag.FindKruzok, and items with no row are skipped. A
            // non-empty p_nameALT wins over p_name. Example: "3, 7" with both rows found gives
            // "name3, name7"; an empty input gives "".
            string[] kruzkyArr = kruzky.Split(',');
            for (int i = 0; i < kruzkyArr.Length; i++)
            {
                System.Data.DataRow row = m_Form.m_DataManag.FindKruzok(kruzkyArr[i].Trim());
                if (row != null)
                {
                    if (row["p_nameALT"].ToString() != "")
                    {
                        vystup += row["p_nameALT"] + ", ";
                    }
                    else
                    {
                        vystup += row["p_name"] + ", ";
                    }
                }
            }
            // Every found name was appended with ", ", so the last separator is cut before
            // returning.
            if (vystup.EndsWith(", ")) vystup = vystup.Substring(0, vystup.Length - 2);
            return vystup.Trim();
        }

        /// <summary>
        /// Vráti prospech v štýle pre formátovanie tlačových dát
        /// </summary>
        /// <param name="priemer"></param>
        /// <param name="max"></param>
        /// <param name="spravanie"></param>
        /// <param name="hlavnyPredmet"></param>
        /// <param name="prospechTyp"></param>
        /// <param name="bNeklasifikovany"></param>
        /// <param name="bPovinnyAbsolvoval"></param>
        /// <param name="bPovinnyNeabsolvoval"></param>
        /// <returns></returns>
        public string GetProspechString(int pohlavie, double priemer, int max, int spravanie, int hlavnyPredmet,
            int prospechTyp, bool bNeklasifikovany, bool bPovinnyAbsolvoval, bool bPovinnyNeabsolvoval, int maxSlovne, int rocnik, int zus_stupen, bool spravanieNehodnotene)
        {
            // Unclassified wins over every type: the code "-" for pohlavie -1, otherwise the
            // masculine word only for pohlavie 1 and the feminine word for any other value.
            if (bNeklasifikovany)
            {
                if (pohlavie == -1)
                {
                    return "-";
                }
                if (pohlavie == 1)
                {
                    return "neklasifikovaný";
                }
                return "neklasifikovaná";
            }
            // Types 8 and 6 pick a word from a single number and ignore the averages; every other
            // type goes through the inner switch. In all branches pohlavie -1 yields the short
            // code, 1 the masculine phrase and any other value the feminine phrase.
            switch (prospechTyp)
            {
                case 8: {
                    // Type 8: hlavnyPredmet 1 gives veľmi dobré, any other value gives dobré.
                    switch (hlavnyPredmet)
                    {
                        case 1: {
                            if (pohlavie == -1) return "V";
                            return "veľmi dobré";
                        }
                        default: {
                            if (pohlavie == -1) return "D";
                            return "dobré";
                        }
                    }
                }
                case 6: {
                    // Type 6: max picks the word, 1 for veľmi dobré, 2 for dobré, and anything
                    // else, including 0, for slabé.
                    switch (max)
                    {
                        case 1: {
                            if (pohlavie == -1) return "V";
                            return "veľmi dobré";
                        }
                        case 2: {
                            if (pohlavie == -1) return "D";
                            return "dobré";
                        }
                        default: {
                            if (pohlavie == -1) return "S";
                            return "slabé";
                        }
                    }
                }                
                default: {
                    switch (prospechTyp)
                    {
                        case 1:
                        case 13: {
                            // Types 1 and 13 only pass or fail. spravanie -1 with
                            // spravanieNehodnotene false prints nothing. A pass needs max below 5,
                            // no compulsory item marked not completed and maxSlovne at most 3.
                            // Example: max 4 with maxSlovne 3 passes, and max 5 fails.
                            if (spravanie == -1 && !spravanieNehodnotene) return "";
                            if (max < 5 && !bPovinnyNeabsolvoval && maxSlovne <= 3)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 14: {
                            // Type 14 ignores max and priemer; only maxSlovne and
                            // bPovinnyNeabsolvoval decide.
                            if (spravanie == -1 && !spravanieNehodnotene) return "";
                            if (maxSlovne <= 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 16: {
                            if (spravanie == -1 && !spravanieNehodnotene) return "";
                            // Type 16 combines both limits: max at most 4 and maxSlovne at most 3.
                            if (max <= 4 && maxSlovne <= 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 2:
                        case 11: {
                            if (spravanie == -1 && !spravanieNehodnotene) return "";
                            // Types 2 and 11 test from the best result to the worst, and the two
                            // higher results also need spravanie 1 or spravanieNehodnotene.
                            // Example: priemer 1.4, max 2, maxSlovne 2 gives s vyznamenaním.
                            // Priemer 1.8 with max 3 fails the max < 3 test and gives veľmi dobre.
                            // Priemer 2.3 with max 4 only passes, and max 5 fails. Priemer 0 never
                            // reaches the two higher results.
                            if (priemer > 0 && priemer <= 1.5 && max < 3)
                            {
                                if (spravanie == 1 || spravanieNehodnotene)
                                {
                                    if (!bPovinnyNeabsolvoval && maxSlovne <= 2)
                                    {
                                        if (pohlavie == -1) return "V";
                                        if (pohlavie != 1) return "prospela s vyznamenaním";
                                        return "prospel s vyznamenaním";
                                    }
                                }
                            }
                            if (priemer > 0 && priemer <= 2 && max < 4)
                            {
                                if (spravanie == 1 || spravanieNehodnotene)
                                {
                                    if (!bPovinnyNeabsolvoval && maxSlovne <= 3)
                                    {
                                        if (pohlavie == -1) return "D";
                                        if (pohlavie != 1) return "prospela veľmi dobre";
                                        return "prospel veľmi dobre";
                                    }
                                }
                            }
                            if (max < 5 && !bPovinnyNeabsolvoval && maxSlovne <= 3)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 12: {
                            if (spravanie == -1 && !spravanieNehodnotene) return "";
                            // Type 12 uses only maxSlovne: at most 2 for s vyznamenaním and at
                            // most 3 for veľmi dobre, both with spravanie 1 or unassessed. Below 4
                            // is a pass.
                            if (maxSlovne <= 2)
                            {
                                if (spravanie == 1 || spravanieNehodnotene)
                                {
                                    if (!bPovinnyNeabsolvoval)
                                    {
                                        if (pohlavie == -1) return "V";
                                        if (pohlavie != 1) return "prospela s vyznamenaním";
                                        return "prospel s vyznamenaním";
                                    }
                                }
                            }
                            if (maxSlovne <= 3)
                            {
                                if (spravanie == 1 || spravanieNehodnotene)
                                {
                                    if (!bPovinnyNeabsolvoval)
                                    {
                                        if (pohlavie == -1) return "D";
                                        if (pohlavie != 1) return "prospela veľmi dobre";
                                        return "prospel veľmi dobre";
                                    }
                                }
                            }
                            if (maxSlovne < 4 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 17: {
                            if (spravanie == -1 && !spravanieNehodnotene) return "";
                            // Type 17 allows the higher results only when there is a positive
                            // average or a word grade; with priemer 0 and maxSlovne 0 the best
                            // result is prospel. Example: priemer 1.5, max 2, maxSlovne 0 with
                            // spravanie 1 gives s vyznamenaním.
                            if (priemer > 0 || maxSlovne>0)
                            {
                                if (priemer <= 1.5 && max <= 2 && maxSlovne <= 2)
                                {
                                    if (spravanie == 1 || spravanieNehodnotene)
                                    {
                                        if (!bPovinnyNeabsolvoval)
                                        {
                                            if (pohlavie == -1) return "V";
                                            if (pohlavie != 1) return "prospela s vyznamenaním";
                                            return "prospel s vyznamenaním";
                                        }
                                    }
                                }
                            }
                            if (priemer > 0 || maxSlovne>0)
                            {
                                if (priemer <= 2 && max <= 3 && maxSlovne <= 3)
                                {
                                    if (spravanie == 1 || spravanieNehodnotene)
                                    {
                                        if (!bPovinnyNeabsolvoval)
                                        {
                                            if (pohlavie == -1) return "D";
                                            if (pohlavie != 1) return "prospela veľmi dobre";
                                            return "prospel veľmi dobre";
                                        }
                                    }
                                }
                            }
                            if (max <= 4 && maxSlovne <= 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        
                        case 9:
                        case 22: {
                            // Types 9 and 22 have no spravanie checks and use the thresholds of
                            // types 2 and 11. priemer 0 is accepted here, so without an average
                            // the result can still be s vyznamenaním.
                            if (priemer <= 1.5 && max < 3 && !bPovinnyNeabsolvoval && maxSlovne <= 2)
                            {
                                if (pohlavie == -1) return "V";
                                if (pohlavie != 1) return "prospela s vyznamenaním";
                                return "prospel s vyznamenaním";
                            }
                            if (priemer <= 2 && max < 4 && !bPovinnyNeabsolvoval && maxSlovne <= 3)
                            {
                                if (pohlavie == -1) return "D";
                                if (pohlavie != 1) return "prospela veľmi dobre";
                                return "prospel veľmi dobre";
                            }
                            if (max < 5 && !bPovinnyNeabsolvoval && maxSlovne <= 3)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 23: {
                            // Type 23 only passes or fails, with no spravanie check.
                            if (max < 5 && !bPovinnyNeabsolvoval && maxSlovne <= 3)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 7: {
                            // Type 7 adds a condition on hlavnyPredmet: 1 is required for s
                            // vyznamenaním and at most 2 for veľmi dobre, and -1 prints nothing.
                            if ((spravanie == -1 && !spravanieNehodnotene) || hlavnyPredmet == -1) return "";
                            if (priemer <= 1.5 && max < 3)
                            {
                                if (spravanie == 1 || spravanieNehodnotene)
                                {
                                    if (hlavnyPredmet == 1 && !bPovinnyNeabsolvoval)
                                    {
                                        if (pohlavie == -1) return "V";
                                        if (pohlavie != 1) return "prospela s vyznamenaním";
                                        return "prospel s vyznamenaním";
                                    }
                                }
                            }
                            if (priemer <= 2 && max < 4)
                            {
                                if (spravanie == 1 || spravanieNehodnotene)
                                {
                                    if (hlavnyPredmet <= 2 && !bPovinnyNeabsolvoval)
                                    {
                                        if (pohlavie == -1) return "D";
                                        if (pohlavie != 1) return "prospela veľmi dobre";
                                        return "prospel veľmi dobre";
                                    }
                                }
                            }
                            if (max < 5 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 15: {
                            // Types 15, 18, 3 and 10 first check zus_stupen 5 or 12. There,
                            // bPovinnyAbsolvoval with no failed compulsory item gives absolvoval
                            // prípravné štúdium (code APŠ), whatever the grades.
                            if (zus_stupen == 5 || zus_stupen == 12)
                            {
                                if (bPovinnyAbsolvoval && !bPovinnyNeabsolvoval)
                                {
                                    if (pohlavie == -1) return "APŠ";
                                    if (pohlavie != 1) return "absolvovala prípravné štúdium";
                                    return "absolvoval prípravné štúdium";
                                }
                            }
                            // Type 15 gives s vyznamenaním only with hlavnyPredmet 1, priemer at
                            // most 1.5 and max at most 2. There is no veľmi dobre step, and max
                            // below 4 passes.
                            if (hlavnyPredmet == 1 && priemer <= 1.5 && max <= 2 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "V";
                                if (pohlavie != 1) return "prospela s vyznamenaním";
                                return "prospel s vyznamenaním";
                            }
                            if (max < 4 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 18: {
                            if (zus_stupen == 5 || zus_stupen == 12)
                            {
                                if (bPovinnyAbsolvoval && !bPovinnyNeabsolvoval)
                                {
                                    if (pohlavie == -1) return "APŠ";
                                    if (pohlavie != 1) return "absolvovala prípravné štúdium";
                                    return "absolvoval prípravné štúdium";
                                }
                            }
                            // Type 18 is type 15 without the hlavnyPredmet condition.
                            if (priemer <= 1.5 && max <= 2 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "V";
                                if (pohlavie != 1) return "prospela s vyznamenaním";
                                return "prospel s vyznamenaním";
                            }
                            if (max < 4 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 3: {
                            if (zus_stupen == 5 || zus_stupen == 12)
                            {
                                if (bPovinnyAbsolvoval && !bPovinnyNeabsolvoval)
                                {
                                    if (pohlavie == -1) return "APŠ";
                                    if (pohlavie != 1) return "absolvovala prípravné štúdium";
                                    return "absolvoval prípravné štúdium";
                                }
                            }
                            // Type 3 needs hlavnyPredmet to be set. A pass needs hlavnyPredmet at
                            // most 2 and max below 3, so any grade of 3 or worse fails.
                            if (hlavnyPredmet == -1) return "";
                            if (hlavnyPredmet == 1 && priemer <= 1.5 && max < 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "V";
                                if (pohlavie != 1) return "prospela s vyznamenaním";
                                return "prospel s vyznamenaním";
                            }
                            if (hlavnyPredmet <= 2 && max < 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        case 10: {
                            if (zus_stupen == 5 || zus_stupen == 12)
                            {
                                if (bPovinnyAbsolvoval && !bPovinnyNeabsolvoval)
                                {
                                    if (pohlavie == -1) return "APŠ";
                                    if (pohlavie != 1) return "absolvovala prípravné štúdium";
                                    return "absolvoval prípravné štúdium";
                                }
                            }
                            // Type 10: max below 3 passes, and s vyznamenaním also needs priemer
                            // at most 1.5.
                            if (priemer <= 1.5 && max < 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "V";
                                if (pohlavie != 1) return "prospela s vyznamenaním";
                                return "prospel s vyznamenaním";
                            }
                            if (max < 3 && !bPovinnyNeabsolvoval)
                            {
                                if (pohlavie == -1) return "P";
                                if (pohlavie != 1) return "prospela";
                                return "prospel";
                            }
                            if (pohlavie == -1) return "N!";
                            if (pohlavie != 1) return "neprospela";
                            return "neprospel";
                        }
                        default: {
                            // Types not listed, such as 4, 5, 19, 20 or 21, print a question mark.
                            return "?";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Official short codes: N, P, PVD, PV, APŠ, "-", V, D and S. Anything else, including an
        /// already short code, gives an empty string. GetProspechStringShortFromLong differs: it
        /// uses N!, D and V for the prospel results.
        /// </summary>
        public static string GetProspechStringShortOficialFromLong(string str) // z textoveho popisu urob znak
        {
            switch (str)
            {
                case "": return "";
                case "neprospel":
                case "neprospela":
                    return "N";
                case "prospel":
                case "prospela":
                    return "P";
                case "prospel veľmi dobre":
                case "prospela veľmi dobre":
                    return "PVD";
                case "prospel s vyznamenaním":
                case "prospela s vyznamenaním":
                    return "PV";
                case "absolvoval prípravné štúdium":
                case "absolvovala prípravné štúdium":
                    return "APŠ";
                case "neklasifikovaný":
                case "neklasifikovaná":
                    return "-";
                case "veľmi dobré": return "V";
                case "dobré": return "D";
                case "slabé": return "S";
            }
            return "";
        }

        /// <summary>
        /// Maps phrases to the codes GetProspechString returns for pohlavie -1, except that slabé
        /// becomes "S!" here; unknown text gives an empty string.
        /// </summary>
        public static string GetProspechStringShortFromLong(string str) // z textoveho popisu urob znak
        {
            switch (str)
            {
                case "": return "";

                case "neklasifikovaný":
                case "neklasifikovaná":
                    return "-";
                case "neprospel":
                case "neprospela":
                    return "N!";
                case "prospel":
                case "prospela":
                    return "P";
                case "prospel veľmi dobre":
                case "prospela veľmi dobre":
                    return "D";
                case "prospel s vyznamenaním":
                case "prospela s vyznamenaním":
                    return "V";
                case "veľmi dobré": return "V";
                case "dobré": return "D";
                case "slabé": return "S!";
                case "absolvoval prípravné štúdium":
                case "absolvovala prípravné štúdium":
                    return "APŠ";
            }
            return "";
        }

        /// <summary>
        /// Expands either short-code family back to a phrase. pohlavie 0 gives the combined "(a)"
        /// form and 2 the feminine form; any other value gives the masculine form, unlike
        /// GetProspechString, where only 1 is masculine. V and D mean veľmi dobré/dobré for types 8
        /// and 6 and the honours results otherwise. Example: "D" with type 2 and pohlavie 2 gives
        /// "prospela veľmi dobre".
        /// </summary>
        public static string GetProspechStringLongFromShort(string str, int pohlavie, int TypProspechu) // zo skratky urob slovny popis
        {
            switch (str)
            {
                case "": return "";
                case "+":
                case "-":
                    if (pohlavie == 0) return "neklasifikovaný/á";
                    if (pohlavie == 2) return "neklasifikovaná";
                    return "neklasifikovaný";
                case "N":
                case "N!":
                    if (pohlavie == 0) return "neprospel(a)";
                    if (pohlavie == 2) return "neprospela";
                    return "neprospel";
                case "P":
                    if (pohlavie == 0) return "prospel(a)";
                    if (pohlavie == 2) return "prospela";
                    return "prospel";
                case "PVD":
                    if (pohlavie == 0) return "prospel(a) veľmi dobre";
                    if (pohlavie == 2) return "prospela veľmi dobre";
                    return "prospel veľmi dobre";
                case "D":
                    if (TypProspechu == 8 || TypProspechu == 6) return "dobré";
                    if (pohlavie == 0) return "prospel(a) veľmi dobre";
                    if (pohlavie == 2) return "prospela veľmi dobre";
                    return "prospel veľmi dobre";
                case "PV":
                    if (pohlavie == 0) return "prospel(a) s vyznamenaním";
                    if (pohlavie == 2) return "prospela s vyznamenaním";
                    return "prospel s vyznamenaním";
                case "APŠ":
                    if (pohlavie == 0) return "absolvoval(a) prípravné štúdium";
                    if (pohlavie == 2) return "absolvovala prípravné štúdium";
                    return "absolvoval prípravné štúdium";
                case "V":
                    if (TypProspechu == 8 || TypProspechu == 6) return "veľmi dobré";
                    if (pohlavie == 0) return "prospel(a) s vyznamenaním";
                    if (pohlavie == 2) return "prospela s vyznamenaním";
                    return "prospel s vyznamenaním";
                case "S":
                case "S!": return "slabé";
                default: return "";
            }
        }

		/// <summary>
		/// Lists the short codes offered for a type. Types 4 and 19 get an empty list, and unknown
		/// types get P and N.
		/// </summary>
		public static string[] GetProspechMoznosti(int typProspechu)
		{
			switch (typProspechu)
			{
				case 1:
				case 13:
				case 14:
				case 16:
					return new string[] {"P","N"};
				case 2:
				case 7:
				case 9:
				case 11:
				case 12:
				case 17:
				case 20:
				case 21:
                    return new string[] { "PV", "PVD", "P", "N" };
				case 3:				
				case 10:
				case 15:
				case 18:
					return new string[] {"PV", "P", "N"};
				case 8:
					return new string[] {"V","D"};
				case 6:
					return new string[] {"V","D", "S"};
				case 4: // nerozhoduje
				case 19: // nerozhoduje
					return new string[] {};
				default:
					return new string[] {"P","N"};
			}
		}

        public static DateTime GetNowOnlyDatum()
        {
            DateTime datum = System.DateTime.Now;
            // The result is midnight of today, so it compares equal to other date-only values of
            // the same day.
            DateTime vrat = new DateTime(datum.Year, datum.Month, datum.Day); // zahodim sekundy a minuty - dolezite
            return vrat;
        }

        public string GetDatumStyle(object date, string style)
        {
            // With an empty property the MAD and ANG suffix tests fail and Slovak month names are
            // used.
            return GetDatumStyle(date, style, "");
        }
        
		public string GetDatumStyle(object date, string style, string property)
		{
            // DBNull, and below any value that is not a boxed DateTime, print as empty.
            try
            {
                if (date == DBNull.Value) return "";
            }
            catch
            {
                return "";
            }
			DateTime d;
			try
			{
				d = (DateTime)date;
			}
			catch
			{
				return "";
			}
            string str = "";
            // Style "" gives the zero-padded "dd. mm. yyyy" form. The (p) style writes the day
            // unpadded with the month in the genitive. The month-name style is Hungarian
            // year-first for MAD, English for ANG and Slovak nominative otherwise. Any other style
            // gives "". Example: day 7 of month 3 with "Dátum: dd.mmmm(p) rrrr" prints "7. marca"
            // and the year.
            switch (style)
            {
                case "":
                    return (d.Day).ToString().PadLeft(2, '0') + ". " + (d.Month).ToString().PadLeft(2, '0') + ". " +
                        d.Year;
                case "Dátum: dd.mmmm(p) rrrr":                    
                    switch (d.Month)
                    {
                        case 1: str = "januára"; break;
                        case 2: str = "februára"; break;
                        case 3: str = "marca"; break;
                        case 4: str = "apríla"; break;
                        case 5: str = "mája"; break;
                        case 6: str = "júna"; break;
                        case 7: str = "júla"; break;
                        case 8: str = "augusta"; break;
                        case 9: str = "septembra"; break;
                        case 10: str = "októbra"; break;
                        case 11: str = "novembra"; break;
                        case 12: str = "decembra"; break;
                    }
                    return (d.Day) + ". " + str + " " + d.Year;
                case "Dátum: dd.mmmm rrrr":
                    if (property.EndsWith("MAD"))
                    {
                        str = GetMesiacTextMad(d.Month, true, false);
                        // Hungarian order: year, then month name, then day; the year and the day
                        // are each followed by a dot.
                        return (d.Year) + ". " + str + " " + d.Day.ToString() + ".";
                    }
                    // English form: day, month name and year, separated by spaces only.
                    if (property.EndsWith("ANGLICKY") || property.EndsWith("ANG"))
                    {
                        switch (d.Month)
                        {
                            case 1: str = "January"; break;
                            case 2: str = "February"; break;
                            case 3: str = "March"; break;
                            case 4: str = "April"; break;
                            case 5: str = "May"; break;
                            case 6: str = "June"; break;
                            case 7: str = "July"; break;
                            case 8: str = "August"; break;
                            case 9: str = "September"; break;
                            case 10: str = "October"; break;
                            case 11: str = "November"; break;
                            case 12: str = "December"; break;
                        }
                        return (d.Day) + " " + str + " " + (d.Year);
                    }
                    str = GetMesiacText(d.Month, true, false);
                    return (d.Day) + ". " + str + " " + (d.Year);
            }
            return "";
		}
        
        public double StrToDouble(string priemer)
        {
            return StrToDouble(priemer, 0);
        }

        public double StrToDouble(string priemer, double wrong)
        {
            try
            {
                // A trailing percent sign is cut off, '.' becomes ',' and every space is removed
                // before Tools.ParseDouble runs. An empty remainder or any exception returns
                // wrong. Example: " 12.5 % " becomes "12,5".
                priemer = priemer.Trim();
                if (priemer.EndsWith("%")) priemer = priemer.Substring(0, priemer.Length - 1).Trim(); // hack na percenta, nechceme vysledok *100
                priemer = priemer.Replace(".", ",");
                priemer = priemer.Replace(" ","");
                if (priemer.Length == 0) return wrong;
                double val = Tools.ParseDouble(priemer);
                return val;
            }
            catch
            {
                return wrong;
            }
        }

        /// <summary>
        /// Zaokruhľuje na 2 desatiny a prevedie na string v tvare už uloženom v DB
        /// </summary>
        /// <param name="priemer">priemer ktorý chceme zaokrúhliť</param>
        /// <returns>priemer v tvare už uloženom v DB</returns>
        public string GetPriemerString(object priemer)
        {
            try
            {
                // Unboxing needs a boxed double; a float, decimal or DBNull throws and gives "".
                // The value is rounded by RoundDouble before Tools.DoubleToStr formats it with two
                // decimals.
                double priemer2 = (double)priemer;
                priemer2 = RoundDouble(priemer2, 2);
                return Tools.DoubleToStr(priemer2, 2);
            }
            catch
            {
                return "";
            }
            
        }

        /// <summary>
        /// Zaokruhlí číslo na daný počet desatinných miest. Ak je rozhodujúca číslica 5, zaokrúhli nahor.
        /// </summary>
        /// <param name="number">Číslo ktoré chceme zaokrúhliť</param>
        /// <param name="digits">Kolko desatinných miest chceme mať</param>
        /// <returns>Upravené číslo znova typu double</returns>
        public double RoundDouble(double number, int digits)
        {
            // Rounds by reading the number's text. Convert.ToString uses the current culture, so
            // the separator is looked for as ',' first and then as '.'. Only the single digit
            // right after the kept places decides. If it is 5, the cut text is parsed and one unit
            // of the last kept place is added; otherwise Math.Round does the work. Example: 2.345
            // with 2 digits gives 2.34 + 0.01 = 2.35, while 2.3449 gives Math.Round, 2.34.
            string s = Convert.ToString(number);
            string cislo;
            int decimal_sign = s.LastIndexOf(",");
            if (decimal_sign == -1) decimal_sign = s.LastIndexOf("."); // este preverime ci je vstupne cislo nie je zadane s bodkou

            // Numbers with no separator, or with no more decimals than requested, are returned as
            // they are; for example 2.5 with 2 digits.
            if (s.Length - (decimal_sign + 1) <= digits || decimal_sign == -1) return number; //ak je vstupne cislo kratsie, return

            cislo = s.Substring(decimal_sign + digits + 1, 1); // toto cislo nam urci, ci sa ma zaokruhlit hore alebo dole

            int cislo_DesatinnehoMiesta = Convert.ToInt32(cislo); // z cisla vyrobime int
            double result;

            // cislo orezane na pozadovany pocet desatinnych miest
            double cislo_DoublePresnost = Convert.ToDouble
                (s.Substring(0, decimal_sign + digits + 1));

            if (cislo_DesatinnehoMiesta == 5) // rozhodujuce cislo == 5
            {
                // pripocitame k cislu jednotku na poslednom desatinnom mieste
                result = cislo_DoublePresnost + 1 / (Math.Pow(10, (digits)));
            }
            else // cislo != 5
            {
                // zaokruhlime podla obecnych zasad
                result = Math.Round(number, digits);
            }

            return result;

        }
        public string GetPriemerStringFromString(object priemer)
        {
            try
            {
                // Same as GetPriemerString for a value stored as text. DBNull prints as empty, and
                // a non-string value or a parse failure gives "" through the catch.
                if (priemer == System.DBNull.Value) return ""; // uz sa stava, ze nie je vyplneny priemer
                double priemer2 = Tools.ParseDouble((string)priemer);
                priemer2 = RoundDouble(priemer2, 2);
                return Tools.DoubleToStr(priemer2, 2);
            }
            catch
            {
                return "";
            }
        }

        public string GetStudentNameFull(MainDataSet.StudentRow r)
        {
            return GetStudentNameFull(r, false);
        }

        public string GetStudentNameFullPlusTrieda(MainDataSet.StudentRow r)
        {
            // Appends the class in parentheses. For a student row from another school year the
            // class is looked up by both TriedaID and YearID. Otherwise, and also when TriedaID is
            // null, GetTriedaName resolves it in the current year and gives "" for a null
            // TriedaID.
            string s = GetStudentNameFull(r, false);
            if (s == null) return "";
            string trieda = null;
            if (!r.IsTriedaIDNull() && r.YearID != m_Form.m_CurrentYear)
            {
                MainDataSet.TriedaRow triedaRow =
                    m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(r.TriedaID, r.YearID);
                if (triedaRow != null)
                {
                    trieda = GetTriedaMeno(triedaRow);
                }
            }
            else
            {
                trieda = GetTriedaName(r["TriedaID"]);
            }
            if (trieda != null && trieda != "")
            {
                s += " (" + trieda + ")";
            }
            return s;
        }

        public string GetStudentNameFull(MainDataSet.StudentRow r, bool menoPotomPriezvisko)
        {
            if (r == null) return null;
            // The default order is "priezvisko, meno"; with menoPotomPriezvisko the first name
            // comes first and the two are joined by a space. A null row returns null, which
            // GetStudentNameFullPlusTrieda turns into "".
            if (menoPotomPriezvisko) return r["p_meno"].ToString().Trim() + " " + r["p_priezvisko"].ToString().Trim();
            return r["p_priezvisko"].ToString().Trim() + ", " + r["p_meno"].ToString().Trim();
        }

        public string GetStudentNameFullZiak(MainDataSet.StudentRow r)
        {
            string s;
            // DBNull or 1 gives Žiak, any other value Žiačka; the cast requires a boxed int.
            if (r["p_pohlavie"] == System.DBNull.Value || ((int)r["p_pohlavie"])==1)
            {
                s = "Žiak";
            }
            else
            {
                s = "Žiačka";
            }
            s += " " + GetStudentNameFull(r);
            return s.Trim();
        }
        /// <summary>
        /// Vráti meno učiteľa v tvare [Priezvisko, Meno]
        /// </summary>
        /// <param name="r">UcitelRou</param>
        /// <returns>Meno učiteľa</returns>
        public string GetUcitelNameFull(MainDataSet.UcitelRow r)
        {
            // Same "priezvisko, meno" layout as GetStudentNameFull, without the null-row check.
            return r["p_priezvisko"].ToString().Trim() + ", " + r["p_meno"].ToString().Trim();

        }
        /// <summary>
        /// Vráti meno učiteľa v tvare [titul Meno Priezvisko, titul]
        /// </summary>
        /// <param name="r">UcitelRou</param>
        /// <returns>Meno učiteľa</returns>
        public string GetUcitelNameTitulyFull(MainDataSet.UcitelRow r)
        {
            // A title before the name is followed by a space only when its abbreviation is not
            // empty. A title after the name is appended directly, without a space or trimming.
            System.Text.StringBuilder vrat = new System.Text.StringBuilder();
            if (r["TitulID_pred"] != System.DBNull.Value)
            {
                vrat.Append(GetTitulSkratka((int)r["TitulID_pred"]).Trim());
                if (vrat.Length > 0) vrat.Append(" ");
            }
            vrat.Append((r["p_meno"].ToString().Trim() + " " + r["p_priezvisko"].ToString().Trim()).Trim());
            if (r["TitulID_po"] != System.DBNull.Value)
            {
                vrat.Append(GetTitulSkratka((int)r["TitulID_po"]));
            }
            return vrat.ToString();
        }

        /// <summary>
        /// Vráti skratku učiteľa, začiatočné písmená mena a priezviska. 
        /// Ak učiteľ má "" v skratke, vráti začiatočné písmená.
        /// </summary>
        /// <param name="r">Ucitel row</param>
        /// <returns>Skratka učiteľa</returns>
        public string GetUcitelSkratka(MainDataSet.UcitelRow r)
        {
            // A stored abbreviation wins. Otherwise the result is the first letter of the first
            // name followed by that of the surname; for example meno "Xy" and priezvisko "Zw" give
            // "XZ". Missing parts are skipped, so the result can be one letter or empty.
            if (!r.Isp_skratkaNull() && r.p_skratka.Trim() != "") return r.p_skratka.Trim();
            string s = "";
            if (!r.Isp_menoNull() && r.p_meno.Trim().Length > 0)
                s += r.p_meno.Trim().Substring(0, 1);
            if (!r.Isp_priezviskoNull() && r.p_priezvisko.Trim().Length > 0)
                s += r.p_priezvisko.Trim().Substring(0, 1);
            return s;
        }

        public string GetTitulSkratka(int titulID)
        {
            // Looks the title up in the non-print data set; zero rows or several rows give an
            // empty abbreviation.
            DataRow[] rows = m_Form.GetNonPrintDataSet().Titul.Select("TitulID="+titulID);
            if (rows == null || rows.Length != 1) return "";
            return rows[0]["p_skratka"].ToString();
        }

        public int GetIntFromObject(object obj)
        {
            try
            {
                // null, DBNull and text that Int32.Parse rejects all give 0, unlike ToInt and
                // ParseInt below, which use -1.
                if (obj == null || obj.Equals(System.DBNull.Value)) return 0;
                return Int32.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Accepts "mesiacN" with N the month number, or the half-year codes P1 and P2 in either
        /// case; anything else is returned unchanged. Example: "mesiac9" with bDlhy true gives
        /// "september". The number is read by Tools.StrToInt with 0 as its fallback.
        /// </summary>
        public static string GetMesiacText(string obdobie, bool bDlhy, bool velke)
        {
            // polroky a cislice mesiacov na vstupe
            if (obdobie.StartsWith("mesiac"))
            {
                return GetMesiacText(Tools.StrToInt(obdobie.Substring("mesiac".Length), 0), bDlhy, velke);
            }
            if (obdobie == "P1" || obdobie == "p1") return "1. polrok";
            if (obdobie == "P2" || obdobie == "p2") return "2. polrok";
            return obdobie;
        }

        public static string GetMesiacText(int Month, bool bDlhy, bool velke)
        {
            // Long names are lowercase nominatives and short names have three letters; velke
            // capitalises the first letter. A month outside 1–12 gives the empty string when velke
            // is false.
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = bDlhy ? "január" : "Jan"; break;
                case 2: skratka = bDlhy ? "február" : "Feb"; break;
                case 3: skratka = bDlhy ? "marec" : "Mar"; break;
                case 4: skratka = bDlhy ? "apríl" : "Apr"; break;
                case 5: skratka = bDlhy ? "máj" : "Máj"; break;
                case 6: skratka = bDlhy ? "jún" : "Jún"; break;
                case 7: skratka = bDlhy ? "júl" : "Júl"; break;
                case 8: skratka = bDlhy ? "august" : "Aug"; break;
                case 9: skratka = bDlhy ? "september" : "Sep"; break;
                case 10: skratka = bDlhy ? "október" : "Okt"; break;
                case 11: skratka = bDlhy ? "november" : "Nov"; break;
                case 12: skratka = bDlhy ? "december" : "Dec"; break;
            }
            if (velke) skratka = skratka.Substring(0, 1).ToUpper() + skratka.Substring(1);
            return skratka;
        }

        public static string GetMesiacTextMad(int Month, bool bDlhy, bool velke)
        {
            // Hungarian names with the same long/short and velke handling as the Slovak ones.
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = bDlhy ? "január" : "Jan"; break;
                case 2: skratka = bDlhy ? "február" : "Feb"; break;
                case 3: skratka = bDlhy ? "március" : "Mar"; break;
                case 4: skratka = bDlhy ? "április" : "Apr"; break;
                case 5: skratka = bDlhy ? "május" : "Maj"; break;
                case 6: skratka = bDlhy ? "június" : "Jun"; break;
                case 7: skratka = bDlhy ? "július" : "Jul"; break;
                case 8: skratka = bDlhy ? "augusztus" : "Aug"; break;
                case 9: skratka = bDlhy ? "szeptember" : "Sze"; break;
                case 10: skratka = bDlhy ? "október" : "Okt"; break;
                case 11: skratka = bDlhy ? "november" : "Nov"; break;
                case 12: skratka = bDlhy ? "december" : "Dec"; break;
            }
            if (velke) skratka = skratka.Substring(0, 1).ToUpper() + skratka.Substring(1);
            return skratka;
        }

        /// <summary>
        /// Spanish names are stored capitalised, so here velke false lowercases the first letter
        /// instead.
        /// </summary>
        public static string GetMesiacTextSpa(int Month, bool velke)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "Enero"; break;               
                case 2: skratka = "Febrero"; break;                
                case 3: skratka = "Marzo"; break;               
                case 4: skratka = "Abril"; break; 
                case 5: skratka = "Mayo"; break;               
                case 6: skratka = "Junio"; break;                
                case 7: skratka = "Julio"; break;
                case 8: skratka = "Agosto"; break;
                case 9: skratka = "Septiembre"; break;
                case 10: skratka = "Octubre"; break;
                case 11: skratka = "Noviembre"; break;
                case 12: skratka = "Diciembre"; break;
            }            
            if (!velke) skratka = skratka.Substring(0, 1).ToLower() + skratka.Substring(1);
            return skratka;
        }

        /// <summary>
        /// Italian names, stored capitalised and lowercased at the first letter when velke is
        /// false.
        /// </summary>
        public static string GetMesiacTextTal(int Month, bool velke)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "Gennaio"; break;
                case 2: skratka = "Febbraio"; break;
                case 3: skratka = "Marzo"; break;
                case 4: skratka = "Aprile"; break;
                case 5: skratka = "Maggio"; break;
                case 6: skratka = "Giugno"; break;
                case 7: skratka = "Luglio"; break;
                case 8: skratka = "Agosto"; break;
                case 9: skratka = "Settembre"; break;
                case 10: skratka = "Ottobre"; break;
                case 11: skratka = "Novembre"; break;
                case 12: skratka = "Dicembre"; break;
            }
            if (!velke) skratka = skratka.Substring(0, 1).ToLower() + skratka.Substring(1);
            return skratka;
        }

        /// <summary>
        /// French names, handled the same way as the Spanish and Italian ones.
        /// </summary>
        public static string GetMesiacTextFra(int Month, bool velke)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "Janvier"; break;
                case 2: skratka = "Février"; break;
                case 3: skratka = "Mars"; break;
                case 4: skratka = "Avril"; break;
                case 5: skratka = "Mai"; break;
                case 6: skratka = "Juin"; break;
                case 7: skratka = "Juillet"; break;
                case 8: skratka = "Août"; break;
                case 9: skratka = "Septembre"; break;
                case 10: skratka = "Octobre"; break;
                case 11: skratka = "Novembre"; break;
                case 12: skratka = "Décembre"; break;
            }
            if (!velke) skratka = skratka.Substring(0, 1).ToLower() + skratka.Substring(1);
            return skratka;
        }

        /// <summary>
        /// German names, handled the same way as the Spanish ones.
        /// </summary>
        public static string GetMesiacTextNem(int Month, bool velke)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "Januar"; break;
                case 2: skratka = "Februar"; break;
                case 3: skratka = "März"; break;
                case 4: skratka = "April"; break;
                case 5: skratka = "Mai"; break;
                case 6: skratka = "Juni"; break;
                case 7: skratka = "Juli"; break;
                case 8: skratka = "August"; break;
                case 9: skratka = "September"; break;
                case 10: skratka = "Oktober"; break;
                case 11: skratka = "November"; break;
                case 12: skratka = "Dezember"; break;
            }
            if (!velke) skratka = skratka.Substring(0, 1).ToLower() + skratka.Substring(1);
            return skratka;
        }

        /// <summary>
        /// English names, always capitalised; there is no case flag.
        /// </summary>
        public static string GetMesiacTextAng(int Month)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "January"; break;
                case 2: skratka = "February"; break;
                case 3: skratka = "March"; break;
                case 4: skratka = "April"; break;
                case 5: skratka = "May"; break;
                case 6: skratka = "June"; break;
                case 7: skratka = "July"; break;
                case 8: skratka = "August"; break;
                case 9: skratka = "September"; break;
                case 10: skratka = "October"; break;
                case 11: skratka = "November"; break;
                case 12: skratka = "December"; break;
            }
            return skratka;
        }

        /// <summary>
        /// English ordinal suffix chosen from the last digit, with 11, 12 and 13 taking "th".
        /// Example: 21 gives "21st", 22 "22nd" and 12 "12th".
        /// </summary>
        public static string GetCisloPoradoveAng(int cislo)
        {
            if (cislo != 11 && cislo % 10 == 1) return cislo + "st";
            if (cislo != 12 && cislo % 10 == 2) return cislo + "nd";
            if (cislo != 13 && cislo % 10 == 3) return cislo + "rd";
            return cislo + "th";
        }

        /// <summary>
        /// Ukrainian nominative names, stored capitalised and lowercased at the first letter when
        /// velke is false.
        /// </summary>
        public static string GetMesiacTextUkr(int Month, bool velke)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "Січень"; break;
                case 2: skratka = "Лютий"; break;
                case 3: skratka = "Березень"; break;
                case 4: skratka = "Квітень"; break;
                case 5: skratka = "Травень"; break;
                case 6: skratka = "Червень"; break;
                case 7: skratka = "Липень"; break;
                case 8: skratka = "Серпень"; break;
                case 9: skratka = "Вересень"; break;
                case 10: skratka = "Жовтень"; break;
                case 11: skratka = "Листопад"; break;
                case 12: skratka = "Грудень"; break;
            }
            if (!velke) skratka = skratka.Substring(0, 1).ToLower() + skratka.Substring(1);
            return skratka;
        }

        /// <summary>
        /// Russian names are stored in the genitive form.
        /// </summary>
        public static string GetMesiacTextRus(int Month, bool velke)
        {
            string skratka = "";
            switch (Month)
            {
                case 1: skratka = "января"; break;
                case 2: skratka = "февраля"; break;
                case 3: skratka = "марта"; break;
                case 4: skratka = "апреля"; break;
                case 5: skratka = "мая"; break;
                case 6: skratka = "июня"; break;
                case 7: skratka = "июля"; break;
                case 8: skratka = "августа"; break;
                case 9: skratka = "сентября"; break;
                case 10: skratka = "октября"; break;
                case 11: skratka = "ноября"; break;
                case 12: skratka = "декабря"; break;
            }
            if (!velke) skratka = skratka.Substring(0, 1).ToLower() + skratka.Substring(1);
            return skratka;
        }

        public static DateTime GetDatumOdovzdaniaVysvedcenia(int skolskyRok, int polrok)
        {
            // Any polrok other than 1 or 2 keeps DateTime.MinValue, which the string overloads
            // print as empty.
            DateTime vrat = DateTime.MinValue;
            // Years listed in the switch return the dates written there. Any other year starts
            // from January 31 of the following calendar year and steps back past Saturday and
            // Sunday, so a Saturday the 31st becomes Friday the 30th.
            if (polrok == 1)
            {
                vrat = new DateTime(skolskyRok + 1, 1, 31);
                switch (skolskyRok)
                {
                    case 2004:vrat = new DateTime(2005,1,31);break;
                    case 2005: vrat = new DateTime(2006,1,31); break;
                    case 2006: vrat = new DateTime(2007,1,31); break;
                    case 2007: vrat = new DateTime(2008, 1,31); break;
                    case 2008: vrat = new DateTime(2009, 1, 29); break;
                    case 2009: vrat = new DateTime(2010, 1, 29); break;
                    case 2010: vrat = new DateTime(2011, 1, 28); break;
                    case 2011: vrat = new DateTime(2012, 1, 31); break;
                    case 2012: vrat = new DateTime(2013, 1, 31); break;
                    case 2013: vrat = new DateTime(2014, 1, 31); break;
                    default:
                        // posun 31.1. na posledny pracovny den
                        vrat = new DateTime(skolskyRok + 1, 1, 31);
                        while (vrat.DayOfWeek == DayOfWeek.Saturday || vrat.DayOfWeek == DayOfWeek.Sunday) vrat = vrat.AddDays(-1);
                        break;
                }
            }
            // Unlisted years start from June 30 and step back past Saturday, Sunday and Monday, so
            // a Monday the 30th becomes Friday the 27th and the result is always a Tuesday to
            // Friday.
            if (polrok == 2)
            {
                vrat = new DateTime(skolskyRok + 1, 6, 30);
                switch (skolskyRok)
                {
                    case 2004: vrat = new DateTime(2005, 6, 30);break;
                    case 2005:vrat = new DateTime(2006,6,30);break;
                    case 2006:
                        vrat = new DateTime(2007, 6,29);
                        break;
                    case 2007: vrat = new DateTime(2008, 6, 27); break;
                    case 2008: vrat = new DateTime(2009,6,30); break;
                    case 2009: vrat = new DateTime(2010, 6, 30); break;
                    case 2010: vrat = new DateTime(2011, 6, 30); break;
                    case 2011: vrat = new DateTime(2012, 6, 29);break;
                    case 2012: vrat = new DateTime(2013, 6, 28); break; // je piatok
                    case 2013: vrat = new DateTime(2014, 6, 27); break; // je piatok
                    default:
                        vrat = new DateTime(skolskyRok + 1, 6, 30);
                        while (vrat.DayOfWeek == DayOfWeek.Saturday || vrat.DayOfWeek == DayOfWeek.Sunday || vrat.DayOfWeek == DayOfWeek.Monday) vrat = vrat.AddDays(-1);
                        break;
                }
            }
            return vrat;
        }

        public string GetDatumOdovzdaniaVysvedcenia(int skolskyRok, int polrok, string format)
        {
            // DataProp.GetDatumPropertyValue formats the date by the given format name;
            // DateTime.MinValue prints as "".
            DateTime vrat = GetDatumOdovzdaniaVysvedcenia(skolskyRok, polrok);
            if (vrat != DateTime.MinValue)
            {
                return DataProp.GetDatumPropertyValue(vrat, format);
            }
            return "";
        }

        public string GetDatumOdovzdaniaVysvedcenia(int skolskyRok, int polrok, bool altJazyk)
        {
            // altJazyk selects the "datum_slovom_mad" format, otherwise "datum_slovom_slk".
            if (altJazyk) return GetDatumOdovzdaniaVysvedcenia(skolskyRok, polrok, "datum_slovom_mad");            
            return GetDatumOdovzdaniaVysvedcenia(skolskyRok, polrok, "datum_slovom_slk");
        }

        public string GetOtherSkolaName(object id)
        {
            // id must be DBNull or a boxed int. The matching Skoly row in the print data set gives
            // "Nazov, Ulica, Obec", and a missing row gives "".
            if (id == System.DBNull.Value) return "";
            System.Data.DataRow r = m_Form.GetDataSet().Skoly.FindBySKOLAID((int)id);
            if (r == null) return "";
            return r["Nazov"] + ", " + r["Ulica"] + ", " + r["Obec"];
        }

        public string GetKruzokName(int KruzokID, int YearID)
        {
            MainDataSet.KruzokRow m;
            // Three outcomes: "N/A" when m_DataManag.GetKruzok finds no row for the pair, "-" when
            // the row has no name, and otherwise p_name.
            m = m_Form.m_DataManag.GetKruzok(KruzokID, YearID);
            if (m == null) return "N/A";
            if (m.Isp_nameNull()) return "-";
            return m.p_name;
        }

        public string GetTriedaName(object o)
        {
            // DBNull gives ""; any other value must be a boxed int and is looked up in the print
            // data set.
            if (o != System.DBNull.Value)
            {
                return GetTriedaName((int)o, false);
            }
            return "";
        }

        public string GetTriedaName(int triedaID, bool forceNonPrintDataSet)
        {
            // -1 means no class and gives "". The class is searched only for m_Form.m_CurrentYear,
            // in the non-print data set when forceNonPrintDataSet is set. A miss is written to the
            // console and prints "-".
            if (triedaID == -1) return "";
            DataSet dataSet = forceNonPrintDataSet ? (DataSet)m_Form.GetNonPrintDataSet() : (DataSet)m_Form.GetDataSet();
            MainDataSet.TriedaRow tr = ((MainDataSet)dataSet).Trieda.FindByTriedaIDYearID(triedaID, m_Form.m_CurrentYear);
            if (tr == null)
            {
                System.Console.WriteLine("Nenašla sa trieda " + (int)triedaID);
                return "-"; // ked nevieme, vratime aspon nejaky string
            }
            return tr["Meno"].ToString().Trim();
        }

        public string GetTriedaMeno(MainDataSet.TriedaRow tr)
        {
            if (tr == null) return "";
            return tr["Meno"].ToString().Trim();
        }

        public string GetTriedaSkratka(MainDataSet.TriedaRow tr)
        {
            if (tr == null) return "";
            // Falls back to the full class name when p_skratka is empty.
            string sk = tr["p_skratka"].ToString().Trim();
            if (sk == "") return GetTriedaMeno(tr);
            return sk;
        }

        public string GetPredmetMeno(MainDataSet.PredmetRow tr)
        {
            if (tr == null) return "";
            return tr["p_meno"].ToString().Trim();
        }

        public string GetPredmetSkratka(MainDataSet.PredmetRow pr)
        {
            if (pr == null) return "";
            string sk = pr["p_skratka"].ToString().Trim();
            // Order of fallbacks: the stored abbreviation, then Predmet.GetSkratkaAleboVygeneruj,
            // then the subject name.
            if (sk == "") sk = Predmet.GetSkratkaAleboVygeneruj(pr);
            if (string.IsNullOrEmpty(sk)) return GetPredmetMeno(pr);
            return sk;
        }
        public string GetPredmetSkratka(int PredmetID)
        {
            MainDataSet.PredmetRow pr;            
            // The print data set is searched first. If the non-print data set is a different
            // object, it is tried as well; no row in either gives "?".
            pr = m_Form.GetDataSet().Predmet.FindByPredmetID(PredmetID);

            if (pr == null && m_Form.GetDataSet() != m_Form.GetNonPrintDataSet())
            {
                pr = m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID(PredmetID);
            }

            if (pr == null) return "?";
            string sk = pr["p_skratka"].ToString().Trim();
            if (sk == "") sk = Predmet.GetSkratkaAleboVygeneruj(pr);
            if (string.IsNullOrEmpty(sk)) return GetPredmetMeno(pr);
            return sk;
        }

        public string GetKniznicaTypMeno(MainDataSet.KniznicaTypRow ktr)
        {
            if (ktr == null) return "";
            string meno = ktr["p_nazov"].ToString().Trim();
            return meno;
        }

        public string GetKniznicaTypSkratka(MainDataSet.KniznicaTypRow ktr)
        {
            if (ktr == null) return "";
            string sk = ktr["p_skratka"].ToString().Trim();
            if (sk == "") return GetKniznicaTypMeno(ktr);
            return sk;
        }

        public string GetKniznicaTypSkratkaAMeno(MainDataSet.KniznicaTypRow ktr)
        {
            if (ktr == null) return "";
            string sk = GetKniznicaTypSkratka(ktr), me = GetKniznicaTypMeno(ktr);
            // Joins the two as "sk - me". When they are equal, or the abbreviation is empty, only
            // the name is returned; when the name is empty, only the abbreviation.
            // GetKniznicaTypSkratka already falls back to the name, so sk equals me whenever
            // p_skratka is blank.
            if (sk == me || sk=="") return me;
            if (me == "") return sk;
            return sk + " - " + me;
        }

        public string GetOdborString(int OdborID)
        {
            MainDataSet.OdborRow or;
            // Looks the odbor up in the print data set. A missing row reaches the row overloads as
            // null, which print "???" here and "" for GetOdborZameranieString.
            or = m_Form.GetDataSet().Odbor.FindByOdborID(OdborID);
            return GetOdborString(or);
        }
        public string GetOdborZameranieString(int OdborID)
        {
            MainDataSet.OdborRow or;
            or = m_Form.GetDataSet().Odbor.FindByOdborID(OdborID);
            return GetOdborZameranieString(or);
        }


        public string GetOdborString(MainDataSet.OdborRow or)
        {
            if (or == null) return "???";
            // Code and name separated by one space, or the name alone when the code is empty.
            string ret = or["Kod"].ToString();
            if (ret != "") ret += " ";
            ret += or["Nazov"].ToString();
            return ret;
        }

        /// <summary>
        /// Vráti kód odboru, kód zamerania, názov odboru a zameranie
        /// </summary>
        /// <param name="or"></param>
        /// <returns></returns>
        public string GetOdborZameranieString(MainDataSet.OdborRow or)
        {
            if (or == null) return "";
            // Each part is trimmed and the joined text trimmed again, so empty codes leave no
            // stray spaces. Example: Kod "1234", zameranie code "01", Nazov "N" and zameranie "Z"
            // give "1234 01 N - Z"; with both codes empty the result is "N - Z".
            string ret = or["Kod"].ToString().Trim() + " " + or["p_zameranie_kod"].ToString().Trim();
            ret = ret.Trim();
            ret += " " + or["Nazov"].ToString().Trim();
            ret = ret.Trim();
            string zameranie = or["p_zameranie"].ToString().Trim();
            if (zameranie != "")
            {
                ret += " - " + zameranie;
            }
            return ret;
        }

        /// <summary>
        /// Premena objektu na Int so zachytavaním výnimiek
        /// </summary>
        /// <param name="o">Object na premenu na int</param>
        /// <returns>Vrati int</returns>
        public static int ToInt(object o)
        {
            try
            {
                // Unboxing: only a boxed int succeeds, while null, DBNull, a long or a numeric
                // string all give -1.
                int vrat = (int)o;
                return vrat;
            }
            catch
            {
                return -1;
            }
        }

        public static int ParseInt(object o)
        {
            // Parses the text form of any value, so "42" and a boxed 42 both give 42, and text
            // that is not an integer gives -1. o must not be null, since ToString runs before the
            // try.
            string s = o.ToString();
            try
            {
                int vrat = Int32.Parse(s);
                return vrat;
            }
            catch
            {
                return -1;
            }
        }

        public static string GetSkratkaUcitela(MainDataSet.UcitelRow row)
        {
            // When p_skratka is empty the abbreviation is the first three characters of the
            // surname, untrimmed.
            string caption = row["p_skratka"].ToString();
            if (caption == "")
            {
                caption = row["p_priezvisko"].ToString();
                if (caption.Length > 3) caption = caption.Substring(0, 3); // aby to bolo kratke
            }
            return caption;
        }

        public static string GetSkratkaPredmetu(MainDataSet.PredmetRow row)
        {
            // With no stored abbreviation, one is built from uppercased initials. The first word
            // always counts; later words count only when they have at least two characters.
            // Example: "Slovenský jazyk a literatúra" gives S and J, skips "a", then adds L,
            // giving "SJL".
            string caption = row["p_skratka"].ToString().Trim();
            if (caption == "")
            {

                caption = row["p_meno"].ToString();
                string[] slova = caption.Split(' ');
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (string stransku in slova)
                {
                    if (sb.Length == 0 || stransku.Length >= 2) // prve slovo vzdy, dalsie len s dlzkou >= 2
                    {
                        if (stransku != "")
                        {
                            sb.Append(Char.ToUpper(stransku[0]));
                        }
                    }
                }
                return sb.ToString();
            } 
            return caption;
        }

        public static DateTime ParseDateTime(string str)
        {
            try
            {
                // Reads fixed positions: the year at 0–3, the month at 5–6 and the day at 8–9, so
                // the separators can be any character. Input of up to 10 characters gives a date.
                // Longer input also reads the hour, minute and second at 11, 14 and 17, as in
                // "yyyy-mm-dd hh:nn:ss". Empty, null, short or non-numeric input gives
                // DateTime.MinValue.
                if (str == "") return DateTime.MinValue;
                string rk = str.Substring(0, 4),
                    mc = str.Substring(5, 2),
                    dk = str.Substring(8, 2);
                if (str.Length <= 10)
                {
                    System.DateTime pom = new System.DateTime(Int32.Parse(rk), Int32.Parse(mc), Int32.Parse(dk));
                    return pom;
                }
                else
                {
                    string hod = str.Substring(11, 2),
                        m = str.Substring(14, 2),
                        s = str.Substring(17, 2);
                    System.DateTime pom = new System.DateTime(Int32.Parse(rk), Int32.Parse(mc), Int32.Parse(dk),
                        Int32.Parse(hod), Int32.Parse(m), Int32.Parse(s));
                    return pom;
                }
                
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

		public static void InitPreferencie(MainForm m_Form)
		{
            // Cache rule: once loaded, preferences are reused for 10 minutes as long as
            // m_CurrentYear still equals the year they were loaded for. Otherwise, and always
            // before the first load, ReinitPreferencie reads all of them again.
            if (pref_initialized || m_Form == null)
            {
                if (pref_initialized_time != DateTime.MinValue)
                {
                    // preferencie nacitavame nanovo najskor po 10 minutach alebo pri zmene roka
                    if (DateTime.Now.Subtract(pref_initialized_time).TotalMinutes < 10 &&
                        pref_initialized_yearid == m_Form.m_CurrentYear)
                    {
                        return;
                    }
                }
            }
            ReinitPreferencie(m_Form);            
        }

        public static void ReinitPreferencie(MainForm m_Form)
        {
            // With no form, or a year of 1900 or less, nothing is read and pref_initialized keeps
            // its value, so the next InitPreferencie call tries again.
            if (m_Form == null) return;
            int year = m_Form.m_CurrentYear;
            if (year <= 1900) return;
            

            string str;
            // Two conventions recur below. A test of the form str == "false" ? false : true makes
            // an empty or missing setting true, while str == "true" makes it false. Each bool
            // setting is read with one of the two.
            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_obcianstvo_skratka").ToLower();
            pref_vysvedcenie_obcianstvo_skratka = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_oslobodeny_neabsolvoval").ToLower();
            pref_oslobodeny_neabsolvoval = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_prospel_s_pomlckami").ToLower();
            // Three-way setting: empty or "true" gives 1, "false" gives 2, and any other text is
            // read as a number with 1 as fallback.
            if (str == "" || str == "true") pref_prospel_s_pomlckami = 1;
            else if (str == "false") pref_prospel_s_pomlckami = 2;
            else pref_prospel_s_pomlckami = Tools.StrToInt(str, 1);
            str = m_Form.m_DataManag.GetDBSetting("pref_hodiny_s_pomlckami").ToLower();
            pref_hodiny_s_pomlckami = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_pracoval_s_pomlckami").ToLower();
            pref_pracoval_s_pomlckami = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_sk_alt_pomlcka").ToLower();
            pref_sk_alt_pomlcka = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_sk_alt_enter").ToLower();
            pref_sk_alt_enter = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_alt_miesto_narodenia_preklad").ToLower();
            pref_alt_miesto_narodenia_preklad = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_anglicky_americky").ToLower();
            pref_datum_anglicky_americky = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_rok_dochadzky_do_16").ToLower();
            // An empty setting is stored as "true"; the value stays a string, so any other text
            // passes through as given.
            if (str == "")
            {
                str = "true";
            }
            pref_vysvedcenie_rok_dochadzky_do_16 = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_predmet_velke_pismeno").ToLower();
            pref_vysvedcenie_predmet_velke_pismeno = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_spravanie_slovne_slovom").ToLower();
            pref_vysvedcenie_spravanie_slovne_slovom = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_slovne_styl").ToLower();
            // Lowercased, so GetZnamkaStyle compares it with "komplet", "vysledky" and "default"
            // in lowercase; an empty value lets the print style decide.
            pref_vysvedcenie_slovne_styl = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_spravanie_cislom_podla_znamky").ToLower();
            pref_vysvedcenie_spravanie_cislom_podla_znamky = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_automatika").ToLower();
            pref_vysvedcenie_automatika = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_tlac_meno_ucitel_riaditel").ToLower();
            pref_vysvedcenie_tlac_meno_ucitel_riaditel = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_vysvedcenie_tlac_qr_kod").ToLower();
            pref_vysvedcenie_tlac_qr_kod = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_vyskrtavat_vysvedcenia").ToLower();
            pref_vyskrtavat_vysvedcenia = str == "true" ? true : false;
            
            str = m_Form.m_DataManag.GetDBSetting("pref_vyskrtavat_dolozku").ToLower();
            pref_vyskrtavat_dolozku = str == "true" ? true : false;

            str = m_Form.m_DataManag.GetDBSetting("pref_vyskrt_hrubka").ToLower();
            // Integer settings use the current field value as the fallback passed to
            // Tools.StrToInt, so the default or last loaded value is kept when that call falls
            // back.
            pref_vyskrt_hrubka = Tools.StrToInt(str, pref_vyskrt_hrubka);

            str = m_Form.m_DataManag.GetDBSetting("pref_vyskrt_typ").ToLower();
            pref_vyskrt_typ = Tools.StrToInt(str, pref_vyskrt_typ);

            str = m_Form.m_DataManag.GetDBSetting("pref_vyskrt_dolozka_typ").ToLower();
            // The fallback is the value just loaded into pref_vyskrt_typ, so this line must stay
            // after it.
            pref_vyskrt_dolozka_typ = Tools.StrToInt(str, pref_vyskrt_typ);

            str = m_Form.m_DataManag.GetDBSetting("pref_vyskrt_fix_date").ToLower();
            // The percentage offsets are read only once pref_vyskrt_fix_date is set.
            // SavePreferencie always writes that key with the current date, so they load after the
            // first save.
            if (str != null && str != "")
            {
                str = m_Form.m_DataManag.GetDBSetting("pref_vyskrt_percx").ToLower();
                pref_vyskrt_percx = Tools.StrToInt(str, pref_vyskrt_percx);

                str = m_Form.m_DataManag.GetDBSetting("pref_vyskrt_percy").ToLower();
                pref_vyskrt_percy = Tools.StrToInt(str, pref_vyskrt_percy);
            }

            str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_1").ToLower();
            // ak nie je nastavena stara preferencia, berie sa preferencia pre dany rok
            if (str == null || str == "")
            {
                // The key without a year is read first, and the year-suffixed key only when it is
                // empty. SavePreferencie clears the unsuffixed key and writes the suffixed one.
                str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_1_" + year).ToLower();                
            }
            pref_datum_polrok_1 = ParseDateTime(str);
            // The first half-year date must fall in the calendar year after the school year; a
            // missing or misplaced value becomes February 1 of year + 1. The same check follows
            // for each date below, except that the first-quarter date must fall in year itself.
            if (pref_datum_polrok_1 == DateTime.MinValue || pref_datum_polrok_1.Year != year + 1)
            {
                pref_datum_polrok_1 = new DateTime(year + 1, 2, 1, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }

            // datum stvrtroka
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_stvrtrok_1_" + year).ToLower();
            pref_datum_stvrtrok_1 = ParseDateTime(str);
            if (pref_datum_stvrtrok_1 == DateTime.MinValue || pref_datum_stvrtrok_1.Year != year)
            {
                pref_datum_stvrtrok_1 = new DateTime(year, 11, 15, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_stvrtrok_3_" + year).ToLower();
            pref_datum_stvrtrok_3 = ParseDateTime(str);
            if (pref_datum_stvrtrok_3 == DateTime.MinValue || pref_datum_stvrtrok_3.Year != year + 1)
            {
                pref_datum_stvrtrok_3 = new DateTime(year + 1, 4, 15, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }

            // datum polroka
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_2").ToLower();
            if (str == null || str == "")
            {
                str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_2_" + year).ToLower();
            }
            pref_datum_polrok_2 = ParseDateTime(str);
            if (pref_datum_polrok_2 == DateTime.MinValue || pref_datum_polrok_2.Year != year + 1)
            {
                pref_datum_polrok_2 = new DateTime(year + 1, 7, 1, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }
            // datum maturantov
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_2_maturanti_" + year).ToLower();
            pref_datum_polrok_2_maturanti = ParseDateTime(str);
            if (pref_datum_polrok_2_maturanti == DateTime.MinValue || pref_datum_polrok_2_maturanti.Year != year + 1)
            {
                pref_datum_polrok_2_maturanti = new DateTime(year + 1, 7, 1, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_2_zaverecne_skusky_" + year).ToLower();
            pref_datum_polrok_2_zaverecne_skusky = ParseDateTime(str);
            if (pref_datum_polrok_2_zaverecne_skusky == DateTime.MinValue || pref_datum_polrok_2_zaverecne_skusky.Year != year + 1)
            {
                pref_datum_polrok_2_zaverecne_skusky = new DateTime(year + 1, 7, 1, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }

            str = m_Form.m_DataManag.GetDBSetting("pref_datum_polrok_2_absolventske_skusky_" + year).ToLower();
            pref_datum_polrok_2_absolventske_skusky = ParseDateTime(str);
            if (pref_datum_polrok_2_absolventske_skusky == DateTime.MinValue || pref_datum_polrok_2_absolventske_skusky.Year != year + 1)
            {
                pref_datum_polrok_2_absolventske_skusky = new DateTime(year + 1, 7, 1, 0, 0, 0); // default pokial nezadany alebo zadany zle
            }            
            // datum prveho tyzdna v novom skolskom roku
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_prvy_tyzden_" + year).ToLower();
            pref_datum_prvy_tyzden = ParseDateTime(str);
            // With no stored date the start is September 1 of year, and a stored date loses its
            // time. In both cases the loop below moves it back to the Monday of its week, so a
            // Wednesday goes back two days.
            if (pref_datum_prvy_tyzden == DateTime.MinValue)
            {
                pref_datum_prvy_tyzden = new DateTime(year, 9, 1);                
            }
            else
            {
                pref_datum_prvy_tyzden = pref_datum_prvy_tyzden.Date; // nechceme cas, len datum
            }
            //urci datum prveho pondelka v skol roku
            while (pref_datum_prvy_tyzden.DayOfWeek != DayOfWeek.Monday) pref_datum_prvy_tyzden = pref_datum_prvy_tyzden.AddDays(-1);

            // datum prepnut aktualny rok
            pref_datum_prepnut_aktualny_rok = GetDatumPrepnutAktualnyRok(m_Form, year);
            

            // Datum registra učiteľa            
            str = m_Form.m_DataManag.GetDBSetting("pref_datum_register_" + year).ToLower();
            // "dnes" is stored literally and means today's date at each reload; SavePreferencie
            // writes it back as "dnes" rather than as a date. Otherwise an unparsable value
            // becomes September 15 of year.
            pref_datum_register_dnes = str == "dnes";
            pref_datum_register = pref_datum_register_dnes ? DateTime.Now.Date : ParseDateTime(str);
            if (pref_datum_register == DateTime.MinValue)
            {
                pref_datum_register = new DateTime(year, 9, 15);
            }
            //
            // Dalsie

            str = m_Form.m_DataManag.GetDBSetting("pref_korigovat_tlac").ToLower();
            pref_korigovat_tlac = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_zobrazovat_meno_skoly_v_hlavicke").ToLower();
            pref_zobrazovat_meno_skoly_v_hlavicke = (str == "true" ? true : false);

            str = m_Form.m_DataManag.GetDBSetting("pref_cymeza_https").ToLower();
            pref_cymeza_https = (str == "true" ? true : false);


            str = m_Form.m_DataManag.GetDBSetting("pref_tlacit_prezvisko_menoALT").ToLower();
            pref_tlacit_prezvisko_menoALT = (str == "false" ? false : true);

            // Tri-state setting: empty, missing or other text gives NIC, which PouzivaSaPrax
            // resolves by school type.
            pref_pouziva_sa_prax = String2TrueFalseNic(m_Form.m_DataManag.GetDBSetting("pref_pouziva_sa_prax").ToLower());

            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_spolu_teoria_prax").ToLower(); // platne stlpce, napr stp - spolu teoria prax, s - len spolu atd
            // Letters of the attendance columns to show, "stp" when empty;
            // PouzivaSaDochadzkaStlpec tests each column letter with Contains.
            pref_dochadzka_spolu_teoria_prax = (str == "" ? "stp" : str);

            pref_skupiny_pouzivaju_sa = String2TrueFalseNic(m_Form.m_DataManag.GetDBSetting("pref_skupiny_pouzivaju_sa").ToLower());

            str = m_Form.m_DataManag.GetDBSetting("pref_hlavny_predmet_na_zaciatok").ToLower();
            pref_hlavny_predmet_na_zaciatok = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_kontrola_novej_verzie").ToLower();
            pref_kontrola_novej_verzie = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_instalacia_novej_verzie").ToLower();
            pref_instalacia_novej_verzie = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_instalacia_limited_user").ToLower();
            // This one is true only for an explicit "true".
            pref_instalacia_limited_user = (str == "true");

            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_typ_1").ToLower();
            pref_dochadzka_typ_1 = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_typ_7").ToLower();
            pref_dochadzka_typ_7 = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_typ_30").ToLower();
            pref_dochadzka_typ_30 = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_predmet_0").ToLower();
            pref_dochadzka_predmet_0 = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_predmet_id").ToLower();
            pref_dochadzka_predmet_id = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_dochadzka_stlpce").ToLower();
            pref_dochadzka_stlpce = Tools.StrToInt(str, 0);
            
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_priemer_priemerov_predmetov").ToLower();
            pref_klasifikacia_priemer_priemerov_predmetov = (str == "false" ? false : true);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_priemer_prospechov").ToLower();
            pref_klasifikacia_priemer_prospechov = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_priemer_znamok").ToLower();
            pref_klasifikacia_priemer_znamok = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_priemer_znamok_aj_nepovinne").ToLower();
            pref_klasifikacia_priemer_znamok_aj_nepovinne = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_zapocitat_neklasifikovanych").ToLower();
            pref_klasifikacia_zapocitat_neklasifikovanych = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka").ToLower();
            // Depends on pref_klasifikacia_zapocitat_neklasifikovanych loaded just above, so the
            // order matters. An empty setting inherits that value, "true" forces true and anything
            // else gives false.
            pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka = (str == "true" || (str == "" && pref_klasifikacia_zapocitat_neklasifikovanych));

            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_tried_priemer_prospechov").ToLower();
            pref_klasifikacia_tried_priemer_prospechov = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_tried_priemer_priemerov_predmetov").ToLower();
            pref_klasifikacia_tried_priemer_priemerov_predmetov = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_tried_priemer_znamok").ToLower();
            pref_klasifikacia_tried_priemer_znamok = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_tried_priemer_predmetu_po_ziakoch").ToLower();
            pref_klasifikacia_tried_priemer_predmetu_po_ziakoch = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_skoly_priemer_prospechov_ziakov").ToLower();
            // The school-level averages use "ano" instead of "true"; SavePreferencie writes "ano"
            // or "nie" to match.
            pref_klasifikacia_skoly_priemer_prospechov_ziakov = (str == "ano" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_skoly_priemer_znamok_ziakov").ToLower();
            pref_klasifikacia_skoly_priemer_znamok_ziakov = (str == "ano" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_skoly_priemer_priemerov_tried").ToLower();
            pref_klasifikacia_skoly_priemer_priemerov_tried = (str == "ano" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_klasifikacia_skoly_priemer_priemerov_predmetov").ToLower();
            pref_klasifikacia_skoly_priemer_priemerov_predmetov = (str == "ano" ? true : false);
            // pref_tlacit_cisty_papier is read only on the first load, so a value changed during
            // the session survives later reloads until it is saved.
            if (pref_initialized == false)
            {
                str = m_Form.m_DataManag.GetDBSetting("pref_tlacit_cisty_papier").ToLower();
                pref_tlacit_cisty_papier = (str == "true" ? true : false);
            }

            str = m_Form.m_DataManag.GetDBSetting("pref_fix_zle_vyskrtnutie_1_polrok").ToLower();
            pref_fix_zle_vyskrtnutie_1_polrok = (str == "true" ? true : false);
            // This flag is forced off unless the school year is 2006 and the clock is before the
            // cutoff in the condition.
            if (DateTime.Now.CompareTo(new DateTime(2007, 7, 15)) > 0 || year != 2006)
            {
                pref_fix_zle_vyskrtnutie_1_polrok = false;
            }

            str = m_Form.m_DataManag.GetDBSetting("pref_tlac_polrok_predmety_typ").ToLower();
            // One setting drives three flags. An empty value or "normalne" selects the normal
            // mode, and text matching none of the three leaves all three flags false.
            pref_tlac_polrok_predmety_vsetky_nazvy = (str == "vsetky_nazvy");
            pref_tlac_polrok_predmety_normalne = (str == "normalne" || str == "");
            pref_tlac_polrok_vyskrtaj_vsetko_naraz = (str == "vsetko_naraz");



            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_povolit_agenda_priebezne").ToLower();
            pref_znamkovanie_povolit_agenda_priebezne = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_povolit_nezaradene").ToLower();
            pref_znamkovanie_povolit_nezaradene = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_povolit_znamky").ToLower();
            pref_znamkovanie_povolit_znamky = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_povolit_body").ToLower();
            pref_znamkovanie_povolit_body = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_povolit_percenta").ToLower();
            pref_znamkovanie_povolit_percenta = str == "true" ? true : false;

            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_radsej_znamky").ToLower();
            // "true" or empty gives 1; other text is read as a number with 1 as fallback.
            pref_znamkovanie_radsej_znamky = (str == "true" || str == "") ? 1 : Tools.StrToInt(str, 1);

            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_necelociselne").ToLower();
            pref_znamkovanie_necelociselne = Tools.StrToInt(str, 0);

            str = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_znamky_do_kolko").ToLower();
            // Highest grade of the scale, 5 when the setting is empty.
            pref_znamkovanie_znamky_do_kolko = Tools.StrToInt(str, 5); // defaultne do paticky

            // These two settings keep their original case, unlike most of the settings above.
            pref_znamkovanie_usporiadanie = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_usporiadanie");
            pref_znamkovanie_zobrazenie = m_Form.m_DataManag.GetDBSetting("pref_znamkovanie_zobrazenie");

            str = m_Form.m_DataManag.GetDBSetting("pref_inventar_vynasobit").ToLower();
            pref_inventar_vynasobit = (str == "false" ? false : true);

            str = m_Form.m_DataManag.GetDBSetting("pref_proxy").ToLower();
            pref_proxy = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_proxy_server");
            pref_proxy_server = str;
            str = m_Form.m_DataManag.GetDBSetting("pref_proxy_port").ToLower();
            pref_proxy_port = Tools.StrToInt(str, 0);
            str = m_Form.m_DataManag.GetDBSetting("pref_proxy_auth").ToLower();
            pref_proxy_auth = (str == "true" ? true : false);
            str = m_Form.m_DataManag.GetDBSetting("pref_proxy_meno");
            pref_proxy_meno = str;
            str = m_Form.m_DataManag.GetDBSetting("pref_proxy_heslo");
            if (str != null && str != "")
            {
                // A stored password is decoded in two steps, DataManag.StringWebOdkoduj followed
                // by StringOdkoduj with 4. SavePreferencie applies the matching encoders in the
                // reverse order. An empty value is kept as it is.
                str = DataManag.StringWebOdkoduj(str);
                str = DataManag.StringOdkoduj(str, 4);
            }
            pref_proxy_heslo = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_cipova_karta_cislo_zadat").ToLower();
            pref_cipova_karta_cislo_zadat = str == "true" ? true : false;

            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_tlacit_mena").ToLower();
            pref_katalog_tlacit_mena = str=="false"?false:true;
            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_predmety_co_nema").ToLower();
            pref_katalog_predmety_co_nema = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_predmety_vzdelavaci_program").ToLower();
            pref_katalog_predmety_vzdelavaci_program = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_predmety_zoznam_triedy").ToLower();
            pref_katalog_predmety_zoznam_triedy = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_predmety_vysvedcenie").ToLower();
            pref_katalog_predmety_vysvedcenie = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_predmety_skratky").ToLower();
            pref_katalog_predmety_skratky = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_katalog_polroky").ToLower();
            pref_katalog_polroky = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_vzdelavaci_poukaz_tlacit_vydanie").ToLower();
            pref_vzdelavaci_poukaz_tlacit_vydanie = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_vzdelavaci_poukaz_tlacit_prijatie").ToLower();
            pref_vzdelavaci_poukaz_tlacit_prijatie = str == "true" ? true : false;

            str = m_Form.m_DataManag.GetDBSetting("pref_font_property");
            pref_font_property = str;
            str = m_Form.m_DataManag.GetDBSetting("pref_font_static");
            pref_font_static = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_font_color_property").ToLower();
            // Tools.ColorFromString with black as fallback. SavePreferencie stores black as an
            // empty string, so black reads back as black.
            pref_font_color_property = Tools.ColorFromString(str, Color.Black);
            str = m_Form.m_DataManag.GetDBSetting("pref_font_color_static").ToLower();
            pref_font_color_static = Tools.ColorFromString(str, Color.Black);

            str = m_Form.m_DataManag.GetDBSetting("pref_uvodny_pohlad_meniny_ucitelov").ToLower();
            pref_uvodny_pohlad_meniny_ucitelov = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_uvodny_pohlad_narodeniny_ucitelov").ToLower();
            pref_uvodny_pohlad_narodeniny_ucitelov = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_student_skola_organizacna_zlozka").ToLower();
            pref_student_skola_organizacna_zlozka = str == "true" ? true : false;

            str = m_Form.m_DataManag.GetDBSetting("pref_konverzia_zaokruhlenie_desatiny").ToLower();
            pref_konverzia_zaokruhlenie_desatiny = Tools.StrToInt(str, 2);
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_hlavicka").ToLower();
            pref_maturita_dodatok_hlavicka = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_hodiny_celkovo").ToLower();
            pref_maturita_dodatok_hodiny_celkovo = str == "true" ? true : false;
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_hodiny_tyzdenne").ToLower();
            pref_maturita_dodatok_hodiny_tyzdenne = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_vyuc_jazyk_kompres").ToLower();
            pref_maturita_dodatok_vyuc_jazyk_kompres = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_vyuc_jazyk").ToLower();
            pref_maturita_dodatok_vyuc_jazyk = str == "false" ? false : true;
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_hodiny_celkovo_hlavicka");
            // The header texts keep their defaults unless a non-empty setting exists, and they are
            // not lowercased.
            if (str != null && str != "") pref_maturita_dodatok_hodiny_celkovo_hlavicka = str;
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_hodiny_tyzdenne_hlavicka");
            if (str != null && str != "") pref_maturita_dodatok_hodiny_tyzdenne_hlavicka = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_dodatok_pocet_tyzdnov");
            // A semicolon list of week counts indexed by year of study. The array has at least 9
            // entries, and entries beyond the list become 32. Items are read with Tools.StrToInt
            // using 0 as fallback. Example: "0;30;30" gives 0, 30, 30 and six times 32.
            string[] rSplit = str.Split(';');
            pref_maturita_dodatok_pocet_tyzdnov = new int[Math.Max(rSplit.Length,9 /* default pocet*/ )];
            for (int z = 0; z < pref_maturita_dodatok_pocet_tyzdnov.Length; z++)
            {
                pref_maturita_dodatok_pocet_tyzdnov[z] = rSplit.Length > z ? Tools.StrToInt(rSplit[z], 0) :
                    32; // default pocet
            }

            // The year follows the key directly, without an underscore; the value is kept only
            // when it is non-empty.
            str = m_Form.m_DataManag.GetDBSetting("pref_maturita_predseda_smk" + m_Form.m_CurrentYear);
            if (str != null && str != "") pref_maturita_predseda_smk = str;

            str = m_Form.m_DataManag.GetDBSetting("pref_charakteristika_odbor_rod").ToLower();
            pref_charakteristika_odbor_rod = str == "true" ? true : false;

            str = m_Form.m_DataManag.GetDBSetting("pref_plan_vzdelavaci_student_podla_znamok").ToLower();
            pref_plan_vzdelavaci_student_podla_znamok = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_zaver_absol_znamka_pad").ToLower();
            pref_zaver_absol_znamka_pad = str == "false" ? false : true;

            str = m_Form.m_DataManag.GetDBSetting("pref_zaverecna_sprava_komplet_vyhlaska").ToLower();
            pref_zaverecna_sprava_komplet_vyhlaska = (str == "true" ? true : false);

            str = m_Form.m_DataManag.GetDBSetting("pref_zriadovatel_typ").ToLower();
            // Empty gives 0; SavePreferencie writes this setting only when it is not 0.
            pref_zriadovatel_typ = str != "" ? Tools.StrToInt(str) : 0;

            str = m_Form.m_DataManag.GetDBSetting("pref_vcelicky_pomenovanie");
            // Accepted only when the text contains '|' after its first character; otherwise the
            // previous value stays, which is the built-in text at first.
            if (str != "" && str.IndexOf('|')>0)
            {
                pref_vcelicky_pomenovanie = str;
            }
            
            // The cache stamps are set last. If reading any setting throws, the previous stamps
            // stay in place and the next InitPreferencie call retries.
            pref_initialized = true;
            pref_initialized_time = System.DateTime.Now;
            pref_initialized_yearid = year;
        }        
        public static void SavePreferencie(MainForm m_Form)
        {
            // Writes each preference back through SetDBSetting with both flags false, and the
            // single SaveDBSettings call at the end completes the save. Bools are stored as "true"
            // or "false", the forms ReinitPreferencie reads back.
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_obcianstvo_skratka", (pref_vysvedcenie_obcianstvo_skratka ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_oslobodeny_neabsolvoval", (pref_oslobodeny_neabsolvoval ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_prospel_s_pomlckami", pref_prospel_s_pomlckami.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_hodiny_s_pomlckami", pref_hodiny_s_pomlckami ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_pracoval_s_pomlckami", pref_pracoval_s_pomlckami ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_sk_alt_pomlcka", pref_sk_alt_pomlcka ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_sk_alt_enter", pref_sk_alt_enter ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_alt_miesto_narodenia_preklad", pref_alt_miesto_narodenia_preklad ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_anglicky_americky", (pref_datum_anglicky_americky ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_rok_dochadzky_do_16", pref_vysvedcenie_rok_dochadzky_do_16, false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_predmet_velke_pismeno", (pref_vysvedcenie_predmet_velke_pismeno ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_spravanie_slovne_slovom", pref_vysvedcenie_spravanie_slovne_slovom ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_spravanie_cislom_podla_znamky", pref_vysvedcenie_spravanie_cislom_podla_znamky ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_slovne_styl", pref_vysvedcenie_slovne_styl, false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_tlac_meno_ucitel_riaditel", pref_vysvedcenie_tlac_meno_ucitel_riaditel ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_tlac_qr_kod", pref_vysvedcenie_tlac_qr_kod ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vysvedcenie_automatika", pref_vysvedcenie_automatika ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_vyskrtavat_vysvedcenia", pref_vyskrtavat_vysvedcenia ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vyskrtavat_dolozku", pref_vyskrtavat_dolozku ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vyskrt_hrubka", pref_vyskrt_hrubka.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vyskrt_typ", pref_vyskrt_typ.ToString(), false, false);
            // Stamps the current date, so ReinitPreferencie starts reading pref_vyskrt_percx and
            // pref_vyskrt_percy.
            m_Form.m_DataManag.SetDBSetting("pref_vyskrt_fix_date", DataProp.GetDatumPropertyValue(DateTime.Now, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vyskrt_percx", pref_vyskrt_percx.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vyskrt_percy", pref_vyskrt_percy.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vyskrt_dolozka_typ", pref_vyskrt_dolozka_typ.ToString(), false, false);

            // datumy polrokov a stvrtrokov
            m_Form.m_DataManag.SetDBSetting("pref_datum_polrok_1", null, false, false);
            // Setting the unsuffixed half-year key to null makes ReinitPreferencie use the
            // year-suffixed key written next.
            m_Form.m_DataManag.SetDBSetting("pref_datum_polrok_1_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_polrok_1, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_stvrtrok_1_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_stvrtrok_1, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_stvrtrok_3_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_stvrtrok_3, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_polrok_2_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_polrok_2, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_polrok_2_maturanti_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_polrok_2_maturanti, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_polrok_2_zaverecne_skusky_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_polrok_2_zaverecne_skusky, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_polrok_2_absolventske_skusky_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_polrok_2_absolventske_skusky, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_prvy_tyzden_" + m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_prvy_tyzden, "datum_db"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_datum_prepnut_aktualny_rok_" +
                m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_prepnut_aktualny_rok, "datum_db"), false, false);
            // The literal "dnes" is written back so that the register date keeps following the
            // current day after a reload.
            if (pref_datum_register_dnes)
            {
                m_Form.m_DataManag.SetDBSetting("pref_datum_register_" +
                    m_Form.m_CurrentYear,"dnes",false,false);
            }
            else
            {
                m_Form.m_DataManag.SetDBSetting("pref_datum_register_" +
                    m_Form.m_CurrentYear, DataProp.GetDatumPropertyValue(pref_datum_register, "datum_db"), false, false);
            }
            m_Form.m_DataManag.SetDBSetting("pref_korigovat_tlac", pref_korigovat_tlac ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_zobrazovat_meno_skoly_v_hlavicke", pref_zobrazovat_meno_skoly_v_hlavicke ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_cymeza_https", pref_cymeza_https ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_tlacit_prezvisko_menoALT", (pref_tlacit_prezvisko_menoALT ? "true" : "false"), false, false);

            m_Form.m_DataManag.SetDBSetting("pref_pouziva_sa_prax", TrueFalseNic2String(pref_pouziva_sa_prax), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_spolu_teoria_prax", pref_dochadzka_spolu_teoria_prax, false, false);
            
            m_Form.m_DataManag.SetDBSetting("pref_skupiny_pouzivaju_sa", TrueFalseNic2String(pref_skupiny_pouzivaju_sa), false, false);

            m_Form.m_DataManag.SetDBSetting("pref_hlavny_predmet_na_zaciatok", pref_hlavny_predmet_na_zaciatok ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_kontrola_novej_verzie", pref_kontrola_novej_verzie ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_instalacia_novej_verzie", pref_instalacia_novej_verzie ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_instalacia_limited_user", pref_instalacia_limited_user ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_typ_1", pref_dochadzka_typ_1 ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_typ_7", pref_dochadzka_typ_7 ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_typ_30", pref_dochadzka_typ_30 ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_predmet_0", pref_dochadzka_predmet_0 ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_predmet_id", pref_dochadzka_predmet_id ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_dochadzka_stlpce", pref_dochadzka_stlpce.ToString(), false, false);

            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_priemer_priemerov_predmetov", (pref_klasifikacia_priemer_priemerov_predmetov ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_priemer_prospechov", (pref_klasifikacia_priemer_prospechov ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_priemer_znamok", (pref_klasifikacia_priemer_znamok ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_priemer_znamok_aj_nepovinne", (pref_klasifikacia_priemer_znamok_aj_nepovinne ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_zapocitat_neklasifikovanych", (pref_klasifikacia_zapocitat_neklasifikovanych ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka", (pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka ? "true" : "false"), false, false);

            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_tried_priemer_prospechov", (pref_klasifikacia_tried_priemer_prospechov ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_tried_priemer_priemerov_predmetov", (pref_klasifikacia_tried_priemer_priemerov_predmetov ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_tried_priemer_znamok", (pref_klasifikacia_tried_priemer_znamok ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_tried_priemer_predmetu_po_ziakoch", (pref_klasifikacia_tried_priemer_predmetu_po_ziakoch ? "true" : "false"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_skoly_priemer_prospechov_ziakov", (pref_klasifikacia_skoly_priemer_prospechov_ziakov ? "ano" : "nie"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_skoly_priemer_znamok_ziakov", (pref_klasifikacia_skoly_priemer_znamok_ziakov ? "ano" : "nie"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_skoly_priemer_priemerov_tried", (pref_klasifikacia_skoly_priemer_priemerov_tried ? "ano" : "nie"), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_klasifikacia_skoly_priemer_priemerov_predmetov", (pref_klasifikacia_skoly_priemer_priemerov_predmetov ? "ano" : "nie"), false, false);

            m_Form.m_DataManag.SetDBSetting("pref_tlacit_cisty_papier", pref_tlacit_cisty_papier ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_fix_zle_vyskrtnutie_1_polrok", pref_fix_zle_vyskrtnutie_1_polrok ? "true" : "false", false, false);

            // Priority is normalne, then vsetky_nazvy, then vsetko_naraz. With all three false an
            // empty string is stored, which ReinitPreferencie reads back as normalne.
            m_Form.m_DataManag.SetDBSetting("pref_tlac_polrok_predmety_typ", 
                pref_tlac_polrok_predmety_normalne ? "normalne" : 
                (pref_tlac_polrok_predmety_vsetky_nazvy ? "vsetky_nazvy" : 
                (pref_tlac_polrok_vyskrtaj_vsetko_naraz ? "vsetko_naraz" : "")), false, false);

            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_povolit_agenda_priebezne", pref_znamkovanie_povolit_agenda_priebezne ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_povolit_nezaradene", pref_znamkovanie_povolit_nezaradene ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_povolit_znamky", pref_znamkovanie_povolit_znamky ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_povolit_body", pref_znamkovanie_povolit_body ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_povolit_percenta", pref_znamkovanie_povolit_percenta ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_radsej_znamky", pref_znamkovanie_radsej_znamky.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_znamky_do_kolko", pref_znamkovanie_znamky_do_kolko.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_necelociselne", pref_znamkovanie_necelociselne.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_usporiadanie", pref_znamkovanie_usporiadanie, false, false);
            m_Form.m_DataManag.SetDBSetting("pref_znamkovanie_zobrazenie", pref_znamkovanie_zobrazenie, false, false);
            //
            m_Form.m_DataManag.SetDBSetting("pref_inventar_vynasobit", pref_inventar_vynasobit ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_proxy", pref_proxy ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_proxy_server", pref_proxy_server, false, false);
            m_Form.m_DataManag.SetDBSetting("pref_proxy_port", pref_proxy_port.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_proxy_auth", pref_proxy_auth ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_proxy_meno", pref_proxy_meno, false, false);
            // An empty password is stored empty; any other is encoded in the reverse order of the
            // decoding in ReinitPreferencie.
            string p_pass = pref_proxy_heslo;
            if (p_pass != "")
            {
                p_pass = DataManag.StringZakoduj(p_pass, 4);
                p_pass = DataManag.StringWebZakoduj(p_pass, false);
            }
            m_Form.m_DataManag.SetDBSetting("pref_proxy_heslo", p_pass, false, false);

            m_Form.m_DataManag.SetDBSetting("pref_cipova_karta_cislo_zadat", pref_cipova_karta_cislo_zadat ? "true" : "false", false, false);

            // tlac
            m_Form.m_DataManag.SetDBSetting("pref_font_property", pref_font_property, false, false);
            m_Form.m_DataManag.SetDBSetting("pref_font_static", pref_font_static, false, false);
            // Black is stored as an empty string, and any other colour in six-digit HTML form
            // through Tools.ColorToHTML6.
            m_Form.m_DataManag.SetDBSetting("pref_font_color_property", pref_font_color_property == Color.Black ? "" : Tools.ColorToHTML6(pref_font_color_property), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_font_color_static", pref_font_color_static == Color.Black ? "" : Tools.ColorToHTML6(pref_font_color_static), false, false);

            // Both helpers are called with saveImmediately false, so their settings join the
            // single SaveDBSettings call at the end.
            SaveKatalogPreferencie(m_Form,false);
            SaveVzdelavaciPoukazPreferencie(m_Form,false);

            m_Form.m_DataManag.SetDBSetting("pref_uvodny_pohlad_meniny_ucitelov", pref_uvodny_pohlad_meniny_ucitelov ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_uvodny_pohlad_narodeniny_ucitelov", pref_uvodny_pohlad_narodeniny_ucitelov ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_student_skola_organizacna_zlozka", pref_student_skola_organizacna_zlozka ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_konverzia_zaokruhlenie_desatiny", pref_konverzia_zaokruhlenie_desatiny.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_hlavicka", pref_maturita_dodatok_hlavicka ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_hodiny_celkovo", pref_maturita_dodatok_hodiny_celkovo ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_hodiny_tyzdenne", pref_maturita_dodatok_hodiny_tyzdenne ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_vyuc_jazyk", pref_maturita_dodatok_vyuc_jazyk ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_vyuc_jazyk_kompres", pref_maturita_dodatok_vyuc_jazyk_kompres ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_hodiny_tyzdenne_hlavicka", pref_maturita_dodatok_hodiny_tyzdenne_hlavicka, false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_hodiny_celkovo_hlavicka", pref_maturita_dodatok_hodiny_celkovo_hlavicka, false, false);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Joins the week counts with ';', the layout ReinitPreferencie splits.
            for (int z = 0; z < pref_maturita_dodatok_pocet_tyzdnov.Length;z++ )
            {
                if(z>0) sb.Append(';');
                sb.Append(pref_maturita_dodatok_pocet_tyzdnov[z]);
            }
            m_Form.m_DataManag.SetDBSetting("pref_maturita_dodatok_pocet_tyzdnov", sb.ToString(), false, false);
            m_Form.m_DataManag.SetDBSetting("pref_maturita_predseda_smk" + m_Form.m_CurrentYear, pref_maturita_predseda_smk, false, false);

            m_Form.m_DataManag.SetDBSetting("pref_charakteristika_odbor_rod", pref_charakteristika_odbor_rod ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_plan_vzdelavaci_student_podla_znamok", pref_plan_vzdelavaci_student_podla_znamok ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_zaver_absol_znamka_pad", pref_zaver_absol_znamka_pad ? "true" : "false", false, false);

            m_Form.m_DataManag.SetDBSetting("pref_zaverecna_sprava_komplet_vyhlaska", pref_zaverecna_sprava_komplet_vyhlaska ? "true" : "false", false, false);
            
            if (pref_zriadovatel_typ != 0)
            {
                m_Form.m_DataManag.SetDBSetting("pref_zriadovatel_typ", pref_zriadovatel_typ.ToString(), false, false);
            }
            m_Form.m_DataManag.SetDBSetting("pref_vcelicky_pomenovanie", pref_vcelicky_pomenovanie, false, false);
            m_Form.m_DataManag.SaveDBSettings();
        }

        public static int GetMaturitaDodatokPocetTyzdnov(int rocnik)
        {
            // A negative index gives 0, and an index past the array, or no array at all, gives 32.
            // Example: with the default array rocnik 0 gives 0 and rocnik 3 gives 32.
            if (rocnik < 0) return 0;
            if (pref_maturita_dodatok_pocet_tyzdnov == null || rocnik>=pref_maturita_dodatok_pocet_tyzdnov.Length)
            {
                return 32;
            }
            return pref_maturita_dodatok_pocet_tyzdnov[rocnik];
        }

        public static void SaveKatalogPreferencie(MainForm m_Form, bool saveImmediately)
        {
            m_Form.m_DataManag.SetDBSetting("pref_katalog_tlacit_mena", pref_katalog_tlacit_mena ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_katalog_predmety_co_nema", pref_katalog_predmety_co_nema ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_katalog_predmety_vzdelavaci_program", pref_katalog_predmety_vzdelavaci_program ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_katalog_predmety_zoznam_triedy", pref_katalog_predmety_zoznam_triedy ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_katalog_predmety_vysvedcenie", pref_katalog_predmety_vysvedcenie ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_katalog_predmety_skratky", pref_katalog_predmety_skratky ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_katalog_polroky", pref_katalog_polroky, false, false);
            // saveImmediately lets a caller save just these settings at once; SavePreferencie
            // passes false and saves once at its end.
            if (saveImmediately)
            {
                m_Form.m_DataManag.SaveDBSettings();
            }
        }

        public static void SaveVzdelavaciPoukazPreferencie(MainForm m_Form, bool saveImmediately)
        {
            m_Form.m_DataManag.SetDBSetting("pref_vzdelavaci_poukaz_tlacit_vydanie", pref_vzdelavaci_poukaz_tlacit_vydanie ? "true" : "false", false, false);
            m_Form.m_DataManag.SetDBSetting("pref_vzdelavaci_poukaz_tlacit_prijatie", pref_vzdelavaci_poukaz_tlacit_prijatie ? "true" : "false", false, false);      
            // Same pattern as SaveKatalogPreferencie: save at once only when asked.
            if (saveImmediately)
            {
                m_Form.m_DataManag.SaveDBSettings();
            }
        }

        public static bool KatalogRocnikPolrok(int rocnik, int polrok)
        {
            // pref_katalog_polroky holds "rocnik_polrok" items and is searched as plain text; for
            // example (2, 1) is found in "1_2;2_1".
            bool vrat = pref_katalog_polroky.IndexOf(rocnik.ToString() + "_" + polrok.ToString()) >= 0;
            return vrat;
        }

        public static DateTime GetDatumPrepnutAktualnyRok(MainForm m_Form, int YearID)
        {
            string str = m_Form.m_DataManag.GetDBSetting("pref_datum_prepnut_aktualny_rok_" + YearID).ToLower();
            DateTime vrat = ParseDateTime(str);
            // The switch date must lie between July 1 and September 1 of YearID inclusive. A
            // missing or outside value becomes July 1, and a valid one loses its time.
            if (vrat == DateTime.MinValue || vrat.CompareTo(new DateTime(YearID, 7, 1)) < 0 || vrat.CompareTo(new DateTime(YearID, 9, 1)) > 0)
            {
                vrat = new DateTime(YearID, 7, 1);
            }
            else
            {
                vrat = vrat.Date; // nechceme cas, len datum
            }
            return vrat;
        }
        
        public static string TrueFalseNic2String(TrueFalseNic tfn)
        {
            // NIC is stored as null, so the setting is written empty and String2TrueFalseNic reads
            // it back as NIC.
            if (tfn == TrueFalseNic.TRUE) return "true";
            if (tfn == TrueFalseNic.FALSE) return "false";
            if (tfn == TrueFalseNic.NIC) return null;
            return null;
        }
		
		public static TrueFalseNic String2TrueFalseNic(string str)
		{
			// Case-insensitive; null, empty and any text other than true or false give NIC.
			if (str == null || str == "") return TrueFalseNic.NIC;
			if (str.ToLower() == "true") return TrueFalseNic.TRUE;
			if (str.ToLower() == "false") return TrueFalseNic.FALSE;
			return TrueFalseNic.NIC;
		}

        public bool PouzivajuSaSkupiny()
        {
            InitPreferencie(m_Form);
            // Groups count as used only when the setting is explicitly true; NIC counts as not
            // used.
            if (pref_skupiny_pouzivaju_sa == TrueFalseNic.NIC) return false;
            return pref_skupiny_pouzivaju_sa == TrueFalseNic.TRUE ? true : false;
        }

        public bool PouzivaSaPrax()
        {
            InitPreferencie(m_Form);
            // With no explicit setting, school types "1" and "5" from m_DataManag.GetSchoolType
            // default to false and every other type to true.
            if (pref_pouziva_sa_prax == TrueFalseNic.NIC)
            {
                string typ_skoly = m_Form.m_DataManag.GetSchoolType();
                if (typ_skoly == "1" || typ_skoly=="5")
                {
                    return false; // Default pre ZS a OZŠ.
                }
                return true; // Default pre ostatné
            }
            return pref_pouziva_sa_prax == TrueFalseNic.TRUE ? true : false; 
        }

        /// <summary>
        /// Vypočíta, či sa má daný stĺpec dochádzky (spolu/teoria/prax) zobrazovať.
        /// </summary>
        /// <param name="stlpec"></param>
        /// <returns></returns>
        public bool PouzivaSaDochadzkaStlpec(string stlpec)
        {
            // When PouzivaSaPrax is true, the column letter must occur in
            // pref_dochadzka_spolu_teoria_prax, for example "t" in "stp". Otherwise only the
            // column "s" is shown.
            if (PouzivaSaPrax())
            {
                if (pref_dochadzka_spolu_teoria_prax.Contains(stlpec))
                {
                    return true;
                }
                return false;
            }
            if (stlpec == "s")
            {
                return true;
            }
            return false;
        }


        public static double PrevodNaKoruny(double hodnota, bool zKoruny)
        {
            // zKoruny says whether hodnota is already in koruny; only the other case is
            // multiplied, by 30.126. Example: 10 becomes 301.26.
            if (zKoruny) return hodnota;
            double vrat = hodnota * 30.126;
            return vrat;
        }
        public static double PrevodNaEura(double hodnota, bool zKoruny)
        {
            if (!zKoruny) return hodnota;
            // Inverse of PrevodNaKoruny: a koruny value is divided by 30.126, so 301.26 becomes
            // 10.
            double vrat = hodnota / 30.126;
            return vrat;
        }
        public static double PrevodNaKoruny(double hodnota)
        {
            // The one-argument forms take the source currency from pref_radsej_koruny_ako_euro.
            // That field is set once, at type initialization, by comparing the clock with the
            // cutoff in its initializer.
            return PrevodNaKoruny(hodnota, pref_radsej_koruny_ako_euro);
        }

        public static double PrevodNaEura(double hodnota)
        {
            return PrevodNaEura(hodnota, pref_radsej_koruny_ako_euro);
        }

        public static double PrevodNaPreferovanuMenu(double hodnota, bool zKoruny)
        {
            // Converts to whichever currency pref_radsej_koruny_ako_euro prefers;
            // PrevodNaNepreferovanuMenu below converts to the other one.
            if (pref_radsej_koruny_ako_euro)
            {
                return PrevodNaKoruny(hodnota, zKoruny);
            }
            return PrevodNaEura(hodnota, zKoruny);
        }
        public static double PrevodNaNepreferovanuMenu(double hodnota, bool zKoruny)
        {
            if (!pref_radsej_koruny_ako_euro)
            {
                return PrevodNaKoruny(hodnota, zKoruny);
            }
            return PrevodNaEura(hodnota, zKoruny);
        }

        public static double ZaokruhliEuro(double hodnota, int desatinneMiesta)
        {
            // Negative values use Math.Round, whose default rounds a midpoint to the nearest even
            // digit; positive values use the half-up code below.
            if (hodnota < 0) return Math.Round(hodnota, desatinneMiesta);
            double na = 1;
            // na becomes 10 raised to desatinneMiesta, for example 100 for two places and 1 for
            // zero places.
            for (int i = 0; i < desatinneMiesta; i++) na *= 10;
            // Rounds half up for positive values: lDelta exactly 0.5 takes the higher value. For
            // example 2.345 at 2 places gives 234.5, l = 234 and 2.35, subject to floating-point
            // error in hodnota*na. Negative values go through Math.Round instead.
            long l = (long)(hodnota * na);
            double lDelta = hodnota * na - l;
            if (lDelta < 0.5) return l / na;
            return ((l + 1) / na);
        }

        public static double ZaokruhliKoruny(double hodnota, int desatinneMiesta)
        {
            // Same rounding as for euro.
            return ZaokruhliEuro(hodnota, desatinneMiesta);
        }

        public static string IDTlacivaNormalizuj(string idTlaciva)
        {
            // Removes every space and uppercases, so "ab * 1234" and "AB*1234" compare equal.
            return idTlaciva.Replace(" ", "").ToUpper();
        }


        public static bool IDTlacivaJePlatne(string idTlaciva)
        {
            idTlaciva = IDTlacivaNormalizuj(idTlaciva);
            // After normalising, a valid ID is '*' followed by a number, or two characters, '*'
            // and a number, and it needs at least 6 characters. Example: "AB*1234" and "*12345"
            // pass, while "ABC1234" fails. Tools.StrToInt reads the numeric part with -1 as
            // fallback, and a result of -1 is rejected.
            if (idTlaciva.Length < 6) return false;
            if (idTlaciva[0] == '*')
            {
                if (Tools.StrToInt(idTlaciva.Substring(1), -1) == -1) return false;
                return true; // *X
            }
            else
            {
                if (idTlaciva[2] == '*')
                {
                    if (Tools.StrToInt(idTlaciva.Substring(3), -1) == -1) return false;
                    return true; // XX*XXXX
                }
                return false; // XXXXXXX
            }
        }

        public static bool PrefVysvedcenieAutomatika()
        {
            return true;
        }

        // === preferencie ===

        public static bool pref_initialized = false;
        /// <summary>
        /// Cache stamps written at the end of ReinitPreferencie and read by InitPreferencie: the
        /// school year and the time of the last full load.
        /// </summary>
        public static int pref_initialized_yearid = 0;
        public static DateTime pref_initialized_time = DateTime.MinValue;

        public static bool pref_vysvedcenie_obcianstvo_skratka = true;
        public static bool pref_oslobodeny_neabsolvoval = true;
        /// <summary>
        /// 1, 2 or another number from the setting; ReinitPreferencie maps "true" and empty to 1
        /// and "false" to 2.
        /// </summary>
        public static int pref_prospel_s_pomlckami = 1;
        public static bool pref_hodiny_s_pomlckami = false;
        public static bool pref_pracoval_s_pomlckami = false;
        public static bool pref_sk_alt_pomlcka = true;
        public static bool pref_sk_alt_enter = true;
        public static bool pref_alt_miesto_narodenia_preklad = true;
        /// <summary>
        /// Kept as a string, "true" by default; ReinitPreferencie stores any other text as given.
        /// </summary>
        public static string pref_vysvedcenie_rok_dochadzky_do_16 = "true";
        public static bool pref_vysvedcenie_predmet_velke_pismeno = true;
        public static bool pref_vysvedcenie_spravanie_slovne_slovom = false;
        public static bool pref_vysvedcenie_tlac_meno_ucitel_riaditel = true;
        public static bool pref_vysvedcenie_tlac_qr_kod = true;
        public static bool pref_vysvedcenie_spravanie_cislom_podla_znamky = true;
        public static bool pref_vysvedcenie_automatika = true;
        /// <summary>
        /// Lowercased style for word evaluation; "default" or empty lets the print style choose in
        /// GetZnamkaStyle.
        /// </summary>
        public static string pref_vysvedcenie_slovne_styl = "default";
        public static bool pref_vyskrtavat_vysvedcenia = false;
        public static bool pref_vyskrtavat_dolozku = false;
        public static int pref_vyskrt_hrubka = 2;
        public static int pref_vyskrt_typ = 1;
        public static int pref_vyskrt_percx = 0;
        public static int pref_vyskrt_percy = 0;
        public static int pref_vyskrt_dolozka_typ = 1;
        /// <summary>
        /// Every date preference starts as DateTime.MinValue and is replaced by a stored or default
        /// date on the first load.
        /// </summary>
        public static DateTime pref_datum_stvrtrok_1 = DateTime.MinValue;  
        public static DateTime pref_datum_polrok_1 = DateTime.MinValue;
        public static DateTime pref_datum_stvrtrok_3 = DateTime.MinValue;
        public static DateTime pref_datum_polrok_2 = DateTime.MinValue;
        public static DateTime pref_datum_polrok_2_maturanti = DateTime.MinValue;
        public static DateTime pref_datum_polrok_2_zaverecne_skusky = DateTime.MinValue;
        public static DateTime pref_datum_polrok_2_absolventske_skusky = DateTime.MinValue;
        public static DateTime pref_datum_prvy_tyzden = DateTime.MinValue;
        public static DateTime pref_datum_prepnut_aktualny_rok = DateTime.MinValue;
        public static bool pref_datum_anglicky_americky = false; // mesiac/den/rok
        public static bool pref_datum_register_dnes = false; // ci je register ucitela na dnesny datum
        public static DateTime pref_datum_register = DateTime.MinValue; // datum registra ucitela alebo dnes (v zavislosti od pref_datum_register_dnes)
        
        public static bool pref_korigovat_tlac = false;
        public static bool pref_zobrazovat_meno_skoly_v_hlavicke = false;
        public static bool pref_cymeza_https = false;
        
        public static bool pref_zapocitat_ziakov_odidenych = false;
        public static bool pref_zapocitat_ziakov_prerusenych = false;

        public static bool pref_odbor_zameranie_po_novom = true;

		public static bool pref_tlacit_prezvisko_menoALT = true;

		public static bool pref_tlacit_cisty_papier = false;

		/// <summary>
		/// Tri-state; NIC means the school type decides, see PouzivaSaPrax.
		/// </summary>
		public static TrueFalseNic pref_pouziva_sa_prax = TrueFalseNic.NIC;
        public static string pref_dochadzka_spolu_teoria_prax = "stp";
		public static TrueFalseNic pref_skupiny_pouzivaju_sa = TrueFalseNic.NIC;
		public static bool pref_hlavny_predmet_na_zaciatok = true;
        public static bool pref_kontrola_novej_verzie = true;
        public static bool pref_instalacia_novej_verzie = true;
        public static bool pref_instalacia_limited_user = false;
        public static bool pref_dochadzka_typ_1 = true; // tlac typu dochadzky
        public static bool pref_dochadzka_typ_7 = true; // tlac typu dochadzky
        public static bool pref_dochadzka_typ_30 = true; // tlac typu dochadzky
        public static bool pref_dochadzka_predmet_0 = true;
        public static bool pref_dochadzka_predmet_id = false;
        public static int pref_dochadzka_stlpce = 0;

		public static bool pref_klasifikacia_priemer_prospechov = true;
		public static bool pref_klasifikacia_priemer_priemerov_predmetov = true;
		public static bool pref_klasifikacia_priemer_znamok = false;
		public static bool pref_klasifikacia_priemer_znamok_aj_nepovinne = false;
		public static bool pref_klasifikacia_zapocitat_neklasifikovanych = false;
        public static bool pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka = false;
		
		public static bool pref_klasifikacia_tried_priemer_prospechov = true;
		public static bool pref_klasifikacia_tried_priemer_priemerov_predmetov = false;
		public static bool pref_klasifikacia_tried_priemer_znamok = false;
		public static bool pref_klasifikacia_tried_priemer_predmetu_po_ziakoch = false;

        public static bool pref_klasifikacia_skoly_priemer_znamok_ziakov = false;
        public static bool pref_klasifikacia_skoly_priemer_priemerov_tried = false;
        public static bool pref_klasifikacia_skoly_priemer_prospechov_ziakov = true;
        public static bool pref_klasifikacia_skoly_priemer_priemerov_predmetov = false;

        public static bool pref_fix_zle_vyskrtnutie_1_polrok = false;

        public static bool pref_tlac_polrok_predmety_normalne = true;
        public static bool pref_tlac_polrok_predmety_vsetky_nazvy = false;
        public static bool pref_tlac_polrok_vyskrtaj_vsetko_naraz = false;

        public static int pref_znamkovanie_radsej_znamky = 1;

		public static bool pref_znamkovanie_povolit_agenda_priebezne = false;
		public static bool pref_znamkovanie_povolit_nezaradene = true;
		public static bool pref_znamkovanie_povolit_znamky = true;
		public static bool pref_znamkovanie_povolit_body = true;
		public static bool pref_znamkovanie_povolit_percenta = true;
        public static int pref_znamkovanie_znamky_do_kolko = 5; // beznym stupnom je do 5
        public static int pref_znamkovanie_necelociselne = 0;
		public static string pref_znamkovanie_usporiadanie = "";
		public static string pref_znamkovanie_zobrazenie = "";

        public static bool pref_znamkovanie_povolit_zmenu_typu_predmetu = true;
        public static bool pref_znamkovanie_zobrazit_sync_cas = true;

		// peniaze
        public static bool pref_radsej_koruny_ako_euro = DateTime.Now.CompareTo(new DateTime(2009, 1, 1))<0;
        /// <summary>
        /// Number of decimals, 2 unless the setting gives another number.
        /// </summary>
        public static int pref_konverzia_zaokruhlenie_desatiny = 2;

		// inventar
		public static bool pref_inventar_vynasobit = true;

		//proxy pre net
		public static bool pref_proxy = false;
		public static string pref_proxy_server = "";
		/// <summary>
		/// Default 8080 until the first load, which passes 0 as the fallback to Tools.StrToInt.
		/// </summary>
		public static int pref_proxy_port = 8080;
		public static bool pref_proxy_auth = false;
		public static string pref_proxy_meno = "";
		public static string pref_proxy_heslo = "";
		public static bool pref_cipova_karta_cislo_zadat = false;

		public static int pref_katalog_zaciatocny_rocnik = -1;
		public static bool pref_katalog_tlacit_mena = true;
		public static bool pref_katalog_predmety_co_nema = false;
		public static bool pref_katalog_predmety_vzdelavaci_program = false;
		public static bool pref_katalog_predmety_zoznam_triedy = true;
		public static bool pref_katalog_predmety_vysvedcenie = true;
		public static bool pref_katalog_predmety_skratky = false;
		/// <summary>
		/// Items of the form "rocnik_polrok", searched by KatalogRocnikPolrok.
		/// </summary>
		public static string pref_katalog_polroky = "";		
		public static bool pref_vzdelavaci_poukaz_tlacit_vydanie = true;
		public static bool pref_vzdelavaci_poukaz_tlacit_prijatie = false;

		// font pri tlaci
		public static string pref_font_property = "";
		public static string pref_font_static = "";
		public static Color pref_font_color_property = Color.Black;
        public static Color pref_font_color_static = Color.Black;
		
		// uvodny pohlad
		public static bool pref_uvodny_pohlad_meniny_ucitelov = true;
		public static bool pref_uvodny_pohlad_narodeniny_ucitelov = true;
		
		// rózne
		public static bool pref_student_skola_organizacna_zlozka = false;

        // SS - dodatok k maturitnemu vysvedceniu
        public static bool pref_maturita_dodatok_hlavicka = true;
        public static bool pref_maturita_dodatok_hodiny_celkovo = true;
        public static bool pref_maturita_dodatok_hodiny_tyzdenne = true;
        public static bool pref_maturita_dodatok_vyuc_jazyk = true;
        public static bool pref_maturita_dodatok_vyuc_jazyk_kompres = true;
        public static string pref_maturita_dodatok_hodiny_celkovo_hlavicka = "Počet hodín spolu";
        public static string pref_maturita_dodatok_hodiny_tyzdenne_hlavicka = "Počet hodín týždenne";
        /// <summary>
        /// Indexed by year of study: entry 0 is 0 and the rest are 32, the same values
        /// ReinitPreferencie fills in for missing items.
        /// </summary>
        public static int[] pref_maturita_dodatok_pocet_tyzdnov = new int[] { 0, 32, 32, 32, 32, 32, 32, 32, 32 };
        public static string pref_maturita_predseda_smk = "";
        //SZS
        public static bool pref_charakteristika_odbor_rod = false;
        //SZS
        public static bool pref_plan_vzdelavaci_student_podla_znamok = true;
        //SZS
        public static bool pref_zaver_absol_znamka_pad = true;
        //SZŠ
        public static bool pref_zaverecna_sprava_komplet_vyhlaska = false;

        /// <summary>
        /// 0 means not set, and SavePreferencie skips writing it then.
        /// </summary>
        public static int pref_zriadovatel_typ = 0;
        // /Male umenie/
        public static string pref_vcelicky_pomenovanie = "Pochvala/poznámka|Pochvaly/poznámky";
    }
}
