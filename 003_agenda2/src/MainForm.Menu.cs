/*
 * Menu and command handlers of the main form. Most follow one pattern: check registration and user
 * rights, open a modal dialog with the form as owner, then dispose it. Several public entry points
 * pass a string key into a shared private handler, and that handler branches on the key. The
 * closing handler can veto shutdown while edits are unsaved, and it only logs out when the close
 * goes ahead. A memory test replays keystrokes and compares garbage-collected memory before and
 * after. Grid selection commands raise the shared counter m_MainGridOznacujem while they change
 * rows, then call the selection-changed handler once.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Generic features for whole app are encoded here
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each view mode gets its own veto check, and at most one of them runs. A veto sets
        /// e.Cancel and returns before logout, so the session stays registered while the form stays
        /// open.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ukoncovanie programu must be logged out, to free license. Such line must be here as
            // there is no simple way to do this elsewhere
            if (m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
            {
                // IsModifiedFlag is tested first, so the question appears only when grades really
                // changed. The test is != Yes, so No, Cancel and closing the message box all keep
                // the application open.
                if (m_ZnamkyDG.IsModifiedFlag() &&
                    evberaMessageBox.Show(this,
                    "Chcete ukončiť ZetaAgendu aj bez toho, aby ste uložili zadané známky?",
                    "Zeta Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    // Returning here skips Logout and OdregistrujSaNaServeri. Those two calls must
                    // run only when the form really closes.
                    e.Cancel = true;
                    return;
                }
            }
            else if (m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV ||
                    m_currentlyShowing == Const.CONST_SHOWING_KRUZKY)
            {
                // The student payments view and the clubs view share the same m_KruzkyStudenti
                // object, so one modified flag covers both modes.
                if (m_KruzkyStudenti.GetModifiedFlag() &&
                    evberaMessageBox.Show(this,
                    "Chcete ukončiť ZetaAgendu aj bez toho, aby ste uložili zadané údaje?",
                    "Zeta Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REPORTOVAC && !m_Form.HAO.DBReport.OnClosing())
            {
                // Because of the &&, the report's OnClosing runs only in the reporter view. If it
                // returns false, closing is cancelled the same way as for unsaved grades.
                e.Cancel = true;
                return;
            }
            // This point is reached only when no branch above set e.Cancel. Logout runs before the
            // server unregistration.
            m_UserRights.Logout();
            MultiUser.OdregistrujSaNaServeri(m_Form);
        }
        #region TEST PAMATI
        // Nech sa program neskoncil kym nepreskusame vsetko co sa da koli memory leakages
        private void TestujDialog(int kolkoKrat, int funkcia)
        {
            // The loop runs kolkoKrat times, so zero or a negative count sends nothing.
            for (int i = 0; i < kolkoKrat; i++)
            {
                // A funkcia value outside 1 to 7 matches no case. Such an iteration sends no keys
                // but still sleeps.
                switch (funkcia)
                {
                    case 1: // Zmeny v znamkach v thickForm
                        // SendWait blocks until the keystrokes are processed. In SendKeys syntax %
                        // means Alt, ^ means Ctrl and braces name special keys. The keys go to
                        // whichever window has focus.
                        SendKeys.SendWait("%nr%z");
                        break;
                    case 2: // kliknutie na chybu v thickForm
                        AdminPage.ZavriMiDialogZaChvilu(""); // klikne aj na yes ak by bol popup, ale len ak to stihne za chvilu
                        SendKeys.SendWait("%ee");
                        AdminPage.ZavreneOkno();
                        break;
                    case 3: // pridanie ladenia wwwExportu
                        SendKeys.SendWait("^p{TAB}{RIGHT}%t%{F4}%z");
                        break;
                    case 4: // posielanie emailu
                        SendKeys.SendWait("%ooPisem dlhy feedback%z");
                        break;
                    case 5: // zapis klasifikacie
                        SendKeys.SendWait("%aa%z");
                        break;
                    case 6: // import isic xml
                        SendKeys.SendWait("%ng%z");
                        break;
                    case 7: // import ISIC .mdb
                        SendKeys.SendWait("%sii%z");
                        break;
                }
                // Each iteration adds a 100 ms pause, so one call costs at least kolkoKrat × 100
                // ms. For example, 15 repetitions take at least 1.5 s.
                System.Threading.Thread.Sleep(100);
            }
        }
        /// <summary>
        /// The count typed by the user drives every TestujDialog call below. The result compares
        /// total managed memory before and after the whole replay.
        /// </summary>
        public void TestujPamatAplikacie()
        {
            // 15 is the count used when the input dialog fails or its text cannot be parsed.
            int kolko = 15;
            InputBox inputDialog;
            // Any exception here is swallowed. For example, input "abc" makes int.Parse throw, and
            // kolko keeps 15.
            try
            {
                inputDialog = new InputBox("Koľko pokusov?");
                inputDialog.Edit("Zadaj počet pokusov", kolko.ToString());
                kolko = int.Parse(inputDialog.m_Input);
                inputDialog.Dispose();
            }
            catch
            { }

            // Every per-step count starts equal to kolko. Each TestujDialog call below reads its
            // own variable.
            int kolkoMat1 = kolko, kolkoMat2 = kolko, kolkoMat3 = kolko, kolkoEmail = kolko, kolkoToolst = kolko,
                kolkoKlasif = kolko, kolkoXML = kolko;
            // A collection is forced before the baseline reading. GetTotalMemory(true) may also
            // wait for collection before returning, which keeps garbage from inflating pred_test.
            System.GC.Collect(10);
            Int64 pred_test = System.GC.GetTotalMemory(true);

            System.Console.Out.WriteLine("GetTotalMemory na zaciatku: " + pred_test);
            // The clock starts after the baseline, and the duration includes all sleeps. With
            // kolko 15, the seven TestujDialog calls need at least 7 × 15 × 100 ms = 10.5 s. The
            // fixed sleeps add 100+100+500+100+1500+500+100+100 ms = 3 s, so the total is at least
            // 13.5 s.
            DateTime time1 = System.DateTime.Now;
            System.Threading.Thread.Sleep(100);
            // The replay starts and ends with the same %pp sequence. Case 2 runs four times, each
            // after a different function key changes the view.
            SendKeys.SendWait("%pp"); // preferencie
            System.Threading.Thread.Sleep(100);
            TestujDialog(kolko, 7);
            TestujDialog(kolko, 6);
            TestujDialog(kolkoEmail, 4);
            TestujDialog(kolkoToolst, 3);
            TestujDialog(kolko, 5);
            System.Threading.Thread.Sleep(500);
            SendKeys.SendWait("{F7}"); // odporucania
            System.Threading.Thread.Sleep(100);
            TestujDialog(kolkoMat2, 2);
            SendKeys.SendWait("{F5}"); // znamky ak uz je okno
            // This 1500 ms pause is the longest fixed wait in the sequence. It comes before the
            // grade changes in case 1.
            System.Threading.Thread.Sleep(1500);
            TestujDialog(kolkoMat1, 1);
            SendKeys.SendWait("{F5}"); // znamky potom tony maturity
            System.Threading.Thread.Sleep(500);
            TestujDialog(kolkoMat3, 2);
            SendKeys.SendWait("{F6}"); // prva tabulka
            System.Threading.Thread.Sleep(100);
            TestujDialog(kolkoKlasif, 2);
            SendKeys.SendWait("{F8}"); // nieco dalej z menu
            System.Threading.Thread.Sleep(100);
            TestujDialog(kolkoXML, 2);
            SendKeys.SendWait("%pp"); // preferencie
            System.DateTime time2 = System.DateTime.Now;
            TimeSpan stopTime = time2.Subtract(time1);

            // The final reading is taken the same way as the baseline, so the two numbers compare
            // like with like. For example, 1 000 000 before and 1 250 000 after gives a difference
            // of 250000 bytes.
            System.GC.Collect(10);
            Int64 po_test = System.GC.GetTotalMemory(true);

            System.Console.Out.WriteLine("GetTotalMemory na konci: " + po_test);
            // The summary shows four lines separated by \n: start, end, difference and elapsed
            // seconds. It is written to the console and shown in a message box.
            string result = "Pamäť na začiatku: " + pred_test + "\nPamäť na konci: " + po_test + "\nRozdiel pamäti: "
                + (po_test - pred_test) + "\nTrvanie: "
                + stopTime.TotalSeconds + " sekúnd";
            System.Console.Out.WriteLine(result);
            System.Windows.Forms.MessageBox.Show(this, result, "Zeta Agenda - Oznam");
        }
        #endregion
        #region hromadne operacie
        /// <summary>
        /// Each public wrapper feeds a fixed key into the private handler below, which picks the
        /// dialog mode from that key.
        /// </summary>
        public void menuMaturityUsporiadaj_Click()
        {
            menuHromadneVsetky_Click("MaturityUsporiadaj");
        }
        public void menuHromadneVsetky_Click()
        {
            menuHromadneVsetky_Click(null);
        }
        public void menuGenerMatDatum_Click()
        {
            menuHromadneVsetky_Click("GenerMatDatum");
        }
        /// <summary>
        /// The handler branches on sender.ToString(). Null or "Vsetky" opens the general batch
        /// dialog, other known keys open it in a named mode, and an unknown key leaves dialog null
        /// so nothing opens.
        /// </summary>
        private void menuHromadneVsetky_Click(Object sender)
        {
            frmHromadne dialog = null;
            // The null test comes first, so ToString is never called on a null sender.
            if (sender == null || sender.ToString() == "Vsetky") // prisla zavolat povodna cast programu
            {
                // An empty mode string selects the general batch dialog rather than one of the
                // named automatic operations.
                dialog = new frmHromadne(this, "");
            }
            else if (sender.ToString() == "GenerMatDatum")
            {
                // Both exam-related keys require MATURITA_VSETKO. Without it, the user sees the
                // no-right message and no dialog is created.
                if (!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                {
                    m_UserRights.MessageBoxNoRight(this);
                    return;
                }
                dialog = new frmHromadne(this, "DatumKoncaMaturityRozpis"); // prisla zavolat na automaticke prirazovanie datumu konca podla dat. maturity rozpisu
            }

            else if (sender.ToString() == "MaturityUsporiadaj")
            {
                if (!m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
                {
                    m_UserRights.MessageBoxNoRight(this);
                    return;
                }
                dialog = new frmHromadne(this, "UsporiadajMaturitnePredmety"); // prisla zavolat na automaticke usporiadanie maturitnych predmetov podla profilov
            }
            else if (sender.ToString() == "ImportISIC")
            {
                // Both import keys require ISIC_ITIC before either the server call or the dialog
                // path is taken.
                if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC))
                {
                    m_UserRights.MessageBoxNoRight(this);
                    return;
                }
                // With m_povolitIsicCymezaOrg set, the import goes straight to the server and no
                // local dialog is opened. The boolean passed to ISICparseGridOsoby selects ISIC
                // (true) or ITIC (false).
                if (m_povolitIsicCymezaOrg)
                    frmISICexport.ConnectISICServer(m_Form, "import_isic_itic", m_DataCheck.ISICparseGridOsoby(true), true,null);
                else
                    dialog = new frmHromadne(this, "ImportISIC"); // prisla zavolat na automaticke naimportovanie dat z isic.org databazy
            }
            else if (sender.ToString() == "ImportITIC")
            {
                if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ISIC_ITIC))
                {
                    m_UserRights.MessageBoxNoRight(this);
                    return;
                }
                if (m_povolitIsicCymezaOrg)
                    frmISICexport.ConnectISICServer(m_Form, "import_isic_itic", m_DataCheck.ISICparseGridOsoby(false), true, null);
                else
                    dialog = new frmHromadne(this, "ImportITIC"); // prisla zavolat na automaticke naimportovanie dat z itic.sk databazy
            }
            // dialog is still null after the server import path or an unmatched key, so nothing is
            // shown then. A denied right has already returned earlier.
            if (dialog != null)
            {
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
        }
        #endregion
        public void menuHMTL_Parse_Click()
        {
            // The confirmation below is asked only after the registration and admin check passes.
            if (!CheckRegistrationAndAdmin(this))
                return;
            // Only an explicit Yes continues. No, Cancel or closing the box all return without
            // opening the export dialog.
            if (DialogResult.Yes != evberaMessageBox.Show(this, "Export, ktorý ste zvolili, vytvorí HTML stránky, ktoré si musíte sami dať na Váš www server. Program ZetaAgenda však ponúka modernejšiu a omnoho jednoduchšiu možnosť publikovania údajov. Zvoľte menu Súbor - Publikovať... a vytvorte si vlastnú www stránku priamo na Internete jedným klikom myši.\n\nMá sa pokračovať v starom spôsobe HTML exportu?",
                "Zeta Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return; // nema to stlacil

            frmHTMLExport dialog = new frmHTMLExport(this, true);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        public void menuObrazky_Click()
        {
            if (!CheckRegistrationAndAdmin(this))
                return;

            frmObrazky dialog = new frmObrazky(this);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        public void menuImportMaturita_Click()
        {
            // menuImportZnamkyExcel_Click uses the same dialog class, but with true instead of
            // false.
            ImportMaturita dialog = new ImportMaturita(this, false);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        /// <summary>
        /// The calendar opens for a user holding any one of ALL, MATURITA_VSETKO or
        /// MATURITA_ROZPIS. It always shows one exam term, resolved either automatically or through
        /// the picker.
        /// </summary>
        public void MaturitaKalendar()
        {
            if (!CheckRegistration(this))
                return;
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO)
                && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            // A non-null result is used without asking the user. It is unboxed with (int) further
            // down, so it must be a boxed int, or the cast throws InvalidCastException.
            Object resKalendar = frmMaturitaTermin.GetJednoznacnyTermin(this); // jednoznacny je TRUE - Kalendar
            if (resKalendar == null)
            {
                // mali by sme sa spytat na kt. zvoleny termin
                frmMaturitaTermin dlgTermin = new frmMaturitaTermin(this, "Vyberte množinu študentov - termín, pre ktorých sa má ukázať kalendár", false);
                DialogResult darT = dlgTermin.ShowDialog(this);
                int intResT = dlgTermin.Termin;
                dlgTermin.Dispose();
                // Only Cancel aborts. Unlike the generation and overview commands, a term of 0 or
                // below is accepted here and passed to the calendar.
                if (darT == DialogResult.Cancel)
                    return;
                resKalendar = intResT;
            }
             
            // vypytane na ktory termin ho chceme zobrazit, takze spojak
            frmMaturitaKalendar dialog = new frmMaturitaKalendar(this, null, true, (int)resKalendar);
            // The console is checked after the calendar dialog is built. If it holds any entries,
            // they are shown modally instead, and the unshown calendar is disposed.
            if (m_UserConsole.Count() > 0)
            {
                m_UserConsole.ShowModally("Zavrieť", false);
                dialog.Dispose();
                return;
            }
            dialog.ShowDialog(this);
            dialog.Dispose();
        }
        public void menuMaturitaPosun_Click()
        {
            // This command requires CheckRegistration2009, whereas the calendar command uses
            // CheckRegistration. The right check is the same three-way test.
            if (!CheckRegistration2009(this))
                return;
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO)
                && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            Object resPosun = frmMaturitaTermin.GetJednoznacnyTermin(this); // jednoznacny je TRUE - Kalendar
            if (resPosun == null)
            {
                // mali by sme sa spytat na kt. zvoleny termin
                frmMaturitaTermin dlgTermin = new frmMaturitaTermin(this, "Vyberte množinu študentov - termín, pre ktorých sa má ukázať kalendár", true);
                DialogResult darT = dlgTermin.ShowDialog(this);
                int intResT = dlgTermin.Termin;
                dlgTermin.Dispose();
                if (darT == DialogResult.Cancel)
                    return;
                resPosun = intResT;
            }
            // The cast throws InvalidCastException if resPosun holds anything other than a boxed
            // int.
            frmMaturitaPosun dialog = new frmMaturitaPosun(this, (int)resPosun); 
            dialog.ShowDialog(this);
            dialog.Dispose();
        }
        /// <summary>
        /// Generation needs exactly one positive term. Non-positive values are rejected on both
        /// paths, whether the term came from the picker or from GetJednoznacnyTermin.
        /// </summary>
        public void GenerujMaturitaRozpis()
        {
            if (!CheckRegistration(this))
                return;
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO)
                && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            Object resGenerMat = frmMaturitaTermin.GetJednoznacnyTermin(this);
            if (resGenerMat == null)
            {
                // mali by sme sa spytat na kt. zvoleny termin
                frmMaturitaTermin dlgTermin = new frmMaturitaTermin(this, "Vyberte termín - množinu študentov, pre ktorých sa má generovať maturitný rozpis", false);
                DialogResult darT = dlgTermin.ShowDialog(this);
                int intResT = dlgTermin.Termin;
                dlgTermin.Dispose();
                // Cancel or a picked term of 0 or below returns silently, without the explanatory
                // message.
                if (darT == DialogResult.Cancel || intResT <= 0)
                    return;
                resGenerMat = intResT;
            }
            // This check catches a non-positive term returned by GetJednoznacnyTermin, because
            // that path skips the picker's own check. For example, a returned 0 shows the message
            // and stops.
            if ((int)resGenerMat <= 0) // maturita sa generuje iba pre jeden termin - skupinu, nemoze byt pre vsetkych
            {
                evberaMessageBox.Show(this, "Maturitný rozpis sa dá naraz generovať iba pre jeden termín - jednu množinu študentov.",
                    "Zeta Agenda - Oznam");
                return;
            }
             
            // ok, je TRUE - Generovat
            frmMaturitnyRozpis dialog = new frmMaturitnyRozpis(this, false, (int)resGenerMat); 
            // This dialog gets false as its second argument. The overview command opens the same
            // class with true.
            dialog.ShowDialog(this);
            dialog.Dispose();
            // After generation, the school-leaving exam grid is reloaded only if it is currently
            // on screen.
            if (m_currentlyShowing == Const.CONST_SHOWING_GRID && m_currentGrid == Const.CONST_GRID_MATURITA)
            {
                // This reload runs whatever result the generation dialog returned, as long as the
                // exam grid is the current view.
                ShowMaturita();
            }
        }
        /// <summary>
        /// This method checks no rights itself. It is reached from mnuMaturitaKontrola_Click after
        /// that method has checked them. The verdict is read only from m_UserConsole.
        /// </summary>
        private void KontrolaMaturita()
        {
            if (!CheckRegistration(this))
                return;

            Object resKontroluj = frmMaturitaTermin.GetJednoznacnyTermin(this);
            if (resKontroluj == null)
            {
                // mali by sme sa spytat na kt. zvoleny termin
                frmMaturitaTermin dlgTermin = new frmMaturitaTermin(this, "Vyberte termín - množinu študentov, pre ktorých sa má kontrolovať maturitný rozpis", false);
                DialogResult darT = dlgTermin.ShowDialog(this);
                int intResT = dlgTermin.Termin;
                dlgTermin.Dispose();
                if (darT == DialogResult.Cancel || intResT <= 0)
                    return;
                resKontroluj = intResT;
            }
            // The console is cleared first, so the count below reflects only what this check adds.
            m_UserConsole.Clear();
            MaturitaGenerator dialog = new MaturitaGenerator(this, (int)resKontroluj);
            // The generator runs three steps in order: prepare, load the saved schedule from the
            // database, then check the postconditions.
            dialog.Prepare();
            dialog.LoadFromDatabase();
            dialog.CheckPostConditions();
            // Any console entry is shown in place of the success message. An empty console means
            // no problems were found.
            if (m_UserConsole.Count() > 0)
            {
                m_UserConsole.ShowModally("Zavrieť", false);
                return;
            }
            evberaMessageBox.Show(this, "V rozpise sa nenašli chyby. Maturitný rozvrh je v poriadku.",
                "Zeta Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public void mnuMaturitaKontrola_Click()
        {
            mnuMaturitaKontrola_Click("MaturitaKontrola");
        }
        public void mnuMaturitaPrehlad_Click()
        {
            mnuMaturitaKontrola_Click("MaturitaPrehlad");
        }
        /// <summary>
        /// The same right test as the other exam commands, but MATURITA_PREDMETY also qualifies.
        /// Registration is checked here and again inside KontrolaMaturita.
        /// </summary>
        private void mnuMaturitaKontrola_Click(string sender)
        {
            if (!CheckRegistration(this))
                return;
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO)
                && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_ROZPIS)
                && !m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_PREDMETY))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            if (sender == "MaturitaKontrola")
            {
                KontrolaMaturita();
                return;
            }
            Object resPrehlad = frmMaturitaTermin.GetJednoznacnyTermin(this);
            if (resPrehlad == null)
            {
                // mali by sme sa spytat na kt. zvoleny termin
                frmMaturitaTermin dlgTermin = new frmMaturitaTermin(this, "Vyberte termín - množinu študentov, pre ktorých sa majú zobraziť podklady k maturite", false);
                DialogResult darT = dlgTermin.ShowDialog(this);
                int intResT = dlgTermin.Termin;
                dlgTermin.Dispose();
                if (darT == DialogResult.Cancel || intResT <= 0)
                    return;
                resPrehlad = intResT;
            }
            // This catches a non-positive term from GetJednoznacnyTermin. The picker path already
            // returned for such values.
            if ((int)resPrehlad <= 0) // maturita sa dá naraz zobrazovať iba pre jeden termin - skupinu
            {
                evberaMessageBox.Show(this, "Podklady k maturite sa dajú prezerať iba pre jeden termín - jednu množinu študentov.",
                    "Zeta Agenda - Oznam");
                return;
            }
             

            // The same schedule dialog as in GenerujMaturitaRozpis, but with true as its second
            // argument.
            frmMaturitnyRozpis dialog1 = new frmMaturitnyRozpis(this, true, (int)resPrehlad);
            dialog1.ShowDialog(this);
            dialog1.Dispose();
        }
        public void menuPriradPredmety_Click()
        {
            // When ZnamkyMoznoMenit returns false, the subject editor is not opened and the
            // matching message is shown instead.
            if (!frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form, 0)) // to znamena, ze by sme tu mali davat nemenitelne informacie o znamkach
            {
                frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenit(this, 0);
                return;
            }
            AdminPage.EditPredmety(this);
        }
        public void menuMaturitaGenerCisloProtokoluCelaSkola_Click()
        {
            menuGenerujCislaProtokolov_Click("MaturitaGenerCisloProtokoluCelaSkola");
        }
        public void menuMaturitaGenerCisloProtokoluCelaSkola001_Click()
        {
            menuGenerujCislaProtokolov_Click("MaturitaGenerCisloProtokoluCelaSkola001");
        }
        public void menuMaturitaGenerCisloProtokoluOznaceni_Click()
        {
            menuGenerujCislaProtokolov_Click("MaturitaGenerCisloProtokoluOznaceni");
        }
        public void menuMaturitaGenerCisloProtokoluOznaceni001_Click()
        {
            menuGenerujCislaProtokolov_Click("MaturitaGenerCisloProtokoluOznaceni001");
        }
        public void menuMaturitaGenerCisloProtokoluPoTriedach_Click()
        {
            menuGenerujCislaProtokolov_Click("MaturitaGenerCisloProtokoluPoTriedach");
        }
        /// <summary>
        /// The key sets three flags. For example, "...CelaSkola" gives form 2 and no flags.
        /// "...CelaSkola001" gives form 3. "...Oznaceni" gives form 2 with oznaceni set.
        /// "...Oznaceni001" gives form 3 with oznaceni set. "...PoTriedach" gives form 1 with
        /// potriedach set.
        /// </summary>
        private void menuGenerujCislaProtokolov_Click(string sender)
        {
            int formaCisla = 2; // default je na 2 miesta - vsetci
            bool potriedach = false;
            bool oznaceni = false;
            // The "001" suffix is tested first and takes precedence. PoTriedach is tested only
            // when that suffix is absent.
            if (sender.EndsWith("001"))
                formaCisla = 3;
            else if (sender == "MaturitaGenerCisloProtokoluPoTriedach")
                formaCisla = 1; // po triedach forma = iba triedne cislo
            if (sender == "MaturitaGenerCisloProtokoluPoTriedach")
                potriedach = true;
            if (sender.Contains("Oznaceni"))
                oznaceni = true;

            Tools.GenerMatProtokol(this, potriedach, formaCisla, oznaceni);
        }
        public void menuExportCSV_Click()
        {
            if (!CheckRegistration(this))
                return;
            // When m_reg2009cached is true, the right check is skipped. Otherwise read access to
            // ALL is needed, tested with HasBasicRightRead rather than HasBasicRight.
            if (!m_reg2009cached && !m_UserRights.HasBasicRightRead(UserRights.RightTypes.ALL))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            frmCSV_Export dialog = new frmCSV_Export(this);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        public void mnuPoukazyVseob_Click()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.VZDELAVACIE_POUKAZY))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            PoukazyVseob dialog = new PoukazyVseob(this);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        /// <summary>
        /// The guards run in order: grades view, a report or classification view, a single subject,
        /// a logged-in teacher, and the class/subject right. Only then does the user edit the
        /// percentage table and close the grades.
        /// </summary>
        public void menuUzatvorenieZnamok_Click()
        {
            // Outside the grades view the command does nothing, not even show a message.
            if (m_currentlyShowing != Const.CONST_SHOWING_ZNAMKY)
                return;
            if (!m_ZnamkyDG.IsPohladVysvedcenie() && !m_ZnamkyDG.IsPohladKlasifikacia())
            {
                evberaMessageBox.Show(this, "Na uzatváranie známok treba najskôr zvoliť pohľad vysvedčenia (1. alebo 2. polrok) alebo klasifikácia (1. alebo 3. štvrťrok).",
                    "Zeta Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }
            if (m_ZnamkyDG.IsVsetkyPredmety())
            {
                evberaMessageBox.Show(this, "Na uzatváranie známok treba vybrať predmet, ktorého známky sa idú automaticky vypočítať.",
                    "Zeta Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }
            // The user ID is looked up among teachers. A missing row is treated as an
            // administrator login and rejected.
            int ucitelID = m_UserRights.GetUserID();
            MainDataSet.UcitelRow ucitelRow =
                        GetDataSet().Ucitel.FindByUcitelID(ucitelID);
            if (ucitelRow == null)
            {
                evberaMessageBox.Show(this, "Známky môže uzatvárať iba prihlásený učiteľ, nie administrátor.",
                    "Zeta Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }
            if (!m_UserRights.HasRightZnamkyTriedaPredmet(m_ZnamkyDG.SelectedTrieda, m_ZnamkyDG.SelectedPredmet))
            {
                evberaMessageBox.Show(this, "Nemáte nastavené právo na uzatváranie známok vybranej triedy a predmetu.",
                    "Zeta Agenda - Oznam", MessageBoxIcon.Asterisk);
                return;
            }

            String tabulkaPercentS = ucitelRow["p_tabulka_uzatvaranie"].ToString();
            frmPercenta thickForm = new frmPercenta(tabulkaPercentS);
            // Cancel leaves both the stored table and the grades untouched.
            if (thickForm.ShowDialog(this) == DialogResult.Cancel)
            {
                thickForm.Dispose();
                return;
            }
            // nezrusil, zapisem tabulku - clear pokial ste zvolili, ze chcete clear
            String tabulkaOrigString = tabulkaPercentS;
            tabulkaPercentS = thickForm.getTabulkaString();
            thickForm.Dispose();
            // The table is written only when its text changed. It is saved immediately, before the
            // grades are closed, so it persists even if no grade changes follow.
            if (tabulkaPercentS != tabulkaOrigString)
            {
                ucitelRow.p_tabulka_uzatvaranie = tabulkaPercentS;
                m_DataManag.UpdateDataRowSimple(ucitelRow, "Ucitel"); // updateneme hned co sme tabulku definovali
            }
            // nech uzavrie znamky pre pripad, ze je nejaka priemerna znamka mimo rozsahu alebo ak je
            // trieda/predmet prazdny uplne
            int pocetZmienZnamok = m_ZnamkyDG.UzavriZnamky(tabulkaPercentS);
            if (pocetZmienZnamok == 0)
            {
                evberaMessageBox.Show(this, "Nebola vykonaná (ani potrebná) žiadna zmena.",
                    "Zeta Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            evberaMessageBox.Show(this, "Známky boli uzavreté. Počet zmien: " + pocetZmienZnamok,
                "Zeta Agenda - Oznam", MessageBoxButtons.OK, "ok", 2000);
        }
        #region Funkcie visitora



        /// <summary>
        /// This event-handler signature only forwards to the parameterless version, so both paths
        /// print the same way.
        /// </summary>
        public void menuPrintGrid_Click(object sender, System.EventArgs e)
        {
            menuPrintGrid_Click();
        }
        public void menuPrintGrid_Click()
        {
            PrintGridDraft.PrintMenuClicked(this);
        }
        public void menuImportFotky_Click()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) // menit mozu len admini
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }

            // Only Cancel aborts. The OK answer starts the import in Tools.ImportujFotky.
            DialogResult res = evberaMessageBox.Show(this,
                "Vyberte si textový súbor, v ktorom je na každom riadku identifikátor žiaka a cesta ku grafickému súboru s fotkou.",
                "Zeta Agenda - Oznam", MessageBoxButtons.OKCancel);
            if (res == DialogResult.Cancel)
                return;
            Tools.ImportujFotky(this);
        }

        public void menuKniznicaPozicavanie_Click()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.KNIZNICA))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            frmKniznicaPoziciavanie dialog = new frmKniznicaPoziciavanie(this);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }
        /// <summary>
        /// This command works only in the grid and register views, and only when the main grid is
        /// visible and has a root table.
        /// </summary>
        private void menuOznacVsetko_Click(object sender, System.EventArgs e)
        {
            if (m_currentlyShowing == Const.CONST_SHOWING_GRID || m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV ||
                m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV || m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV
                || m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                if (GetMainGrid().Visible && GetMainGrid().RootTable != null)
                {
                    // m_MainGridOznacujem is raised before the bulk change and lowered after it.
                    // Being a counter, nested raises and lowers balance out. The selection-changed
                    // handler is then called once by hand, with null arguments.
                    m_MainGridOznacujem = m_MainGridOznacujem + 1;
                    GetMainGrid().SelectedItems.Clear();
                    int rows = GetMainGrid().RowCount;
                    // Rows are added by position, from 0 to RowCount - 1.
                    for (int i = 0; i < rows; i++)
                        GetMainGrid().SelectedItems.Add(i);
                    m_MainGridOznacujem = m_MainGridOznacujem - 1;
                    HAO.MainGrid_SelectionChanged(null, null);
                }
            }
        }
        private void menuOznacInverzne_Click(object sender, System.EventArgs e)
        {
            if (m_currentlyShowing == Const.CONST_SHOWING_GRID || m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV ||
                m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV || m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV
                || m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                if (GetMainGrid().Visible && GetMainGrid().RootTable != null)
                {
                    // The registration check comes before the counter is raised, so returning here
                    // leaves m_MainGridOznacujem unchanged.
                    if (!CheckRegistration2008(this))
                        return; // vybrane riadky nebudu brane do uvahy
                    m_MainGridOznacujem = m_MainGridOznacujem + 1;
                    int rows = GetMainGrid().RowCount;

                    // najskor si zapamatame v bool poli, ktore boli selected
                    bool[] selected = new bool[rows];
                    // najskor inicializujem
                    for (int i = 0; i < rows; i++)
                        selected[i] = false;
                    foreach (GridEXSelectedItem selectedItem in GetMainGrid().SelectedItems)
                    {
                        // Positions outside 0 to rows - 1 are skipped, so an entry at position -1
                        // cannot index the array.
                        if (selectedItem.Position < 0 || selectedItem.Position >= rows)
                            continue;
                        selected[selectedItem.Position] = true;
                    }
                    GetMainGrid().SelectedItems.Clear();
                    // Only rows that were not selected before are re-added. For example, with 4
                    // rows and rows 1 and 3 selected, rows 0 and 2 end up selected.
                    for (int i = 0; i < rows; i++)
                        if (!selected[i])
                            GetMainGrid().SelectedItems.Add(i);
                    m_MainGridOznacujem = m_MainGridOznacujem - 1;
                    HAO.MainGrid_SelectionChanged(null, null);
                }
            }
        }

        public void menuZnamkyMoznoMenit1_Click()
        {
            menuZnamkyMoznoMenit_Click("ZnamkyMoznoMenit1");
        }
		
        public void menuZnamkyMoznoMenit2_Click()
        {
            menuZnamkyMoznoMenit_Click("ZnamkyMoznoMenit2");
        }

        public void menuZnamkyMoznoMenitTrieda_Click()
        {
            menuZnamkyMoznoMenit_Click("ZnamkyMoznoMenitTrieda");
        }

        /// <summary>
        /// "ZnamkyMoznoMenitTrieda" opens the per-class dialog and returns. "ZnamkyMoznoMenit1"
        /// selects half-year 1, and any other key selects half-year 2.
        /// </summary>
        private void menuZnamkyMoznoMenit_Click(string sender)
        {
            if (!CheckRegistrationAndAdmin(m_Form))
                return;
            if (sender == "ZnamkyMoznoMenitTrieda")
            {
                frmTriedaZnamkyZakazat triedaZnamky = new frmTriedaZnamkyZakazat(this);
                triedaZnamky.ShowDialog();
                triedaZnamky.Dispose();
                return;
            }
            int polrok = 1;
            if (sender != "ZnamkyMoznoMenit1")
                polrok = 2;
            frmZnamkyMoznoMenit thickForm = new frmZnamkyMoznoMenit(this, polrok);
            thickForm.ShowDialog(this);
            thickForm.Dispose();
            thickForm.Close(); // for sure
        }

        public void menuImportZnamkyExcel_Click()
        {
            // Either ALL or VSETKY_ZNAMKY is enough to import grades from a spreadsheet.
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)
                && !m_UserRights.HasBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            ImportMaturita dialogXLS = new ImportMaturita(this, true);
            dialogXLS.ShowDialog();
            dialogXLS.Dispose();
        }

        #endregion       

        public void menuKulturnePoukazy_Click()
        {
            HT.btnOdoslatStatistiky_Click();
        }

        public void menuOdoslatRIS_Click()
        {
            HT.OdoslatStatistiky(Const.ODOSLAT_STAT.RIS_ZBER_AUGUST_2013);
        }

        public void menuWWW_Click()
        {
            ExportCymeZa();
        }
        public void ExportCymeZa()
        {
            // Without ALL, or when the school has no CymeZa, the info dialog is shown first. Only
            // the missing right then stops the publish.
            bool allReal = m_UserRights.HasBasicRight(UserRights.RightTypes.ALL);
            // The info dialog and the rights check are separate steps. A user holding ALL at a
            // school without the web service sees the info and then continues.
            if (!m_DataManag.MajuCymeZa() || !allReal)
            {
                frmWWW_Export.ShowCymeZaInfo(this);
            }
            if (!allReal)
            {
                m_UserRights.MessageBoxNoRight(this);
                return; // nema pravo
            }
            // When the selected school year differs from the one RecalcSchoolYear returns, the
            // user must confirm with Yes. Any other answer stops the publish.
            if (m_CurrentYear != m_Form.m_DataManag.RecalcSchoolYear())
            {
                DialogResult dirOTAZKA = evberaMessageBox.Show(this, "Aktuálne máte zvolený školský rok " + Tools.GetYearString(m_CurrentYear) +
                    ".\r\n\r\nChcete publikovať na www stránku informácie pre tento školský rok?",
                    "Zeta Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dirOTAZKA != DialogResult.Yes)
                    return;
            }

            // Only Cancel counts as not having used the dialog. Any other result refreshes the
            // start page through StiahniAgendaInfo(true).
            bool sawDialog = true;
            frmWWW_Export dialog = new frmWWW_Export(this, false);
            if (dialog.ShowDialog(this) == DialogResult.Cancel)
                sawDialog = false;
            dialog.Dispose();
            if (sawDialog)
                m_Form.m_controlPanelStart.StiahniAgendaInfo(true); // updatni hlavnu page
        }
        public void menuWWWzDiskety_Click()
        {
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) // menit mozu len admini
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            // The same export dialog as ExportCymeZa, but with true, and guarded only by the ALL
            // right.
            frmWWW_Export dialog = new frmWWW_Export(this, true);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }
        public void menuExportWWWLocalDisk_Click()
        {
            if (!CheckRegistrationAndAdmin(this))
                return;
            // Switches the static export target between Default and LocalDisk. The setting is
            // static, so it applies to every later export dialog.
            if (frmWWW_Export.m_exportTarget == frmWWW_Export.ExportTarget.Default)
            {
                frmWWW_Export.m_exportTarget = frmWWW_Export.ExportTarget.LocalDisk;
            }
            else if (frmWWW_Export.m_exportTarget == frmWWW_Export.ExportTarget.LocalDisk)
            {
                frmWWW_Export.m_exportTarget = frmWWW_Export.ExportTarget.Default;
            }
            // The message reads the target after the switch. Any value other than Default is
            // reported with the local-disk text.
            evberaMessageBox.Show(this, "Spôsob exportovania údajov sa zmenil na: " +
                (frmWWW_Export.m_exportTarget == frmWWW_Export.ExportTarget.Default ?
                "CymeZa" :
                ("Lokálny disk")),
                "Zeta Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 1500);
        }
        public void menuRepairPlatby_Click()
        {
            if (!CheckRegistrationAndAdmin(this))
                return;
            AdminPage.NacitajPlatbyDB(this);
        }
		#region Nastavenia
		public void menuPreferencie_Click()
		{
			// Only holders of ALL can open preferences.
			if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) // menit mozu len admini
			{
				m_UserRights.MessageBoxNoRight(this);
				return;
			}
			frmPreferencie dialog = new frmPreferencie(this);
			dialog.ShowDialog(this);
			dialog.Dispose();
            // Zmena prefencii moze v skutocnosti zmenit mnozstvo, obsah aj poradie toho co je aktivne, takze treba prerobit texty a reload
            // pokial sa nachadza niekde v doplnujucich udajoch. Zmena tripredmetov alebo celeho pohladu asi neuplne dobre vsetko updatne
            HLP.NapravTexty();
            // The refresh steps run after the dialog closes, whatever result it returned: texts
            // first, then the caption, the school type and demo state, and finally the start page.
            SetCaption();
            UpdateSchoolTypeAndDemo();
            ShowStartPage();
        }

        public void menuPlanPrace_Click()
        {
            // Two gates apply: the 2012 registration check, then the ZAVERECNA_SPRAVA right.
            if (!CheckRegistration2012(this))
                return;
            if (!m_UserRights.HasBasicRight(UserRights.RightTypes.ZAVERECNA_SPRAVA))
            {
                m_UserRights.MessageBoxNoRight(this);
                return;
            }
            // The table fill info is reset before the dialog is constructed, so the dialog starts
            // after that reset. It is built for the currently selected school year.
            m_DataManag.m_tablesFillInfo.InvalidujVsetko();
            frmPlanPrace dialog = new frmPlanPrace(this,m_Form.m_CurrentYear);
			dialog.ShowDialog(this);
			dialog.Dispose();
        }
		#endregion
	}
}
