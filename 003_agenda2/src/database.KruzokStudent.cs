/*
 * Sets up the numbered OleDb delete, insert, select and update commands, taking their SQL from
 * resources and their connection from the shared one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Text;
using System.Drawing.Imaging;
using Janus.Windows.GridEX;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.AdvTree;
using System.Net.Mail;
using System.Net.Sockets;


namespace agenda2
{
	public partial class database : System.ComponentModel.Component
	{
		/// <summary>
		/// OleDb binds parameters by position, so each array must match the resource SQL's
		/// placeholder order; the delete parameters read each row's Original values.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			this.oleDbDeleteCommand26.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									 new System.Data.OleDb.OleDbParameter("Original_Kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Kopia", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_KruzokID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KruzokID", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum11", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum10", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum101", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum111", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum112", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum12", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum121", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum2", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum21", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum3", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum31", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum4", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum41", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum5", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum51", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum6", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum61", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum7", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum71", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum8", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum81", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum9", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum9", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_datum91", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datum9", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac11", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac10", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac101", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac111", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac112", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac12", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac121", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac2", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac21", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac3", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac31", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac4", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac41", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac5", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac51", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac6", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac61", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac7", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac71", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac8", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac81", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac9", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac9", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_mesiac91", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "mesiac9", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_navstevuje_polrok1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_navstevuje_polrok1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_navstevuje_polrok11", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_navstevuje_polrok1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_navstevuje_polrok2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_navstevuje_polrok2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_navstevuje_polrok21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_navstevuje_polrok2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_oslobodeny_poplatky", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_oslobodeny_poplatky", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_oslobodeny_poplatky1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_oslobodeny_poplatky", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_platba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_platba", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_poznamka", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_poznamka", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_p_poznamka1", System.Data.OleDb.OleDbType.VarWChar, 100, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_poznamka", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz1", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz10", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz11", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz12", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz2", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz3", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz4", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz5", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz6", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz7", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz8", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_poukaz9", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poukaz9", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob11", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob1", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob10", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob101", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob10", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob111", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob112", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob11", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob12", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob121", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob12", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob21", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob2", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob3", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob31", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob3", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob4", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob41", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob4", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob5", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob51", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob5", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob6", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob61", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob6", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob7", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob71", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob7", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob8", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob81", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob8", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob9", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob9", System.Data.DataRowVersion.Original, null),
																									 new System.Data.OleDb.OleDbParameter("Original_sposob91", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "sposob9", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand26.CommandText = resources.GetString("oleDbInsertCommand26.CommandText");
			this.oleDbInsertCommand26.Connection = this.mainDBConnection;
			this.oleDbInsertCommand26.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									 new System.Data.OleDb.OleDbParameter("datum1", System.Data.OleDb.OleDbType.DBDate, 0, "datum1"),
																									 new System.Data.OleDb.OleDbParameter("datum10", System.Data.OleDb.OleDbType.DBDate, 0, "datum10"),
																									 new System.Data.OleDb.OleDbParameter("datum11", System.Data.OleDb.OleDbType.DBDate, 0, "datum11"),
																									 new System.Data.OleDb.OleDbParameter("datum12", System.Data.OleDb.OleDbType.DBDate, 0, "datum12"),
																									 new System.Data.OleDb.OleDbParameter("datum2", System.Data.OleDb.OleDbType.DBDate, 0, "datum2"),
																									 new System.Data.OleDb.OleDbParameter("datum3", System.Data.OleDb.OleDbType.DBDate, 0, "datum3"),
																									 new System.Data.OleDb.OleDbParameter("datum4", System.Data.OleDb.OleDbType.DBDate, 0, "datum4"),
																									 new System.Data.OleDb.OleDbParameter("datum5", System.Data.OleDb.OleDbType.DBDate, 0, "datum5"),
																									 new System.Data.OleDb.OleDbParameter("datum6", System.Data.OleDb.OleDbType.DBDate, 0, "datum6"),
																									 new System.Data.OleDb.OleDbParameter("datum7", System.Data.OleDb.OleDbType.DBDate, 0, "datum7"),
																									 new System.Data.OleDb.OleDbParameter("datum8", System.Data.OleDb.OleDbType.DBDate, 0, "datum8"),
																									 new System.Data.OleDb.OleDbParameter("datum9", System.Data.OleDb.OleDbType.DBDate, 0, "datum9"),
																									 new System.Data.OleDb.OleDbParameter("KruzokID", System.Data.OleDb.OleDbType.Integer, 0, "KruzokID"),
																									 new System.Data.OleDb.OleDbParameter("mesiac1", System.Data.OleDb.OleDbType.Double, 0, "mesiac1"),
																									 new System.Data.OleDb.OleDbParameter("mesiac10", System.Data.OleDb.OleDbType.Double, 0, "mesiac10"),
																									 new System.Data.OleDb.OleDbParameter("mesiac11", System.Data.OleDb.OleDbType.Double, 0, "mesiac11"),
																									 new System.Data.OleDb.OleDbParameter("mesiac12", System.Data.OleDb.OleDbType.Double, 0, "mesiac12"),
																									 new System.Data.OleDb.OleDbParameter("mesiac2", System.Data.OleDb.OleDbType.Double, 0, "mesiac2"),
																									 new System.Data.OleDb.OleDbParameter("mesiac3", System.Data.OleDb.OleDbType.Double, 0, "mesiac3"),
																									 new System.Data.OleDb.OleDbParameter("mesiac4", System.Data.OleDb.OleDbType.Double, 0, "mesiac4"),
																									 new System.Data.OleDb.OleDbParameter("mesiac5", System.Data.OleDb.OleDbType.Double, 0, "mesiac5"),
																									 new System.Data.OleDb.OleDbParameter("mesiac6", System.Data.OleDb.OleDbType.Double, 0, "mesiac6"),
																									 new System.Data.OleDb.OleDbParameter("mesiac7", System.Data.OleDb.OleDbType.Double, 0, "mesiac7"),
																									 new System.Data.OleDb.OleDbParameter("mesiac8", System.Data.OleDb.OleDbType.Double, 0, "mesiac8"),
																									 new System.Data.OleDb.OleDbParameter("mesiac9", System.Data.OleDb.OleDbType.Double, 0, "mesiac9"),
																									 new System.Data.OleDb.OleDbParameter("p_navstevuje_polrok1", System.Data.OleDb.OleDbType.Integer, 0, "p_navstevuje_polrok1"),
																									 new System.Data.OleDb.OleDbParameter("p_navstevuje_polrok2", System.Data.OleDb.OleDbType.Integer, 0, "p_navstevuje_polrok2"),
																									 new System.Data.OleDb.OleDbParameter("p_oslobodeny_poplatky", System.Data.OleDb.OleDbType.Integer, 0, "p_oslobodeny_poplatky"),
																									 new System.Data.OleDb.OleDbParameter("p_platba", System.Data.OleDb.OleDbType.Integer, 0, "p_platba"),
																									 new System.Data.OleDb.OleDbParameter("p_poznamka", System.Data.OleDb.OleDbType.VarWChar, 100, "p_poznamka"),
																									 new System.Data.OleDb.OleDbParameter("poukaz1", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz1"),
																									 new System.Data.OleDb.OleDbParameter("poukaz10", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz10"),
																									 new System.Data.OleDb.OleDbParameter("poukaz11", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz11"),
																									 new System.Data.OleDb.OleDbParameter("poukaz12", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz12"),
																									 new System.Data.OleDb.OleDbParameter("poukaz2", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz2"),
																									 new System.Data.OleDb.OleDbParameter("poukaz3", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz3"),
																									 new System.Data.OleDb.OleDbParameter("poukaz4", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz4"),
																									 new System.Data.OleDb.OleDbParameter("poukaz5", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz5"),
																									 new System.Data.OleDb.OleDbParameter("poukaz6", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz6"),
																									 new System.Data.OleDb.OleDbParameter("poukaz7", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz7"),
																									 new System.Data.OleDb.OleDbParameter("poukaz8", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz8"),
																									 new System.Data.OleDb.OleDbParameter("poukaz9", System.Data.OleDb.OleDbType.Boolean, 2, "poukaz9"),
																									 new System.Data.OleDb.OleDbParameter("sposob1", System.Data.OleDb.OleDbType.Integer, 0, "sposob1"),
																									 new System.Data.OleDb.OleDbParameter("sposob10", System.Data.OleDb.OleDbType.Integer, 0, "sposob10"),
																									 new System.Data.OleDb.OleDbParameter("sposob11", System.Data.OleDb.OleDbType.Integer, 0, "sposob11"),
																									 new System.Data.OleDb.OleDbParameter("sposob12", System.Data.OleDb.OleDbType.Integer, 0, "sposob12"),
																									 new System.Data.OleDb.OleDbParameter("sposob2", System.Data.OleDb.OleDbType.Integer, 0, "sposob2"),
																									 new System.Data.OleDb.OleDbParameter("sposob3", System.Data.OleDb.OleDbType.Integer, 0, "sposob3"),
																									 new System.Data.OleDb.OleDbParameter("sposob4", System.Data.OleDb.OleDbType.Integer, 0, "sposob4"),
																									 new System.Data.OleDb.OleDbParameter("sposob5", System.Data.OleDb.OleDbType.Integer, 0, "sposob5"),
																									 new System.Data.OleDb.OleDbParameter("sposob6", System.Data.OleDb.OleDbType.Integer, 0, "sposob6"),
																									 new System.Data.OleDb.OleDbParameter("sposob7", System.Data.OleDb.OleDbType.Integer, 0, "sposob7"),
																									 new System.Data.OleDb.OleDbParameter("sposob8", System.Data.OleDb.OleDbType.Integer, 0, "sposob8"),
																									 new System.Data.OleDb.OleDbParameter("sposob9", System.Data.OleDb.OleDbType.Integer, 0, "sposob9"),
																									 new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																									 new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																									 new System.Data.OleDb.OleDbParameter("Kopia", System.Data.OleDb.OleDbType.Integer, 0, "Kopia")});
			this.oleDbSelectCommand26.CommandText = resources.GetString("oleDbSelectCommand26.CommandText");
			this.oleDbSelectCommand26.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand26.CommandText = resources.GetString("oleDbUpdateCommand26.CommandText");
			this.oleDbUpdateCommand26.Connection = this.mainDBConnection;
		}
	}
}
