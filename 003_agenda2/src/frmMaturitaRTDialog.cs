/*
 * Builds a read-only confirmation screen that lists the data about to be sent to the server. The
 * user presses OK to continue, or cancels to go back and edit. The constructor stores which kind
 * of submission is in progress (coSaPosiela), and that value later decides which buttons show,
 * which per-student details are written and which help page opens. Before showing the dialog, the
 * caller fills the text with one of the two Priprav methods: one summarises graduating students
 * per school, the other counts filled-in qualification fields per teacher. Both build raw RTF in a
 * StringBuilder, append the main form's user console lines as data that will not be sent, and
 * assign the result to the rich text box.
 */
using MainTools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace agenda2
{
    /// <summary>
    /// The dialog returns OK only through btnOK (also the AcceptButton). btnCancel, the Escape key
    /// via CancelButton, and btnPrehlad all end with Cancel.
    /// </summary>
    public class frmMaturitaRTDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.RichTextBox infotext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.LinkLabel linkPomoc;
        /// <summary>
        /// Main form that supplies the dataset, the student name formatter and the user console
        /// read by both Priprav methods.
        /// </summary>
        private MainForm m_Form;
        private System.Windows.Forms.Button btnPrehlad;
        /// <summary>
        /// Number of students with at least one disability entry. PripravInfotextMaturitnePredmety
        /// sets it only for MATURITA_SPU_PREDMETY; otherwise it keeps its default of 0. The caller
        /// can read it after the dialog closes.
        /// </summary>
        public int m_pocetZiakovPostihnutie;

        /// <summary>
        /// Submission mode chosen by the caller. It is read again in the Priprav methods and in the
        /// help link handler, so it must not change after construction.
        /// </summary>
        private Const.ODOSLAT_STAT coSaPosiela;

        public frmMaturitaRTDialog(MainForm aForm, Const.ODOSLAT_STAT coSaPosiela)
        {
            this.coSaPosiela = coSaPosiela;
            m_Form = aForm;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Colours are set after InitializeComponent because the controls do not exist before
            // it runs.
            this.btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnOK.BackColor = AgendaDialog.FarbaDialogButton;
            this.btnPrehlad.BackColor = AgendaDialog.FarbaDialogButton;
            this.BackColor = AgendaDialog.FarbaDialogBackground;
            this.infotext.BackColor = AgendaDialog.FarbaDialogBackground;

            // The overview button has no use for the qualification submission, so it is hidden
            // here. PripravInfotextMaturitnePredmety sets its visibility again for its own case.
            if (coSaPosiela == Const.ODOSLAT_STAT.KVALIFIKOVANOST_2009)
            {
                btnPrehlad.Visible = false;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Detaches the handler that InitializeComponent attached, before the components
                // are disposed.
                linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(frmMaturitaRTDialog));
            this.infotext = new System.Windows.Forms.RichTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.btnPrehlad = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // infotext
            // 
            this.infotext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infotext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infotext.Location = new System.Drawing.Point(16, 16);
            this.infotext.Name = "infotext";
            this.infotext.ReadOnly = true;
            this.infotext.Size = new System.Drawing.Size(552, 432);
            this.infotext.TabIndex = 0;
            this.infotext.Text = "Informácie";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(496, 488);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(304, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(264, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK - chceme pokračovať v odosielaní";
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.Location = new System.Drawing.Point(16, 456);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(64, 23);
            this.linkPomoc.TabIndex = 3;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // btnPrehlad
            // 
            this.btnPrehlad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrehlad.Location = new System.Drawing.Point(88, 456);
            this.btnPrehlad.Name = "btnPrehlad";
            this.btnPrehlad.Size = new System.Drawing.Size(176, 23);
            this.btnPrehlad.TabIndex = 5;
            this.btnPrehlad.Text = "&Prehľad priradení predmetov";
            this.btnPrehlad.Click += new System.EventHandler(this.btnPrehlad_Click);
            // 
            // frmMaturitaRTDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 526);
            this.Controls.Add(this.btnPrehlad);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.infotext);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 230);
            this.Name = "frmMaturitaRTDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informácie pred odoslaním";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// rc2maturita is keyed by birth numbers already passed through
        /// prihlasPredmetyTELVOTOR.FixRodneCislo, so student rows are normalised the same way
        /// before lookup. Each combo item gives a school code in m_Data and a display name in
        /// m_Text. The output has one section per school, in combo order, with students in surname
        /// then first-name order. A student is listed only if it has a birth number, appears in the
        /// map and its kod_skoly matches that school.
        /// </summary>
        public void PripravInfotextMaturitnePredmety(Dictionary<string, ZiakMaturita> rc2maturita,
            List<ComboItem> skolyComboItems)
        {
            // This overrides the constructor's choice: the button shows only in the
            // MATURITA_SPU_PREDMETY mode, whatever mode hid it earlier.
            btnPrehlad.Visible = (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY);

            StringBuilder sb = new StringBuilder();
            // The colour table leaves entry 0 as the default colour, entry 1 black and entry 2 red
            // (255,30,25). Every \cf2 below selects that red to highlight counts and warnings.
            sb.Append("{\\rtf1\\cpg852");
            sb.Append("{\\colortbl;\\red0\\green0\\blue0;\\red255\\green30\\blue25;}");

            sb.Append("{\\b \\fs20 Nasledovné údaje sú pripravené na odoslanie na server ŠVS BB } \\par ");
            sb.Append("Skontrolujte prosím správnosť údajov. Ak sú údaje správne, môžete stlačiť tlačidlo {\\b OK}, ");
            sb.Append("ak sú v údajoch chyby alebo sú nekompletné, stlačte tlačidlo {\\b Zrušiť} a môžete údaje upraviť. \\par ");
            sb.Append("Údaje môžete kedykoľvek neskôr doplniť alebo zmeniť a opätovne odoslať. \\par ");
            sb.Append("\\par ");

            sb.Append("{\\fs24 Počet maturujúcich žiakov: ");
            // This total is the size of the whole map across all schools, including entries that
            // match no student row. It can therefore differ from the sum of the per-school lists.
            sb.Append("{\\b \\cf2 " + rc2maturita.Count + "}");
            sb.Append("} \\par \\par ");

            // Select with a null filter returns every student row, sorted by surname and then
            // first name. The same array is reused for the disability count and for each school,
            // so all listings share this order.
            MainDataSet.StudentRow[] srSorted = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(null, "p_priezvisko,p_meno");

            if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY)
            {
                // A first pass counts students with any disability entry and, among them, those
                // whose Skupina is 0, which is reported as a missing group.
                int pocetZiakovPostihnutie = 0, pocetZiakovPostihnutieBezSkupiny = 0;
                foreach (MainDataSet.StudentRow sr in srSorted)
                {
                    if (!sr.Isp_rodne_cisloNull())
                    {
                        // Rows without a birth number, or whose normalised number is not in the
                        // map, are skipped and do not count.
                        string rc = prihlasPredmetyTELVOTOR.FixRodneCislo(sr.p_rodne_cislo);
                        if (rc2maturita.ContainsKey(rc))
                        {
                            ZiakMaturita zm = rc2maturita[rc];
                            if (zm.postihnutie != null && zm.postihnutie.Postihnutia.Count > 0)
                            {
                                pocetZiakovPostihnutie++;
                                if (zm.postihnutie.Skupina == 0) pocetZiakovPostihnutieBezSkupiny++;
                            }
                        }
                    }
                }

                // The warnings are written only when at least one such student exists. The
                // missing-group warning is nested, so it can appear only together with the general
                // one.
                if (pocetZiakovPostihnutie > 0)
                {
                    sb.Append("{\\b Niektorí žiaci majú zdravotné znevýhodnenie. " +
                        "{\\cf2 Nezabudnite sa po nahlásení údajov prihlásiť na server maturita.telvotor.sk a vyplniť pre každého žiaka detaily o na-mieru pripravovaných testoch.} }\\par \\par");
                    if (pocetZiakovPostihnutieBezSkupiny > 0)
                    {
                        sb.Append("{\\b \\cf2 Niektorí žiaci so zdravotným znevýhodnením nemajú špecifikovanú skupinu podľa stupňa obmedzenia. Dbajte o to, aby aj táto skupina bola správne vyplnená.}\\par \\par");
                    }
                }
                // Stored even when 0, so the caller sees the result of this call.
                m_pocetZiakovPostihnutie = pocetZiakovPostihnutie;

                sb.Append("{\\b Zoznam žiakov, ktorí budú prihlásení na EČ a PFIČ maturitnej skúšky:}\\par \\par");
                sb.Append("{\\fs14 V zozname sú iba predmety, ktoré majú písomnú formu a maturant sa na ňu prihlasuje. Pre cudzie jazyky je možné robiť externú časť iba z jedného, " +
                "vyberá sa ten, ktorý je medzi predmetmi zadaný na skoršom mieste (resp. má zaznačené prihlásenie na externú časť maturitnej skúšky).");
                sb.Append(" Lepší prehľad o žiakoch a ich maturitných predmetoch môžete vidieť po kliknutí na tlačidlo 'Prehľad priradení predmetov':}\\par \\par ");
            }

            // Each school gets its own heading, its own tallies and its own student list, built by
            // scanning all sorted students again.
            foreach (ComboItem skolaitem in skolyComboItems)
            {
                // The code is compared with ZiakMaturita.kod_skoly to pick this school's students.
                string kodskoly = (string)skolaitem.m_Data;

                sb.Append("\\par {\\fs24 Škola: ");
                sb.Append(skolaitem.m_Text);
                sb.Append("} \\par ");

                // These tallies are recreated per school, so counts never carry over between
                // schools. For example, three students with study lengths 4, 4 and 5 give
                // dlzkaStudiaPocet {4:2, 5:1}.
                List<MainDataSet.StudentRow> studentSkolySorted = new List<MainDataSet.StudentRow>();
                Dictionary<Jazyk, int> vyucovaciJazykPocet = new Dictionary<Jazyk, int>();
                Dictionary<int, int> dlzkaStudiaPocet = new Dictionary<int, int>();
                Dictionary<string, int> odborPocet = new Dictionary<string, int>();
                Dictionary<int, int> formaPocet = new Dictionary<int, int>();    //kod forma->pocet
                Dictionary<bool, int> optvt = new Dictionary<bool, int>(); //opravny termin

                foreach (MainDataSet.StudentRow sr in srSorted)
                {
                    if (!sr.Isp_rodne_cisloNull())
                    {
                        string rc = prihlasPredmetyTELVOTOR.FixRodneCislo(sr.p_rodne_cislo);
                        if (rc2maturita.ContainsKey(rc))
                        {
                            ZiakMaturita zm = rc2maturita[rc];
                            if (zm.kod_skoly == kodskoly)
                            {
                                studentSkolySorted.Add(sr);

                                if (!dlzkaStudiaPocet.ContainsKey(zm.dlzka_studia))
                                {
                                    dlzkaStudiaPocet.Add(zm.dlzka_studia, 1);
                                }
                                else
                                {
                                    dlzkaStudiaPocet[zm.dlzka_studia] = dlzkaStudiaPocet[zm.dlzka_studia] + 1;
                                }

                                // Students with no teaching language are left out of this tally.
                                // The language lines can therefore sum to less than the school's
                                // student count.
                                if (zm.vyucovaci_jazyk != null && !vyucovaciJazykPocet.ContainsKey(zm.vyucovaci_jazyk))
                                {
                                    vyucovaciJazykPocet.Add(zm.vyucovaci_jazyk, 1);
                                }
                                else if (zm.vyucovaci_jazyk != null)
                                {
                                    vyucovaciJazykPocet[zm.vyucovaci_jazyk] = vyucovaciJazykPocet[zm.vyucovaci_jazyk] + 1;
                                }

                                if (!odborPocet.ContainsKey(zm.odbor_zameranie_kod))
                                {
                                    odborPocet.Add(zm.odbor_zameranie_kod, 1);
                                }
                                else
                                {
                                    odborPocet[zm.odbor_zameranie_kod] = odborPocet[zm.odbor_zameranie_kod] + 1;
                                }

                                if (!formaPocet.ContainsKey(zm.forma))
                                {
                                    formaPocet.Add(zm.forma, 1);
                                }
                                else
                                {
                                    formaPocet[zm.forma] = formaPocet[zm.forma] + 1;
                                }

                                if (!optvt.ContainsKey(zm.opravnyTermin))
                                {
                                    optvt.Add(zm.opravnyTermin, 1);
                                }
                                else
                                {
                                    optvt[zm.opravnyTermin] = optvt[zm.opravnyTermin] + 1;
                                }
                            }
                        }
                    }
                }

                // Languages are printed in order of their numeric ID. The IDs are collected and
                // sorted, then mapped back to their Jazyk objects to read the name and the count.
                List<int> keys = new List<int>();
                Dictionary<int, Jazyk> idJazyk = new Dictionary<int, Jazyk>();
                foreach (Jazyk id in vyucovaciJazykPocet.Keys)
                {
                    keys.Add(id.ID);
                    idJazyk.Add(id.ID, id);
                }
                keys.Sort();
                foreach (int id in keys)
                {
                    Jazyk jz = idJazyk[id];
                    int pocet = vyucovaciJazykPocet[jz];
                    sb.Append("{\\fs20 Počet študentov s vyučovacím jazykom {\\b " + jz.Nazov7pad + "}: {\\b \\cf2 " + pocet + "}\\par}");
                }

                List<int> dlzkyStudia = new List<int>(dlzkaStudiaPocet.Keys);
                dlzkyStudia.Sort();
                foreach (int dlz in dlzkyStudia)
                {
                    int pocet = dlzkaStudiaPocet[dlz];
                    // Slovak plural of "year": 1 gives "rok", 2 to 4 give "roky", and anything
                    // else, including 0 and 5 or more, gives "rokov". For example, 5 prints "5
                    // rokov".
                    string slovo = (dlz == 1) ? "rok" : ((dlz >= 2 && dlz <= 4) ? "roky" : "rokov");
                    sb.Append("{\\fs20 Počet študentov s dĺžkou štúdia {\\b " + dlz + " " + slovo + "}: {\\b \\cf2 " + pocet + "}\\par}");
                }

                List<int> dalsiePocetForma = new List<int>(formaPocet.Keys);
                dalsiePocetForma.Sort();
                foreach (int forma in dalsiePocetForma)
                {
                    int pocet = formaPocet[forma];
                    string phForma;
                    // Form codes: 2 is external, 1 is daily, 0 is not set, and any other value
                    // prints "?". Keys are sorted, so lines appear in code order 0, 1, 2.
                    switch (forma)
                    {
                        case 2:
                            phForma = "externou";
                            break;
                        case 1:
                            phForma = "dennou";
                            break;
                        case 0:
                            phForma = "nezadanou";
                            break;
                        default:
                            phForma = "?";
                            break;
                    }
                    sb.Append("{\\fs20 Počet študentov s {\\b " + phForma + "} formou štúdia : {\\b \\cf2 " + pocet + "}\\par}");
                }

                List<string> kody = new List<string>(odborPocet.Keys);
                kody.Sort();
                foreach (string kod in kody)
                {
                    int pocet = odborPocet[kod];
                    sb.Append("{\\fs20 Počet študentov s odborom {\\b " + kod + "}: {\\b \\cf2 " + pocet + "}\\par}");
                }

                // A line for the regular term and one for the resit term are written only when at
                // least one student of that kind exists, regular term first.
                if (optvt.ContainsKey(false))
                {
                    sb.Append("{\\fs20 Počet študentov v {\\b riadnom} termíne: {\\b \\cf2 " + optvt[false] + "}\\par}");
                }
                if (optvt.ContainsKey(true))
                {
                    sb.Append("{\\fs20 Počet študentov v {\\b opravnom} termíne: {\\b \\cf2 " + optvt[true] + "}\\par}");
                }

                foreach (MainDataSet.StudentRow sr in studentSkolySorted)
                {
                    string rc = prihlasPredmetyTELVOTOR.FixRodneCislo(sr.p_rodne_cislo);
                    // The lookup cannot miss, because rows enter studentSkolySorted only after the
                    // same key was found in the map.
                    ZiakMaturita jsttm = (ZiakMaturita)rc2maturita[rc];

                    sb.Append("{\\b " + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr) + "}");

                    // detaily za menom 
                    System.Text.StringBuilder dodatok = new StringBuilder();

                    // Every detail below applies only in MATURITA_SPU_PREDMETY mode. Each detail
                    // adds ", " only when something is already in dodatok. For example, language
                    // "X", length 4 and form 1 give "vyuč.jaz. X, dĺžka štúdia: 4, forma: denná".
                    // Semicolons in the disability string become commas.
                    if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && jsttm.postihnutie != null && jsttm.postihnutie.Postihnutia.Count > 0)
                    {
                        if (dodatok.Length > 0) dodatok.Append(", ");
                        dodatok.Append(jsttm.postihnutie.SaveString().Replace(';', ','));
                    }

                    if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && jsttm.vyucovaci_jazyk != null)
                    {
                        if (dodatok.Length > 0) dodatok.Append(", ");
                        dodatok.Append("vyuč.jaz. " + jsttm.vyucovaci_jazyk.Nazov);
                    }

                    if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && jsttm.dlzka_studia > 0)
                    {
                        if (dodatok.Length > 0) dodatok.Append(", ");
                        dodatok.Append("dĺžka štúdia: " + jsttm.dlzka_studia);
                    }

                    if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && jsttm.forma > 0)
                    {
                        if (dodatok.Length > 0) dodatok.Append(", ");
                        dodatok.Append("forma: " + (jsttm.forma == 1 ? "denná" : jsttm.forma == 2 ? "externá" : "?"));
                    }

                    if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && !string.IsNullOrEmpty(jsttm.odbor_zameranie_kod))
                    {
                        if (dodatok.Length > 0) dodatok.Append(", ");
                        dodatok.Append("odbor: " + jsttm.odbor_zameranie_kod);
                    }

                    if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && jsttm.opravnyTermin)
                    {
                        if (dodatok.Length > 0) dodatok.Append(", ");
                        dodatok.Append("opravný termín");
                    }

                    // The details appear in small type in parentheses after the name, and only
                    // when at least one was added.
                    if (dodatok.Length > 0)
                    {
                        sb.Append(" {\\fs14 (");
                        sb.Append(dodatok.ToString());
                        sb.Append(")}");
                    }
                    
                    sb.Append(": ");
                    // prvyv marks the first printed subject, so commas go only between subjects.
                    // Null slots in predmetUroven are skipped without affecting this.
                    bool prvyv = true;
                    for (int i = 0; i < jsttm.predmetUroven.Length; i++)
                    {
                        if (jsttm.predmetUroven[i] != null)
                        {
                            //zoznam predmetov so suffix levelom
                            if (!prvyv) sb.Append(", "); else prvyv = false;
                            sb.Append(jsttm.predmetUroven[i].predmet);
                            // The level is added in parentheses only when it is not the empty
                            // string.
                            if (jsttm.predmetUroven[i].uroven != "")
                            {
                                sb.Append(" (");
                                sb.Append(jsttm.predmetUroven[i].uroven);
                                sb.Append(")");
                            }
                            // Mutation codes "1", "2" and "3" print SJ, MJ and UJ. Any other code
                            // except "0" prints the word "mutácia" with no suffix.
                            if (this.coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY &&
                                jsttm.predmetUroven[i].telvotor_mutacia != "0")
                            {
                                sb.Append(" {\\fs14 mutácia ");
                                switch (jsttm.predmetUroven[i].telvotor_mutacia)
                                {
                                    case "1": sb.Append("SJ"); break;
                                    case "2": sb.Append("MJ"); break;
                                    case "3": sb.Append("UJ"); break;
                                }
                                sb.Append("}");

                                // The voluntary marker sits inside the mutation branch. It appears
                                // only for the subject named exactly "matematika" whose mutation
                                // is not "0".
                                if (jsttm.predmetUroven[i].predmet == "matematika" &&
                                    jsttm.predmetUroven[i].dobrovolny)
                                {
                                    sb.Append(" dobrovoľná");
                                }
                            }
                        }
                    }
                    sb.Append("\\par ");
                }
            }

            // Lines from the main form's user console are appended as they are, each as its own
            // paragraph, under a heading for data that will not be sent. Both Priprav methods
            // share this step.
            if (m_Form.m_UserConsole.Count() > 0)
            {
                sb.Append("\\par \\par ");
                sb.Append("{\\b Zoznam údajov, ktoré nebudú odoslané:}\\par \\par ");
                int imax = m_Form.m_UserConsole.Count();
                for (int i = 0; i < imax; i++)
                {
                    string radok = m_Form.m_UserConsole.Get(i);
                    sb.Append(radok);
                    sb.Append("\\par ");
                }
            }

            // Closes the outer rtf1 group opened at the start of the document.
            sb.Append("}");
            // The assembled text goes through Tools.StringToRtfString before it is assigned to the
            // Rtf property.
            infotext.Rtf = Tools.StringToRtfString(sb.ToString());
        }

        /// <summary>
        /// nick2kvalifB and nick2kvalifC map a teacher nick to that teacher's KvalifB and KvalifC
        /// rows, and nick2meno maps the nick to the displayed name. Only teachers found in
        /// nick2kvalifB are listed. The teacher count printed is the size of that table.
        /// </summary>
        public void PripravInfotextKvalifikovanost(Hashtable nick2meno, Hashtable nick2kvalifB, Hashtable nick2kvalifC,
            string kodsko, string server)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\\rtf1\\cpg852");
            sb.Append("{\\colortbl;\\red0\\green0\\blue0;\\red255\\green30\\blue25;}");

            sb.Append("{\\b \\fs20 Nasledovné údaje sú pripravené na odoslanie na server ŠVS BB: " + server + "} \\par ");
            sb.Append("Vaše konto musí byť aktivované, inak odosielanie neprebehne. Aktiváciu treba urobiť vopred pomocou internetového prehliadača prihlásením sa na www stránku, aktivovať konto stačí raz.\\par ");
            sb.Append("Po stlačení tlačidla {\\b OK} sa údaje odošlú. Je možné odoslať aj čiastočné údaje a následne ich meniť na www stránke.");
            sb.Append(" Údaje môžete kedykoľvek neskôr doplniť alebo zmeniť a opätovne odoslať.");
            sb.Append(" Odosielanie obyčajne trvá menej ako sekundu na zamestnanca, môže sa však výrazne predĺžiť, ak je server preťažený. \\par ");
            sb.Append("\\par ");

            sb.Append("{\\fs24 KODSKO: ");
            sb.Append("{\\b " + kodsko + "}");
            sb.Append("} \\par ");

            //pocet
            sb.Append("{\\fs24 Počet učiteľov: ");
            sb.Append("{\\b \\cf2 " + nick2kvalifB.Count + "}");
            sb.Append("} \\par \\par ");

            // Teachers are listed in surname then first-name order, taken from the main dataset.
            MainDataSet.UcitelRow[] ucitelesSorted = (MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select(null, "p_priezvisko,p_meno");

            // Columns named here are never counted as filled-in data: IDs, the nick and the other
            // listed fields.
            string[] noFields = new string[] { "UcitelID", "p_nick", "DTNARO", "PORADCISLO", "PRIEMMZDA", "PRIEMMZDAP",
                "KVALIFSKSKA", "SPINST", "ROZST", "SPECIA", "FUNKSR", "FUNKPR", "KLASPP" };
            ArrayList arNoFields = new ArrayList();
            foreach (string nf in noFields) arNoFields.Add(nf);

            foreach (MainDataSet.UcitelRow sr in ucitelesSorted)
            {
                //najst nick-kvalif B - vyhod ak sa nikde nenachadza
                string nick = "";
                // Linear search for the nick whose KvalifB row belongs to this teacher. It stops
                // at the first match, and an empty nick afterwards means the teacher is skipped.
                foreach (string uid in nick2kvalifB.Keys)
                {
                    MainDataSet.KvalifBRow kbr = (MainDataSet.KvalifBRow)nick2kvalifB[uid];
                    if (kbr.UcitelID == sr.UcitelID)
                    {
                        nick = uid;
                        break;
                    }
                }
                if (nick != "")
                {
                    object meno = nick2meno[nick];
                    MainDataSet.KvalifBRow kb = (MainDataSet.KvalifBRow)nick2kvalifB[nick];
                    // The KvalifC entry can be missing. A Hashtable then returns null, and the
                    // null check below skips it.
                    MainDataSet.KvalifCRow kc = (MainDataSet.KvalifCRow)nick2kvalifC[nick];

                    int pocet = 0;
                    // Counts every non-excluded column whose value has a non-empty string form.
                    // DBNull converts to an empty string, so null fields do not count. For
                    // example, 3 filled fields in the B row and 2 in the C row give 5.
                    foreach (DataRow dr in new DataRow[] { kb, kc })
                    {
                        if (dr != null)
                        {
                            foreach (DataColumn dc in dr.Table.Columns)
                            {
                                //ak je ine nez null
                                if (!arNoFields.Contains(dc.ColumnName) &&
                                    dr[dc].ToString() != "")
                                {
                                    pocet++;
                                }
                            }
                        }
                    }
                    sb.Append("{\\b " + nick + "} - " + (string)meno);
                    sb.Append(": ");
                    // Slovak plural of "item": 1 gives "údaj", 2 to 4 give "údaje", and 0 or 5 or
                    // more give "údajov".
                    if (pocet == 1)
                    {
                        sb.Append(pocet + " údaj");
                    }
                    else if (pocet > 1 && pocet < 5)
                    {
                        sb.Append(pocet + " údaje");
                    }
                    else
                    {
                        sb.Append(pocet + " údajov");
                    }
                    sb.Append("\\par ");
                }
            }

            if (m_Form.m_UserConsole.Count() > 0)
            {
                sb.Append("\\par \\par ");
                sb.Append("{\\b Zoznam údajov, ktoré nebudú odoslané:}\\par \\par ");
                int imax = m_Form.m_UserConsole.Count();
                for (int i = 0; i < imax; i++)
                {
                    string radok = m_Form.m_UserConsole.Get(i);
                    sb.Append(radok);
                    sb.Append("\\par ");
                }
            }

            sb.Append("}");
            // URL detection is turned off before the text is assigned, so the server name and web
            // references in it stay plain text.
            infotext.DetectUrls = false;
            infotext.Rtf = Tools.StringToRtfString(sb.ToString());
        }

        /// <summary>
        /// Each submission mode opens its own help page. Any mode other than the two named ones
        /// falls to the last page.
        /// </summary>
        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY)
            {
                Tools.UkazStrankuPomocSkolyOrg(897);
            }
            else if (coSaPosiela == Const.ODOSLAT_STAT.KVALIFIKOVANOST_2009)
            {
                Tools.UkazStrankuPomocSkolyOrg(1167);
            }
            else
            {
                Tools.UkazStrankuPomocSkolyOrg(1001);
            }
        }

        private void btnPrehlad_Click(object sender, EventArgs e)
        {
            // The static flag asks prihlasPredmetyTELVOTOR to show the subject overview. Closing
            // with Cancel means the caller does not go on with sending.
            prihlasPredmetyTELVOTOR.m_bShowMainPrehladPredmetov = true;

            this.DialogResult = DialogResult.Cancel;
            Close();
        }

    }
}
