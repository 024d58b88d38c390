/*
 * Builds an education plan whose items come from applying a list of change entries to the computed
 * items of an optional master plan. The master is itself built the same way, but only after a
 * cycle check. The constructor parses the changes (add or remove a PlanPredmet, optionally
 * replacing a master item) and the area priority overrides, then calls Prepocitaj. Prepocitaj
 * merges, shifts hours through the master's free-hours item and sorts by area priority into
 * PlanPredmety. Editing methods change only the change list or the overrides, so they show only
 * after Prepocitaj, which Save also runs first.
 */
using System;
using System.Collections;
using System.Text;

namespace agenda2 {
    public class PlanVzdelavaci {
        private MainForm m_Form;
        private MainDataSet.PlanVzdelavaciRow m_dataRow;
        /// <summary>
        /// Master plan built from p_master_plan. It is null when there is none, when its row is
        /// missing, or when the chain is cyclic.
        /// </summary>
        private PlanVzdelavaci p_master_plan;
        private ArrayList p_predmety_zmeny;  // zoznam zmien v plane oproti masterplanu alebo povodny plan, ak master_plan nie je definovany
        private Hashtable m_zmena;      // primarny kluc dictionary-->plan_predmet_id, data bool: pridavany = true, odoberany = false
        private ArrayList p_predmety_planu;  // zoznam vsetkych predmetov zo zmien a masterplanu, zoradene podla priority do sekcii; typ ArrayList(element typu PlanPredmet)
        /// <summary>
        /// Area ID to priority overrides parsed from p_predmety_planu. It is null when none are
        /// stored, and an area with no entry falls back to its own Usporiadanie.
        /// </summary>
        private Hashtable p_vzdelavacie_oblasti_usporiadanie;
        private int m_minRocnik = 1;
        private int m_maxRocnik = 4;

