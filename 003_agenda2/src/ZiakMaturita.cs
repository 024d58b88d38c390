using MainTools;

namespace agenda2
{
    public class ZiakMaturita
    {
        private string rc;                                  // rodne cislo
        public int forma;                                   // 0 - denna denna, 1 - vecerna, 2 - dennna externa, 3 - externe skuska

        public bool opravnyTermin;
        
        public DruhPostihnutia postihnutie;

        public Jazyk vyucovaci_jazyk;

        public PredmetUroven[] predmetUroven = new PredmetUroven[10];    // max 10 predmetov z EXCELu

        public int dlzka_studia;

        public string odbor_zameranie_kod = "";
        public string svvp_forma_cj = "";

        public string kod_skoly = "";           // kod skoly, ak nie je IDskoly v tabulke RES.dbo.ZiakMaturita zadany

        public MainDataSet.MaturitaRow mr;
        public MaturitaFullRow mfr;
        public MainDataSet.StudentRow sr;

        public TypProspechuZiakRok typProspechu;

        public ZiakMaturita(string rodneCislo, MaturitaFullRow mfr, MainDataSet.StudentRow sr)
        {
            this.rc = rodneCislo;
            this.mfr = mfr;
            this.mr = mfr.MaturitaRow;
            this.sr = sr;
        }

        private int NajdiPredmet(string predmet)
        {
            for (int a = 0; a < predmetUroven.Length; a++)
            {
                if (predmetUroven[a] != null && predmetUroven[a].predmet == predmet) return a;
            }
            return -1;             // -1 ak sa nenasiel
        }
        public PredmetUroven GetPredmet(string predmet)
        {
            int idx = NajdiPredmet(predmet);
            if (idx < 0) return null;
            return predmetUroven[idx];
        }
        private void VymenPredmet(int x, int y)
        {
            PredmetUroven tmp = predmetUroven[x];
            predmetUroven[x] = predmetUroven[y];
            predmetUroven[y] = tmp;
        }

        public int PocetPredmetov
        {
            get
            {
                int pocet = 0;
                foreach (PredmetUroven pu in predmetUroven)
                    if (pu != null) pocet++;
                return pocet;
            }
        }
        public bool UzMaCudziJazyk()
        {
            foreach (PredmetUroven pu in predmetUroven)
                if (pu != null)
                {
                    Predmet p = Predmet.NajdiPredmet(pu.predmet);
                    if (p != null && Predmet.JeTypPredmetuCudziJazyk(p.TypPredmetu)) return true;
                }
            return false;
        }

        public bool MatematikaDobrovolna()
        {
            foreach (PredmetUroven pu in predmetUroven)
                if (pu != null)
                {
                    Predmet p = Predmet.NajdiPredmet(pu.predmet);
                    if (p != null && p.Meno == "matematika") return pu.dobrovolny;
                }
            return false;
        }

        public bool UsporiadajPredmety(int YearID)
        {
            int cou = this.PocetPredmetov;   // pocet predmetov, ktore boli v exceli

            int idx = NajdiPredmet("teoretická časť odbornej zložky");         // teoreticka cast odbornej zlozky do pozicie 2. (ocakava sa tam 3. predmet) 
            if (idx >= 0 && idx != 2) VymenPredmet(2, idx);

            int idx2 = NajdiPredmet("praktická časť odbornej zložky");         // praktický cast odbornej zlozky do pozicie 3. (ocakava sa tam 4. predmet) 
            if (idx2 >= 0 && idx2 != 3) VymenPredmet(3, idx2);

            int idx3 = NajdiPredmet("slovenský jazyk a literatúra");
            if (idx3 < 0) idx3 = NajdiPredmet("slovenský jazyk a slovenská literatúra");            // 2. pokus, mozno je napisany dlhym menom
            if (idx3 >= 0 && idx3 != 0) VymenPredmet(0, idx3);                   // do pozicie 0 (ocakava sa tam 1. predmet) 

            // v tabulke druhu predmetu je pre skupinu MR_CZ x MR_BIL potrebne mat 2. predmet = CJ/MJ/UJ
            // nemusí to nutne byt MJ, ak je vo vyukovom jazyku v poradi na 3. pozicii (za TO), tak sa to tak posunie do 2-ky (inak by o BILINGVALNOST islo)

            int ktoryPredmetBy2Byt = 1;                                         // 1 pre poradie, 2 pre povinnu skupinu predmetov
            int idx4 = NajdiPredmet("maďarský jazyk a literatúra");
            if (idx4 > 1)
            {
                VymenPredmet(1, idx4);
                ktoryPredmetBy2Byt = 2;
            }
            else
            {
                int idx5 = NajdiPredmet("ukrajinský jazyk a literatúra");
                if (idx5 > 1)
                {
                    VymenPredmet(1, idx5);
                    ktoryPredmetBy2Byt = 2;
                }
            }
            if (this.predmetUroven[ktoryPredmetBy2Byt] != null && !Tools.JeCudziJazyk(this.predmetUroven[ktoryPredmetBy2Byt].predmet))     // na 2. pozicii nie je cudzi jazyk            2007
            {
                for (int a = ktoryPredmetBy2Byt+1; a <= 4; a++)
                {
                    if (this.predmetUroven[a] != null && Tools.JeCudziJazyk(this.predmetUroven[a].predmet))             // nasiel sa hladany cudzi jazyk
                    {
                        VymenPredmet(ktoryPredmetBy2Byt, a);
                        break;
                    }
                }
            }
            if (YearID <= 2007 && cou < 4) return false;          // 2007 musi mat aspon 4 predmety
            return true;
        }
    }
}
