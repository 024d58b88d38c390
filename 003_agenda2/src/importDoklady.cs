/*
 * Imports pupils and school employees from the tab-separated data files of an external program
 * called Doklady into the application's DataSet. doImport first finds the data directory, either
 * under Program Files or one the user picks. It then uses getBestFile to choose one pupil file and
 * an optional employee file, backs up the database and preloads the lookup tables. It reads each
 * file in its own pass, matching rows by surname and first name, and persists each table at the
 * end of its pass. Each row's split fields are kept in the shared data array, which getData reads
 * by column index during the current line only.
 */
using System;
using System.IO;
using MainTools;
using static agenda2.MainDataSet;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace agenda2
{
    public class importDoklady
    {
        //mozne oddelovace datumu
        private char[] oddelovaceDatumu = new char[] {'.', '-', ';', ',',' '};
        /// <summary>
        /// Owning form; supplies the database, the data manager, the dataset, the progress window,
        /// the user console and the current year used throughout the import.
        /// </summary>
        private MainForm m_Form;
        /// <summary>
        /// Tab-split fields of the line being imported; set for each line in doImport and reset to
        /// null after each file, so getData is only valid inside the read loop.
        /// </summary>
        private string[] data = null;
        public importDoklady(MainForm aForm)
        {
            m_Form = aForm;
        }
        /// <summary>
        /// Returns the field at the given column, or an empty string when the column is beyond the
        /// end of the line, so shorter rows simply leave later fields blank.
        /// </summary>
        protected string getData(int index)
        {
            if (index >= 0 && index < data.Length)
                return data[index];
            else
                return "";
        }
        //hlada subor dat, ak najde viac, vybera ten najnovsi (zamjXYYF.dat , kde X=rocnik, YY=rok od ktorého platia dáta, F= formát, t.j. datum OK atď.)
        protected string getBestFile(string dataDir,string extension,bool ziak)
        {
            // Remembers whether the current best file's full path ends with "ok"; it only ever
            // turns from false to true.
            bool isOk = false;
            // Full path of the chosen file; an empty string is returned when no file name matches
            // the prefix rules.
            string best = "";
            // The pattern is "*." plus the extension; doImport calls this first with an empty
            // extension and then with "dat" if nothing was found.
            foreach (string item in Directory.GetFiles(dataDir, "*." + extension))
            {
                string current = item;
                string last = current;
                // Only the file name after the last slash or backslash is tested against the
                // prefixes, not the directory part.
                int posSlash = last.LastIndexOfAny("/\\".ToCharArray());
                if (posSlash >= 0)
                    current = current.Substring(posSlash + 1);
                bool isValid = false;
                if (ziak)
                {
                    // Pupil files start with "zs2" or "ss2", employee files with "zam2", compared
                    // case-insensitively.
                    if (current.ToLower().StartsWith("zs2") || current.ToLower().StartsWith("ss2"))
                        isValid = true;
                }
                else
                {
                    if (current.ToLower().StartsWith("zam2"))
                        isValid = true;
                }
                if (isValid)
                {
                    // The first matching file is taken as the best one without any comparison.
                    if (best.Length < 2)
                    {
                        best = item;
                        if (item.ToLower().EndsWith("ok"))
                            isOk = true;
                    }
                    else
                    {
                        // The year is the four characters after the two-letter pupil prefix or the
                        // three-letter employee prefix, so "zs2018ok" gives "2018" and "zam2015"
                        // gives "2015".
                        string newY = current.Substring(ziak ? 2 : 3);
                        if (newY.Length > 4)
                            newY = newY.Substring(0, 4);
                        // The year of the current best file is cut out of its path in the same
                        // way, for comparison with the candidate.
                        string y = best;
                        posSlash = y.LastIndexOfAny("/\\".ToCharArray());
                        if (posSlash >= 0)
                            y = best.Substring(posSlash + 1).Substring(ziak ? 2 : 3);
                        if (y.Length > 4)
                            y = y.Substring(0, 4);
                        // If the candidate's year does not parse, the inner catch keeps the
                        // current best file unchanged.
                        try
                        {
                            int n1 = int.Parse(y);
                            try
                            {
                                int n2 = int.Parse(newY);
                                // The candidate wins if its year is higher, or if it ends with
                                // "ok" while the current best does not; for example, best "zs2015"
                                // is replaced by "zs2018ok" because 2018 > 2015.
                                if (n2 > n1 || (!isOk && item.ToLower().EndsWith("ok")))
                                {
                                    best = item;
                                    if (item.ToLower().EndsWith("ok"))
                                        isOk = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                        catch
                        {
                            // The current best file's year did not parse, so any valid candidate
                            // replaces it.
                            best = item;
                            if (item.ToLower().EndsWith("ok"))
                                isOk = true;
                        }
                    }
                }
            }
            return best;
        }

        /// <summary>
        /// Runs the whole import and returns false when the user cancels or no data is found,
        /// otherwise true even if some rows failed; those rows are listed in the user console.
        /// </summary>
        public bool doImport()
        {
            //zistim adresar ak je k dispozicii,
            //ak existuje potom je nainstalovana verzia odtial, inak spytat sa kde je inak
            //priecinok zs (ak existuju oba, najrpv hladam v zs, ak nenajdem povodnym sposobom, tak v tom druhom
            string path = Environment.GetEnvironmentVariable("ProgramFiles") + "\\Doklady";
            string zpath = "";
            // Offers the default installation directory; Cancel aborts, and No falls through to
            // the directory picker.
            if (Directory.Exists(path) )
            {
                DialogResult res = MessageBox.Show("Našiel som inštaláciu programu Doklady v adresári: " + path + ", mám načítať dáta z tohto adresára?","evbeRa Agenda - Otázka",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return false;
                if (res == DialogResult.No)
                    path = "";
            }
            else
                path = "";

            // Set when the chosen directory is an installation root whose subdirectories must
            // still be searched for the data folder.
            bool firstPath = false;
            if (path == "")
            {
                frmVyberAdresar frm = new frmVyberAdresar(m_Form,"Zvoľte prosím adresár, v ktorom máte nainštalovaný program Doklady");
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                string p = frm.Directory;
                if (!Directory.Exists(p))
                {
                    evberaMessageBox.Show("Adresár '" + p + "' neexistuje, alebo je neprístupný","evbeRa Agenda - Chybové hlásenie",MessageBoxIcon.Exclamation);
                    return false;
                }
                else
                {
                    path = p;
                    // A directory picked by the user whose name ends with "zs" is used directly as
                    // the data directory, skipping the subdirectory search.
                    if (path.ToLower().EndsWith("zs"))
                        zpath=path;
                    else
                        firstPath = true; //toto totiz hlada v cd verzii rekurzivne do podadresarov
                }
            }
            else
                firstPath = true;
            if (firstPath)
            {
                string filepath = "";
                // Every subdirectory with one of the listed prefixes overwrites filepath, so the
                // last matching one in enumeration order is used.
                foreach (string item in Directory.GetDirectories(path))
                {
                    string k = item;
                    string last=k;
                    int posSlash = last.LastIndexOfAny("/\\".ToCharArray());
                    if (posSlash >= 0)
                        k = k.Substring(posSlash + 1);
                    if (k.ToLower().StartsWith("zs") || k.ToLower().StartsWith("zg") || k.ToLower().StartsWith("g4")
                        || k.ToLower().StartsWith("g8") || k.ToLower().StartsWith("ss") || k.ToLower().StartsWith("su") || k.ToLower().StartsWith("zu"))
                        filepath = item;
                }
                if (filepath == "")
                {
                    MessageBox.Show("Neviem nájsť dáta v zvolenom adresári.","evbeRa Agenda - Oznam");
                    return false;
                }
                else
                {
                    // A "Zs" subfolder inside the found directory is preferred; otherwise the
                    // directory itself holds the files.
                    if (Directory.Exists(filepath + "\\Zs"))
                        zpath = filepath + "\\Zs";
                    else
                        zpath = filepath;
                }
            }
            string fname;
            string zfname;
           
            // The pupil file is mandatory and the import stops without it, while the employee file
            // below may be missing, in which case the second pass is skipped.
            fname = getBestFile(zpath, "", true);
            if (fname == "")
                fname = getBestFile(zpath, "dat", true);
            if (fname == "")
            {
                MessageBox.Show("Neviem nájsť dáta v zvolenom adresári.", "evbeRa Agenda - Oznam");
                return false;
            }
            
            zfname = getBestFile(zpath, "", false);
            if (zfname == "")
                zfname = getBestFile(zpath, "dat", false);

            // The backup is taken before any table is touched, so the state before the import can
            // be restored.
            m_Form.m_db.Backup("Pred importom");

            m_Form.BeginWaitCursor();

            // The console is cleared so that the final check counts only messages from this
            // import.
            m_Form.m_UserConsole.Clear();
            //pre istotu ich nacitam
            m_Form.m_DataManag.FillSimple("Pohlavie");
            m_Form.m_DataManag.FillTrieda();
            m_Form.m_DataManag.FillStudents();
            m_Form.m_DataManag.FillSimple("Narodnost");
            m_Form.m_DataManag.FillSimple("Okres");
            m_Form.m_DataManag.FillSimple("Stat");
            m_Form.m_DataManag.FillSimple("Titul");
            m_Form.m_DataManag.FillUcitelia();

            // Both files are read with the Central European Windows code page so that Slovak
            // diacritics decode correctly.
            Encoding code = Encoding.GetEncoding("windows-1250");
            m_Form.mainProgress = new progress();
            m_Form.mainProgress.Show();
            // Pass 0 imports pupils from fname and pass 1 imports employees from zfname; a pass
            // whose file name is empty does nothing.
            for (int pass = 0; pass < 2; pass++)
            {
                string actualFname = pass == 0 ? fname : zfname;
                if (actualFname != "")
                {
                    //sparsujem polozky na riadku oddelene tabulatorom: Mem_Pri;Mem_Mno;Zac_Trieda;Num_Kata;Kmen_Trieda;Mem_Gend;Mem_Natu;Mem_Stat;
                    FileStream fs = File.OpenRead(actualFname);
                    StreamReader sr = new StreamReader(fs, code);
                    //tu zistim, kolko riadkov na konci ma menelist
                    int numLines = 0;
                    // A first read only counts lines so the progress bar gets its maximum; the
                    // file is then reopened to read from the start.
                    while (sr.Peek() >= 0)
                    {
                        string line = sr.ReadLine();
                        numLines++;
                    }
                    sr.Close();

                    fs = File.OpenRead(actualFname);
                    sr = new StreamReader(fs, code);

                    m_Form.mainProgress.SetMax(numLines);
                    //teraz to nacitam do normalneho migu
                    bool forceOverwrite = true;
                    // When the target table is empty, no name matching is done and every line
                    // becomes a new row; this is decided once per pass, so duplicate names within
                    // the file are all added.
                    if (pass == 0)
                    {
                        if (m_Form.GetDataSet().Student.Count == 0)
                            forceOverwrite = false;

                    }
                    else
                    {
                        if (m_Form.GetDataSet().Ucitel.Count == 0)
                            forceOverwrite = false;
                    }
                

                    while (sr.Peek() >= 0)
                    {
                        string line = sr.ReadLine();
                        data = line.Split("\t".ToCharArray());
                        // Lines with fewer than two fields are skipped without advancing the
                        // progress bar.
                        if (data.Length >= 2 )//niejake udaje musia byt
                        {
                            string surname=getData(0);
                            string name=getData(1);
                            bool add=true;
                        if (pass == 0) //ziak
                        {
                            StudentRow s = null;
                            DataRow[] drs = null;
                            // Quotes in names are doubled so the DataTable.Select filter stays a
                            // valid string literal, for example O'Neil becomes 'O''Neil'.
                            if (forceOverwrite)
                                drs = m_Form.GetDataSet().Student.Select("p_priezvisko='" + surname.Replace("'","''") + "' and p_meno='"+name.Replace("'","''")+"'");
                            // No match creates a new row and exactly one match updates that row in
                            // place. Two or more matches are reported and the line is skipped,
                            // without moving the progress bar.
                            if (drs == null || drs.Length == 0)
                            {
                                add = true;
                                s = m_Form.GetDataSet().Student.NewStudentRow();
                            }
                            else if (drs.Length == 1)
                            {
                                add = false;//robime update
                                s = (StudentRow)drs[0];
                            }
                            else //more rows
                            {
                                m_Form.m_UserConsole.Add("Žiakov s menom '" + surname + " " + name + "' už máte viac, údaje treba zadať manuálne.");
                                continue;//nebudem to appendovat
                            }
                            // The names are assigned outside the try, so a failure below still
                            // leaves them on an updated row; a new row is then never added.
                            s.p_priezvisko = surname;
                            s.p_meno = name;

                                try
                                {
                                    s.TriedaID=importBA.VyriesTriedu(m_Form, getData(2));
                                    s["p_cislo_katalogu"]=
                                        getData(3) == "" ? DBNull.Value : (object)Tools.StrToInt(getData(3));

                                    // Gender "m" in any case maps to 1, any other non-empty value
                                    // to 2, and an empty field to DBNull.
                                    s["p_pohlavie"] =
                                        getData(5) == "" ? DBNull.Value : (object)(getData(5).ToLower() == "m" ? 1 : 2);

                                    s["p_datumNarodenia"] = importBA.ParsujDatum(getData(6));
                                    s.p_narodeny_miesto = getData(7);
                                 
                                    s["p_narodeny_okres"] =
                                        m_Form.m_DataManag.GetOkresID(importBA.TranslateOkres(getData(8)));
                                    s.p_rodne_cislo = getData(10);
                                    s["p_narodnost"] =
                                        m_Form.m_DataManag.GetNarodnostID(importBA.TranslateNarodnost(getData(11)));
                                    s["p_obcianstvo"] =
                                        m_Form.m_DataManag.GetStatID(importBA.TranslateStat(getData(12)));
                                  
                                    int posDomovY = 0;

                                    s.p_domov_ulica = getData(15);
                                    // Splits "postal code city" at a space. If the first space is
                                    // at index 3 or earlier, the next one is used, so "811 01
                                    // Bratislava" gives postal code "811 01" and city
                                    // "Bratislava". With no second space the index stays -1, so
                                    // the postal code is empty and the whole field becomes the
                                    // city.
                                    posDomovY = getData(16).IndexOf(' ');
                                    if (posDomovY <= 3)
                                        posDomovY = getData(16).IndexOf(' ', posDomovY + 1);
                                    s.p_domov_psc = posDomovY > 0 ? getData(16).Substring(0, posDomovY) : "";
                                    s.p_domov_mesto = posDomovY > 0 ? getData(16).Substring(posDomovY + 1) : getData(16);
                                    s.p_domov_telefon = getData(17);

                                    s.p_otec_meno = getData(18);
                                    s.p_otec_povolanie = getData(19);
                                    s.p_otec_domov_telefon = getData(20);
                                    s.p_otec_domov_ulica = getData(21);
                                    posDomovY = getData(22).IndexOf(' ');
                                    if (posDomovY <= 3)
                                        posDomovY = getData(22).IndexOf(' ', posDomovY + 1);
                                    s.p_otec_domov_psc = posDomovY > 0 ? getData(22).Substring(0, posDomovY) : "";
                                    s.p_otec_domov_mesto = posDomovY > 0 ? getData(22).Substring(posDomovY + 1) : getData(22);
                                    s.p_otec_zamestnavatel = getData(23);

                                    s.p_matka_meno = getData(24);
                                    s.p_matka_povolanie = getData(25);
                                    s.p_matka_domov_telefon = getData(26);
                                    s.p_matka_domov_ulica = getData(27);
                                    posDomovY = getData(28).IndexOf(' ');
                                    if (posDomovY <= 3)
                                        posDomovY = getData(28).IndexOf(' ', posDomovY + 1);
                                    s.p_matka_domov_psc = posDomovY > 0 ? getData(28).Substring(0, posDomovY) : "";
                                    s.p_matka_domov_mesto = posDomovY > 0 ? getData(28).Substring(posDomovY + 1) : getData(28);
                                    s.p_matka_zamestnavatel = getData(29);

                                    s.p_cislo_op = getData(49);//pridane zrejme v istej verzii
                                    s.p_cislo_pasu= getData(50);
                                    s.p_poistenie = getData(51);
                                    // Three note columns are joined with line breaks, so empty
                                    // columns still leave blank lines.
                                    s.p_poznamka = getData(30) + "\r\n" + getData(52) + "\r\n" + getData(53);
                                    s.p_mobil = getData(57); // v import subore je prazdne teraz
                                    s["p_TypUplatnuje"] = m_Form.m_DataManag.GetLastPoskytovatelTyp();//pridam aspon najpouzivanejsiu poskytovatel, pzd zrejme nema v dbf...
                                    s["YearID"] = m_Form.m_CurrentYear;
           
                                    //a nakoniec to dam (ak neupdatujeme)
                                    if (add)
                                    {
                                        // A new pupil gets a fresh ID and copy 0, and its
                                        // dependent records are created through AddAllStudentDatas
                                        // before the row itself joins the table.
                                        s["StudentID"] = m_Form.m_DataManag.GetNewID();
                                        s["Kopia"] = 0;
                                        //a teraz standardne treba pridat riadok
                                        m_Form.m_DataManag.AddAllStudentDatas((int)s["StudentID"], m_Form.m_CurrentYear, (int)s["Kopia"],false);
                                        m_Form.GetDataSet().Tables["Student"].Rows.Add(s);
                                    }
                                    
                                }
                                catch (Exception ex)
                                {
                                    // A failure affects only this line; the crash is recorded and
                                    // the name is logged, and the loop continues with the next
                                    // line.
                                    Tools.EvidujCrash(ex);
                                    m_Form.m_UserConsole.Add("Nastala chyba pri importe: " + surname + " " + name);
                                }
                            }
                            else //ucitel
                            {
                                UcitelRow u = null;
                                DataRow[] drs = null;
                                // Employees are matched by the same escaped surname and name
                                // filter as pupils, with the same rules for zero, one or several
                                // matches.
                                string selectFilter="p_priezvisko='"+ surname.Replace("'","''")+"' and p_meno='"+name.Replace("'","''")+"'";
                                if (forceOverwrite)
                                    drs=m_Form.GetDataSet().Ucitel.Select(selectFilter);
                                if (drs == null || drs.Length == 0)
                                {
                                    add = true;
                                    u = m_Form.GetDataSet().Ucitel.NewUcitelRow();
                                }
                                else if (drs.Length == 1)
                                {
                                    add = false;
                                    u = (UcitelRow)drs[0];
                                }
                                else
                                {
                                    m_Form.m_UserConsole.Add("Učiteľov s menom '" + surname + " " + name + "' už máte viac, údaje treba zadať manuálne.");
                                    continue;
                                }
                                u.p_priezvisko = surname;
                                u.p_meno = name;
                                try
                                {
                                    u["TitulID_pred"] = m_Form.m_DataManag.GetTitulID(importBA.TranslateTitul(getData(2)));
                                    // The job text comes from column 9, or column 8 when 9 is
                                    // empty, and is lowercased for the substring tests below.
                                    string f = getData(9).ToLower();
                                    if (f == "")
                                        f = getData(8).ToLower();
                                    // The first matching substring decides the employee type, and
                                    // anything unmatched gets 4; for example "zástupca riaditeľa"
                                    // contains both "zást" and "riad" and gets 3 because "zást" is
                                    // tested first.
                                    if (f.IndexOf("kuchár") >= 0)
                                        u.TypZamestnanca = 11;
                                    else if (f.IndexOf("údržbár") >= 0)
                                        u.TypZamestnanca = 1;
                                    else if (f.IndexOf("upratov") >= 0)
                                        u.TypZamestnanca = 10;
                                    else if (f.IndexOf("zást") >= 0)
                                        u.TypZamestnanca = 3;
                                    else if (f.IndexOf("riad") >= 0)
                                        u.TypZamestnanca = 2;
                                    else
                                        u.TypZamestnanca = 4;

                                    // Gender uses the same mapping as for pupils, but is read from
                                    // column 31.
                                    u["p_pohlavie"] = (getData(31) == "" ? DBNull.Value : (object)(getData(31).ToLower() == "m" ? 1 : 2));
                                    u["p_narodeny_datum"] = importBA.ParsujDatum(getData(30));
                                    u.p_rodne_cislo = getData(32);

                                    u.p_domov_ulica = getData(42);
                                    u.p_domov_mesto = getData(43);
                                    u.p_domov_telefon = getData(44);
                                    u.p_mobil = getData(45);

                                    // Only new employees get an ID and are added to the table;
                                    // matched rows have already been changed in place.
                                    if (add)
                                    {
                                        u["UcitelID"] = m_Form.m_DataManag.GetNewID();
                                        m_Form.GetDataSet().Tables["Ucitel"].Rows.Add(u);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Tools.EvidujCrash(ex);
                                    m_Form.m_UserConsole.Add("Nastala chyba pri importe: " + surname + " " + name);
                                }
                            }
                            // Advances once per processed line, including lines that failed inside
                            // the try.
                            m_Form.mainProgress.MoveNext();
                        }

                    }
                    // Clearing the shared field array keeps getData from reading a stale line
                    // after the file is closed.
                    data = null;
                    sr.Close();

                    if (pass == 0)
                    {
                        // Pupil changes are saved together with their dependent records; employees
                        // only need their own table saved.
                        m_Form.m_DataManag.Update("Student");
                        m_Form.m_DataManag.UpdateAllStudentDatas();
                    }
                    else
                    {
                        m_Form.m_DataManag.Update("Ucitel");
                    }

                }
            }
            m_Form.mainProgress.Close();
            // Any console message, whether a duplicate name or a failed line, triggers the notice
            // and the modal list of affected people.
            if (m_Form.m_UserConsole.Count() > 0)
            {
                MessageBox.Show("Pri načítaní niektorých údajov vznikla chyba. Zoznam týchto žiakov alebo učiteľov bude zobrazený. Skontrolujte si prosím následne ich údaje.", "evbeRa Agenda - Oznam");
                m_Form.m_UserConsole.ShowModally(null, false);
            }
            
            return true;

        }
    }
}