        public PlanVzdelavaci(MainForm aForm, MainDataSet.PlanVzdelavaciRow pvr) {
            m_Form = aForm;    // povinne: musi to predchadzat ostatnym volaniam!
            m_dataRow = pvr;

            // najden navrhnuti plan
            p_master_plan = null;
            if (!pvr.Isp_master_planNull()) {
                MainDataSet.PlanVzdelavaciRow mpp = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(pvr.p_master_plan);
                if (mpp != null) {
                    // kontrola cyklickosti
                    MainDataSet.PlanVzdelavaciRow aktRow = mpp;                    
                    // Walks the master chain from mpp, recording visited IDs in jeVPlane. It
                    // counts as cyclic if the walk reaches this plan again or repeats an ID, and
                    // it stops at a plan with no master or with a missing master row. A plan
                    // naming itself is caught here, before the loop. For example 10 → 20 → 10 is
                    // cyclic and leaves p_master_plan null, while 10 → 20 → 30 (no master) builds
                    // plan 20, which builds 30 in turn.
                    bool cyklicky = mpp.PlanVzdelavaciID == pvr.PlanVzdelavaciID;
                    ArrayList jeVPlane = new ArrayList();
                    jeVPlane.Add(pvr.PlanVzdelavaciID);                    
                    while (aktRow != null && aktRow.PlanVzdelavaciID != pvr.PlanVzdelavaciID) {
                        if (aktRow.Isp_master_planNull()) {
                            break;
                        }
                        aktRow = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(aktRow.p_master_plan);
                        if (aktRow == null) {
                            break;
                        }
                        if (aktRow.PlanVzdelavaciID == pvr.PlanVzdelavaciID) {
                            cyklicky = true;
                            break;
                        }
                        if (jeVPlane.Contains(aktRow.PlanVzdelavaciID)) {
                            cyklicky = true;
                            break;
                        } else {
                            jeVPlane.Add(aktRow.PlanVzdelavaciID);
                        }
                    }
                    if (!cyklicky) {
                        // Constructing the master also runs its Prepocitaj, so its PlanPredmety is
                        // ready for the Povodca lookups below.
                        p_master_plan = new PlanVzdelavaci(m_Form, mpp);
                    }
                }
            }

            // najdi postupnost rokov
            m_minRocnik = 1;
            // p_pocet_rokov is the last grade counted from 1 and defaults to 4. A 5-year plan with
            // p_isced "2" is instead mapped to grades 5–9. Save writes max − min + 1 back, which
            // is 5 here, so the mapping survives a round trip.
            m_maxRocnik = pvr.Isp_pocet_rokovNull() ? 4 : pvr.p_pocet_rokov;
            if (!pvr.Isp_iscedNull() && pvr.p_isced == "2" && m_minRocnik == 1 && m_maxRocnik == 5) {
                m_minRocnik = 5;
                m_maxRocnik = 9;
            }

            p_predmety_zmeny = new ArrayList();
            m_zmena = new Hashtable();
            
            // plnenie poli
            string[] predmety_zmeny = pvr["p_predmety_zmeny"].ToString().Split(';');
            // Each entry is sign,PlanPredmetID[,masterItemID], e.g. "+,12", "-,15" or "+,12,7" (12
            // replaces the master's item 7). Any sign other than "-" counts as adding. Entries
            // whose row is missing are dropped, and the next Save no longer writes them. An ID
            // listed twice makes Hashtable.Add throw.
            foreach (string p in predmety_zmeny) {
                if (p != "") {
                    string[] odPr = p.Split(',');
                    string zmena = odPr[0];
                    string Id = odPr[1];
                    int iId = MainTools.Tools.StrToInt(Id);
                    MainDataSet.PlanPredmetRow row = m_Form.GetDataSet().PlanPredmet.FindByPlanPredmetID(iId);
                    if (row != null) {
                        PlanPredmet pp = new PlanPredmet(m_Form, row);
                        p_predmety_zmeny.Add(pp);
                        m_zmena.Add(pp.PlanPredmetID, zmena != "-");
                        if (odPr.Length >= 3 && odPr[2] != "") {
                            int iMasterId = MainTools.Tools.StrToInt(odPr[2]);
                            // Without a master, or when the master has no item with that ID,
                            // Povodca stays null and Save drops the third field.
                            if (p_master_plan != null) {
                                PlanPredmet ppm = p_master_plan.GetPlanPredmet(iMasterId);
                                pp.Povodca = ppm;
                            }
                        }
                    }
                }
            }

            p_vzdelavacie_oblasti_usporiadanie = null;
            // Overrides are stored as areaID=priority pairs separated by ';'. Pairs with priority
            // 0 or less are ignored.
            string[] preds = pvr["p_predmety_planu"].ToString().Split(';');
            foreach(string p in preds) {
                if (p != "") {
                    string[] odPr = p.Split('=');
                    string oblast = odPr[0];
                    int prio = MainTools.Tools.StrToInt(odPr[1]);
                    if (prio > 0) {
                        if (p_vzdelavacie_oblasti_usporiadanie == null) {
                            p_vzdelavacie_oblasti_usporiadanie = new Hashtable();
                        }
                        p_vzdelavacie_oblasti_usporiadanie[oblast] = prio;
                    }
                }
            }
            Prepocitaj(); // treba kvoli pozicii pri vzdelavacich oblastiach z master planu
        }

