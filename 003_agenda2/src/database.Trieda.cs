/*
 * Sets up OleDb commands: parameter lists for command set 5, then the DATrieda adapter's mapping
 * to table Trieda and its command set 3, loading SQL text from resources.
 */
using Janus.Data;
using Janus.Windows.GridEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Net.Mail;
using System.Media;
using DevComponents.DotNetBar;
using Janus.Windows.CalendarCombo;
using Janus.Windows.Schedule.Calendar;
using System.Management;
using System.Data.OleDb;

namespace agenda2
{
    public partial class database : System.ComponentModel.Component
    {
        /// <summary>
        /// OleDb binds parameters by position, so each list's order must match the placeholders in
        /// its resource SQL text.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            this.oleDbDeleteCommand5.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_11", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_1", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_11", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_2", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_21", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_11", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_2", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_21", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_1", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_11", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_2", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_21", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typprospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typprospech", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typprospech1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typprospech", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_11", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_2", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_21", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_2", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand5
            // 
            this.oleDbInsertCommand5.CommandText = resources.GetString("oleDbInsertCommand5.CommandText");
            this.oleDbInsertCommand5.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_1"),
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_2"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_1"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_2"),
            new System.Data.OleDb.OleDbParameter("p_neskore_1", System.Data.OleDb.OleDbType.Integer, 0, "p_neskore_1"),
            new System.Data.OleDb.OleDbParameter("p_neskore_2", System.Data.OleDb.OleDbType.Integer, 0, "p_neskore_2"),
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_prax_1"),
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_prax_2"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_prax_1"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_prax_2"),
            new System.Data.OleDb.OleDbParameter("p_priemer_1", System.Data.OleDb.OleDbType.VarWChar, 5, "p_priemer_1"),
            new System.Data.OleDb.OleDbParameter("p_priemer_2", System.Data.OleDb.OleDbType.VarWChar, 5, "p_priemer_2"),
            new System.Data.OleDb.OleDbParameter("p_prospech_1", System.Data.OleDb.OleDbType.VarWChar, 100, "p_prospech_1"),
            new System.Data.OleDb.OleDbParameter("p_prospech_2", System.Data.OleDb.OleDbType.VarWChar, 100, "p_prospech_2"),
            new System.Data.OleDb.OleDbParameter("p_spravanie_1", System.Data.OleDb.OleDbType.VarWChar, 1, "p_spravanie_1"),
            new System.Data.OleDb.OleDbParameter("p_spravanie_2", System.Data.OleDb.OleDbType.VarWChar, 1, "p_spravanie_2"),
            new System.Data.OleDb.OleDbParameter("p_vysvedeniedolozka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vysvedeniedolozka"),
            new System.Data.OleDb.OleDbParameter("p_zaujmovkruzok_1", System.Data.OleDb.OleDbType.VarWChar, 100, "p_zaujmovkruzok_1"),
            new System.Data.OleDb.OleDbParameter("p_zaujmovkruzok_2", System.Data.OleDb.OleDbType.VarWChar, 100, "p_zaujmovkruzok_2"),
            new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia"),
            new System.Data.OleDb.OleDbParameter("p_typprospech", System.Data.OleDb.OleDbType.Integer, 0, "p_typprospech")});
            // 
            // oleDbSelectCommand5
            // 
            this.oleDbSelectCommand5.CommandText = resources.GetString("oleDbSelectCommand5.CommandText");
            // 
            // oleDbUpdateCommand5
            // 
            this.oleDbUpdateCommand5.CommandText = resources.GetString("oleDbUpdateCommand5.CommandText");
            this.oleDbUpdateCommand5.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_1"),
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_2"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_1"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_2"),
            new System.Data.OleDb.OleDbParameter("p_neskore_1", System.Data.OleDb.OleDbType.Integer, 0, "p_neskore_1"),
            new System.Data.OleDb.OleDbParameter("p_neskore_2", System.Data.OleDb.OleDbType.Integer, 0, "p_neskore_2"),
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_prax_1"),
            new System.Data.OleDb.OleDbParameter("p_neospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, "p_neospravedlnene_prax_2"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_prax_1"),
            new System.Data.OleDb.OleDbParameter("p_ospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, "p_ospravedlnene_prax_2"),
            new System.Data.OleDb.OleDbParameter("p_priemer_1", System.Data.OleDb.OleDbType.VarWChar, 5, "p_priemer_1"),
            new System.Data.OleDb.OleDbParameter("p_priemer_2", System.Data.OleDb.OleDbType.VarWChar, 5, "p_priemer_2"),
            new System.Data.OleDb.OleDbParameter("p_prospech_1", System.Data.OleDb.OleDbType.VarWChar, 100, "p_prospech_1"),
            new System.Data.OleDb.OleDbParameter("p_prospech_2", System.Data.OleDb.OleDbType.VarWChar, 100, "p_prospech_2"),
            new System.Data.OleDb.OleDbParameter("p_spravanie_1", System.Data.OleDb.OleDbType.VarWChar, 1, "p_spravanie_1"),
            new System.Data.OleDb.OleDbParameter("p_spravanie_2", System.Data.OleDb.OleDbType.VarWChar, 1, "p_spravanie_2"),
            new System.Data.OleDb.OleDbParameter("p_vysvedeniedolozka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vysvedeniedolozka"),
            new System.Data.OleDb.OleDbParameter("p_zaujmovkruzok_1", System.Data.OleDb.OleDbType.VarWChar, 100, "p_zaujmovkruzok_1"),
            new System.Data.OleDb.OleDbParameter("p_zaujmovkruzok_2", System.Data.OleDb.OleDbType.VarWChar, 100, "p_zaujmovkruzok_2"),
            new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia"),
            new System.Data.OleDb.OleDbParameter("p_typprospech", System.Data.OleDb.OleDbType.Integer, 0, "p_typprospech"),
            new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neospravedlnene_prax_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_11", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_neskore_21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neskore_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ospravedlnene_prax_21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ospravedlnene_prax_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_1", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_11", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_2", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priemer_21", System.Data.OleDb.OleDbType.VarWChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priemer_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_11", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_2", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prospech_21", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prospech_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_1", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_11", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_2", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_spravanie_21", System.Data.OleDb.OleDbType.VarWChar, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_spravanie_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typprospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typprospech", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typprospech1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typprospech", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_11", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_2", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zaujmovkruzok_21", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zaujmovkruzok_2", System.Data.DataRowVersion.Original, null)});
            // 
            // DATrieda
            // 
            this.DATrieda.DeleteCommand = this.oleDbDeleteCommand3;
            this.DATrieda.InsertCommand = this.oleDbInsertCommand3;
            this.DATrieda.SelectCommand = this.oleDbSelectCommand3;
            this.DATrieda.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Trieda", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Forma", "Forma"),
                        new System.Data.Common.DataColumnMapping("FormaALT", "FormaALT"),
                        new System.Data.Common.DataColumnMapping("Meno", "Meno"),
                        new System.Data.Common.DataColumnMapping("MenoALT", "MenoALT"),
                        new System.Data.Common.DataColumnMapping("OdborID", "OdborID"),
                        new System.Data.Common.DataColumnMapping("p_cislo", "p_cislo"),
                        new System.Data.Common.DataColumnMapping("p_druh_studia", "p_druh_studia"),
                        new System.Data.Common.DataColumnMapping("p_nazov_naVysved", "p_nazov_naVysved"),
                        new System.Data.Common.DataColumnMapping("p_order", "p_order"),
                        new System.Data.Common.DataColumnMapping("p_osemrocna", "p_osemrocna"),
                        new System.Data.Common.DataColumnMapping("p_platby", "p_platby"),
                        new System.Data.Common.DataColumnMapping("p_pocet_hodin1", "p_pocet_hodin1"),
                        new System.Data.Common.DataColumnMapping("p_pocet_hodin2", "p_pocet_hodin2"),
                        new System.Data.Common.DataColumnMapping("p_Predmety", "p_Predmety"),
                        new System.Data.Common.DataColumnMapping("p_predmety_ulozenie", "p_predmety_ulozenie"),
                        new System.Data.Common.DataColumnMapping("p_rocnik", "p_rocnik"),
                        new System.Data.Common.DataColumnMapping("p_rok_dochadzky", "p_rok_dochadzky"),
                        new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
                        new System.Data.Common.DataColumnMapping("p_specialna", "p_specialna"),
                        new System.Data.Common.DataColumnMapping("p_stupen_vzdelania", "p_stupen_vzdelania"),
                        new System.Data.Common.DataColumnMapping("p_tlaciva_suce", "p_tlaciva_suce"),
                        new System.Data.Common.DataColumnMapping("p_typprospech", "p_typprospech"),
                        new System.Data.Common.DataColumnMapping("p_ucebny_plan", "p_ucebny_plan"),
                        new System.Data.Common.DataColumnMapping("p_user1", "p_user1"),
                        new System.Data.Common.DataColumnMapping("p_user2", "p_user2"),
                        new System.Data.Common.DataColumnMapping("p_user3", "p_user3"),
                        new System.Data.Common.DataColumnMapping("p_user4", "p_user4"),
                        new System.Data.Common.DataColumnMapping("p_user5", "p_user5"),
                        new System.Data.Common.DataColumnMapping("p_VysvedUpdate", "p_VysvedUpdate"),
                        new System.Data.Common.DataColumnMapping("p_VysvedUpdateVerzia", "p_VysvedUpdateVerzia"),
                        new System.Data.Common.DataColumnMapping("p_vyucovaci_jazyk", "p_vyucovaci_jazyk"),
                        new System.Data.Common.DataColumnMapping("p_www_hide", "p_www_hide"),
                        new System.Data.Common.DataColumnMapping("TriedaID", "TriedaID"),
                        new System.Data.Common.DataColumnMapping("UcebnaID", "UcebnaID"),
                        new System.Data.Common.DataColumnMapping("UcitelID_triedny2", "UcitelID_triedny2"),
                        new System.Data.Common.DataColumnMapping("UcitelID_triedy", "UcitelID_triedy"),
                        new System.Data.Common.DataColumnMapping("UcitelID_zastupca", "UcitelID_zastupca"),
                        new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                        new System.Data.Common.DataColumnMapping("Zameranie", "Zameranie"),
                        new System.Data.Common.DataColumnMapping("ZameranieALT", "ZameranieALT")})});
            this.DATrieda.UpdateCommand = this.oleDbUpdateCommand3;
            // 
            // oleDbDeleteCommand3
            // 
            this.oleDbDeleteCommand3.CommandText = resources.GetString("oleDbDeleteCommand3.CommandText");
            this.oleDbDeleteCommand3.Connection = this.mainDBConnection;
            this.oleDbDeleteCommand3.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_Forma", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Forma", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_Forma1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Forma", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_FormaALT", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FormaALT", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_FormaALT1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FormaALT", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_Meno", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_Meno1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_MenoALT", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MenoALT", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_MenoALT1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MenoALT", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_OdborID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OdborID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_OdborID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OdborID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcebnaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcebnaID1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID_triedny2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID_triedny2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID_triedny21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID_triedny2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID_triedy", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID_triedy", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID_triedy1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID_triedy", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID_zastupca", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID_zastupca", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID_zastupca1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID_zastupca", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_Zameranie", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Zameranie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_Zameranie1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Zameranie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ZameranieALT", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZameranieALT", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ZameranieALT1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZameranieALT", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_VysvedUpdate", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_VysvedUpdate", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_VysvedUpdate1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_VysvedUpdate", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_VysvedUpdateVerzia", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_VysvedUpdateVerzia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_VysvedUpdateVerzia1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_VysvedUpdateVerzia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_cislo", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_cislo1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_cislo", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_druh_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh_studia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_druh_studia1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh_studia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_nazov_naVysved", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_naVysved", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_nazov_naVysved1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_naVysved", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_order", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_order", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_order1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_order", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_osemrocna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_osemrocna", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_osemrocna1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_osemrocna", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_platby", System.Data.OleDb.OleDbType.VarWChar, 250, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_platby", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_platby1", System.Data.OleDb.OleDbType.VarWChar, 250, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_platby", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pocet_hodin1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_hodin1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pocet_hodin11", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_hodin1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pocet_hodin2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_hodin2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pocet_hodin21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pocet_hodin2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_predmety_ulozenie", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_predmety_ulozenie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_predmety_ulozenie1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_predmety_ulozenie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rocnik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rocnik1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rok_dochadzky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok_dochadzky", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rok_dochadzky1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rok_dochadzky", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_skratka1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_specialna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_specialna", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_specialna1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_specialna", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_stupen_vzdelania", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_stupen_vzdelania", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_stupen_vzdelania1", System.Data.OleDb.OleDbType.VarWChar, 2, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_stupen_vzdelania", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typprospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typprospech", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typprospech1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typprospech", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ucebny_plan", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ucebny_plan", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_ucebny_plan1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_ucebny_plan", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user11", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user2", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user21", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user3", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user3", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user31", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user3", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user4", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user4", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user41", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user4", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user5", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user5", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_user51", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_user5", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_vyucovaci_jazyk", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyucovaci_jazyk", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_vyucovaci_jazyk1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyucovaci_jazyk", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_www_hide1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand3
            // 
            this.oleDbInsertCommand3.CommandText = resources.GetString("oleDbInsertCommand3.CommandText");
            this.oleDbInsertCommand3.Connection = this.mainDBConnection;
        }
    }
}
