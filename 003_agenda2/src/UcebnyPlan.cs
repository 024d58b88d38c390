using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

namespace agenda2
{
    /// <summary>
    /// Učebný plán. Ide fakticky o zoznam identifikátorov, ktorý sa na začiatku naplní v Main-e. Tu sú vymenované všetky
    /// učebné plány, ktoré existujú v systéme. ?Učebný plán existuje dvoch druhov - jedny porto-, druhé hierarchicky usporiadané. 
    /// V databáze je ale len jedna jediná tabuľka.
    /// </summary>
    public class UcebnyPlan
    {
        /// <summary>
        /// List položiek zodpovedajúcich učebným plánom, ktoré existujú z hľadiska krajskej školskej správy (povinné a prednastavené).
        /// </summary>
        private static ArrayList m_zoznam = null;

        public static ArrayList Zoznam
        {
            get
            {
                return m_zoznam;
            }
        }

        /// <summary>
        /// kvôli rýchlemu vyhľadávaniu
        /// </summary>
        private static Hashtable m_hashtable = null;
        
        /// <summary>
        /// ID učebného plánu
        /// </summary>
        private int m_id;

        /// <summary>
        /// Zadaný názov učebného plánu
        /// </summary>
        private string m_nazov;

        private UcebnyPlan m_parent;
        // výsledný stromček bude
        // 
        // 10-(11 12 13 14 15)
        // 14-()
        // 30-(31 32 33 34 )
        //
        // na to aby bolo mozne vybrat
        // 10
        // 30 
        // 35
        // som spravil selectable nech sa da vybrat ktoreho len chceme
        
        private bool m_selectable = true;

