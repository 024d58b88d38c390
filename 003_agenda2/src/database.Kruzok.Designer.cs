#pragma warning disable 1591

namespace agenda2 {
    
    
    public partial class database : global::System.ComponentModel.Component {
        private void InitializeComponentPart2() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			this.oleDbDeleteCommand27.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Hodnota", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Hodnota", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Hodnota1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Hodnota", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Meno", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Meno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Meno1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Meno", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand27.CommandText = "INSERT INTO agSettings(Hodnota, HodnotaMemo, Meno) VALUES (?, ?, ?)";
			this.oleDbInsertCommand27.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Hodnota", System.Data.OleDb.OleDbType.VarWChar, 255, "Hodnota"),
                        new System.Data.OleDb.OleDbParameter("HodnotaMemo", System.Data.OleDb.OleDbType.VarWChar, 0, "HodnotaMemo"),
                        new System.Data.OleDb.OleDbParameter("Meno", System.Data.OleDb.OleDbType.VarWChar, 255, "Meno")});
			this.oleDbSelectCommand27.CommandText = "SELECT Hodnota, HodnotaMemo, ID, Meno FROM agSettings";
			this.oleDbUpdateCommand27.CommandText = "UPDATE agSettings SET Hodnota = ?, HodnotaMemo = ?, Meno = ? WHERE (ID = ?) AND (" +
                "Hodnota = ? OR ? IS NULL AND Hodnota IS NULL) AND (Meno = ? OR ? IS NULL AND Men" +
                "o IS NULL)";
			this.oleDbUpdateCommand27.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Hodnota", System.Data.OleDb.OleDbType.VarWChar, 255, "Hodnota"),
                        new System.Data.OleDb.OleDbParameter("HodnotaMemo", System.Data.OleDb.OleDbType.VarWChar, 0, "HodnotaMemo"),
                        new System.Data.OleDb.OleDbParameter("Meno", System.Data.OleDb.OleDbType.VarWChar, 255, "Meno"),
                        new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Hodnota", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Hodnota", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Hodnota1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Hodnota", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Meno", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Meno", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_Meno1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Meno", System.Data.DataRowVersion.Original, null)});
			this.DAPremenne.DeleteCommand = this.oleDbDeleteCommand1;
			this.DAPremenne.InsertCommand = this.oleDbInsertCommand1;
			this.DAPremenne.SelectCommand = this.oleDbSelectCommand1;
			this.DAPremenne.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Premenne", new System.Data.Common.DataColumnMapping[] {
                                    new System.Data.Common.DataColumnMapping("ID", "ID"),
                                    new System.Data.Common.DataColumnMapping("p_kluc", "p_kluc"),
                                    new System.Data.Common.DataColumnMapping("p_hodnota", "p_hodnota"),
                                    new System.Data.Common.DataColumnMapping("p_pouzite_datum", "p_pouzite_datum"),
                                    new System.Data.Common.DataColumnMapping("p_pouzite_pocet", "p_pouzite_pocet")})});
			this.DAPremenne.UpdateCommand = this.oleDbUpdateCommand1;
			this.oleDbDeleteCommand1.CommandText = resources.GetString("oleDbDeleteCommand1.CommandText");
			this.oleDbDeleteCommand1.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_kluc", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_kluc", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kluc", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kluc", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pouzite_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_pouzite_datum", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pouzite_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pouzite_datum", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pouzite_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_pouzite_pocet", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pouzite_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pouzite_pocet", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand1.CommandText = "INSERT INTO `Premenne` (`ID`, `p_kluc`, `p_hodnota`, `p_pouzite_datum`, `p_pouzit" +
                "e_pocet`) VALUES (?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.mainDBConnection;
			this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, "ID"),
                        new System.Data.OleDb.OleDbParameter("p_kluc", System.Data.OleDb.OleDbType.VarWChar, 0, "p_kluc"),
                        new System.Data.OleDb.OleDbParameter("p_hodnota", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_hodnota"),
                        new System.Data.OleDb.OleDbParameter("p_pouzite_datum", System.Data.OleDb.OleDbType.Date, 0, "p_pouzite_datum"),
                        new System.Data.OleDb.OleDbParameter("p_pouzite_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pouzite_pocet")});
			this.oleDbSelectCommand1.CommandText = "SELECT * FROM Premenne";
			this.oleDbSelectCommand1.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand1.CommandText = resources.GetString("oleDbUpdateCommand1.CommandText");
			this.oleDbUpdateCommand1.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, "ID"),
                        new System.Data.OleDb.OleDbParameter("p_kluc", System.Data.OleDb.OleDbType.VarWChar, 0, "p_kluc"),
                        new System.Data.OleDb.OleDbParameter("p_hodnota", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_hodnota"),
                        new System.Data.OleDb.OleDbParameter("p_pouzite_datum", System.Data.OleDb.OleDbType.Date, 0, "p_pouzite_datum"),
                        new System.Data.OleDb.OleDbParameter("p_pouzite_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pouzite_pocet"),
                        new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_kluc", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_kluc", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_kluc", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kluc", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pouzite_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_pouzite_datum", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pouzite_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pouzite_datum", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_pouzite_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_pouzite_pocet", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_pouzite_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pouzite_pocet", System.Data.DataRowVersion.Original, null)});
			this.DAUdalosti.DeleteCommand = this.oleDbDeleteCommand24;
			this.DAUdalosti.InsertCommand = this.oleDbInsertCommand24;
			this.DAUdalosti.SelectCommand = this.oleDbSelectCommand24;
			this.DAUdalosti.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Udalosti", new System.Data.Common.DataColumnMapping[] {
                                    new System.Data.Common.DataColumnMapping("AppointmentID", "AppointmentID"),
                                    new System.Data.Common.DataColumnMapping("Subject", "Subject"),
                                    new System.Data.Common.DataColumnMapping("Description", "Description"),
                                    new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                                    new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
                                    new System.Data.Common.DataColumnMapping("ReminderDate", "ReminderDate"),
                                    new System.Data.Common.DataColumnMapping("AppointmentCategoryID", "AppointmentCategoryID"),
                                    new System.Data.Common.DataColumnMapping("CustomerID", "CustomerID"),
                                    new System.Data.Common.DataColumnMapping("OtherContact", "OtherContact")})});
			this.DAUdalosti.UpdateCommand = this.oleDbUpdateCommand24;
			this.oleDbDeleteCommand24.CommandText = resources.GetString("oleDbDeleteCommand24.CommandText");
			this.oleDbDeleteCommand24.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand24.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_AppointmentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AppointmentID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_Subject", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "Subject", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_Subject", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Subject", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_StartDate", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "StartDate", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_StartDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StartDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_EndDate", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "EndDate", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_EndDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EndDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_ReminderDate", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "ReminderDate", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_ReminderDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReminderDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_AppointmentCategoryID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "AppointmentCategoryID", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_AppointmentCategoryID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AppointmentCategoryID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_CustomerID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_CustomerID", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_OtherContact", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "OtherContact", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_OtherContact", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OtherContact", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand24.CommandText = "INSERT INTO `Udalosti` (`Subject`, `Description`, `StartDate`, `EndDate`, `ReminderD" +
                "ate`, `AppointmentCategoryID`, `CustomerID`, `OtherContact`) VALUES (?, ?, ?, ?," +
                " ?, ?, ?, ?)";
			this.oleDbInsertCommand24.Connection = this.mainDBConnection;
			this.oleDbInsertCommand24.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 0, "Subject"),
                        new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Description"),
                        new System.Data.OleDb.OleDbParameter("StartDate", System.Data.OleDb.OleDbType.Date, 0, "StartDate"),
                        new System.Data.OleDb.OleDbParameter("EndDate", System.Data.OleDb.OleDbType.Date, 0, "EndDate"),
                        new System.Data.OleDb.OleDbParameter("ReminderDate", System.Data.OleDb.OleDbType.Date, 0, "ReminderDate"),
                        new System.Data.OleDb.OleDbParameter("AppointmentCategoryID", System.Data.OleDb.OleDbType.Integer, 0, "AppointmentCategoryID"),
                        new System.Data.OleDb.OleDbParameter("CustomerID", System.Data.OleDb.OleDbType.VarWChar, 0, "CustomerID"),
                        new System.Data.OleDb.OleDbParameter("OtherContact", System.Data.OleDb.OleDbType.VarWChar, 0, "OtherContact")});
			this.oleDbSelectCommand24.CommandText = "SELECT * FROM Udalosti";
			this.oleDbSelectCommand24.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand24.CommandText = resources.GetString("oleDbUpdateCommand24.CommandText");
			this.oleDbUpdateCommand24.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand24.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 0, "Subject"),
                        new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Description"),
                        new System.Data.OleDb.OleDbParameter("StartDate", System.Data.OleDb.OleDbType.Date, 0, "StartDate"),
                        new System.Data.OleDb.OleDbParameter("EndDate", System.Data.OleDb.OleDbType.Date, 0, "EndDate"),
                        new System.Data.OleDb.OleDbParameter("ReminderDate", System.Data.OleDb.OleDbType.Date, 0, "ReminderDate"),
                        new System.Data.OleDb.OleDbParameter("AppointmentCategoryID", System.Data.OleDb.OleDbType.Integer, 0, "AppointmentCategoryID"),
                        new System.Data.OleDb.OleDbParameter("CustomerID", System.Data.OleDb.OleDbType.VarWChar, 0, "CustomerID"),
                        new System.Data.OleDb.OleDbParameter("OtherContact", System.Data.OleDb.OleDbType.VarWChar, 0, "OtherContact"),
                        new System.Data.OleDb.OleDbParameter("Original_AppointmentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AppointmentID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_Subject", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "Subject", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_Subject", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Subject", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_StartDate", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "StartDate", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_StartDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StartDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_EndDate", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "EndDate", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_EndDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EndDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_ReminderDate", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "ReminderDate", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_ReminderDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReminderDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_AppointmentCategoryID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "AppointmentCategoryID", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_AppointmentCategoryID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AppointmentCategoryID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_CustomerID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_CustomerID", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_OtherContact", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "OtherContact", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_OtherContact", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OtherContact", System.Data.DataRowVersion.Original, null)});
			this.DAKruzok.DeleteCommand = this.oleDbDeleteCommand25;
			this.DAKruzok.InsertCommand = this.oleDbInsertCommand25;
			this.DAKruzok.SelectCommand = this.oleDbSelectCommand25;
			this.DAKruzok.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Kruzok", new System.Data.Common.DataColumnMapping[] {
                                    new System.Data.Common.DataColumnMapping("KruzokID", "KruzokID"),
                                    new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                    new System.Data.Common.DataColumnMapping("p_name", "p_name"),
                                    new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
                                    new System.Data.Common.DataColumnMapping("p_poplatky", "p_poplatky"),
                                    new System.Data.Common.DataColumnMapping("p_veduci", "p_veduci"),
                                    new System.Data.Common.DataColumnMapping("p_nameALT", "p_nameALT"),
                                    new System.Data.Common.DataColumnMapping("p_vysved", "p_vysved"),
                                    new System.Data.Common.DataColumnMapping("p_vysvedALT", "p_vysvedALT"),
                                    new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
                                    new System.Data.Common.DataColumnMapping("p_nekopirovat_na_vysved", "p_nekopirovat_na_vysved"),
                                    new System.Data.Common.DataColumnMapping("p_je_skd", "p_je_skd"),
                                    new System.Data.Common.DataColumnMapping("p_www_hide", "p_www_hide"),
                                    new System.Data.Common.DataColumnMapping("p_veduci2", "p_veduci2"),
                                    new System.Data.Common.DataColumnMapping("p_termin", "p_termin"),
                                    new System.Data.Common.DataColumnMapping("UcebnaID", "UcebnaID"),
                                    new System.Data.Common.DataColumnMapping("p_oblast", "p_oblast")})});
			this.DAKruzok.UpdateCommand = this.oleDbUpdateCommand25;
			this.oleDbDeleteCommand25.CommandText = resources.GetString("oleDbDeleteCommand25.CommandText");
			this.oleDbDeleteCommand25.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand25.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("Original_KruzokID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KruzokID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_name", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_name", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_poplatky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_veduci", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_veduci", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_veduci", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_veduci", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nameALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_nameALT", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nameALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nameALT", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_vysved", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_vysved", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vysved", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_vysvedALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_vysvedALT", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_vysvedALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vysvedALT", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nekopirovat_na_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_nekopirovat_na_vysved", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nekopirovat_na_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nekopirovat_na_vysved", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_je_skd", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_je_skd", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_je_skd", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_je_skd", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_veduci2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_veduci2", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_veduci2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_veduci2", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_termin", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_termin", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_termin", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_termin", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_oblast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_oblast", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_oblast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_oblast", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand25.CommandText = resources.GetString("oleDbInsertCommand25.CommandText");
			this.oleDbInsertCommand25.Connection = this.mainDBConnection;
			this.oleDbInsertCommand25.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("KruzokID", System.Data.OleDb.OleDbType.Integer, 0, "KruzokID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("p_name", System.Data.OleDb.OleDbType.VarWChar, 0, "p_name"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, "p_poplatky"),
                        new System.Data.OleDb.OleDbParameter("p_veduci", System.Data.OleDb.OleDbType.Integer, 0, "p_veduci"),
                        new System.Data.OleDb.OleDbParameter("p_nameALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nameALT"),
                        new System.Data.OleDb.OleDbParameter("p_vysved", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vysved"),
                        new System.Data.OleDb.OleDbParameter("p_vysvedALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vysvedALT"),
                        new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
                        new System.Data.OleDb.OleDbParameter("p_nekopirovat_na_vysved", System.Data.OleDb.OleDbType.Integer, 0, "p_nekopirovat_na_vysved"),
                        new System.Data.OleDb.OleDbParameter("p_je_skd", System.Data.OleDb.OleDbType.Integer, 0, "p_je_skd"),
                        new System.Data.OleDb.OleDbParameter("p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, "p_www_hide"),
                        new System.Data.OleDb.OleDbParameter("p_veduci2", System.Data.OleDb.OleDbType.Integer, 0, "p_veduci2"),
                        new System.Data.OleDb.OleDbParameter("p_termin", System.Data.OleDb.OleDbType.VarWChar, 0, "p_termin"),
                        new System.Data.OleDb.OleDbParameter("UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"),
                        new System.Data.OleDb.OleDbParameter("p_oblast", System.Data.OleDb.OleDbType.Integer, 0, "p_oblast")});
			this.oleDbSelectCommand25.CommandText = "SELECT * FROM Kruzok";
			this.oleDbSelectCommand25.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand25.CommandText = resources.GetString("oleDbUpdateCommand25.CommandText");
			this.oleDbUpdateCommand25.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand25.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                        new System.Data.OleDb.OleDbParameter("KruzokID", System.Data.OleDb.OleDbType.Integer, 0, "KruzokID"),
                        new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
                        new System.Data.OleDb.OleDbParameter("p_name", System.Data.OleDb.OleDbType.VarWChar, 0, "p_name"),
                        new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_popis"),
                        new System.Data.OleDb.OleDbParameter("p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, "p_poplatky"),
                        new System.Data.OleDb.OleDbParameter("p_veduci", System.Data.OleDb.OleDbType.Integer, 0, "p_veduci"),
                        new System.Data.OleDb.OleDbParameter("p_nameALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nameALT"),
                        new System.Data.OleDb.OleDbParameter("p_vysved", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vysved"),
                        new System.Data.OleDb.OleDbParameter("p_vysvedALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vysvedALT"),
                        new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
                        new System.Data.OleDb.OleDbParameter("p_nekopirovat_na_vysved", System.Data.OleDb.OleDbType.Integer, 0, "p_nekopirovat_na_vysved"),
                        new System.Data.OleDb.OleDbParameter("p_je_skd", System.Data.OleDb.OleDbType.Integer, 0, "p_je_skd"),
                        new System.Data.OleDb.OleDbParameter("p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, "p_www_hide"),
                        new System.Data.OleDb.OleDbParameter("p_veduci2", System.Data.OleDb.OleDbType.Integer, 0, "p_veduci2"),
                        new System.Data.OleDb.OleDbParameter("p_termin", System.Data.OleDb.OleDbType.VarWChar, 0, "p_termin"),
                        new System.Data.OleDb.OleDbParameter("UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"),
                        new System.Data.OleDb.OleDbParameter("p_oblast", System.Data.OleDb.OleDbType.Integer, 0, "p_oblast"),
                        new System.Data.OleDb.OleDbParameter("Original_KruzokID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KruzokID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_name", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_name", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_name", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_poplatky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_poplatky", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_poplatky", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_veduci", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_veduci", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_veduci", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_veduci", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nameALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_nameALT", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nameALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nameALT", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_vysved", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_vysved", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vysved", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_vysvedALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_vysvedALT", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_vysvedALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vysvedALT", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_nekopirovat_na_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_nekopirovat_na_vysved", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_nekopirovat_na_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nekopirovat_na_vysved", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_je_skd", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_je_skd", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_je_skd", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_je_skd", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_veduci2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_veduci2", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_veduci2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_veduci2", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_termin", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_termin", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_termin", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_termin", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null),
                        new System.Data.OleDb.OleDbParameter("IsNull_p_oblast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((byte)(0)), "p_oblast", System.Data.DataRowVersion.Original, true, null),
                        new System.Data.OleDb.OleDbParameter("Original_p_oblast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_oblast", System.Data.DataRowVersion.Original, null)});
			this.DAKruzokStudent.DeleteCommand = this.oleDbDeleteCommand26;
			this.DAKruzokStudent.InsertCommand = this.oleDbInsertCommand26;
			this.DAKruzokStudent.SelectCommand = this.oleDbSelectCommand26;
			this.DAKruzokStudent.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "KruzokStudent", new System.Data.Common.DataColumnMapping[] {
                                    new System.Data.Common.DataColumnMapping("datum1", "datum1"),
                                    new System.Data.Common.DataColumnMapping("datum10", "datum10"),
                                    new System.Data.Common.DataColumnMapping("datum11", "datum11"),
                                    new System.Data.Common.DataColumnMapping("datum12", "datum12"),
                                    new System.Data.Common.DataColumnMapping("datum2", "datum2"),
                                    new System.Data.Common.DataColumnMapping("datum3", "datum3"),
                                    new System.Data.Common.DataColumnMapping("datum4", "datum4"),
                                    new System.Data.Common.DataColumnMapping("datum5", "datum5"),
                                    new System.Data.Common.DataColumnMapping("datum6", "datum6"),
                                    new System.Data.Common.DataColumnMapping("datum7", "datum7"),
                                    new System.Data.Common.DataColumnMapping("datum8", "datum8"),
                                    new System.Data.Common.DataColumnMapping("datum9", "datum9"),
                                    new System.Data.Common.DataColumnMapping("KruzokID", "KruzokID"),
                                    new System.Data.Common.DataColumnMapping("mesiac1", "mesiac1"),
                                    new System.Data.Common.DataColumnMapping("mesiac10", "mesiac10"),
                                    new System.Data.Common.DataColumnMapping("mesiac11", "mesiac11"),
                                    new System.Data.Common.DataColumnMapping("mesiac12", "mesiac12"),
                                    new System.Data.Common.DataColumnMapping("mesiac2", "mesiac2"),
                                    new System.Data.Common.DataColumnMapping("mesiac3", "mesiac3"),
                                    new System.Data.Common.DataColumnMapping("mesiac4", "mesiac4"),
                                    new System.Data.Common.DataColumnMapping("mesiac5", "mesiac5"),
                                    new System.Data.Common.DataColumnMapping("mesiac6", "mesiac6"),
                                    new System.Data.Common.DataColumnMapping("mesiac7", "mesiac7"),
                                    new System.Data.Common.DataColumnMapping("mesiac8", "mesiac8"),
                                    new System.Data.Common.DataColumnMapping("mesiac9", "mesiac9"),
                                    new System.Data.Common.DataColumnMapping("p_navstevuje_polrok1", "p_navstevuje_polrok1"),
                                    new System.Data.Common.DataColumnMapping("p_navstevuje_polrok2", "p_navstevuje_polrok2"),
                                    new System.Data.Common.DataColumnMapping("p_oslobodeny_poplatky", "p_oslobodeny_poplatky"),
                                    new System.Data.Common.DataColumnMapping("p_platba", "p_platba"),
                                    new System.Data.Common.DataColumnMapping("p_poznamka", "p_poznamka"),
                                    new System.Data.Common.DataColumnMapping("poukaz1", "poukaz1"),
                                    new System.Data.Common.DataColumnMapping("poukaz10", "poukaz10"),
                                    new System.Data.Common.DataColumnMapping("poukaz11", "poukaz11"),
                                    new System.Data.Common.DataColumnMapping("poukaz12", "poukaz12"),
                                    new System.Data.Common.DataColumnMapping("poukaz2", "poukaz2"),
                                    new System.Data.Common.DataColumnMapping("poukaz3", "poukaz3"),
                                    new System.Data.Common.DataColumnMapping("poukaz4", "poukaz4"),
                                    new System.Data.Common.DataColumnMapping("poukaz5", "poukaz5"),
                                    new System.Data.Common.DataColumnMapping("poukaz6", "poukaz6"),
                                    new System.Data.Common.DataColumnMapping("poukaz7", "poukaz7"),
                                    new System.Data.Common.DataColumnMapping("poukaz8", "poukaz8"),
                                    new System.Data.Common.DataColumnMapping("poukaz9", "poukaz9"),
                                    new System.Data.Common.DataColumnMapping("sposob1", "sposob1"),
                                    new System.Data.Common.DataColumnMapping("sposob10", "sposob10"),
                                    new System.Data.Common.DataColumnMapping("sposob11", "sposob11"),
                                    new System.Data.Common.DataColumnMapping("sposob12", "sposob12"),
                                    new System.Data.Common.DataColumnMapping("sposob2", "sposob2"),
                                    new System.Data.Common.DataColumnMapping("sposob3", "sposob3"),
                                    new System.Data.Common.DataColumnMapping("sposob4", "sposob4"),
                                    new System.Data.Common.DataColumnMapping("sposob5", "sposob5"),
                                    new System.Data.Common.DataColumnMapping("sposob6", "sposob6"),
                                    new System.Data.Common.DataColumnMapping("sposob7", "sposob7"),
                                    new System.Data.Common.DataColumnMapping("sposob8", "sposob8"),
                                    new System.Data.Common.DataColumnMapping("sposob9", "sposob9"),
                                    new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                                    new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                    new System.Data.Common.DataColumnMapping("Kopia", "Kopia")})});
			this.DAKruzokStudent.UpdateCommand = this.oleDbUpdateCommand26;
			this.oleDbDeleteCommand26.CommandText = resources.GetString("oleDbDeleteCommand26.CommandText");
			this.oleDbDeleteCommand26.Connection = this.mainDBConnection;
        }
    }
}

#pragma warning restore 1591
