/*
 * Runs one named bulk command over every row in frm.studenti, which may be pupils, teachers,
 * classes, books, committees or subjects depending on the command. It first checks the input that
 * command needs, asks for confirmation, and reads the main and extra controls into values. Those
 * values are then typed by the target column's format or by the command name. Some commands
 * prepare data before the row loop, such as group placement or catalogue numbering. The loop then
 * applies one branch per row and counts rows that really changed, after which only the touched
 * tables are saved and a summary is shown. State shared across these steps lives in the instance
 * fields (name, tabulka, stlpec, tabulkaNastavStlpec, usingType and the input controls) and in the
 * form's data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using MainTools;


namespace agenda2
{	
	public partial class HromadnyPrikaz
	{
		/// <summary>
		/// Runs the bulk command named by name on every row in frm.studenti. Returns false when a
		/// check fails, the user cancels a dialog, or a row's certificate record is missing;
		/// returns true only after the changes are saved and the summary is shown.
		/// </summary>
		public bool Vykonaj()
		{
            // A command with a positive verziaAgendy stops here unless the registration check
            // passes, before anything is logged or validated.
            if (verziaAgendy > 0 && !frm.m_Form.CheckRegistration(verziaAgendy, frm)) return false;

            // The run is logged with the command name and the number of selected rows before any
            // check or question. A run that is later refused or cancelled therefore still leaves
            // this log line.
            Tools.EvidujRunLog("Hromadný príkaz spustený: " + name + ", " + frm.studenti.Count + " ks");                        

            // Read now because the identifier-generating commands below loop until this value
            // passes their checks; it is the only case that reads it.
            string coPreVsetkych = frm.m_Form.m_DataManag.GetAskValue("IČO Školy");

            // First pass: each command checks that the input it needs is present. Failing checks
            // return before the confirmation question, so nothing has been changed yet.
            switch (this.name)
            {
                case "PrijmiPoukazy":
                    // The provider category is stored later as the last provider type, and
                    // UplatniPoukazVKruzku reads it back, so it must not be empty.
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Je potrebné uviesť aj kategóriu poskytovateľa, nakoľko na Vašej škole môže pôsobiť viacero poskytovateľov.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;

                // The three club commands share one check. All three later turn the value into an
                // int club ID and compare it with KruzokStudent.KruzokID, so an empty choice would
                // fail there.
                case "PriradKruzky":
                case "VymazKruzky":
                case "UplatniPoukazVKruzku":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiaden krúžok!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Focus goes back to the combo so the user can pick a club straight away.
                        // Only some of the branches in this switch move focus.
                        comboData.Select();
                        return false;
                    }
                    break;
                // The chosen class has no dedicated row branch. External pupils are skipped, and
                // for every other pupil the value reaches the class column through the generic
                // column write at the end of the row loop.
                case "PriradTriedu":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiadnu triedu!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        comboData.Select();
                        return false;
                    }
                    break;
                // The committee ID picked here is used before the loop to fetch the committee row
                // and its subject. Only graduation slots holding that subject receive the
                // committee.
                case "PriradKomisiu":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiadnu komisiu!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // The room ID chosen here becomes val. It is written into the room field of every
                // current-year graduation slot that holds one of the selected committees.
                case "KomisiaDoUcebne":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiadnu učebňu!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // The chosen group must later resolve to a current-year group that has a subject,
                // or the run stops with a message.
                case "PriradMaturitnuSkupinu":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiadnu maturitnú skupinu!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case "PriradMaturitneSkupiny":
                    // The value is later cast to int and used as a subject ID, so anything that is
                    // not an int is rejected here instead of failing on the cast.
                    if (comboData.Value == null || comboData.Value == DBNull.Value || !(comboData.Value is int))
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiaden predmet!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // Every command in this group treats the combo value as a subject ID. The later
                // int conversion of val and the per-row subject matching both depend on this check
                // passing.
                case "PredmetNastavMa":
                case "PredmetNastavNema":
                case "PriradCudziJazyk1":
                case "PriradCudziJazyk2":
                case "PriradCudziJazyk3":
                case "PridajPredmetZiakovi":
                case "PridajDobrovolnyPredmetZiakovi":
                case "PriradRokMaturityPredmetu":
                case "VymazPredmetZRozpisu":
                case "VymazMaturitnyPredmetStudentovi":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiaden predmet!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // This check uses the plain combo, whose SelectedIndex is -1 when nothing is
                // picked. The chosen type then reaches the row through the generic column write.
                case "NabozenstvoTyp":
                    if (comboData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste typ náboženskej výchovy!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // The pupil picked here is the source. The plan is loaded from that pupil, can be
                // edited, and is then copied to every selected pupil.
                case "SkopirujPlanVzdelavaciStudent":
                    if (comboData.Value == null || comboData.Value == DBNull.Value)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste študenta, ktorého plán sa má kopírovať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case "NastavUcebnyPlanStudent":
                    if (comboData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste učebný plán, ktorý sa má nastaviť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case "NastavStupenVzdelania":
                    // Only the empty string is rejected; whitespace is accepted and stored as it
                    // is.
                    if (frm.txtData.Text == "")
                    {
                        evberaMessageBox.Show(frm, "Nezadali ste stupeň vzdelania, aký sa má nastaviť.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // The group ID in main_value is later pasted as text into a SkupinaStudent filter
                // together with the pupil's StudentID, and cast to int when a new link row is
                // made.
                case "PridajSkupinaStudent":
                    if (comboData.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste skupinu, do ktorej sa majú žiaci pridať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        comboData.Focus();
                        return false;
                    }
                    break;
                case "OdoberSkupinaStudent":
                    if (comboData.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste skupinu, z ktorej sa majú žiaci odobrať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        comboData.Focus();
                        return false;
                    }
                    break;
                // The payment type ID chosen here is passed as an int to Platby, which adds it to
                // or removes it from each row's payment string.
                case "PridajPlatbu":
                case "PridajPlatbuTriedam":
                    if (comboData.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste typ platby, ktoré sa má pridať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // The remove variants use the same index check as the add variants. Only the
                // message text differs.
                case "VymazPlatbu":
                case "VymazPlatbuTriedam":
                    if (comboData.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste typ platby, ktoré sa má vymazať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case "NastavCestovne":
                case "PridajCestovne":
                    // The selected intervals travel in buttonData.Tag and are cast back to this
                    // exact generic type later, so a Tag of any other type counts as no choice.
                    if (buttonData.Tag == null || !(buttonData.Tag is AgendaIntervaly<AgendaIntervalCestovnyListok>))
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiadne cestovné ani spôsob dopravy.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        buttonData.Focus();
                        return false;
                    }
                    break;
                case "VymazPravoUcitelom":
                    if (comboData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste používateľské právo, ktoré sa má učiteľom vymazať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                // Both commands need the right itself and its type. The type becomes valExtra and
                // is stored per right row as p_read_edit_flag.
                case "NastavPravoUcitelom":
                case "NastavPravoTriednymUcitelom":
                    if (comboData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste používateľské právo, ktoré sa má učiteľom nastaviť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (comboExtraData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste typ používateľského práva, ktoré sa má učiteľom nastaviť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case "NastavCisloTlaciva":
                    if (comboData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste typ tlačiva, pre ktoré sa má nastaviť číslo!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // An empty number is rejected here, so normalizing and the format check below
                    // only ever see non-empty text.
                    if (txtExtraData.Text.Length == 0)
                    {
                        evberaMessageBox.Show(frm, "Nezadali ste číslo tlačiva, ktoré sa má žiakom nastaviť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else
                    {
                        // The number is normalized first and its format checked on the normalized
                        // text. The later numbering step reads the trailing digits of this value.
                        string str = DataFormat.IDTlacivaNormalizuj(txtExtraData.Text);
                        if (!DataFormat.IDTlacivaJePlatne(str))
                        {
                            evberaMessageBox.Show(frm, "Zadali ste číslo tlačiva v nesprávnom formáte.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    break;
                // The chosen item is a ComboItem whose m_Value, not its text, becomes val further
                // down.
                case "NastavZusStupen":
                    if (comboData2.SelectedIndex < 0)
                    {
                        evberaMessageBox.Show(frm, "Nevybrali ste žiadnu hodnotu stupňa, ktorý sa má žiakom nastaviť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;

                case "GenerujStudentIC":
                case "GenerujUcitelIC":
                case "GenerujKnihaIC":
                    // Loops until the school ID is exactly 9 characters and differs from both the
                    // default and the literal placeholder. Each pass opens the general settings
                    // dialog; Cancel leaves the command.
                    while (coPreVsetkych.Length != 9 || coPreVsetkych == DataDef.GetDefaultVseobValue("IČO Školy") ||
                        coPreVsetkych == "0123456789")
                    {
                        // Each pass shows the settings dialog. OK with a value that is still
                        // invalid reopens the dialog, so Cancel is the only way to leave without a
                        // valid school ID.
                        DialogResult dvIC = frm.m_Form.EditujVseobecne(frm, true, false, false, false, false, false, false, false, false, false, false, true, false, false);
                        if (dvIC == DialogResult.Cancel) return false;

                        // The value is read again after every dialog, so that the loop condition
                        // sees whatever the user saved.
                        coPreVsetkych = frm.m_Form.m_DataManag.GetAskValue("IČO Školy");
                    }
                    break;
                case "ImportISIC":
                case "ImportITIC":
                    {
                        // When the online ISIC service is enabled, that call does the whole import
                        // and its result is returned directly. The file-based path and the row
                        // loop run only when it is disabled.
                        if (MainForm.m_povolitIsicCymezaOrg)
                            return frmISICexport.ConnectISICServer(frm.m_Form, "import_isic_itic", frm.studenti, true, null);
                        // When the online service is off, the import file is opened and checked
                        // here. False means the file did not pass and nothing is imported.
                        if (!this.frm.m_Form.m_DataCheck.ISICotvorSubor())
                        {
                            evberaMessageBox.Show(
                                "Súbor, ktorý ste vybrali, buď nemá správny formát, " +
                                "alebo neobsahuje ani jedno platné číslo ISIC karty.",
                                "Skolix Agenda - Oznam");
                            return false;
                        }
                        break;
                    }
                // Both attendance commands need a period. The chosen value becomes mainValue,
                // where "1" and "2" pick one half and "0" picks both.
                case "DochadzkaNaVysvedcenie":
                case "DochadzkaPredmetyNaVysvedcenie":
                    {
                        if (comboData2.SelectedIndex < 0)
                        {
                            evberaMessageBox.Show(frm, "Treba zvoliť obdobie, za ktoré sa má dochádzka spočítať!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;
                    }
                case "DochadzkaNaVysvedcenieZaokruhlit":
                    {
                        if (comboData2.SelectedIndex < 0)
                        {
                            evberaMessageBox.Show(frm, "Treba zvoliť obdobie, za ktoré sa má dochádzka na vysvedčení zaokrúhliť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;
                    }
                case "DochadzkaVysvedcenieFixPrax":
                    {
                        // This command needs the separate 2008 registration in addition to a
                        // chosen period.
                        if (!this.frm.m_Form.CheckRegistration2008(frm))
                            return false;
                        if (comboData2.SelectedIndex < 0)
                        {
                            evberaMessageBox.Show(frm, "Treba zvoliť obdobie, za ktoré sa má stĺpec spolu namiesto teórie napraviť!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;
                    }
                // Only the direct variant needs a date from the user. The schedule variant takes
                // the latest exam date, and the end-of-study variant copies the existing
                // graduation date.
                case "DatumKoncaMaturityPriamo":
                    {
                        if (dateCombo.IsNullDate)
                        {
                            evberaMessageBox.Show(frm, "Treba zvoliť dátum konca maturity!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;
                    }
                // The exam chosen here becomes main_value, which the row branch casts to int as
                // the exam ID. The points come from the extra input.
                case "PriradPrijimackyKriteriumVysledok":
                    {
                        if (this.comboData.Value == null || this.comboData.Value == DBNull.Value)
                        {
                            evberaMessageBox.Show(frm, "Treba zvoliť prijímacie skúšky, ktorých sa zmena bude týkať.", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        break;
                    }
                case "VysvedcenieZnamka1":
                case "VysvedcenieZnamka2":
                    {
                        if (comboData.SelectedIndex < 0)
                        {
                            evberaMessageBox.Show(frm, "Treba zvoliť predmet, pre ktorý sa hromadne zadávajú známky.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            comboData.Focus();
                            return false;
                        }
                        // The typed grade is normalized, and the normalized form is written back
                        // into txtExtraData. extraValue is taken from that box later, and its
                        // first character becomes the stored grade.
                        string znamka = DataFormat.GetZnamkaFromString(this.txtExtraData.Text, null);
                        if (znamka == null)
                        {
                            evberaMessageBox.Show(frm, "Zadajte známku, ktorá sa má nastaviť vybraným žiakom.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtExtraData.Focus();
                            return false;
                        }
                        txtExtraData.Text = znamka;
                        break;
                    }
            }

            // Only an explicit Yes goes on; No and Cancel both leave without changes.
            DialogResult dv = evberaMessageBox.Show(frm, otazka, "Skolix Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dv != DialogResult.Yes) return false;

			// main_value holds the raw control value. It stays "" when no input type matches, so
			// mainValue is never null below.
			object main_value = "";
            // The Janus combo gives its bound value directly, and that value can be null or
            // DBNull. mainValue turns null into an empty string further down.
            if (usingType == HromadnyPrikazType.JanusCombo) main_value = this.comboData.Value;
            if (usingType == HromadnyPrikazType.Combo)
            {

                // Order matters: a bound ValueMember wins, then a plan object gives its ID, then
                // an editable combo gives its free text, otherwise the selected item is used as it
                // is.
                if (this.comboData2.ValueMember != null && this.comboData2.ValueMember.Length > 0)
                {
                    // SelectedValue is null when nothing is selected. In that case mainValue
                    // becomes "" below, and val follows that value unless a typed branch replaces
                    // it.
                    main_value = this.comboData2.SelectedValue;
                }
                else if (this.comboData2.SelectedItem is UcebnyPlan) // ulozit ID plan
                {
                    // Taking the ID rather than the plan object means that val.ToString() later
                    // yields the plan's ID as text.
                    main_value = ((UcebnyPlan)this.comboData2.SelectedItem).ID;
                }
                else // ma to byt meno pláänu.
                {
                    if (this.comboData2.DropDownStyle == ComboBoxStyle.DropDown) // treba zadat novy text.
                    {
                        // In an editable combo the typed text is used even when it matches no list
                        // item.
                        main_value = this.comboData2.Text;
                    }
                    else main_value = this.comboData2.SelectedItem;
                }
                
                
            }
			// Checkbox input becomes 1 or 0, so number-formatted columns get an int, but the
			// number branch below replaces it with DBNull.
			if (this.usingType == HromadnyPrikazType.CheckBox) main_value = checkBoxData.Checked ? 1 : 0;
			// Text input is read from the form's txtData box, not from a control owned by this
			// class.
			if (this.usingType == HromadnyPrikazType.Text) main_value = frm.txtData.Text;
            // A date combo with no date gives DBNull, which clears the column.
            if (usingType == HromadnyPrikazType.Date) main_value = this.dateCombo.IsNullDate ? DBNull.Value : (object)dateCombo.Value;
            // The date-and-time variant uses the same combo and the same null rule. The difference
            // appears later, when the column format decides whether the time part is kept.
            if (usingType == HromadnyPrikazType.DateTime) main_value = this.dateCombo.IsNullDate ? DBNull.Value : (object)dateCombo.Value;
            if (this.usingType == HromadnyPrikazType.ListView)
            {
                // Only the first selected list item is used. With no selection main_value stays
                // "".
                if (listViewData.SelectedItems.Count > 0) main_value = listViewData.SelectedItems[0].Text;
            };
			
			// The extra value is built the same way as the main value and also starts as "", so
			// extraValue is never null.
			object extra_value = "";
			if (this.usingExtraType == HromadnyPrikazType.JanusCombo) extra_value = this.comboExtraData.Value;

            if (this.usingExtraType == HromadnyPrikazType.Combo)
            {
                extra_value = comboExtraData2.SelectedValue;
                // When the combo has no ValueMember binding, SelectedValue is null, so the item
                // itself (for example a CBYear or ComboItem) is taken and unwrapped further down.
                if (comboExtraData2.SelectedValue == null && comboExtraData2.SelectedItem != null)
                    extra_value = comboExtraData2.SelectedItem;
            };

			// Text extra input comes from txtExtraData. The grade check above may already have
			// replaced what the user typed with the normalized grade.
			if (usingExtraType == HromadnyPrikazType.Text) extra_value = this.txtExtraData.Text;
            // Both values are also kept as strings. Many comparisons and parses below work on
            // these strings, not on the raw objects.
            string mainValue = main_value == null ? "" : main_value.ToString();
            string extraValue = extra_value == null ? "" : extra_value.ToString();

            // This switch covers the few commands that must act after the confirmation but before
            // the value is typed by the column format.
            switch (name)
            {
                case "PrijmiPoukazy":
                    // Stored here so that UplatniPoukazVKruzku can later read the same provider
                    // type through GetLastPoskytovatelTyp.
                    frm.m_Form.m_DataManag.SetLastPoskytovatelTyp(mainValue);
                    break;
                case "NastavUcitelomUzatvaraciuTabulku":
                    {
                        // The table string from this dialog replaces both forms of the value. The
                        // generic column assignment at the end writes main_value/val, so changing
                        // only mainValue would not be enough.
                        frmPercenta fp = new frmPercenta("");
                        // Cancelling the table dialog leaves the command. At this point no row has
                        // been changed yet.
                        if (fp.ShowDialog(frm) != DialogResult.Cancel)
                        {
                            mainValue = fp.getTabulkaString();
                            main_value = mainValue; // pretoze pouzivam priamo main_value
                        }
                        else return false;
                        break;
                    }
            }
			
			// The column format decides how the text is turned into a typed value. When
			// tabulkaNastavStlpec is set, the column sits in that table, not in tabulka.
			string format = frm.m_Form.m_DataDef.GetColumnFormat(this.tabulkaNastavStlpec == "" ? this.tabulka : this.tabulkaNastavStlpec, this.stlpec);
			// Starts as the string. Each branch below replaces it with a typed value where the
			// format calls for one.
			object val = mainValue;

            // These commands take an integer ID even when the column format is not a combo. A null
            // raw value becomes DBNull; a non-numeric string throws on int.Parse.
            if (DataDef.IsFormatCombo(format) || this.name == "PriradKruzky" ||
                this.name == "VymazKruzky" || this.name == "UplatniPoukazVKruzku" ||
                this.name == "PriradKomisiu" || this.name == "PriradMaturitnuSkupinu" || this.name == "PriradMaturitneSkupiny" ||
                this.name == "PridajPredmetZiakovi" || this.name == "PridajDobrovolnyPredmetZiakovi" ||
                this.name == "PriradRokMaturityPredmetu" || this.name == "PriradMaturitnyTermin" ||
                this.name == "VymazPredmetZRozpisu" || this.name == "VymazMaturitnyPredmetStudentovi" ||
                this.name == "PredmetNastavMa" || this.name == "PredmetNastavNema" ||
                this.name == "PriradCudziJazyk1" || this.name == "PriradCudziJazyk2" || this.name == "PriradCudziJazyk3" ||
                this.name == "PridajPlatbu" || this.name == "VymazPlatbu" ||
                this.name == "PridajPlatbuTriedam" || this.name == "VymazPlatbuTriedam")
            {
                val = main_value == null ? (object)DBNull.Value : int.Parse(mainValue);
            }
            else if (this.name == "NastavCestovne" || this.name == "PridajCestovne")
            {
                // The Tag was already checked to be exactly this type during validation, so this
                // cast holds.
                AgendaIntervaly<AgendaIntervalCestovnyListok> intervaly = (AgendaIntervaly<AgendaIntervalCestovnyListok>)buttonData.Tag;
                val = intervaly;
            }
            else if (DataDef.IsFormatDatum(format) || name == "NastavDatumPCOZ")
            {
                // For a date-only column the time part is dropped: a selected value of 14:30 on
                // some day is stored as 00:00 of that day.
                val = main_value;
                // A date-and-time column keeps the full value, including the time of day.
                if (!DataDef.IsFormatDatumCas(format))
                {
                    if (main_value != null && main_value is DateTime)
                    {
                        DateTime d2 = (DateTime)main_value;
                        val = d2.Date;
                    }
                }                
            }
            else if (DataDef.IsFormatNumber(format))
            {
                // Only text input is parsed and range-checked. Other input types keep the val set
                // earlier.
                if (usingType == HromadnyPrikazType.Text)
                {
                    // Both bounds start at 0. When GetNumberMinMax returns false the typed string
                    // stays in val with no range check.
                    int minValue = 0;
                    int maxValue = 0;
                    if (frm.m_Form.m_DataDef.GetNumberMinMax(format, ref minValue, ref maxValue))
                    {
                        try
                        {
                            // Example: with range 1 - 4, the input "5" shows the range message and
                            // "x" shows the integer message; both leave without changes.
                            int i = int.Parse(mainValue);
                            if (i < minValue || i > maxValue)
                            {
                                evberaMessageBox.Show("Zadajte celé číslo v rozsahu " + minValue + " - " + maxValue, "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                            val = i;
                        }
                        catch
                        {
                            evberaMessageBox.Show("Zadajte celé číslo!", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
                else if (usingType == HromadnyPrikazType.CheckBox)
                {
                    val = DBNull.Value;
                }
            }
            else if (DataDef.IsFormatDouble(format))
            {
                // -1 is the failure marker of StrToDouble here, so a price typed as exactly -1 is
                // also rejected as not a number.
                double d = Tools.StrToDouble(mainValue, -1);
                if (d == -1)
                {
                    evberaMessageBox.Show(frm, "Zadajte číslo!", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }                
                // Any parsed number other than -1 is kept as a double, unless the price conversion
                // below replaces it.
                val = d;
                if (this.stlpec == "p_cena" && !DataFormat.pref_radsej_koruny_ako_euro)
                {
                    // Entered in euros and converted to crowns when crown display is off: 10
                    // becomes 301.26.
                    val = d * 30.126; // prepocet z eura na SKK
                }
            }
            else if (this.tabulka == "Kniznica" && this.stlpec == "p_cena")
            {
                // zarucime konzistenciu formatu v db                
                double d = Tools.StrToDouble(mainValue, -1);
                if (d == -1)
                {
                    evberaMessageBox.Show(frm, "Zadajte číslo!", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (!DataFormat.pref_radsej_koruny_ako_euro)
                {
                    d = d * 30.126; // prepocet z eura na SKK                    
                }
                // The library price is stored as text with 4 decimals so every row keeps one
                // format; 10 € becomes "301.2600" (the decimal separator follows the formatting
                // helper).
                val = Tools.DoubleToStr(d, 4);
            }
            // For rights and levels the combo item's value is stored. For form numbers its text is
            // stored, because it is matched against the p_popis text later.
            if (main_value != null && main_value is MainTools.ComboItem)
            {
                // The three rights commands store the item's m_Value as val.
                if (name == "VymazPravoUcitelom" || name == "NastavPravoUcitelom" || name == "NastavPravoTriednymUcitelom")
                {
                    val = ((MainTools.ComboItem)main_value).m_Value;
                }
                else if (name == "NastavZusStupen")
                {
                    val = ((MainTools.ComboItem)main_value).m_Value;
                }
                else if (name == "NastavCisloTlaciva")
                {
                    // The form-number command stores the item's text, because the row branch looks
                    // up PrintLog entries by p_popis using this text.
                    val = ((MainTools.ComboItem)main_value).mText;
                }
            }

			// Pre cenu knihy v kniznici urobime vynasobenie.
			double koeficient = 0;
			if (name == "CenaVynasobKniznica")
			{
                // 0 means both "missing" and "not a number", and multiplying by 0 would wipe every
                // price, so it is refused.
                koeficient = Tools.StrToDouble(mainValue, 0);
                if (koeficient == 0)
                {
                    evberaMessageBox.Show(frm, "Zvoľte koeficient.", "Skolix Agenda - Oznam");
                    this.txtExtraData.Focus();
                    return false;
                }
			}

            // The selected subject has to resolve to a subject of a foreign-language type;
            // anything else is refused before any row is touched.
            if (name == "PriradCudziJazyk1" || name == "PriradCudziJazyk2" || name == "PriradCudziJazyk3")
            {                
                MainDataSet.PredmetRow ppp = frm.m_Form.GetDataSet().Predmet.FindByPredmetID((int)val);
                // The subject is found again by name through Predmet.NajdiPredmet to learn its
                // type. A subject missing from the Predmet table gives null here and is refused.
                Predmet pp = ppp == null ? null : Predmet.NajdiPredmet(ppp["p_meno"].ToString());
                if (pp == null || !Predmet.JeTypPredmetuCudziJazyk(pp.TypPredmetu))
                {
                    evberaMessageBox.Show("Treba zvoliť cudzí jazyk. Zvolili ste iný predmet.", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // global_predmetID holds the subject that the committee and group commands match
            // against graduation slots. It stays 0 for all other commands.
            int global_predmetID = 0;
            if (name == "PriradKomisiu")
            {
                // A committee carries its subject, and only the graduation slot holding that
                // subject gets the committee. FindByKomisiaID is assumed to return a row for the
                // selected ID.
                MainDataSet.KomisiaRow komisia = frm.m_Form.GetDataSet().Komisia.FindByKomisiaID((int)val);                
                global_predmetID = komisia.PredmetID;
            }
            if (name == "PriradMaturitnuSkupinu")
            {
                // The group is looked up for the current year only, and a group without a subject
                // is refused because there would be no slot to fill.
                MainDataSet.MaturitnaSkupinaRow ms = frm.m_Form.GetDataSet().MaturitnaSkupina.FindByMaturitnaSkupinaIDYearID((int)val, frm.m_Form.m_CurrentYear);
                if (ms.IsPredmetIDNull())
                {
                    evberaMessageBox.Show(frm, "Vybrali ste maturitnú skupinu, ktorá nemá zadaný predmet. Zadajte najskôr predmet v maturitnej skupine.", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                global_predmetID = ms.PredmetID;
            }
            // mt_assigned maps each group ID to the set of StudentIDs placed into it during this
            // run. It is filled only for PriradMaturitneSkupiny and read again in that command's
            // row branch.
            Dictionary<int,Dictionary<int,bool>> mt_assigned = null;

            if (name == "PriradMaturitneSkupiny")
            {
                // global_predmetID is still 0 at this point for this command, so the chosen
                // subject is always the one used.
                if (global_predmetID == 0) global_predmetID = (int)val;
                // The subject row is needed for its name, which heads the plan shown to the user.
                MainDataSet.PredmetRow predmetRow = frm.m_Form.GetDataSet().Predmet.FindByPredmetID(global_predmetID);
                if (predmetRow == null)
                {
                    evberaMessageBox.Show(frm, "Nenašiel sa zvolený predmet!", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Groups of this subject in the current year, sorted by name. The name order
                // decides which group wins when queue lengths tie.
                MainDataSet.MaturitnaSkupinaRow[] skupiny = (MainDataSet.MaturitnaSkupinaRow[])frm.m_Form.GetDataSet().MaturitnaSkupina.Select("YearID=" + frm.m_Form.m_CurrentYear + " AND PredmetID=" + global_predmetID, "p_nazov ASC");
                if (skupiny.Length == 0)
                {
                    evberaMessageBox.Show(frm, "Pre zvolený predmet neexistuje zatiaľ žiadna maturitná skupina. Vytvorte prosím maturitné skupiny pred spustením tejto hromadnej operácie.", "Skolix Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // zistime, ku kolkym maturitnym skupinam taku uz je niekto priradeny
                Dictionary<int, int> count_per_skupina = new Dictionary<int, int>();
                // This local studenti list holds the pupils still waiting for a group. It is
                // separate from frm.studenti, the whole selection.
                List<MaturitaFullRow> studenti = new List<MaturitaFullRow>();

                // Splits the selected pupils: those who already have a group for the subject are
                // counted per group; those who have the subject but no group yet are the ones to
                // place.
                foreach (DataRow rStudent in frm.studenti)
                {
                    // FindMaturitaRow gives the pupil's graduation record. Records from other
                    // years are ignored, so those pupils are neither counted nor placed.
                    MainDataSet.MaturitaRow rMaturita = frm.m_Form.m_DataManag.FindMaturitaRow((int)rStudent["StudentID"]);
                    if (rMaturita != null && !rMaturita.IsYearIDNull() && rMaturita.YearID == frm.m_Form.m_CurrentYear)
                    {
                        MaturitaFullRow mfr = new MaturitaFullRow(frm.m_Form, rMaturita);
                        // NajdiKoncovkuPredmetu gives the column suffix of the slot holding the
                        // subject. Null or empty means the pupil does not have the subject, and
                        // such pupils are left out of both groups.
                        string koncovka = mfr.NajdiKoncovkuPredmetu(global_predmetID);

                        if (koncovka != null && koncovka != "")
                        {
                            object skupinaID = mfr.GetProp("p_skupina_" + koncovka);
                            if (skupinaID == null || skupinaID == DBNull.Value)
                            {
                                studenti.Add(mfr);
                            }
                            else
                            {
                                // The group ID is cast straight to int, so a filled group field
                                // must hold an int. Only selected pupils are counted, not every
                                // existing group member.
                                int id = (int)skupinaID;
                                if (!count_per_skupina.ContainsKey(id))
                                {
                                    count_per_skupina.Add(id, 1);
                                }
                                else count_per_skupina[id]++;
                            }
                        }
                    }
                }

                // cez skupiny prejdeme a zistime, kolko je vsetkych miest
                frm.m_Form.m_DataManag.FillUcebna();
                // FillUcebna loads the rooms just before this. skupiny_capacity then keeps each
                // group's room capacity, with 0 for no room, no capacity value, or a room that
                // cannot be found.
                Dictionary<int, int> skupiny_capacity = new Dictionary<int, int>();
                int all_skupiny = 0;
                foreach (MainDataSet.MaturitnaSkupinaRow drr in skupiny)
                {
                    int capacity = 0;
                    if (!drr.IsUcebnaIDNull())
                    {
                        MainDataSet.UcebnaRow uu = frm.m_Form.GetDataSet().Ucebna.FindByUcebnaID(drr.UcebnaID);
                        if (uu != null)
                            capacity = uu.Isp_kapacitaNull() ? 0 : uu.p_kapacita;
                    }
                    // Both the totals check and the placement loop read this capacity. Zero is
                    // treated as unlimited in both.
                    skupiny_capacity.Add(drr.MaturitnaSkupinaID, capacity);
                    // A group with no room or zero capacity counts as 10000 free seats, which in
                    // practice means unlimited. A group with a real capacity adds only what is
                    // left: capacity 30 with 25 already placed adds 5.
                    if (capacity == 0) all_skupiny += 10000;
                    else
                    {
                        all_skupiny += capacity;
                        if (count_per_skupina.ContainsKey(drr.MaturitnaSkupinaID))
                            all_skupiny -= count_per_skupina[drr.MaturitnaSkupinaID];
                    }
                }

                // new_pribudne is the number of pupils still to be placed. It is compared with the
                // free seats before the user is asked.
                int new_pribudne = studenti.Count;

                // zistime, kolko je tych studentov, ktorych treba priradit
                // v nejakom hrubom priblizeni urobime cez vsetkych studentov s chybajucim priradenim
                // a v kazdej iteracii najdeme skupinu s najmensou kolonou.
                mt_assigned = new Dictionary<int, Dictionary<int, bool>>();
                // Greedy placement: each pupil goes into the group with the fewest pupils (already
                // placed plus newly placed) that still has room. Zero capacity always counts as
                // having room.
                foreach (MaturitaFullRow m_r in studenti)
                {
                    // max_skupina 0 means no group has been chosen yet, so the loop relies on no
                    // group having ID 0. max_count holds the lowest load seen so far.
                    int max_skupina = 0;
                    int max_count = 0;
                    foreach (int zz in skupiny_capacity.Keys)
                    {
                        int capacity = skupiny_capacity[zz];

                        // actual_count adds existing selected members to those placed earlier in
                        // this run, so each placement raises that group's load for the next pupil.
                        // Example: group A with capacity 3 holding 2, and unlimited group B
                        // holding 0. The first two pupils both go to B, because B's load of 0 and
                        // then 1 is below 2.
                        int actual_count = 0;
                        if (count_per_skupina.ContainsKey(zz))
                        {
                            actual_count += count_per_skupina[zz];
                        }
                        if (mt_assigned.ContainsKey(zz))
                        {
                            actual_count += mt_assigned[zz].Count;
                        }

                        if (capacity <= 0 || capacity > actual_count)
                        {
                            // On a tie the earlier group keeps the pupil, so among empty groups
                            // the first one in name order is picked first.
                            if (max_skupina == 0 || max_count > actual_count)
                            {
                                max_skupina = zz;
                                max_count = actual_count;
                            }
                        }
                    }
                    // If every group is full the pupil is left out, and the row loop counts that
                    // pupil as unchanged.
                    if (max_skupina != 0)
                    {
                        if (!mt_assigned.ContainsKey(max_skupina))
                            mt_assigned.Add(max_skupina, new Dictionary<int, bool>());

                        // The inner set is keyed by StudentID, so a pupil selected in two copies
                        // is placed only once.
                        mt_assigned[max_skupina][m_r.StudentID] = true;
                    }
                }
                // teraz ked mam pridelene, tak sa okno dotaze otazkou, nech to spravi
                string q1 = "Predmet: " + predmetRow["p_meno"].ToString();
                // The plan text lists every group with its room capacity and its current selected
                // members, so the user sees the situation before confirming.
                q1 += "\r\nPočet maturitných skupín: " + skupiny.Length;
                foreach (MainDataSet.MaturitnaSkupinaRow drr in skupiny)
                {
                    int capacity = 0;
                    q1 += "\r\nSkupina " + drr["p_nazov"].ToString() + ": ";
                    if (drr.IsUcebnaIDNull()) q1 += "nenastavená učebňa";
                    else
                    {
                        frm.m_Form.m_DataManag.FillUcebna();
                        MainDataSet.UcebnaRow uu = frm.m_Form.GetDataSet().Ucebna.FindByUcebnaID(drr.UcebnaID);
                        if (uu != null)
                        {
                            capacity = uu.Isp_kapacitaNull() ? 0 : uu.p_kapacita;
                            // Zero capacity is shown as unlimited, matching how placement treats
                            // it. A room ID that cannot be found adds no capacity text at all.
                            q1 += "kapacita" + (capacity == 0 ? " neobmedzená" : ": " + capacity);
                        }
                    }
                    // Groups with no selected members show no count.
                    if (count_per_skupina.ContainsKey(drr.MaturitnaSkupinaID))
                        q1 += ", počet priradených žiakov: " + count_per_skupina[drr.MaturitnaSkupinaID];
                }
                // The totals are compared before asking, so an over-capacity run shows the plan
                // and stops without assigning anyone.
                if (all_skupiny < new_pribudne)
                {
                    q1 += "\r\n\r\nNie je dostatočná kapacita učební. Nemožno preto umiestniť všetkých " + new_pribudne + " maturantov.";
                    evberaMessageBox.Show(frm, q1, "Skolix Agenda - Oznam");
                    return false;
                }
                else
                {
                    q1 += "\r\nTreba umiestniť " + new_pribudne + " maturantov.";

                    // Zero pupils to place means everyone already has a group or lacks the
                    // subject, so nothing would change.
                    if (new_pribudne == 0)
                    {
                        q1 += "\r\nNie je vybraný maturant, pre ktorého by mala operácia zmysel.";
                        evberaMessageBox.Show(frm, q1, "Skolix Agenda - Oznam");
                        return false;
                    }

                    q1 += "\r\n\r\nMá prebehnúť hromadná operácia a umiestniť daný počet maturantov do zobrazených skupín?";

                    // This is a second confirmation, given after the general question. Only Yes
                    // continues.
                    DialogResult dv1 = evberaMessageBox.Show(frm, q1, "Skolix Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dv1 != DialogResult.Yes) return false;
                }
            }

            if (name == "PriradKatalogoveCislo")
            {
                int poradie = comboData2.SelectedIndex;
                // Options 0 and 1 need no extra registration; the two group-based options (index 2
                // and 3) also need the 2010 registration.
                if (poradie > 1 && !frm.m_Form.CheckRegistration2010(frm)) return false;
            }

            // este nejake upravy pre specialne pripady
            object valExtra = extraValue;
            // A school-year choice is passed on as its YearID, not as the display object.
            if (extra_value != null && extra_value is CBYear)
            {
                CBYear cbY = (CBYear)extra_value;
                valExtra = cbY.YearID;
            }
            else if (extra_value != null && extra_value is MainTools.ComboItem)
            {
                // For the two set-right commands, the type item's m_Value becomes valExtra. The
                // row branch casts it to int and stores it as the read/edit flag.
                if (name == "NastavPravoUcitelom" || name == "NastavPravoTriednymUcitelom") valExtra = ((MainTools.ComboItem)extra_value).m_Value;
            }

			// Both forms start as val, so every command other than the two certificate-note
			// commands keeps one value for all pupils.
			object valMuzsky = val;
			object valZensky = val;
            // The note is turned into masculine and feminine forms and both are shown to the user.
            // The per-row write then picks the form by the pupil's gender.
            if (name == "VysvedcenieDolozka" || name == "VysvedcenieDolozkaDopisat")
            {
                // Both outputs start as the typed text. PrelozDoRodu then fills them from val, the
                // typed value.
                string textMuzsky = frm.txtData.Text;
                string textZensky = frm.txtData.Text;
                MainTools.Tools.PrelozDoRodu(val.ToString(), out textMuzsky, out textZensky);
                valMuzsky = textMuzsky;
                valZensky = textZensky;

                // aktu only changes the wording of the notice, between set and appended.
                string aktu = "nastavená";
                if (this.name == "VysvedcenieDolozkaDopisat") aktu = "doplnená";
                 string oznam = "Chlapcom bude " + aktu + " doložka: \"" + valMuzsky + "\"\n";
                    oznam+= "Dievčatám bude " + aktu + " doložka: \"" + valZensky + "\"";
                DialogResult dr;
                // Cancel here leaves before any change is made. OK continues with the forms shown.
                dr = evberaMessageBox.Show(oznam, "Skolix Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                if (dr == DialogResult.Cancel) return false;
            }

            // The period limits for both halves of the current year are loaded for every command,
            // though only the attendance commands use them.
            DateTime daZacPol1 = ZnamkyDataGrid.GetObdobieZaciatokDatum(frm.m_Form, "V1", frm.m_Form.m_CurrentYear);
            DateTime daKonPol1 = ZnamkyDataGrid.GetObdobieKoniecDatum(frm.m_Form, "V1", frm.m_Form.m_CurrentYear);
            DateTime daZacPol2 = ZnamkyDataGrid.GetObdobieZaciatokDatum(frm.m_Form, "V2", frm.m_Form.m_CurrentYear);
            DateTime daKonPol2 = ZnamkyDataGrid.GetObdobieKoniecDatum(frm.m_Form, "V2", frm.m_Form.m_CurrentYear);
            // Example: when the first half starts on 1 September and that day is a Thursday, the
            // start moves back three days to the Monday. Any other start date is left as it is.
            if (name == "DochadzkaNaVysvedcenie" || name == "DochadzkaPredmetyNaVysvedcenie")
            {
                // nastavy sa vzdy na poociatok prveho tyzdna, aby sa to dalo rozumne urobit v ChybanieZiaka.cs
                if (daZacPol1.Month == 9 && daZacPol1.Day == 1)
                {
                    while (daZacPol1.DayOfWeek != DayOfWeek.Monday) daZacPol1 = daZacPol1.AddDays(-1);
                }
            }

            // The period notice appears only when the 2008 registration is cached. Otherwise the
            // attendance commands go on without showing it.
            if (MainForm.m_reg2008cached)
            {
                if (name == "DochadzkaNaVysvedcenie" || name == "DochadzkaPredmetyNaVysvedcenie")
                {
                    // 1.polrok?
                    bool pol1 = mainValue == "1" || mainValue == "0";
                    // "0" turns on both halves; "1" and "2" turn on one half each. Any other value
                    // turns on neither.
                    bool pol2 = mainValue == "2" || mainValue == "0";

                    string pp = "Dochádzka bude započítaná za obdobie:\n";
                    if (pol1)
                    {
                        // The end limit is shown one day earlier and labelled inclusive, which
                        // implies the stored end date is exclusive.
                        pp += "\n1. polrok: od " + daZacPol1.Day + "." + daZacPol1.Month + ". (vrátane) do " + daKonPol1.AddDays(-1).Day + "." + daKonPol1.AddDays(-1).Month + ". (vrátane)";
                    }
                    if (pol2)
                    {
                        pp += "\n2. polrok: od " + daZacPol2.Day + "." + daZacPol2.Month + ". (vrátane) do " + daKonPol2.AddDays(-1).Day + "." + daKonPol2.AddDays(-1).Month + ". (vrátane)";
                    }
                    pp += "\n\n(Ak chcete zmeniť hraničné dátumy (dátumy klasifikácie), zvoľte v menu Nastavenie - Preferencie... - Dátumy)";
                    // Cancel on the period notice leaves before any change is made.
                    if (DialogResult.Cancel == evberaMessageBox.Show(frm, pp, "Skolix Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                    {
                        return false;
                    }
                }
            }

            if (name == "SkopirujPlanVzdelavaciStudent")
            {
                // The source pupil's plan is loaded, edited in a dialog, and saved to a string
                // once. The same string is then written to every selected pupil.
                MainDataSet.StudentRow srZdroj = frm.m_Form.m_DataManag.FindStudentFromIDs((int)main_value, frm.m_Form.m_CurrentYear);
                // srZdroj comes from casting main_value to int, so the source combo must hold a
                // StudentID. The lookup uses the current year.
                if (srZdroj == null) 
                {
                    evberaMessageBox.Show(frm, "Nepodarilo sa prečítať údaje pre vybraného študenta.", "Skolix Agenda - Oznam");
                    return false;
                }
                // A missing plan, or a plan with no subjects, stops the command, since there would
                // be nothing to copy.
                PlanVzdelavaciStudent plv = PlanVzdelavaciStudent.Load(this.frm.m_Form, srZdroj);
                if (plv == null || plv.m_predmety == null || plv.m_predmety.Count == 0) {
                    evberaMessageBox.Show(frm, "Vybraný študent nemá žiadne predmety v zozname.", "Skolix Agenda - Oznam");
                    return false;
                }
                // The loaded plan is edited in this dialog. Only OK continues, and the dialog is
                // disposed on both paths.
                frmPlanVzdelavaciStudent frm2 = new frmPlanVzdelavaciStudent(this.frm.m_Form, false);
                frm2.Data = plv;
                frm2.SetPopis("Možnosť zmeniť zoznam predmetov", "Zoznam predmetov a dotácií", 0);
                if (frm2.ShowDialog(frm) != DialogResult.OK) {
                    frm2.Dispose();
                    return false;
                }
                plv = frm2.Data;
                // val now holds the saved plan string instead of the source pupil's ID. This
                // string is what the row branch writes for every pupil.
                val = plv.Save();
                frm2.Dispose();
            }

			// From here on, every early return has to close the progress window and end the wait
			// cursor, as the certificate branches do.
			this.frm.m_Form.BeginWaitCursor();	
			// The progress window moves one step per selected row in the loop below.
			this.frm.m_Form.mainProgress = new progress();
			this.frm.m_Form.mainProgress.Show();
			this.frm.m_Form.mainProgress.SetMax(this.frm.studenti.Count);

			// str_to_generuj maps the key "StudentID#Kopia" to the catalogue number that the row
			// loop will write.
			Hashtable str_to_generuj = new Hashtable(this.frm.studenti.Count);

            // Catalogue numbers are decided for whole classes before the row loop, so numbering
            // follows name order within the class and not the order of the selection.
            if (name == "PriradKatalogoveCislo")
            {
                // The option index picks the numbering mode. Modes 0 and 2 keep existing numbers
                // and go on from the class maximum; modes 1 and 3 number everyone again from 1.
                // Modes 2 and 3 number only selected class members, while 0 and 1 number the whole
                // class.
                int poradie = comboData2.SelectedIndex;

                // vopred si najprv premyslim, ake studentidindexy ma kruzok
                Hashtable a2002 = new Hashtable();

                for (int index = 0; index < frm.studenti.Count; ++index)
                {
                    DataRow rr = this.frm.studenti[index];
                    // Pupils with no class are skipped here and counted as unchanged in the row
                    // loop.
                    if (rr["TriedaID"].ToString() == "") continue;
                    // TriedaID is cast to int, so a value that is not empty must be an int.
                    int triedaID = (int)rr["TriedaID"];
                    // Each class is numbered only once, even when several selected pupils belong
                    // to it.
                    if (!a2002.ContainsKey(triedaID))
                    {
                        a2002.Add(triedaID, triedaID);
                    }
                    else continue;

                    // All pupils of the class are read, sorted by surname, first name, then
                    // existing number. This order is the order in which numbers are handed out.
                    MainDataSet.StudentRow[] ziakTriedy = (MainDataSet.StudentRow[])this.frm.m_Form.GetDataSet().Student.Select("TriedaID = " + triedaID, "p_priezvisko, p_meno, p_cislo_katalogu");

                    int max = 0;
                    // prejde v triede uz existujuce cisla
                    if (poradie == 0 || poradie == 2)
                    {
                        for (int c = 0; c < ziakTriedy.Length; c++)
                        {
                            if (ziakTriedy[c]["p_cislo_katalogu"] != DBNull.Value)
                            {
                                int cislo = (int)ziakTriedy[c]["p_cislo_katalogu"];
                                if (cislo > max) max = cislo;
                            }
                        }
                    }
                    // Example: existing numbers 1, 2 and 5 with two unnumbered pupils give those
                    // pupils 6 and 7, not 3 and 4.
                    int novecislo = max + 1;

                    // pripadne sa vyhodnotia len ziaci z kruzku
                    if (poradie == 2 || poradie == 3)
                    {
                        // Modes 2 and 3 keep only those class members who are also in the
                        // selection, matched on StudentID, Kopia and YearID.
                        ArrayList ziaciVKruzku = new ArrayList();
                        foreach (MainDataSet.StudentRow dd in ziakTriedy)
                        {
                            bool bOkKruzok = false;
                            for (int h = 0; h < frm.studenti.Count; ++h)
                            {
                                // The selected rows are cast to StudentRow, so this command needs
                                // a pupil selection.
                                MainDataSet.StudentRow r2 = (MainDataSet.StudentRow)this.frm.studenti[h];
                                if (r2.StudentID == dd.StudentID && r2.Kopia == dd.Kopia && r2.YearID == dd.YearID)
                                {
                                    bOkKruzok = true;
                                    break;
                                }
                            }
                            if (bOkKruzok) ziaciVKruzku.Add(dd);
                        }
                        // The filtered list replaces ziakTriedy and keeps its sort order.
                        ziakTriedy = new MainDataSet.StudentRow[ziaciVKruzku.Count];
                        for (int i3 = 0; i3 < ziaciVKruzku.Count; ++i3)
                        {
                            ziakTriedy[i3] = (MainDataSet.StudentRow)ziaciVKruzku[i3];
                        }
                    }

                    // prejde vsetkych ziakov v danej triede                  
                    foreach (MainDataSet.StudentRow rzt in ziakTriedy)
                    {
                        // The key is StudentID#Kopia, because the same pupil can appear in several
                        // copies and each copy gets its own number.
                        string d = rzt.StudentID.ToString() + "#" + rzt.Kopia.ToString();
                        // In the keeping modes an unnumbered pupil gets the next free number, in
                        // sort order, and a numbered pupil keeps the one it has.
                        if (poradie == 0 || poradie == 2)
                        {
                            if (rzt.Isp_cislo_kataloguNull())
                                str_to_generuj.Add(d, novecislo++);
                            else
                                str_to_generuj.Add(d, rzt.p_cislo_katalogu);
                        }
                        else
                        {
                            // The renumbering modes give every pupil a new number in sequence from
                            // max + 1. max stayed 0 in these modes, so the sequence starts at 1.
                            str_to_generuj.Add(d, novecislo++);
                        }
                    }
                }
            }

            string poskytovatelTyp = null;
            // Reads the provider type saved by an earlier PrijmiPoukazy run. It is used only for
            // pupils not yet marked as using a voucher.
            if (name == "UplatniPoukazVKruzku") poskytovatelTyp = frm.m_Form.m_DataManag.GetLastPoskytovatelTyp();

            // ccount starts as "every row changed" and each row with no real change takes one
            // away; the final message shows it only when it differs from the row count.
            int ccount = 0;
			// Every row takes exactly one branch of the chain below. The last two branches are the
			// generic column writes used by commands without their own branch.
			for (int i = 0; i < this.frm.studenti.Count; ++i)
			{
				// The progress moves before the row is handled, so rows that leave early through
				// continue still advance it.
				this.frm.m_Form.mainProgress.MoveNext();
				DataRow r = this.frm.studenti[i];
                ccount++;
				if (name == "GenerujWWWStudentLoginHeslo")
				{
					// The extra record is looked up per pupil copy for the current year.
					MainDataSet.StudentExtraRow rx = this.frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
					// A missing extra record is created first, so the login and password always
					// have a row to go into.
					if (rx == null) rx = this.frm.m_Form.m_DataManag.MakeStudentExtraRow((int)r["StudentID"], (int)r["Kopia"]);

					// The login is always regenerated, but an existing password is kept. Only an
					// empty or blank password gets a new one.
					rx["p_www_login"] = frm.m_Form.m_DataCheck.MakeWWWLoginName((MainDataSet.StudentRow)r, rx);
					if (rx["p_www_heslo"].ToString().Trim() == "")
							rx["p_www_heslo"] = DataCheck.MakeWWWLoginHeslo();

					// The extra record is copied to the pupil's other copies so they stay the
					// same.
					frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(rx, false);
				}
				else if (name == "ImportISIC")
				{
                    // Same lookup and creation of the extra record as for the login command.
                    MainDataSet.StudentExtraRow rx = this.frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
                    if (rx == null) rx = this.frm.m_Form.m_DataManag.MakeStudentExtraRow((int)r["StudentID"], (int)r["Kopia"]);

                    // Pupils who already have an ISIC number are not given another; they count as
                    // unchanged.
                    if (rx["p_isic_cislo"].ToString().Trim() != "")
                    {
                        ccount--;
                    }
                    else
                    {
                        if (!frm.m_Form.m_DataCheck.ISICdajVolneData(rx))
                        {
                            ccount--; // nepodarilo sa najst ani jedno volne ISIC cislo
                        }
                        else frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(rx, false);
                    }
				}
                else if (name == "ImportITIC")
                {
                    // Teacher rows hold the ISIC number themselves, so no extra record is
                    // involved.
                    if (r["p_isic_cislo"].ToString().Trim() != "")
                    {
                        ccount--;
                    }
                    else
                    {
                        // The row is cast to UcitelRow, so this import needs a teacher selection.
                        if (!frm.m_Form.m_DataCheck.ISICdajVolneData((MainDataSet.UcitelRow)r))
                        {
                            ccount--; // nepodarilo sa najst ani jedno volne ISIC cislo
                        }
                    }
                }
				else if (name == "GenerujWWWUcitelLoginHeslo")
				{
					// For teachers, the login and password columns are on the selected row itself.
					// The same keep-existing-password rule applies.
					r["p_www_login"] = frm.m_Form.m_DataCheck.MakeWWWLoginName((MainDataSet.UcitelRow)r);
					if (r["p_www_heslo"].ToString().Trim() == "")
						r["p_www_heslo"] = DataCheck.MakeWWWLoginHeslo();
				}
				else if (name == "GenerujStudentIC")
				{
					// The card number lives in the global record. That record is keyed by pupil
					// and copy only, with no year, and is created when it is missing.
					MainDataSet.StudentGlobalRow rr = this.frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)r["StudentID"], (int)r["Kopia"]);
					if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeStudentGlobalRow((int)r["StudentID"], (int)r["Kopia"]);
                    // A valid card number is kept; only a missing or invalid one is generated.
                    if (frm.m_Form.m_DataCheck.JePlatneIC(rr["p_cislo_karty"].ToString()))
                    {
                        ccount--;
                    }
                    else
                    {
                        // A new number is generated only here and then copied to the pupil's other
                        // copies.
                        rr["p_cislo_karty"] = frm.m_Form.m_DataCheck.MakeStudentIC(rr);
                        frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(rr, false);
                    }
				}
                else if (name == "GenerujUcitelIC")
                {
                    // Teacher card numbers are on the selected row, so no side record is needed.
                    if (frm.m_Form.m_DataCheck.JePlatneIC(r["p_cislo_karty"].ToString()))
                    {
                        ccount--;
                    }
                    else
                    {
                        r["p_cislo_karty"] = frm.m_Form.m_DataCheck.MakeUcitelIC((MainDataSet.UcitelRow)r);
                    }
                }
				else if (name == "GenerujKnihaIC")
				{
                    // Books use a separate validator that checks the barcode column.
                    if (frm.m_Form.m_DataCheck.JePlatneICKnihy(r["p_ciarovy_kod"].ToString()))
                    {
                        ccount--;
                    }
                    else
                    {
                        // The row is cast to KniznicaRow for the generator, so this command needs
                        // a book selection.
                        r["p_ciarovy_kod"] = frm.m_Form.m_DataCheck.MakeKnihaIC((MainDataSet.KniznicaRow)r);
                        // The change time is set only when a new barcode is written.
                        r["p_zmena"] = MainTools.Tools.DateTimeDB(DateTime.Now);
                    }
				}
				else if (name == "CenaVynasobKniznica")
				{
                    // The stored price text is parsed with 0 as the fallback, so a price that
                    // cannot be parsed is treated like no price.
                    double orig = Tools.StrToDouble(r["p_cena"].ToString(), 0);
                    // A book with no price or a zero price is left alone, since multiplying gives
                    // nothing.
                    if (orig == 0)
                    {
                        ccount--;
                    }
                    else
                    {
                        // Example: price "301.26" with coefficient 1.1 becomes 331.386, stored
                        // with 5 decimals.
                        r["p_cena"] = Tools.DoubleToStr(orig * koeficient, 5);
                    }
				}
                else if (name == "PriradKatalogoveCislo")
                {
                    // The row is cast to StudentRow. Pupils with no class got no number in the
                    // pre-pass, so they are skipped here.
                    MainDataSet.StudentRow r2 = (MainDataSet.StudentRow)r;
                    if (r2["TriedaID"].ToString() == "")
                    {
                        ccount--;
                    }
                    else
                    {
                        // The key is built the same way as in the pre-pass, StudentID#Kopia, so it
                        // finds the number decided there.
                        int z1 = (int)r2["StudentID"];
                        string d1 = z1.ToString() + "#" + r2["Kopia"].ToString();
                        // Every pupil with a class got an entry in the pre-pass, so the lookup
                        // cannot be null here. The unboxing cast would throw if it were.
                        int generuj = (int)str_to_generuj[d1];

                        if (r2["p_cislo_katalogu"].ToString() == generuj.ToString())
                        {
                            ccount--;
                        }

                        // Written even when equal; only the counter shows whether the number
                        // changed.
                        r2["p_cislo_katalogu"] = generuj;
                    }
                }
                else if (name == "PredmetNastavMa")
				{
					// The marker row's key combines the subject, the pupil, the NEMA marker in
					// place of a teacher ID, and the row's own YearID.
					int studentID = (int)r["StudentID"];
                    // "Has the subject" is stored as the absence of the NEMA marker row, so
                    // removing that row restores the subject.
                    MainDataSet.StudentPredmetRow rr = this.frm.m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID((int)val, studentID, Const.STUDENT_PREDMET_NEMA, (int)r["YearID"]);
                    if (rr != null)
                    {
                        rr.Delete();
                    }
                    else
                    {
                        ccount--;
                    }
				}
				else if (name == "PredmetNastavNema")
				{
                    // Pupils without a class or class subject list are skipped; the NEMA row only
                    // makes sense against class subjects.
                    if (r["TriedaID"].ToString() == "")
                    {
                        ccount--;
                        continue;
                    }

                    // The class subject list is loaded only to check that it exists. Its contents
                    // are not used in this branch.
                    TriedaPredmet tTriedaPredmet = TriedaPredmet.InitFromTrieda(frm.m_Form, r["TriedaID"], (int)r["YearID"]);
                    if (tTriedaPredmet == null)
                    {
                        ccount--;
                        continue;
                    }
                    
					int studentID = (int)r["StudentID"];
                        // zapise sa "-"
                        int predmetID = (int)val;
                        MainDataSet.StudentPredmetRow rr2 = this.frm.m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, studentID, Const.STUDENT_PREDMET_NEMA, (int)r["YearID"]);
                       
                        if (rr2 != null) {
                            // An existing marker that is null or 1 becomes 0 (does not attend); a
                            // marker already at 0 counts as no change.
                            if (rr2.Isp_uci_saNull() || rr2.p_uci_sa == 1) {
                                rr2.p_uci_sa = 0;
                            }
                            else
                            {
                                ccount--;
                            }
                        }
                        else {
                            // A new marker row is added with p_uci_sa 0, with the same key parts
                            // used in the lookup above.
                            rr2 = (MainDataSet.StudentPredmetRow)this.frm.m_Form.GetDataSet().StudentPredmet.NewStudentPredmetRow();
                            rr2.PredmetID = predmetID;
                            rr2.StudentID = studentID;
                            rr2.UcitelID = Const.STUDENT_PREDMET_NEMA;
                            rr2.YearID = (int)r["YearID"];
                            rr2.p_uci_sa = 0;
                            this.frm.m_Form.GetDataSet().StudentPredmet.AddStudentPredmetRow(rr2);
                        }
				}
                else if (name == "PriradCudziJazyk1" || name == "PriradCudziJazyk2" || name == "PriradCudziJazyk3")
                {
                    // The language slot comes from the command name's last character:
                    // PriradCudziJazyk2 gives 2.
                    int cj = int.Parse(name.Substring("PriradCudziJazyk".Length));

                    MainDataSet.StudentRow student = (MainDataSet.StudentRow)r;
                    // TriedaPredmet.InitFromStudent builds the pupil's subject list. Null skips
                    // the pupil as unchanged.
                    TriedaPredmet tTriedaPredmet = TriedaPredmet.InitFromStudent(frm.m_Form, student, true);
                    if (tTriedaPredmet == null)
                    {
                        ccount--;
                        continue;
                    }

                    int predmetID = (int)val;

                    // A subject the pupil's class does not teach at all is skipped.
                    if (tTriedaPredmet.GetPredmetTyp(predmetID) == xTrPr.PredmetTyp.TypNedefinovany) 
                    {
                        ccount--;
                        continue;
                    }
                    
                    // GetCudziJazyk returns the subject currently in each language slot, or null
                    // when that slot is empty.
                    xTrPr jaz1 = tTriedaPredmet.GetCudziJazyk(1);
                    xTrPr jaz2 = tTriedaPredmet.GetCudziJazyk(2);
                    xTrPr jaz3 = tTriedaPredmet.GetCudziJazyk(3);
                    // Reordering needs at least the first two language slots to exist.
                    if (jaz1 == null || jaz2 == null)
                    {
                        ccount--;
                        continue;
                    }

                    // The pupil's subject order string is parsed here, changed by NastavPoradie,
                    // and saved again so it can be compared with the stored one.
                    StudentPredmetPoradie tStudentPredmetPoradie = new StudentPredmetPoradie(student["p_predmet_order"].ToString());
                    // Order is changed by putting subjects before one another: slot 1 puts the
                    // chosen language before the current first one; if it already is the first, it
                    // is put before the second.
                    if (cj == 1)
                    {
                        if (jaz1.PredmetID != predmetID)
                        {
                            tStudentPredmetPoradie.NastavPoradie(predmetID, jaz1.PredmetID);
                        }
                        else if (jaz2 != null)
                        {
                            tStudentPredmetPoradie.NastavPoradie(predmetID, jaz2.PredmetID);
                        }
                    }
                    else if (cj == 2)
                    {
                        // Slot 2 places the chosen language between the first language and the
                        // current second one.
                        if (jaz2.PredmetID != predmetID)
                        {
                            tStudentPredmetPoradie.NastavPoradie(jaz1.PredmetID, predmetID);
                            tStudentPredmetPoradie.NastavPoradie(predmetID, jaz2.PredmetID);
                        }
                        else
                        {
                            tStudentPredmetPoradie.NastavPoradie(jaz1.PredmetID, jaz2.PredmetID);
                        }
                    }                    
                    // Slot 3 has no reordering step. For it the saved string equals the stored
                    // one, and the pupil counts as unchanged.
                    string ns = tStudentPredmetPoradie.SaveString();
                    if (student["p_predmet_order"].ToString() != ns)
                    {
                        student.p_predmet_order = ns;
                    }
                    else
                    {
                        ccount--;
                    }
                }
                else if (name == "VysvedcenieZnamka1" || name == "VysvedcenieZnamka2")
                {
                    // porovna sa, ci sa zmenilo
                    int v = int.Parse(name.Substring("VysvedcenieZnamka".Length));
                    // The number after "VysvedcenieZnamka" (1 or 2) picks column V1 or V2.
                    // main_value is the subject ID from the combo.
                    int predmetID = (int)main_value;
                    int studentID = (int)r["StudentID"];
                    // Only the first character of the normalized grade is stored.
                    string hodnota = extraValue == null || extraValue == "" ? "" : extraValue.Substring(0, 1);
                    // pozrie sa, ci musi byt dana znamka nastavena, alebo je zbytocna
                    MainDataSet.StudentPredmetRow sp = frm.m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, studentID, Const.STUDENT_PREDMET_NEMA, frm.m_Form.m_CurrentYear);
                    // The not-attending marker is checked for the current year only.
                    if (sp != null)
                    {
                        // A pupil marked as not attending the subject gets no grade and counts as
                        // unchanged.
                        if (!sp.Isp_uci_saNull() && sp.p_uci_sa == 0)
                        {
                            ccount--;
                            continue;
                        }
                    }
                    // dostaneme riadok pre dany predmet_id a student_id
                    MainDataSet.ZnamkyRow zz = frm.m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(
                        predmetID, studentID, frm.m_Form.m_CurrentYear);
                    // A missing grade row is created so the assignment below always has a row.
                    if (zz == null) {
                        zz = frm.m_Form.GetDataSet().Znamky.NewZnamkyRow();
                        zz.StudentID = studentID;
                        zz.PredmetID = predmetID;
                        zz.YearID = frm.m_Form.m_CurrentYear;
                        frm.m_Form.GetDataSet().Znamky.AddZnamkyRow(zz);
                    }
                    // upravyme / vlozime znamku 
                    if (hodnota == zz["V" + v].ToString())
                    {
                        // The grades are compared as text, so a missing grade (DBNull) equals the
                        // empty string. Setting an empty grade over a missing one therefore counts
                        // as no change.
                        ccount--;
                    }
                    else
                    {
                        zz["V" + v] = hodnota; // nesmie byt extraValue, lebo vtedy input na znamku nefunguje spravne
                    }
                }
                else if (name == "PriradRokMaturity")
                {
                    // Unlike most graduation commands, this one does not limit the record to the
                    // current year.
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr != null)
                    {
                        // Compared as text, because the stored year and the new value can be
                        // different types.
                        if (mr["YearID"].ToString() == val.ToString()) ccount--;
                        // The year is written even when it is equal; only the counter records the
                        // difference.
                        mr["YearID"] = val;
                    }
                    else ccount--;
                }
                else if (name == "PriradMaturitnyTermin")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    // Only current-year records are changed. Others count as unchanged.
                    if (mr != null && !mr.IsYearIDNull() && mr.YearID == frm.m_Form.m_CurrentYear)
                    {
                        // Same text comparison; the value is written either way.
                        if (mr["p_skupina"].ToString() == val.ToString()) ccount--;
                        mr["p_skupina"] = val;
                    }
                    else ccount--;
                }
                else if (name == "PriradKomisiu")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr == null || mr.IsYearIDNull() || mr.YearID != frm.m_Form.m_CurrentYear)
                    {
                        ccount--;
                    }
                    else
                    {
                        // After SetProp, SaveStringExtraItems is called, so that slot values kept
                        // outside the Maturita columns are stored as well.
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                        bool predmet_dany = false;

                        // The 10 graduation slots have suffixes 1 to 7 for the required ones and
                        // d1 to d3 (slots 8 to 10) for the voluntary ones. Example: slot 9 maps to
                        // suffix d2.
                        for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                        {
                            string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            string prop_p = "p_maturita_p" + koncovka;
                            // A slot counts as filled only when it is neither DBNull nor 0. Only
                            // filled slots are cast and compared.
                            if (mrFull.GetProp(prop_p) != DBNull.Value && ((int)mrFull.GetProp(prop_p)) != 0)
                            {
                                string realne_menoProperty = "p_komisia_" + koncovka;
                                int cislo_predmetu = (int)mrFull.GetProp(prop_p);
                                if (cislo_predmetu == global_predmetID)
                                {
                                    predmet_dany = true;
                                    // Every slot holding the committee's subject gets the
                                    // committee, not only the first one found.
                                    mrFull.SetProp(realne_menoProperty, val);
                                }
                            }
                        }

                        // A pupil without the committee's subject counts as unchanged, and that
                        // record is not saved again.
                        if (!predmet_dany)
                            ccount--;
                        else
                            mrFull.SaveStringExtraItems();
                    }                    
                }
				else if (name == "PriradMaturitnuSkupinu")
				{
					MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr == null || mr.IsYearIDNull() || mr.YearID != frm.m_Form.m_CurrentYear)
                    {
                        ccount--;
                    }
                    else
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                        bool predmet_dany = false;

                        for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                        {
                            string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            string prop_p = "p_maturita_p" + koncovka;
                            if (mrFull.GetProp(prop_p) != DBNull.Value && ((int)mrFull.GetProp(prop_p)) != 0)
                            {
                                // This is the same slot scan as for committees, but it writes the
                                // group field of each matching slot.
                                string realne_menoProperty = "p_skupina_" + koncovka;
                                int cislo_predmetu = (int)mrFull.GetProp(prop_p);
                                if (cislo_predmetu == global_predmetID)
                                {
                                    predmet_dany = true;
                                    // As with committees, every slot holding the group's subject
                                    // gets the group.
                                    mrFull.SetProp(realne_menoProperty, val);
                                }
                            }
                        }

                        if (!predmet_dany)
                            ccount--;
                        else
                            mrFull.SaveStringExtraItems();
                    }
				}
                else if (name == "PriradMaturitneSkupiny")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr == null || mr.IsYearIDNull() || mr.YearID != frm.m_Form.m_CurrentYear)
                    {
                        ccount--;
                    }
                    else
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);
                        
                        // The suffix of the slot holding the subject decides which group field the
                        // chosen group goes into.
                        string koncovka = mrFull.NajdiKoncovkuPredmetu(global_predmetID);
                        if (koncovka == null || koncovka == "")
                        {
                            ccount--;
                        }
                        else
                        {
                            int id = 0;
                            // The group picked by the greedy pass is looked up; pupils left
                            // unplaced (id 0) count as unchanged.
                            foreach (int dd in mt_assigned.Keys)
                            {
                                if (mt_assigned[dd].ContainsKey(mrFull.StudentID))
                                {
                                    id = dd;
                                    break;
                                }
                            }
                            
                            if (id == 0)
                            {
                                ccount--;
                            }
                            else
                            {
                                // The slot's group field gets the group chosen by the greedy pass,
                                // and the extra items are saved.
                                mrFull.SetProp("p_skupina_" + koncovka, id);
                                mrFull.SaveStringExtraItems();
                            }
                        }                        
                    }
                }
                else if (name == "PridajPredmetZiakovi" || name == "PridajDobrovolnyPredmetZiakovi")
                {
                    // The voluntary command looks for a free slot only among 8 to 10; the required
                    // command only among 1 to 7.
                    bool bTyka8910 = (this.name == "PridajDobrovolnyPredmetZiakovi");
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr == null || mr.IsYearIDNull() || mr.YearID != frm.m_Form.m_CurrentYear)
                    {
                        ccount--;
                    }
                    else
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                        // val is the subject ID to add, set by the int conversion before
                        // confirmation.
                        int menoPredmetu = (int)val;
                        int existuje = 0;
                        int prazdne = 0;

                        // The scan keeps the first free slot in the allowed range and the last
                        // slot that already holds the subject.
                        for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                        {
                            string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            string prop_p = "p_maturita_p" + koncovka;
                            if (mrFull.GetProp(prop_p) == DBNull.Value || ((int)mrFull.GetProp(prop_p)) == 0)
                            {
                                // Only the first free slot in the allowed range is kept.
                                if (prazdne == 0)
                                {
                                    if (bTyka8910)
                                    {
                                        if (i2 > Const.MATURITA_POCET_PREDMETOV_PROPERTY) prazdne = i2;
                                    }
                                    else
                                    {
                                        if (i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY) prazdne = i2;
                                    }
                                }
                            }
                            else
                            {
                                int cislo_predmetu = (int)mrFull.GetProp(prop_p);
                                if (cislo_predmetu == menoPredmetu)
                                {
                                    existuje = i2;                                    
                                }
                            }
                        }

                        // When the subject is already there, it is not added again. Its level may
                        // be updated, and it is moved into the allowed range if it sits outside it
                        // and a free slot exists.
                        if (existuje > 0)
                        {
                            // vymenime si ju s niektorym z uz predmetov
                            if (extraValue.Length > 0)
                            {
                                string ex = existuje <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + existuje : "d" + (existuje - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                                // The level is written only when a non-empty level was chosen.
                                mrFull.SetProp("p_uroven_" + ex, extraValue);
                            }

                            if (bTyka8910)
                            {
                                if (existuje <= Const.MATURITA_POCET_PREDMETOV_PROPERTY && prazdne > 0)
                                {
                                    // Example: adding a voluntary subject that sits in slot 3,
                                    // with slot 8 free, swaps slots 3 and 8 together with all the
                                    // subject's fields.
                                    VymenPredmety(mrFull, existuje, prazdne);
                                }
                            }
                            else
                            {
                                if (existuje > Const.MATURITA_POCET_PREDMETOV_PROPERTY && prazdne > 0)
                                {
                                    // The required command moves a subject found in slots 8 to 10
                                    // into the first free slot among 1 to 7.
                                    VymenPredmety(mrFull, existuje, prazdne);
                                }
                            }

                        }
                        else if (prazdne > 0)
                        {
                            // A new subject goes into the first free slot, with the chosen level
                            // even when that level is empty.
                            int i2 = prazdne;
                            string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            string prop_p = "p_maturita_p" + koncovka;
                            string prop_u = "p_uroven_" + koncovka;
                            
                            mrFull.SetProp(prop_p, menoPredmetu);
                            mrFull.SetProp(prop_u, extraValue);                            
                        }

                        // The record is saved even when there was no match and no free slot. The
                        // counter is not reduced in that case.
                        mrFull.SaveStringExtraItems();
                    }
                }
                else if (name == "KomisiaDoUcebne")
                {
                    // Scans every current-year graduation record, not just the selected row,
                    // because the selected rows here are committees; each slot with that committee
                    // gets the room.
                    foreach (MainDataSet.MaturitaRow mr in frm.m_Form.GetDataSet().Maturita.Rows)
                    {
                        // Only current-year records are scanned. Records from other years keep
                        // their rooms.
                        if (!mr.IsYearIDNull() && mr.YearID == frm.m_Form.m_CurrentYear)
                        {
                            MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                            bool predmet_dany = false;

                            for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                            {
                                string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                                string prop_p = "p_komisia_" + koncovka;
                                // Compared as text so that a DBNull slot never matches a committee
                                // ID.
                                if (mrFull.GetProp(prop_p).ToString() == r["KomisiaID"].ToString())
                                {
                                    string realne_menoProperty = "p_ucebna_" + koncovka;
                                    // val je vyplnene
                                    mrFull.SetProp(realne_menoProperty, val);
                                    predmet_dany = true;
                                }
                            }

                            if (predmet_dany)
                                mrFull.SaveStringExtraItems();
                        }
                    }
                                        
                }
                else if (name == "PriradRokMaturityPredmetu")
                {
                    // Any year's record is used here, not only the current one.
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr != null)
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);
                        for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                        {
                            string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            string prop_p = "p_maturita_p" + koncovka;
                            // A slot is changed only when it is filled and holds the chosen
                            // subject.
                            if (mrFull.GetProp(prop_p) != DBNull.Value &&
                                ((int)mrFull.GetProp(prop_p)) != 0 &&
                                ((int)mrFull.GetProp(prop_p)) == (int)val)
                            {
                                string realne_menoProperty = "p_cas_" + koncovka;
                                if (!(extra_value is int))
                                {
                                    mrFull.SetProp(realne_menoProperty, DBNull.Value);
                                }
                                else
                                {
                                    int year = (int)extra_value;
                                    // The stored date is 1 January of the year after the chosen
                                    // value. Example: 2023 gives 1 January 2024. A value that is
                                    // not an int clears the date.
                                    mrFull.SetProp(realne_menoProperty, new DateTime(year + 1, 1, 1, 0, 0, 0));
                                }
                            }
                        }
                        // The record is saved even when no slot matched, and the pupil still
                        // counts as changed.
                        mrFull.SaveStringExtraItems();
                    }
                }
                else if (name == "PredmetNaUroven")
                {
                    // Like KomisiaDoUcebne, the selected rows are subjects and every current-year
                    // record is searched for slots holding them.
                    foreach (MainDataSet.MaturitaRow mr in frm.m_Form.GetDataSet().Maturita.Rows)
                    {
                        if (!mr.IsYearIDNull() && mr.YearID == frm.m_Form.m_CurrentYear)
                        {
                            MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                            for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                            {
                                string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                                string prop_p = "p_maturita_p" + koncovka;
                                // The slot value is compared as text with the selected subject's
                                // ID. An empty slot gives "" and never matches.
                                if (mrFull.GetProp(prop_p).ToString() == r["PredmetID"].ToString())
                                {
                                    string realne_menoProperty = "p_uroven_" + koncovka;
                                    // val je vyplnene
                                    mrFull.SetProp(realne_menoProperty, val);
                                }
                            }
                            // Saved for every current-year record, even when no slot matched.
                            mrFull.SaveStringExtraItems();
                        }
                    }
                }
                else if (name == "NastavDatumPCOZ")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    bool bZmenene = false;
                    if (mr != null && !mr.IsYearIDNull() && mr.YearID == frm.m_Form.m_CurrentYear)
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);
                        // Type 8 identifies the subject that holds the PČOZ date; a record with no
                        // such subject counts as unchanged.
                        int cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 8);
                        if (cislo != -1)
                        {
                            string koncovka = cislo <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + cislo : "d" + (cislo - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            // The date is written straight into the Maturita row column for that
                            // slot.
                            mr["p_cas_" + koncovka] = val;
                            bZmenene = true;
                        }
                    }
                    if (!bZmenene)
                    {
                        ccount--;
                    }
                }
                else if (name == "NastavFormuPCOZ")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    bool bZmenene = false;
                    if (mr != null && !mr.IsYearIDNull() && mr.YearID == frm.m_Form.m_CurrentYear)
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);
                        int cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 8);
                        if (cislo != -1)
                        {
                            // The form is written only when it is null or differs. mainValue is
                            // the typed or chosen text.
                            if (mr.Isp_pcoz_formaNull() || mr.p_pcoz_forma != mainValue)
                            {
                                mr.p_pcoz_forma = mainValue;
                                bZmenene = true;
                            }
                        }
                    }
                    if (!bZmenene)
                    {
                        ccount--;
                    }
                }
                else if (name == "VymazPredmetZRozpisu" || name == "VymazMaturitnyPredmetStudentovi")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    bool bZmenene = false;
                    // Records of any year are accepted for both removal commands.
                    if (mr != null)
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);
                        for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                        {
                            string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                            string prop_p = "p_maturita_p" + koncovka;
                            if (mrFull.GetProp(prop_p) != DBNull.Value &&
                                ((int)mrFull.GetProp(prop_p)) != 0 &&
                                ((int)mrFull.GetProp(prop_p)) == (int)val)
                            {
                                if (name == "VymazPredmetZRozpisu")
                                {
                                    // Only the schedule fields (time, room, committee) are
                                    // cleared; the subject stays.
                                    if (mrFull.GetProp("p_cas_" + koncovka) != DBNull.Value)
                                    {
                                        mrFull.SetProp("p_cas_" + koncovka, DBNull.Value);
                                        bZmenene = true;
                                    }
                                    if (mrFull.GetProp("p_ucebna_" + koncovka) != DBNull.Value)
                                    {
                                        mrFull.SetProp("p_ucebna_" + koncovka, DBNull.Value);
                                        bZmenene = true;
                                    }
                                    if (mrFull.GetProp("p_komisia_" + koncovka) != DBNull.Value)
                                    {
                                        mrFull.SetProp("p_komisia_" + koncovka, DBNull.Value);
                                        bZmenene = true;
                                    }
                                }
                                else if (name == "VymazMaturitnyPredmetStudentovi")
                                {
                                    // Removes the subject and all its scheduling and result fields
                                    // from that slot.
                                    mrFull.SetProp("p_maturita_p" + koncovka, DBNull.Value);

                                    // The group, topic number and grading fields are not cleared
                                    // in this branch.
                                    mrFull.SetProp("p_ucebna_" + koncovka, DBNull.Value);
                                    mrFull.SetProp("p_cas_" + koncovka, DBNull.Value);
                                    mrFull.SetProp("p_komisia_" + koncovka, DBNull.Value);
                                    mrFull.SetProp("p_uroven_" + koncovka, DBNull.Value);

                                    mrFull.SetProp("p_maturita_z" + koncovka, DBNull.Value);
                                    
                                    mrFull.SetProp("p_percentil_" + koncovka, DBNull.Value);
                                    mrFull.SetProp("p_pisomna_" + koncovka, DBNull.Value);
                                    mrFull.SetProp("p_ustna_" + koncovka, DBNull.Value);
                                    mrFull.SetProp("p_praktik_" + koncovka, DBNull.Value);
                                    bZmenene = true;
                                }

                            }
                        }
                        // The record is saved only when at least one field was actually cleared.
                        if (bZmenene)
                        {
                            mrFull.SaveStringExtraItems();                            
                        }
                    }
                    if (!bZmenene)
                    {
                        ccount--;
                    }
                }                
                else if (name == "GenerujCislaProtokolov")
                {
                    // This command only makes sure the graduation row is found; the numbers come
                    // from that lookup, not from anything written here.
                    frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                }
                else if (name == "DatumKoncaMaturityRozpis" || name == "DatumKoncaMaturityPriamo" || name == "DatumKoncaMaturityNaKoniecStudia")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr == null || mr.IsYearIDNull() || mr.YearID != frm.m_Form.m_CurrentYear)
                    {
                        ccount--;
                    }
                    else
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                        // The direct date is compared as text and then written in any case.
                        if (name == "DatumKoncaMaturityPriamo")
                        {
                            if (mr["p_maturita_datum"].ToString() == val.ToString())
                                ccount--;

                            mr["p_maturita_datum"] = val;
                        }
                        else if (name == "DatumKoncaMaturityRozpis")
                        {
                            // najst maximum
                            DateTime max_datum = DateTime.MinValue;
                            // The graduation end date is taken as the latest scheduled exam date;
                            // a record with no dates is left alone, but still counted as changed.
                            for (int i2 = 1; i2 <= Const.MATURITA_POCET_PREDMETOV_SPOLU_PROPERTY; ++i2)
                            {
                                string koncovka = i2 <= Const.MATURITA_POCET_PREDMETOV_PROPERTY ? "" + i2 : "d" + (i2 - Const.MATURITA_POCET_PREDMETOV_PROPERTY);
                                if (mrFull.GetProp("p_cas_" + koncovka) != DBNull.Value)
                                {
                                    // A filled time field is cast to DateTime, so it must hold a
                                    // date.
                                    DateTime novy_datum = (DateTime)mrFull.GetProp("p_cas_" + koncovka);
                                    if (novy_datum > max_datum)
                                    {
                                        max_datum = novy_datum;
                                    }
                                }
                            }

                            if (max_datum != DateTime.MinValue)
                            {
                                // The latest exam date becomes the end date. Records without dates
                                // are not written but are not counted down either.
                                mr["p_maturita_datum"] = max_datum;
                            }
                        }
                        else if (name == "DatumKoncaMaturityNaKoniecStudia")
                        {
                            // A pupil without a graduation date counts as unchanged.
                            if (mr["p_maturita_datum"] == DBNull.Value)
                            {
                                ccount--;
                            }
                            else
                            {
                                // The end of study is copied from the graduation date into the
                                // global record, which is created if missing.
                                MainDataSet.StudentGlobalRow rr = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)r["StudentID"], (int)r["Kopia"]);
                                // The end of study goes into the global record, which is keyed by
                                // pupil and copy.
                                if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeStudentGlobalRow((int)r["StudentID"], (int)r["Kopia"]);
                                rr.p_koniec_studia = mr.p_maturita_datum;
                            }
                        }
                    }         
                }
                else if (name == "UsporiadajMaturitnePredmety" || name == "UsporiadajMaturitnePredmetyGym" ||
                    name == "UsporiadajMaturitnePredmetyGymMad" || name == "UsporiadajMaturitnePredmetySOU" || name == "UsporiadajMaturitnePredmetySOUmad")
                {
                    MainDataSet.MaturitaRow mr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                    if (mr == null || mr.IsYearIDNull() || mr.YearID != frm.m_Form.m_CurrentYear)
                    {
                        ccount--;
                    }
                    else
                    {
                        MaturitaFullRow mrFull = new MaturitaFullRow(frm.m_Form, mr);

                        // The reordering is a series of swaps driven by NajdiTypPredmetu, and each
                        // swap moves all of a subject's fields. Each search runs on the result of
                        // the swaps before it, so the order of the steps decides the final layout.
                        int cislo = 0;
                        // tieto by mali byt prve
                        if (name == "UsporiadajMaturitnePredmetySOUmad" || name == "UsporiadajMaturitnePredmetyGymMad")
                        {
                            // The Mad variants first move the type 13 subject into slot 1.
                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 13);
                            if (cislo > 0 && cislo != 1) { VymenPredmety(mrFull, 1, cislo); }

                            // Type 15 goes to slot 2. When that does not swap, because there is no
                            // type 15 or it is already in slot 2, type 1 is tried for slot 2.
                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 15);
                            if (cislo > 0 && cislo != 2) { VymenPredmety(mrFull, 2, cislo); }
                            else
                            {
                                cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 1);
                                if (cislo > 0 && cislo != 2) { VymenPredmety(mrFull, 2, cislo); }
                            }
                        }
                        else
                        {
                            // When type 1 does not swap into slot 1, because it is missing or
                            // already there, type 14 is tried for slot 1, and then type 13 in the
                            // same way.
                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 1);
                            if (cislo > 0 && cislo != 1) { VymenPredmety(mrFull, 1, cislo); }
                            else
                            {
                                cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 14);
                                if (cislo > 0 && cislo != 1) { VymenPredmety(mrFull, 1, cislo); }
                                else
                                {
                                    cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 13);
                                    if (cislo > 0 && cislo != 1) { VymenPredmety(mrFull, 1, cislo); }
                                }
                            }
                        }
                        
                        
                        // 100 means "none found"; the earliest slot holding any of types 3, 4, 5,
                        // 7, 6, 12 or 11 is moved to slot 2 (slot 3 for the Mad variants).
                        int min = 100;
                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 3);
                        if (cislo > 0 && cislo < min) min = cislo;

                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 4);
                        if (cislo > 0 && cislo < min) min = cislo;

                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 5);
                        if (cislo > 0 && cislo < min) min = cislo;

                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 7);
                        if (cislo > 0 && cislo < min) min = cislo;
                      
                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 6);
                        if (cislo > 0 && cislo < min) min = cislo;

                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 12);
                        if (cislo > 0 && cislo < min) min = cislo;

                        cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 11);
                        if (cislo > 0 && cislo < min) min = cislo;


                        // Slot 2 is the target, or slot 3 for the Mad variants, because those
                        // already filled slot 2 above.
                        int cielovaPozicia = 2;
                        if (name == "UsporiadajMaturitnePredmetySOUmad" || name == "UsporiadajMaturitnePredmetyGymMad")
                        {
                            cielovaPozicia = 3;
                        }

                        // Example: the listed types found in slots 5 and 4 give min 4, so slots 2
                        // and 4 swap.
                        if (min < 100 && min != cielovaPozicia)
                        {                            
                            VymenPredmety(mrFull, cielovaPozicia, min);
                        }

                        if (name == "UsporiadajMaturitnePredmety" || name == "UsporiadajMaturitnePredmetyGym" || name == "UsporiadajMaturitnePredmetyGymMad")
                        {
                            if (name == "UsporiadajMaturitnePredmety")
                            {
                                // The base variant then moves the earliest type 2 or 10 subject
                                // into slot 3.
                                min = 100;
                                cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 2);
                                if (cislo > 0 && cislo < min) min = cislo;
                                cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 10);
                                if (cislo > 0 && cislo < min) min = cislo;


                                if (min < 100 && min != 3)
                                {
                                    VymenPredmety(mrFull, 3, min);
                                }

                            }

                            // Names are compared only when both Maturita columns are filled.
                            if (!mr.Isp_maturita_p4Null() && !mr.Isp_maturita_p5Null())
                            {
                                string nazovPredmetu4 = NazovPredmetu(frm.m_Form, mrFull, 4);
                                string nazovPredmetu5 = NazovPredmetu(frm.m_Form, mrFull, 5);
                                // Slots 4 and 5 are put in name order with an ordinal string
                                // compare, not a culture-aware one.
                                if (nazovPredmetu4.CompareTo(nazovPredmetu5) > 0)
                                {
                                    VymenPredmety(mrFull, 4, 5);
                                }
                            }

                            // min is 100 here when the base variant found no type 2 or 10 subject,
                            // which frees slot 3 to be sorted by name too.
                            if (min == 100 || name == "UsporiadajMaturitnePredmetyGym" || 
                                name == "UsporiadajMaturitnePredmetyGymMad")
                            {
                                // These name sorts run for the Gym variants, and for the base
                                // variant when it found no type 2 or 10 subject.
                                if (!mr.Isp_maturita_p3Null() && !mr.Isp_maturita_p4Null())
                                {
                                    string nazovPredmetu3 = NazovPredmetu(frm.m_Form, mrFull, 3);
                                    string nazovPredmetu4 = NazovPredmetu(frm.m_Form, mrFull, 4);
                                    if (nazovPredmetu3.CompareTo(nazovPredmetu4) > 0)
                                    {
                                        VymenPredmety(mrFull, 3, 4);
                                    }
                                }

                                // Slots 4 and 5 are compared again after the 3/4 swap, since that
                                // swap can change slot 4.
                                if (!mr.Isp_maturita_p4Null() && !mr.Isp_maturita_p5Null())
                                {
                                    string nazovPredmetu4 = NazovPredmetu(frm.m_Form, mrFull, 4);
                                    string nazovPredmetu5 = NazovPredmetu(frm.m_Form, mrFull, 5);
                                    if (nazovPredmetu4.CompareTo(nazovPredmetu5) > 0)
                                    {
                                        VymenPredmety(mrFull, 4, 5);
                                    }
                                }
                            }

                            


                        }
                        else if (name == "UsporiadajMaturitnePredmetySOU")
                        {
                            // The SOU variant moves type 9 to slot 3 and type 8 to slot 4.
                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 9);
                            if (cislo > 0 && cislo != 3) { VymenPredmety(mrFull, 3, cislo); }

                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 8);
                            if (cislo > 0 && cislo != 4) { VymenPredmety(mrFull, 4, cislo); }
                        }
                        else if (name == "UsporiadajMaturitnePredmetySOUmad")
                        {
                            // The SOUmad variant puts the same types one slot later: type 9 to
                            // slot 4 and type 8 to slot 5.
                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 9);
                            if (cislo > 0 && cislo != 4) { VymenPredmety(mrFull, 4, cislo); }

                            cislo = NajdiTypPredmetu(frm.m_Form, mrFull, 8);
                            if (cislo > 0 && cislo != 5) { VymenPredmety(mrFull, 5, cislo); }
                        }

                        // An empty slot 4 with a filled slot 5 is closed up, and the same for
                        // voluntary slots 8 and 9.
                        if (mr.Isp_maturita_p4Null() && !mr.Isp_maturita_p5Null())
                        {
                            // Example: an empty slot 4 with a filled slot 5 swaps them, so slot 4
                            // holds the subject and slot 5 is empty.
                            VymenPredmety(mrFull, 4, 5);
                        }
                        // The same closing up is done for voluntary slots 8 and 9 (suffixes d1 and
                        // d2).
                        if (mr.Isp_maturita_pd1Null() && !mr.Isp_maturita_pd2Null())
                        {
                            VymenPredmety(mrFull, 8, 9);
                        }

                        // Voluntary slots 8 and 9 are sorted by name with the same ordinal compare
                        // as slots 4 and 5.
                        if (!mr.Isp_maturita_pd1Null() && !mr.Isp_maturita_pd2Null())
                        {
                            string nazovPredmetu4 = NazovPredmetu(frm.m_Form, mrFull, 8);
                            string nazovPredmetu5 = NazovPredmetu(frm.m_Form, mrFull, 9);
                            if (nazovPredmetu4.CompareTo(nazovPredmetu5) > 0)
                            {
                                VymenPredmety(mrFull, 8, 9);
                            }
                        }


                        // Every current-year record is saved and counts as changed, whether or not
                        // a swap happened.
                        mrFull.SaveStringExtraItems();
                    }
                }
				else if (name== "NavstevovaneKruzkyNaVysvedcenie" ||
						 name== "NavstevovaneKruzkyNaVysvedcenieBodkociarka" )
				{
					// najskor ziskame zoznam kruzkov studenta
					MainDataSet.VysvedcenieRow rr = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);

					if (rr == null) 
					{    
						// Returning mid-loop skips the final save, so earlier rows stay changed in
						// memory but are not written by this run.
						this.frm.m_Form.mainProgress.Close();
						this.frm.m_Form.EndWaitCursor();			
                        evberaMessageBox.Show(frm, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "Skolix Agenda - Chybové hlásenie");
						return false;
					}
                    // The comma variant joins names with ", ", and the other joins them with ";"
                    // and no space.
                    string separator = name == "NavstevovaneKruzkyNaVysvedcenie" ? ", " : ";";

					// polrok1 and polrok2 build the club lists for the first and second half
					// separately.
					string polrok1 = "", polrok2 = "";
                    // Only clubs the pupil does not pay for (p_platba = 0) in the current year are
                    // listed.
                    MainDataSet.KruzokStudentRow[] af2 = (MainDataSet.KruzokStudentRow[])frm.m_Form.GetDataSet().KruzokStudent.Select("YearID = " + frm.m_Form.m_CurrentYear + " AND StudentID = " + r["StudentID"] + " and p_platba=0");
					for (int i2 = 0; i2 < af2.Length; ++i2)
					{
						MainDataSet.KruzokStudentRow vr = af2[i2];
					
						int kruzokID = vr.KruzokID;
						
						// FindKruzok looks the club up in the current year. A club that cannot be
						// found is skipped.
						MainDataSet.KruzokRow kr = frm.m_Form.m_DataManag.FindKruzok(kruzokID, frm.m_Form.m_CurrentYear);
						if (kr != null)
						{
                            // treba overit, ci sa ma do dochadzky zapocitat
                            if (kr.Isp_nekopirovat_na_vysvedNull() || kr.p_nekopirovat_na_vysved <= 0)
                            {
                                // Only clubs whose p_nekopirovat_na_vysved is null or at most 0
                                // reach this point. The others stay off the certificate.
                                string nazov = kr["p_name"].ToString().Trim();
                                string vnazov = kr["p_vysved"].ToString().Trim();
                                // The certificate name, when set, replaces the club name.
                                if (vnazov != "") nazov = vnazov;

                                // A value of 2 means not attending in that half; null or any other
                                // value counts as attending.
                                if (vr.Isp_navstevuje_polrok1Null() || vr.p_navstevuje_polrok1 != 2)
                                {
                                    if (polrok1.Length > 0) polrok1 += separator;
                                    polrok1 += nazov;
                                }
                                if (vr.Isp_navstevuje_polrok2Null() || vr.p_navstevuje_polrok2 != 2)
                                {
                                    if (polrok2.Length > 0) polrok2 += separator;
                                    polrok2 += nazov;
                                }
                            }
						}
					}

                    if (separator == ";")
                    {
                        // In semicolon mode a list that holds commas but no semicolon gets a
                        // trailing ";". Example: "Chess, club" becomes "Chess, club;".
                        if (polrok1.Contains(",") && !polrok1.Contains(";")) polrok1 += ";";
                        if (polrok2.Contains(",") && !polrok2.Contains(";")) polrok2 += ";";
                    }

					// Both halves are compared as text, and the lists are written in any case.
					if (rr["p_zaujmovkruzok_1"].ToString() == polrok1 && rr["p_zaujmovkruzok_2"].ToString() == polrok2)
					{
						ccount--;
					}

					rr["p_zaujmovkruzok_1"] = polrok1;
					rr["p_zaujmovkruzok_2"] = polrok2;
				}
				else if (name == "KruzkyPolrok1Na2" || name == "KruzkyPolrok2Na1")
				{
					// Same certificate lookup as above, with the same early return when the record
					// is missing.
					MainDataSet.VysvedcenieRow rr = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);

					if (rr == null) 
					{ 
						this.frm.m_Form.mainProgress.Close();
						this.frm.m_Form.EndWaitCursor();			
                        System.Windows.Forms.MessageBox.Show(frm, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
						return false;
					}
                    // Counted as unchanged when both halves already match; the copy is still made.
                    if (rr["p_zaujmovkruzok_1"].ToString() == rr["p_zaujmovkruzok_2"].ToString())
                    {
                        ccount--;
                    }
                    // Only the chosen direction is copied. The other half's value stays as it was.
                    if (name == "KruzkyPolrok1Na2")
                    {
                        // A null source is made "" first, so the target gets an empty string
                        // rather than DBNull.
                        if (rr["p_zaujmovkruzok_1"] == DBNull.Value) rr["p_zaujmovkruzok_1"] = "";
                        rr["p_zaujmovkruzok_2"] = rr["p_zaujmovkruzok_1"];
                    }
                    else if (name == "KruzkyPolrok2Na1")
                    {
                        if (rr["p_zaujmovkruzok_2"] == DBNull.Value) rr["p_zaujmovkruzok_2"] = "";
                        rr["p_zaujmovkruzok_1"] = rr["p_zaujmovkruzok_2"];
                    }
				}
                else if (name == "DochadzkaVysvedcenieFixPrax")
                {
                    MainDataSet.VysvedcenieRow rr = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
                    
                    if (rr == null) 
                    { 
                        this.frm.m_Form.mainProgress.Close();
                        this.frm.m_Form.EndWaitCursor();			
                        System.Windows.Forms.MessageBox.Show(frm, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                        return false;
                    }

                    // bUpravene records whether any total was raised for this pupil.
                    bool bUpravene = false;

                    // The practical-training hours are added on top of the total. Running it twice
                    // adds them twice; nothing here checks whether they were already added.
                    if (mainValue == "1" || mainValue == "0")
                    {
                        // polrok 1
                        if (!rr.Isp_ospravedlnene_prax_1Null()) 
                        {
                            double ee = rr.p_ospravedlnene_prax_1;
                            // Only positive practice hours are added, and only onto a total that
                            // is not negative. Example: a total of 4 with 3 practice hours becomes
                            // 7.
                            if (ee > 0)
                            {
                                double dd = rr.Isp_ospravedlnene_1Null() ? 0 : rr.p_ospravedlnene_1;
                                if (dd >= 0)
                                {
                                    dd += ee;
                                    rr.p_ospravedlnene_1 = dd;
                                    bUpravene = true;
                                }
                            }
                        }
                        // neosprav
                        if (!rr.Isp_neospravedlnene_prax_1Null())
                        {
                            double ee = rr.p_neospravedlnene_prax_1;
                            if (ee > 0)
                            {
                                double dd = rr.Isp_neospravedlnene_1Null() ? 0 : rr.p_neospravedlnene_1;
                                if (dd >= 0)
                                {
                                    dd += ee;
                                    rr.p_neospravedlnene_1 = dd;
                                    bUpravene = true;
                                }
                            }
                        }
                    }

                    // The second half repeats the same steps on the _2 columns.
                    if (mainValue == "2" || mainValue == "0")
                    {
                        // polrok 2
                        if (!rr.Isp_ospravedlnene_prax_2Null())
                        {
                            double ee = rr.p_ospravedlnene_prax_2;
                            if (ee > 0)
                            {
                                double dd = rr.Isp_ospravedlnene_2Null() ? 0 : rr.p_ospravedlnene_2;
                                if (dd >= 0)
                                {
                                    dd += ee;
                                    rr.p_ospravedlnene_2 = dd;
                                    bUpravene = true;
                                }
                            }
                        }
                        // neosprav
                        if (!rr.Isp_neospravedlnene_prax_2Null())
                        {
                            double ee = rr.p_neospravedlnene_prax_2;
                            if (ee > 0)
                            {
                                double dd = rr.Isp_neospravedlnene_2Null() ? 0 : rr.p_neospravedlnene_2;
                                if (dd >= 0)
                                {
                                    dd += ee;
                                    rr.p_neospravedlnene_2 = dd;
                                    bUpravene = true;
                                }
                            }
                        }
                    }

                    if (!bUpravene)
                    {
                        ccount--;
                    }
                }
                else if (name == "DochadzkaNaVysvedcenieZaokruhlit")
                {
                    // Same certificate lookup and early return as in the other certificate
                    // branches.
                    MainDataSet.VysvedcenieRow rr = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);

                    if (rr == null)
                    {
                        this.frm.m_Form.mainProgress.Close();
                        this.frm.m_Form.EndWaitCursor();
                        System.Windows.Forms.MessageBox.Show(frm, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                        return false;
                    }

                    // 1 - zaokruhli sa polrok1; 2 - zaokruhli sa polrok2
                    int od = 1;
                    // od..po is the half range: "1" gives 1..1, "2" gives 2..2, anything else
                    // gives 1..2.
                    int po = 2;
                    if (mainValue == "1") { po = 1; }
                    if (mainValue == "2") { od = 2; }

                    // These are the four attendance column prefixes. Each is followed by the half
                    // number, for example p_ospravedlnene_1.
                    string[] vv = new string[]{
                       "p_ospravedlnene_",
                       "p_neospravedlnene_",
                       "p_ospravedlnene_prax_",
                       "p_neospravedlnene_prax_"
                    };

                    bool bUpravene = false;
                    foreach (string vv2 in vv)
                    {
                        for (int i2 = od; i2 <= po; ++i2)
                        {
                            string p1 = vv2 + i2;
                            // Only values held as double are rounded. Any other type is skipped.
                            if (rr[p1] != DBNull.Value && rr[p1] is double)
                            {
                                double dd = (double)rr[p1];
                                if (dd != (int)dd)
                                {
                                    // Rounds half up for the non-negative values here: 3.5 becomes
                                    // 4 and 3.4 becomes 3. Whole numbers are left untouched.
                                    rr[p1] = (int)(dd + 0.5);
                                    bUpravene = true;
                                }
                            }
                        }
                    }

                    if (!bUpravene)
                    {
                        ccount--;
                    }
                }
				else if (name == "DochadzkaNaVysvedcenie" || name == "DochadzkaPredmetyNaVysvedcenie")
				{
					// The certificate record for the current year must exist, or the whole run
					// stops.
					MainDataSet.VysvedcenieRow rr = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
					if (rr == null)
					{
                        this.frm.m_Form.mainProgress.Close();
                        this.frm.m_Form.EndWaitCursor();
                        System.Windows.Forms.MessageBox.Show(frm, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
						return false;
					}

                    // predmety collects the subject IDs whose attendance is summed below, without
                    // duplicates.
                    ArrayList predmety = new ArrayList();
                    int studentID = (int)r["StudentID"];
                    if (name == "DochadzkaPredmetyNaVysvedcenie")
                    {
                        // vytvor zoznam predmetov triedy
                        if (r["TriedaID"] == DBNull.Value)
                        {
                            ccount--;
                            continue;
                        }

                        // The class is looked up in the current year. A class that is missing or
                        // has no subject list skips the pupil.
                        MainDataSet.TriedaRow trr = frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)r["TriedaID"], frm.m_Form.m_CurrentYear);
                        if (trr == null || trr.Isp_PredmetyNull())
                        {
                            ccount--;
                            continue;
                        }
                        TriedaPredmet ptrr = new TriedaPredmet(frm.m_Form);
                        // The class subject string is parsed into entries that are read by index.
                        ptrr.InitFromString(trr.p_Predmety);
                        
                        for (int i2 = 0; i2 < ptrr.GetCount(); ++i2)
                        {
                            xTrPr trPr = ptrr.Get(i2);
                            int predmetID = trPr.PredmetID;
                            // Attendance is summed once per distinct class subject, and each
                            // subject is read as a separate attendance record.
                            if (!predmety.Contains(predmetID)) predmety.Add(predmetID);
                        }
                        
					}
                    else if (name == "DochadzkaNaVysvedcenie")
                    {
                        // Subject 0 stands for whole-day attendance without a subject.
                        predmety.Add(0);
                    }

					// The pupil's attendance for the year is loaded before ChybanieZiaka reads it.
					frm.m_Form.m_DataManag.FillDochadzkaStudentRok(studentID, frm.m_Form.m_CurrentYear);

                    // Preferences are loaded for every pupil before the attendance is summed.
                    DataFormat.InitPreferencie(frm.m_Form);
                    bool polrok1 = mainValue == "1" || mainValue == "0";
                    bool polrok2 = mainValue == "2" || mainValue == "0";

					// One set of sums per half, filled from the DochadzkaSpolu fields Ospr, Neosp,
					// PraxOspr, PraxNeosp and Neskore, in that order.
					double ospr1 = 0, neosp1 = 0, nosprp1 = 0, nneosp1 = 0, ospr2 = 0, neosp2 = 0, nosprp2 = 0, nneosp2 = 0;
                    int neskor1 = 0, neskor2 = 0;

					foreach (int tt in predmety)
					{
						// One ChybanieZiaka is built per subject in turn. GetSpolu sums it between
						// a half's start and end dates.
						ChybanieZiaka chz = new ChybanieZiaka(frm.m_Form, studentID, tt);
						if (polrok1)
						{
							// A null result adds nothing to the sums.
							DochadzkaSpolu ds = chz.GetSpolu(daZacPol1, daKonPol1);
							if (ds != null)
							{
								ospr1 += ds.Ospr;
								neosp1 += ds.Neosp;
                                nosprp1 += ds.PraxOspr;
                                nneosp1 += ds.PraxNeosp;
                                neskor1 += ds.Neskore;
							}
						}

						if (polrok2)
						{
							DochadzkaSpolu ds = chz.GetSpolu(daZacPol2, daKonPol2);
							if (ds != null)
							{
								ospr2 += ds.Ospr;
								neosp2 += ds.Neosp;
                                nosprp2 += ds.PraxOspr;
                                nneosp2 += ds.PraxNeosp;
                                neskor2 += ds.Neskore;
							}
						}
					}
                        
					// porovna sa
					bool bUpravene = false;
					// A half that was not chosen is left untouched.
					if (polrok1)
					{
						// A half is rewritten when new totals exist or when old non-zero values
						// need clearing to the new zeros. A half that is zero everywhere leaves
						// nulls as they are.
						if (ospr1 != 0 || nosprp1 != 0 || neosp1 != 0 || nneosp1 != 0 || neskor1 != 0
                            ||
						   ((!rr.Isp_ospravedlnene_1Null() && rr.p_ospravedlnene_1 != 0) ||
                            (!rr.Isp_ospravedlnene_prax_1Null() && rr.p_ospravedlnene_prax_1 != 0) ||
                            (!rr.Isp_neospravedlnene_1Null() && rr.p_neospravedlnene_1 != 0) ||
                            (!rr.Isp_neospravedlnene_prax_1Null() && rr.p_neospravedlnene_prax_1 != 0)))
						{							
							// Example: a stored 4 with a new sum of 6 writes 6, while a stored 6
							// leaves the column alone.
							if (rr.Isp_ospravedlnene_1Null() || rr.p_ospravedlnene_1 != ospr1)
							{
								rr["p_ospravedlnene_1"] = ospr1;
								bUpravene = true;
							}

                            // An empty practice column is filled only with a non-zero sum, so zero
                            // practice hours leave it null.
                            if (rr.Isp_ospravedlnene_prax_1Null())
                            {
                                if (nosprp1 != 0)
                                {
                                    rr["p_ospravedlnene_prax_1"] = nosprp1;
                                    bUpravene = true;
                                }
                            }
                            else if (rr.p_ospravedlnene_prax_1 != nosprp1)
							{
                                rr["p_ospravedlnene_prax_1"] = nosprp1;
								bUpravene = true;
                            }

							if (rr.Isp_neospravedlnene_1Null() || rr.p_neospravedlnene_1 != neosp1)
							{
								rr["p_neospravedlnene_1"] = neosp1;
								bUpravene = true;
							}

                            if (rr.Isp_neospravedlnene_prax_1Null())
                            {
                                if (nneosp1 != 0)
                                {
                                    rr["p_neospravedlnene_prax_1"] = nneosp1;
                                    bUpravene = true;
                                }
                            }
                            else if (rr.p_neospravedlnene_prax_1 != nneosp1)
							{
                                rr["p_neospravedlnene_prax_1"] = nneosp1;
								bUpravene = true;
							}
                            // Late arrivals are written whenever they are null or differ, even
                            // when the new value is zero, as long as the half passed the check
                            // above.
                            if (rr.Isp_neskore_1Null() || rr.p_neskore_1 != neskor1)
                            {
                                rr["p_neskore_1"] = neskor1;
                                bUpravene = true;
                            }
                        
						}
					}
					// The second half uses the same rule as the first.
					if (polrok2)
					{
						if (ospr2 != 0 || nosprp2 != 0 || neosp2 != 0 || nneosp2 != 0 || neskor2 != 0 ||
						   ((!rr.Isp_ospravedlnene_2Null() && rr.p_ospravedlnene_2 != 0) ||
                            (!rr.Isp_ospravedlnene_prax_2Null() && rr.p_ospravedlnene_prax_2 != 0) ||
                            (!rr.Isp_neospravedlnene_2Null() && rr.p_neospravedlnene_2 != 0) ||
                            (!rr.Isp_neospravedlnene_prax_2Null() && rr.p_neospravedlnene_prax_2 != 0)))
						{							
							if (rr.Isp_ospravedlnene_2Null() || rr.p_ospravedlnene_2 != ospr2)
							{
								// The half-2 totals are stored as strings here, unlike half 1; the
								// typed column setter converts them.
								rr["p_ospravedlnene_2"] = ospr2.ToString();
								bUpravene = true;
                            }
                            if (rr.Isp_ospravedlnene_prax_2Null())
                            {
                                if (nosprp2 != 0)
                                {
                                    rr["p_ospravedlnene_prax_2"] = nosprp2;
                                    bUpravene = true;
                                }
                            }
                            else if (rr.p_ospravedlnene_prax_2 != nosprp2)
							{
                                rr["p_ospravedlnene_prax_2"] = nosprp2;
								bUpravene = true;
							}
							if (rr.Isp_neospravedlnene_2Null() || rr.p_neospravedlnene_2 != neosp2)
							{
								rr["p_neospravedlnene_2"] = neosp2.ToString();
								bUpravene = true;
							}

                            if (rr.Isp_neospravedlnene_prax_2Null())
                            {
                                if (nneosp2 != 0)
                                {
                                    rr["p_neospravedlnene_prax_2"] = nneosp2;
                                    bUpravene = true;
                                }
                            }
                            else if (rr.p_neospravedlnene_prax_2 != nneosp2)
							{
                                rr["p_neospravedlnene_prax_2"] = nneosp2;
								bUpravene = true;
							}
                            if (rr.Isp_neskore_2Null() || rr.p_neskore_2 != neskor2)
                            {
                                rr["p_neskore_2"] = neskor2;
                                bUpravene = true;
                            }
						}
					}

					if (!bUpravene)
					{
						ccount--;
					}
				}
				else if (name == "PriradKruzky" || name == "UplatniPoukazVKruzku")
				{
                    // The pupil is marked as attending a club even when the club link already
                    // exists.
                    r["bChodiNaKruzok"] = true;
                        // Loads only this pupil's club links, so the scans below over the whole
                        // KruzokStudent table see just this pupil.
                        frm.m_Form.m_DataManag.FillStudentKruzok((int)r["StudentID"]);
                        // ccs is read once, so rows added during this pupil's pass are not scanned
                        // again.
                        int ccs = this.frm.m_Form.GetDataSet().KruzokStudent.Count;
                        bool bKde = false;
                        for (int y = 0; y < ccs; ++y)
                        {
                            MainDataSet.KruzokStudentRow krs = frm.m_Form.GetDataSet().KruzokStudent[y];
                            // Any existing unpaid link to the same club prevents a duplicate.
                            if (krs.p_platba == 0 && krs.KruzokID == (int)val) { bKde = true; break; }
                        }
                        bool bOk = false;
                        if (!bKde)
                        {
                            // A new link row uses copy 0 and the current year, and has no payment.
                            MainDataSet.KruzokStudentRow rks = this.frm.m_Form.GetDataSet().KruzokStudent.NewKruzokStudentRow();
					
                            rks.YearID = frm.m_Form.m_CurrentYear;
                            rks.StudentID = (int)r["StudentID"];
                            rks.KruzokID = (int)val;
                            rks.Kopia = 0;
                            rks.p_platba = 0;
                            this.frm.m_Form.GetDataSet().KruzokStudent.AddKruzokStudentRow(rks);
                            bOk = true;
                        }

                        // The voucher command also marks the pupil and sets the month flags, even
                        // when the link already existed.
                        if (this.name == "UplatniPoukazVKruzku")
                        {
                            MainDataSet.StudentRow srr = (MainDataSet.StudentRow)r;
                            if (!srr.bUplatnujePoukaz)
                            {
                                srr.bUplatnujePoukaz = true;
                                // The provider type is set only when the pupil was not already
                                // using a voucher; an existing type is kept.
                                srr.p_TypUplatnuje = poskytovatelTyp;
                            }

                            // The scan covers every unpaid link now loaded, including one added
                            // just above.
                            foreach (MainDataSet.KruzokStudentRow rkss in this.frm.m_Form.GetDataSet().KruzokStudent)
                            {
                                if (rkss.p_platba == 0)
                                {
                                    bool bo = rkss.KruzokID == (int)val;

                                    // The voucher is marked for the chosen club in all 12 month
                                    // columns and cleared for every other unpaid club of the
                                    // pupil.
                                    for (int v = 1; v <= 12; ++v)
                                    {
                                        rkss["poukaz" + v] = bo;
                                    }
                                }
                            }
                            // The voucher command always saves, since the month flags may have
                            // changed even when no link was added.
                            bOk = true;
                        }

                        // Saved per pupil, because the next pupil's FillStudentKruzok reloads the
                        // table.
                        if (bOk) this.frm.m_Form.m_DataManag.Update("KruzokStudent");
				}
				else if (name == "VymazKruzky")
				{
                        // Only this pupil's links are loaded, so the scan below sees only them.
                        frm.m_Form.m_DataManag.FillStudentKruzok((int)r["StudentID"]);

                        int ccs = this.frm.m_Form.GetDataSet().KruzokStudent.Count;
                        bool bOk = false;
                        for (int y = 0; y < ccs; ++y)
                        {
                            MainDataSet.KruzokStudentRow krs = frm.m_Form.GetDataSet().KruzokStudent[y];
                            if (krs.p_platba == 0 && krs.KruzokID == (int)val)
                            {
                                // Only the first unpaid link to the club is deleted, and the table
                                // is saved at once.
                                krs.Delete();
                                frm.m_Form.m_DataManag.Update("KruzokStudent");
                                bOk = true;
                                break;
                            }
                        }

                        if (bOk)
                        {
                            // ccs == 1 means the removed link was the pupil's only one, so the
                            // pupil no longer attends any club.
                            if (bOk && ccs == 1)
                            {
                                r["bChodiNaKruzok"] = false;
                                // The cleared attendance flag is copied to the pupil's other
                                // copies.
                                frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, tabulka, false);
                            }

                        }
				}
                else if (name == "PriradPrijimackyKriteriumVysledok")
                {
                    // main_value is the admission exam ID. extra_value holds the points.
                    int id_post = (int)main_value;
                    int studentID = (int)r["StudentID"];
                    object points = extra_value;

                    // Entering points marks a pupil without a result as having one (1); an
                    // existing non-zero result is kept.
                    if (r["PrimackyVysledok"] == DBNull.Value || r["PrimackyVysledok"].ToString() == "0")
                    {
                        if (points != null && points != DBNull.Value)
                            r["PrimackyVysledok"] = 1;
                    }


                    // The result row is keyed by exam ID and pupil.
                    MainDataSet.PrimackyRow rr = frm.m_Form.GetDataSet().Primacky.FindByPrimacieSkuskyIDStudentID(id_post, studentID);
                    if (rr == null)
                    {
                        if (points != null && points != DBNull.Value)
                        {
                            rr = frm.m_Form.GetDataSet().Primacky.NewPrimackyRow();
                            rr.PrimacieSkuskyID = id_post;
                            rr.StudentID = studentID;
                            // (int)points requires the extra input to hold an int.
                            rr.p_Vysledok = (int)points;
                            // A code is generated only for a newly created result row.
                            DataManag.GeneratePrimackyKod(frm.m_Form, rr);
                            frm.m_Form.GetDataSet().Primacky.AddPrimackyRow(rr);
                        }
                        else ccount--;
                    }
                    else
                    {
                        if (points != null && points != DBNull.Value)
                        {
                            if (rr.Isp_VysledokNull() || rr.p_Vysledok != (int)points)
                                rr.p_Vysledok = (int)points;
                            else ccount--;
                        }
                        else if (!rr.Isp_VysledokNull())
                        {
                            // Empty points clear an existing result.
                            rr.Setp_VysledokNull();
                        }
                        else ccount--;
                    }
                }
                else if (name == "KopirujAdresuOtcovi")
                {
                    // The father's fields are overwritten from the pupil's home fields, empty ones
                    // included, and every row counts as changed.
                    r["p_otec_domov_ulica"] = r["p_domov_ulica"];
                    r["p_otec_domov_psc"] = r["p_domov_psc"];
                    r["p_otec_domov_mesto"] = r["p_domov_mesto"];
                    r["p_otec_domov_telefon"] = r["p_domov_telefon"];
                    frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, tabulka, false);
                }
                else if (name == "KopirujAdresuMatke")
                {
                    // The same copy is done for the mother's fields.
                    r["p_matka_domov_ulica"] = r["p_domov_ulica"];
                    r["p_matka_domov_psc"] = r["p_domov_psc"];
                    r["p_matka_domov_mesto"] = r["p_domov_mesto"];
                    r["p_matka_domov_telefon"] = r["p_domov_telefon"];
                    frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, tabulka, false);
                }
                else if (name == "RCnaDatumAPohlavie")
                {
                    // rc is trimmed first. A value shorter than 9 characters leaves the row
                    // unchanged but still counted.
                    string rc = r["p_rodne_cislo"].ToString().Trim();
                    // Gender is read from the third digit of the birth number: 5 or 6 means 2, 0
                    // or 1 means 1. Other digits leave gender unchanged.
                    if (rc.Length >= 9)
                    {
                        if (rc[2] == '5' || rc[2] == '6')
                        {
                            r["p_pohlavie"] = 2;
                        }
                        else if (rc[2] == '0' || rc[2] == '1')
                        {
                            r["p_pohlavie"] = 1;
                        }

                        // The birth date is set only when the birth number passes the check.
                        if (frm.m_Form.m_DataCheck.JeRodneCisloKorektne(rc) != 0)
                        {
                            // A non-zero result from JeRodneCisloKorektne means the number passed
                            // the check.
                            r["p_datumNarodenia"] = frm.m_Form.m_DataCheck.RodneCisloNaDatum(rc);
                        }

                        // The copy to other copies runs whenever the length check passed.
                        frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, tabulka, false);
                    }
                }
                else if (name == "VymenMenoPriezvisko")
                {
                    // Surname and first name swap places, and both are trimmed along the way.
                    // Every row counts as changed.
                    string men = r["p_priezvisko"].ToString().Trim();
                    r["p_priezvisko"] = r["p_meno"].ToString().Trim();
                    r["p_meno"] = men;
                    frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, tabulka, false);
                }
                else if (name == "NastavExternyAno")
                {
                    // A pupil who is already external counts as unchanged.
                    if (r["bExterny"] != DBNull.Value && (bool)r["bExterny"])
                    {
                        ccount--;
                    }
                    else
                    {
                        r["bExterny"] = true;
                        // An external pupil is taken out of their class.
                        r["TriedaID"] = DBNull.Value;
                    }
                }
                else if (name == "NastavExternyNie")
                {
                    // Only an external pupil is changed back. The class stays empty.
                    if (r["bExterny"] != DBNull.Value && (bool)r["bExterny"])
                    {
                        r["bExterny"] = false;
                    }
                    else
                    {
                        ccount--;
                    }
                }
                else if (name == "PriradTriedu" && (r["bExterny"] != DBNull.Value && (bool)r["bExterny"]))
                {                    
                    // External pupils are skipped. Other pupils fall through to the generic column
                    // write.
                    ccount--;
                }
                else if (name == "VymazTriedu")
                {
                    // A pupil with no class counts as unchanged.
                    if (r["TriedaID"] == DBNull.Value) { ccount--; }
                    else
                    {
                        r["TriedaID"] = DBNull.Value; 
                    }
                }
                else if (name == "MenoStudentVelkeMalePismena" || name == "MenoUcitelVelkeMalePismena")
                {
                    string istr = r["p_meno"].ToString().Trim();
                    string istr2 = r["p_priezvisko"].ToString().Trim();
                    
                    if (istr.Length > 0)
                    {
                        // Example: "nOVÁK" becomes "Novák". A compound name keeps its later
                        // letters lowercase: "MARIA-ANNA" becomes "Maria-anna".
                        istr = char.ToUpper(istr[0]) + istr.Substring(1).ToLower();
                    }
                    if (istr2.Length > 0)
                    {
                        istr2 = char.ToUpper(istr2[0]) + istr2.Substring(1).ToLower();
                    }

                    // The check compares with the untrimmed stored values, so trimming alone
                    // counts as a change.
                    if (r["p_meno"].ToString() == istr && r["p_priezvisko"].ToString() == istr2)
                    {
                        ccount--;
                    }
                    r["p_meno"] = istr;
                    r["p_priezvisko"] = istr2;

                    frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, tabulka, false);

                }
                else if (name == "PridajArchivZaznam")
                {
                    MainDataSet.PrintLogRow rrr = frm.m_Form.GetDataSet().PrintLog.NewPrintLogRow();
                    // Every run adds a new archive entry, so running it twice gives two entries.
                    rrr.PrintID = frm.m_Form.m_DataManag.GetNewID();
                    rrr.YearID = frm.m_Form.m_CurrentYear;
                    rrr.p_table = "Student";
                    // The archive entry's description is the entered text, and its date is today
                    // without the time.
                    rrr.p_popis = mainValue;
                    rrr.p_id = (int)r["StudentID"];
                    rrr.p_datum = DateTime.Now.Date;
                    frm.m_Form.GetDataSet().PrintLog.AddPrintLogRow(rrr);                    
                }
                else if (name == "PridajSkupinaStudent")
                {
                    // The filter is built from main_value and the pupil's StudentID. The year is
                    // not part of it.
                    MainDataSet.SkupinaStudentRow[] ska = (MainDataSet.SkupinaStudentRow[])this.frm.m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + main_value.ToString() + " AND StudentID=" + r["StudentID"].ToString());
                    MainDataSet.SkupinaStudentRow sk = null;
                    if (ska != null && ska.Length > 0) sk = ska[0];

                    if (sk == null)
                    {
                        sk = this.frm.m_Form.GetDataSet().SkupinaStudent.NewSkupinaStudentRow();
                        // A new link takes the year of the pupil row.
                        sk.YearID = (int)r["YearID"];
                        sk.StudentID = (int)r["StudentID"];
                        sk.SkupinaID = (int)main_value;
                        this.frm.m_Form.GetDataSet().SkupinaStudent.AddSkupinaStudentRow(sk);
                    }
                    else
                    {
                        ccount--;
                    }
                }
                else if (name == "OdoberSkupinaStudent")
                {
                    // Same filter as for adding. It can return a row already marked deleted.
                    MainDataSet.SkupinaStudentRow[] ska = (MainDataSet.SkupinaStudentRow[])this.frm.m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + main_value.ToString() + " AND StudentID=" + r["StudentID"].ToString());
                    MainDataSet.SkupinaStudentRow sk = null;
                    if (ska != null && ska.Length > 0) sk = ska[0];

                    // A link already deleted earlier in this run counts as missing.
                    if (sk != null && sk.RowState != DataRowState.Deleted)
                    {
                        sk.Delete();
                    }
                    else
                    {
                        ccount--;
                    }
                }
                else if (name == "NastavUcebnyPlanStudent")
                {
                    // The study plan is stored per pupil and copy with YearID 0, so it holds for
                    // all years.
                    MainDataSet.StudentPropertyRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)r["Kopia"], "UcebnyPlan", (int)r["StudentID"], 0);
                    if (pr != null)
                    {
                        // The value is compared as text and then written in any case.
                        if (!pr.IsdataNull() && pr.data == val.ToString()) ccount--;
                        pr.data = val.ToString();
                    }
                    else
                    {
                        pr = frm.m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                        pr.Kopia = (int)r["Kopia"];
                        pr.YearID = 0;
                        pr.StudentID = (int)r["StudentID"];
                        pr.Property = "UcebnyPlan";
                        pr.data = val.ToString();
                        frm.m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(pr);
                    }
                }
                else if (name == "SkopirujPlanVzdelavaciStudent")
                {
                    // The copied plan string is compared and written the same way as the study
                    // plan, with YearID 0.
                    MainDataSet.StudentPropertyRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)r["Kopia"], "PlanVzdelavaciStudent", (int)r["StudentID"], 0);
                    if (pr != null)
                    {
                        if (!pr.IsdataNull() && pr.data == val.ToString()) ccount--;
                        pr.data = val.ToString();
                    }
                    else
                    {
                        pr = frm.m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                        pr.Kopia = (int)r["Kopia"];
                        pr.YearID = 0;
                        pr.StudentID = (int)r["StudentID"];
                        pr.Property = "PlanVzdelavaciStudent";
                        pr.data = val.ToString();
                        frm.m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(pr);
                    }
                }
                else if (name == "NastavPlanVzdelavaciStudentKomentar")
                {
                    // The comment is trimmed before it is compared and stored.
                    string nk = val.ToString().Trim();
                    MainDataSet.StudentPropertyRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)r["Kopia"], "PlanVzdelavaciStudent", (int)r["StudentID"], 0);
                    if (pr != null)
                    {
                        // The stored plan is parsed, its comment replaced, and the plan saved
                        // back, so the other plan parts stay as they were.
                        PlanVzdelavaciStudent pv = new PlanVzdelavaciStudent();
                        pv.Load(pr["data"].ToString());
                        if (pv.m_komentar == nk)
                        {
                            ccount--;
                            continue;
                        }
                        pv.m_komentar = nk;
                        pr.data = pv.Save();
                    }
                    else
                    {
                        // No plan and an empty comment mean there is nothing to store.
                        if (nk == "")
                        {
                            ccount--;
                            continue;
                        }

                        PlanVzdelavaciStudent pv = new PlanVzdelavaciStudent();
                        pv.m_komentar = nk;
                        pr = frm.m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                        pr.Kopia = (int)r["Kopia"];
                        pr.YearID = 0;
                        pr.StudentID = (int)r["StudentID"];
                        pr.Property = "PlanVzdelavaciStudent";
                        pr.data = pv.Save();
                        frm.m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(pr);
                    }                    
                }
                else if (name == "VymazPlanVzdelavaciStudent")
                {
                    // No comparison is made here, so every selected pupil counts as changed, even
                    // one without a plan.
                    MainDataSet.StudentPropertyRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)r["Kopia"], "PlanVzdelavaciStudent", (int)r["StudentID"], 0);
                    if (pr != null)
                    {                        
                        pr.Delete();
                    }                    
                }
                else if (name == "NastavStupenVzdelania")
                {
                    MainDataSet.StudentPropertyRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)r["Kopia"], "StupenVzdelania", (int)r["StudentID"], 0);
                    if (pr != null)
                    {
                        if (!pr.IsdataNull() && pr.data == val.ToString()) ccount--;
                        pr.data = val.ToString();
                    }
                    else
                    {
                        pr = frm.m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                        pr.Kopia = (int)r["Kopia"];
                        pr.YearID = 0;
                        pr.StudentID = (int)r["StudentID"];
                        pr.Property = "StupenVzdelania";
                        pr.data = val.ToString();
                        frm.m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(pr);
                    }
                }
                else if (name == "NastavVseobecnehoLekara")
                {
                    // The general practitioner is stored per year, unlike the other properties.
                    MainDataSet.StudentPropertyRow pr = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID((int)r["Kopia"], "VseobecnyLekar", (int)r["StudentID"], (int)r["YearID"]);
                    // The value is compared as text with the stored data and then written in any
                    // case.
                    if (pr != null)
                    {
                        if (!pr.IsdataNull() && pr.data == val.ToString()) ccount--;
                        pr.data = val.ToString();
                    }
                    else
                    {
                        pr = frm.m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                        pr.Kopia = (int)r["Kopia"];
                        pr.YearID = (int)r["YearID"];
                        pr.StudentID = (int)r["StudentID"];
                        pr.Property = "VseobecnyLekar";
                        pr.data = val.ToString();
                        frm.m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(pr);
                    }
                }
                else if (name == "PridajPlatbu" || name == "VymazPlatbu")
                {
                    // val is the payment type ID, converted to int before confirmation.
                    int id_platby = (int)val;
                    Platby pp = new Platby();
                    // Payments are parsed and saved again; unchanged text means the add or remove
                    // did nothing.
                    pp.LoadString(r["p_platby"].ToString(), Platby.PovodcaPlatby.Student);
                    // The add or remove acts on the parsed list, and the saved string is then
                    // compared with the stored one.
                    if (name == "PridajPlatbu") pp.PridajPlatbu(id_platby, Platby.PovodcaPlatby.Student);
                    else if (name == "VymazPlatbu") pp.VymazPlatbu(id_platby);
                    string ss = pp.SaveString(Platby.PovodcaPlatby.Student);
                    if (r["p_platby"].ToString() == ss) ccount--;
                    r["p_platby"] = ss;
                }
                else if (name == "PridajPlatbuTriedam" || name == "VymazPlatbuTriedam")
                {
                    int id_platby = (int)val;
                    Platby pp = new Platby();
                    // The class variants use the same steps with the Trieda owner value when
                    // loading and saving.
                    pp.LoadString(r["p_platby"].ToString(), Platby.PovodcaPlatby.Trieda);
                    if (name == "PridajPlatbuTriedam") pp.PridajPlatbu(id_platby, Platby.PovodcaPlatby.Trieda);
                    else if (name == "VymazPlatbuTriedam") pp.VymazPlatbu(id_platby);
                    string ss = pp.SaveString(Platby.PovodcaPlatby.Trieda);
                    if (r["p_platby"].ToString() == ss) ccount--;
                    r["p_platby"] = ss;
                }
                else if (name == "NastavCestovne" || name == "PridajCestovne")
                {
                    // val holds the interval list taken from buttonData.Tag.
                    AgendaIntervaly<AgendaIntervalCestovnyListok> int_add = (AgendaIntervaly<AgendaIntervalCestovnyListok>)val;

                    // When setting, the chosen intervals are stored as they are.
                    string intervaly_save = int_add.SaveToString();

                    // Travel data sits in the global record per pupil copy, which is created when
                    // missing.
                    MainDataSet.StudentGlobalRow rr = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)r["StudentID"], (int)r["Kopia"]);
                    if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeStudentGlobalRow((int)r["StudentID"], (int)r["Kopia"]);

                    if (name == "PridajCestovne")
                    {
                        // obsah by mal pridat na koniec, najprv nacitaj s "p_cestovne"
                        AgendaIntervaly<AgendaIntervalCestovnyListok> source = new AgendaIntervaly<AgendaIntervalCestovnyListok>(rr["p_cestovne"].ToString());
                        // Adding to an empty list saves just the new intervals; otherwise they go
                        // after the existing ones.
                        if (source.GetIntervaly().Count > 0)
                        {
                            foreach (AgendaInterval<AgendaIntervalCestovnyListok> dd in int_add.GetIntervaly())
                            {
                                source.PridajInterval(dd);
                            }
                            intervaly_save = source.SaveToString();
                        }
                    }

                    // The intervals are written only when the saved string differs.
                    if (rr["p_cestovne"].ToString() != intervaly_save)
                    {
                        rr.p_cestovne = intervaly_save;
                    }
                    else ccount--;
                }
                else if (name == "VymazCestovne")
                {
                    MainDataSet.StudentGlobalRow rr = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)r["StudentID"], (int)r["Kopia"]);
                    // A missing record, or one that is already empty, counts as unchanged.
                    if (rr != null && rr["p_cestovne"].ToString() != "") rr["p_cestovne"] = "";
                    else ccount--;
                }
                else if (name == "NazovVysvedTriedy" || name == "NazovTriedy")
                {
                    // najskor parsovanie 10.C
                    string trr = r["Meno"].ToString();
                    string trr1 = "";
                    string trr2 = "";
                    // The class name splits at the first dot, or the first space if there is no
                    // dot. Example: "10.C" gives "10" and "C".
                    int poz = trr.IndexOf('.');
                    if (poz < 0) poz = trr.IndexOf(' ');
                    if (poz > 0)
                    {
                        trr1 = trr.Substring(0, poz).Trim();
                        trr2 = trr.Substring(poz + 1).Trim();
                    }

                    // A name that cannot be split, or no chosen style, skips the row.
                    if (trr1 == "" || trr2 == "" || comboData2.SelectedIndex < 0)
                    {
                        ccount--;
                        continue;
                    }

                    int s1 = -1;

                    // Index i in each array names grade i, so a match in any of the arrays gives
                    // the same grade number.
                    string[] cisla = "0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15".Split(',');
                    string[] cisla_rim = "0,I,II,III,IV,V,VI,VII,VIII,IX,X,XI,XII,XIII,XIV,XV".Split(',');
                    string[] cisla_slov = "nultá,prvá,druhá,tretia,štvrtá,piata,šiesta,siedma,ôsma,deviata,desiata,jedenásta,dvanásta,trinásta,štrnásta,pätnásta".Split(',');
                    // A second copy of the words is made so it can be capitalized without changing
                    // cisla_slov.
                    string[] cisla_slov2 = "nultá,prvá,druhá,tretia,štvrtá,piata,šiesta,siedma,ôsma,deviata,desiata,jedenásta,dvanásta,trinásta,štrnásta,pätnásta".Split(',');

                    for (int iii = 0; iii < cisla_slov2.Length; ++iii)
                        cisla_slov2[iii] = char.ToUpper(cisla_slov2[iii][0]) + cisla_slov2[iii].Substring(1);

                    string[][] vstup = new string[][] { cisla, cisla_rim, cisla_slov };

                    // The grade is matched as digits, then Roman numerals, then words,
                    // case-insensitively. Example: "iv" gives 4.
                    for (int ii=0; ii<vstup.GetLength(0); ++ii) 
                    {
                        for (int iii = 0; iii < vstup[ii].GetLength(0); ++iii)
                        {
                            string hmm = vstup[ii][iii];
                            // Both sides are lowered with the current culture before comparing.
                            if (hmm.ToLower() == trr1.ToLower() )
                            {
                                s1 = iii;
                                break;
                            }
                        }

                        // Digits are tried first, then Roman numerals, then words. The first array
                        // with a match wins.
                        if (s1 != -1) break;
                    }

                    if (s1 == -1)
                    {
                        ccount--;
                        continue;
                    }

                    string vy = "";

                    // The chosen style decides the output for grade 4 of "10.C"-type names: "1"
                    // gives "4.C", "I" gives "IV.C", "p" gives "štvrtá C", "P" gives "Štvrtá C".
                    if ((string)comboData2.SelectedValue == "1")
                    {
                        vy = cisla[s1] + "." + trr2;
                    }
                    else if ((string)comboData2.SelectedValue == "I")
                    {
                        vy = cisla_rim[s1] + "." + trr2;
                    }
                    else if ((string)comboData2.SelectedValue == "p")
                    {
                        vy = cisla_slov[s1] + " " + trr2;
                    }
                    else if ((string)comboData2.SelectedValue == "P")
                    {
                        vy = cisla_slov2[s1] + " " + trr2;
                    }

                    // A style value other than the four known ones leaves vy empty and skips the
                    // row.
                    if (vy == "")
                    {
                        ccount--;
                        continue;
                    }

                    // NazovTriedy rewrites the class name itself; NazovVysvedTriedy writes the
                    // certificate name column instead.
                    string d = "Meno";
                    if (this.name == "NazovVysvedTriedy")
                        d = "p_nazov_naVysved";

                    // The name is compared as text and written in any case.
                    if (r[d].ToString() == vy)
                    {
                        ccount--;
                    }
                    r[d] = vy;
                }
                else if (name == "VymazPravoUcitelom")
                {
                    // main_value is cast to int as the right type ID.
                    int ucitelID = (int)r["UcitelID"];
                    int rt = (int)main_value;

                    // Every row of that right type for the teacher is deleted, whatever class it
                    // belongs to.
                    MainDataSet.RightsRow[] rightsDr = (MainDataSet.RightsRow[])this.frm.m_Form.GetDataSet().Rights.Select("UcitelID=" + ucitelID + " and RightTypeID=" + rt);
                    bool zm = false;
                    foreach (MainDataSet.RightsRow rrr in rightsDr)
                    {
                        rrr.Delete();
                        zm = true;
                    }

                    if (!zm)
                    {
                        ccount--;
                    }
                }
                else if (name == "VymazVsetkyPravaUcitelom")
                {
                    int ucitelID = (int)r["UcitelID"];

                    // Every right row of the teacher is deleted.
                    MainDataSet.RightsRow[] rightsDr = (MainDataSet.RightsRow[])this.frm.m_Form.GetDataSet().Rights.Select("UcitelID=" + ucitelID);
                    bool zm = false;
                    foreach (MainDataSet.RightsRow rrr in rightsDr)
                    {
                        rrr.Delete();
                        zm = true;
                    }

                    if (!zm)
                    {                        
                        ccount--;
                    }
                }
                else if (name == "NastavCisloTlaciva")
                {
                    // valExtra holds the current number and moves one step after each pupil, so
                    // pupils get numbers in sequence in selection order. Every pupil advances it,
                    // even one whose number was already equal.
                    string vt = DataFormat.IDTlacivaNormalizuj(valExtra.ToString());
                    // Only the newest archive entry for this form and year gets the number. The
                    // form name is quoted for the Select filter by doubling apostrophes.
                    MainDataSet.PrintLogRow[] printLogDr = (MainDataSet.PrintLogRow[])this.frm.m_Form.GetDataSet().PrintLog.Select("p_table='Student' and p_id=" + (int)r["StudentID"] + " and YearID=" + (int)r["YearID"] + " and p_popis='" + val.ToString().Replace("'", "''") + "'", "p_datum DESC");
                    bool ok = false;
                    if (printLogDr != null && printLogDr.Length > 0)
                    {
                        if (printLogDr[0]["p_cislo_listu"].ToString() != vt)
                        {
                            // An existing entry is changed only when its number differs, and its
                            // date is then refreshed.
                            printLogDr[0]["p_cislo_listu"] = vt;
                            printLogDr[0].p_datum = MainTools.Tools.DateTimeDB(System.DateTime.Now);
                            ok = true;
                        }
                    }
                    else
                    {
                        // Without an entry, a new one is created holding the form name and the
                        // number.
                        MainDataSet.PrintLogRow rrr = frm.m_Form.GetDataSet().PrintLog.NewPrintLogRow();
                        rrr.PrintID = frm.m_Form.m_DataManag.GetNewID();
                        rrr.YearID = (int)r["YearID"];
                        rrr.p_table = "Student";
                        rrr.p_id = (int)r["StudentID"];
                        rrr.p_datum = MainTools.Tools.DateTimeDB(System.DateTime.Now);
                        rrr.p_popis = val.ToString();
                        rrr.p_cislo_listu = vt;
                        frm.m_Form.GetDataSet().PrintLog.AddPrintLogRow(rrr);
                        ok = true;
                    }

                    if (!ok) ccount--;

                    // a vypocitame dalsie cislo v rade
                    int idx = vt.Length - 1;
                    // idx moves left over the trailing digits, so it ends up where the final
                    // number starts.
                    while (idx >= 0 && Char.IsDigit(vt[idx]))
                        idx--;
                    idx++; // sem patri zaciatok cisla v poslednej casti textu
                    string pre = vt.Substring(0, idx);
                    string po = vt.Substring(idx);
                    // Example: "AB0099" splits into "AB" and "0099" and becomes "AB0100". PadLeft
                    // keeps the width with leading zeros.
                    int cc = int.Parse(po);
                    cc++;
                    vt = pre + cc.ToString().PadLeft(po.Length, '0');

                    valExtra = vt;
                }
                else if (name == "NastavPravoTriednymUcitelom" || name == "NastavPravoUcitelom")
                {
                    // The right type comes from main_value, and the read/edit flag from valExtra.
                    int ucitelID = (int)r["UcitelID"];
                    int rt = (int)main_value;
                    int tt = (int)valExtra;

                    // An unknown right type skips the teacher.
                    UserRight ur = UserRights.GetUserRight(rt);
                    if (ur == null) 
                    {
                        ccount--;
                        continue;
                    }
                    // These are the classes where the teacher is the class teacher, read without a
                    // year filter.
                    MainDataSet.TriedaRow[] trd = (MainDataSet.TriedaRow[])this.frm.m_Form.GetDataSet().Trieda.Select("UcitelID_triedy=" + ucitelID);
                    MainDataSet.RightsRow[] rightsDr = (MainDataSet.RightsRow[])this.frm.m_Form.GetDataSet().Rights.Select("UcitelID=" + ucitelID + " and RightTypeID=" + rt);
                    bool zm = false;
                    int pocet = 0;

                    // ht_classes starts as all of the teacher's classes and ends up holding only
                    // those still without the right.
                    Hashtable ht_classes = new Hashtable();
                    foreach (MainDataSet.TriedaRow rrrt in trd)
                    {
                        ht_classes.Add(rrrt.TriedaID, true);
                    }

                    // not_included records the classes that already had the right.
                    Hashtable not_included = new Hashtable();

                    // najskor sa prejdu vsetky existujuce riadky a zosuladia so skutocnymi triedami
                    foreach (MainDataSet.RightsRow rrr in rightsDr)
                    {
                        // For class rights, existing rows for the teacher's classes take those
                        // classes out of the set, so only classes still lacking the right get new
                        // rows below.
                        if (ur.TykaSaTriedy)
                        {
                            MainDataSet.TriedaRow t3 = frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rrr.TriedaID, frm.m_Form.m_CurrentYear);
                            if (t3 == null) continue;
                            if (ht_classes.ContainsKey(t3.TriedaID))
                            {
                                // Hashtable.Add throws if two existing right rows point to the
                                // same class.
                                not_included.Add(t3.TriedaID, true);
                                ht_classes.Remove(t3.TriedaID);
                            }
                        }

                        // For the plain right only one row is kept; any extra row for the same
                        // right type is deleted.
                        if (name == "NastavPravoUcitelom" && pocet >= 1)
                        {
                            rrr.Delete();
                            zm = true;
                        }
                        else if (rrr.Isp_read_edit_flagNull() || rrr.p_read_edit_flag != tt)
                        {
                            // The remaining rows get the new flag when it differs.
                            rrr.p_read_edit_flag = tt;
                            zm = true;
                        }

                        pocet++;
                    }

                    if (name == "NastavPravoUcitelom")
                    {
                        // The plain right needs a single row, and one is created when none
                        // existed.
                        if (pocet == 0)
                        {
                            MainDataSet.RightsRow rrr = frm.m_Form.GetDataSet().Rights.NewRightsRow();
                            rrr.ID = this.frm.m_Form.m_DataManag.GetNewID();
                            rrr.RightTypeID = rt;
                            rrr.p_read_edit_flag = tt;
                            rrr.UcitelID = ucitelID;
                            frm.m_Form.GetDataSet().Rights.AddRightsRow(rrr);
                            zm = true;
                        }
                    }
                    else if (name == "NastavPravoTriednymUcitelom")
                    {
                        // One new row is added per class still lacking the right, each with its
                        // own new ID.
                        foreach (int dd in ht_classes.Keys)
                        {
                            MainDataSet.RightsRow rrr = frm.m_Form.GetDataSet().Rights.NewRightsRow();
                            rrr.ID = this.frm.m_Form.m_DataManag.GetNewID();
                            rrr.RightTypeID = rt;
                            rrr.p_read_edit_flag = tt;
                            rrr.UcitelID = ucitelID;
                            rrr.TriedaID = dd;
                            frm.m_Form.GetDataSet().Rights.AddRightsRow(rrr);
                            zm = true;
                        }
                    }

                    if (!zm)
                    {
                        ccount--;
                    }
                }
                else if (name == "NastavTriedePredmetyPodlaPlanu")
                {
                    // Class rows are cast to TriedaRow. Both the grade and the plan must be set.
                    MainDataSet.TriedaRow tr = (MainDataSet.TriedaRow)r;
                    if (tr.Isp_rocnikNull()) 
                    {
                        ccount--;
                        continue;
                    }

                    int rocnik = tr.p_rocnik;

                    if (tr.Isp_ucebny_planNull()) 
                    {
                        ccount--;
                        continue;
                    }

                    // The plan row is looked up by the class's plan ID, and a missing plan skips
                    // the class.
                    MainDataSet.PlanVzdelavaciRow vz = frm.m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(tr.p_ucebny_plan);
                    if (vz == null) 
                    {
                        ccount--;
                        continue;
                    }

                    // PlanVzdelavaci wraps the plan row and gives access to its subjects.
                    PlanVzdelavaci vz2 = new PlanVzdelavaci(this.frm.m_Form, vz);
                    TriedaPredmet tp = new TriedaPredmet(this.frm.m_Form);

                    // The braces below are not the if's body; they run even when the class has no
                    // subject list, starting from an empty one.
                    if (!tr.Isp_PredmetyNull()) tp.InitFromString(tr.p_Predmety);
                    {
                        if (vz2.PlanPredmety == null) 
                        {
                            ccount--;
                            continue;
                        }
                        foreach (PlanPredmet ppp in vz2.PlanPredmety)
                        {
                            // Plan subjects with no hours in this grade are skipped; missing ones
                            // are appended as required subjects.
                            if (ppp.GetHodiny(rocnik) <= 0) continue;
                            // Both single-subject entries and subject-group entries add every
                            // subject they list.
                            if (ppp.Typ == PlanPredmet.TypPredmetov.JEDEN_PREDMET || ppp.Typ == PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV)
                            {
                                foreach (int jjj in ppp.Predmety)
                                {
                                    if (tp.FindPredmet(jjj, xTrPr.PredmetTyp.TypPovinny) == null)
                                    {
                                        xTrPr nr = new xTrPr();
                                        nr.TypID = xTrPr.PredmetTyp.TypPovinny;
                                        nr.PredmetID = jjj;
                                        nr.NaPrvejVolnejPozicii = true;
                                        tp.Add(nr);
                                    }
                                }
                            }
                        }

                        // The class list counts as changed only when its saved string differs.
                        string ll = tp.SaveToString();
                        if (ll != tr["p_Predmety"].ToString())
                        {
                            tr.p_Predmety = ll;
                        }
                        else ccount--;
                    }
                }
                else if (name == "NastavTriedePredmetyPodlaPlanuZiakov")
                {
                    MainDataSet.StudentRow sr = (MainDataSet.StudentRow)r;
                    int plan_vzdelavaci_id = 0;
                    MainDataSet.StudentPropertyRow al = null;
                    // The pupil's own plan is read from the UcebnyPlan property with YearID 0. 0
                    // means no plan.
                    al = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(sr.Kopia, "UcebnyPlan", sr.StudentID, 0);
                    if (al != null && !al.IsdataNull())
                    {
                        plan_vzdelavaci_id = MainTools.Tools.StrToInt(al.data, 0);
                    }

                    MainDataSet.TriedaRow tr = null;
                    if (!sr.IsTriedaIDNull())
                    {
                        // The class is looked up in the pupil's own year.
                        tr = frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
                    }

                    if (tr == null)
                    {
                        ccount--;
                        continue;
                    }

                    // Without a pupil plan, the class plan is used.
                    if (plan_vzdelavaci_id == 0 && tr != null && !tr.Isp_ucebny_planNull())
                    {
                        plan_vzdelavaci_id = tr.p_ucebny_plan;
                    }

                    MainDataSet.PlanVzdelavaciRow pv = null;
                    if (pv == null && plan_vzdelavaci_id != 0)
                    {
                        pv = frm.m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(plan_vzdelavaci_id);
                    }

                    if (pv == null)
                    {
                        ccount--;
                        continue;
                    }

                    int ro = 0;
                    // The pupil's grade is used when it is positive. Otherwise the class grade is
                    // used.
                    if (!sr.Isp_rocnikNull() && sr.p_rocnik > 0) ro = sr.p_rocnik;
                    if (ro == 0 && tr != null && !tr.Isp_rocnikNull()) ro = tr.p_rocnik;

                    PlanVzdelavaci vz2 = new PlanVzdelavaci(this.frm.m_Form, pv);
                    TriedaPredmet tp = new TriedaPredmet(this.frm.m_Form);

                    // As above, the block runs whether or not the class already has subjects.
                    if (!tr.Isp_PredmetyNull()) tp.InitFromString(tr.p_Predmety);
                    {
                        if (vz2.PlanPredmety == null)
                        {
                            ccount--;
                            continue;
                        }

                        foreach (PlanPredmet ppp in vz2.PlanPredmety)
                        {
                            if (ppp.GetHodiny(ro) <= 0) continue;
                            // Entries without a subject list are skipped.
                            if (ppp.Predmety == null) continue;
                            if (ppp.Typ == PlanPredmet.TypPredmetov.JEDEN_PREDMET || ppp.Typ == PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV)
                            {
                                foreach (int jjj in ppp.Predmety)
                                {
                                    if (tp.FindPredmet(jjj, xTrPr.PredmetTyp.TypPovinny) == null)
                                    {
                                        xTrPr nr = new xTrPr();
                                        nr.TypID = xTrPr.PredmetTyp.TypPovinny;
                                        nr.PredmetID = jjj;
                                        nr.NaPrvejVolnejPozicii = true;
                                        tp.Add(nr);
                                    }
                                }
                            }
                        }

                        string ll = tp.SaveToString();
                        if (ll != tr["p_Predmety"].ToString())
                        {
                            tr.p_Predmety = ll;
                        }
                        else ccount--;
                    }
                }
				else if (this.tabulkaNastavStlpec != "") 
				{
					// Columns of side tables are written through the pupil's record there, created
					// when missing, and then copied to the other copies.
					if (this.tabulkaNastavStlpec == "StudentExtra")
					{
						MainDataSet.StudentExtraRow rr = frm.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
					
						if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeStudentExtraRow((int)r["StudentID"], (int)r["Kopia"]);
						// Text comparison only decides the counter; the value is always written
						// and copied to the other copies.
						if (rr[this.stlpec].ToString() == val.ToString()) // porovnanie ma svoje specialnosti
						{
							ccount--;
						}
						rr[this.stlpec] = val;
						frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(rr, false);
					}
				    else if (this.tabulkaNastavStlpec == "StudentRIS")
					{		
						MainDataSet.StudentRISRow rr = frm.m_Form.GetDataSet().StudentRIS.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
						
						if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeStudentRISRow((int)r["StudentID"], (int)r["Kopia"]);
						if (rr[this.stlpec].ToString() == val.ToString()) // porovnanie ma svoje specialnosti
						{
							ccount--;
						}
						rr[this.stlpec] = val;
						frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(rr, false);
					}
				    else if (this.tabulkaNastavStlpec == "StudentGlobal")
					{
						// The global record has no year in its key.
						MainDataSet.StudentGlobalRow rr = frm.m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia((int)r["StudentID"], (int)r["Kopia"]);
						
						if (rr == null) 
						{
                            rr = this.frm.m_Form.m_DataManag.MakeStudentGlobalRow((int)r["StudentID"], (int)r["Kopia"]);
						}

						if (rr[this.stlpec].ToString() == val.ToString()) // porovnanie ma svoje specialnosti
						{
							ccount--;
						}
					
						rr[this.stlpec] = val;
						frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(rr, false);
					}
					else if (this.tabulkaNastavStlpec == "Vysvedcenie")
					{
						// The certificate record must exist; a missing one stops the run.
						MainDataSet.VysvedcenieRow rr = frm.m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia((int)r["StudentID"], frm.m_Form.m_CurrentYear, (int)r["Kopia"]);
						if (rr == null)
						{
                            evberaMessageBox.Show(frm, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "Skolix Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						// pridavat is what gets stored. It starts as val and may be replaced by
						// the gendered form.
						object pridavat = val;
						if (name == "VysvedcenieDolozka" || name == "VysvedcenieDolozkaDopisat")
						{
							// The doložka form is chosen by gender: 1 gets the masculine form and
							// 2 the feminine; no gender keeps the entered text.
							if (r["p_pohlavie"]!= DBNull.Value)
							{
								int gg = (int)r["p_pohlavie"];
								if (gg == 1) pridavat = valMuzsky;
								else if (gg == 2) pridavat = valZensky;
							}
						}

						if (name== "VysvedcenieDolozka")
						{
							if (rr[this.stlpec].ToString() == pridavat.ToString())
							{
								ccount--;
							}
							rr[this.stlpec] = pridavat;
						}
						else if (name == "VysvedcenieDolozkaDopisat")
						{
							// Appending text equal to the whole stored value counts as unchanged,
							// and nothing is appended.
							if (rr[this.stlpec].ToString() == pridavat.ToString())
							{
								ccount--;
							}
							else
							{
								string oldVal = rr[this.stlpec].ToString();
								if (oldVal != "")
								{
									// Appended notes are joined with a backslash unless the old
									// text already ends with one.
									if (!oldVal.EndsWith("\\") && pridavat.ToString() != "") oldVal += "\\";
									// Example: old "A" plus "B" gives "A\B", and old "A\" plus "B"
									// also gives "A\B".
									pridavat = oldVal + pridavat;
								}
								rr[this.stlpec] = pridavat;
							}
						}
					}
                    else if (this.tabulkaNastavStlpec == "AbsolventskaSkuska")
                    {
                        // Exam records are keyed by pupil only.
                        MainDataSet.AbsolventskaSkuskaRow rr = frm.m_Form.GetDataSet().AbsolventskaSkuska.FindByStudentID((int)r["StudentID"]);

                        // A newly created record counts as changed without a comparison.
                        if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeAbsolventskaSkuskaRow((int)r["StudentID"]);
                        else if (rr[this.stlpec].ToString() == val.ToString()) // porovnanie ma svoje specialnosti
                        {
                            ccount--;
                        }
                        rr[this.stlpec] = val;
                    }
                    else if (this.tabulkaNastavStlpec == "ZaverecnaSkuska")
                    {
                        MainDataSet.ZaverecnaSkuskaRow rr = frm.m_Form.GetDataSet().ZaverecnaSkuska.FindByStudentID((int)r["StudentID"]);

                        // The final exam record follows the same rule.
                        if (rr == null) rr = this.frm.m_Form.m_DataManag.MakeZaverecnaSkuskaRow((int)r["StudentID"]);
                        else if (rr[this.stlpec].ToString() == val.ToString()) // porovnanie ma svoje specialnosti
                        {
                            ccount--;
                        }
                        rr[this.stlpec] = val;
                    }
                    else if (this.tabulkaNastavStlpec == "Maturita")
                    {
                        // The graduation column is written on a record of any year. A missing
                        // record counts as unchanged.
                        MainDataSet.MaturitaRow rr = frm.m_Form.m_DataManag.FindMaturitaRow((int)r["StudentID"]);
                        if (rr == null)
                        {
                            ccount--;
                        }
                        else
                        {
                            if (rr[this.stlpec].ToString() == val.ToString()) // porovnanie ma svoje specialnosti
                            {
                                ccount--;
                            }
                            rr[this.stlpec] = val;
                        }
                    }
				}
				else 
				{
					// The generic case writes the value straight into the selected row's column.
					if (r[this.stlpec].ToString() == val.ToString())
                    {
                        ccount--;
                    }
					r[this.stlpec] = val;


                    // The voucher commands also set the pupil's voucher flag after the column
                    // write.
                    if (this.name == "PrijmiPoukazy")
                    {
                        r["bUplatnujePoukaz"] = true;
                    }
                    else if (this.name == "ZrusPrijatePoukazy")
                    {
                        r["bUplatnujePoukaz"] = false;
                    }
					// The changed row is copied to the pupil's other copies in tabulka.
					frm.m_Form.m_DataManag.KopirujDoOstatnychKopii(r, this.tabulka, false);
				}
			}
            if (name == "NastavTriedePredmetyPodlaPlanuZiakov")
            {
                // Second pass for this command: after the class lists were extended, each pupil
                // gets a "does not attend" mark for class subjects not in their own plan, and
                // loses it for those that are.
                for (int i2=0; i2<frm.studenti.Count; ++i2) 
                {
                    // The selection rows are cast to StudentRow here as well.
                    MainDataSet.StudentRow sr = (MainDataSet.StudentRow)frm.studenti[i2];

                    {
                        int plan_vzdelavaci_id = 0;
                        MainDataSet.StudentPropertyRow al = null;
                        // The plan is resolved the same way as in the first pass: the pupil's plan
                        // first, then the class plan.
                        al = frm.m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(sr.Kopia, "UcebnyPlan", sr.StudentID, 0);
                        if (al != null && !al.IsdataNull())
                        {
                            plan_vzdelavaci_id = MainTools.Tools.StrToInt(al.data, 0);
                        }

                        MainDataSet.TriedaRow tr = null;
                        if (!sr.IsTriedaIDNull())
                        {
                            tr = frm.m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
                        }

                        // Pupils without a class or a plan are skipped again here.
                        if (tr == null)
                        {
                            ccount--;
                            continue;
                        }

                        if (plan_vzdelavaci_id == 0 && tr != null && !tr.Isp_ucebny_planNull())
                        {
                            plan_vzdelavaci_id = tr.p_ucebny_plan;
                        }

                        MainDataSet.PlanVzdelavaciRow pv = null;
                        if (pv == null && plan_vzdelavaci_id != 0)
                        {
                            pv = frm.m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(plan_vzdelavaci_id);
                        }

                        if (pv == null)
                        {
                            ccount--;
                            continue;
                        }

                        int ro = 0;
                        if (!sr.Isp_rocnikNull() && sr.p_rocnik > 0) ro = sr.p_rocnik;
                        if (ro == 0 && tr != null && !tr.Isp_rocnikNull()) ro = tr.p_rocnik;

                        PlanVzdelavaci vz2 = new PlanVzdelavaci(this.frm.m_Form, pv);
                        // An empty plan leaves the pupil's marks alone.
                        if (vz2.PlanPredmety == null || vz2.PlanPredmety.Count == 0)
                        {
                        }
                        else {
                            // The pupil's subject list is built after the first pass has extended
                            // the class lists.
                            TriedaPredmet tp = TriedaPredmet.InitFromStudent(frm.m_Form, sr, false);

                            for (int rr = 0; rr < tp.GetCount(); rr++)
                            {
                                xTrPr y = tp.Get(rr);
                                // bOK becomes true when some plan entry with hours in the grade
                                // lists this subject.
                                bool bOK = false;
                                foreach (PlanPredmet ppp in vz2.PlanPredmety)
                                {
                                    if (ppp.GetHodiny(ro) <= 0) continue;
                                    if (ppp.Predmety == null) continue;
                                    foreach (int v2 in ppp.Predmety)
                                    {
                                        if (v2 == y.PredmetID)
                                        {
                                            bOK = true;
                                            break;
                                        }
                                    }

                                    if (bOK) break;
                                } // koniec jedneho ppp v planPredmety

                                // The marker row is looked up in the pupil's year.
                                MainDataSet.StudentPredmetRow spr = frm.m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(y.PredmetID, sr.StudentID, Const.STUDENT_PREDMET_NEMA, sr.YearID);
                                if (bOK)
                                {                                    
                                    // ze by mal byt predmet na studenta: treba zmazat v tabulke
                                    if (spr != null)
                                    {
                                        // urcite "-"
                                        spr.Delete();
                                    }
                                }
                                else
                                {
                                    if (spr == null)
                                    {
                                        spr = this.frm.m_Form.GetDataSet().StudentPredmet.NewStudentPredmetRow();
                                        spr.StudentID = sr.StudentID;
                                        spr.PredmetID = y.PredmetID;
                                        spr.YearID = sr.YearID;
                                        spr.UcitelID = Const.STUDENT_PREDMET_NEMA;                                        
                                        this.frm.m_Form.GetDataSet().StudentPredmet.AddStudentPredmetRow(spr);
                                    }

                                    // An existing marker is reset to 0 as well.
                                    spr.p_uci_sa = 0;
                                }
                            }
                        }
                    }
                }

                // Saved here, in addition to the Trieda save in the chain below.
                frm.m_Form.m_DataManag.Update("StudentPredmet");
            }

            // Each command saves only the tables it changed; one chain picks one branch.
            if (this.name == "NavstevovaneKruzkyNaVysvedcenie" ||
                this.name == "NavstevovaneKruzkyNaVysvedcenieBodkociarka" ||
                this.name == "KruzkyPolrok1Na2" || this.name == "KruzkyPolrok2Na1" ||
                this.name == "DochadzkaNaVysvedcenie" || this.name == "DochadzkaPredmetyNaVysvedcenie" ||
                this.name == "DochadzkaVysvedcenieFixPrax" || this.name == "DochadzkaNaVysvedcenieZaokruhlit")
			{
				// Each command saves only the tables it changed, and exactly one branch of this
				// chain runs. Commands not listed save tabulka, or the side table in
				// tabulkaNastavStlpec, through the last two branches.
				frm.m_Form.m_DataManag.Update("Vysvedcenie");
			}
			else if (this.name == "PriradRokMaturity" || 
                     this.name == "PriradKomisiu" || this.name == "PriradMaturitnuSkupinu" || this.name == "PriradMaturitneSkupiny" ||
                     this.name == "KomisiaDoUcebne" ||
                     this.name == "PredmetNaUroven" ||
                     this.name == "GenerujCislaProtokolov" ||
                     this.name == "DatumKoncaMaturityRozpis" ||
                     this.name == "DatumKoncaMaturityPriamo" || 
                     this.name == "UsporiadajMaturitnePredmety" || 
                     this.name == "UsporiadajMaturitnePredmetyGym" ||
                     this.name == "UsporiadajMaturitnePredmetyGymMad" ||  
                     this.name == "UsporiadajMaturitnePredmetySOU" || 
                     this.name == "UsporiadajMaturitnePredmetySOUmad" ||  
                     this.name == "PridajPredmetZiakovi" || 
                     this.name == "PridajDobrovolnyPredmetZiakovi" ||
                     this.name == "PriradRokMaturityPredmetu" || 
                     this.name == "VymazPredmetZRozpisu" || 
                     this.name == "VymazMaturitnyPredmetStudentovi" ||
                     this.name == "NastavDatumPCOZ" || this.name == "NastavFormuPCOZ" ||
                     this.name == "PriradMaturitnyTermin")
			{
				frm.m_Form.m_DataManag.Update("Maturita");
                // StudentProperty is saved too: it holds subject slots 6, 7 and d3, which some of
                // these commands write.
                frm.m_Form.m_DataManag.Update("StudentProperty");
			}
            else if (this.name == "PridajArchivZaznam" || this.name == "NastavCisloTlaciva")
            {
                // Both archive commands add or change PrintLog rows.
                frm.m_Form.m_DataManag.Update("PrintLog");
            }
            else if (this.name == "PridajSkupinaStudent" || this.name == "OdoberSkupinaStudent")
            {
                // Group links are saved once, after all pupils.
                frm.m_Form.m_DataManag.Update("SkupinaStudent");
            }
            else if (this.name == "PredmetNastavMa" || this.name == "PredmetNastavNema")
            {
                // Subject markers are saved once, after all pupils.
                frm.m_Form.m_DataManag.Update("StudentPredmet");
            }
            else if (this.name == "PriradCudziJazyk1" || this.name == "PriradCudziJazyk2" || this.name == "PriradCudziJazyk3") 
            {
                // The language order is stored on the pupil row.
                frm.m_Form.m_DataManag.Update("Student");
            }
            else if (this.name == "SkopirujPlanVzdelavaciStudent" || this.name == "NastavStupenVzdelania" || 
                this.name == "VymazPlanVzdelavaciStudent" || this.name == "NastavPlanVzdelavaciStudentKomentar" ||
                this.name == "NastavVseobecnehoLekara" || this.name == "NastavUcebnyPlanStudent")
            {
                // All of these commands write StudentProperty rows.
                frm.m_Form.m_DataManag.Update("StudentProperty");
            }
            else if ((this.name == "VymazPravoUcitelom") || (this.name == "VymazVsetkyPravaUcitelom") || (this.name == "NastavPravoUcitelom" || this.name == "NastavPravoTriednymUcitelom"))
            {
                // All of the rights commands change only Rights rows.
                frm.m_Form.m_DataManag.Update("Rights");
            }
            else if (this.name == "PriradPrijimackyKriteriumVysledok")
            {
                // Results are saved, then pupil rows, since PrimackyVysledok was set there.
                frm.m_Form.m_DataManag.Update("Primacky");
                frm.m_Form.m_DataManag.Update("Student");
            }
            else if (this.name == "VysvedcenieZnamka1" || this.name == "VysvedcenieZnamka2")
            {
                // Grades are saved through a dedicated method.
                frm.m_Form.m_DataManag.UpdateZnamky();
            }
            else if (this.name == "NastavTriedePredmetyPodlaPlanuZiakov")
            {
                // The class subject lists from the first pass are saved here.
                frm.m_Form.m_DataManag.Update("Trieda");
            }
			else if (this.tabulkaNastavStlpec == "") 
				frm.m_Form.m_DataManag.Update(tabulka, true);
			else
                frm.m_Form.m_DataManag.Update(this.tabulkaNastavStlpec, true);
			// The progress window and wait cursor are closed on this path and on the certificate
			// early returns.
			frm.m_Form.mainProgress.Close();
			frm.m_Form.EndWaitCursor();
            // The success line counts every selected row; the real change count is added only when
            // it differs.
            int cnt = this.frm.studenti.Count;
            // Example: 3 rows with 2 real changes give "... pre 3 položky." followed by "(Počet
            // skutočných zmien: 2)".
            string xc = "Dáta boli úspešne zmenené pre " + cnt + " ";
            // Slovak noun forms: 1 gets "položku", 2 to 4 get "položky", others (including 0) get
            // "položiek".
            string tvar = "položiek."; if (cnt == 1) { tvar = "položku."; } else if (cnt >= 2 && cnt <= 4) { tvar = "položky."; }
            xc += tvar;
            if (ccount != cnt)
            {
                xc += "\n\n(Počet skutočných zmien: " + ccount + ")";
            }
			// The club commands load the club links pupil by pupil during the loop.
			if (this.name == "PriradKruzky" ||
				this.name == "VymazKruzky" ||
                this.name == "UplatniPoukazVKruzku")
			{
				// The club list is reloaded for all pupils, because the loop left only one pupil's
				// links loaded.
				frm.m_Form.m_DataManag.FillKruzkyStudenti(); 
			}

            // Views 11 and 1 are refreshed so they show the new data.
            if (this.frm.m_Form.m_currentlyShowing == Const.CONST_SHOWING_MATURITA_PRIRADENIE_PREDMETOV)
            {
                this.frm.m_Form.menuMaturitaPriradeniePredmetov_Click();
            }

            if (this.frm.m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
            {
                this.frm.m_Form.m_ZnamkyDG.FillDataGrid();
            }

            // The summary is the last step; true reports a finished run.
            evberaMessageBox.Show(frm, xc, "Skolix Agenda - Oznam", MessageBoxButtons.OK, "ok");

            return true;
		}
	}
}