        /// <summary>
        /// Serializes in the formats the constructor reads. The change list, the grade count and
        /// the override pairs are each compared with the stored value and rewritten only when
        /// different. p_zmena gets the current time only if one of them changed. Because Prepocitaj
        /// runs first, the name of any free-hours item is also written into its row.
        /// </summary>
        public bool Save() {
            
            Prepocitaj();
            StringBuilder sb = new StringBuilder();
            foreach(PlanPredmet pp in p_predmety_zmeny) {
                if (sb.Length > 0) {
                    sb.Append(';');
                }
                // '-' is written only when the flag exists and is false. Every other entry,
                // including one missing from m_zmena, gets '+'.
                if (m_zmena.ContainsKey(pp.PlanPredmetID) && (bool)m_zmena[pp.PlanPredmetID] == false) {
                    sb.Append('-');   // odoberany predmet
                }
                else {
                    sb.Append('+');
                }
                sb.Append(',');
                sb.Append(pp.PlanPredmetID);
                if (pp.Povodca != null) {
                    sb.Append(',');
                    sb.Append(pp.Povodca.PlanPredmetID);
                }
            }
            bool prebehlaZmena = false;
            string newValue = sb.ToString();
            if (m_dataRow.Isp_predmety_zmenyNull() || m_dataRow.p_predmety_zmeny != newValue) {
                m_dataRow.p_predmety_zmeny = newValue;
                prebehlaZmena = true;
            }
            // Stores the number of grades (e.g. 5 for grades 5–9), not the last grade.
            if (m_dataRow.Isp_pocet_rokovNull() || m_dataRow.p_pocet_rokov != (m_maxRocnik - m_minRocnik + 1)) {
                m_dataRow.p_pocet_rokov = (m_maxRocnik - m_minRocnik + 1);
                prebehlaZmena = true;
            }
            sb = new StringBuilder();
            if (p_vzdelavacie_oblasti_usporiadanie != null) {
                foreach (string oblast in p_vzdelavacie_oblasti_usporiadanie.Keys) {
                    if (sb.Length > 0) {
                        sb.Append(";");
                    }
                    sb.Append(oblast);
                    sb.Append("=");
                    sb.Append(p_vzdelavacie_oblasti_usporiadanie[oblast]);
                }
            }
            string newOblastiValue = sb.ToString();
            if (m_dataRow["p_predmety_planu"].ToString() != newOblastiValue) {
                m_dataRow.p_predmety_planu = newOblastiValue;
                prebehlaZmena = true;
            }
            if (prebehlaZmena) {
                m_dataRow.p_zmena = MainTools.Tools.DateTimeDB(System.DateTime.Now);
            }
            return true;
        }

        public int PlanVzdelavaciID {
            get { return m_dataRow.PlanVzdelavaciID; }
        }

        /// <summary>
        /// Searches the computed items, not the change list. Returns null before the first
        /// Prepocitaj or when no item has this ID.
        /// </summary>
        public PlanPredmet GetPlanPredmet(int PlanPredmetID) {
            if (p_predmety_planu == null || p_predmety_planu.Count == 0) {
                return null;
            }
            for (int i = 0; i < p_predmety_planu.Count; i++) {
                PlanPredmet pp = (PlanPredmet)p_predmety_planu[i];
                if (pp.PlanPredmetID == PlanPredmetID) {
                    return pp;
                }
            }
            return null;
        }

        /// <summary>
        /// Records ppr as an added item, optionally replacing povodca from the master. It appears
        /// in PlanPredmety only after Prepocitaj. An ID already in m_zmena makes Hashtable.Add
        /// throw. Returns false only if the change list is null.
        /// </summary>
        public bool PredmetPridaj(MainDataSet.PlanPredmetRow ppr, PlanPredmet povodca) {
            if (p_predmety_zmeny == null) {
                return false;
            }
            PlanPredmet pp = new PlanPredmet(m_Form, ppr);
            pp.Povodca = povodca;
            p_predmety_zmeny.Add(pp);
            m_zmena.Add(pp.PlanPredmetID, true);
            return true;
        }

        /// <summary>
        /// Removes the entry from the change list together with its flag in m_zmena.
        /// </summary>
        public bool PredmetOdober(int PlanPredmetID) {
            if (p_predmety_zmeny == null) {
                return false;
            }
            for (int i = 0; i < p_predmety_zmeny.Count; i++) {
                PlanPredmet pp = (PlanPredmet)p_predmety_zmeny[i];
                if (pp.PlanPredmetID == PlanPredmetID) {
                    // Dropping the entry undoes its change at the next Prepocitaj. An added item
                    // disappears, and an item hidden by a '-' entry comes back from the master.
                    p_predmety_zmeny.RemoveAt(i);
                    m_zmena.Remove(PlanPredmetID);
                    return true;
                }
            }           
            return false;
        }

