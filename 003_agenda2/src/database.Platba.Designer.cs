namespace agenda2
{
	public partial class database : System.ComponentModel.Component
	{
		private void InitializeComponentPart35()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			// 
			// oleDbInsertCommand72
			// 
			this.oleDbInsertCommand72.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
				new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
				new System.Data.OleDb.OleDbParameter("KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, "KomisiaID"),
				new System.Data.OleDb.OleDbParameter("p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_protokolu"),
				new System.Data.OleDb.OleDbParameter("p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, "p_dlzka_studia"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_pisomna_tema"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_zhodnotenie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_pisomna_zhodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, "p_pisomna_zaciatok"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_koniec", System.Data.OleDb.OleDbType.Date, 0, "p_pisomna_koniec"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna_prospech"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna_klasifikoval"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_prakticka_tema"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_zhodnotenie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_prakticka_zhodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_zaciatok", System.Data.OleDb.OleDbType.Date, 0, "p_prakticka_zaciatok"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_koniec", System.Data.OleDb.OleDbType.Date, 0, "p_prakticka_koniec"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prakticka_prospech"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prakticka_klasifikoval"),
				new System.Data.OleDb.OleDbParameter("p_ustna_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ustna_tema"),
				new System.Data.OleDb.OleDbParameter("p_ustna_zhodnotenie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ustna_zhodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_ustna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, "p_ustna_zaciatok"),
				new System.Data.OleDb.OleDbParameter("p_ustna_koniec", System.Data.OleDb.OleDbType.Date, 0, "p_ustna_koniec"),
				new System.Data.OleDb.OleDbParameter("p_ustna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna_prospech"),
				new System.Data.OleDb.OleDbParameter("p_ustna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna_klasifikoval"),
				new System.Data.OleDb.OleDbParameter("p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_celkove_hodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_celkove_hodnotenieALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_celkove_hodnotenieALT"),
				new System.Data.OleDb.OleDbParameter("p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, "p_datum_vysvedcenie")});
			// 
			// oleDbSelectCommand72
			// 
			this.oleDbSelectCommand72.CommandText = "SELECT * FROM ZaverecnaSkuska";
			this.oleDbSelectCommand72.Connection = this.mainDBConnection;
			// 
			// oleDbUpdateCommand72
			// 
			this.oleDbUpdateCommand72.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand72.CommandText")));
			this.oleDbUpdateCommand72.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand72.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
				new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
				new System.Data.OleDb.OleDbParameter("KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, "KomisiaID"),
				new System.Data.OleDb.OleDbParameter("p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_protokolu"),
				new System.Data.OleDb.OleDbParameter("p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, "p_dlzka_studia"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_pisomna_tema"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_zhodnotenie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_pisomna_zhodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, "p_pisomna_zaciatok"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_koniec", System.Data.OleDb.OleDbType.Date, 0, "p_pisomna_koniec"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna_prospech"),
				new System.Data.OleDb.OleDbParameter("p_pisomna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna_klasifikoval"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_prakticka_tema"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_zhodnotenie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_prakticka_zhodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_zaciatok", System.Data.OleDb.OleDbType.Date, 0, "p_prakticka_zaciatok"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_koniec", System.Data.OleDb.OleDbType.Date, 0, "p_prakticka_koniec"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prakticka_prospech"),
				new System.Data.OleDb.OleDbParameter("p_prakticka_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prakticka_klasifikoval"),
				new System.Data.OleDb.OleDbParameter("p_ustna_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ustna_tema"),
				new System.Data.OleDb.OleDbParameter("p_ustna_zhodnotenie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ustna_zhodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_ustna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, "p_ustna_zaciatok"),
				new System.Data.OleDb.OleDbParameter("p_ustna_koniec", System.Data.OleDb.OleDbType.Date, 0, "p_ustna_koniec"),
				new System.Data.OleDb.OleDbParameter("p_ustna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna_prospech"),
				new System.Data.OleDb.OleDbParameter("p_ustna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna_klasifikoval"),
				new System.Data.OleDb.OleDbParameter("p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_celkove_hodnotenie"),
				new System.Data.OleDb.OleDbParameter("p_celkove_hodnotenieALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_celkove_hodnotenieALT"),
				new System.Data.OleDb.OleDbParameter("p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, "p_datum_vysvedcenie"),
				new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_protokolu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_zaciatok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_zaciatok", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_pisomna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_zaciatok", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_koniec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_koniec", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_pisomna_koniec", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_koniec", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_prospech", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_pisomna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_prospech", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_klasifikoval", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_klasifikoval", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_pisomna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_klasifikoval", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_zaciatok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_zaciatok", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_prakticka_zaciatok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_zaciatok", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_koniec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_koniec", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_prakticka_koniec", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_koniec", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_prospech", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_prospech", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_klasifikoval", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_klasifikoval", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_prakticka_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_klasifikoval", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_zaciatok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_zaciatok", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_ustna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_zaciatok", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_koniec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_koniec", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_ustna_koniec", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_koniec", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_prospech", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_ustna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_prospech", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_klasifikoval", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_klasifikoval", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_ustna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_klasifikoval", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_celkove_hodnotenieALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenieALT", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_celkove_hodnotenieALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenieALT", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, null)});
			// 
			// DAUraz
			// 
			this.DAUraz.DeleteCommand = this.oleDbDeleteCommand73;
			this.DAUraz.InsertCommand = this.oleDbInsertCommand73;
			this.DAUraz.SelectCommand = this.oleDbSelectCommand73;
			this.DAUraz.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Uraz", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("UrazID", "UrazID"),
                        new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                        new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                        new System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
                        new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
                        new System.Data.Common.DataColumnMapping("p_osetrenie", "p_osetrenie"),
                        new System.Data.Common.DataColumnMapping("p_pritomne_deti", "p_pritomne_deti"),
                        new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID")})});
			this.DAUraz.UpdateCommand = this.oleDbUpdateCommand73;
			// 
			// oleDbDeleteCommand73
			// 
			this.oleDbDeleteCommand73.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand73.CommandText")));
			this.oleDbDeleteCommand73.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand73.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("Original_UrazID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UrazID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_osetrenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_osetrenie", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_osetrenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_osetrenie", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_pritomne_deti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pritomne_deti", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_pritomne_deti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pritomne_deti", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbInsertCommand73
			// 
			this.oleDbInsertCommand73.CommandText = "INSERT INTO `Uraz` (`UrazID`, `StudentID`, `YearID`, `p_datum`, `p_popis`, `p_osetre" +
				"nie`, `p_pritomne_deti`, `UcitelID`) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand73.Connection = this.mainDBConnection;
			this.oleDbInsertCommand73.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("UrazID", System.Data.OleDb.OleDbType.Integer, 0, "UrazID"),
				new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
				new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
				new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
				new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"),
				new System.Data.OleDb.OleDbParameter("p_osetrenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_osetrenie"),
				new System.Data.OleDb.OleDbParameter("p_pritomne_deti", System.Data.OleDb.OleDbType.Integer, 0, "p_pritomne_deti"),
				new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID")});
			// 
			// oleDbSelectCommand73
			// 
			this.oleDbSelectCommand73.CommandText = "SELECT * FROM Uraz";
			this.oleDbSelectCommand73.Connection = this.mainDBConnection;
			// 
			// oleDbUpdateCommand73
			// 
			this.oleDbUpdateCommand73.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand73.CommandText")));
			this.oleDbUpdateCommand73.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand73.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("UrazID", System.Data.OleDb.OleDbType.Integer, 0, "UrazID"),
				new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
				new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
				new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
				new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"),
				new System.Data.OleDb.OleDbParameter("p_osetrenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_osetrenie"),
				new System.Data.OleDb.OleDbParameter("p_pritomne_deti", System.Data.OleDb.OleDbType.Integer, 0, "p_pritomne_deti"),
				new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
				new System.Data.OleDb.OleDbParameter("Original_UrazID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UrazID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_osetrenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_osetrenie", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_osetrenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_osetrenie", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_pritomne_deti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pritomne_deti", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_pritomne_deti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pritomne_deti", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null)});
			// 
			// DAPlatba
			// 
			this.DAPlatba.DeleteCommand = this.oleDbDeleteCommand74;
			this.DAPlatba.InsertCommand = this.oleDbInsertCommand74;
			this.DAPlatba.SelectCommand = this.oleDbSelectCommand74;
			this.DAPlatba.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Platba", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("PlatbaID", "PlatbaID"),
                        new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                        new System.Data.Common.DataColumnMapping("p_meno", "p_meno"),
                        new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
                        new System.Data.Common.DataColumnMapping("p_poplatky", "p_poplatky"),
                        new System.Data.Common.DataColumnMapping("p_moze_byt_viackrat", "p_moze_byt_viackrat"),
                        new System.Data.Common.DataColumnMapping("p_surodenecka_zlava", "p_surodenecka_zlava")})});
			this.DAPlatba.UpdateCommand = this.oleDbUpdateCommand74;
			// 
			// oleDbDeleteCommand74
			// 
			this.oleDbDeleteCommand74.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand74.CommandText")));
			this.oleDbDeleteCommand74.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand74.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("Original_PlatbaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PlatbaID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_meno", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_poplatky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_moze_byt_viackrat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_moze_byt_viackrat", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_moze_byt_viackrat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_moze_byt_viackrat", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_surodenecka_zlava", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_surodenecka_zlava", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_surodenecka_zlava", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_surodenecka_zlava", System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbInsertCommand74
			// 
			this.oleDbInsertCommand74.CommandText = "INSERT INTO `Platba` (`PlatbaID`, `YearID`, `p_meno`, `p_skratka`, `p_poplatky`, " +
				"`p_moze_byt_viackrat`, `p_surodenecka_zlava`) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand74.Connection = this.mainDBConnection;
			this.oleDbInsertCommand74.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("PlatbaID", System.Data.OleDb.OleDbType.Integer, 0, "PlatbaID"),
				new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
				new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, "p_meno"),
				new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
				new System.Data.OleDb.OleDbParameter("p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, "p_poplatky"),
				new System.Data.OleDb.OleDbParameter("p_moze_byt_viackrat", System.Data.OleDb.OleDbType.Integer, 0, "p_moze_byt_viackrat"),
				new System.Data.OleDb.OleDbParameter("p_surodenecka_zlava", System.Data.OleDb.OleDbType.VarWChar, 0, "p_surodenecka_zlava")});
			// 
			// oleDbSelectCommand74
			// 
			this.oleDbSelectCommand74.CommandText = "SELECT * FROM Platba";
			this.oleDbSelectCommand74.Connection = this.mainDBConnection;
			// 
			// oleDbUpdateCommand74
			// 
			this.oleDbUpdateCommand74.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand74.CommandText")));
			this.oleDbUpdateCommand74.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand74.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("PlatbaID", System.Data.OleDb.OleDbType.Integer, 0, "PlatbaID"),
				new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
				new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, "p_meno"),
				new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
				new System.Data.OleDb.OleDbParameter("p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, "p_poplatky"),
				new System.Data.OleDb.OleDbParameter("p_moze_byt_viackrat", System.Data.OleDb.OleDbType.Integer, 0, "p_moze_byt_viackrat"),
				new System.Data.OleDb.OleDbParameter("p_surodenecka_zlava", System.Data.OleDb.OleDbType.VarWChar, 0, "p_surodenecka_zlava"),
				new System.Data.OleDb.OleDbParameter("Original_PlatbaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PlatbaID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_meno", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_poplatky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_moze_byt_viackrat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_moze_byt_viackrat", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_moze_byt_viackrat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_moze_byt_viackrat", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_surodenecka_zlava", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_surodenecka_zlava", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_surodenecka_zlava", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_surodenecka_zlava", System.Data.DataRowVersion.Original, null)});
			// 
			// DAMaturitaPredmetStudent
			// 
			this.DAMaturitaPredmetStudent.DeleteCommand = this.oleDbDeleteCommand75;
			this.DAMaturitaPredmetStudent.InsertCommand = this.oleDbInsertCommand75;
			this.DAMaturitaPredmetStudent.SelectCommand = this.oleDbSelectCommand75;
			this.DAMaturitaPredmetStudent.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MaturitaPredmetStudent", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                        new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                        new System.Data.Common.DataColumnMapping("Dobrovolny", "Dobrovolny"),
                        new System.Data.Common.DataColumnMapping("Opakovanie", "Opakovanie"),
                        new System.Data.Common.DataColumnMapping("p_nerozpisovat", "p_nerozpisovat"),
                        new System.Data.Common.DataColumnMapping("p_neucast_pfic", "p_neucast_pfic"),
                        new System.Data.Common.DataColumnMapping("p_neucast_pfec", "p_neucast_pfec"),
                        new System.Data.Common.DataColumnMapping("p_neucast_ufic", "p_neucast_ufic"),
                        new System.Data.Common.DataColumnMapping("p_nahrada", "p_nahrada"),
                        new System.Data.Common.DataColumnMapping("p_jazyk_skusky", "p_jazyk_skusky")})});
			this.DAMaturitaPredmetStudent.UpdateCommand = this.oleDbUpdateCommand75;
			// 
			// oleDbDeleteCommand75
			// 
			this.oleDbDeleteCommand75.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand75.CommandText")));
			this.oleDbDeleteCommand75.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand75.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_Dobrovolny", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Dobrovolny", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Opakovanie", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_nerozpisovat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_nerozpisovat", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_nerozpisovat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nerozpisovat", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_nahrada", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_nahrada", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_nahrada", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nahrada", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_jazyk_skusky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_jazyk_skusky", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_jazyk_skusky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_jazyk_skusky", System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbInsertCommand75
			// 
			this.oleDbInsertCommand75.CommandText = ((string)(resources.GetObject("oleDbInsertCommand75.CommandText")));
			this.oleDbInsertCommand75.Connection = this.mainDBConnection;
			this.oleDbInsertCommand75.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
				new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
				new System.Data.OleDb.OleDbParameter("Dobrovolny", System.Data.OleDb.OleDbType.Integer, 0, "Dobrovolny"),
				new System.Data.OleDb.OleDbParameter("Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, "Opakovanie"),
				new System.Data.OleDb.OleDbParameter("p_nerozpisovat", System.Data.OleDb.OleDbType.Integer, 0, "p_nerozpisovat"),
				new System.Data.OleDb.OleDbParameter("p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfic"),
				new System.Data.OleDb.OleDbParameter("p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfec"),
				new System.Data.OleDb.OleDbParameter("p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_ufic"),
				new System.Data.OleDb.OleDbParameter("p_nahrada", System.Data.OleDb.OleDbType.Integer, 0, "p_nahrada"),
				new System.Data.OleDb.OleDbParameter("p_jazyk_skusky", System.Data.OleDb.OleDbType.Integer, 0, "p_jazyk_skusky")});
			// 
			// oleDbSelectCommand75
			// 
			this.oleDbSelectCommand75.CommandText = "SELECT * FROM MaturitaPredmetStudent";
			this.oleDbSelectCommand75.Connection = this.mainDBConnection;
			// 
			// oleDbUpdateCommand75
			// 
			this.oleDbUpdateCommand75.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand75.CommandText")));
			this.oleDbUpdateCommand75.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand75.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
				new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
				new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
				new System.Data.OleDb.OleDbParameter("Dobrovolny", System.Data.OleDb.OleDbType.Integer, 0, "Dobrovolny"),
				new System.Data.OleDb.OleDbParameter("Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, "Opakovanie"),
				new System.Data.OleDb.OleDbParameter("p_nerozpisovat", System.Data.OleDb.OleDbType.Integer, 0, "p_nerozpisovat"),
				new System.Data.OleDb.OleDbParameter("p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfic"),
				new System.Data.OleDb.OleDbParameter("p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfec"),
				new System.Data.OleDb.OleDbParameter("p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_ufic"),
				new System.Data.OleDb.OleDbParameter("p_nahrada", System.Data.OleDb.OleDbType.Integer, 0, "p_nahrada"),
				new System.Data.OleDb.OleDbParameter("p_jazyk_skusky", System.Data.OleDb.OleDbType.Integer, 0, "p_jazyk_skusky"),
				new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_Dobrovolny", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Dobrovolny", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("Original_Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Opakovanie", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_nerozpisovat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_nerozpisovat", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_nerozpisovat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nerozpisovat", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_nahrada", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_nahrada", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_nahrada", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nahrada", System.Data.DataRowVersion.Original, null),
				new System.Data.OleDb.OleDbParameter("IsNull_p_jazyk_skusky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_jazyk_skusky", System.Data.DataRowVersion.Original, true, null),
				new System.Data.OleDb.OleDbParameter("Original_p_jazyk_skusky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_jazyk_skusky", System.Data.DataRowVersion.Original, null)});
			// 
			// DAKomisiaZaverAbsol
			// 
			this.DAKomisiaZaverAbsol.DeleteCommand = this.oleDbDeleteCommand76;
			this.DAKomisiaZaverAbsol.InsertCommand = this.oleDbInsertCommand76;
			this.DAKomisiaZaverAbsol.SelectCommand = this.oleDbSelectCommand76;
			this.DAKomisiaZaverAbsol.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "KomisiaZaverAbsol", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("KomisiaID", "KomisiaID"),
                        new System.Data.Common.DataColumnMapping("p_absolventska", "p_absolventska"),
                        new System.Data.Common.DataColumnMapping("p_clen1", "p_clen1"),
                        new System.Data.Common.DataColumnMapping("p_clen1_ucitel", "p_clen1_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_clen2", "p_clen2"),
                        new System.Data.Common.DataColumnMapping("p_clen2_ucitel", "p_clen2_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_clen3", "p_clen3"),
                        new System.Data.Common.DataColumnMapping("p_clen3_ucitel", "p_clen3_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_clen4", "p_clen4"),
                        new System.Data.Common.DataColumnMapping("p_clen4_ucitel", "p_clen4_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_clen5", "p_clen5"),
                        new System.Data.Common.DataColumnMapping("p_clen5_ucitel", "p_clen5_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_clen6", "p_clen6"),
                        new System.Data.Common.DataColumnMapping("p_clen6_ucitel", "p_clen6_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_komisionalna", "p_komisionalna"),
                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                        new System.Data.Common.DataColumnMapping("p_platnost_do", "p_platnost_do"),
                        new System.Data.Common.DataColumnMapping("p_platnost_od", "p_platnost_od"),
                        new System.Data.Common.DataColumnMapping("p_podpredseda", "p_podpredseda"),
                        new System.Data.Common.DataColumnMapping("p_podpredseda_ucitel", "p_podpredseda_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_predseda", "p_predseda"),
                        new System.Data.Common.DataColumnMapping("p_predseda_ucitel", "p_predseda_ucitel"),
                        new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
                        new System.Data.Common.DataColumnMapping("p_zaverecna", "p_zaverecna"),
                        new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID")})});
			this.DAKomisiaZaverAbsol.UpdateCommand = this.oleDbUpdateCommand76;
			// 
			// oleDbDeleteCommand76
			// 
			this.oleDbDeleteCommand76.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand76.CommandText")));
			this.oleDbDeleteCommand76.Connection = this.mainDBConnection;
		}
	}
}
