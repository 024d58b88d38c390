/*
 * Parses a SELECT-style command and runs it against a table of the DataSet, writing one value into
 * the target cell. The constructor splits the text into select, from and where parts and compiles
 * the where part into a VyStrom. It then strips optional leading keywords from the select part and
 * compiles each remaining column expression into its own VyStrom. vykonaj filters the table's rows
 * with the where tree. It then writes a row count, a sum, the nth value or the first value, and
 * can also store every matching row's values in a variable.
 */
using System;
using System.Data;
using System.Collections;
using NativeExcel;
using System.Windows.Forms;

namespace reporter {
    public class PrikazSelect: Prikaz {
        public string selectPart;
        public string fromPart;
        public string wherePart;
        
        public string storeResult = "";
       
        public bool vykonavaj = true;

        public bool count;
        public bool sum;
        public bool distinct;
        public bool nth;
        public int nthIndex;
        public bool first;

        public ArrayList checkNullVariables;

        public ArrayList selectStlpce;
        public ArrayList selectVyStromy;
        public VyStrom whereStrom;

        

        public PrikazSelect(string source, string spos, int srow, int scol, IWorksheet pSheet, DataSet pDataSet): base(source, spos, srow, scol, pSheet, pDataSet)  {
            //SELECT pozicny_iskrop FROM iskrzaznam WHERE par_ref = 218498 and par_typ = 1 and nar_typ = 1

            //SELECT IISKRTYP.nazov FROM IISKRTYP WHERE iskrtyp= '1'

            int iSelect = srcLower.IndexOf("select");
            // Each position is the first occurrence of the keyword anywhere in the lowercased
            // text, not a whole-word match.
            int iFrom = srcLower.IndexOf("from");
            int iWhere = srcLower.IndexOf("where");

            if ((iFrom == -1) || (iSelect == -1)) {
                ok = false;
                return;
            }

            // The 6 skips "select"; e.g. "SELECT a FROM t" gives iSelect 0 and iFrom 9, so
            // Substring(6, 3) is " a ", trimmed to "a".
            selectPart = src.Substring(iSelect+6, iFrom - iSelect - 6).Trim();
            if (iWhere == -1) {
                fromPart = src.Substring(iFrom+4).Trim();                
            } else {
                // Without WHERE the from part runs to the end of the text; with it, the part stops
                // just before that keyword.
                fromPart = src.Substring(iFrom + 4, iWhere - iFrom - 4).Trim();
            }
            if (iWhere != -1) {
                wherePart = src.Substring(iWhere + 5).Trim();
            }
            //vytvorenie zoznamu stlpcov ktore su vo where
            tabulka = fromPart.Trim();
            if (iWhere != -1) {
                whereStrom = new VyStrom(wherePart, vlakno);
            } else {
                // With no WHERE clause a constant true comparison is used, so every row matches.
                whereStrom = new VyStrom("'1'='1'", vlakno);
            }
            if ((whereStrom != null) && (whereStrom.ok)) {

                // stlpce starts with the where columns; select columns are added later without
                // duplicates.
                stlpce = whereStrom.vratStlpce();

                string txVariablesReplace = "";

                //zistime ci pouzivame skipifnull
                if (selectPart.ToLower().StartsWith("skipifnull(")) {
                    // 11 is the length of "skipifnull("; e.g. "skipifnull(a, b) count x" yields
                    // variables a and b and leaves "count x".
                    selectPart = selectPart.Substring(11).Trim();

                    txVariablesReplace = selectPart.Substring(0, selectPart.IndexOf(")"));
                    string[] variables = txVariablesReplace.Split(',');
                    checkNullVariables = new ArrayList();
                    for (int t = 0; t < variables.Length; t++) {
                        string tx = variables[t].Trim();
                        checkNullVariables.Add(tx);
                    }

                    selectPart = selectPart.Substring(selectPart.IndexOf(")") + 1).Trim();

                }

                //zistime co sa ma vratit ako result premennu
                storeResult = "";
                // The word after "result" up to the next space names the variable that receives
                // all matching rows; the text must have a space after that name.
                if (selectPart.ToLower().StartsWith("result")) {
                    //je to tu prve lebo iste potom moze behat aj count
                    count = true;
                    selectPart = selectPart.Substring(6).Trim();
                    storeResult = selectPart.Substring(0, selectPart.IndexOf(" "));
                    selectPart = selectPart.Substring(selectPart.IndexOf(" ")).Trim();
                }

                //zistime ci je to count - ktory vrati pocet riadkov
                count = false;
                // Prefixes are checked once each, in the fixed order count, sum, nth, distinct,
                // first; any other order leaves the later keyword in the column text. The match is
                // on leading letters only, with no word boundary.
                if (selectPart.ToLower().StartsWith("count")) {
                    count = true;
                    selectPart = selectPart.Substring(5).Trim();
                }

                sum = false;
                if (selectPart.ToLower().StartsWith("sum")) {
                    sum = true;
                    selectPart = selectPart.Substring(3).Trim();
                }

                nth = false;
                nthIndex = 0;
                if (selectPart.ToLower().StartsWith("nth")) {
                    nth = true;
                    selectPart = selectPart.Substring(3).Trim();
                    string firstNth = selectPart.Substring(0, selectPart.IndexOf(" "));
                    // The number after nth is a zero-based index into the matching rows, so "nth 0
                    // x" picks the first match; non-numeric text makes int.Parse throw.
                    nthIndex = int.Parse(firstNth);
                    selectPart = selectPart.Substring(selectPart.IndexOf(" ")).Trim();
                }

                distinct = false;
                if (selectPart.ToLower().StartsWith("distinct")) {
                    distinct = true;
                    selectPart = selectPart.Substring(8).Trim();
                }

                //zistime ci je to len first
                first = false;
                if (selectPart.ToLower().StartsWith("first")) {
                    first = true;
                    selectPart = selectPart.Substring(5).Trim();
                }



                //vytvorenie zoznamu stlpcov ktore su vo selecte

                int i = 0;

                selectStlpce = new ArrayList();
                selectVyStromy = new ArrayList();

                // The trailing comma makes the loop flush the last column.
                selectPart += ",";
                int zatvorky = 0;

                bool uvodzovky = false;
                string aktStlpec = "";

                for (i = 0; i < selectPart.Length; i++) {
                    // A column ends at a comma or a space only outside parentheses and quotes and
                    // once some non-blank text has built up. So "f(a, b), 'x y'" gives two
                    // columns, but "a + b" gives three: "a", "+" and "b".
                    if ((selectPart[i] == ',' || selectPart[i] == ' ') && (aktStlpec.Replace(" ", "") != "") && (zatvorky == 0) && (uvodzovky == false)) {
                        aktStlpec = aktStlpec.Trim();
                        selectStlpce.Add(aktStlpec);
                        // Any exception while building a column tree stops parsing with ok false,
                        // leaving the lists partly filled.
                        try {
                            VyStrom strom = new VyStrom(aktStlpec, vlakno);
                            if (strom.ok == false) {
                                chyba = "aktStlpec: " + strom.chyba;
                                ok = false;
                                return;
                            }

                            // Columns referenced by select expressions join stlpce, so it ends up
                            // holding every column the command reads.
                            foreach (string stlpec in strom.vratStlpce()) {
                                if (!stlpce.Contains(stlpec.Trim())) {
                                    stlpce.Add(stlpec.Trim());
                                }
                            }
                            selectVyStromy.Add(strom);
                        } catch {
                            chyba = "nepodarilo sa mi spracovat stlpec " + aktStlpec;
                            ok = false;
                            return;
                        }
                        aktStlpec = "";
                    } else {
                        if ((selectPart[i] == '(') && (uvodzovky == false)) {
                            zatvorky++;
                            aktStlpec += selectPart[i].ToString();
                        } else {
                            if ((selectPart[i] == ')') && (uvodzovky == false)) {
                                zatvorky--;
                                aktStlpec += selectPart[i].ToString();
                            } else {
                                // A quote toggles quoted mode and stays in the column text; there
                                // is no escape handling.
                                if (selectPart[i] == '\'') {
                                    uvodzovky = !uvodzovky;
                                    aktStlpec += selectPart[i].ToString();
                                } else {
                                    aktStlpec += selectPart[i].ToString();
                                }
                            }
                        }

                    }
                }
            } else {
                // A failed where tree fails the whole command and copies its error text.
                ok = false;
                if (whereStrom != null) {
                    chyba = whereStrom.chyba;
                } else {
                    chyba = "chyba pri vytvárani stromu";
                }
                return;
            }
            // Reached only after every column expression compiled.
            ok = true;
        }    

