/*
 * A dialog where the user picks the language, semester, sections, form rule and print mode for a
 * generic print form, and reads and writes those choices through a GenerickeTlacivoSettings
 * object. The constructor decides which language buttons, panels, section checkboxes and form
 * rules are offered, based on the translation coverage of the GenerickeTlacivo and on the
 * PrintReport. The caller then assigns Settings, which copies the settings into the controls while
 * m_settingSettings suppresses the warning boxes. While the dialog is open, event handlers write
 * each change back into m_settings. After OK, reading Settings copies the remaining checkbox and
 * radio state into the same object. Several helpers set controls that raise change events again,
 * so handlers re-enter one another; m_bInitializing and m_settingSettings limit that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmGenerickeTlacivo.
	/// </summary>
	public partial class frmGenerickeTlacivo : System.Windows.Forms.Form
	{
        /// <summary>
        /// Assigned only by the Settings setter. Until then it is null, and the handlers that check
        /// for null return without doing anything.
        /// </summary>
        GenerickeTlacivoSettings m_settings;
        /// <summary>
        /// Language toggle buttons in a fixed order. This order decides the order of codes in
        /// m_settings.m_langs and of names in the panel title.
        /// </summary>
        List<ButtonX> m_jazyky;
        /// <summary>
        /// Language codes taken from the buttons' Tag values, in the same order as m_jazyky.
        /// </summary>
        List<string> m_jazykIds;
        /// <summary>
        /// Set to true while UpdateUILang syncs the buttons, so checkJazyk_CheckedChanged ignores
        /// the Checked changes it causes.
        /// </summary>
        private	bool m_bInitializing;

        private PrintReport m_report;
        private GenerickeTlacivo m_generickeTlacivo;
        /// <summary>
        /// Static, but the constructor resets it each time a dialog is created. It becomes true
        /// when Ctrl+Alt is held at construction, and it then lifts the language restrictions in
        /// checkJazyk_CheckedChanged and btnOK_Click.
        /// </summary>
        public static bool m_bDovolVsetkyJazyky;
        private MainForm m_Form;
        /// <summary>
        /// True while the Settings setter runs, so the handlers it triggers skip their message
        /// boxes.
        /// </summary>
        private bool m_settingSettings = false;

        public frmGenerickeTlacivo(MainForm aForm, GenerickeTlacivo gt, PrintReport report)
        {
            m_bDovolVsetkyJazyky = false;
            m_Form = aForm;
            m_report = report;
            m_generickeTlacivo = gt;
            // Designer controls must exist before the button list below can refer to them.
            InitializeComponent();
            // --------------------------------------------------------
            m_jazyky = new List<ButtonX>();
            // --------------------------------------------------------
            m_jazyky.Add(btnJazykSK);
            m_jazyky.Add(btnJazykMAD);
            m_jazyky.Add(btnJazykSPA);
            m_jazyky.Add(btnJazykFRA);
            m_jazyky.Add(btnJazykANG);
            m_jazyky.Add(btnJazykTAL);
            m_jazyky.Add(btnJazykNEM);
            m_jazyky.Add(btnJazykUKR);
            m_jazyky.Add(btnJazykRUS);
            m_jazyky.Add(btnJazykBUL);
            m_jazyky.Add(btnJazykRSN);
            // --------------------------------------------------------
            m_jazykIds = new List<string>();
            foreach (ButtonX chk in m_jazyky)
            {
                // Each Tag is cast to string, so every button in m_jazyky needs a string Tag.
                m_jazykIds.Add((string)chk.Tag);
            }
            // --------------------------------------------------------
            if (gt.m_obsahujeLangKey != null)
            {
                // Vyhodnot moznosti jednotlivych jazyov
                Dictionary<string, int> spocitajProblemy = new Dictionary<string, int>();

                // Every language starts at zero missing translations, so the lookups below can
                // increment without first checking for the key.
                foreach (string jazyk in m_jazykIds)
                {
                    spocitajProblemy[jazyk] = 0;
                }

                // The conversion table is prepared before the per-key translation lookups.
                GenerickeTlacivo.InitKonverznaTabulka();
                foreach (string lngkey in gt.m_obsahujeLangKey.Keys)
                {
                    foreach (string jazyk in m_jazykIds)
                    {
                        // A null result counts as one missing translation of this key for this
                        // language.
                        string preklad = GenerickeTlacivo.GetStaticTextPreklad(lngkey, jazyk);
                        if (preklad == null)
                        {
                            spocitajProblemy[jazyk]++;

                            if (jazyk == "SPA" || jazyk == "ANG")
                            {
                                // Console diagnostics list the missing keys for the SPA and ANG
                                // languages only.
                                Console.WriteLine("Jazyk " +jazyk +", chýba: " + lngkey);
                            }
                        }
                    }
                }



                // Zisti minimalny pocet problemov
                int minProblemov = -1;
                // -1 marks "no value yet", so the first language always sets the minimum. Counts
                // are never negative, so the first real count replaces it.
                foreach (string jazyk in m_jazykIds)
                {
                    if (minProblemov == -1 || spocitajProblemy[jazyk] < minProblemov) minProblemov = spocitajProblemy[jazyk];

                }

                foreach (ButtonX chk in m_jazyky)
                {
                    // ModifierKeys is read while the dialog is being built. Holding Ctrl+Alt at
                    // that moment enables every language button, and skips the coverage and report
                    // checks.
                    if (((ModifierKeys & Keys.Control) == Keys.Control) && ((ModifierKeys & Keys.Alt) == Keys.Alt))
                    {
                        chk.Enabled = true;
                        m_bDovolVsetkyJazyky = true;
                    }
                    else
                    {
                        // Example: missing counts SK=0, MAD=1, ANG=3 give a minimum of 0. SK (0 ≤
                        // 1) and MAD (1 ≤ 1) are enabled, and ANG (3 > 1) is disabled.
                        string jazyk = (string)chk.Tag;

                        // Povolene, len co maju rovnaky pocet chybajucich prekladov ako najlepsi jazyk, alebo maju jeden chybajuci preklad naviac
                        chk.Enabled = (spocitajProblemy[jazyk] <= minProblemov + 1);

                        if (chk.Enabled)
                        {
                            // Zvlastne obmedzenie pre konkretny formular
                            if (m_report != null && m_report.OfficialCurrentOrOriginalFilename == "evbera_12_kat_list_ss_022.xml" && jazyk == "MAD") chk.Enabled = false;


                            // The report's own language check can still disable a language that
                            // passed the coverage test.
                            if (m_report != null && !m_report.JePovolenyJazyk(jazyk, true)) chk.Enabled = false;
                        }


                    }

                }
            }
            // --------------------------------------------------------

            comboStandardUniVariant.BeginUpdate();
            comboStandardUniVariant.Items.Clear();
            // The item values 0, 1 and 2 match the SelectedIndex values that
            // comboStandardUniVariant_SelectedIndexChanged maps to the m_ajPredmety and
            // m_bDodrzatPoctyRiadkovPredmetov flags.
            comboStandardUniVariant.Items.Add(new MainTools.ComboItem(0, "Štandardné - automaticky predvyplniť predmety z predpisu formulára"));
            comboStandardUniVariant.Items.Add(new MainTools.ComboItem(1, "Univerzálne - bez predtlačených predmetov"));
            comboStandardUniVariant.Items.Add(new MainTools.ComboItem(2, "Variabilné veľkosti tabuliek - počet predmetov na mieru žiaka"));
            comboStandardUniVariant.EndUpdate();
            // --------------------------------------------------------

            bool zobrazitPredmety = true;

            if (report != null)
            {
                // These tabs hide both the properties panel and the form-rule panel, and the
                // form-rule choice is not required on OK.
                if (report.Tab == "Maturity" || report.Tab == "Absolutorium" || report.Tab == "ZaverecnaSkuska" || report.Tab == "Evidencia" || report.Tab == "Klasifikacia_podklady")
                {
                    panelVlastnosti.Visible = false;
                    panelPredmety.Visible = false;
                    zobrazitPredmety = false;

                    // The maturity-subject panel appears, collapsed, only on the Maturity tab when
                    // the report's Archive text contains this marker.
                    if (report.Tab == "Maturity" && report.Archive.Contains("AP:Maturitné predmety"))
                    {
                        panelMaturitnePredmety.Expanded = false;
                        panelMaturitnePredmety.Visible = true;
                    }
                }
                else
                {
                    panelMaturitnePredmety.Visible = false;
                }
            }
            else panelMaturitnePredmety.Visible = false;
            

            // The properties panel is hidden for every report here. The check below turns it back
            // on only for the Vysved tab.
            panelVlastnosti.Visible = false;

            if (report != null)
            {
                // A report with a document ID, or an official report, does not offer a form-rule
                // choice.
                if ((report.DokumentID != null && report.DokumentID != "") || report.Oficialna)
                {
                    zobrazitPredmety = false;
                    panelPredmety.Visible = false;
                }

                // The check is case-insensitive: a name containing "výpis" but not "vysvedčenie"
                // also drops the form-rule choice.
                if (report.Nazov != null && report.Nazov.ToLower().Contains("výpis") && !report.Nazov.ToLower().Contains("vysvedčenie"))
                {
                    zobrazitPredmety = false;
                    panelPredmety.Visible = false;
                }
            }
          
            if (report != null)
            {
                if (report.Tab == "Vysved")
                    panelVlastnosti.Visible = true;
            }

            // --------------------------------------------------------
            bool zobrazitSekcie = false;

            if (gt.Sekcie != null)
            {
                // The designer's template checkbox is taken off its parent. From here on it only
                // serves as the position and size pattern for the generated checkboxes.
                if (checkSekcia.Parent != null && checkSekcia.Parent.Controls.Contains(checkSekcia)) checkSekcia.Parent.Controls.Remove(checkSekcia);
                
                int iControlPosuv = 0;
                foreach (PrintElementSekcia sec in gt.Sekcie) {
                    // Sections without a Tag, layout-only tags (compared case-insensitively), and
                    // sections flagged always or never shown get no checkbox.
                    if (sec.Tag != null && sec.Tag != "" && sec.Tag.ToLower() != "medzera" && sec.Tag.ToLower() != "empty" && sec.Tag.ToLower() != "prazdno" && sec.Tag.ToLower() != "stred" && sec.Tag.ToLower() != "pata" && !sec.m_bVzdy && !sec.m_bNikdy)
                    { 
                        iControlPosuv++;
                        DevComponents.DotNetBar.Controls.CheckBoxX checkSekcia2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
                        checkSekcia2.Left = this.checkSekcia.Left;
                        // Checkboxes stack downward from the template's top. With the designer
                        // layout (Top 33, Height 23), they land at 33, 56, 79 and so on.
                        checkSekcia2.Top = this.checkSekcia.Top + ((iControlPosuv - 1) * this.checkSekcia.Height);
                        checkSekcia2.Size = this.checkSekcia.Size;
                        checkSekcia2.Anchor = this.checkSekcia.Anchor;
                        checkSekcia2.Name = "checkSekcia" + iControlPosuv;
                        checkSekcia2.Text = sec.Tag;
                        checkSekcia2.Tag = sec.Tag;
                        // Checked is set before the handler is attached, so creating the checkbox
                        // does not write into m_settings, which is still null here.
                        checkSekcia2.Checked = true;
                        checkSekcia2.Visible = true;

                        checkSekcia2.Parent = panelSekcie;
                        checkSekcia2.CheckedChanged += new EventHandler(this.checkSekcia_CheckedChanged);
                        // A repeated Tag replaces the dictionary entry. The earlier checkbox stays
                        // on the panel but is no longer synced by the Settings setter.
                        m_zobrazitSekcieCheckBox[sec.Tag] = checkSekcia2;

                    }
                }
                if (iControlPosuv > 0)
                {
                    this.checkSekcia.Visible = false;
                    zobrazitSekcie = true;

                    // Example: three generated checkboxes give a height of 33 + 23 × 3 = 102.
                    this.panelSekcie.Height = this.checkSekcia.Top + (this.checkSekcia.Height * iControlPosuv);
                      
                }
            }

            panelSekcie.Visible = zobrazitSekcie;
            
            // --------------------------------------------------------

            comboTypTlaciva.BeginUpdate();
            // These item strings are compared directly with m_settings.m_typTlaciva, both in the
            // Settings setter and in UpdateTypTlacivaUI.
            comboTypTlaciva.Items.Add("Vysvedčenie");
            comboTypTlaciva.Items.Add("Výpis známok");
   
            comboTypTlaciva.Items.Add("Odpis vysvedčenia");

            // This raises comboTypTlaciva_SelectedIndexChanged, but m_settings is still null, so
            // nothing is written.
            comboTypTlaciva.SelectedIndex = 0;
            comboTypTlaciva.EndUpdate();

            // --------------------------------------------------------
            m_bZobrazitPredmety = zobrazitPredmety;
            if (!zobrazitPredmety)
            {
                if (m_settings != null) m_settings.ClearPredpis(m_Form.m_CurrentYear);
            }
            else
            {
                comboPredpis.BeginUpdate();
                // The static m_predpisy list is filled before it is iterated below.
                GenerickeTlacivoSettings.InitPredpisy();

                foreach (GenerickeTlacivoSettings gts in GenerickeTlacivoSettings.m_predpisy)
                {
                    // Templates with no school type are never offered.
                    if (gts.m_typSkoly == GenerickeTlacivoSettings.TypSkoly.NEUVEDENY) continue;

                    // Iba tie sablony, ktore zodpovedaju prave otvorenemu tlaci = report. Alebo vsetko s CTRL
                    if (gts.m_predpisReportXML != null && gts.m_predpisReportXML != "")
                    {
                        // A template bound to a report file is offered only when its file name
                        // matches the open report's file name, compared case-insensitively and
                        // trimmed. When the report or its file name is null, the template is kept.
                        if (report != null && report.OfficialCurrentOrOriginalFilename != null && report.OfficialCurrentOrOriginalFilename.ToLower().Trim() != gts.m_predpisReportXML.ToLower().Trim()) continue;
                    }
                    else if ((ModifierKeys & Keys.Control) != Keys.Control) continue;
                    
                    // No item is selected here. The Settings setter selects one later, or the user
                    // must pick one before OK.
                    comboPredpis.Items.Add(gts);
                }
                comboPredpis.EndUpdate();
            }



        }


        /// <summary>
        /// Decides whether btnOK_Click demands a form-rule selection, and whether the setter
        /// auto-selects a single rule.
        /// </summary>
        private bool m_bZobrazitPredmety = true;

        private void checkJazyk_CheckedChanged(object sender, EventArgs e)
		{
			// Skipped before Settings is assigned, and during UpdateUILang's own syncing.
			if (m_settings == null || m_bInitializing)  return;

            // When a form rule fixes the languages, any click is undone by UpdateUILang, which
            // restores the buttons from m_settings.
            if (m_settings.m_predpisID != null && m_settings.m_predpisID != "" && !m_bDovolVsetkyJazyky)
            {
                evberaMessageBox.Show(this, "Formuláre vysvedčení majú predpísaný jazyk, resp. kombináciu jazykov a nemožno ich zmeniť. Zvoľte prosím iné tlačivo vo výbere tlačových zostáv.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 3000);
                this.UpdateUILang();
                return;
            }
            


            string jazyk = null;

            if (sender is ButtonX)
            {
                jazyk = (string)((ButtonX)sender).Tag;

                // Checking a non-SK language while SK is checked unchecks SK when the report does
                // not allow the "SK+" combination. That change re-enters this handler with SK as
                // the sender.
                if (!m_bDovolVsetkyJazyky &&((ButtonX)sender).Checked && sender != this.btnJazykSK)
                {
  
                    if (this.btnJazykSK.Checked)
                    {
                        if (m_report != null && !m_report.JePovolenyJazyk("SK+" + jazyk, false))
                        {
                            this.btnJazykSK.Checked = false;
                        }
                    }
                }
            }

            List<string> checkJazyky = new List<string>();
			foreach (ButtonX chk in m_jazyky)
			{
				if (chk.Checked) checkJazyky.Add((string)chk.Tag);
			}

			// At least one language is always kept. Unchecking the last one re-checks SK, and that
			// change re-enters this handler and records SK.
			if (checkJazyky.Count == 0)
			{
				btnJazykSK.Checked = true;
				return;
			}

            // At most one other language is allowed, plus SK when SK is checked.
            int povolenychJazykov = 1;
            if (btnJazykSK.Checked) povolenychJazykov++;
			if (checkJazyky.Count > povolenychJazykov)
			{
				foreach (ButtonX chk in m_jazyky)
				{
					if (chk == this.btnJazykSK) continue;

					// Example: SK and ANG are checked and the user checks NEM. The count is 3, the
					// limit is 2, so ANG is unchecked. The nested call stores SK,NEM and this call
					// returns. The cast assumes the sender is a ButtonX.
					if (chk.Checked && sender != chk && ((ButtonX)sender).Checked)
					{
						chk.Checked = false;
						return;
					}
				}
			}

			// The languages are stored in m_jazyky order, not in the order the user clicked them.
			m_settings.m_langs = new string [checkJazyky.Count];
			for (int i=0 ; i < checkJazyky.Count ; i++) m_settings.m_langs[i] = checkJazyky[i];

            UpdateUILang();
        }

		private void UpdateUILang()
		{
			// Blocks checkJazyk_CheckedChanged while the button states are forced to match
			// m_settings.
			m_bInitializing = true;

			string jazykNazov = "";
			
			foreach (ButtonX chk in m_jazyky)
			{
				// m_settings is the source of truth here. Each button is changed only when it
				// differs.
				bool maLang = m_settings.MaLang((string)chk.Tag);
				if (chk.Checked != maLang) chk.Checked = maLang;
				if (maLang)
				{
					if (chk.Text.EndsWith(" jazyk"))
					{
						if (jazykNazov != "") jazykNazov += " a ";
						// The trailing " jazyk" is dropped, so SK plus ANG gives "Jazyk tlačiva:
						// slovenský a anglický".
						jazykNazov += chk.Text.Substring(0, chk.Text.Length - (" jazyk").Length);
					}
				}
			}

			panelJazyk.TitleText = "Jazyk tlačiva: " + jazykNazov;

			m_bInitializing = false;
		}

		/// <summary>
		/// Reading this property writes the current checkbox and radio state into m_settings, and
		/// returns the same object, not a copy.
		/// </summary>
		public GenerickeTlacivoSettings Settings
		{
			get
			{
				m_settings.m_bVzdelavacieOblasti = checkVzdelavacieOblasti.Checked;
				// Behaviour is stored as 1 when checked and 2 when unchecked.
				m_settings.m_iSpravanie = (checkPredmetySpravanie.Checked) ? 1 : 2;

				// When more than one radio is checked, VZOR wins over HLAVICKA, and KOMPLET is the
				// fallback.
				if (radioTlacVzor.Checked) m_settings.m_TlacitVzorHlavickaKomplet = GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR;
				else if (radioTlacHlavicka.Checked) m_settings.m_TlacitVzorHlavickaKomplet = GenerickeTlacivoSettings.VzorHlavickaKomplet.HLAVICKA;
				else m_settings.m_TlacitVzorHlavickaKomplet = GenerickeTlacivoSettings.VzorHlavickaKomplet.KOMPLET;

				m_settings.m_bJazykSkusky = checkJazykSkusky.Checked;
				m_settings.m_bPraktickaCast = checkPraktickaCast.Checked;

				m_settings.m_bPeciatkaRiaditel = checkPeciatkaRiaditel.Checked;
				m_settings.m_bQRkod = checkQRkod.Checked;

				return m_settings;
			}

			set
			{
                // Keeps the radio and variant handlers from showing message boxes while the
                // controls are loaded.
                this.m_settingSettings = true;
				m_settings = value;

				if (m_generickeTlacivo != null)
				{
					// Settings required by the form are applied to m_settings before any control
					// is loaded from it.
					m_generickeTlacivo.PouziPovinneNastaveniaZTlaciva(m_settings, m_report);

					// Columns fixed by the form lock the matching maturity checkboxes.
					if (m_generickeTlacivo.m_bFixedStlpecJazykSkusky) checkJazykSkusky.Enabled = false;
					if (m_generickeTlacivo.m_bFixedStlpecPraktickaCast) checkPraktickaCast.Enabled = false;

                    // A form that cannot handle two semesters keeps only the first.
                    if (!m_settings.m_zvladaDvaPolroky && m_settings.m_polrok1 && m_settings.m_polrok2)
                    {
                        m_settings.m_polrok2 = false;
                    }
				}
				
				UpdateUILang();

                foreach (ButtonX chk in m_jazyky)
                {
                    // A language the constructor disabled cannot stay checked. Unchecking it runs
                    // checkJazyk_CheckedChanged, which rewrites m_langs from the buttons that
                    // remain checked.
                    if (chk.Checked && !chk.Enabled) chk.Checked = false;
                }
                
				checkVzdelavacieOblasti.Checked = m_settings.m_bVzdelavacieOblasti;
				checkPredmetySpravanie.Checked = m_settings.Spravanie;

				radioTlacNormal.Checked = (m_settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.KOMPLET);
				radioTlacVzor.Checked = (m_settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR);
				radioTlacHlavicka.Checked = (m_settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.HLAVICKA);
				UpdateUIFormular();

				foreach (string klic in m_zobrazitSekcieCheckBox.Keys)
				{
					// A section that has no stored state counts as shown.
					m_zobrazitSekcieCheckBox[klic].Checked = (!m_settings.m_sekciaStav.ContainsKey(klic) || m_settings.m_sekciaStav[klic]);
				}

				for (int i=0 ; i < this.comboTypTlaciva.Items.Count ; i++)
				{
					// The type is matched by its display string. When nothing matches, the
					// constructor's default selection of index 0 stays.
					if (comboTypTlaciva.Items[i].ToString() == m_settings.m_typTlaciva)
					{
						comboTypTlaciva.SelectedIndex = i;
						break;
					}
				}

                if (m_settings.m_predpisID != null)
                {
                    for (int i = 0; i < this.comboPredpis.Items.Count; i++)
                    {
                        if (!(comboPredpis.Items[i] is GenerickeTlacivoSettings)) continue;

                        if (((GenerickeTlacivoSettings)comboPredpis.Items[i]).m_predpisID == m_settings.m_predpisID)
                        {
                            // This raises comboPredpis_SelectedIndexChanged, which applies the
                            // rule to m_settings and locks the dependent checkboxes.
                            this.comboPredpis.SelectedIndex = i;

                            break;
                        }
                    }
                }
                UpdateUIPredpis();

				this.checkJazykSkusky.Checked = m_settings.m_bJazykSkusky;
				this.checkPraktickaCast.Checked = m_settings.m_bPraktickaCast;

                

				// The maturity panel opens when either stored option is on, so the choice is
				// visible.
				if (checkJazykSkusky.Checked || checkPraktickaCast.Checked)
				{
					panelMaturitnePredmety.Expanded = true;
				}
				UpdateUIMaturitnePredmety();




                // Flag to index: not keeping row counts → 2, no subjects → 1, otherwise 0. The
                // handler this raises writes the same flags back and shows no warning, because
                // m_settingSettings is still true.
                if (!m_settings.m_bDodrzatPoctyRiadkovPredmetov) comboStandardUniVariant.SelectedIndex = 2;
                else if (!m_settings.m_ajPredmety) comboStandardUniVariant.SelectedIndex = 1;
                else comboStandardUniVariant.SelectedIndex = 0;


                this.m_settingSettings = false;

                // After the guard is cleared, a lone form rule is selected automatically, which
                // applies it through comboPredpis_SelectedIndexChanged.
                if (m_bZobrazitPredmety && comboPredpis.Items.Count == 1)
                {
                    if (comboPredpis.SelectedIndex != 0) comboPredpis.SelectedIndex = 0;
                }

                if (this.checkPeciatkaRiaditel.Checked != m_settings.m_bPeciatkaRiaditel) checkPeciatkaRiaditel.Checked = m_settings.m_bPeciatkaRiaditel;
                if (this.checkQRkod.Checked != m_settings.m_bQRkod) checkQRkod.Checked = m_settings.m_bQRkod;

                bool jeUniverzalneVysvedcenie = false;
                // A report whose Control name starts with "vypisUniverzalny" is treated as the
                // universal certificate.
                if (m_report != null && m_report.Tab == "Vysved" && m_report.Control != null && m_report.Control.StartsWith("vypisUniverzalny")) jeUniverzalneVysvedcenie = true;

                this.panelVlastnosti.Expanded = false;
                // The properties panel is shown only on the Vysved tab, and then either for a
                // "Vysvedčenie" or "Záverečné vysvedčenie" rule with more than one preprinted
                // subject, or for the universal certificate.
                this.panelVlastnosti.Visible = (m_report != null && m_report.Tab == "Vysved" && ((m_settings.m_predtlacenePredmety != null && m_settings.m_predtlacenePredmety.Count > 1 && m_settings.m_nazovPredpisu != null && (m_settings.m_nazovPredpisu.StartsWith("Vysvedčenie") || m_settings.m_nazovPredpisu.StartsWith("Záverečné vysvedčenie"))) || jeUniverzalneVysvedcenie));
                if (jeUniverzalneVysvedcenie)
                {
                    // The universal certificate is fixed to "Výpis známok" and hides the variant,
                    // stamp and QR options. Setting this index writes the type into m_settings
                    // through the combo handler.
                    this.comboTypTlaciva.SelectedIndex = 1;
                    this.comboTypTlaciva.Enabled = false;
                    this.comboStandardUniVariant.Visible = false;
                    this.comboStandardUniVariant.Enabled = false;
                    this.labelStandardUniVariant.Visible = false;

                    this.checkPeciatkaRiaditel.Visible = false;
                    this.checkQRkod.Visible = false;

                    
                    this.panelVlastnosti.Expanded = true;
                    // The print-mode panel opens only when a mode other than normal printing is
                    // selected.
                    this.panelFormular.Expanded = !this.radioTlacNormal.Checked;
                }

                this.UpdateUIPanelVlastnosti();

                this.UpdateTypTlacivaUI();
            }
		}


        private void UpdateUIPanelVlastnosti()
        {
            string nazovVlastnosti = "Vlastnosti";

            // Index 0 adds no suffix to the title. Indexes 1 and 2 describe the chosen variant.
            if (this.comboStandardUniVariant.SelectedIndex == 1)
            {
                nazovVlastnosti += " (UNI - bez predpisu predmetov)";
            }
            else if (this.comboStandardUniVariant.SelectedIndex == 2)
            {
                nazovVlastnosti += " (variabilné tabuľky)";
            }

            // Setting these raises checkPolrok_CheckedChanged, which calls back here. Once the
            // boxes match m_settings, further calls change nothing.
            if (checkPolrok1.Checked != m_settings.m_polrok1) checkPolrok1.Checked = m_settings.m_polrok1;
            if (checkPolrok2.Checked != m_settings.m_polrok2) checkPolrok2.Checked = m_settings.m_polrok2;

            string groupPolrokText = "Polrok";
            // Example: only the first semester gives "Prvý polrok", both give "Obidva polroky",
            // and neither gives "Polrok".
            if (m_settings.m_polrok1)
            {
                if (m_settings.m_polrok2) groupPolrokText = "Obidva polroky";
                else groupPolrokText = "Prvý polrok";
            }
            else if (m_settings.m_polrok2) groupPolrokText = "Druhý polrok";

            this.groupPolrok.Text = groupPolrokText;

            this.UpdateTypTlacivaUI();
            
            // The semester is appended to the title only when it is not both. For example, only
            // the first semester gives "Vlastnosti, Prvý polrok".
            if (!checkPolrok1.Checked || !checkPolrok2.Checked)
            {
                nazovVlastnosti += ", " + this.groupPolrok.Text;
            }

            panelVlastnosti.TitleText = nazovVlastnosti;

        }


        private void checkPolrok_CheckedChanged(object sender, EventArgs e)
        {
            if (m_settings == null) return;

            if (sender == checkPolrok1)
            {
                m_settings.m_polrok1 = checkPolrok1.Checked;
                // At least one semester always stays checked. Unchecking the last one re-checks
                // the other.
                if (!checkPolrok1.Checked && !checkPolrok2.Checked) checkPolrok2.Checked = true;

                // When the form cannot do both semesters, the boxes act like radio buttons.
                // Checking the first unchecks the second, and that change re-enters this handler
                // with checkPolrok2 as the sender.
                if (!m_settings.m_zvladaDvaPolroky && checkPolrok1.Checked && checkPolrok2.Checked) checkPolrok2.Checked = false;
            }
            else if (sender == checkPolrok2)
            {
                m_settings.m_polrok2 = checkPolrok2.Checked;
                if (!checkPolrok2.Checked && !checkPolrok1.Checked) checkPolrok1.Checked = true;

                // This is the mirror of the rule above. Checking the second semester unchecks the
                // first when two are not supported.
                if (!m_settings.m_zvladaDvaPolroky && checkPolrok1.Checked && checkPolrok2.Checked) checkPolrok1.Checked = false;
            }
            this.UpdateUIPanelVlastnosti();
        }


        private void checkSekcia_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX c = (CheckBoxX)sender;
            // The designer template checkbox has no Tag, so its events are ignored. Only the
            // generated checkboxes carry the section Tag.
            if (c.Tag == null) return;

            m_settings.m_sekciaStav[(string)c.Tag] = c.Checked;

            // A section tagged "Predmety" also shows or hides the form-rule panel.
            if ((string)c.Tag == "Predmety") this.panelPredmety.Visible = c.Checked;
        }

        private void panel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                // A panel that has just expanded is scrolled into view inside the scrollable main
                // panel.
                this.panelHlavny.ScrollControlIntoView((Control)sender);
            }
        }

        private void UpdateTypTlacivaUI()
        {
            bool zapniQRkod = false;

            if (m_settings.m_typTlaciva == "Výpis známok")
            {
                // This is a string comparison, so year IDs such as "2012" qualify against "2011".
                if (m_settings.m_predpisYearID != null && m_settings.m_predpisYearID.CompareTo("2011") >= 0) zapniQRkod = true;

                if (m_report != null && m_report.Control != null && m_report.Control.StartsWith("vypisUniverzalny")) zapniQRkod = true;

            }


            // The stamp and QR options are enabled only for "Výpis známok", and there only for a
            // 2011-or-later rule year or for the universal certificate.
            checkQRkod.Enabled = zapniQRkod;
            checkPeciatkaRiaditel.Enabled = zapniQRkod;
        }

        private void comboTypTlaciva_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboTypTlaciva.SelectedIndex >= 0 && m_settings != null)
            {
                // The selected item's display string becomes m_settings.m_typTlaciva.
                m_settings.m_typTlaciva = this.comboTypTlaciva.SelectedItem.ToString();

                UpdateTypTlacivaUI();

                // ----------------------------------------
                string xmlFile = m_generickeTlacivo.GetRedirektFileXML(m_report, m_settings);
                if (xmlFile != null)
                {
                    PrintReport printRep = m_generickeTlacivo.GetRedirektPrintReport(m_report, xmlFile);
                    // A redirect file name with no matching print report means the chosen type is
                    // not available yet. The user is told, but the selection is kept.
                    if (printRep == null)
                    {
                        evberaMessageBox.Show(this, "Zvolený formulár zatiaľ nie je spracovaný. Bude však čoskoro k dispozícii. Aktualizujte prosím pravidelne Vašu evbeRaAgendu.", "evbeRa Agenda - Oznam");
                    }
                }
            }
        }


        private void radioTlacNormalVzor_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == radioTlacNormal && radioTlacNormal.Checked)
            {

                // Full printing is blocked when the report needs a higher registered version than
                // MainForm.GetBestVerzia returns. The choice falls back to form-only printing.
                if (m_report != null && m_report.VerziaRegistrovana > MainForm.GetBestVerzia())
                {
                    if (!m_settingSettings)
                    {
                        string vypis = "V nezaregistrovanej verzii programu evbeRaAgenda je možné tlačiť iba formulár tlačiva, bez automaticky vypísaných údajov.";
                        if (m_Form.IsRegistered()) vypis = "Toto tlačivo je prístupné iba v zaregistrovanej verzii programu evbeRaAgenda " + m_report.VerziaRegistrovana + ". Vo verzii, ktorú používate, je možné tlačiť iba formulár tlačiva, bez automaticky vypísaných údajov.";
                        evberaMessageBox.Show(this, vypis, "evbeRa Agenda - Oznam");
                    }
                    // This raises the handler again for radioTlacVzor. The same version condition
                    // then suppresses the advice message there.
                    this.radioTlacVzor.Checked = true;
                    return;
                }
                
            }
            else if (sender == radioTlacVzor && radioTlacVzor.Checked)
            {
                // The advice message appears only when form-only is chosen freely, not when it was
                // forced by the version check and not while Settings is being loaded.
                if ((m_report == null || !(m_report.VerziaRegistrovana > MainForm.GetBestVerzia())) && !m_settingSettings)
                {
                    evberaMessageBox.Show(this, "Lepšie je vždy vytlačiť naraz komplet celý formulár aj s údajmi. Vzor má zmysel pozerať iba pre informáciu, ako vyzerá konkrétne tlačivo.", "evbeRa Agenda - Oznam");
                }
            }
            UpdateUIFormular();
        }

        private void UpdateUIFormular()
        {
            // The title depends only on the normal radio. Both the form-only and the header modes
            // show the form-only text.
            if (radioTlacNormal.Checked) panelFormular.TitleText = "Tlač: Normálna tlač - tlačivo aj s údajmi";
            else panelFormular.TitleText = "Tlač: Iba tlačivo - prázdny formulár";


        }



        private void UpdateUIPredpis()
        {
            string predmety = "";
            // With no preprinted subjects the label is empty and hidden.
            if (m_settings.m_predtlacenePredmety != null && m_settings.m_predtlacenePredmety.Count > 0)
            {
                predmety += "Predtlačené predmety: ";
                foreach (PredtlacenyPredmet predmet in m_settings.m_predtlacenePredmety)
                {
                    predmety += predmet.Meno +" ";
                }
            }
            this.labelPredpis.Text = predmety;
            this.labelPredpis.Visible = (predmety != "");
            // The panel height is fitted to end 8 px below the form-rule combo. With the designer
            // layout that is 36 + 20 + 8 = 64.
            this.panelPredmety.Height = this.comboPredpis.Bottom +8;
        }

        private void comboPredpis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboPredpis.SelectedIndex < 0) return;
            object o = comboPredpis.SelectedItem;
            if (o != null && o is GenerickeTlacivoSettings)
            {
                GenerickeTlacivoSettings gts = (GenerickeTlacivoSettings)o;
                // Applying a rule overwrites the settings it prescribes. The education-area and
                // behaviour checkboxes then mirror the rule and are locked.
                m_settings.ApplyPredpis(gts);

                // The chained assignment stores the rule's value in m_settings and shows it in the
                // checkbox in one step.
                this.checkVzdelavacieOblasti.Checked = this.m_settings.m_bVzdelavacieOblasti = gts.m_bVzdelavacieOblasti;
                this.checkVzdelavacieOblasti.Enabled = false;

                this.checkPredmetySpravanie.Checked = this.m_settings.Spravanie;
                this.checkPredmetySpravanie.Enabled = false;

                UpdateUILang();
            }
            else
            {
                // A non-rule item clears the rule for the main form's current year and unlocks the
                // education-area choice.
                m_settings.ClearPredpis(this.m_Form.m_CurrentYear);
                this.checkVzdelavacieOblasti.Enabled = true;
            }

            UpdateUIPredpis();
        }

        private void checkPraktickaCast_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBoxX)sender).Checked)
            {
                // Practical part and exam language exclude each other. Checking one unchecks the
                // other, unless the other is locked by the form.
                if (sender == checkJazykSkusky) { if (checkPraktickaCast.Enabled) checkPraktickaCast.Checked = false; }
                else if (sender == checkPraktickaCast) { if (checkJazykSkusky.Enabled) checkJazykSkusky.Checked = false; }
            }
            UpdateUIMaturitnePredmety();


        }

        private void UpdateUIMaturitnePredmety()
        {
            string vypis = "";
            if (checkJazykSkusky.Checked)
            {
                if (vypis != "") vypis += ", ";
                vypis += "jazyk skúšky";
            }
            if (checkPraktickaCast.Checked)
            {
                if (vypis != "") vypis += ", ";
                vypis += "praktická časť";
            }

            if (vypis == "") panelMaturitnePredmety.TitleText = "Hodnotenie maturitných predmetov";
            else panelMaturitnePredmety.TitleText = "Hodnotenie maturitných predmetov: " + vypis;
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the form-rule panel is offered, OK is refused until a rule is chosen, and the
            // combo drops open to prompt the choice.
            if (this.m_bZobrazitPredmety)
            {
                if (comboPredpis.SelectedIndex < 0 || !(comboPredpis.SelectedItem is GenerickeTlacivoSettings))
                {
                    evberaMessageBox.Show(this, "Vyberte prosím predpis formulára dokumentu.", "evbeRa Agenda - Oznam");
                    this.comboPredpis.DroppedDown = true;
                    this.comboPredpis.Focus();
                    return;
                }
            }

            // The chosen language string is checked against the report's allowed combinations. The
            // Ctrl+Alt override skips this check.
            if (m_settings != null && m_settings.GetLangsString() != "" && m_report != null && !m_report.JePovolenyJazyk(m_settings.GetLangsString(), false) && !m_bDovolVsetkyJazyky)
            {
                evberaMessageBox.Show(this, "Vybrali ste nepovolenú kombináciu jazykov.", "evbeRa Agenda - Oznam");
                return;
            }


            // DialogResult is set only on this path. Cancel gets its result from the button
            // property set in the designer.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void comboStandardUniVariant_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboStandardUniVariant.SelectedIndex >= 0)
            {
                // Index to flags: 0 → subjects and fixed rows, 1 → no subjects with fixed rows, 2
                // → subjects with variable rows.
                this.m_settings.m_ajPredmety = (this.comboStandardUniVariant.SelectedIndex != 1);
                this.m_settings.m_bDodrzatPoctyRiadkovPredmetov = (this.comboStandardUniVariant.SelectedIndex != 2);

                UpdateUIPanelVlastnosti();

                // The experimental-layout warning is shown only when the user picks variable rows,
                // not when the setter loads them.
                if (!m_settingSettings && !this.m_settings.m_bDodrzatPoctyRiadkovPredmetov) evberaMessageBox.Show(this, "Upozornenie\r\n\r\nVariabilné počty riadkov spôsobia, že tlačová zostava nebude totožná so zverejneným vzorom. Ide teda o experimentálne tlačivo, ktorého použitie je pripravené na vyskúšanie v odôvodnených prípadoch (napr. keď nestačí počet riadkov predpísaného formulára).", "evbeRa Agenda - Oznam");
            }
        }
    }
}