        /// <summary>
        /// A repeated ID shows an error and leaves the object empty. It is still returned to the
        /// caller, and its parent is not marked unselectable.
        /// </summary>
        private UcebnyPlan(UcebnyPlan parent, int id, string nazov)
        {
            if (m_hashtable.ContainsKey(id))
            {
                evberaMessageBox.Show("Chyba v zadaní učebných plánov.", "evbeRa Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            m_parent = parent;
            m_id = id;
            if (parent != null)
            {
                // Any parent that has children can no longer be picked itself, so only leaves and
                // childless roots are selectable.
                parent.Selectable = false;
                // Children carry the full path, e.g. "pre 5.-9. ročník ZŠ - Variant 1".
                m_nazov = parent.Nazov + " - " + nazov;
            }
            else
            {
                m_nazov = nazov;
            }
            // Only IDs below 1000 are registered and listed. Database plans with higher IDs are
            // kept out of the shared tables.
            if (id < 1000)
            {
                // zz z nejakeho dovodu sa to snazi dat do HashTablu dva krat s tymto id.
                m_hashtable.Add(id, this);
                m_zoznam.Add(this);
            }
        }

        /// <summary>
        /// ID učebného plánu
        /// </summary>
        public int ID
        {
            get
            {
                return m_id;
            }
        }
                
        /// <summary>
        /// Zadaný názov učebného plánu
        /// </summary>
        public string Nazov
        {
            get
            {
                return m_nazov;
            }
        }

        public bool Selectable
        {
            get
            {
                return m_selectable;
            }
            set
            {
                m_selectable = value;
            }
        }
        public override string ToString()
        {
            return m_nazov;
        }

        public static void FillCombo(MainForm m_Form, ComboBox combo)
        {
            InitZoznam();
            combo.BeginUpdate();
            // Reloads the plan table before reading it. This must happen after InitZoznam, because
            // the constructor below needs m_hashtable.
            m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
            UcebnyPlan up;
            foreach (MainDataSet.PlanVzdelavaciRow pvRow in m_Form.GetDataSet().PlanVzdelavaci)
            {
                // Non-official plans from the database come first. A new object is made on every
                // call, and it is registered only if its ID is below 1000.
                if (PlanVzdelavaci.JeOficialny(pvRow.PlanVzdelavaciID) == false)
                {
                    // A database plan with an ID below 1000 that is not official and matches a
                    // built-in ID triggers the duplicate error.
                    up = new UcebnyPlan(null, pvRow.PlanVzdelavaciID, pvRow["p_nazov"].ToString());
                    combo.Items.Add(up);
                }     
            }

            // The built-in plans follow, in creation order, including parents that are not
            // selectable.
            foreach (UcebnyPlan upZoznam in m_zoznam)
            {
                combo.Items.Add(upZoznam);
            }
            combo.EndUpdate();
        }

        /// <summary>
        /// Zloží textový zoznam typov učebných plánov, ktoré budú neskôr použité v kombo pre každú školu computer - tailored
        /// 
        ///  5 pre nultý ročník ZŠ
        /// 10 pre 1.-4. ročník ZŠ
        /// 	11	Variant 1 (základný)
        /// 	12	Variant 2 (prírodovedný)
        /// 	13	Variant 3 (jazykový)
        /// 	14	Variant 4 (s informatickou výchovou)
        /// 	15	pre individuálne a skupinovo integrovaných intelektovo nadaných žiakov
        /// 
        /// 20 s rozšíreným vyučovaním cudzieho jazyka v 1.-4. ročníku ZŠ
        /// 
        /// 30	pre 5.-9. ročník ZŠ
        /// 	31	Variant 1
        /// 	32	Variant 2
        /// 	33	Variant 3
        /// 	34	Variant 4 (s informatikou)
        /// 	35	pre žiakov s intelektovým nadaním
        /// 
        /// 40 pre triedy s rozšíreným vyučovaním výtvarnej výchovy v 1.–9. ročníku ZŠ
        /// 
        /// 50 pre triedy s rozšíreným vyučovaním hudobnej výchovy v 1.–9. ročníku ZŠ
        /// 
        /// 55 pre špeciálne triedy pri ZŠ pre 1.–9. ročník
        /// 
        /// 60 pre triedy s rozšíreným vyučovaním cudzieho jazyka v 3.–9. ročníku ZŠ
        /// 
        /// 64	pre triedy s rozšíreným vyučovaním cudzích jazykov a s informatikou v 3.–9. ročníku ZŠ
        /// 
        /// 70	pre triedy s rozšíreným vyučovaním cudzieho jazyka v 5.–9. ročníku ZŠ
        /// 
        /// 80	pre triedy s rozšíreným vyučovaním matematiky a prírodovedných predmetov v 5.–9. ročníku ZŠ
        /// 
        /// 90	pre triedy s rozšíreným vyučovaním technickej výchovy v 5.–9. ročníku ZŠ
        /// 
        /// 100	pre triedy so športovou prípravou v 5.–9. ročníku ZŠ
        /// 
        /// 110	pre 1.–4. ročník ZŠ s vyučovacím jazykom maďarským
        /// 	111	Variant 1 (základný)
        /// 	112	Variant 2 (prírodovedný)
        /// 	113	Variant 3 (základný)
        /// 
        /// 120	pre 5.-9. ročník ZŠ s vyučovacím jazykom maďarským
        /// 	121	Variant 1
        /// 	122	Variant 2
        /// 	123	Variant 3
        /// 
        /// </summary>
        private static void InitZoznam()
        {
            // The tables are built once, never rebuilt, and not locked.
            if (m_zoznam != null)
            {
                return;
            }

            m_zoznam = new ArrayList();
            m_hashtable = new Hashtable();
            UcebnyPlan koren = null;

            // A plan with no children stays selectable.
            koren = new UcebnyPlan(null, 5, "pre nultý ročník ZŠ");

            koren = new UcebnyPlan(null, 10, "pre 1.-4. ročník ZŠ");
            new UcebnyPlan(koren, 11, "Variant 1 (základný)");
            new UcebnyPlan(koren, 12, "Variant 2 (prírodovedný)");
            new UcebnyPlan(koren, 13, "Variant 3 (jazykový)");
            new UcebnyPlan(koren, 14, "Variant 4 (s informatickou výchovou)");
            new UcebnyPlan(koren, 15, "pre individuálne a skupinovo integrovaných intelektovo nadaných žiakov");

            new UcebnyPlan(null, 20, "s rozšíreným vyučovaním cudzieho jazyka v 1.-4. ročníku ZŠ");

            koren = new UcebnyPlan(null, 30, "pre 5.-9. ročník ZŠ");
            new UcebnyPlan(koren, 31, "Variant 1");
            new UcebnyPlan(koren, 32, "Variant 2");
            new UcebnyPlan(koren, 33, "Variant 3");
            new UcebnyPlan(koren, 34, "Variant 4 (s informatikou)");
            new UcebnyPlan(koren, 35, "pre žiakov s intelektovým nadaním");

            koren = new UcebnyPlan(null, 40, "pre triedy s rozšíreným vyučovaním výtvarnej výchovy v 1.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 50, "pre triedy s rozšíreným vyučovaním hudobnej výchovy v 1.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 55, "pre špeciálne triedy pri ZŠ pre 1.–9. ročník");

            koren = new UcebnyPlan(null, 60, "pre triedy s rozšíreným vyučovaním cudzieho jazyka v 3.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 64, "pre triedy s rozšíreným vyučovaním cudzích jazykov a s informatikou v 3.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 70, "pre triedy s rozšíreným vyučovaním cudzieho jazyka v 5.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 80, "pre triedy s rozšíreným vyučovaním matematiky a prírodovedných predmetov v 5.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 90, "pre triedy s rozšíreným vyučovaním technickej výchovy v 5.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 100, "pre triedy so športovou prípravou v 5.–9. ročníku ZŠ");

            koren = new UcebnyPlan(null, 110, "pre 1.–4. ročník ZŠ s vyučovacím jazykom maďarským");
            new UcebnyPlan(koren, 111, "Variant 1 (základný)");
            new UcebnyPlan(koren, 112, "Variant 2 (prírodovedný)");
            new UcebnyPlan(koren, 113, "Variant 3 (základný)");

            koren = new UcebnyPlan(null, 120, "pre 5.-9. ročník ZŠ s vyučovacím jazykom maďarským");
            new UcebnyPlan(koren, 121, "Variant 1");
            new UcebnyPlan(koren, 122, "Variant 2");
            new UcebnyPlan(koren, 123, "Variant 3");

        }

        /// <summary>
        /// Null, DBNull and non-int values give null. Other numeric types are not converted.
        /// </summary>
        public static UcebnyPlan Find(object id)
        {
            if (id == null || id == System.DBNull.Value)
            {
                return null;
            }
            if (id is int)
            {
                return Find((int)id);
            }
            return null;
        }

        /// <summary>
        /// Hľadá učebný plán v zozname podľa identifikátora.
        /// </summary>
        /// <return>Učebný plán so zadaným id, alebo null, ak v zozname nie je.</return>
        public static UcebnyPlan Find(int id)
        {
            InitZoznam();
            // Only registered plans are found. Database plans with IDs of 1000 or more, and
            // unregistered duplicates, give null.
            return (UcebnyPlan)m_hashtable[id];
        }


    }

}
