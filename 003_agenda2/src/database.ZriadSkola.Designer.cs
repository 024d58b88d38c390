namespace agenda2 {
    using System.Data;
    
    public partial class database : System.ComponentModel.Component {
        
        private void InitializeComponentPart29() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(database));
            this.oleDbInsertCommand49.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_cas", System.Data.OleDb.OleDbType.DBDate, 0, "p_cas"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_typ"),
                        new System.Data.OleDb.OleDbParameter("p_ucebneIDs", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ucebneIDs"),
                        new System.Data.OleDb.OleDbParameter("ZvonenieID", System.Data.OleDb.OleDbType.Integer, 0, "ZvonenieID"),
                        new System.Data.OleDb.OleDbParameter("ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, "ZvonenieZvukID")});
            this.oleDbSelectCommand49.CommandText = "SELECT p_cas, p_popis, p_typ, p_ucebneIDs, ZvonenieID, ZvonenieZvukID FROM Zvonen" +
                "ie";
            this.oleDbUpdateCommand49.CommandText = resources.GetString("oleDbUpdateCommand49.CommandText");
            this.oleDbUpdateCommand49.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_cas", System.Data.OleDb.OleDbType.DBDate, 0, "p_cas"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_typ"),
                        new System.Data.OleDb.OleDbParameter("p_ucebneIDs", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ucebneIDs"),
                        new System.Data.OleDb.OleDbParameter("ZvonenieID", System.Data.OleDb.OleDbType.Integer, 0, "ZvonenieID"),
                        new System.Data.OleDb.OleDbParameter("ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, "ZvonenieZvukID"),
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieZvukID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieZvukID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieZvukID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cas", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cas", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cas1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cas", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
            this.DAZvonenieZvuk.DeleteCommand = this.oleDbDeleteCommand50;
            this.DAZvonenieZvuk.InsertCommand = this.oleDbInsertCommand50;
            this.DAZvonenieZvuk.SelectCommand = this.oleDbSelectCommand50;
            this.DAZvonenieZvuk.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZvonenieZvuk", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_opakovat", "p_opakovat"),
                                new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
                                new System.Data.Common.DataColumnMapping("p_subor", "p_subor"),
                                new System.Data.Common.DataColumnMapping("ZvonenieZvukID", "ZvonenieZvukID")})});
            this.DAZvonenieZvuk.UpdateCommand = this.oleDbUpdateCommand50;
            this.oleDbDeleteCommand50.CommandText = resources.GetString("oleDbDeleteCommand50.CommandText");
            this.oleDbDeleteCommand50.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieZvukID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_opakovat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_opakovat", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_opakovat1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_opakovat", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_subor", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_subor", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_subor1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_subor", System.Data.DataRowVersion.Original, null)});
            this.oleDbInsertCommand50.CommandText = "INSERT INTO ZvonenieZvuk(p_opakovat, p_popis, p_subor, ZvonenieZvukID) VALUES (?, ?" +
                ", ?, ?)";
            this.oleDbInsertCommand50.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_opakovat", System.Data.OleDb.OleDbType.Integer, 0, "p_opakovat"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_subor", System.Data.OleDb.OleDbType.VarWChar, 100, "p_subor"),
                        new System.Data.OleDb.OleDbParameter("ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, "ZvonenieZvukID")});
            this.oleDbSelectCommand50.CommandText = "SELECT p_opakovat, p_popis, p_subor, ZvonenieZvukID FROM ZvonenieZvuk";
            this.oleDbUpdateCommand50.CommandText = resources.GetString("oleDbUpdateCommand50.CommandText");
            this.oleDbUpdateCommand50.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_opakovat", System.Data.OleDb.OleDbType.Integer, 0, "p_opakovat"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_subor", System.Data.OleDb.OleDbType.VarWChar, 100, "p_subor"),
                        new System.Data.OleDb.OleDbParameter("ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, "ZvonenieZvukID"),
                        new System.Data.OleDb.OleDbParameter("Original_ZvonenieZvukID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZvonenieZvukID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_opakovat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_opakovat", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_opakovat1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_opakovat", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_subor", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_subor", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_subor1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_subor", System.Data.DataRowVersion.Original, null)});
            this.DAZriadSkola.DeleteCommand = this.oleDbDeleteCommand51;
            this.DAZriadSkola.InsertCommand = this.oleDbInsertCommand51;
            this.DAZriadSkola.SelectCommand = this.oleDbSelectCommand51;
            this.DAZriadSkola.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZriadSkola", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ZriadSkolaID", "ZriadSkolaID"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                new System.Data.Common.DataColumnMapping("p_cymeza", "p_cymeza"),
                                new System.Data.Common.DataColumnMapping("p_heslo", "p_heslo"),
                                new System.Data.Common.DataColumnMapping("p_synchronizacia", "p_synchronizacia"),
                                new System.Data.Common.DataColumnMapping("p_cas_upload", "p_cas_upload"),
                                new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                new System.Data.Common.DataColumnMapping("p_ulica", "p_ulica"),
                                new System.Data.Common.DataColumnMapping("p_obec", "p_obec"),
                                new System.Data.Common.DataColumnMapping("p_psc", "p_psc"),
                                new System.Data.Common.DataColumnMapping("p_ico", "p_ico"),
                                new System.Data.Common.DataColumnMapping("p_email", "p_email"),
                                new System.Data.Common.DataColumnMapping("p_pocet_ziakov", "p_pocet_ziakov"),
                                new System.Data.Common.DataColumnMapping("p_pocet_dievcat", "p_pocet_dievcat"),
                                new System.Data.Common.DataColumnMapping("p_pocet_chlapcov", "p_pocet_chlapcov"),
                                new System.Data.Common.DataColumnMapping("p_verzia", "p_verzia"),
                                new System.Data.Common.DataColumnMapping("p_druh_skoly", "p_druh_skoly"),
                                new System.Data.Common.DataColumnMapping("p_stav_priprav", "p_stav_priprav")})});
            this.DAZriadSkola.UpdateCommand = this.oleDbUpdateCommand51;
            this.oleDbDeleteCommand51.CommandText = resources.GetString("oleDbDeleteCommand51.CommandText");
            this.oleDbDeleteCommand51.Connection = this.mainDBConnection;
            this.oleDbDeleteCommand51.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_cymeza", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cymeza", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cymeza", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cymeza", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_heslo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_heslo", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_heslo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_heslo", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_synchronizacia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_synchronizacia", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_synchronizacia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_synchronizacia", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_cas_upload", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cas_upload", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cas_upload", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cas_upload", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_ulica", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ulica", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ulica", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_obec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_obec", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_psc", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_psc", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_psc", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_psc", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_ico", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ico", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ico", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ico", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_email", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_email", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pocet_dievcat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet_dievcat", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_dievcat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_dievcat", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pocet_chlapcov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet_chlapcov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_chlapcov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_chlapcov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_verzia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_verzia", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_verzia", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_verzia", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_druh_skoly", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druh_skoly", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_druh_skoly", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh_skoly", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_stav_priprav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_stav_priprav", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_stav_priprav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_stav_priprav", System.Data.DataRowVersion.Original, null)});
            this.oleDbInsertCommand51.CommandText = resources.GetString("oleDbInsertCommand51.CommandText");
            this.oleDbInsertCommand51.Connection = this.mainDBConnection;
            this.oleDbInsertCommand51.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("p_cymeza", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cymeza"),
                        new System.Data.OleDb.OleDbParameter("p_heslo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_heslo"),
                        new System.Data.OleDb.OleDbParameter("p_synchronizacia", System.Data.OleDb.OleDbType.Date, 0, "p_synchronizacia"),
                        new System.Data.OleDb.OleDbParameter("p_cas_upload", System.Data.OleDb.OleDbType.Date, 0, "p_cas_upload"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ulica"),
                        new System.Data.OleDb.OleDbParameter("p_obec", System.Data.OleDb.OleDbType.VarWChar, 0, "p_obec"),
                        new System.Data.OleDb.OleDbParameter("p_psc", System.Data.OleDb.OleDbType.VarWChar, 0, "p_psc"),
                        new System.Data.OleDb.OleDbParameter("p_ico", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ico"),
                        new System.Data.OleDb.OleDbParameter("p_email", System.Data.OleDb.OleDbType.VarWChar, 0, "p_email"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_ziakov"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_dievcat", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_dievcat"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_chlapcov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_chlapcov"),
                        new System.Data.OleDb.OleDbParameter("p_verzia", System.Data.OleDb.OleDbType.VarWChar, 0, "p_verzia"),
                        new System.Data.OleDb.OleDbParameter("p_druh_skoly", System.Data.OleDb.OleDbType.VarWChar, 0, "p_druh_skoly"),
                        new System.Data.OleDb.OleDbParameter("p_stav_priprav", System.Data.OleDb.OleDbType.Integer, 0, "p_stav_priprav")});
            this.oleDbSelectCommand51.CommandText = "SELECT * FROM ZriadSkola";
            this.oleDbSelectCommand51.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand51.CommandText = resources.GetString("oleDbUpdateCommand51.CommandText");
            this.oleDbUpdateCommand51.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand51.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("p_cymeza", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cymeza"),
                        new System.Data.OleDb.OleDbParameter("p_heslo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_heslo"),
                        new System.Data.OleDb.OleDbParameter("p_synchronizacia", System.Data.OleDb.OleDbType.Date, 0, "p_synchronizacia"),
                        new System.Data.OleDb.OleDbParameter("p_cas_upload", System.Data.OleDb.OleDbType.Date, 0, "p_cas_upload"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ulica"),
                        new System.Data.OleDb.OleDbParameter("p_obec", System.Data.OleDb.OleDbType.VarWChar, 0, "p_obec"),
                        new System.Data.OleDb.OleDbParameter("p_psc", System.Data.OleDb.OleDbType.VarWChar, 0, "p_psc"),
                        new System.Data.OleDb.OleDbParameter("p_ico", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ico"),
                        new System.Data.OleDb.OleDbParameter("p_email", System.Data.OleDb.OleDbType.VarWChar, 0, "p_email"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_ziakov"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_dievcat", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_dievcat"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_chlapcov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_chlapcov"),
                        new System.Data.OleDb.OleDbParameter("p_verzia", System.Data.OleDb.OleDbType.VarWChar, 0, "p_verzia"),
                        new System.Data.OleDb.OleDbParameter("p_druh_skoly", System.Data.OleDb.OleDbType.VarWChar, 0, "p_druh_skoly"),
                        new System.Data.OleDb.OleDbParameter("p_stav_priprav", System.Data.OleDb.OleDbType.Integer, 0, "p_stav_priprav"),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_cymeza", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cymeza", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cymeza", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cymeza", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_heslo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_heslo", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_heslo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_heslo", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_synchronizacia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_synchronizacia", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_synchronizacia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_synchronizacia", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_cas_upload", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cas_upload", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_cas_upload", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cas_upload", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_ulica", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ulica", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ulica", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_obec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_obec", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_psc", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_psc", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_psc", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_psc", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_ico", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ico", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ico", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ico", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_email", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_email", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pocet_dievcat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet_dievcat", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_dievcat", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_dievcat", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pocet_chlapcov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet_chlapcov", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_chlapcov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_chlapcov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_verzia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_verzia", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_verzia", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_verzia", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_druh_skoly", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druh_skoly", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_druh_skoly", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh_skoly", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_stav_priprav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_stav_priprav", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_stav_priprav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_stav_priprav", System.Data.DataRowVersion.Original, null)});
            this.DAZriadKruzok.DeleteCommand = this.oleDbDeleteCommand52;
            this.DAZriadKruzok.InsertCommand = this.oleDbInsertCommand52;
            this.DAZriadKruzok.SelectCommand = this.oleDbSelectCommand52;
            this.DAZriadKruzok.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZriadKruzok", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_meno", "p_meno"),
                                new System.Data.Common.DataColumnMapping("p_pocet", "p_pocet"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                new System.Data.Common.DataColumnMapping("ZriadKruzokID", "ZriadKruzokID"),
                                new System.Data.Common.DataColumnMapping("ZriadSkolaID", "ZriadSkolaID")})});
            this.DAZriadKruzok.UpdateCommand = this.oleDbUpdateCommand52;
            this.oleDbDeleteCommand52.CommandText = resources.GetString("oleDbDeleteCommand52.CommandText");
            this.oleDbDeleteCommand52.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadKruzokID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadKruzokID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_meno1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null)});
            this.oleDbInsertCommand52.CommandText = "INSERT INTO ZriadKruzok(p_meno, p_pocet, YearID, ZriadKruzokID, ZriadSkolaID) VAL" +
                "UES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand52.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 100, "p_meno"),
                        new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadKruzokID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadKruzokID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID")});
            this.oleDbSelectCommand52.CommandText = "SELECT p_meno, p_pocet, YearID, ZriadKruzokID, ZriadSkolaID FROM ZriadKruzok";
            this.oleDbUpdateCommand52.CommandText = resources.GetString("oleDbUpdateCommand52.CommandText");
            this.oleDbUpdateCommand52.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 100, "p_meno"),
                        new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadKruzokID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadKruzokID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadKruzokID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadKruzokID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_meno1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null)});
            this.DAZriadOdbor.DeleteCommand = this.oleDbDeleteCommand53;
            this.DAZriadOdbor.InsertCommand = this.oleDbInsertCommand53;
            this.DAZriadOdbor.SelectCommand = this.oleDbSelectCommand53;
            this.DAZriadOdbor.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZriadOdbor", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_kod", "p_kod"),
                                new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                new System.Data.Common.DataColumnMapping("p_pocet", "p_pocet"),
                                new System.Data.Common.DataColumnMapping("p_rocnik1", "p_rocnik1"),
                                new System.Data.Common.DataColumnMapping("p_rocnik2", "p_rocnik2"),
                                new System.Data.Common.DataColumnMapping("p_rocnik3", "p_rocnik3"),
                                new System.Data.Common.DataColumnMapping("p_rocnik4", "p_rocnik4"),
                                new System.Data.Common.DataColumnMapping("p_rocnik5", "p_rocnik5"),
                                new System.Data.Common.DataColumnMapping("p_zameranie", "p_zameranie"),
                                new System.Data.Common.DataColumnMapping("p_zameranie_kod", "p_zameranie_kod"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                new System.Data.Common.DataColumnMapping("ZriadOdborID", "ZriadOdborID"),
                                new System.Data.Common.DataColumnMapping("ZriadSkolaID", "ZriadSkolaID")})});
            this.DAZriadOdbor.UpdateCommand = this.oleDbUpdateCommand53;
            this.oleDbDeleteCommand53.CommandText = resources.GetString("oleDbDeleteCommand53.CommandText");
            this.oleDbDeleteCommand53.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadOdborID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadOdborID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kod", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kod1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik1", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik11", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik1", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik2", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik2", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik3", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik3", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik31", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik3", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik4", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik4", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik41", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik4", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik5", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik5", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_rocnik51", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik5", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zameranie", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zameranie1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zameranie_kod", System.Data.OleDb.OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zameranie_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_zameranie_kod1", System.Data.OleDb.OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zameranie_kod", System.Data.DataRowVersion.Original, null)});
            this.oleDbInsertCommand53.CommandText = resources.GetString("oleDbInsertCommand53.CommandText");
            this.oleDbInsertCommand53.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_kod", System.Data.OleDb.OleDbType.VarWChar, 50, "p_kod"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 100, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"),
                        new System.Data.OleDb.OleDbParameter("p_rocnik1", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik1"),
                        new System.Data.OleDb.OleDbParameter("p_rocnik2", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik2"),
                        new System.Data.OleDb.OleDbParameter("p_rocnik3", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik3"),
                        new System.Data.OleDb.OleDbParameter("p_rocnik4", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik4"),
                        new System.Data.OleDb.OleDbParameter("p_rocnik5", System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik5"),
                        new System.Data.OleDb.OleDbParameter("p_zameranie", System.Data.OleDb.OleDbType.VarWChar, 150, "p_zameranie"),
                        new System.Data.OleDb.OleDbParameter("p_zameranie_kod", System.Data.OleDb.OleDbType.VarWChar, 10, "p_zameranie_kod"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadOdborID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadOdborID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID")});
            this.oleDbSelectCommand53.CommandText = "SELECT p_kod, p_nazov, p_pocet, p_rocnik1, p_rocnik2, p_rocnik3, p_rocnik4, p_roc" +
                "nik5, p_zameranie, p_zameranie_kod, YearID, ZriadOdborID, ZriadSkolaID FROM Zria" +
                "dOdbor";
            this.oleDbUpdateCommand53.CommandText = resources.GetString("oleDbUpdateCommand53.CommandText");
        }
    }
}
