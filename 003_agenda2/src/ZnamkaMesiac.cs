/*
 * Reads, edits and rebuilds the text of one grade cell, in which grades are grouped by event and
 * each grade can carry a numeric entry ID. The text lives in a grade row column, or in a
 * ZnamkyExtra row when it is longer than 250 characters, and the column then holds a marker value.
 * A ZnamkaMesiac is built from the cell text by its constructor and edited in memory through its
 * add, change, merge and delete methods, which keep three parallel arrays aligned: event IDs,
 * grade texts per event and grade IDs per event. It is written back through UlozZnamkuAjExtra,
 * which calls SaveString. The compact text form starts with '#', separates events with "#{" and
 * writes IDs in base 62; text without the leading '#' is read in the older form with "{;}"
 * separators and decimal IDs. A second class keeps per-student exam dates keyed by subject and
 * half-year, parsed from and saved to one StudentProperty value.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MainTools;
namespace agenda2
{
    /// <summary>
    /// Trieda okolo stringu, kde su ulozene informacie z buniek tabulky.
    /// </summary>
    public class ZnamkaMesiac
    {
        // ----------------------------------------------------------------------
        // data
        /// <summary>
        /// Udalosti
        /// </summary>
        private int[] udalosti;
        /// <summary>
        /// Znamky, ktore patria k akej udalosti
        /// </summary>
        private string[][] udalostiZnamky;
        /// <summary>
        /// ID znamky, ak existuje (v tabulke). Pre udalosti, ktore su prehlady je to entryID. Tieto 
        /// entryID mozu byt hodnoty 0, lebo ZnamkaMesiac nemusi presne zodpovedat hodnotam v tabulke.
        /// Index 0 nema svoju ID znamku, ale je pridany na zaciatok pre jednotne rozlisovanie moznych null vnoreni.
        /// V praxi nie su rozmery tohto poli a udalostiZnamky nikdy zhodne, lebo udalostiZnamky sa objavuju iba ak su
        /// vyplnene.
        /// </summary>
        private int[][] udalostiZnamkyID;

        /// <summary>
        /// Builds the grade object for the column named obdobie of a grade row, following the
        /// marker to the ZnamkyExtra row when the real text was too long to keep in the column. It
        /// can return null (see below), so callers must check the result.
        /// </summary>
        public static ZnamkaMesiac ZiskajZnamkuAjExtra( MainForm m_Form, MainDataSet.ZnamkyRow zr, string obdobie)
        {
            // A deleted row or a database null in that column gives an object built from the empty
            // string, so callers never see a null for a plain missing value.
            if (zr.RowState == DataRowState.Deleted || zr[obdobie] == DBNull.Value)
            {
                return new ZnamkaMesiac("");
            }

            string text = (string)zr[obdobie];
            // The marker means the column holds no grades itself; the full text sits in the
            // ZnamkyExtra row keyed by the same period, subject, student and year.
            if (text == ZnamkaJeMemoVZnamkyExtra)
            {
                // je to memo v ZnamkaExtra!
                MainDataSet.ZnamkyExtraRow zer = m_Form.GetDataSet().ZnamkyExtra.FindByobdobiePredmetIDStudentIDYearID(
                    obdobie, zr.PredmetID, zr.StudentID, zr.YearID);
                // The marker was found but the extra row is missing, deleted or has no data, so
                // the database is inconsistent.
                if (zer == null || zer.RowState == DataRowState.Deleted || zer.Isp_dataNull())
                {
                    MainTools.Tools.EvidujCrash(null, "Null ZnamkyExtraRow: " + zr.StudentID + "," + zr.PredmetID
                        + "," + zr.YearID + "," + obdobie);
                    evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "Agenda - Chybové hlásenie",
                        MessageBoxIcon.Error);
                    // Application.Exit does not end this method, so execution continues to the
                    // next line and the caller receives null.
                    Application.Exit();
                    return null;
                }

                return new ZnamkaMesiac(zer.p_data);
            }
            else
            {
                return new ZnamkaMesiac(text);
            }
        }

        /// <summary>
        /// Overload that first looks up the grade row by subject, student and year; a missing or
        /// deleted row gives an object built from the empty string instead of null.
        /// </summary>
        public static ZnamkaMesiac ZiskajZnamkuAjExtra(MainForm m_Form, int StudentID, int PredmetID, 
            string obdobie, int YearID)
        {
            MainDataSet.ZnamkyRow zr = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(PredmetID,
                StudentID, YearID);
            if (zr == null || zr.RowState == DataRowState.Deleted)
            {
                return new ZnamkaMesiac("");
            }
            return ZiskajZnamkuAjExtra(m_Form, zr, obdobie);
        }

        // Protekcia proti (velmi nepravdepodobnemu) vcleneniu znamok log udalostiach do separatu
        public static string ZnamkaJeMemoVZnamkyExtra = "%#$N@";

        /// <summary>
        /// Default separators for SplitZnamky: comma, space and semicolon. The constructor passes
        /// only a comma, so spaces and semicolons stay inside a grade there.
        /// </summary>
        public static readonly char[] znamkySplitChars = { ',', ' ', ';' };

        /// <summary>
        /// Rozanalyzuje charaktersky retazec tabulky na znamky. Je to retazec klasickeho tvaru, teda suradie znamok oddelenych
        /// ciarkou, ciarkou v zatvorkach a znamky mozu mat priradene entryID (id po zadani v dataGrid).
        /// </summary>
        /// <param name="str"></param>
        public ZnamkaMesiac(string str)
        {
            // The compact format is recognised only when compression is switched on and the text
            // starts with '#'. The '#' is then removed so it does not become part of the first
            // event.
            bool KOMPRESUJ_IDCKA_bolo_na_uvode_pouzite = KOMPRESUJ_IDCKA && str != null && str.Length > 0 && str[0] == '#';
            if (KOMPRESUJ_IDCKA_bolo_na_uvode_pouzite)
            {
                str = str.Substring(1);
            }

            // The first piece becomes position 0, the event with ID 0, which carries no "ID:"
            // prefix. Every later piece must start with its event ID and a colon.
            string[] udalostiStr = Tools.Split(str, KOMPRESUJ_IDCKA_bolo_na_uvode_pouzite ? "#{" : "{;}");
            int c = udalostiStr.Length;
            udalosti = new int[c];
            udalostiZnamky = new string[c][];
            udalostiZnamkyID = new int[c][];
            // The three arrays are sized from the piece count, so position i of each array
            // describes the same event.
            for (int i = 0; i < c; i++)
            {
                string udalostStr = udalostiStr[i].Trim();
                int udalostId = 0;
                if (i > 0)  // aby bol zachovany index 0 pre predna log udalostmi
                {
                    // A later piece without ':' is accepted only when it is the last one. A bad
                    // middle piece raises a FormatException, while a bad last piece is removed
                    // with ZmazUdalostIndex and parsing stops, because that is the only piece
                    // still unfilled.
                    int udalostIndex = udalostStr.IndexOf(':');
                    if (udalostIndex < 0)
                    {
                        Console.WriteLine("Zla udalost: " + str);
                        if (i != c - 1)
                        {
                            Tools.EvidujRunLog("Chyba v znamke: " + str + " i=" + i + "/" + c);
                            throw new FormatException("Chyba v znamke: " + str + " i=" + i + "/" + c);
                        }
                        ZmazUdalostIndex(c - 1);
                        return;
                    }
                    string udalost = udalostStr.Substring(0, udalostIndex).Trim();
                    if (udalostIndex < udalostStr.Length)
                    {
                        udalostStr = udalostStr.Substring(udalostIndex + 1).Trim();
                    }

                    // An empty ID before the colon is only logged; the event keeps ID 0 and its
                    // grades are still read.
                    if (udalost == "")
                    {
                        Console.WriteLine("Vazna chyba!");
                        Tools.EvidujRunLog("Vazna chyba pri citani znamok: " + str);
                    }
                    else if (KOMPRESUJ_IDCKA_bolo_na_uvode_pouzite)
                    {
                        // Compact IDs are base 62, so for example "1c" becomes 1*62+38 = 100.
                        // Older texts use decimal IDs, and a non-numeric decimal ID makes
                        // Int32.Parse throw.
                        udalostId = string2int62(udalost); 
                    }
                    else
                    {
                        udalostId = Int32.Parse(udalost);
                    }
                }
                
                // osetrenie, kedze v jednom wide-stringu su udalosti s dosledne pripocitanou znackou '#' a neda 
                //se to odlisit od poslednej znamky na konci bunky
                if (i == c - 1 && str.Length >= 254)
                {
                    // Only the last piece of a text at least 254 characters long is trimmed:
                    // trailing '{', '}', ';' and '&' characters are removed one at a time. These
                    // are characters of the separators and of the ID marker, and without this they
                    // would end up in the last grade.
                    for (; udalostStr.Length > 0; udalostStr = udalostStr.Substring(0, udalostStr.Length - 1))
                    {
                        char znak = udalostStr[udalostStr.Length - 1];
                        if (znak == '{' || znak == '}' || znak == ';' || znak == '&')
                        {
                            continue;
                        }
                        break;
                    }
                }
                udalosti[i] = udalostId;
                // Grades are split on commas outside parentheses. A trailing comma leaves an empty
                // last grade, so "5," gives "5" and "", and PridajZnamku later reuses such a blank
                // slot.
                string[] znamkyS = SplitZnamky(udalostStr, new char[] { ',' });

                // The loop normally runs once. It repeats only when the plain comma re-split below
                // replaces znamkyS, and cisloPokusu limits that re-split to the first pass.
                int cisloPokusu = 0;
                bool opakuj = true;
                while (opakuj)
                {
                    opakuj = false;

                    int d = znamkyS.Length;

                    // The grade array is stored by reference, so the writes to
                    // udalostiZnamky[i][j] below also change znamkyS. The ID array is reallocated
                    // on every pass to match its length.
                    udalostiZnamky[i] = znamkyS;
                    udalostiZnamkyID[i] = new int[d];

                    // se sa vycentrovali, terazk sa array nakroja na elementy znamok:
                    for (int j = 0; j < d; j++)
                    {
                        string znamka = znamkyS[j];
                        int indexOfAmp = znamka.IndexOf('&');
                        int entryID = 0;
                        // A '&' at position 0, or no '&' at all, leaves the grade text unchanged
                        // with ID 0. Escapes are restored only inside this block.
                        if (indexOfAmp > 0)
                        {
                            // An escaped "\&" written by SaveString is swapped for a placeholder,
                            // so that IndexOf finds only the real ID separator.
                            string space = "B%#%W";
                            znamka = znamka.Replace("\\&", space);
                            indexOfAmp = znamka.IndexOf('&');

                            // i takto sa to neda uspokojit, ked obcas je koncovka nasho slova 1 a cisla tiez ...
                            //+orientace&3
                            if (indexOfAmp > 0)
                            {
                                // reagovanie na mozny rozpadajuci sa string "1-2+orientace&3" na viac znamok ... 
                                if (cisloPokusu == 0 && znamka.IndexOf('&', indexOfAmp + 1) > indexOfAmp)
                                {
                                    // A second '&' after the first suggests that the
                                    // parenthesis-aware split joined several grades. The event
                                    // text is re-split on every comma and the pass restarts, but
                                    // only when this gives more pieces.
                                    string[] znamkyZnova = udalostStr.Split(',');
                                    if (znamkyZnova.Length > znamkyS.Length)
                                    {
                                        // If the parenthesis-aware split gave one grade and each
                                        // comma piece has exactly one '&', the parts before '&'
                                        // are joined back with commas into a single grade that
                                        // carries no ID.
                                        if (znamkyS.Length == 1)
                                        {
                                            bool jeOpakovanie = true;
                                            string rovnakaWord = "";
                                            for (int dalsiaZnamka = 0; dalsiaZnamka < znamkyZnova.Length; dalsiaZnamka++)
                                            {
                                                string[] parts = znamkyZnova[dalsiaZnamka].Split('&');
                                                if (parts.Length == 2)
                                                {
                                                    if (rovnakaWord.Length > 0)
                                                    {
                                                        rovnakaWord += ",";
                                                    }
                                                    rovnakaWord += parts[0];
                                                }
                                                else
                                                {
                                                    jeOpakovanie = false;
                                                }
                                            }

                                            // When any piece lacks a single '&', the plain comma
                                            // pieces are used as they are and each is parsed for
                                            // its own ID on the next pass.
                                            if (jeOpakovanie)
                                            {
                                                znamkyZnova = new string[] { rovnakaWord };
                                            }
                                        }

                                        // The break leaves the grade loop, and the while loop
                                        // restarts with the new array, rebuilding
                                        // udalostiZnamky[i] and udalostiZnamkyID[i] from scratch.
                                        znamkyS = znamkyZnova;
                                        cisloPokusu++;
                                        opakuj = true;
                                        break;
                                    }
                                }


                                // Everything after the first unescaped '&' is taken as the entry
                                // ID.
                                string entryIDStr = znamka.Substring(indexOfAmp + 1);
                                if (KOMPRESUJ_IDCKA_bolo_na_uvode_pouzite)
                                {
                                    // A compact ID that is not valid base 62 is ignored, and
                                    // entryID stays 0.
                                    try
                                    {
                                        entryID = string2int62(entryIDStr);
                                    }
                                    catch 
                                    {                                    
                                    }
                                }
                                else 
                                {
                                    // Decimal IDs fall back to 0 when they cannot be read.
                                    entryID = Tools.StrToInt(entryIDStr, 0); 
                                }
                                
                                // The suffix is cut off only when a non-zero ID was read;
                                // otherwise the '&' and its text remain part of the grade.
                                if (entryID != 0)
                                {
                                    znamka = znamka.Substring(0, indexOfAmp);
                                }
                            }
                            // Puts back a literal '&' wherever the text had an escaped "\&".
                            znamka = znamka.Replace(space, "&");
                            udalostiZnamky[i][j] = znamka;
                        }
                        // Every grade gets an ID slot, with 0 meaning no entry ID, so both inner
                        // arrays keep the same length.
                        udalostiZnamkyID[i][j] = entryID;
                    }
                }
            }
        }

        /// <summary>
        /// Controls both reading and writing. With it set, SaveString always writes the compact '#'
        /// form, while the constructor still accepts texts without '#' in the older form.
        /// </summary>
        private static bool KOMPRESUJ_IDCKA = true;
        /// <summary>
        /// Digit alphabet for the base-62 IDs: the value of a digit is its position, with 0-9 as
        /// 0-9, A-Z as 10-35 and a-z as 36-61.
        /// </summary>
        private static string sustava62 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// Rebuilds the cell text from the three arrays. Events are written in array order, grades
        /// are joined with commas and IDs are appended as "&amp;ID".
        /// </summary>
        private string SaveString()
        {
            // 2014.04.05 kompresna verzia ukladania s protektom #
            StringBuilder sb = new StringBuilder();
            if (KOMPRESUJ_IDCKA)
            {
                sb.Append("#");
            }

            for (int i = 0; i < udalosti.Length; i++)
            {
                // Events with no grades are left out completely, including their "ID:" prefix.
                if (udalostiZnamky[i].Length != 0 || udalostiZnamkyID[i].Length != 0)
                {
                    if (i > 0)
                    {
                        // Every event after position 0 gets a separator and its ID. When event 0
                        // is empty, the text starts with "#" followed at once by the separator.
                        sb.Append(KOMPRESUJ_IDCKA ? "#{" : "{;}");
                        if (KOMPRESUJ_IDCKA)
                        {
                            sb.Append(int2string62(udalosti[i]));
                        }
                        else
                        {
                            sb.Append(udalosti[i]);
                        }
                        sb.Append(':');
                    }
                    for (int j = 0; j < udalostiZnamky[i].Length; j++)
                    {
                        if (j > 0)
                        {
                            sb.Append(',');
                        }

                        // 03.08.2006: Pozor, tu je pouzita inak definovana konstanta stringu (OrgData/DefinicieTypovABunky e.SEPARATE)
                        sb.Append(udalostiZnamky[i][j].Replace("&", "\\&").Replace("{;}", "").Replace("#{", ""));
                        // Only positive IDs are written, so a grade whose ID is 0 or negative
                        // comes back without an ID when the text is parsed again.
                        if (udalostiZnamkyID[i][j] > 0)
                        {
                            sb.Append('&');
                            if (KOMPRESUJ_IDCKA)
                            {
                                sb.Append(int2string62(udalostiZnamkyID[i][j]));
                            }
                            else 
                            {
                                sb.Append(udalostiZnamkyID[i][j]);
                            }
                        }
                    }
                }
            }
            string str = sb.ToString();
            // A compact result of exactly two characters, such as "#5" for one grade "5" in event
            // 0, is stored without the '#'. The constructor then reads it in the older form, which
            // gives the same single grade. A lone "#" is kept and later stored as a null.
            return KOMPRESUJ_IDCKA && str.Length == 2 ? str.Substring(1) : str;
        }

        /// <summary>
        /// Converts to base 62 by taking remainders from the lowest digit upward. For 100: 100 % 62
        /// = 38 gives 'c', then (100-38)/62 = 1 gives '1', so the result is "1c". Negative numbers
        /// get a leading '-'.
        /// </summary>
        public string int2string62(int cislo)
        {
            if (cislo == 0)
            {
                return "0";
            }
            string str = "";
            bool neg = false;
            if (cislo < 0)
            {
                neg = true;
                cislo = -cislo;
            }
            int z = sustava62.Length;
            while (cislo > 0)
            {
                int zb = cislo % z; 
                str = sustava62[zb] + str;
                cislo -= zb;
                cislo /= z;
            }
            if (neg)
            {
                str = "-" + str;
            }
            return str;
        }


        /// <summary>
        /// Reverse of int2string62: each character multiplies the running value by 62 and adds its
        /// digit value, so "1c" gives 1*62+38 = 100. A leading '-' negates the result.
        /// </summary>
        public int string2int62(string str)
        {
            if (str == null || str.Length == 0)
            {
                // Empty or null text throws ArgumentNullException. The constructor catches this
                // for entry IDs, but not for event IDs.
                throw new ArgumentNullException();
            }
            bool neg = str[0] == '-';
            int c = 0;
            int n = str.Length;
            int z = sustava62.Length;
            for (int i = neg ? 1 : 0; i < n; i++)
            {
                c *= z;
                int s = sustava62.IndexOf(str[i]);
                // Any character outside the 62-digit alphabet, including spaces, throws
                // FormatException.
                if (s < 0)
                {
                    throw new FormatException("Číslo: '" + str + "'");
                }
                c += s;
            }
            if (neg)
            {
                c = -c;
            }
            return c;
        }

        /// <summary>
        /// ustavi korektne hodnoty v zaznamy ZnamkyExtra
        /// </summary>
        /// <param name="m_Form"></param>
        /// <param name="zr"></param>
        /// <param name="obdobie"></param>
        /// <returns></returns>
        public bool UlozZnamkuAjExtra(MainForm m_Form, MainDataSet.ZnamkyRow zr, string obdobie)
        {
            // Writes this object back into the grade row. The extra row for the same period,
            // subject, student and year is looked up first, because the length of the text decides
            // whether it is kept or removed.
            MainDataSet.ZnamkyExtraRow zer = 
                m_Form.GetDataSet().ZnamkyExtra.FindByobdobiePredmetIDStudentIDYearID(
                    obdobie, zr.PredmetID, zr.StudentID, zr.YearID);

            string str = SaveString();

            // Texts longer than 250 characters go into ZnamkyExtra.p_data, creating and adding the
            // row when it does not exist yet.
            if (str.Length > 250)
            {
                // do databazy musi ulozit memo
                if (zer == null)
                {
                    // musime vytvorit novy zaznam
                    zer = m_Form.GetDataSet().ZnamkyExtra.NewZnamkyExtraRow();
                    // The new extra row gets the same key values that ZiskajZnamkuAjExtra uses to
                    // find it again.
                    zer.PredmetID = zr.PredmetID;
                    zer.StudentID = zr.StudentID;
                    zer.YearID = zr.YearID;
                    zer.obdobie = obdobie;
                    m_Form.GetDataSet().ZnamkyExtra.AddZnamkyExtraRow(zer);
                }
                zer.p_data = str;

                // ulozim "memo" informaciu do znamkyExtra
                zr[obdobie] = ZnamkaJeMemoVZnamkyExtra;
                // The column then holds only the marker, which ZiskajZnamkuAjExtra recognises when
                // reading.
                return true;
            }
            else
            {
                // A short text is kept directly in the column, so a leftover extra row from an
                // earlier long text is deleted to keep a single copy.
                if (zer != null)
                {
                    // kedze existuje, teraz bude neexistuje, tak ho zmazem
                    zer.Delete();
                }

                // azda prosiel v poriadku
                if (str == "" || str == "#")
                {
                    // An object with no grades gives "" or "#" and is stored as a database null.
                    // Reading that null then gives an empty object again.
                    zr[obdobie] = DBNull.Value;
                }
                else
                {
                    zr[obdobie] = str;
                }
                return true;
            }
        }

        #region Properties, vstupne metody
        // ----------------------------------------------------------------------
        /// <summary>
        /// Vrati pocet udalosti v znamkach
        /// </summary>
        public int PocetUdalosti { get { return udalosti.Length; } }

        /// <summary>
        /// Indexes at or past the end give 0 instead of throwing.
        /// </summary>
        public int PocetZnamok(int udalostIndex)
        {
            return udalostIndex < udalostiZnamky.Length ? udalostiZnamky[udalostIndex].Length : 0;
        }

        /// <summary>
        /// Indexes at or past the end give -1; a valid position 0 gives the ID of event 0, normally
        /// 0.
        /// </summary>
        public int UdalostID(int index)
        {
            return index < udalosti.Length ? udalosti[index] : -1;
        }

        /// <summary>
        /// Joins all grades of one event with commas, without their IDs, and returns "" for an
        /// event with no grades or an index past the end. MergeZnamkaIDcka uses this to compare
        /// events.
        /// </summary>
        public string Znamka(int index)
        {
            if (index < udalostiZnamky.Length)
            {
                if (udalostiZnamky[index].Length == 0)
                {
                    return "";
                }

                // A single grade is returned as stored, without building a new string.
                if (udalostiZnamky[index].Length == 1)
                {
                    return udalostiZnamky[index][0];
                }

                StringBuilder str = new StringBuilder();
                for (int i = 0; i < udalostiZnamky[index].Length; i++)
                {
                    if (i > 0)
                    {
                        str.Append(',');
                    }
                    str.Append(udalostiZnamky[index][i]);
                }
                return str.ToString();              
            }
            return "";
        }
        
        /// <summary>
        /// Both indexes are checked only against the array ends; an index past the end gives "".
        /// </summary>
        public string Znamka(int index, int subIndex)
        {
            if (index < udalostiZnamky.Length && subIndex < udalostiZnamky[index].Length)
            {
                return udalostiZnamky[index][subIndex];
            }
            return "";
        }

        /// <summary>
        /// Gives 0 both for a grade without an ID and for an index past the end, so callers cannot
        /// tell these cases apart.
        /// </summary>
        public int ZnamkaID(int index, int subIndex)
        {
            if (index < udalostiZnamkyID.Length && subIndex < udalostiZnamkyID[index].Length)
            {
                return udalostiZnamkyID[index][subIndex];
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Najde a vrati znamku ako podla jej ID
        /// </summary>
        /// <param name="ZnamkaID"></param>
        /// <returns></returns>
        public string ZnamkaPodlaID(int ZnamkaID)
        {
            // Scans the events in order and returns the text of the first grade with that ID, or
            // "". Passing 0 matches the first grade that has no ID.
            for (int udalostIndex = 0; udalostIndex < udalostiZnamkyID.Length; udalostIndex++)
            {
                for (int znamkaIndex = 0; znamkaIndex < udalostiZnamkyID[udalostIndex].Length; znamkaIndex++)
                {
                    if (udalostiZnamkyID[udalostIndex][znamkaIndex] == ZnamkaID)
                    {
                        return udalostiZnamky[udalostIndex][znamkaIndex];
                    }
                }
            }
            return "";
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Najde udalost, zisti jej index, prip. vrati -1, pokial nie je najdena.
        /// </summary>
        /// <param name="UdalostID"></param>
        /// <returns></returns>
        public int NajdiUdalost(int UdalostID)
        {
            // Linear search that returns the first position with that event ID. Position 0 is
            // found for ID 0.
            for (int i = 0; i < udalosti.Length; i++)
            {
                int id = udalosti[i];
                if (id == UdalostID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Spoji iba udalosti a ID-cka znamok v dvoch znamkach. Vhodne pouzit napr. pri preberani
        /// z template studenta. Uvedomme si, ze zname znamky template su predtym hard-reset 
        /// vymazane z aktualneho znamkaMesiac.
        /// </summary>
        /// <param name="odkial"></param>
        /// <returns></returns>
        public void MergeZnamkaIDcka(ZnamkaMesiac odkial)
        {
            // For each event present in both objects with identical comma-joined grade text,
            // copies the IDs from odkial into the grades here that have no ID and whose text
            // matches at the same position. For example, here "1,2" with IDs 0,7 and odkial "1,2"
            // with IDs 5,9 ends as 5,7.
            for (int i = 0; i < udalosti.Length; i++)
            {
                int udalostiID = udalosti[i];
                int zoOdkialiho = odkial.NajdiUdalost(udalostiID);
                if (zoOdkialiho == -1)
                {
                    continue;
                }

                string zaCo = Znamka(i);
                string odCiaho = odkial.Znamka(zoOdkialiho);
                // Events whose grade lists differ are left alone, because positions could then
                // pair unrelated grades.
                if (zaCo != odCiaho) 
                {
                    // znamky nesedia, nic sa nedeje
                    continue;
                }

                // Existing non-zero IDs are never overwritten; only empty slots are filled.
                for (int j = 0; j < udalostiZnamky[i].Length; j++)
                {
                    if (udalostiZnamkyID[i][j] == 0 && udalostiZnamky[i][j] == odkial.Znamka(zoOdkialiho, j))
                    {
                        udalostiZnamkyID[i][j] = odkial.ZnamkaID(zoOdkialiho, j);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Prida do udalostiID tabuliek novu znamku.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="znamka"></param>
        public bool PridajZnamku(int udalostID, string znamka)
        {
            // Adds a grade without an entry ID (ID 0).
            return PridajZnamku(udalostID, znamka, 0);
        }

        /// <summary>
        /// Adds a grade to an event. When the event is missing, it is appended at the end with this
        /// one grade. When it exists, a blank last grade is reused, and otherwise the grade is
        /// appended. Always returns true.
        /// </summary>
        public bool PridajZnamku(int udalostID, string znamka, int ZnamkaID)
        {
            // global udalost nemusi existovat vstupny parameter udalostID == 0
            if (udalostID != 0 && udalosti.Length == 0)
            {
                // potrebujeme pridat global udalost
                this.udalosti = new int[] { 0, udalostID };
                this.udalostiZnamky = new string[][] { new string[0], new string[] { znamka } };
                this.udalostiZnamkyID = new int[][] { new int[0], new int[] { ZnamkaID } };
                return true;
            }
            
            // This point is reached when the object already has events, or when udalostID is 0.
            // With an empty object and ID 0, the new event simply lands at position 0.
            int udalostIndex = NajdiUdalost(udalostID);
            if (udalostIndex == -1)
            {
                // je to nova udalost a este klasicky na konci
                int d = udalosti.Length;
                // Arrays cannot grow in place, so all three are copied into arrays one longer and
                // the new event is written in the last slot of each.
                int[] n_udalosti = new int[d + 1];
                System.Array.Copy(udalosti, 0, n_udalosti, 0, d);
                n_udalosti[d] = udalostID;

                string[][] n_udalostiZnamky = new string[d + 1][];
                int[][] n_udalostiZnamkyID = new int[d + 1][];
                System.Array.Copy(udalostiZnamky, 0, n_udalostiZnamky, 0, d);
                System.Array.Copy(udalostiZnamkyID, 0, n_udalostiZnamkyID, 0, d);
                n_udalostiZnamky[d] = new string[] { znamka };
                n_udalostiZnamkyID[d] = new int[] { ZnamkaID };

                udalosti = n_udalosti;
                udalostiZnamky = n_udalostiZnamky;
                udalostiZnamkyID = n_udalostiZnamkyID;
            }
            else
            {
                // A last grade that is empty or whitespace, such as the one left by a trailing
                // comma in the cell, is overwritten with the new grade and its ID instead of
                // adding another slot.
                int pocetZnamOvUdalosti = udalostiZnamky[udalostIndex].Length;
                // previerka: ci posledna znamka v udalosti udalostiIndex nie je prazdna
                if (pocetZnamOvUdalosti > 0 && udalostiZnamky[udalostIndex][pocetZnamOvUdalosti - 1].Trim() == "")
                {
                    // ak je prazdny znak, stale sa neukladaju nove udalosti
                    udalostiZnamky[udalostIndex][pocetZnamOvUdalosti - 1] = znamka;
                    udalostiZnamkyID[udalostIndex][pocetZnamOvUdalosti - 1] = ZnamkaID;
                }
                else
                {
                    // Otherwise both inner arrays of the event grow by one, keeping the grade and
                    // ID positions aligned.
                    string[] n_udalostiZnamky = new string[pocetZnamOvUdalosti + 1];
                    int[] n_udalostiZnamkyID = new int[pocetZnamOvUdalosti + 1];

                    System.Array.Copy(udalostiZnamky[udalostIndex], 0, n_udalostiZnamky, 0, pocetZnamOvUdalosti);
                    System.Array.Copy(udalostiZnamkyID[udalostIndex], 0, n_udalostiZnamkyID, 0, pocetZnamOvUdalosti);
                    n_udalostiZnamky[pocetZnamOvUdalosti] = znamka;
                    n_udalostiZnamkyID[pocetZnamOvUdalosti] = ZnamkaID;

                    udalostiZnamky[udalostIndex] = n_udalostiZnamky;
                    udalostiZnamkyID[udalostIndex] = n_udalostiZnamkyID;
                }
            }
            return true;
        }

        /// <summary>
        /// Zmeni v tejto znamke (v tomto objekte v pamati) znamku.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="ZnamkaID"></param>
        /// <param name="znamka"></param>
        /// <returns></returns>
        public bool ZmenZnamku(int udalostID, int ZnamkaID, string znamka)
        {
            // Changes only the text of the first grade in the event with this ID; the ID itself
            // stays. Returns false when the event or the ID is not found.
            int udalostIndex = NajdiUdalost(udalostID);
            if (udalostIndex == -1)
            {
                return false;
            }
            // Passing ID 0 matches the first grade without an ID.
            int d = udalostiZnamky[udalostIndex].Length;
            for (int i = 0; i < d; i++)
            {
                if (udalostiZnamkyID[udalostIndex][i] == ZnamkaID)
                {
                    udalostiZnamky[udalostIndex][i] = znamka;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Zrusime ID znamky v tejto znamke. Name by ocakaval, ze je ekvivalent k Zmente znamky na 0,
        /// ale to by nebezpecne ovplyvnilo formatovanie znamkMesiac.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="subIndex"></param>
        /// <returns></returns>
        public bool ZrusZnamkaID(int index, int subIndex)
        {
            // Clears the ID but keeps the grade text, so the grade is stored without an '&' suffix
            // and from then on can be found by its text.
            if (index < udalostiZnamky.Length && subIndex < udalostiZnamky[index].Length)
            {
                udalostiZnamkyID[index][subIndex] = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Zmeni udalost v tejto znamke.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newUdalostID"></param>
        /// <returns></returns>
        public bool ZmenUdalost(int index, int newUdalostID)
        {
            // The index is not range-checked and must be a valid position. Another event with the
            // same ID is not merged or checked, and NajdiUdalost returns the first one.
            udalosti[index] = newUdalostID;
            return true;
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Zmeni znamku - udalost sa musi dat akceptovat.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="povodnaZnamka"></param>
        /// <param name="znamka"></param>
        /// <returns></returns>
        public bool ZmenZnamku(int udalostID, string povodnaZnamka, string znamka)
        {
            // Replaces the text of a grade that has no ID and matches povodnaZnamka. Returns false
            // when the event or the grade is missing.
            int udalostIndex = NajdiUdalost(udalostID);
            if (udalostIndex == -1)
            {
                return false;
            }
            
            // zmena znamky; nie docasne modifikacie

            int c = udalostiZnamky[udalostIndex].Length;
            // The search runs from the last grade backwards, so of two equal grades without IDs
            // the later one is changed. ZmazZnamku by text picks the same slot.
            for (int i = c - 1; i >= 0; i--)
            {
                // prechadzame znamkami v udalosti; tie su seradene ked vznikali znamky tak povodne nemusia odpovedat ich 
                // poradiu v 'sur' BUNKE 
                if (udalostiZnamkyID[udalostIndex][i] <= 0 && udalostiZnamky[udalostIndex][i] == povodnaZnamka)
                {
                    // prvu znamku, ktorej tato povodna nemusela byt s ID = prepise. Mozlo by to byt znova ZnamkuID
                    udalostiZnamky[udalostIndex][i] = znamka;
                    return true;
                }
            }
            // ak SA NAPIS NENASIEL, konec dolezu
            return false;
        }

        /// <summary>
        /// Zmeni znamku - udalost sa musi dat akceptovat.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="ZnamkaID"></param>
        /// <param name="povodnaZnamka"></param>
        /// <param name="znamka"></param>
        /// <returns></returns>
        public bool ZmenZnamku(int udalostID, int ZnamkaID, string povodnaZnamka, string znamka)
        {
            // A positive ID selects the grade by ID; otherwise the grade is found by its old text
            // among grades without IDs.
            if (ZnamkaID > 0)
            {
                return ZmenZnamku(udalostID, ZnamkaID, znamka);
            }
            
            return ZmenZnamku(udalostID, povodnaZnamka, znamka);
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Ak existuje znamka v tomto stringu. Vola sa ak uzivatel zadal nove ID a je nedostupne.
        /// </summary>
        /// <param name="UdalostID"></param>
        /// <param name="ZnamkaID"></param>
        /// <returns></returns>
        public bool ExistujeZnamka(int ZnamkaID)
        {
            // Searches every event. Passing 0 returns true whenever any grade lacks an ID.
            for (int ui = 0; ui < this.udalosti.Length; ui++)
            {
                int length = udalostiZnamkyID[ui].Length;
                for (int i = 0; i < length; i++)
                {
                    if (udalostiZnamkyID[ui][i] == ZnamkaID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ak existuje znamka v tomto stringu
        /// </summary>
        /// <param name="UdalostID"></param>
        /// <param name="ZnamkaID"></param>
        /// <returns></returns>
        public bool ExistujeZnamka(int UdalostID, int ZnamkaID)
        {
            // Looks only inside the given event; a missing event gives false.
            int udalostIndex = NajdiUdalost(UdalostID);
            if (udalostIndex == -1)
            {
                return false;
            }
            int d = udalostiZnamky[udalostIndex].Length;
            for (int i = 0; i < d; i++)
            {
                if (udalostiZnamkyID[udalostIndex][i] == ZnamkaID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ak existuje znamka v tomto stringu
        /// </summary>
        /// <param name="UdalostID"></param>
        /// <param name="Znamka"></param>
        /// <returns></returns>
        public bool ExistujeZnamka(int UdalostID, string znamka)
        {
            // Only grades without an ID count, matching the grades that ZmenZnamku and ZmazZnamku
            // by text can reach.
            int udalostIndex = NajdiUdalost(UdalostID);
            if (udalostIndex == -1)
            {
                return false;
            }
            int d = udalostiZnamky[udalostIndex].Length;
            for (int i = 0; i < d; i++)
            {
                // An equal text with a positive ID does not count.
                if (udalostiZnamkyID[udalostIndex][i] <= 0 && udalostiZnamky[udalostIndex][i] == znamka)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ak existuje znamka s ID alebo napisom, preferuje pri novych znackach overenie ID.
        /// </summary>
        /// <param name="UdalostID"></param>
        /// <param name="ZnamkaID"></param>
        /// <param name="znamka"></param>
        /// <returns></returns>
        public bool ExistujeZnamka(int UdalostID, int ZnamkaID, string znamka)
        {
            // Same rule as ZmenZnamku and ZmazZnamku: a positive ID selects the check by ID,
            // otherwise the check is by text.
            if (ZnamkaID > 0)
            {
                return ExistujeZnamka(UdalostID, ZnamkaID);
            }
            return ExistujeZnamka(UdalostID, znamka);
        }

        /// <summary>
        /// Vymaze znamku udalostIndex - index pola udalosti, znamkaIndex - index znamky s danou udalostou.
        /// </summary>
        /// <param name="udalostIndex"></param>
        /// <param name="znamkaIndex"></param>
        /// <returns></returns>
        private bool VymazZnamku(int udalostIndex, int znamkaIndex)
        {
            // Checks only the upper bounds of both indexes and returns false past the end.
            if (udalostIndex >= udalosti.Length)
            {
                return false;
            }
            int d = udalostiZnamky[udalostIndex].Length;
            if (znamkaIndex >= d)
            {
                return false;
            }

            // potrava rovne posunieme
            int i;
            // Shifts the later grades and IDs one step left inside the existing arrays, so the
            // slot to drop ends up last.
            for (i = znamkaIndex; i < d - 1; i++)
            {
                udalostiZnamky[udalostIndex][i] = udalostiZnamky[udalostIndex][i + 1];
                udalostiZnamkyID[udalostIndex][i] = udalostiZnamkyID[udalostIndex][i + 1];
            }

            // Copies all but the last element into new arrays one shorter. For the grades
            // "1","2","3" with index 1 removed, the shift gives "1","3","3" and the copy gives
            // "1","3".
            string[] n_udalostiZnamky = new string[d - 1];
            int[] n_udalostiZnamkyID = new int[d - 1];
            System.Array.Copy(udalostiZnamky[udalostIndex], 0, n_udalostiZnamky, 0, d - 1);
            System.Array.Copy(udalostiZnamkyID[udalostIndex], 0, n_udalostiZnamkyID, 0, d - 1);


            udalostiZnamky[udalostIndex] = n_udalostiZnamky;
            udalostiZnamkyID[udalostIndex] = n_udalostiZnamkyID;
            return true;
        }

        /// <summary>
        /// Zmaze znamku, ktora ma dane UdalostID a zadane ZnamkaID.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="ZnamkaID"></param>
        public bool ZmazZnamku(int udalostID, int ZnamkaID)
        {
            // Deletes the first grade in the event with that ID. Returns false when the event or
            // the ID is not found.
            int udalostIndex = NajdiUdalost(udalostID);
            if (udalostIndex == -1)
            {
                return false;
            }
            int d = udalostiZnamky[udalostIndex].Length;
            for (int i = 0; i < d; i++)
            {
                if (udalostiZnamkyID[udalostIndex][i] == ZnamkaID)
                {
                    return VymazZnamku(udalostIndex, i);
                }
            }
            return false;
        }

        /// <summary>
        /// Zmaze znamku, ktora ma dane UdalostID a zadanu znamku.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="znamka"></param>
        public bool ZmazZnamku(int udalostID, string znamka)
        {
            // Deletes a grade without an ID whose text matches, looking from the end of the event.
            int udalostIndex = NajdiUdalost(udalostID);
            if (udalostIndex == -1)
            {
                return false;
            }
            int d = udalostiZnamky[udalostIndex].Length;
            // The backward search picks the same slot as ZmenZnamku by text, so for two equal
            // grades the later one is removed.
            for (int i = d - 1; i >= 0; i--)
            {
                // prechadzame znamkami v udalosti; tie su seradene ked vznikali znamky tak povodne nemusia odpovedat ich 
                // poradiu v 'sur' BUNKE 
                if (udalostiZnamkyID[udalostIndex][i] <= 0 && udalostiZnamky[udalostIndex][i] == znamka)
                {
                    return VymazZnamku(udalostIndex, i);
                }
            }
            return false;
        }


        /// <summary>
        /// Zmaze znamku, ktora ma dane UdalostID potom ZnamkaID, ak tento parameter je nulovy tak znamka.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <param name="znamka"></param>
        public bool ZmazZnamku(int udalostID, int ZnamkaID, string znamka)
        {
            // A positive ID deletes by ID; otherwise the grade is matched by text among grades
            // without IDs.
            if (ZnamkaID > 0)
            {
                return ZmazZnamku(udalostID, ZnamkaID);
            }
            return ZmazZnamku(udalostID, znamka);
        }

        /// <summary>
        /// Vymaze (odstrani nie len udali) udalost. Nesmierne zriedka sa pouzite pri update udalostiach
        /// v lete 2006 pri uplnom pregrade databazy udalosti z okrajovych dovodov.
        /// </summary>
        /// <param name="udalostID"></param>
        /// <returns></returns>
        public bool ZmazUdalost(int udalostID)
        {
            // The event with ID 0 is never removed by ID. Other IDs are looked up and removed by
            // position.
            if (udalostID == 0)
            {
                // udalost 0 (globalna) nemozme vymazat
                return false;
            }

            int udalostIndex = NajdiUdalost(udalostID);
            if (udalostIndex == -1)
            {
                return false;
            }

            return ZmazUdalostIndex(udalostIndex);
        }

        /// <summary>
        /// interny: Vymaze udalost a vsetky jej znamky (znova interna metoda)
        /// </summary>
        /// <param name="udalostIndex"></param>
        /// <returns></returns>
        private bool ZmazUdalostIndex(int udalostIndex)
        {
            // Position 0 is never removed, whatever its ID, so the arrays always keep the first
            // event once they have one. The constructor also uses this method to drop an
            // unreadable last piece.
            if (udalostIndex == 0)
            {
                // udalost 0 (globalna) nemozme vymazat
                return false;
            }

            // Positions past the end give false and change nothing.
            if (udalostIndex >= udalosti.Length)
            {
                return false;
            }

            int d = udalosti.Length;
            
            // All three arrays are rebuilt one shorter in the same way, so they stay aligned.
            int[] n_udalosti = new int[d - 1];
            string[][] n_udalostiZnamky = new string[d - 1][];
            int[][] n_udalostiZnamkyID = new int[d - 1][];

            // Two copies per array: the part before the removed position, then the part after it
            // moved down one slot. For four events with position 2 removed, positions 0 and 1 are
            // copied, then position 3 goes to slot 2.
            System.Array.Copy(udalosti, 0, n_udalosti, 0, udalostIndex);
            System.Array.Copy(udalosti, udalostIndex + 1, n_udalosti, udalostIndex, d - udalostIndex - 1);
            System.Array.Copy(udalostiZnamky, 0, n_udalostiZnamky, 0, udalostIndex);
            System.Array.Copy(udalostiZnamky, udalostIndex + 1, n_udalostiZnamky, udalostIndex, d - udalostIndex - 1);
            System.Array.Copy(udalostiZnamkyID, 0, n_udalostiZnamkyID, 0, udalostIndex);
            System.Array.Copy(udalostiZnamkyID, udalostIndex + 1, n_udalostiZnamkyID, udalostIndex, d - udalostIndex - 1);

            udalosti = n_udalosti;
            udalostiZnamky = n_udalostiZnamky;
            udalostiZnamkyID = n_udalostiZnamkyID;
            return true;
        }

        #region Sluzby
        // ----------------------------------------------------------------------
        /// <summary>
        /// Ak je v znamke na vysvedceni zapis optional zahranieny, zapise to preklada na Off.
        /// </summary>
        public void LegalizujZnamkuNaVysvedceni()
        {
            // Only the first grade of event 0 is passed through
            // ZnamkyDataGrid.LegalizujZnamkuNaVysvedceni; other grades and events stay as they
            // are.
            if (udalostiZnamky.Length > 0 && udalostiZnamky[0].Length > 0)
            {
                udalostiZnamky[0][0] = ZnamkyDataGrid.LegalizujZnamkuNaVysvedceni(udalostiZnamky[0][0]);
            }
        }

        /// <summary>
        /// Vrati vsetky znamky ako jeden retazec oddeleny ciarkami, s priponou podla typu udalosti.
        /// </summary>
        /// <param name="m_Form"></param>
        /// <returns></returns>
        public string UrobPeknyString(MainForm m_Form)
        {
            // Builds display text: every grade of every event, comma-separated, without IDs, each
            // followed by a suffix that depends on the event type in ZnamkyUdalost.
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < udalosti.Length; i++)
            {
                if (udalostiZnamky[i].Length != 0 || udalostiZnamkyID[i].Length != 0)
                {
                    int udalostID = udalosti[i];
                    String postfix = null;
                    // Event 0 and events without a ZnamkyUdalost row or type get no suffix.
                    if (udalostID != 0)
                    {
                        MainDataSet.ZnamkyUdalostRow zu = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
                        if (zu != null && !zu.Isp_typ_udalostiNull())
                        {
                            // Type 2 with a weight appends "/weight" to each grade, so grades "1"
                            // and "2" with weight 3 give "1/3,2/3". Type 3 appends "%".
                            if (zu.p_typ_udalosti == 2 && !zu.Isp_vahaNull())
                            {
                                postfix = "/" + zu.p_vaha;
                            }
                            else if (zu.p_typ_udalosti == 3)
                            {
                                postfix = "%";
                            }
                        }
                    }

                    for (int j = 0; j < udalostiZnamky[i].Length; j++)
                    {
                        if (str.Length > 0)
                        {
                            str.Append(',');
                        }
                        str.Append(udalostiZnamky[i][j]);
                        if (postfix != null)
                        {
                            str.Append(postfix);
                        }
                    }
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Prida do seba znamky objektu zm.
        /// </summary>
        /// <param name="zm"></param>
        public void PridajZnamky(ZnamkaMesiac zm)
        {
            // Copies the grades of zm into this object event by event through PridajZnamku, so new
            // events are appended and blank last slots are reused.
            for (int UdalostIndex = 0; UdalostIndex < zm.PocetUdalosti; UdalostIndex++)
            {
                if (zm.PocetZnamok(UdalostIndex) == 0)
                {
                    continue;
                }

                int UdalostID = zm.UdalostID(UdalostIndex);
                for (int ZnamkaIndex = 0; ZnamkaIndex < zm.PocetZnamok(UdalostIndex); ZnamkaIndex++)
                {
                    int ZnamkaID = zm.ZnamkaID(UdalostIndex, ZnamkaIndex);
                    string znamka = zm.Znamka(UdalostIndex, ZnamkaIndex);
                    // Blank grades of zm are skipped, so the empty slot left by a trailing comma
                    // is not copied.
                    if (znamka.Trim() == "")
                    {
                        continue;
                    }

                    // Only positive IDs are carried over; any other ID becomes 0.
                    if (ZnamkaID > 0)
                    {
                        PridajZnamku(UdalostID, znamka, ZnamkaID);
                    }
                    else
                    {
                        PridajZnamku(UdalostID, znamka);                        
                    }
                }
            }
        }

        /// <summary>
        /// Vrati pole 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static String[] SplitZnamky(String str)
        {
            // Splits with the default comma, space and semicolon separators.
            return SplitZnamky(str, znamkySplitChars);
        }

        /// <summary>
        /// Splitne znamky v jednej bunke - pouzivane v generovaci udalosti
        /// </summary>
        /// <param name="str"></param>
        /// <param name="splitChars"></param>
        /// <returns></returns>
        public static String[] SplitZnamky(String str, char[] splitChars)
        {
            // Null gives null. A null separator list falls back to the defaults. The text is
            // trimmed first, so leading and trailing separators that are whitespace never create
            // pieces.
            if (str == null) return null;
            str = str.Trim();
            
            if (splitChars == null)
            {
                splitChars = znamkySplitChars;
            }

            // Text without any separator gives one piece, so an empty string gives one empty
            // piece.
            if (str.IndexOfAny(splitChars) < 0)
            {
                return new string[] { str };
            }

            List<string> vysledok = new List<string>();

            int i = 0;
            int j = 0;
            int level = 0;
            // Walks the text while counting parenthesis depth; separators inside parentheses do
            // not split. A ')' without a matching '(' does not push the depth below zero.
            while (j < str.Length)
            {
                if (str[j] == '(')
                {
                    level++;
                }
                else if (str[j] == ')' && level > 0)
                {
                    level--;
                }                

                bool nasiel = false;

                if (level == 0)
                {
                    for (int sci = 0; sci < splitChars.Length; sci++)
                    {
                        if (str[j] == splitChars[sci])
                        {
                            nasiel = true;
                            break;
                        }
                    }

                    // mam na strane rule: ak medzera predchadza formule, tak sa nebude rozrezat, napr. splat 24 rozkol. (70/(70+40))*100
                    if (nasiel && str[j] == ' ' && j + 1 < str.Length && str[j + 1] == '(')
                    {
                        // A space directly before '(' does not split, so a grade followed by a
                        // formula stays one piece. With the defaults, "1, 2 (3,4)" gives "1" and
                        // "2 (3,4)".
                        nasiel = false;
                    }
                }

                if (nasiel)
                {
                    // Two separators in a row, such as ", ", give an empty piece, which is
                    // dropped.
                    String spl = str.Substring(i, j - i);                    
                    if (spl != "")
                    {
                        vysledok.Add(spl);
                    }
                    i = j + 1;
                    j = i;
                }
                else
                {
                    j++;
                }
            }
            // The last piece is always added, even when empty, so "1," gives "1" and "".
            vysledok.Add(str.Substring(i, str.Length - i));
            return vysledok.ToArray();
        }

        #endregion
    }

    /// <summary>
    /// Holds one record per subject and half-year (exam date) for a student, parsed from and saved
    /// to the StudentProperty value "JednotlivyPredmet".
    /// </summary>
    public class StudentSkuskyJednotlivePredmety
    {
        /// <summary>
        /// Keyed by "PredmetID#polrok", for example "12#2", so each subject can have one record per
        /// half-year.
        /// </summary>
        private Dictionary<string, StudentSkuskaJednotlivyPredmet> m_data;

        /// <summary>
        /// Reads the property row for the student's Kopia, StudentID and YearID; a missing, null or
        /// empty value gives an object with no records.
        /// </summary>
        public static StudentSkuskyJednotlivePredmety GetStudentSkuskyJednotlivePredmety(MainForm m_Form, MainDataSet.StudentRow sr)
        {
            MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(sr.Kopia,
                    "JednotlivyPredmet", sr.StudentID, sr.YearID);

            string str = "";
            if (spr != null && !spr.IsdataNull() && spr.data != "")
            {
                str = spr.data;
            }

            return new StudentSkuskyJednotlivePredmety(str);
        }

        /// <summary>
        /// Records are separated by "{;}" and their fields by ';': subject ID, half-year, date.
        /// </summary>
        public StudentSkuskyJednotlivePredmety(string data)
        {
            m_data = new Dictionary<string, StudentSkuskaJednotlivyPredmet>();
            string[] sp = Tools.Split(data, "{;}");
            foreach (string s in sp)
            {
                string[] s1 = s.Split(';');
                // Records with fewer than three fields are skipped; fields after the third are
                // ignored.
                if (s1.Length < 3)
                {
                    continue;
                }

                // Non-numeric subject or half-year values become 0.
                int PredmetID = Tools.StrToInt(s1[0], 0);
                int polrok = Tools.StrToInt(s1[1], 0);
                // An empty date field becomes DateTime.MinValue, which SaveString writes back as
                // an empty field.
                DateTime datum = s1[2] == "" ? DateTime.MinValue : Tools.ParseDateTime(s1[2]);

                StudentSkuskaJednotlivyPredmet ssjp = new StudentSkuskaJednotlivyPredmet();
                ssjp.PredmetID = PredmetID;
                ssjp.m_datum = datum;
                ssjp.polrok = polrok;

                // Dictionary.Add throws ArgumentException when two records share the same subject
                // and half-year.
                m_data.Add(PredmetID + "#" + polrok, ssjp);
            }
        }

        /// <summary>
        /// Ulozi znova celu vec a sluzi na rychlu zmenu len StudentProperty.
        /// </summary>
        /// <returns></returns>
        public string SaveString()
        {
            // Writes the records in the order the dictionary enumerates them, as
            // "PredmetID;polrok;date" joined with "{;}", the same layout the constructor reads.
            StringBuilder str = new StringBuilder();
            foreach (StudentSkuskaJednotlivyPredmet ssjp in m_data.Values)
            {
                if (str.Length > 0)
                {
                    str.Append("{;}");
                }
                str.Append(ssjp.PredmetID);
                str.Append(';');
                str.Append(ssjp.polrok);
                str.Append(';');
                // The date uses the "datum_db10" format of DataProp.GetDatumPropertyValue and is
                // left out for MinValue, so the record keeps its two trailing fields and the empty
                // date.
                if (ssjp.m_datum != DateTime.MinValue)
                {
                    str.Append(DataProp.GetDatumPropertyValue(ssjp.m_datum, "datum_db10"));
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Returns the record for the subject and half-year, or null when none exists.
        /// </summary>
        public StudentSkuskaJednotlivyPredmet GetSkuskaPredmetPolrok(int PredmetID, int polrok)
        {
            if (m_data.ContainsKey(PredmetID + "#" + polrok))
            {
                return m_data[PredmetID + "#" + polrok];
            }
            return null;
        }

        /// <summary>
        /// Inserts or replaces by the key built from the record's own fields. Changing PredmetID or
        /// polrok of a record already stored does not move it to a new key.
        /// </summary>
        public void SetSkuskaPredmetPolrok(StudentSkuskaJednotlivyPredmet ssjp)
        {
            m_data[ssjp.PredmetID + "#" + ssjp.polrok] = ssjp;
        }
    }

    /// <summary>
    /// Plain data record for one subject and half-year with its exam date; DateTime.MinValue means
    /// no date.
    /// </summary>
    public class StudentSkuskaJednotlivyPredmet
    {
        public int PredmetID;
        public int polrok;
        public DateTime m_datum;        

        public StudentSkuskaJednotlivyPredmet()
        {

        }
    }
}
