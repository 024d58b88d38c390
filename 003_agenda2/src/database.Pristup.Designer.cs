namespace agenda2 {
    
    
    public partial class database : System.ComponentModel.Component {
        
        private void InitializeComponentPart32() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            // 
            // oleDbDeleteCommand59
            // 
            this.oleDbDeleteCommand59.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_TerminalID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TerminalID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_DochSystemID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DochSystemID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_DochSystemID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DochSystemID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kod", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kod1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand59
            // 
            this.oleDbInsertCommand59.CommandText = "INSERT INTO Terminal(DochSystemID, p_kod, p_nazov, p_popis, p_typ, TerminalID) VA" +
                "LUES (?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand59.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("DochSystemID", System.Data.OleDb.OleDbType.Integer, 0, "DochSystemID"),
                        new System.Data.OleDb.OleDbParameter("p_kod", System.Data.OleDb.OleDbType.VarWChar, 50, "p_kod"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 100, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_typ"),
                        new System.Data.OleDb.OleDbParameter("TerminalID", System.Data.OleDb.OleDbType.Integer, 0, "TerminalID")});
            // 
            // oleDbSelectCommand59
            // 
            this.oleDbSelectCommand59.CommandText = "SELECT DochSystemID, p_kod, p_nazov, p_popis, p_typ, TerminalID FROM Terminal";
            // 
            // oleDbUpdateCommand59
            // 
            this.oleDbUpdateCommand59.CommandText = resources.GetString("oleDbUpdateCommand59.CommandText");
            this.oleDbUpdateCommand59.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("DochSystemID", System.Data.OleDb.OleDbType.Integer, 0, "DochSystemID"),
                        new System.Data.OleDb.OleDbParameter("p_kod", System.Data.OleDb.OleDbType.VarWChar, 50, "p_kod"),
                        new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 100, "p_nazov"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_typ"),
                        new System.Data.OleDb.OleDbParameter("TerminalID", System.Data.OleDb.OleDbType.Integer, 0, "TerminalID"),
                        new System.Data.OleDb.OleDbParameter("Original_TerminalID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TerminalID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_DochSystemID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DochSystemID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_DochSystemID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DochSystemID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kod", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kod1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
            // 
            // DAPristup
            // 
            this.DAPristup.DeleteCommand = this.oleDbDeleteCommand60;
            this.DAPristup.InsertCommand = this.oleDbInsertCommand60;
            this.DAPristup.SelectCommand = this.oleDbSelectCommand60;
            this.DAPristup.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Pristup", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_name", "p_name"),
                                new System.Data.Common.DataColumnMapping("p_period_length", "p_period_length"),
                                new System.Data.Common.DataColumnMapping("p_period_start", "p_period_start"),
                                new System.Data.Common.DataColumnMapping("PristupID", "PristupID")})});
            this.DAPristup.UpdateCommand = this.oleDbUpdateCommand60;
            // 
            // oleDbDeleteCommand60
            // 
            this.oleDbDeleteCommand60.CommandText = resources.GetString("oleDbDeleteCommand60.CommandText");
            this.oleDbDeleteCommand60.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_PristupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_name", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_name1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_length", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_length", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_length1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_length", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_start", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_start", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_start1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_start", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand60
            // 
            this.oleDbInsertCommand60.CommandText = "INSERT INTO Pristup(p_name, p_period_length, p_period_start, PristupID) VALUES (?" +
                ", ?, ?, ?)";
            this.oleDbInsertCommand60.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_name", System.Data.OleDb.OleDbType.VarWChar, 50, "p_name"),
                        new System.Data.OleDb.OleDbParameter("p_period_length", System.Data.OleDb.OleDbType.VarWChar, 50, "p_period_length"),
                        new System.Data.OleDb.OleDbParameter("p_period_start", System.Data.OleDb.OleDbType.VarWChar, 50, "p_period_start"),
                        new System.Data.OleDb.OleDbParameter("PristupID", System.Data.OleDb.OleDbType.Integer, 0, "PristupID")});
            // 
            // oleDbSelectCommand60
            // 
            this.oleDbSelectCommand60.CommandText = "SELECT p_name, p_period_length, p_period_start, PristupID FROM Pristup";
            // 
            // oleDbUpdateCommand60
            // 
            this.oleDbUpdateCommand60.CommandText = resources.GetString("oleDbUpdateCommand60.CommandText");
            this.oleDbUpdateCommand60.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_name", System.Data.OleDb.OleDbType.VarWChar, 50, "p_name"),
                        new System.Data.OleDb.OleDbParameter("p_period_length", System.Data.OleDb.OleDbType.VarWChar, 50, "p_period_length"),
                        new System.Data.OleDb.OleDbParameter("p_period_start", System.Data.OleDb.OleDbType.VarWChar, 50, "p_period_start"),
                        new System.Data.OleDb.OleDbParameter("PristupID", System.Data.OleDb.OleDbType.Integer, 0, "PristupID"),
                        new System.Data.OleDb.OleDbParameter("Original_PristupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_name", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_name1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_length", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_length", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_length1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_length", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_start", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_start", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_period_start1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_period_start", System.Data.DataRowVersion.Original, null)});
            // 
            // DAPristupCasy
            // 
            this.DAPristupCasy.DeleteCommand = this.oleDbDeleteCommand61;
            this.DAPristupCasy.InsertCommand = this.oleDbInsertCommand61;
            this.DAPristupCasy.SelectCommand = this.oleDbSelectCommand61;
            this.DAPristupCasy.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "PristupCasy", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_do_hodina", "p_do_hodina"),
                                new System.Data.Common.DataColumnMapping("p_do_minuta", "p_do_minuta"),
                                new System.Data.Common.DataColumnMapping("p_od_hodina", "p_od_hodina"),
                                new System.Data.Common.DataColumnMapping("p_od_minuta", "p_od_minuta"),
                                new System.Data.Common.DataColumnMapping("PristupID", "PristupID")})});
            this.DAPristupCasy.UpdateCommand = this.oleDbUpdateCommand61;
            // 
            // oleDbDeleteCommand61
            // 
            this.oleDbDeleteCommand61.CommandText = resources.GetString("oleDbDeleteCommand61.CommandText");
            this.oleDbDeleteCommand61.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_PristupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_od_hodina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_od_hodina", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_od_minuta", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_od_minuta", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_hodina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_hodina", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_hodina1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_hodina", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_minuta", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_minuta", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_minuta1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_minuta", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand61
            // 
            this.oleDbInsertCommand61.CommandText = "INSERT INTO PristupCasy(p_do_hodina, p_do_minuta, p_od_hodina, p_od_minuta, Pristu" +
                "pID) VALUES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand61.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_do_hodina", System.Data.OleDb.OleDbType.Integer, 0, "p_do_hodina"),
                        new System.Data.OleDb.OleDbParameter("p_do_minuta", System.Data.OleDb.OleDbType.Integer, 0, "p_do_minuta"),
                        new System.Data.OleDb.OleDbParameter("p_od_hodina", System.Data.OleDb.OleDbType.Integer, 0, "p_od_hodina"),
                        new System.Data.OleDb.OleDbParameter("p_od_minuta", System.Data.OleDb.OleDbType.Integer, 0, "p_od_minuta"),
                        new System.Data.OleDb.OleDbParameter("PristupID", System.Data.OleDb.OleDbType.Integer, 0, "PristupID")});
            // 
            // oleDbSelectCommand61
            // 
            this.oleDbSelectCommand61.CommandText = "SELECT p_do_hodina, p_do_minuta, p_od_hodina, p_od_minuta, PristupID FROM Pristup" +
                "Casy";
            // 
            // oleDbUpdateCommand61
            // 
            this.oleDbUpdateCommand61.CommandText = resources.GetString("oleDbUpdateCommand61.CommandText");
            this.oleDbUpdateCommand61.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_do_hodina", System.Data.OleDb.OleDbType.Integer, 0, "p_do_hodina"),
                        new System.Data.OleDb.OleDbParameter("p_do_minuta", System.Data.OleDb.OleDbType.Integer, 0, "p_do_minuta"),
                        new System.Data.OleDb.OleDbParameter("p_od_hodina", System.Data.OleDb.OleDbType.Integer, 0, "p_od_hodina"),
                        new System.Data.OleDb.OleDbParameter("p_od_minuta", System.Data.OleDb.OleDbType.Integer, 0, "p_od_minuta"),
                        new System.Data.OleDb.OleDbParameter("PristupID", System.Data.OleDb.OleDbType.Integer, 0, "PristupID"),
                        new System.Data.OleDb.OleDbParameter("Original_PristupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_od_hodina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_od_hodina", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_od_minuta", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_od_minuta", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_hodina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_hodina", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_hodina1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_hodina", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_minuta", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_minuta", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_do_minuta1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_do_minuta", System.Data.DataRowVersion.Original, null)});
            // 
            // DAPristupOsobaTerminal
            // 
            this.DAPristupOsobaTerminal.DeleteCommand = this.oleDbDeleteCommand62;
            this.DAPristupOsobaTerminal.InsertCommand = this.oleDbInsertCommand62;
            this.DAPristupOsobaTerminal.SelectCommand = this.oleDbSelectCommand62;
            this.DAPristupOsobaTerminal.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "PristupOsobaTerminal", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("OsobaID", "OsobaID"),
                                new System.Data.Common.DataColumnMapping("PristupID", "PristupID"),
                                new System.Data.Common.DataColumnMapping("TerminalID", "TerminalID")})});
            this.DAPristupOsobaTerminal.UpdateCommand = this.oleDbUpdateCommand62;
            // 
            // oleDbDeleteCommand62
            // 
            this.oleDbDeleteCommand62.CommandText = "DELETE FROM PristupOsobaTerminal WHERE (OsobaID = ?) AND (TerminalID = ?) AND (Pr" +
                "istupID = ? OR ? IS NULL AND PristupID IS NULL)";
            this.oleDbDeleteCommand62.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_OsobaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OsobaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_TerminalID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TerminalID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PristupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PristupID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand62
            // 
            this.oleDbInsertCommand62.CommandText = "INSERT INTO PristupOsobaTerminal(OsobaID, PristupID, TerminalID) VALUES (?, ?, ?" +
                ")";
            this.oleDbInsertCommand62.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("OsobaID", System.Data.OleDb.OleDbType.Integer, 0, "OsobaID"),
                        new System.Data.OleDb.OleDbParameter("PristupID", System.Data.OleDb.OleDbType.Integer, 0, "PristupID"),
                        new System.Data.OleDb.OleDbParameter("TerminalID", System.Data.OleDb.OleDbType.Integer, 0, "TerminalID")});
            // 
            // oleDbSelectCommand62
            // 
            this.oleDbSelectCommand62.CommandText = "SELECT OsobaID, PristupID, TerminalID FROM PristupOsobaTerminal";
            // 
            // oleDbUpdateCommand62
            // 
            this.oleDbUpdateCommand62.CommandText = "UPDATE PristupOsobaTerminal SET OsobaID = ?, PristupID = ?, TerminalID = ? WHERE" +
                " (OsobaID = ?) AND (TerminalID = ?) AND (PristupID = ? OR ? IS NULL AND Pristup" +
                "ID IS NULL)";
            this.oleDbUpdateCommand62.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("OsobaID", System.Data.OleDb.OleDbType.Integer, 0, "OsobaID"),
                        new System.Data.OleDb.OleDbParameter("PristupID", System.Data.OleDb.OleDbType.Integer, 0, "PristupID"),
                        new System.Data.OleDb.OleDbParameter("TerminalID", System.Data.OleDb.OleDbType.Integer, 0, "TerminalID"),
                        new System.Data.OleDb.OleDbParameter("Original_OsobaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OsobaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_TerminalID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TerminalID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PristupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_PristupID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PristupID", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZriadUcitel
            // 
            this.DAZriadUcitel.DeleteCommand = this.oleDbDeleteCommand63;
            this.DAZriadUcitel.InsertCommand = this.oleDbInsertCommand63;
            this.DAZriadUcitel.SelectCommand = this.oleDbSelectCommand63;
            this.DAZriadUcitel.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZriadUcitel", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_platova_trieda", "p_platova_trieda"),
                                new System.Data.Common.DataColumnMapping("p_typ_zamestnanca", "p_typ_zamestnanca"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                new System.Data.Common.DataColumnMapping("ZriadSkolaID", "ZriadSkolaID"),
                                new System.Data.Common.DataColumnMapping("ZriadUcitelID", "ZriadUcitelID")})});
            this.DAZriadUcitel.UpdateCommand = this.oleDbUpdateCommand63;
            // 
            // oleDbDeleteCommand63
            // 
            this.oleDbDeleteCommand63.CommandText = resources.GetString("oleDbDeleteCommand63.CommandText");
            this.oleDbDeleteCommand63.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadUcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadUcitelID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_platova_trieda", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_platova_trieda", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_platova_trieda1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_platova_trieda", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ_zamestnanca", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_zamestnanca", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ_zamestnanca1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_zamestnanca", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand63
            // 
            this.oleDbInsertCommand63.CommandText = "INSERT INTO ZriadUcitel(p_platova_trieda, p_typ_zamestnanca, YearID, ZriadSkolaID" +
                ", ZriadUcitelID) VALUES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand63.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_platova_trieda", System.Data.OleDb.OleDbType.Integer, 0, "p_platova_trieda"),
                        new System.Data.OleDb.OleDbParameter("p_typ_zamestnanca", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_zamestnanca"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Current, null),
                        new System.Data.OleDb.OleDbParameter("ZriadUcitelID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadUcitelID")});
            // 
            // oleDbSelectCommand63
            // 
            this.oleDbSelectCommand63.CommandText = "SELECT p_platova_trieda, p_typ_zamestnanca, YearID, ZriadSkolaID, ZriadUcitelID F" +
                "ROM ZriadUcitel";
            // 
            // oleDbUpdateCommand63
            // 
            this.oleDbUpdateCommand63.CommandText = resources.GetString("oleDbUpdateCommand63.CommandText");
            this.oleDbUpdateCommand63.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_platova_trieda", System.Data.OleDb.OleDbType.Integer, 0, "p_platova_trieda"),
                        new System.Data.OleDb.OleDbParameter("p_typ_zamestnanca", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_zamestnanca"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Current, null),
                        new System.Data.OleDb.OleDbParameter("ZriadUcitelID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadUcitelID"),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadUcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadUcitelID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_platova_trieda", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_platova_trieda", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_platova_trieda1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_platova_trieda", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ_zamestnanca", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_zamestnanca", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_typ_zamestnanca1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_zamestnanca", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZnamkyExtra
            // 
            this.DAZnamkyExtra.DeleteCommand = this.oleDbDeleteCommand64;
            this.DAZnamkyExtra.InsertCommand = this.oleDbInsertCommand64;
            this.DAZnamkyExtra.SelectCommand = this.oleDbSelectCommand64;
            this.DAZnamkyExtra.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZnamkyExtra", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("obdobie", "obdobie"),
                                new System.Data.Common.DataColumnMapping("p_data", "p_data"),
                                new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                                new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID")})});
            this.DAZnamkyExtra.UpdateCommand = this.oleDbUpdateCommand64;
            // 
            // oleDbDeleteCommand64
            // 
            this.oleDbDeleteCommand64.CommandText = "DELETE FROM ZnamkyExtra WHERE (PredmetID = ?) AND (StudentID = ?) AND (YearID = ?" +
                ") AND (obdobie = ?)";
            this.oleDbDeleteCommand64.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_obdobie", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "obdobie", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand64
            // 
            this.oleDbInsertCommand64.CommandText = "INSERT INTO ZnamkyExtra(obdobie, p_data, PredmetID, StudentID, YearID) VALUES (?," +
                " ?, ?, ?, ?)";
            this.oleDbInsertCommand64.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("obdobie", System.Data.OleDb.OleDbType.VarWChar, 50, "obdobie"),
                        new System.Data.OleDb.OleDbParameter("p_data", System.Data.OleDb.OleDbType.VarWChar, 0, "p_data"),
                        new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                        new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID")});
            // 
            // oleDbSelectCommand64
            // 
            this.oleDbSelectCommand64.CommandText = "SELECT obdobie, p_data, PredmetID, StudentID, YearID FROM ZnamkyExtra";
            // 
            // oleDbUpdateCommand64
            // 
            this.oleDbUpdateCommand64.CommandText = "UPDATE ZnamkyExtra SET obdobie = ?, p_data = ?, PredmetID = ?, StudentID = ?, Yea" +
                "rID = ? WHERE (PredmetID = ?) AND (StudentID = ?) AND (YearID = ?) AND (obdobie" +
                " = ?)";
            this.oleDbUpdateCommand64.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("obdobie", System.Data.OleDb.OleDbType.VarWChar, 50, "obdobie"),
                        new System.Data.OleDb.OleDbParameter("p_data", System.Data.OleDb.OleDbType.VarWChar, 0, "p_data"),
                        new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                        new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_obdobie", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "obdobie", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZriadObec
            // 
            this.DAZriadObec.DeleteCommand = this.oleDbDeleteCommand65;
            this.DAZriadObec.InsertCommand = this.oleDbInsertCommand65;
            this.DAZriadObec.SelectCommand = this.oleDbSelectCommand65;
            this.DAZriadObec.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZriadObec", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_obec", "p_obec"),
                                new System.Data.Common.DataColumnMapping("p_okres", "p_okres"),
                                new System.Data.Common.DataColumnMapping("p_pocet_ziakov", "p_pocet_ziakov"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                new System.Data.Common.DataColumnMapping("ZriadObecID", "ZriadObecID"),
                                new System.Data.Common.DataColumnMapping("ZriadSkolaID", "ZriadSkolaID")})});
            this.DAZriadObec.UpdateCommand = this.oleDbUpdateCommand65;
            // 
            // oleDbDeleteCommand65
            // 
            this.oleDbDeleteCommand65.CommandText = resources.GetString("oleDbDeleteCommand65.CommandText");
            this.oleDbDeleteCommand65.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadObecID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadObecID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_obec", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_obec1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_okres", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_okres", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_okres1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_okres", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand65
            // 
            this.oleDbInsertCommand65.CommandText = "INSERT INTO ZriadObec(p_obec, p_okres, p_pocet_ziakov, YearID, ZriadObecID, Zria" +
                "dSkolaID) VALUES (?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand65.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_obec", System.Data.OleDb.OleDbType.VarWChar, 100, "p_obec"),
                        new System.Data.OleDb.OleDbParameter("p_okres", System.Data.OleDb.OleDbType.Integer, 0, "p_okres"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_ziakov"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadObecID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadObecID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID")});
            // 
            // oleDbSelectCommand65
            // 
            this.oleDbSelectCommand65.CommandText = "SELECT p_obec, p_okres, p_pocet_ziakov, YearID, ZriadObecID, ZriadSkolaID FROM Zr" +
                "iadObec";
            // 
            // oleDbUpdateCommand65
            // 
            this.oleDbUpdateCommand65.CommandText = resources.GetString("oleDbUpdateCommand65.CommandText");
            this.oleDbUpdateCommand65.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_obec", System.Data.OleDb.OleDbType.VarWChar, 100, "p_obec"),
                        new System.Data.OleDb.OleDbParameter("p_okres", System.Data.OleDb.OleDbType.Integer, 0, "p_okres"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_ziakov"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadObecID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadObecID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadObecID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadObecID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_obec", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_obec1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obec", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_okres", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_okres", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_okres1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_okres", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null)});
            // 
            // DAZriadUcebnyPlan
            // 
            this.DAZriadUcebnyPlan.DeleteCommand = this.oleDbDeleteCommand66;
            this.DAZriadUcebnyPlan.InsertCommand = this.oleDbInsertCommand66;
            this.DAZriadUcebnyPlan.SelectCommand = this.oleDbSelectCommand66;
            this.DAZriadUcebnyPlan.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "ZriadUcebnyPlan", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("p_pocet_tried", "p_pocet_tried"),
                                new System.Data.Common.DataColumnMapping("p_pocet_ziakov", "p_pocet_ziakov"),
                                new System.Data.Common.DataColumnMapping("p_ucebny_plan", "p_ucebny_plan"),
                                new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                new System.Data.Common.DataColumnMapping("ZriadSkolaID", "ZriadSkolaID"),
                                new System.Data.Common.DataColumnMapping("ZriadUcebnyPlanID", "ZriadUcebnyPlanID")})});
            this.DAZriadUcebnyPlan.UpdateCommand = this.oleDbUpdateCommand66;
            // 
            // oleDbDeleteCommand66
            // 
            this.oleDbDeleteCommand66.CommandText = resources.GetString("oleDbDeleteCommand66.CommandText");
            this.oleDbDeleteCommand66.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadUcebnyPlanID", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ZriadUcebnyPlanID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_tried", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_tried", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_tried1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_tried", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ucebny_plan", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ucebny_plan", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ucebny_plan1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ucebny_plan", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand66
            // 
            this.oleDbInsertCommand66.CommandText = "INSERT INTO ZriadUcebnyPlan(p_pocet_tried, p_pocet_ziakov, p_ucebny_plan, YearID," +
                " ZriadSkolaID, ZriadUcebnyPlanID) VALUES (?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand66.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_pocet_tried", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_tried"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_ziakov"),
                        new System.Data.OleDb.OleDbParameter("p_ucebny_plan", System.Data.OleDb.OleDbType.Integer, 0, "p_ucebny_plan"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
                        new System.Data.OleDb.OleDbParameter("ZriadUcebnyPlanID", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ZriadUcebnyPlanID", System.Data.DataRowVersion.Current, null)});
            // 
            // oleDbSelectCommand66
            // 
            this.oleDbSelectCommand66.CommandText = "SELECT p_pocet_tried, p_pocet_ziakov, p_ucebny_plan, YearID, ZriadSkolaID, ZriadU" +
                "cebnyPlanID FROM ZriadUcebnyPlan";
            // 
            // oleDbUpdateCommand66
            // 
            this.oleDbUpdateCommand66.CommandText = resources.GetString("oleDbUpdateCommand66.CommandText");
            this.oleDbUpdateCommand66.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("p_pocet_tried", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_tried"),
                        new System.Data.OleDb.OleDbParameter("p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet_ziakov"),
                        new System.Data.OleDb.OleDbParameter("p_ucebny_plan", System.Data.OleDb.OleDbType.Integer, 0, "p_ucebny_plan"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
                        new System.Data.OleDb.OleDbParameter("ZriadUcebnyPlanID", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ZriadUcebnyPlanID", System.Data.DataRowVersion.Current, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadUcebnyPlanID", System.Data.OleDb.OleDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ZriadUcebnyPlanID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZriadSkolaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_tried", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_tried", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_tried1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_tried", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pocet_ziakov1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_ziakov", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ucebny_plan", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ucebny_plan", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_ucebny_plan1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ucebny_plan", System.Data.DataRowVersion.Original, null)});
            // 
            // DAMaturitnaSkupina
            // 
            this.DAMaturitnaSkupina.DeleteCommand = this.oleDbDeleteCommand67;
            this.DAMaturitnaSkupina.InsertCommand = this.oleDbInsertCommand67;
            this.DAMaturitnaSkupina.SelectCommand = this.oleDbSelectCommand67;
        }
    }
}
