/*
 * A plain record of how one numbered question maps to a form control, a database column and a
 * lookup list, together with a few flags and text options. Both constructors delegate to Init,
 * which copies each argument unchanged into a public field.
 */
using MainTools;

namespace agenda2.Statistiky.Kvalif2005
{
	/// <summary>
	/// Summary description for Field.
	/// </summary>
	public class Field
	{
        public string m_strControl;
        public bool m_bPovinne;
        public bool m_bFilterCombo;
        public string m_DBColumn;
        public string m_Ciselnik;
        
        /*
         * = Cislo otázky
         */
        public string m_Cislo;

        public string m_Format;
        public string m_Caste;

		public Field(string aCislo, string aControl, bool aPovinne, string aColumn, bool aFilterCombo, string aCiselnik)
		{
            // The shorter overload sets m_Format and m_Caste to empty strings, not null.
            Init(aCislo, aControl, aPovinne, aColumn, aFilterCombo, aCiselnik, "", "");
		}

        public Field(string aCislo, string aControl, bool aPovinne, string aColumn, bool aFilterCombo, string aCiselnik, string aFormat, string aCaste)
		{
            Init(aCislo, aControl, aPovinne, aColumn, aFilterCombo, aCiselnik, aFormat, aCaste);
		}

        private void Init(string aCislo, string aControl, bool aPovinne, string aColumn, bool aFilterCombo, string aCiselnik, string aFormat, string aCaste)
        {
            m_Cislo = aCislo;
            m_strControl = aControl;
            m_bPovinne = aPovinne;
            m_DBColumn = aColumn;
            m_bFilterCombo = aFilterCombo;
            m_Ciselnik = aCiselnik;
            m_Format = aFormat;
            m_Caste = aCaste;
        }
	}
}
