/*
 * Hosts an ActiveX report control in a maximized window and answers its callbacks, so the control
 * renders the school's data through this form. The constructor attaches the handlers, HideFields
 * can hand over a wizard panel, and LoadReport rewrites the report archive XML before opening it
 * (ShowWizard opens the designer's wizard instead). While rendering, the control asks for table
 * and property names, walks rows via OpenTable, MoveNext and IsEnd, fetches property and ask
 * values, and sends text commands through the layer-names event, answered in that same argument.
 * Many answers decide whether a value prints, stays blank or gets an "@null" prefix.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Strana pre zobrazenie reportu
    /// </summary>
    public class frmPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main form that supplies the data providers (m_DataProp, m_DataManag and the data sets)
        /// that every handler reads. This form also writes state back into m_DataProp, such as the
        /// preview flag, the properties in use, the selected period, the main language and the last
        /// report or generic form.
        /// </summary>
        MainForm m_Form;
        /// <summary>
        /// Report chooser. LoadReport reads its tree selection, testing it for null first, and
        /// DBRPrint hands the print log to it.
        /// </summary>
        frmChooseReport m_frmChoose;
        /// <summary>
        /// Report file that DBRSave and CloseReport write to. Its directory receives the copy made
        /// in DBREditAskValues, and its name goes into the print log as "tab\name".
        /// </summary>
        FileInfo m_FileInfo;
        /// <summary>
        /// Report currently shown. LoadReport may replace it with a redirect report, after which
        /// every handler, the title and the save path work with the new object.
        /// </summary>
        PrintReport m_report;
        /// <summary>
        /// Generic form parsed from the archive. LoadReport sets it only when the archive is
        /// generic (or in the scan branch) and clears it after a redirect, and a PAGECHANGE command
        /// replaces it with a form compiled for another row. When set, its settings take precedence
        /// in GetGenerickeTlacivoSettings.
        /// </summary>
        GenerickeTlacivo m_generickeTlacivo;
        /// <summary>
        /// True for a print preview, false for editing the report definition. It changes the title,
        /// the close path, several layer-command answers and which loading steps LoadReport runs.
        /// </summary>
        bool m_bUkazkaOnly;
        /// <summary>
        /// Set through SetRozmenitPredEditaciou. When true, LoadReport runs the generic-form and
        /// XML adjustment steps even in edit mode.
        /// </summary>
        bool m_bRozmenitPredEditaciou;
        /// <summary>
        /// Turned on only when LoadReport follows a redirect report. From then on GetPropValue
        /// filters values by m_tlacit1polrok and m_tlacit2polrok, and GetGenerickeTlacivoSettings
        /// falls back to the static shared settings.
        /// </summary>
        bool m_pouzivatPremenneTlacit12polrok;
        /// <summary>
        /// Last number received with the "SET REPORTTYPE" command, with -1 passed to StrToInt as
        /// the default. The value 1 turns off "SET TITLE" handling.
        /// </summary>
        public int m_reportType;
        /// <summary>
        /// Raised by CloseReport when the control quits while ShowWizard is running, so the caller
        /// can tell that the wizard was abandoned.
        /// </summary>
        public bool m_bCancelInWizard;

        /// <summary>
        /// Re-entrancy guard for CloseReport. After CloseReport returns, its value also tells
        /// frmPreview_Closing whether the window may close: it stays true after a real close and is
        /// reset to false whenever the form must remain open.
        /// </summary>
        bool m_bAlreadyClosingReport;
        /// <summary>
        /// Wizard panel handed over by HideFields, or null. Code casts it according to
        /// m_report.Control: to controlWizardVysvedcenie for "vysvedcenie" and to
        /// controlWizardMaturitaOpravna for the two "maturita_opravna" values, so the panel type
        /// has to match the report's Control.
        /// </summary>
        Control control = null;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The report control. InitializeComponent creates it, so handlers can only be attached
        /// after that call.
        /// </summary>
        public AxDBREPORTSLib.AxDBReports m_DBR;

        /// <summary>
        /// Ask values of the report keyed by name, passed in by the caller and shared by reference
        /// with frmEditAskValues. DBRGetAskValue adds an entry for every name it meets for the
        /// first time, and Dispose writes back the "Číslo listu" entry. When null, ask values come
        /// from the database settings only.
        /// </summary>
        Dictionary<string, Premenna> localAskValuesList = null;
        /// <summary>
        /// True only while ShowWizard is inside the control's modal wizard call.
        /// </summary>
        bool m_bInWizard = false;
        /// <summary>
        /// Set after a copy of the report was saved, so the caller knows the report list must be
        /// filled again.
        /// </summary>
        public bool m_needsRefillTab = false;

        /// <summary>
        /// Largest "next start" sheet-number template produced by GetCisloListuValue. It keeps the
        /// braces so it can serve as the template next time; Dispose stores it in the "Číslo listu"
        /// ask value.
        /// </summary>
        string m_maxCisloListuNaUlozenie;
        // kluc: "riadok sukromnych", hodnota: aktualne cislo listu formatovane ako v reporte
        System.Collections.Hashtable m_id2CisloListu;
        /// <summary>
        /// Set by every DBRPrint event; without it Dispose leaves the stored sheet number
        /// untouched.
        /// </summary>
        bool m_boloTlacene = false;

        /// <summary>
        /// Subtitle built by UpdateTitle, without the mode prefix and the page header.
        /// </summary>
        public string m_subtitle = null;

        /// <summary>
        /// Makes the report-card consistency check in DBROpenTable run at most once per form,
        /// although the control opens tables many times.
        /// </summary>
        bool m_bBolaVystrahaNaVysvedcenia = false;

        /// <summary>
        /// Strike-out setting last accepted in the strike-out dialog. It stays NENASTAVENE until
        /// the dialog is first requested, when the current setting is read from frmVyskrtavanie.
        /// </summary>
        frmVyskrtavanie.Vyskrtavanie m_originalVyskrtavanie = frmVyskrtavanie.Vyskrtavanie.NENASTAVENE;

        /// <summary>
        /// Question shown by LoadReport for a generic form that has no regulation and whose file
        /// name carries the temporary prefix; only Yes continues loading.
        /// </summary>
        string hlasenie_formular =
              "Formulár, ktorý ste vybrali, je určený iba na predbežný náhľad. V tlačive boli síce zapracované všetky známe pripomienky, avšak nebol ešte dokončený formálny úkon schválenia."
            + "\r\n\r\n"
            + "Chcete pokračovať v ukážke tlače?";

        /// <summary>
        /// Half-year choice used when m_pouzivatPremenneTlacit12polrok is set and by the "RENDER
        /// BITMAP" command. LoadReport copies both flags from the generic settings just before
        /// following a redirect.
        /// </summary>
        public bool m_tlacit1polrok = true;
        public bool m_tlacit2polrok = true;
        /// <summary>
        /// Read from the database setting "Skrtaj1" in every constructor. It is static because the
        /// static TlacCiNetlacVysvedceniePolrok reads it, so the value loaded by the most recently
        /// created preview applies to all.
        /// </summary>
        static bool m_bSkrtajZPrvehoPolrokuPrazdneZnamky = false;
        /// <summary>
        /// Static switch answered to "GET TLACMODRERAMCEKY"; the answer is "true" only when it is
        /// on and the form is not a preview.
        /// </summary>
        public static bool m_bTlacModreRamceky = false;
        /// <summary>
        /// Generic form settings shared by all previews and kept between them, so the settings
        /// dialog starts from the previous choice. LoadReport creates it on the first generic load;
        /// the static command handler uses it when no generic form is passed.
        /// </summary>
        public static GenerickeTlacivoSettings m_generickeTlacivoSettings = null;

        /// <summary>
        /// Caption of the current page, set by "SET TITLE". UpdateTitle appends it after " - " when
        /// it is not empty.
        /// </summary>
        string m_strankaHeader = "";

        /// <summary>
        /// Stores the collaborators, loads preferences, creates the control and attaches all of its
        /// events. The ask-value dictionary is taken as given and may be null.
        /// </summary>
        public frmPreview(MainForm aF, frmChooseReport afrmChoose, FileInfo aFI, PrintReport report, bool bUkazkaOnly, Dictionary<string, Premenna> ReportPremenne)
        {
            this.m_Form = aF;
            this.m_frmChoose = afrmChoose;
            this.m_FileInfo = aFI;
            // Preferences are loaded before any DataFormat.pref_* value is read by the handlers.
            DataFormat.InitPreferencie(m_Form);
            m_report = report;
            m_bUkazkaOnly = bUkazkaOnly;
            // The preview flag is mirrored into the shared data provider, where GetPropertyNames
            // sets it again on each request.
            m_Form.m_DataProp.m_bUkazkaOnly = m_bUkazkaOnly;

            m_bCancelInWizard = false;

            // Only the exact text "Ano" switches the rule on; any other value, or none, switches
            // it off.
            m_bSkrtajZPrvehoPolrokuPrazdneZnamky = (m_Form.m_DataManag.GetDBSetting("Skrtaj1") == "Ano");

            // InitializeComponent creates m_DBR, so it has to run before the handlers below are
            // attached.
            InitializeComponent();

            // Every handler attached here is detached in Dispose; a handler added to this list has
            // to be removed there as well.
            m_DBR.DBROpenTable += new AxDBREPORTSLib._DDBReportsEvents_DBROpenTableEventHandler(m_DBR_DBROpenTable);
            m_DBR.DBRQuit += new System.EventHandler(m_DBR_DBRQuit);
            m_DBR.DBRIsEmpty += new AxDBREPORTSLib._DDBReportsEvents_DBRIsEmptyEventHandler(m_DBR_DBRIsEmpty);
            m_DBR.DBRGetVseobValues += new AxDBREPORTSLib._DDBReportsEvents_DBRGetVseobValuesEventHandler(m_DBR_DBRGetVseobValues);
            m_DBR.DBRSave += new AxDBREPORTSLib._DDBReportsEvents_DBRSaveEventHandler(m_DBR_DBRSave);
            m_DBR.DBREditAskValues += new System.EventHandler(m_DBR_DBREditAskValues);
            m_DBR.DBRGetPropValue += new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEventHandler(m_DBR_DBRGetPropValue);
            m_DBR.DBRGetPropStyleNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropStyleNamesEventHandler(this.m_DBR_DBRGetPropStyleNames);
            m_DBR.DBRGetAskValue += new AxDBREPORTSLib._DDBReportsEvents_DBRGetAskValueEventHandler(this.m_DBR_DBRGetAskValue);

            m_DBR.DBRGetTableNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetTableNamesEventHandler(this.m_DBR_DBRGetTableNames);
            m_DBR.DBRIsEnd += new AxDBREPORTSLib._DDBReportsEvents_DBRIsEndEventHandler(this.m_DBR_DBRIsEnd);
            m_DBR.DBRMoveNext += new AxDBREPORTSLib._DDBReportsEvents_DBRMoveNextEventHandler(this.m_DBR_DBRMoveNext);
            m_DBR.DBRGetPropertyNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropertyNamesEventHandler(this.m_DBR_DBRGetPropertyNames);
            m_DBR.DBRPrint += new AxDBREPORTSLib._DDBReportsEvents_DBRPrintEventHandler(this.m_DBR_DBRPrint);
            m_DBR.DBRGetLayerNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEventHandler(this.m_DBR_DBRGetLayerNames);


            // At this point m_generickeTlacivo is still null, so the title uses the report's own
            // document ID, name and description.
            UpdateTitle();

            // The dictionary is kept by reference, so entries added or edited later are visible to
            // the caller that passed it.
            localAskValuesList = ReportPremenne;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The next sheet number is stored only with the 2009 registration flag, after
                // printing, when GetCisloListuValue produced a template and the ask list holds
                // "Číslo listu". Clearing the field afterwards keeps a second Dispose call from
                // saving again.
                if (MainForm.m_reg2009cached && m_boloTlacene && localAskValuesList != null && m_maxCisloListuNaUlozenie != null && m_maxCisloListuNaUlozenie != "" 
                    && localAskValuesList.ContainsKey("Číslo listu"))
                {
                    Premenna val = localAskValuesList["Číslo listu"];
                    if (val != null)
                    {
                        val.Value = m_maxCisloListuNaUlozenie;
                        val.Save(m_Form);
                        m_maxCisloListuNaUlozenie = null;
                    }
                }

                // Removing a newly created delegate works because delegates to the same method on
                // the same object compare equal.
                m_DBR.DBROpenTable -= new AxDBREPORTSLib._DDBReportsEvents_DBROpenTableEventHandler(m_DBR_DBROpenTable);
                m_DBR.DBRQuit -= new System.EventHandler(this.m_DBR_DBRQuit);
                m_DBR.DBRIsEmpty -= new AxDBREPORTSLib._DDBReportsEvents_DBRIsEmptyEventHandler(this.m_DBR_DBRIsEmpty);
                m_DBR.DBRGetVseobValues -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetVseobValuesEventHandler(this.m_DBR_DBRGetVseobValues);
                m_DBR.DBRSave -= new AxDBREPORTSLib._DDBReportsEvents_DBRSaveEventHandler(this.m_DBR_DBRSave);
                m_DBR.DBREditAskValues -= new System.EventHandler(this.m_DBR_DBREditAskValues);
                m_DBR.DBRGetPropValue -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEventHandler(this.m_DBR_DBRGetPropValue);
                m_DBR.DBRGetPropStyleNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropStyleNamesEventHandler(this.m_DBR_DBRGetPropStyleNames);
                m_DBR.DBRGetAskValue -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetAskValueEventHandler(this.m_DBR_DBRGetAskValue);
                m_DBR.DBRGetTableNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetTableNamesEventHandler(this.m_DBR_DBRGetTableNames);
                m_DBR.DBRIsEnd -= new AxDBREPORTSLib._DDBReportsEvents_DBRIsEndEventHandler(this.m_DBR_DBRIsEnd);
                m_DBR.DBRMoveNext -= new AxDBREPORTSLib._DDBReportsEvents_DBRMoveNextEventHandler(this.m_DBR_DBRMoveNext);
                m_DBR.DBRGetPropertyNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropertyNamesEventHandler(this.m_DBR_DBRGetPropertyNames);
                m_DBR.DBRPrint -= new AxDBREPORTSLib._DDBReportsEvents_DBRPrintEventHandler(this.m_DBR_DBRPrint);
                m_DBR.DBRGetLayerNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEventHandler(this.m_DBR_DBRGetLayerNames);
                
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPreview));
            this.m_DBR = new AxDBREPORTSLib.AxDBReports();
            ((System.ComponentModel.ISupportInitialize)(this.m_DBR)).BeginInit();
            this.SuspendLayout();
            // 
            // m_DBR
            // 
            this.m_DBR.Enabled = true;
            this.m_DBR.Location = new System.Drawing.Point(0, 0);
            this.m_DBR.Name = "m_DBR";
            this.m_DBR.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_DBR.OcxState")));
            this.m_DBR.Size = new System.Drawing.Size(100, 50);
            this.m_DBR.TabIndex = 0;
            // 
            // frmPreview
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 461);
            this.Controls.Add(this.m_DBR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Náhľad tlače";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.frmPreview_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPreview_Closing);
            this.Load += new System.EventHandler(this.frmPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_DBR)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Opens the control's own report wizard in edit mode and blocks until it returns. A quit
        /// raised meanwhile only sets m_bCancelInWizard, because m_bInWizard makes CloseReport
        /// return early.
        /// </summary>
        public void ShowWizard()
        {
            m_bInWizard = true;

            // Group sorting and the language are set on the control before the wizard opens;
            // LoadReport sets the same language before opening a report.
            m_DBR.OwnGroupSort(1);

            System.Int16 iLang = 115;
            m_DBR.SetLanguage(iLang);

            SetEditMode(true);
            m_DBR.ShowWizard();

            // Reset once the control's wizard call returns, so later quits close the form
            // normally.
            m_bInWizard = false;

            return;
        }

        /// <summary>
        /// Gives the control its table list as comma-separated "display|internal" pairs. The extra
        /// general table is the one that DBROpenTable and DBRGetPropertyNames recognise by its
        /// internal name "Vseobecne".
        /// </summary>
        private void m_DBR_DBRGetTableNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetTableNamesEvent e)
        {
            e.strTables = m_Form.m_DataProp.GetBaseTables();
            e.strTables += ",Všeobecné|Vseobecne";
        }

        /// <summary>
        /// Gives the control the property names of one table and records on the data provider which
        /// properties the report uses and how often. Preview offers only the names found in the
        /// archive; edit mode offers the data provider's full list plus any archive name missing
        /// from it.
        /// </summary>
        private void m_DBR_DBRGetPropertyNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropertyNamesEvent e)
        {
            // The general table exposes no properties of its own.
            if (e.strTable == "Vseobecne")
            {
                e.strPropertyNames = "";
                return;
            }

            // Counts every name written as <prop>name</prop> in the archive. For example an
            // archive holding <prop>A</prop><prop>B</prop><prop>A</prop> gives A=2 and B=1.
            int nChar = 0;
            String report_arch = m_report.Archive;
            int nLenRep = report_arch.Length;
            Hashtable hshVlastnosti = new Hashtable();
            string ss1 = "<prop>";
            string ss2 = "</prop>";

            while (nChar < nLenRep)
            {
                // Searching resumes from nChar, so each pass finds the next opening tag; none left
                // ends the scan.
                nChar = report_arch.IndexOf(ss1, nChar);
                if (nChar < 0)
                {
                    break;
                }
                // An opening tag without a closing tag also ends the scan, and the text after it
                // is ignored.
                int nCharEnd = report_arch.IndexOf(ss2, nChar + ss1.Length);
                if (nCharEnd < 0)
                {
                    break;
                }
                string strPropValue = report_arch.Substring(nChar + ss1.Length, nCharEnd - nChar - ss1.Length);

                // Empty tags are skipped and not counted.
                if (strPropValue != "")
                {
                    if (hshVlastnosti.ContainsKey(strPropValue))
                    {
                        hshVlastnosti[strPropValue] = (int)hshVlastnosti[strPropValue] + 1;
                    }
                    else
                    {
                        hshVlastnosti.Add(strPropValue, 1);
                    }
                }

                // Resuming after the closing tag keeps a name from being found twice.
                nChar = nCharEnd + ss2.Length;
            }

            // The counts are stored on every request, so they always describe the archive as it
            // was at this call.
            m_Form.m_DataProp.m_propsInReport = hshVlastnosti;
            m_Form.m_DataProp.m_bUkazkaOnly = m_bUkazkaOnly;

            if (m_bUkazkaOnly)
            {
                // The first table asked for becomes the base property name; later requests keep
                // it.
                if (m_Form.m_DataProp.m_BasePropertyName == "")
                {
                    m_Form.m_DataProp.m_BasePropertyName = e.strTable;
                }
                // Each name is offered as "name|name", for example "A|A,B|B". The order follows
                // the Hashtable and is not fixed.
                StringBuilder sbBuild = new StringBuilder();
                foreach (string strProp in hshVlastnosti.Keys)
                {
                    if (sbBuild.Length > 0)
                    {
                        sbBuild.Append(",");
                    }
                    sbBuild.Append(strProp);
                    sbBuild.Append("|");
                    sbBuild.Append(strProp);
                }

                e.strPropertyNames = sbBuild.ToString();
            }
            else
            {
                // Edit mode starts from the data provider's list for the requested table.
                string strVlastnosti = m_Form.m_DataProp.GetPropertyNames(e.strTable);

                // aby sa nasli aj vlastnosti, ktore program nepozna
                ArrayList listChyba = new ArrayList();
                // A name counts as known when "|name," occurs in that list; unknown ones are
                // collected and appended as "name|name," pairs.
                foreach (string strPropValue in hshVlastnosti.Keys)
                {
                    if (hshVlastnosti[strPropValue].ToString() != "0" && strVlastnosti.IndexOf("|" + strPropValue + ",") < 0)
                    {
                        listChyba.Add(strPropValue);
                    }
                }
                if (listChyba.Count > 0)
                {
                    StringBuilder sbBuild = new StringBuilder();

                    foreach (string strProp in listChyba)
                    {
                        sbBuild.Append(strProp + "|" + strProp + ",");
                    }
                    // A comma is added first so the appended pairs stay separate from the last
                    // known entry.
                    if (!strVlastnosti.EndsWith(",")) {strVlastnosti += ",";}
                    strVlastnosti += sbBuild.ToString();
                }

                e.strPropertyNames = strVlastnosti;
            }
        }

        /// <summary>
        /// Builds the window title "&lt;mode&gt;: [document ID ]&lt;name&gt;[, description][ - page
        /// header]". For example editing a report with document ID "344", name "X" and description
        /// "Y" gives "Editovanie tlače: 344 X, Y".
        /// </summary>
        void UpdateTitle()
        {
            string sTitle = "";

            if (m_bUkazkaOnly)
            {
                sTitle += "Ukážka tlače";
            }
            else
            {
                sTitle += "Editovanie tlače";
            }
            sTitle += ": ";
            
            string sSubTitle = "";
            string sDokID = m_report.DokumentID;
            // An empty report document ID falls back to the generic settings' document ID.
            if (sDokID == null || sDokID == "") 
            {
                if (m_generickeTlacivo != null && m_generickeTlacivo.Settings.m_dokumentID != null)
                {
                    sDokID = m_generickeTlacivo.Settings.m_dokumentID;
                }
            }
            if (sDokID != null && sDokID != "")
            {
                sSubTitle += sDokID + " ";
            }
            // A regulation name from the generic settings replaces both the report name and the
            // description.
            if (m_generickeTlacivo != null && m_generickeTlacivo.Settings.m_nazovPredpisu != null && m_generickeTlacivo.Settings.m_nazovPredpisu != "")
            {
                sSubTitle += m_generickeTlacivo.Settings.m_nazovPredpisu;
            }
            else
            {
                sSubTitle += m_report.Nazov;
                if (m_report.Popis != "")
                {
                    // The description passes through frmChooseReport.ReplacePopisStr before it is
                    // shown.
                    sSubTitle += ", " + frmChooseReport.ReplacePopisStr(m_report.Popis);
                }
            }
            
            // The subtitle is stored before the mode prefix and the page header are added.
            this.m_subtitle = sSubTitle;
            
            sTitle += sSubTitle;

            // The page header from "SET TITLE" ends the title only when set.
            if (m_strankaHeader != "") { sTitle += " - " + m_strankaHeader; }

            this.Text = sTitle;
        }

        public bool UkazkaOnly { get { return m_bUkazkaOnly; } }

        /// <summary>
        /// Answers the layer commands that need no state of this form, so it is static and takes
        /// the form, report, generic form and preview as arguments. It returns true when a command
        /// matched and e.strLayers holds the answer, and false so the caller can continue with its
        /// own commands. Commands are matched by substring, and the first matching branch in the
        /// order below wins.
        /// </summary>
        public static bool GetLayerNamesCmdProcesujUniverzal(MainForm m_Form, AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEvent e, PrintReport report, 
            GenerickeTlacivo gt, frmPreview preview)
        {
            string str = e.strLayers;
            // "GET REG" answers with the number of the first set registration flag, tested from
            // the newest down, or "0" when none is set.
            int iSearch = str.IndexOf("GET REG");
            if (iSearch >= 0)
            {
                int iRegVerzia = 0;

                if (MainForm.m_reg2011cached) { iRegVerzia = 2011; }
                else if (MainForm.m_reg2010cached) { iRegVerzia = 2010; }
                else if (MainForm.m_reg2009cached) { iRegVerzia = 2009; }
                else if (MainForm.m_reg2008cached) { iRegVerzia = 2008; }

                e.strLayers = "" + iRegVerzia;
                return true;
            }

            // "GET PREDLOZKY" returns a comma list of short words and tokens. Every entry ends
            // with a comma, so the list itself ends with one.
            iSearch = str.IndexOf("GET PREDLOZKY");
            if (iSearch >= 0)
            {
                StringBuilder sbPredl = new StringBuilder();
                sbPredl.Append("0.,1.,2.,3.,4.,5.,6.,7.,8.,9.,");
                sbPredl.Append("a,bez,bezo,cez,cezo,do,k,ku,medzi,mimo,na,nad,o,od,odo,po,pod,popod,popri,pre,pri,s,so,u,v,vo,z,za,zo,");

                sbPredl.Append("mgr.,rndr.,prof.,doc.,ing.,phdr.,č.,veľmi,");

                sbPredl.Append("§,");
                sbPredl.Append("ą,");
                sbPredl.Append("des,du,de,ŕ,");
                // More entries are added when the static frmChooseReport.m_iReportovacVerzia is at
                // least 110.
                if (frmChooseReport.m_iReportovacVerzia >= 110)
                {
                    sbPredl.Append("z.,");
                    sbPredl.Append("y,la,en,der,die,das,nr.,");
                    sbPredl.Append("dipl.,„dipl.,");
                    sbPredl.Append("the,on,");
                    sbPredl.Append("â,ń,î,");
                }

                string str1 = sbPredl.ToString();

                // Splitting on commas also yields one empty piece after the final comma, so the
                // count is one above the number of entries. A count above 500 only writes a
                // console warning.
                int iPocetPredloziek = str1.Split(',').Length;
                if (iPocetPredloziek > 500) { System.Console.WriteLine("Počet predložiek: " + iPocetPredloziek + " !!!! Pozor - príliš veľa."); }

                e.strLayers = str1;
                return true;
            }

            // "GET VYSKRT IBAVODOROVNE" returns property names and captions as a comma list.
            // Because this handler runs first, the caller's general "GET VYSKRT" branch never sees
            // this command.
            iSearch = str.IndexOf("GET VYSKRT IBAVODOROVNE");
            if (iSearch >= 0)
            {
                // The passed generic form's settings win; without one the static shared settings
                // are used.
                GenerickeTlacivoSettings settings = gt != null ? gt.Settings : m_generickeTlacivoSettings;
                if (settings != null)
                {
                    // In the VZOR and HLAVICKA print modes the list is empty.
                    if (settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR
                        || settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.HLAVICKA)
                    {
                        e.strLayers = "";
                        return true;
                    }
                }

                DataFormat.InitPreferencie(m_Form);

                StringBuilder sb = new StringBuilder();

                sb.Append("p_nazov_vysved,Názov na vysved,");
                sb.Append("p_zameranie_full,cast_slovom_2pad,Časť 2.pád,cast_slovom_4pad,Časť 4.pád,cast_dalsi_slovom_2pad,Časť nasledujúca 2.pád,"
                    + "p_prospech_postup_,p_rocnik_dalsi,stupen_dalsi_rozsirene_studium_slovom_2pad,"
                    + "Rozšírené či základné štúdium nasledujúce 2.pád,PovinnyKurz,Povinný kurz,");
                
                // With no report every optional entry is added, because each condition also
                // accepts report == null.
                if (report == null || report.JeFormularovaZostava())
                {
                    sb.Append("p_maturita_TCOZUstna,p_maturita_PCOZPrakticka,");
                }

                sb.Append("potlhlavný_odbor->p_meno,potlpriradený_nástroj->p_meno,potldruhý_odbor->p_meno,potlzvolený_nástroj->p_meno,");

                sb.Append("potlobligátny_nástroj->p_meno,potlhlavný_predmet->p_meno,");
                sb.Append("p_maturita_cprot,p_maturita_datum_rozbal,");
                sb.Append("MaturitaOpravna->Predmety,opravna_povolena_do,poradie,");
                sb.Append("stupen_slovom_2pad,stupen_dalsi_slovom_2pad,");
                sb.Append("Mieste_1,Mieste_2,Mieste_1ALT,Mieste_2ALT,");
                
                sb.Append("p_datum_v1,p_datum_v2,");

                if (report == null || report.JeFormularovaZostava())
                {
                    sb.Append("p_rodne_cislo,");
                }
                // "p_rok_dochadzky" is added here for all base tables except the two year-based
                // ones; "GET VYSKRT BEZNEPOLICKO" adds it for exactly those two.
                if (report == null || (report.BaseTable != "RokyStudenta" && report.BaseTable != "RokyStudentaZUS"))
                {
                    sb.Append("p_rok_dochadzky,Rok dochádzky,");
                }

                if (report == null || report.BaseTable == "MaturitnaSkupina")
                {
                    sb.Append("p_uroven_,");
                }

                if (report != null)
                {
                    report.JeFormularovaZostava();
                }
                e.strLayers = sb.ToString();
                return true;
            }

            // "GET AGENDAVERZIATLACIVO" returns report.AgendaVerzia.
            iSearch = str.IndexOf("GET AGENDAVERZIATLACIVO");
            if (iSearch >= 0)
            {
                e.strLayers = report.AgendaVerzia;
                return true;
            }

            // "GET SPECIALCOLOR" answers white when MainForm.m_tptEnabled is false and
            // report.JeTPT() is true, and grey in every other case, including a null report.
            iSearch = str.IndexOf("GET SPECIALCOLOR");
            if (iSearch >= 0)
            {
                if (!MainForm.m_tptEnabled && report != null && report.JeTPT())
                {
                    e.strLayers = "#FFFFFF";    // '0xFFFFFF';
                }
                else
                {
                    e.strLayers = "#A0A0A0";    // '0xA0A0A0';
                }

                return true;
            }

            // The next command tests the same condition and answers "true" or "false".
            iSearch = str.IndexOf("GET SPECIALOBFUSCATE");
            if (iSearch >= 0)
            {
                if (!MainForm.m_tptEnabled && report != null && report.JeTPT())
                {
                    e.strLayers = "true";
                }
                else
                {
                    e.strLayers = "false";
                }
                return true;
            }

            // "GET VYSKRT BEZNEPOLICKO" returns another comma list. The first block depends on the
            // report: catalogue reports on the three catalogue base tables, then a Tab equal to
            // "maturity", then a default. Some entries start with "{" exactly as written.
            iSearch = str.IndexOf("GET VYSKRT BEZNEPOLICKO");
            if (iSearch >= 0)
            {
                DataFormat.InitPreferencie(m_Form);

                StringBuilder sb = new StringBuilder();

                sb.Append("p_spravanie_,Správanie_,");

                if (report != null && report.Control == "katalog"
                    && (report.BaseTable == "PredmetStudentKatalog" || report.BaseTable == "RokyStudenta" || report.BaseTable == "RokyStudentaZUS"))
                {
                    sb.Append("Znamka,Známka,");
                    sb.Append("p_priemer_2des_,Priemer 1.polrok na 2 des. miesta,Priemer 2.polrok na 2 des. miesta,");

                    sb.Append("p_ospravedlnene_,Ospravedlnené ,");
                    sb.Append("p_neospravedlnene_,Neospravedlnené ,");
                    sb.Append("p_shortprospech_oficial_,Prospech skratka oficiálna ,");
                }
                else if (report != null && report.Tab.ToLower() == "maturity")
                {
                    sb.Append("{predmet_uroven,{p_maturita_,{Predmet,{Dobrovoľný predmet,{p_uroven_,{p_percentil_,"
                    + "{p_pisomna_,{p_ustna_,{p_praktik_,{p_vyucovaci_jazyk_,"
                    + "{p_jazyk_skusky_,"
                    + "{MaturitaOpravnaVybrana->predmet,"
                    );
                }
                else
                {
                    sb.Append("{Predmet,");
                }

                // Tab comparisons here ignore case through ToLower.
                if (report != null && report.Tab.ToLower() == "vysved")
                {
                    sb.Append("{p_prospech_,{p_ospravedlnene_,{p_neospravedlnene_,potltelocvik->p_meno,");
                }

                if (report != null)
                {
                    if (report.BaseTable == "RokyStudenta" || report.BaseTable == "RokyStudentaZUS")
                    {
                        sb.Append("p_rok_dochadzky,Rok dochádzky,");
                    }
                }

                e.strLayers = sb.ToString();
                return true;
            }

            // Používateľské názvy dokumentov, štandardne je to názov reportu/formulára (report.Nazov)
            iSearch = str.IndexOf("GET PRINTDOCUMENT MENO");
            // "GET PRINTDOCUMENT MENO" names the print job. The answer is "PrintJob" unless the
            // 2012 registration flag is set and a report exists.
            if (iSearch >= 0)
            {
                e.strLayers = "PrintJob";
                if (MainForm.m_reg2012cached && report != null) 
                {
                    // A generic form with a document ID gives that ID, with "uni" appended when
                    // its settings leave subjects out.
                    if (gt != null && gt.Settings != null && gt.Settings.m_dokumentID != null)
                    {
                        e.strLayers = gt.Settings.m_dokumentID;
                        if (!gt.Settings.m_ajPredmety) { e.strLayers += "uni"; }
                    }
                    else
                    {
                        // Otherwise the number after the last underscore of the file name without
                        // ".xml" is used, padded to three digits: "vysv_7.xml" gives "vysv_7",
                        // then 7, then "007". The stored original file name is tried when the
                        // current one gives no number.
                        string strFile = report.OfficialCurrentOrOriginalFilename.Substring(0, report.OfficialCurrentOrOriginalFilename.Length - ".xml".Length);
                        int iLastUnd = strFile.LastIndexOf('_');
                        int iPosOrig = -1;
                        if (iLastUnd > 0) { iPosOrig = MainTools.Tools.StrToInt(strFile.Substring(iLastUnd + 1), -1); }
                        // The stored original name must be longer than five characters before
                        // ".xml" is cut from it.
                        if (iPosOrig == -1 && report.StoredOriginalFile != null && report.StoredOriginalFile.Length > 5)
                        {
                            strFile = report.StoredOriginalFile.Substring(0, report.StoredOriginalFile.Length - ".xml".Length);
                            iLastUnd = strFile.LastIndexOf('_');
                            if (iLastUnd > 0) { iPosOrig = MainTools.Tools.StrToInt(strFile.Substring(iLastUnd + 1), -1); }
                        }
                        
                        // With no number found the report's name is used.
                        if (iPosOrig != -1)
                        {
                            // type501.xml -> 501.pdf
                            e.strLayers = iPosOrig.ToString().PadLeft(3, '0');
                        }
                        else
                        {
                            e.strLayers = report.Nazov;
                        }
                    }
                }
                return true;
            }

            // "RENDER BITMAP <path>" asks for a bitmap written to the path after the command; an
            // existing file is kept and nothing is drawn.
            iSearch = str.IndexOf("RENDER BITMAP ");
            if (iSearch >= 0)
            {
                string sBmp = str.Substring(iSearch + "RENDER BITMAP ".Length);
                if (File.Exists(sBmp))
                {
                    // aj tak uz existuje
                    return true;
                }

                // The half-year range starts as 1..2 and is narrowed by the first available
                // source: generic settings, then the preview's flags, then the report's Polrok2.
                // For example only the first half-year selected gives 1..1, only the second gives
                // 2..2.
                int iPolrokPrvy = 1;
                int iPolrokDruhy = 2;

                if (gt != null)
                {
                    if (!gt.Settings.m_polrok1) { iPolrokPrvy = 2; }
                    if (!gt.Settings.m_polrok2) { iPolrokDruhy = 1; }
                }
                else if (report != null)
                {
                    if (preview != null)
                    {
                        if (!preview.m_tlacit1polrok) { iPolrokPrvy = 2; }
                        if (!preview.m_tlacit2polrok) { iPolrokDruhy = 1; }
                    }
                    else
                    {
                        // Without a preview the report can only remove the second half-year.
                        if (!report.Polrok2) { iPolrokDruhy = 1; }
                    }
                }

                m_Form.m_DataProp.RenderBitmap(sBmp, iPolrokPrvy, iPolrokDruhy);
                return true;
            }

            // No command matched; the caller goes on with its own branches.
            return false;
        }

        /// <summary>
        /// The control sends commands in e.strLayers and reads the answer from the same field. Only
        /// text starting with "CMD" is treated; anything else leaves the argument untouched. The
        /// blocks before the static handler are independent ifs, so text matching several of them
        /// ends with the last answer. Exceptions are logged and swallowed, leaving whatever answer
        /// was set so far.
        /// </summary>
        private void m_DBR_DBRGetLayerNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEvent e)
        {
            try
            {
                if (e == null || e.strLayers == null)
                {
                    return;
                }

                string str = e.strLayers;
                if (!str.StartsWith("CMD"))
                {
                    return;
                }

                int iSearch = str.IndexOf("PDFEXPORT");
                if (iSearch >= 0)
                {
                    // "PDFEXPORT <args>" goes to SpracujPdfExport. A request starting with
                    // "StartClick" first needs the registration check, and on failure "end" is
                    // returned instead.
                    string strPdf = str.Substring(iSearch + "PDFEXPORT".Length).Trim();
                    if (strPdf.StartsWith("StartClick") && !m_Form.CheckRegistration(2014, this))
                    {
                        e.strLayers = "end";
                        return;
                    }
                    strPdf = SpracujPdfExport(strPdf);
                    e.strLayers = strPdf;
                    return;
                }

                iSearch = str.IndexOf("SET TITLE");
                // "SET TITLE <row>" shows the current row's person in the window title and is
                // ignored while m_reportType is 1. Student-based tables give the name and class; a
                // commission exam gives name, subject and half-year; other tables clear the
                // header.
                if (iSearch >= 0 && m_reportType != 1)
                {
                    string strRow = str.Substring(iSearch + "SET TITLE".Length).Trim();
                    int iRow = MainTools.Tools.StrToInt(strRow, -1);
                    switch (m_report.BaseTable)
                    {
                        case "Student":
                            // Only the name passes through UnfixCodePage; class, subject and
                            // half-year are used as returned.
                            m_strankaHeader = m_Form.m_DataProp.UnfixCodePage(m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "plne_meno", ""))
                                + " " + m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "Trieda->Meno", "");
                            break;
                        case "Vysvedcenie":
                        case "Maturita":
                        case "Primacky":
                            m_strankaHeader = m_Form.m_DataProp.UnfixCodePage(m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "Student->plne_meno", ""))
                                + " " + m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "Student->Trieda->Meno", "");
                            break;
                        case "KomisionalnaSkuska":
                            m_strankaHeader = m_Form.m_DataProp.UnfixCodePage(m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "Student->plne_meno", ""))
                                + ", " + m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "Predmet->p_meno", "")
                                + ", " + m_Form.m_DataProp.GetPropertyValue(m_report.BaseTable, iRow, "polrok", "")
                                + ". polrok";
                            break;
                        default:
                            m_strankaHeader = "";
                            break;
                    }
                    // Trimming removes the separator left behind when the second value is empty.
                    m_strankaHeader = m_strankaHeader.Trim();
                    UpdateTitle();
                }

                // "PAGECHANGE new;old;rowID" recompiles the generic form for another row when the
                // page changes; missing parts count as 0. For example "PAGECHANGE 3;2;57" with a
                // form customised for a different row compiles it for row 57 and returns the new
                // archive, while "PAGECHANGE 3;3;57" returns "".
                iSearch = str.IndexOf("PAGECHANGE");
                if (iSearch >= 0)
                {
                    string[] strCasti = str.Substring(iSearch + "PAGECHANGE".Length).Trim().Split(';');
                    int iNovaStrana = strCasti.Length > 0 ? MainTools.Tools.StrToInt(strCasti[0], 0) : 0;
                    int iStaraStrana = strCasti.Length > 1 ? MainTools.Tools.StrToInt(strCasti[1], 0) : 0;
                    int iRowID = strCasti.Length > 2 ? MainTools.Tools.StrToInt(strCasti[2], 0) : 0;

                    // Nothing is rebuilt without a generic form, for page 0, or when the form is
                    // already customised for this row.
                    if ((iStaraStrana == 0 || iStaraStrana != iNovaStrana)
                        && iNovaStrana > 0 && m_generickeTlacivo != null && m_generickeTlacivo.m_rowIDpreCustomizaciu != iRowID)
                    {
                        GenerickeTlacivoSettings settings = m_generickeTlacivo.Settings;
                        // The report archive is reloaded if needed, and a fresh generic form is
                        // parsed from it and given the current settings and the new row.
                        m_report.ReloadFileToArchiveIfNeeded();
                        string sArchive = m_report.Archive;
                        GenerickeTlacivo gtNove = new GenerickeTlacivo(sArchive);
                        gtNove.Settings = settings;
                        gtNove.m_rowIDpreCustomizaciu = iRowID;
                        sArchive = gtNove.Kompiluj(m_Form);
                        // The compiled archive replaces the report's archive,
                        // frmChooseReport.InvalidujReport is called on the report, and the new
                        // form becomes the current one.
                        m_report.Archive = sArchive;
                        frmChooseReport.InvalidujReport(m_report);
                        e.strLayers = sArchive;
                        m_generickeTlacivo = gtNove;
                    }
                    else
                    {
                        e.strLayers = "";
                    }
                }

                // "SET REPORTTYPE <n>" stores n, with -1 passed as the default when it does not
                // parse.
                iSearch = str.IndexOf("SET REPORTTYPE");
                if (iSearch >= 0)
                {
                    string strTyp = str.Substring(iSearch + "SET REPORTTYPE".Length).Trim();
                    m_reportType = MainTools.Tools.StrToInt(strTyp, -1);
                }

                // "GET STLPCOV" returns the report's column count, raised to 1 when lower.
                iSearch = str.IndexOf("GET STLPCOV");
                if (iSearch >= 0)
                {
                    int iStlpcov = m_report.PocetStlpcov;
                    if (iStlpcov < 1)
                    {
                        iStlpcov = 1;
                    }
                    e.strLayers = "" + iStlpcov;
                }

                // "GET FONTSUBORY" lists the font files the report needs. Each font used by the
                // report that appears in this table maps to two files in the "bmp" folder, and
                // every path is followed by a comma; other fonts add nothing.
                iSearch = str.IndexOf("GET FONTSUBORY");
                if (iSearch >= 0)
                {
                    string sBmpDir = MainTools.Tools.GetBaseDir() + "\\bmp\\";
                    StringBuilder sb = new StringBuilder();
                    Hashtable fontSubory = new Hashtable();
                    fontSubory.Add("Swiss 721 AT", new string[] { "vysv_pismo1.ttf", "vysv_pismo2.ttf" });
                    fontSubory.Add("Zapf Calligraphic AT", new string[] { "vysv_pismo3.ttf", "vysv_pismo4.ttf" });
                    fontSubory.Add("Swiss 721 Cn AT", new string[] { "vysv_pismo5.ttf", "vysv_pismo6.ttf" });

                    Hashtable pouziteFonty = m_report.PouziteFonty();
                    foreach (string strFont in pouziteFonty.Keys)
                    {
                        if (fontSubory.ContainsKey(strFont))
                        {
                            foreach (string strSubor in (string[])fontSubory[strFont])
                            {
                                sb.Append(sBmpDir + strSubor);
                                sb.Append(',');
                            }
                        }
                    }
                    e.strLayers = sb.ToString();
                }

                // "GET OPAKUJHEADER" returns the report's OpakujHeader flag as text.
                iSearch = str.IndexOf("GET OPAKUJHEADER");
                if (iSearch >= 0)
                {
                    e.strLayers = m_report.OpakujHeader ? "true" : "false";
                }

                // "GET DRUHACESTA" answers "true" only with the 2010 registration flag and the
                // static frmChooseReport.eTlacivaDruhaCesta equal to "povol".
                iSearch = str.IndexOf("GET DRUHACESTA");
                if (iSearch >= 0)
                {
                    e.strLayers = MainForm.m_reg2010cached && frmChooseReport.eTlacivaDruhaCesta == "povol" ? "true" : "false";
                }

                // "SET DRUHACESTA" sets that static value to "export", so later "GET DRUHACESTA"
                // requests answer "false" until other code sets it back.
                iSearch = str.IndexOf("SET DRUHACESTA");
                if (iSearch >= 0)
                {
                    frmChooseReport.eTlacivaDruhaCesta = "export";
                }

                // "GET PRINTHIDDEN" returns the plain-paper preference, logging the answer when
                // MainForm.m_povolitScanReport is on.
                iSearch = str.IndexOf("GET PRINTHIDDEN");
                if (iSearch >= 0)
                {
                    DataFormat.InitPreferencie(m_Form);
                    e.strLayers = DataFormat.pref_tlacit_cisty_papier ? "true" : "false";
                    if (MainForm.m_povolitScanReport)
                    {
                        MainTools.Tools.EvidujRunLog("Reportovac sa pyta na cisty papier: " + e.strLayers);
                    }
                }

                // "GET TLACMODRERAMCEKY" reads the static switch and is "true" only outside
                // preview.
                iSearch = str.IndexOf("GET TLACMODRERAMCEKY");
                if (iSearch >= 0)
                {
                    e.strLayers = m_bTlacModreRamceky && !m_bUkazkaOnly ? "true" : "false";
                }

                // "GET UKAZNULLPOLICKA" returns "true" only in preview and when either
                // KreslimeAjNullPolicka method returns true.
                iSearch = str.IndexOf("GET UKAZNULLPOLICKA");
                if (iSearch >= 0)
                {
                    e.strLayers = (KreslimeAjNullPolickaPolrok1() || KreslimeAjNullPolickaPolrok2()) && m_bUkazkaOnly ? "true" : "false";
                }

                // "GET PODKLAD <n>" returns the local file of the n-th background, counted from 1;
                // 0 or a number above the count of backgrounds gives "". The file is given when
                // the backgrounds are public, or when MainForm.m_povolitScanReport is on in edit
                // mode, since && binds tighter than ||.
                iSearch = str.IndexOf("GET PODKLAD ");
                if (iSearch >= 0)
                {
                    string sPodklad = "";
                    int iPodklad = MainTools.Tools.StrToInt(str.Substring(iSearch + "GET PODKLAD ".Length), 0);
                    if (iPodklad > 0 && m_report.Podklady != null && m_report.Podklady.Length >= iPodklad)
                    {
                        if (m_report.PodkladyVerejneTlacene || MainForm.m_povolitScanReport && !m_bUkazkaOnly)
                        {
                            sPodklad = m_report.GetPodkladSubor(iPodklad);
                            if (!m_report.PodkladyVerejneTlacene && m_bUkazkaOnly)
                            {
                                if (m_report.NaCistyPapier)
                                {
                                    sPodklad = "";
                                }
                                else if (m_report.NaTlacivo && !DataFormat.pref_tlacit_cisty_papier)
                                {
                                    sPodklad = "";
                                }
                            }
                        }
                    }
                    e.strLayers = sPodklad;
                }

                // The static handler runs after the blocks above. When it matches, the strike-out
                // dialog and the strike-out branches below are skipped.
                if (GetLayerNamesCmdProcesujUniverzal(m_Form, e, m_report, m_generickeTlacivo, this))
                {
                    return;
                }

                // "SHOW_VYSKRTAVANIE_DIALOG" opens the strike-out dialog on the control. The
                // setting in force before the first dialog is remembered; Cancel puts the last
                // accepted setting back on the control, OK makes the new one the accepted setting.
                iSearch = str.IndexOf("SHOW_VYSKRTAVANIE_DIALOG");
                if (iSearch >= 0 && m_DBR != null)
                {
                    if (m_originalVyskrtavanie == frmVyskrtavanie.Vyskrtavanie.NENASTAVENE)
                    {
                        m_originalVyskrtavanie = frmVyskrtavanie.GetVyskrtavanie();
                    }
                    frmVyskrtavanie frmVyskrt = new frmVyskrtavanie(m_DBR);
                    frmVyskrt.Data = m_originalVyskrtavanie;
                    if (frmVyskrt.ShowDialog(this) != DialogResult.OK)
                    {
                        frmVyskrtavanie.SetVyskrtavanie(m_DBR, m_originalVyskrtavanie);
                    }
                    else
                    {
                        m_originalVyskrtavanie = frmVyskrt.Data;
                    }
                    frmVyskrt.Dispose();
                }

                // The strike-out branches form one else-if chain matched by substring, so longer
                // commands must be tested before their prefixes: "GET VYSKRT DOLOZKA TYP" before
                // "GET VYSKRT DOLOZKA", and plain "GET VYSKRT" last.
                if (str.IndexOf("GET VYSKRT TYP") >= 0)
                {
                    GenerickeTlacivoSettings gtSettings = GetGenerickeTlacivoSettings();
                    // Outside the KOMPLET print mode the type is "0". Otherwise it combines the
                    // type and thickness preferences as (type - 1) * 3 + thickness; type 2 and
                    // thickness 1 give "4".
                    if (gtSettings != null && gtSettings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.KOMPLET)
                    {
                        e.strLayers = "0";
                    }
                    else
                    {
                        DataFormat.InitPreferencie(m_Form);
                        e.strLayers = "" + ((DataFormat.pref_vyskrt_typ - 1) * 3 + DataFormat.pref_vyskrt_hrubka);
                    }
                }
                else if (str.IndexOf("GET VYSKRT PERCX") >= 0)
                {
                    // The percent offsets come straight from the preferences.
                    DataFormat.InitPreferencie(m_Form);
                    e.strLayers = "" + DataFormat.pref_vyskrt_percx;
                }
                else if (str.IndexOf("GET VYSKRT PERCY") >= 0)
                {
                    DataFormat.InitPreferencie(m_Form);
                    e.strLayers = "" + DataFormat.pref_vyskrt_percy;
                }
                else if (str.IndexOf("GET VYSKRT DOLOZKA TYP") >= 0)
                {
                    // Same rule as the type above, using the clause type preference instead.
                    GenerickeTlacivoSettings gtSettings = GetGenerickeTlacivoSettings();
                    if (gtSettings != null && gtSettings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.KOMPLET)
                    {
                        e.strLayers = "0";
                    }
                    else
                    {
                        DataFormat.InitPreferencie(m_Form);
                        e.strLayers = "" + ((DataFormat.pref_vyskrt_dolozka_typ - 1) * 3 + DataFormat.pref_vyskrt_hrubka);
                    }
                }
                else if (str.IndexOf("GET VYSKRT DOLOZKA") >= 0)
                {
                    // Switches are answered as "YES" or "".
                    DataFormat.InitPreferencie(m_Form);
                    e.strLayers = DataFormat.pref_vyskrtavat_dolozku ? "YES" : "";
                }
                else if (str.IndexOf("GET VYSKRT SLOVHOD") >= 0)
                {
                    // This answer reads the same clause preference as the previous command.
                    DataFormat.InitPreferencie(m_Form);
                    e.strLayers = DataFormat.pref_vyskrtavat_dolozku ? "YES" : "";
                }
                else if (str.IndexOf("GET VYSKRT") >= 0)
                {
                    // Plain "GET VYSKRT": reports outside the "Evidencia" tab, and the two listed
                    // document IDs inside it, follow the report-card preference; catalogue reports
                    // on the catalogue base tables follow it too; all others get "".
                    if (m_report.Tab != "Evidencia" || m_report.DokumentID == "344" || m_report.DokumentID == "345")
                    {
                        DataFormat.InitPreferencie(m_Form);
                        // When the strike-all preference is on, a report-card wizard that prints
                        // only the first half-year gets "" whatever the report-card preference
                        // says.
                        if (DataFormat.pref_tlac_polrok_vyskrtaj_vsetko_naraz && m_report.Control == "vysvedcenie" && control != null)
                        {
                            bool bPolrok1 = ((controlWizardVysvedcenie)control).checkPrvyPolrok.Checked;
                            bool bPolrok2 = ((controlWizardVysvedcenie)control).checkDruhyPolrok.Checked;
                            if (bPolrok1 && !bPolrok2)
                            {
                                e.strLayers = "";
                            }
                            else
                            {
                                e.strLayers = DataFormat.pref_vyskrtavat_vysvedcenia ? "YES" : "";
                            }
                        }
                        else
                        {
                            e.strLayers = DataFormat.pref_vyskrtavat_vysvedcenia ? "YES" : "";
                        }
                    }
                    else if (m_report.Control == "katalog"
                        && (m_report.BaseTable == "PredmetStudentKatalog" || m_report.BaseTable == "RokyStudenta" || m_report.BaseTable == "RokyStudentaZUS"))
                    {
                        // Preferences are not reloaded in this branch, so the values loaded last
                        // apply.
                        e.strLayers = DataFormat.pref_vyskrtavat_vysvedcenia ? "YES" : "";
                    }
                    else
                    {
                        e.strLayers = "";
                    }
                }
            }
            catch (System.Exception ee)
            {
                MainTools.Tools.EvidujCrash(ee, "preview-getLayer");
            }
        }

        /// <summary>
        /// Dana vlastnost sa tyka len 2. polroka? (a nie prveho)
        /// </summary>
        public static bool isFieldDruhyPolrok(string strField)
        {
            // The exception list is checked first, so "Školský rok 2. polrok" counts as first
            // half-year although it contains "2. polrok". Name rules decide after it. For example
            // "Znamka 2.polrok" and "Trieda->Triedny_2" are second half-year, "p_datum_v1" is not.
            if (in_array(strField, prvy_polrok))
            {
                return false;
            }

            // The suffix tests run only for names containing "2". Any name ending in "2"
            // qualifies, such as "Skola->Mieste_2", and so does a name like "Student2".
            if (strField.Contains("2"))
            {
                if (strField.IndexOf("2.polrok") != -1) { return true; }
                if (strField.IndexOf("2. polrok") != -1) { return true; }
                if (strField.IndexOf("p_datum_v2") != -1) { return true; }
                if (strField.EndsWith("2")) { return true; }
                if (strField.EndsWith("2ALT")) { return true; }
                if (strField.EndsWith("2SK_ALT")) { return true; }
                if (strField.EndsWith("2MAD")) { return true; }
                if (strField.EndsWith("2SPA")) { return true; }
                if (strField.EndsWith("2SK_UKR")) { return true; }
                if (strField.EndsWith("2UKR")) { return true; }
                if (strField.EndsWith("2SK_MAD")) { return true; }
                if (strField.EndsWith("2NEM")) { return true; }
                if (strField.EndsWith("2SK_NEM")) { return true; }
                if (strField.EndsWith("2SK_enter_ALT")) { return true; }
                if (strField.EndsWith("2SK_enter_MAD")) { return true; }
                if (strField.EndsWith("2SK_enter_NEM")) { return true; }
                if (strField.EndsWith("2SK_enter_UKR")) { return true; }
                if (strField.EndsWith("2SK_enter_RSN")) { return true; }
                
                if (strField.IndexOf("Trieda->Triedny_2") != -1) { return true; }
            }

            // A name ending in "triedakatcislo" counts as second half-year even without a digit.
            if (strField.EndsWith("triedakatcislo")) { return true; }

            if (in_array(strField, druhy_polrok))
            {
                return true;
            }
            if (strField.IndexOf("p_vysvedeniedolozka") != -1)
            {
                return true;
            }
            // These next-year and progression names match anywhere, so a path with a prefix such
            // as "Vysvedcenie->p_rocnik_dalsi" qualifies too.
            if (strField.IndexOf("p_prospech_postup_dalsi") != -1) { return true; }
            if (strField.IndexOf("p_prospech_postup_2") != -1) { return true; }
            if (strField.IndexOf("p_rocnik_dalsi") != -1) { return true; }
            if (strField.IndexOf("rocnik_dalsi_cislom") != -1) { return true; }
            if (strField.IndexOf("stupen_dalsi") != -1) { return true; }
            if (strField.IndexOf("cast_dalsi") != -1) { return true; }

            if (strField.EndsWith("Trieda->rocnik_dalsi")) { return true; }
            if (strField.EndsWith("Trieda->rocnik_dalsi_cislom")) { return true; }
            if (strField.EndsWith("Trieda->stupen_dalsi")) { return true; }
            if (strField.EndsWith("Trieda->stupen_dalsi_rimsky")) { return true; }
            if (strField.EndsWith("Trieda->p_rocnik_dalsiMad")) { return true; }

            // Every property reached through the compulsory course or the final exam day link
            // counts as second half-year.
            if (strField.IndexOf("PovinnyKurz->") != -1)
            {
                return true;
            }
            if (strField.IndexOf("p_zus_absol_skuska_den->") != -1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Names listed here are always first half-year; they are checked before every other rule.
        /// </summary>
        private static readonly string[] prvy_polrok = new string[] { "Školský rok 2. polrok",
        };
        /// <summary>
        /// Names listed here count as second half-year; as written the list is empty, so only the
        /// name rules apply.
        /// </summary>
        private static readonly string[] druhy_polrok = new string[] {
        };

        public static bool KreslimeAjNullPolickaPolrok1()
        {
            return MainForm.m_reg2008cached;
        }

        /// <summary>
        /// Both branches return false, so hidden second half-year values never carry their real
        /// value.
        /// </summary>
        public static bool KreslimeAjNullPolickaPolrok2()
        {
            if (MainForm.m_reg2008cached)
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Picks the settings that drive the VZOR and HLAVICKA masks: the current generic form's,
        /// else the static shared ones once a redirect made the half-year flags active, else null,
        /// which turns both masks off.
        /// </summary>
        private GenerickeTlacivoSettings GetGenerickeTlacivoSettings()
        {
            if (m_generickeTlacivo != null)
            {
                return m_generickeTlacivo.Settings;
            }
            else if (m_pouzivatPremenneTlacit12polrok)
            {
                return m_generickeTlacivoSettings;
            }
            return null;
        }

        // tu ide skrytie aj ak to nie je univerzalne tlacivo
        private void m_DBR_DBRGetPropValue(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEvent e) // strProperty, strStyle, strTable, nRow, strValue
        {
            // The handle e.nTable indexes the tables opened in DBROpenTable. The steps below run
            // in order: print-mode masks, up to three half-year filters (redirect flags, generic
            // report-card settings, wizard panel), wizard-specific rules, and the plain lookup.
            // Any step that sets e.strValue returns at once.
            OpenTable o = m_Form.m_DataProp.m_TablesArrayList[e.nTable];

            GenerickeTlacivoSettings gtSettings = GetGenerickeTlacivoSettings();
            if (gtSettings != null)
            {
                // The VZOR mode hides nearly every value with "@null"; only the school suffix
                // (empty), "rod->" values from DataProp.GetStudentRodValue and the clause of a
                // report card linked from a student are answered.
                if (gtSettings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
                {
                    if (e.strProperty == "Skola->KoncovkaO")
                    {
                        e.strValue = "";
                        return;
                    }

                    if (e.strProperty != null && e.strProperty.StartsWith("rod->"))
                    {
                        // For example "rod->zatvorka_a" is passed on as "zatvorka_a".
                        string rodNode = e.strProperty.Substring("rod->".Length);
                        e.strValue = DataProp.GetStudentRodValue(rodNode, false, false);

                        return;
                    }

                    if (o != null && o.strTableName == "Student" && e.strProperty != null
                        && e.strProperty.StartsWith("Vysvedcenie->") && e.strProperty.Contains("p_vysvedeniedolozka"))
                    {
                        // The clause is read with a null row, so it does not depend on the current
                        // student.
                        string strProp = m_Form.m_DataProp.GetVysvedceniePropertyValue(null, e.strProperty.Substring("Vysvedcenie->".Length),
                            e.strStyle);
                        e.strValue = strProp;
                        return;
                    }

                    e.strValue = "@null";
                    return;
                }
                // The HLAVICKA mode keeps only header fields, compared on the lower-cased, trimmed
                // name; everything else is blanked. For example "p_meno" and "Trieda->Meno" pass,
                // while "Trieda->Triedny_1" is blanked because class fields pass only without
                // "triedny".
                if (gtSettings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.HLAVICKA)
                {
                    string strProp = e.strProperty == null ? "" : e.strProperty.ToLower().Trim();

                    if (strProp != "katc3z" && strProp != "p_priezvisko" && strProp != "p_meno"
                        && !strProp.StartsWith("skola->nazovvysved")
                        && strProp != "plne_meno" && !strProp.StartsWith("datum_narodenia")
                        && !strProp.StartsWith("p_narodeny_miesto") && !strProp.StartsWith("p_narodnost")
                        && !strProp.StartsWith("p_obcianstvo->skratkakatalog")
                        && strProp != "p_rodne_cislo"
                        && (!strProp.StartsWith("trieda->") || strProp.Contains("triedny"))
                        && !strProp.StartsWith("p_rocnik") && !strProp.StartsWith("p_rok_dochadzky")
                        && !strProp.StartsWith("p_skolsky_rok") && strProp != "p_cislo_katalogu" 
                        && (!strProp.StartsWith("vysvedcenie->") || (!strProp.EndsWith("->p_meno") && !strProp.EndsWith("->p_menosk_enter_alt") && !strProp.Contains("p_nazov_vysved")))
                        && !strProp.StartsWith("odborid->") 
                        && !strProp.StartsWith("absolventskaskuska->p_cislo_protokolu") 
                        && !strProp.StartsWith("zaverecnaskuska->p_cislo_protokolu"))
                    {
                        // Among the blanked names these three kinds get "@null"; the rest get an
                        // empty string.
                        if (strProp.Contains("p_nazov_vysved")
                            || strProp.StartsWith("absolventskaskuska->")
                            || strProp == "maturita->maturitaopravnavybrana->maturitaopravna->predmety")
                        {
                            e.strValue = "@null";
                            return;
                        }
                        e.strValue = "";
                        return;
                    }
                }
            }

            // After a redirect the form's own half-year flags decide.
            if (m_pouzivatPremenneTlacit12polrok)
            {
                if (!TlacCiNetlacVysvedceniePolrok(m_Form, e, o, m_tlacit1polrok, m_tlacit2polrok))
                {
                    return;
                }
            }
            
            // Generic report cards with a regulation and VzdyObaPolroky use the half-years from
            // the generic settings.
            if (m_generickeTlacivo != null && m_generickeTlacivo.Settings.m_predpisID != null && m_generickeTlacivo.Settings.m_predpisID != "" &&
                m_generickeTlacivo.Settings.VzdyObaPolroky && m_generickeTlacivo.Settings.m_typTlaciva == "Vysvedčenie")
            {
                bool bP1, bP2;
                bP1 = m_generickeTlacivo.Settings.m_polrok1;
                bP2 = m_generickeTlacivo.Settings.m_polrok2;

                if (!TlacCiNetlacVysvedceniePolrok(m_Form, e, o, bP1, bP2))
                {
                    return;
                }
            }

            // A wizard panel adds rules that depend on the report's Control.
            if (control != null)
            {
                if (m_report.Control == "vysvedcenie")
                {
                    // The check boxes are read for every value, so the panel's state at rendering
                    // time applies.
                    bool bPolrok1 = ((controlWizardVysvedcenie)control).checkPrvyPolrok.Checked;
                    bool bPolrok2 = ((controlWizardVysvedcenie)control).checkDruhyPolrok.Checked;

                    if (!TlacCiNetlacVysvedceniePolrok(m_Form, e, o, bPolrok1, bPolrok2))
                    {
                        return;
                    }
                }

                if (m_report.Control == "maturita_opravna" || m_report.Control == "maturita_opravna_optional")
                {
                    // The correction-exam choice is copied to the data provider before the lookup;
                    // this step never returns early.
                    m_Form.m_DataProp.m_SelectedMaturitaOpravnaKtora = ((controlWizardMaturitaOpravna)control).MaturitaOpravnaKtora;
                    m_Form.m_DataProp.m_SelectedMaturitaOpravnaIbaOpravna = ((controlWizardMaturitaOpravna)control).MaturitaOpravnaIbaOpravna;
                }

                // Catalogue: a year number is read as the single digit after "Student",
                // "->Student" or "Znamka", then the value is dropped when that year or half-year
                // is not selected.
                if (m_report.Control == "katalog")
                {
                    int iRocnik = 0;
                    string iSubObject = null;

                    // On the "RokyStudenta" base a subject path may come first:
                    // "Predmet3->Znamka4" keeps "Predmet3" as sub-object and reads year 4 from
                    // "Znamka4", while "Student2->p_meno" gives year 2.
                    if (m_Form.m_DataProp.m_BasePropertyName == "RokyStudenta")
                    {
                        // Student2 Znamka6

                        string sProp = e.strProperty;
                        int iStudent = sProp.IndexOf("Student");
                        if (iStudent >= 0)
                        {
                            char chOcislovane = sProp[iStudent + "Student".Length];
                            if (char.IsDigit(chOcislovane))
                            {
                                iRocnik = (chOcislovane - '0');
                            }
                        }
                        else if (sProp.StartsWith("Predmet"))
                        {
                            int iPredm = sProp.IndexOf("->");
                            if (iPredm > 0)
                            {
                                iSubObject = sProp.Substring(0, iPredm);
                                sProp = sProp.Substring(iPredm + 2);
                            }

                        }

                        if (sProp.StartsWith("Znamka") && sProp.Length > "Znamka".Length)
                        {
                            char chOcislovane = sProp["Znamka".Length];
                            if (char.IsDigit(chOcislovane))
                            {
                                iRocnik = (chOcislovane - '0');
                            }
                        }

                    }
                    else
                    {
                        // Other bases need "->Student" after the start, so "Trieda->Student5->x"
                        // gives year 5.
                        int iStudent = e.strProperty.IndexOf("->Student");
                        if (iStudent > 0)
                        {
                            char chOcislovane = e.strProperty[iStudent + "->Student".Length];
                            if (char.IsDigit(chOcislovane))
                            {
                                iRocnik = (chOcislovane - '0');
                            }
                        }
                        else if (e.strProperty.StartsWith("Znamka") && e.strProperty.Length > "Znamka".Length)
                        {
                            char chOcislovane = e.strProperty["Znamka".Length];
                            if (char.IsDigit(chOcislovane))
                            {
                                iRocnik = (chOcislovane - '0');
                            }
                        }
                    }

                    bool bPatriDoKatalogu = true;

                    if (iRocnik > 0)
                    {
                        // The half-year is read from the end of the name after a trailing "mad" or
                        // "sk_enter_" is cut. "Znamka3_2mad" becomes "znamka3_2" and gives
                        // half-year 2; a name without a marker leaves 0, passed on as
                        // undetermined.
                        string strPropI = e.strProperty.ToLower();

                        {
                            if (strPropI.EndsWith("mad"))
                            {
                                strPropI = strPropI.Substring(0, strPropI.Length - "mad".Length);
                            }
                        }
                        {
                            if (strPropI.EndsWith("sk_enter_"))
                            {
                                strPropI = strPropI.Substring(0, strPropI.Length - "sk_enter_".Length);
                            }
                        }

                        int iPolrok = 0;  // neurcene
                        if (strPropI.EndsWith("_1") || strPropI.IndexOf("p_datum_v1") >=0 || strPropI.IndexOf("1.polrok") >= 0 || strPropI.Contains("kruzky_1"))
                        {
                            iPolrok = 1;
                        }
                        else if (strPropI.EndsWith("_2") || strPropI.IndexOf("p_datum_v2") >= 0 || strPropI.IndexOf("2.polrok") >= 0 || strPropI.Contains("kruzky_2"))
                        {
                            iPolrok = 2;
                        }

                        // DataFormat.KatalogRocnikPolrok decides whether the (year, half-year)
                        // pair is printed.
                        if (!DataFormat.KatalogRocnikPolrok(iRocnik, iPolrok))
                        {
                            bPatriDoKatalogu = false;
                        }
                    }
                    else
                    {
                        // Properties without a year are printed only when the catalogue names
                        // preference is on. Otherwise a subject can still be kept when the
                        // subject-from-report-card preference is on and the education-programme
                        // one is off.
                        if (!DataFormat.pref_katalog_tlacit_mena)
                        {
                            bPatriDoKatalogu = false;

                            if (iSubObject != null && DataFormat.pref_katalog_predmety_vysvedcenie && !DataFormat.pref_katalog_predmety_vzdelavaci_program) // toto ide len pre vysvedcenia
                            {
                                // hladame dalsi rocnik (v ktorom bol kurz objaveny podla vysvedceni)

                                // 1. hladam dalsi rocnik
                                string strDalsiRocnikIdCislo = null;

                                // Years 1 to 6 are tried in order; the first one whose first
                                // half-year is selected and whose student link has a non-empty
                                // YearID is used.
                                for (int i = 1; i <= 6; i++)
                                {
                                    if (DataFormat.KatalogRocnikPolrok(i, 1))
                                    {
                                        string yearID = m_Form.m_DataProp.GetPropertyValue(o.strTableName, o.pos, "Student" + i + "->YearID", null);

                                        if (yearID != "")
                                        {
                                            strDalsiRocnikIdCislo = yearID;
                                            break;
                                        }
                                    }
                                }

                                if (strDalsiRocnikIdCislo != null)
                                {
                                    string strDalsiRocnikIdCisloObjprv = m_Form.m_DataProp.GetPropertyValue(o.strTableName, o.pos, iSubObject + "->objavil_sa_v_roku" , null);
                                    // The subject is kept when its "objavil_sa_v_roku" text
                                    // compares equal to or after that YearID; this is a string
                                    // comparison, not a numeric one.
                                    if (strDalsiRocnikIdCisloObjprv.CompareTo(strDalsiRocnikIdCislo) >= 0)
                                    {
                                        bPatriDoKatalogu = true;
                                    }
                                }
                            }
                        }
                    }

                    if (!bPatriDoKatalogu)
                    {
                        // Dropped catalogue values still carry the real value after "@null".
                        string str = "@null";

                        str += m_Form.m_DataProp.GetPropertyValue(o.strTableName, o.pos, e.strProperty, e.strStyle);
                        e.strValue = str;
                        return;
                    }

                }
            }

            // No rule above answered, so the plain value is looked up.
            string strV = m_Form.m_DataProp.GetPropertyValue(o.strTableName, o.pos, e.strProperty, e.strStyle);

            // 05/2013 Učiteľom bola tam dvakrát koncovka "-a"
            strV = DataProp.FixDoubleCodePage(strV);

            e.strValue = strV;
        }

        /// <summary>
        /// Applies the half-year choice to one property. It returns true when the caller should
        /// continue with the normal lookup, false when e.strValue is already set. The full name
        /// decides the half-year; strPole1, without a leading "Vysvedcenie-&gt;", is used for the
        /// subject-path tests.
        /// </summary>
        public static bool TlacCiNetlacVysvedceniePolrok(MainForm m_Form, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEvent e, OpenTable ot, bool prvyPolrok, bool druhyPolrok)
        {
            string strPole = e.strProperty;
            string strPole1 = strPole;

            if (strPole1.StartsWith("Vysvedcenie->"))
            {
                strPole1 = strPole1.Substring("Vysvedcenie->".Length);
            }

            // A first half-year field while the first half-year is not printed:
            if (!isFieldDruhyPolrok(strPole))
            {
                if (!prvyPolrok)
                {
                    // The school suffix and "rod->zatvorka_a" keep their values in every case.
                    if (strPole1 == "Skola->KoncovkaO" || strPole1 == "rod->zatvorka_a")
                    {
                        e.strValue = m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);

                        return true;
                    }

                    if (druhyPolrok)
                    {
                        // When the second half-year prints and either subject preference is on,
                        // subject rows are decided per subject by the first-half grade.
                        if (DataFormat.pref_tlac_polrok_predmety_normalne || DataFormat.pref_tlac_polrok_vyskrtaj_vsetko_naraz)
                        {
                            if (strPole1.StartsWith("Predmet") || strPole1.StartsWith("PovinnyPredmet") || strPole1.StartsWith("VPredmet")
                                || strPole1.StartsWith("PVPredmet") || strPole1.StartsWith("PredmetNadRamec") || strPole1.StartsWith("Kruzok")
                                || strPole1.StartsWith("potl"))
                            {
                                // The grade paths are built from the property's own path:
                                // "Predmet5->p_meno" gives "Predmet5->Znamka 1.polrok" and
                                // "Predmet5->Znamka 2.polrok".
                                int iLinkovanie = strPole.LastIndexOf("->");
                                string strZnamka1 = strPole.Substring(0, iLinkovanie + 2) + "Znamka 1.polrok";
                                string strZnamka2 = strPole.Substring(0, iLinkovanie + 2) + "Znamka 2.polrok";
                                string strValZnamka1 = m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, strZnamka1, e.strStyle);

                                if (strPole.EndsWith("->Znamka 1.polrok"))
                                {
                                    // An empty first-half grade is answered with "" when "Skrtaj1"
                                    // or the strike-all preference is on. A grade that is present
                                    // falls through to the "@null" below.
                                    if (strValZnamka1 == "" && (m_bSkrtajZPrvehoPolrokuPrazdneZnamky || DataFormat.pref_tlac_polrok_vyskrtaj_vsetko_naraz))
                                    {
                                        e.strValue = "";

                                        return false;
                                    }
                                }
                                else
                                {
                                    // With this preference a subject's name fields are always
                                    // hidden with "@null", carrying the value only when
                                    // KreslimeAjNullPolickaPolrok1 returns true.
                                    if (DataFormat.pref_fix_zle_vyskrtnutie_1_polrok)
                                    {
                                        if (strPole.EndsWith("->p_meno") ||
                                            strPole.EndsWith("->p_nazov_vysved") ||
                                            strPole.EndsWith("->p_menoALT") ||
                                            strPole.EndsWith("->p_nazov_vysvedALT") ||
                                            strPole.EndsWith("->p_skratka") ||
                                            strPole.EndsWith("->Nazov") ||
                                            strPole.EndsWith("->NazovALT")

                                            )
                                        {
                                            string str1 = "@null";

                                            if (KreslimeAjNullPolickaPolrok1())
                                            {
                                                str1 += m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);
                                            }

                                            e.strValue = str1;

                                            return false;
                                        }
                                    }


                                    m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, strZnamka2, e.strStyle);

                                    // Otherwise a subject without a first-half grade keeps its
                                    // real value, and a subject with one falls through to "@null".
                                    if (strValZnamka1 == "")
                                    {
                                        e.strValue = m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);

                                        return false;
                                    }
                                }
                            }
                        }
                    }

                    // Any other first half-year field is hidden: "@null", followed by the value
                    // only when KreslimeAjNullPolickaPolrok1 returns true. For example with only
                    // the second half-year chosen, "Predmet5->Znamka 1.polrok" holding "1" becomes
                    // "@null" or "@null1".
                    string strNull = "@null";
                    if (KreslimeAjNullPolickaPolrok1())
                    {
                        strNull += m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);
                    }
                    e.strValue = strNull;
                    return false;
                }

                // When only the first half-year prints and either subject preference is on, name
                // fields of subjects without a first-half grade are hidden the same way.
                if (prvyPolrok && !druhyPolrok)
                {
                    if (strPole1.StartsWith("Predmet") || strPole1.StartsWith("PovinnyPredmet") || strPole1.StartsWith("VPredmet") 
                        || strPole1.StartsWith("PVPredmet") || strPole1.StartsWith("PredmetNadRamec") || strPole1.StartsWith("Kruzok")
                        || strPole1.StartsWith("potl"))
                    {
                        if (strPole.EndsWith("->p_meno") || strPole.EndsWith("->p_nazov_vysved") || strPole.EndsWith("->vzd_oblast") || strPole.EndsWith("->p_menoALT") || strPole.EndsWith("->p_nazov_vysvedALT")
                            || strPole.EndsWith("->p_skratka") || strPole.EndsWith("->Nazov") || strPole.EndsWith("->NazovALT"))
                        {
                            if (DataFormat.pref_tlac_polrok_predmety_normalne || DataFormat.pref_tlac_polrok_vyskrtaj_vsetko_naraz)
                            {
                                int iLinkovanie = strPole.LastIndexOf("->");
                                string strZnamka1 = strPole.Substring(0, iLinkovanie + 2) + "Znamka 1.polrok";
                                string strValZnamka1 = m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, strZnamka1, e.strStyle);
                                if (strValZnamka1 == "")
                                {
                                    string str1 = "@null";
                                    
                                    if (KreslimeAjNullPolickaPolrok1())
                                    {
                                        str1 += m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);
                                    }

                                    e.strValue = str1;
                                    
                                    return false;
                                }
                            }
                        }
                    }
                }
            }


            // A second half-year field while the second half-year is not printed is hidden; since
            // KreslimeAjNullPolickaPolrok2 returns false, the answer is plain "@null".
            if (isFieldDruhyPolrok(strPole) && !druhyPolrok)
            {
                string str = "@null";

                if (KreslimeAjNullPolickaPolrok2())
                {
                    str += m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);
                }

                e.strValue = str;

                return false;
            }

            return true;
        }

        /// <summary>
        /// The control is told that no table is empty.
        /// </summary>
        private void m_DBR_DBRIsEmpty(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRIsEmptyEvent e)
        {
            e.bEmpty = false;
        }
        /// <summary>
        /// Opens a table for the control and returns its handle; the general table is created empty
        /// through AddTable, others are filled by the data provider.
        /// </summary>
        private void m_DBR_DBROpenTable(object sender, AxDBREPORTSLib._DDBReportsEvents_DBROpenTableEvent e)
        {
            if (e.strTab == "Vseobecne")
            {
                e.nReturnTableHandle = m_Form.m_DataProp.AddTable(e.strTab, false, false).id;
                return;
            }

            e.nReturnTableHandle = m_Form.m_DataProp.FillReportTable(e.strTab, true);

            GenerickeTlacivoSettings gtSettings = GetGenerickeTlacivoSettings();
            if (gtSettings != null)
            {
                // In the VZOR mode the opened table is cut to one row, so a sample prints once.
                if (gtSettings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
                {
                    OpenTable students = m_Form.m_DataProp.m_TablesHashtable[e.strTab];
                    if (students != null)
                    {
                        students.max = 1;
                    }
                }
            }

            // UPOZORNENIE NA NESUHLAS A NZ, T ATD
            if (MainForm.m_reg2008cached && m_report.Control == "vysvedcenie" && m_bUkazkaOnly && !m_bBolaVystrahaNaVysvedcenia)
            {
                // The check runs once, on the first table opened in a report-card preview with the
                // 2008 flag. It fills the tables it needs and lists on the user console report
                // cards whose class has no generation time, whose progress type 16 or 17 predates
                // a fixed cutoff, or whose grades changed after generation.
                m_bBolaVystrahaNaVysvedcenia = true;
                if (e.strTab == "Student")
                {
                    m_Form.m_DataProp.FillReportTable("Vysvedcenie", false);
                }
                m_Form.m_DataProp.FillReportTable("Trieda", false);
                m_Form.m_DataProp.FillReportTable("Student", false);
                m_Form.m_DataProp.FillReportTable("Znamky", false);
                m_Form.m_UserConsole.Clear();

                // Generation time per class of the current year; an empty or unparsable value is
                // stored as DateTime.MinValue, read below as not generated, and the unparsable
                // case is logged.
                System.Collections.Hashtable htmlTriedyTS = new System.Collections.Hashtable();
                DateTime dtpNow = DateTime.Now;
                foreach (MainDataSet.TriedaRow rowTrieda in m_Form.GetDataSet().Trieda)
                {
                    if (rowTrieda.YearID == m_Form.m_CurrentYear)
                    {
                        if (rowTrieda.Isp_VysvedUpdateNull() || rowTrieda.p_VysvedUpdate.Trim() == "")
                        {
                            htmlTriedyTS.Add(rowTrieda.TriedaID, DateTime.MinValue);
                        }
                        else
                        {
                            DateTime dtpTriedaTS = m_Form.m_DataFormat.ParseDatumTimeFormatSimple(rowTrieda.p_VysvedUpdate);
                            if (dtpTriedaTS == DateTime.MinValue)
                            {
                                htmlTriedyTS.Add(rowTrieda.TriedaID, DateTime.MinValue);
                                MainTools.Tools.EvidujRunLog("Zvláštna chyba - nerozparsovateľný dátum: " + rowTrieda.p_VysvedUpdate);
                            }
                            else
                            {
                                htmlTriedyTS.Add(rowTrieda.TriedaID, dtpTriedaTS);
                            }
                        }
                    }
                }

                foreach (MainDataSet.VysvedcenieRow rowVysv in m_Form.GetDataSet().Vysvedcenie)
                {
                    MainDataSet.StudentRow rowStud = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(rowVysv.StudentID, rowVysv.YearID, rowVysv.Kopia);
                    // Only report cards whose student belongs to a class of the current year are
                    // checked.
                    if (rowStud != null && !rowStud.IsTriedaIDNull() && htmlTriedyTS.ContainsKey(rowStud.TriedaID))
                    {
                        DateTime dtpTriedaTS = (DateTime)htmlTriedyTS[rowStud.TriedaID];

                        if (dtpTriedaTS == DateTime.MinValue)
                        {
                            MainDataSet.TriedaRow rowTriedaPre2009_1_26 = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rowStud.TriedaID, rowStud.YearID);
                            m_Form.m_UserConsole.Add("Upozornenie: Trieda " + rowTriedaPre2009_1_26["Meno"].ToString() + " ešte nemá vygenerované vysvedčenia.");
                        }
                        else
                        {
                            if (!rowVysv.Isp_typprospechNull())
                            {
                                // These progress types get a regeneration warning when the class
                                // was generated before the cutoff, and the grade check is skipped
                                // for that card.
                                if (rowVysv.p_typprospech == 16 || rowVysv.p_typprospech == 17)
                                {
                                    if (dtpTriedaTS.CompareTo(new DateTime(2009, 1, 26)) < 0)
                                    {
                                        MainDataSet.TriedaRow rowTriedaPre2009_1_26 = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rowStud.TriedaID, rowStud.YearID);
                                        m_Form.m_UserConsole.Add("Upozornenie: typ prospechu bol pravdepodobne nesprávne započítaný pre triedu " + rowTriedaPre2009_1_26["Meno"].ToString() + ". Treba pregenerovať vysvedčenia tejto triede.");
                                        continue;
                                    }
                                }
                            }

                            // The student's grades for that year are selected with a filter built
                            // from the two IDs.
                            MainDataSet.ZnamkyRow[] rowZnamEditList = (MainDataSet.ZnamkyRow[])(m_Form.GetDataSet().Znamky.Select("StudentID = " + rowStud.StudentID + " and YearID = "
                                + rowStud.YearID));
                            bool bMenenePoSpusteni = false;
                            foreach (MainDataSet.ZnamkyRow rowZnam in rowZnamEditList)
                            {
                                if (!rowZnam.Isp_zmenaNull())
                                {
                                    DateTime dtpNul = rowZnam.p_zmena;
                                    // Only change times earlier than now and later than the
                                    // class's generation count; a change time in the future is
                                    // ignored.
                                    if (dtpNul.CompareTo(dtpNow) < 0)
                                    {
                                        if (rowZnam.p_zmena.CompareTo(dtpTriedaTS) > 0)
                                        {
                                            bMenenePoSpusteni = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // A message is added per report card, so one class can be listed
                            // several times.
                            if (bMenenePoSpusteni)
                            {
                                MainDataSet.TriedaRow rowTriedaPre2009_1_26 = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rowStud.TriedaID, rowStud.YearID);
                                m_Form.m_UserConsole.Add("Upozornenie: Niektoré známky v triede " + rowTriedaPre2009_1_26["Meno"].ToString() + " boli zmenené po generovaní vysvedčení. Spustite generovanie vysvedčení prosím znovu.");
                            }
                        }
                    }
                }

                // The console is shown modally only when it holds messages, and is cleared
                // afterwards.
                if (m_Form.m_UserConsole.Count() > 0)
                {
                    m_Form.m_UserConsole.ShowModally("Pokračovať", false);
                    m_Form.m_UserConsole.Clear();
                }
            }
        }
        /// <summary>
        /// Advances the row cursor behind the handle and stores the cursor back at the same index.
        /// </summary>
        private void m_DBR_DBRMoveNext(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRMoveNextEvent e)
        {
            OpenTable o = m_Form.m_DataProp.m_TablesArrayList[e.nTable];
            o.MoveNext();
            m_Form.m_DataProp.m_TablesArrayList[e.nTable] = o;
        }
        /// <summary>
        /// The control expects an integer: 1 at the end of the table, 0 otherwise.
        /// </summary>
        private void m_DBR_DBRIsEnd(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRIsEndEvent e)
        {
            OpenTable o = m_Form.m_DataProp.m_TablesArrayList[e.nTable];
            if (o.Finished())
            {
                e.bEnd = 1;
            }
            else
            {
                e.bEnd = 0;
            }
        }
        /// <summary>
        /// A quit from the control goes through the same close logic as closing the window.
        /// </summary>
        private void m_DBR_DBRQuit(object sender, System.EventArgs e)
        {
            CloseReport();
        }

        /// <summary>
        /// Adds the order number to ask tags of green ask values whose Poradie is not 0. For
        /// example with Key "Trieda" and Poradie 2, "&lt;ask&gt;Trieda&lt;/ask&gt;" becomes
        /// "&lt;ask por="2"&gt;Trieda&lt;/ask&gt;". Only tags without attributes match, so a tag
        /// that already has "por" stays as it is. It runs only with the 2009 flag and a non-empty
        /// list.
        /// </summary>
        private string NapravArchive(string archive)
        {
            if (MainForm.m_reg2009cached && localAskValuesList != null && localAskValuesList.Count > 0)
            {
                foreach (Premenna val in localAskValuesList.Values)
                {
                    if (val.Type == PremennaType.Green && val.Poradie != 0)
                    {
                        archive = archive.Replace("<ask>" + val.Key + "</ask>", "<ask por=\"" + val.Poradie + "\">" + val.Key + "</ask>");
                    }
                }
            }

            return archive;
        }

        /// <summary>
        /// Prepares a report object for saving: ask-tag numbering, base table from the control, and
        /// a main language only when the report has none.
        /// </summary>
        private void PreSaveReport(PrintReport report, string archive)
        {
            report.Archive = NapravArchive(archive);

            report.BaseTable = m_DBR.GetBaseTable();
            if (report.MainLang == null)
            {
                string strMainLang = null;
                if (m_Form.m_DataProp.m_MainLang != null)
                {
                    strMainLang = m_Form.m_DataProp.m_MainLang;
                }
                // The generic form's last language overrides the data provider's, and "SK" means
                // no main language. For example languages {"SK","EN"} give "EN", while {"EN","SK"}
                // leave MainLang unset even when the data provider has one.
                if (m_generickeTlacivo != null && m_generickeTlacivo.Langs != null && m_generickeTlacivo.Langs.Length > 0)
                {
                    strMainLang = m_generickeTlacivo.Langs[m_generickeTlacivo.Langs.Length - 1];
                    if (strMainLang == "SK")
                    {
                        strMainLang = null;
                    }
                }
                if (strMainLang != null)
                {
                    report.MainLang = strMainLang;
                }
            }
        }
        
        /// <summary>
        /// The control's archive is prepared and saved to the file the report came from.
        /// </summary>
        private void m_DBR_DBRSave(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRSaveEvent e)
        {
            string archive = e.strArchive;
            PreSaveReport(m_report, archive);
            m_report.SaveReport(m_FileInfo);
        }
        public string GetVersion()
        {
            return m_DBR.GetVersion();
        }

        /// <summary>
        /// Prepares the archive and opens it in the control; returns false when the user cancels or
        /// the form cannot be printed, true after opening. In preview, or after
        /// SetRozmenitPredEditaciou, generic forms are resolved first: the settings dialog may
        /// appear, a redirect reloads another report by calling this method again, or the form is
        /// compiled. Then polygons may be removed, ask values substituted, backgrounds fetched and
        /// the archive opened.
        /// </summary>
        public bool LoadReport(bool ajDialogGenericky)
        {
            System.Int16 iLang = 115;
            m_DBR.SetAppDir(MainTools.Tools.GetBaseDir());

            m_DBR.SetLanguage(iLang);

            // The archive is reloaded if needed and taken as the starting text, and the generic
            // form is reset for this load.
            m_report.ReloadFileToArchiveIfNeeded();
            string sArchive = m_report.Archive;
            m_generickeTlacivo = null;

            if (m_bUkazkaOnly || m_bRozmenitPredEditaciou)
            {
                DataFormat.InitPreferencie(m_Form);
                // Generic forms are handled only when MainForm.m_povolitGenerickeTlaciva is on.
                if (MainForm.m_povolitGenerickeTlaciva)
                {
                    GenerickeTlacivo generickeTlacivoInformationPopup = new GenerickeTlacivo(m_report.Archive);

                    if (generickeTlacivoInformationPopup.JeGenericke())
                    {
                        // The generic form is also published on the data provider, so value
                        // lookups can reach it.
                        m_Form.m_DataProp.m_lastGenerickeTlacivo = generickeTlacivoInformationPopup;
                        m_generickeTlacivo = generickeTlacivoInformationPopup;
                        GenerickeTlacivoSettings settings = null;
                        // The static settings survive between previews, so the previous choice is
                        // the starting point.
                        if (m_generickeTlacivoSettings == null)
                        {
                            m_generickeTlacivoSettings = new GenerickeTlacivoSettings();
                        }

                        // The chooser's tree selection fixes the form type: "vypis" or "polrok1"
                        // gives a grade statement, with "polrok1" limiting it to the first
                        // half-year, and "vysvedcenie" gives a report card. With neither, a
                        // statement left from an earlier preview turns back into a report card and
                        // forces the dialog.
                        if (m_frmChoose != null && (m_frmChoose.JeVybrateVStrome("vypis") || m_frmChoose.JeVybrateVStrome("polrok1")))
                        {
                            m_generickeTlacivoSettings.m_typTlaciva = "Výpis známok";
                            if (m_frmChoose.JeVybrateVStrome("polrok1"))
                            {
                                m_generickeTlacivoSettings.m_polrok1 = true;
                                m_generickeTlacivoSettings.m_polrok2 = false;
                            }
                        }
                        else if (m_frmChoose != null && m_frmChoose.JeVybrateVStrome("vysvedcenie"))
                        {
                            m_generickeTlacivoSettings.m_typTlaciva = "Vysvedčenie";
                        }
                        else if (m_generickeTlacivoSettings.m_typTlaciva == "Výpis známok")
                        {
                            m_generickeTlacivoSettings.m_typTlaciva = "Vysvedčenie";
                            ajDialogGenericky = true;
                        }

                        // Settings the form requires are applied; a form that cannot print two
                        // half-years keeps only the first when both were chosen.
                        m_generickeTlacivo.PouziPovinneNastaveniaZTlaciva(m_generickeTlacivoSettings, m_report);
                        if (!m_generickeTlacivoSettings.m_zvladaDvaPolroky && m_generickeTlacivoSettings.m_polrok1 && m_generickeTlacivoSettings.m_polrok2)
                        {
                            m_generickeTlacivoSettings.m_polrok2 = false;
                        }

                        // A report registered above MainForm.GetBestVerzia() falls back from the
                        // KOMPLET mode to VZOR.
                        if (m_report.VerziaRegistrovana > MainForm.GetBestVerzia() && m_generickeTlacivoSettings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.KOMPLET)
                        {
                            m_generickeTlacivoSettings.m_TlacitVzorHlavickaKomplet = GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR;
                        }

                        // Outside the "Vysved" tab the regulation is always cleared. Inside it, it
                        // is cleared when the report has a document ID but no regulation is set,
                        // or for universal statement controls.
                        if (m_report.Tab != "Vysved")
                        {
                            m_generickeTlacivoSettings.ClearPredpis(m_Form.m_CurrentYear);
                        }
                        else
                        {
                            if (m_report.DokumentID != null && m_report.DokumentID != "")
                            {
                                if (m_generickeTlacivoSettings.m_predpisID == null || m_generickeTlacivoSettings.m_predpisID == "")
                                {
                                    m_generickeTlacivoSettings.ClearPredpis(m_Form.m_CurrentYear);
                                }
                            }
                            else if (m_report.Control != null && m_report.Control.StartsWith("vypisUniverzalny"))
                            {
                                m_generickeTlacivoSettings.ClearPredpis(m_Form.m_CurrentYear);
                            }

                            // A set regulation is looked up among the known ones by ID and year
                            // and applied.
                            if (m_generickeTlacivoSettings.m_predpisID != null)
                            {
                                foreach (GenerickeTlacivoSettings predpis in GenerickeTlacivoSettings.m_predpisy)
                                {
                                    if (predpis.m_predpisID == m_generickeTlacivoSettings.m_predpisID
                                        && predpis.m_predpisYearID == m_generickeTlacivoSettings.m_predpisYearID)
                                    {
                                        m_generickeTlacivoSettings.ApplyPredpis(predpis);
                                        break;
                                    }
                                }
                            }
                        }

                        // Unless the caller already asked for it, the dialog is forced by any of
                        // these: a non-SK language, several languages without a regulation, a mode
                        // other than KOMPLET, no practical part, an exam-language option, no
                        // subjects, or a report card without a regulation name.
                        if (!ajDialogGenericky)
                        {
                            if (!m_generickeTlacivoSettings.LangSK)
                            {
                                ajDialogGenericky = true;
                            }
                            else if (m_generickeTlacivoSettings.m_langs != null && m_generickeTlacivoSettings.m_langs.Length > 1
                                && (m_generickeTlacivoSettings.m_predpisID == null || m_generickeTlacivoSettings.m_predpisID.Trim() == ""))
                            {
                                ajDialogGenericky = true;
                            }
                            else if (m_generickeTlacivoSettings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.KOMPLET)
                            {
                                ajDialogGenericky = true;
                            }
                            else if (!m_generickeTlacivoSettings.m_bPraktickaCast)
                            {
                                ajDialogGenericky = true;
                            }
                            else if (m_generickeTlacivoSettings.m_bJazykSkusky)
                            {
                                ajDialogGenericky = true;
                            }
                            else if (!m_generickeTlacivoSettings.m_ajPredmety)
                            {
                                ajDialogGenericky = true;
                            }
                            else if (m_generickeTlacivoSettings.m_nazovPredpisu == null && m_report.Tab != null && m_report.Tab.ToLower() == "vysved")
                            {
                                ajDialogGenericky = true;
                            }

                            // For report cards the dialog is also forced when the regulation's
                            // report file differs from the report's file, ignoring case, or when a
                            // redirect file exists but yields no report.
                            if (m_report.Tab != null && m_report.Tab.ToLower() == "vysved")
                            {
                                if (m_generickeTlacivoSettings.m_predpisReportXML == null || m_report.OfficialCurrentOrOriginalFilename == null
                                    || m_generickeTlacivoSettings.m_predpisReportXML.ToLower().Trim() != m_report.OfficialCurrentOrOriginalFilename.ToLower().Trim())
                                {
                                    ajDialogGenericky = true;
                                }

                                if (generickeTlacivoInformationPopup.GetRedirektFileXML(m_report, m_generickeTlacivoSettings) != null)
                                {
                                    PrintReport redirektReport = generickeTlacivoInformationPopup.GetRedirektPrintReport(m_report, 
                                        generickeTlacivoInformationPopup.GetRedirektFileXML(m_report, m_generickeTlacivoSettings));
                                    if (redirektReport == null)
                                    {
                                        ajDialogGenericky = true;
                                    }
                                }
                            }
                        }

                        // Anything but OK from the dialog cancels the load.
                        if (ajDialogGenericky)
                        {
                            frmGenerickeTlacivo frmGenerickeTlacivoPopup = new frmGenerickeTlacivo(m_Form, generickeTlacivoInformationPopup, m_report);
                            frmGenerickeTlacivoPopup.Settings = m_generickeTlacivoSettings;

                            DialogResult drGDA = frmGenerickeTlacivoPopup.ShowDialog(m_Form);
                            settings = frmGenerickeTlacivoPopup.Settings;
                            frmGenerickeTlacivoPopup.Dispose();

                            if (drGDA != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            settings = m_generickeTlacivoSettings;
                        }

                        // A form without a regulation whose file name has the temporary prefix
                        // tested below must be confirmed by the user first.
                        bool bSchvalene = true;
                        if (settings.m_predpisID == null || settings.m_predpisID == "")
                        {
                            if (m_report.OfficialCurrentOrOriginalFilename != null && m_report.OfficialCurrentOrOriginalFilename.ToLower().StartsWith("evbera_temp_"))
                            {
                                bSchvalene = false;
                            }
                        }

                        if (!bSchvalene)
                        {
                            DialogResult drQ = evberaMessageBox.Show(this, hlasenie_formular, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (DialogResult.Yes != drQ)
                            {
                                return false;
                            }
                        }

                        // The page limits become 0 when the data set holds at most one student,
                        // and 2 otherwise.
                        if (m_Form.GetDataSet().Student.Rows.Count <= 1)
                        {
                            settings.m_minimalnyPocetStranTlaciva = 0;
                            settings.m_maximalnyPocetStranTlaciva = 0;
                        }
                        else
                        {
                            settings.m_minimalnyPocetStranTlaciva = 2;
                            settings.m_maximalnyPocetStranTlaciva = 2;
                        }

                        // A report card without a selected period gets "V2" when the second
                        // half-year is chosen, else "V1" when the first one is.
                        if (m_Form.m_DataProp.m_SelectedObdobie == null && (m_report.Tab != null && m_report.Tab.ToLower() == "vysved"))
                        {
                            if (settings.m_polrok2) { m_Form.m_DataProp.m_SelectedObdobie = "V2"; }
                            else if (settings.m_polrok1) { m_Form.m_DataProp.m_SelectedObdobie = "V1"; }
                        }

                        // The chosen settings become the shared ones and are given to the form
                        // before the redirect is resolved.
                        m_generickeTlacivoSettings = settings;
                        generickeTlacivoInformationPopup.Settings = settings;

                        string redirektXML = generickeTlacivoInformationPopup.GetRedirektFileXML(m_report, m_generickeTlacivoSettings);
                        // A redirect file means the form prints through another report. When that
                        // report cannot be loaded, a preview on pre-printed paper without the scan
                        // flag shows a notice and stops; other cases go on with the generic form.
                        if (redirektXML != null)
                        {
                            PrintReport redirektReport = generickeTlacivoInformationPopup.GetRedirektPrintReport(m_report, redirektXML);
                            if (redirektReport == null)
                            {
                                if (!MainForm.m_povolitScanReport && !DataFormat.pref_tlacit_cisty_papier && UkazkaOnly)
                                {
                                    string sMsg = "Zvolený formulár zatiaľ nie je spracovaný pre tlač do predtlačeného formuláru. Radi Vám ho však urýchlene pripravíme."
                                        + " Ozvite sa prosím s číslom chýbajúceho tlačiva cez menu Pomoc - Otázky/Návrhy, alebo na kontakt podpora@helpdesk.example, prípadne telefonicky.";
                                    sMsg += "\r\n\r\nTlač na čistý papier (resp. bianko papier) je však už pripravená. Zvoľte prosím v ľavom paneli správny typ tlačiva.";


                                    evberaMessageBox.Show(this, sMsg, "evbeRa Agenda - Oznam");
                                    return false;
                                }
                            }
                            else
                            {
                                // The redirect report replaces the current one, the generic form
                                // is dropped with its last language kept as main language, the
                                // half-year flags switch on, and loading restarts on the new
                                // report without forcing the dialog.
                                m_report = redirektReport;

                                m_Form.m_DataProp.m_lastGenerickeTlacivo = null;
                                // jazyk vysvedcenia bude iba posledny
                                if (m_generickeTlacivo != null && m_generickeTlacivo.Langs != null && m_generickeTlacivo.Langs.Length > 0)
                                {
                                    m_Form.m_DataProp.m_MainLang = m_generickeTlacivo.Langs[m_generickeTlacivo.Langs.Length - 1];
                                }
                                m_generickeTlacivo = null;
                                m_Form.m_DataProp.m_lastReport = redirektReport;

                                m_tlacit1polrok = settings.m_polrok1;
                                m_tlacit2polrok = settings.m_polrok2;
                                m_pouzivatPremenneTlacit12polrok = true;

                                bool bResult = LoadReport(false);
                                return bResult;
                            }
                        }

                        // Without a redirect, the generic form is compiled into the archive the
                        // control will open.
                        sArchive = generickeTlacivoInformationPopup.Kompiluj(m_Form);
                        m_report.Archive = sArchive;
                        frmChooseReport.InvalidujReport(m_report);

                    }
                    else if (MainForm.m_povolitScanReport && m_generickeTlacivoSettings != null 
                        && m_generickeTlacivoSettings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
                    {
                        // In scan mode a non-generic report still gets the generic object when the
                        // shared settings ask for the VZOR mode, so the masks apply to it.
                        m_generickeTlacivo = generickeTlacivoInformationPopup;
                        m_generickeTlacivo.Settings = m_generickeTlacivoSettings;
                    }
                }

                // prepisLP tells ProcesujXML whether any font preference differs from its default;
                // a positive return means the XML changed, and the reloaded archive is used.
                bool prepisLP = DataFormat.pref_font_property != "" || DataFormat.pref_font_static != "" || DataFormat.pref_font_color_property != Color.Black || DataFormat.pref_font_color_static != Color.Black;
                XmlElement report_doc = m_report.ParseXML();
                if (report_doc != null && m_report.ProcesujXML(report_doc, null, prepisLP, true) > 0)
                {
                    m_report.LoadFromXML();
                    sArchive = m_report.Archive;
                }

                // Report-card adjustments run only when no generic form is in use.
                if (m_generickeTlacivo == null)
                {
                    sArchive = OpravVysvedcenie(m_Form, m_report, sArchive, m_generickeTlacivoSettings);
                }

                // For the "poukaz" report with a panel and either of its two print preferences
                // off, data elements are removed: elements with y below 1750 follow the issue
                // preference, the rest the acceptance preference. Only elements whose Value holds
                // a <prop> or <ask> are removed, so fixed text stays.
                if (m_report.Control == "poukaz" && control != null && (!DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie || !DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie))
                {
                    XmlDocument report_doc_xml = PrintReport.ParseXML(sArchive);
                    if (report_doc_xml != null)
                    {
                        XmlElement report_doc_elem = report_doc_xml.DocumentElement;
                        if (report_doc_elem != null)
                        {
                            int pocetZmien = 0;

                            XmlNode report_set = XMLTools.GetSubNode(report_doc_elem, "ReportSet");
                            if (report_set != null)
                            {
                                XmlNode report_detail = XMLTools.GetSubNode(report_set, "DetailSection");
                                if (report_detail != null)
                                {
                                    XmlNode report_section = XMLTools.GetSubNode(report_detail, "Section");
                                    if (report_section != null)
                                    {
                                        // Nodes are collected first and removed after the loop,
                                        // since removing while enumerating ChildNodes would break
                                        // the enumeration.
                                        List<XmlNode> nodesToDel = new List<XmlNode>();
                                        foreach (XmlNode print_element in report_section.ChildNodes)
                                        {
                                            if (print_element.Name == "PrintElement")
                                            {
                                                XmlNode position_xml = XMLTools.GetSubNode(print_element, "Position");
                                                if (position_xml != null)
                                                {
                                                    XmlNode y_xml = XMLTools.GetSubNode(position_xml, "y");
                                                    if (y_xml != null)
                                                    {
                                                        double posY = Tools.StrToDouble(y_xml.InnerText, -1);
                                                        // Elements without a positive y are kept.
                                                        if (posY > 0)
                                                        {
                                                            int divide = 1750;
                                                            if ((posY < divide && !DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie) || (posY >= divide && !DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie))
                                                            {
                                                                XmlNode guide_from_xml = XMLTools.GetSubNode(print_element, "Value");
                                                                if (guide_from_xml != null)
                                                                {
                                                                    if (XMLTools.GetSubNode(guide_from_xml, "prop") != null || XMLTools.GetSubNode(guide_from_xml, "ask") != null)
                                                                    {
                                                                        nodesToDel.Add(print_element);
                                                                        pocetZmien++;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        foreach (XmlNode deleteNode in nodesToDel)
                                        {
                                            report_section.RemoveChild(deleteNode);
                                        }
                                    }
                                }
                            }

                            // The archive is rebuilt only when something was removed.
                            if (pocetZmien > 0)
                            {
                                sArchive = PrintReport.LoadFromXML(report_doc_xml);
                                frmChooseReport.InvalidujReport(m_report);
                            }
                        }
                    }
                }
            }

            // When MainForm.m_tptEnabled is false and both of these report properties are set,
            // every Polygon print element of every detail section is removed.
            if (!MainForm.m_tptEnabled && m_report.SevtSkladoveCislo != null && m_report.SevtSkladoveCislo != "" && m_report.SevtImpresia != null && m_report.SevtImpresia != "")
            {
                XmlDocument report_doc_xml = PrintReport.ParseXML(sArchive);
                if (report_doc_xml != null)
                {
                    XmlElement report_doc_elem = report_doc_xml.DocumentElement;
                    if (report_doc_elem != null)
                    {
                        int pocetZmien = 0;

                        XmlNode report_set = XMLTools.GetSubNode(report_doc_elem, "ReportSet");
                        if (report_set != null)
                        {
                            foreach (XmlNode report_detail in report_set.ChildNodes)
                            {
                                if (report_detail != null && report_detail.Name == "DetailSection")
                                {
                                    XmlNode report_section = XMLTools.GetSubNode(report_detail, "Section");
                                    if (report_section != null)
                                    {
                                        List<XmlNode> nodesPolygon = new List<XmlNode>();
                                        foreach (XmlNode print_element in report_section.ChildNodes)
                                        {
                                            if (print_element.Name == "PrintElement" && print_element.Attributes["Type"] != null && print_element.Attributes["Type"].Value == "Polygon")
                                            {
                                                nodesPolygon.Add(print_element);
                                                pocetZmien++;
                                            }
                                        }

                                        foreach (XmlNode printElement in nodesPolygon)
                                        {
                                            report_section.RemoveChild(printElement);
                                        }
                                    }
                                }
                            }
                        }
                        if (pocetZmien > 0)
                        {
                            sArchive = PrintReport.LoadFromXML(report_doc_xml);
                            frmChooseReport.InvalidujReport(m_report);
                        }
                    }
                }

            }

            // Ask values are substituted into the archive through
            // Premenna.ParseReportPremenneArchive when the report has any.
            if (localAskValuesList != null && localAskValuesList.Count > 0)
            {
                sArchive = Premenna.ParseReportPremenneArchive(m_Form, sArchive);
            }

            // Missing background files are fetched in edit mode with the scan flag, or always for
            // public backgrounds; public ones live in a "podklady" folder under the report's tab,
            // created first when absent.
            if (MainForm.m_povolitScanReport && !m_bUkazkaOnly || m_report.PodkladyVerejneTlacene)
            {
                if (m_report.Podklady != null && m_report.Podklady.Length > 0)
                {
                    for (int iPocitadlo = 0; iPocitadlo < m_report.Podklady.Length; iPocitadlo++)
                    {
                        string podkladVzdial = m_report.Podklady[iPocitadlo];
                        string podkladLokal = m_report.GetPodkladSubor(iPocitadlo + 1);

                        if (m_report.PodkladyVerejneTlacene)
                        {
                            string strPodkDir = Tools.GetRepDir() + "/" + m_report.TabPredLinkovanim.ToLower() + "/podklady";
                            if (!Directory.Exists(strPodkDir))
                            {
                                Directory.CreateDirectory(strPodkDir);
                            }
                        }

                        if (!File.Exists(podkladLokal))
                        {
                            DownloadPodklad(podkladVzdial, podkladLokal, m_report.PodkladyVerejneTlacene ? m_report.Tab : null);
                        }
                    }
                }
            }

            // The control receives the archive only here, after every change above.
            MainTools.Tools.EvidujRunLog("frmPreview::LoadReport Open");
            m_DBR.Open(sArchive);

            return true;
        }

        /// <summary>
        /// Asks the web service about a background file and downloads it. The reply is ASCII text
        /// "OK &lt;size&gt; &lt;hash&gt;"; any other first word does nothing. The local file is
        /// written only when its MD5, encoded by DataManag.StringWebZakoduj, differs from the
        /// service's hash ignoring case, and all &lt;size&gt; bytes arrive. Every error, including
        /// a missing connection, is swallowed, so loading goes on without the file.
        /// </summary>
        private static void DownloadPodklad(string subor, string lokalnySubor, string useReportTab)
        {
            string vendorMd5 = "";
            string ourMd5 = "";
            int iCount = 0;

            try
            {
                MainTools.Tools.SetupProxy();

                WebClient client = new WebClient();

                string sURL = agenda2.WebSluzby.Adresa("https://podklady.example/podklady/get.php?podklad=" + subor);
                // Public backgrounds send their tab as a "dir" parameter and use it as a folder in
                // the download path.
                if (useReportTab != null)
                {
                    sURL += "&dir=" + useReportTab.ToLower();
                }

                byte[] podklad = client.DownloadData(sURL);
                string podkladTxt = System.Text.Encoding.ASCII.GetString(podklad);
                string[] podkladDef = podkladTxt.Split(' ');



                if (podkladDef[0] == "OK")
                {
                    // LoadReport calls this only for missing files, so from there the hash step is
                    // skipped and the file is always downloaded.
                    if (File.Exists(lokalnySubor))
                    {
                        byte[] fileToMd5 = Tools.ReadFile(lokalnySubor);
                        System.Security.Cryptography.MD5 md5Encoder = new System.Security.Cryptography.MD5CryptoServiceProvider();
                        byte[] md5bytes = md5Encoder.ComputeHash(fileToMd5);
                        ourMd5 = DataManag.StringWebZakoduj(md5bytes, false);
                    }

                    vendorMd5 = podkladDef[2];

                    if (ourMd5 != "" && ourMd5.ToLower() == vendorMd5.ToLower())
                    {
                        // lokalny subor je aktualny
                    }
                    else
                    {
                        // A size of 0 downloads nothing.
                        iCount = MainTools.Tools.StrToInt(podkladDef[1], 0);

                        if (iCount != 0)
                        {
                            string url = agenda2.WebSluzby.Adresa("https://podklady.example/podklady/");
                            if (useReportTab != null)
                            {
                                url += useReportTab.ToLower() + "/";
                            }
                            url += subor;

                            System.IO.Stream inputStream = client.OpenRead(url);

                            // The buffer has exactly the announced size; each read takes at most 1
                            // MiB and the loop stops at end of stream or when the buffer is full.
                            Byte[] buffer = new byte[iCount];
                            int bytesReadX = 0;
                            int totalRead = 0;

                            try
                            {
                                while (true)
                                {
                                    bytesReadX = inputStream.Read(buffer, totalRead, Math.Min(1048576, iCount - totalRead) );
                                    if (bytesReadX == 0)
                                    {
                                        break;
                                    }

                                    totalRead += bytesReadX;

                                    if (totalRead == iCount) { break; }

                                    // Application.DoEvents keeps the window responsive during a
                                    // long download.
                                    Application.DoEvents();
                                }
                            }
                            finally
                            {
                                inputStream.Close();
                            }
                            // A short download is not written, so the file stays missing and the
                            // next load tries again.
                            if (totalRead == iCount)
                            {
                                MainTools.Tools.WriteFile(lokalnySubor, buffer);
                            }
                        }
                    }


                }
            }
            catch
            {
                // internetove pripojenie nie je dostupne
            }
        }

        /// <summary>
        /// Sets the element's "Print" attribute to the given number, counting a change only when
        /// the attribute was missing or different. For example an existing "Print" of "7" set to 7
        /// leaves the counter as it was.
        /// </summary>
        static void SetPrintElementTlacitIba(XmlDocument xmlDoc, XmlNode printElement, int print, ref int changes)
        {
            XmlNode xPrint = printElement.Attributes["Print"];
            if (xPrint == null)
            {
                changes++;
                xPrint = XMLTools.AddAttribute(xmlDoc, printElement, "Print", print.ToString());
            }
            else
            {
                if (xPrint.Value != print.ToString())
                {
                    changes++;
                    xPrint.Value = print.ToString();
                }
            }
        }

        /// <summary>
        /// Adjusts a report-card layout (tab "vysved", mode not VZOR) and returns the archive,
        /// changed or not; the report and the chooser's cache are updated only when the counter
        /// shows changes. In each detail section, subjects are found through elements whose prop
        /// ends with "p_nazov_vysved"; each is keyed by its GuideFromObject ID.
        /// </summary>
        public static string OpravVysvedcenie(MainForm m_Form, PrintReport report, string archive, GenerickeTlacivoSettings gtSettings)
        {
            if (report.Tab != null && report.Tab.ToLower() == "vysved")
            {
                if (gtSettings == null || gtSettings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
                {
                    XmlDocument xmlDoc = PrintReport.ParseXML(archive);
                    if (xmlDoc != null)
                    {
                        XmlElement xmlDocEl = xmlDoc.DocumentElement;
                        if (xmlDocEl != null)
                        {
                            XmlNode xmlSet = XMLTools.GetSubNode(xmlDocEl, "ReportSet");
                            if (xmlSet != null)
                            {
                                List<XmlNode> mzdDatumVsetky = new List<XmlNode>();
                                List<XmlNode> mzdMesteVsetky = new List<XmlNode>();

                                List<XmlNode> mzdTriednyVsetky = new List<XmlNode>();
                                List<XmlNode> mzdRiaditelVsetky = new List<XmlNode>();


                                int pocetZmien = 0;

                                // Date, place, class-teacher and director props are collected
                                // across all detail sections for the half-year step after the
                                // loop.
                                foreach (XmlNode printElem in xmlSet.ChildNodes)
                                {
                                    if (printElem == null || printElem.Name != "DetailSection")
                                    {
                                        continue;
                                    }

                                    XmlNode xmlSection = XMLTools.GetSubNode(printElem, "Section");
                                    if (xmlSection != null)
                                    {
                                        Dictionary<string, XmlNode> mapaVyskrtavanie = new Dictionary<string, XmlNode>();

                                        foreach (XmlNode printNode in xmlSection.ChildNodes)
                                        {
                                            if (printNode.Name != "PrintElement")
                                            {
                                                continue;
                                            }

                                            XmlNode xmlValue = XMLTools.GetSubNode(printNode, "Value");
                                            if (xmlValue != null && xmlValue.HasChildNodes)
                                            {
                                                XmlNode xmlNode = XMLTools.GetSubNode(xmlValue, "prop");
    
                                                if (xmlNode != null)
                                                {
                                                    string str = xmlNode.InnerText;

                                                    if ((str.EndsWith("p_nazov_vysved")))
                                                    {
                                                        XmlNode xmlGuideNode = XMLTools.GetSubNode(printNode, "GuideFromObject");
                                                        if (xmlGuideNode != null)
                                                        {
                                                            string strGuide = xmlGuideNode.InnerText;
                                                            mapaVyskrtavanie[strGuide] = xmlNode;
                                                        }

                                                    }
                                                    else if (str.Contains("p_datum_v1") || str.Contains("p_datum_v2"))
                                                    {
                                                        mzdDatumVsetky.Add(xmlNode);
                                                    }
                                                    else if (str.Contains("Skola->Mieste_1") || str.Contains("Skola->Mieste_2"))
                                                    {
                                                        mzdMesteVsetky.Add(xmlNode);
                                                    }
                                                    else if (str.Contains("Trieda->Triedny_1") || str.Contains("Trieda->Triedny_2"))
                                                    {
                                                        mzdTriednyVsetky.Add(xmlNode);
                                                    }
                                                    else if (str.Contains("Skola->p_riaditel_1") || str.Contains("Skola->p_riaditel_2"))
                                                    {
                                                        mzdRiaditelVsetky.Add(xmlNode);
                                                    }
                                                }
                                            }
                                        }

                                        List<XmlNode> mzdListNove = new List<XmlNode>();

                                        foreach (XmlNode printNode in xmlSection.ChildNodes)
                                        {
                                            if (printNode.Name != "PrintElement")
                                            {
                                                continue;
                                            }
                                            // An element whose ID is a guide key gets Print 7, and
                                            // the element holding the subject-title prop gets
                                            // Print 5.
                                            XmlNode eleId = printNode.Attributes["ID"];
                                            if (eleId != null)
                                            {
                                                if (mapaVyskrtavanie.ContainsKey(eleId.Value))
                                                {
                                                    XmlNode xmlNode = mapaVyskrtavanie[eleId.Value];

                                                    XmlNode xmlParNode = xmlNode.ParentNode.ParentNode;

                                                    SetPrintElementTlacitIba(xmlDoc, printNode, 7, ref pocetZmien);
                                                    SetPrintElementTlacitIba(xmlDoc, xmlParNode, 5, ref pocetZmien);

                                                    // The subject path is the prop text before its last
                                                    // "->": "Predmet3->p_nazov_vysved" gives "Predmet3".
                                                    // A trailing "ALT" selects the ALT name.
                                                    string strGuide = xmlNode.InnerText;
                                                    int iPoslednyOdkaz = strGuide.LastIndexOf("->");
                                                    string strGuideStrom = strGuide.Substring(0, iPoslednyOdkaz);
                                                    string strSuffix = "";
                                                    if (strGuide.EndsWith("ALT")) { strSuffix = "ALT"; }
                                                    List<XmlNode> mzdAktualNode = new List<XmlNode>();

                                                    PrintElement peTelocvik = null;

                                                    // Elements with a p_meno prop under the same path
                                                    // are gathered, and the first element whose Value
                                                    // text mentions "matematika" serves as the layout
                                                    // sample.
                                                    foreach (XmlNode sileNode in xmlSection.ChildNodes)
                                                    {
                                                        if (sileNode.Name != "PrintElement")
                                                        {
                                                            continue;
                                                        }
                                                        if (sileNode == xmlParNode)
                                                        {
                                                            continue;
                                                        }

                                                        XmlNode xmlValueInside = XMLTools.GetSubNode(sileNode, "Value");
                                                        if (xmlValueInside != null && xmlValueInside.HasChildNodes)
                                                        {
                                                            XmlNode xmlNodeInside = XMLTools.GetSubNode(xmlValueInside, "prop");
                                                            if (xmlNodeInside != null)
                                                            {
                                                                string strI = xmlNodeInside.InnerText;
                                                                if (strI.Contains("p_meno") || strI.Contains("p_menoALT"))
                                                                {
                                                                    if (strI.StartsWith(strGuideStrom))
                                                                    {
                                                                        mzdAktualNode.Add(sileNode);
                                                                    }
                                                                }
                                                            }

                                                            if (peTelocvik == null && xmlValueInside.InnerText.ToLower().Contains("matematika"))
                                                            {
                                                                // vzorovy prvok pre polohu a odsadenie
                                                                peTelocvik = new PrintElement(sileNode);

                                                            }


                                                        }
                                                    }

                                                    // With exactly one such name element it gets Print
                                                    // 4, "-" as dot characters and, given a sample, the
                                                    // sample's left edge while keeping its own right
                                                    // edge, plus the sample's offset and alignment. Left
                                                    // 500 and width 300 with a sample at 400 give left
                                                    // 400 and width 400.
                                                    if (mzdAktualNode.Count == 1)
                                                    {
                                                        // jeden predmet
                                                        SetPrintElementTlacitIba(xmlDoc, mzdAktualNode[0], 4, ref pocetZmien);

                                                        PrintElement peWork = new PrintElement(mzdAktualNode[0]);

                                                        peWork.dotChars = "-";

                                                        if (peTelocvik != null)
                                                        {
                                                            if (peWork.rect.Left > peTelocvik.rect.Left)
                                                            {
                                                                float fRozdiel = peWork.rect.Left - peTelocvik.rect.Left;
                                                                peWork.rect.X = peTelocvik.rect.Left;
                                                                peWork.rect.Width += fRozdiel;
                                                            }

                                                            peWork.m_OffsetX1 = peTelocvik.m_OffsetX1;
                                                            peWork.hAlign = peTelocvik.hAlign;
                                                        }
                                                        peWork.UpdateXML(xmlDoc);

                                                    }
                                                    else
                                                    {
                                                        // Otherwise a copy of the title element shows the
                                                        // subject name with "–" dots and Print 4, placed
                                                        // like the sample when there is one, and keeps two
                                                        // thirds of its width: 300 becomes 200.
                                                        PrintElement peUzavera = new PrintElement(xmlParNode);
                                                        PrintElement peValueNew = peUzavera.MakeCopy();
                                                        peValueNew.val = "?#<prop>" + strGuideStrom + "->p_meno" + strSuffix + "</prop>";
                                                        peValueNew.dotChars = "–";
                                                        peValueNew.m_print = 4;

                                                        if (peTelocvik != null)
                                                        {
                                                            peValueNew.rect.X = peTelocvik.rect.X;
                                                            peValueNew.rect.Width = peTelocvik.rect.Width;

                                                            peValueNew.m_OffsetX1 = peTelocvik.m_OffsetX1;
                                                            peValueNew.m_OffsetX2 = peTelocvik.m_OffsetX2;
                                                        }

                                                        peValueNew.rect.Width = 2f * peValueNew.rect.Width / 3f;

                                                        peValueNew.UpdateXML(xmlDoc);
                                                        // New elements are appended after the loop, because
                                                        // ChildNodes must not change while it is enumerated.
                                                        mzdListNove.Add(peValueNew.XML);
                                                    }
                                                }
                                            }
                                        }

                                        foreach (XmlNode xmlPrintNode in mzdListNove)
                                        {
                                            xmlSection.AppendChild(xmlPrintNode);
                                        }
                                    }
                                }


                                #region datumy vysvedceni
                                // When gtSettings.GetVydaniePolrok returns 1 or 2, the place,
                                // class-teacher, director and date props all switch to that
                                // half-year. A list changes only when it holds one or two props
                                // sharing the same suffix: ["Skola->Mieste_1"] with 2 becomes
                                // "Skola->Mieste_2", while a list mixing "_1" and "_2" stays.
                                int iOdkladaneRiadky = 0;
                                if (gtSettings != null)
                                {
                                    iOdkladaneRiadky = gtSettings.GetVydaniePolrok(m_Form, null);
                                }

                                if (iOdkladaneRiadky == 1 || iOdkladaneRiadky == 2)
                                {
                                    List<XmlNode>[] zoznamy = new List<XmlNode>[] { mzdMesteVsetky, mzdTriednyVsetky, mzdRiaditelVsetky };
                                    foreach (List<XmlNode> conSecList in zoznamy)
                                    {
                                        if (conSecList.Count == 1 || conSecList.Count == 2)
                                        {
                                            string strOcakavana = null;
                                            foreach (XmlNode conF in conSecList)
                                            {
                                                if (conF.InnerText.Contains("_1"))
                                                {
                                                    if (strOcakavana == "_1" || strOcakavana == null)
                                                    {
                                                        strOcakavana = "_1";
                                                        continue;
                                                    }
                                                }
                                                if (conF.InnerText.Contains("_2"))
                                                {
                                                    if (strOcakavana == "_2" || strOcakavana == null)
                                                    {
                                                        strOcakavana = "_2";
                                                        continue;
                                                    }
                                                }
                                                strOcakavana = null;
                                                break;
                                            }
                                            if (strOcakavana != null)
                                            {
                                                foreach (XmlNode eF in conSecList)
                                                {
                                                    // Both suffixes are replaced, so whichever one the
                                                    // list uses becomes the chosen half-year.
                                                    eF.InnerText = eF.InnerText.Replace("_1", "_" + iOdkladaneRiadky).Replace("_2", "_" + iOdkladaneRiadky);
                                                    pocetZmien++;
                                                }
                                            }
                                        }
                                    }

                                    // Dates follow the same rule with "v1" and "v2".
                                    if (mzdDatumVsetky.Count == 1 || mzdDatumVsetky.Count == 2)
                                    {
                                        string strOcakavana = null;
                                        foreach (XmlNode conD in mzdDatumVsetky)
                                        {
                                            if (conD.InnerText.Contains("v1"))
                                            {
                                                if (strOcakavana == "v1" || strOcakavana == null)
                                                {
                                                    strOcakavana = "v1";
                                                    continue;
                                                }
                                            }
                                            if (conD.InnerText.Contains("v2"))
                                            {
                                                if (strOcakavana == "v2" || strOcakavana == null)
                                                {
                                                    strOcakavana = "v2";
                                                    continue;
                                                }
                                            }
                                            strOcakavana = null;
                                            break;
                                        }
                                        if (strOcakavana != null)
                                        {
                                            foreach (XmlNode eD in mzdDatumVsetky)
                                            {
                                                eD.InnerText = eD.InnerText.Replace("v1", "v" + iOdkladaneRiadky).Replace("v2", "v" + iOdkladaneRiadky);
                                                pocetZmien++;
                                            }
                                        }
                                    }
                                }
                                #endregion


                                // The document is serialized back and stored on the report only
                                // when the counter is positive.
                                if (pocetZmien > 0)
                                {
                                    archive = PrintReport.LoadFromXML(xmlDoc);
                                    report.Archive = archive;
                                    frmChooseReport.InvalidujReport(report);
                                }


                            }
                        }
                    }
                }
            }

            return archive;
        }

        /// <summary>
        /// Must be called before LoadReport to take effect there.
        /// </summary>
        public void SetRozmenitPredEditaciou(bool bSet)
        {
            m_bRozmenitPredEditaciou = bSet;
        }

        /// <summary>
        /// The control expects 1 to allow editing and 0 to forbid it.
        /// </summary>
        public void SetEditMode(bool bSet)
        {
            if (bSet)
            {
                m_DBR.SetAllowEdit(1);
            }
            else
            {
                m_DBR.SetAllowEdit(0);
            }
        }

        /// <summary>
        /// Keeps the control filling the window, 14 pixels narrower and 40 pixels lower than the
        /// form.
        /// </summary>
        private void frmPreview_Resize(object sender, System.EventArgs e)
        {
            m_DBR.Width = this.Width - m_DBR.Left - 14;
            m_DBR.Height = this.Height - m_DBR.Top - 40;
        }

        /// <summary>
        /// Style names are a fixed comma list, the last one also followed by a comma.
        /// </summary>
        private void m_DBR_DBRGetPropStyleNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropStyleNamesEvent e)
        {
            StringBuilder sbBuild = new StringBuilder();
            sbBuild.Append("Známka: číslo");
            sbBuild.Append(",Známka: správanie-slovo");
            sbBuild.Append(",Známka: slovo+rod");
            sbBuild.Append(",Známka v 2.páde: slovo+rod");
            sbBuild.Append(",Známka: ZUŠ");
            sbBuild.Append(",Známka: slovné hod.+výsledky");
            sbBuild.Append(",Známka: slovné hod.+dosiahol výsledky");
            sbBuild.Append(",Dátum: dd.mmmm rrrr");
            sbBuild.Append(",Dátum: dd.mmmm(p) rrrr");
            sbBuild.Append(",Známka: správanie-slovo ŠZŠ");
            sbBuild.Append(",Číslo: nulu nepísať");
            sbBuild.Append(",Číslo: -čiarky-");
            sbBuild.Append(",Číslo: --čiarky--,");

            e.strPropStyles = sbBuild.ToString();
        }

        /// <summary>
        /// Exact, case-sensitive match against each entry.
        /// </summary>
        static bool in_array(string s, string[] array)
        {
            foreach (string val in array) { if (val == s) { return true; } }
            return false;
        }

        /// <summary>
        /// Map from Skoly column names to general ask-value names, and its reverse; both are built
        /// lazily by SkolaVseobInit.
        /// </summary>
        static Hashtable m_skola2vseob = null;
        static Hashtable m_vseob2skola = null;

        static void SkolaVseobInit()
        {
            // Built once. The reverse map also sends "Mieste_2" and "Miesto_2" to the same columns
            // as "Mieste" and "Miesto".
            if (m_skola2vseob == null)
            {
                m_skola2vseob = new Hashtable();
                m_skola2vseob.Add("Nazov","Meno školy");
                m_skola2vseob.Add("ICO","IČO Školy");
                m_skola2vseob.Add("p_riaditel","Riaditeľ školy");
                m_skola2vseob.Add("Obec","Miesto");
                m_skola2vseob.Add("p_mieste","Mieste");
                m_skola2vseob.Add("PSC","PSC");
                m_skola2vseob.Add("p_telefon","Telefón");
                m_skola2vseob.Add("p_email","E-mail školy");

                m_vseob2skola = new Hashtable();
                foreach (string skvyp in m_skola2vseob.Keys)
                {
                    string vsvyp = (string)m_skola2vseob[skvyp];
                    m_vseob2skola.Add(vsvyp, skvyp);    
                }

                m_vseob2skola.Add("Mieste_2", m_vseob2skola["Mieste"]);
                m_vseob2skola.Add("Miesto_2", m_vseob2skola["Miesto"]);
            }
        }

        /// <summary>
        /// True when the ask name has a Skoly column behind it in the reverse map.
        /// </summary>
        static bool SkolaVseobJeAskValue(string v)
        {
            SkolaVseobInit();

            if (m_vseob2skola.ContainsKey(v))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Strips the markers "#ll:", "#lg:" and "#lp:" from an ask name and returns their numbers.
        /// Each marker runs to the next '#' or the end, and that '#' is kept to start the next
        /// marker, so the order ll, lg, lp matters. "Meno#ll:3#lg:10" gives lineLocal 3 and
        /// "Meno#lg:10", then lineGlobal 10 and "Meno". Absent markers leave the ref values
        /// unchanged.
        /// </summary>
        public static void SpracujAskHodnotaParametre(ref string askVal, ref int lineLocal, ref int lineGlobal, ref int linePropRow)
        {
            #region lineLocal
            int iIndexLine = askVal.IndexOf("#ll:");
            if (iIndexLine >= 0)
            {
                int iEndIndex = askVal.IndexOf('#', iIndexLine + 1);
                if (iEndIndex < 0)
                {
                    iEndIndex = askVal.Length;
                }

                lineLocal = MainTools.Tools.StrToInt(askVal.Substring(iIndexLine + 4, iEndIndex - iIndexLine - 4));

                askVal = askVal.Substring(0, iIndexLine) + askVal.Substring(iEndIndex);
            }
            #endregion
            #region lineGlobal
            iIndexLine = askVal.IndexOf("#lg:");
            if (iIndexLine >= 0)
            {
                int iEndIndex = askVal.IndexOf('#', iIndexLine + 1);
                if (iEndIndex < 0)
                {
                    iEndIndex = askVal.Length;
                }
                lineGlobal = MainTools.Tools.StrToInt(askVal.Substring(iIndexLine + 4, iEndIndex - iIndexLine - 4));
                askVal = askVal.Substring(0, iIndexLine) + askVal.Substring(iEndIndex);
            }
            #endregion
            #region linePropRow
            iIndexLine = askVal.IndexOf("#lp:");
            if (iIndexLine >= 0)
            {
                int iEndIndex = askVal.IndexOf('#', iIndexLine + 1);
                if (iEndIndex < 0)
                {
                    iEndIndex = askVal.Length;
                }

                linePropRow = MainTools.Tools.StrToInt(askVal.Substring(iIndexLine + 4, iEndIndex - iIndexLine - 4));

                askVal = askVal.Substring(0, iIndexLine) + askVal.Substring(iEndIndex);
            }
            #endregion
        }

        /// <summary>
        /// Answers one ask value after stripping the line markers. "DokumentID" is answered
        /// directly; then come the VZOR mask and the report-card panel's half-years; finally the
        /// source: ignored names from the database helper, names from the local list, or database
        /// settings, which also add the name to the list.
        /// </summary>
        private void m_DBR_DBRGetAskValue(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetAskValueEvent e)
        {
            string sAskVal = e.strAsk;
            int lineLocal = 0;
            int lineGlobal = 0;
            int linePropRow = 0;

            SpracujAskHodnotaParametre(ref sAskVal, ref lineLocal, ref lineGlobal, ref linePropRow);

            string strValue = "";

            // Document ID "344" with languages {"SK","EN"} gives "344sk+en"; a single SK language
            // leaves "344".
            if (sAskVal == "DokumentID")
            {
                string str_globDokumentID = "";
                if (m_report != null && m_report.DokumentID != null)
                {
                    str_globDokumentID = m_report.DokumentID;
                    if (m_generickeTlacivo != null)
                    {
                        if (m_generickeTlacivo.Settings.m_langs.Length >= 2 || !m_generickeTlacivo.Settings.LangSK)
                        {
                            for (int i = 0; i < m_generickeTlacivo.Settings.m_langs.Length; i++)
                            {
                                if (i > 0)
                                {
                                    str_globDokumentID += "+";
                                }
                                str_globDokumentID += m_generickeTlacivo.Settings.m_langs[i].ToLower();
                            }
                        }
                    }
                }

                e.strValue = str_globDokumentID;
                return;
            }

            GenerickeTlacivoSettings gtSettings = GetGenerickeTlacivoSettings();
            if (gtSettings != null)
            {
                // VZOR blanks every ask value except "Riaditeľ v rode", which goes on to the
                // normal lookup.
                if (gtSettings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
                {
                    e.strValue = "";

                    if (sAskVal == "Riaditeľ v rode")
                    {
                        // continue
                    }
                    else
                    {
                        return;
                    }
                }
            }

            if (m_report.Control == "vysvedcenie" && control != null)
            {
                // A hidden half-year starts the value with "@null". For the first half-year the
                // real value follows when KreslimeAjNullPolickaPolrok1 returns true; otherwise the
                // answer is only "@null".
                if (!isFieldDruhyPolrok(sAskVal) && !(((controlWizardVysvedcenie)control)).checkPrvyPolrok.Checked)
                {
                    strValue = "@null";
                    if (!KreslimeAjNullPolickaPolrok1())
                    {
                        e.strValue = strValue;
                        return;
                    }
                }

                if (isFieldDruhyPolrok(sAskVal) && !(((controlWizardVysvedcenie)control)).checkDruhyPolrok.Checked)
                {
                    strValue = "@null";
                    if (!KreslimeAjNullPolickaPolrok2())
                    {
                        e.strValue = strValue;
                        return;
                    }
                }
            }

            // Names reported by Premenna.IsIgnored are read through the database helper and
            // appended after any "@null".
            if (Premenna.IsIgnored(sAskVal))
            {
                strValue += m_Form.m_DataManag.GetAskValue(sAskVal, false, true);
            }
            else if (localAskValuesList != null && localAskValuesList.ContainsKey(sAskVal))
            {
                if (MainForm.m_reg2009cached)
                {
                    // With the 2009 flag "Číslo listu" becomes a running number per printed row,
                    // taken from the lg marker.
                    if (sAskVal == "Číslo listu")
                    {
                        string evPrintLogVal = GetCisloListuValue(lineGlobal);
                        strValue += evPrintLogVal;
                    }
                    else
                    {
                        Premenna pom = localAskValuesList[sAskVal];
                        // With the school-branch preference, general school values come from the
                        // student's own school: the student is found by base table and the lp
                        // marker, and its StudentExtra row gives the SkolaID. A missing row or
                        // empty column falls back to the ask value.
                        if (DataFormat.pref_student_skola_organizacna_zlozka && SkolaVseobJeAskValue(pom.Key))
                        {
                            MainDataSet.SkolyRow rowSkola = null;
                            MainDataSet.StudentRow rowStudent = null;
                            if (m_report.BaseTable == "Student")
                            {
                                // For "Student" the lp marker indexes the Student table; for
                                // "Vysvedcenie" and "Maturita" it indexes the base table and the
                                // student is found by its IDs; other base tables find no student.
                                if (linePropRow >= 0 && m_Form.GetDataSet().Student.Rows.Count > linePropRow)
                                {
                                    rowStudent = m_Form.GetDataSet().Student[linePropRow];
                                }
                            }
                            else if (m_report.BaseTable == "Vysvedcenie")
                            {
                                if (m_Form.GetDataSet().Tables[m_report.BaseTable].Rows.Count > linePropRow)
                                {
                                    DataRow rowData = m_Form.GetDataSet().Tables[m_report.BaseTable].Rows[linePropRow];
                                    rowStudent = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
                                        (int)rowData["StudentID"], (int)rowData["YearID"], (int)rowData["Kopia"]
                                    );
                                }
                            }
                            else if (m_report.BaseTable == "Maturita")
                            {
                                if (m_Form.GetDataSet().Tables[m_report.BaseTable].Rows.Count > linePropRow)
                                {
                                    DataRow rowData = m_Form.GetDataSet().Tables[m_report.BaseTable].Rows[linePropRow];
                                    rowStudent = m_Form.m_DataManag.FindStudentFromIDs((int)rowData["StudentID"], (int)rowData["YearID"]);
                                }
                            }

                            if (rowStudent != null)
                            {
                                m_Form.m_DataProp.FillReportTable("StudentExtra", false);
                                MainDataSet.StudentExtraRow rowStudextend = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(rowStudent.StudentID,
                                    rowStudent.YearID, rowStudent.Kopia);

                                if (rowStudextend != null)
                                {
                                    if (!rowStudextend.IsSkolaIDNull())
                                    {
                                        m_Form.m_DataProp.FillReportTable("Skoly", false);
                                        rowSkola = m_Form.GetDataSet().Skoly.FindBySKOLAID(rowStudextend.SkolaID);
                                    }
                                }
                            }
                            if (rowSkola != null)
                            {
                                string strVyp = (string)m_vseob2skola[pom.Key];

                                if (rowSkola[strVyp] != System.DBNull.Value && rowSkola[strVyp].ToString() != "")
                                {
                                    strValue += rowSkola[strVyp].ToString();
                                }
                                else
                                {
                                    strValue += pom.Value;
                                }

                            }
                            else
                            {
                                strValue += pom.Value;
                            }
                        }
                        else
                        {
                            strValue += pom.Value;
                        }
                    }
                }
                else
                {
                    strValue += localAskValuesList[sAskVal].Value;
                }
            }
            else
            {
                // A name seen for the first time is added to the local list, green with the stored
                // value when the database has one, white and empty otherwise, so the ask-value
                // editor can show it.
                string strFromDBSettings = m_Form.m_DataManag.GetAskValue(sAskVal, true, true);
                if (strFromDBSettings != null)
                {
                    if (localAskValuesList != null)
                    {
                        localAskValuesList.Add(sAskVal, new Premenna(sAskVal, strFromDBSettings, PremennaType.Green, 0));
                    }
                    strValue += strFromDBSettings;
                }
                else
                {
                    if (localAskValuesList != null)
                    {
                        localAskValuesList.Add(sAskVal, new Premenna(sAskVal, "", PremennaType.White, 0));
                    }
                    if (strValue == null)
                    {
                        strValue = "";
                    }
                }
            }

            e.strValue = strValue;
        }

        /// <summary>
        /// toto je validna hodnota pre aktualny riadok, lineGlobal sa musi pouzit len inkrement od 0 do poslednej. (2009)
        /// </summary>
        /// <param name="lineGlobal"></param>
        /// <returns></returns>
        private string GetCisloListuValue(int lineGlobal)
        {
            // Expands the sheet-number template for one row. The template must hold exactly one
            // "{digits}" group; its number plus lineGlobal replaces the group, zero-padded to the
            // group's width. "A/{0041}" with lineGlobal 3 gives "A/0044" and keeps "A/{0045}" as
            // candidate for the next start. Padding never shortens: "{99}" plus 5 gives "104".
            // Each result is cached by lineGlobal for DBRPrint.
            string sCL = "Číslo listu";

            if (m_id2CisloListu == null)
            {
                m_id2CisloListu = new Hashtable();
            }

            Premenna pom = localAskValuesList[sCL];

            string strReal = pom.Value;

            int iStart = strReal.IndexOf('{');
            int iEnd = strReal.IndexOf('}', iStart + 1);

            if (iStart >= 0 && iEnd > 0)
            {
                if (strReal.IndexOf('{', iStart + 1) < 0 && strReal.IndexOf('}', iEnd + 1) < 0)
                {
                    int iLenPos = iEnd - iStart - 1;
                    int nMidle = MainTools.Tools.StrToInt(strReal.Substring(iStart + 1, iLenPos)) + lineGlobal;

                    string strMidle = nMidle.ToString().PadLeft(iLenPos, '0');

                    string realNow = strReal.Substring(0, iStart) + strMidle + strReal.Substring(iEnd + 1);

                    string realMax = strReal.Substring(0, iStart) + "{" + (nMidle + 1).ToString().PadLeft(iLenPos, '0') + "}" + strReal.Substring(iEnd + 1);

                    // The largest candidate by string comparison is kept; at equal width this
                    // matches numeric order.
                    if (m_maxCisloListuNaUlozenie == null || m_maxCisloListuNaUlozenie.CompareTo(realMax) < 0)
                    {
                        m_maxCisloListuNaUlozenie = realMax;
                    }

                    strReal = realNow;
                }
            }

            m_id2CisloListu[lineGlobal] = strReal;

            return strReal;
        }




        /// <summary>
        /// Ctrl+Alt turns the request into "save a copy": after the registration and admin check
        /// and a confirmation, the control's current definition is saved as "report_generovany.xml"
        /// beside the report file, overwriting an older copy only after a second Yes, and the form
        /// closes.
        /// </summary>
        private void m_DBR_DBREditAskValues(object sender, System.EventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != 0 && (ModifierKeys & Keys.Alt) != 0)
            {
                if (!m_Form.CheckRegistrationAndAdmin(2012, this))
                {
                    return;
                }

                if (DialogResult.Yes == evberaMessageBox.Show(this, "Má sa vytvoriť kópia momentálne zobrazenej tlačovej zostavy?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    FileInfo fiNewFile = new FileInfo(m_FileInfo.DirectoryName + "\\report_generovany.xml");
                    if (fiNewFile.Exists)
                    {
                        if (DialogResult.Yes != evberaMessageBox.Show(this, "Už existuje vygenerovaný starší súbor - inštancia niektorej generickej tlačovej zostavy, má sa prepísať?"
                            + "\r\n\r\n(Takúto rozmenenú tlačovú zostavu odporúčame vytvoriť iba ojedinele)", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                        {
                            return;
                        }
                    }

                    // The clone is prepared and saved, so m_report stays untouched.
                    PrintReport prepRel = (PrintReport)m_report.Clone();
                    PreSaveReport(prepRel, m_DBR.GetReportDef());

                    // A failed save shows the user console and keeps the form open.
                    if (!prepRel.SaveReport(fiNewFile))
                    {
                        m_Form.m_UserConsole.Show();
                        return;
                    }

                    evberaMessageBox.Show(this, "Kópia zobrazenej tlačovej zostavy bola vytvorená.", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
                    m_needsRefillTab = true;
                    Close();
                }
                return;
            }

            // Without Ctrl+Alt the ask-value editor opens, unless the list is empty.
            int iAskNum = localAskValuesList.Keys.Count;
            if (iAskNum == 0)
            {
                evberaMessageBox.Show(this, "Táto zostava nemá žiadnu variabilnú hodnotu.", "evbeRa Agenda - Oznam");
                return;
            }

            try
            {
                // The editor works on the same dictionary, so its changes apply to later ask
                // values; errors are logged and shown.
                frmEditAskValues frmEAV = new frmEditAskValues(m_Form, localAskValuesList, this);
                frmEAV.ShowDialog(this);
                frmEAV.Dispose();

                
            }
            catch (System.Exception ee)
            {
                Tools.EvidujCrash(ee);
                evberaMessageBox.Show(ee.Message);
            }

        }


        private void button1_Click(object sender, System.EventArgs e)
        {
            CloseReport();
        }
        /// <summary>
        /// Runs once at a time through the guard. During the wizard it only records the cancel and
        /// re-arms the guard. A preview closes at once; in edit mode the user is asked: Yes saves
        /// and closes (a failed save keeps the form open), No closes, Cancel keeps it open.
        /// </summary>
        public void CloseReport()
        {
            if (m_bAlreadyClosingReport)
            {
                return;
            }
            m_bAlreadyClosingReport = true;

            if (m_bInWizard)
            {
                m_bCancelInWizard = true;
                m_bAlreadyClosingReport = false;
                return;
            }

            if (m_bUkazkaOnly)
            {
                m_Form.m_UserConsole.Show();
                Close();
                return;
            }

            DialogResult drReport = evberaMessageBox.Show(this, "Chcete uložiť zmeny v tejto tlačovej zostave?", "evbeRa Agenda - Otázka"
                , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (drReport == DialogResult.Yes)
            {
                PreSaveReport(m_report, m_DBR.GetReportDef());
                if (!m_report.SaveReport(m_FileInfo))
                {
                    m_Form.m_UserConsole.Show();
                    m_bAlreadyClosingReport = false;
                    return;
                }
            }

            if (drReport != DialogResult.Cancel)
            {
                m_Form.m_UserConsole.Show();
                Close();
            }
            else
            {
                m_bAlreadyClosingReport = false;
            }
        }
        /// <summary>
        /// Closing always goes through CloseReport. When it re-armed the guard (wizard, Cancel,
        /// failed save) the close is cancelled. When the frame is closed, CloseReport's own Close()
        /// re-enters here, returns at once through the guard, and the window closes.
        /// </summary>
        private void frmPreview_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CloseReport();
            e.Cancel = !m_bAlreadyClosingReport;
        }

        /// <summary>
        /// Lists general value names for the designer, each followed by "|": the green names,
        /// "Číslo listu", then the Vseob table rows, skipping the two half-year "dátum odovzdania
        /// vysvedčenia" names in both sources.
        /// </summary>
        private void m_DBR_DBRGetVseobValues(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetVseobValuesEvent e)
        {
            StringBuilder sb = new StringBuilder();

            for (int iG = 0; iG < Premenna.GreenPremenne.Length; iG++)
            {
                string premName = Premenna.GreenPremenne[iG];
                if (!premName.StartsWith("1.polrok dátum odovzdania vysvedčenia") && !premName.StartsWith("2.polrok dátum odovzdania vysvedčenia"))
                {
                    sb.Append(premName);
                    sb.Append('|');
                }
            }

            sb.Append("Číslo listu|");

            for (int i = 0; i < m_Form.GetNonPrintDataSet().Vseob.Count; i++)
            {
                MainDataSet.VseobRow row = m_Form.GetNonPrintDataSet().Vseob[i];

                string strVseobVal = row.VseobName;
                if (!strVseobVal.StartsWith("1.polrok dátum odovzdania vysvedčenia") && !strVseobVal.StartsWith("2.polrok dátum odovzdania vysvedčenia"))
                {
                    sb.Append(row.VseobName);
                    sb.Append("|");
                }
            }
            e.strVseobValues = sb.ToString();
        }

        /// <summary>
        /// Sizes the control once when the form loads.
        /// </summary>
        private void frmPreview_Load(object sender, System.EventArgs e)
        {
            frmPreview_Resize(null, null);
        }

        /// <summary>
        /// Records what was printed. e.strRowIds reads "rowID=sheetRow,...". When sheet numbers are
        /// in use they are first computed for each row ID; then every valid row ID is collected
        /// and, with a sheet row after "=", mapped to the cached number at index sheetRow - 1.
        /// "12=1,15=2" maps rows 12 and 15 to cache entries 0 and 1; a missing entry maps to null.
        /// </summary>
        private void m_DBR_DBRPrint(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRPrintEvent e)
        {
            // PRINT LOG
            if (e.strRowIds != "")
            {
                string[] sRowIDs = e.strRowIds.Split(',');
                ArrayList rowIDs = new ArrayList();
                Hashtable cielListuMap = new Hashtable();

                if (m_id2CisloListu != null)
                {
                    foreach (string rowIDStr in sRowIDs)
                    {
                        if (rowIDStr != "")
                        {
                            string[] sparse = rowIDStr.Split('=');
                            string sRowID = sparse[0];

                            int nStringRowID = MainTools.Tools.StrToInt(sRowID, -1);
                            if (nStringRowID != -1)
                            {
                                GetCisloListuValue(nStringRowID);
                            }
                        }
                    }
                }

                foreach (string rowIDStr in sRowIDs)
                {
                    if (rowIDStr != "")
                    {
                        string[] sparse = rowIDStr.Split('=');
                        string sRowID = sparse[0];

                        int nStringRowID = MainTools.Tools.StrToInt(sRowID, -1);
                        if (nStringRowID != -1)
                        {
                            rowIDs.Add(nStringRowID);
                            if (sparse.Length >= 2)
                            {
                                int iCLRow = MainTools.Tools.StrToInt(sparse[1], -1);
                                if (m_id2CisloListu != null)
                                {
                                    object oCL = m_id2CisloListu[iCLRow - 1];
                                    cielListuMap[nStringRowID] = oCL;
                                }
                            }
                        }
                    }
                }
                m_frmChoose.EvidujPrintLog(m_report.BaseTable, m_report.Tab + "\\" + m_FileInfo.Name, m_report.PrintLogPopis, rowIDs, cielListuMap, localAskValuesList);
            }

            // Any print event counts, even with no row IDs, so Dispose will store the next sheet
            // number.
            m_boloTlacene = true;
        }

        /// <summary>
        /// Keeps the wizard panel only for the listed Control names; other names leave the current
        /// panel unchanged.
        /// </summary>
        public void HideFields(string strControl, Control control)
        {
            string str = strControl;
            switch (str)
            {
                default:
                    {
                        return;
                    }

                case "katalog":
                case "poukaz":
                case "vysvedcenie":
                case "prichod":
                    this.control = control;
                    return;

                case "maturita_opravna":
                case "maturita_opravna_optional":
                case "group_by":
                    this.control = control;
                    return;
            }
        }


        /// <summary>
        /// Export in progress, kept across PDFEXPORT commands until it reports Finished.
        /// </summary>
        PDFexport m_pdfExport = null;

        /// <summary>
        /// Reuses one exporter across PDFEXPORT commands, starting a new one when the previous has
        /// finished, and drops it as soon as this step finishes it.
        /// </summary>
        string SpracujPdfExport(string str)
        {
            if (m_pdfExport != null && m_pdfExport.Finished)
            {
                m_pdfExport = null;
            }

            if (m_pdfExport == null)
            {
                m_pdfExport = new PDFexport(m_Form);
            }

            string ret = m_pdfExport.Spracuj(this, str);

            if (m_pdfExport.Finished)
            {
                m_pdfExport = null;
            }

            return ret;


        }
    }
}
