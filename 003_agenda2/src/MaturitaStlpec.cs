/*
 * Describes one column of a maturita table: the first constructor makes a grade column with a
 * short label and grade type, and the other two make columns tied to a subject, a committee or a
 * database column name. Typ works out the kind from which fields are set, and ToString builds the
 * displayed label from that kind. Equals and GetHashCode compare only Name, PredmetID and
 * KomisiaID.
 */
using System;

namespace agenda2
{
    public class MaturitaStlpec
    {
        public string Name;
        public string Skratka;
        /// <summary>
        /// Only the first constructor sets this to true, and then Typ returns ZnamkaNaVysved
        /// whatever the IDs hold.
        /// </summary>
        public bool m_bZnamky;
        public xTrPr.PredmetTyp TypZnamky;
        public int PredmetID;
        /// <summary>
        /// -1 means no committee; the first constructor sets it so, and the other two take it from
        /// the caller.
        /// </summary>
        public int KomisiaID;
        public string dbColumn;

        public MaturitaStlpec(string Name, string Skratka, int PredmetID, xTrPr.PredmetTyp nTypZnamky)
        {
            this.Name = Name;
            this.Skratka = Skratka;
            this.PredmetID = PredmetID;
            this.m_bZnamky = true;
            this.KomisiaID = -1;
            this.dbColumn = null;
            this.TypZnamky = nTypZnamky;
        }
        /// <summary>
        /// Leaves Skratka null and TypZnamky at its default, so use this form only for columns
        /// shown by Name.
        /// </summary>
        public MaturitaStlpec(string Name, int PredmetID, int KomisiaID)
        {
            this.Name = Name;
            this.PredmetID = PredmetID;
            this.KomisiaID = KomisiaID;
            this.dbColumn = null;
            this.m_bZnamky = false;
        }
        public MaturitaStlpec(string Name, int PredmetID, int KomisiaID, string dbColumn)
        {
            this.Name = Name;
            this.PredmetID = PredmetID;
            this.KomisiaID = KomisiaID;
            this.dbColumn = dbColumn;
            this.m_bZnamky = false;
        }

        /// <summary>
        /// Built from the same fields that Equals compares, so two equal columns share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ((Name == null ? 0 : Name.GetHashCode()) * 31 + PredmetID) * 31 + KomisiaID;
        }

        /// <summary>
        /// Checks run in a fixed order, so the first match wins: KomisiaID 5 with PredmetID 3 gives
        /// Komisia, and PredmetID 3 with dbColumn "x" gives Predmet. DBStlpec results only when
        /// both IDs are -1 and dbColumn is non-empty.
        /// </summary>
        public MaturitaStlpecType Typ
        {
            get
            {
                if (m_bZnamky)
                    return MaturitaStlpecType.ZnamkaNaVysved;
                else if (KomisiaID != -1)
                    return MaturitaStlpecType.Komisia;
                else if (PredmetID != -1)
                    return MaturitaStlpecType.Predmet;
                else if (dbColumn != null && dbColumn.Length > 0)
                    return MaturitaStlpecType.DBStlpec;
                else
                    return MaturitaStlpecType.Ine;

            }
        }
        /// <summary>
        /// Committee and subject columns get "(K) " or "(P) " in front of Name, and grade columns
        /// show Skratka instead of Name.
        /// </summary>
        public override string ToString()
        {
            switch (Typ)
            {
                case MaturitaStlpecType.Komisia:
                    return "(K) " + Name;
                case MaturitaStlpecType.Predmet:
                    return "(P) " + Name;
                case MaturitaStlpecType.Ine:
                    return Name;
                case MaturitaStlpecType.ZnamkaNaVysved:
                    return Skratka;
                case MaturitaStlpecType.DBStlpec:
                    return Name;
                default:
                    return "Uknown";
            }
        }
        
        /// <summary>
        /// Skratka, dbColumn, m_bZnamky and TypZnamky are ignored, so a grade column and a subject
        /// column with the same Name and IDs compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is MaturitaStlpec)
            {
                MaturitaStlpec ob = (MaturitaStlpec)obj;
                return Name.Equals(ob.Name) && PredmetID.Equals(ob.PredmetID) && KomisiaID.Equals(ob.KomisiaID);
                
            }
            else
                return false;
        }


    }
}
