namespace agenda2 {
    
    
    public partial class database : System.ComponentModel.Component {
        
        
        private System.Data.OleDb.OleDbDataAdapter DataAdapter43;
        

        /// <summary>
        /// OLE DB binds "?" placeholders by position and ignores parameter names, so each
        /// Parameters list must keep the order of its command text, including texts loaded from
        /// resources.
        /// </summary>
        private void InitializeComponentPart28() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            // 
            // oleDbInsertCommand43
            // 
            this.oleDbInsertCommand43.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.DBDate, 0, "p_datum"),
                        new System.Data.OleDb.OleDbParameter("p_datum_zadania", System.Data.OleDb.OleDbType.DBDate, 0, "p_datum_zadania"),
                        new System.Data.OleDb.OleDbParameter("p_kam", System.Data.OleDb.OleDbType.Integer, 0, "p_kam"),
                        new System.Data.OleDb.OleDbParameter("p_odkial", System.Data.OleDb.OleDbType.Integer, 0, "p_odkial"),
                        new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 100, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_storno", System.Data.OleDb.OleDbType.Integer, 0, "p_storno"),
                        new System.Data.OleDb.OleDbParameter("SkladUcebnicID", System.Data.OleDb.OleDbType.Integer, 0, "SkladUcebnicID"),
                        new System.Data.OleDb.OleDbParameter("TriedaKam", System.Data.OleDb.OleDbType.Integer, 0, "TriedaKam"),
                        new System.Data.OleDb.OleDbParameter("TriedaOdkial", System.Data.OleDb.OleDbType.Integer, 0, "TriedaOdkial"),
                        new System.Data.OleDb.OleDbParameter("UcebnicaTyp", System.Data.OleDb.OleDbType.Integer, 0, "UcebnicaTyp")});
            // 
            // oleDbSelectCommand43
            // 
            this.oleDbSelectCommand43.CommandText = "SELECT p_datum, p_datum_zadania, p_kam, p_odkial, p_pocet, p_popis, p_storno, Skla" +
                "dUcebnicID, TriedaKam, TriedaOdkial, UcebnicaTyp FROM SkladUcebnic";
            // 
            // oleDbUpdateCommand43
            // 
            this.oleDbUpdateCommand43.CommandText = resources.GetString("oleDbUpdateCommand43.CommandText");
            this.oleDbUpdateCommand43.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.DBDate, 0, "p_datum"),
                        new System.Data.OleDb.OleDbParameter("p_datum_zadania", System.Data.OleDb.OleDbType.DBDate, 0, "p_datum_zadania"),
                        new System.Data.OleDb.OleDbParameter("p_kam", System.Data.OleDb.OleDbType.Integer, 0, "p_kam"),
                        new System.Data.OleDb.OleDbParameter("p_odkial", System.Data.OleDb.OleDbType.Integer, 0, "p_odkial"),
                        new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 100, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_storno", System.Data.OleDb.OleDbType.Integer, 0, "p_storno"),
                        new System.Data.OleDb.OleDbParameter("SkladUcebnicID", System.Data.OleDb.OleDbType.Integer, 0, "SkladUcebnicID"),
                        new System.Data.OleDb.OleDbParameter("TriedaKam", System.Data.OleDb.OleDbType.Integer, 0, "TriedaKam"),
                        new System.Data.OleDb.OleDbParameter("TriedaOdkial", System.Data.OleDb.OleDbType.Integer, 0, "TriedaOdkial"),
                        new System.Data.OleDb.OleDbParameter("UcebnicaTyp", System.Data.OleDb.OleDbType.Integer, 0, "UcebnicaTyp"),
                        new System.Data.OleDb.OleDbParameter("Original_SkladUcebnicID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SkladUcebnicID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_TriedaKam", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TriedaKam", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_TriedaKam1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TriedaKam", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_TriedaOdkial", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TriedaOdkial", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_TriedaOdkial1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TriedaOdkial", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_UcebnicaTyp", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnicaTyp", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_UcebnicaTyp1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnicaTyp", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_datum1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_datum_zadania", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_zadania", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_datum_zadania1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_zadania", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kam", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kam", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kam1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kam", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_odkial", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_odkial", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_odkial1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_odkial", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_storno", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_storno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_storno1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_storno", System.Data.DataRowVersion.Original, null)});
            // 
            // DAUcebnicaTyp
            // 
            this.DAUcebnicaTyp.DeleteCommand = this.oleDbDeleteCommand44;
            this.DAUcebnicaTyp.InsertCommand = this.oleDbInsertCommand44;
            this.DAUcebnicaTyp.SelectCommand = this.oleDbSelectCommand44;
            this.DAUcebnicaTyp.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "UcebnicaTyp", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("p_autor", "p_autor"),
                                        new System.Data.Common.DataColumnMapping("p_cena", "p_cena"),
                                        new System.Data.Common.DataColumnMapping("p_isbn", "p_isbn"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("p_rok_vydania", "p_rok_vydania"),
                                        new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                                        new System.Data.Common.DataColumnMapping("UcebnicaTypID", "UcebnicaTypID")})});
            this.DAUcebnicaTyp.UpdateCommand = this.oleDbUpdateCommand44;
            // 
            // oleDbDeleteCommand44
            // 
            this.oleDbDeleteCommand44.CommandText = resources.GetString("oleDbDeleteCommand44.CommandText");
            this.oleDbDeleteCommand44.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_UcebnicaTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnicaTypID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_autor", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_autor1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cena", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cena1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_isbn", System.Data.OleDb.OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_isbn1", System.Data.OleDb.OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rok_vydania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok_vydania", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rok_vydania1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok_vydania", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand44
            // 
            this.oleDbInsertCommand44.CommandText = "INSERT INTO UcebnicaTyp(p_autor, p_cena, p_isbn, p_nazov, p_rok_vydania, PredmetID" +
                ", UcebnicaTypID) VALUES (?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand44.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_autor", System.Data.OleDb.OleDbType.VarWChar, 100, "p_autor"),
                        new System.Data.OleDb.OleDbParameter("p_cena", System.Data.OleDb.OleDbType.Double, 0, "p_cena"),
                        new System.Data.OleDb.OleDbParameter("p_isbn", System.Data.OleDb.OleDbType.VarWChar, 30, "p_isbn"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 150, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_rok_vydania", System.Data.OleDb.OleDbType.Integer, 0, "p_rok_vydania"),
                        new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                        new System.Data.OleDb.OleDbParameter("UcebnicaTypID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnicaTypID")});
            // 
            // oleDbSelectCommand44
            // 
            this.oleDbSelectCommand44.CommandText = "SELECT p_autor, p_cena, p_isbn, p_nazov, p_rok_vydania, PredmetID, UcebnicaTypID " +
                "FROM UcebnicaTyp";
            // 
            // oleDbUpdateCommand44
            // 
            this.oleDbUpdateCommand44.CommandText = resources.GetString("oleDbUpdateCommand44.CommandText");
            this.oleDbUpdateCommand44.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_autor", System.Data.OleDb.OleDbType.VarWChar, 100, "p_autor"),
                        new System.Data.OleDb.OleDbParameter("p_cena", System.Data.OleDb.OleDbType.Double, 0, "p_cena"),
                        new System.Data.OleDb.OleDbParameter("p_isbn", System.Data.OleDb.OleDbType.VarWChar, 30, "p_isbn"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 150, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_rok_vydania", System.Data.OleDb.OleDbType.Integer, 0, "p_rok_vydania"),
                        new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                        new System.Data.OleDb.OleDbParameter("UcebnicaTypID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnicaTypID"),
                        new System.Data.OleDb.OleDbParameter("Original_UcebnicaTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnicaTypID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_autor", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_autor1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cena", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cena1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_isbn", System.Data.OleDb.OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_isbn1", System.Data.OleDb.OleDbType.VarWChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rok_vydania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok_vydania", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rok_vydania1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok_vydania", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZamestnanecTyp
            // 
            this.DAZamestnanecTyp.DeleteCommand = this.oleDbDeleteCommand45;
            this.DAZamestnanecTyp.InsertCommand = this.oleDbInsertCommand45;
            this.DAZamestnanecTyp.SelectCommand = this.oleDbSelectCommand45;
            this.DAZamestnanecTyp.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "ZamestnanecTyp", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("p_dolezitost", "p_dolezitost"),
                                        new System.Data.Common.DataColumnMapping("p_nazov_muz", "p_nazov_muz"),
                                        new System.Data.Common.DataColumnMapping("p_nazov_zena", "p_nazov_zena"),
                                        new System.Data.Common.DataColumnMapping("p_nepedagogicky", "p_nepedagogicky"),
                                        new System.Data.Common.DataColumnMapping("ZamestnanecTypID", "ZamestnanecTypID")})});
            this.DAZamestnanecTyp.UpdateCommand = this.oleDbUpdateCommand45;
            // 
            // oleDbDeleteCommand45
            // 
            this.oleDbDeleteCommand45.CommandText = resources.GetString("oleDbDeleteCommand45.CommandText");
            this.oleDbDeleteCommand45.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_ZamestnanecTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZamestnanecTypID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_dolezitost", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_dolezitost", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_dolezitost1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_dolezitost", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_muz", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_muz", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_muz1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_muz", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_zena", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_zena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_zena1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_zena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nepedagogicky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nepedagogicky", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nepedagogicky1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nepedagogicky", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand45
            // 
            this.oleDbInsertCommand45.CommandText = "INSERT INTO ZamestnanecTyp(p_dolezitost, p_nazov_muz, p_nazov_zena, p_nepedagogic" +
                "ky, ZamestnanecTypID) VALUES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand45.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_dolezitost", System.Data.OleDb.OleDbType.Integer, 0, "p_dolezitost"),
                        new System.Data.OleDb.OleDbParameter("p_nazov_muz", System.Data.OleDb.OleDbType.VarWChar, 50, "p_nazov_muz"),
                        new System.Data.OleDb.OleDbParameter("p_nazov_zena", System.Data.OleDb.OleDbType.VarWChar, 50, "p_nazov_zena"),
                        new System.Data.OleDb.OleDbParameter("p_nepedagogicky", System.Data.OleDb.OleDbType.Integer, 0, "p_nepedagogicky"),
                        new System.Data.OleDb.OleDbParameter("ZamestnanecTypID", System.Data.OleDb.OleDbType.Integer, 0, "ZamestnanecTypID")});
            // 
            // oleDbSelectCommand45
            // 
            this.oleDbSelectCommand45.CommandText = "SELECT p_dolezitost, p_nazov_muz, p_nazov_zena, p_nepedagogicky, ZamestnanecTypI" +
                "D FROM ZamestnanecTyp";
            // 
            // oleDbUpdateCommand45
            // 
            this.oleDbUpdateCommand45.CommandText = resources.GetString("oleDbUpdateCommand45.CommandText");
            this.oleDbUpdateCommand45.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_dolezitost", System.Data.OleDb.OleDbType.Integer, 0, "p_dolezitost"),
                        new System.Data.OleDb.OleDbParameter("p_nazov_muz", System.Data.OleDb.OleDbType.VarWChar, 50, "p_nazov_muz"),
                        new System.Data.OleDb.OleDbParameter("p_nazov_zena", System.Data.OleDb.OleDbType.VarWChar, 50, "p_nazov_zena"),
                        new System.Data.OleDb.OleDbParameter("p_nepedagogicky", System.Data.OleDb.OleDbType.Integer, 0, "p_nepedagogicky"),
                        new System.Data.OleDb.OleDbParameter("ZamestnanecTypID", System.Data.OleDb.OleDbType.Integer, 0, "ZamestnanecTypID"),
                        new System.Data.OleDb.OleDbParameter("Original_ZamestnanecTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZamestnanecTypID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_dolezitost", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_dolezitost", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_dolezitost1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_dolezitost", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_muz", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_muz", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_muz1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_muz", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_zena", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_zena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov_zena1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_zena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nepedagogicky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nepedagogicky", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nepedagogicky1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nepedagogicky", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZaverecnaSprava
            // 
            this.DAZaverecnaSprava.DeleteCommand = this.oleDbDeleteCommand46;
            this.DAZaverecnaSprava.InsertCommand = this.oleDbInsertCommand46;
            this.DAZaverecnaSprava.SelectCommand = this.oleDbSelectCommand46;
            this.DAZaverecnaSprava.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "ZaverecnaSprava", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("p_csv", "p_csv"),
                                        new System.Data.Common.DataColumnMapping("p_html", "p_html"),
                                        new System.Data.Common.DataColumnMapping("p_nazvy_stlpcov", "p_nazvy_stlpcov"),
                                        new System.Data.Common.DataColumnMapping("p_paragraf", "p_paragraf"),
                                        new System.Data.Common.DataColumnMapping("p_podcast", "p_podcast"),
                                        new System.Data.Common.DataColumnMapping("p_sirky_stlpcov", "p_sirky_stlpcov"),
                                        new System.Data.Common.DataColumnMapping("p_tabulka_pismo", "p_tabulka_pismo"),
                                        new System.Data.Common.DataColumnMapping("p_text", "p_text"),
                                        new System.Data.Common.DataColumnMapping("p_zmena", "p_zmena"),
                                        new System.Data.Common.DataColumnMapping("p_zmena_uzivatel", "p_zmena_uzivatel"),
                                        new System.Data.Common.DataColumnMapping("YearID", "YearID")})});
            this.DAZaverecnaSprava.UpdateCommand = this.oleDbUpdateCommand46;
            // 
            // oleDbDeleteCommand46
            // 
            this.oleDbDeleteCommand46.CommandText = resources.GetString("oleDbDeleteCommand46.CommandText");
            this.oleDbDeleteCommand46.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_paragraf", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_paragraf", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_podcast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_podcast", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tabulka_pismo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tabulka_pismo", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tabulka_pismo1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tabulka_pismo", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena_uzivatel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena_uzivatel", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena_uzivatel1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena_uzivatel", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand46
            // 
            this.oleDbInsertCommand46.CommandText = "INSERT INTO ZaverecnaSprava(p_csv, p_html, p_nazvy_stlpcov, p_paragraf, p_podcast" +
                ", p_sirky_stlpcov, p_tabulka_pismo, p_text, p_zmena, p_zmena_uzivatel, YearID) V" +
                "ALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand46.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_csv", System.Data.OleDb.OleDbType.VarWChar, 0, "p_csv"),
                        new System.Data.OleDb.OleDbParameter("p_html", System.Data.OleDb.OleDbType.VarWChar, 0, "p_html"),
                        new System.Data.OleDb.OleDbParameter("p_nazvy_stlpcov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazvy_stlpcov"),
                        new System.Data.OleDb.OleDbParameter("p_paragraf", System.Data.OleDb.OleDbType.VarWChar, 2, "p_paragraf"),
                        new System.Data.OleDb.OleDbParameter("p_podcast", System.Data.OleDb.OleDbType.Integer, 0, "p_podcast"),
                        new System.Data.OleDb.OleDbParameter("p_sirky_stlpcov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sirky_stlpcov"),
                        new System.Data.OleDb.OleDbParameter("p_tabulka_pismo", System.Data.OleDb.OleDbType.Integer, 0, "p_tabulka_pismo"),
                        new System.Data.OleDb.OleDbParameter("p_text", System.Data.OleDb.OleDbType.VarWChar, 0, "p_text"),
                        new System.Data.OleDb.OleDbParameter("p_zmena", System.Data.OleDb.OleDbType.DBDate, 0, "p_zmena"),
                        new System.Data.OleDb.OleDbParameter("p_zmena_uzivatel", System.Data.OleDb.OleDbType.Integer, 0, "p_zmena_uzivatel"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID")});
            // 
            // oleDbSelectCommand46
            // 
            this.oleDbSelectCommand46.CommandText = @"SELECT p_csv, p_html, p_nazvy_stlpcov, p_paragraf, p_podcast, p_sirky_stlpcov, p_tabulka_pismo, p_text, p_zmena, p_zmena_uzivatel, YearID FROM ZaverecnaSprava";
            // 
            // oleDbUpdateCommand46
            // 
            this.oleDbUpdateCommand46.CommandText = resources.GetString("oleDbUpdateCommand46.CommandText");
            this.oleDbUpdateCommand46.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_csv", System.Data.OleDb.OleDbType.VarWChar, 0, "p_csv"),
                        new System.Data.OleDb.OleDbParameter("p_html", System.Data.OleDb.OleDbType.VarWChar, 0, "p_html"),
                        new System.Data.OleDb.OleDbParameter("p_nazvy_stlpcov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazvy_stlpcov"),
                        new System.Data.OleDb.OleDbParameter("p_paragraf", System.Data.OleDb.OleDbType.VarWChar, 2, "p_paragraf"),
                        new System.Data.OleDb.OleDbParameter("p_podcast", System.Data.OleDb.OleDbType.Integer, 0, "p_podcast"),
                        new System.Data.OleDb.OleDbParameter("p_sirky_stlpcov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sirky_stlpcov"),
                        new System.Data.OleDb.OleDbParameter("p_tabulka_pismo", System.Data.OleDb.OleDbType.Integer, 0, "p_tabulka_pismo"),
                        new System.Data.OleDb.OleDbParameter("p_text", System.Data.OleDb.OleDbType.VarWChar, 0, "p_text"),
                        new System.Data.OleDb.OleDbParameter("p_zmena", System.Data.OleDb.OleDbType.DBDate, 0, "p_zmena"),
                        new System.Data.OleDb.OleDbParameter("p_zmena_uzivatel", System.Data.OleDb.OleDbType.Integer, 0, "p_zmena_uzivatel"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_paragraf", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_paragraf", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_podcast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_podcast", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tabulka_pismo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tabulka_pismo", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tabulka_pismo1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tabulka_pismo", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena_uzivatel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena_uzivatel", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zmena_uzivatel1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena_uzivatel", System.Data.DataRowVersion.Original, null)});
            // 
            // DAVyber
            // 
            this.DAVyber.DeleteCommand = this.oleDbDeleteCommand47;
            this.DAVyber.InsertCommand = this.oleDbInsertCommand47;
            this.DAVyber.SelectCommand = this.oleDbSelectCommand47;
            this.DAVyber.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Vyber", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("VyberID", "VyberID"),
                                        new System.Data.Common.DataColumnMapping("p_tabulka", "p_tabulka"),
                                        new System.Data.Common.DataColumnMapping("p_ids", "p_ids"),
                                        new System.Data.Common.DataColumnMapping("p_user", "p_user"),
                                        new System.Data.Common.DataColumnMapping("p_vznik", "p_vznik"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("p_tajne", "p_tajne")})});
            this.DAVyber.UpdateCommand = this.oleDbUpdateCommand47;
            // 
            // oleDbDeleteCommand47
            // 
            this.oleDbDeleteCommand47.CommandText = resources.GetString("oleDbDeleteCommand47.CommandText");
            this.oleDbDeleteCommand47.Connection = this.mainDBConnection;
            this.oleDbDeleteCommand47.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_VyberID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VyberID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_tabulka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_tabulka", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tabulka", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_user", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_user", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_user", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_vznik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vznik", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_vznik", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vznik", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_tajne", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_tajne", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tajne", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tajne", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand47
            // 
            this.oleDbInsertCommand47.CommandText = "INSERT INTO `Vyber` (`VyberID`, `p_tabulka`, `p_ids`, `p_user`, `p_vznik`, `p_naz" +
                "ov`, `p_tajne`) VALUES (?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand47.Connection = this.mainDBConnection;
            this.oleDbInsertCommand47.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("VyberID", System.Data.OleDb.OleDbType.Integer, 0, "VyberID"),
                        new System.Data.OleDb.OleDbParameter("p_tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_tabulka"),
                        new System.Data.OleDb.OleDbParameter("p_ids", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ids"),
                        new System.Data.OleDb.OleDbParameter("p_user", System.Data.OleDb.OleDbType.Integer, 0, "p_user"),
                        new System.Data.OleDb.OleDbParameter("p_vznik", System.Data.OleDb.OleDbType.Date, 0, "p_vznik"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_tajne", System.Data.OleDb.OleDbType.Integer, 0, "p_tajne")});
            // 
            // oleDbSelectCommand47
            // 
            this.oleDbSelectCommand47.CommandText = "SELECT * FROM Vyber";
            this.oleDbSelectCommand47.Connection = this.mainDBConnection;
            // 
            // oleDbUpdateCommand47
            // 
            this.oleDbUpdateCommand47.CommandText = resources.GetString("oleDbUpdateCommand47.CommandText");
            this.oleDbUpdateCommand47.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand47.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("VyberID", System.Data.OleDb.OleDbType.Integer, 0, "VyberID"),
                        new System.Data.OleDb.OleDbParameter("p_tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_tabulka"),
                        new System.Data.OleDb.OleDbParameter("p_ids", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ids"),
                        new System.Data.OleDb.OleDbParameter("p_user", System.Data.OleDb.OleDbType.Integer, 0, "p_user"),
                        new System.Data.OleDb.OleDbParameter("p_vznik", System.Data.OleDb.OleDbType.Date, 0, "p_vznik"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_tajne", System.Data.OleDb.OleDbType.Integer, 0, "p_tajne"),
                        new System.Data.OleDb.OleDbParameter("Original_VyberID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VyberID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_tabulka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_tabulka", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tabulka", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_user", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_user", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_user", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_vznik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vznik", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_vznik", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vznik", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_tajne", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_tajne", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_tajne", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_tajne", System.Data.DataRowVersion.Original, null)});
            // 
            // DAStudentPredmet
            // 
            this.DAStudentPredmet.DeleteCommand = this.oleDbDeleteCommand48;
            this.DAStudentPredmet.InsertCommand = this.oleDbInsertCommand48;
            this.DAStudentPredmet.SelectCommand = this.oleDbSelectCommand48;
            this.DAStudentPredmet.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "StudentPredmet", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("p_uci_sa", "p_uci_sa"),
                                        new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                                        new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                                        new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID"),
                                        new System.Data.Common.DataColumnMapping("YearID", "YearID")})});
            this.DAStudentPredmet.UpdateCommand = this.oleDbUpdateCommand48;
            // 
            // oleDbDeleteCommand48
            // 
            this.oleDbDeleteCommand48.CommandText = @"DELETE FROM StudentPredmet WHERE (PredmetID = ?) AND (StudentID = ?) AND (UcitelID = ?) AND (YearID = ?) AND (p_uci_sa = ? OR ? IS NULL AND p_uci_sa IS NULL)";
            this.oleDbDeleteCommand48.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_uci_sa", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_uci_sa", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_uci_sa1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_uci_sa", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand48
            // 
            this.oleDbInsertCommand48.CommandText = "INSERT INTO StudentPredmet(p_uci_sa, PredmetID, StudentID, UcitelID, YearID) VALU" +
                "ES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand48.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_uci_sa", System.Data.OleDb.OleDbType.Integer, 0, "p_uci_sa"),
                        new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                        new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
                        new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID")});
            // 
            // oleDbSelectCommand48
            // 
            this.oleDbSelectCommand48.CommandText = @"SELECT p_uci_sa, PredmetID, StudentID, UcitelID, YearID FROM StudentPredmet";
            // 
            // oleDbUpdateCommand48
            // 
            this.oleDbUpdateCommand48.CommandText = resources.GetString("oleDbUpdateCommand48.CommandText");
            this.oleDbUpdateCommand48.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_uci_sa", System.Data.OleDb.OleDbType.Integer, 0, "p_uci_sa"),
                        new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                        new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
                        new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_uci_sa", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_uci_sa", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_uci_sa1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_uci_sa", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZvonenie
            // 
            this.DAZvonenie.DeleteCommand = this.oleDbDeleteCommand49;
            this.DAZvonenie.InsertCommand = this.oleDbInsertCommand49;
            this.DAZvonenie.SelectCommand = this.oleDbSelectCommand49;
            this.DAZvonenie.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Zvonenie", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("p_cas", "p_cas"),
                                        new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
                                        new System.Data.Common.DataColumnMapping("p_typ", "p_typ"),
                                        new System.Data.Common.DataColumnMapping("p_ucebneIDs", "p_ucebneIDs"),
                                        new System.Data.Common.DataColumnMapping("ZvonenieID", "ZvonenieID"),
                                        new System.Data.Common.DataColumnMapping("ZvonenieZvukID", "ZvonenieZvukID")})});
            this.DAZvonenie.UpdateCommand = this.oleDbUpdateCommand49;
            // 
            // oleDbDeleteCommand49
            // 
            this.oleDbDeleteCommand49.CommandText = resources.GetString("oleDbDeleteCommand49.CommandText");
            this.oleDbDeleteCommand49.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieZvukID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieZvukID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieZvukID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cas", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cas", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cas1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cas", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand49
            // 
            this.oleDbInsertCommand49.CommandText = "INSERT INTO Zvonenie(p_cas, p_popis, p_typ, p_ucebneIDs, ZvonenieID, ZvonenieZvuk" +
                "ID) VALUES (?, ?, ?, ?, ?, ?)";
        }
    }
}
