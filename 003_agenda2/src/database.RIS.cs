namespace agenda2 {
    using ChartFX.Lite;
    using System.Text;
    using System.Data;
    using Microsoft.Win32;
    using System.Data.OleDb;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Web;
    using DevComponents.DotNetBar;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using DevComponents.UI.Localization;
    
    
    /// <summary>
    ///Represents a set of data commands and a database connection
    ///that are used to fill the dataset and update a Access database.
    ///</summary>
    public partial class database : System.ComponentModel.Component {
        
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponentPart41() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            System.Data.Common.DataTableMapping[] ucitelRISTableMappings;
            System.Data.Common.DataTableMapping[] objektPropertyRokTableMappings;
            System.Data.Common.DataTableMapping[] studentRISTableMappings;
            System.Data.Common.DataColumnMapping[] columnMappings;
            System.Data.OleDb.OleDbParameter[] parameters;
            	
            			// 
            			// oleDbCommand38
            			// 
            			this.oleDbCommand38.CommandText = resources.GetString("oleDbCommand38.CommandText");
            			this.oleDbCommand38.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters38 = this.oleDbCommand38.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[10];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("RISCallID", System.Data.OleDb.OleDbType.Integer, 0, "RISCallID");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("p_request_type", System.Data.OleDb.OleDbType.VarWChar, 0, "p_request_type");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("p_request_data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_request_data");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("p_guid", System.Data.OleDb.OleDbType.VarWChar, 0, "p_guid");
            			parameters[6] = new System.Data.OleDb.OleDbParameter("p_last_get", System.Data.OleDb.OleDbType.Date, 0, "p_last_get");
            			parameters[7] = new System.Data.OleDb.OleDbParameter("p_last_response", System.Data.OleDb.OleDbType.VarWChar, 0, "p_last_response");
            			parameters[8] = new System.Data.OleDb.OleDbParameter("p_response_data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_response_data");
            			parameters[9] = new System.Data.OleDb.OleDbParameter("p_data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_data");
            			commandParameters38.AddRange(parameters);
            			// 
            			// oleDbCommand39
            			// 
            			this.oleDbCommand39.CommandText = "SELECT * FROM RISCall";
            			this.oleDbCommand39.Connection = this.mainDBConnection;
            			// 
            			// oleDbCommand40
            			// 
            			this.oleDbCommand40.CommandText = resources.GetString("oleDbCommand40.CommandText");
            			this.oleDbCommand40.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters40 = this.oleDbCommand40.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[23];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("RISCallID", System.Data.OleDb.OleDbType.Integer, 0, "RISCallID");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("p_request_type", System.Data.OleDb.OleDbType.VarWChar, 0, "p_request_type");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("p_request_data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_request_data");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("p_guid", System.Data.OleDb.OleDbType.VarWChar, 0, "p_guid");
            			parameters[6] = new System.Data.OleDb.OleDbParameter("p_last_get", System.Data.OleDb.OleDbType.Date, 0, "p_last_get");
            			parameters[7] = new System.Data.OleDb.OleDbParameter("p_last_response", System.Data.OleDb.OleDbType.VarWChar, 0, "p_last_response");
            			parameters[8] = new System.Data.OleDb.OleDbParameter("p_response_data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_response_data");
            			parameters[9] = new System.Data.OleDb.OleDbParameter("p_data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_data");
            			parameters[10] = new System.Data.OleDb.OleDbParameter("Original_RISCallID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RISCallID", System.Data.DataRowVersion.Original, null);
            			parameters[11] = new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null);
            			parameters[12] = new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null);
            			parameters[13] = new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null);
            			parameters[14] = new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null);
            			parameters[15] = new System.Data.OleDb.OleDbParameter("IsNull_p_request_type", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_request_type", System.Data.DataRowVersion.Original, true, null);
            			parameters[16] = new System.Data.OleDb.OleDbParameter("Original_p_request_type", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_request_type", System.Data.DataRowVersion.Original, null);
            			parameters[17] = new System.Data.OleDb.OleDbParameter("IsNull_p_guid", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_guid", System.Data.DataRowVersion.Original, true, null);
            			parameters[18] = new System.Data.OleDb.OleDbParameter("Original_p_guid", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_guid", System.Data.DataRowVersion.Original, null);
            			parameters[19] = new System.Data.OleDb.OleDbParameter("IsNull_p_last_get", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_last_get", System.Data.DataRowVersion.Original, true, null);
            			parameters[20] = new System.Data.OleDb.OleDbParameter("Original_p_last_get", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_last_get", System.Data.DataRowVersion.Original, null);
            			parameters[21] = new System.Data.OleDb.OleDbParameter("IsNull_p_last_response", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_last_response", System.Data.DataRowVersion.Original, true, null);
            			parameters[22] = new System.Data.OleDb.OleDbParameter("Original_p_last_response", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_last_response", System.Data.DataRowVersion.Original, null);
            			commandParameters40.AddRange(parameters);
            			// 
            			// DAUcitelRIS
            			// 
            			this.DAUcitelRIS.DeleteCommand = this.oleDbCommand41;
            			this.DAUcitelRIS.InsertCommand = this.oleDbCommand42;
            			this.DAUcitelRIS.SelectCommand = this.oleDbCommand43;
            			System.Data.Common.DataTableMappingCollection ucitelRISMappingCollection = this.DAUcitelRIS.TableMappings;
            			ucitelRISTableMappings = new System.Data.Common.DataTableMapping[1];
            			columnMappings = new System.Data.Common.DataColumnMapping[10];
            			columnMappings[0] = new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID");
            			columnMappings[1] = new System.Data.Common.DataColumnMapping("p_percent_pokles", "p_percent_pokles");
            			columnMappings[2] = new System.Data.Common.DataColumnMapping("p_ikt_kompetencie", "p_ikt_kompetencie");
            			columnMappings[3] = new System.Data.Common.DataColumnMapping("p_zdravotna_poistovna", "p_zdravotna_poistovna");
            			columnMappings[4] = new System.Data.Common.DataColumnMapping("p_karierova_pozicia", "p_karierova_pozicia");
            			columnMappings[5] = new System.Data.Common.DataColumnMapping("p_typ_poberaneho_dochodku", "p_typ_poberaneho_dochodku");
            			columnMappings[6] = new System.Data.Common.DataColumnMapping("p_rodinny_stav", "p_rodinny_stav");
            			columnMappings[7] = new System.Data.Common.DataColumnMapping("p_isco", "p_isco");
            			columnMappings[8] = new System.Data.Common.DataColumnMapping("p_kzam", "p_kzam");
            			columnMappings[9] = new System.Data.Common.DataColumnMapping("p_oblast_posobnosti", "p_oblast_posobnosti");
            			ucitelRISTableMappings[0] = new System.Data.Common.DataTableMapping("Table", "UcitelRIS", columnMappings);
            			ucitelRISMappingCollection.AddRange(ucitelRISTableMappings);
            			this.DAUcitelRIS.UpdateCommand = this.oleDbCommand44;
            			// 
            			// oleDbCommand41
            			// 
            			this.oleDbCommand41.CommandText = resources.GetString("oleDbCommand41.CommandText");
            			this.oleDbCommand41.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters41 = this.oleDbCommand41.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[17];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null);
            			parameters[1] = new System.Data.OleDb.OleDbParameter("IsNull_p_percent_pokles", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_percent_pokles", System.Data.DataRowVersion.Original, true, null);
            			parameters[2] = new System.Data.OleDb.OleDbParameter("Original_p_percent_pokles", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_percent_pokles", System.Data.DataRowVersion.Original, null);
            			parameters[3] = new System.Data.OleDb.OleDbParameter("IsNull_p_ikt_kompetencie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ikt_kompetencie", System.Data.DataRowVersion.Original, true, null);
            			parameters[4] = new System.Data.OleDb.OleDbParameter("Original_p_ikt_kompetencie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ikt_kompetencie", System.Data.DataRowVersion.Original, null);
            			parameters[5] = new System.Data.OleDb.OleDbParameter("IsNull_p_zdravotna_poistovna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zdravotna_poistovna", System.Data.DataRowVersion.Original, true, null);
            			parameters[6] = new System.Data.OleDb.OleDbParameter("Original_p_zdravotna_poistovna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zdravotna_poistovna", System.Data.DataRowVersion.Original, null);
            			parameters[7] = new System.Data.OleDb.OleDbParameter("IsNull_p_typ_poberaneho_dochodku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_typ_poberaneho_dochodku", System.Data.DataRowVersion.Original, true, null);
            			parameters[8] = new System.Data.OleDb.OleDbParameter("Original_p_typ_poberaneho_dochodku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_poberaneho_dochodku", System.Data.DataRowVersion.Original, null);
            			parameters[9] = new System.Data.OleDb.OleDbParameter("IsNull_p_rodinny_stav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodinny_stav", System.Data.DataRowVersion.Original, true, null);
            			parameters[10] = new System.Data.OleDb.OleDbParameter("Original_p_rodinny_stav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodinny_stav", System.Data.DataRowVersion.Original, null);
            			parameters[11] = new System.Data.OleDb.OleDbParameter("IsNull_p_isco", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_isco", System.Data.DataRowVersion.Original, true, null);
            			parameters[12] = new System.Data.OleDb.OleDbParameter("Original_p_isco", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isco", System.Data.DataRowVersion.Original, null);
            			parameters[13] = new System.Data.OleDb.OleDbParameter("IsNull_p_kzam", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_kzam", System.Data.DataRowVersion.Original, true, null);
            			parameters[14] = new System.Data.OleDb.OleDbParameter("Original_p_kzam", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kzam", System.Data.DataRowVersion.Original, null);
            			parameters[15] = new System.Data.OleDb.OleDbParameter("IsNull_p_oblast_posobnosti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_oblast_posobnosti", System.Data.DataRowVersion.Original, true, null);
            			parameters[16] = new System.Data.OleDb.OleDbParameter("Original_p_oblast_posobnosti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_oblast_posobnosti", System.Data.DataRowVersion.Original, null);
            			commandParameters41.AddRange(parameters);
            			// 
            			// oleDbCommand42
            			// 
            			this.oleDbCommand42.CommandText = resources.GetString("oleDbCommand42.CommandText");
            			this.oleDbCommand42.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters42 = this.oleDbCommand42.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[10];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("p_percent_pokles", System.Data.OleDb.OleDbType.Integer, 0, "p_percent_pokles");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("p_ikt_kompetencie", System.Data.OleDb.OleDbType.Integer, 0, "p_ikt_kompetencie");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("p_zdravotna_poistovna", System.Data.OleDb.OleDbType.Integer, 0, "p_zdravotna_poistovna");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("p_karierova_pozicia", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_karierova_pozicia");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("p_typ_poberaneho_dochodku", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_poberaneho_dochodku");
            			parameters[6] = new System.Data.OleDb.OleDbParameter("p_rodinny_stav", System.Data.OleDb.OleDbType.Integer, 0, "p_rodinny_stav");
            			parameters[7] = new System.Data.OleDb.OleDbParameter("p_isco", System.Data.OleDb.OleDbType.Integer, 0, "p_isco");
            			parameters[8] = new System.Data.OleDb.OleDbParameter("p_kzam", System.Data.OleDb.OleDbType.Integer, 0, "p_kzam");
            			parameters[9] = new System.Data.OleDb.OleDbParameter("p_oblast_posobnosti", System.Data.OleDb.OleDbType.Integer, 0, "p_oblast_posobnosti");
            			commandParameters42.AddRange(parameters);
            			// 
            			// oleDbCommand43
            			// 
            			this.oleDbCommand43.CommandText = "SELECT * FROM UcitelRIS";
            			this.oleDbCommand43.Connection = this.mainDBConnection;
            			// 
            			// oleDbCommand44
            			// 
            			this.oleDbCommand44.CommandText = resources.GetString("oleDbCommand44.CommandText");
            			this.oleDbCommand44.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters44 = this.oleDbCommand44.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[27];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("p_percent_pokles", System.Data.OleDb.OleDbType.Integer, 0, "p_percent_pokles");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("p_ikt_kompetencie", System.Data.OleDb.OleDbType.Integer, 0, "p_ikt_kompetencie");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("p_zdravotna_poistovna", System.Data.OleDb.OleDbType.Integer, 0, "p_zdravotna_poistovna");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("p_karierova_pozicia", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_karierova_pozicia");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("p_typ_poberaneho_dochodku", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_poberaneho_dochodku");
            			parameters[6] = new System.Data.OleDb.OleDbParameter("p_rodinny_stav", System.Data.OleDb.OleDbType.Integer, 0, "p_rodinny_stav");
            			parameters[7] = new System.Data.OleDb.OleDbParameter("p_isco", System.Data.OleDb.OleDbType.Integer, 0, "p_isco");
            			parameters[8] = new System.Data.OleDb.OleDbParameter("p_kzam", System.Data.OleDb.OleDbType.Integer, 0, "p_kzam");
            			parameters[9] = new System.Data.OleDb.OleDbParameter("p_oblast_posobnosti", System.Data.OleDb.OleDbType.Integer, 0, "p_oblast_posobnosti");
            			parameters[10] = new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null);
            			parameters[11] = new System.Data.OleDb.OleDbParameter("IsNull_p_percent_pokles", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_percent_pokles", System.Data.DataRowVersion.Original, true, null);
            			parameters[12] = new System.Data.OleDb.OleDbParameter("Original_p_percent_pokles", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_percent_pokles", System.Data.DataRowVersion.Original, null);
            			parameters[13] = new System.Data.OleDb.OleDbParameter("IsNull_p_ikt_kompetencie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ikt_kompetencie", System.Data.DataRowVersion.Original, true, null);
            			parameters[14] = new System.Data.OleDb.OleDbParameter("Original_p_ikt_kompetencie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ikt_kompetencie", System.Data.DataRowVersion.Original, null);
            			parameters[15] = new System.Data.OleDb.OleDbParameter("IsNull_p_zdravotna_poistovna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zdravotna_poistovna", System.Data.DataRowVersion.Original, true, null);
            			parameters[16] = new System.Data.OleDb.OleDbParameter("Original_p_zdravotna_poistovna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zdravotna_poistovna", System.Data.DataRowVersion.Original, null);
            			parameters[17] = new System.Data.OleDb.OleDbParameter("IsNull_p_typ_poberaneho_dochodku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_typ_poberaneho_dochodku", System.Data.DataRowVersion.Original, true, null);
            			parameters[18] = new System.Data.OleDb.OleDbParameter("Original_p_typ_poberaneho_dochodku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_poberaneho_dochodku", System.Data.DataRowVersion.Original, null);
            			parameters[19] = new System.Data.OleDb.OleDbParameter("IsNull_p_rodinny_stav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodinny_stav", System.Data.DataRowVersion.Original, true, null);
            			parameters[20] = new System.Data.OleDb.OleDbParameter("Original_p_rodinny_stav", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodinny_stav", System.Data.DataRowVersion.Original, null);
            			parameters[21] = new System.Data.OleDb.OleDbParameter("IsNull_p_isco", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_isco", System.Data.DataRowVersion.Original, true, null);
            			parameters[22] = new System.Data.OleDb.OleDbParameter("Original_p_isco", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isco", System.Data.DataRowVersion.Original, null);
            			parameters[23] = new System.Data.OleDb.OleDbParameter("IsNull_p_kzam", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_kzam", System.Data.DataRowVersion.Original, true, null);
            			parameters[24] = new System.Data.OleDb.OleDbParameter("Original_p_kzam", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kzam", System.Data.DataRowVersion.Original, null);
            			parameters[25] = new System.Data.OleDb.OleDbParameter("IsNull_p_oblast_posobnosti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_oblast_posobnosti", System.Data.DataRowVersion.Original, true, null);
            			parameters[26] = new System.Data.OleDb.OleDbParameter("Original_p_oblast_posobnosti", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_oblast_posobnosti", System.Data.DataRowVersion.Original, null);
            			commandParameters44.AddRange(parameters);
            			// 
            			// DAObjektPropertyRok
            			// 
            			this.DAObjektPropertyRok.DeleteCommand = this.oleDbCommand45;
            			this.DAObjektPropertyRok.InsertCommand = this.oleDbCommand46;
            			this.DAObjektPropertyRok.SelectCommand = this.oleDbCommand47;
            			System.Data.Common.DataTableMappingCollection objektPropertyRokMappingCollection = this.DAObjektPropertyRok.TableMappings;
            			objektPropertyRokTableMappings = new System.Data.Common.DataTableMapping[1];
            			columnMappings = new System.Data.Common.DataColumnMapping[5];
            			columnMappings[0] = new System.Data.Common.DataColumnMapping("Tabulka", "Tabulka");
            			columnMappings[1] = new System.Data.Common.DataColumnMapping("ObjektID", "ObjektID");
            			columnMappings[2] = new System.Data.Common.DataColumnMapping("YearID", "YearID");
            			columnMappings[3] = new System.Data.Common.DataColumnMapping("Property", "Property");
            			columnMappings[4] = new System.Data.Common.DataColumnMapping("data", "data");
            			objektPropertyRokTableMappings[0] = new System.Data.Common.DataTableMapping("Table", "ObjektPropertyRok", columnMappings);
            			objektPropertyRokMappingCollection.AddRange(objektPropertyRokTableMappings);
            			this.DAObjektPropertyRok.UpdateCommand = this.oleDbCommand48;
            			// 
            			// oleDbCommand45
            			// 
            			this.oleDbCommand45.CommandText = "DELETE FROM `ObjektPropertyRok` WHERE ((`Tabulka` = ?) AND (`ObjektID` = ?) AND (`Y" +
                "earID` = ?) AND (`Property` = ?))";
            			this.oleDbCommand45.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters45 = this.oleDbCommand45.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[4];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("Original_Tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Tabulka", System.Data.DataRowVersion.Original, null);
            			parameters[1] = new System.Data.OleDb.OleDbParameter("Original_ObjektID", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ObjektID", System.Data.DataRowVersion.Original, null);
            			parameters[2] = new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null);
            			parameters[3] = new System.Data.OleDb.OleDbParameter("Original_Property", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Property", System.Data.DataRowVersion.Original, null);
            			commandParameters45.AddRange(parameters);
            			// 
            			// oleDbCommand46
            			// 
            			this.oleDbCommand46.CommandText = "INSERT INTO `ObjektPropertyRok` (`Tabulka`, `ObjektID`, `YearID`, `Property`, `da" +
                "ta`) VALUES (?, ?, ?, ?, ?)";
            			this.oleDbCommand46.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters46 = this.oleDbCommand46.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[5];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("Tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, "Tabulka");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("ObjektID", System.Data.OleDb.OleDbType.VarWChar, 0, "ObjektID");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("Property", System.Data.OleDb.OleDbType.VarWChar, 0, "Property");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "data");
            			commandParameters46.AddRange(parameters);
            			// 
            			// oleDbCommand47
            			// 
            			this.oleDbCommand47.CommandText = "SELECT * FROM ObjektPropertyRok";
            			this.oleDbCommand47.Connection = this.mainDBConnection;
            			// 
            			// oleDbCommand48
            			// 
            			this.oleDbCommand48.CommandText = "UPDATE `ObjektPropertyRok` SET `Tabulka` = ?, `ObjektID` = ?, `YearID` = ?, `Prope" +
                "rty` = ?, `data` = ? WHERE ((`Tabulka` = ?) AND (`ObjektID` = ?) AND (`YearID` = " +
                "?) AND (`Property` = ?))";
            			this.oleDbCommand48.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters48 = this.oleDbCommand48.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[9];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("Tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, "Tabulka");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("ObjektID", System.Data.OleDb.OleDbType.VarWChar, 0, "ObjektID");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("Property", System.Data.OleDb.OleDbType.VarWChar, 0, "Property");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("data", System.Data.OleDb.OleDbType.LongVarWChar, 0, "data");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("Original_Tabulka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Tabulka", System.Data.DataRowVersion.Original, null);
            			parameters[6] = new System.Data.OleDb.OleDbParameter("Original_ObjektID", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ObjektID", System.Data.DataRowVersion.Original, null);
            			parameters[7] = new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null);
            			parameters[8] = new System.Data.OleDb.OleDbParameter("Original_Property", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Property", System.Data.DataRowVersion.Original, null);
            			commandParameters48.AddRange(parameters);
            			// 
            			// DAStudentRIS
            			// 
            			this.DAStudentRIS.DeleteCommand = this.oleDbCommand49;
            			this.DAStudentRIS.InsertCommand = this.oleDbCommand50;
            			this.DAStudentRIS.SelectCommand = this.oleDbCommand51;
            			System.Data.Common.DataTableMappingCollection studentRISMappingCollection = this.DAStudentRIS.TableMappings;
            			studentRISTableMappings = new System.Data.Common.DataTableMapping[1];
            			columnMappings = new System.Data.Common.DataColumnMapping[17];
            			columnMappings[0] = new System.Data.Common.DataColumnMapping("StudentID", "StudentID");
            			columnMappings[1] = new System.Data.Common.DataColumnMapping("YearID", "YearID");
            			columnMappings[2] = new System.Data.Common.DataColumnMapping("Kopia", "Kopia");
            			columnMappings[3] = new System.Data.Common.DataColumnMapping("p_potreba_zau", "p_potreba_zau");
            			columnMappings[4] = new System.Data.Common.DataColumnMapping("p_starostlivost_zau", "p_starostlivost_zau");
            			columnMappings[5] = new System.Data.Common.DataColumnMapping("p_starostlivost_sau", "p_starostlivost_sau");
            			columnMappings[6] = new System.Data.Common.DataColumnMapping("p_druha_zmena", "p_druha_zmena");
            			columnMappings[7] = new System.Data.Common.DataColumnMapping("p_spojena_trieda", "p_spojena_trieda");
            			columnMappings[8] = new System.Data.Common.DataColumnMapping("p_rodicia_poberaju_soc_davky", "p_rodicia_poberaju_soc_davky");
            			columnMappings[9] = new System.Data.Common.DataColumnMapping("p_druh_studia", "p_druh_studia");
            			columnMappings[10] = new System.Data.Common.DataColumnMapping("p_sposob_vychovy_a_vzdelavania", "p_sposob_vychovy_a_vzdelavania");
            			columnMappings[11] = new System.Data.Common.DataColumnMapping("p_forma_vzdelavania", "p_forma_vzdelavania");
            			columnMappings[12] = new System.Data.Common.DataColumnMapping("p_typ_dochadzky", "p_typ_dochadzky");
            			columnMappings[13] = new System.Data.Common.DataColumnMapping("p_stravnik_v_sj", "p_stravnik_v_sj");
            			columnMappings[14] = new System.Data.Common.DataColumnMapping("p_vyber_skolneho", "p_vyber_skolneho");
            			columnMappings[15] = new System.Data.Common.DataColumnMapping("p_oslobodenie_od_dochadzky", "p_oslobodenie_od_dochadzky");
            			columnMappings[16] = new System.Data.Common.DataColumnMapping("p_priprava_na_povolanie", "p_priprava_na_povolanie");
            			studentRISTableMappings[0] = new System.Data.Common.DataTableMapping("Table", "StudentRIS", columnMappings);
            			studentRISMappingCollection.AddRange(studentRISTableMappings);
            			this.DAStudentRIS.UpdateCommand = this.oleDbCommand52;
            			// 
            			// oleDbCommand49
            			// 
            			this.oleDbCommand49.CommandText = resources.GetString("oleDbCommand49.CommandText");
            			this.oleDbCommand49.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters49 = this.oleDbCommand49.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[31];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null);
            			parameters[1] = new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null);
            			parameters[2] = new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null);
            			parameters[3] = new System.Data.OleDb.OleDbParameter("IsNull_p_potreba_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_potreba_zau", System.Data.DataRowVersion.Original, true, null);
            			parameters[4] = new System.Data.OleDb.OleDbParameter("Original_p_potreba_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_potreba_zau", System.Data.DataRowVersion.Original, null);
            			parameters[5] = new System.Data.OleDb.OleDbParameter("IsNull_p_starostlivost_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_starostlivost_zau", System.Data.DataRowVersion.Original, true, null);
            			parameters[6] = new System.Data.OleDb.OleDbParameter("Original_p_starostlivost_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_starostlivost_zau", System.Data.DataRowVersion.Original, null);
            			parameters[7] = new System.Data.OleDb.OleDbParameter("IsNull_p_starostlivost_sau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_starostlivost_sau", System.Data.DataRowVersion.Original, true, null);
            			parameters[8] = new System.Data.OleDb.OleDbParameter("Original_p_starostlivost_sau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_starostlivost_sau", System.Data.DataRowVersion.Original, null);
            			parameters[9] = new System.Data.OleDb.OleDbParameter("IsNull_p_druha_zmena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druha_zmena", System.Data.DataRowVersion.Original, true, null);
            			parameters[10] = new System.Data.OleDb.OleDbParameter("Original_p_druha_zmena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druha_zmena", System.Data.DataRowVersion.Original, null);
            			parameters[11] = new System.Data.OleDb.OleDbParameter("IsNull_p_spojena_trieda", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_spojena_trieda", System.Data.DataRowVersion.Original, true, null);
            			parameters[12] = new System.Data.OleDb.OleDbParameter("Original_p_spojena_trieda", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spojena_trieda", System.Data.DataRowVersion.Original, null);
            			parameters[13] = new System.Data.OleDb.OleDbParameter("IsNull_p_rodicia_poberaju_soc_davky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodicia_poberaju_soc_davky", System.Data.DataRowVersion.Original, true, null);
            			parameters[14] = new System.Data.OleDb.OleDbParameter("Original_p_rodicia_poberaju_soc_davky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodicia_poberaju_soc_davky", System.Data.DataRowVersion.Original, null);
            			parameters[15] = new System.Data.OleDb.OleDbParameter("IsNull_p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druh_studia", System.Data.DataRowVersion.Original, true, null);
            			parameters[16] = new System.Data.OleDb.OleDbParameter("Original_p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh_studia", System.Data.DataRowVersion.Original, null);
            			parameters[17] = new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_vychovy_a_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_vychovy_a_vzdelavania", System.Data.DataRowVersion.Original, true, null);
            			parameters[18] = new System.Data.OleDb.OleDbParameter("Original_p_sposob_vychovy_a_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_vychovy_a_vzdelavania", System.Data.DataRowVersion.Original, null);
            			parameters[19] = new System.Data.OleDb.OleDbParameter("IsNull_p_forma_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_forma_vzdelavania", System.Data.DataRowVersion.Original, true, null);
            			parameters[20] = new System.Data.OleDb.OleDbParameter("Original_p_forma_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_forma_vzdelavania", System.Data.DataRowVersion.Original, null);
            			parameters[21] = new System.Data.OleDb.OleDbParameter("IsNull_p_typ_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_typ_dochadzky", System.Data.DataRowVersion.Original, true, null);
            			parameters[22] = new System.Data.OleDb.OleDbParameter("Original_p_typ_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_dochadzky", System.Data.DataRowVersion.Original, null);
            			parameters[23] = new System.Data.OleDb.OleDbParameter("IsNull_p_stravnik_v_sj", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_stravnik_v_sj", System.Data.DataRowVersion.Original, true, null);
            			parameters[24] = new System.Data.OleDb.OleDbParameter("Original_p_stravnik_v_sj", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_stravnik_v_sj", System.Data.DataRowVersion.Original, null);
            			parameters[25] = new System.Data.OleDb.OleDbParameter("IsNull_p_vyber_skolneho", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyber_skolneho", System.Data.DataRowVersion.Original, true, null);
            			parameters[26] = new System.Data.OleDb.OleDbParameter("Original_p_vyber_skolneho", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyber_skolneho", System.Data.DataRowVersion.Original, null);
            			parameters[27] = new System.Data.OleDb.OleDbParameter("IsNull_p_oslobodenie_od_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_oslobodenie_od_dochadzky", System.Data.DataRowVersion.Original, true, null);
            			parameters[28] = new System.Data.OleDb.OleDbParameter("Original_p_oslobodenie_od_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_oslobodenie_od_dochadzky", System.Data.DataRowVersion.Original, null);
            			parameters[29] = new System.Data.OleDb.OleDbParameter("IsNull_p_priprava_na_povolanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_priprava_na_povolanie", System.Data.DataRowVersion.Original, true, null);
            			parameters[30] = new System.Data.OleDb.OleDbParameter("Original_p_priprava_na_povolanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priprava_na_povolanie", System.Data.DataRowVersion.Original, null);
            			commandParameters49.AddRange(parameters);
            			// 
            			// oleDbCommand50
            			// 
            			this.oleDbCommand50.CommandText = resources.GetString("oleDbCommand50.CommandText");
            			this.oleDbCommand50.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters50 = this.oleDbCommand50.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[17];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("p_potreba_zau", System.Data.OleDb.OleDbType.Integer, 0, "p_potreba_zau");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("p_starostlivost_zau", System.Data.OleDb.OleDbType.Integer, 0, "p_starostlivost_zau");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("p_starostlivost_sau", System.Data.OleDb.OleDbType.Integer, 0, "p_starostlivost_sau");
            			parameters[6] = new System.Data.OleDb.OleDbParameter("p_druha_zmena", System.Data.OleDb.OleDbType.Integer, 0, "p_druha_zmena");
            			parameters[7] = new System.Data.OleDb.OleDbParameter("p_spojena_trieda", System.Data.OleDb.OleDbType.Integer, 0, "p_spojena_trieda");
            			parameters[8] = new System.Data.OleDb.OleDbParameter("p_rodicia_poberaju_soc_davky", System.Data.OleDb.OleDbType.Integer, 0, "p_rodicia_poberaju_soc_davky");
            			parameters[9] = new System.Data.OleDb.OleDbParameter("p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, "p_druh_studia");
            			parameters[10] = new System.Data.OleDb.OleDbParameter("p_sposob_vychovy_a_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, "p_sposob_vychovy_a_vzdelavania");
            			parameters[11] = new System.Data.OleDb.OleDbParameter("p_forma_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, "p_forma_vzdelavania");
            			parameters[12] = new System.Data.OleDb.OleDbParameter("p_typ_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_dochadzky");
            			parameters[13] = new System.Data.OleDb.OleDbParameter("p_stravnik_v_sj", System.Data.OleDb.OleDbType.Integer, 0, "p_stravnik_v_sj");
            			parameters[14] = new System.Data.OleDb.OleDbParameter("p_vyber_skolneho", System.Data.OleDb.OleDbType.Integer, 0, "p_vyber_skolneho");
            			parameters[15] = new System.Data.OleDb.OleDbParameter("p_oslobodenie_od_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, "p_oslobodenie_od_dochadzky");
            			parameters[16] = new System.Data.OleDb.OleDbParameter("p_priprava_na_povolanie", System.Data.OleDb.OleDbType.Integer, 0, "p_priprava_na_povolanie");
            			commandParameters50.AddRange(parameters);
            			// 
            			// oleDbCommand51
            			// 
            			this.oleDbCommand51.CommandText = "SELECT * FROM StudentRIS";
            			this.oleDbCommand51.Connection = this.mainDBConnection;
            			// 
            			// oleDbCommand52
            			// 
            			this.oleDbCommand52.CommandText = resources.GetString("oleDbCommand52.CommandText");
            			this.oleDbCommand52.Connection = this.mainDBConnection;
            			System.Data.OleDb.OleDbParameterCollection commandParameters52 = this.oleDbCommand52.Parameters;
            			parameters = new System.Data.OleDb.OleDbParameter[48];
            			parameters[0] = new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID");
            			parameters[1] = new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID");
            			parameters[2] = new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia");
            			parameters[3] = new System.Data.OleDb.OleDbParameter("p_potreba_zau", System.Data.OleDb.OleDbType.Integer, 0, "p_potreba_zau");
            			parameters[4] = new System.Data.OleDb.OleDbParameter("p_starostlivost_zau", System.Data.OleDb.OleDbType.Integer, 0, "p_starostlivost_zau");
            			parameters[5] = new System.Data.OleDb.OleDbParameter("p_starostlivost_sau", System.Data.OleDb.OleDbType.Integer, 0, "p_starostlivost_sau");
            			parameters[6] = new System.Data.OleDb.OleDbParameter("p_druha_zmena", System.Data.OleDb.OleDbType.Integer, 0, "p_druha_zmena");
            			parameters[7] = new System.Data.OleDb.OleDbParameter("p_spojena_trieda", System.Data.OleDb.OleDbType.Integer, 0, "p_spojena_trieda");
            			parameters[8] = new System.Data.OleDb.OleDbParameter("p_rodicia_poberaju_soc_davky", System.Data.OleDb.OleDbType.Integer, 0, "p_rodicia_poberaju_soc_davky");
            			parameters[9] = new System.Data.OleDb.OleDbParameter("p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, "p_druh_studia");
            			parameters[10] = new System.Data.OleDb.OleDbParameter("p_sposob_vychovy_a_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, "p_sposob_vychovy_a_vzdelavania");
            			parameters[11] = new System.Data.OleDb.OleDbParameter("p_forma_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, "p_forma_vzdelavania");
            			parameters[12] = new System.Data.OleDb.OleDbParameter("p_typ_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_dochadzky");
            			parameters[13] = new System.Data.OleDb.OleDbParameter("p_stravnik_v_sj", System.Data.OleDb.OleDbType.Integer, 0, "p_stravnik_v_sj");
            			parameters[14] = new System.Data.OleDb.OleDbParameter("p_vyber_skolneho", System.Data.OleDb.OleDbType.Integer, 0, "p_vyber_skolneho");
            			parameters[15] = new System.Data.OleDb.OleDbParameter("p_oslobodenie_od_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, "p_oslobodenie_od_dochadzky");
            			parameters[16] = new System.Data.OleDb.OleDbParameter("p_priprava_na_povolanie", System.Data.OleDb.OleDbType.Integer, 0, "p_priprava_na_povolanie");
            			parameters[17] = new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null);
            			parameters[18] = new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null);
            			parameters[19] = new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null);
            			parameters[20] = new System.Data.OleDb.OleDbParameter("IsNull_p_potreba_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_potreba_zau", System.Data.DataRowVersion.Original, true, null);
            			parameters[21] = new System.Data.OleDb.OleDbParameter("Original_p_potreba_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_potreba_zau", System.Data.DataRowVersion.Original, null);
            			parameters[22] = new System.Data.OleDb.OleDbParameter("IsNull_p_starostlivost_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_starostlivost_zau", System.Data.DataRowVersion.Original, true, null);
            			parameters[23] = new System.Data.OleDb.OleDbParameter("Original_p_starostlivost_zau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_starostlivost_zau", System.Data.DataRowVersion.Original, null);
            			parameters[24] = new System.Data.OleDb.OleDbParameter("IsNull_p_starostlivost_sau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_starostlivost_sau", System.Data.DataRowVersion.Original, true, null);
            			parameters[25] = new System.Data.OleDb.OleDbParameter("Original_p_starostlivost_sau", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_starostlivost_sau", System.Data.DataRowVersion.Original, null);
            			parameters[26] = new System.Data.OleDb.OleDbParameter("IsNull_p_druha_zmena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druha_zmena", System.Data.DataRowVersion.Original, true, null);
            			parameters[27] = new System.Data.OleDb.OleDbParameter("Original_p_druha_zmena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druha_zmena", System.Data.DataRowVersion.Original, null);
            			parameters[28] = new System.Data.OleDb.OleDbParameter("IsNull_p_spojena_trieda", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_spojena_trieda", System.Data.DataRowVersion.Original, true, null);
            			parameters[29] = new System.Data.OleDb.OleDbParameter("Original_p_spojena_trieda", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spojena_trieda", System.Data.DataRowVersion.Original, null);
            			parameters[30] = new System.Data.OleDb.OleDbParameter("IsNull_p_rodicia_poberaju_soc_davky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodicia_poberaju_soc_davky", System.Data.DataRowVersion.Original, true, null);
            			parameters[31] = new System.Data.OleDb.OleDbParameter("Original_p_rodicia_poberaju_soc_davky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodicia_poberaju_soc_davky", System.Data.DataRowVersion.Original, null);
            			parameters[32] = new System.Data.OleDb.OleDbParameter("IsNull_p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druh_studia", System.Data.DataRowVersion.Original, true, null);
            			parameters[33] = new System.Data.OleDb.OleDbParameter("Original_p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh_studia", System.Data.DataRowVersion.Original, null);
            			parameters[34] = new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_vychovy_a_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_vychovy_a_vzdelavania", System.Data.DataRowVersion.Original, true, null);
            			parameters[35] = new System.Data.OleDb.OleDbParameter("Original_p_sposob_vychovy_a_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_vychovy_a_vzdelavania", System.Data.DataRowVersion.Original, null);
            			parameters[36] = new System.Data.OleDb.OleDbParameter("IsNull_p_forma_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_forma_vzdelavania", System.Data.DataRowVersion.Original, true, null);
            			parameters[37] = new System.Data.OleDb.OleDbParameter("Original_p_forma_vzdelavania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_forma_vzdelavania", System.Data.DataRowVersion.Original, null);
            			parameters[38] = new System.Data.OleDb.OleDbParameter("IsNull_p_typ_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_typ_dochadzky", System.Data.DataRowVersion.Original, true, null);
            			parameters[39] = new System.Data.OleDb.OleDbParameter("Original_p_typ_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_dochadzky", System.Data.DataRowVersion.Original, null);
            			parameters[40] = new System.Data.OleDb.OleDbParameter("IsNull_p_stravnik_v_sj", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_stravnik_v_sj", System.Data.DataRowVersion.Original, true, null);
            			parameters[41] = new System.Data.OleDb.OleDbParameter("Original_p_stravnik_v_sj", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_stravnik_v_sj", System.Data.DataRowVersion.Original, null);
            			parameters[42] = new System.Data.OleDb.OleDbParameter("IsNull_p_vyber_skolneho", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyber_skolneho", System.Data.DataRowVersion.Original, true, null);
            			parameters[43] = new System.Data.OleDb.OleDbParameter("Original_p_vyber_skolneho", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyber_skolneho", System.Data.DataRowVersion.Original, null);
            			parameters[44] = new System.Data.OleDb.OleDbParameter("IsNull_p_oslobodenie_od_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_oslobodenie_od_dochadzky", System.Data.DataRowVersion.Original, true, null);
            			parameters[45] = new System.Data.OleDb.OleDbParameter("Original_p_oslobodenie_od_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_oslobodenie_od_dochadzky", System.Data.DataRowVersion.Original, null);
            			parameters[46] = new System.Data.OleDb.OleDbParameter("IsNull_p_priprava_na_povolanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_priprava_na_povolanie", System.Data.DataRowVersion.Original, true, null);
            			parameters[47] = new System.Data.OleDb.OleDbParameter("Original_p_priprava_na_povolanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priprava_na_povolanie", System.Data.DataRowVersion.Original, null);
            			commandParameters52.AddRange(parameters);
        }
    }
}
