/*
 * Lets a user sign in to the RIS login service, then fetches the school's employee list from RIS
 * through an ESB endpoint, matches it against local teacher rows and sends back any specific
 * properties that differ. A successful login stores a token pair in static fields. wsCall attaches
 * that pair to every ESB request, so btnCall_Click always runs the login first and stops when no
 * token results. Asynchronous requests are recorded in the RISCall table, so a later run can
 * collect the answer by its GUID instead of asking again. The static Fill* helpers copy local data
 * rows into request records, using the reflection-based initializers InitWSTransEnv and
 * InitWsInListStr. Each step is logged as a node in the output tree, which the user can clear or
 * save as a text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using ris;
using risdzp;
using System.Web.Services.Protocols;
using Lorbenia.Iam.Authorization.CookieManager;
using LogInService;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using System.IO;


namespace agenda2
{
    /// <summary>
    /// Modal dialog opened through RisStart; all RIS traffic, the matching of teachers and the
    /// message log live in this one class.
    /// </summary>
    public class frmRis : Form
    {
        /// <summary>
        /// Owning main form; every data access goes through its data manager, dataset and user
        /// rights.
        /// </summary>
        private MainForm m_Form;

        /// <summary>
        /// Static, so the login, password and school code from one opening of the dialog carry over
        /// to the next within the same process; the constructor reads the stored properties only
        /// while a field is still empty.
        /// </summary>
        private static String m_login = "";
        private static String m_heslo = "";
        private static String m_kod_skoly = "";
        /// <summary>
        /// Token pair set only by a successful btnLogin_Click and cleared at the start of
        /// btnCall_Click; wsCall returns null without contacting the service while the id is empty.
        /// </summary>
        private static String m_tbTokenID = "";
        private static String m_tbTokenCheck = "";

        /// <summary>
        /// Shared counter that InitWSTransEnv increments for each request envelope, so the first
        /// envelope in a process gets ClientCallId "1", the next "2", and so on.
        /// </summary>
        private static int m_ccid = 0;
        private bool m_nacitanyCiselnikSkol = false;

        public frmRis(MainForm aForm)
        {
            this.m_Form = aForm;
            InitializeComponent();

            // Loads the property table before the GetObjektProperty reads below, which look up
            // values in it.
            m_Form.m_DataManag.FillSimple("ObjektProperty");
            // Empty means nothing is remembered in this process yet; a null lookup result is
            // turned back into "" so later comparisons with "" keep working.
            if (m_login == "")
            {
                m_login = m_Form.m_DataManag.GetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "RisLogin");
                if (m_login == null) m_login = "";
            }
            if (m_heslo == "")
            {
                m_heslo = m_Form.m_DataManag.GetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Risk");
                if (m_heslo == null) m_heslo = "";
                // The checkbox mirrors whether a password is stored, so saving it again on the
                // next login keeps the same choice.
                if (m_heslo != null && m_heslo != "") checkZapamatatHeslo.Checked = true;
            }
            else if (!String.IsNullOrEmpty(m_Form.m_DataManag.GetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Risk")))
            {
                // When the password came from the static field, the checkbox still follows whether
                // a stored copy exists in the properties.
                checkZapamatatHeslo.Checked = true;
            }
            if (m_kod_skoly == "")
            {
                m_kod_skoly = m_Form.m_DataManag.GetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Riss");
                if (m_kod_skoly == null) m_kod_skoly = "";
            }

            // The text boxes, not the static fields, are what SetCredentials and btnCall_Click
            // read later.
            editLogin.Text = m_login;
            editHeslo.Text = m_heslo;
            editKodSkoly.Text = m_kod_skoly;

            // The school code combo stays disabled and hidden; the code is typed into editKodSkoly
            // instead.
            comboKodSkoly.SetAllowsAnyText(false);
            comboKodSkoly.Enabled = false;
        }

        #region LogIn
        /// <summary>
        /// Also called directly by btnCall_Click with null arguments. The token fields change only
        /// on success, so a caller that cleared them beforehand can tell a failure by an empty
        /// token id.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            LogInService.TokenDescriptor lizd = null;
            LogInService.LogInService liws = null;

            // Parent log node; the outcome message is added beneath it as a child.
            Node n = VystupPridajHlasenie("Prihlásenie do služby");

            try
            {
                this.Cursor = Cursors.WaitCursor;

                liws = new LogInService.LogInService();
                SetCredentials(liws);

                // The app identity comes from the appSettings key ExternAppIdentity. Any failure,
                // including rejected credentials, raises an exception and jumps to the catch block
                // with the token left untouched.
                lizd = liws.LogIn(System.Configuration.ConfigurationManager.AppSettings["ExternAppIdentity"]);
                labelLoginStatus.Text = "Úspešné prihlásenie";
                VystupPridajHlasenie("Úspešné prihlásenie", n);
                // Stores the token pair for wsCall and SetIamContext.
                m_tbTokenID = lizd.TokenId;
                m_tbTokenCheck = lizd.TokenCheck;

                // The typed credentials are copied to the static fields and the login is persisted
                // only after a successful login.
                m_login = editLogin.Text;
                m_heslo = editHeslo.Text;
                m_Form.m_DataManag.SetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "RisLogin", m_login, true);
                // The password property is written either way: with the password when the box is
                // ticked, with "" when it is not, so unticking removes an earlier stored copy.
                if (checkZapamatatHeslo.Checked)
                {
                    m_Form.m_DataManag.SetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Risk", m_heslo, true);
                }
                else
                {
                    m_Form.m_DataManag.SetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Risk", "", true);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // After a failed login with the box ticked, the stored password is blanked, so the
                // next opening of the dialog does not prefill it from the properties.
                if (checkZapamatatHeslo.Checked)
                {
                    m_Form.m_DataManag.SetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Risk", "", true);
                }
                labelLoginStatus.Text = "Nepodarilo sa prihlásiť";
                VystupPridajHlasenie("Nepodarilo sa prihlásiť", n);
                this.Cursor = Cursors.Default;
                evberaMessageBox.Show(this, ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Disposal runs on both paths, and its own errors are swallowed so they cannot
                // hide the login outcome.
                if (liws != null) try { liws.Dispose(); } catch { }
            }
        }
        #endregion

        #region WSTransEnv ... staticke metody
        /// <summary>
        /// Builds network credentials from the current text boxes, so the login call and each ESB
        /// call use whatever is typed at that moment. PreAuthenticate makes the client send them
        /// with the first request.
        /// </summary>
        public void SetCredentials(SoapHttpClientProtocol client)
        {
            client.UserAgent = "ESB test klient";
            client.PreAuthenticate = true;
            client.Credentials = new System.Net.NetworkCredential();
            ((System.Net.NetworkCredential)client.Credentials).UserName = editLogin.Text;
            ((System.Net.NetworkCredential)client.Credentials).Password = editHeslo.Text;
        }

        /// <summary>
        /// Adds the token id and check from a successful login to the client as a cookie-based SOAP
        /// header; the ESB calls in wsCall rely on this context.
        /// </summary>
        public void SetIamContext(SoapHttpClientProtocol client, string tokenId, string tokenCheck)
        {
            CookieManagerMessageInspector.SetContextWithTokenIdCookieSOAPHeader(client, tokenId, tokenCheck);
        }


        /// <summary>
        /// Entry point used by the main form. It opens agenda2.exe.config explicitly instead of the
        /// default configuration of the running process.
        /// </summary>
        public static void RisStart(MainForm m_Form)
        {
            System.Configuration.ExeConfigurationFileMap configMap = new System.Configuration.ExeConfigurationFileMap();
            configMap.ExeConfigFilename = "agenda2.exe.config";
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configMap, System.Configuration.ConfigurationUserLevel.None);

            // Shows a notice and returns without opening the dialog when the static flag is off or
            // the config lacks the LogInService_LogInService setting.
            if (!MainForm.m_povolitRIS || config == null || config.AppSettings.Settings["LogInService_LogInService"] == null)
            {
                evberaMessageBox.Show(m_Form, "Synchronizácia údajov medzi školským informačným systémom evbeRaAgenda a rezortným informačným systémom ministerstva školstva je v príprave. V okamihu technického sprístupnenia prístupových rozhraní na strane štátneho dátového centra bude táto funkcia odblokovaná každému zaregistrovanému oprávnenému používateľovi.", "evbeRa Agenda - Oznam");
                return;
            }

            // Shown modally and disposed as soon as the user closes it.
            frmRis f = new frmRis(m_Form);
            f.ShowDialog(m_Form);
            f.Dispose();
        }

        /// <summary>
        /// Uses reflection to find the first property named TransEnv or TransEnvIn on the request
        /// object. If that property is null it creates a default instance. It then fills the
        /// envelope: ClientCallId gets the next counter value, ClientTransactionDate gets today at
        /// midnight with its Specified flag set, and each property named TB2b…RisIn is replaced by
        /// a new empty instance. For example, the third envelope built in a process gets
        /// ClientCallId "3". An object with neither property is left as it was.
        /// </summary>
        public static void InitWSTransEnv(Object b2b)
        {
            Object[] o0 = new Object[] { };
            Type[] t0 = new Type[] { };

            System.Reflection.PropertyInfo[] pis = b2b.GetType().GetProperties();
            Object tep;
            System.Reflection.PropertyInfo[] pisTe;

            foreach (System.Reflection.PropertyInfo pi in pis)
            {
                if (pi.Name == "TransEnv" || pi.Name == "TransEnvIn")
                {
                    tep = pi.GetValue(b2b, o0);
                    if (tep == null)
                    {
                        // The property type needs a public parameterless constructor.
                        tep = pi.PropertyType.GetConstructor(t0).Invoke(o0);
                        pi.SetValue(b2b, tep, o0);
                    }
                    pisTe = tep.GetType().GetProperties();
                    foreach (System.Reflection.PropertyInfo pite in pisTe)
                    {
                        if (pite.Name == "ClientCallId")
                        {
                            m_ccid++;
                            pite.SetValue(tep, m_ccid.ToString(), o0);
                        }
                        if (pite.Name == "ClientTransactionDate")
                        {
                            pite.SetValue(tep, DateTime.Now.Date, o0);
                        }
                        if (pite.Name == "ClientTransactionDateSpecified")
                        {
                            pite.SetValue(tep, true, o0);
                        }
                        if (pite.Name.StartsWith("TB2b") && pite.Name.EndsWith("RisIn"))
                        {
                            // Replaces any existing value, so callers must fill these inner
                            // records after this call, as FillServiceRfo03 does.
                            pite.SetValue(tep, pite.PropertyType.GetConstructor(t0).Invoke(o0), o0);
                        }
                    }
                    // Only the first matching envelope property is filled.
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// Builds a one-element input list holding a single string by naming convention. For
        /// propInList "Meno" it creates TB2bMenoInList on b2bIn, puts a TB2bMenoIn array of length
        /// 1 inside it, and sets UvHodnota of that single element to val. Any list already on b2bIn
        /// is replaced.
        /// </summary>
        public static void InitWsInListStr(Object b2bIn, String propInList, String val)
        {
            Object[] o0 = new Object[] { };
            Type[] t0 = new Type[] { };

            String inListPropName = "TB2b" + propInList + "InList";
            Object inList = b2bIn.GetType().GetProperty(inListPropName).PropertyType.GetConstructor(t0).Invoke(o0);
            b2bIn.GetType().GetProperty(inListPropName).SetValue(b2bIn, inList, o0);

            String inPropName = "TB2b" + propInList + "In";
            // The element type is read from the array property's type, so the created item matches
            // what the list expects.
            Object inO = inList.GetType().GetProperty(inPropName).PropertyType.GetElementType().GetConstructor(t0).Invoke(o0);
            Array inArr = Array.CreateInstance(inList.GetType().GetProperty(inPropName).PropertyType.GetElementType(), 1);
            inList.GetType().GetProperty(inPropName).SetValue(inList, inArr, o0);
            // The array is a reference, so placing the element after the array has been assigned
            // still shows up in the list.
            inArr.SetValue(inO, 0);

            inO.GetType().GetProperty("UvHodnota").SetValue(inO, val, o0);

            return;
        }
        #endregion

        #region vypocet ...

        /// <summary>
        /// Adds a top-level log entry.
        /// </summary>
        public Node VystupPridajHlasenie(String text)
        {
            return VystupPridajHlasenie(text, null);
        }

        /// <summary>
        /// Appends a row with the current date and time in the first cell and the text in the
        /// second, either at the root or under parent. It enables the clear and save buttons,
        /// scrolls to the new row and mirrors the text into the run log. The returned node lets
        /// callers nest later messages under it.
        /// </summary>
        public Node VystupPridajHlasenie(String text, Node parent)
        {
            btnClearVystup.Enabled = true;
            btnSaveLog.Enabled = true;
            Node n = new Node();
            if (parent == null)
            {
                vystupStrom.Nodes.Add(n);
            }
            else
            {
                parent.Nodes.Add(n);
            }
            n.CreateCells();
            n.Cells[0].Text = DataProp.GetDatumPropertyValue(DateTime.Now, "datum") + " " + DataProp.GetDatumPropertyValue(DateTime.Now, "cas_His");
            n.Cells[1].Text = text;

            // Runs after the node is added, which VystupScrollDown depends on because it reads the
            // last root node.
            VystupScrollDown();


            MainTools.Tools.EvidujRunLog(text);

            return n;
        }

        /// <summary>
        /// Starts at the last root node and walks down through each last child, selecting and
        /// expanding every level, so the newest nested message ends up visible. The tree must hold
        /// at least one root node.
        /// </summary>
        public void VystupScrollDown()
        {
            Node n;
            n = vystupStrom.Nodes[vystupStrom.Nodes.Count - 1];
            while (n != null)
            {
                vystupStrom.SelectedNode = n;
                n.EnsureVisible();

                if (n.Nodes.Count <= 0) break;
                n.Expand();

                n = n.Nodes[n.Nodes.Count - 1];
            }
        }




        /// <summary>
        /// Decodes a base64 export response and returns the employee array of its first output
        /// record. It returns null when there are no output records, and only that first record is
        /// ever used.
        /// </summary>
        private BusinessDataRecord_Zamestnanec_Out[] RozbalZamestnanciNaWebe(String response64)
        {
            BusinessDataRecord_Zamestnanec_Out[] zr = null;

            B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResponse rs = MainTools.Tools.DeSerializeObjectBase64<B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResponse>(response64);
            if (rs.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResult.BusinessDataOut.BusinessDataOutRecords != null
                && rs.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResult.BusinessDataOut.BusinessDataOutRecords.Length > 0)
            {
                zr = rs.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResult.BusinessDataOut.BusinessDataOutRecords[0].Zamestnanci;
            }

            return zr;
        }




        /// <summary>
        /// Runs the whole exchange: a fresh login, checks of the database and the school code,
        /// fetching the employee list (from an earlier request or a new one), matching it to local
        /// teachers, sending the differing specific properties back, and finally writing the
        /// changed tables.
        /// </summary>
        private void btnCall_Click(object sender, EventArgs e)
        {
            // Clearing the token first makes the check below reflect only the login just made, not
            // one from an earlier click.
            m_tbTokenID = "";
            m_tbTokenCheck = "";
            this.btnLogin_Click(null, null);
            if (m_tbTokenID == null || m_tbTokenID == "")
            {
                VystupPridajHlasenie("Bez úspešného prihlásenia do systému RIS nie je možné pracovať.");
                return;
            }
            // Loads the request history used below to reuse earlier asynchronous requests.
            if (!m_Form.m_DataManag.FillSimple("RISCall"))
            {
                VystupPridajHlasenie("Nepodarilo sa kontaktovať s databázou programu evbeRaAgenda. Skontrolujte prosím, či nie je Váš školský server vypnutý a či je stále prístupný.");
                return;
            }
            String riss = editKodSkoly.Text.Trim();
            if (riss == "")
            {
                VystupPridajHlasenie("Nie je zadaný kód školy. Zadajte prosím kód školy.");
                editKodSkoly.Focus();
                return;
            }

            // With 0 as the default, any code that does not yield a positive integer is rejected.
            int int_riss = MainTools.Tools.StrToInt(riss, 0);
            if (int_riss <= 0)
            {
                VystupPridajHlasenie("Kód školy by mal byť numerický výraz. Zadajte prosím správny kód Vašej školy.");
                editKodSkoly.Focus();
                return;
            }

            // Kept in the static field now, but persisted to the Riss property only once a list
            // has actually arrived.
            m_kod_skoly = riss;

            if (!m_Form.m_DataManag.FillUcitelia() || !m_Form.m_DataManag.FillSimple("UcitelRIS"))
            {
                VystupPridajHlasenie("Nepodarilo sa kontaktovať s databázou programu evbeRaAgenda. Skontrolujte prosím, či nie je Váš školský server vypnutý a či je stále prístupný.");
                return;
            }

            Node n;

            n = VystupPridajHlasenie("Učitelia / Zamestnanci prevzatie z RISu");

            BusinessDataRecord_Zamestnanec_Out[] zr = null;

            bool canCallRis = true;

            // At most two passes. Each pass first examines earlier requests for this school. If
            // none yields a list and a new call is allowed, the pass sends a new asynchronous
            // request, forbids further calls, waits a second and loops. The second pass can then
            // collect that request by its GUID and then leaves the loop. Example: with no history,
            // pass 0 sends the request and stores its GUID, and pass 1 asks for the result; if it
            // was not yet delivered, the list stays null and the user is told to try later.
            for (int rep = 0; rep < 2; rep++)
            {
                // Rows for this request type and school code, newest first. Apostrophes are
                // doubled because the code is embedded in a DataTable filter expression.
                MainDataSet.RISCallRow[] rows = (MainDataSet.RISCallRow[])m_Form.GetDataSet().RISCall.Select("p_request_type='UC-RegZam-B2B-011' and p_request_data='" + m_kod_skoly.Replace("'", "''") + "'", "p_datum DESC");
                if (rows.Length > 0)
                {
                    bool breakCycle = false;
                    foreach (MainDataSet.RISCallRow rr in rows)
                    {
                        // Rows already marked OLD are ignored for good.
                        if (!rr.Isp_response_dataNull() && rr.p_response_data == "OLD") continue;

                        // Once a list has been found, the older rows that have a GUID are no
                        // longer queried, but rows without a GUID are still marked OLD below.
                        if (!rr.Isp_guidNull() && !breakCycle)
                        {
                            // No stored response means the request may still be pending, so its
                            // result is requested by GUID.
                            if (rr.Isp_response_dataNull())
                            {
                                ESBService.ResponseParameter rp = wsCall(false, true, "UC-RegZam-B2B-011", rr.p_guid);
                                if (rp != null && !String.IsNullOrEmpty(rp.ResponseBase64))
                                {
                                    rr.p_last_get = MainTools.Tools.DateTimeDB(DateTime.Now);
                                    if (rp.State == ESBService.RequestState.ResponseDelivered)
                                    {
                                        zr = RozbalZamestnanciNaWebe(rp.ResponseBase64);
                                        if (zr != null)
                                        {
                                            VystupPridajHlasenie("Zoznam prevzatý, počet: " + zr.Length, n);
                                            rr.p_response_data = rp.ResponseBase64;
                                            breakCycle = true;
                                            m_Form.m_DataManag.SetObjektProperty("Ucitel", m_Form.m_UserRights.GetUserID(), "Riss", m_kod_skoly, true);
                                        }
                                        // A list delivered within 60 seconds of the request blocks
                                        // a new request in this run. An older one, or a delivered
                                        // answer without a list, leaves calling allowed.
                                        if (DateTime.Now.Subtract(rr.p_datum).TotalSeconds < 60) canCallRis = false;
                                    }
                                    else
                                    {
                                        rr.p_last_response = rp.State.ToString();
                                        // Still received or in processing: a request younger than
                                        // 300 seconds is waited on instead of being repeated; an
                                        // older pending one lets a new request be sent.
                                        if (rp.State == ESBService.RequestState.ReqProcessed || rp.State == ESBService.RequestState.ReqProcessing || rp.State == ESBService.RequestState.ReqReceived)
                                        {
                                            if (DateTime.Now.Subtract(rr.p_datum).TotalSeconds < 300) canCallRis = false;
                                            VystupPridajHlasenie("Čaká sa na odpoveď z RISu", n);
                                        }
                                    }
                                }
                            }
                            else if (rr.p_response_data != "")
                            {
                                // A stored response is reused only while its request is under 7
                                // days old; for example, an 8-day-old one stays in the table but
                                // is skipped.
                                if (DateTime.Now.Subtract(rr.p_datum).TotalDays < 7)
                                {
                                    zr = RozbalZamestnanciNaWebe(rr.p_response_data);
                                    if (zr != null)
                                    {
                                        VystupPridajHlasenie("Používa sa starší zoznam z " + DataProp.GetDatumPropertyValue(rr.p_datum, "datum_cas"), n);
                                        breakCycle = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A row without a GUID was never accepted by the service, so it is
                            // marked OLD and skipped from then on.
                            rr.p_response_data = "OLD";
                        }
                    }
                    // Saves the GUID, timestamp, state and response changes made above.
                    m_Form.m_DataManag.Update("RISCall");
                }

                // Leaves when a list was found recently, a recent request is still pending, or the
                // request of this run has already been sent.
                if (!canCallRis)
                {
                    break;
                }

                // Export request with one input record carrying the school code.
                ris.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly b2b = new ris.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly();
                InitWSTransEnv(b2b);
                b2b.b2bIn = new ris.B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In();
                b2b.b2bIn.BusinessDataIn = new ris.BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In();
                b2b.b2bIn.BusinessDataIn.BusinessDataInRecords = new ris.BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In[1];
                b2b.b2bIn.BusinessDataIn.BusinessDataInRecords[0] = new ris.BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In();
                b2b.b2bIn.BusinessDataIn.BusinessDataInRecords[0].KodSaSZ = m_kod_skoly;
                b2b.b2bIn.BusinessDataIn.BusinessDataInRecords[0].RecordId = "1";

                // The history row is added before the call, so the attempt is recorded even when
                // no GUID comes back; such a row has no GUID and is marked OLD on the next pass.
                MainDataSet.RISCallRow rrr = m_Form.GetDataSet().RISCall.NewRISCallRow();
                rrr.RISCallID = m_Form.m_DataManag.GetNewID();
                rrr.UcitelID = m_Form.m_UserRights.GetUserID();
                rrr.p_request_type = "UC-RegZam-B2B-011";
                rrr.p_datum = MainTools.Tools.DateTimeDB(DateTime.Now);
                rrr.p_request_data = m_kod_skoly;
                m_Form.GetDataSet().RISCall.AddRISCallRow(rrr);

                VystupPridajHlasenie("Získavanie zoznamu zadaných údajov z RISu", n);
                // An asynchronous call, so only a registry id is expected now and the data is
                // collected later by that id.
                ESBService.ResponseParameter respb2b = wsCall(false, false, "UC-RegZam-B2B-011", MainTools.Tools.SerializeObject<ris.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly>(b2b));

                if (respb2b != null && !String.IsNullOrEmpty(respb2b.RegistryID))
                {
                    rrr.p_guid = respb2b.RegistryID;
                    // Saves just this row so the GUID survives even if the run stops before the
                    // next table update.
                    m_Form.m_DataManag.UpdateDataRowSimple(rrr);
                }

                canCallRis = false;
                // Gives the service a second before the second pass asks for the result.
                Thread.Sleep(1000);
            }

            {
                // Names of tables that need writing at the end; only the keys matter, and the
                // dictionary stops a table from being written twice.
                Dictionary<String, int> zmeny = new Dictionary<String, int>();

                // Both maps are keyed by the local teacher id: one holds the teacher's log node,
                // the other the matching remote record, which is used later to compare values.
                Dictionary<int, Node> m_uch = new Dictionary<int, Node>();
                Dictionary<int, BusinessDataRecord_Zamestnanec_Out> m_comp = new Dictionary<int, BusinessDataRecord_Zamestnanec_Out>();
                if (zr == null)
                {
                    VystupPridajHlasenie("Zatiaľ sa nepodarilo prevziať zoznam zamestnancov z RISu. Skúste opakovane neskôr prosím.", n);
                } else {
                    foreach (BusinessDataRecord_Zamestnanec_Out z in zr)
                    {
                        // Records missing a surname, a first name or an EduId cannot be matched
                        // and are skipped without a log entry.
                        if (String.IsNullOrEmpty(z.Priezvisko) || String.IsNullOrEmpty(z.Meno) || String.IsNullOrEmpty(z.EduId)) continue;
                        Node nStop = VystupPridajHlasenie("Zamestnanec: " + z.Priezvisko + " " + z.Meno, n);
                        MainDataSet.UcitelRow u2b = null;

                        {
                            List<MainDataSet.UcitelRow> uList = new List<MainDataSet.UcitelRow>();
                            // Teachers are scanned in id order, and names are compared after
                            // trimming. A teacher with the same name and the same EduId is taken
                            // at once. Teachers with the same name but no EduId become candidates.
                            // Teachers with the same name and a different EduId are ignored.
                            foreach (DataRow r in m_Form.GetDataSet().Ucitel.Select(null, "UcitelID"))
                            {
                                MainDataSet.UcitelRow ur = (MainDataSet.UcitelRow)r;
                                if (ur["p_priezvisko"].ToString().Trim() == z.Priezvisko.Trim() && ur["p_meno"].ToString().Trim() == z.Meno.Trim())
                                {
                                    String eduid = ur["p_eduid"].ToString().Trim();
                                    if (eduid == z.EduId.Trim())
                                    {
                                        u2b = ur;
                                        break;
                                    }
                                    if (eduid == "")
                                    {
                                        uList.Add(ur);
                                    }
                                }
                            }

                            // A single candidate is taken as is. With several, the highest-id one
                            // for which FiltrujUcitela returns false wins; if it returns true for
                            // every candidate, the highest-id candidate overall wins. Example:
                            // candidates 5 (filtered), 9 and 12 give 12.
                            if (u2b == null && uList.Count > 0)
                            {
                                if (uList.Count == 1)
                                {
                                    u2b = uList[0];
                                }
                                else
                                {
                                    List<MainDataSet.UcitelRow> uListNF = new List<MainDataSet.UcitelRow>();
                                    foreach (MainDataSet.UcitelRow ur in uList)
                                    {
                                        if (!m_Form.FiltrujUcitela(ur))
                                        {
                                            uListNF.Add(ur);
                                        }
                                    }
                                    if (uListNF.Count > 0)
                                    {
                                        u2b = uListNF[uListNF.Count - 1];
                                    }
                                    else
                                    {
                                        u2b = uList[uList.Count - 1];
                                    }
                                }
                            }
                        }

                        if (u2b != null)
                        {
                            // An EduId is filled in only when the local one is missing or empty,
                            // never overwritten.
                            if (u2b.Isp_eduidNull() || u2b.p_eduid == "")
                            {
                                u2b.p_eduid = z.EduId;
                                zmeny["Ucitel"] = 1;
                            }
                        }
                        else
                        {
                            // A remote employee with no match becomes a new teacher row with a new
                            // id, name and EduId.
                            MainDataSet.UcitelRow u = m_Form.GetDataSet().Ucitel.NewUcitelRow();
                            u.UcitelID = m_Form.m_DataManag.GetNewID();
                            u.p_priezvisko = z.Priezvisko;
                            u.p_meno = z.Meno;
                            u.p_eduid = z.EduId;
                            m_Form.GetDataSet().Ucitel.AddUcitelRow(u);
                            zmeny["Ucitel"] = 1;
                            u2b = u;

                            nStop.Text += " - pridaný z RIS do evbeRaAgendy";
                        }

                        if (u2b != null)
                        {
                            m_uch[u2b.UcitelID] = nStop;
                            m_comp[u2b.UcitelID] = z;
                            MainDataSet.UcitelRISRow u2b_r = null;
                            // Each of the three properties is copied only when the remote value is
                            // marked as specified and present and the local value is still null,
                            // so local values are never overwritten here. PripravRiadokUcitelRIS
                            // supplies the teacher's UcitelRIS row for writing.
                            if (z.SpecifickeVlastnostiZamestnanca != null)
                            {
                                if (z.SpecifickeVlastnostiZamestnanca.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified && z.SpecifickeVlastnostiZamestnanca.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost != null)
                                {
                                    u2b_r = m_Form.m_DataManag.PripravRiadokUcitelRIS(u2b.UcitelID);
                                    if (u2b_r.Isp_percent_poklesNull())
                                    {
                                        u2b_r.p_percent_pokles = (int)z.SpecifickeVlastnostiZamestnanca.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost;
                                        zmeny["UcitelRIS"] = 1;
                                    }
                                }
                                if (z.SpecifickeVlastnostiZamestnanca.IKTKompetencieZamestnancaIdSpecified && z.SpecifickeVlastnostiZamestnanca.IKTKompetencieZamestnancaId != null)
                                {
                                    u2b_r = m_Form.m_DataManag.PripravRiadokUcitelRIS(u2b.UcitelID);
                                    if (u2b_r.Isp_ikt_kompetencieNull())
                                    {
                                        u2b_r.p_ikt_kompetencie = (int)z.SpecifickeVlastnostiZamestnanca.IKTKompetencieZamestnancaId;
                                        zmeny["UcitelRIS"] = 1;
                                    }
                                }
                                if (z.SpecifickeVlastnostiZamestnanca.ZdravotnaPoistovnaIdSpecified && z.SpecifickeVlastnostiZamestnanca.ZdravotnaPoistovnaId != null)
                                {
                                    u2b_r = m_Form.m_DataManag.PripravRiadokUcitelRIS(u2b.UcitelID);
                                    if (u2b_r.Isp_zdravotna_poistovnaNull())
                                    {
                                        u2b_r.p_zdravotna_poistovna = (int)z.SpecifickeVlastnostiZamestnanca.ZdravotnaPoistovnaId;
                                        zmeny["UcitelRIS"] = 1;
                                    }
                                }
                            }
                        }
                    }

                    // Lists, without sending anything, the teachers that pass the filter and have
                    // a name but were not matched to any remote employee.
                    Node nStop1 = VystupPridajHlasenie("Učitelia pridávaní do RIS");
                    foreach (MainDataSet.UcitelRow ur in m_Form.GetDataSet().Ucitel)
                    {
                        if (m_Form.FiltrujUcitela(ur)) continue;
                        if (ur.Isp_priezviskoNull() || ur.Isp_menoNull()) continue;

                        if (!m_uch.ContainsKey(ur.UcitelID))
                        {
                            VystupPridajHlasenie(m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur), nStop1);
                        }
                    }
                    // Adds a placeholder child when there is nothing to list, so the section never
                    // stays empty.
                    if (nStop1.Nodes.Count == 0) VystupPridajHlasenie("Nebolo potrebné pridávať nového zamestnanca.", nStop1);

                    // Incremented for each update request sent, so the first request carries
                    // RecordId "1".
                    int recordID = 0;

                    Node nStop2 = VystupPridajHlasenie("Aktualizácia údajov učiteľov a zamestnancov");
                    foreach (MainDataSet.UcitelRow ur in m_Form.GetDataSet().Ucitel)
                    {
                        if (m_Form.FiltrujUcitela(ur)) continue;
                        if (ur.Isp_priezviskoNull() || ur.Isp_menoNull()) continue;

                        // Either row may be missing, in which case null is passed on.
                        MainDataSet.UcitelRISRow urr = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(ur.UcitelID);
                        MainDataSet.KvalifBRow kvalifb = m_Form.GetDataSet().KvalifB.FindByUcitelID(ur.UcitelID);

                        Node nStop3 = VystupPridajHlasenie(m_Form.m_DataFormat.GetUcitelNameTitulyFull(ur), nStop2);

                        BusinessDataRecord_Zamestnanec_Out zur = (m_comp.ContainsKey(ur.UcitelID)) ? m_comp[ur.UcitelID] : null;
                        // Set when any local property differs from the remote record or the remote
                        // record lacks it. Example: a local decline of 40 against a remote value
                        // that is not specified counts as a difference. A teacher without a
                        // UcitelRIS row is never sent.
                        bool rozdielne = false;

                        if (urr != null)
                        {
                            if (!urr.Isp_percent_poklesNull())
                                if (zur == null || zur.SpecifickeVlastnostiZamestnanca == null || !zur.SpecifickeVlastnostiZamestnanca.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified || !(zur.SpecifickeVlastnostiZamestnanca.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost == urr.p_percent_pokles)) rozdielne = true;
                            if (!urr.Isp_ikt_kompetencieNull())
                                if (zur == null || zur.SpecifickeVlastnostiZamestnanca == null || !zur.SpecifickeVlastnostiZamestnanca.IKTKompetencieZamestnancaIdSpecified || !(zur.SpecifickeVlastnostiZamestnanca.IKTKompetencieZamestnancaId == urr.p_ikt_kompetencie)) rozdielne = true;
                            if (!urr.Isp_zdravotna_poistovnaNull())
                                if (zur == null || zur.SpecifickeVlastnostiZamestnanca == null || !zur.SpecifickeVlastnostiZamestnanca.ZdravotnaPoistovnaIdSpecified || !(zur.SpecifickeVlastnostiZamestnanca.ZdravotnaPoistovnaId == urr.p_zdravotna_poistovna)) rozdielne = true;
                        }

                        if (rozdielne)
                        {
                            // Builds a synchronous update request. The envelope initializer runs
                            // on both the outer object and its input, since either may carry the
                            // envelope property.
                            B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ rs1 = new B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ();
                            InitWSTransEnv(rs1);
                            rs1.b2bIn = new B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In();
                            rs1.b2bIn.BusinessDataIn = new BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In();
                            InitWSTransEnv(rs1.b2bIn);
                            rs1.b2bIn.BusinessDataIn.BusinessDataInRecords = new BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In[1];
                            BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In b1 = rs1.b2bIn.BusinessDataIn.BusinessDataInRecords[0] = new BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In();
                            b1.RecordId = (++recordID).ToString();
                            FillServiceRegZam004(b1, ur, urr, kvalifb, "012345678");
                            b1.ZamestnavatelICO = "012345678";

                            // Being synchronous, wsCall itself logs any answer that is not
                            // delivered and returns null, so only delivered answers reach the
                            // parsing below.
                            ESBService.ResponseParameter respb1 = wsCall(true, false, "UC-RegZam-B2B-004", MainTools.Tools.SerializeObject<B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ>(rs1));

                            if (respb1 != null)
                            {
                                B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse rs1r = MainTools.Tools.DeSerializeObjectBase64<B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse>(respb1.ResponseBase64);
                                // An answer without output records has its envelope description
                                // logged under the teacher's node.
                                if (rs1r.B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResult.BusinessDataOut.BusinessDataOutRecords == null || rs1r.B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResult.BusinessDataOut.BusinessDataOutRecords.Length == 0)
                                {
                                    VystupPridajHlasenie("RIS: " + rs1r.B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResult.TransEnvOut.Description, nStop3);
                                }
                                else
                                {
                                    Console.WriteLine(rs1r.B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResult.BusinessDataOut.BusinessDataOutRecords[0].Description);
                                }
                            }
                        }
                    }
                }

                // Each changed table is written once here; new teachers, filled EduIds and copied
                // properties remain in memory only until this step.
                if (zmeny.Count == 0)
                {
                    VystupPridajHlasenie("Nebola potrebná zmena v databáze programu evbeRaAgenda.");
                }
                else
                {
                    Node nStop4 = VystupPridajHlasenie("Zapisujú sa zmeny v databáze...");
                    foreach (String t in zmeny.Keys)
                    {
                        m_Form.m_DataManag.Update(t);
                    }
                    VystupPridajHlasenie("Zmeny sú zapísané.", nStop4);
                }
            }

        }

        /// <summary>
        /// Fills a person-creation request from a teacher row. InitWSTransEnv must run first
        /// because it creates the TransEnv that the record is attached to. The birth number and
        /// maiden name are sent only when not blank, and the names go in as one-element lists. The
        /// gender code is "1" when the stored value is 1, "2" for any other stored value and "3"
        /// when none is stored. The family status comes from UcitelRIS when set and nonzero and is
        /// "2" otherwise.
        /// </summary>
        public static void FillServiceRfo03(INTRFO.B2BVytvorenieOsobyVRis.B2BVytvorenieOsobyVRis sluzba, MainDataSet.UcitelRow ur, MainDataSet.UcitelRISRow urr)
        {

            InitWSTransEnv(sluzba);

            INTRFO.B2BVytvorenieOsobyVRis.TB2bVytvorenieOsobyVRisIn inr = new INTRFO.B2BVytvorenieOsobyVRis.TB2bVytvorenieOsobyVRisIn();

            sluzba.TransEnv.TB2bVytvorenieOsobyVRisIn = inr;

            inr.TB2bIdentifikacneUdajeIn = new INTRFO.B2BVytvorenieOsobyVRis.TB2bIdentifikacneUdajeIn();
            inr.RecordId = "0";
            inr.NlTicketId = "0";

            if (!ur.Isp_rodne_cisloNull() && ur.p_rodne_cislo.Trim() != "")
            {
                inr.TB2bIdentifikacneUdajeIn.UvRodneCislo = ur.p_rodne_cislo.Trim();
            }
            InitWsInListStr(inr.TB2bIdentifikacneUdajeIn, "Meno",                ur["p_meno"].ToString().Trim());
            InitWsInListStr(inr.TB2bIdentifikacneUdajeIn, "Priezvisko",          ur["p_priezvisko"].ToString().Trim());
            if (ur["p_rodne_priezvisko"].ToString().Trim() != "") InitWsInListStr(inr.TB2bIdentifikacneUdajeIn, "RodnePriezvisko",     ur["p_rodne_priezvisko"].ToString().Trim());
            if (!ur.Isp_narodeny_datumNull()) inr.TB2bIdentifikacneUdajeIn.DtDatumNarodenia = ur.p_narodeny_datum.Date;
            if (!ur.Isp_narodeny_miestoNull()) inr.TB2bIdentifikacneUdajeIn.UvMiestoNarodenia = ur["p_narodeny_miesto"].ToString().Trim();
            if (!ur.Isp_pohlavieNull()) inr.TB2bIdentifikacneUdajeIn.SvPohlavie          = (ur.p_pohlavie == 1) ? "1" : "2";
            else inr.TB2bIdentifikacneUdajeIn.SvPohlavie = "3";
            if (urr != null && !urr.Isp_rodinny_stavNull() && urr.p_rodinny_stav != 0)
            {
                inr.TB2bIdentifikacneUdajeIn.SvRodinnyStav = urr.p_rodinny_stav.ToString();
            }
            else
            {
                inr.TB2bIdentifikacneUdajeIn.SvRodinnyStav = "2";
            }
            inr.TB2bIdentifikacneUdajeIn.SvStupenZverejnenia = "0";
        }

        /// <summary>
        /// Same request filled from a student row, using p_datumNarodenia for the birth date and a
        /// family status that is always "2".
        /// </summary>
        public static void FillServiceRfo03(INTRFO.B2BVytvorenieOsobyVRis.B2BVytvorenieOsobyVRis sluzba, MainDataSet.StudentRow sr, MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow gr)
        {

            InitWSTransEnv(sluzba);

            INTRFO.B2BVytvorenieOsobyVRis.TB2bVytvorenieOsobyVRisIn inr = new INTRFO.B2BVytvorenieOsobyVRis.TB2bVytvorenieOsobyVRisIn();

            sluzba.TransEnv.TB2bVytvorenieOsobyVRisIn = inr;

            inr.TB2bIdentifikacneUdajeIn = new INTRFO.B2BVytvorenieOsobyVRis.TB2bIdentifikacneUdajeIn();
            inr.RecordId = "0";
            inr.NlTicketId = "0";

            if (!sr.Isp_rodne_cisloNull() && sr.p_rodne_cislo.Trim() != "")
            {
                inr.TB2bIdentifikacneUdajeIn.UvRodneCislo = sr.p_rodne_cislo.Trim();
            }
            InitWsInListStr(inr.TB2bIdentifikacneUdajeIn, "Meno", sr["p_meno"].ToString().Trim());
            InitWsInListStr(inr.TB2bIdentifikacneUdajeIn, "Priezvisko", sr["p_priezvisko"].ToString().Trim());
            if (sr["p_rodne_priezvisko"].ToString().Trim() != "") InitWsInListStr(inr.TB2bIdentifikacneUdajeIn, "RodnePriezvisko", sr["p_rodne_priezvisko"].ToString().Trim());
            if (!sr.Isp_datumNarodeniaNull()) inr.TB2bIdentifikacneUdajeIn.DtDatumNarodenia = sr.p_datumNarodenia.Date;
            if (!sr.Isp_narodeny_miestoNull()) inr.TB2bIdentifikacneUdajeIn.UvMiestoNarodenia = sr["p_narodeny_miesto"].ToString().Trim();
            if (!sr.Isp_pohlavieNull()) inr.TB2bIdentifikacneUdajeIn.SvPohlavie = (sr.p_pohlavie == 1) ? "1" : "2";
            else inr.TB2bIdentifikacneUdajeIn.SvPohlavie = "3";
            inr.TB2bIdentifikacneUdajeIn.SvRodinnyStav = "2";
            inr.TB2bIdentifikacneUdajeIn.SvStupenZverejnenia = "0";



            return;

        }

        /// <summary>
        /// Fills the enrolment record. The grade is the student's own rocnik, or the class's rocnik
        /// when the student's is missing or not positive. Example: no student value and class 3
        /// gives "3"; no value on either gives "0". The class name falls back to "N/A", the school
        /// year comes from YearID, and the EduId is set only when present. The remaining codes are
        /// fixed, and the employer code goes into UvKodSasz.
        /// </summary>
        public static void FillServiceDzp27(risdzp.TB2bEvidenciaDzpIn sin, MainDataSet.StudentRow sr, MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow gr, MainDataSet.TriedaRow tr, String zamestnavatelICO)
        {
            int sroc = -1;
            if (!sr.Isp_rocnikNull()) sroc = sr.p_rocnik;
            if (sroc <= 0 && tr != null && !tr.Isp_rocnikNull()) sroc = tr.p_rocnik;
            if (sroc != -1) sin.SvRocnik = sroc.ToString(); else sin.SvRocnik = "0";
            if (tr != null && !tr.IsMenoNull()) sin.UvTrieda = tr.Meno.Trim(); else sin.UvTrieda = "N/A";
            sin.SvSkolskyRok = DataManag.FormatYearText(sr.YearID);
            if (gr != null && !gr.Isp_eduidNull() && gr.p_eduid != "") sin.UvEduid = gr.p_eduid;
            sin.SvSposobVychovyAVzdelavania = "2";
            sin.SvTypDochadzky = "1";
            sin.SvFormaVzdelavania = "1";
            if (!sr.Isp_cislo_kataloguNull()) sin.NlCisloTriednehoVykazu = sr.p_cislo_katalogu.ToString(); else sin.NlCisloTriednehoVykazu = "0";
            sin.SvMiestoPraktickehoVyucovania = "7";
            sin.SvVyucovanieVoVazbe = "1";
            sin.Item = "0";
            sin.ItemElementName = risdzp.ItemChoiceType.UvSkolskyUcebnyPlanVseobecnovzdelavaci;
            sin.UvKodSasz = zamestnavatelICO;
        }

        /// <summary>
        /// The update record gets only the EduId, when present, and the employer code.
        /// </summary>
        public static void FillServiceDzp04(risdzp.TB2bAktualizaciaDzpIn sin, MainDataSet.StudentRow sr, MainDataSet.StudentExtraRow er, MainDataSet.StudentGlobalRow gr, MainDataSet.TriedaRow tr, String zamestnavatelICO)
        {
            if (gr != null && !gr.Isp_eduidNull() && gr.p_eduid != "") sin.UvEduid = gr.p_eduid;
            sin.UvKodSasz= zamestnavatelICO;
        }

        public static void FillServiceRegZam002(ris.BusinessDataRecord_ZaevidovanieAAktualizaciaPracovnehoPomeruPZaNPZ_In sin, MainDataSet.UcitelRow ur, MainDataSet.UcitelRISRow urr, MainDataSet.KvalifBRow kvalifb, String zamestnavatelICO)
        {
            sin.DatumAktualizacie = DataProp.GetDatumPropertyValue(DateTime.Now.Date, "datum_db");
            if (!ur.Isp_eduidNull() && ur.p_eduid.Trim() != "") sin.EduId = ur.p_eduid;

            if (kvalifb != null && !kvalifb.IsPOVERCIRKEVNull() && kvalifb.POVERCIRKEV.Trim() != "")
            {
                sin.PoverenieCirkviAleboNabozenskejSpolocnosti = (kvalifb.POVERCIRKEV.Trim().ToLower() == "a");
                sin.PoverenieCirkviAleboNabozenskejSpolocnostiSpecified = true;
            }

            if (kvalifb != null && !kvalifb.Isp_kategoriaNull() && kvalifb.p_kategoria.Trim()!="")
            {
                List<FCItem> kls = FilterCombo.LoadDataCiselnik("kategoria");
                if (kls != null && kls.Count > 0)
                {
                    FCItem tk = null;
                    foreach (FCItem i in kls)
                    { 
                        if (i.ID == kvalifb.p_kategoria)
                        {
                            tk = i;
                            break;
                        }
                    }
                    if (tk != null)
                    {
                        String tk2 = tk.GetLineStr(2);
                        String tk3 = tk.GetLineStr(3);
                        String tk4 = tk.GetLineStr(4);
                        if (!String.IsNullOrEmpty(tk2)) sin.TypZamestnanca = tk2;
                        if (!String.IsNullOrEmpty(tk3)) sin.Kategoria = tk3;
                        if (!String.IsNullOrEmpty(tk4)) sin.Podkategoria = tk4;
                    }
                }
            }
            if (kvalifb != null && !kvalifb.IsDRUHPPNull() && kvalifb.DRUHPP.Trim() != "") sin.DruhPracovnehoPomeru = kvalifb.DRUHPP.Trim();
            if (urr != null && !urr.Isp_iscoNull() && urr.p_isco!=0) sin.ISCO = urr.p_isco.ToString();
            if (urr != null && !urr.Isp_kzamNull() && urr.p_kzam!=0) sin.KZAM = urr.p_kzam.ToString();
            if (urr != null && !urr.Isp_oblast_posobnostiNull() && urr.p_oblast_posobnosti!=0) sin.OblastPosobnosti = urr.p_oblast_posobnosti.ToString();
            if (!ur.Isp_uvazokNull()) sin.PracovnyUvazok = MainTools.Tools.DoubleToStr(ur.p_uvazok);
            if (!ur.Isp_rozsah_praceNull()) { 
                sin.TyzdennyPracovnyCas = (decimal)ur.p_rozsah_prace;
                sin.TyzdennyPracovnyCasSpecified = true;
            }
            if (!String.IsNullOrEmpty(zamestnavatelICO)) sin.ZamestnavatelICO = zamestnavatelICO;
            
        }

        /// <summary>
        /// Fills an education record. The name comes from the linked Skolenie when one exists and
        /// from the row itself otherwise. The category is the numeric value of p_typ_vzdelania,
        /// with 0 when it is missing.
        /// </summary>
        public static void FillServiceRegZam010(ris.BusinessDataRecord_DetailPridanieAZmenaVzdelaniaZamestnanca_In sin, MainForm m_Form, MainDataSet.UcitelRow ur, MainDataSet.SkolenieUcitelRow sur, MainDataSet.UcitelRISRow urr, String zamestnavatelICO)
        {
            sin.DatumAktualizacie = DataProp.GetDatumPropertyValue(DateTime.Now.Date, "datum_db");
            if (!ur.Isp_eduidNull() && ur.p_eduid.Trim() != "") sin.EDU_ID = ur.p_eduid;

            MainDataSet.SkolenieRow skol = sur.IsSkolenieIDNull() ? null : m_Form.GetDataSet().Skolenie.FindBySkolenieID(sur.SkolenieID);
            frmSkolenieUcitel.TypVzdelania pstt = (frmSkolenieUcitel.TypVzdelania)(sur.Isp_typ_vzdelaniaNull() ? 0 : sur.p_typ_vzdelania);
            if (skol != null)
                sin.Nazov = skol["p_nazov"].ToString();
            else
                sin.Nazov = sur["p_nazov"].ToString();
            sin.KategoriaVzdelavania = ((int)pstt).ToString();

            if (!sur.Isp_zaciatokNull()) sin.DatumOd = sur.p_zaciatok;
            if (!sur.Isp_doklad_typNull()) sin.TypVydanehoDokladu = sur.p_doklad_typ.ToString();

            // A status is derived only for these two types. A past expiration gives "3". Otherwise
            // an end date in the future gives "1", and a past or missing end gives "2". For
            // continuing education with p_uznanie "2", a "2" becomes "4". Example: continuing, no
            // expiration, ended last month, p_uznanie "2" gives "4".
            if (pstt == frmSkolenieUcitel.TypVzdelania.DOSIAHNUTE || pstt == frmSkolenieUcitel.TypVzdelania.KONTINUALNE)
            {
                bool expirovane = false;
                if (!sur.Isp_expiraciaNull())
                {
                    DateTime edt = sur.p_expiracia;
                    if (edt.CompareTo(DateTime.Now) < 0)
                    {
                        sin.StavDosiahnutehoVzdelania = "3";
                        expirovane = true;
                    }
                }
                if (!expirovane)
                {
                    if (!sur.Isp_koniecNull())
                    {
                        if (sur.p_koniec.CompareTo(DateTime.Now) > 0)
                            sin.StavDosiahnutehoVzdelania = "1";
                        else
                            sin.StavDosiahnutehoVzdelania = "2";
                    }
                    else
                    {
                        sin.StavDosiahnutehoVzdelania = "2";
                    }

                    if (sin.StavDosiahnutehoVzdelania == "2" && pstt == frmSkolenieUcitel.TypVzdelania.KONTINUALNE && sur["p_uznanie"].ToString() == "2")
                    {
                        sin.StavDosiahnutehoVzdelania = "4";
                    }
                }
            }

            if (!sur.Isp_kvalifikacny_predpokladNull()) sin.KvalifikacnyPredpoklad = sur.p_kvalifikacny_predpoklad.ToString();
            if (!String.IsNullOrEmpty(zamestnavatelICO)) sin.ZamestnavatelICO = zamestnavatelICO;
        }

        /// <summary>
        /// Fills the specific-properties record compared in btnCall_Click. The percentage decline
        /// is sent whenever it is set, including 0, while the ICT competence and health insurer ids
        /// are sent only when above 0. The career step is parsed from text and sent only when
        /// positive. Each optional value also sets its Specified flag so it gets serialized.
        /// </summary>
        public static void FillServiceRegZam004(ris.BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In sin, MainDataSet.UcitelRow ur, MainDataSet.UcitelRISRow urr, MainDataSet.KvalifBRow kvalifb, String zamestnavatelICO)
        {
            sin.DatumAktualizacie = DataProp.GetDatumPropertyValue(DateTime.Now.Date, "datum_db");
            if (urr != null && !urr.Isp_percent_poklesNull()) { 
                sin.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost = urr.p_percent_pokles;
                sin.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified = true;
            }   
            if (urr != null && !urr.Isp_ikt_kompetencieNull() && urr.p_ikt_kompetencie>0)
            {
                sin.IKTKompetencieZamestnancaId = urr.p_ikt_kompetencie;
                sin.IKTKompetencieZamestnancaIdSpecified = true;
            }

            if (urr != null && !urr.Isp_zdravotna_poistovnaNull() && urr.p_zdravotna_poistovna>0)
            {
                sin.ZdravotnaPoistovnaId = urr.p_zdravotna_poistovna;
                sin.ZdravotnaPoistovnaIdSpecified = true;
            }


            Int32 ks;
            if (kvalifb != null && !kvalifb.Isp_karierovy_stupenNull() && kvalifb.p_karierovy_stupen.Trim()!="")
            {
                ks = MainTools.Tools.StrToInt(kvalifb.p_karierovy_stupen, 0);
                if (ks > 0)
                {
                    sin.KarierovyStupenId = ks;
                    sin.KarierovyStupenIdSpecified = true;
                }
            }
            if (!ur.Isp_eduidNull() && ur.p_eduid.Trim() != "") sin.EduId = ur.p_eduid;
            if (!String.IsNullOrEmpty(zamestnavatelICO)) sin.ZamestnavatelICO = zamestnavatelICO;
        }
        #endregion

        #region interne metody a funkcie

        /// <summary>
        /// Sends one ESB request with the current credentials and token. With getResult set, xml is
        /// the GUID of an earlier request and its stored answer is fetched. Otherwise xml is
        /// trimmed of surrounding spaces, NULs, tabs and line breaks, encoded as UTF-8 in base64,
        /// and sent synchronously or asynchronously. Synchronous answers without a body become
        /// null, and undelivered ones are decoded, logged and become null. Asynchronous answers are
        /// returned as they are for the caller to check their state. Errors are shown in a message
        /// box and leave null unless the response was already assigned.
        /// </summary>
        ESBService.ResponseParameter wsCall(bool sync, bool getResult, String request_type, String xml)
        {
            // No token means no login, so the call is skipped and null returned.
            if (m_tbTokenID == null || m_tbTokenID == "") return null;

            ESBService.ResponseParameter r = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ESBService.RequestParameter requestParameter = new ESBService.RequestParameter();
                ESBService.BRESBExtern service = new ESBService.BRESBExtern();
                SetCredentials(service);
                SetIamContext(service, m_tbTokenID, m_tbTokenCheck);
                if (!getResult)
                {
                    xml = xml.Trim().Trim('\x20', '\x0', '\t', '\r', '\n');
                    requestParameter.RequestType = request_type.Trim();
                    requestParameter.RequestParametersBase64 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(xml));
                    if (sync)
                    {
                        r = service.SynRequest(requestParameter);
                    }
                    else
                    {
                        r = service.AsyRequest(requestParameter);
                    }
                }
                else
                {
                    r = service.AsyGetResponse(xml);
                }
                if (r != null)
                {
                    if (sync)
                    {
                        if (r.ResponseBase64 == null)
                        {
                            r = null;
                        }
                        else if (r.State != ESBService.RequestState.ResponseDelivered)
                        {
                            String xmlfault = Encoding.UTF8.GetString(System.Convert.FromBase64String(r.ResponseBase64));
                            VystupPridajHlasenie("RIS: " + xmlfault);
                            r = null;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                evberaMessageBox.Show(this, e.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return r;
        }

        #endregion

        /// <summary>
        /// Empties the log; both buttons stay disabled until VystupPridajHlasenie adds the next
        /// message.
        /// </summary>
        private void btnClearVystup_Click(object sender, EventArgs e)
        {
            vystupStrom.Nodes.Clear();
            btnClearVystup.Enabled = false;
            btnSaveLog.Enabled = false;
        }

        /// <summary>
        /// Writes each node as its cells joined and ended by ';', with the offset placed before the
        /// second cell so nesting shows after the timestamp. Children follow, two spaces deeper.
        /// Example: a child of a root node becomes "date time;  text;".
        /// </summary>
        private void AppendNode(StringBuilder sb, NodeCollection nodes, string offset)
        {
          foreach (Node n in nodes)
          {
            int c = 0;
            foreach (Cell cc in n.Cells)
            {
              if (c == 1) sb.Append(offset);
              sb.Append(cc.Text);
              sb.Append(';');
              c++;
            }
            sb.Append("\r\n");
            if (n.Nodes != null && n.Nodes.Count > 0)
            {
              this.AppendNode(sb, n.Nodes, offset + "  ");
            }
          }
        }

        /// <summary>
        /// Does nothing for an empty log. Otherwise it asks for a file, writes the whole tree as
        /// UTF-8 text through AppendNode, and reports any failure to open or write the file in a
        /// message box.
        /// </summary>
        private void btnSaveLog_Click(object sender, EventArgs e)
        {
          if (vystupStrom.Nodes.Count == 0) return;
          SaveFileDialog s = new SaveFileDialog();
          s.AddExtension = true;
          s.DefaultExt = "txt";
          s.FileName = "zoznam_hlaseni";
          s.Title = "Súbor do ktorého sa má zapísať zoznam hlásení";
          DialogResult r = s.ShowDialog(this);
          if (r == DialogResult.OK)
          {
            StringBuilder sb = new StringBuilder();
            this.AppendNode(sb, vystupStrom.Nodes, "");
            String data = sb.ToString();

            Byte[] bdata;
            bdata = System.Text.Encoding.UTF8.GetBytes(data);
            try
            {
              Stream f = s.OpenFile();

              f.Write(bdata, 0, bdata.Length);
              f.Close();
            }
            catch
            {
              evberaMessageBox.Show("Nepodarilo sa otvoriť súbor. Skontrolujte, či ho práve nepoužíva iná aplikácia.", "evbeRa Agenda - Oznam");
            }
          }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelMain;
        private ButtonX btnClose;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPrihlasenie;
        private DevComponents.DotNetBar.Controls.TextBoxX editHeslo;
        private DevComponents.DotNetBar.LabelX labelHeslo;
        private DevComponents.DotNetBar.Controls.TextBoxX editLogin;
        private DevComponents.DotNetBar.LabelX labelMeno;
        private DevComponents.DotNetBar.ButtonX btnLogin;
        private DevComponents.DotNetBar.LabelX labelLoginStatus;
        private DevComponents.DotNetBar.ButtonX btnCall;
        private DevComponents.DotNetBar.Controls.GroupPanel groupProgres;
        private DevComponents.DotNetBar.Controls.ProgressBarX progres;
        private DevComponents.AdvTree.AdvTree vystupStrom;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader vystupStlpecCas;
        private DevComponents.AdvTree.ColumnHeader vystupStlpecHlasenie;
        private ButtonX btnClearVystup;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkZapamatatHeslo;
        private ButtonX btnSaveLog;
        /// <summary>
        /// Hidden and disabled in the constructor; the school code is read from editKodSkoly.
        /// </summary>
        private FilterCombo comboKodSkoly;
        private LabelX labelKodSkoly;
        private DevComponents.DotNetBar.Controls.TextBoxX editKodSkoly;

        /// <summary>
        /// Designer layout. It also wires the button click handlers and makes btnClose the cancel
        /// button, whose Cancel result closes the modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRis));
            this.panelMain = new DevComponents.DotNetBar.PanelEx();
            this.groupProgres = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSaveLog = new DevComponents.DotNetBar.ButtonX();
            this.btnClearVystup = new DevComponents.DotNetBar.ButtonX();
            this.btnCall = new DevComponents.DotNetBar.ButtonX();
            this.vystupStrom = new DevComponents.AdvTree.AdvTree();
            this.vystupStlpecCas = new DevComponents.AdvTree.ColumnHeader();
            this.vystupStlpecHlasenie = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.groupPrihlasenie = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.editKodSkoly = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelKodSkoly = new DevComponents.DotNetBar.LabelX();
            this.checkZapamatatHeslo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnLogin = new DevComponents.DotNetBar.ButtonX();
            this.editHeslo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelHeslo = new DevComponents.DotNetBar.LabelX();
            this.editLogin = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelMeno = new DevComponents.DotNetBar.LabelX();
            this.labelLoginStatus = new DevComponents.DotNetBar.LabelX();
            this.progres = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.comboKodSkoly = new FilterCombo();
            this.panelMain.SuspendLayout();
            this.groupProgres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vystupStrom)).BeginInit();
            this.groupPrihlasenie.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMain.Controls.Add(this.groupProgres);
            this.panelMain.Controls.Add(this.groupPrihlasenie);
            this.panelMain.Controls.Add(this.progres);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(684, 440);
            this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMain.Style.GradientAngle = 90;
            this.panelMain.TabIndex = 0;
            // 
            // groupProgres
            // 
            this.groupProgres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupProgres.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupProgres.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupProgres.Controls.Add(this.btnSaveLog);
            this.groupProgres.Controls.Add(this.btnClearVystup);
            this.groupProgres.Controls.Add(this.btnCall);
            this.groupProgres.Controls.Add(this.vystupStrom);
            this.groupProgres.Location = new System.Drawing.Point(12, 143);
            this.groupProgres.Name = "groupProgres";
            this.groupProgres.Size = new System.Drawing.Size(660, 256);
            // 
            // 
            // 
            this.groupProgres.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupProgres.Style.BackColorGradientAngle = 90;
            this.groupProgres.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupProgres.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupProgres.Style.BorderBottomWidth = 1;
            this.groupProgres.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupProgres.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupProgres.Style.BorderLeftWidth = 1;
            this.groupProgres.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupProgres.Style.BorderRightWidth = 1;
            this.groupProgres.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupProgres.Style.BorderTopWidth = 1;
            this.groupProgres.Style.CornerDiameter = 4;
            this.groupProgres.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupProgres.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            // 
            // 
            // 
            this.groupProgres.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupProgres.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupProgres.TabIndex = 3;
            this.groupProgres.Text = "Volanie služby RIS";
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSaveLog.Enabled = false;
            this.btnSaveLog.Location = new System.Drawing.Point(571, 77);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveLog.TabIndex = 6;
            this.btnSaveLog.Text = "Uložiť ...";
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // btnClearVystup
            // 
            this.btnClearVystup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearVystup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearVystup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearVystup.Enabled = false;
            this.btnClearVystup.Location = new System.Drawing.Point(571, 106);
            this.btnClearVystup.Name = "btnClearVystup";
            this.btnClearVystup.Size = new System.Drawing.Size(75, 23);
            this.btnClearVystup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearVystup.TabIndex = 8;
            this.btnClearVystup.Text = "Vyčistiť";
            this.btnClearVystup.Click += new System.EventHandler(this.btnClearVystup_Click);
            // 
            // btnCall
            // 
            this.btnCall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCall.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCall.Location = new System.Drawing.Point(570, 3);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(75, 46);
            this.btnCall.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCall.TabIndex = 4;
            this.btnCall.Text = "Spustiť komunikáciu";
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // vystupStrom
            // 
            this.vystupStrom.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.vystupStrom.AllowDrop = true;
            this.vystupStrom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vystupStrom.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.vystupStrom.BackgroundStyle.Class = "TreeBorderKey";
            this.vystupStrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.vystupStrom.Columns.Add(this.vystupStlpecCas);
            this.vystupStrom.Columns.Add(this.vystupStlpecHlasenie);
            this.vystupStrom.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.vystupStrom.Location = new System.Drawing.Point(14, 7);
            this.vystupStrom.Name = "vystupStrom";
            this.vystupStrom.NodesConnector = this.nodeConnector1;
            this.vystupStrom.NodeStyle = this.elementStyle1;
            this.vystupStrom.PathSeparator = ";";
            this.vystupStrom.Size = new System.Drawing.Size(540, 225);
            this.vystupStrom.Styles.Add(this.elementStyle1);
            this.vystupStrom.TabIndex = 2;
            // 
            // vystupStlpecCas
            // 
            this.vystupStlpecCas.Editable = false;
            this.vystupStlpecCas.Name = "vystupStlpecCas";
            this.vystupStlpecCas.Text = "Dátum a čas";
            this.vystupStlpecCas.Width.Absolute = 150;
            // 
            // vystupStlpecHlasenie
            // 
            this.vystupStlpecHlasenie.Editable = false;
            this.vystupStlpecHlasenie.MinimumWidth = 100;
            this.vystupStlpecHlasenie.Name = "vystupStlpecHlasenie";
            this.vystupStlpecHlasenie.Text = "Hlásenie";
            this.vystupStlpecHlasenie.Width.Absolute = 300;
            this.vystupStlpecHlasenie.Width.AutoSize = true;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // groupPrihlasenie
            // 
            this.groupPrihlasenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPrihlasenie.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPrihlasenie.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPrihlasenie.Controls.Add(this.editKodSkoly);
            this.groupPrihlasenie.Controls.Add(this.comboKodSkoly);
            this.groupPrihlasenie.Controls.Add(this.labelKodSkoly);
            this.groupPrihlasenie.Controls.Add(this.checkZapamatatHeslo);
            this.groupPrihlasenie.Controls.Add(this.btnLogin);
            this.groupPrihlasenie.Controls.Add(this.editHeslo);
            this.groupPrihlasenie.Controls.Add(this.labelHeslo);
            this.groupPrihlasenie.Controls.Add(this.editLogin);
            this.groupPrihlasenie.Controls.Add(this.labelMeno);
            this.groupPrihlasenie.Controls.Add(this.labelLoginStatus);
            this.groupPrihlasenie.Location = new System.Drawing.Point(12, 12);
            this.groupPrihlasenie.Name = "groupPrihlasenie";
            this.groupPrihlasenie.Size = new System.Drawing.Size(660, 125);
            // 
            // 
            // 
            this.groupPrihlasenie.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPrihlasenie.Style.BackColorGradientAngle = 90;
            this.groupPrihlasenie.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPrihlasenie.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrihlasenie.Style.BorderBottomWidth = 1;
            this.groupPrihlasenie.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPrihlasenie.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrihlasenie.Style.BorderLeftWidth = 1;
            this.groupPrihlasenie.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrihlasenie.Style.BorderRightWidth = 1;
            this.groupPrihlasenie.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPrihlasenie.Style.BorderTopWidth = 1;
            this.groupPrihlasenie.Style.CornerDiameter = 4;
            this.groupPrihlasenie.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPrihlasenie.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            // 
            // 
            // 
            this.groupPrihlasenie.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPrihlasenie.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPrihlasenie.TabIndex = 1;
            this.groupPrihlasenie.Text = "Prihlásenie";
            // 
            // editKodSkoly
            // 
            // 
            // 
            // 
            this.editKodSkoly.Border.Class = "TextBoxBorder";
            this.editKodSkoly.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editKodSkoly.Location = new System.Drawing.Point(131, 64);
            this.editKodSkoly.Name = "editKodSkoly";
            this.editKodSkoly.Size = new System.Drawing.Size(143, 20);
            this.editKodSkoly.TabIndex = 1001;
            // 
            // labelKodSkoly
            // 
            // 
            // 
            // 
            this.labelKodSkoly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKodSkoly.Location = new System.Drawing.Point(14, 63);
            this.labelKodSkoly.Name = "labelKodSkoly";
            this.labelKodSkoly.Size = new System.Drawing.Size(118, 23);
            this.labelKodSkoly.TabIndex = 7;
            this.labelKodSkoly.Text = "Kód školy:";
            // 
            // checkZapamatatHeslo
            // 
            // 
            // 
            // 
            this.checkZapamatatHeslo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkZapamatatHeslo.Location = new System.Drawing.Point(282, 34);
            this.checkZapamatatHeslo.Name = "checkZapamatatHeslo";
            this.checkZapamatatHeslo.Size = new System.Drawing.Size(138, 23);
            this.checkZapamatatHeslo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkZapamatatHeslo.TabIndex = 6;
            this.checkZapamatatHeslo.Text = "Zapamätať si heslo";
            // 
            // btnLogin
            // 
            this.btnLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLogin.Location = new System.Drawing.Point(570, 33);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Prihlásiť sa";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // editHeslo
            // 
            // 
            // 
            // 
            this.editHeslo.Border.Class = "TextBoxBorder";
            this.editHeslo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editHeslo.Location = new System.Drawing.Point(131, 35);
            this.editHeslo.Name = "editHeslo";
            this.editHeslo.PasswordChar = '*';
            this.editHeslo.Size = new System.Drawing.Size(143, 20);
            this.editHeslo.TabIndex = 3;
            // 
            // labelHeslo
            // 
            // 
            // 
            // 
            this.labelHeslo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelHeslo.Location = new System.Drawing.Point(14, 32);
            this.labelHeslo.Name = "labelHeslo";
            this.labelHeslo.Size = new System.Drawing.Size(118, 23);
            this.labelHeslo.TabIndex = 2;
            this.labelHeslo.Text = "Heslo:";
            // 
            // editLogin
            // 
            // 
            // 
            // 
            this.editLogin.Border.Class = "TextBoxBorder";
            this.editLogin.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editLogin.Location = new System.Drawing.Point(131, 6);
            this.editLogin.Name = "editLogin";
            this.editLogin.Size = new System.Drawing.Size(143, 20);
            this.editLogin.TabIndex = 1;
            // 
            // labelMeno
            // 
            // 
            // 
            // 
            this.labelMeno.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMeno.Location = new System.Drawing.Point(14, 3);
            this.labelMeno.Name = "labelMeno";
            this.labelMeno.Size = new System.Drawing.Size(118, 23);
            this.labelMeno.TabIndex = 0;
            this.labelMeno.Text = "Prihlasovacie meno:";
            // 
            // labelLoginStatus
            // 
            this.labelLoginStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelLoginStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLoginStatus.Location = new System.Drawing.Point(387, 4);
            this.labelLoginStatus.Name = "labelLoginStatus";
            this.labelLoginStatus.Size = new System.Drawing.Size(259, 23);
            this.labelLoginStatus.TabIndex = 5;
            this.labelLoginStatus.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // progres
            // 
            this.progres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.progres.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progres.Location = new System.Drawing.Point(12, 405);
            this.progres.Name = "progres";
            this.progres.Size = new System.Drawing.Size(147, 23);
            this.progres.TabIndex = 0;
            this.progres.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(597, 405);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Zavrieť";
            // 
            // comboKodSkoly
            // 
            // 
            // 
            // 
            this.comboKodSkoly.BackColor = System.Drawing.Color.Transparent;
            this.comboKodSkoly.KodID = "";
            this.comboKodSkoly.Location = new System.Drawing.Point(282, 63);
            this.comboKodSkoly.Name = "comboKodSkoly";
            this.comboKodSkoly.Size = new System.Drawing.Size(289, 128);
            this.comboKodSkoly.TabIndex = 8;
            this.comboKodSkoly.Visible = false;
            // 
            // frmRis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(684, 440);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "frmRis";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezortný Informačný Systém MŠVVaŠ SR (RIS)";
            this.panelMain.ResumeLayout(false);
            this.groupProgres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vystupStrom)).EndInit();
            this.groupPrihlasenie.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Releases the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
