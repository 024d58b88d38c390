#pragma warning disable 1591

namespace agenda2 {
    
    
    public partial class database : global::System.ComponentModel.Component {
        
        private void InitializeComponentPart37() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			this.oleDbUpdateCommand79.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("DokumentID", System.Data.OleDb.OleDbType.Integer, 0, "DokumentID"),
																								  new System.Data.OleDb.OleDbParameter("p_csv", System.Data.OleDb.OleDbType.VarWChar, 0, "p_csv"),
																								  new System.Data.OleDb.OleDbParameter("p_html", System.Data.OleDb.OleDbType.VarWChar, 0, "p_html"),
																								  new System.Data.OleDb.OleDbParameter("p_nazvy_stlpcov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazvy_stlpcov"),
																								  new System.Data.OleDb.OleDbParameter("p_sirky_stlpcov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sirky_stlpcov"),
																								  new System.Data.OleDb.OleDbParameter("p_subor", System.Data.OleDb.OleDbType.VarWChar, 200, "p_subor"),
																								  new System.Data.OleDb.OleDbParameter("p_tabulka_pismo", System.Data.OleDb.OleDbType.Integer, 0, "p_tabulka_pismo"),
																								  new System.Data.OleDb.OleDbParameter("p_text", System.Data.OleDb.OleDbType.VarWChar, 0, "p_text"),
																								  new System.Data.OleDb.OleDbParameter("p_zmena", System.Data.OleDb.OleDbType.DBDate, 0, "p_zmena"),
																								  new System.Data.OleDb.OleDbParameter("p_zmena_uzivatel", System.Data.OleDb.OleDbType.Integer, 0, "p_zmena_uzivatel"),
																								  new System.Data.OleDb.OleDbParameter("Original_DokumentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DokumentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_subor", System.Data.OleDb.OleDbType.VarWChar, 200, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_subor", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_subor1", System.Data.OleDb.OleDbType.VarWChar, 200, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_subor", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_tabulka_pismo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_tabulka_pismo", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_tabulka_pismo1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_tabulka_pismo", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_zmena", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_zmena1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_zmena_uzivatel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zmena_uzivatel", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_zmena_uzivatel1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zmena_uzivatel", System.Data.DataRowVersion.Original, null)});
			this.DAUcebneOsnovy.DeleteCommand = this.oleDbDeleteCommand80;
			this.DAUcebneOsnovy.InsertCommand = this.oleDbInsertCommand80;
			this.DAUcebneOsnovy.SelectCommand = this.oleDbSelectCommand80;
			this.DAUcebneOsnovy.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "UcebneOsnovy", new System.Data.Common.DataColumnMapping[] {
																																																					  new System.Data.Common.DataColumnMapping("DokumentID", "DokumentID"),
																																																					  new System.Data.Common.DataColumnMapping("p_rocnik", "p_rocnik"),
																																																					  new System.Data.Common.DataColumnMapping("PlanPredmetID", "PlanPredmetID"),
																																																					  new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
																																																					  new System.Data.Common.DataColumnMapping("TriedaID", "TriedaID"),
																																																					  new System.Data.Common.DataColumnMapping("UcebneOsnovyID", "UcebneOsnovyID")})});
			this.DAUcebneOsnovy.UpdateCommand = this.oleDbUpdateCommand80;
			this.oleDbDeleteCommand80.CommandText = resources.GetString("oleDbDeleteCommand80.CommandText");
			this.oleDbDeleteCommand80.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("Original_UcebneOsnovyID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcebneOsnovyID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_DokumentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DokumentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_DokumentID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DokumentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PlanPredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PlanPredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PlanPredmetID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PlanPredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PredmetID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_TriedaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_rocnik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_rocnik1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand80.CommandText = "INSERT INTO UcebneOsnovy(DokumentID, p_rocnik, PlanPredmetID, PredmetID, TriedaID" +
				", UcebneOsnovyID) VALUES (?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand80.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("DokumentID", System.Data.OleDb.OleDbType.Integer, 0, "DokumentID"),
																								  new System.Data.OleDb.OleDbParameter("p_rocnik", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik"),
																								  new System.Data.OleDb.OleDbParameter("PlanPredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PlanPredmetID"),
																								  new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																								  new System.Data.OleDb.OleDbParameter("TriedaID", System.Data.OleDb.OleDbType.Integer, 0, "TriedaID"),
																								  new System.Data.OleDb.OleDbParameter("UcebneOsnovyID", System.Data.OleDb.OleDbType.Integer, 0, "UcebneOsnovyID")});
			this.oleDbSelectCommand80.CommandText = "SELECT DokumentID, p_rocnik, PlanPredmetID, PredmetID, TriedaID, UcebneOsnovyID F" +
				"ROM UcebneOsnovy";
			this.oleDbUpdateCommand80.CommandText = resources.GetString("oleDbUpdateCommand80.CommandText");
			this.oleDbUpdateCommand80.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("DokumentID", System.Data.OleDb.OleDbType.Integer, 0, "DokumentID"),
																								  new System.Data.OleDb.OleDbParameter("p_rocnik", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik"),
																								  new System.Data.OleDb.OleDbParameter("PlanPredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PlanPredmetID"),
																								  new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																								  new System.Data.OleDb.OleDbParameter("TriedaID", System.Data.OleDb.OleDbType.Integer, 0, "TriedaID"),
																								  new System.Data.OleDb.OleDbParameter("UcebneOsnovyID", System.Data.OleDb.OleDbType.Integer, 0, "UcebneOsnovyID"),
																								  new System.Data.OleDb.OleDbParameter("Original_UcebneOsnovyID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcebneOsnovyID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_DokumentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DokumentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_DokumentID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DokumentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PlanPredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PlanPredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PlanPredmetID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PlanPredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PredmetID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_TriedaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_rocnik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_rocnik1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original, null)});
			this.DAStudentProperty.DeleteCommand = this.oleDbDeleteCommand81;
			this.DAStudentProperty.InsertCommand = this.oleDbInsertCommand81;
			this.DAStudentProperty.SelectCommand = this.oleDbSelectCommand81;
			this.DAStudentProperty.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "StudentProperty", new System.Data.Common.DataColumnMapping[] {
																																																						 new System.Data.Common.DataColumnMapping("data", "data"),
																																																						 new System.Data.Common.DataColumnMapping("Kopia", "Kopia"),
																																																						 new System.Data.Common.DataColumnMapping("Property", "Property"),
																																																						 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																																						 new System.Data.Common.DataColumnMapping("YearID", "YearID")})});
			this.DAStudentProperty.UpdateCommand = this.oleDbUpdateCommand81;
			this.oleDbDeleteCommand81.CommandText = "DELETE FROM StudentProperty WHERE (Kopia = ?) AND (Property = ?) AND (StudentID =" +
				" ?) AND (YearID = ?)";
			this.oleDbDeleteCommand81.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_Property", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Property", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand81.CommandText = "INSERT INTO StudentProperty(data, Kopia, Property, StudentID, YearID) VALUES (?," +
				" ?, ?, ?, ?)";
			this.oleDbInsertCommand81.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("data", System.Data.OleDb.OleDbType.VarWChar, 0, "data"),
																								  new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia"),
																								  new System.Data.OleDb.OleDbParameter("Property", System.Data.OleDb.OleDbType.VarWChar, 50, "Property"),
																								  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																								  new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID")});
			this.oleDbSelectCommand81.CommandText = "SELECT data, Kopia, Property, StudentID, YearID FROM StudentProperty";
			this.oleDbUpdateCommand81.CommandText = "UPDATE StudentProperty SET data = ?, Kopia = ?, Property = ?, StudentID = ?, Year" +
				"ID = ? WHERE (Kopia = ?) AND (Property = ?) AND (StudentID = ?) AND (YearID = ?)" +
				"";
			this.oleDbUpdateCommand81.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("data", System.Data.OleDb.OleDbType.VarWChar, 0, "data"),
																								  new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia"),
																								  new System.Data.OleDb.OleDbParameter("Property", System.Data.OleDb.OleDbType.VarWChar, 50, "Property"),
																								  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																								  new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																								  new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_Property", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Property", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null)});
			this.DAKomisionalnaSkuska.DeleteCommand = this.oleDbDeleteCommand82;
			this.DAKomisionalnaSkuska.InsertCommand = this.oleDbInsertCommand82;
			this.DAKomisionalnaSkuska.SelectCommand = this.oleDbSelectCommand82;
			this.DAKomisionalnaSkuska.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "KomisionalnaSkuska", new System.Data.Common.DataColumnMapping[] {
																																																						 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																																						 new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
																																																						 new System.Data.Common.DataColumnMapping("YearID", "YearID"),
																																																						 new System.Data.Common.DataColumnMapping("polrok", "polrok"),
																																																						 new System.Data.Common.DataColumnMapping("poradie", "poradie"),
																																																						 new System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
																																																						 new System.Data.Common.DataColumnMapping("p_dovod", "p_dovod"),
																																																						 new System.Data.Common.DataColumnMapping("p_cislo_listu", "p_cislo_listu"),
																																																						 new System.Data.Common.DataColumnMapping("PrintID", "PrintID"),
																																																						 new System.Data.Common.DataColumnMapping("KomisiaID", "KomisiaID"),
																																																						 new System.Data.Common.DataColumnMapping("p_pisomna", "p_pisomna"),
																																																						 new System.Data.Common.DataColumnMapping("p_ustna", "p_ustna"),
																																																						 new System.Data.Common.DataColumnMapping("p_prakticka", "p_prakticka"),
																																																						 new System.Data.Common.DataColumnMapping("p_hodnotenie", "p_hodnotenie"),
																																																						 new System.Data.Common.DataColumnMapping("UcebnaID", "UcebnaID")})});
			this.DAKomisionalnaSkuska.UpdateCommand = this.oleDbUpdateCommand82;
			this.oleDbDeleteCommand82.CommandText = resources.GetString("oleDbDeleteCommand82.CommandText");
			this.oleDbDeleteCommand82.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand82.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_polrok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "polrok", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_poradie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poradie", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_dovod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_dovod", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_dovod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_dovod", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_listu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_PrintID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "PrintID", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PrintID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_prakticka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_hodnotenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenie", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenie", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand82.CommandText = resources.GetString("oleDbInsertCommand82.CommandText");
			this.oleDbInsertCommand82.Connection = this.mainDBConnection;
			this.oleDbInsertCommand82.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																								  new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																								  new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																								  new System.Data.OleDb.OleDbParameter("polrok", System.Data.OleDb.OleDbType.Integer, 0, "polrok"),
																								  new System.Data.OleDb.OleDbParameter("poradie", System.Data.OleDb.OleDbType.Integer, 0, "poradie"),
																								  new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
																								  new System.Data.OleDb.OleDbParameter("p_dovod", System.Data.OleDb.OleDbType.VarWChar, 0, "p_dovod"),
																								  new System.Data.OleDb.OleDbParameter("p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_listu"),
																								  new System.Data.OleDb.OleDbParameter("PrintID", System.Data.OleDb.OleDbType.Integer, 0, "PrintID"),
																								  new System.Data.OleDb.OleDbParameter("KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, "KomisiaID"),
																								  new System.Data.OleDb.OleDbParameter("p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna"),
																								  new System.Data.OleDb.OleDbParameter("p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna"),
																								  new System.Data.OleDb.OleDbParameter("p_prakticka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prakticka"),
																								  new System.Data.OleDb.OleDbParameter("p_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_hodnotenie"),
																								  new System.Data.OleDb.OleDbParameter("UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID")});
			this.oleDbSelectCommand82.CommandText = "SELECT * FROM KomisionalnaSkuska";
			this.oleDbSelectCommand82.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand82.CommandText = resources.GetString("oleDbUpdateCommand82.CommandText");
			this.oleDbUpdateCommand82.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand82.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																								  new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																								  new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																								  new System.Data.OleDb.OleDbParameter("polrok", System.Data.OleDb.OleDbType.Integer, 0, "polrok"),
																								  new System.Data.OleDb.OleDbParameter("poradie", System.Data.OleDb.OleDbType.Integer, 0, "poradie"),
																								  new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
																								  new System.Data.OleDb.OleDbParameter("p_dovod", System.Data.OleDb.OleDbType.VarWChar, 0, "p_dovod"),
																								  new System.Data.OleDb.OleDbParameter("p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_listu"),
																								  new System.Data.OleDb.OleDbParameter("PrintID", System.Data.OleDb.OleDbType.Integer, 0, "PrintID"),
																								  new System.Data.OleDb.OleDbParameter("KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, "KomisiaID"),
																								  new System.Data.OleDb.OleDbParameter("p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna"),
																								  new System.Data.OleDb.OleDbParameter("p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna"),
																								  new System.Data.OleDb.OleDbParameter("p_prakticka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prakticka"),
																								  new System.Data.OleDb.OleDbParameter("p_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_hodnotenie"),
																								  new System.Data.OleDb.OleDbParameter("UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"),
																								  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_polrok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "polrok", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_poradie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poradie", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_dovod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_dovod", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_dovod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_dovod", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_listu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_PrintID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "PrintID", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_PrintID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_prakticka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_p_hodnotenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenie", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenie", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("IsNull_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, true, null),
																								  new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null)});
			this.DASkolenie.DeleteCommand = this.oleDbDeleteCommand83;
			this.DASkolenie.InsertCommand = this.oleDbInsertCommand83;
			this.DASkolenie.SelectCommand = this.oleDbSelectCommand83;
			this.DASkolenie.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "Skolenie", new System.Data.Common.DataColumnMapping[] {
																																																				  new System.Data.Common.DataColumnMapping("FirmaID", "FirmaID"),
																																																				  new System.Data.Common.DataColumnMapping("p_kredit", "p_kredit"),
																																																				  new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
																																																				  new System.Data.Common.DataColumnMapping("p_typ", "p_typ"),
																																																				  new System.Data.Common.DataColumnMapping("SkolenieID", "SkolenieID")})});
			this.DASkolenie.UpdateCommand = this.oleDbUpdateCommand83;
			this.oleDbDeleteCommand83.CommandText = resources.GetString("oleDbDeleteCommand83.CommandText");
			this.oleDbDeleteCommand83.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand83.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("Original_SkolenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SkolenieID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_FirmaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FirmaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_FirmaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FirmaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_kredit", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kredit", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_kredit1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kredit", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 200, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 200, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand83.CommandText = "INSERT INTO Skolenie(FirmaID, p_kredit, p_nazov, p_typ, SkolenieID) VALUES (?, ?," +
				" ?, ?, ?)";
			this.oleDbInsertCommand83.Connection = this.mainDBConnection;
			this.oleDbInsertCommand83.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("FirmaID", System.Data.OleDb.OleDbType.Integer, 0, "FirmaID"),
																								  new System.Data.OleDb.OleDbParameter("p_kredit", System.Data.OleDb.OleDbType.Double, 0, "p_kredit"),
																								  new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 200, "p_nazov"),
																								  new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.VarWChar, 20, "p_typ"),
																								  new System.Data.OleDb.OleDbParameter("SkolenieID", System.Data.OleDb.OleDbType.Integer, 0, "SkolenieID")});
			this.oleDbSelectCommand83.CommandText = "SELECT FirmaID, p_kredit, p_nazov, p_typ, SkolenieID FROM Skolenie";
			this.oleDbSelectCommand83.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand83.CommandText = resources.GetString("oleDbUpdateCommand83.CommandText");
			this.oleDbUpdateCommand83.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand83.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								  new System.Data.OleDb.OleDbParameter("FirmaID", System.Data.OleDb.OleDbType.Integer, 0, "FirmaID"),
																								  new System.Data.OleDb.OleDbParameter("p_kredit", System.Data.OleDb.OleDbType.Double, 0, "p_kredit"),
																								  new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 200, "p_nazov"),
																								  new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.VarWChar, 20, "p_typ"),
																								  new System.Data.OleDb.OleDbParameter("SkolenieID", System.Data.OleDb.OleDbType.Integer, 0, "SkolenieID"),
																								  new System.Data.OleDb.OleDbParameter("Original_SkolenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SkolenieID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_FirmaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FirmaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_FirmaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FirmaID", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_kredit", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kredit", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_kredit1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kredit", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 200, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 200, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
																								  new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
			this.DASkolenieUcitel.DeleteCommand = this.oleDbDeleteCommand84;
			this.DASkolenieUcitel.InsertCommand = this.oleDbInsertCommand84;
			this.DASkolenieUcitel.SelectCommand = this.oleDbSelectCommand84;
			this.DASkolenieUcitel.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										   new System.Data.Common.DataTableMapping("Table", "SkolenieUcitel", new System.Data.Common.DataColumnMapping[] {
																																																					 new System.Data.Common.DataColumnMapping("SkolenieUcitelID", "SkolenieUcitelID"),
																																																					 new System.Data.Common.DataColumnMapping("p_typ_vzdelania", "p_typ_vzdelania"),
																																																					 new System.Data.Common.DataColumnMapping("SkolenieID", "SkolenieID"),
																																																					 new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID"),
																																																					 new System.Data.Common.DataColumnMapping("p_kredit", "p_kredit"),
																																																					 new System.Data.Common.DataColumnMapping("p_zaciatok", "p_zaciatok"),
																																																					 new System.Data.Common.DataColumnMapping("p_koniec", "p_koniec"),
																																																					 new System.Data.Common.DataColumnMapping("p_expiracia", "p_expiracia"),
																																																					 new System.Data.Common.DataColumnMapping("p_priznanie", "p_priznanie"),
																																																					 new System.Data.Common.DataColumnMapping("p_uznanie", "p_uznanie"),
																																																					 new System.Data.Common.DataColumnMapping("p_uznanie_kredit", "p_uznanie_kredit"),
																																																					 new System.Data.Common.DataColumnMapping("p_uznanie_datum", "p_uznanie_datum"),
																																																					 new System.Data.Common.DataColumnMapping("p_uznanie_dovod", "p_uznanie_dovod"),
																																																					 new System.Data.Common.DataColumnMapping("p_cislo_dokladu", "p_cislo_dokladu"),
																																																					 new System.Data.Common.DataColumnMapping("p_doklad_datum", "p_doklad_datum"),
																																																					 new System.Data.Common.DataColumnMapping("p_doklad_typ", "p_doklad_typ"),
																																																					 new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
																																																					 new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
																																																					 new System.Data.Common.DataColumnMapping("p_institucia", "p_institucia"),
																																																					 new System.Data.Common.DataColumnMapping("p_pedagogicka_sposobilost", "p_pedagogicka_sposobilost"),
																																																					 new System.Data.Common.DataColumnMapping("p_stupen_vzdelania", "p_stupen_vzdelania"),
																																																					 new System.Data.Common.DataColumnMapping("p_kvalifikacny_predpoklad", "p_kvalifikacny_predpoklad"),
																																																					 new System.Data.Common.DataColumnMapping("p_druh_vzdelania", "p_druh_vzdelania")})});
			this.DASkolenieUcitel.UpdateCommand = this.oleDbUpdateCommand84;
			this.oleDbDeleteCommand84.CommandText = resources.GetString("oleDbDeleteCommand84.CommandText");
			this.oleDbDeleteCommand84.Connection = this.mainDBConnection;
        }
    }
}

#pragma warning restore 1591
