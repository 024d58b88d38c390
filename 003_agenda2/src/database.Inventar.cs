/*
 * Sets up the OleDb commands and adapter mappings for the Kniznica and Inventar tables.
 */
namespace agenda2
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;

    public partial class database : Component
    {
        /// <summary>
        /// OleDb binds parameters by position, so their order must match the placeholders in the
        /// resource command text.
        /// </summary>
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            System.Data.OleDb.OleDbParameter[] parameters;
            // 
            // oleDbDeleteCommand15
            // 
            parameters = new System.Data.OleDb.OleDbParameter[37];
            parameters[0] = new System.Data.OleDb.OleDbParameter("Original_KniznicaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KniznicaID", System.Data.DataRowVersion.Original, null);
            parameters[1] = new System.Data.OleDb.OleDbParameter("IsNull_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, true, null);
            parameters[2] = new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null);
            parameters[3] = new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null);
            parameters[4] = new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null);
            parameters[5] = new System.Data.OleDb.OleDbParameter("IsNull_p_kategoria", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_kategoria", System.Data.DataRowVersion.Original, true, null);
            parameters[6] = new System.Data.OleDb.OleDbParameter("Original_p_kategoria", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kategoria", System.Data.DataRowVersion.Original, null);
            parameters[7] = new System.Data.OleDb.OleDbParameter("IsNull_p_autor", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, true, null);
            parameters[8] = new System.Data.OleDb.OleDbParameter("Original_p_autor", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, null);
            parameters[9] = new System.Data.OleDb.OleDbParameter("IsNull_p_pozicanedatum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pozicanedatum", System.Data.DataRowVersion.Original, true, null);
            parameters[10] = new System.Data.OleDb.OleDbParameter("Original_p_pozicanedatum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicanedatum", System.Data.DataRowVersion.Original, null);
            parameters[11] = new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null);
            parameters[12] = new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null);
            parameters[13] = new System.Data.OleDb.OleDbParameter("IsNull_p_pozicane", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pozicane", System.Data.DataRowVersion.Original, true, null);
            parameters[14] = new System.Data.OleDb.OleDbParameter("Original_p_pozicane", System.Data.OleDb.OleDbType.Boolean, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicane", System.Data.DataRowVersion.Original, null);
            parameters[15] = new System.Data.OleDb.OleDbParameter("IsNull_p_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, true, null);
            parameters[16] = new System.Data.OleDb.OleDbParameter("Original_p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, null);
            parameters[17] = new System.Data.OleDb.OleDbParameter("IsNull_p_vyradeniedatum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyradeniedatum", System.Data.DataRowVersion.Original, true, null);
            parameters[18] = new System.Data.OleDb.OleDbParameter("Original_p_vyradeniedatum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyradeniedatum", System.Data.DataRowVersion.Original, null);
            parameters[19] = new System.Data.OleDb.OleDbParameter("IsNull_p_cena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, true, null);
            parameters[20] = new System.Data.OleDb.OleDbParameter("Original_p_cena", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null);
            parameters[21] = new System.Data.OleDb.OleDbParameter("IsNull_p_vydavatelstvo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vydavatelstvo", System.Data.DataRowVersion.Original, true, null);
            parameters[22] = new System.Data.OleDb.OleDbParameter("Original_p_vydavatelstvo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vydavatelstvo", System.Data.DataRowVersion.Original, null);
            parameters[23] = new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null);
            parameters[24] = new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null);
            parameters[25] = new System.Data.OleDb.OleDbParameter("IsNull_p_ciarovy_kod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ciarovy_kod", System.Data.DataRowVersion.Original, true, null);
            parameters[26] = new System.Data.OleDb.OleDbParameter("Original_p_ciarovy_kod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ciarovy_kod", System.Data.DataRowVersion.Original, null);
            parameters[27] = new System.Data.OleDb.OleDbParameter("IsNull_p_zaevidovaniedatum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zaevidovaniedatum", System.Data.DataRowVersion.Original, true, null);
            parameters[28] = new System.Data.OleDb.OleDbParameter("Original_p_zaevidovaniedatum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaevidovaniedatum", System.Data.DataRowVersion.Original, null);
            parameters[29] = new System.Data.OleDb.OleDbParameter("IsNull_p_isbn", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, true, null);
            parameters[30] = new System.Data.OleDb.OleDbParameter("Original_p_isbn", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, null);
            parameters[31] = new System.Data.OleDb.OleDbParameter("IsNull_p_zmena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, true, null);
            parameters[32] = new System.Data.OleDb.OleDbParameter("Original_p_zmena", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null);
            parameters[33] = new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_nadobudnutia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_nadobudnutia", System.Data.DataRowVersion.Original, true, null);
            parameters[34] = new System.Data.OleDb.OleDbParameter("Original_p_sposob_nadobudnutia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_nadobudnutia", System.Data.DataRowVersion.Original, null);
            parameters[35] = new System.Data.OleDb.OleDbParameter("IsNull_p_kniznica_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_kniznica_typ", System.Data.DataRowVersion.Original, true, null);
            parameters[36] = new System.Data.OleDb.OleDbParameter("Original_p_kniznica_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kniznica_typ", System.Data.DataRowVersion.Original, null);
            this.oleDbDeleteCommand15.Parameters.AddRange(parameters);
            // 
            // oleDbInsertCommand15
            // 
            this.oleDbInsertCommand15.CommandText = resources.GetString("oleDbInsertCommand15.CommandText");
            this.oleDbInsertCommand15.Connection = this.mainDBConnection;
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("KniznicaID", System.Data.OleDb.OleDbType.Integer, 0, "KniznicaID"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_kategoria", System.Data.OleDb.OleDbType.VarWChar, 0, "p_kategoria"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_autor", System.Data.OleDb.OleDbType.VarWChar, 0, "p_autor"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_pozicanedatum", System.Data.OleDb.OleDbType.Date, 0, "p_pozicanedatum"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_pozicane", System.Data.OleDb.OleDbType.Boolean, 0, "p_pozicane"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_vyradeniedatum", System.Data.OleDb.OleDbType.Date, 0, "p_vyradeniedatum"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cena", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cena"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_vydavatelstvo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vydavatelstvo"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_ciarovy_kod", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ciarovy_kod"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zaevidovaniedatum", System.Data.OleDb.OleDbType.Date, 0, "p_zaevidovaniedatum"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_isbn", System.Data.OleDb.OleDbType.VarWChar, 0, "p_isbn"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zmena", System.Data.OleDb.OleDbType.Date, 0, "p_zmena"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_sposob_nadobudnutia", System.Data.OleDb.OleDbType.Integer, 0, "p_sposob_nadobudnutia"));
            this.oleDbInsertCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_kniznica_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_kniznica_typ"));
            // 
            // oleDbSelectCommand15
            // 
            this.oleDbSelectCommand15.CommandText = "SELECT * FROM Kniznica";
            this.oleDbSelectCommand15.Connection = this.mainDBConnection;
            // 
            // oleDbUpdateCommand15
            // 
            this.oleDbUpdateCommand15.CommandText = resources.GetString("oleDbUpdateCommand15.CommandText");
            this.oleDbUpdateCommand15.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("KniznicaID", System.Data.OleDb.OleDbType.Integer, 0, "KniznicaID"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_kategoria", System.Data.OleDb.OleDbType.VarWChar, 0, "p_kategoria"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_autor", System.Data.OleDb.OleDbType.VarWChar, 0, "p_autor"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_pozicanedatum", System.Data.OleDb.OleDbType.Date, 0, "p_pozicanedatum"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_pozicane", System.Data.OleDb.OleDbType.Boolean, 0, "p_pozicane"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_vyradeniedatum", System.Data.OleDb.OleDbType.Date, 0, "p_vyradeniedatum"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cena", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cena"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_vydavatelstvo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vydavatelstvo"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_ciarovy_kod", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ciarovy_kod"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zaevidovaniedatum", System.Data.OleDb.OleDbType.Date, 0, "p_zaevidovaniedatum"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_isbn", System.Data.OleDb.OleDbType.VarWChar, 0, "p_isbn"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zmena", System.Data.OleDb.OleDbType.Date, 0, "p_zmena"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_sposob_nadobudnutia", System.Data.OleDb.OleDbType.Integer, 0, "p_sposob_nadobudnutia"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_kniznica_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_kniznica_typ"));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_KniznicaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KniznicaID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_kategoria", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_kategoria", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_kategoria", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kategoria", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_autor", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_autor", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_autor", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_pozicanedatum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pozicanedatum", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_pozicanedatum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicanedatum", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_pozicane", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pozicane", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_pozicane", System.Data.OleDb.OleDbType.Boolean, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicane", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_vyradeniedatum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyradeniedatum", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_vyradeniedatum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyradeniedatum", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_cena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_cena", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_vydavatelstvo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vydavatelstvo", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_vydavatelstvo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vydavatelstvo", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_ciarovy_kod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_ciarovy_kod", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_ciarovy_kod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ciarovy_kod", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_zaevidovaniedatum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zaevidovaniedatum", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_zaevidovaniedatum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaevidovaniedatum", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_isbn", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_isbn", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_isbn", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_zmena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_zmena", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zmena", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_nadobudnutia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_nadobudnutia", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_sposob_nadobudnutia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_nadobudnutia", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_kniznica_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_kniznica_typ", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand15.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_kniznica_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_kniznica_typ", System.Data.DataRowVersion.Original, null));
            // 
            // DAInventar
            // 
            this.DAInventar.DeleteCommand = this.oleDbDeleteCommand16;
            this.DAInventar.InsertCommand = this.oleDbInsertCommand16;
            this.DAInventar.SelectCommand = this.oleDbSelectCommand16;
            this.DAInventar.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "Inventar", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("InventarID", "InventarID"),
                                new System.Data.Common.DataColumnMapping("UcebnaID", "UcebnaID"),
                                new System.Data.Common.DataColumnMapping("InventarTypID", "InventarTypID"),
                                new System.Data.Common.DataColumnMapping("p_cislo", "p_cislo"),
                                new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                new System.Data.Common.DataColumnMapping("p_cena", "p_cena"),
                                new System.Data.Common.DataColumnMapping("p_rok", "p_rok"),
                                new System.Data.Common.DataColumnMapping("p_poznamka", "p_poznamka"),
                                new System.Data.Common.DataColumnMapping("p_pocet", "p_pocet"),
                                new System.Data.Common.DataColumnMapping("p_vyrobne_cislo", "p_vyrobne_cislo"),
                                new System.Data.Common.DataColumnMapping("p_sposob_nadob", "p_sposob_nadob"),
                                new System.Data.Common.DataColumnMapping("p_cislo_fak", "p_cislo_fak"),
                                new System.Data.Common.DataColumnMapping("p_cislo_uctu", "p_cislo_uctu"),
                                new System.Data.Common.DataColumnMapping("p_zodpovena_osoba", "p_zodpovena_osoba"),
                                new System.Data.Common.DataColumnMapping("p_zodpovena_osoba_ucitel", "p_zodpovena_osoba_ucitel"),
                                new System.Data.Common.DataColumnMapping("p_datum_vyradenia", "p_datum_vyradenia"),
                                new System.Data.Common.DataColumnMapping("p_sposob_vyrad", "p_sposob_vyrad"),
                                new System.Data.Common.DataColumnMapping("p_dovod_vyrad", "p_dovod_vyrad"),
                                new System.Data.Common.DataColumnMapping("p_podcislo", "p_podcislo")})});
            this.DAInventar.UpdateCommand = this.oleDbUpdateCommand16;
            // 
            // oleDbDeleteCommand16
            // 
            this.oleDbDeleteCommand16.CommandText = resources.GetString("oleDbDeleteCommand16.CommandText");
            this.oleDbDeleteCommand16.Connection = this.mainDBConnection;
            parameters = new System.Data.OleDb.OleDbParameter[37];
            parameters[0] = new System.Data.OleDb.OleDbParameter("Original_InventarID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "InventarID", System.Data.DataRowVersion.Original, null);
            parameters[1] = new System.Data.OleDb.OleDbParameter("IsNull_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, true, null);
            parameters[2] = new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null);
            parameters[3] = new System.Data.OleDb.OleDbParameter("IsNull_InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InventarTypID", System.Data.DataRowVersion.Original, true, null);
            parameters[4] = new System.Data.OleDb.OleDbParameter("Original_InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "InventarTypID", System.Data.DataRowVersion.Original, null);
            parameters[5] = new System.Data.OleDb.OleDbParameter("IsNull_p_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, true, null);
            parameters[6] = new System.Data.OleDb.OleDbParameter("Original_p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, null);
            parameters[7] = new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null);
            parameters[8] = new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null);
            parameters[9] = new System.Data.OleDb.OleDbParameter("IsNull_p_cena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, true, null);
            parameters[10] = new System.Data.OleDb.OleDbParameter("Original_p_cena", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null);
            parameters[11] = new System.Data.OleDb.OleDbParameter("IsNull_p_rok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rok", System.Data.DataRowVersion.Original, true, null);
            parameters[12] = new System.Data.OleDb.OleDbParameter("Original_p_rok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok", System.Data.DataRowVersion.Original, null);
            parameters[13] = new System.Data.OleDb.OleDbParameter("IsNull_p_poznamka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_poznamka", System.Data.DataRowVersion.Original, true, null);
            parameters[14] = new System.Data.OleDb.OleDbParameter("Original_p_poznamka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_poznamka", System.Data.DataRowVersion.Original, null);
            parameters[15] = new System.Data.OleDb.OleDbParameter("IsNull_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, true, null);
            parameters[16] = new System.Data.OleDb.OleDbParameter("Original_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null);
            parameters[17] = new System.Data.OleDb.OleDbParameter("IsNull_p_vyrobne_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyrobne_cislo", System.Data.DataRowVersion.Original, true, null);
            parameters[18] = new System.Data.OleDb.OleDbParameter("Original_p_vyrobne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyrobne_cislo", System.Data.DataRowVersion.Original, null);
            parameters[19] = new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_nadob", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_nadob", System.Data.DataRowVersion.Original, true, null);
            parameters[20] = new System.Data.OleDb.OleDbParameter("Original_p_sposob_nadob", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_nadob", System.Data.DataRowVersion.Original, null);
            parameters[21] = new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_fak", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo_fak", System.Data.DataRowVersion.Original, true, null);
            parameters[22] = new System.Data.OleDb.OleDbParameter("Original_p_cislo_fak", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo_fak", System.Data.DataRowVersion.Original, null);
            parameters[23] = new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_uctu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo_uctu", System.Data.DataRowVersion.Original, true, null);
            parameters[24] = new System.Data.OleDb.OleDbParameter("Original_p_cislo_uctu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo_uctu", System.Data.DataRowVersion.Original, null);
            parameters[25] = new System.Data.OleDb.OleDbParameter("IsNull_p_zodpovena_osoba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba", System.Data.DataRowVersion.Original, true, null);
            parameters[26] = new System.Data.OleDb.OleDbParameter("Original_p_zodpovena_osoba", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba", System.Data.DataRowVersion.Original, null);
            parameters[27] = new System.Data.OleDb.OleDbParameter("IsNull_p_zodpovena_osoba_ucitel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba_ucitel", System.Data.DataRowVersion.Original, true, null);
            parameters[28] = new System.Data.OleDb.OleDbParameter("Original_p_zodpovena_osoba_ucitel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba_ucitel", System.Data.DataRowVersion.Original, null);
            parameters[29] = new System.Data.OleDb.OleDbParameter("IsNull_p_datum_vyradenia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum_vyradenia", System.Data.DataRowVersion.Original, true, null);
            parameters[30] = new System.Data.OleDb.OleDbParameter("Original_p_datum_vyradenia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_vyradenia", System.Data.DataRowVersion.Original, null);
            parameters[31] = new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_vyrad", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_vyrad", System.Data.DataRowVersion.Original, true, null);
            parameters[32] = new System.Data.OleDb.OleDbParameter("Original_p_sposob_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_vyrad", System.Data.DataRowVersion.Original, null);
            parameters[33] = new System.Data.OleDb.OleDbParameter("IsNull_p_dovod_vyrad", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_dovod_vyrad", System.Data.DataRowVersion.Original, true, null);
            parameters[34] = new System.Data.OleDb.OleDbParameter("Original_p_dovod_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_dovod_vyrad", System.Data.DataRowVersion.Original, null);
            parameters[35] = new System.Data.OleDb.OleDbParameter("IsNull_p_podcislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_podcislo", System.Data.DataRowVersion.Original, true, null);
            parameters[36] = new System.Data.OleDb.OleDbParameter("Original_p_podcislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_podcislo", System.Data.DataRowVersion.Original, null);
            this.oleDbDeleteCommand16.Parameters.AddRange(parameters);
            // 
            // oleDbInsertCommand16
            // 
            this.oleDbInsertCommand16.CommandText = resources.GetString("oleDbInsertCommand16.CommandText");
            this.oleDbInsertCommand16.Connection = this.mainDBConnection;
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("InventarID", System.Data.OleDb.OleDbType.Integer, 0, "InventarID"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, "InventarTypID"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cena", System.Data.OleDb.OleDbType.Double, 0, "p_cena"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_rok", System.Data.OleDb.OleDbType.Date, 0, "p_rok"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_poznamka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_poznamka"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_vyrobne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vyrobne_cislo"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_sposob_nadob", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sposob_nadob"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo_fak", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_fak"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo_uctu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_uctu"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zodpovena_osoba", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zodpovena_osoba"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zodpovena_osoba_ucitel", System.Data.OleDb.OleDbType.Integer, 0, "p_zodpovena_osoba_ucitel"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_datum_vyradenia", System.Data.OleDb.OleDbType.Date, 0, "p_datum_vyradenia"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_sposob_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sposob_vyrad"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_dovod_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, "p_dovod_vyrad"));
            this.oleDbInsertCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_podcislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_podcislo"));
            // 
            // oleDbSelectCommand16
            // 
            this.oleDbSelectCommand16.CommandText = "SELECT * FROM Inventar";
            this.oleDbSelectCommand16.Connection = this.mainDBConnection;
            // 
            // oleDbUpdateCommand16
            // 
            this.oleDbUpdateCommand16.CommandText = resources.GetString("oleDbUpdateCommand16.CommandText");
            this.oleDbUpdateCommand16.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("InventarID", System.Data.OleDb.OleDbType.Integer, 0, "InventarID"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, "InventarTypID"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cena", System.Data.OleDb.OleDbType.Double, 0, "p_cena"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_rok", System.Data.OleDb.OleDbType.Date, 0, "p_rok"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_poznamka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_poznamka"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_pocet", System.Data.OleDb.OleDbType.Integer, 0, "p_pocet"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_vyrobne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vyrobne_cislo"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_sposob_nadob", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sposob_nadob"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo_fak", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_fak"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_cislo_uctu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_uctu"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zodpovena_osoba", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zodpovena_osoba"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_zodpovena_osoba_ucitel", System.Data.OleDb.OleDbType.Integer, 0, "p_zodpovena_osoba_ucitel"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_datum_vyradenia", System.Data.OleDb.OleDbType.Date, 0, "p_datum_vyradenia"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_sposob_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, "p_sposob_vyrad"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_dovod_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, "p_dovod_vyrad"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("p_podcislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_podcislo"));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_InventarID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "InventarID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InventarTypID", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "InventarTypID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_cena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_cena", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cena", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_rok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rok", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_rok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_poznamka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_poznamka", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_poznamka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_poznamka", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_pocet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_vyrobne_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyrobne_cislo", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_vyrobne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyrobne_cislo", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_nadob", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_nadob", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_sposob_nadob", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_nadob", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_fak", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo_fak", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_cislo_fak", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo_fak", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_uctu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_cislo_uctu", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_cislo_uctu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo_uctu", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_zodpovena_osoba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_zodpovena_osoba", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_zodpovena_osoba_ucitel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba_ucitel", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_zodpovena_osoba_ucitel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zodpovena_osoba_ucitel", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_datum_vyradenia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum_vyradenia", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_datum_vyradenia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_vyradenia", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_sposob_vyrad", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_sposob_vyrad", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_sposob_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_sposob_vyrad", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_dovod_vyrad", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_dovod_vyrad", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_dovod_vyrad", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_dovod_vyrad", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("IsNull_p_podcislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_podcislo", System.Data.DataRowVersion.Original, true, null));
            this.oleDbUpdateCommand16.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_p_podcislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_podcislo", System.Data.DataRowVersion.Original, null));
            // 
            // DAUcitel
            // 
            this.DAUcitel.DeleteCommand = this.oleDbDeleteCommand17;
            this.DAUcitel.InsertCommand = this.oleDbInsertCommand17;
            this.DAUcitel.SelectCommand = this.oleDbSelectCommand17;
        }
    }
}
