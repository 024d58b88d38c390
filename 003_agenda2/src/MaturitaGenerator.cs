/*
 * Builds an exam timetable: it reads students' exam records, committees and rooms from the main
 * form's dataset, turns each exam into an Odpoved, and searches at random for room and time slots
 * that break no rule. Prepare must run before Generate, because Prepare builds the room and
 * committee index maps and, through CheckPreconditions, fills Odpovede and Predmety. Generate
 * repeats TryToGenerate, which picks committees, orders the answers and places them with BackTrack
 * into the per-room lists in Ucebne. It scores each finished timetable with ComputeBadness, tries
 * swaps that lower the score, keeps a DeepCopy of the best result and writes that result to the
 * database. CheckPostConditions checks a timetable against the same rules and reports each problem
 * to the user console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using MainTools;

namespace agenda2
{

public class MaturitaGenerator {


    /// <summary>
    /// Cap on the number of attempts in Generate. The loop effectively ends through Die, a closed
    /// progress window or a failed progress refresh.
    /// </summary>
    private const int PocetRozvrhov = Int32.MaxValue;

    /// <summary>
    /// Counts CheckKonflikt calls during one attempt. TryToGenerate resets it, and its only use is
    /// in the run log.
    /// </summary>
    private int pocetCheckKonflikt = 0;
    private MainForm m_Form;
    public List<Odpoved> Odpovede;
    private Dictionary<int, List<int>> Predmety; // predmetID -> komisieID
    private int PocetUcebni;
    /// <summary>
    /// One list per room index (the position in UcebneIDs), holding that room's answers in the
    /// order they were placed. GetNextTimeForUcebna treats the last element as the latest answer in
    /// the room.
    /// </summary>
    private List<Odpoved>[] Ucebne;
    private int[] UcebneIDs; // Z cisla -> ID
    private Dictionary<int, int> UcebneID2Por; // ID -> Z cisla
    private int[] KomisieIDs; // Z cisla -> ID
    private Dictionary<int, int> KomisieID2Por; // ID -> Z cisla
    /// <summary>
    /// Symmetric matrix indexed by committee position. Generate fills it from KonfliktKomisie, so a
    /// true entry marks two committees whose sittings must not overlap.
    /// </summary>
    private bool[,] KonfliktKomisieMatrix;
    private System.Collections.Generic.List<Vynimka> Vynimky;
    private DateTime FirstDay;
    private DateTime LastDay;
    private DateTime Morning;
    private DateTime Evening;
    private TimeSpan KomisiePauza;
    private TimeSpan ZiakPauza;
    private TimeSpan VyhodnoteniePauza;
    private int VyhodnoteniePo;
    /// <summary>
    /// Limits on evaluation breaks per committee, counted before and after the two hour thresholds
    /// that JePredObedom and JePoObede compare against.
    /// </summary>
    int MaxPrestavokKomisiePredObedom;
    int MaxPrestavokKomisiePredObedomCas;
    int MaxPrestavokKomisiePoObede;
    int MaxPrestavokKomisiePoObedeCas;
    int MaxHodinStudenta;
    int MaxDniStudenta;
    int MaxPredmetovStudentaZaDen;
    bool UprednostniRovnakeTriedyVKomisiiZaDen;
    private int Termin;
    private int MinZiakovVecer;
    private bool RespectKomisie;
    private System.Collections.Generic.List<KomisiaKonflikt> KonfliktKomisie;
    private System.Collections.Generic.List<ZiakVynimka> ZiakVynimky;
    private Hashtable PredmetUcebne;
    private Hashtable KomisiaUcebne;
    /// <summary>
    /// For each committee position, the room indexes it may use. Prepare fills it with the
    /// committee's own room if one is set, otherwise with the subject's rooms that still exist.
    /// GetHintUcebne reads it.
    /// </summary>
    private int[][] UcebnePreKomisiu;

    private int[] PokusovUcebne; // Kolko krat sme sa pokusili umiestnit nasu komisiu do ucebne a 
                                    // vsade je konflikt. Potom sa snazime posunut nasu komisiu do neskorsieho
                                    // casu a skusit este raz.
    private System.DateTime[] NextTimeForUcebna; 
    /// <summary>
    /// Starts at 50, but TryToGenerate redraws it from 1 to 49 on every attempt.
    /// GetNextTimeForUcebna divides a room's failure count by it to get how many one-hour shifts to
    /// apply.
    /// </summary>
    private int PocetPokusovPredPosunutimDnaUcebne = 50;
    /// <summary>
    /// Redrawn from 1 to 999 on every attempt. BackTrack multiplies it by fact(run length) to get
    /// how many failed placements it tolerates before it moves a committee's answers to the end.
    /// </summary>
    private int PocetVrteniKopyPredPresunutimNakoniec = 100;
    /// <summary>
    /// Upper bound on how many times one attempt may move committee groups or switch committees
    /// before BackTrack gives up. TryToGenerate redraws it.
    /// </summary>
    int PocetMaxPrehodeniSkupin = 100;
    private System.TimeSpan JedenDen = new System.TimeSpan(1, 0, 0, 0, 0);
    private System.TimeSpan TriDni = new System.TimeSpan(3, 0, 0, 0, 0);
    /// <summary>
    /// Per committee position, how many times BackTrack has moved the remaining answers away from
    /// this committee. No committee is left more than three times in one attempt.
    /// </summary>
    private int[] PocetZmienKomisie;
    /// <summary>
    /// Chance, in percent, that BackTrack tries to pull an answer back to an earlier empty day of
    /// the room. TryToGenerate redraws it from 0 to 99.
    /// </summary>
    int PercentNaVratenieDoMinulosti = 80;
    private List<Odpoved>[] BestUcebne;
    /// <summary>
    /// Start value whose Sum is over fifty million, so the first finished timetable is compared
    /// against a very large bar.
    /// </summary>
    private Badness BestBadness = new Badness(99999, 99999, 9999, 99999, new TimeSpan(999, 0, 0, 0, 0), 99999, new Dictionary<int, int>(), 99999, 99999, 99999, 99999);
    Random rnd = new Random();
    /// <summary>
    /// Shared monitor object. Every call into the progress window made from the generating thread
    /// runs under a lock on it.
    /// </summary>
    public string lockString = "";
    bool PripravaDvajaNaraz = true;
    /// <summary>
    /// When Run is false, Generate suspends its own thread at the start of the next attempt, and
    /// another thread must resume it. m_bRunning is false only while it is suspended.
    /// </summary>
    public bool Run = true;
    public bool debug_kalendar = false;
    public bool m_bRunning = true;
    /// <summary>
    /// When set, Generate returns false at the next attempt without writing anything.
    /// </summary>
    public bool Die = false;
    private frmMaturitaProgress m_Progress;
    /// <summary>
    /// Five-second margin used when testing whether two intervals clash or follow one another, so
    /// answers placed right after each other are treated as adjacent.
    /// </summary>
    TimeSpan timeEpsilon = new TimeSpan(0, 0, 5);
    /// <summary>
    /// Set by BackTrack when every answer has been placed. TryToGenerate returns it.
    /// </summary>
    private bool Succes;
    int pocetPrehodeniSkupin = 0;
    
    // KONSTRUKTOR unitny test,
    public MaturitaGenerator(MainForm m_Form, frmMaturitaProgress m_Progress, MaturitaParams mp)
    {

        // Test-time constructor that takes every setting from MaturitaParams. FirstDay and LastDay
        // get the morning and evening times of day, and Morning and Evening reuse them, because
        // MorningForDay and EveningForDay use only their time of day. Generate needs the
        // m_Progress given here.
        this.m_Form = m_Form;
        this.FirstDay = CombineDayAndTime(mp.FirstDay, mp.Morning);
        this.LastDay = CombineDayAndTime(mp.LastDay, mp.Evening);
        this.Morning = FirstDay;
        this.Evening = LastDay;
        this.Vynimky = mp.Vynimky;
        this.KomisiePauza = mp.KomisiePauza;
        this.ZiakPauza = mp.ZiakPauza;
        this.MinZiakovVecer = mp.MinZiakovVecer;
        this.VyhodnoteniePauza = mp.VyhodnoteniePauza;
        this.VyhodnoteniePo = mp.VyhodnoteniePo;
        this.RespectKomisie = mp.RespectKomisie;
        this.KonfliktKomisie = mp.KonfliktKomisie;
        this.ZiakVynimky = mp.ZiakVynimky;
        this.MaxPrestavokKomisiePredObedom = mp.MaxPrestavokKomisiePredObedom;
        this.MaxPrestavokKomisiePredObedomCas = mp.MaxPrestavokKomisiePredObedomCas;
        this.MaxPrestavokKomisiePoObede = mp.MaxPrestavokKomisiePoObede;
        this.MaxPrestavokKomisiePoObedeCas = mp.MaxPrestavokKomisiePoObedeCas;
        this.MaxHodinStudenta = mp.MaxHodinStudenta;
        this.MaxDniStudenta = mp.MaxDniStudenta;
        this.MaxPredmetovStudentaZaDen = mp.MaxPredmetovStudentaZaDen;
        this.UprednostniRovnakeTriedyVKomisiiZaDen = mp.UprednostniRovnakeTriedyVKomisiiZaDen;
        this.PripravaDvajaNaraz = mp.PripravaDvajaNaraz; 
        this.Termin = mp.Termin; 
        this.m_Progress = m_Progress;
    }

    // KONSTRUKTOR platnej komponenty
    public MaturitaGenerator(MainForm m_Form, int termin)
    {

        // Reads the settings from a dialog that is created but never shown and is disposed once
        // read. m_Progress stays null. The break limits, KonfliktKomisie and ZiakVynimky are not
        // set here and keep their default values.
        this.m_Form = m_Form;
        this.m_Progress = null;

        frmMaturitnyRozpis frm = new frmMaturitnyRozpis(m_Form, false, termin);
        // These are dates only, so FirstDay is midnight here, unlike in the constructor above.
        this.FirstDay = frm.calendarFirstDay.Value.Date;
        this.LastDay = frm.calendarLastDay.Value.Date;
        this.Morning = frm.calendarMorning.Value;
        this.Evening = frm.calendarEvening.Value;
        this.Vynimky = new System.Collections.Generic.List<Vynimka>();
        foreach (ListViewItem item in frm.listViewPrestavky.Items) {
            Vynimky.Add((Vynimka)item.Tag);
        }
        this.KomisiePauza = new System.TimeSpan(0, (int)frm.numericKomisiaChangeTime.Value, 0);
        this.ZiakPauza = new System.TimeSpan(0, (int)frm.numericStudentChangeTime.Value, 0);
        this.MinZiakovVecer = (int)frm.numericMinStudentsBeforeEvening.Value;
        this.MaxHodinStudenta = (int)frm.numericMaxHodinStudenta.Value;
        this.MaxDniStudenta = (int)frm.numericMaxDniStudenta.Value;
        this.MaxPredmetovStudentaZaDen = (int)frm.numericMaxPredmetovStudentaZaDen.Value;
        this.UprednostniRovnakeTriedyVKomisiiZaDen = frm.checkUprednostniRovnakeTriedyVKomisiiZaDen.Checked;
        this.PripravaDvajaNaraz = frm.checkPripravaDvajaNaraz.Checked; 
        this.VyhodnoteniePauza = new System.TimeSpan(0, (int)frm.numericCasNaVyhodnotenie.Value, 0);
        this.VyhodnoteniePo = (int)frm.numericVyhodnoteniePo.Value;
        this.RespectKomisie = frm.radioKomisieRespect.Checked;
        this.Termin = termin;
        frm.Dispose();
    }

    /// <summary>
    /// Counts the Maturita rows whose YearID is the form's current year.
    /// </summary>
    int GetPocetStudentov()
    {
        return ((MainDataSet.MaturitaRow[])m_Form.GetDataSet().Maturita.Select("YearID=" + m_Form.m_CurrentYear)).Length;
    }

    /// <summary>
    /// Builds new per-room lists holding Odpoved.DeepCopy of each entry. Later changes to Ucebne's
    /// lists therefore do not touch the result. Only the first PocetUcebni lists are read.
    /// </summary>
    List<Odpoved>[] DeepCopy (List<Odpoved>[] Ucebne) {
        List<Odpoved>[] res = new List<Odpoved>[PocetUcebni];
        for (int i = 0; i < PocetUcebni; i++) {
            res[i] = new System.Collections.Generic.List<Odpoved>();
            for (int j = 0; j < Ucebne[i].Count; j++) {
                res[i].Add(Ucebne[i][j].DeepCopy());
            }
        }
        return res;
    }



    // vracia false iff uz dalej nema zmysel pokracovat. napr: nie su platne komisie, chyby v datach
    public bool Prepare()
    {

        

        // preletiet vsetky odpovede, a vytvorit predmety maturovane
        bool open = m_Form.m_DataManag.SafeOpenConnection();
        // Reloads every table that CheckPreconditions and the Odpoved objects read, then hands the
        // flag from SafeOpenConnection back to SafeCloseConnection.
        m_Form.m_DataManag.FillStudents();
        m_Form.m_DataManag.FillMaturita();
        m_Form.m_DataManag.FillMaturitaOpravna();
        m_Form.m_DataManag.FillKomisia();
        m_Form.m_DataManag.FillPredmetAjVyprsane();
        m_Form.m_DataManag.FillUcebna();
        m_Form.m_DataManag.FillStudentProperty();

        m_Form.m_DataManag.SafeCloseConnection(open);

        // Room index x is the row's position in the Ucebna table. UcebneIDs and UcebneID2Por map
        // between that index and the room ID, and every room-indexed array here uses the index.
        PocetUcebni = m_Form.GetDataSet().Ucebna.Count;
        UcebneIDs = new int[m_Form.GetDataSet().Ucebna.Count];
        UcebneID2Por = new Dictionary<int,int>();
        int x = 0;
        foreach (MainDataSet.UcebnaRow ucebnaRow in m_Form.GetDataSet().Ucebna)
        {
            UcebneIDs[x] = ucebnaRow.UcebnaID;
            UcebneID2Por[ucebnaRow.UcebnaID] = x;
            x++;
        }

        
        

        // Only committees valid on the first exam day get an index. CheckPreconditions reports
        // answers that name any other committee as invalid.
        System.Collections.Generic.List<MainDataSet.KomisiaRow> Komisie = new System.Collections.Generic.List<MainDataSet.KomisiaRow>();
        foreach (MainDataSet.KomisiaRow kom in m_Form.GetDataSet().Komisia)
        {
            if (frmVynimka.KomisiaJePlatna(kom, FirstDay.Date))
            {
                Komisie.Add(kom);
            }
        }
        KomisieIDs = new int[Komisie.Count];
        KomisieID2Por = new Dictionary<int, int>();
        x = 0;
        foreach (MainDataSet.KomisiaRow komisiaRow in Komisie)
        {
            KomisieIDs[x] = komisiaRow.KomisiaID;
            KomisieID2Por[komisiaRow.KomisiaID] = x;
            x++;
        }

        // New, empty containers. CheckPreconditions fills Odpovede and Predmety, and
        // PredmetInUcebna fills PredmetUcebne lazily.
        Odpovede = new System.Collections.Generic.List<Odpoved>();
        Predmety = new Dictionary<int, List<int>>();
        Ucebne = new List<Odpoved>[PocetUcebni];
        PredmetUcebne = new Hashtable();
        KomisiaUcebne = new Hashtable();


        // On failure the errors are already on the user console, and the room lists per committee
        // are not built.
        if (!CheckPreconditions())
        {
            return false;
        }

        // Maps committee ID to its fixed room ID, or to 0 when it has none. PredmetInUcebna lets a
        // nonzero value override the subject's room list.
        KomisiaUcebne = new Hashtable();
        UcebnePreKomisiu = new int[KomisieIDs.Length][];
        foreach (MainDataSet.KomisiaRow komisia in Komisie)
        {
            // A null room reads as 0, which means the committee has no fixed room.
            int ucebnaID = komisia.IsUcebnaIDNull() ? 0 : komisia.UcebnaID;
            if (ucebnaID != 0 && !UcebneID2Por.ContainsKey(ucebnaID))
            {
                // TO sa stava ak vo vlastnosti mame zadane cislo ucebne, ktoru
                // sme nasledne vymazali.
                ucebnaID = 0;
            }
            KomisiaUcebne.Add(komisia.KomisiaID, ucebnaID);
            MainDataSet.PredmetRow predmetRow = null;

            int[] ucebnePreTuKomisiu = null;
            if (ucebnaID != 0)
            {
                // A committee with a fixed room gets exactly that one room index.
                ucebnePreTuKomisiu = new int[1] { UcebneID2Por[ucebnaID] };
            }
            else
            {
                // Without a fixed room, the allowed rooms are the IDs parsed from the subject's
                // p_maturita_ucebne text, with IDs no longer in the Ucebna table dropped. If the
                // subject row is missing, no text is parsed.
                int predmetID = komisia.PredmetID;
                predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                PredmetUcebna pu = new PredmetUcebna(m_Form);
                if (predmetRow != null)
                {
                    pu.InitFromString(predmetRow["p_maturita_ucebne"].ToString());
                }
                System.Collections.ArrayList dovolene = new System.Collections.ArrayList();
                for (int i = 0; i < pu.Count; i++)
                {
                    int ucebnaIDInPredmet = pu.Get(i);
                    if (UcebneID2Por.ContainsKey(ucebnaIDInPredmet))
                    {
                        dovolene.Add(UcebneID2Por[ucebnaIDInPredmet]);
                    }
                }
                ucebnePreTuKomisiu = new int[dovolene.Count];
                for (int i = 0; i < dovolene.Count; i++)
                {
                    ucebnePreTuKomisiu[i] = (int)dovolene[i];
                }
            }

            
            UcebnePreKomisiu[KomisieID2Por[komisia.KomisiaID]] = ucebnePreTuKomisiu;
            // No usable room is an error unless the subject row exists with a positive
            // p_maturita_nerozpisujesa value.
            if (ucebnePreTuKomisiu.Length == 0)
            {
                // Ak je skupina pre viacero skupin, tak normalne nema ziadnu ucebnu, ale pouzije
                // sa pr kazdu skupinu zvlast. Preto nechceme error
                if (predmetRow == null && !komisia.IsPredmetIDNull()) 
                {
                    predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(komisia.PredmetID);
                }
                if (predmetRow == null || predmetRow.Isp_maturita_nerozpisujesaNull() || predmetRow.p_maturita_nerozpisujesa <= 0)
                {
                    m_Form.m_UserConsole.Add("Komisia " + komisia["Nazov"] + " nemá kde skúšať.");
                }
            }


        }

        // Succeeds only if the console is still empty. CheckPreconditions cleared it at its start,
        // so messages from it and from the loop above both count.
        return m_Form.m_UserConsole.Count() == 0;
    }

    /// <summary>
    /// Main search loop. It builds the committee conflict matrix once, then on each attempt checks
    /// for pause or stop, refreshes progress, runs TryToGenerate, and for a success scores it, may
    /// improve it by swaps and keeps it if it beats the best. Only the best timetable is written to
    /// the database.
    /// </summary>
    public bool Generate()
    {
        MainTools.Tools.EvidujRunLog("Generovanie - start");
        // Committees must be chosen before RemainingBadness, because that method reads
        // komisiaCislo and KomisiaMaxZiakovZaDen. TryToGenerate chooses them again on each
        // attempt.
        ZvolKomisie();

        // Lower bound on committee-days, the ceiling of answers per committee divided by its daily
        // maximum. For example, 30 answers with 24 per day give (30+23)/24 = 2.
        m_Progress.SetMinKomisioDni(RemainingBadness(0));


        int rozvrhovUspesne = 0;
        DateTime start = System.DateTime.Now;
        double celkovaBadnessSoctovana = 0;
        int KomisiePocet = KomisieIDs.Length;
        // Pairs that name the same committee, or a committee without an index, are skipped. The
        // diagonal therefore stays false.
        KonfliktKomisieMatrix = new bool[KomisiePocet, KomisiePocet];
        for (int i = 0; i < KomisiePocet; i++)
        {
            for (int j = 0; j < KomisiePocet; j++)
            {
                KonfliktKomisieMatrix[i, j] = false;
            }
        }
        foreach (KomisiaKonflikt konfl in KonfliktKomisie)
        {
            if (konfl.KomisiaID1 != konfl.KomisiaID2)
            {
                int por1 = KomisieID2Por.ContainsKey(konfl.KomisiaID1) ? KomisieID2Por[konfl.KomisiaID1] : -1;
                int por2 = KomisieID2Por.ContainsKey(konfl.KomisiaID2) ? KomisieID2Por[konfl.KomisiaID2] : -1;
                if (por1 >= 0 && por2 >= 0)
                {
                    KonfliktKomisieMatrix[por1, por2] = true;
                    KonfliktKomisieMatrix[por2, por1] = true;
                }
            }
        }
        for (int tryNum = 0; tryNum < PocetRozvrhov; tryNum++){
            // Suspending the current thread needs an outside resume. m_bRunning lets the UI see
            // that the thread is paused.
            if (!Run)
            {
                MainTools.Tools.EvidujRunLog("Suspending");
                m_bRunning = false;
                System.Threading.Thread.CurrentThread.Suspend();
                m_bRunning = true;
                MainTools.Tools.EvidujRunLog("Resumed");
            }
            if (Die)
            {
                return false;
            }
            // The progress window can close on the UI thread at any time, so Koniec is checked
            // again under the lock before the window is touched.
            if (m_Progress == null || m_Progress.Koniec){
                return false;
            }
            lock (lockString) {
                if (m_Progress == null || m_Progress.Koniec){
                    return false;
                }
                try
                {
                    // Any exception from the progress window stops generation with false.
                    m_Progress.RefreshNextStep(tryNum + 1);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            // NextTimeForKomisia goes through the exceptions once, in list order. Sorting them by
            // start lets a push past one exception still be checked against the ones that start
            // later.
            if (Vynimky != null)
            {
                Vynimky.Sort(new VynimkaCmp());
            }
            bool succ = TryToGenerate();
            if (debug_kalendar)
            {
                succ = true;
            }
           
            if (succ){
                // Scores the finished timetable in full. The score is added to the running total
                // whether or not it is good.
                Badness badness = ComputeBadness(true, 1000000);
                rozvrhovUspesne++;
                double badnessValue = badness.Sum;
                // Aj zle rozvrhy sa pocitaju do statistiky priemernej badness.
                celkovaBadnessSoctovana += badnessValue;

                // Ak mame viac ako 100 rozvrhov a tento nevyzera dobre, tak preusporiadame 
                // najlepsi rozvrh.
                if (tryNum > 100)
                {
                    // After 100 attempts, a timetable scoring worse than twice the best plus 10
                    // is, on every fifth success, replaced by a copy of the best. For example,
                    // with best 200 the bar is 410. Odpovede is rebuilt from the copied room lists
                    // so that the swaps below act on the same objects as Ucebne.
                    if (badnessValue > BestBadness.Sum * 2 + 10 && BestUcebne != null)
                    {
                        if (rozvrhovUspesne % 5 == 0)
                        {
                            Ucebne = DeepCopy(BestUcebne);
                            badness = ComputeBadness(true, 1000000);
                            badnessValue = badness.Sum;
                            Odpovede = new List<Odpoved>();
                            foreach (System.Collections.Generic.List<Odpoved> lo in Ucebne)
                            {
                                foreach (Odpoved od in lo)
                                {
                                    Odpovede.Add(od);
                                }
                            }
                        }
                    }
                    // Local search runs only on timetables spread over at most 5 days and within
                    // 10% of the best score. It swaps two answers of the same subject, committee,
                    // level and durations, and keeps a swap only if both still pass CheckKonflikt
                    // and the sum drops.
                    if (tryNum > 100 && badness.RozptylDni <= 5 && badnessValue < BestBadness.Sum * 1.10)
                    {
                        int lastI = -1;
                        // Runs at most max(2n, 1000) rounds for n answers.
                        for (int cnt = 0; cnt < Math.Max(Odpovede.Count * 2, 1000); cnt++)
                        {
                            // Stops once n rounds in a row bring no gain. For example, with n =
                            // 300 and the last gain at round 50, the loop ends at round 351.
                            if (lastI + Odpovede.Count < cnt)
                            {
                                // Ak mame prejdene cely rozsah ale zmena nenastala, tak skoncime.
                                break;
                            }
                            bool wasComputed = false;
                            Odpoved Vymen = Odpovede[rnd.Next(Odpovede.Count)];
                            // Asi v 25% prípadoch vyberie odpoveď žiaka, ktorý maturuje aspoň 3 dni.
                            if (rnd.Next(100) <= 25)
                            {
                                // The scan runs from the end, so it takes the last answer in
                                // Odpovede whose student is examined on 3 or more days.
                                for (int i = Odpovede.Count - 1; i >= 0; i--)
                                {
                                    if (DniZiaka(Odpovede[i].GetStudentID()) >= 3)
                                    {
                                        Vymen = Odpovede[i];
                                        break;
                                    }
                                }
                                
                            }
                            
                            for (int i = 0; i < Odpovede.Count; i++)
                            {
                                Odpoved zaco = Odpovede[i];
                                if (zaco == Vymen)
                                {
                                    continue;
                                }
                                // Only answers with the same subject, committee, level and both
                                // durations can trade places, so each keeps slots of the right
                                // length.
                                if (zaco.predmetID != Vymen.predmetID || zaco.komisiaID != Vymen.komisiaID
                                    || zaco.Uroven != Vymen.Uroven || zaco.DlzkaOdpovede != Vymen.DlzkaOdpovede
                                    || zaco.DlzkaPripravy != Vymen.DlzkaPripravy)
                                {
                                    continue;
                                }
                                // Swaps before checking, because CheckKonflikt reads the answers'
                                // own Start and room and scans Ucebne as it is now.
                                VymenDveOdpovede(Vymen, zaco);
                                if (CheckKonflikt(Vymen) && CheckKonflikt(zaco)) {
                                    Badness novaBadness = ComputeBadness(false, badnessValue);
                                    if (novaBadness != null) {
                                        double novaValue = novaBadness.Sum;
                                        // The first swap that lowers the sum is kept. wasComputed
                                        // then blocks the undo below, and the scan starts again
                                        // with a new random answer.
                                        if (novaValue < badnessValue) {
                                            wasComputed = true;
                                            Console.WriteLine("Oplatilo sa vymenit: " + novaValue
                                                + " vs " + badnessValue + " pri z=" + cnt);
                                            badness = novaBadness;
                                            badnessValue = novaValue;
                                            lastI = cnt;
                                            break;
                                        }

                                    }
                                }
                                
                                // Ak to nebol lepsi navrh, tak vratime zmeny.
                                if (!wasComputed)
                                {
                                    // VymenDveOdpovede reverses itself, so a second call restores
                                    // both answers and their list positions.
                                    VymenDveOdpovede(Vymen, zaco);
                                }
                            }
                        }
                    }
                }
                if (badnessValue < BestBadness.Sum)
                {
                    BestBadness = badness;
                    // Stored as a copy, because the next TryToGenerate clears and refills the
                    // lists in Ucebne.
                    BestUcebne = DeepCopy(Ucebne);
                    lock (lockString)
                    {
                        m_Progress.RefreshBest(badness.TotalDays, badness.KomisioDni, badness.KomisioDlzka, badness.KomisioUcebne, badness.Sum, badness.ZiakoDni, badness.ZiakoDnoPocty, badness.RozptylDni);
                    }
                }
                MainTools.Tools.EvidujRunLog("Generovanie: OK "+tryNum+".:"+badness.Sum+" vs "+BestBadness.Sum + "; " + this.PocetPokusovPredPosunutimDnaUcebne 
                + ";" + this.PocetVrteniKopyPredPresunutimNakoniec+";"+this.pocetPrehodeniSkupin
                + ";" + this.PocetMaxPrehodeniSkupin + ";" + this.pocetCheckKonflikt);
                
                if (debug_kalendar)
                {
                    return true;
                }
            }
        }
        
        if (BestUcebne == null)
        {
            return false;
        }
        else
        {
            // Ucebne is pointed at the best lists so that WriteToDatabase saves those.
            Ucebne = BestUcebne;
            WriteToDatabase();
            return true;
        }
    }

    /// <summary>
    /// Swaps start times and rooms (both ID and index) of two answers, then swaps their slots in
    /// the room lists, so each list keeps only answers whose room is that list's room and keeps its
    /// time order. It throws if either answer is missing from its list.
    /// </summary>
    private void VymenDveOdpovede (Odpoved vymen, Odpoved zaco)
    {
        // Vymena Time;
        DateTime TmpTime = zaco.Start;
        zaco.Start = vymen.Start;
        vymen.Start = TmpTime;

        // Vymena ucebne;
        int tmp = zaco.ucebnaID;
        zaco.ucebnaID = vymen.ucebnaID;
        vymen.ucebnaID = tmp;
        int tmpCislo = zaco.UcebnaCislo;
        zaco.UcebnaCislo = vymen.UcebnaCislo;
        vymen.UcebnaCislo = tmpCislo;

        // After the field swap, zaco carries vymen's former room, so this is the list that still
        // holds vymen. The next lookup likewise finds the list that still holds zaco.
        System.Collections.Generic.List<Odpoved> Vymen_ucebna = Ucebne[UcebneID2Por[zaco.ucebnaID]];
        int Vymen_index = -1;
        System.Collections.Generic.List<Odpoved> Zaco_ucebna = Ucebne[UcebneID2Por[vymen.ucebnaID]];
        int Zaco_index= -1;
        for (int i = 0; i < Vymen_ucebna.Count; i++)
        {
            if (Vymen_ucebna[i] == vymen)
            {
                Vymen_index = i;
                break;
            }
        }
        for (int i = 0; i < Zaco_ucebna.Count; i++)
        {
            if (Zaco_ucebna[i] == zaco)
            {
                Zaco_index = i;
                break;
            }
        }
        // Each answer takes the other's slot. When both share a room, this swaps their two
        // positions in one list.
        if (Vymen_index != -1 && Zaco_index != -1)
        {
            Vymen_ucebna[Vymen_index] = zaco;
            Zaco_ucebna[Zaco_index] = vymen;
        }
        else
        {
            throw new Exception("ucebne");
        }
    }

    /// <summary>
    /// True once any attempt has finished since this object was made.
    /// </summary>
    public bool FoundRozvrh()
    {
        return BestUcebne != null;
    }

    /// <summary>
    /// Flattens the best timetable room by room. Within each room, answers stay in placement order.
    /// </summary>
    public System.Collections.Generic.List<Odpoved> BestRozvrh()
    {
        if (BestUcebne == null)
        {
            return null;
        }
        else
        {
            System.Collections.Generic.List<Odpoved> res = new System.Collections.Generic.List<Odpoved>();
            foreach (System.Collections.Generic.List<Odpoved> lo in BestUcebne) {
                res.AddRange(lo);
            }
            return res;
        }
    }

    

    /// <summary>
    /// Scores the current Ucebne with several penalties, each worked out in its own pass over the
    /// room lists, and wraps them in a Badness whose Sum weighs them. Callers compare Sum values,
    /// so the weights in Badness.Sum decide which timetable wins.
    /// </summary>
    public Badness ComputeBadness (bool write,
                                   double limit)
    {

        // Builds a set of dates for each committee. KomisioDni is the total number of days
        // committees sit.
        Dictionary <int, Dictionary <DateTime, object> > komisie = new Dictionary<int, Dictionary<DateTime, object>>();
        foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
        {
            foreach (Odpoved odpoved in ucebna)
            {
                if (komisie.ContainsKey(odpoved.komisiaID))
                {
                    if (!komisie[odpoved.komisiaID].ContainsKey(odpoved.Start.Date))
                    {
                        komisie[odpoved.komisiaID].Add(odpoved.Start.Date, null);
                    }
                }
                else
                {
                    Dictionary<DateTime,object> cmp = new Dictionary<DateTime, object>();
                    cmp.Add(odpoved.Start.Date, null);
                    komisie.Add(odpoved.komisiaID, cmp);
                }
            }
        }
        int KomisioDni = 0;
        foreach (Dictionary<DateTime, object> comp in komisie.Values)
        {
            KomisioDni += comp.Count;
        }

        // For each committee, the days from its first to its last date, inclusive. The extra hour
        // guards against truncating TotalDays below a whole day. Subtracting KomisioDni leaves the
        // idle days inside those spans. For example, sittings on Monday and Wednesday give 2+1 = 3
        // days minus 2 used, so 1.
        int KomisioDlzka = 0;
        foreach (Dictionary<DateTime, object> comp in komisie.Values)
        {
            DateTime min = System.DateTime.MaxValue;
            DateTime max = System.DateTime.MinValue;
            foreach (DateTime date in comp.Keys)
            {
                if (date < min)
                {
                    min = date;
                }
                if (date > max)
                {
                    max = date;
                }
            }
            System.TimeSpan TSpan = max - min + new TimeSpan(1, 0, 0);
            KomisioDlzka += (int)TSpan.TotalDays + 1;
        }
        KomisioDlzka -= KomisioDni;

        // -----------------------------------
        // Mame viac miestnosti pre jednu komisiu,
        // to by sme mali penalizovat, lebo potom
        // musi komisia chodit pomedzi roznymi miestnostami.
        // -----------------------------------
        Dictionary<int, Dictionary<int, object>> komisieMiestnosti = new Dictionary<int, Dictionary<int, object>>();
        foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
        {
            foreach (Odpoved odpoved in ucebna)
            {
                if (komisieMiestnosti.ContainsKey(odpoved.komisiaID))
                {
                    if (!komisieMiestnosti[odpoved.komisiaID].ContainsKey(odpoved.UcebnaCislo))
                    {
                        komisieMiestnosti[odpoved.komisiaID].Add(odpoved.UcebnaCislo, null);
                    }
                }
                else
                {
                    Dictionary<int, object> cmp = new Dictionary<int, object>();
                    cmp.Add(odpoved.UcebnaCislo, null);
                    komisieMiestnosti.Add(odpoved.komisiaID, cmp);
                }
            }
        }
        // Squares the number of rooms each committee uses, so one room costs 1 and two rooms cost
        // 4.
        int KomisioUcebne = 0;
        foreach (Dictionary<int, object> comp in komisieMiestnosti.Values)
        {
            KomisioUcebne += comp.Count * comp.Count;
        }

        int TotalDays;
        int RozptylDni;
        TimeSpan RanneOkna = new TimeSpan(0, 0, 0, 0, 0);
        // Answers starting more than six days after FirstDay add their distance in weeks. For
        // example, an answer 10 days in adds 10/7 ≈ 1.43, and Sum weighs this by 500.
        DateTime StopSkoro = FirstDay + new TimeSpan(6, 0, 0, 0);
        double ZleNeskoreDni = 0;
        DateTime maxDatum = FirstDay.Date;
        {
            Hashtable dni = new Hashtable();
            foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
            {
                foreach (Odpoved odpoved in ucebna)
                {
                    if (odpoved.Start > StopSkoro)
                    {
                        ZleNeskoreDni += (odpoved.Start.Subtract(FirstDay).TotalDays / 7);
                    }
                    if (!dni.ContainsKey(odpoved.Start.Date))
                    {
                        dni.Add(odpoved.Start.Date, null);
                    }
                    if (odpoved.Start.Date > maxDatum)
                    {
                        maxDatum = odpoved.Start.Date;
                    }
                }
            }
            // TotalDays counts distinct exam dates. RozptylDni counts the days from FirstDay to
            // the last date, inclusive, so weekends and gaps count too.
            int StartDni = dni.Count;
            TimeSpan span = maxDatum - FirstDay.Date;
            int EndDni = span.Days + 1;
            // For each room and date, the gap between that day's morning time and the room's first
            // start is added to RanneOkna.
            foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
            {
                Hashtable ZaciatkyDni = new Hashtable();
                foreach (Odpoved odpoved in ucebna)
                {
                    if (!ZaciatkyDni.ContainsKey(odpoved.Start.Date))
                    {
                        ZaciatkyDni.Add(odpoved.Start.Date, odpoved.Start);
                    }
                    else if ((DateTime)ZaciatkyDni[odpoved.Start.Date] > odpoved.Start)
                    {
                        ZaciatkyDni[odpoved.Start.Date] = odpoved.Start;
                    }
                }
                foreach (DateTime odpoved in ZaciatkyDni.Values)
                {
                    RanneOkna += odpoved - MorningForDay(odpoved);
                }

            }
            TotalDays = StartDni;
            RozptylDni = EndDni;
        }

        // ZiakoDni is the root mean square of days per student, and ZiakoDnoPocty is a histogram
        // of how many students have each day count. For example, students with 1 and 3 days give
        // sqrt((1+9)/2) ≈ 2.24.
        double ZiakoDni = 0;
        Dictionary<int, int> ZiakoDnoPocty = new Dictionary<int, int>();
        Dictionary<int, Dictionary<DateTime, object>> ziaciDni = new Dictionary<int, Dictionary<DateTime, object>>();
        foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
        {
            foreach (Odpoved odpoved in ucebna)
            {
                if (!ziaciDni.ContainsKey(odpoved.GetStudentID()))
                {
                    Dictionary<DateTime, object> ZaciatkyDni = new Dictionary<DateTime, object>();
                    ZaciatkyDni.Add(odpoved.Start.Date, null);
                    ziaciDni.Add(odpoved.GetStudentID(), ZaciatkyDni);
                }
                else
                {
                    Dictionary<DateTime, object> ZaciatkyDni = ziaciDni[odpoved.GetStudentID()];
                    if (!ZaciatkyDni.ContainsKey(odpoved.Start.Date))
                    {
                        ZaciatkyDni.Add(odpoved.Start.Date, null);
                    }
                }
            }
        }
            
        foreach (Dictionary<DateTime, object> lm in ziaciDni.Values)
        {
            if (ZiakoDnoPocty.ContainsKey(lm.Count))
            {
                ZiakoDnoPocty[lm.Count]++;
            } 
            else 
            {
                ZiakoDnoPocty[lm.Count] = 1;
            }
            
            ZiakoDni += lm.Count * lm.Count;
        }
        ZiakoDni = Math.Sqrt(ZiakoDni / ziaciDni.Count);

        // ---------------------------------------------------------
        // Ak maju zaci v jeden den skuskiat viac krat s tou istou komisiou, tak
        // to zle vyzera. Preto si pamatame tento ukazovatel nespokojnosti.
        // ---------------------------------------------------------
        int ViacTriedVKomisiiZaDenPocetKonfliktov = 0;
        // Inside each room, answers are grouped by committee and day of month and counted per
        // class. Any group with more than one class adds all its answers. For example, 3 from one
        // class and 2 from another add 5, and a single class adds 0.
        if (UprednostniRovnakeTriedyVKomisiiZaDen)
        {
            foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
            {
                // komisia#den -> trieda -> pocet
                Dictionary<string, Dictionary<int, int>> studentDeviceDayIdKomisiaIdTriedaIdPocet = null;
                foreach (Odpoved odpoved in ucebna)
                {

                    if (studentDeviceDayIdKomisiaIdTriedaIdPocet == null)
                    {
                        studentDeviceDayIdKomisiaIdTriedaIdPocet = new Dictionary<string, Dictionary<int, int>>();
                    }

                    String komisiaIDdanyDen = odpoved.komisiaID.ToString() + '#' + odpoved.Start.Date.Day;
                    Dictionary<int, int> iTriedaIdPocet = null;
                    if (studentDeviceDayIdKomisiaIdTriedaIdPocet.ContainsKey(komisiaIDdanyDen))
                    {
                        iTriedaIdPocet = studentDeviceDayIdKomisiaIdTriedaIdPocet[komisiaIDdanyDen];
                    }
                    if (iTriedaIdPocet == null)
                    {
                        iTriedaIdPocet = new Dictionary<int, int>(10);
                        studentDeviceDayIdKomisiaIdTriedaIdPocet.Add(komisiaIDdanyDen, iTriedaIdPocet);
                    }

                    int triedaID = odpoved.GetTriedaID();
                    if (iTriedaIdPocet.ContainsKey(triedaID))
                    {
                        iTriedaIdPocet[triedaID] = iTriedaIdPocet[triedaID] + 1;
                    }
                    else
                    {
                        iTriedaIdPocet[triedaID] = 1;
                    }
                }

                if (studentDeviceDayIdKomisiaIdTriedaIdPocet != null && studentDeviceDayIdKomisiaIdTriedaIdPocet.Count >= 1)
                {
                    foreach (Dictionary<int, int> komisie_pocet in studentDeviceDayIdKomisiaIdTriedaIdPocet.Values)
                    {
                        if (komisie_pocet.Count > 1)
                        {
                            foreach (int pocet in komisie_pocet.Values)
                            {
                                ViacTriedVKomisiiZaDenPocetKonfliktov += pocet;
                            }
                        }
                    }
                }
            }
        }


        // Per room and date, it finds the earliest answer whose GetDobrovolny is true and the
        // latest answer whose GetDobrovolny is false. If the flagged one comes first, the seconds
        // between them are added. For example, 9:00 against 11:00 adds 7200, which is 0.02 in Sum.
        double PovinnychPredDobrovolnymiSekund = 0;
        foreach (System.Collections.Generic.List<Odpoved> ucebna in Ucebne)
        {
            Dictionary <DateTime, DateTime> DobrovolnyNajskor = new Dictionary<DateTime, DateTime>();
            Dictionary <DateTime, DateTime> PovinnyNajneskor = new Dictionary<DateTime, DateTime>();
            foreach (Odpoved o in ucebna) {
                DateTime den = o.Start.Date;
                if (o.GetDobrovolny()) {
                    if (!DobrovolnyNajskor.ContainsKey(den)) {
                        DobrovolnyNajskor.Add(den, DateTime.MaxValue);
                    }
                    if (DobrovolnyNajskor[den] == DateTime.MaxValue || o.Start.CompareTo(DobrovolnyNajskor[den]) < 0) {
                        DobrovolnyNajskor[den] = o.Start;
                    }
                } else {
                    if (!PovinnyNajneskor.ContainsKey(den)) {
                        PovinnyNajneskor.Add(den, DateTime.MinValue);
                    }
                    if (PovinnyNajneskor[den] == DateTime.MinValue || o.Start.CompareTo(PovinnyNajneskor[den]) >= 0) {
                        PovinnyNajneskor[den] = o.Start;
                    }
                }
            }
            
            foreach (DateTime datum in DobrovolnyNajskor.Keys) {
                if (PovinnyNajneskor.ContainsKey(datum)) {
                    if (! (DobrovolnyNajskor[datum] == DateTime.MaxValue || PovinnyNajneskor[datum] == DateTime.MinValue)) {
                        if (DobrovolnyNajskor[datum].CompareTo(PovinnyNajneskor[datum]) < 0) {
                            PovinnychPredDobrovolnymiSekund += (PovinnyNajneskor[datum].Subtract(DobrovolnyNajskor[datum])).TotalSeconds;
                        }
                    }
                }
            }
        }

        Badness badness = new Badness(KomisioDni, KomisioDlzka, KomisioUcebne, TotalDays, RanneOkna, ZiakoDni, ZiakoDnoPocty, ZleNeskoreDni, RozptylDni, ViacTriedVKomisiiZaDenPocetKonfliktov, PovinnychPredDobrovolnymiSekund);
        return badness;
    }

    /// <summary>
    /// Fisher–Yates shuffle in place using the shared rnd. The overload below does the same for an
    /// ArrayList.
    /// </summary>
    public void ShuffleArrayList(List<Odpoved> list) {
        for (int i = list.Count; i > 0; i--) {

            // Randomly pick a position.
            int pick = rnd.Next(i);

            // Save the value at that position.
            Odpoved tmp = list[pick];

            // Move the item at the current position to 
            // the position that we just picked.
            list[pick] = list[i - 1];

            // Put the value that we picked at the
            // current position.
            list[i - 1] = tmp;
        }
    }
    public void ShuffleArrayList(System.Collections.ArrayList list) {
        for (int i = list.Count; i > 0; i--) {

            // Randomly pick a position.
            int pick = rnd.Next(i);

            // Save the value at that position.
            object tmp = list[pick];

            // Move the item at the current position to 
            // the position that we just picked.
            list[pick] = list[i - 1];

            // Put the value that we picked at the
            // current position.
            list[i - 1] = tmp;
        }
    }

    /// <summary>
    /// True when two different students of the same committee have overlapping answer intervals.
    /// Only CheckPostConditions uses this and the preparation variant below.
    /// </summary>
    private 
    bool KryjuSaOdpovede(Odpoved a, Odpoved b) {
        if (a.komisiaID != b.komisiaID) {
            return false;
        }
        if (a.GetStudentID() == b.GetStudentID()) {
            return false;
        }
        return TimeInterval.Intersect(a.IntervalOdpoved, b.IntervalOdpoved);
    }
    private
    bool KryjuSaPripravy(Odpoved a, Odpoved b) {
        if (a.komisiaID != b.komisiaID) {
            return false;
        }
        if (a.GetStudentID() == b.GetStudentID()) {
            return false;
        }
        return TimeInterval.Intersect(a.IntervalPriprava, b.IntervalPriprava);
    }


    
    /// <summary>
    /// Result of OdpovedeZiakaNaraz. CheckPostConditions maps each value to its own error message.
    /// </summary>
    private enum ZiakNarazDovod {
        OK,
        NarazOdpoveda,
        KratkaPrestavka,
        MaxHodinPrekrocene,
    }

    /// <summary>
    /// Compares two answers of the same student on the same date. With ZiakPauza added, an overlap
    /// is a short break unless the bare intervals also overlap. Otherwise, a union spanning over
    /// MaxHodinStudenta hours fails. For example, with a 30-minute pause, 8:00–8:35 and 9:00 gives
    /// a short break, and with a 4-hour limit, 8:00–8:35 and 12:00–12:35 is over the limit.
    /// </summary>
    private
    ZiakNarazDovod OdpovedeZiakaNaraz(Odpoved a, Odpoved b) {
        if (a.GetStudentID() != b.GetStudentID()) {
            return ZiakNarazDovod.OK;
        }
        if (a.Start.Date != b.Start.Date) {
            return ZiakNarazDovod.OK;
        }
        TimeInterval Cela_i = new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede + ZiakPauza);
        TimeInterval Cela_j = new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede + ZiakPauza);
        if (TimeInterval.Intersect(Cela_i, Cela_j)) {
            TimeInterval Odpoved_i = new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede);
            TimeInterval Odpoved_j = new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede);
            if (TimeInterval.Intersect(Odpoved_i, Odpoved_j)) {
                return ZiakNarazDovod.NarazOdpoveda;
            } else {
                return ZiakNarazDovod.KratkaPrestavka;
            }
        }
        if (a.Start.Date == b.Start.Date) {
            TimeInterval pripravaAodpovedAdnes = new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede);
            TimeInterval pripravaBodpovedBdnes = new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede);
            TimeInterval prepojenie = TimeInterval.Union(pripravaAodpovedAdnes, pripravaBodpovedBdnes);
            if (prepojenie.Span.TotalMinutes > this.MaxHodinStudenta * 60) {
                return ZiakNarazDovod.MaxHodinPrekrocene;
            }
        }
        return ZiakNarazDovod.OK;
    }

    /// <summary>
    /// Checks whether the committee of answer a would clash with answer b. Called with the placed
    /// answer first. In one room, b's preparation may overlap a, and only b's answer plus
    /// KomisiePauza must stay clear of a, shortened by timeEpsilon. In different rooms, both whole
    /// intervals, including the pause for moving, must not overlap.
    /// </summary>
    bool KomisieZasadajuNaraz(Odpoved a, Odpoved b)
    {
        if (a.komisiaID != b.komisiaID)
        {
            return false;
        }
        if (a.UcebnaCislo == b.UcebnaCislo)
        {
            if (a.Start.Day != b.Start.Day)
            {
                return false;
            }
            bool jakoby = TimeInterval.Intersect(new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede - timeEpsilon), new TimeInterval(b.Start + b.DlzkaPripravy, b.DlzkaOdpovede + KomisiePauza));
            return jakoby;
        }
        else
        {
            return TimeInterval.Intersect(new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede + KomisiePauza), new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede + KomisiePauza));
        }
    }

    /// <summary>
    /// Committees marked as conflicting in KonfliktKomisieMatrix may not sit at overlapping times,
    /// pause included. The diagonal is false, so one committee never conflicts with itself here.
    /// </summary>
    bool KomisieKonflikt(Odpoved a, Odpoved b)
    {
        if (KonfliktKomisieMatrix[a.komisiaCislo, b.komisiaCislo])
        {
            return TimeInterval.Intersect(new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede + KomisiePauza), new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede + KomisiePauza));
        }
        return false;
    }

    /// <summary>
    /// Two committees sharing a room need non-overlapping intervals, including the change pause.
    /// Answers of the same committee are left to KomisieZasadajuNaraz.
    /// </summary>
    bool UcebneNaraz(Odpoved a, Odpoved b)
    {
        if (a.ucebnaID != b.ucebnaID)
        {
            return false;
        }
        if (a.komisiaID == b.komisiaID)
        {
            return false;
        }
        bool both = TimeInterval.Intersect(new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede + KomisiePauza), new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede + KomisiePauza));
        return both;
    }

    /// <summary>
    /// True if any time window listed for this student in ZiakVynimky overlaps the answer's
    /// preparation and answer. ZiakVynimky must be set.
    /// </summary>
    private bool ZiakVynimka (Odpoved odpoved)
    {
        foreach (ZiakVynimka vyn in ZiakVynimky)
        {
            if (vyn.StudentID == odpoved.GetStudentID())
            {
                if (TimeInterval.Intersect(new TimeInterval(vyn.Start, vyn.End - vyn.Start), new TimeInterval(odpoved.Start, odpoved.DlzkaPripravy + odpoved.DlzkaOdpovede)))
                {
                    return true;
                }
            }
        }
        return false;
    }

    // Vracia true iff je skupina povolena v ucebni
    private bool PredmetInUcebna (Odpoved odpoved)
    {
        // A committee with a fixed room allows only that room, whatever its subject lists.
        int ucebnaID = odpoved.ucebnaID;
        int komisiaID = odpoved.komisiaID;
        if (KomisiaUcebne.ContainsKey(komisiaID))
        {
            int ucebnaKomisie = (int) KomisiaUcebne[komisiaID];
            if (ucebnaKomisie != 0)
            {
                return ucebnaKomisie == ucebnaID;
            }
        }
        int predmetID = odpoved.GetPredmetID();
        // Cache miss: the subject's room text is parsed, and whether this room is listed is stored
        // under subject then room ID. Each pair is parsed at most once per generator.
        if (!PredmetUcebne.ContainsKey(predmetID) || !((Hashtable)PredmetUcebne[predmetID]).ContainsKey(ucebnaID))
        {
            // Kedze v jednej vlastnosti je viacero ciarkou oddelenych
            // cislo ucebni, tak si ich preskladame rozumnejsim sposobom do Hashtable tabulky.
            PredmetUcebna pucebna = new PredmetUcebna(m_Form);
            pucebna.InitFromString(odpoved.GetPredmetRow()["p_maturita_ucebne"].ToString());
            if (!PredmetUcebne.ContainsKey(predmetID))
            {
                PredmetUcebne.Add(predmetID, new Hashtable());
            }
            ((Hashtable)PredmetUcebne[predmetID]).Add(ucebnaID, pucebna.Contains(ucebnaID));
        }

        // The nested cast assumes the entry was stored above, which is the case on every path
        // reaching here.
        return ((bool)((Hashtable)PredmetUcebne[predmetID])[ucebnaID]);
    }

    /// <summary>
    /// Counts the distinct dates on which the student has a placed answer.
    /// </summary>
    int DniZiaka(int StudentID) {
        Dictionary<DateTime, bool> denne = new Dictionary<DateTime,bool>();
        for (int cnt = 0; cnt < this.PocetUcebni; cnt++) {
            foreach (Odpoved odpoved in Ucebne[cnt]) {
                if (odpoved.GetStudentID() == StudentID) {
                    denne[odpoved.Start.Date] = true;
                }
            }
        }
        return denne.Count;
    }

    // Vracia pocet inych odpovedi ziaka v ten isty den
    private int OdpovediZiakaZaDen (Odpoved odpoved)
    {
        // Answers with mozeBytStvrty set are not counted, and CheckKonflikt skips the daily limit
        // for such an answer itself.
        int res = 0;
        DateTime den = odpoved.Start.Date;
        for (int cnt = 0; cnt < Ucebne.Length; cnt++)
        {
            List<Odpoved> ucebna = Ucebne[cnt];
            foreach (Odpoved komp in ucebna)
            {
                if (odpoved != komp && odpoved.GetStudentID() == komp.GetStudentID() && !komp.mozeBytStvrty)
                {
                    if (den == komp.Start.Date)
                    {
                        res ++;
                    }
                }
            }
        }
        return res;
   }

    /// <summary>
    /// Date from day and time of day, down to milliseconds, from time. Kind and ticks below one
    /// millisecond are dropped.
    /// </summary>
    private DateTime CombineDayAndTime(DateTime day, DateTime time)
    {
        return new DateTime(day.Year, day.Month, day.Day, time.Hour, time.Minute, time.Second, time.Millisecond);
    }


    private DateTime MorningForDay(DateTime day)
    {
        return CombineDayAndTime(day, this.Morning);
    }

    private DateTime EveningForDay(DateTime day)
    {
        return CombineDayAndTime(day, this.Evening);
    }

    /// <summary>
    /// True if dt is after that day's evening time.
    /// </summary>
    private bool IsTooLate (DateTime dt)
    {
        return dt > EveningForDay(dt);
    }

    /// <summary>
    /// Friday moves three days ahead to Monday and every other day moves one day ahead, so a
    /// Saturday lands on Sunday. NextTimeForKomisia moves weekend results again.
    /// </summary>
    private DateTime NextDayMorning(DateTime dt)
    {
        if (dt.DayOfWeek == System.DayOfWeek.Friday)
        {
            DateTime dd = dt + TriDni;
            return this.MorningForDay(dd);
        }
        else
        {
            DateTime dd = dt + JedenDen;
            return this.MorningForDay(dd);
        }
    }

    /// <summary>
    /// Moves the answer start one hour later. If the answer would then end after evening, it
    /// returns the next working morning plus preparation. For example, 15:30 with a 20-minute
    /// answer and evening at 16:00 goes to the next morning.
    /// </summary>
    private DateTime NextHalfDay(DateTime dt, Odpoved odpoved)
    {
        DateTime dd = dt + new TimeSpan(1, 0, 0);
        
        // ak je ten cas hned aj neskoro, tak posunieme na dalsi den, zaciatok
        if (this.IsTooLate(dd + odpoved.DlzkaOdpovede))
        {
            return this.NextDayMorning(dt) + odpoved.DlzkaPripravy;
        }
        return dd;
    }

    /// <summary>
    /// Times here are answer starts, that is Start plus preparation. It moves such a time past
    /// evening and past every exception for all committees (-1) or this one. After a jump it keeps
    /// to the morning limit and skips weekends and late hours. Exceptions are checked once in list
    /// order, which Generate sorted by start.
    /// </summary>
    private DateTime NextTimeForKomisia(DateTime dt, Odpoved odpoved)
    {

        DateTime dd = dt;

        // Ak je uz velmi neskoro, tak posunie na dalsi den
        if (IsTooLate(dd + odpoved.DlzkaOdpovede))
        {
            dd = NextDayMorning(dd) + odpoved.DlzkaPripravy;
        }

        // Ak je nieco v intervale, tak ideme na koniec intervalu
        foreach (Vynimka vyn in Vynimky)
        {
            if (vyn.KomisiaID == -1 || vyn.KomisiaID == odpoved.komisiaID)
            {
                if (TimeInterval.Intersect(new TimeInterval(vyn.Start, vyn.End - vyn.Start), new TimeInterval(dd - odpoved.DlzkaPripravy, odpoved.DlzkaPripravy + odpoved.DlzkaOdpovede)))
                {
                    // Jumps so the preparation begins right at the exception's end, then, if
                    // needed, to that day's morning plus preparation.
                    dd = vyn.End + odpoved.DlzkaPripravy;
                    DateTime dalsiRano = MorningForDay(dd) + odpoved.DlzkaPripravy;
                    // musime zobrat najskorsi zaciatok
                    if (dd < dalsiRano)
                    {
                        dd = dalsiRano;
                    }
                    if (dd.DayOfWeek == DayOfWeek.Saturday)
                    {
                        dd = NextDayMorning(dd) + odpoved.DlzkaPripravy;
                    }
                    if (dd.DayOfWeek == DayOfWeek.Sunday)
                    {
                        dd = NextDayMorning(dd) + odpoved.DlzkaPripravy;
                    }
                    // A start at 22:00 or later, or one whose answer would end after evening, goes
                    // to the next working morning.
                    if (dd.Hour >= 22 || IsTooLate(dd + odpoved.DlzkaOdpovede))
                    {
                        dd = NextDayMorning(dd) + odpoved.DlzkaPripravy;
                    }

                }
            }
        }
        
        return dd;
    }
    
    /// <summary>
    /// Whole answer lengths that fit between dt and evening. For example, 15:00 to 17:00 with
    /// 15-minute answers gives 8. CheckPreconditions reports zero lengths, because this divides by
    /// the answer length.
    /// </summary>
    private int KolkoZiakovSaDaStihnutDoVecera (DateTime dt, Odpoved o)
    {
        TimeSpan span = EveningForDay(dt) - dt;
        return (int) (span.Ticks / o.DlzkaOdpovede.Ticks);
    }

    /// <summary>
    /// Counts every answer assigned to the committee, whether placed yet or not.
    /// </summary>
    private int ZiakovKomisie (int KomisiaID)
    {
        int ziakov = 0;
        foreach (Odpoved o in Odpovede)
        {
            if (o.komisiaID == KomisiaID)
            {
                ziakov++;
            }
        }
        return ziakov;
    }

    /// <summary>
    /// True when the two answers overlap or meet within timeEpsilon. If either committee prepares
    /// during evaluation, only the answer parts are compared.
    /// </summary>
    private bool Nadvazuje (Odpoved a, Odpoved b)
    {
        if (a.KomisiaPripravaPocasVyhodnotenia || b.KomisiaPripravaPocasVyhodnotenia)
        {
            return TimeInterval.Intersect(new TimeInterval(a.Start + a.DlzkaPripravy, a.DlzkaOdpovede + timeEpsilon),
                                            new TimeInterval(b.Start + b.DlzkaPripravy, b.DlzkaOdpovede + timeEpsilon));
        }
        else
        {
            return TimeInterval.Intersect(new TimeInterval(a.Start, a.DlzkaPripravy + a.DlzkaOdpovede + timeEpsilon),
                                            new TimeInterval(b.Start, b.DlzkaPripravy + b.DlzkaOdpovede + timeEpsilon));
        }
    }

    /// <summary>
    /// Counts back from the room's last answer over answers on dt's date that each follow the next
    /// one without a gap. It stops at the first gap or date change and ignores the committee.
    /// </summary>
    private int ZiakovVUcebniTenDenTejKomisie (System.Collections.Generic.List<Odpoved> ucebna, DateTime dt, int KomisiaID)
    {
        int ziakov = 0;
        DateTime ciara = dt.Date;
        for (int i = ucebna.Count - 1; i >= 0; i--)
        {
            if (ucebna[i].Start.Date == ciara && (i == ucebna.Count - 1 || Nadvazuje(ucebna[i+1], ucebna[i])))
            {
                ziakov++;
            }
            else
            {
                break;
            }
        }
        return ziakov;
    }

    /// <summary>
    /// Counts every answer on that date in this room for this committee, gaps included.
    /// </summary>
    private int ZiakovVUcebniTenDenTejKomisie2(System.Collections.Generic.List<Odpoved> ucebna, DateTime dt, int KomisiaID)
    {
        int ziakov = 0;
        DateTime ciara = dt.Date;
        for (int i = ucebna.Count - 1; i >= 0; i--)
        {
            if (ucebna[i].Start.Date == ciara && ucebna[i].komisiaID == KomisiaID)
            {
                ziakov++;
            }
        }
        return ziakov;
    }

    /// <summary>
    /// Walks back from the room's second-to-last answer while answers are on dt's date, belong to
    /// the committee and start at or after the hour odKedyCasHodina. It counts each place where an
    /// answer does not follow on into its successor.
    /// </summary>
    private int PocetPrestavokKomisie(System.Collections.Generic.List<Odpoved> ucebna, int odKedyCasHodina, DateTime dt, int KomisiaID)
    {
        int prestavok = 0;
        DateTime ciara = dt.Date;
        for (int i = ucebna.Count - 2; i >= 0; i--)
        {
            DateTime tst = ucebna[i].Start;
            if (tst.Hour < odKedyCasHodina) {
                break;
            }
            if (ucebna[i].Start.Date == ciara && ucebna[i].komisiaID == KomisiaID)
            {
                // ak je naslednik moj, tak je to OK.
                if (!Nadvazuje(ucebna[i + 1], ucebna[i]))
                {
                    prestavok++;
                }
            }
            else
            {
                break;
            }
        }
        return prestavok;
    }

    /// <summary>
    /// Hour thresholds from the settings. A time between them counts as neither, and then an
    /// evaluation break is always added.
    /// </summary>
    private bool JePredObedom (DateTime dt)
    {
        return dt.Hour < this.MaxPrestavokKomisiePredObedomCas;
    }

    private bool JePoObede(DateTime dt)
    {
        return dt.Hour >= this.MaxPrestavokKomisiePoObedeCas;
    }

    /// <summary>
    /// Answers of different UrovenSimple need their own preparation time or a break between them.
    /// </summary>
    private bool UrovneMozuBytPohromade(Odpoved a, Odpoved b)
    {
        return a.UrovenSimple == b.UrovenSimple;
    }

    // -----------------------------------------------------------------
    // Najdeme najskorsi termin pred dnesnym dnom, kedy ucebna este neskusa.
    // Ak taky nie je, tak vraciame DateTime.MinValue.
    // -----------------------------------------------------------------
    private DateTime GetVhodnyCasZMinulosti(List<Odpoved> ucebna, Odpoved odpoved, DateTime dnes)
    {
        // Steps forward one working morning at a time from FirstDay, at most 20 steps. It returns
        // the first day before dnes on which this room has no answer, as a preparation start, or
        // MinValue once it reaches dnes's date.
        DateTime dnesD = dnes.Date;
        DateTime casBuduciDen = NextTimeForKomisia(MorningForDay(FirstDay) + odpoved.DlzkaPripravy, odpoved);
        for (int x = 0; x < 20; x++)
        {
            DateTime denBuduciD = casBuduciDen.Date;
            if (denBuduciD >= dnesD)
            {
                // dosiahli sme dnesny den, vhodny termin v minulosti nie je.
                return DateTime.MinValue;
            }
            bool dniDuplicity = false;
            for (int i = 0; i < ucebna.Count; i++) {
                if (ucebna[i].Start.Date == denBuduciD)
                {
                    dniDuplicity = true;
                    break;
                }
            }
            if (!dniDuplicity)
            {
                break;
            }
            casBuduciDen = NextTimeForKomisia(NextDayMorning(casBuduciDen) + odpoved.DlzkaPripravy, odpoved);
        }
        return casBuduciDen - odpoved.DlzkaPripravy;
    }

    /// <summary>
    /// Earliest preparation start for the answer in this room. It works out where the answer's own
    /// start can fall after the room's last answer, then adds break rules, evening and daily
    /// limits, exceptions, shifts for repeated failures and the room's stored lower bound, and
    /// finally subtracts the preparation length. posunuliSme reports a failure shift.
    /// </summary>
    private DateTime GetNextTimeForUcebna(System.Collections.Generic.List<Odpoved> ucebna, Odpoved odpoved, int pokusovUcebne, out bool posunuliSme, int ucebnaIndex)
    {
        posunuliSme = false;

        DateTime KedyNajskor;
        Odpoved posledna;
        // An empty room starts at FirstDay's morning plus preparation, moved past exceptions.
        if (ucebna.Count == 0)
        {
            posledna = null;
        }
        else
        {
            posledna = ucebna[ucebna.Count - 1];
        }
        if (posledna == null)
        {
            KedyNajskor = NextTimeForKomisia(MorningForDay(FirstDay) + odpoved.DlzkaPripravy, odpoved);
        }
        else
        {
            // Otherwise the next answer can start when the last one ends, before the adjustments
            // below.
            KedyNajskor = posledna.EndOdpovede;
            bool uzFakt = false;
            // ak ide o novu komisiu, tak posunieme o pripravu a prestavku na vymenu komisie.
            if (posledna.komisiaID != odpoved.komisiaID)
            {
                // A new committee needs preparation plus the change pause. If fewer than
                // MinZiakovVecer answers fit before evening and the committee has more students
                // than fit, it starts the next morning. For example, a start at 16:00 with evening
                // at 17:00 fits 4 answers of 15 minutes, below a minimum of 6.
                KedyNajskor = KedyNajskor + odpoved.DlzkaPripravy + this.KomisiePauza;
                int ZiakovKeStihnePredVecerom = KolkoZiakovSaDaStihnutDoVecera(KedyNajskor, odpoved);
                int studentovKomisie = ZiakovKomisie(odpoved.komisiaID);

                if (ZiakovKeStihnePredVecerom < MinZiakovVecer && studentovKomisie > ZiakovKeStihnePredVecerom)
                {
                    // Do vecera sa stihne malo ziakov, tak zacneme az na dalsi den.
                    KedyNajskor = NextDayMorning(KedyNajskor) + odpoved.DlzkaPripravy;
                }
            }
            else if (!UrovneMozuBytPohromade(posledna, odpoved))
            {
                // Same committee but a different level: if the current run is one short of or
                // equal to the block maximum, a break is forced. Otherwise one preparation length
                // is inserted.
                int pocetZiakov = ZiakovVUcebniTenDenTejKomisie(ucebna, KedyNajskor, odpoved.komisiaID);
                if (pocetZiakov == posledna.KomisiaMaxZiakovVBloku - 1 || pocetZiakov == posledna.KomisiaMaxZiakovVBloku)
                {
                    // Blok komisie je takmer plny, tak pred inou urovnou vynutime prestavku.
                    uzFakt = true;
                }
                else
                {
                    // Ina uroven zacne az po dalsej priprave.
                    KedyNajskor = KedyNajskor + odpoved.DlzkaPripravy;

                }
            }
            // Ak je predchadzajuca odpoved kratsia nez priprava novej a dvaja sa nemozu
            // pripravovat naraz, tak posunieme zaciatok.
            else if (!PripravaDvajaNaraz && posledna.DlzkaOdpovede < odpoved.DlzkaPripravy)
            {
                // The new preparation starts when the previous one ends, so two students never
                // prepare at once.
                KedyNajskor = posledna.EndPripravy + odpoved.DlzkaPripravy;

            }
            // A full run, or a forced break, adds the committee's evaluation pause. Before and
            // after the lunch thresholds, it is added only while the break count stays below the
            // limit. When the limit is reached and a break was forced, just one preparation is
            // added.
            int pocetZiakovNaten = ZiakovVUcebniTenDenTejKomisie(ucebna, KedyNajskor, odpoved.komisiaID);

            // Ak je blok plny, komisia potrebuje prestavku na vyhodnotenie.
            if (pocetZiakovNaten >= posledna.KomisiaMaxZiakovVBloku || uzFakt)
            {
                if (JePredObedom(KedyNajskor))
                {
                    // A threshold of 0 counts every break of the day so far.
                    int Prestavky = PocetPrestavokKomisie(ucebna, 0, KedyNajskor, odpoved.komisiaID);
                    if (Prestavky < this.MaxPrestavokKomisiePredObedom)
                    {
                        KedyNajskor += odpoved.KomisiaVyhodnoteniePauza;

                        if (!odpoved.KomisiaPripravaPocasVyhodnotenia)
                        {
                            // jedna priprava tam musi byt aj tak.
                            KedyNajskor += odpoved.DlzkaPripravy;
                        }
                    }
                    else if (uzFakt)
                    {
                        KedyNajskor += odpoved.DlzkaPripravy;
                    }
                }
                else if (JePoObede(KedyNajskor))
                {
                    int Prestavky = PocetPrestavokKomisie(ucebna, this.MaxPrestavokKomisiePoObedeCas, KedyNajskor, odpoved.komisiaID);
                    if (Prestavky < this.MaxPrestavokKomisiePoObede)
                    {
                        KedyNajskor += odpoved.KomisiaVyhodnoteniePauza;
                        if (!odpoved.KomisiaPripravaPocasVyhodnotenia)
                        {
                            // jedna priprava tam musi byt aj tak.
                            KedyNajskor += odpoved.DlzkaPripravy;
                        }
                    }
                    else if (uzFakt)
                    {
                        KedyNajskor += odpoved.DlzkaPripravy;
                    }
                }
                else
                {
                    KedyNajskor += odpoved.KomisiaVyhodnoteniePauza;
                    if (!odpoved.KomisiaPripravaPocasVyhodnotenia)
                    {
                        // jedna priprava tam musi byt aj tak.
                        KedyNajskor += odpoved.DlzkaPripravy;
                    }
                }
            }
            // Past evening, or the committee's daily quota in this room already reached, moves the
            // start to the next working morning.
            if (IsTooLate(KedyNajskor + odpoved.DlzkaOdpovede) || ZiakovVUcebniTenDenTejKomisie2(ucebna, KedyNajskor, odpoved.komisiaID) >= odpoved.KomisiaMaxZiakovZaDen)
            {
                KedyNajskor = NextDayMorning(KedyNajskor) + odpoved.DlzkaPripravy;
            }
            KedyNajskor = NextTimeForKomisia(KedyNajskor, odpoved);
        }

        // Each full batch of failures in this room adds a one-hour step. For example, 120 failures
        // with a batch of 50 give two steps. A stored room time other than MinValue (year 1)
        // becomes the new base first.
        int aaa = pokusovUcebne / PocetPokusovPredPosunutimDnaUcebne;
        if (aaa > 0)
        {
            // Ak sa v ucebni opakovane nedarilo umiestnit odpoved, tak posunieme cas
            // o poldni za kazdu davku neuspesnych pokusov.
            if (NextTimeForUcebna[ucebnaIndex].Year != 1)
            {
                KedyNajskor = NextTimeForUcebna[ucebnaIndex] + odpoved.DlzkaPripravy;
                KedyNajskor = NextTimeForKomisia(KedyNajskor, odpoved);
            }
            for (int i = 0; i < aaa; i++)
            {
                KedyNajskor = NextHalfDay(KedyNajskor, odpoved);
                KedyNajskor = NextTimeForKomisia(KedyNajskor, odpoved);
            }
            posunuliSme = true;
        }

        // Turns the answer start back into a preparation start, which is what Start holds.
        DateTime res = KedyNajskor - odpoved.DlzkaPripravy;

        // The result never falls before the room's stored lower bound, and when raised to it, it
        // is pushed past exceptions again.
        if (NextTimeForUcebna[ucebnaIndex] > res)
        {
            res = NextTimeForUcebna[ucebnaIndex];
            res = NextTimeForKomisia(res + odpoved.DlzkaPripravy, odpoved) - odpoved.DlzkaPripravy;
        }

        return res;
    }


    /// <summary>
    /// The run scanned starts at the answer itself and covers following answers with the same
    /// committee and level. The answer is removed and put back at a random index from karticka up
    /// to the run's end, so a run of one leaves it in place.
    /// </summary>
    private bool PresunKartickuNaNeskor(int karticka)
    {
        Odpoved odpoved = Odpovede[karticka];
        
        // Presunieme karticku na nahodne miesto v ramci jej skupiny.
        bool presunul = false;
        int i;
        for (i = karticka; i < Odpovede.Count; i++)
        {
            if (Odpovede[i].komisiaID == odpoved.komisiaID && Odpovede[i].UrovenSimple == odpoved.UrovenSimple)
            {
                presunul = true;
                continue;
            }
            break;
        }
        
        if (presunul)
        {
            Odpovede.RemoveAt(karticka);
            Odpovede.Insert(rnd.Next(karticka, i), odpoved);

        }
        else
        {
            WriteDebug("Presun o nulu");
        }
        return presunul;

    }

    /// <summary>
    /// Returns true if the answer, at its current Start and room, can stay in the timetable. The
    /// cheap checks come first: within LastDay, allowed room, student exceptions. Then comes a pass
    /// over every placed answer except itself, by reference, so it works whether or not the answer
    /// is already in Ucebne. The daily subject limit is checked last.
    /// </summary>
    private bool CheckKonflikt(Odpoved odpoved)
    {

        this.pocetCheckKonflikt ++;
        if (odpoved.EndOdpovede > LastDay)
        {
            return false;
        }
        if (!PredmetInUcebna(odpoved))
        {
            return false;
        }
        if (this.ZiakVynimka(odpoved))
        {
            return false;
        }

        for (int i = 0; i < this.PocetUcebni; i++)
        {
            foreach (Odpoved jiny in Ucebne[i])
            {
                if (jiny != odpoved)
                {
                    if (OdpovedeZiakaNaraz(jiny, odpoved) != ZiakNarazDovod.OK)
                    { 
                        return false;
                    }
                    if (KomisieZasadajuNaraz(jiny, odpoved))
                    {
                        return false;
                    }
                    if (KomisieKonflikt(jiny, odpoved))
                    {
                        return false;
                    }
                    if (UcebneNaraz(jiny, odpoved))
                    {
                        return false;
                    }    
                }
            }
        }
        if (!odpoved.mozeBytStvrty && OdpovediZiakaZaDen(odpoved) >= this.MaxPredmetovStudentaZaDen)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns -47 for an empty room. GetHintUcebne treats a room as continuing a committee only
    /// when this value equals the answer's committee ID.
    /// </summary>
    private int GetLastKomisiaIDForUcebna(System.Collections.Generic.List<Odpoved> ucebna)
    {
        if (ucebna.Count == 0)
        {
            return -47;
        }
        return ucebna[ucebna.Count - 1].komisiaID;
    }

    /// <summary>
    /// Length of the run from karticka of answers with the same committee and level, at least 1.
    /// </summary>
    private int GetVrchKopyPocet(int karticka)
    {
        Odpoved odpoved = Odpovede[karticka];
        int i;
        for (i = karticka + 1; i < Odpovede.Count && (Odpovede[i].komisiaID == odpoved.komisiaID && Odpovede[i].UrovenSimple == odpoved.UrovenSimple); i++) { };
        return (i - karticka);
    }

    private int GetVrchKopyPocet2(int karticka)
    {
        Odpoved prva = Odpovede[karticka];
        int i = karticka;
        int res = 0;
        while (i < Odpovede.Count)
        {
            if (! this.RovnakaSkupina(prva, Odpovede[i]))
            {
                break;
            }
            i++;
            res++;
        }
        return res;
    }

    /// <summary>
    /// Factorial for 0 to 6, and 1000 for anything larger. BackTrack uses it to scale its patience
    /// by the number of orders a run can take. For example, a run of 3 gives six times
    /// PocetVrteniKopyPredPresunutimNakoniec.
    /// </summary>
    private int fact(int n)
    {
        int fn = n;
        switch (fn)
        {
            case 0:
            case 1: return 1;
            case 2: return 2;
            case 3: return 6;
            case 4: return 24;
            case 5: return 120;
            case 6: return 720;
            default: return 1000;
        }
    }

    /// <summary>
    /// Orders candidate rooms: first, rooms whose last answer has the same committee, in random
    /// order, then rooms PredmetInUcebna accepts, then the rest. It writes each tested room into
    /// the answer, and BackTrack sets the final room before checking.
    /// </summary>
    private ArrayList GetHintUcebne(Odpoved odpoved)
    {
        ArrayList zLeveho = new ArrayList();
        ArrayList sRovnako = new ArrayList();
        ArrayList inaPohoda = new ArrayList();
        int[] ucebne = this.UcebnePreKomisiu[odpoved.komisiaCislo];
        int pocUcebni = ucebne.Length;
        for (int i = 0; i < pocUcebni; i++)
        {
            int ucebnaCislo = ucebne[i];
            if (GetLastKomisiaIDForUcebna(Ucebne[ucebnaCislo]) == odpoved.komisiaID)
            {
                zLeveho.Add(ucebnaCislo);
            }
            else
            {
                odpoved.UcebnaCislo = ucebnaCislo;
                odpoved.ucebnaID = UcebneIDs[ucebnaCislo];
                if (PredmetInUcebna(odpoved))
                {
                    sRovnako.Add(ucebnaCislo);
                }
                else
                {
                    inaPohoda.Add(ucebnaCislo);
                }
            }
        }
        
        ShuffleArrayList(zLeveho);
        if (zLeveho.Count == 0)
        {
            // Ucebne zoradime podla najskorsieho mozneho casu.
            bool posunul;
            // Only when no room continues the committee are the accepted rooms sorted by earliest
            // next start. This is an exchange sort that calls GetNextTimeForUcebna twice per
            // compared pair.
            for (int i = 0; i < sRovnako.Count; i ++) {
                for (int j = i + 1; j < sRovnako.Count; j++)
                {

                    if (GetNextTimeForUcebna(Ucebne[(int)sRovnako[j]], odpoved, PokusovUcebne[(int)sRovnako[j]], out posunul, (int)sRovnako[j])
                        < GetNextTimeForUcebna(Ucebne[(int)sRovnako[i]], odpoved, PokusovUcebne[(int)sRovnako[i]], out posunul, (int)sRovnako[i]))
                    {
                        int tmp = (int)sRovnako[j];
                        sRovnako[j] = sRovnako[i];
                        sRovnako[i] = tmp;
                    }
                }
            }            
        }

        ArrayList res = new System.Collections.ArrayList();
        res.AddRange(zLeveho);
        if (sRovnako.Count > 0)
        {
            res.AddRange(sRovnako);
        }
        if (inaPohoda.Count > 0)
        {
            res.AddRange(inaPohoda);
        }
        return res;
    }

    private bool RovnakaSkupina (Odpoved a, Odpoved b)
    {
        return a.komisiaID == b.komisiaID;
    }

    /// <summary>
    /// Takes every answer of the answer's committee, placed or not, out of Odpovede and out of
    /// every room, then appends them to the end of Odpovede in their old order. It returns how many
    /// were before karticka, so the caller's index points at the same next unplaced answer. For
    /// example, committee answers at 2, 5 and 7 with karticka 6 return 2.
    /// </summary>
    private int PresunSkupinu (Odpoved odpoved, int karticka)
    {
        System.Collections.Generic.List<Odpoved> pom = new System.Collections.Generic.List<Odpoved>();
        int i = 0;
        int vrtenieSkupiny = 0;
        while (i < this.Odpovede.Count)
        {
            if (this.RovnakaSkupina(Odpovede[i], odpoved))
            {
                pom.Add(Odpovede[i]);
                Odpovede.RemoveAt(i);
                if (i < karticka)
                {
                    vrtenieSkupiny++;
                    karticka--;
                }
            }
            else
            {
                i++;
            }
        }
        for (int cnt = 0; cnt < this.PocetUcebni; cnt++)
        {
            i = 0;
            while (i < Ucebne[cnt].Count)
            {
                if (RovnakaSkupina(Ucebne[cnt][i], odpoved))
                {
                    Ucebne[cnt].RemoveAt(i);
                } 
                else 
                {
                    i++;
                }
            }
        }
        Odpovede.AddRange(pom);
        return vrtenieSkupiny;
    }

    /// <summary>
    /// Sums, over committees with answers from karticka on, the ceiling of their answer count
    /// divided by their daily maximum. Each committee's maximum is taken from its last answer in
    /// that range.
    /// </summary>
    int RemainingBadness (int karticka)
    {
        int[] ZiakovKomisiu = new int[KomisieIDs.Length];
        int[] MaxZiakZaDen = new int[KomisieIDs.Length];
        for (int i = 0; i < ZiakovKomisiu.Length; i++)
        {
            ZiakovKomisiu[i] = 0;
            MaxZiakZaDen[i] = 0;
        }
        for (int i = karticka; i < Odpovede.Count; i++)
        {
            Odpoved o = Odpovede[i];
            ZiakovKomisiu[o.komisiaCislo]++;
            MaxZiakZaDen[o.komisiaCislo] = o.KomisiaMaxZiakovZaDen;
        }
        int sum = 0;
        for (int i = 0; i < ZiakovKomisiu.Length; i++)
        {
            if (ZiakovKomisiu[i] != 0)
            {
                sum += (ZiakovKomisiu[i] + MaxZiakZaDen[i] - 1) / MaxZiakZaDen[i];
            }
        }
        return sum;
    }

    /// <summary>
    /// Places Odpovede in order: karticka is the next answer to place, and all before it are in
    /// Ucebne. On each pass it either moves a stuck committee group to the end, or tries the first
    /// hint room once. Success advances karticka; failure reorders the answer within its run and
    /// raises the patience counter. It returns with Succes set only when every answer is placed.
    /// </summary>
    private void BackTrack()
    {
        double totalBadness = this.BestBadness.Sum;

        // Counter of failed placements since the last success or group move.
        int karticka = 0;
        int jakoKedyNaposledyNasTrklJeden = 0;
        while (true)
        {
            if (karticka >= Odpovede.Count)
            {
                Succes = true;
                return;
            }
            int vrchKopyPocet = GetVrchKopyPocet(karticka);
            // Patience used up: the committee of the answer at karticka goes to the end of the
            // list. After more than PocetMaxPrehodeniSkupin moves or committee switches, the
            // attempt fails.
            if (jakoKedyNaposledyNasTrklJeden > this.PocetVrteniKopyPredPresunutimNakoniec * fact(vrchKopyPocet))
            {
                if (this.pocetPrehodeniSkupin > this.PocetMaxPrehodeniSkupin)
                {
                    WriteDebug("fail pocet prehodeni: " + pocetPrehodeniSkupin + " karticka: " + karticka +
                        " z " + Odpovede.Count, 1);
                    return;
                }
                int vrtenieSkupiny = PresunSkupinu(Odpovede[karticka], karticka);
                karticka -= vrtenieSkupiny;
                this.pocetPrehodeniSkupin++;

                jakoKedyNaposledyNasTrklJeden = 0;
                WriteDebug("posuvame kopu z vrchu na koniec ");
            }
            else
            {
                    // At each committee boundary, the partial timetable's score is compared with
                    // the best full score at entry. A partial already as bad or worse ends the
                    // attempt.
                    if (karticka > 0 && Odpovede[karticka].komisiaID != Odpovede[karticka - 1].komisiaID)
                    {
                        Badness badness = ComputeBadness(false, totalBadness);
                        if (badness == null)
                        {
                            this.WriteDebug("vacsia badness null", 1);
                            return;
                        }

                        double badnessValue = badness.Sum;
                        if (badnessValue >= totalBadness)
                        {
                            WriteDebug("vacsia badness:" + badnessValue, 1);
                            return;
                        }
                        // --------------------------------------------------
                        // Odhad badness, ktora este pribudne za zvysne karticky.
                        // --------------------------------------------------
                        int remainingBadness = 0;
                        bool optimalizacia = true;
                        if (optimalizacia)
                        {
                            remainingBadness = 0;
                            if (badnessValue + remainingBadness >= totalBadness)
                            {
                                WriteDebug("vacsia badness s remaining:" + (badnessValue + remainingBadness), 1);
                                return;
                            }
                        }

                    }
                    
                    bool dalsiKrok = false;
                    while (true)
                    {
                        bool zmenaKomisie = false;
                        // The hints are recomputed after a committee switch, because the answer's
                        // committee has changed.
                        ArrayList hintUcebne = this.GetHintUcebne(Odpovede[karticka]);
                        foreach (int ucebnaCislo in hintUcebne)
                        {
                            List<Odpoved> ucebna = Ucebne[ucebnaCislo];
                            bool posunuliSme;
                            // Each pass uses only the first room of the hint list. The break after
                            // a conflict below ends the foreach.
                            DateTime token = GetNextTimeForUcebna(ucebna, Odpovede[karticka], PokusovUcebne[ucebnaCislo], out posunuliSme, ucebnaCislo);

                            // After a failure shift, the new time becomes the room's lower bound,
                            // its failures are cleared and patience is set just past the limit, so
                            // the next loop moves the committee group to the end.
                            if (posunuliSme)
                            {
                                WriteDebug("Posunuli sme ucebnu " + PokusovUcebne[ucebnaCislo]);
                                NextTimeForUcebna[ucebnaCislo] = token;
                                PokusovUcebne[ucebnaCislo] = 0;
                                int VrchKopy = GetVrchKopyPocet(karticka);
                                jakoKedyNaposledyNasTrklJeden = PocetVrteniKopyPredPresunutimNakoniec * fact(VrchKopy) + 1;
                                dalsiKrok = true;
                                break;
                            }
                            // The answer would land on a later date than the room's last answer.
                            // With the drawn probability, an earlier empty day of the room is used
                            // instead, which also lowers the room's stored bound.
                            if (ucebna.Count > 0 && ucebna[ucebna.Count - 1].Start.Date < token.Date)
                            {
                                // Pozrieme sa, ci sa odpoved neda vratit do skorsieho dna,
                                // kedy ucebna este neskusa.
                                bool presunieme = false;

                                // Skusime to len s urcitou pravdepodobnostou.
                                if (this.rnd.Next(100) < PercentNaVratenieDoMinulosti)
                                {
                                    // Najblizsi vhodny termin v minulosti, alebo DateTime.MinValue.
                                    DateTime neskor = GetVhodnyCasZMinulosti(ucebna, Odpovede[karticka], token.Date);
                                    if (neskor != DateTime.MinValue && neskor < token)
                                    {
                                        token = neskor;
                                        if (NextTimeForUcebna[ucebnaCislo] > token)
                                        {
                                            NextTimeForUcebna[ucebnaCislo] = token;
                                        }
                                        presunieme = true;
                                    }
                                }
                                
                                if (!presunieme)
                                {
                                    // --------------------------------------------------
                                    // Ak by odpoved padla az do dalsieho tyzdna, skusime zvysne odpovede
                                    // komisie presunut do inej komisie toho isteho predmetu.
                                    // --------------------------------------------------
                                    Odpoved ppp = Odpovede[karticka];

                                    // Komisiu zvolenu uzivatelom nemenime.
                                    if (!this.RespectKomisie || ppp.komisiaZvolenaTeraz) { // je automaticky zvolena, nie urcena uzivatelom.
                                        // A weekday lower than the last answer's means the answer
                                        // would fall into the next week. For example, Thursday's
                                        // last answer and a Monday slot. Then the remaining
                                        // automatically assigned answers of this committee move to
                                        // the next committee listed for the subject, wrapping
                                        // around, up to three times per committee.
                                        if ((token.DayOfWeek) < ucebna[ucebna.Count - 1].Start.DayOfWeek)
                                        {
                                            int predmetID = ppp.GetPredmetID();
                                            System.Collections.Generic.List<int> mozneKomisie = Predmety[predmetID];
                                            int pocMozKom = mozneKomisie.Count;
                                            if (pocMozKom >= 2)
                                            {
                                                int mojaKomisiaID = ppp.komisiaID;
                                                if (this.PocetZmienKomisie[this.KomisieID2Por[mojaKomisiaID]] < 3)
                                                {
                                                    // Zisti kam by sa ta komisia prva vedela vymenit.
                                                    int najblizsiaKomisiaID = -1;
                                                    for (int i = 0; i < pocMozKom; i++)
                                                    {
                                                        if (mojaKomisiaID == mozneKomisie[i])
                                                        {
                                                            najblizsiaKomisiaID = mozneKomisie[(i + 1) % pocMozKom];
                                                        }
                                                    }
                                                    if (najblizsiaKomisiaID != -1)
                                                    {
                                                        int kombinacnePocet = 0;
                                                        // Only unplaced answers, from karticka on, change
                                                        // committee. Their per-day and per-block maxima are
                                                        // recomputed for the new committee.
                                                        for (int kkk = karticka; kkk < Odpovede.Count; kkk++)
                                                        {
                                                            Odpoved ttt = Odpovede[kkk];
                                                            if (!this.RespectKomisie || ttt.komisiaZvolenaTeraz)
                                                            {
                                                                if (ttt.komisiaID == mojaKomisiaID)
                                                                {
                                                                    kombinacnePocet++;
                                                                    ttt.komisiaID = najblizsiaKomisiaID;
                                                                    ttt.komisiaCislo = KomisieID2Por[ttt.komisiaID];
                                                                    ttt.InitMaxZiakovZaDenAVBloku(24, this.VyhodnoteniePo, this.VyhodnoteniePauza);
                                                                }
                                                            }
                                                        }
                                                        if (kombinacnePocet > 0)
                                                        {
                                                            PocetZmienKomisie[this.KomisieID2Por[mojaKomisiaID]]++;
                                                            Console.WriteLine("Menim komisie: " + kombinacnePocet + " ks: " + "kid=" + najblizsiaKomisiaID);
                                                            this.pocetPrehodeniSkupin ++;
                                                            zmenaKomisie = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // --------------------------------------------------
                            // Umiestnime odpoved do ucebne a overime konflikty.
                            // --------------------------------------------------
                            Odpovede[karticka].Start = token;
                            // These fields and the Start just set are what CheckKonflikt reads.
                            Odpovede[karticka].UcebnaCislo = ucebnaCislo;
                            Odpovede[karticka].ucebnaID = UcebneIDs[ucebnaCislo];

                            bool ok = CheckKonflikt(Odpovede[karticka]);

                            if (ok)
                            {
                                // A success clears the failure counters of every room, not only
                                // this one.
                                for (int ccc = 0; ccc < this.PocetUcebni; ccc++)
                                {
                                    PokusovUcebne[ccc] = 0;
                                }

                                Ucebne[ucebnaCislo].Add(Odpovede[karticka]);

                                // --------------------------------------------------
                                // Uspech. Pokracujeme dalsou kartickou.
                                // --------------------------------------------------
                                karticka ++;
                                jakoKedyNaposledyNasTrklJeden = 0;
                                WriteDebug("dali sme karticku " + karticka + "");
                                dalsiKrok = true;
                                break;
                            }
                            // Konflikt v ucebni, zapocitame neuspesny pokus.
                            WriteDebug("Konflikt, posuvame ucebnu "+ucebnaCislo + " karticka: " + karticka + "Student :" + Odpovede[karticka].GetStudentID());
                            // Enough failures in one room make GetNextTimeForUcebna shift that
                            // room's time.
                            PokusovUcebne[ucebnaCislo]++;
                            break;
                        }
                        if (zmenaKomisie)
                        {
                            continue;
                        }
                        break;
                    }
                    if (dalsiKrok)
                    {
                        continue;
                    }
                    // Karticku sa nepodarilo umiestnit, tak ju presunieme neskor v ramci jej skupiny.
                    WriteDebug("presuvame karticku na neskor "+karticka);
                    // The answer could not be placed, so it trades places within its run and the
                    // patience counter rises.
                    PresunKartickuNaNeskor(karticka);
                    jakoKedyNaposledyNasTrklJeden++;
                }
        }
    }
    /// <summary>
    /// Sort key: first the committee's rank in the shuffled order, then the level's position in the
    /// committee's shuffled level list times 10 plus IUroven, then class ID. For example, level
    /// position 1 with IUroven 3 gives 13.
    /// </summary>
    private int Compare(Hashtable velkostKomisii, Hashtable h, ArrayList komisie, Hashtable urovne, Odpoved a, Odpoved b) {
        int aa = (int)h[a.komisiaID];
        int bb = (int)h[b.komisiaID];
        if (aa != bb) {
            return aa - bb;
        }
        string aaa = a.UrovenSimple;
        int aVaha = a.IUroven;
        string bbb = b.UrovenSimple;
        int bVaha = b.IUroven;
        aa = ((ArrayList)urovne[a.komisiaID]).IndexOf(aaa)*10 + aVaha;
        bb = ((ArrayList)urovne[b.komisiaID]).IndexOf(bbb)*10+bVaha;
        if (aa != bb) {
            return aa - bb;
        }
        return a.GetTriedaID() - b.GetTriedaID();
    }
    /// <summary>
    /// Random but grouped order: committees and each committee's levels are shuffled, and answers
    /// are shuffled and then sorted by Compare. Each committee's answers end up together, ordered
    /// by level and class. BackTrack's runs and boundary checks rely on this grouping.
    /// </summary>
    private void ZvolPoradieKarticiek()
    {

        ArrayList komisie = new ArrayList();
        Hashtable urovne = new Hashtable();
        Hashtable velkostKomisii = new Hashtable();
        foreach (List<int> iee in Predmety.Values)
        {
            foreach (int komID in iee)
            {
                komisie.Add(komID);
                urovne.Add(komID, new ArrayList());
                // Older school years use four level labels, and later ones three.
                if (m_Form.m_CurrentYear < 2008)
                {
                    ((ArrayList)urovne[komID]).Add("");
                    ((ArrayList)urovne[komID]).Add("A");
                    ((ArrayList)urovne[komID]).Add("B");
                    ((ArrayList)urovne[komID]).Add("C");
                }
                else
                {
                    ((ArrayList)urovne[komID]).Add("");
                    ((ArrayList)urovne[komID]).Add("B2");
                    ((ArrayList)urovne[komID]).Add("B1");
                }
                ShuffleArrayList((ArrayList)urovne[komID]);
            }
        }
        foreach (Odpoved o in Odpovede)
        {
            if (velkostKomisii.ContainsKey(o.komisiaID))
            {
                int pom = (int)velkostKomisii[o.komisiaID];
                velkostKomisii[o.komisiaID] = pom + 1;
            }
            else
            {
                velkostKomisii.Add(o.komisiaID, 1);
            }
        }

        ShuffleArrayList(komisie);
        Hashtable usporadanie = new Hashtable();
        for (int i = 0; i < komisie.Count; i++)
        {
            usporadanie[(int)komisie[i]] = i;
        }
        // Shuffling first lets the exchange sort below start from a random order.
        ShuffleArrayList(Odpovede);
        for (int i = 0; i < Odpovede.Count; i++) {
            for (int j = i + 1; j < Odpovede.Count; j++)
            {  
                if (Compare(velkostKomisii, usporadanie, komisie, urovne, Odpovede[i], Odpovede[j])>0)
                {
                    Odpoved tmp = Odpovede[i];
                    Odpovede[i] = Odpovede[j];
                    Odpovede[j] = tmp;
                }
            }
        }
    }

    /// <summary>
    /// With RespectKomisie, any answer that already has a committee keeps it, including one chosen
    /// on an earlier call. Otherwise a random committee valid for the subject is drawn on every
    /// call. komisiaZvolenaTeraz marks drawn committees, which BackTrack may later change.
    /// </summary>
    private void ZvolKomisie()
    {
        foreach (Odpoved o in Odpovede)
        {
            if (this.RespectKomisie && o.komisiaID != -1)
            {
                o.InitMaxZiakovZaDenAVBloku(24, this.VyhodnoteniePo, this.VyhodnoteniePauza);
            }
            else
            {
                int pocKomisii = Predmety[o.GetPredmetID()].Count;
                o.komisiaID = Predmety[o.GetPredmetID()][this.rnd.Next(pocKomisii)];
                o.komisiaCislo = KomisieID2Por[o.komisiaID];
                o.InitMaxZiakovZaDenAVBloku(24, this.VyhodnoteniePo, this.VyhodnoteniePauza);
                o.komisiaZvolenaTeraz = true;
            }
        }
    }

    /// <summary>
    /// Sets up one attempt: redraws the search settings, clears every room list, failure counter,
    /// room lower bound and switch counter, then chooses committees and order and runs BackTrack.
    /// NextTimeForUcebna starts at MinValue, which GetNextTimeForUcebna recognises by year 1.
    /// </summary>
    private bool TryToGenerate()
    {
        PocetPokusovPredPosunutimDnaUcebne = this.rnd.Next(1, 50);
        PocetVrteniKopyPredPresunutimNakoniec = this.rnd.Next(1, 1000);
        // With 30 or fewer committees, Next(100, 100) always gives 100. Otherwise the value ranges
        // from 100 to 199.
        this.PocetMaxPrehodeniSkupin = this.rnd.Next(100, this.KomisieIDs.Length > 30 ? 200 : 100);
        PercentNaVratenieDoMinulosti = this.rnd.Next(0, 100);
        for (int i = 0; i < PocetUcebni; i++)
        {
            Ucebne[i] = new System.Collections.Generic.List<Odpoved>();
        }
        PokusovUcebne = new int[PocetUcebni];
        for (int i = 0; i < PocetUcebni; i++)
        {
            PokusovUcebne[i] = 0;
        }
        NextTimeForUcebna = new DateTime[PocetUcebni];
        for (int i = 0; i < PocetUcebni; i++)
        {
            NextTimeForUcebna[i] = System.DateTime.MinValue;
        }
        PocetZmienKomisie = new int[KomisieIDs.Length];
        for (int i = 0; i < PocetZmienKomisie.Length; i++)
        {
            PocetZmienKomisie[i] = 0;
        }

        ZvolKomisie();
        ZvolPoradieKarticiek();
        Succes = false;
        pocetPrehodeniSkupin = 0;
        this.pocetCheckKonflikt = 0;
        debug_kalendar = false;
        BackTrack();
        return Succes;
    }

    private bool UrovenOK(string uroven)
    {
        return true;
    }

    private void Error(string error)
    {
        m_Form.m_UserConsole.Add(error);
    }

    // Vraci false iff je rozvrh rozhodne neuskutecnitelny.
    private bool CheckPreconditions()
    {

        // Cleared first, so the return value and Prepare's check see only this run's errors.
        m_Form.m_UserConsole.Clear();
        m_Form.m_DataManag.CheckMaturita(false, true, true, true, false);

        MainDataSet.MaturitaRow[] maturityRows = (MainDataSet.MaturitaRow[])m_Form.GetDataSet().Maturita.Select("YearID=" + m_Form.m_CurrentYear);
        if (maturityRows.Length == 0)
        {
            Error("V aktuálnom školskom roku nematuruje žiadny žiak. (Buď nemáte zadaných žiadnych žiakov, alebo majú žiaci zle nastavené roky maturity).");
        }
        else if (Termin > 0)
        {
            // Only students of the chosen term. Term 1 also takes rows with no term, giving the
            // filter (p_skupina=1 OR p_skupina IS NULL).
            string filter = "(p_skupina=" + Termin;
            if (Termin == 1)
            {
                filter += " OR p_skupina IS NULL";
            }
            filter += ")";
            maturityRows = (MainDataSet.MaturitaRow[])m_Form.GetDataSet().Maturita.Select("YearID=" + m_Form.m_CurrentYear + " AND " + filter);
            if (maturityRows.Length == 0)
            {
                Error("Vo zvolenom termíne č. " + Termin + " nematuruje v aktuálnom školskom roku žiadny žiak. (Skontrolujte nastavenie maturitných termínov žiakom).");
            }
        }
        foreach (MainDataSet.MaturitaRow maturitaRow in maturityRows)
        {
            Hashtable existingSubjects = new Hashtable();

            // Student Row
            MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromIDs(maturitaRow.StudentID, maturitaRow.YearID);
            if (studentRow == null)
            {
                Error("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                continue;
            }
            // Students for whom FiltrujOdidenehoZiaka returns true on FirstDay are skipped without
            // error.
            if (m_Form.FiltrujOdidenehoZiaka(studentRow, FirstDay, FirstDay, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
            {
                continue;
            }

            // Maturita Row
            MaturitaFullRow mptRow = new MaturitaFullRow(m_Form, maturitaRow);


            string StudentName = studentRow["p_meno"].ToString() + " " + studentRow["p_priezvisko"].ToString();

            // A student with a retake round takes subjects from that round's retake rows. The
            // level comes from the subject's suffix, and the committee comes from the retake row
            // or else from the matching property.
            int maturitaPoOpravnej = mptRow.KtoraOpravnaExistuje();
            if (maturitaPoOpravnej > 0)
            {
                // Ziak ide aspon na jednu opravnu, takze hladame predmety rovno v tabulke.
                MainDataSet.MaturitaOpravnaRow[] mopravnaRows = (MainDataSet.MaturitaOpravnaRow[])(m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + mptRow.StudentID + " AND poradie=" + maturitaPoOpravnej));
                foreach (MainDataSet.MaturitaOpravnaRow mor in mopravnaRows)
                {
                    string koncovka = mptRow.NajdiKoncovkuPredmetu(mor.PredmetID);
                    int uroven = koncovka == null ? -1 : MainTools.Tools.StrToInt(koncovka, -1);
                    Odpoved odpoved = new Odpoved(m_Form, maturitaRow.StudentID, uroven, false, mor.PredmetID, mor.poradie, maturitaRow.Opakovanie);
                    if (odpoved.GetNerozpisujesa()) continue;
                    // A stored time from a year other than FirstDay's drops the answer. Otherwise
                    // it is kept, but BackTrack overwrites Start when placing.
                    if (!mor.Isp_casNull()) {
                       odpoved.Start = mor.p_cas;
                        if (odpoved.Start != DateTime.MinValue) {
                            if (odpoved.Start.Year != FirstDay.Year) {
                                continue;
                            }
                        }
                    }

                    Odpovede.Add(odpoved);
                    if (!mor.Isp_komisiaNull())
                    {
                        odpoved.komisiaID = mor.p_komisia;
                    }
                    else if (koncovka != null)
                    {
                        object priradenaKomisia = mptRow.GetProp("p_komisia_" + koncovka);
                        if (priradenaKomisia != DBNull.Value)
                        {
                            odpoved.komisiaID = (int)priradenaKomisia;
                        }
                    }
                    // A committee set here must have an index and suit the answer, or an error is
                    // reported. komisiaCislo is filled only for indexed committees.
                    if (odpoved.komisiaID != -1)
                    {
                        if (!KomisieID2Por.ContainsKey(odpoved.komisiaID))
                        {

                            Error("Žiak " + StudentName + " maturuje z predmetu " + odpoved.PredmetFullName + " v komisii, ktorá nie je platná");
                        }
                        else
                        {
                            odpoved.komisiaCislo = KomisieID2Por[odpoved.komisiaID];
                            if (!odpoved.KomisiaOK())
                            {
                                Error("Žiak " + StudentName + " maturuje z predmetu " + odpoved.PredmetFullName + " v nesprávnej komisii");
                            }
                        }
                    }
                }
            }
            else
            {
                // ------------------
                // maturita z povinnych a dobrovolnych predmetov.
                // ------------------
                for (int i = 1; i <= 7; i++)
                {
                    // Compulsory slots 1 to 7, then voluntary slots 1 to 2. existingSubjects spans
                    // both, so a subject repeated in either part is reported.
                    if (mptRow.GetProp("p_maturita_p" + i) != DBNull.Value)
                    {
                        int maturitaPId = (int)mptRow.GetProp("p_maturita_p" + i);
                        if (!UrovenOK(mptRow.GetProp("p_uroven_" + i).ToString()))
                        {
                            Error("Žiak " + StudentName + " nemá zadanú úroveň z predmetu.");
                        }
                        else
                        {


                            Odpoved odpoved = new Odpoved(m_Form, maturitaRow.StudentID, i, false, maturitaPId, 0, maturitaRow.Opakovanie);
                            if (odpoved.GetNerozpisujesa()) continue;
                            if (mptRow.GetProp("p_cas_" + odpoved.GetPredmet()) != DBNull.Value)
                            {
                                odpoved.Start = (DateTime)mptRow.GetProp("p_cas_" + odpoved.GetPredmet());
                                if (odpoved.Start != DateTime.MinValue) {
                                    if (odpoved.Start.Year != FirstDay.Year) {
                                        continue;
                                    }
                                }
                            }
                            Odpovede.Add(odpoved);
                            if (mptRow.GetProp("p_komisia_" + i) != DBNull.Value)
                            {
                                odpoved.komisiaID = (int)mptRow.GetProp("p_komisia_" + i);
                                if (!KomisieID2Por.ContainsKey(odpoved.komisiaID))
                                {
                                    Error("Žiak " + StudentName + " maturuje z predmetu " + odpoved.PredmetFullName + " v komisii, ktorá nie je platná");
                                }
                                else
                                {
                                    odpoved.komisiaCislo = KomisieID2Por[odpoved.komisiaID];
                                    if (!odpoved.KomisiaOK())
                                    {
                                        Error("Žiak " + StudentName + " maturuje z predmetu " + odpoved.PredmetFullName + " v nesprávnej komisii");
                                    }
                                }
                            }
                            if (existingSubjects.ContainsKey(odpoved.GetPredmetID()))
                            {
                                Error("Žiak " + StudentName + " nemôže maturovať z dvoch rovnakých predmetov.");
                            }
                            else
                            {
                                existingSubjects.Add(odpoved.GetPredmetID(), null);
                            }
                        }
                    }
                }
                int pocPovinnych = existingSubjects.Count;
                for (int i = 1; i <= 2; i++)
                {
                    if (mptRow.GetProp("p_maturita_pd" + i) != DBNull.Value)
                    {
                        int maturitaPId = (int)mptRow.GetProp("p_maturita_pd" + i);
                        if (!UrovenOK(mptRow.GetProp("p_uroven_d" + i).ToString()))
                        {
                            Error("Žiak " + StudentName + " nemá zadanú úroveň z dobrovoľného predmetu.");
                        }
                        else
                        {

                            Odpoved odpoved = new Odpoved(m_Form, maturitaRow.StudentID, i, true, maturitaPId, 0, maturitaRow.Opakovanie);
                            if (odpoved.GetNerozpisujesa()) continue;
                            if (!maturitaRow.IsNull("p_cas_" + odpoved.GetPredmet()))
                            {
                                odpoved.Start = (DateTime)maturitaRow["p_cas_" + odpoved.GetPredmet()];
                                if (odpoved.Start != DateTime.MinValue) { 
                                    if (odpoved.Start.Year != FirstDay.Year) {
                                        continue;
                                    }
                                }
                            }
                            Odpovede.Add(odpoved);
                            if (!maturitaRow.IsNull("p_komisia_d" + i))
                            {
                                odpoved.komisiaID = (int)maturitaRow["p_komisia_d" + i];
                                if (!KomisieID2Por.ContainsKey(odpoved.komisiaID))
                                {
                                    Error("Žiak " + StudentName + " maturuje z predmetu " + odpoved.PredmetFullName + " v komisii, ktorá nie je platná");
                                }
                                else
                                {
                                    odpoved.komisiaCislo = KomisieID2Por[odpoved.komisiaID];
                                    if (!odpoved.KomisiaOK())
                                    {
                                        Error("Žiak " + StudentName + " maturuje v nesprávnej komisii.");
                                    }
                                }
                            }
                            if (existingSubjects.ContainsKey(odpoved.GetPredmetID()))
                            {
                                Error("Žiak " + StudentName + " nemôže maturovať z dvoch rovnakých predmetov.");
                            }
                            else
                            {
                                existingSubjects.Add(odpoved.GetPredmetID(), null);
                            }                            
                        }
                    }
                }
            }
        }


        // ----------------------------------------------
        // kontrola predmetov (dlzka pripravy a odpovede)
        // ----------------------------------------------
        foreach (Odpoved odpoved in Odpovede)
        {
            // Zero preparation or answer lengths are reported, because the timing code divides by
            // the answer length and stacks preparations.
            MainDataSet.PredmetRow predmetRow = odpoved.GetPredmetRow();
            if (predmetRow == null)
            {
                Error("Predmet " + odpoved.predmetID + " bol vymazaný. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                continue;
            }
            string predmetMeno = predmetRow["p_meno"].ToString();

            if (odpoved.DlzkaPripravy == new System.TimeSpan(0, 0, 0))
            {

                Error("Predmet " + predmetMeno + " nemá zadanú dĺžku prípravy pre úroveň: " + DataDef.UrovenString(odpoved.UrovenSimple, 1, m_Form.m_CurrentYear) + ".");
            }
            if (odpoved.DlzkaOdpovede == new System.TimeSpan(0, 0, 0))
            {

                Error("Predmet " + predmetMeno + " nemá zadanú dĺžku odpovede pre úroveň: " + DataDef.UrovenString(odpoved.UrovenSimple, 1, m_Form.m_CurrentYear) + ".");
            }
        }


        // ----------------------------------------------
        // Zaradime predmety vsetkych odpovedi.
        // ----------------------------------------------
        foreach (Odpoved odpoved in Odpovede) {
            // Every answered subject gets an entry. The committees below are added in table order,
            // and BackTrack's committee switch cycles through that order.
            if (!Predmety.ContainsKey(odpoved.GetPredmetID())){
                Predmety.Add(odpoved.GetPredmetID(), new System.Collections.Generic.List<int>());
            }
        }

        // ----------------------------------------------
        // Pre kazdy predmet si pozrieme jeho platne komisie a priradime ich
        // k predmetu
        // ----------------------------------------------
        foreach(int predmetID in Predmety.Keys)
        {
            MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
            if (predmetRow == null)
            {
                Error("Nepodarilo sa nájsť predmet v databáze. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                continue;
            }
            string predmetMeno = predmetRow["p_meno"].ToString();

            PredmetUcebna pucebna = new PredmetUcebna(m_Form);
            pucebna.InitFromString(predmetRow["p_maturita_ucebne"].ToString());
            if (pucebna.Count == 0)
            {
                Error("Predmet " + predmetMeno + " nemá zadané učebne pre maturitu.");
            }
            for (int i = 0; i < pucebna.Count; i++ )
            {
                int ucebnaID = pucebna.Get(i);
                MainDataSet.UcebnaRow ucebnaRow = m_Form.GetDataSet().Ucebna.FindByUcebnaID(ucebnaID);
                if (ucebnaRow == null)
                {
                    Error("Niektorá z učební predmetu " + predmetMeno + " bola vymazaná. Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.");
                    continue;
                }
            }

            // Only committees valid on the first day count. A subject left with none is an error,
            // since ZvolKomisie draws from this list.
            MainDataSet.KomisiaRow[] komisieRow = (MainDataSet.KomisiaRow[])m_Form.GetDataSet().Komisia.Select("PredmetID=" + predmetID);
            int mnozstvo = 0;
            foreach (MainDataSet.KomisiaRow komisiaRow in komisieRow)
            {
                if (frmVynimka.KomisiaJePlatna(komisiaRow, FirstDay.Date))
                {
                    Predmety[predmetID].Add(komisiaRow.KomisiaID);
                    mnozstvo++;
                }
            }
            if (mnozstvo == 0)
            {
                Error("Predmet " + predmetMeno + " nemá zadanú žiadnu maturitnú komisiu.");
            }
        }

        
        
        // True only if no message was added since the console was cleared.
        return (m_Form.m_UserConsole.Count() == 0);
    }

    public void WriteDebug(string str)
    {
        WriteDebug(str, 0);
    }

    public void WriteDebug(string str, int priorita)
    {
    }

    /// <summary>
    /// Writes each room's answers to a fixed text file in windows-1250, with a blank line between
    /// days. Each line gives the answer's index in Odpovede, its times, student, subject, level and
    /// committee.
    /// </summary>
    public void WriteRozvrh()
    {
        System.IO.StreamWriter wSQLReports = new System.IO.StreamWriter("c:\\output.txt", false, System.Text.Encoding.GetEncoding("windows-1250"));
        for (int i = 0; i < PocetUcebni; i++)
        {
            wSQLReports.WriteLine("===========================================");
            wSQLReports.WriteLine("Ucebna " + i);
            DateTime last = DateTime.MinValue;
            foreach (Odpoved o in Ucebne[i])
            {
                if (o.Start.Date != last.Date)
                {
                    wSQLReports.WriteLine();
                    last = o.Start.Date;
                }
                wSQLReports.Write(Odpovede.IndexOf(o));
                wSQLReports.Write(" ");
                wSQLReports.Write(o.Start.ToString("yyyy-MM-dd HH:mm:ss"));
                wSQLReports.Write(" - ");
                wSQLReports.Write(o.EndPripravy.ToString("yyyy-MM-dd HH:mm:ss"));
                wSQLReports.Write(" - ");
                wSQLReports.Write(o.EndOdpovede.ToString("yyyy-MM-dd HH:mm:ss"));
                wSQLReports.Write(" {0,-10} {1,-15} ({2}) ", o.GetStudentRow().p_meno, o.GetStudentRow().p_priezvisko, o.GetStudentID());
                wSQLReports.Write(o.GetPredmetRow().p_meno);
                wSQLReports.Write(" ("+o.Uroven+") ");
                wSQLReports.Write(" (Komisia: ");
                wSQLReports.Write(o.komisiaID);
                wSQLReports.Write(")");
                wSQLReports.WriteLine();
            }
            wSQLReports.WriteLine();
        }
       
        wSQLReports.Close();
       
    }

    /// <summary>
    /// Appends one answer in the same format, headed by the given karticka value.
    /// </summary>
    private void WriteStudent(Odpoved o, int karticka)
    {
        System.IO.StreamWriter wSQLReports = new System.IO.StreamWriter("c:\\output.txt", true, System.Text.Encoding.GetEncoding("windows-1250"));
        
        
        wSQLReports.WriteLine("------------------ " + karticka);
        
        wSQLReports.Write(Odpovede.IndexOf(o));
        wSQLReports.Write(" ");
        wSQLReports.Write(o.Start.ToString("yyyy-MM-dd HH:mm:ss"));
        wSQLReports.Write(" - ");
        wSQLReports.Write(o.EndPripravy.ToString("yyyy-MM-dd HH:mm:ss"));
        wSQLReports.Write(" - ");
        wSQLReports.Write(o.EndOdpovede.ToString("yyyy-MM-dd HH:mm:ss"));
        wSQLReports.Write(" {0,-10} {1,-15} ({2}) ", o.GetStudentRow().p_meno, o.GetStudentRow().p_priezvisko, o.GetStudentID());
        wSQLReports.Write(o.GetPredmetRow().p_meno);
        wSQLReports.Write(" (" + o.Uroven + ") ");
        wSQLReports.Write(" (Komisia: ");
        wSQLReports.Write(o.komisiaID);
        wSQLReports.Write(")");
        wSQLReports.WriteLine();
        
        
        wSQLReports.Close();
        
    }

    /// <summary>
    /// Saves only answers that sit in some room list, then pushes the three changed tables to the
    /// database.
    /// </summary>
    public void WriteToDatabase()
    {

        for (int i = 0; i < PocetUcebni; i++)
        {
            foreach (Odpoved o in Ucebne[i])
            {
                o.SaveToDatabase();               
            }
        }

        m_Form.m_DataManag.Update("Maturita");
        m_Form.m_DataManag.Update("StudentProperty");
        m_Form.m_DataManag.Update("MaturitaOpravna");
    }

    /// <summary>
    /// Reloads stored times and rooms into the existing answers and returns the same list.
    /// </summary>
    public System.Collections.Generic.List<Odpoved> LoadFromDatabase()
    {
        foreach (Odpoved odpoved in this.Odpovede)
        {
            odpoved.LoadFromDatabase();
        }
        return Odpovede;
    }

    /// <summary>
    /// Checks every pair of answers (i before j) for student clashes, committee and room overlaps
    /// or short breaks, wrong rooms and daily limits, and adds a message for each problem. Answers
    /// dated in another year than FirstDay are skipped, while MinValue times are still checked.
    /// </summary>
    public void CheckPostConditions()
    {
        for (int i = 0; i < Odpovede.Count; i++)
        {
            Odpoved oi = Odpovede[i];
            if (oi.Start != DateTime.MinValue) {
                if (oi.Start.Year != FirstDay.Year) {
                    continue;
                }
            }
            // Counts include oi itself and only later answers. The first answer of a student's day
            // therefore sees the full count, and later ones see fewer.
            int KoKrateKomisieAPredmetmaturuje = 1;
            int ZiakKtorySkusaVDenDanejKomisie = 1;
            for (int j = i + 1; j < Odpovede.Count; j++)
            {
                Odpoved oj = Odpovede[j];
                if (oj.Start != DateTime.MinValue) {
                    if (oj.Start.Year != FirstDay.Year) {
                        continue;
                    }
                }
                
                ZiakNarazDovod dovod = OdpovedeZiakaNaraz(oi, oj);
                if (dovod != ZiakNarazDovod.OK)
                {
                    if (dovod == ZiakNarazDovod.NarazOdpoveda)
                    {
                        Error("Žiak " + oi.StudentFullName + " maturuje naraz v tom istom okamihu na dvoch miestach (" + oi.PredmetFullName + " a " + oj.PredmetFullName + ")");
                    }
                    else if (dovod == ZiakNarazDovod.KratkaPrestavka)
                    {
                        Error("Žiak " + oi.StudentFullName + " nemá dostatočnú prestávku medzi dvomi odpoveďami (" + oi.PredmetFullName + " a " + oj.PredmetFullName + ")");
                    }
                    else if (dovod == ZiakNarazDovod.MaxHodinPrekrocene)
                    {
                        Error("Žiak " + oi.StudentFullName + " má príliš veľký rozptyl časov odpovedí v jeden deň (viac než " + this.MaxHodinStudenta + " hodín).");
                    }
                    else
                    {
                        Error("Žiak " + oi.StudentFullName + " má nezistený konflikt v odpovediach.");
                    }
                }

                if (this.KryjuSaOdpovede(oi, oj))
                {
                    // Error... duplicita komisii v miestnosti.
                    Error("Žiaci " + oi.StudentFullName + " a " + oj.StudentFullName + " maturujú naraz v tej istej komisii: " + oi.KomisiaFullName);
                }
                if (!this.PripravaDvajaNaraz && this.KryjuSaPripravy(oi, oj))
                {
                    // Error... duplicita komisii v miestnosti.
                    Error("Žiaci " + oi.StudentFullName + " a " + oj.StudentFullName + " sa pripravujú naraz v tej istej komisii: " + oi.KomisiaFullName);
                }

                // A committee in two rooms clashes if the intervals with the change pause overlap.
                // Without the pause they are a real double sitting; with it, only the moving time
                // is too short.
                if (oi.komisiaID == oj.komisiaID)
                {
                    if (oi.ucebnaID != oj.ucebnaID)
                    {
                        if (TimeInterval.Intersect(new TimeInterval(oi.Start, (oi.DlzkaPripravy + oi.DlzkaOdpovede + this.KomisiePauza)),
                                                    new TimeInterval(oj.Start, (oj.DlzkaPripravy + oj.DlzkaOdpovede + this.KomisiePauza))))
                        {
                            if (TimeInterval.Intersect(new TimeInterval(oi.Start, (oi.DlzkaPripravy + oi.DlzkaOdpovede)),
                                                        new TimeInterval(oj.Start, (oj.DlzkaPripravy + oj.DlzkaOdpovede))))
                            {
                                // Error... sucasne skusanie v dvoch miestnostiach
                                Error("Komisia " + oi.KomisiaFullName + " (" + oi.StudentFullName + ", " + oj.StudentFullName + ") skúša v dvoch miestnostiach naraz.");
                            }
                            else
                            {


                                // Prechod medzi ucebnami
                                Error("Komisia " + oi.KomisiaFullName + " (" + oi.StudentFullName + ", " + oj.StudentFullName + ") nemá dostatočnú prestávku na presun.");
                            }
                        }
                    }
                }
                else if (oi.ucebnaID == oj.ucebnaID)
                {
                    if (TimeInterval.Intersect(new TimeInterval(oi.Start, (oi.DlzkaPripravy + oi.DlzkaOdpovede + this.KomisiePauza)),
                                                new TimeInterval(oj.Start, oj.DlzkaPripravy + oj.DlzkaOdpovede + this.KomisiePauza)))
                    {
                        if (TimeInterval.Intersect(new TimeInterval(oi.Start, oi.DlzkaPripravy + oi.DlzkaOdpovede),
                        new TimeInterval(oj.Start, oj.DlzkaPripravy + oj.DlzkaOdpovede)))
                        {
                            Error("Komisie " + oi.KomisiaFullName + " (" + oi.StudentFullName + ") a komisia " + oj.KomisiaFullName + " (" + oj.StudentFullName + ") skúšajú naraz v tej istej učebni.");
                        }
                        else
                        {
                            Error("Komisie " + oi.KomisiaFullName + " (" + oi.StudentFullName + ") a komisia " + oj.KomisiaFullName + " (" + oj.StudentFullName + ") nemajú dostatočnú prestávku na výmenu.");
                        }
                    }
                }
                // Counts how many answers this student has on oi's date, and below, how many this
                // committee holds that day.
                if (oi.GetStudentID() == oj.GetStudentID())
                {
                    if (oi.Start.Date == oj.Start.Date)
                    {
                        KoKrateKomisieAPredmetmaturuje++;
                    }
                }
                if (oi.komisiaID == oj.komisiaID)
                {
                    if (oi.Start.Date == oj.Start.Date)
                    {
                        ZiakKtorySkusaVDenDanejKomisie++;
                    }
                }
            }
            if (!this.PredmetInUcebna(oi))
            {
                Error("Predmet " + oi.PredmetFullName + " (" + oi.StudentFullName + ")  sa nemôže skúšať vo zvolenej učebni.");
            }
            if (KoKrateKomisieAPredmetmaturuje > this.MaxPredmetovStudentaZaDen)
            {
                Error("Žiak " + oi.StudentFullName + " maturuje v jeden deň z viac ako " + this.MaxPredmetovStudentaZaDen + " predmetov.");
            }
            // 24 matches the daily cap passed to InitMaxZiakovZaDenAVBloku throughout the search.
            if (ZiakKtorySkusaVDenDanejKomisie > 24)
            {
                Error("V komisii " + oi.KomisiaFullName + " maturuje v " + oi.Start.Date.ToShortDateString() + "  viac ako 24 žiakov.");
            }
        }
    }

    /// <summary>
    /// Orders exceptions by start time for Generate's sort.
    /// </summary>
    private class VynimkaCmp : IComparer<Vynimka> {
        public int Compare(Vynimka a, Vynimka b) {
            return a.Start.CompareTo(b.Start);
        }
    }

    /// <summary>
    /// Holds the penalties of one timetable. Sum combines them into the single value used to
    /// compare timetables.
    /// </summary>
    public class Badness {
        public int KomisioDni;
        public int KomisioDlzka;
        public int KomisioUcebne;
        public int TotalDays;
        public TimeSpan RanneOkna;
        public double ZiakoDni;
        public Dictionary<int, int> ZiakoDnoPocty;
        double ZleNeskoreDni;
        public int RozptylDni;
        public int ViacTriedVKomisiiZaDenPocetKonfliktov;
        public double PovinnychPredDobrovolnymiSekund;

        public Badness(int KomisioDni, int KomisioDlzka, int KomisioUcebne, int TotalDays, TimeSpan ranneOkna, double ziakoDni, Dictionary<int, int> ziakoDnoPocty, double ZleNeskoreDni, int RozptylDni, int ViacTriedVKomisiiZaDenPocetKonfliktov, double PovinnychPredDobrovolnymiSekund)
	    {
            this.KomisioDni = KomisioDni;
            this.KomisioDlzka = KomisioDlzka;
            this.KomisioUcebne = KomisioUcebne;
            this.TotalDays = TotalDays;
            this.RanneOkna = ranneOkna;
            this.ZiakoDni = ziakoDni;
            this.ZiakoDnoPocty = ziakoDnoPocty;
            this.ZleNeskoreDni = ZleNeskoreDni;
            this.RozptylDni = RozptylDni;
            this.ViacTriedVKomisiiZaDenPocetKonfliktov = ViacTriedVKomisiiZaDenPocetKonfliktov;
            this.PovinnychPredDobrovolnymiSekund = PovinnychPredDobrovolnymiSekund;
        }

        /// <summary>
        /// Weighted total. For example, KomisioDni 12, KomisioDlzka 1, KomisioUcebne 8, TotalDays 4
        /// (×10 = 40), ZiakoDni 1.5 and RozptylDni 4 (×20 = 80), with the rest zero, give 142.5.
        /// </summary>
        public double Sum
        {
            get {
                double res = 0;
                res += KomisioDni;
                res += KomisioDlzka;
                res += KomisioUcebne;
                res += 10 * TotalDays;
                // Morning gaps weigh very little: 600 minutes add 0.001.
                res += (double)RanneOkna.TotalMinutes / 600000;
                res += 500 * ZleNeskoreDni;
                res += ZiakoDni;
                if (ZiakoDnoPocty != null)
                {
                    foreach (int pocet in ZiakoDnoPocty.Keys)
                    {
                        if (pocet >= 3)
                        {
                            // Only students with 3 or more days count. For example, 7 students
                            // with 3 days add 21/100 = 0.21.
                            res += pocet * ZiakoDnoPocty[pocet] / 100.0;
                        }
                    }
                }
                res += RozptylDni * 20;
                res += ViacTriedVKomisiiZaDenPocetKonfliktov / 24.0;
                res += PovinnychPredDobrovolnymiSekund / 3600.0 / 100;
                // More than five exam dates adds a flat 100 on top of the per-day weight.
                if (this.TotalDays > 5) {
                    res += 100;
                }
                return res;
            }
        }

        /// <summary>
        /// Short text of the main counts and the total, for logs.
        /// </summary>
        public override string ToString()
        {
            return "komisioDni=" + KomisioDni + " komisioDlzka=" + KomisioDlzka + " komisioUcebne=" + KomisioUcebne + " celkomDni=" + TotalDays
                + "  SUMA=" + this.Sum;
        }
    }

}
}
