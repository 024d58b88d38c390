/*
 * Wires OleDb data adapters to their select, insert, update and delete commands, SQL text and
 * column-bound parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace agenda2
{
    public partial class database : System.ComponentModel.Component
    {
        /// <summary>
        /// Original_ parameters take each row's originally loaded values rather than its current
        /// ones.
        /// </summary>
        private void InitializeComponentPart30()
        {
            // oleDbUpdateCommand53
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(database));
            this.oleDbUpdateCommand53.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("p_kod", OleDbType.VarWChar, 50, "p_kod"),
                new OleDbParameter("p_nazov", OleDbType.VarWChar, 100, "p_nazov"),
                new OleDbParameter("p_pocet", OleDbType.Integer, 0, "p_pocet"),
                new OleDbParameter("p_rocnik1", OleDbType.Integer, 0, "p_rocnik1"),
                new OleDbParameter("p_rocnik2", OleDbType.Integer, 0, "p_rocnik2"),
                new OleDbParameter("p_rocnik3", OleDbType.Integer, 0, "p_rocnik3"),
                new OleDbParameter("p_rocnik4", OleDbType.Integer, 0, "p_rocnik4"),
                new OleDbParameter("p_rocnik5", OleDbType.Integer, 0, "p_rocnik5"),
                new OleDbParameter("p_zameranie", OleDbType.VarWChar, 150, "p_zameranie"),
                new OleDbParameter("p_zameranie_kod", OleDbType.VarWChar, 10, "p_zameranie_kod"),
                new OleDbParameter("YearID", OleDbType.Integer, 0, "YearID"),
                new OleDbParameter("ZriadOdborID", OleDbType.Integer, 0, "ZriadOdborID"),
                new OleDbParameter("ZriadSkolaID", OleDbType.Integer, 0, "ZriadSkolaID"),
                new OleDbParameter("Original_YearID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_ZriadOdborID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "ZriadOdborID",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_ZriadSkolaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "ZriadSkolaID",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_ZriadSkolaID1", OleDbType.Integer, 0,
                    System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ZriadSkolaID",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_kod", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false,
                    ((System.Byte)(0)), ((System.Byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_kod1", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kod", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_nazov", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_nazov1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_pocet", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pocet", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_pocet1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pocet", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik1", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik11", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik1", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik2", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik2", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik21", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik2", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik3", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik3", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik31", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik3", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik4", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik4", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik41", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik4", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik5", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik5", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_rocnik51", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_rocnik5", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_zameranie", OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_zameranie1", OleDbType.VarWChar, 150,
                    System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranie",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_zameranie_kod", OleDbType.VarWChar, 10,
                    System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)),
                    "p_zameranie_kod", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_zameranie_kod1", OleDbType.VarWChar, 10,
                    System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)),
                    "p_zameranie_kod", System.Data.DataRowVersion.Original, null)
            });
            this.DAVcelicka.DeleteCommand = this.oleDbDeleteCommand54;
            this.DAVcelicka.InsertCommand = this.oleDbInsertCommand54;
            this.DAVcelicka.SelectCommand = this.oleDbSelectCommand54;
            this.DAVcelicka.TableMappings.AddRange(new System.Data.Common.DataTableMapping[]
            {
                new System.Data.Common.DataTableMapping("Table",
                    "Vcelicka",
                    new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("VcelickaID", "VcelickaID"),
                        new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                        new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                        new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                        new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID"),
                        new System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
                        new System.Data.Common.DataColumnMapping("p_text", "p_text"),
                        new System.Data.Common.DataColumnMapping("p_typ", "p_typ"),
                        new System.Data.Common.DataColumnMapping("p_datum_email", "p_datum_email"),
                        new System.Data.Common.DataColumnMapping("p_datum_view", "p_datum_view"),
                        new System.Data.Common.DataColumnMapping("p_odpoved", "p_odpoved")
                    })
            });
            this.DAVcelicka.UpdateCommand = this.oleDbUpdateCommand54;
            // 
            // oleDbDeleteCommand54
            // 
            this.oleDbDeleteCommand54.CommandText = resources.GetString("oleDbDeleteCommand54.CommandText");
            this.oleDbDeleteCommand54.Connection = this.mainDBConnection;
            this.oleDbDeleteCommand54.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("Original_VcelickaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "VcelickaID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_YearID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "YearID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_YearID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "YearID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_StudentID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "StudentID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_StudentID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "StudentID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_PredmetID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "PredmetID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_PredmetID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "PredmetID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_UcitelID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "UcitelID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_UcitelID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "UcitelID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_datum", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_datum", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_datum", OleDbType.Date, 0, System.Data.ParameterDirection.Input, false,
                    (byte)0, (byte)0, "p_datum", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_text", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_text", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_text", OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_text", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_typ", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_typ", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_typ", OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false,
                    (byte)0, (byte)0, "p_typ", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_datum_email", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_datum_email", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_datum_email", OleDbType.Date, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_datum_email", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_datum_view", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_datum_view", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_datum_view", OleDbType.Date, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_datum_view", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_odpoved", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_odpoved", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_odpoved", OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_odpoved", System.Data.DataRowVersion.Original, null)
            });
            // 
            // oleDbInsertCommand54
            // 
            this.oleDbInsertCommand54.CommandText = resources.GetString("oleDbInsertCommand54.CommandText");
            this.oleDbInsertCommand54.Connection = this.mainDBConnection;
            this.oleDbInsertCommand54.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("VcelickaID", OleDbType.Integer, 0, "VcelickaID"),
                new OleDbParameter("YearID", OleDbType.Integer, 0, "YearID"),
                new OleDbParameter("StudentID", OleDbType.Integer, 0, "StudentID"),
                new OleDbParameter("PredmetID", OleDbType.Integer, 0, "PredmetID"),
                new OleDbParameter("UcitelID", OleDbType.Integer, 0, "UcitelID"),
                new OleDbParameter("p_datum", OleDbType.Date, 0, "p_datum"),
                new OleDbParameter("p_text", OleDbType.VarWChar, 0, "p_text"),
                new OleDbParameter("p_typ", OleDbType.Integer, 0, "p_typ"),
                new OleDbParameter("p_datum_email", OleDbType.Date, 0, "p_datum_email"),
                new OleDbParameter("p_datum_view", OleDbType.Date, 0, "p_datum_view"),
                new OleDbParameter("p_odpoved", OleDbType.VarWChar, 0, "p_odpoved")
            });
            // 
            // oleDbSelectCommand54
            // 
            this.oleDbSelectCommand54.CommandText = "SELECT * FROM Vcelicka";
            this.oleDbSelectCommand54.Connection = this.mainDBConnection;
            // 
            // oleDbUpdateCommand54
            // 
            this.oleDbUpdateCommand54.CommandText = resources.GetString("oleDbUpdateCommand54.CommandText");
            this.oleDbUpdateCommand54.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand54.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("VcelickaID", OleDbType.Integer, 0, "VcelickaID"),
                new OleDbParameter("YearID", OleDbType.Integer, 0, "YearID"),
                new OleDbParameter("StudentID", OleDbType.Integer, 0, "StudentID"),
                new OleDbParameter("PredmetID", OleDbType.Integer, 0, "PredmetID"),
                new OleDbParameter("UcitelID", OleDbType.Integer, 0, "UcitelID"),
                new OleDbParameter("p_datum", OleDbType.Date, 0, "p_datum"),
                new OleDbParameter("p_text", OleDbType.VarWChar, 0, "p_text"),
                new OleDbParameter("p_typ", OleDbType.Integer, 0, "p_typ"),
                new OleDbParameter("p_datum_email", OleDbType.Date, 0, "p_datum_email"),
                new OleDbParameter("p_datum_view", OleDbType.Date, 0, "p_datum_view"),
                new OleDbParameter("p_odpoved", OleDbType.VarWChar, 0, "p_odpoved"),
                new OleDbParameter("Original_VcelickaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "VcelickaID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_YearID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "YearID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_YearID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "YearID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_StudentID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "StudentID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_StudentID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "StudentID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_PredmetID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "PredmetID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_PredmetID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "PredmetID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_UcitelID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "UcitelID", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_UcitelID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "UcitelID", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_datum", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_datum", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_datum", OleDbType.Date, 0, System.Data.ParameterDirection.Input, false,
                    (byte)0, (byte)0, "p_datum", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_text", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_text", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_text", OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_text", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_typ", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_typ", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_typ", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_typ", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_datum_email", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_datum_email", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_datum_email", OleDbType.Date, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_datum_email", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_datum_view", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_datum_view", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_datum_view", OleDbType.Date, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_datum_view", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("IsNull_p_odpoved", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    (byte)0, (byte)0, "p_odpoved", System.Data.DataRowVersion.Original, true, null),
                new OleDbParameter("Original_p_odpoved", OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input,
                    false, (byte)0, (byte)0, "p_odpoved", System.Data.DataRowVersion.Original, null)
            });
            // 
            // DAZriadUcebna
            // 
            this.DAZriadUcebna.DeleteCommand = this.oleDbDeleteCommand55;
            this.DAZriadUcebna.InsertCommand = this.oleDbInsertCommand55;
            this.DAZriadUcebna.SelectCommand = this.oleDbSelectCommand55;
            this.DAZriadUcebna.TableMappings.AddRange(new System.Data.Common.DataTableMapping[]
            {
                new System.Data.Common.DataTableMapping("Table",
                    "ZriadUcebna",
                    new System.Data.Common.DataColumnMapping[]
                    {
                        new System.Data.Common.DataColumnMapping(
                            "p_kapacita",
                            "p_kapacita"),
                        new System.Data.Common.DataColumnMapping(
                            "p_nazov",
                            "p_nazov"),
                        new System.Data.Common.DataColumnMapping(
                            "p_typ",
                            "p_typ"),
                        new System.Data.Common.DataColumnMapping(
                            "p_velkost_m2",
                            "p_velkost_m2"),
                        new System.Data.Common.DataColumnMapping(
                            "p_velkost_m3",
                            "p_velkost_m3"),
                        new System.Data.Common.DataColumnMapping(
                            "p_vyuzitie",
                            "p_vyuzitie"),
                        new System.Data.Common.DataColumnMapping(
                            "YearID",
                            "YearID"),
                        new System.Data.Common.DataColumnMapping(
                            "ZriadSkolaID",
                            "ZriadSkolaID"),
                        new System.Data.Common.DataColumnMapping(
                            "ZriadUcebnaID",
                            "ZriadUcebnaID")
                    })
            });
            this.DAZriadUcebna.UpdateCommand = this.oleDbUpdateCommand55;
            // 
            // oleDbDeleteCommand55
            // 
            this.oleDbDeleteCommand55.CommandText = resources.GetString("oleDbDeleteCommand55.CommandText");
            this.oleDbDeleteCommand55.Connection = this.mainDBConnection;
            this.oleDbDeleteCommand55.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter(
                    "Original_YearID",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "YearID",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_ZriadUcebnaID",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "ZriadUcebnaID",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_ZriadSkolaID",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "ZriadSkolaID",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_ZriadSkolaID1",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "ZriadSkolaID",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_kapacita",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_kapacita",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_kapacita1",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_kapacita",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_nazov",
                    OleDbType.VarWChar,
                    50,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_nazov",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_nazov1",
                    OleDbType.VarWChar,
                    50,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_nazov",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_typ",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_typ",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_typ1",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_typ",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_velkost_m2",
                    OleDbType.Double,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_velkost_m2",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_velkost_m21",
                    OleDbType.Double,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_velkost_m2",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_velkost_m3",
                    OleDbType.Double,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_velkost_m3",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_velkost_m31",
                    OleDbType.Double,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_velkost_m3",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_vyuzitie",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_vyuzitie",
                    System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter(
                    "Original_p_vyuzitie1",
                    OleDbType.Integer,
                    0,
                    System.Data.ParameterDirection.Input,
                    false,
                    ((System.Byte)(0)),
                    ((System.Byte)(0)),
                    "p_vyuzitie",
                    System.Data.DataRowVersion.Original,
                    null)
            });
            // 
            // oleDbInsertCommand55
            // 
            this.oleDbInsertCommand55.CommandText = "INSERT INTO ZriadUcebna(p_kapacita, p_nazov, p_typ, p_velkost_m2, p_velkost_m3, p_vyuzitie, " +
                                                    "YearID, ZriadSkolaID, ZriadUcebnaID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand55.Connection = this.mainDBConnection;
            this.oleDbInsertCommand55.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("p_kapacita", OleDbType.Integer, 0, "p_kapacita"),
                new OleDbParameter("p_nazov", OleDbType.VarWChar, 50, "p_nazov"),
                new OleDbParameter("p_typ", OleDbType.Integer, 0, "p_typ"),
                new OleDbParameter("p_velkost_m2", OleDbType.Double, 0, "p_velkost_m2"),
                new OleDbParameter("p_velkost_m3", OleDbType.Double, 0, "p_velkost_m3"),
                new OleDbParameter("p_vyuzitie", OleDbType.Integer, 0, "p_vyuzitie"),
                new OleDbParameter("YearID", OleDbType.Integer, 0, "YearID"),
                new OleDbParameter("ZriadSkolaID", OleDbType.Integer, 0, "ZriadSkolaID"),
                new OleDbParameter("ZriadUcebnaID", OleDbType.Integer, 0, "ZriadUcebnaID")
            });
            // 
            // oleDbSelectCommand55
            // 
            this.oleDbSelectCommand55.CommandText = "SELECT p_kapacita, p_nazov, p_typ, p_velkost_m2, p_velkost_m3, p_vyuzitie, YearID, Zriad" +
                                                    "SkolaID, ZriadUcebnaID FROM ZriadUcebna";
            this.oleDbSelectCommand55.Connection = this.mainDBConnection;
            // 
            // oleDbUpdateCommand55
            // 
            this.oleDbUpdateCommand55.CommandText = resources.GetString("oleDbUpdateCommand55.CommandText");
            this.oleDbUpdateCommand55.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand55.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("p_kapacita", OleDbType.Integer, 0, "p_kapacita"),
                new OleDbParameter("p_nazov", OleDbType.VarWChar, 50, "p_nazov"),
                new OleDbParameter("p_typ", OleDbType.Integer, 0, "p_typ"),
                new OleDbParameter("p_velkost_m2", OleDbType.Double, 0, "p_velkost_m2"),
                new OleDbParameter("p_velkost_m3", OleDbType.Double, 0, "p_velkost_m3"),
                new OleDbParameter("p_vyuzitie", OleDbType.Integer, 0, "p_vyuzitie"),
                new OleDbParameter("YearID", OleDbType.Integer, 0, "YearID"),
                new OleDbParameter("ZriadSkolaID", OleDbType.Integer, 0, "ZriadSkolaID"),
                new OleDbParameter("ZriadUcebnaID", OleDbType.Integer, 0, "ZriadUcebnaID"),
                new OleDbParameter("Original_YearID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_ZriadUcebnaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "ZriadUcebnaID",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_ZriadSkolaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "ZriadSkolaID",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_ZriadSkolaID1", OleDbType.Integer, 0,
                    System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ZriadSkolaID",
                    System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_kapacita", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kapacita", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_kapacita1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_kapacita", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_nazov", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_nazov1", OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_typ", OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false,
                    ((System.Byte)(0)), ((System.Byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_typ1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false,
                    ((System.Byte)(0)), ((System.Byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
                new OleDbParameter("Original_p_velkost_m2", OleDbType.Double, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_velkost_m2", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_velkost_m21", OleDbType.Double, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_velkost_m2", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_velkost_m3", OleDbType.Double, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_velkost_m3", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_velkost_m31", OleDbType.Double, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_velkost_m3", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_vyuzitie", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_vyuzitie", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_vyuzitie1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_vyuzitie", System.Data.DataRowVersion.Original,
                    null)
            });
            // 
            // DABudova
            // 
            this.DABudova.DeleteCommand = this.oleDbDeleteCommand56;
            this.DABudova.InsertCommand = this.oleDbInsertCommand56;
            this.DABudova.SelectCommand = this.oleDbSelectCommand56;
            this.DABudova.TableMappings.AddRange(new System.Data.Common.DataTableMapping[]
            {
                new System.Data.Common.DataTableMapping("Table",
                    "Budova",
                    new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("BudovaID", "BudovaID"),
                        new System.Data.Common.DataColumnMapping("p_meno", "p_meno"),
                        new System.Data.Common.DataColumnMapping("p_obec", "p_obec"),
                        new System.Data.Common.DataColumnMapping("p_psc", "p_psc"),
                        new System.Data.Common.DataColumnMapping("p_ulica", "p_ulica"),
                        new System.Data.Common.DataColumnMapping("SkolaID", "SkolaID")})
            });
            this.DABudova.UpdateCommand = this.oleDbUpdateCommand56;
            // 
            // oleDbDeleteCommand56
            // 
            this.oleDbDeleteCommand56.CommandText = resources.GetString("oleDbDeleteCommand56.CommandText");
            this.oleDbDeleteCommand56.Connection = this.mainDBConnection;
            this.oleDbDeleteCommand56.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("Original_BudovaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "BudovaID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_SkolaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "SkolaID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_SkolaID1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "SkolaID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_meno", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_meno1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_obec", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_obec", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_obec1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_obec", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_psc", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_psc", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_psc1", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_psc", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_ulica", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ulica", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_ulica1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ulica", System.Data.DataRowVersion.Original,
                    null)
            });
            // 
            // oleDbInsertCommand56
            // 
            this.oleDbInsertCommand56.CommandText =
                "INSERT INTO Budova(BudovaID, p_meno, p_obec, p_psc, p_ulica, SkolaID) VALUES (?, ?, ?, " +
                "?, ?, ?)";
            this.oleDbInsertCommand56.Connection = this.mainDBConnection;
            this.oleDbInsertCommand56.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("BudovaID", OleDbType.Integer, 0, "BudovaID"),
                new OleDbParameter("p_meno", OleDbType.VarWChar, 100, "p_meno"),
                new OleDbParameter("p_obec", OleDbType.VarWChar, 100, "p_obec"),
                new OleDbParameter("p_psc", OleDbType.VarWChar, 10, "p_psc"),
                new OleDbParameter("p_ulica", OleDbType.VarWChar, 100, "p_ulica"),
                new OleDbParameter("SkolaID", OleDbType.Integer, 0, "SkolaID")
            });
            // 
            // oleDbSelectCommand56
            // 
            this.oleDbSelectCommand56.CommandText = "SELECT BudovaID, p_meno, p_obec, p_psc, p_ulica, SkolaID FROM Budova";
            this.oleDbSelectCommand56.Connection = this.mainDBConnection;
            // 
            // oleDbUpdateCommand56
            // 
            this.oleDbUpdateCommand56.CommandText = resources.GetString("oleDbUpdateCommand56.CommandText");
            this.oleDbUpdateCommand56.Connection = this.mainDBConnection;
            this.oleDbUpdateCommand56.Parameters.AddRange(new OleDbParameter[]
            {
                new OleDbParameter("BudovaID", OleDbType.Integer, 0, "BudovaID"),
                new OleDbParameter("p_meno", OleDbType.VarWChar, 100, "p_meno"),
                new OleDbParameter("p_obec", OleDbType.VarWChar, 100, "p_obec"),
                new OleDbParameter("p_psc", OleDbType.VarWChar, 10, "p_psc"),
                new OleDbParameter("p_ulica", OleDbType.VarWChar, 100, "p_ulica"),
                new OleDbParameter("SkolaID", OleDbType.Integer, 0, "SkolaID"),
                new OleDbParameter("Original_BudovaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "BudovaID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_SkolaID", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "SkolaID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_SkolaID1", OleDbType.Integer, 0, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "SkolaID", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_meno", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_meno1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_obec", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_obec", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_obec1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_obec", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_psc", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_psc", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_psc1", OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_psc", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_ulica", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ulica", System.Data.DataRowVersion.Original,
                    null),
                new OleDbParameter("Original_p_ulica1", OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input,
                    false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ulica", System.Data.DataRowVersion.Original,
                    null)
            });
            // 
            // DAZriadRocnikStatistika
            // 
            this.DAZriadRocnikStatistika.DeleteCommand = this.oleDbDeleteCommand57;
            this.DAZriadRocnikStatistika.InsertCommand = this.oleDbInsertCommand57;
            this.DAZriadRocnikStatistika.SelectCommand = this.oleDbSelectCommand57;
            this.DAZriadRocnikStatistika.TableMappings.AddRange(new System.Data.Common.DataTableMapping[]
            {
                new System.Data.Common.DataTableMapping("Table",
                    "ZriadRocnikStatistika",
                    new System.Data.Common.DataColumnMapping[]
                    {
                        new System.Data.Common.DataColumnMapping(
                            "p_neospravedlnene",
                            "p_neospravedlnene"),
                        new System.Data.Common.DataColumnMapping(
                            "p_neospravedlnene_prax",
                            "p_neospravedlnene_prax"),
                        new System.Data.Common.DataColumnMapping(
                            "p_ospravedlnene",
                            "p_ospravedlnene"),
                        new System.Data.Common.DataColumnMapping(
                            "p_ospravedlnene_prax",
                            "p_ospravedlnene_prax"),
                        new System.Data.Common.DataColumnMapping(
                            "p_pocet_integrovanych",
                            "p_pocet_integrovanych"),
                        new System.Data.Common.DataColumnMapping(
                            "p_pocet_neospravedlnenych_15",
                            "p_pocet_neospravedlnenych_15"),
                        new System.Data.Common.DataColumnMapping(
                            "p_pocet_neospravedlnenych_60",
                            "p_pocet_neospravedlnenych_60"),
                        new System.Data.Common.DataColumnMapping(
                            "p_pocet_tried",
                            "p_pocet_tried"),
                        new System.Data.Common.DataColumnMapping(
                            "p_pocet_ziakov",
                            "p_pocet_ziakov"),
                        new System.Data.Common.DataColumnMapping("p_polrok",
                            "p_polrok"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_aj",
                            "p_predmet_aj"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_b",
                            "p_predmet_b"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_d",
                            "p_predmet_d"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_f",
                            "p_predmet_f"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_fj",
                            "p_predmet_fj"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_g",
                            "p_predmet_g"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_hv",
                            "p_predmet_hv"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_ch",
                            "p_predmet_ch"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_i",
                            "p_predmet_i"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_m",
                            "p_predmet_m"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_mj",
                            "p_predmet_mj"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_nj",
                            "p_predmet_nj"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_pv",
                            "p_predmet_pv"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_sj",
                            "p_predmet_sj"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_tv",
                            "p_predmet_tv"),
                        new System.Data.Common.DataColumnMapping(
                            "p_predmet_vv",
                            "p_predmet_vv"),
                        new System.Data.Common.DataColumnMapping(
                            "p_prospech_neklasifikovany",
                            "p_prospech_neklasifikovany"),
                        new System.Data.Common.DataColumnMapping(
                            "p_prospech_neprospel",
                            "p_prospech_neprospel"),
                        new System.Data.Common.DataColumnMapping(
                            "p_prospech_prospel",
                            "p_prospech_prospel"),
                        new System.Data.Common.DataColumnMapping(
                            "p_prospech_prospel_s_vyznamenanim",
                            "p_prospech_prospel_s_vyznamenanim"),
                        new System.Data.Common.DataColumnMapping(
                            "p_prospech_prospel_velmi_dobre",
                            "p_prospech_prospel_velmi_dobre"),
                        new System.Data.Common.DataColumnMapping(
                            "p_rocnik",
                            "p_rocnik"),
                        new System.Data.Common.DataColumnMapping(
                            "p_spravanie_1",
                            "p_spravanie_1"),
                        new System.Data.Common.DataColumnMapping(
                            "p_spravanie_2",
                            "p_spravanie_2"),
                        new System.Data.Common.DataColumnMapping(
                            "p_spravanie_3",
                            "p_spravanie_3"),
                        new System.Data.Common.DataColumnMapping(
                            "p_spravanie_4",
                            "p_spravanie_4"),
                        new System.Data.Common.DataColumnMapping("YearID",
                            "YearID"),
                        new System.Data.Common.DataColumnMapping(
                            "ZriadRocnikStatistikaID",
                            "ZriadRocnikStatistikaID"),
                        new System.Data.Common.DataColumnMapping("ZriadSkolaID",
                            "ZriadSkolaID")
                    })
            });
            this.DAZriadRocnikStatistika.UpdateCommand = this.oleDbUpdateCommand57;
            // 
            // oleDbDeleteCommand57
            // 
            this.oleDbDeleteCommand57.CommandText = resources.GetString("oleDbDeleteCommand57.CommandText");
        }
    }
}
