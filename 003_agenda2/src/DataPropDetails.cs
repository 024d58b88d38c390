/*
 * Keeps a static registry that maps property names to objects describing how each property is
 * edited, checked, saved into the data set and which user rights apply to it. Init builds the
 * registry once, and every constructor adds its own instance to the shared dictionary. ForProperty
 * is the lookup entry point and calls Init first. Subclasses override Validate, Save, HasRight and
 * PrepareControl; Save normally calls Validate, may redirect from the student row to a related
 * row, and records each changed table name in a caller-supplied dictionary so a refresh can
 * follow. Helpers parse numbers with fuzzy name matching, find or create a subject for a student's
 * class, and regenerate report cards.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace agenda2
{
    /// <summary>
    /// Poskytuje detailny opis property: nazov, typ hodnoty atd.
    /// </summary>
    public class DataPropDetails
    {
        /// <summary>
        /// Stays null until Init runs. Constructors add to it, so creating any instance before Init
        /// throws a NullReferenceException.
        /// </summary>
        private static Dictionary<string, DataPropDetails> m_propDetails = null;

        /// <summary>
        /// InitDatumFields creates one DataPropDetailsDatum per entry here for each date property.
        /// The array holds one name, so each InitDatumFields call registers one entry.
        /// </summary>
        static private string[] m_datumPropertyNames = new string[]
            {
                #region datumPropertyNames
                "datum_slovom_slk"
                #endregion
            };

        #region class Typ
        /// <summary>
        /// Tells the editor which kind of control edits the property. An enum field defaults to
        /// TextBox, its zero value.
        /// </summary>
        public enum Typ
        {
            TextBox,
            ComboBox,
            Date,
            // controlDBReport pise nazov s malym "b"
            Textbox = TextBox
        }
        #endregion

        #region constructor
        /// <summary>
        /// The dictionary key, also used by ToString to read the value back from the row.
        /// </summary>
        private string m_property;

        /// <summary>
        /// Zaregistruje DataPropDetails do zoznamu, ak registracia neprebehla
        /// skor, je zodpovedny volany.
        /// </summary>
        public DataPropDetails(string property)
        {
            m_property = property;
            // Dictionary.Add throws ArgumentException on a duplicate key, so each property name
            // can be registered only once.
            m_propDetails.Add(property, this);
        }

        /// <summary>
        /// Property pod ktorym je objekt zaregistrovany
        /// </summary>
        public string Property
        {
            get { return m_property; }
        }
        #endregion

        #region properties
        protected bool m_povinne = true;
        /// <summary>
        /// Nastavi priznak povinnosti pola. Defaultne je true.
        /// </summary>
        public DataPropDetails SetPovinne(bool naozaj) { m_povinne = naozaj; return this; }

        /// <summary>
        /// Defaults to false. A plain DataPropDetails is not saveable unless this is set, while
        /// DataPropDetailsSimple sets it in its constructor.
        /// </summary>
        protected bool m_ulozitelne;
        /// <summary>
        /// Nastavi priznak editovania editovatelneho textboxu.
        /// </summary>
        public DataPropDetails SetUlozitelne(bool naozaj) { m_ulozitelne = naozaj; return this; }

        protected DataPropDetails.Typ m_typ;

        /// <summary>
        /// Used by DataPropDetailsSimple.Save. Example: old value "Nitra *2" and new value "Trnava"
        /// are stored as "Trnava*2", because everything from the first '*' of the old value is
        /// appended.
        /// </summary>
        protected bool m_hviezdickove;
        /// <summary>
        /// Ak je nastavene, pri ukladani sa zachova koncovka stringu zo znakom *.
        /// </summary>
        public DataPropDetails SetHviezdickove(bool naozaj) { m_hviezdickove = naozaj; return this; }

        /// <summary>
        /// Defaults to true. Init turns it off for the birth number, the catalogue number, form
        /// numbers and the "datum_narodenia" date entries.
        /// </summary>
        protected bool m_kopirovatelne = true;

        public DataPropDetails SetKopirovatelne(bool naozaj) { m_kopirovatelne = naozaj; return this; }
        public bool Kopirovatelne { get { return m_kopirovatelne; } }

        /// <summary>
        /// Urcuje nazov tabulky, v ktorej sa tato polozky nachadza.
        /// Pri edite a validacii sa potom v kode najprv redirectne na
        /// row v tejto tabulke s danym studentID a yearID.
        /// </summary>
        protected string m_redirectTabulka;

        /// <summary>
        /// DataPropDetailsSimple uses this to pick the target row through GetRedirectStudentRow.
        /// Only "StudentExtra", "Vysvedcenie" and "Trieda" can yield a row; any other name yields
        /// null, and the save then fails.
        /// </summary>
        public DataPropDetails SetRedirectTabulka(string tabulka) { m_redirectTabulka = tabulka; return this; }

        /// <summary>
        /// Only stored and returned here. Init uses it to chain numbered slots, so each slot points
        /// to the slot before it.
        /// </summary>
        private DataPropDetails m_zavislostParent;

        /// <summary>
        /// Nastavi, jej hodnota zavisi na inej osobitnej polozke, cyklus nie je povoleny.
        /// </summary>
        public DataPropDetails SetZavislost(DataPropDetails parent) { m_zavislostParent = parent; return this; }

        public DataPropDetails GetZavislost() { return m_zavislostParent; }
        #endregion

        #region utils
        /// <summary>
        /// Vrati true, ak property je v danom tlaciva ulozitelna
        /// </summary>
        public virtual bool Ulozitelne(PrintReport report) { return m_ulozitelne; }

        /// <summary>
        /// Vrati true, ak property je v danom tlaciva povinna
        /// </summary>
        public virtual bool Povinne(PrintReport report) { return m_povinne; }

        /// <summary>
        /// Vrati typ controlu, ktorym sa property edituje.
        /// </summary>
        public DataPropDetails.Typ ControlTyp { get { return m_typ; } }

        /// <summary>
        /// Vrati flags UserRights.ReadEditFlag.MASK ak user ma pravo editovat
        /// takyto row. Pokial user nema pravo editovat, ale moze iba citat alebo
        /// nema ziadne pravo, je to indikovane patricnymi flagmi.
        /// </summary>
        public virtual UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            // A missing row gets no rights. Otherwise the user's general right is returned,
            // without looking at the row.
            if (row == null) return UserRights.ReadEditFlag.NONE;
            return m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.ALL);
        }

        /// <summary>
        /// Vrati MASK, ak znamky v danom polroku mozno menit, inak HAS_NO_RIGHTS.
        /// Ine flagy nevracia.
        /// </summary>
        public UserRights.ReadEditFlag GetRightZnamkaPolrokMaximum(MainForm m_Form, MainDataSet.StudentRow sr, int polrok)
        {
            // The first check applies to the whole half-year. The per-class check runs only if
            // that check passed and the student has a class.
            bool moznoZnamkyMenit = frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form, polrok);
            // A student without TriedaID skips the per-class check, so only the half-year check
            // decides for them.
            if (moznoZnamkyMenit &&
                (sr["TriedaID"] != DBNull.Value && !m_Form.m_DataManag.MoznoZnamkyMenitTriede((int)sr["TriedaID"]))) moznoZnamkyMenit = false;
            return (moznoZnamkyMenit ? 
                UserRights.ReadEditFlag.MASK : 
                UserRights.ReadEditFlag.HAS_NO_RIGHTS
                );
        }

        /// <summary>
        /// Nastavuje hodnotou property daneho row v DataSet-e val.
        /// </summary>
        /// <param name="style">
        /// Urcuje sposob ukladania.
        /// </param>
        /// <param name="val">
        /// Nova hodnota property.
        /// </param>
        /// <param name="saveZmenaTabulka">
        /// Ak je do nej vlozena zmena na tabulke, v tejto tabulke bola zmena. Pri zmene
        /// v tridach je to napriklad potrebne pre refresh predmetov a pre refresh
        /// v controlDBReport.
        /// </param>
        /// <returns>true, ak property je podporovana a zmena bola priradena do row.</returns>
        public virtual bool Save(MainForm m_Form, 
            DataRow row, string val, string style,
            Dictionary<string, bool> saveZmenaTabulka)
        {
            // The base class supports no saving. Returning false makes ToString print the raw
            // value instead of reading it back from the row.
            return false;
        }

        /// <summary>
        /// Validuje hodnotu property.
        /// </summary>
        /// <returns>
        /// Null, ak val nie je validna hodnota.
        /// Inak vracia hodnotu, ktora sa ulozi do row
        /// (napr. string alebo numeric).
        /// </returns>
        public virtual object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            // Null means the text is not valid. Callers such as DataPropDetailsSimple.Save then
            // write nothing.
            return null;
        }

        /// <summary>
        /// No-op by default. Combo-box properties override this to fill the list of choices.
        /// </summary>
        public virtual void PrepareControl(MainForm m_Form, DataRow row, PrintReport report, Control control, string style)
        { }

        /// <summary>
        /// Vrati string reprezentaciu hodnoty val pre tlac.
        /// Ak sa hodnotu podari ulozit do row, vracia hodnotu property z row.
        /// </summary>
        /// <param name="row">
        /// Row, do ktoreho sa hodnota uklada.
        /// </param>
        /// <param name="saveZmenaTabulka">
        /// Ak by pri nastavovani bola potrebna nejaka dalsia zmena do tabuliek,
        /// ze je treba zmenena, aby na konci sa mohol spustit refresh.
        /// </param>
        /// <returns>String hodnota pre tlac.</returns>
        public virtual string ToString(MainForm m_Form, 
            DataRow row, object val, 
            string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            // Null and DBNull print as an empty string and are never passed to Save.
            if (val == null || val == DBNull.Value) return "";
            // This is not a pure conversion: a non-null value is cast to string and saved into the
            // row first. Callers must therefore pass a string here.
            if (Save(m_Form, row, (string)val, style, saveZmenaTabulka))
                return m_Form.m_DataProp.GetStudentPropertyValue(row, Property, style);
            return val.ToString();
        }

        /// <summary>
        /// Redirectne StudentRow na danu tabulku u toho isteho studenta.
        /// Pri tabulke StudentExtra sa row vytvori, ak zatial neexistuje.
        /// </summary>
        protected System.Data.DataRow GetRedirectStudentRow(MainForm m_Form, MainDataSet.StudentRow sr, string tabulka)
        {
            // All branches look up the related row by the student's StudentID, YearID and Kopia,
            // except Trieda, which uses TriedaID and YearID.
            switch (tabulka)
            {
                case "StudentExtra":
                    {
                        MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(
                            sr.StudentID, sr.YearID, sr.Kopia);
                        if (ser == null)
                        {
                            // Only StudentExtra rows are created on demand. A missing Vysvedcenie
                            // row is returned as null.
                            ser = m_Form.m_DataManag.MakeStudentExtraRow(m_Form.GetDataSet(), sr.StudentID, sr.YearID, sr.Kopia);
                        }
                        return ser;
                    }
                case "Vysvedcenie":
                    {
                        MainDataSet.VysvedcenieRow vr =
                            m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(
                            sr.StudentID, sr.YearID, sr.Kopia);
                        return vr;
                    }
                case "Trieda":
                    {
                        // A student without a class has no Trieda row to redirect to.
                        if (sr.IsTriedaIDNull()) return null;
                        MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(
                            sr.TriedaID, sr.YearID);
                        return tr;
                    }
            }
            return null;
        }

        /// <summary>
        /// Personal-data rights apply only to rows of the Student table. Rows of any other table
        /// get NONE.
        /// </summary>
        protected UserRights.ReadEditFlag HasRightUdaje(MainForm m_Form, DataRow row)
        {
            if (row != null && row.Table.TableName == "Student")
            {
                UserRights.ReadEditFlag rfc = m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.STUDENTI_UDAJE);
                // If the basic right is already the maximum, the class-specific right cannot add
                // anything, so it is not queried.
                if (UserRights.IsMax(rfc)) return rfc;
                // Otherwise the rights granted for the student's class are added to the basic
                // ones.
                if (row["TriedaID"] != DBNull.Value) rfc = UserRights.UnionFlags(
                    rfc, m_Form.m_UserRights.GetRightTriedaUdaje((int)row["TriedaID"]));
                return rfc;
            }
            return UserRights.ReadEditFlag.NONE;
        }
        #endregion

        #region static part
        /// <summary>
        /// Inicializuje jednotlive property. Vola sa pri kazdom ForProperty(),
        /// inicializacia vsak prebehne iba raz.
        /// </summary>
        static public void Init()
        {
            // Every ForProperty call passes through here, so this guard makes the registration run
            // once.
            if (m_propDetails != null) return;
            // The dictionary must exist before any constructor below runs, because each
            // constructor adds itself to it.
            m_propDetails = new Dictionary<string, DataPropDetails>();

            new DataPropDetails("plne_meno").SetUlozitelne(false);
            new DataPropDetailsRodneCislo();
            new DataPropDetailsSimple("p_narodeny_miesto").SetHviezdickove(true);
            new DataPropDetailsCisloKatalogu();

            new DataPropDetailsVysvedcenie("Vysvedcenie->p_vysvedeniedolozka").SetPovinne(false).SetHviezdickove(true);
            new DataPropDetailsSimple("p_vysvedcenie_hodnotenie1").SetPovinne(false).SetHviezdickove(true).SetRedirectTabulka("StudentExtra");
            new DataPropDetailsSimple("p_vysvedcenie_hodnotenie2").SetPovinne(false).SetHviezdickove(true).SetRedirectTabulka("StudentExtra");

            new DataPropDetailsVyucovaciJazyk();

            new DataPropDetailsHodiny("Vysvedcenie->p_ospravedlnene_1");
            new DataPropDetailsHodiny("Vysvedcenie->p_ospravedlnene_2");
            new DataPropDetailsHodiny("Vysvedcenie->p_neospravedlnene_1");
            new DataPropDetailsHodiny("Vysvedcenie->p_neospravedlnene_2");

            // The attendance-year entry is created first so that the two dependent entries below
            // can point to it.
            DataPropDetails rokdochad = new DataPropDetailsRokDochadzky();
            new DataPropDetails("p_rok_dochadzkyMad").SetUlozitelne(false).SetZavislost(rokdochad);
            new DataPropDetails("p_rok_dochadzkyUkr").SetUlozitelne(false).SetZavislost(rokdochad);

            new DataPropDetailsNarodnost();

            // One form-number entry per form type; none of them is copyable.
            foreach (string tlaciva in TlacivaSuce.GetTypyTlaciv(false))
            {
                new DataPropDetailsCisloTlaciva(tlaciva).SetKopirovatelne(false);
            }

            #region datumPropertyNames

            new DataPropDetailsSpravanie("Vysvedcenie->p_spravanie_1");
            new DataPropDetailsSpravanie("Vysvedcenie->p_spravanie_2");
            InitDatumFields("p_datum_v1", true);
            InitDatumFields("p_datum_v2", true);
            InitDatumFields("datum_narodenia", false);
            #endregion

            // Each pre-printed subject gets a grade entry for half-year 1 and for half-year 2.
            string[] predtlaceneVyucPredm = DataProp.GetPredtlacenePredmety();
            foreach (string predmet in predtlaceneVyucPredm)
                for (int polrok = 1; polrok <= 2; polrok++)
                    new DataPropDetailsPotlZnamka(predmet, polrok);
            // The same variable is reused for the second dotted subject, since each subject's
            // grade entries are created right after it.
            DataPropDetailsPredmet lastPotl = new DataPropDetailsPredmetPotlBodky("potletika");

            for (int polrok = 1; polrok <= 2; polrok++)
                new DataPropDetailsPotlBodkyZnamka(lastPotl, "potletika", polrok);

            lastPotl = new DataPropDetailsPredmetPotlBodky("potltelocvik");

            for (int polrok = 1; polrok <= 2; polrok++)
                new DataPropDetailsPotlBodkyZnamka(lastPotl, "potltelocvik", polrok);

            // For the foreign-language slots, potlcudzi_2 depends on potlcudzi_1.
            DataPropDetailsPredmet lastp = null;
            for (int i = 1; i <= 2; i++)
            {
                DataPropDetailsPredmet my = new DataPropDetailsPredmetPotlBodky("potlcudzi_"+i);
                if (lastp != null) my.SetZavislost(lastp);
                for (int polrok = 1; polrok <= 2; polrok++)
                    new DataPropDetailsPotlBodkyZnamka(my, "potlcudzi_" + i, polrok);
                lastp = my;
            }

            // Resetting to null before each sequence keeps one sequence from chaining onto the
            // last slot of the previous one.
            lastp = null;
            // 34 above-curriculum subject slots. Slot n depends on slot n-1, and each slot has
            // grade entries for both half-years.
            for (int poradie = 1; poradie <= 34; poradie++)
            {
                DataPropDetailsPredmetNadRamec my = new DataPropDetailsPredmetNadRamec(poradie);
                if (lastp != null) my.SetZavislost(lastp);
                for (int polrok = 1; polrok <= 2; polrok++)
                    new DataPropDetailsPredmetNadRamecZnamka(my, polrok);
                lastp = my;
            }

            lastp = null;
            // Six elective subject slots, chained the same way.
            for (int poradie = 1; poradie <= 6; poradie++)
            {
                DataPropDetailsPredmetTypPoradie my = new DataPropDetailsPredmetTypPoradie(xTrPr.PredmetTyp.TypVolitelny, poradie);
                if (lastp != null) my.SetZavislost(lastp);
                for (int polrok = 1; polrok <= 2; polrok++)
                    new DataPropDetailsPredmetTypPoradieZnamka(my, polrok);
                lastp = my;
            }

            lastp = null;
            // Three optional subject slots, chained the same way.
            for (int poradie = 1; poradie <= 3; poradie++)
            {
                DataPropDetailsPredmetTypPoradie my = new DataPropDetailsPredmetTypPoradie(xTrPr.PredmetTyp.TypNepovinny, poradie);
                if (lastp != null) my.SetZavislost(lastp);
                for (int polrok = 1; polrok <= 2; polrok++)
                    new DataPropDetailsPredmetTypPoradieZnamka(my, polrok);
                lastp = my;
            }

            // Club entries are built per half-year. The chain restarts for each half-year, so the
            // first club of half-year 2 has no parent.
            for (int polrok = 1; polrok <= 2; polrok++)
            {
                DataPropDetails lastk = null;
                for (int poradie = 1; poradie <= 3; poradie++)
                {
                    DataPropDetails my = new DataPropDetailsKruzok(poradie, polrok);
                    if (lastk != null) my.SetZavislost(lastk);
                    lastk = my;
                }
            }
        }

        /// <summary>
        /// Registers one date entry for each name in m_datumPropertyNames, with the copy flag given
        /// by the caller.
        /// </summary>
        private static void InitDatumFields(string prop, bool kopirovatelne)
        {
            foreach (string n in m_datumPropertyNames)
                new DataPropDetailsDatum(prop, n).SetKopirovatelne(kopirovatelne);
        }

        /// <summary>
        /// Vrati detaily pre danu property, Init vola samotna.
        /// </summary>
        static public DataPropDetails ForProperty(string property)
        {
            // Lookup fills the registry on first use, so callers need not call Init themselves.
            Init();
            if (!m_propDetails.ContainsKey(property))
            {
                // Unknown names return null unless temporary properties are allowed and the name
                // starts with "temp:".
                if (controlDBReport.m_bAllowTempProperty && 
                    property.StartsWith("temp:"))
                {
                    DataPropDetailsTempProperty tp = new DataPropDetailsTempProperty(property);
                    // The temporary entry is cached under its name, so later lookups return the
                    // same object.
                    m_propDetails[property] = tp;
                    return tp;
                }
                return null;
            }
            return m_propDetails[property];
        }
        #endregion

        #region parser utils

        /// <summary>
        /// Zaznamena, ze doslo k zmene v danej tabulke. Pri zabezpecovani atribútu, ak doslo k zmene
        /// v inej tabulke ako row-ovej, treba to vediet, kvoli refresh-u.
        /// </summary>    
        public static void ZaznamenajZmenuTabulky(Dictionary<string, bool> saveZmenaTabulka, string tabulka)
        {
            // A null dictionary means the caller does not track changes. A table already present
            // is left alone, so each table appears once, always with the value true.
            if (saveZmenaTabulka == null || saveZmenaTabulka.ContainsKey(tabulka)) return;
            saveZmenaTabulka.Add(tabulka, true);
        }

        /// <summary>
        /// Ak val != null, vracia int value: bud explicitny IntValu alebo priblizny string match.
        /// </summary>
        public static object ParseIntValue(string val)
        {
            // Returns a boxed int or null.
            if (val == null) return null;
            // Minus signs, spaces and tabs are removed from both ends. For example, "-5" and "
            // 5\t" both become 5, so negative numbers cannot be entered.
            val = val.Trim(new char[] { '-', ' ', '\t' });
            // -98765 is the marker for text that is not an integer.
            int iv = MainTools.Tools.StrToInt(val, -98765);
            // zmatchuj podla podobnosti v RocnikSkolskyRok
            if (iv == -98765)
            {
                // Non-numeric text is compared in lowercase with the long name of each
                // attendance-year entry.
                string valLow = val.ToLower();
                iv = -98765;
                foreach (CBRokDochadzky cb in DataDef.CBRokyDochadzkyTriedy)
                {
                    int strdist = MainTools.Tools.StringDistance(valLow, cb.LongName.ToLower());
                    // A distance of 0 returns that entry's RokID at once.
                    if (strdist == 0) return cb.RokID;
                    // A distance of 1 is kept as a fallback; if several entries are that close,
                    // the last one wins.
                    if (strdist <= 1) iv = cb.RokID;
                }
                if (iv != -98765) return iv;
                return null;
            }
            return iv;
        }

        /// <summary>
        /// Ak val != null, vracia double value, inak skusi ParseIntValue.
        /// </summary>
        public static object ParseDoubleValue(string val)
        {
            if (val == null) return null;
            val = val.Trim(new char[] { '-', ' ', '\t' });
            double iv = MainTools.Tools.StrToDouble(val, -1);
            // zmatchuj podla podobnosti v RocnikSkolskyRok
            if (iv == -1)
            {
                // -1 marks text that is not a number. The trimmed text is then retried as an
                // integer or an attendance-year name, so callers may get a double, an int or null.
                return ParseIntValue(val);
            }
            return iv;
        }
        #endregion

        #region hint utils

        /// <summary>
        /// Vrati kratky naslov hint-u na column headeri, kt. ma tuto DataPropDetails.
        /// Ak null, nema hint.
        /// </summary>
        public virtual string GetTooltipHeader()
        {
            // Null means the column header shows no hint. Subclasses return a short title.
            return null;
        }

        #endregion

        #region parser utils for palce

        /// <summary>
        /// Vrati ID predmetu, ktory je najblizsi danemu textu m_predmet.
        /// Implementacia:
        /// Zmatchuj predmet v predmetoch pomocou StringDistance,
        /// uznaj iba distance 1 alebo 0, predmet ohodnot skore 10-distance.
        /// Predmet, ktory uz je v TriedaPredmet triedy, ma vyssie skore, este vyssie, ak je typu predmetTyp.
        /// Ak predmet neexistuje a mozeSaVytvoritPredmet, vytvori novy predmet s menom m_predmet.
        /// Najdeny predmet sa prida do predmetov triedy, ak tam zatial nie je.
        /// </summary>
        protected int NajdiAleboVytvorPredmet(MainForm m_Form,
            System.Data.DataRow row, string m_predmet, Dictionary<string, bool> saveZmenaTabulka,
            string pouziVysvedceniePropRedirector, bool mozeSaVytvoritPredmet, xTrPr.PredmetTyp predmetTyp)
        {
            // 0 means no subject. It is returned for a missing row, empty text, a student without
            // a class, a missing class row or a missing report-card row.
            if (row == null) return 0;
            if (m_predmet == null || m_predmet == "") return 0;
            MainDataSet.StudentRow sr = (MainDataSet.StudentRow)row;
            if (sr.IsTriedaIDNull()) return 0;
            MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
            if (tr == null) return 0;
            TriedaPredmet tp = new TriedaPredmet(m_Form);
            // The class's subject list is parsed from the p_Predmety string, and the same string
            // is rewritten at the end if a subject is added.
            tp.InitFromString(tr["p_Predmety"].ToString());

            MainDataSet.VysvedcenieRow vr = (MainDataSet.VysvedcenieRow)GetRedirectStudentRow(
                m_Form, (MainDataSet.StudentRow)row, "Vysvedcenie");
            if (vr == null) return 0;

            int predmetID = 0;
            int bestStringDist = 0;
            int predmetZPropertyRedirectorID = -1;
            MainDataSet.PredmetRow thePredmet = null;
            if (pouziVysvedceniePropRedirector != null)
            {
                // With a redirector prefix, the subject already stored under "<prefix>->PredmetID"
                // on the report card gets a bonus below. An empty value leaves the ID at -1, so no
                // bonus applies.
                string propval = m_Form.m_DataProp.GetVysvedceniePropertyValue(vr,
                    pouziVysvedceniePropRedirector + "->PredmetID", null);
                if (propval != "") predmetZPropertyRedirectorID = MainTools.Tools.StrToInt(propval, 0);
            }

            MainDataSet.PredmetRow[] preds =
                (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select("", "PredmetID");
            foreach (MainDataSet.PredmetRow row2 in preds)
            {
                if (row2.Isp_menoNull() || row2.p_meno.Trim() == "") continue;
                string p_meno = row2.p_meno.Trim().ToLower();
                int stringDist = MainTools.Tools.StringDistance(p_meno, m_predmet);
                // Names more than one edit away get a second try with the " jazyk" or " výchova"
                // ending added.
                if (stringDist > 1)
                {
                    // umelo rozsir
                    if (m_predmet.EndsWith(" jazyk") && !p_meno.EndsWith(" jazyk")) p_meno += " jazyk";
                    // A match found only this way costs one extra point, so the best score it can
                    // reach is 9.
                    if (m_predmet.EndsWith(" výchova") && !p_meno.EndsWith(" výchova")) p_meno += " výchova";
                    stringDist = MainTools.Tools.StringDistance(p_meno, m_predmet);
                    if (stringDist > 1) continue;
                    stringDist++;
                }
                // Score example: an exact name gives 10 and a distance of 1 gives 9. The
                // redirector's subject adds 5, and a subject already in the class adds 3 for the
                // requested type or 2 for another type. A subject that expired before the current
                // year loses 5.
                int score = 10 - stringDist;
                if (predmetZPropertyRedirectorID != -1 && row2.PredmetID == predmetZPropertyRedirectorID) score += 5;

                xTrPr.PredmetTyp pt = tp.GetPredmetTyp(row2.PredmetID);
                if (pt != xTrPr.PredmetTyp.TypNedefinovany)
                {
                    if (pt == predmetTyp) score += 3;
                    else score += 2;
                }

                // ak predmet uz vyprsal, daj mu -5
                if (!row2.Isp_vyprsal_v_rokuNull() && row2.p_vyprsal_v_roku < m_Form.m_CurrentYear) score -= 5;

                // Only a strictly higher score replaces the current best. Ties keep the earlier
                // row, and rows are ordered by PredmetID. The first candidate is always taken,
                // whatever its score.
                if (predmetID == 0 || bestStringDist < score)
                {
                    predmetID = row2.PredmetID;
                    bestStringDist = score;
                    thePredmet = row2;
                }
            }
            // When creation is allowed, a new subject row is added and its ID is returned. The
            // new subject is then added to the class in this call.
            if (predmetID == 0)
            {
                // With no match and no permission to create, 0 is returned and the class is left
                // unchanged.
                if (mozeSaVytvoritPredmet)
                {
                    // sprav novy predmet s menom m_predmet
                    string id_c = m_predmet;
                    // The " jazyk" or " výchova" ending is removed only for the report-card name
                    // p_nazov_vysved. p_meno keeps the full text.
                    string pr = id_c.ToLower().Trim();
                    if (pr.EndsWith(" jazyk"))
                    {
                        id_c = m_predmet.Substring(0, m_predmet.Length - " jazyk".Length);
                    }
                    else if (pr.EndsWith(" výchova"))
                    {
                        id_c = m_predmet.Substring(0, m_predmet.Length - " výchova".Length);
                    }
                    thePredmet = m_Form.GetDataSet().Predmet.NewPredmetRow();
                    thePredmet.PredmetID = m_Form.m_DataManag.GetNewID();
                    thePredmet.p_meno = m_predmet;
                    thePredmet.p_skratka = DataFormat.GetSkratkaPredmetu(thePredmet);
                    thePredmet.p_maturitny_predmet = Predmet.JePredmetMaturitny(m_predmet) ? 1 : 0;
                    if (id_c != m_predmet) thePredmet.p_nazov_vysved = id_c;

                    // The educational area is copied from the known subject of that name, when one
                    // exists.
                    Predmet pj = Predmet.NajdiPredmet(m_predmet);
                    if (pj != null && pj.VzdelavaciaOblast != null)
                        thePredmet.p_vzdelavacia_oblast = pj.VzdelavaciaOblast.ID;

                    m_Form.GetDataSet().Predmet.AddPredmetRow(thePredmet);
                    predmetID = thePredmet.PredmetID;
                    ZaznamenajZmenuTabulky(saveZmenaTabulka, "Predmet");
                }
            }
            else if (
                // ak predmet existuje, ale uz vyprsal, obnov ho
                thePredmet != null && !thePredmet.Isp_vyprsal_v_rokuNull() && thePredmet.p_vyprsal_v_roku < m_Form.m_CurrentYear)
            {
                // Choosing an expired subject clears its expiry, so it counts as current again.
                thePredmet.Setp_vyprsal_v_rokuNull();
                ZaznamenajZmenuTabulky(saveZmenaTabulka, "Predmet");
            }
            if (predmetID != 0)
            {
                // ak predmet v triede s tymto typom nie je, pridaj ho
                xTrPr ttp = tp.FindPredmet(predmetID, predmetTyp);
                // The subject is added only if the class has no entry with this ID and this type.
                // The same subject under another type still gets a new entry.
                if (ttp == null)
                {
                    ttp = new xTrPr();
                    ttp.PredmetID = predmetID;
                    ttp.TypID = predmetTyp;
                    tp.Add(ttp);
                    // The list is sorted and saved back into the class row, and the change is
                    // recorded under "Trieda".
                    tp.Sort(false);
                    tr.p_Predmety = tp.SaveToString();
                    ZaznamenajZmenuTabulky(saveZmenaTabulka, "Trieda");
                }
            }
            return predmetID;
        }
        #endregion

        /// <summary>
        /// Rebuilds either one student's report card or the cards of every student with the same
        /// TriedaID.
        /// </summary>
        protected void PregenerujVysvedcenia(MainForm m_Form,
            System.Data.DataRow row, Dictionary<string, bool> saveZmenaTabulka, bool celaTrieda)
        {
            if (celaTrieda)
            {
                PregenerujVysvedceniaTriedy(m_Form, row, saveZmenaTabulka);
            }
            else
            {
                PregenerujVysvedcenie(m_Form, row, saveZmenaTabulka);
            }
        }

        protected void PregenerujVysvedcenie(MainForm m_Form,
            System.Data.DataRow row, Dictionary<string, bool> saveZmenaTabulka)
        {
            // Expects a Student row that has a class, because TriedaID is read without a null
            // check.
            MainDataSet.StudentRow sr = (MainDataSet.StudentRow)row;
            MainDataSet.TriedaRow trid = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
            TriedaPredmet tp = TriedaPredmet.InitFromStudent(m_Form, sr, true);
            int typ = m_Form.m_DataManag.GetTypProspechu(trid);
            m_Form.m_DataManag.UpdateStudentVysvedcenieFromZnamky(sr.StudentID,
                sr.Kopia, tp, typ, true, null);
            if (controlDBReport.m_vysvedceniaCoTrebaPregenerovat == null)
                controlDBReport.m_vysvedceniaCoTrebaPregenerovat = new Dictionary<string, bool>();
            // Marks the card in the shared controlDBReport set, creating that set on first use.
            // Example key: StudentID 42 with Kopia 0 gives "42#0".
            controlDBReport.m_vysvedceniaCoTrebaPregenerovat[sr.StudentID.ToString() + "#" + sr.Kopia] = true;
            // Both tables are recorded, because the report card and the student's derived
            // properties change together.
            ZaznamenajZmenuTabulky(saveZmenaTabulka, "Vysvedcenie");
            ZaznamenajZmenuTabulky(saveZmenaTabulka, "StudentProperty");
        }


        protected void PregenerujVysvedceniaTriedy(MainForm m_Form, 
            System.Data.DataRow row, Dictionary<string, bool> saveZmenaTabulka)
        {
            MainDataSet.StudentRow sr = (MainDataSet.StudentRow)row;
            MainDataSet.TriedaRow trid = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
            // The result type comes from the starting student's class and is used for every
            // student in the loop.
            int typ = m_Form.m_DataManag.GetTypProspechu(trid);
            // The filter uses TriedaID only.
            foreach (MainDataSet.StudentRow student in 
                ((MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(
                "TriedaID="+sr.TriedaID)))
            {
                TriedaPredmet tp = TriedaPredmet.InitFromStudent(m_Form, student, true);
                m_Form.m_DataManag.UpdateStudentVysvedcenieFromZnamky(student.StudentID,
                    student.Kopia, tp, typ, true, null);
                if (controlDBReport.m_vysvedceniaCoTrebaPregenerovat == null) 
                    controlDBReport.m_vysvedceniaCoTrebaPregenerovat = new Dictionary<string, bool>();
                controlDBReport.m_vysvedceniaCoTrebaPregenerovat[student.StudentID.ToString()+"#"+student.Kopia] = true;
            }
            ZaznamenajZmenuTabulky(saveZmenaTabulka, "Vysvedcenie");
            ZaznamenajZmenuTabulky(saveZmenaTabulka, "StudentProperty");
        }

    }

    /// <summary>
    /// A property stored directly in a data-row column. The column name is the property name, or
    /// its remainder after the redirect prefix is removed.
    /// </summary>
    public class DataPropDetailsSimple : DataPropDetails
    {
        public DataPropDetailsSimple(string property) : base(property)
        {
            // Properties of this kind are saveable unless a caller turns it off.
            SetUlozitelne(true);
        }

        public override bool Save(MainForm m_Form,
            DataRow row, string val, string style,
            Dictionary<string, bool> saveZmenaTabulka)
        {
            // Validation runs against the original student row; Validate does its own redirect.
            object val2 = Validate(m_Form, row, val, style);

            // Invalid input writes nothing, yet the method still returns true. ToString therefore
            // reads back the unchanged value.
            if (val2 != null)
            {
                string property = Property;
                if (m_redirectTabulka != null)
                {
                    row = GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row, m_redirectTabulka);
                    // If the related row is missing, nothing is written and false is returned.
                    if (row == null) return false;
                    if (m_redirectTabulka == "Vysvedcenie" && property.StartsWith("Vysvedcenie->")) property = property.Substring("Vysvedcenie->".Length);
                    else if (m_redirectTabulka == "Trieda" && property.StartsWith("Trieda->")) {

                        property = property.Substring("Trieda->".Length);
                        // The language entry's property ends in "->Nazov6pad"; this maps it to the
                        // p_vyucovaci_jazyk column of the class row.
                        if(property=="p_vyucovaci_jazyk->Nazov6pad") property="p_vyucovaci_jazyk";
                    }
                }
                object oldval = row[property];
                // The star ending of the old value is kept only for string values and only when
                // the old value contains '*'.
                if (m_hviezdickove && oldval.ToString().IndexOf('*') >= 0 && val2 is string)
                {
                    int pos = oldval.ToString().IndexOf('*');
                    string addvstr = oldval.ToString().Substring(pos);
                    val2 = (string)val2+addvstr;
                }
                row[property] = val2;
                // The table of the row actually written is recorded, which is the redirect target
                // when one is set.
                ZaznamenajZmenuTabulky(saveZmenaTabulka, row.Table.TableName);
            }
            return true;
        }

        public override object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            string prop = Property;
            if (m_redirectTabulka != null)
            {
                row = GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row,
                    m_redirectTabulka);
                // Only the "Vysvedcenie->" prefix is removed here; a "Trieda->" name keeps its
                // prefix, so the column check below fails for it.
                if (m_redirectTabulka == "Vysvedcenie" && prop.StartsWith("Vysvedcenie->")) prop = prop.Substring("Vysvedcenie->".Length);
            }
            // An unknown column makes the value invalid.
            if (!row.Table.Columns.Contains(prop)) return null;
            if (row.Table.Columns[prop].DataType == typeof(int))
            {
                // For int columns, -1 marks text that is not an integer, so "-1" itself is
                // rejected.
                int valsti = MainTools.Tools.StrToInt(val, -1);
                if (valsti == -1) return null;
                return valsti;
            }
            return val;
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            // Birthplace is personal data, so it uses the personal-data rights instead of the
            // general right.
            if (Property == "p_narodeny_miesto") return HasRightUdaje(m_Form, row);
            return base.HasRight(m_Form, row);
        }
    }

    public class DataPropDetailsRodneCislo : DataPropDetailsSimple
    {
        public DataPropDetailsRodneCislo() : base("p_rodne_cislo")
        {
            SetKopirovatelne(false);
        }

        public override object Validate(MainForm m_Form, DataRow row, 
            string val, string style)
        {
            if (val == null) return null;

            // All spaces are removed before the check and before storing, so "12 34" is stored as
            // "1234".
            val = val.Trim().Replace(" ", "");
            int k = DataCheck.JeRodneCisloKorektne(m_Form, val);
            // A check result of 0 rejects the value.
            if (k == 0) return null;
            return val;
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            // Personal-data rights win if they are already the maximum. Otherwise they are
            // combined with the general right.
            UserRights.ReadEditFlag r1 = HasRightUdaje(m_Form, row);
            if (UserRights.IsMax(r1)) return r1;
            return UserRights.UnionFlags(r1, base.HasRight(m_Form, row));
        }
    }

    public class DataPropDetailsSkEnterAlt :DataPropDetails
    {
        /// <summary>
        /// Saveable, but it keeps the base Save, which returns false, so ToString prints such
        /// values without storing them.
        /// </summary>
        public DataPropDetailsSkEnterAlt(string property)
            : base(property)
        {
           SetUlozitelne(true);
        }        
    }

    /// <summary>
    /// Stores its value in the student's report-card row.
    /// </summary>
    public class DataPropDetailsVysvedcenie : DataPropDetailsSimple
    {
        public DataPropDetailsVysvedcenie(string property) : base(property)
        {
            SetUlozitelne(true);
            m_redirectTabulka = "Vysvedcenie";
        }

        public override bool Save(MainForm m_Form, DataRow row, 
            string val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            // The report-card row is looked up directly, not through m_redirectTabulka.
            MainDataSet.VysvedcenieRow vr = (MainDataSet.VysvedcenieRow)GetRedirectStudentRow(
                m_Form, (MainDataSet.StudentRow)row, "Vysvedcenie");
            if (vr == null) return false;
            // This assumes the property starts with "Vysvedcenie->". A missing report-card row
            // is not saved, because GetRedirectStudentRow does not create one.
            string prop = Property.Substring("Vysvedcenie->".Length);
            string tableName = vr.Table.TableName;
            // Validate gets the student row. The inherited Validate redirects to the report card
            // itself, so it checks the same column that is written here.
            object val2 = Validate(m_Form, row, val, style);
            if (val2 != null)
            {
                // Unlike DataPropDetailsSimple.Save, the star ending of the old value is not
                // carried over here.
                vr[prop] = val2;
                ZaznamenajZmenuTabulky(saveZmenaTabulka, tableName);
            }
            return true;
        }
    }

    /// <summary>
    /// Excused and unexcused hours per half-year, stored on the report card.
    /// </summary>
    public class DataPropDetailsHodiny : DataPropDetailsVysvedcenie
    {
        public DataPropDetailsHodiny(string property)
            : base(property)
        {
        }

        public override object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            // An empty string clears the field, giving DBNull. Other text goes through
            // ParseDoubleValue, and unparsable text returns null.
            if (val == "") return DBNull.Value;
            object val2 = ParseDoubleValue(val);
            return val2;
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            // The half-year comes from the name's last character:
            // "Vysvedcenie->p_neospravedlnene_2" gives 2, and any name not ending in "2" gives 1.
            UserRights.ReadEditFlag r1 = GetRightZnamkaPolrokMaximum(
                m_Form, (MainDataSet.StudentRow)row, 
                (Property.EndsWith("2") ? 2 : 1));

            UserRights.ReadEditFlag r2 = HasRightUdaje(m_Form, row);
            // When the personal-data right is maximal, the half-year grade check alone decides,
            // returning MASK or HAS_NO_RIGHTS.
            if (UserRights.IsMax(r2)) return r1;

            // Otherwise the half-year grade check is not applied, and the personal-data right is
            // combined with the general right.
            return UserRights.UnionFlags(r2, base.HasRight(m_Form, row));
        }
    }

    public class DataPropDetailsCisloKatalogu : DataPropDetailsSimple
    {
        public DataPropDetailsCisloKatalogu() : base("p_cislo_katalogu")
        {
            SetKopirovatelne(false);
            SetUlozitelne(true);
            m_typ = Typ.TextBox;
        }

        public override object Validate(MainForm m_Form, DataRow row, 
            string val, string style)
        {
            // Accepts an integer, or text close enough to an attendance-year name to yield its
            // RokID.
            return ParseIntValue(val);
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            // Same rule as the birth number: maximal personal-data rights are returned as they
            // are, otherwise they are combined with the general right.
            UserRights.ReadEditFlag r2 = HasRightUdaje(m_Form, row);
            if (UserRights.IsMax(r2)) return r2;
            return UserRights.UnionFlags(r2, base.HasRight(m_Form, row));
        }
    }

    /// <summary>
    /// Attendance year, edited in a combo box. Init makes p_rok_dochadzkyMad and p_rok_dochadzkyUkr
    /// depend on it.
    /// </summary>
    public class DataPropDetailsRokDochadzky : DataPropDetailsSimple
    {
        public DataPropDetailsRokDochadzky()
            : base("p_rok_dochadzky")
        {
            SetUlozitelne(true);
            m_typ = Typ.ComboBox;
        }

        public override object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            // Combo text is turned back into a year ID through the fuzzy name match in
            // ParseIntValue.
            return ParseIntValue(val);
        }

        public override void PrepareControl(MainForm m_Form, DataRow row, 
            PrintReport report, Control control, string style)
        {
            ComboBox cb = (ComboBox)control;
            // The combo is filled with the attendance-year list.
            m_Form.m_DataManag.FillComboRokDochadzkyTriedy(cb);
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            UserRights.ReadEditFlag r1 = HasRightUdaje(m_Form, row);
            if (UserRights.IsMax(r1)) return r1;
            return UserRights.UnionFlags(r1, base.HasRight(m_Form, row));
        }
    }

    public class DataPropDetailsVyucovaciJazyk : DataPropDetailsSimple
    {
        /// <summary>
        /// Read through the class row; Save maps this name to the p_vyucovaci_jazyk column.
        /// </summary>
        public DataPropDetailsVyucovaciJazyk() : base("Trieda->p_vyucovaci_jazyk->Nazov6pad")
        {
            SetRedirectTabulka("Trieda");
            SetPovinne(true);
            SetUlozitelne(true);
            m_typ = Typ.ComboBox;
        }

        public override object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            // The language is found from the entered text and its ID is stored. Unknown text
            // returns null, so Save writes nothing.
            Jazyk j = Jazyk.Najdi(val);
            if (j == null) return null;
            return j.ID;
        }

        public override void PrepareControl(MainForm m_Form, DataRow row, 
            PrintReport report, Control control, string style)
        {
            ComboBox cb = (ComboBox)control;
            Jazyk.FillCombo(cb, false, false, false);
            // DropDownList stops free typing, so only listed languages can be chosen.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
