/*
 * Prepares the bulk-command dialog held in frm for the command described by this HromadnyPrikaz
 * instance, then fills its list with one line per selected record. Aktivuj first sets the captions
 * and shows one primary input control chosen by usingType, plus an optional extra control chosen
 * by usingExtraType. A switch on name then loads the DataManag tables the command reads and fills
 * its combo boxes; the shared comboFilled flag keeps repeated activations from refilling them.
 * Next it gets the selected rows from frmHromadne.GetSelectedRows, loads the table named by
 * tabulkaNastavStlpec when the main view is not already showing it, and builds each list line from
 * a base text plus a bracketed current value. Because the per-row code for some commands reads
 * comboData2, the first switch must run before the row loop, and the method ends by enabling the
 * list and accept button and writing the count and help labels.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using MainTools;

namespace agenda2
{
    public partial class HromadnyPrikaz
    {
        /// <summary>
        /// Can be called again on the same instance. Captions, visibility, text box content and the
        /// list are rewritten each time, but comboFilled keeps its value between calls. Fills
        /// placed after a comboFilled check therefore run on the first activation only, while fills
        /// placed before it run every time.
        /// </summary>
        public void Aktivuj()
        {
            // The same title string is used both as the window caption and as the accept button
            // text.
            frm.Text = this.title;
            frm.btnPrijmi.Text = this.title;
            frm.labelData.Text = this.dataLabel;

            // Clearing the text first stops a value typed during an earlier activation from
            // carrying over. The text box is then shown only when usingType is Text.
            frm.txtData.Text = "";
            frm.txtData.Visible = this.usingType == HromadnyPrikazType.Text;

            // RemoveAllCombos runs before any Init method below, so the one primary Init call
            // chosen by usingType and the optional extra Init call both start from the state it
            // leaves. A usingType not listed in this chain initialises no primary control.
            RemoveAllCombos();
            if (usingType == HromadnyPrikazType.Text)
            {
                // The Text type passes the form's own txtData box to InitControl, instead of using
                // one of the data controls the other branches show.
                InitControl(frm.txtData, false);
            }
            else if (usingType == HromadnyPrikazType.JanusCombo)
            {
                InitJanusCombo();
                // Inside this branch the comparison is already known to be true, so the assignment
                // simply makes comboData visible. The later branches follow the same pattern for
                // their own control.
                this.comboData.Visible = this.usingType == HromadnyPrikazType.JanusCombo;
            }
            else if (usingType == HromadnyPrikazType.Combo)
            {
                InitCombo();
                this.comboData2.Visible = this.usingType == HromadnyPrikazType.Combo;
            }
            else if (usingType == HromadnyPrikazType.CheckBox)
            {
                InitCheckBox();
                this.checkBoxData.Visible = this.usingType == HromadnyPrikazType.CheckBox;
            }
            else if (usingType == HromadnyPrikazType.ListView)
            {
                InitListView();
                this.listViewData.Visible = this.usingType == HromadnyPrikazType.ListView;
            }
            else if (usingType == HromadnyPrikazType.Date)
            {
                // Date and DateTime share dateCombo. The only difference is the boolean passed to
                // InitDateCombo: false for Date, true for DateTime.
                InitDateCombo(false);
                this.dateCombo.Visible = this.usingType == HromadnyPrikazType.Date;
            }
            else if (usingType == HromadnyPrikazType.DateTime)
            {
                InitDateCombo(true);
                this.dateCombo.Visible = this.usingType == HromadnyPrikazType.DateTime;
            }
            else if (usingType == HromadnyPrikazType.Button)
            {
                InitButton();
                buttonData.Visible = usingType == HromadnyPrikazType.Button;
            }

            // The extra control is chosen independently of the primary one, so a command can
            // combine, for example, a Janus combo with an extra standard combo. usingExtraType
            // values other than Combo, JanusCombo and Text add no extra control.
            if (usingExtraType == HromadnyPrikazType.Combo)
            {
                InitExtraCombo();
                this.comboExtraData2.Visible = this.usingExtraType == HromadnyPrikazType.Combo;
            }
            else if (usingExtraType == HromadnyPrikazType.JanusCombo)
            {
                InitJanusExtraCombo();
                this.comboExtraData.Visible = this.usingExtraType == HromadnyPrikazType.JanusCombo;
            }
            else if (usingExtraType == HromadnyPrikazType.Text)
            {
                InitExtraText();
                this.txtExtraData.Visible = this.usingExtraType == HromadnyPrikazType.Text;
            }

            // Per-command preparation, keyed on the exact name string. Most cases follow one
            // pattern: if comboFilled is already true, break leaves the whole switch at once;
            // otherwise the needed tables are loaded, the combo is filled and comboFilled is set.
            // Calls placed before that check run on every activation. A name with no case loads
            // nothing here.
            switch (this.name)
            {
                case "UniversalStudent#":
                case "UniversalUcitel#":
                case "UniversalTrieda#":
                case "UniversalKniznica#":
                case "UniversalInventar#":
                case "UniversalPrintLog#":
                    {
                        // For the Universal commands, preparation depends on which input control
                        // usingType selected, not on the name.
                        if (usingType == HromadnyPrikazType.JanusCombo)
                        {
                            // Inside a switch section, break leaves the switch statement itself.
                            // An already filled Janus combo therefore skips everything below,
                            // including the Tag reset.
                            if (comboFilled)
                                break;
                            // Tag is cleared before the two checks below so a filter set for an
                            // earlier column does not stay on the combo. For stlpec "KomisiaID",
                            // tab "ZaverecnaSkuska" leaves Tag as "p_zaverecna=1" and
                            // "AbsolventskaSkuska" leaves it as "p_absolventska=1"; any other pair
                            // leaves it null.
                            this.comboData.Tag = null;
                            // The column format is looked up in the table that holds the column:
                            // tabulkaNastavStlpec when it is non-empty, otherwise tabulka. For
                            // example, tabulka "Student" with tabulkaNastavStlpec "Maturita" gives
                            // tab "Maturita".
                            string tab = this.tabulkaNastavStlpec == "" ? this.tabulka : this.tabulkaNastavStlpec;
                            if (tab == "ZaverecnaSkuska" && this.stlpec == "KomisiaID")
                            {
                                this.frm.m_Form.m_DataManag.FillSimple("KomisiaZaverAbsol");

                                this.comboData.Tag = "p_zaverecna=1";
                            }
                            if (tab == "AbsolventskaSkuska" && this.stlpec == "KomisiaID")
                            {
                                this.frm.m_Form.m_DataManag.FillSimple("KomisiaZaverAbsol");

                                this.comboData.Tag = "p_absolventska=1";
                            }
                            // GetColumnFormat supplies the combo definition for tab and stlpec,
                            // and FillCombo loads comboData from it. comboFilled is set only after
                            // this call returns.
                            this.frm.m_Form.m_DataManag.FillCombo("", this.frm.m_Form.m_DataDef.GetColumnFormat(tab, this.stlpec), this.comboData);
                            this.comboFilled = true;
                        }
                        else if (usingType == HromadnyPrikazType.Date || usingType == HromadnyPrikazType.DateTime)
                        {
                            // The date picker is reset on every activation, so no value chosen
                            // earlier remains for Date and DateTime columns.
                            this.dateCombo.ResetValue();
                        }
                        else if (this.usingType == HromadnyPrikazType.Combo)
                        {
                            // These standard combo fills have no comboFilled check and run on each
                            // activation. Each if tests a specific table and stlpec pair; a pair
                            // matching none of them leaves comboData2 as its Init method set it.
                            if (this.tabulka == "Student" && this.stlpec == "p_rok_dochadzky")
                                this.frm.m_Form.m_DataManag.FillComboRokDochadzky(this.comboData2);
                            if (this.tabulka == "Student" && this.stlpec == "p_rocnik")
                                this.frm.m_Form.m_DataManag.FillComboRocnik(this.comboData2);
                            // Because && binds tighter than ||, this reads as three separate
                            // pairs. YearID on Maturita, AbsolventskaSkuska or ZaverecnaSkuska,
                            // tested through tabulkaNastavStlpec, gets the year combo.
                            if (this.tabulkaNastavStlpec == "Maturita" && this.stlpec == "YearID" ||
                                this.tabulkaNastavStlpec == "AbsolventskaSkuska" && this.stlpec == "YearID" ||
                                this.tabulkaNastavStlpec == "ZaverecnaSkuska" && this.stlpec == "YearID")
                                this.frm.m_Form.m_DataManag.FillComboYear(this.comboData2);
                            if (this.tabulka == "PrintLog" && this.stlpec == "p_popis")
                            {
                                frmPrintLog.FillPrintLogPopisyCombo(comboData2, true);
                                // When MainForm.m_reg2013cached is true the combo switches to
                                // ComboBoxStyle.DropDown. In Windows Forms that style lets text be
                                // typed as well as picked from the list.
                                if (MainForm.m_reg2013cached)
                                    comboData2.DropDownStyle = ComboBoxStyle.DropDown;
                            }
                            if (this.tabulka == "Kniznica" && this.stlpec == "p_sposob_nadobudnutia")
                            {
                                this.frm.m_Form.m_DataManag.FillComboSposobNadobudnutia(this.comboData2);
                            }
                        }
                    }
                    break;

                case "PrijmiPoukazy":
                     {
                        // The list is filled once, but the preselection below runs on every
                        // activation.
                        if (!this.comboFilled)
                        {
                            this.frm.m_Form.m_DataManag.FillComboTypUplatnuje(this.comboData);
                            this.comboFilled = true;
                        }
                        // The combo value is set only when GetLastPoskytovatelTyp returns a
                        // non-empty string; otherwise the current selection stays.
                        if (this.frm.m_Form.m_DataManag.GetLastPoskytovatelTyp() != "")
                        {
                            this.comboData.Value = this.frm.m_Form.m_DataManag.GetLastPoskytovatelTyp();
                        }
                    }
                    break;

                case "Narodnost":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbNarodnost", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "Obcianstvo":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbStat", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "OkresNarodenia":
                case "OkresBydliska":
                     {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbOkres", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PriradOdbor":
                    {
                        // FillSimple("Odbor") sits before the comboFilled check, so Odbor is
                        // reloaded on every activation even when the combo is already filled. The
                        // row loop later looks up Odbor rows by OdborID.
                        this.frm.m_Form.m_DataManag.FillSimple("Odbor");
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbOdbor", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "NastavVseobecnehoLekara":
                    {
                        if (this.comboFilled)
                            break;
                        // Loads Firma and all-year StudentProperty rows. The row loop later reads
                        // the "VseobecnyLekar" property and resolves it to a Firma p_nazov through
                        // these tables.
                        this.frm.m_Form.m_DataManag.FillSimple("Firma");
                        this.frm.m_Form.m_DataManag.FillStudentPropertyAllYears();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbFirma", this.comboData);
                        // Tag is set only together with the first fill, to "firma_typ=2".
                        this.comboData.Tag = "firma_typ=2";
                        this.comboFilled = true;
                    }
                    break;

                case "PridajPlatbu":
                case "VymazPlatbu":
                case "PridajPlatbuTriedam":
                case "VymazPlatbuTriedam":
                    {
                        if (this.comboFilled)
                            break;
                        // All four Platba commands share one combo from "cbPlatba". FillPlatba
                        // also loads the table the row loop uses to resolve the IDs in p_platby.
                        this.frm.m_Form.m_DataManag.FillPlatba();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPlatba", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PridajCestovne":
                case "NastavCestovne":
                    {
                        // These commands use buttonData. Only its caption is set here, and nothing
                        // is loaded.
                        this.buttonData.Text = "Cestovné ...";
                    }
                    break;

                case "PriradPrijimackyVysledok":
                    {
                        // PrimackyVysledok is reloaded on every activation; the combo built from
                        // it is filled only the first time.
                        this.frm.m_Form.m_DataManag.FillSimple("PrimackyVysledok");
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPrimackyVysledok", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PriradPrijimackyKriteriumVysledok":
                    {
                        // All three tables are reloaded on every activation because the per-row
                        // text for this command reads Primacky, PrimacieSkusky and
                        // PrimackyVysledok. On the first activation comboData gets
                        // "cbPrimacieSkusky" and comboExtraData gets "cbPrimackyVysledok".
                        this.frm.m_Form.m_DataManag.FillPrimacieSkusky();
                        this.frm.m_Form.m_DataManag.FillPrimackyVysledok();
                        this.frm.m_Form.m_DataManag.FillPrimacky();
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPrimacieSkusky", this.comboData);
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPrimackyVysledok", this.comboExtraData);
                        this.comboFilled = true;
                    }
                    break;

                case "PridajArchivZaznam":
                    {
                        // comboData2 gets the print-log descriptions once. The DropDown style
                        // below is applied on every activation whenever MainForm.m_reg2013cached
                        // is true.
                        if (!this.comboFilled)
                        {
                            frmPrintLog.FillPrintLogPopisyCombo(comboData2, true);
                            this.comboFilled = true;
                        }
                        if (MainForm.m_reg2013cached)
                            comboData2.DropDownStyle = ComboBoxStyle.DropDown; 
                    }
                    break;

                case "PridajSkupinaStudent":
                case "OdoberSkupinaStudent":
                    {
                        // SkupinaStudent is reloaded each time because the row loop lists each
                        // student's Skupina names from it. Skupina and the combo are loaded only
                        // on the first activation.
                        this.frm.m_Form.m_DataManag.FillSkupinaStudent();
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillSkupina();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbSkupina", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PriradTriedu":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbTrieda", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PriradSkolu":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillSimple("Skoly");
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbSkoly", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "NastavRajonSkola":
                    {
                        if (this.comboFilled)
                            break;
                        // Uses Fill("RajonSkola") rather than FillSimple before filling the combo
                        // from "cbRajonSkola".
                        this.frm.m_Form.m_DataManag.Fill("RajonSkola");
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbRajonSkola", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "NavstevovaneKruzkyNaVysvedcenie":
                case "NavstevovaneKruzkyNaVysvedcenieBodkociarka":
                    {
                        // These two commands only load tables (Vysvedcenie, KruzkyStudenti and
                        // Kruzky) and set comboFilled, so later activations skip the loading.
                        if (this.comboFilled)
                            break;

                        this.frm.m_Form.m_DataManag.FillVysvedcenie();
                        this.frm.m_Form.m_DataManag.FillKruzkyStudenti();
                        this.frm.m_Form.m_DataManag.FillKruzky();
                        this.comboFilled = true;
                    }
                    break;

                case "KruzkyPolrok1Na2":
                case "KruzkyPolrok2Na1":
                case "VysvedcenieDolozka":
                case "VysvedcenieDolozkaDopisat":
                    {
                        // FillVysvedcenie runs on every activation and there is no combo to fill.
                        // The row loop reads Vysvedcenie for these names.
                        this.frm.m_Form.m_DataManag.FillVysvedcenie();
                    }
                    break;

                case "VysvedcenieZnamka1":
                case "VysvedcenieZnamka2":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillZnamky();
                        this.frm.m_Form.m_DataManag.FillStudentPredmet();
                        // FillPredmet is skipped when the main form's m_CurrentViewTable is
                        // "Predmet". The same check recurs below for Maturita, Trieda, Komisia,
                        // MaturitnaSkupina, Ucebna and Ucitel before the matching fill.
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            this.frm.m_Form.m_DataManag.FillPredmet();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "DochadzkaNaVysvedcenie":
                case "DochadzkaNaVysvedcenieZaokruhlit":
                case "DochadzkaVysvedcenieFixPrax":
                    {
                        // Vysvedcenie is reloaded each time because the row loop shows the
                        // p_ospravedlnene and p_neospravedlnene columns from it.
                        this.frm.m_Form.m_DataManag.FillVysvedcenie();
                        if (this.comboFilled)
                            break;

                        // comboData2 is bound to three CBTypStr items. Their IDs "1", "2" and "0"
                        // are the values SelectedValue returns, and Name is the text shown.
                        // ValueMember and DisplayMember name the CBTypStr properties used for
                        // each.
                        this.comboData2.DataSource = new CBTypStr[3] {
                            new CBTypStr("1", "1. polrok"),
                            new CBTypStr("2", "2. polrok"),
                            new CBTypStr("0", "oba polroky")
                        };
                        this.comboData2.ValueMember = "ID";
                        this.comboData2.DisplayMember = "Name";

                        // Preselects "2" when the current month is March to August; for example,
                        // month 5 passes both 5 > 2 and 5 < 9. From September to February the
                        // binding's default selection stays.
                        if (System.DateTime.Now.Month > 2 && System.DateTime.Now.Month < 9)
                            this.comboData2.SelectedValue = "2"; // 2 polrok
                    }
                    break;

                case "DochadzkaPredmetyNaVysvedcenie":
                    {
                        this.frm.m_Form.m_DataManag.FillVysvedcenie();
                        // Besides Vysvedcenie, this command also reloads Trieda on every
                        // activation. Its combo offers the same three items but sets no
                        // month-based default.
                        this.frm.m_Form.m_DataManag.FillTrieda();
                        if (this.comboFilled)
                            break;

                        this.comboData2.DataSource = new CBTypStr[3] {
                            new CBTypStr("1", "1. polrok"),
                            new CBTypStr("2", "2. polrok"),
                            new CBTypStr("0", "oba polroky")
                        };
                        this.comboData2.ValueMember = "ID";
                        this.comboData2.DisplayMember = "Name";
                    }
                    break;

                 case "PriradRokMaturity":
                    {
                        if (!this.comboFilled)
                        {
                            // Maturita is loaded unless it is the current view, then comboData2
                            // gets the year list once. m_CurrentYear is selected again on each
                            // activation.
                            if (frm.m_Form.m_CurrentViewTable != "Maturita")
                                frm.m_Form.m_DataManag.FillMaturita();
                            this.frm.m_Form.m_DataManag.FillComboYear(this.comboData2);
                            this.comboFilled = true;
                        }
                        this.comboData2.SelectedValue = this.frm.m_Form.m_CurrentYear;
                    }
                    break;

                case "PriradMaturitnyTermin":
                    {
                        if (!this.comboFilled)
                        {
                            if (frm.m_Form.m_CurrentViewTable != "Maturita")
                                frm.m_Form.m_DataManag.FillMaturita();
                            this.frm.m_Form.m_DataManag.FillComboMaturitaTermin(this.comboData2, false);
                            this.comboFilled = true;
                        }
                        // The value comes from frmMaturitnyFilter.maturitaFilterTermin, and zero
                        // or a negative value is replaced by 1. A filter value of 0 selects 1; a
                        // value of 2 selects 2.
                        int term = frmMaturitnyFilter.maturitaFilterTermin;
                        if (term <= 0)
                            term = 1;
                        this.comboData2.SelectedValue = term;
                    }
                    break;

                case "FormaTriedy":
                    {
                        // For this command the text box is prefilled with "Denná", after the Text
                        // branch above cleared it.
                        this.frm.txtData.Text = "Denná";
                    }
                    break;

                case "TypProspechuTriedy":
                    {
                        if (this.comboFilled)
                            break;
                        TypProspechu.FillCombo(this.comboData2);
                        this.comboFilled = true;
                    }
                    break;

                case "NazovTriedy":
                case "NazovVysvedTriedy":
                    {
                        if (this.comboFilled)
                            break;
                        // The four items are keyed "1", "I", "p" and "P", so SelectedValue tells
                        // the two word-based items apart only by the case of the key. Their
                        // display texts show sample names in each format.
                        this.comboData2.DataSource = new CBTypStr[4] {
                            new CBTypStr("1", "1.A, 2.B, 3.C, ..."),
                            new CBTypStr("I", "I.A, II.B, III.C, ..."),
                            new CBTypStr("p", "prvá A, druhá B, tretia C, ..."),
                            new CBTypStr("P", "Prvá A, Druhá B, Tretia C, ...")
                        };
                        this.comboData2.ValueMember = "ID";
                        this.comboData2.DisplayMember = "Name";
                        this.comboFilled = true;
                    }
                    break;

                case "PriradKruzky":
                case "UplatniPoukazVKruzku":
                case "VymazKruzky":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillKruzky();
                        this.frm.m_Form.m_DataManag.FillKruzkyStudenti();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbKruzok", this.comboData);
                        this.comboFilled = true;
                    }
                    break;


                case "VymazKatalogoveCislo":
                    {
                        // This command needs only the Trieda table and has no combo.
                        if (this.frm.m_Form.m_CurrentViewTable != "Trieda")
                            this.frm.m_Form.m_DataManag.FillTrieda();
                    }
                    break;
                case "PriradKatalogoveCislo":
                    {
                        if (this.frm.m_Form.m_CurrentViewTable != "Trieda")
                            this.frm.m_Form.m_DataManag.FillTrieda();
                        if (!this.comboFilled)
                        {
                            // The four items are added by position, so code that reads
                            // SelectedIndex 0 to 3 depends on this order. Index 0 is reselected on
                            // every activation.
                            comboData2.Items.Add("Žiakom, ktorí nemajú katalógové čísla, nastaviť na prvé voľné v rámci triedy");
                            comboData2.Items.Add("Všetky čísla v triede prepísať (podľa abecedy)");
                            comboData2.Items.Add("Žiakom, ktorí nemajú katalógové čísla, nastaviť na prvé voľné v rámci časti triedy");
                            comboData2.Items.Add("Všetky čísla v časti triedy prepísať (podľa abecedy)");
                            this.comboFilled = true;
                        }
                        comboData2.SelectedIndex = 0;
                    }
                    break;

                case "PriradCudziJazyk1":
                case "PriradCudziJazyk2":
                case "PriradCudziJazyk3":
                case "PredmetNastavMa":
                case "PredmetNastavNema":
                    {
                        // StudentPredmet is reloaded every time. The Predmet list and combo are
                        // loaded only on the first activation, and Predmet is skipped when it is
                        // the current view.
                        this.frm.m_Form.m_DataManag.FillStudentPredmet();
                        if (this.comboFilled)
                            break;
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            this.frm.m_Form.m_DataManag.FillPredmet();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "NabozenstvoTyp":
                    {
                        if (this.comboFilled)
                            break;
                        Nabozenstvo.FillCombo(this.comboData2);
                        this.comboFilled = true;
                    }
                    break;

                case "PridajPredmetZiakovi":
                case "PridajDobrovolnyPredmetZiakovi":
                    {
                        if (this.comboFilled)
                            break;
                        // Maturita and the maturity Predmet list are loaded unless already in
                        // view. On the first activation only, comboData gets "cbPredmet" and
                        // comboExtraData2 gets the levels for m_CurrentYear.
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            frm.m_Form.m_DataManag.FillMaturita();
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            frm.m_Form.m_DataManag.FillPredmetMaturitny();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboData);
                        this.frm.m_Form.m_DataManag.FillComboUrovenMaturity(this.comboExtraData2, frm.m_Form.m_CurrentYear, false);
                        this.comboFilled = true;
                    }
                    break;

                case "VymazMaturitnyPredmetStudentovi":
                    {
                        if (this.comboFilled)
                            break;
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            frm.m_Form.m_DataManag.FillMaturita();
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            frm.m_Form.m_DataManag.FillPredmetMaturitny();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "NastavUcebnyPlanStudent":
                    {
                        if (this.comboFilled)
                            break;
                        // Loads all-year StudentProperty and PlanVzdelavaci, then
                        // UcebnyPlan.FillCombo fills comboData2 using the main form.
                        this.frm.m_Form.m_DataManag.FillStudentPropertyAllYears();
                        this.frm.m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
                        UcebnyPlan.FillCombo(frm.m_Form, this.comboData2);
                        this.comboFilled = true;
                    }
                    break;

                case "SkopirujPlanVzdelavaciStudent":
                    {
                        if (this.comboFilled)
                            break;
                        // Loads the plan tables, StudentProperty, StudentPredmet and Predmet
                        // including expired rows (FillPredmetAjVyprsane), then fills comboData
                        // from "cbStudent".
                        this.frm.m_Form.m_DataManag.FillStudentPropertyAllYears();
                        this.frm.m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
                        this.frm.m_Form.m_DataManag.FillSimple("PlanPredmet");
                        this.frm.m_Form.m_DataManag.FillSimple("StudentPredmet");
                        this.frm.m_Form.m_DataManag.FillPredmetAjVyprsane();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbStudent", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "VymazPlanVzdelavaciStudent":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillStudentPropertyAllYears();
                        this.comboFilled = true;
                    }
                    break;

                case "NastavPlanVzdelavaciStudentKomentar":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
                        this.frm.m_Form.m_DataManag.FillSimple("PlanPredmet");
                        this.frm.m_Form.m_DataManag.FillSimple("StudentPredmet");
                        this.frm.m_Form.m_DataManag.FillPredmetAjVyprsane();
                        this.frm.m_Form.m_DataManag.FillStudentPropertyAllYears();
                        this.comboFilled = true;
                    }
                    break;

                case "NastavStupenVzdelania":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillStudentPropertyAllYears();
                        this.comboFilled = true;
                    }
                    break;

                case "PriradRokMaturityPredmetu":
                case "VymazPredmetZRozpisu":
                    {
                        if (this.comboFilled)
                            break;
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            frm.m_Form.m_DataManag.FillMaturita();
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            frm.m_Form.m_DataManag.FillPredmetMaturitny();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboData);
                        // Only PriradRokMaturityPredmetu gets a year combo. The loop walks every
                        // item and selects each one whose YearID equals m_CurrentYear; with items
                        // 0 to 4 and a match at index 2, the selection ends at 2. If nothing
                        // matches, the selection stays as FillComboYear left it.
                        if (name == "PriradRokMaturityPredmetu")
                        {
                            this.frm.m_Form.m_DataManag.FillComboYear(this.comboExtraData2);
                            int rok = this.frm.m_Form.m_CurrentYear;
                            for (int i = 0; i < this.comboExtraData2.Items.Count; i++)
                            {
                                if (((CBYear)this.comboExtraData2.Items[i]).YearID == rok)
                                    this.comboExtraData2.SelectedIndex = i;
                            }
                        }
                        this.comboFilled = true;
                    }
                    break;

                case "PriradKomisiu":
                    {
                        if (this.comboFilled)
                            break;
                        // Komisia, Maturita and Predmet are each loaded unless they are the
                        // current view, then comboData is filled from "cbKomisia".
                        if (frm.m_Form.m_CurrentViewTable != "Komisia")
                            frm.m_Form.m_DataManag.FillKomisia();
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            frm.m_Form.m_DataManag.FillMaturita();
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            frm.m_Form.m_DataManag.FillPredmet();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbKomisia", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PriradMaturitnuSkupinu":
                    {
                        if (this.comboFilled)
                            break;
                        if (frm.m_Form.m_CurrentViewTable != "MaturitnaSkupina")
                            frm.m_Form.m_DataManag.FillMaturitnaSkupina();
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            frm.m_Form.m_DataManag.FillMaturita();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbMaturitnaSkupina", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PriradMaturitneSkupiny":
                    {
                        if (this.comboFilled)
                            break;
                        if (frm.m_Form.m_CurrentViewTable != "MaturitnaSkupina")
                            frm.m_Form.m_DataManag.FillMaturitnaSkupina();
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            frm.m_Form.m_DataManag.FillMaturita();
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            frm.m_Form.m_DataManag.FillPredmetMaturitny();
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbPredmet", this.comboData);
                        // comboData.Tag is set to "p_maturitny_predmet=1" together with the
                        // Predmet fill.
                        this.comboData.Tag = "p_maturitny_predmet=1";
                        this.comboFilled = true;
                    }
                    break;

                case "KomisiaDoUcebne":
                    {
                        // Maturita is reloaded here without the current-view check, and Ucebna
                        // only when it is not in view. The combo is filled on the first
                        // activation.
                        this.frm.m_Form.m_DataManag.FillMaturita();
                        if (frm.m_Form.m_CurrentViewTable != "Ucebna")
                            this.frm.m_Form.m_DataManag.FillUcebna();
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillCombo("", "cbUcebna", this.comboData);
                        this.comboFilled = true;
                    }
                    break;

                case "PredmetNaUroven":
                    {
                        // Maturita reloads on every activation. The level list for m_CurrentYear
                        // is filled once, and its first entry is reselected each time.
                        this.frm.m_Form.m_DataManag.FillMaturita();
                        if (!this.comboFilled)
                        {
                            this.frm.m_Form.m_DataManag.FillComboUrovenMaturity(this.comboData2, frm.m_Form.m_CurrentYear, false);
                            this.comboFilled = true;
                        }
                        this.comboData2.SelectedIndex = 0;
                    }
                    break;

                // These commands have no combo. They only load Predmet and Maturita when those are
                // not the current view, for the row text built later.
                case "GenerujCislaProtokolov":
                case "DatumKoncaMaturityRozpis":
                case "DatumKoncaMaturityPriamo":
                case "UsporiadajMaturitnePredmety":
                case "UsporiadajMaturitnePredmetyGym":
                case "UsporiadajMaturitnePredmetyGymMad":
                case "UsporiadajMaturitnePredmetySOU":
                case "UsporiadajMaturitnePredmetySOUmad":
                case "NastavDatumPCOZ":
                case "NastavFormuPCOZ":
                    {
                        if (frm.m_Form.m_CurrentViewTable != "Predmet")
                            this.frm.m_Form.m_DataManag.FillPredmet();
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            this.frm.m_Form.m_DataManag.FillMaturita();
                    }
                    break;

                case "DatumKoncaMaturityNaKoniecStudia":
                    {
                        if (frm.m_Form.m_CurrentViewTable != "Maturita")
                            this.frm.m_Form.m_DataManag.FillMaturita();
                    }
                    break;

                case "ImportISIC":
                    {
                        // Loads Ucitel when not in view, plus all-year StudentExtra. The row loop
                        // reads p_isic_cislo from StudentExtra for the current year.
                        if (frm.m_Form.m_CurrentViewTable != "Ucitel")
                            this.frm.m_Form.m_DataManag.FillUcitelia();
                        this.frm.m_Form.m_DataManag.FillStudentExtraAllYears();
                    }
                    break;

                case "ImportITIC":
                    {
                        this.frm.m_Form.m_DataManag.FillStudentExtraAllYears();
                    }
                    break;

                case "VymazPravoUcitelom":
                    {
                        if (this.comboFilled)
                            break;
                        // Rights is loaded, and comboData2 is filled by
                        // UserRightEdit.FillRightsList, on the first activation only.
                        this.frm.m_Form.m_DataManag.FillSimple("Rights");
                        UserRightEdit.FillRightsList(frm.m_Form, this.comboData2);
                        this.comboFilled = true;
                    }
                    break;

                case "NastavTriedePredmetyPodlaPlanu":
                    {
                        if (this.comboFilled)
                            break;
                        // Loads PlanVzdelavaci, PlanPredmet and Predmet once; no combo is filled
                        // for this command.
                        this.frm.m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
                        this.frm.m_Form.m_DataManag.FillSimple("PlanPredmet");
                        this.frm.m_Form.m_DataManag.FillSimple("Predmet");
                        this.comboFilled = true;
                    }
                    break;

                case "NastavTriedePredmetyPodlaPlanuZiakov":
                    {
                        if (this.comboFilled)
                            break;
                        if (frm.m_Form.m_CurrentViewTable != "Trieda")
                            this.frm.m_Form.m_DataManag.FillTrieda();
                        this.frm.m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
                        this.frm.m_Form.m_DataManag.FillSimple("PlanPredmet");
                        this.frm.m_Form.m_DataManag.FillSimple("Predmet");
                        this.frm.m_Form.m_DataManag.FillSimple("StudentProperty");
                        this.frm.m_Form.m_DataManag.FillSimple("StudentPredmet");
                        this.comboFilled = true;
                    }
                    break;

                case "NastavPravoUcitelom":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillSimple("Rights");
                        // comboData2 gets the list from FillRightsListIbaCiste. comboExtraData2
                        // gets two ComboItem entries, value 0 "Aj meniť" and value 1 "Iba vidieť",
                        // and defaults to index 0. The Trieda variant below does the same with
                        // FillRightsListIbaTrieda after loading Trieda.
                        UserRightEdit.FillRightsListIbaCiste(frm.m_Form, this.comboData2);
                        this.comboExtraData2.Items.Add(new ComboItem(0, "Aj meniť"));
                        this.comboExtraData2.Items.Add(new ComboItem(1, "Iba vidieť"));
                        this.comboExtraData2.SelectedIndex = 0;
                        this.comboFilled = true;
                    }
                    break;

                case "NastavPravoTriednymUcitelom":
                    {
                        if (this.comboFilled)
                            break;
                        this.frm.m_Form.m_DataManag.FillSimple("Rights");
                        if (frm.m_Form.m_CurrentViewTable != "Trieda")
                            this.frm.m_Form.m_DataManag.FillTrieda();
                        UserRightEdit.FillRightsListIbaTrieda(frm.m_Form, this.comboData2);
                        this.comboExtraData2.Items.Add(new ComboItem(0, "Aj meniť"));
                        this.comboExtraData2.Items.Add(new ComboItem(1, "Iba vidieť"));
                        this.comboExtraData2.SelectedIndex = 0;
                        this.comboFilled = true;
                    }
                    break;

                case "NastavCisloTlaciva":
                    {
                        if (this.comboFilled)
                            break;
                        // PrintLog must be loaded because the row loop for this command searches
                        // it by the text of the item selected in comboData2.
                        this.frm.m_Form.m_DataManag.FillPrintLog();
                        if (frm.m_Form.m_CurrentViewTable != "Trieda")
                            this.frm.m_Form.m_DataManag.FillTrieda();
                        TlacivaSuce.FillComboTypTlaciva(this.comboData2, false);
                        // The default index depends on the month: April to August (for example,
                        // month 6) gives index 1, and any other month gives index 0.
                        this.comboData2.SelectedIndex = (System.DateTime.Now.Month > 3 && System.DateTime.Now.Month < 9) ? 1 : 0;
                        this.comboFilled = true;
                    }
                    break;

                case "NastavZusStupen":
                    {
                        if (this.comboFilled)
                            break;
                        // comboData2 is filled through m_DataDef rather than DataManag. The row
                        // loop later maps each student's p_zus_stupen to the text of the matching
                        // item in this combo.
                        this.frm.m_Form.m_DataDef.FillZusStupenCombo(this.comboData2, true);
                        this.comboFilled = true;
                    }
                    break;
            }

            // GetSelectedRows supplies the rows the command acts on. On a null result the method
            // returns before the list is cleared, so listZiaci, the labels and btnPrijmi keep the
            // state they had before.
            this.frm.studenti = frmHromadne.GetSelectedRows(this.frm.m_Form, this.tabulka, this.name);
            if (this.frm.studenti == null)
                return;

            // The table holding the column to set is loaded only when the main view is not already
            // showing it. Only the five names below load anything; an empty tabulkaNastavStlpec or
            // any other name loads nothing here.
            if (this.frm.m_Form.m_CurrentViewTable != this.tabulkaNastavStlpec)
            {
                if (this.tabulkaNastavStlpec == "StudentExtra")
                {
                    this.frm.m_Form.m_DataManag.FillStudentExtra();
                }
                else if (this.tabulkaNastavStlpec == "StudentGlobal")
                {
                    this.frm.m_Form.m_DataManag.FillStudentGlobal();
                }
                else if (this.tabulkaNastavStlpec == "AbsolventskaSkuska")
                {
                    this.frm.m_Form.m_DataManag.FillAbsolventskaSkuska();
                }
                else if (this.tabulkaNastavStlpec == "ZaverecnaSkuska")
                {
                    this.frm.m_Form.m_DataManag.FillZaverecnaSkuska();
                }
                else if (this.tabulkaNastavStlpec == "Maturita")
                {
                    this.frm.m_Form.m_DataManag.FillMaturita();
                }
            }

            // Every loop iteration ends with exactly one Items.Add. After the loop, listZiaci
            // therefore has one line per entry of frm.studenti in the same order, and line i
            // describes studenti[i].
            this.frm.listZiaci.Clear();

            for (int i = 0; i < this.frm.studenti.Count; i++)
            {
                DataRow row = this.frm.studenti[i];
                // item starts empty; the Universal block may fill it, and the name switch below
                // may then replace it. A name matched by neither leaves an empty line in the list.
                string item = "";

                if (this.name.StartsWith("Universal"))
                {
                    // The base text depends on the command: GetStudentNameFull,
                    // GetUcitelNameTitulyFull, GetTriedaName by TriedaID, p_nazov plus p_autor,
                    // p_nazov plus p_cislo, or the print-log text below.
                    switch (this.name)
                    {
                        case "UniversalStudent#":
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            break;

                        case "UniversalUcitel#":
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull((MainDataSet.UcitelRow)row);
                            break;

                        case "UniversalTrieda#":
                            item = this.frm.m_Form.m_DataFormat.GetTriedaName((int)row["TriedaID"]);
                            break;

                        case "UniversalKniznica#":
                            item = row["p_nazov"].ToString() + " " + row["p_autor"].ToString();
                            break;

                        case "UniversalInventar#":
                            item = row["p_nazov"].ToString() + " " + row["p_cislo"].ToString();
                            break;

                        case "UniversalPrintLog#":
                            // For a PrintLog row whose p_table is "Student", the student is looked
                            // up by p_id and the row's YearID, and p_popis is appended to the
                            // name. If no student is found, or the row belongs to another table,
                            // p_popis alone is used.
                            if (row["p_table"].ToString() == "Student")
                            {
                                MainDataSet.StudentRow ziak = this.frm.m_Form.m_DataManag.FindStudentFromIDs((int)row["p_id"], (int)row["YearID"]);
                                if (ziak != null)
                                    item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(ziak) + " " + row["p_popis"].ToString();
                                else
                                    item = row["p_popis"].ToString();
                            }
                            else item = row["p_popis"].ToString();
                            break;
                    }

                    // ext_row is the row that holds stlpec. With tabulkaNastavStlpec empty it is
                    // the selected row itself; otherwise it is the matching row of that table,
                    // which stays null when no row exists or the name is not one of the five
                    // below.
                    DataRow ext_row = null;

                    if (this.tabulkaNastavStlpec != "")
                    {
                        if (tabulkaNastavStlpec == "StudentExtra")
                        {
                            // StudentExtra is keyed by StudentID, m_CurrentYear and Kopia;
                            // StudentGlobal by StudentID and Kopia only; the two exam tables and
                            // Maturita by StudentID alone. The current year is used even when the
                            // selected row has another YearID.
                            ext_row = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                        }
                        else if (tabulkaNastavStlpec == "StudentGlobal")
                        {
                            ext_row = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)row["StudentID"], (int)row["Kopia"]);
                        }
                        else if (tabulkaNastavStlpec == "AbsolventskaSkuska")
                        {
                            ext_row = frm.m_Form.GetDataSet().AbsolventskaSkuska.FindByStudentID((int)row["StudentID"]);
                        }
                        else if (tabulkaNastavStlpec == "ZaverecnaSkuska")
                        {
                            ext_row = frm.m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID((int)row["StudentID"]);
                        }
                        else if (tabulkaNastavStlpec == "Maturita")
                        {
                            ext_row = frm.m_Form.m_DataManag.FindMaturitaRow((int)row["StudentID"]);
                        }
                    }
                    else
                    {
                        ext_row = row;
                    }

                    // A value is appended only when ext_row exists and the column is neither
                    // DBNull nor an empty string. Records without a value show just their base
                    // text.
                    if (ext_row != null && ext_row[this.stlpec] != DBNull.Value && ext_row[this.stlpec].ToString() != "")
                    {
                        if (this.dataDefColumnFormat.StartsWith("cb"))
                        {
                            // For formats starting with "cb", the ComboDef names the source table,
                            // its ID column and its display columns. The filter is built from the
                            // integer value, for example "ID=5" when m_TableID is "ID". The first
                            // display column is appended only when exactly one row matches; zero
                            // or several matches add nothing.
                            ComboDef co = DataDef.GetComboDef(dataDefColumnFormat);
                            DataRow[] cbRow = this.frm.m_Form.GetDataSet().Tables[co.m_Table].Select(co.m_TableID + "=" + (int)ext_row[this.stlpec]);
                            if (cbRow.Length == 1)
                            {
                                item += " (" + cbRow[0][co.m_Col[0]].ToString() + ")";
                            }
                        }
                        else
                        {
                            // p_rok_dochadzky and p_rocnik show 0 as "(podľa triedy)" and any
                            // other value with a trailing dot, so 3 becomes " (3.)".
                            if (this.tabulka == "Student" && (this.stlpec == "p_rok_dochadzky" || this.stlpec == "p_rocnik"))
                            {
                                if (ext_row[this.stlpec].ToString() == "0")
                                    item += " (podľa triedy)";
                                else
                                    item += " (" + ext_row[this.stlpec].ToString() + ".)";
                            }
                            else if (this.stlpec == "YearID")
                            {
                                item += " (" + Tools.GetYearString((int)ext_row[this.stlpec]) + ")";
                            }
                            else if (DataDef.IsFormatDatumBezCasu(this.dataDefColumnFormat))
                            {
                                item += " (" + DataProp.GetDatumPropertyValue(ext_row[this.stlpec], "datum") + ")";
                            }
                            else if (this.usingType == HromadnyPrikazType.Text && DataDef.IsFormatDouble(this.frm.m_Form.m_DataDef.GetColumnFormat(this.tabulka, this.stlpec)))
                            {
                                double a = (double)ext_row[this.stlpec];
                                if (stlpec == "p_cena" && !DataFormat.pref_radsej_koruny_ako_euro)
                                {
                                    a /= 30.126;
                                }
                                item += " (" + Tools.DoubleToStr(a, 3) + ")";
                            }
                            else if (this.tabulka == "Kniznica" && this.stlpec == "p_sposob_nadobudnutia")
                            {
                                if (ext_row[this.stlpec] != DBNull.Value)
                                    item += " (" + this.frm.m_Form.m_DataDef.GetSposobNadobudnutiaString((int)ext_row[this.stlpec]) + ")";
                            }
                            else if (this.tabulka == "Kniznica" && this.stlpec == "p_cena")
                            {
                                // Tools.StrToDouble with -1 as default marks an unparsable value,
                                // which is then shown as stored; a value that parses to exactly -1
                                // takes the same path. A parsed value is divided by 30.126 when
                                // pref_radsej_koruny_ako_euro is false, then shown with 3
                                // decimals.
                                double cena = Tools.StrToDouble(ext_row[this.stlpec], -1);
                                if (cena != -1 && !DataFormat.pref_radsej_koruny_ako_euro)
                                {
                                    cena /= 30.126;
                                }
                                if (cena == -1)
                                {
                                    if (ext_row[this.stlpec].ToString() != "")
                                        item += " (" + ext_row[this.stlpec] + ")";
                                }
                                else
                                    item += " (" + Tools.DoubleToStr(cena, 3) + ")";
                            }
                            else
                            {
                                item += " (" + ext_row[this.stlpec].ToString() + ")";
                            }
                        }
                    }
                }

                // The second switch builds the line for named commands. Each case assigns item
                // afresh, replacing any text built above; names without a case keep that text.
                switch (this.name)
                {
                    case "PrijmiPoukazy":
                    case "ZrusPrijatePoukazy":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // p_TypUplatnuje is appended only when bUplatnujePoukaz is non-null
                            // and true; otherwise the name stands alone.
                            if (row["bUplatnujePoukaz"] != DBNull.Value && (bool)row["bUplatnujePoukaz"])
                            {
                                item += " (" + row["p_TypUplatnuje"] + ")";
                            }
                        }
                        break;

                    case "MenoStudentVelkeMalePismena":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                        }
                        break;

                    case "VysvedcenieDolozka":
                    case "VysvedcenieDolozkaDopisat":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // The Vysvedcenie row is looked up for the current year and the row's
                            // Kopia. A p_vysvedeniedolozka that is empty after trimming is not
                            // shown.
                            DataRow ex = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (ex != null)
                            {
                                string a = ex["p_vysvedeniedolozka"].ToString().Trim();
                                if (a != "")
                                {
                                    item += " (" + a + ")";
                                }
                            }
                        }
                        break;

                    case "MenoUcitelVelkeMalePismena":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull((MainDataSet.UcitelRow)row);
                        }
                        break;

                    case "Narodnost":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            if (row["p_narodnost"] != DBNull.Value)
                            {
                                // p_narodnost holds a NarodnostID. A value with no matching
                                // Narodnost row leaves the name alone.
                                MainDataSet.NarodnostRow narodRow = this.frm.m_Form.GetDataSet().Narodnost.FindByNarodnostID((int)row["p_narodnost"]);
                                if (narodRow != null)
                                {
                                    item += " (" + narodRow.p_nazov + ")";
                                }
                            }
                        }
                        break;

                    case "Obcianstvo":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // Obcianstvo and the two Okres commands read the column named by
                            // stlpec rather than a fixed column, and resolve it in Stat or Okres
                            // to its p_nazov.
                            if (row[this.stlpec] != DBNull.Value)
                            {
                                DataRow stat = frm.m_Form.GetDataSet().Stat.FindByStatID((int)row[this.stlpec]);
                                if (stat != null)
                                {
                                    item += " (" + stat["p_nazov"].ToString() + ")";
                                }
                            }
                        }
                        break;

                    case "OkresNarodenia":
                    case "OkresBydliska":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            if (row[this.stlpec] != DBNull.Value)
                            {
                                DataRow okres = frm.m_Form.GetDataSet().Okres.FindByOkresID((int)row[this.stlpec]);
                                if (okres != null)
                                {
                                    item += " (" + okres["p_nazov"].ToString() + ")";
                                }
                            }
                        }
                        break;

                    case "PriradOdbor":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            if (row["OdborID"] != DBNull.Value)
                            {
                                DataRow odbor = frm.m_Form.GetDataSet().Odbor.FindByOdborID((int)row["OdborID"]);
                                if (odbor != null)
                                {
                                    item += " (" + this.frm.m_Form.m_DataFormat.GetOdborZameranieString((MainDataSet.OdborRow)odbor) + ")";
                                }
                            }
                        }
                        break;

                    case "NastavVseobecnehoLekara":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // The value is a StudentProperty named "VseobecnyLekar" for the row's
                            // Kopia, StudentID and YearID. Its data text is parsed to a FirmaID
                            // with 0 as fallback. Each break leaves only the name when the
                            // property or the Firma row is missing.
                            DataRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)row["Kopia"], "VseobecnyLekar", (int)row["StudentID"], (int)row["YearID"]);
                            if (pr == null)
                                break;
                            DataRow firma = frm.m_Form.GetDataSet().Firma.FindByFirmaID(Tools.StrToInt(pr["data"].ToString(), 0));
                            if (firma == null)
                                break;
                            item += " (" + firma["p_nazov"].ToString() + ")";
                        }
                        break;

                    case "PridajPlatbu":
                    case "VymazPlatbu":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            if (row["p_platby"].ToString() != "")
                            {
                                // Platby.LoadString parses p_platby with PovodcaPlatby.Student,
                                // and each ID is resolved for the row's YearID. p_skratka is
                                // preferred, with p_meno used when it is null or blank. Names are
                                // joined with ", " and IDs without a Platba row are skipped, so
                                // two found rows give " (A, B)".
                                Platby obj = new Platby();
                                obj.LoadString(row["p_platby"].ToString(), Platby.PovodcaPlatby.Student);
                                StringBuilder res = new StringBuilder();
                                foreach (int id in obj.GetPlatbyIDs())
                                {
                                    MainDataSet.PlatbaRow platRow = frm.m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(id, (int)row["YearID"]);
                                    if (platRow != null)
                                    {
                                        if (res.Length > 0)
                                            res.Append(", ");
                                        if (!platRow.Isp_skratkaNull() && platRow.p_skratka.Trim() != "")
                                            res.Append(platRow.p_skratka.Trim());
                                        else
                                            res.Append(platRow["p_meno"].ToString().Trim());
                                    }
                                }
                                if (res.Length > 0)
                                {
                                    item += " (" + res.ToString() + ")";
                                }
                            }
                        }
                        break;

                    case "PridajPlatbuTriedam":
                    case "VymazPlatbuTriedam":
                        {
                            // Same as the Student case, but the base text comes from GetTriedaMeno
                            // and p_platby is parsed with PovodcaPlatby.Trieda.
                            item = this.frm.m_Form.m_DataFormat.GetTriedaMeno((MainDataSet.TriedaRow)row);
                            if (row["p_platby"].ToString() != "")
                            {
                                Platby obj = new Platby();
                                obj.LoadString(row["p_platby"].ToString(), Platby.PovodcaPlatby.Trieda);
                                StringBuilder res = new StringBuilder();
                                foreach (int id in obj.GetPlatbyIDs())
                                {
                                    MainDataSet.PlatbaRow platRow = frm.m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(id, (int)row["YearID"]);
                                    if (platRow != null)
                                    {
                                        if (res.Length > 0)
                                            res.Append(", ");
                                        if (!platRow.Isp_skratkaNull() && platRow.p_skratka.Trim() != "")
                                            res.Append(platRow.p_skratka.Trim());
                                        else
                                            res.Append(platRow["p_meno"].ToString().Trim());
                                    }
                                }
                                if (res.Length > 0)
                                {
                                    item += " (" + res.ToString() + ")";
                                }
                            }
                        }
                        break;

                    case "PridajCestovne":
                    case "NastavCestovne":
                    case "VymazCestovne":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentGlobalRow sg = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)row["StudentID"], (int)row["Kopia"]);
                            if (sg != null && sg["p_cestovne"].ToString() != "")
                            {
                                // p_cestovne from StudentGlobal is parsed into AgendaIntervaly of
                                // AgendaIntervalCestovnyListok. Its presentation string is
                                // appended when it is neither null nor empty.
                                AgendaIntervaly<AgendaIntervalCestovnyListok> interval = new AgendaIntervaly<AgendaIntervalCestovnyListok>(sg["p_cestovne"].ToString());
                                string info = interval.GetPresentationString(frm.m_Form);
                                if (info != null && info != "")
                                {
                                    item += " (" + info + ")";
                                }
                            }
                        }
                        break;

                    case "PridajArchivZaznam":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                        }
                        break;

                    case "PridajSkupinaStudent":
                    case "OdoberSkupinaStudent":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            StringBuilder res = new StringBuilder();
                            // The filter uses StudentID only, so SkupinaStudent rows of every year
                            // are listed, each resolved with its own YearID. Skupina rows whose
                            // Meno is null are skipped.
                            MainDataSet.SkupinaStudentRow[] str = (MainDataSet.SkupinaStudentRow[])this.frm.m_Form.GetDataSet().SkupinaStudent.Select("StudentID=" + (int)row["StudentID"]);
                            foreach (MainDataSet.SkupinaStudentRow sr in str)
                            {
                                MainDataSet.SkupinaRow skr = this.frm.m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(sr.SkupinaID, sr.YearID);
                                if (skr != null && !skr.IsMenoNull())
                                {
                                    if (res.Length > 0)
                                        res.Append(", ");
                                    res.Append(skr.Meno);
                                }
                            }
                            if (res.Length > 0)
                            {
                                item += " (" + res.ToString() + ")";
                            }
                        }
                        break;

                    case "PriradPrijimackyVysledok":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // The text comes from PrimackyVysledok via the row's PrimackyVysledok
                            // value. A null value or an unknown ID leaves the name alone.
                            if (row["PrimackyVysledok"] == DBNull.Value)
                                break;
                            MainDataSet.PrimackyVysledokRow vy = this.frm.m_Form.GetDataSet().PrimackyVysledok.FindByVysledokID((int)row["PrimackyVysledok"]);
                            if (vy == null)
                                break;
                            item += " (" + vy["Vysledok"].ToString() + ")";
                        }
                        break;

                    case "PriradPrijimackyKriteriumVysledok":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            if (row["PrimackyVysledok"] == DBNull.Value)
                                break;
                            // Runs only when the row's own PrimackyVysledok column is non-null.
                            // Each Primacky row of the student with a p_Vysledok appends its own
                            // bracket of p_Nazov and Vysledok, so two such rows give two brackets.
                            // Rows whose PrimacieSkusky or PrimackyVysledok entry is not found are
                            // skipped.
                            MainDataSet.PrimackyRow[] prm = (MainDataSet.PrimackyRow[])this.frm.m_Form.GetDataSet().Primacky.Select("StudentID=" + row["StudentID"]);
                            foreach (MainDataSet.PrimackyRow pr in prm)
                            {
                                if (!pr.Isp_VysledokNull())
                                {
                                    MainDataSet.PrimacieSkuskyRow sk = this.frm.m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(pr.PrimacieSkuskyID);
                                    MainDataSet.PrimackyVysledokRow vy = this.frm.m_Form.GetDataSet().PrimackyVysledok.FindByVysledokID(pr.p_Vysledok);
                                    if (sk != null && vy != null)
                                    {
                                        item += " (" + sk["p_Nazov"].ToString() + " - " + vy["Vysledok"].ToString() + ")";
                                    }
                                }
                            }
                        }
                        break;

                    case "PriradTriedu":
                    case "VymazTriedu":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // When bExterny is true, "externá" is used if p_pohlavie is "2" and
                            // "externý" otherwise. The break then skips the Trieda lookup, so no
                            // Trieda name is shown.
                            if (row["bExterny"] != DBNull.Value && (bool)row["bExterny"])
                            {
                                if (row["p_pohlavie"].ToString() == "2")
                                    item += " (externá)";
                                else
                                    item += " (externý)";
                                break;
                            }
                            if (row["TriedaID"] == DBNull.Value)
                                break;
                            // Trieda is looked up with m_CurrentYear, not the student row's
                            // YearID.
                            MainDataSet.TriedaRow tr = frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)row["TriedaID"], frm.m_Form.m_CurrentYear);
                            if (tr == null)
                                break;
                            item += " (" + tr["Meno"].ToString() + ")";
                        }
                        break;

                    case "PriradSkolu":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            DataRow stE = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (stE == null || stE["SkolaID"] == DBNull.Value)
                                break;
                            // SkolaID is read through the typed StudentExtraRow after the DBNull
                            // test, and Nazov comes from the Skoly table.
                            DataRow sk = frm.m_Form.GetDataSet().Skoly.FindBySKOLAID(((MainDataSet.StudentExtraRow)stE).SkolaID);
                            if (sk == null)
                                break;
                            item += " (" + sk["Nazov"].ToString() + ")";
                        }
                        break;

                    case "NastavRajonSkola":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentExtraRow stE = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (stE == null || stE.Isp_spadova_skolaNull())
                                break;
                            // p_spadova_skola is passed to RajonSkola.NajdiSkolu; a null result
                            // leaves only the name.
                            RajonSkola skola = RajonSkola.NajdiSkolu(stE.p_spadova_skola);
                            if (skola == null)
                                break;
                            item += " (" + skola.Skola + ")";

                        }
                        break;

                    case "VysvedcenieZnamka1":
                    case "VysvedcenieZnamka2":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                        }
                        break;

                    case "VysvedcenieVydanie1":
                    case "VysvedcenieVydanie2":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            // The last character of the name selects the column:
                            // "VysvedcenieVydanie2" gives cislo 2, so p_datum_v2 is read from
                            // StudentExtra for the current year and shown as a short date.
                            int cislo = int.Parse(name.Substring(this.name.Length - 1));
                            MainDataSet.StudentExtraRow stE = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (stE == null || stE["p_datum_v" + cislo] == DBNull.Value)
                                break;
                            DateTime x = (DateTime)stE["p_datum_v" + cislo];
                            item += " (" + x.ToShortDateString() + ")";
                        }
                        break;

                    case "GenerujWWWStudentLoginHeslo":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentExtraRow stE = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (stE == null || stE["p_www_login"] == DBNull.Value)
                                break;
                            item += " (" + stE["p_www_login"].ToString() + ")";
                        }
                        break;

                    case "GenerujWWWUcitelLoginHeslo":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull((MainDataSet.UcitelRow)row);
                            if (row["p_www_login"].ToString() == "")
                                break;
                            item += " (" + row["p_www_login"].ToString() + ")";
                        }
                        break;

                    case "GenerujStudentIC":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentGlobalRow sg = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)row["StudentID"], (int)row["Kopia"]);
                            if (sg == null || sg["p_cislo_karty"] == DBNull.Value)
                                break;
                            item += " (" + sg["p_cislo_karty"].ToString() + ")";
                        }
                        break;

                    case "GenerujUcitelIC":
                        {
                            // This case uses GetUcitelNameFull, unlike the other Ucitel cases,
                            // which use GetUcitelNameTitulyFull.
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameFull((MainDataSet.UcitelRow)row);
                            if (row["p_cislo_karty"] == DBNull.Value)
                                break;
                            item += " (" + row["p_cislo_karty"].ToString() + ")";
                        }
                        break;

                    case "GenerujKnihaIC":
                        {
                            // The line is built as "p_autor: p_nazov", with either part omitted
                            // when DBNull, followed by p_ciarovy_kod in brackets when present.
                            item = "";
                            if (row["p_autor"] != DBNull.Value)
                            {
                                item += row["p_autor"].ToString() + ": ";
                            }
                            if (row["p_nazov"] != DBNull.Value)
                            {
                                item += row["p_nazov"].ToString();
                            }
                            if (row["p_ciarovy_kod"] == DBNull.Value)
                                break;
                            item += " (" + row["p_ciarovy_kod"].ToString() + ")";
                        }
                        break;

                    case "CenaVynasobKniznica":
                        {
                            item = "";
                            if (row["p_autor"] != DBNull.Value)
                            {
                                item += row["p_autor"].ToString() + ": ";
                            }
                            if (row["p_nazov"] != DBNull.Value)
                            {
                                item += row["p_nazov"].ToString();
                            }
                            if (row["p_cena"] == DBNull.Value)
                                break;

                            // p_cena is parsed with 0 as fallback, passed through
                            // DataFormat.PrevodNaPreferovanuMenu with true, and shown with 2
                            // decimals.
                            item += " (" + Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(Tools.StrToDouble(row["p_cena"].ToString(), 0), true), 2) + ")";
                        }
                        break;

                    case "ImportISIC":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentExtraRow stE = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (stE == null || stE["p_isic_cislo"] == DBNull.Value)
                                break;
                            item += " (" + stE["p_isic_cislo"].ToString() + ")";
                        }
                        break;

                    case "ImportITIC":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull((MainDataSet.UcitelRow)row);
                            if (row["p_isic_cislo"] == DBNull.Value)
                                break;
                            item += " (" + row["p_isic_cislo"].ToString() + ")";
                        }
                        break;

                    case "NastavUcitelomUzatvaraciuTabulku":
                        {
                            MainDataSet.UcitelRow uc = (MainDataSet.UcitelRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull(uc);
                            // A row with null p_tabulka_uzatvaranie shows the name alone.
                            // Otherwise the string is parsed by UzatvaraciaTabulka and its
                            // ToString is appended.
                            if (uc.Isp_tabulka_uzatvaranieNull())
                                break;
                            UzatvaraciaTabulka tab = new UzatvaraciaTabulka();
                            tab.InitFromString(uc.p_tabulka_uzatvaranie);
                            item += " (" + tab.ToString() + ")";
                        }
                        break;

                    case "NastavTriedePredmetyPodlaPlanu":
                        {
                            MainDataSet.TriedaRow tr = (MainDataSet.TriedaRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetTriedaMeno(tr);
                            // A Trieda with null p_ucebny_plan, or a plan ID not found in
                            // PlanVzdelavaci, gets the fixed note, and break skips the p_Predmety
                            // list.
                            if (tr.Isp_ucebny_planNull() || frm.m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(tr.p_ucebny_plan) == null)
                            {
                                item += " (nemá nastavený vzdelávací plán)";
                                break;
                            }
                            if (!tr.Isp_PredmetyNull())
                            {
                                // p_Predmety is parsed by TriedaPredmet, and the Skratka of each
                                // entry is joined with a bare comma, so three entries give "
                                // (A,B,C)".
                                TriedaPredmet zs = new TriedaPredmet(this.frm.m_Form);
                                zs.InitFromString(tr.p_Predmety);
                                StringBuilder sk = new StringBuilder();

                                for (int k = 0; k < zs.GetCount(); k++)
                                {
                                    xTrPr v = zs.Get(k);
                                    if (sk.Length > 0)
                                        sk.Append(',');
                                    sk.Append(v.Skratka);
                                }
                                if (sk.Length > 0)
                                {
                                    item += " (" + sk.ToString() + ")";
                                }
                            }
                        }
                        break;

                    case "NastavTriedePredmetyPodlaPlanuZiakov":
                        {
                            MainDataSet.StudentRow zs = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            int ucebnyPlan = 0;

                            // The student's own "UcebnyPlan" property, stored with YearID 0 and
                            // parsed with 0 as fallback, takes precedence. Only when that gives 0
                            // is the Trieda plan used, with the Trieda looked up for the student's
                            // YearID. For example, property data "7" gives plan 7 whatever the
                            // Trieda holds.
                            MainDataSet.StudentPropertyRow vfr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(zs.Kopia, "UcebnyPlan", zs.StudentID, 0);
                            if (vfr != null && !vfr.IsdataNull())
                            {
                                ucebnyPlan = Tools.StrToInt(vfr.data, 0);
                            }

                            MainDataSet.TriedaRow tr = null;
                            if (!zs.IsTriedaIDNull())
                            {
                                tr = frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(zs.TriedaID, zs.YearID);
                            }

                            if (ucebnyPlan == 0 && tr != null && !tr.Isp_ucebny_planNull())
                            {
                                ucebnyPlan = tr.p_ucebny_plan;
                            }

                            MainDataSet.PlanVzdelavaciRow plan = null;

                            if (plan == null && ucebnyPlan != 0)
                                plan = this.frm.m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(ucebnyPlan);

                            // No plan ID, or an unknown one, gives the fixed note. A found plan
                            // with a blank p_nazov adds nothing.
                            if (plan == null)
                            {
                                item += " (nemá nastavený vzdelávací plán)";
                            }
                            else if (!plan.Isp_nazovNull() && plan.p_nazov.Trim() != "")
                            {
                                item += " (" + plan.p_nazov.Trim() + ")";
                            }
                        }
                        break;

                    case "NastavPravoUcitelom":
                    case "NastavPravoTriednymUcitelom":
                        {
                            MainDataSet.UcitelRow uc = (MainDataSet.UcitelRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull(uc);
                            // The count depends on the command. NastavPravoUcitelom counts Rights
                            // rows whose UserRight has none of TykaSaTriedy, TykaSaPredmetu and
                            // TykaSaIneho set. NastavPravoTriednymUcitelom counts rows with only
                            // TykaSaTriedy set whose Trieda, looked up in the current year, has
                            // UcitelID_triedy equal to this UcitelID. Types for which GetUserRight
                            // returns null are not counted.
                            MainDataSet.RightsRow[] rig = (MainDataSet.RightsRow[])this.frm.m_Form.GetDataSet().Rights.Select("UcitelID=" + uc.UcitelID);
                            if (rig == null || rig.Length <= 0)
                                break;
                            int howManyOthers = 0;
                            foreach (MainDataSet.RightsRow r in rig)
                            {
                                UserRight right = UserRights.GetUserRight(r.RightTypeID);
                                if (right != null)
                                {
                                    if (name == "NastavPravoUcitelom")
                                    {
                                        if (!right.TykaSaTriedy && !right.TykaSaPredmetu && !right.TykaSaIneho)
                                        {
                                            howManyOthers++;
                                        }
                                    }
                                    else if (name == "NastavPravoTriednymUcitelom")
                                    {
                                        if (right.TykaSaTriedy && !right.TykaSaPredmetu && !right.TykaSaIneho)
                                        {
                                            if (!r.IsTriedaIDNull())
                                            {
                                                MainDataSet.TriedaRow tr = this.frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(r.TriedaID, this.frm.m_Form.m_CurrentYear);
                                                if (tr != null && !tr.IsUcitelID_triedyNull() && tr.UcitelID_triedy == uc.UcitelID)
                                                    howManyOthers++;
                                            }
                                        }
                                    }
                                }
                            }
                            if (name == "NastavPravoUcitelom")
                            {
                                item += " (nešpecifikované práva: " + howManyOthers + ")";
                            }
                            else if (name == "NastavPravoTriednymUcitelom")
                            {
                                item += " (triedne práva: " + howManyOthers + ")";
                            }
                            break;
                        }
                    case "NastavCisloTlaciva":
                        {
                            MainDataSet.StudentRow zs = (MainDataSet.StudentRow)row;
                            // This case relies on comboData2 having been filled by the first
                            // switch in this or an earlier activation. With no selection, only the
                            // GetStudentNameFullPlusTrieda text is shown.
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(zs);

                            if (comboData2.SelectedIndex >= 0)
                            {
                                // The filter matches PrintLog rows for this StudentID and the
                                // row's YearID whose p_popis equals the selected item's mText.
                                // Single quotes are doubled so the text stays a valid DataTable
                                // filter literal. Sorting by p_datum descending makes prints[0]
                                // the latest row, and its p_cislo_listu is shown when not blank.
                                MainDataSet.PrintLogRow[] prints = (MainDataSet.PrintLogRow[])this.frm.m_Form.GetDataSet().PrintLog.Select(
                                    "p_table='Student' and p_id=" + zs.StudentID + " and YearID=" + zs.YearID + " and p_popis='" + ((ComboItem)comboData2.SelectedItem).mText.Replace("'", "''") + "'", "p_datum DESC");
                                if (prints != null && prints.Length > 0 && !prints[0].Isp_cislo_listuNull() && prints[0].p_cislo_listu.Trim() != "")
                                {
                                    item += " (" + prints[0].p_cislo_listu.Trim() + ")";
                                }
                            }
                            break;
                        }
                    case "VymazVsetkyPravaUcitelom":
                    case "VymazPravoUcitelom":
                        {
                            MainDataSet.UcitelRow uc = (MainDataSet.UcitelRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetUcitelNameTitulyFull(uc);
                            MainDataSet.RightsRow[] rig = (MainDataSet.RightsRow[])this.frm.m_Form.GetDataSet().Rights.Select("UcitelID=" + uc.UcitelID);
                            if (rig == null || rig.Length <= 0)
                                break;
                            // Here every Rights row of the Ucitel is counted, regardless of type.
                            item += " (práva: " + rig.Length.ToString() + ")";
                            break;
                        }
                    case "PriradRokMaturity":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            if (mat != null && !mat.IsYearIDNull())
                            {
                                item += " (" + DataManag.FormatYearText(mat.YearID) + ")";
                            }
                            break;
                        }
                    case "PriradMaturitnyTermin":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            // p_skupina is shown only when the Maturita row's YearID equals the
                            // current year and the column is not DBNull.
                            if (mat != null && !mat.IsYearIDNull() && mat.YearID == this.frm.m_Form.m_CurrentYear)
                            {
                                if (mat["p_skupina"] != DBNull.Value)
                                    item += " (" + mat.p_skupina + ".)";
                            }
                            break;
                        }
                    case "PridajPredmetZiakovi":
                    case "PridajDobrovolnyPredmetZiakovi":
                    case "VymazMaturitnyPredmetStudentovi":
                    case "VymazPredmetZRozpisu":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            // A student with no Maturita row, a null YearID or another year gets
                            // the fixed note instead of Predmet entries.
                            if (mat == null || mat.IsYearIDNull() || mat.YearID != this.frm.m_Form.m_CurrentYear)
                            {
                                item += " (nematuruje tento rok)";
                                break;
                            }
                            string ped = "";
                            MaturitaFullRow mtr = new MaturitaFullRow(this.frm.m_Form, mat);
                            // Ten slots are read. j from 1 to 7 gives suffixes "1" to "7", and j
                            // from 8 to 10 gives "d1" to "d3", so j = 8 reads p_maturita_pd1 and
                            // p_uroven_d1. Slots that are DBNull or 0 are skipped. Each shown slot
                            // is written as its number, the Predmet p_skratka, and the p_uroven
                            // value when that is not blank.
                            for (int j = 1; j <= 10; j++)
                            {
                                String x = (j <= 7) ? j.ToString() : ("d" + (j - 7));
                                string s = "p_maturita_p" + x;
                                if (mtr.GetProp(s) != DBNull.Value && (int)mtr.GetProp(s) != 0)
                                {
                                    MainDataSet.PredmetRow uk = this.frm.m_Form.GetDataSet().Predmet.FindByPredmetID((int)mtr.GetProp(s));
                                    if (uk != null)
                                    {
                                        if (ped != "")
                                            ped += ", ";
                                        ped += j + ". " + uk["p_skratka"].ToString();
                                        string uroven = mtr.GetProp("p_uroven_" + x).ToString().Trim();
                                        if (uroven != "")
                                            ped += " " + uroven;
                                    }
                                }
                            }
                            if (ped != "")
                            {
                                item += " (" + ped + ")";
                            }
                            break;
                        }

                    case "PriradCudziJazyk1":
                    case "PriradCudziJazyk2":
                    case "PriradCudziJazyk3":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            // The three GetCudziJazyk results are shown as a chain: the second
                            // appears only when the first exists, and the third only when the
                            // second does. A student with only the third set therefore shows
                            // nothing.
                            TriedaPredmet ti = TriedaPredmet.InitFromStudent(this.frm.m_Form, st, true);
                            if (ti == null)
                                break;
                            xTrPr cu1 = ti.GetCudziJazyk(1);
                            xTrPr cu2 = ti.GetCudziJazyk(2);
                            xTrPr cu3 = ti.GetCudziJazyk(3);
                            string jazyky = "";
                            if (cu1 != null)
                            {
                                jazyky += "1." + cu1.Skratka;
                                if (cu2 != null)
                                {
                                    jazyky += ", 2." + cu2.Skratka;
                                    if (cu3 != null)
                                        jazyky += ", 3." + cu3.Skratka;
                                }
                            }
                            if (jazyky != "")
                            {
                                item += " (" + jazyky + ")";
                            }
                            break;
                        }
                    case "KopirujAdresuOtcovi":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            break;
                        }
                    case "KopirujAdresuMatke":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            break;
                        }
                    case "RCnaDatumAPohlavie":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            break;
                        }
                    case "VymenMenoPriezvisko":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            break;
                        }
                    case "PriradZameranie":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            break;
                        }
                    case "PredmetNastavMa":
                    case "PredmetNastavNema":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            break;
                        }
                    case "NabozenstvoTyp":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            // Unlike most cases here, StudentExtra is looked up with the student
                            // row's own YearID rather than the current year.
                            MainDataSet.StudentExtraRow ex = this.frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(st.StudentID, st.YearID, st.Kopia);
                            if (ex == null || ex.Isp_nabozenstvo_typNull())
                                break;
                            Nabozenstvo nab = Nabozenstvo.Najdi(ex.p_nabozenstvo_typ);
                            if (nab == null)
                                break;
                            item += " (" + nab.NazovVychova + ")";
                            break;
                        }
                    case "FormaTriedy":
                        {
                            item = row["Meno"].ToString();
                            if (row["Forma"] != DBNull.Value && row["Forma"].ToString().Trim() != "")
                            {
                                item += " (" + row["Forma"] + ")";
                            }
                            break;
                        }
                    case "NazovTriedy":
                        {
                            item = row["Meno"].ToString();
                            break;
                        }
                    case "NazovVysvedTriedy":
                        {
                            item = row["Meno"].ToString();
                            if (row["p_nazov_naVysved"] != DBNull.Value)
                            {
                                item += " (" + row["p_nazov_naVysved"] + ")";
                            }
                            break;
                        }
                    case "TypProspechuTriedy":
                        {
                            item = row["Meno"].ToString();
                            if (row["p_typprospech"] != DBNull.Value)
                            {
                                // p_typprospech is resolved through TypProspechu.Najdi, and its
                                // Skratka is appended.
                                TypProspechu tp = TypProspechu.Najdi((int)row["p_typprospech"]);
                                item += " (" + tp.Skratka + ")";
                            }
                            break;
                        }

                    case "PriradKruzky":
                    case "VymazKruzky":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            if (st["bChodiNaKruzok"] != DBNull.Value && (bool)st["bChodiNaKruzok"])
                            {
                                int count = 0;
                                // Only rows with bChodiNaKruzok true reach this call.
                                // GetKruzkyStudentNavstevuje is called for the current year with 0
                                // and false, and a non-empty result is appended.
                                string k = this.frm.m_Form.m_DataManag.GetKruzkyStudentNavstevuje(st.StudentID, this.frm.m_Form.m_CurrentYear, 0, out count, false);
                                if (k.Length > 0)
                                {
                                    item += " (" + k + ")";
                                }
                            }
                            break;
                        }

                    case "UplatniPoukazVKruzku":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            if (st["bChodiNaKruzok"] == DBNull.Value || !(bool)st["bChodiNaKruzok"])
                                break;
                            string k = this.frm.m_Form.m_DataManag.GetKruzokStudentUplatnuje(st.StudentID);
                            if (k.Length > 0)
                            {
                                item += " (" + k + ")";
                            }
                            break;
                        }
                    case "NastavExternyAno":
                    case "NastavExternyNie":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            if (st["bExterny"] != DBNull.Value && (bool)st["bExterny"])
                            {
                                item += " (externý)";
                            }
                            break;
                        }
                    case "VymazKatalogoveCislo":
                    case "PriradKatalogoveCislo":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            if (st["p_cislo_katalogu"] != DBNull.Value && st["p_cislo_katalogu"].ToString().Trim() != "")
                            {
                                item += " (" + st["p_cislo_katalogu"] + ")";
                            }
                            break;
                        }
                    case "NastavZusStupen":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            // The student's p_zus_stupen is matched against the mValue of the
                            // ComboItem entries the first switch put in comboData2. The inner
                            // break ends only the foreach, at the first match; the later break
                            // ends the case.
                            if (!st.Isp_zus_stupenNull() && this.comboData2 != null && this.comboData2.Items.Count > 0)
                            {
                                foreach (ComboItem a in this.comboData2.Items)
                                {
                                    if (a.mValue == st.p_zus_stupen)
                                    {
                                        item += " (" + a.mText + ")";
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    case "PriradKomisiu":
                    case "PriradMaturitnuSkupinu":
                    case "PriradMaturitneSkupiny":
                    case "NastavDatumPCOZ":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            // These four commands only mark students whose Maturita row is missing
                            // or not for the current year; all others show the name alone.
                            if (mat == null || mat.IsYearIDNull() || mat.YearID != this.frm.m_Form.m_CurrentYear)
                            {
                                item += " (nematuruje tento rok)";
                            }
                            break;
                        }
                    case "NastavFormuPCOZ":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            if (mat == null || mat.IsYearIDNull() || mat.YearID != this.frm.m_Form.m_CurrentYear)
                            {
                                item += " (nematuruje tento rok)";
                                break;
                            }
                            // p_pcoz_forma is shown when it is neither null nor empty.
                            if (!mat.Isp_pcoz_formaNull() && mat.p_pcoz_forma != "")
                            {
                                item += " (" + mat.p_pcoz_forma + ")";
                            }
                            break;
                        }
                    case "KomisiaDoUcebne":
                        {
                            item = row["Nazov"].ToString() + " " + row["Popis"].ToString();
                            break;
                        }
                    case "PredmetNaUroven":
                        {
                            item = row["p_meno"].ToString();
                            break;
                        }
                    case "GenerujCislaProtokolov":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            if (mat == null || mat.IsYearIDNull() || mat.YearID != this.frm.m_Form.m_CurrentYear)
                            {
                                item += " (nematuruje tento rok)";
                                break;
                            }
                            // p_maturita_cprot is read as trimmed text and shown only when not
                            // empty.
                            string cp = mat["p_maturita_cprot"].ToString().Trim();
                            if (cp != "")
                            {
                                item += " (" + cp + ")";
                            }
                            break;
                        }
                    case "DatumKoncaMaturityRozpis":
                    case "DatumKoncaMaturityPriamo":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            if (mat == null || mat.IsYearIDNull() || mat.YearID != this.frm.m_Form.m_CurrentYear)
                            {
                                item += " (nematuruje tento rok)";
                                break;
                            }
                            if (mat["p_maturita_datum"] == DBNull.Value)
                                break;
                            // The stored value is cut to its date part and shown as a short date
                            // string.
                            DateTime date = (System.DateTime)mat["p_maturita_datum"];
                            date = date.Date;
                            string s = date.ToShortDateString();
                            item += " (" + s + ")";
                            break;
                        }
                    case "DatumKoncaMaturityNaKoniecStudia":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.StudentGlobalRow sg = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)row["StudentID"], (int)row["Kopia"]);
                            // p_koniec_studia comes from StudentGlobal by StudentID and Kopia,
                            // with no year check.
                            if (sg == null || sg.Isp_koniec_studiaNull())
                                break;
                            DateTime s = sg.p_koniec_studia;
                            item += " (" + s.ToShortDateString() + ")";
                            break;
                        }
                    case "DochadzkaNaVysvedcenie":
                    case "DochadzkaNaVysvedcenieZaokruhlit":
                    case "DochadzkaVysvedcenieFixPrax":
                    case "DochadzkaPredmetyNaVysvedcenie":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            DataRow vys = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (vys == null)
                                break;
                            // The _1 and _2 columns are read as trimmed text. Example:
                            // p_ospravedlnene_1 "10", its prax value "2", p_neospravedlnene_1 "1",
                            // its prax value empty, and all _2 values empty give " (1. 10/2 (1))".
                            // The check below tests only the non-prax columns, so a row with only
                            // prax values adds nothing.
                            string osp1 = vys["p_ospravedlnene_1"].ToString().Trim();
                            string ospPrax1 = vys["p_ospravedlnene_prax_1"].ToString().Trim();
                            string neosp1 = vys["p_neospravedlnene_1"].ToString().Trim();
                            string neospPrax1 = vys["p_neospravedlnene_prax_1"].ToString().Trim();
                            string osp2 = vys["p_ospravedlnene_2"].ToString().Trim();
                            string ospPrax2 = vys["p_ospravedlnene_prax_2"].ToString().Trim();
                            string neosp2 = vys["p_neospravedlnene_2"].ToString().Trim();
                            string neospPrax2 = vys["p_neospravedlnene_prax_2"].ToString().Trim();
                            if (osp1 == "" && neosp1 == "" && osp2 == "" && neosp2 == "")
                                break;
                            item += " (";
                            if (osp1 != "" || neosp1 != "")
                            {
                                item += "1. " + osp1;
                                if (ospPrax1 != "")
                                    item += "/" + ospPrax1;
                                if (neosp1 != "" || neospPrax1 != "")
                                {
                                    item += " (" + neosp1;
                                    if (neospPrax1 != "")
                                        item += "/" + neospPrax1;
                                    item += ")";
                                }
                            }
                            if (osp2 != "" || neosp2 != "")
                            {
                                item += " 2. " + osp2;
                                if (ospPrax2 != "")
                                    item += "/" + ospPrax2;
                                if (neosp2 != "" || neospPrax2 != "")
                                {
                                    item += " (" + neosp2;
                                    if (neospPrax2 != "")
                                        item += "/" + neospPrax2;
                                    item += ")";
                                }
                            }
                            item += ")";
                            break;
                        }

                    case "NavstevovaneKruzkyNaVysvedcenie":
                    case "NavstevovaneKruzkyNaVysvedcenieBodkociarka":
                    case "KruzkyPolrok1Na2":
                    case "KruzkyPolrok2Na1":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            DataRow ex = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)row["StudentID"], frm.m_Form.m_CurrentYear, (int)row["Kopia"]);
                            if (ex == null)
                                break;
                            string k1 = ex["p_zaujmovkruzok_1"].ToString().Trim();
                            string k2 = ex["p_zaujmovkruzok_2"].ToString().Trim();
                            if (k1 == "" && k2 == "")
                                break;
                            // When both values are equal only one is shown; otherwise both are
                            // shown, separated by " / ". An empty side still appears, so "X" and
                            // "" give " (X / )".
                            if (k1 == k2)
                                item += " (" + k1 + ")";
                            else
                                item += " (" + k1 + " / " + k2 + ")";
                            break;
                        }
                    case "NastavStupenVzdelania":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            // StupenVzdelania is a StudentProperty stored with YearID 0, and its
                            // data text is shown unchanged.
                            MainDataSet.StudentPropertyRow data = this.frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(st.Kopia, "StupenVzdelania", st.StudentID, 0);
                            if (data == null)
                                break;
                            item += " (" + data["data"].ToString() + ")";
                            break;
                        }

                    case "UsporiadajMaturitnePredmety":
                    case "UsporiadajMaturitnePredmetyGym":
                    case "UsporiadajMaturitnePredmetyGymMad":
                    case "UsporiadajMaturitnePredmetySOU":
                    case "UsporiadajMaturitnePredmetySOUmad":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            if (mat == null || mat.IsYearIDNull() || mat.YearID != this.frm.m_Form.m_CurrentYear)
                            {
                                item += " (nematuruje tento rok)";
                                break;
                            }
                            StringBuilder sk = new StringBuilder();
                            MaturitaFullRow mtr = new MaturitaFullRow(this.frm.m_Form, mat);
                            for (int j = 1; j <= 10; j++)
                            {
                                String x = (j <= 7) ? j.ToString() : ("d" + (j - 7));
                                string s = "p_maturita_p" + x;
                                if (mtr.GetProp(s) != DBNull.Value && (int)mtr.GetProp(s) != 0)
                                {
                                    MainDataSet.PredmetRow uk = this.frm.m_Form.GetDataSet().Predmet.FindByPredmetID((int)mtr.GetProp(s));
                                    if (uk != null)
                                    {
                                        // p_skratka is used when not blank, otherwise the
                                        // Predmet's p_meno. Entries are joined with a bare comma
                                        // in slot order.
                                        string k = uk["p_skratka"].ToString().Trim();
                                        if (k == "")
                                            k = uk["p_meno"].ToString().Trim();
                                        if (sk.Length > 0)
                                            sk.Append(',');
                                        sk.Append(k);
                                    }
                                }
                            }
                            if (sk.Length > 0)
                            {
                                item += " (" + sk.ToString() + ")";
                            }
                            break;
                        }

                    case "PriradRokMaturityPredmetu":
                        {
                            MainDataSet.StudentRow st = (MainDataSet.StudentRow)row;
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull(st);
                            MainDataSet.MaturitaRow mat = this.frm.m_Form.m_DataManag.FindMaturitaRow(st.StudentID);
                            // Unlike the other Maturita cases, this one has no year check:
                            // "(nematuruje)" appears only when no Maturita row exists.
                            if (mat == null)
                            {
                                item += " (nematuruje)";
                                break;
                            }
                            string ped = "";
                            MaturitaFullRow mtr = new MaturitaFullRow(this.frm.m_Form, mat);
                            for (int j = 1; j <= 10; j++)
                            {
                                String x = (j <= 7) ? j.ToString() : ("d" + (j - 7));
                                string s = "p_maturita_p" + x;
                                if (mtr.GetProp(s) != DBNull.Value && (int)mtr.GetProp(s) != 0)
                                {
                                    MainDataSet.PredmetRow uk = this.frm.m_Form.GetDataSet().Predmet.FindByPredmetID((int)mtr.GetProp(s));
                                    // A slot is shown only when its Predmet is found and its
                                    // p_cas_ column is non-null. The label is built from that
                                    // date's year Y as the previous year, a slash, and Y.
                                    if (uk != null && mtr.GetProp("p_cas_" + x) != DBNull.Value)
                                    {
                                        if (ped != "")
                                            ped += ", ";
                                        ped += j + ". " + uk["p_skratka"].ToString();
                                        DateTime dtDate = (DateTime)mtr.GetProp("p_cas_" + x);
                                        String sRok = (dtDate.Year - 1) + "/" + dtDate.Year;
                                        ped += " " + sRok;
                                    }
                                }
                            }
                            if (ped != "")
                            {
                                item += " (" + ped + ")";
                            }
                            break;
                        }
                    case "NastavUcebnyPlanStudent":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentPropertyRow prop = this.frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)row["Kopia"], "UcebnyPlan", (int)row["StudentID"], 0);
                            if (prop == null || prop.IsdataNull())
                                break;
                            // The "UcebnyPlan" property data is parsed with 0 as fallback, and
                            // p_nazov is shown when that PlanVzdelavaciID is found.
                            MainDataSet.PlanVzdelavaciRow plan = this.frm.m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(Tools.StrToInt(prop.data, 0));
                            if (plan == null)
                                break;
                            item += " (" + plan["p_nazov"].ToString() + ")";
                            break;
                        }
                    case "SkopirujPlanVzdelavaciStudent":
                    case "VymazPlanVzdelavaciStudent":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentPropertyRow prop = this.frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)row["Kopia"], "PlanVzdelavaciStudent", (int)row["StudentID"], 0);
                            if (prop == null)
                                break;
                            // Shown only when the "PlanVzdelavaciStudent" property row exists and
                            // PlanVzdelavaciStudent.Load returns a plan with at least one entry in
                            // m_predmety; the count is appended.
                            PlanVzdelavaciStudent planStudent = PlanVzdelavaciStudent.Load(this.frm.m_Form, (MainDataSet.StudentRow)row);
                            if (planStudent == null || planStudent.m_predmety == null || planStudent.m_predmety.Count <= 0)
                                break;
                            item += " (" + planStudent.m_predmety.Count + " predm.)";
                            break;
                        }
                    case "NastavPlanVzdelavaciStudentKomentar":
                        {
                            item = this.frm.m_Form.m_DataFormat.GetStudentNameFull((MainDataSet.StudentRow)row);
                            MainDataSet.StudentPropertyRow prop = this.frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)row["Kopia"], "PlanVzdelavaciStudent", (int)row["StudentID"], 0);
                            if (prop == null)
                                break;
                            PlanVzdelavaciStudent planStudent = PlanVzdelavaciStudent.Load(this.frm.m_Form, (MainDataSet.StudentRow)row);
                            if (planStudent == null || planStudent.m_komentar == null || planStudent.m_komentar.Length <= 0)
                                break;
                            string komentar = planStudent.m_komentar;
                            // An m_komentar longer than 20 characters is cut: 25 characters become
                            // the first 20 plus "...", while exactly 20 stay whole.
                            if (komentar.Length > 20)
                                komentar = komentar.Substring(0, 20) + "...";
                            item += " (" + komentar + ")";
                            break;
                        }
                }

                this.frm.listZiaci.Items.Add(item);
            }

            // The list and button are enabled even when the loop added no lines; the button is
            // disabled again just below when the row count is zero.
            this.frm.listZiaci.Visible = true;
            this.frm.listZiaci.Enabled = true;
            this.frm.btnPrijmi.Enabled = true;

            int pocet = this.frm.studenti.Count;
            if (pocet == 0)
                this.frm.btnPrijmi.Enabled = false;

            // TextOznacenychPoloziek builds the selection label from tabulka and the row count.
            string text = TextOznacenychPoloziek(tabulka, pocet);
            this.frm.labelOznacenych.Text = text;

            text = "Pomoc: ";
            // The noun in the help text depends on tabulka; tables not listed get the default
            // "Položky".
            switch (this.tabulka)
            {
                case "Student": text += "Žiakov"; break;
                case "Ucitel": text += "Učiteľov"; break;
                case "Trieda": text += "Triedy"; break;
                case "Komisia": text += "Komisie"; break;
                case "Predmet": text += "Predmety"; break;
                case "Inventar": text += "Kusy inventáru"; break;
                case "Kniznica": text += "Knižky"; break;
                default: text += "Položky"; break;
            }
            text += " zo zoznamu na hlavnej obrazovke vyberiete pomocou myši a kláves CTRL a SHIFT. (Ctrl znamená pridať/ubrať z výberu, Shift znamená označiť súvislú časť)";
            this.frm.labelPomoc.Text = text;
        }
    }
}
