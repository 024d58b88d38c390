/*
 * Turns an expression string into a tree and evaluates it against table rows. The constructor
 * first splits the text into tokens with rozdel, then parses them by recursive descent (citajOr
 * down to citajZaklad) into Uzol nodes, collecting column names as it goes. Parse errors never
 * escape the constructor; they leave ok false and the message in chyba. vyhodnot then walks the
 * tree for one DataRow. Variables, set and vypis go through Premenne under the slot number vlakno,
 * so trees that share a number share variables.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;

using NativeExcel;

namespace reporter {
    /// <summary>
    /// Strom vyrazu z prikazu sablony: podmienka WHERE, stlpec SELECTu alebo jednoduchy prikaz.
    /// Vyraz tvoria cisla (12, 1.5), retazce v apostrofoch ('abc', dva apostrofy su jeden), stlpce
    /// tabulky (meno, Trieda.Nazov), premenne ($meno), zatvorky, operatory * / + - a &amp; (spojenie
    /// textu), porovnania = == &lt;&gt; != &lt; &gt; &lt;= &gt;=, not, and, or a funkcie
    /// set($x, hodnota), if(podmienka, a, b) a vypis($vysledok). Pravda je 1, nepravda 0.
    /// </summary>
    public class VyStrom {
        /// <summary>
        /// ok reflects parsing only, while chyba is overwritten by every vyhodnot call: "" on
        /// success, otherwise the evaluation error.
        /// </summary>
        public bool ok;
        public string chyba;
        /// <summary>
        /// The Premenne slot used by $variables, set and vypis.
        /// </summary>
        public int vlakno;

        /// <summary>
        /// Null when parsing failed; vyhodnot then reports "chybný výraz" instead of evaluating.
        /// </summary>
        private Uzol koren;
        // stlpce tabulky, ktore vyraz cita, v poradi vyskytu
        private ArrayList stlpce = new ArrayList();

        // stav citania
        private ArrayList kusy;
        /// <summary>
        /// Index into kusy of the next unread token; each citaj method moves it past what it
        /// consumed, so the methods must run in the nesting order of the grammar.
        /// </summary>
        private int poz;

        public VyStrom(string vyraz, int pVlakno) {
            vlakno = pVlakno;
            ok = true;
            chyba = "";
            if (vyraz == null) {
                vyraz = "";
            }
            try {
                // Tokenizing covers the whole text before parsing starts, so a bad character
                // anywhere fails even if the parser would stop earlier.
                kusy = rozdel(vyraz);
                poz = 0;
                if (kusy.Count == 0) {
                    throw new ChybaVyrazu("prázdny výraz");
                }
                koren = citajOr();
                // Leftover tokens mean the text is not one expression. For "a b", a is read as a
                // column, parsing stops at b, and the error is "nečakané 'b' na pozícii 3" (index
                // 2 plus 1).
                if (poz < kusy.Count) {
                    throw new ChybaVyrazu("nečakané '" + aktualny.text + "' na pozícii " + (aktualny.pozicia + 1));
                }
            } catch (ChybaVyrazu e) {
                ok = false;
                chyba = e.Message + " vo výraze: " + vyraz;
                koren = null;
            }
            // Only the tree and stlpce are kept, so aktualny and the citaj methods cannot be used
            // after construction.
            kusy = null;
        }

        /// <summary>
        /// Kopia zoznamu stlpcov, ktore vyraz potrebuje z tabulky.
        /// </summary>
        public ArrayList vratStlpce() {
            // A copy, so a caller changing the list does not affect this tree.
            return new ArrayList(stlpce);
        }

        /// <summary>
        /// Vyhodnoti vyraz nad riadkom tabulky. Bez riadku (null) su vsetky stlpce prazdne. Pri chybe
        /// vrati "" a chybu necha v chyba; inak je chyba "".
        /// </summary>
        public object vyhodnot(DataRow riadok) {
            chyba = "";
            if (koren == null) {
                chyba = "chybný výraz";
                return "";
            }
            try {
                object v = koren.hodnota(this, riadok);
                return (v == null) ? "" : v;
            } catch (Exception e) {
                chyba = e.Message;
                return "";
            }
        }

        // ---------------------------------------------------------------- rozdelenie textu

        private enum Druh { Cislo, Text, Meno, Premenna, Znak }

        /// <summary>
        /// A token. hodnota holds the parsed double for Cislo, the unescaped text for Text, the
        /// name for Meno and Premenna, and null for Znak; pozicia is zero-based and shown plus one
        /// in messages.
        /// </summary>
        private class Kus {
            public Druh druh;
            public string text;
            public object hodnota;
            public int pozicia;
            public Kus(Druh d, string t, object h, int p) {
                druh = d;
                text = t;
                hodnota = h;
                pozicia = p;
            }
        }

        /// <summary>
        /// Its own type lets the constructor catch only expression errors during parsing.
        /// </summary>
        private class ChybaVyrazu: Exception {
            public ChybaVyrazu(string sprava) : base(sprava) {
            }
        }

        private static bool znakMena(char c) {
            // The dot makes Trieda.Nazov a single name token.
            return char.IsLetterOrDigit(c) || c == '_' || c == '.';
        }

        private static ArrayList rozdel(string s) {
            ArrayList vysledok = new ArrayList();
            int i = 0;
            while (i < s.Length) {
                char c = s[i];
                if (char.IsWhiteSpace(c)) {
                    i++;
                    continue;
                }
                int zaciatok = i;
                // A number starts with a digit or with a dot followed by a digit, and then
                // swallows every digit and dot: ".5" gives 0.5, while "1.2.3" becomes one token
                // that fails TryParse and raises "zlé číslo".
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]))) {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) {
                        i++;
                    }
                    string t = s.Substring(zaciatok, i - zaciatok);
                    double d;
                    // Invariant culture makes "." the decimal separator in any locale; there is no
                    // sign or exponent, because a minus is read as a unary operator.
                    if (!double.TryParse(t, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d)) {
                        throw new ChybaVyrazu("zlé číslo '" + t + "' na pozícii " + (zaciatok + 1));
                    }
                    vysledok.Add(new Kus(Druh.Cislo, t, d, zaciatok));
                } else if (c == '\'') {
                    // retazec do dalsieho apostrofu, '' vnutri je apostrof
                    string t = "";
                    i++;
                    bool ukonceny = false;
                    // Doubled apostrophes are unescaped: the text 'a''b' yields the value a'b.
                    // Reaching the end without a closing apostrophe leaves ukonceny false.
                    while (i < s.Length) {
                        if (s[i] == '\'') {
                            if (i + 1 < s.Length && s[i + 1] == '\'') {
                                t += "'";
                                i += 2;
                                continue;
                            }
                            i++;
                            ukonceny = true;
                            break;
                        }
                        t += s[i];
                        i++;
                    }
                    if (!ukonceny) {
                        throw new ChybaVyrazu("neukončený reťazec na pozícii " + (zaciatok + 1));
                    }
                    vysledok.Add(new Kus(Druh.Text, t, t, zaciatok));
                } else if (char.IsLetter(c) || c == '_') {
                    while (i < s.Length && znakMena(s[i])) {
                        i++;
                    }
                    string t = s.Substring(zaciatok, i - zaciatok);
                    vysledok.Add(new Kus(Druh.Meno, t, t, zaciatok));
                } else if (c == '$') {
                    i++;
                    while (i < s.Length && znakMena(s[i])) {
                        i++;
                    }
                    string t = s.Substring(zaciatok + 1, i - zaciatok - 1);
                    if (t == "") {
                        throw new ChybaVyrazu("chýba meno premennej na pozícii " + (zaciatok + 1));
                    }
                    vysledok.Add(new Kus(Druh.Premenna, t, t, zaciatok));
                } else {
                    // Two-character operators are tried first, so "<=" is not split into "<" and
                    // "="; a single "!" is not in the one-character set and is an unknown
                    // character.
                    string dva = (i + 1 < s.Length) ? s.Substring(i, 2) : "";
                    if (dva == "<=" || dva == ">=" || dva == "<>" || dva == "!=" || dva == "==") {
                        vysledok.Add(new Kus(Druh.Znak, dva, null, zaciatok));
                        i += 2;
                    } else if ("(),=<>+-*/&".IndexOf(c) >= 0) {
                        vysledok.Add(new Kus(Druh.Znak, c.ToString(), null, zaciatok));
                        i++;
                    } else {
                        throw new ChybaVyrazu("neznámy znak '" + c + "' na pozícii " + (zaciatok + 1));
                    }
                }
            }
            return vysledok;
        }

        // ---------------------------------------------------------------- citanie stromu

        private Kus aktualny {
            // Null past the last token; every caller tests for null before reading fields.
            get { return (poz < kusy.Count) ? (Kus)kusy[poz] : null; }
        }

        private bool jeZnak(string znak) {
            Kus k = aktualny;
            return (k != null) && (k.druh == Druh.Znak) && (k.text == znak);
        }

        private bool jeSlovo(string slovo) {
            Kus k = aktualny;
            // Keywords compare case-insensitively, so AND, And and and are the same.
            return (k != null) && (k.druh == Druh.Meno) && (String.Compare(k.text, slovo, StringComparison.OrdinalIgnoreCase) == 0);
        }

        private static bool jeKlucoveSlovo(string t) {
            string l = t.ToLowerInvariant();
            return (l == "and") || (l == "or") || (l == "not");
        }

        private void ocakavajZnak(string znak) {
            if (!jeZnak(znak)) {
                if (aktualny == null) {
                    throw new ChybaVyrazu("chýba '" + znak + "' na konci");
                }
                throw new ChybaVyrazu("chýba '" + znak + "' na pozícii " + (aktualny.pozicia + 1));
            }
            poz++;
        }

        /// <summary>
        /// Each level calls the next tighter one and loops for chains, which makes them
        /// left-associative: "a - b - c" parses as (a - b) - c.
        /// </summary>
        private Uzol citajOr() {
            Uzol l = citajAnd();
            while (jeSlovo("or")) {
                poz++;
                l = new Binarny("or", l, citajAnd());
            }
            return l;
        }

        private Uzol citajAnd() {
            Uzol l = citajNot();
            while (jeSlovo("and")) {
                poz++;
                l = new Binarny("and", l, citajNot());
            }
            return l;
        }

        /// <summary>
        /// The recursion allows "not not x". Because not sits above comparisons, "not a = b" means
        /// not (a = b).
        /// </summary>
        private Uzol citajNot() {
            if (jeSlovo("not")) {
                poz++;
                return new Unarny("not", citajNot());
            }
            return citajPorovnanie();
        }

        private static readonly string[] porovnania = new string[] { "=", "==", "<>", "!=", "<", ">", "<=", ">=" };

        /// <summary>
        /// Only one comparison is taken. In "a &lt; b &lt; c" the second "&lt;" is left unread and
        /// the constructor reports it as unexpected.
        /// </summary>
        private Uzol citajPorovnanie() {
            Uzol l = citajSucet();
            foreach (string op in porovnania) {
                if (jeZnak(op)) {
                    poz++;
                    return new Binarny(op, l, citajSucet());
                }
            }
            return l;
        }

        private Uzol citajSucet() {
            Uzol l = citajSucin();
            // & shares the level of + and -, so 1 + 2 & 'x' is (1 + 2) & 'x', giving "3x".
            while (jeZnak("+") || jeZnak("-") || jeZnak("&")) {
                string op = aktualny.text;
                poz++;
                l = new Binarny(op, l, citajSucin());
            }
            return l;
        }

        private Uzol citajSucin() {
            Uzol l = citajUnarny();
            while (jeZnak("*") || jeZnak("/")) {
                string op = aktualny.text;
                poz++;
                l = new Binarny(op, l, citajUnarny());
            }
            return l;
        }

        /// <summary>
        /// Unary minus binds tighter than * and /, so -2 * 3 is (-2) * 3; a leading + is dropped
        /// without a node.
        /// </summary>
        private Uzol citajUnarny() {
            if (jeZnak("-")) {
                poz++;
                return new Unarny("-", citajUnarny());
            }
            if (jeZnak("+")) {
                poz++;
                return citajUnarny();
            }
            return citajZaklad();
        }

        private Uzol citajZaklad() {
            Kus k = aktualny;
            if (k == null) {
                throw new ChybaVyrazu("výraz nečakane končí");
            }
            switch (k.druh) {
                case Druh.Cislo:
                case Druh.Text:
                    poz++;
                    return new Konstanta(k.hodnota);
                case Druh.Premenna:
                    poz++;
                    return new PremennaUzol(k.text);
                case Druh.Znak:
                    // Parentheses only group; no node is created for them.
                    if (k.text == "(") {
                        poz++;
                        Uzol u = citajOr();
                        ocakavajZnak(")");
                        return u;
                    }
                    throw new ChybaVyrazu("nečakané '" + k.text + "' na pozícii " + (k.pozicia + 1));
            }
            // meno: funkcia alebo stlpec
            if (jeKlucoveSlovo(k.text)) {
                throw new ChybaVyrazu("nečakané '" + k.text + "' na pozícii " + (k.pozicia + 1));
            }
            poz++;
            // A name followed by "(" is a function call, otherwise a column. An empty list "f()"
            // is parsed and then rejected by the argument count check in Funkcia.
            if (jeZnak("(")) {
                poz++;
                ArrayList argumenty = new ArrayList();
                if (!jeZnak(")")) {
                    argumenty.Add(citajOr());
                    while (jeZnak(",")) {
                        poz++;
                        argumenty.Add(citajOr());
                    }
                }
                ocakavajZnak(")");
                return new Funkcia(k.text.ToLowerInvariant(), argumenty, k.pozicia);
            }
            // Column names are stored once each, compared case-sensitively, in order of first use;
            // functions and $variables are never added.
            if (!stlpce.Contains(k.text)) {
                stlpce.Add(k.text);
            }
            return new StlpecUzol(k.text);
        }

        // ---------------------------------------------------------------- hodnoty

        private static bool jeCislo(object v, out double d) {
            d = 0;
            // Null, bool, DateTime and non-IConvertible values never count as numbers.
            if ((v == null) || (v is bool) || (v is DateTime) || !(v is IConvertible)) {
                return false;
            }
            if (!(v is string)) {
                try {
                    d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    return true;
                } catch {
                    return false;
                }
            }
            string s = ((string)v).Trim();
            if (s == "") {
                return false;
            }
            // Invariant culture is tried first, then the current one, so "1.5" always parses, and
            // "1,5" also parses where the current culture uses a decimal comma.
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                || double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d);
        }

        /// <summary>
        /// Only these exact patterns are read as dates, with or without a time and with or without
        /// spaces after the dots.
        /// </summary>
        private static readonly string[] formatyDatumu = new string[] {
            "d.M.yyyy", "d. M. yyyy", "d.M.yyyy H:mm", "d.M.yyyy H:mm:ss", "d. M. yyyy H:mm:ss",
            "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" };

        private static bool jeDatum(object v, out DateTime d) {
            if (v is DateTime) {
                d = (DateTime)v;
                return true;
            }
            d = DateTime.MinValue;
            string s = v as string;
            if (s == null) {
                return false;
            }
            return DateTime.TryParseExact(s.Trim(), formatyDatumu, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>
        /// Doubles use the current culture, so 1.5 may be written as "1,5"; null and DBNull become
        /// "".
        /// </summary>
        internal static string text(object v) {
            if (v == null || v == DBNull.Value) {
                return "";
            }
            if (v is double) {
                return ((double)v).ToString(CultureInfo.CurrentCulture);
            }
            return v.ToString();
        }

        /// <summary>
        /// Truth rules: null is false, a bool is itself, a collection such as a select result is
        /// true when it has items, a numeric value is true when nonzero ("0" is false), and any
        /// other non-empty text is true (" " is true).
        /// </summary>
        internal static bool jePravda(object v) {
            if (v == null || v == DBNull.Value) {
                return false;
            }
            if (v is bool) {
                return (bool)v;
            }
            if (v is ICollection) {
                return ((ICollection)v).Count > 0;
            }
            double d;
            if (jeCislo(v, out d)) {
                return d != 0;
            }
            return text(v) != "";
        }

        /// <summary>
        /// Cisla sa porovnavaju ako cisla, datumy ako datumy, ostatne ako text bez ohladu na velkost pismen.
        /// </summary>
        internal static int porovnaj(object a, object b) {
            double da, db;
            // Numeric strings compare as numbers, so '10' > '9' is 1 even though both are strings.
            if (jeCislo(a, out da) && jeCislo(b, out db)) {
                return da.CompareTo(db);
            }
            DateTime ta, tb;
            if (jeDatum(a, out ta) && jeDatum(b, out tb)) {
                return ta.CompareTo(tb);
            }
            // Mixed values fall back to text: an empty column (DBNull read as "") against 0
            // compares "" with "0", so the two are not equal.
            return String.Compare(text(a), text(b), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
        }

        /// <summary>
        /// Used for operands that must be numbers; the error message names the operator.
        /// </summary>
        private static double cislo(object v, string op) {
            double d;
            if (!jeCislo(v, out d)) {
                throw new ChybaVyrazu("'" + text(v) + "' nie je číslo pre " + op);
            }
            return d;
        }

        // ---------------------------------------------------------------- uzly stromu

        private abstract class Uzol {
            public abstract object hodnota(VyStrom strom, DataRow riadok);
        }

        private class Konstanta: Uzol {
            private object h;
            public Konstanta(object pHodnota) {
                h = pHodnota;
            }
            public override object hodnota(VyStrom strom, DataRow riadok) {
                return h;
            }
        }

        private class StlpecUzol: Uzol {
            private string meno;
            public StlpecUzol(string pMeno) {
                meno = pMeno;
            }
            public override object hodnota(VyStrom strom, DataRow riadok) {
                if (riadok == null) {
                    return "";
                }
                // Unknown columns are found only when a row is evaluated; with a null row the
                // check never runs.
                if (!riadok.Table.Columns.Contains(meno)) {
                    throw new ChybaVyrazu("neznámy stĺpec " + meno + " v tabuľke " + riadok.Table.TableName);
                }
                object v = riadok[meno];
                return (v == DBNull.Value) ? "" : v;
            }
        }

        private class PremennaUzol: Uzol {
            public string meno;
            public PremennaUzol(string pMeno) {
                meno = pMeno;
            }
            public override object hodnota(VyStrom strom, DataRow riadok) {
                object v = Premenne.hodnotaPremennej(meno, strom.vlakno);
                // A variable never set reads as "".
                return (v == null) ? "" : v;
            }
        }

        private class Unarny: Uzol {
            private string op;
            private Uzol u;
            public Unarny(string pOp, Uzol pU) {
                op = pOp;
                u = pU;
            }
            public override object hodnota(VyStrom strom, DataRow riadok) {
                object v = u.hodnota(strom, riadok);
                if (op == "not") {
                    // not and the comparisons return int 1 or 0, while arithmetic returns double;
                    // both work in later arithmetic and tests.
                    return jePravda(v) ? 0 : 1;
                }
                return -cislo(v, op);
            }
        }

        private class Binarny: Uzol {
            private string op;
            private Uzol l;
            private Uzol p;
            public Binarny(string pOp, Uzol pL, Uzol pP) {
                op = pOp;
                l = pL;
                p = pP;
            }
            public override object hodnota(VyStrom strom, DataRow riadok) {
                // and/or vyhodnotia pravu stranu iba ak treba
                if (op == "and") {
                    // The result is normalized to 1 or 0, so "a or b" yields 1 and not the value
                    // of a.
                    return (jePravda(l.hodnota(strom, riadok)) && jePravda(p.hodnota(strom, riadok))) ? 1 : 0;
                }
                if (op == "or") {
                    return (jePravda(l.hodnota(strom, riadok)) || jePravda(p.hodnota(strom, riadok))) ? 1 : 0;
                }
                object a = l.hodnota(strom, riadok);
                object b = p.hodnota(strom, riadok);
                double da, db;
                switch (op) {
                    case "=":
                    case "==":
                        return (porovnaj(a, b) == 0) ? 1 : 0;
                    case "<>":
                    case "!=":
                        return (porovnaj(a, b) != 0) ? 1 : 0;
                    case "<":
                        return (porovnaj(a, b) < 0) ? 1 : 0;
                    case ">":
                        return (porovnaj(a, b) > 0) ? 1 : 0;
                    case "<=":
                        return (porovnaj(a, b) <= 0) ? 1 : 0;
                    case ">=":
                        return (porovnaj(a, b) >= 0) ? 1 : 0;
                    case "&":
                        // Always text: 1 & 2 gives "12".
                        return text(a) + text(b);
                    case "+":
                        // dve cisla sa scitaju, inak sa texty spoja
                        if (jeCislo(a, out da) && jeCislo(b, out db)) {
                            return da + db;
                        }
                        return text(a) + text(b);
                    case "-":
                        // Unlike +, these raise an error when either side is not numeric.
                        return cislo(a, op) - cislo(b, op);
                    case "*":
                        return cislo(a, op) * cislo(b, op);
                    default:
                        // Only "/" reaches here, since the parser creates no other binary
                        // operators.
                        db = cislo(b, op);
                        if (db == 0) {
                            throw new ChybaVyrazu("delenie nulou");
                        }
                        return cislo(a, op) / db;
                }
            }
        }

        private class Funkcia: Uzol {
            private string meno;
            private ArrayList argumenty;

            public Funkcia(string pMeno, ArrayList pArgumenty, int pozicia) {
                meno = pMeno;
                argumenty = pArgumenty;
                int pocet;
                // Arity is checked at parse time, so an unknown function or a wrong argument count
                // shows up in the constructor's chyba, not during evaluation.
                switch (meno) {
                    case "set":
                        pocet = 2;
                        break;
                    case "if":
                        pocet = 3;
                        break;
                    case "vypis":
                        pocet = 1;
                        break;
                    default:
                        throw new ChybaVyrazu("neznáma funkcia " + meno + " na pozícii " + (pozicia + 1));
                }
                if (argumenty.Count != pocet) {
                    throw new ChybaVyrazu("funkcia " + meno + " chce " + pocet + " argumenty, dostala " + argumenty.Count);
                }
                // set($x, 1) is accepted; set(x, 1) is rejected because x is a column.
                if ((meno == "set") && !(argumenty[0] is PremennaUzol)) {
                    throw new ChybaVyrazu("prvý argument funkcie set musí byť premenná ($meno)");
                }
            }

            private Uzol arg(int i) {
                return (Uzol)argumenty[i];
            }

            public override object hodnota(VyStrom strom, DataRow riadok) {
                switch (meno) {
                    case "set": {
                        // set returns the assigned value, so it can sit inside a larger
                        // expression: set($n, 5) > 3 stores 5.0 and yields 1.
                        object v = arg(1).hodnota(strom, riadok);
                        Premenne.nastavPremennu(((PremennaUzol)arg(0)).meno, v, strom.vlakno);
                        return v;
                    }
                    case "if":
                        // Only the chosen branch is evaluated, so a set in the other branch does
                        // not run.
                        if (jePravda(arg(0).hodnota(strom, riadok))) {
                            return arg(1).hodnota(strom, riadok);
                        }
                        return arg(2).hodnota(strom, riadok);
                    default:
                        return vypis(strom, arg(0).hodnota(strom, riadok));
                }
            }

            /// <summary>
            /// Vypise vysledok (select result) do listu od aktualnej bunky: riadky dolu, stlpce doprava.
            /// </summary>
            private static object vypis(VyStrom strom, object v) {
                // The target cell comes from the variables currentSheet, currentRow and currentCol
                // in the same slot; they must hold an IWorksheet and two ints before vypis runs.
                IWorksheet list = Premenne.hodnotaPremennej("currentSheet", strom.vlakno) as IWorksheet;
                object r = Premenne.hodnotaPremennej("currentRow", strom.vlakno);
                object c = Premenne.hodnotaPremennej("currentCol", strom.vlakno);
                if ((list == null) || !(r is int) || !(c is int)) {
                    throw new ChybaVyrazu("vypis: nie je známa aktuálna bunka");
                }
                // The value must be an ArrayList of rows, where each row is either an ArrayList of
                // values spread to the right or a single value. With currentRow 5 and currentCol
                // 2, row 1 holding [a, b] fills cells (6,2) and (6,3).
                ArrayList riadky = v as ArrayList;
                if (riadky == null) {
                    throw new ChybaVyrazu("vypis: premenná neobsahuje výsledok (select result)");
                }
                for (int i = 0; i < riadky.Count; i++) {
                    ArrayList hodnoty = riadky[i] as ArrayList;
                    if (hodnoty == null) {
                        list.Cells[(int)r + i, (int)c].Value = text(riadky[i]);
                        continue;
                    }
                    for (int j = 0; j < hodnoty.Count; j++) {
                        // Doubles stay numeric in the cell; every other value is written as text.
                        list.Cells[(int)r + i, (int)c + j].Value = (hodnoty[j] is double) ? hodnoty[j] : text(hodnoty[j]);
                    }
                }
                return "";
            }
        }
    }
}