        /// <summary>
        /// Tells whether PredmetPosun would pass a same-area item. It skips neighbours of another
        /// area and returns true only if an item of the same area remains in that direction. For
        /// example in [A1, B1, A2], A2 can move up but A1 cannot. smer 0 gives false.
        /// </summary>
        public bool PredmetPosunutelny(int PlanPredmetID, int smer) {
            if (p_predmety_zmeny == null) {
                return false;
            }
            int index = PredmetVZmenachIndex(PlanPredmetID);
            if (index < 0) {
                return false;
            }
            PlanPredmet ppa = (PlanPredmet)p_predmety_zmeny[index];
            if (smer < 0) {
                while (index > 0 && ((PlanPredmet)p_predmety_zmeny[index - 1]).VzdelavaciaOblast != ppa.VzdelavaciaOblast) {
                    index--;
                }
                if (index > 0) { // pokial je mozne posunut sa o krok hore
                    return true;
                }
                return false;
            }
            if (smer > 0) {
                while (index < p_predmety_zmeny.Count - 1 && ((PlanPredmet)p_predmety_zmeny[index + 1]).VzdelavaciaOblast != ppa.VzdelavaciaOblast) {
                    index++;
                }
                if (index < p_predmety_zmeny.Count - 1) { // pokial je mozne posunut sa o krok dole
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Moves the item past neighbours of another area, then one more place over the first
        /// same-area neighbour. For example [A1, B1, A2] moved up becomes [A1, A2, B1] and then
        /// [A2, A1, B1]. With no same-area item in that direction it ends at the edge. Once the
        /// item is found, any nonzero smer returns true. Prepocitaj's sort swaps only on strictly
        /// higher priority, so this order survives among items of one area.
        /// </summary>
        public bool PredmetPosun(int PlanPredmetID, int smer) {
            if (p_predmety_zmeny == null) {
                return false;
            }
            int index = PredmetVZmenachIndex(PlanPredmetID);
            if (index < 0) {
                return false;
            }
            PlanPredmet ppa = (PlanPredmet)p_predmety_zmeny[index];
            if (smer < 0) {
                while (index > 0 && ((PlanPredmet)p_predmety_zmeny[index - 1]).VzdelavaciaOblast != ppa.VzdelavaciaOblast) {
                    p_predmety_zmeny.RemoveAt(index);
                    p_predmety_zmeny.Insert(index - 1, ppa);  // za Object, ktory bol predtym
                    index--;
                }
                if (index > 0) { // pokial je mozne posunut sa o krok hore
                    p_predmety_zmeny.RemoveAt(index);
                    p_predmety_zmeny.Insert(index - 1, ppa);
                }
                return true;                
            } 
            if (smer > 0) {
                while (index < p_predmety_zmeny.Count - 1 && ((PlanPredmet)p_predmety_zmeny[index + 1]).VzdelavaciaOblast != ppa.VzdelavaciaOblast) {
                    p_predmety_zmeny.RemoveAt(index);
                    p_predmety_zmeny.Insert(index + 1, ppa);
                    index++;
                }
                if (index < p_predmety_zmeny.Count - 1) { // pokial je mozne posunut sa o krok dole
                    p_predmety_zmeny.RemoveAt(index);
                    p_predmety_zmeny.Insert(index + 1, ppa);                    
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the distinct areas of the computed items and sorts them by override or
        /// Usporiadanie. It then swaps the moved area's priority with the neighbour before it (smer
        /// &lt; 0) or after it (any other smer), storing both as overrides. For example A 1, B 2, C
        /// 3 with C moved up stores C=2 and B=3. Returns false if the area is not in the plan or
        /// has no such neighbour. The items are reordered only at the next Prepocitaj.
        /// </summary>
        public bool VzdelavaciaOblastPosun(VzdelavaciaOblast posuvanaOblast, int smer) {
            if (p_predmety_planu == null) {
                return false;
            }
            if (p_vzdelavacie_oblasti_usporiadanie == null) {
                p_vzdelavacie_oblasti_usporiadanie = new Hashtable();
            }
            // zistim zoznam oblasti v plane
            Hashtable vsetky = new Hashtable();
            for (int i = 0; i < p_predmety_planu.Count; i++) {
                PlanPredmet pp = (PlanPredmet)p_predmety_planu[i];
                if (pp.VzdelavaciaOblast != null) {
                    vsetky[pp.VzdelavaciaOblast] = true;
                }
            }
            if (!vsetky.ContainsKey(posuvanaOblast)) {
                return false;
            }
            // usporiada sa
            ArrayList pom = new ArrayList();
            Hashtable usporiadanie = new Hashtable();
            foreach (VzdelavaciaOblast vo in vsetky.Keys) {
                pom.Add(vo);
                if (p_vzdelavacie_oblasti_usporiadanie.ContainsKey(vo.ID)) {
                    usporiadanie[vo] = p_vzdelavacie_oblasti_usporiadanie[vo.ID];
                } else {
                    usporiadanie[vo] = vo.Usporiadanie;
                }
            }
            for (int i = 0; i < pom.Count - 1; i++) {
                for (int j = i + 1; j < pom.Count; j++) {
                    VzdelavaciaOblast u1 = (VzdelavaciaOblast)pom[i];
                    VzdelavaciaOblast u2 = (VzdelavaciaOblast)pom[j];
                    if (((int)usporiadanie[u1]) > ((int)usporiadanie[u2])) {
                        pom[i] = u2;
                        pom[j] = u1;
                    }
                }
            }
            // posunie sa
            int index = -1;
            for (int i = 0; i < pom.Count; i++) {
                if ((VzdelavaciaOblast)pom[i] == posuvanaOblast) {
                    index = i;
                    break;                    
                }
            }
            if (index < 0) {
                return false; // nemozno posunut
            }
            VzdelavaciaOblast vzd = null;
            if (smer < 0) {
                if (index > 0) {
                    vzd = (VzdelavaciaOblast)pom[index - 1];
                }
            } else {
                if (index < pom.Count - 1) {
                    vzd = (VzdelavaciaOblast)pom[index + 1];
                }
            }
            if (vzd == null) {
                return false;
            }
            p_vzdelavacie_oblasti_usporiadanie[posuvanaOblast.ID] = usporiadanie[vzd];
            p_vzdelavacie_oblasti_usporiadanie[vzd.ID] = usporiadanie[posuvanaOblast];
            return true;
        }

        /// <summary>
        /// Effective priority is the stored override if there is one, otherwise the area's own
        /// Usporiadanie. Prepocitaj and VzdelavaciaOblastPosun apply the same rule inline.
        /// </summary>
        public int GetVzdelavaciaOblastUsporiadanie(VzdelavaciaOblast vo) {
            if (p_vzdelavacie_oblasti_usporiadanie == null || !p_vzdelavacie_oblasti_usporiadanie.ContainsKey(vo.ID)) {
                return vo.Usporiadanie;
            }
            return ((int)p_vzdelavacie_oblasti_usporiadanie[vo.ID]);
        }

        public string Nazov {
            get { return m_dataRow["p_nazov"].ToString().Trim(); }
        }

        /// <summary>
        /// Returns the list object itself. Prepocitaj assigns a new list on every run, so a
        /// reference taken earlier keeps the old contents.
        /// </summary>
        public ArrayList PlanPredmety {
            get { return p_predmety_planu; }
        }

        public PlanPredmet PredmetVZmenach(int PlanPredmetID) {
            if (p_predmety_zmeny == null) {
                return null;
            }
            for (int i = 0; i < p_predmety_zmeny.Count; i++) {
                PlanPredmet pp = (PlanPredmet)p_predmety_zmeny[i];
                if (pp.PlanPredmetID == PlanPredmetID) {
                    return pp;
                }
            }
            return null;
        }

        public int PredmetVZmenachIndex(int PlanPredmetID) {
            if (p_predmety_zmeny == null) {
                return -1;
            }
            for (int i = 0; i < p_predmety_zmeny.Count; i++) {
                PlanPredmet pp = (PlanPredmet)p_predmety_zmeny[i];
                if (pp.PlanPredmetID == PlanPredmetID) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Starts from the master's computed items (the same objects), applies each change in list
        /// order, then sorts. If the master has several free-hours items, the last one found is
        /// used.
        /// </summary>
        public void Prepocitaj() {
            ArrayList novyZoznam = new ArrayList();
            PlanPredmet planpredmetVolnychHodin = null;
            if (p_master_plan != null) {
                // The master's PlanPredmet objects are shared, not copied, so the hour changes
                // below alter the master's objects. A later run therefore starts from a master
                // built anew, so the changes are not applied twice.
                if (p_predmety_planu != null) {
                    p_master_plan = new PlanVzdelavaci(m_Form, p_master_plan.m_dataRow);
                }
                ArrayList pred = p_master_plan.PlanPredmety;
                foreach (PlanPredmet pp in pred) {
                    novyZoznam.Add(pp);
                    if (pp.Typ == PlanPredmet.TypPredmetov.DISPONIBILNE_HODINY) {
                        planpredmetVolnychHodin = pp;
                    }
                }
            }
            foreach (PlanPredmet pp in p_predmety_zmeny) {
                bool pridavat = true;
                if (m_zmena.ContainsKey(pp.PlanPredmetID)) {
                    // Entries with no flag count as added.
                    pridavat = (bool)m_zmena[pp.PlanPredmetID];
                }
                int index = -1;
                for (int i = 0; i < novyZoznam.Count; i++) {
                    if (((PlanPredmet)novyZoznam[i]).PlanPredmetID == pp.PlanPredmetID) {
                        index = i;
                        break;
                    }
                }
                // An added item already present with the same ID is left alone. Otherwise its
                // hours are first taken from the free-hours item.
                if (pridavat) {
                    if (index == -1) {
                        if (planpredmetVolnychHodin != null) {
                            planpredmetVolnychHodin.OdpocitajHodiny(pp);
                        }
                        PlanPredmet povodca = pp.Povodca;
                        if (povodca != null && p_master_plan != null) {
                            // The replaced row is taken from the master's current list by its id.
                            povodca = p_master_plan.GetPlanPredmet(povodca.PlanPredmetID) ?? povodca;
                        }
                        if (povodca != null) {
                            // The item goes right after the one it replaces. If that one is not in
                            // the list, IndexOf gives -1 and the item goes first, or is appended
                            // when the list is empty.
                            int pindex = novyZoznam.IndexOf(povodca) + 1;
                            if (pindex >= 0 && pindex < novyZoznam.Count) {
                                novyZoznam.Insert(pindex, pp);
                            }
                            else {
                                novyZoznam.Add(pp);
                            }
                            // The replaced item's hours go back to the free-hours item, then the
                            // new item's hours are taken off the replaced one. If the replaced
                            // item has nothing left up to the last grade, it is dropped. For
                            // example 3 hours in grade 1 replaced by 3 leaves 0 and removes it,
                            // while a replacement of 1 leaves 2 and both stay.
                            if (planpredmetVolnychHodin != null) {
                                planpredmetVolnychHodin.PripocitajHodiny(povodca);
                            }
                            povodca.OdpocitajHodiny(pp);
                            if (povodca.GetSpoluHodiny(m_maxRocnik, false) <= 0) {
                                novyZoznam.Remove(povodca);  // to bolo vymenene
                            }
                        } else {
                            novyZoznam.Add(pp);
                        }
                    }
                }
                else {
                    // A removed item that is present is taken out and its hours return to the
                    // free-hours item. One that is not present changes nothing.
                    if (index != -1) {
                        novyZoznam.RemoveAt(index);
                        if (planpredmetVolnychHodin != null) {
                            planpredmetVolnychHodin.PripocitajHodiny(pp);
                        }
                    }
                }
            }
            // The free-hours item is renamed through its data row. It is dropped from the plan
            // when its total up to the last grade is exactly 0.
            if (planpredmetVolnychHodin != null) {
                planpredmetVolnychHodin.Nazov = "disponibilné hodiny";
                if (planpredmetVolnychHodin.GetSpoluHodiny(m_maxRocnik, false) == 0) {
                    novyZoznam.Remove(planpredmetVolnychHodin);
                }
            }
            // usporiadanie
            if (novyZoznam != null && novyZoznam.Count > 1) {                
                // Bubble sort that ends early after a pass with no swaps. Items without an area
                // sink below all items with one, and area items go by override or Usporiadanie.
                // Only a strictly higher priority swaps, so equal ones keep their order. For
                // example [X (no area), B (2), A (1)] becomes [B, A, X] after one pass and [A, B,
                // X] after two.
                for (int k = 0; k <= novyZoznam.Count * novyZoznam.Count; k++) {
                    bool bolaPrehodenyObjekt = false;
                    for (int i = 0; i < novyZoznam.Count - 1; i++) {
                        int j = i + 1;
                        PlanPredmet pp1 = (PlanPredmet)novyZoznam[i];
                        PlanPredmet pp2 = (PlanPredmet)novyZoznam[j];
                        bool prehodit = false;
                        if (pp1.VzdelavaciaOblast == null) {
                            if (pp2.VzdelavaciaOblast != null) {
                                prehodit = true;
                            }
                        } else {
                            if (pp2.VzdelavaciaOblast != null) {
                                int uPp1 = pp1.VzdelavaciaOblast.Usporiadanie;
                                int uPp2 = pp2.VzdelavaciaOblast.Usporiadanie;
                                if (p_vzdelavacie_oblasti_usporiadanie != null) {
                                    if (p_vzdelavacie_oblasti_usporiadanie.ContainsKey(pp1.VzdelavaciaOblast.ID)) {
                                        uPp1 = (int)p_vzdelavacie_oblasti_usporiadanie[pp1.VzdelavaciaOblast.ID];
                                    }
                                    if (p_vzdelavacie_oblasti_usporiadanie.ContainsKey(pp2.VzdelavaciaOblast.ID)) {
                                        uPp2 = (int)p_vzdelavacie_oblasti_usporiadanie[pp2.VzdelavaciaOblast.ID];
                                    }
                                }
                                if (uPp1 > uPp2) {
                                    prehodit = true;
                                }
                            }
                        }
                        if (prehodit) {
                            novyZoznam[i] = pp2;
                            novyZoznam[j] = pp1;
                            bolaPrehodenyObjekt = true;
                        }
                    }
                    if (!bolaPrehodenyObjekt) {
                        break;
                    }
                }
            }
            p_predmety_planu = novyZoznam;
        }

        public int MinRocnik {
            get { return m_minRocnik; }
        }

        public int MaxRocnik {
            get { return m_maxRocnik; }
        }

        public static bool JeOficialny(int PlanVzdelavaciID) {
            return PlanVzdelavaciID < 30000;
        }

        /// <summary>
        /// Lists the plan's ID followed by the IDs along its master chain. It stops at a plan with
        /// no master, a missing row, or an ID already listed. For example 10 → 20 → 30 gives [10,
        /// 20, 30], 10 → 20 → 10 gives [10, 20], and an unknown start ID gives an empty list.
        /// </summary>
        public static ArrayList GetMasterPlanList(MainForm m_Form, int PlanVzdelavaciID) {
            ArrayList masterPlanIDList = new ArrayList();
            MainDataSet.PlanVzdelavaciRow aktRow = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(PlanVzdelavaciID);            
            if (aktRow != null) {
                Hashtable jeVPlane = new Hashtable();
                masterPlanIDList.Add(PlanVzdelavaciID);
                jeVPlane.Add(PlanVzdelavaciID, true);
                while (!aktRow.Isp_master_planNull()) {
                    MainDataSet.PlanVzdelavaciRow novaRow = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(aktRow.p_master_plan);
                    if (novaRow == null || jeVPlane.Contains(novaRow.PlanVzdelavaciID)) {
                        break;
                    }
                    jeVPlane.Add(novaRow.PlanVzdelavaciID, true);
                    masterPlanIDList.Add(novaRow.PlanVzdelavaciID);
                    aktRow = novaRow;
                }
            }
            return masterPlanIDList;
        }
    }

}