        public override void vykonaj() {
            // With skipifnull, the command runs only if at least one listed variable is neither
            // empty nor the text "null". Otherwise the cell is cleared and nothing else runs, not
            // even the base position update.
            if ((checkNullVariables != null) && (checkNullVariables.Count > 0)) {
                bool ok = false;
                for (int t = 0; t < checkNullVariables.Count; t++) {
                    string var = (string)checkNullVariables[t];
                    if ((!String.IsNullOrEmpty((string)Premenne.hodnotaPremennej(var, vlakno))) && ((string)Premenne.hodnotaPremennej(var, vlakno) != "null")) {
                        ok = true;
                        break;
                    }
                }
                if (!ok) {
                    sheet.Cells[pos].Value = "";
                    return;
                }
            }

            // Publishes the current position before any expression is evaluated.
            base.vykonaj();
            chyba = "";
            DataTable table = dataSet.Tables[tabulka];
            ArrayList riadky = new ArrayList();

            Hashtable distdist = new Hashtable();
            //najdeme vsetky riadky
            for (int i = 0; i < table.Rows.Count; i++) {
                // A row matches when the where result is not "0" and evaluation left no error;
                // chyba keeps the error of the last row evaluated.
                string tx = whereStrom.vyhodnot(table.Rows[i]).ToString();
                chyba = whereStrom.chyba;
               
                //ak sa vyhodnotil na true tak to pridame
                if ((tx != "0") && (chyba == "")) {
                    bool pridaj = true;
                    // With ibaSelected set, only rows whose "selected" column reads "1" are kept.
                    if (!this.ibaSelected || (this.ibaSelected && table.Rows[i]["selected"].ToString() == "1")) {

                        // The distinct key joins every select value with "|"; e.g. values 5 and A
                        // give "|5|A", and a later row with the same key is dropped.
                        if (distinct) {
                            string str = "";
                            foreach (VyStrom strom in selectVyStromy) {
                                str += "|" + strom.vyhodnot(table.Rows[i]);
                            }
                            if (distdist.ContainsKey(str)) {
                                pridaj = false;
                            } else {
                                distdist.Add(str, 1);

                            }
                        }

                        if (pridaj) {
                            riadky.Add(i);
                            // first stops the scan at the first kept row, so later rows are never
                            // evaluated.
                            if (first) {
                                break;
                            }
                        }
                    }
                    // Runs once per matching row, letting the form's message loop process events
                    // during long scans.
                    Application.DoEvents();

                }
            }           
            {
                if (storeResult != "") {
                    try {
                        // Builds one list per kept row, each holding that row's select values in
                        // column order. An exception is only shown in a message box, and the cell
                        // is still written below.
                        ArrayList res = new ArrayList(riadky.Count);
                        for (int i = 0; i < riadky.Count; i++) {
                            res.Add(new ArrayList());
                            for (int j = 0; j < selectVyStromy.Count; j++) {
                                ((ArrayList)res[i]).Add(((VyStrom)selectVyStromy[j]).vyhodnot(table.Rows[(int)riadky[i]]));
                            }
                        }
                        Premenne.nastavPremennu(this.storeResult, res, vlakno);

                    } catch (Exception e) {
                        MessageBox.Show(e.Message + " " + e.StackTrace);
                    }

                }

                // Output precedence is count, then sum, then nth, then the first-row value.
                if (count) {                    
                    sheet.Cells[pos].Value = riadky.Count;
                } else {
                    if (sum) {
                        float s=0;
                        for (int i = 0; i < riadky.Count; i++) {
                            // Only the first select expression is summed, each value parsed with
                            // Single.Parse; e.g. 1.5 and 2 give 3.5, and no rows give 0.
                            s += Single.Parse(((VyStrom)(selectVyStromy[0])).vyhodnot(table.Rows[int.Parse(riadky[i].ToString())]).ToString());
                        }
                        sheet.Cells[pos].Value = s;
                    } else {
                        if (nth) {
                            if (selectVyStromy.Count > 0) {
                                // With 3 matching rows, nth 2 writes the third row's value and nth
                                // 3 leaves the cell empty. In that case the first tree is still
                                // evaluated with a null row before the cell is cleared.
                                if (riadky.Count > nthIndex) {
                                    sheet.Cells[pos].Value = ((VyStrom)selectVyStromy[0]).vyhodnot(table.Rows[(int)riadky[nthIndex]]);
                                } else {
                                    ((VyStrom)selectVyStromy[0]).vyhodnot(null);
                                    sheet.Cells[pos].Value = "";
                                }
                            } else {
                                // Shown when the select part produced no column expressions.
                                sheet.Cells[pos].Value = "undefined stlpec";
                            }

                        } else {
                            if (selectVyStromy.Count > 0) {
                                // Without the first prefix the cell is left empty even when rows
                                // match; those rows reach only the result variable, if one was
                                // named.
                                if ((first) && (riadky.Count > 0)) {
                                    sheet.Cells[pos].Value = ((VyStrom)selectVyStromy[0]).vyhodnot(table.Rows[(int)riadky[0]]);
                                } else {
                                    //zrejme nie je nic
                                    sheet.Cells[pos].Value = "";
                                }
                            } else {
                                sheet.Cells[pos].Value = "undefined stlpec";
                            }
                        }
                    }
                }
                
            }
        }
    }
}
