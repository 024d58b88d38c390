/*
 * Dialog that configures an HTML export: which sections to include, link URLs for timetables and
 * substitutions, a page design and seven colours. The constructor sets defaults and then lets a
 * saved XML settings file override them. The OK handler writes the current choices back to that
 * file and builds a hashtable keyed by the same element names. In static mode it copies image and
 * stylesheet assets, runs HTML_Export with that table and offers to open the result. Otherwise it
 * hands the table to the caller through returnControlsHashtable and closes with OK.
 */
namespace agenda2
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class frmHTMLExport : Form
    {
        private Button btnChooseOutputDirectory;
        private Button btnFarbaHore;
        private Button btnFarbaOkrajov;
        private Button btnFarbaPanelu;
        private Button btnFarbaPisma;
        private Button btnFarbaPozadia;
        private Button btnFarbaSvietiaca;
        private Button btnFarbaZvyraznena;
        private Button buttonCancel;
        private Button buttonOK;
        private CheckBox checkDochadzka;
        private CheckBox checkKalendar;
        private CheckBox checkKniznica;
        private CheckBox checkKontakt;
        private CheckBox checkKruzky;
        private CheckBox checkMaturita;
        private CheckBox checkMaturitaZnamky;
        private CheckBox checkMeniny;
        private CheckBox checkRozvrhy;
        private CheckBox checkStatistika;
        private CheckBox checkSuplovanie;
        private CheckBox checkUcebne;
        private CheckBox checkUcitelia;
        private CheckBox checkZnamky;
        private ColorDialog colorDlg;
        private ComboBox comboDesign;
        private ComboBox comboRozlisenie;
        private IContainer components = null;
        /// <summary>
        /// Source folder for templates and assets, taken from the export data directory; both the
        /// asset copy and HTML_Export read from it.
        /// </summary>
        private string inputDirectory;
        private Label label3;
        private Label labelDesign;
        private Label labelVystup;
        private MainForm m_Form;
        /// <summary>
        /// True when this dialog writes the pages itself; false when the caller only collects the
        /// settings.
        /// </summary>
        private bool m_static = true;
        private TextBox textOutputDirectory;
        private TextBox txtRozvrhy;
        private TextBox txtSuplovanie;
        /// <summary>
        /// Settings file path, set in the constructor and overwritten by buttonOK_Click.
        /// </summary>
        private string xmlfilename;
        /// <summary>
        /// Filled only in non-static mode, with the same keys the settings file uses: "a"/"n" for
        /// checkboxes, raw text for URLs, HTML colour strings and the design index.
        /// </summary>
        public Hashtable returnControlsHashtable;

        /// <summary>
        /// Order matters: controls are created first, defaults are assigned next so the XML can
        /// override them, and button text colours are fixed last to match whatever colours were
        /// loaded.
        /// </summary>
        public frmHTMLExport(MainForm m_Form, bool statickeStranky)
        {
            this.InitializeComponent();
            this.m_static = statickeStranky;
            this.m_Form = m_Form;
            this.inputDirectory = MainTools.Tools.GetHTMLExportDataDir();
            this.textOutputDirectory.Text = MainTools.Tools.GetHTMLExportDataDir() + @"out\";
            // Non-static mode writes no files, so the output folder controls are hidden. Static
            // mode disables the grades checkbox, and buttonOK_Click also forces "znamky" to "n"
            // there.
            if (!this.m_static)
            {
                this.labelVystup.Visible = false;
                this.textOutputDirectory.Visible = false;
                this.btnChooseOutputDirectory.Visible = false;
            }
            else
            {
                this.checkZnamky.Enabled = false;
            }
            base.BackColor = agenda2.AgendaDialog.FarbaDialogBackground;
            this.buttonOK.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
            this.buttonCancel.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
            this.btnChooseOutputDirectory.BackColor = agenda2.AgendaDialog.FarbaDialogButton;
            // Default colour scheme, kept unless the loaded settings replace a value.
            this.btnFarbaPanelu.BackColor = MainTools.Tools.ColorFromHTML("#c8d5f5");
            this.btnFarbaHore.BackColor = MainTools.Tools.ColorFromHTML("#ebf0fc");
            this.btnFarbaPozadia.BackColor = MainTools.Tools.ColorFromHTML("#ffffff");
            this.btnFarbaOkrajov.BackColor = MainTools.Tools.ColorFromHTML("#d9f1ff");
            this.btnFarbaPisma.BackColor = MainTools.Tools.ColorFromHTML("#070176");
            this.btnFarbaZvyraznena.BackColor = MainTools.Tools.ColorFromHTML("#304ba9");
            this.btnFarbaSvietiaca.BackColor = MainTools.Tools.ColorFromHTML("#2eae17");
            this.comboDesign.SelectedIndex = 0;
            try
            {
                this.xmlfilename = MainTools.Tools.GetHtmlExpXml();
                if (File.Exists(this.xmlfilename))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities named in
                    // the file.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(this.xmlfilename);
                    // A file whose root is not HTML_export is ignored and the defaults stay.
                    if (xmlDocument.DocumentElement.Name == "HTML_export")
                    {
                        XMLTools.CheckBoxLoadHelper("statistika", this.checkStatistika, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("kniznica", this.checkKniznica, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("dochadzka", this.checkDochadzka, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("kruzky", this.checkKruzky, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("ucitelia", this.checkUcitelia, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("ucebne", this.checkUcebne, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("znamky", this.checkZnamky, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("kontakt", this.checkKontakt, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("meniny", this.checkMeniny, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("kalendar", this.checkKalendar, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("maturita", this.checkMaturita, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("maturita_znamky", this.checkMaturitaZnamky, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("rozvrhy", this.checkRozvrhy, xmlDocument);
                        XMLTools.TextBoxLoadHelper("rozvrhy_url", this.txtRozvrhy, xmlDocument);
                        XMLTools.CheckBoxLoadHelper("suplovanie", this.checkSuplovanie, xmlDocument);
                        XMLTools.TextBoxLoadHelper("suplovanie_url", this.txtSuplovanie, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_hore", this.btnFarbaHore, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_panelu", this.btnFarbaPanelu, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_pozadia", this.btnFarbaPozadia, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_okrajov", this.btnFarbaOkrajov, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_pisma", this.btnFarbaPisma, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_zvyraznena", this.btnFarbaZvyraznena, xmlDocument);
                        XMLTools.ButtonColorLoadHelper("farba_svietiaca", this.btnFarbaSvietiaca, xmlDocument);
                        XMLTools.ComboBoxLoadHelper("dizajn", this.comboDesign, xmlDocument);
                    }
                }
            }
            catch (Exception exception)
            {
                // Helpers run in sequence, so values applied before a failure remain; the dialog
                // still opens.
                MainTools.Tools.EvidujCrash(exception, "HTML export XML reader");
                MessageBox.Show(m_Form, "Chyba pri načítaní nastavenia HTML exportu.", "evbeRa Agenda - Chybové hlásenie");
            }
            // Recomputed after loading so each button's text stays readable on its possibly
            // changed colour.
            this.OpravFarbu(this.btnFarbaOkrajov);
            this.OpravFarbu(this.btnFarbaPozadia);
            this.OpravFarbu(this.btnFarbaPisma);
            this.OpravFarbu(this.btnFarbaZvyraznena);
            this.OpravFarbu(this.btnFarbaHore);
            this.OpravFarbu(this.btnFarbaPanelu);
            this.OpravFarbu(this.btnFarbaSvietiaca);
        }

        /// <summary>
        /// Opens the shell folder browser owned by the main window; cancelling returns null and
        /// leaves the path unchanged. A backslash is appended so later string concatenation
        /// produces valid paths.
        /// </summary>
        private void btnChooseOutputDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                Shell32.ShellClass shell = new Shell32.ShellClass();
                Shell32.Folder2 folder = (Shell32.Folder2)shell.BrowseForFolder(this.m_Form.Handle.ToInt32(), "Zvoľte prosím adresár, do ktorého chcete exportovať stránky.", 0, 0);
                if (folder != null)
                {
                    this.textOutputDirectory.Text = folder.Self.Path + @"\";
                }
            }
            catch (Exception exception)
            {
                MainTools.Tools.EvidujCrash(exception);
                evberaMessageBox.Show(this, "Nepodarilo sa otvoriť systémové okno na výber adresáru, skúste priamo zapísať cestu.", "evbeRa Agenda - Chybové hlásenie");
                // If the shell browser cannot be created, the text box is made editable so the
                // user can type a path instead.
                this.textOutputDirectory.ReadOnly = false;
                this.textOutputDirectory.Focus();
            }
        }

        /// <summary>
        /// Shared click handler for all seven colour buttons. The dialog starts at the button's
        /// current colour, and only OK stores the new one as the BackColor that buttonOK_Click
        /// later saves.
        /// </summary>
        private void btnPozadie_Click(object sender, EventArgs e)
        {
            this.colorDlg.Color = ((Button)sender).BackColor;
            if (this.colorDlg.ShowDialog(this) == DialogResult.OK)
            {
                ((Button)sender).BackColor = this.colorDlg.Color;
                this.OpravFarbu((Button)sender);
            }
        }

        /// <summary>
        /// Saves settings first, then either exports or returns them. A failed save is reported but
        /// does not stop the export.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            XmlTextWriter writer;
            XmlDocument doc;
            XmlNode root;
            // Counts one HTML export use in the user's activity statistics, before any file is
            // written.
            this.m_Form.m_UserRights.IncrementActivity("n_export_html");
            Hashtable hashtable = new Hashtable();
            doc = new XmlDocument();
            root = doc.CreateElement("HTML_export");
            // Each call gets the value, its key, the shared hashtable and the XML root, so the
            // file and the table are fed identical pairs. Checkboxes are encoded as "a" when
            // checked and "n" otherwise.
            XMLTools.ControlsHelper(this.checkStatistika.Checked ? "a" : "n", "statistika", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkKniznica.Checked ? "a" : "n", "kniznica", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkDochadzka.Checked ? "a" : "n", "dochadzka", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkKruzky.Checked ? "a" : "n", "kruzky", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkUcitelia.Checked ? "a" : "n", "ucitelia", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkUcebne.Checked ? "a" : "n", "ucebne", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkZnamky.Checked ? "a" : "n", "znamky", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkKontakt.Checked ? "a" : "n", "kontakt", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkMeniny.Checked ? "a" : "n", "meniny", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkKalendar.Checked ? "a" : "n", "kalendar", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkMaturita.Checked ? "a" : "n", "maturita", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkMaturitaZnamky.Checked ? "a" : "n", "maturita_znamky", hashtable, root, doc);
            // The design is stored as its list index, "0" or "1", and reloaded by index.
            XMLTools.ControlsHelper(this.comboDesign.SelectedIndex.ToString(), "dizajn", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkRozvrhy.Checked ? "a" : "n", "rozvrhy", hashtable, root, doc);
            XMLTools.ControlsHelper(this.txtRozvrhy.Text, "rozvrhy_url", hashtable, root, doc);
            XMLTools.ControlsHelper(this.checkSuplovanie.Checked ? "a" : "n", "suplovanie", hashtable, root, doc);
            XMLTools.ControlsHelper(this.txtSuplovanie.Text, "suplovanie_url", hashtable, root, doc);
            // ColorToHTML is the counterpart of the ColorFromHTML used when loading, so saved
            // colours round-trip.
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaPozadia.BackColor), "farba_pozadia", hashtable, root, doc);
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaOkrajov.BackColor), "farba_okrajov", hashtable, root, doc);
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaPisma.BackColor), "farba_pisma", hashtable, root, doc);
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaZvyraznena.BackColor), "farba_zvyraznena", hashtable, root, doc);
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaPanelu.BackColor), "farba_panelu", hashtable, root, doc);
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaHore.BackColor), "farba_hore", hashtable, root, doc);
            XMLTools.ControlsHelper(MainTools.Tools.ColorToHTML(this.btnFarbaSvietiaca.BackColor), "farba_svietiaca", hashtable, root, doc);
            try
            {
                // The root is attached only now; passing false to StreamWriter truncates any
                // previous file.
                doc.AppendChild(root);
                writer = new XmlTextWriter(new StreamWriter(this.xmlfilename, false));
                writer.Formatting = Formatting.Indented;
                doc.WriteContentTo(writer);
                writer.Close();
            }
            catch (Exception exception)
            {
                MainTools.Tools.EvidujCrash(exception, "HTML export XML writer");
                MessageBox.Show(this, "Chyba pri zapísaní nastavenia HTML exportu.", "evbeRa Agenda - Chybové hlásenie");
            }
            if (this.m_static)
            {
                // Applied after saving, so the file keeps the checkbox state while a static export
                // always omits grades.
                hashtable["znamky"] = "n";
                // Later paths are built by plain concatenation, so a typed folder gets its trailing
                // backslash here.
                if (this.textOutputDirectory.Text.Length > 0 && !this.textOutputDirectory.Text.EndsWith(@"\") && !this.textOutputDirectory.Text.EndsWith("/"))
                {
                    this.textOutputDirectory.Text += @"\";
                }
                // Creates every missing level of the path and does nothing if it already exists.
                Directory.CreateDirectory(this.textOutputDirectory.Text);
                // "." stands for the input folder's root and "icons" for its subfolder; each is
                // copied to the same relative place under the output folder.
                string[] strArray = new string[2];
                strArray[0] = ".";
                strArray[1] = "icons";
                string[] strArray2 = strArray;
                for (int i = 0; i < strArray2.Length; i++)
                {
                    if (strArray2[i] != ".")
                    {
                        Directory.CreateDirectory(this.textOutputDirectory.Text + strArray2[i]);
                    }
                    string[] strArray3 = new string[3];
                    strArray3[0] = "*.gif";
                    strArray3[1] = "*.jpg";
                    strArray3[2] = "*.css";
                    string[] strArray4 = strArray3;
                    for (int j = 0; j < strArray4.Length; j++)
                    {
                        // For "icons" and "*.css" the pattern is "icons\*.css" under
                        // inputDirectory, and each match is copied to output + "icons\" + its
                        // name, overwriting existing files. For "." the target output + ".\" +
                        // name resolves to the output root.
                        foreach (string str in Directory.GetFiles(this.inputDirectory, strArray2[i] + @"\" + strArray4[j]))
                        {
                            FileInfo info = new FileInfo(str);
                            info.CopyTo(this.textOutputDirectory.Text + strArray2[i] + @"\" + info.Name, true);
                        }
                    }
                }
                // Switches the main form to its print dataset with print-all set and a fresh
                // report before export; the finally block undoes these steps even if Export
                // throws.
                this.m_Form.BeginWaitCursor();
                this.m_Form.mainProgress = new progress();
                this.m_Form.mainProgress.Show();
                this.m_Form.mainProgress.SetMax(1);
                this.m_Form.UsePrintDataSet();
                this.m_Form.m_DataProp.m_bPrintAll = true;
                this.m_Form.m_DataProp.NewReport();
                // Saved before the export so the success prompt can offer to open the generated
                // index page.
                string path = this.textOutputDirectory.Text + "index.html";
                try
                {
                    new HTML_Export(this.inputDirectory, this.textOutputDirectory.Text, "index.html", this.m_Form, null, null, null, hashtable).Export();
                }
                finally
                {
                    this.m_Form.m_DataProp.NewReport();
                    this.m_Form.mainProgress.Close();
                    this.m_Form.EndWaitCursor();
                    this.m_Form.UseMainDataSet();
                }
                // Only Yes opens the pages; No and Cancel both skip it. The dialog stays open
                // afterwards in static mode.
                if (MessageBox.Show(this, "Stránky boli úspešne vytvorené. Mám ich zobraziť?", "evbeRa Agenda - Oznam", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MainTools.Tools.OtvoritPoExporte(path);
                }
            }
            else
            {
                // The caller reads returnControlsHashtable once ShowDialog returns OK; "znamky"
                // keeps its checkbox value here.
                this.returnControlsHashtable = hashtable;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Shared by both checkboxes: each URL box is enabled only while its checkbox is checked.
        /// Because the handler is wired in InitializeComponent, it also runs when loaded settings
        /// change a checkbox's state.
        /// </summary>
        private void checkRozvrhy_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.checkRozvrhy)
            {
                this.txtRozvrhy.Enabled = this.checkRozvrhy.Checked;
            }
            else if (sender == this.checkSuplovanie)
            {
                this.txtSuplovanie.Enabled = this.checkSuplovanie.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All section checkboxes start checked and the resolution combo with its label stays
        /// hidden. The "textBox2" text is replaced in the constructor. Cancel is the form's
        /// CancelButton with DialogResult.Cancel, so Esc closes the dialog; OK has no DialogResult,
        /// leaving closing to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.labelVystup = new Label();
            this.textOutputDirectory = new TextBox();
            this.buttonCancel = new Button();
            this.checkKniznica = new CheckBox();
            this.checkStatistika = new CheckBox();
            this.checkDochadzka = new CheckBox();
            this.checkKruzky = new CheckBox();
            this.checkUcitelia = new CheckBox();
            this.checkKontakt = new CheckBox();
            this.checkMeniny = new CheckBox();
            this.checkRozvrhy = new CheckBox();
            this.checkSuplovanie = new CheckBox();
            this.txtRozvrhy = new TextBox();
            this.txtSuplovanie = new TextBox();
            this.colorDlg = new ColorDialog();
            this.btnFarbaHore = new Button();
            this.btnFarbaPisma = new Button();
            this.btnFarbaOkrajov = new Button();
            this.btnFarbaZvyraznena = new Button();
            this.comboRozlisenie = new ComboBox();
            this.label3 = new Label();
            this.checkKalendar = new CheckBox();
            this.btnFarbaPozadia = new Button();
            this.btnFarbaPanelu = new Button();
            this.btnFarbaSvietiaca = new Button();
            this.btnChooseOutputDirectory = new Button();
            this.comboDesign = new ComboBox();
            this.labelDesign = new Label();
            this.checkMaturita = new CheckBox();
            this.checkMaturitaZnamky = new CheckBox();
            this.checkUcebne = new CheckBox();
            this.checkZnamky = new CheckBox();
            base.SuspendLayout();
            this.buttonOK.Location = new Point(0x150, 0x130);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0xb8, 0x18);
            this.buttonOK.TabIndex = 0x40;
            this.buttonOK.Text = "Vytvoriť &HTML stránky";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.labelVystup.Location = new Point(0x18, 0x10);
            this.labelVystup.Name = "labelVystup";
            this.labelVystup.Size = new Size(0x38, 0x10);
            this.labelVystup.TabIndex = 4;
            this.labelVystup.Text = "Výstup:";
            this.textOutputDirectory.Location = new Point(0x58, 0x10);
            this.textOutputDirectory.Name = "textOutputDirectory";
            this.textOutputDirectory.Size = new Size(0x1b0, 20);
            this.textOutputDirectory.TabIndex = 6;
            this.textOutputDirectory.Text = "textBox2";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(0x218, 0x130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x80, 0x18);
            this.buttonCancel.TabIndex = 0x46;
            this.buttonCancel.Text = "&Zrušiť";
            this.checkKniznica.Checked = true;
            this.checkKniznica.CheckState = CheckState.Checked;
            this.checkKniznica.Location = new Point(0x18, 0x70);
            this.checkKniznica.Name = "checkKniznica";
            this.checkKniznica.Size = new Size(0x80, 0x10);
            this.checkKniznica.TabIndex = 12;
            this.checkKniznica.Text = "Knižnica";
            this.checkStatistika.Checked = true;
            this.checkStatistika.CheckState = CheckState.Checked;
            this.checkStatistika.Location = new Point(0x18, 0x88);
            this.checkStatistika.Name = "checkStatistika";
            this.checkStatistika.Size = new Size(0x80, 0x10);
            this.checkStatistika.TabIndex = 14;
            this.checkStatistika.Text = "Grafy a štatistika";
            this.checkDochadzka.Checked = true;
            this.checkDochadzka.CheckState = CheckState.Checked;
            this.checkDochadzka.Location = new Point(0x18, 160);
            this.checkDochadzka.Name = "checkDochadzka";
            this.checkDochadzka.Size = new Size(0x80, 0x10);
            this.checkDochadzka.TabIndex = 0x10;
            this.checkDochadzka.Text = "Dochádzka";
            this.checkKruzky.Checked = true;
            this.checkKruzky.CheckState = CheckState.Checked;
            this.checkKruzky.Location = new Point(0x18, 0xb8);
            this.checkKruzky.Name = "checkKruzky";
            this.checkKruzky.Size = new Size(0x80, 0x10);
            this.checkKruzky.TabIndex = 0x12;
            this.checkKruzky.Text = "Krúžky";
            this.checkUcitelia.Checked = true;
            this.checkUcitelia.CheckState = CheckState.Checked;
            this.checkUcitelia.Location = new Point(0xb0, 0x58);
            this.checkUcitelia.Name = "checkUcitelia";
            this.checkUcitelia.Size = new Size(0x80, 0x10);
            this.checkUcitelia.TabIndex = 20;
            this.checkUcitelia.Text = "Učitelia";
            this.checkKontakt.Checked = true;
            this.checkKontakt.CheckState = CheckState.Checked;
            this.checkKontakt.Location = new Point(0xb0, 0x88);
            this.checkKontakt.Name = "checkKontakt";
            this.checkKontakt.Size = new Size(0x80, 0x10);
            this.checkKontakt.TabIndex = 0x18;
            this.checkKontakt.Text = "Kontakt";
            this.checkMeniny.Checked = true;
            this.checkMeniny.CheckState = CheckState.Checked;
            this.checkMeniny.Location = new Point(0xb0, 0xa0);
            this.checkMeniny.Name = "checkMeniny";
            this.checkMeniny.Size = new Size(160, 0x10);
            this.checkMeniny.TabIndex = 0x1a;
            this.checkMeniny.Text = "Meniny && narodeniny";
            this.checkRozvrhy.Checked = true;
            this.checkRozvrhy.CheckState = CheckState.Checked;
            this.checkRozvrhy.Location = new Point(0x18, 0xf8);
            this.checkRozvrhy.Name = "checkRozvrhy";
            this.checkRozvrhy.Size = new Size(0x88, 0x10);
            this.checkRozvrhy.TabIndex = 0x24;
            this.checkRozvrhy.Text = "Rozvrhy";
            this.checkRozvrhy.CheckedChanged += new EventHandler(this.checkRozvrhy_CheckedChanged);
            this.checkSuplovanie.Checked = true;
            this.checkSuplovanie.CheckState = CheckState.Checked;
            this.checkSuplovanie.Location = new Point(0x18, 0x110);
            this.checkSuplovanie.Name = "checkSuplovanie";
            this.checkSuplovanie.Size = new Size(0x88, 0x10);
            this.checkSuplovanie.TabIndex = 40;
            this.checkSuplovanie.Text = "Suplovanie";
            this.checkSuplovanie.CheckedChanged += new EventHandler(this.checkRozvrhy_CheckedChanged);
            this.txtRozvrhy.Location = new Point(0x98, 0xf8);
            this.txtRozvrhy.Name = "txtRozvrhy";
            this.txtRozvrhy.Size = new Size(0x170, 20);
            this.txtRozvrhy.TabIndex = 0x26;
            this.txtRozvrhy.Text = "rozvrhy/index.html";
            this.txtSuplovanie.Location = new Point(0x98, 0x110);
            this.txtSuplovanie.Name = "txtSuplovanie";
            this.txtSuplovanie.Size = new Size(0x170, 20);
            this.txtSuplovanie.TabIndex = 0x2a;
            this.txtSuplovanie.Text = "rozvrhy/supl.html";
            this.btnFarbaHore.Location = new Point(0x188, 0x80);
            this.btnFarbaHore.Name = "btnFarbaHore";
            this.btnFarbaHore.Size = new Size(0x80, 0x18);
            this.btnFarbaHore.TabIndex = 0x36;
            this.btnFarbaHore.Text = "Farba hore...";
            this.btnFarbaHore.Click += new EventHandler(this.btnPozadie_Click);
            this.btnFarbaPisma.Location = new Point(0x218, 0x40);
            this.btnFarbaPisma.Name = "btnFarbaPisma";
            this.btnFarbaPisma.Size = new Size(0x80, 0x18);
            this.btnFarbaPisma.TabIndex = 0x3a;
            this.btnFarbaPisma.Text = "Farba písma...";
            this.btnFarbaPisma.Click += new EventHandler(this.btnPozadie_Click);
            this.btnFarbaOkrajov.Location = new Point(0x188, 160);
            this.btnFarbaOkrajov.Name = "btnFarbaOkrajov";
            this.btnFarbaOkrajov.Size = new Size(0x80, 0x18);
            this.btnFarbaOkrajov.TabIndex = 0x38;
            this.btnFarbaOkrajov.Text = "Farba okrajov...";
            this.btnFarbaOkrajov.Click += new EventHandler(this.btnPozadie_Click);
            this.btnFarbaZvyraznena.Location = new Point(0x218, 0x60);
            this.btnFarbaZvyraznena.Name = "btnFarbaZvyraznena";
            this.btnFarbaZvyraznena.Size = new Size(0x80, 0x18);
            this.btnFarbaZvyraznena.TabIndex = 60;
            this.btnFarbaZvyraznena.Text = "Farba zvýraznená...";
            this.btnFarbaZvyraznena.Click += new EventHandler(this.btnPozadie_Click);
            this.comboRozlisenie.Items.AddRange(new object[] { "640x480", "800x600", "1024x768" });
            this.comboRozlisenie.Location = new Point(0x98, 0x128);
            this.comboRozlisenie.Name = "comboRozlisenie";
            this.comboRozlisenie.Size = new Size(0x80, 0x15);
            this.comboRozlisenie.TabIndex = 0x2e;
            this.comboRozlisenie.Text = "comboRozlisenie";
            this.comboRozlisenie.Visible = false;
            this.label3.Location = new Point(0x18, 0x128);
            this.label3.Name = "label3";
            this.label3.Size = new Size(120, 0x18);
            this.label3.TabIndex = 0x2c;
            this.label3.Text = "Rozlíšenie:";
            this.label3.Visible = false;
            this.checkKalendar.Checked = true;
            this.checkKalendar.CheckState = CheckState.Checked;
            this.checkKalendar.Location = new Point(0xb0, 0xb8);
            this.checkKalendar.Name = "checkKalendar";
            this.checkKalendar.Size = new Size(160, 0x10);
            this.checkKalendar.TabIndex = 0x1c;
            this.checkKalendar.Text = "Školský kalendár";
            this.btnFarbaPozadia.Location = new Point(0x188, 0x40);
            this.btnFarbaPozadia.Name = "btnFarbaPozadia";
            this.btnFarbaPozadia.Size = new Size(0x80, 0x18);
            this.btnFarbaPozadia.TabIndex = 50;
            this.btnFarbaPozadia.Text = "Farba pozadia...";
            this.btnFarbaPozadia.Click += new EventHandler(this.btnPozadie_Click);
            this.btnFarbaPanelu.Location = new Point(0x188, 0x60);
            this.btnFarbaPanelu.Name = "btnFarbaPanelu";
            this.btnFarbaPanelu.Size = new Size(0x80, 0x18);
            this.btnFarbaPanelu.TabIndex = 0x34;
            this.btnFarbaPanelu.Text = "Farba panelu...";
            this.btnFarbaPanelu.Click += new EventHandler(this.btnPozadie_Click);
            this.btnFarbaSvietiaca.Location = new Point(0x218, 0x80);
            this.btnFarbaSvietiaca.Name = "btnFarbaSvietiaca";
            this.btnFarbaSvietiaca.Size = new Size(0x80, 0x18);
            this.btnFarbaSvietiaca.TabIndex = 0x3e;
            this.btnFarbaSvietiaca.Text = "Farba svietiaca...";
            this.btnFarbaSvietiaca.Click += new EventHandler(this.btnPozadie_Click);
            this.btnChooseOutputDirectory.Location = new Point(0x218, 0x10);
            this.btnChooseOutputDirectory.Name = "btnChooseOutputDirectory";
            this.btnChooseOutputDirectory.Size = new Size(0x80, 0x18);
            this.btnChooseOutputDirectory.TabIndex = 7;
            this.btnChooseOutputDirectory.Text = "Vybrať adresár...";
            this.btnChooseOutputDirectory.Click += new EventHandler(this.btnChooseOutputDirectory_Click);
            this.comboDesign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDesign.Items.AddRange(new object[] { "Štandardný dizajn evbeRaAgenda", "Iba podstránky (pre integráciu do Vašich stránok)" });
            this.comboDesign.Location = new Point(0x58, 0x30);
            this.comboDesign.Name = "comboDesign";
            this.comboDesign.Size = new Size(0x118, 0x15);
            this.comboDesign.TabIndex = 8;
            this.labelDesign.Location = new Point(0x18, 0x30);
            this.labelDesign.Name = "labelDesign";
            this.labelDesign.Size = new Size(0x38, 0x10);
            this.labelDesign.TabIndex = 0x1f;
            this.labelDesign.Text = "Dizajn:";
            this.checkMaturita.Checked = true;
            this.checkMaturita.CheckState = CheckState.Checked;
            this.checkMaturita.Location = new Point(0x18, 0xd8);
            this.checkMaturita.Name = "checkMaturita";
            this.checkMaturita.Size = new Size(80, 0x10);
            this.checkMaturita.TabIndex = 30;
            this.checkMaturita.Text = "Maturita";
            this.checkMaturitaZnamky.Checked = true;
            this.checkMaturitaZnamky.CheckState = CheckState.Checked;
            this.checkMaturitaZnamky.Location = new Point(0x70, 0xd8);
            this.checkMaturitaZnamky.Name = "checkMaturitaZnamky";
            this.checkMaturitaZnamky.Size = new Size(0x80, 0x10);
            this.checkMaturitaZnamky.TabIndex = 0x20;
            this.checkMaturitaZnamky.Text = "Aj známky z maturity";
            this.checkUcebne.Checked = true;
            this.checkUcebne.CheckState = CheckState.Checked;
            this.checkUcebne.Location = new Point(0xb0, 0x70);
            this.checkUcebne.Name = "checkUcebne";
            this.checkUcebne.Size = new Size(0x80, 0x10);
            this.checkUcebne.TabIndex = 0x16;
            this.checkUcebne.Text = "Učebne";
            this.checkZnamky.Checked = true;
            this.checkZnamky.CheckState = CheckState.Checked;
            this.checkZnamky.Location = new Point(0x18, 0x58);
            this.checkZnamky.Name = "checkZnamky";
            this.checkZnamky.Size = new Size(0x88, 0x10);
            this.checkZnamky.TabIndex = 10;
            this.checkZnamky.Text = "Známky (hodnotenie)";
            base.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x2aa, 0x150);
            base.Controls.Add(this.checkUcebne);
            base.Controls.Add(this.checkZnamky);
            base.Controls.Add(this.checkMaturitaZnamky);
            base.Controls.Add(this.checkMaturita);
            base.Controls.Add(this.checkKalendar);
            base.Controls.Add(this.txtSuplovanie);
            base.Controls.Add(this.txtRozvrhy);
            base.Controls.Add(this.checkSuplovanie);
            base.Controls.Add(this.checkRozvrhy);
            base.Controls.Add(this.checkMeniny);
            base.Controls.Add(this.checkKontakt);
            base.Controls.Add(this.checkUcitelia);
            base.Controls.Add(this.checkKruzky);
            base.Controls.Add(this.checkDochadzka);
            base.Controls.Add(this.checkStatistika);
            base.Controls.Add(this.checkKniznica);
            base.Controls.Add(this.textOutputDirectory);
            base.Controls.Add(this.labelDesign);
            base.Controls.Add(this.comboDesign);
            base.Controls.Add(this.btnChooseOutputDirectory);
            base.Controls.Add(this.btnFarbaSvietiaca);
            base.Controls.Add(this.btnFarbaPanelu);
            base.Controls.Add(this.btnFarbaPozadia);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.comboRozlisenie);
            base.Controls.Add(this.btnFarbaZvyraznena);
            base.Controls.Add(this.btnFarbaOkrajov);
            base.Controls.Add(this.btnFarbaPisma);
            base.Controls.Add(this.btnFarbaHore);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.labelVystup);
            base.Controls.Add(this.buttonOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmHTMLExport";
            base.ShowInTaskbar = false;
            this.Text = "HTML Export";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Chooses readable text on a colour button. If the summed distance of R, G and B from 255
        /// is under 300 the colour is light and gets black text; otherwise, if R+G+B is under 300
        /// it is dark and gets white text. Colours between keep their current ForeColor. Example:
        /// #c8d5f5 is 200+213+245=658, distance 107, so black; #304ba9 is 48+75+169=292, so white;
        /// grey 128,128,128 gives 381 and 384 and stays unchanged.
        /// </summary>
        private void OpravFarbu(Button btn)
        {
            int r = btn.BackColor.R;
            int g = btn.BackColor.G;
            int b = btn.BackColor.B;
            if (((Math.Abs((int)(0xff - r)) + Math.Abs((int)(0xff - g))) + Math.Abs((int)(0xff - b))) < 300)
            {
                btn.ForeColor = Color.Black;
            }
            else if (((Math.Abs(r) + Math.Abs(g)) + Math.Abs(b)) < 300)
            {
                btn.ForeColor = Color.White;
            }
        }
    }
}
