/*
 * Collects as string constants the MainDataSet table and column names that the import reads and
 * writes, the DataDef format names that decide how each value is converted, and the shared start
 * of the string format names. Each nested static class covers one table, and its table constant
 * holds that table's name. A key column's name is the table name followed by pkIDSuffix.
 */
namespace agenda2
{
	/// <summary>
	/// Nazvy tabuliek a stlpcov MainDataSet pouzivane pri importe (importBA).
	/// </summary>
	public static class MainDataSetCols
	{
		// kluc tabulky = nazov tabulky + pkIDSuffix (StudentID, UcitelID, ...)
		public const string pkIDSuffix = "ID";
		public const string YearID = "YearID";
		/// <summary>
		/// The key column of this table, by the pkIDSuffix rule, is "KruzokID".
		/// </summary>
		public static class kruzok
		{
			public const string p_name = "p_name";
			public const string p_popis = "p_popis";
			public const string p_skratka = "p_skratka";
			public const string table = "Kruzok";
		}
		public static class osoba
		{
			// spolocne stlpce ziaka aj ucitela
			public const string p_meno = "p_meno";
			public const string p_priezvisko = "p_priezvisko";
		}
		public static class predmet
		{
			/// <summary>
			/// This holds the same column name as osoba.p_meno, so the subject's name and a
			/// person's first name are stored under one name.
			/// </summary>
			public const string p_meno = "p_meno";
			public const string p_skratka = "p_skratka";
			public const string table = "Predmet";
		}
		public static class student
		{
			public const string Kopia = "Kopia";
			/// <summary>
			/// This equals trieda.table + pkIDSuffix ("Trieda" + "ID"), so it names the key column
			/// of the Trieda table.
			/// </summary>
			public const string TriedaID = "TriedaID";
			public const string p_TypUplatnuje = "p_TypUplatnuje";
			public const string p_cisloVzdPoukazu = "p_cisloVzdPoukazu";
			public const string p_cislo_katalogu = "p_cislo_katalogu";
			public const string p_cislo_op = "p_cislo_op";
			public const string p_cislo_pasu = "p_cislo_pasu";
			/// <summary>
			/// A student's birth date is p_datumNarodenia, while a teacher's is
			/// ucitel.p_narodeny_datum, so the same field cannot be looked up with one constant for
			/// both tables.
			/// </summary>
			public const string p_datumNarodenia = "p_datumNarodenia";
			public const string p_domov_mesto = "p_domov_mesto";
			public const string p_domov_okres = "p_domov_okres";
			public const string p_domov_psc = "p_domov_psc";
			public const string p_domov_telefon = "p_domov_telefon";
			public const string p_domov_ulica = "p_domov_ulica";
			public const string p_mail = "p_mail";
			public const string p_meno = "p_meno";
			public const string p_mobil = "p_mobil";
			public const string p_narodeny_miesto = "p_narodeny_miesto";
			public const string p_narodeny_okres = "p_narodeny_okres";
			public const string p_narodnost = "p_narodnost";
			public const string p_obcianstvo = "p_obcianstvo";
			public const string p_otec_meno = "p_otec_meno";
			public const string p_otec_priezvisko = "p_otec_priezvisko";
			public const string p_pohlavie = "p_pohlavie";
			public const string p_poistenie = "p_poistenie";
			public const string p_poznamka = "p_poznamka";
			public const string p_priezvisko = "p_priezvisko";
			public const string p_rodne_cislo = "p_rodne_cislo";
			/// <summary>
			/// This follows the key rule: "Student" + "ID" gives "StudentID".
			/// </summary>
			public const string studentID = "StudentID";
			public const string table = "Student";
		}
		public static class trieda
		{
			/// <summary>
			/// Only the table name is needed here; the class key column is reached through
			/// student.TriedaID.
			/// </summary>
			public const string table = "Trieda";
		}
		public static class ucitel
		{
			public const string TypZamestnanca = "TypZamestnanca";
			public const string p_cislo_op = "p_cislo_op";
			public const string p_cislo_pasu = "p_cislo_pasu";
			public const string p_domov_mesto = "p_domov_mesto";
			public const string p_domov_psc = "p_domov_psc";
			public const string p_domov_telefon = "p_domov_telefon";
			public const string p_domov_ulica = "p_domov_ulica";
			public const string p_mail = "p_mail";
			public const string p_meno = "p_meno";
			public const string p_mobil = "p_mobil";
			public const string p_narodeny_datum = "p_narodeny_datum";
			public const string p_poistenie = "p_poistenie";
			public const string p_priezvisko = "p_priezvisko";
			public const string p_rodne_cislo = "p_rodne_cislo";
			public const string p_skratka = "p_skratka";
			public const string table = "Ucitel";
		}
	}

	/// <summary>
	/// Formaty stlpcov z DataDef, podla ktorych import prevadza hodnoty.
	/// </summary>
	public static class DataDefinition
	{
		public const string Datum = "Datum";
		public const string cbNarodnost = "cbNarodnost";
		public const string cbOkres = "cbOkres";
		public const string cbPohlavie = "cbPohlavie";
		public const string cbStat = "cbStat";
		public const string cbTrieda = "cbTrieda";
	}

	/// <summary>
	/// Zaciatky nazvov formatov stlpcov (String100, String255, ...).
	/// </summary>
	public static class DataProcObj
	{
		/// <summary>
		/// Format names such as String100 or String255 only start with this value, so they are
		/// matched by prefix, not by equality.
		/// </summary>
		public const string String = "String";
	}
}
