using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Web;
using System.Data.OleDb;
using System.Web.Services;
using System.Windows.Forms;
using System.Web.SessionState;

namespace agenda2
{
	public partial class database : Component
    {              
        void InitializeComponentPart33()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			this.DAMaturitnaSkupina.TableMappings.AddRange(new
                System.Data.Common.DataTableMapping[] {
                                                          new
                System.Data.Common.DataTableMapping("Table", "MaturitnaSkupina", new
                System.Data.Common.DataColumnMapping[] {
                                                           new
                System.Data.Common.DataColumnMapping("MaturitnaSkupinaID",
                "MaturitnaSkupinaID"),
                                                           new
                System.Data.Common.DataColumnMapping("p_administrator",
                "p_administrator"),
                                                           new
                System.Data.Common.DataColumnMapping("p_administrator_ucitel",
                "p_administrator_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel1",
                "p_hodnotitel1"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel1_ucitel",
                "p_hodnotitel1_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel2",
                "p_hodnotitel2"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel2_ucitel",
                "p_hodnotitel2_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel3",
                "p_hodnotitel3"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel3_ucitel",
                "p_hodnotitel3_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel4",
                "p_hodnotitel4"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel4_ucitel",
                "p_hodnotitel4_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel5",
                "p_hodnotitel5"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel5_ucitel",
                "p_hodnotitel5_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel6",
                "p_hodnotitel6"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel6_ucitel",
                "p_hodnotitel6_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel7",
                "p_hodnotitel7"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotitel7_ucitel",
                "p_hodnotitel7_ucitel"),
                                                           new
                System.Data.Common.DataColumnMapping("p_kod", "p_kod"),
                                                           new
                System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                                           new
                System.Data.Common.DataColumnMapping("p_termin", "p_termin"),
                                                           new
                System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                                                           new
                System.Data.Common.DataColumnMapping("UcebnaID", "UcebnaID"),
                                                           new
                System.Data.Common.DataColumnMapping("YearID", "YearID")})});
			this.DAMaturitnaSkupina.UpdateCommand = this.oleDbUpdateCommand67;
			// 
			// oleDbDeleteCommand67
			// 
			this.oleDbDeleteCommand67.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand67.CommandText")));
			this.oleDbDeleteCommand67.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("Original_MaturitnaSkupinaID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "MaturitnaSkupinaID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_YearID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_PredmetID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_PredmetID1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_UcebnaID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_UcebnaID1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator1",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel1",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel11",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel1_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel1_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel2",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel21",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel2_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel2_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel3",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel31",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel3_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel3_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel4",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel41",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel4_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel4_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel5",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel51",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel5_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel5_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel6",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel61",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel6_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel6_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel7",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel71",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel7_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel7_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_kod",
                System.Data.OleDb.OleDbType.VarWChar, 2,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_kod", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_kod1",
                System.Data.OleDb.OleDbType.VarWChar, 2,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_kod", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_nazov",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_nazov1",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_termin",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_termin", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_termin1",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_termin", System.Data.DataRowVersion.Original,
                null)});
			// 
			// oleDbInsertCommand67
			// 
			this.oleDbInsertCommand67.CommandText = ((string)(resources.GetObject("oleDbInsertCommand67.CommandText")));
			this.oleDbInsertCommand67.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("MaturitnaSkupinaID",
                System.Data.OleDb.OleDbType.Integer, 0, "MaturitnaSkupinaID"),
																					 new
                System.Data.OleDb.OleDbParameter("p_administrator",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_administrator"),
																					 new
                System.Data.OleDb.OleDbParameter("p_administrator_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                "p_administrator_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel1",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel1"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel1_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel1_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel2",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel2"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel2_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel2_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel3",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel3"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel3_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel3_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel4",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel4"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel4_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel4_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel5",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel5"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel5_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel5_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel6",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel6"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel6_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel6_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel7",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel7"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel7_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel7_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_kod",
                System.Data.OleDb.OleDbType.VarWChar, 2, "p_kod"),
																					 new
                System.Data.OleDb.OleDbParameter("p_nazov",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_nazov"),
																					 new
                System.Data.OleDb.OleDbParameter("p_termin",
                System.Data.OleDb.OleDbType.DBDate, 0, "p_termin"),
																					 new
                System.Data.OleDb.OleDbParameter("PredmetID",
                System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																					 new
                System.Data.OleDb.OleDbParameter("UcebnaID",
                System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"),
																					 new
                System.Data.OleDb.OleDbParameter("YearID",
                System.Data.OleDb.OleDbType.Integer, 0, "YearID")});
			// 
			// oleDbSelectCommand67
			// 
			this.oleDbSelectCommand67.CommandText = ((string)(resources.GetObject("oleDbSelectCommand67.CommandText")));
			// 
			// oleDbUpdateCommand67
			// 
			this.oleDbUpdateCommand67.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand67.CommandText")));
			this.oleDbUpdateCommand67.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("MaturitnaSkupinaID",
                System.Data.OleDb.OleDbType.Integer, 0, "MaturitnaSkupinaID"),
																					 new
                System.Data.OleDb.OleDbParameter("p_administrator",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_administrator"),
																					 new
                System.Data.OleDb.OleDbParameter("p_administrator_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                "p_administrator_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel1",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel1"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel1_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel1_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel2",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel2"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel2_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel2_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel3",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel3"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel3_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel3_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel4",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel4"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel4_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel4_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel5",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel5"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel5_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel5_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel6",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel6"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel6_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel6_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel7",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_hodnotitel7"),
																					 new
                System.Data.OleDb.OleDbParameter("p_hodnotitel7_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0, "p_hodnotitel7_ucitel"),
																					 new
                System.Data.OleDb.OleDbParameter("p_kod",
                System.Data.OleDb.OleDbType.VarWChar, 2, "p_kod"),
																					 new
                System.Data.OleDb.OleDbParameter("p_nazov",
                System.Data.OleDb.OleDbType.VarWChar, 100, "p_nazov"),
																					 new
                System.Data.OleDb.OleDbParameter("p_termin",
                System.Data.OleDb.OleDbType.DBDate, 0, "p_termin"),
																					 new
                System.Data.OleDb.OleDbParameter("PredmetID",
                System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																					 new
                System.Data.OleDb.OleDbParameter("UcebnaID",
                System.Data.OleDb.OleDbType.Integer, 0, "UcebnaID"),
																					 new
                System.Data.OleDb.OleDbParameter("YearID",
                System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																					 new
                System.Data.OleDb.OleDbParameter("Original_MaturitnaSkupinaID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "MaturitnaSkupinaID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_YearID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_PredmetID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_PredmetID1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_UcebnaID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_UcebnaID1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "UcebnaID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator1",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_administrator_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_administrator_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel1",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel11",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel1_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel1_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel1_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel2",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel21",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel2_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel2_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel2_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel3",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel31",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel3_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel3_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel3_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel4",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel41",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel4_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel4_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel4_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel5",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel51",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel5_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel5_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel5_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel6",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel61",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel6_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel6_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel6_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel7",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel71",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel7_ucitel",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_hodnotitel7_ucitel1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_hodnotitel7_ucitel",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_kod",
                System.Data.OleDb.OleDbType.VarWChar, 2,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_kod", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_kod1",
                System.Data.OleDb.OleDbType.VarWChar, 2,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_kod", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_nazov",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_nazov1",
                System.Data.OleDb.OleDbType.VarWChar, 100,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_nazov", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_termin",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_termin", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_termin1",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_termin",
                System.Data.DataRowVersion.Original, null)});
			// 
			// DAZriadStudent
			// 
			this.DAZriadStudent.DeleteCommand = this.oleDbDeleteCommand68;
			this.DAZriadStudent.InsertCommand = this.oleDbInsertCommand68;
			this.DAZriadStudent.SelectCommand = this.oleDbSelectCommand68;
			this.DAZriadStudent.TableMappings.AddRange(new
                System.Data.Common.DataTableMapping[] {
                                                          new
                System.Data.Common.DataTableMapping("Table", "ZriadStudent", new
                System.Data.Common.DataColumnMapping[] {
                                                           new
                System.Data.Common.DataColumnMapping("p_datumNarodenia",
                "p_datumNarodenia"),
                                                           new
                System.Data.Common.DataColumnMapping("p_meno", "p_meno"),
                                                           new
                System.Data.Common.DataColumnMapping("p_priezvisko",
                "p_priezvisko"),
                                                           new
                System.Data.Common.DataColumnMapping("p_rocnik", "p_rocnik"),
                                                           new
                System.Data.Common.DataColumnMapping("YearID", "YearID"),
                                                           new
                System.Data.Common.DataColumnMapping("ZriadSkolaID",
                "ZriadSkolaID"),
                                                           new
                System.Data.Common.DataColumnMapping("ZriadStudentID",
                "ZriadStudentID")})});
			this.DAZriadStudent.UpdateCommand = this.oleDbUpdateCommand68;
			// 
			// oleDbDeleteCommand68
			// 
			this.oleDbDeleteCommand68.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand68.CommandText")));
			this.oleDbDeleteCommand68.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("Original_YearID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_ZriadStudentID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "ZriadStudentID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "ZriadSkolaID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "ZriadSkolaID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_datumNarodenia",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_datumNarodenia",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_datumNarodenia1",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_datumNarodenia",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_meno",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_meno1",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_priezvisko",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_priezvisko",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_priezvisko1",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_priezvisko",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_rocnik",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_rocnik1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_rocnik",
                System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbInsertCommand68
			// 
			this.oleDbInsertCommand68.CommandText = "INSERT INTO ZriadStudent(p_datumNarodenia, p_meno, p_priezvisko, p_roc" +
				"nik, YearID, ZriadSkolaID, ZriadStudentID) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand68.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("p_datumNarodenia",
                System.Data.OleDb.OleDbType.DBDate, 0, "p_datumNarodenia"),
																					 new
                System.Data.OleDb.OleDbParameter("p_meno",
                System.Data.OleDb.OleDbType.VarWChar, 50, "p_meno"),
																					 new
                System.Data.OleDb.OleDbParameter("p_priezvisko",
                System.Data.OleDb.OleDbType.VarWChar, 50, "p_priezvisko"),
																					 new
                System.Data.OleDb.OleDbParameter("p_rocnik",
                System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik"),
																					 new
                System.Data.OleDb.OleDbParameter("YearID",
                System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																					 new
                System.Data.OleDb.OleDbParameter("ZriadSkolaID",
                System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
																					 new
                System.Data.OleDb.OleDbParameter("ZriadStudentID",
                System.Data.OleDb.OleDbType.Integer, 0, "ZriadStudentID")});
			// 
			// oleDbSelectCommand68
			// 
			this.oleDbSelectCommand68.CommandText = "SELECT p_datumNarodenia, p_meno, p_priezvisko, p_rocnik, YearID, Zriad" +
				"SkolaID, ZriadStudentID FROM ZriadStudent";
			// 
			// oleDbUpdateCommand68
			// 
			this.oleDbUpdateCommand68.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand68.CommandText")));
			this.oleDbUpdateCommand68.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("p_datumNarodenia",
                System.Data.OleDb.OleDbType.DBDate, 0, "p_datumNarodenia"),
																					 new
                System.Data.OleDb.OleDbParameter("p_meno",
                System.Data.OleDb.OleDbType.VarWChar, 50, "p_meno"),
																					 new
                System.Data.OleDb.OleDbParameter("p_priezvisko",
                System.Data.OleDb.OleDbType.VarWChar, 50, "p_priezvisko"),
																					 new
                System.Data.OleDb.OleDbParameter("p_rocnik",
                System.Data.OleDb.OleDbType.Integer, 0, "p_rocnik"),
																					 new
                System.Data.OleDb.OleDbParameter("YearID",
                System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																					 new
                System.Data.OleDb.OleDbParameter("ZriadSkolaID",
                System.Data.OleDb.OleDbType.Integer, 0, "ZriadSkolaID"),
																					 new
                System.Data.OleDb.OleDbParameter("ZriadStudentID",
                System.Data.OleDb.OleDbType.Integer, 0, "ZriadStudentID"),
																					 new
                System.Data.OleDb.OleDbParameter("Original_YearID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_ZriadStudentID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "ZriadStudentID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "ZriadSkolaID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_ZriadSkolaID1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "ZriadSkolaID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_datumNarodenia",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_datumNarodenia",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_datumNarodenia1",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_datumNarodenia",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_meno",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_meno1",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_meno", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_priezvisko",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_priezvisko",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_priezvisko1",
                System.Data.OleDb.OleDbType.VarWChar, 50,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_priezvisko",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_rocnik",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_rocnik", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_rocnik1",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_rocnik",
                System.Data.DataRowVersion.Original, null)});
			// 
			// DASMS
			// 
			this.DASMS.DeleteCommand = this.oleDbDeleteCommand69;
			this.DASMS.InsertCommand = this.oleDbInsertCommand69;
			this.DASMS.SelectCommand = this.oleDbSelectCommand69;
			this.DASMS.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new
                System.Data.Common.DataTableMapping("Table", "SMS", new
                System.Data.Common.DataColumnMapping[] {
                                                           new
                System.Data.Common.DataColumnMapping("AdresatID", "AdresatID"),
                                                           new
                System.Data.Common.DataColumnMapping("OdosielatelID",
                "OdosielatelID"),
                                                           new
                System.Data.Common.DataColumnMapping("p_adresat_tabulka",
                "p_adresat_tabulka"),
                                                           new
                System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
                                                           new
                System.Data.Common.DataColumnMapping("p_mobil", "p_mobil"),
                                                           new
                System.Data.Common.DataColumnMapping("p_stav", "p_stav"),
                                                           new
                System.Data.Common.DataColumnMapping("p_subadresat",
                "p_subadresat"),
                                                           new
                System.Data.Common.DataColumnMapping("p_text", "p_text"),
                                                           new
                System.Data.Common.DataColumnMapping("SMSID", "SMSID")})});
			this.DASMS.UpdateCommand = this.oleDbUpdateCommand69;
			// 
			// oleDbDeleteCommand69
			// 
			this.oleDbDeleteCommand69.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand69.CommandText")));
			this.oleDbDeleteCommand69.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("Original_SMSID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "SMSID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_AdresatID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "AdresatID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_adresat_tabulka",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_adresat_tabulka",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_datum",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_datum",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_mobil",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_mobil", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_stav",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_stav", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_subadresat",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_subadresat",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_subadresat1",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_subadresat",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_text",
                System.Data.OleDb.OleDbType.VarWChar, 200,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_text", System.Data.DataRowVersion.Original,
                null)});
			// 
			// oleDbInsertCommand69
			// 
			this.oleDbInsertCommand69.CommandText = "INSERT INTO SMS(AdresatID, OdosielatelID, p_adresat_tabulka, p_datum, " +
				"p_mobil, p_stav, p_subadresat, p_text, SMSID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?" +
				")";
			this.oleDbInsertCommand69.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("AdresatID",
                System.Data.OleDb.OleDbType.Integer, 0, "AdresatID"),
																					 new
                System.Data.OleDb.OleDbParameter("OdosielatelID",
                System.Data.OleDb.OleDbType.Decimal, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(10)),
                ((System.Byte)(0)), "OdosielatelID",
                System.Data.DataRowVersion.Current, null),
																					 new
                System.Data.OleDb.OleDbParameter("p_adresat_tabulka",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                "p_adresat_tabulka"),
																					 new
                System.Data.OleDb.OleDbParameter("p_datum",
                System.Data.OleDb.OleDbType.DBDate, 0, "p_datum"),
																					 new
                System.Data.OleDb.OleDbParameter("p_mobil",
                System.Data.OleDb.OleDbType.VarWChar, 20, "p_mobil"),
																					 new
                System.Data.OleDb.OleDbParameter("p_stav",
                System.Data.OleDb.OleDbType.Integer, 0, "p_stav"),
																					 new
                System.Data.OleDb.OleDbParameter("p_subadresat",
                System.Data.OleDb.OleDbType.VarWChar, 20, "p_subadresat"),
																					 new
                System.Data.OleDb.OleDbParameter("p_text",
                System.Data.OleDb.OleDbType.VarWChar, 200, "p_text"),
																					 new
                System.Data.OleDb.OleDbParameter("SMSID",
                System.Data.OleDb.OleDbType.Integer, 0, "SMSID")});
			// 
			// oleDbSelectCommand69
			// 
			this.oleDbSelectCommand69.CommandText = "SELECT AdresatID, OdosielatelID, p_adresat_tabulka, p_datum, p_mobil, p" +
				"_stav, p_subadresat, p_text, SMSID FROM SMS";
			// 
			// oleDbUpdateCommand69
			// 
			this.oleDbUpdateCommand69.CommandText = ((string)(resources.GetObject("oleDbUpdateCommand69.CommandText")));
			this.oleDbUpdateCommand69.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																					 new
                System.Data.OleDb.OleDbParameter("AdresatID",
                System.Data.OleDb.OleDbType.Integer, 0, "AdresatID"),
																					 new
                System.Data.OleDb.OleDbParameter("OdosielatelID",
                System.Data.OleDb.OleDbType.Decimal, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(10)),
                ((System.Byte)(0)), "OdosielatelID",
                System.Data.DataRowVersion.Current, null),
																					 new
                System.Data.OleDb.OleDbParameter("p_adresat_tabulka",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                "p_adresat_tabulka"),
																					 new
                System.Data.OleDb.OleDbParameter("p_datum",
                System.Data.OleDb.OleDbType.DBDate, 0, "p_datum"),
																					 new
                System.Data.OleDb.OleDbParameter("p_mobil",
                System.Data.OleDb.OleDbType.VarWChar, 20, "p_mobil"),
																					 new
                System.Data.OleDb.OleDbParameter("p_stav",
                System.Data.OleDb.OleDbType.Integer, 0, "p_stav"),
																					 new
                System.Data.OleDb.OleDbParameter("p_subadresat",
                System.Data.OleDb.OleDbType.VarWChar, 20, "p_subadresat"),
																					 new
                System.Data.OleDb.OleDbParameter("p_text",
                System.Data.OleDb.OleDbType.VarWChar, 200, "p_text"),
																					 new
                System.Data.OleDb.OleDbParameter("SMSID",
                System.Data.OleDb.OleDbType.Integer, 0, "SMSID"),
																					 new
                System.Data.OleDb.OleDbParameter("Original_SMSID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "SMSID", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_AdresatID",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "AdresatID",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_adresat_tabulka",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_adresat_tabulka",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_datum",
                System.Data.OleDb.OleDbType.DBDate, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_datum",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_mobil",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_mobil", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_stav",
                System.Data.OleDb.OleDbType.Integer, 0,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_stav", System.Data.DataRowVersion.Original,
                null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_subadresat",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_subadresat",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_subadresat1",
                System.Data.OleDb.OleDbType.VarWChar, 20,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_subadresat",
                System.Data.DataRowVersion.Original, null),
																					 new
                System.Data.OleDb.OleDbParameter("Original_p_text",
                System.Data.OleDb.OleDbType.VarWChar, 200,
                System.Data.ParameterDirection.Input, false, ((System.Byte)(0)),
                ((System.Byte)(0)), "p_text",
                System.Data.DataRowVersion.Original, null)});
			// 
			// DAMaturitaOpravna
			// 
			this.DAMaturitaOpravna.DeleteCommand = this.oleDbDeleteCommand70;
			this.DAMaturitaOpravna.InsertCommand = this.oleDbInsertCommand70;
			this.DAMaturitaOpravna.SelectCommand = this.oleDbSelectCommand70;
			this.DAMaturitaOpravna.TableMappings.AddRange(new
                System.Data.Common.DataTableMapping[] {
                                                          new
                System.Data.Common.DataTableMapping("Table", "MaturitaOpravna", new
                System.Data.Common.DataColumnMapping[] {
                                                           new
                System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                                                           new
                System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
                                                           new
                System.Data.Common.DataColumnMapping("poradie", "poradie"),
                                                           new
                System.Data.Common.DataColumnMapping("Opakovanie",
                "Opakovanie"),
                                                           new
                System.Data.Common.DataColumnMapping("p_ustna", "p_ustna"),
                                                           new
                System.Data.Common.DataColumnMapping("p_praktik", "p_praktik"),
                                                           new
                System.Data.Common.DataColumnMapping("p_cas", "p_cas"),
                                                           new
                System.Data.Common.DataColumnMapping("p_cislo_temy",
                "p_cislo_temy"),
                                                           new
                System.Data.Common.DataColumnMapping("p_hodnotenia",
                "p_hodnotenia"),
                                                           new
                System.Data.Common.DataColumnMapping("p_ucebna", "p_ucebna"),
                                                           new
                System.Data.Common.DataColumnMapping("p_komisia", "p_komisia"),
                                                           new
                System.Data.Common.DataColumnMapping("p_maturita_z",
                "p_maturita_z"),
                                                           new
                System.Data.Common.DataColumnMapping("p_percentil",
                "p_percentil"),
                                                           new
                System.Data.Common.DataColumnMapping("p_pisomna", "p_pisomna"),
                                                           new
                System.Data.Common.DataColumnMapping("p_pfic_kalkulacka",
                "p_pfic_kalkulacka"),
                                                           new
                System.Data.Common.DataColumnMapping("p_skupina", "p_skupina"),
                                                           new
                System.Data.Common.DataColumnMapping("p_neucast_pfic",
                "p_neucast_pfic"),
                                                           new
                System.Data.Common.DataColumnMapping("p_neucast_pfec",
                "p_neucast_pfec"),
                                                           new
                System.Data.Common.DataColumnMapping("p_neucast_ufic",
                "p_neucast_ufic")})});
			this.DAMaturitaOpravna.UpdateCommand = this.oleDbUpdateCommand70;
			// 
			// oleDbDeleteCommand70
			// 
			this.oleDbDeleteCommand70.CommandText = ((string)(resources.GetObject("oleDbDeleteCommand70.CommandText")));
			this.oleDbDeleteCommand70.Connection = this.mainDBConnection;
        } 

    }
}
