/*
 * Builds the items that the program's combo boxes show: week, month and half-year entries whose
 * text is formed once or on request, two fixed enums, and UcebnaTyp, a catalog of room types.
 * UcebnaTyp keeps its entries in two static collections, an ordered list and an id lookup, which
 * InitZoznam fills once on first use by FillCombo or Find. Each entry is linked to its parent,
 * from which it takes its description prefix and, when it has no colors of its own, its brushes.
 * The combo's MeasureItem and DrawItem handlers and GetCellStyle then read those brushes, codes
 * and descriptions.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace agenda2
{
    /// <summary>
    /// Zoznamy definícii v databáze... pouzieva to DataManag.
    /// </summary>
    public partial class DataDef
    {

        #region vahodochadzky / DATACBX

        /// <summary>
        /// Combo item for a seven-day span; both ToString and Display return the label built in the
        /// constructor, so changing the inputs later has no effect.
        /// </summary>
        public class CBTyzden
        {
            private string toString = null;
            private DateTime pondelok;

            public CBTyzden(DateTime pondelok, bool appendRok)
            {
                this.pondelok = pondelok.Date;
                DateTime nedela = pondelok.AddDays(6);
                toString = pondelok.Day + "." + pondelok.Month + ". - " + nedela.Day + "." + nedela.Month + ".";
                if (appendRok)
                    toString += nedela.Year.ToString();
                // The week number is added only when a first-week date is set and the MainForm
                // flag is on. It counts weeks from that date, so a start 14 days later gives 1 +
                // 14/7 = 3 and the text "(3. týždeň)".
                if (DataFormat.pref_datum_prvy_tyzden != DateTime.MinValue && MainForm.m_reg2010cached)
                {
                    double cislo_tyzdna = 1 + pondelok.Subtract(DataFormat.pref_datum_prvy_tyzden.Date).TotalDays / 7.0;
                    // Adding 0.5 before truncation rounds to the nearest week: an offset of 10
                    // days gives 2.43, shown as 2. The range check below uses the unrounded value,
                    // so offsets from -7 to 357 days are shown, and those show weeks 0 to 52.
                    int cislo_tyzdna_int = (int)(cislo_tyzdna + 0.5);
                    if (cislo_tyzdna >= 0.0 && cislo_tyzdna <= 52.0)
                        toString += " (" + cislo_tyzdna_int + ". týždeň)";
                }
            }

            public System.DateTime Pondelok
            {
                get
                {
                    return pondelok;
                }
            }
            public override string ToString()
            {
                return toString;
            }

            public string Display
            {
                get
                {
                    return toString;
                }
            }
            
            
        }

        public class CBMesiac
        {
            private string toString = null;
            private DateTime prveho;

            /// <summary>
            /// The label is the "mesiac_slovom" property of the given date, or of the day before it
            /// when ukazujPredchadzajuci is set. For a first day of a month, that day lies in the
            /// prior month. A non-empty append is added to the end.
            /// </summary>
            public CBMesiac(DateTime prveho, string append, bool ukazujPredchadzajuci)
            {
                this.prveho = prveho;
                if (ukazujPredchadzajuci)
                    toString = DataProp.GetDatumPropertyValue(prveho.AddDays(-1), "mesiac_slovom");
                else
                    toString = DataProp.GetDatumPropertyValue(prveho, "mesiac_slovom");

                if (append != null && append != "")
                    toString += append;
            }

            public System.DateTime Prveho
            {
                get
                {
                    return prveho;
                }
            }
            public override string ToString()
            {
                return toString;
            }

            public string Display
            {
                get
                {
                    return toString;
                }
            }


        }

        /// <summary>
        /// The half-year item keeps only its inputs and builds its text on each ToString call, so
        /// Display always matches ToString.
        /// </summary>
        public class CBPolrok
        {
            private int m_ktory;
            private int m_yearID;
            private bool m_appendRok;

            public CBPolrok(int ktory, int YearID, bool appendRok)
            {
                m_ktory = ktory;
                m_yearID = YearID;
                m_appendRok = appendRok;
            }


            public int Polrok
            {
                get { return m_ktory; }
            }

            public override string ToString()
            {
                // The text is the number followed by ". polrok", with the year text from
                // MainTools.Tools.GetYearString added after a space when appendRok is set.
                string ret = m_ktory.ToString() + ". polrok";
                if (m_appendRok)
                    ret += " " + MainTools.Tools.GetYearString(m_yearID);
                return ret;
            }

            public string Display
            {
                get { return ToString(); }
            }
        }


        /// <summary>
        /// The enum members carry explicit values 0 to 3, so the numbers stay fixed if the members
        /// are reordered.
        /// </summary>
        public enum SkladUcebnicMiesto { MIMO_SKOLY = 0, SKLAD_UCEBNIC = 1, TRIEDA = 2, UCITEL = 3 };


        public enum ZamestnanecTyp : int
        {
            INY_NEPEDAGOGICKY = 1,
            RIADITEL = 2,
            ZASTUPCA = 3,
            UCITEL = 4,
            VYCHOVAVATEL = 5,
            MAJSTER = 6,
            SKOLNIK = 7,
            TAJOMNIK = 8,
            EKONOM = 9,
            UPRATOVAC = 10,
            KUCHAR = 11,

            /// <summary>
            /// The value 12 is one past the last listed type, 11.
            /// </summary>
            ZAMESTNANEC_TYP_VIAC_NEZ_MAXIMUM = 12,
        } // ak sa tu pridava riadok, treba pridat aj do DataDef.DefaultZamestnanecTyp

        #endregion
    }


    /// <summary>
    /// Typ ucebne. je decimalne hierarchicky usporiadany
    /// </summary>
    public class UcebnaTyp {


        /// <summary>
        /// Both collections are null until InitZoznam runs. The list keeps creation order, which is
        /// the order FillCombo adds items in, and the hashtable maps id to entry for Find.
        /// </summary>
        private static ArrayList m_zoznam = null;
        private static Hashtable m_hashtable = null;

        private int m_id;
        private string m_kategoria;
        private string m_popis;
        /// <summary>
        /// False for ids that are multiples of 100 and for id 0; otherwise true.
        /// </summary>
        private bool m_selectable = true;
        private Brush m_brush1;
        private Brush m_brush2;
        private UcebnaTyp m_parent;
        private Janus.Windows.GridEX.GridEXFormatStyle m_styleCell = null;

        private bool m_bMaKapacitu = true;
        private bool m_bMaVelkostM3 = true;

        /// <summary>
        /// Constructors are private and are called only from InitZoznam, after it has created both
        /// static collections that Init uses.
        /// </summary>
        private UcebnaTyp(UcebnaTyp parent, int id, string kategoria, string popis) {
            Init(parent, id, kategoria, popis, System.Drawing.Color.Empty, System.Drawing.Color.Empty);
        }
        private UcebnaTyp(UcebnaTyp parent, int id, string kategoria, string popis, 
            System.Drawing.Color color1, System.Drawing.Color color2) {
                Init(parent, id, kategoria, popis, color1, color2);
        }

        private void Init(UcebnaTyp parent, int id, string kategoria, string popis,
            System.Drawing.Color color1, System.Drawing.Color color2) {
            m_parent = parent;
            // The duplicate check comes before Hashtable.Add, which would throw on a repeated key.
            // Id 0 skips the check because those entries are never registered.
            if (id != 0 && m_hashtable.ContainsKey(id)) {
                evberaMessageBox.Show("Chyba v zadaní typov učební.", "evbeRa Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (color1 != System.Drawing.Color.Empty) {
                m_brush1 = new System.Drawing.SolidBrush(color1);
            }
            if (color2 != System.Drawing.Color.Empty) {
                m_brush2 = new System.Drawing.SolidBrush(color2);
            }
            // A child's description is prefixed with the parent's full description, so 120 reads
            // "Teoretické vyučovanie - špecializovaná učebňa - všeobecno-vzd. predmety". A child
            // without colors takes the parent's second brush for both of its own brushes.
            if (parent != null) {
                popis = parent.Popis + " - " + popis;
                if (m_brush1 == null) {
                    m_brush1 = parent.Brush2;
                }
                if (m_brush2 == null) {
                    m_brush2 = m_brush1;
                }
            }
            m_id = id;
            m_kategoria = kategoria;
            m_popis = popis;
            // Only non-zero ids go into the list and lookup; entries with id 0 exist only as
            // parents. The flags are not inherited by children, so 251 keeps its capacity although
            // its id-0 parent had it turned off.
            if (id != 0) {
                if (id % 100 == 0) {
                    m_selectable = false;
                }
                m_hashtable.Add(id, this);
                m_zoznam.Add(this);
            } else {
                m_selectable = false;
            }
        }

        public int ID {
            get {
                return m_id;
            }
        }
        public string Kategoria {
            get {
                return m_kategoria;
            }
        }
        public string KategoriaText {
            get {
                return m_kategoria + " " + m_popis;
            }
        }
        /// <summary>
        /// Takes the first character of the category code, so it needs a non-empty code.
        /// </summary>
        public string HlavnaKategoria {
            get {
                return m_kategoria.Substring(0, 1);
            }
        }
        /// <summary>
        /// Walks up the parent chain and returns the root's code and description; for 152 it climbs
        /// through the id-0 group to 100 and gives "1 Teoretické vyučovanie".
        /// </summary>
        public string HlavnaKategoriaText {
            get {
                if (m_parent != null) return m_parent.HlavnaKategoriaText;
                return KategoriaText;
            }
        }
        public string Popis {
            get {
                return m_popis;
            }
        }
        public Brush Brush {
            get {
                return m_brush1;
            }
        }
        public Brush Brush2 {
            get {
                return m_brush2;
            }
        }
        public bool Selectable {
            get {
                return m_selectable;
            }
        }

        public bool MaKapacitu {
            get { return m_bMaKapacitu; }
        }
        public bool MaVelkostM3 {
            get { return m_bMaVelkostM3; }
        }

        /// <summary>
        /// Both setters return the same instance so that InitZoznam can chain them after
        /// construction; a variable that receives a chain still holds the new entry.
        /// </summary>
        public UcebnaTyp SetMaKapacitu(bool maCiNema) {
            m_bMaKapacitu = maCiNema;
            return this;
        }
        public UcebnaTyp SetMaVelkostM3(bool maCiNema) {
            m_bMaVelkostM3 = maCiNema; return this;
        }
        public override string ToString() {
            return Kategoria + " " + Popis;
        }
        /// <summary>
        /// Each call appends every registered entry, selectable or not, so it expects an empty
        /// combo. BeginUpdate and EndUpdate hold off repainting while the items are added.
        /// </summary>
        public static void FillCombo(ComboBox combo) {
            InitZoznam();
            combo.BeginUpdate();
            foreach (UcebnaTyp ut in m_zoznam) {
                combo.Items.Add(ut);
            }
            combo.EndUpdate();
        }


        /// <summary>
        /// Runs only once, because a non-null list means it has already run. Creation order
        /// matters: a parent must be built before its children, because Init reads the parent's
        /// description and brush.
        /// </summary>
        private static void InitZoznam() {
            if (m_zoznam != null) {
                return;
            }

            m_zoznam = new ArrayList();
            m_hashtable = new Hashtable();
            UcebnaTyp koren;

            // Each root gets two colors. Its direct children take the second color, and children
            // of an id-0 group take it again through that group, so every registered entry ends up
            // with a brush.
            koren = new UcebnaTyp(null, 100, "1", "Teoretické vyučovanie",
                System.Drawing.Color.FromArgb(255, 153, 000),
                System.Drawing.Color.FromArgb(255, 204, 000));
            new UcebnaTyp(koren, 110, "1.1", "učebňa");
            UcebnaTyp etapa = new UcebnaTyp(koren, 0, "", "špecializovaná učebňa");
            new UcebnaTyp(etapa, 120, "1.2", "všeobecno-vzd. predmety");
            new UcebnaTyp(etapa, 130, "1.3", "odborné predmety");

            new UcebnaTyp(koren, 140, "1.4", "laboratórium");
            etapa = new UcebnaTyp(koren, 0, "", "ostatné");
            new UcebnaTyp(etapa, 151, "1.5.1", "kabinet, kancelária");
            new UcebnaTyp(etapa, 152, "1.5.2", "sklad").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 153, "1.5.3", "šatňa");
            new UcebnaTyp(etapa, 154, "1.5.4", "sociálne zariadenia");
            new UcebnaTyp(etapa, 155, "1.5.5", "chodba, schodište").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 156, "1.5.6", "iné").SetMaKapacitu(false);

            koren = new UcebnaTyp(null, 200, "2", "Praktické vyučovanie",
                System.Drawing.Color.FromArgb(153, 204, 000),
                System.Drawing.Color.FromArgb(204, 255, 000));
            etapa = new UcebnaTyp(koren, 0, "", "cvičná dielňa");
            new UcebnaTyp(etapa, 210, "2.1", "ručné obrábanie");
            new UcebnaTyp(etapa, 220, "2.2", "strojné obrábanie");

            new UcebnaTyp(koren, 230, "2.3", "odborná učebňa");

            new UcebnaTyp(koren, 240, "2.4", "laboratórium");
            etapa = new UcebnaTyp(koren, 0, "", "ostatné").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 251, "2.5.1", "kabinet, kancelária");
            new UcebnaTyp(etapa, 252, "2.5.2", "sklad").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 253, "2.5.3", "šatňa");
            new UcebnaTyp(etapa, 254, "2.5.4", "sociálne zariadenia");
            new UcebnaTyp(etapa, 255, "2.5.5", "chodba, schodište").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 256, "2.5.6", "iné").SetMaKapacitu(false);

            koren = new UcebnaTyp(null, 300, "3", "Telesná výchova",
                System.Drawing.Color.FromArgb(051, 153, 102),
                System.Drawing.Color.FromArgb(102, 220, 170));
            new UcebnaTyp(koren, 310, "3.1", "telocvičňa");
            new UcebnaTyp(koren, 320, "3.2", "posilňovňa");
            etapa = new UcebnaTyp(koren, 0, "", "ostatné").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 331, "3.3.1", "kabinet");
            new UcebnaTyp(etapa, 332, "3.3.2", "sklad").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 333, "3.3.3", "šatňa");
            new UcebnaTyp(etapa, 334, "3.3.4", "sociálne zariadenia");
            new UcebnaTyp(etapa, 335, "3.3.5", "chodba, schodište").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 336, "3.3.6", "iné").SetMaKapacitu(false);

            koren = new UcebnaTyp(null, 400, "4", "Školská jedáleň", System.Drawing.Color.FromArgb(051, 204, 204), System.Drawing.Color.FromArgb(102, 255, 255));
            new UcebnaTyp(koren, 410, "4.1", "jedáleň");
            new UcebnaTyp(koren, 420, "4.2", "kuchyňa/výdajňa stravy");
            etapa = new UcebnaTyp(koren, 0, "", "ostatné").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 431, "4.3.1", "kancelária");
            new UcebnaTyp(etapa, 432, "4.3.2", "sklad").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 433, "4.3.3", "šatňa");
            new UcebnaTyp(etapa, 434, "4.3.4", "sociálne zariadenia");
            new UcebnaTyp(etapa, 435, "4.3.5", "chodba, schodište").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 436, "4.3.6", "iné").SetMaKapacitu(false);

            koren = new UcebnaTyp(null, 500, "5", "Domov mládeže", System.Drawing.Color.FromArgb(051, 102, 255), System.Drawing.Color.FromArgb(102, 170, 255));
            new UcebnaTyp(koren, 510, "5.1", "ubytovanie");
            new UcebnaTyp(koren, 520, "5.2", "študovňa");
            new UcebnaTyp(koren, 530, "5.3", "záujmová činnosť");
            etapa = new UcebnaTyp(koren, 0, "", "ostatné").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 541, "5.4.1", "kancelária");
            new UcebnaTyp(etapa, 542, "5.4.2", "sklad").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 543, "5.4.3", "sociálne zariadenia");
            new UcebnaTyp(etapa, 544, "5.4.4", "chodba, schodište").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 545, "5.4.5", "iné").SetMaKapacitu(false);

            koren = new UcebnaTyp(null, 600, "6", "Prevádzka", System.Drawing.Color.FromArgb(153, 153, 153), System.Drawing.Color.FromArgb(220, 220, 220));
            new UcebnaTyp(koren, 610, "6.1", "kancelária");
            new UcebnaTyp(koren, 620, "6.2", "sklad").SetMaKapacitu(false);
            new UcebnaTyp(koren, 630, "6.3", "garáž");
            etapa = new UcebnaTyp(koren, 0, "", "ostatné").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 641, "6.4.1", "kotolňa").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 642, "6.4.2", "výmenníková stanica").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 643, "6.4.3", "čerpacia stanica").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 644, "6.4.4", "trafostanica").SetMaKapacitu(false);
            new UcebnaTyp(etapa, 645, "6.4.5", "iné").SetMaKapacitu(false);

            
            // Unlike the id-0 groups above, 920 and 930 are real parents with their own ids. They
            // are registered and selectable, since neither is a multiple of 100.
            koren = new UcebnaTyp(null, 900, "9", "Nezastavaný pozemok", System.Drawing.Color.FromArgb(235, 050, 235), System.Drawing.Color.FromArgb(255, 130, 255)).SetMaVelkostM3(false);
            new UcebnaTyp(koren, 910, "9.1", "telovýchova a šport").SetMaVelkostM3(false);
            etapa = new UcebnaTyp(koren, 920, "9.2", "nespevnená plocha").SetMaKapacitu(false).SetMaVelkostM3(false);
            new UcebnaTyp(etapa, 921, "9.2.1", "trávnik").SetMaKapacitu(false).SetMaVelkostM3(false);
            new UcebnaTyp(etapa, 922, "9.2.2", "sadová úprava").SetMaKapacitu(false).SetMaVelkostM3(false);
            new UcebnaTyp(etapa, 923, "9.2.3", "iné").SetMaKapacitu(false).SetMaVelkostM3(false);
            etapa = new UcebnaTyp(koren, 930, "9.3", "spevnená plocha").SetMaKapacitu(false).SetMaVelkostM3(false);
            new UcebnaTyp(etapa, 931, "9.3.1", "komunikácia").SetMaKapacitu(false).SetMaVelkostM3(false);
            new UcebnaTyp(etapa, 932, "9.3.2", "parkovisko").SetMaVelkostM3(false);
            new UcebnaTyp(etapa, 933, "9.3.3", "iné").SetMaKapacitu(false).SetMaVelkostM3(false);
        }

        /// <summary>
        /// Only a boxed int is looked up. Null, DBNull and any other type, including other numeric
        /// types such as long or short, return null.
        /// </summary>
        public static UcebnaTyp Find(object id) {
            if (id == null || id == System.DBNull.Value) {
                return null;
            }
            if (id is int) {
                return Find((int)id);
            }
            return null;
        }


        /// <summary>
        /// najde typ ucebne v zozname podla id.
        /// </summary>
        public static UcebnaTyp Find(int id) {
            InitZoznam();
            // The Hashtable indexer gives null for a missing key, so an unknown id returns null.
            return (UcebnaTyp)m_hashtable[id];
        }

        /// <summary>
        /// vyska itemu v combo; prazdny item dostane vysku 0.
        /// </summary>
        public static void MeasureItem(ComboBox sender, MeasureItemEventArgs e) {
            // A negative index comes with an empty combo or no item; nothing is measured then.
            if (e.Index < 0) {
                return;
            }
            // The items must be UcebnaTyp or null, or the cast throws. A non-null item keeps the
            // height already set in the event args.
            UcebnaTyp ut = (UcebnaTyp)sender.Items[e.Index];
            if (ut == null) {
                e.ItemHeight = 0;
                return;
            }
        }


        /// <summary>
        /// Kresli poloozky v combo
        /// </summary>
        public static void DrawItem(ComboBox sender, DrawItemEventArgs e) {
            if (e.Index < 0) {
                return;
            }
            UcebnaTyp ut = (UcebnaTyp)sender.Items[e.Index];
            // With LineAlignment Far, the text is aligned to the bottom: to the rectangle's bottom
            // for the code, and to the given point for the description.
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Near;
            sf.LineAlignment = System.Drawing.StringAlignment.Far;
            System.Drawing.Font font = e.Font;
            // A one-character category code marks a main group, which is drawn in bold. The new
            // Font is disposed after drawing.
            if (ut.Kategoria.Length == 1) {
                font = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Bold);
            }
            System.Drawing.Brush br = ut.Brush;
            // When the item is selected or focused, or has no brush, the background is light gray
            // instead of its category color. The shared brush is never disposed here, because
            // other items and cells reuse it.
            if (br == null || (e.State & (DrawItemState.Selected | DrawItemState.Focus)) > 0) {
                br = System.Drawing.Brushes.LightGray;
            }
            System.Drawing.Rectangle r = e.Bounds;
            e.Graphics.FillRectangle(br, r);
            e.Graphics.DrawString(ut.Kategoria, font, System.Drawing.Brushes.Black, r, sf);
            // The description starts 30 pixels right of the item's left edge, and its bottom sits
            // on the item's bottom edge, on the same line as the code.
            e.Graphics.DrawString(ut.Popis, font, System.Drawing.Brushes.Black, r.Left + 30, r.Top + r.Height, sf);
            sf.Dispose();
            if (font != e.Font) {
                font.Dispose();
            }
        }


        /// <summary>
        /// vrati style na cell urciteho typu
        /// </summary>
        public Janus.Windows.GridEX.GridEXFormatStyle GetCellStyle() {
            // The style is built once per entry and then reused. Its back color comes from the
            // first brush, which Init always creates as a SolidBrush, so the cast needs only a
            // non-null brush.
            if (m_styleCell != null) {
                return m_styleCell;
            }
            m_styleCell = new Janus.Windows.GridEX.GridEXFormatStyle();
            m_styleCell.BackColor = ((System.Drawing.SolidBrush)m_brush1).Color;
            return m_styleCell;
        }

        /// <summary>
        /// Zoznam vsetkych type ucebni
        /// </summary>
        public static ArrayList Zoznam {
            // Returns null until InitZoznam has run through FillCombo or Find.
            get {
                return m_zoznam;
            }
        }

    }

}
