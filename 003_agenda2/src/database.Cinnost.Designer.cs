using System;
using System.ComponentModel;
namespace agenda2
{
    public partial class database : Component
    {
        void InitializePrimacieSkusky(System.ComponentModel.ComponentResourceManager resources)
        {
            DAPrimacieSkusky.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PrimacieSkusky", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("OdborID", "OdborID"),
            new System.Data.Common.DataColumnMapping("p_farba1", "p_farba1"),
            new System.Data.Common.DataColumnMapping("p_farba10", "p_farba10"),
            new System.Data.Common.DataColumnMapping("p_farba11", "p_farba11"),
            new System.Data.Common.DataColumnMapping("p_farba12", "p_farba12"),
            new System.Data.Common.DataColumnMapping("p_farba13", "p_farba13"),
            new System.Data.Common.DataColumnMapping("p_farba14", "p_farba14"),
            new System.Data.Common.DataColumnMapping("p_farba15", "p_farba15"),
            new System.Data.Common.DataColumnMapping("p_farba16", "p_farba16"),
            new System.Data.Common.DataColumnMapping("p_farba17", "p_farba17"),
            new System.Data.Common.DataColumnMapping("p_farba18", "p_farba18"),
            new System.Data.Common.DataColumnMapping("p_farba19", "p_farba19"),
            new System.Data.Common.DataColumnMapping("p_farba2", "p_farba2"),
            new System.Data.Common.DataColumnMapping("p_farba20", "p_farba20"),
            new System.Data.Common.DataColumnMapping("p_farba21", "p_farba21"),
            new System.Data.Common.DataColumnMapping("p_farba22", "p_farba22"),
            new System.Data.Common.DataColumnMapping("p_farba23", "p_farba23"),
            new System.Data.Common.DataColumnMapping("p_farba24", "p_farba24"),
            new System.Data.Common.DataColumnMapping("p_farba25", "p_farba25"),
            new System.Data.Common.DataColumnMapping("p_farba26", "p_farba26"),
            new System.Data.Common.DataColumnMapping("p_farba27", "p_farba27"),
            new System.Data.Common.DataColumnMapping("p_farba28", "p_farba28"),
            new System.Data.Common.DataColumnMapping("p_farba29", "p_farba29"),
            new System.Data.Common.DataColumnMapping("p_farba3", "p_farba3"),
            new System.Data.Common.DataColumnMapping("p_farba30", "p_farba30"),
            new System.Data.Common.DataColumnMapping("p_farba4", "p_farba4"),
            new System.Data.Common.DataColumnMapping("p_farba5", "p_farba5"),
            new System.Data.Common.DataColumnMapping("p_farba6", "p_farba6"),
            new System.Data.Common.DataColumnMapping("p_farba7", "p_farba7"),
            new System.Data.Common.DataColumnMapping("p_farba8", "p_farba8"),
            new System.Data.Common.DataColumnMapping("p_farba9", "p_farba9"),
            new System.Data.Common.DataColumnMapping("p_minimum", "p_minimum"),
            new System.Data.Common.DataColumnMapping("p_minimum_kategorie", "p_minimum_kategorie"),
            new System.Data.Common.DataColumnMapping("p_Nazov", "p_Nazov"),
            new System.Data.Common.DataColumnMapping("p_vaha1", "p_vaha1"),
            new System.Data.Common.DataColumnMapping("p_vaha10", "p_vaha10"),
            new System.Data.Common.DataColumnMapping("p_vaha11", "p_vaha11"),
            new System.Data.Common.DataColumnMapping("p_vaha12", "p_vaha12"),
            new System.Data.Common.DataColumnMapping("p_vaha13", "p_vaha13"),
            new System.Data.Common.DataColumnMapping("p_vaha14", "p_vaha14"),
            new System.Data.Common.DataColumnMapping("p_vaha15", "p_vaha15"),
            new System.Data.Common.DataColumnMapping("p_vaha16", "p_vaha16"),
            new System.Data.Common.DataColumnMapping("p_vaha17", "p_vaha17"),
            new System.Data.Common.DataColumnMapping("p_vaha18", "p_vaha18"),
            new System.Data.Common.DataColumnMapping("p_vaha19", "p_vaha19"),
            new System.Data.Common.DataColumnMapping("p_vaha2", "p_vaha2"),
            new System.Data.Common.DataColumnMapping("p_vaha20", "p_vaha20"),
            new System.Data.Common.DataColumnMapping("p_vaha21", "p_vaha21"),
            new System.Data.Common.DataColumnMapping("p_vaha22", "p_vaha22"),
            new System.Data.Common.DataColumnMapping("p_vaha23", "p_vaha23"),
            new System.Data.Common.DataColumnMapping("p_vaha24", "p_vaha24"),
            new System.Data.Common.DataColumnMapping("p_vaha25", "p_vaha25"),
            new System.Data.Common.DataColumnMapping("p_vaha26", "p_vaha26"),
            new System.Data.Common.DataColumnMapping("p_vaha27", "p_vaha27"),
            new System.Data.Common.DataColumnMapping("p_vaha28", "p_vaha28"),
            new System.Data.Common.DataColumnMapping("p_vaha29", "p_vaha29"),
            new System.Data.Common.DataColumnMapping("p_vaha3", "p_vaha3"),
            new System.Data.Common.DataColumnMapping("p_vaha30", "p_vaha30"),
            new System.Data.Common.DataColumnMapping("p_vaha4", "p_vaha4"),
            new System.Data.Common.DataColumnMapping("p_vaha5", "p_vaha5"),
            new System.Data.Common.DataColumnMapping("p_vaha6", "p_vaha6"),
            new System.Data.Common.DataColumnMapping("p_vaha7", "p_vaha7"),
            new System.Data.Common.DataColumnMapping("p_vaha8", "p_vaha8"),
            new System.Data.Common.DataColumnMapping("p_vaha9", "p_vaha9"),
            new System.Data.Common.DataColumnMapping("Pomocky", "Pomocky"),
            new System.Data.Common.DataColumnMapping("PrimacieSkuskyID", "PrimacieSkuskyID"),
            new System.Data.Common.DataColumnMapping("Primacky1", "Primacky1"),
            new System.Data.Common.DataColumnMapping("Primacky10", "Primacky10"),
            new System.Data.Common.DataColumnMapping("Primacky11", "Primacky11"),
            new System.Data.Common.DataColumnMapping("Primacky12", "Primacky12"),
            new System.Data.Common.DataColumnMapping("Primacky13", "Primacky13"),
            new System.Data.Common.DataColumnMapping("Primacky14", "Primacky14"),
            new System.Data.Common.DataColumnMapping("Primacky15", "Primacky15"),
            new System.Data.Common.DataColumnMapping("Primacky16", "Primacky16"),
            new System.Data.Common.DataColumnMapping("Primacky17", "Primacky17"),
            new System.Data.Common.DataColumnMapping("Primacky18", "Primacky18"),
            new System.Data.Common.DataColumnMapping("Primacky19", "Primacky19"),
            new System.Data.Common.DataColumnMapping("Primacky2", "Primacky2"),
            new System.Data.Common.DataColumnMapping("Primacky20", "Primacky20"),
            new System.Data.Common.DataColumnMapping("Primacky21", "Primacky21"),
            new System.Data.Common.DataColumnMapping("Primacky22", "Primacky22"),
            new System.Data.Common.DataColumnMapping("Primacky23", "Primacky23"),
            new System.Data.Common.DataColumnMapping("Primacky24", "Primacky24"),
            new System.Data.Common.DataColumnMapping("Primacky25", "Primacky25"),
            new System.Data.Common.DataColumnMapping("Primacky26", "Primacky26"),
            new System.Data.Common.DataColumnMapping("Primacky27", "Primacky27"),
            new System.Data.Common.DataColumnMapping("Primacky28", "Primacky28"),
            new System.Data.Common.DataColumnMapping("Primacky29", "Primacky29"),
            new System.Data.Common.DataColumnMapping("Primacky3", "Primacky3"),
            new System.Data.Common.DataColumnMapping("Primacky30", "Primacky30"),
            new System.Data.Common.DataColumnMapping("Primacky4", "Primacky4"),
            new System.Data.Common.DataColumnMapping("Primacky5", "Primacky5"),
            new System.Data.Common.DataColumnMapping("Primacky6", "Primacky6"),
            new System.Data.Common.DataColumnMapping("Primacky7", "Primacky7"),
            new System.Data.Common.DataColumnMapping("Primacky8", "Primacky8"),
            new System.Data.Common.DataColumnMapping("Primacky9", "Primacky9"),
            new System.Data.Common.DataColumnMapping("Termin1", "Termin1"),
            new System.Data.Common.DataColumnMapping("Termin2", "Termin2"),
            new System.Data.Common.DataColumnMapping("Termin3", "Termin3"),
            new System.Data.Common.DataColumnMapping("YearID", "YearID")})});
            DAPrimacieSkusky.UpdateCommand = oleDbUpdateCommand22;
            oleDbDeleteCommand22.CommandText = "DELETE FROM PrimacieSkusky WHERE (PrimacieSkuskyID = ?)";
            oleDbDeleteCommand22.Connection = this.mainDBConnection;
            oleDbDeleteCommand22.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_PrimacieSkuskyID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PrimacieSkuskyID", System.Data.DataRowVersion.Original, null)});
            oleDbInsertCommand22.CommandText = resources.GetString("oleDbInsertCommand22.CommandText");
            oleDbInsertCommand22.Connection = this.mainDBConnection;
            oleDbInsertCommand22.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("OdborID", System.Data.OleDb.OleDbType.Integer, 0, "OdborID"),
            new System.Data.OleDb.OleDbParameter("p_farba1", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba1"),
            new System.Data.OleDb.OleDbParameter("p_farba10", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba10"),
            new System.Data.OleDb.OleDbParameter("p_farba11", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba11"),
            new System.Data.OleDb.OleDbParameter("p_farba12", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba12"),
            new System.Data.OleDb.OleDbParameter("p_farba13", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba13"),
            new System.Data.OleDb.OleDbParameter("p_farba14", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba14"),
            new System.Data.OleDb.OleDbParameter("p_farba15", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba15"),
            new System.Data.OleDb.OleDbParameter("p_farba16", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba16"),
            new System.Data.OleDb.OleDbParameter("p_farba17", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba17"),
            new System.Data.OleDb.OleDbParameter("p_farba18", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba18"),
            new System.Data.OleDb.OleDbParameter("p_farba19", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba19"),
            new System.Data.OleDb.OleDbParameter("p_farba2", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba2"),
            new System.Data.OleDb.OleDbParameter("p_farba20", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba20"),
            new System.Data.OleDb.OleDbParameter("p_farba21", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba21"),
            new System.Data.OleDb.OleDbParameter("p_farba22", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba22"),
            new System.Data.OleDb.OleDbParameter("p_farba23", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba23"),
            new System.Data.OleDb.OleDbParameter("p_farba24", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba24"),
            new System.Data.OleDb.OleDbParameter("p_farba25", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba25"),
            new System.Data.OleDb.OleDbParameter("p_farba26", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba26"),
            new System.Data.OleDb.OleDbParameter("p_farba27", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba27"),
            new System.Data.OleDb.OleDbParameter("p_farba28", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba28"),
            new System.Data.OleDb.OleDbParameter("p_farba29", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba29"),
            new System.Data.OleDb.OleDbParameter("p_farba3", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba3"),
            new System.Data.OleDb.OleDbParameter("p_farba30", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba30"),
            new System.Data.OleDb.OleDbParameter("p_farba4", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba4"),
            new System.Data.OleDb.OleDbParameter("p_farba5", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba5"),
            new System.Data.OleDb.OleDbParameter("p_farba6", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba6"),
            new System.Data.OleDb.OleDbParameter("p_farba7", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba7"),
            new System.Data.OleDb.OleDbParameter("p_farba8", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba8"),
            new System.Data.OleDb.OleDbParameter("p_farba9", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba9"),
            new System.Data.OleDb.OleDbParameter("p_minimum", System.Data.OleDb.OleDbType.Double, 0, "p_minimum"),
            new System.Data.OleDb.OleDbParameter("p_minimum_kategorie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_minimum_kategorie"),
            new System.Data.OleDb.OleDbParameter("p_Nazov", System.Data.OleDb.OleDbType.VarWChar, 150, "p_Nazov"),
            new System.Data.OleDb.OleDbParameter("p_vaha1", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha1"),
            new System.Data.OleDb.OleDbParameter("p_vaha10", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha10"),
            new System.Data.OleDb.OleDbParameter("p_vaha11", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha11"),
            new System.Data.OleDb.OleDbParameter("p_vaha12", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha12"),
            new System.Data.OleDb.OleDbParameter("p_vaha13", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha13"),
            new System.Data.OleDb.OleDbParameter("p_vaha14", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha14"),
            new System.Data.OleDb.OleDbParameter("p_vaha15", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha15"),
            new System.Data.OleDb.OleDbParameter("p_vaha16", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha16"),
            new System.Data.OleDb.OleDbParameter("p_vaha17", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha17"),
            new System.Data.OleDb.OleDbParameter("p_vaha18", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha18"),
            new System.Data.OleDb.OleDbParameter("p_vaha19", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha19"),
            new System.Data.OleDb.OleDbParameter("p_vaha2", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha2"),
            new System.Data.OleDb.OleDbParameter("p_vaha20", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha20"),
            new System.Data.OleDb.OleDbParameter("p_vaha21", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha21"),
            new System.Data.OleDb.OleDbParameter("p_vaha22", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha22"),
            new System.Data.OleDb.OleDbParameter("p_vaha23", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha23"),
            new System.Data.OleDb.OleDbParameter("p_vaha24", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha24"),
            new System.Data.OleDb.OleDbParameter("p_vaha25", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha25"),
            new System.Data.OleDb.OleDbParameter("p_vaha26", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha26"),
            new System.Data.OleDb.OleDbParameter("p_vaha27", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha27"),
            new System.Data.OleDb.OleDbParameter("p_vaha28", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha28"),
            new System.Data.OleDb.OleDbParameter("p_vaha29", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha29"),
            new System.Data.OleDb.OleDbParameter("p_vaha3", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha3"),
            new System.Data.OleDb.OleDbParameter("p_vaha30", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha30"),
            new System.Data.OleDb.OleDbParameter("p_vaha4", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha4"),
            new System.Data.OleDb.OleDbParameter("p_vaha5", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha5"),
            new System.Data.OleDb.OleDbParameter("p_vaha6", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha6"),
            new System.Data.OleDb.OleDbParameter("p_vaha7", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha7"),
            new System.Data.OleDb.OleDbParameter("p_vaha8", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha8"),
            new System.Data.OleDb.OleDbParameter("p_vaha9", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha9"),
            new System.Data.OleDb.OleDbParameter("Pomocky", System.Data.OleDb.OleDbType.VarWChar, 150, "Pomocky"),
            new System.Data.OleDb.OleDbParameter("PrimacieSkuskyID", System.Data.OleDb.OleDbType.Integer, 0, "PrimacieSkuskyID"),
            new System.Data.OleDb.OleDbParameter("Primacky1", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky1"),
            new System.Data.OleDb.OleDbParameter("Primacky10", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky10"),
            new System.Data.OleDb.OleDbParameter("Primacky11", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky11"),
            new System.Data.OleDb.OleDbParameter("Primacky12", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky12"),
            new System.Data.OleDb.OleDbParameter("Primacky13", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky13"),
            new System.Data.OleDb.OleDbParameter("Primacky14", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky14"),
            new System.Data.OleDb.OleDbParameter("Primacky15", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky15"),
            new System.Data.OleDb.OleDbParameter("Primacky16", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky16"),
            new System.Data.OleDb.OleDbParameter("Primacky17", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky17"),
            new System.Data.OleDb.OleDbParameter("Primacky18", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky18"),
            new System.Data.OleDb.OleDbParameter("Primacky19", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky19"),
            new System.Data.OleDb.OleDbParameter("Primacky2", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky2"),
            new System.Data.OleDb.OleDbParameter("Primacky20", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky20"),
            new System.Data.OleDb.OleDbParameter("Primacky21", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky21"),
            new System.Data.OleDb.OleDbParameter("Primacky22", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky22"),
            new System.Data.OleDb.OleDbParameter("Primacky23", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky23"),
            new System.Data.OleDb.OleDbParameter("Primacky24", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky24"),
            new System.Data.OleDb.OleDbParameter("Primacky25", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky25"),
            new System.Data.OleDb.OleDbParameter("Primacky26", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky26"),
            new System.Data.OleDb.OleDbParameter("Primacky27", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky27"),
            new System.Data.OleDb.OleDbParameter("Primacky28", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky28"),
            new System.Data.OleDb.OleDbParameter("Primacky29", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky29"),
            new System.Data.OleDb.OleDbParameter("Primacky3", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky3"),
            new System.Data.OleDb.OleDbParameter("Primacky30", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky30"),
            new System.Data.OleDb.OleDbParameter("Primacky4", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky4"),
            new System.Data.OleDb.OleDbParameter("Primacky5", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky5"),
            new System.Data.OleDb.OleDbParameter("Primacky6", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky6"),
            new System.Data.OleDb.OleDbParameter("Primacky7", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky7"),
            new System.Data.OleDb.OleDbParameter("Primacky8", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky8"),
            new System.Data.OleDb.OleDbParameter("Primacky9", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky9"),
            new System.Data.OleDb.OleDbParameter("Termin1", System.Data.OleDb.OleDbType.VarWChar, 50, "Termin1"),
            new System.Data.OleDb.OleDbParameter("Termin2", System.Data.OleDb.OleDbType.VarWChar, 50, "Termin2"),
            new System.Data.OleDb.OleDbParameter("Termin3", System.Data.OleDb.OleDbType.VarWChar, 50, "Termin3"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID")});
            oleDbSelectCommand23.CommandText = resources.GetString("oleDbSelectCommand23.CommandText");
            oleDbSelectCommand23.Connection = this.mainDBConnection;
            oleDbUpdateCommand22.CommandText = resources.GetString("oleDbUpdateCommand22.CommandText");
            oleDbUpdateCommand22.Connection = this.mainDBConnection;
            oleDbUpdateCommand22.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("OdborID", System.Data.OleDb.OleDbType.Integer, 0, "OdborID"),
            new System.Data.OleDb.OleDbParameter("p_farba1", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba1"),
            new System.Data.OleDb.OleDbParameter("p_farba10", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba10"),
            new System.Data.OleDb.OleDbParameter("p_farba11", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba11"),
            new System.Data.OleDb.OleDbParameter("p_farba12", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba12"),
            new System.Data.OleDb.OleDbParameter("p_farba13", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba13"),
            new System.Data.OleDb.OleDbParameter("p_farba14", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba14"),
            new System.Data.OleDb.OleDbParameter("p_farba15", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba15"),
            new System.Data.OleDb.OleDbParameter("p_farba16", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba16"),
            new System.Data.OleDb.OleDbParameter("p_farba17", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba17"),
            new System.Data.OleDb.OleDbParameter("p_farba18", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba18"),
            new System.Data.OleDb.OleDbParameter("p_farba19", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba19"),
            new System.Data.OleDb.OleDbParameter("p_farba2", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba2"),
            new System.Data.OleDb.OleDbParameter("p_farba20", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba20"),
            new System.Data.OleDb.OleDbParameter("p_farba21", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba21"),
            new System.Data.OleDb.OleDbParameter("p_farba22", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba22"),
            new System.Data.OleDb.OleDbParameter("p_farba23", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba23"),
            new System.Data.OleDb.OleDbParameter("p_farba24", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba24"),
            new System.Data.OleDb.OleDbParameter("p_farba25", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba25"),
            new System.Data.OleDb.OleDbParameter("p_farba26", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba26"),
            new System.Data.OleDb.OleDbParameter("p_farba27", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba27"),
            new System.Data.OleDb.OleDbParameter("p_farba28", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba28"),
            new System.Data.OleDb.OleDbParameter("p_farba29", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba29"),
            new System.Data.OleDb.OleDbParameter("p_farba3", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba3"),
            new System.Data.OleDb.OleDbParameter("p_farba30", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba30"),
            new System.Data.OleDb.OleDbParameter("p_farba4", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba4"),
            new System.Data.OleDb.OleDbParameter("p_farba5", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba5"),
            new System.Data.OleDb.OleDbParameter("p_farba6", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba6"),
            new System.Data.OleDb.OleDbParameter("p_farba7", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba7"),
            new System.Data.OleDb.OleDbParameter("p_farba8", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba8"),
            new System.Data.OleDb.OleDbParameter("p_farba9", System.Data.OleDb.OleDbType.VarWChar, 6, "p_farba9"),
            new System.Data.OleDb.OleDbParameter("p_minimum", System.Data.OleDb.OleDbType.Double, 0, "p_minimum"),
            new System.Data.OleDb.OleDbParameter("p_minimum_kategorie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_minimum_kategorie"),
            new System.Data.OleDb.OleDbParameter("p_Nazov", System.Data.OleDb.OleDbType.VarWChar, 150, "p_Nazov"),
            new System.Data.OleDb.OleDbParameter("p_vaha1", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha1"),
            new System.Data.OleDb.OleDbParameter("p_vaha10", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha10"),
            new System.Data.OleDb.OleDbParameter("p_vaha11", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha11"),
            new System.Data.OleDb.OleDbParameter("p_vaha12", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha12"),
            new System.Data.OleDb.OleDbParameter("p_vaha13", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha13"),
            new System.Data.OleDb.OleDbParameter("p_vaha14", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha14"),
            new System.Data.OleDb.OleDbParameter("p_vaha15", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha15"),
            new System.Data.OleDb.OleDbParameter("p_vaha16", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha16"),
            new System.Data.OleDb.OleDbParameter("p_vaha17", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha17"),
            new System.Data.OleDb.OleDbParameter("p_vaha18", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha18"),
            new System.Data.OleDb.OleDbParameter("p_vaha19", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha19"),
            new System.Data.OleDb.OleDbParameter("p_vaha2", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha2"),
            new System.Data.OleDb.OleDbParameter("p_vaha20", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha20"),
            new System.Data.OleDb.OleDbParameter("p_vaha21", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha21"),
            new System.Data.OleDb.OleDbParameter("p_vaha22", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha22"),
            new System.Data.OleDb.OleDbParameter("p_vaha23", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha23"),
            new System.Data.OleDb.OleDbParameter("p_vaha24", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha24"),
            new System.Data.OleDb.OleDbParameter("p_vaha25", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha25"),
            new System.Data.OleDb.OleDbParameter("p_vaha26", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha26"),
            new System.Data.OleDb.OleDbParameter("p_vaha27", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha27"),
            new System.Data.OleDb.OleDbParameter("p_vaha28", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha28"),
            new System.Data.OleDb.OleDbParameter("p_vaha29", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha29"),
            new System.Data.OleDb.OleDbParameter("p_vaha3", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha3"),
            new System.Data.OleDb.OleDbParameter("p_vaha30", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha30"),
            new System.Data.OleDb.OleDbParameter("p_vaha4", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha4"),
            new System.Data.OleDb.OleDbParameter("p_vaha5", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha5"),
            new System.Data.OleDb.OleDbParameter("p_vaha6", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha6"),
            new System.Data.OleDb.OleDbParameter("p_vaha7", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha7"),
            new System.Data.OleDb.OleDbParameter("p_vaha8", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha8"),
            new System.Data.OleDb.OleDbParameter("p_vaha9", System.Data.OleDb.OleDbType.Integer, 0, "p_vaha9"),
            new System.Data.OleDb.OleDbParameter("Pomocky", System.Data.OleDb.OleDbType.VarWChar, 150, "Pomocky"),
            new System.Data.OleDb.OleDbParameter("PrimacieSkuskyID", System.Data.OleDb.OleDbType.Integer, 0, "PrimacieSkuskyID"),
            new System.Data.OleDb.OleDbParameter("Primacky1", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky1"),
            new System.Data.OleDb.OleDbParameter("Primacky10", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky10"),
            new System.Data.OleDb.OleDbParameter("Primacky11", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky11"),
            new System.Data.OleDb.OleDbParameter("Primacky12", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky12"),
            new System.Data.OleDb.OleDbParameter("Primacky13", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky13"),
            new System.Data.OleDb.OleDbParameter("Primacky14", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky14"),
            new System.Data.OleDb.OleDbParameter("Primacky15", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky15"),
            new System.Data.OleDb.OleDbParameter("Primacky16", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky16"),
            new System.Data.OleDb.OleDbParameter("Primacky17", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky17"),
            new System.Data.OleDb.OleDbParameter("Primacky18", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky18"),
            new System.Data.OleDb.OleDbParameter("Primacky19", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky19"),
            new System.Data.OleDb.OleDbParameter("Primacky2", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky2"),
            new System.Data.OleDb.OleDbParameter("Primacky20", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky20"),
            new System.Data.OleDb.OleDbParameter("Primacky21", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky21"),
            new System.Data.OleDb.OleDbParameter("Primacky22", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky22"),
            new System.Data.OleDb.OleDbParameter("Primacky23", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky23"),
            new System.Data.OleDb.OleDbParameter("Primacky24", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky24"),
            new System.Data.OleDb.OleDbParameter("Primacky25", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky25"),
            new System.Data.OleDb.OleDbParameter("Primacky26", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky26"),
            new System.Data.OleDb.OleDbParameter("Primacky27", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky27"),
            new System.Data.OleDb.OleDbParameter("Primacky28", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky28"),
            new System.Data.OleDb.OleDbParameter("Primacky29", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky29"),
            new System.Data.OleDb.OleDbParameter("Primacky3", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky3"),
            new System.Data.OleDb.OleDbParameter("Primacky30", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky30"),
            new System.Data.OleDb.OleDbParameter("Primacky4", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky4"),
            new System.Data.OleDb.OleDbParameter("Primacky5", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky5"),
            new System.Data.OleDb.OleDbParameter("Primacky6", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky6"),
            new System.Data.OleDb.OleDbParameter("Primacky7", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky7"),
            new System.Data.OleDb.OleDbParameter("Primacky8", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky8"),
            new System.Data.OleDb.OleDbParameter("Primacky9", System.Data.OleDb.OleDbType.VarWChar, 100, "Primacky9"),
            new System.Data.OleDb.OleDbParameter("Termin1", System.Data.OleDb.OleDbType.VarWChar, 50, "Termin1"),
            new System.Data.OleDb.OleDbParameter("Termin2", System.Data.OleDb.OleDbType.VarWChar, 50, "Termin2"),
            new System.Data.OleDb.OleDbParameter("Termin3", System.Data.OleDb.OleDbType.VarWChar, 50, "Termin3"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("Original_PrimacieSkuskyID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PrimacieSkuskyID", System.Data.DataRowVersion.Original, null)});
        }

        void InitializeCinnost(System.ComponentModel.ComponentResourceManager resources)
        {
            DACinnost.DeleteCommand = oleDbDeleteCommand29;
            DACinnost.InsertCommand = this.oleDbInsertCommand29;
            DACinnost.SelectCommand = this.oleDbSelectCommand29;
            DACinnost.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Cinnost", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CinnostID", "CinnostID"),
            new System.Data.Common.DataColumnMapping("p_Meno", "p_Meno"),
            new System.Data.Common.DataColumnMapping("p_narocnost", "p_narocnost"),
            new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
            new System.Data.Common.DataColumnMapping("p_Skratka", "p_Skratka"),
            new System.Data.Common.DataColumnMapping("p_typ", "p_typ")})});
            DACinnost.UpdateCommand = oleDbUpdateCommand29;
            oleDbDeleteCommand29.CommandText = resources.GetString("oleDbDeleteCommand29.CommandText");
            oleDbDeleteCommand29.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_CinnostID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CinnostID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Meno", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Meno1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Skratka", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Skratka1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_narocnost", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_narocnost", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_narocnost1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_narocnost", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
            oleDbInsertCommand29.CommandText = "INSERT INTO Cinnost(CinnostID, p_Meno, p_narocnost, p_popis, p_Skratka, p_typ) VAL" +
                "UES (?, ?, ?, ?, ?, ?)";
            oleDbInsertCommand29.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("CinnostID", System.Data.OleDb.OleDbType.Integer, 0, "CinnostID"),
            new System.Data.OleDb.OleDbParameter("p_Meno", System.Data.OleDb.OleDbType.VarWChar, 150, "p_Meno"),
            new System.Data.OleDb.OleDbParameter("p_narocnost", System.Data.OleDb.OleDbType.Double, 0, "p_narocnost"),
            new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, "p_popis"),
            new System.Data.OleDb.OleDbParameter("p_Skratka", System.Data.OleDb.OleDbType.VarWChar, 50, "p_Skratka"),
            new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.VarWChar, 255, "p_typ")});
            oleDbSelectCommand29.CommandText = "SELECT CinnostID, p_Meno, p_narocnost, p_popis, p_Skratka, p_typ FROM Cinnost";
            oleDbUpdateCommand29.CommandText = resources.GetString("oleDbUpdateCommand29.CommandText");
            oleDbUpdateCommand29.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("CinnostID", System.Data.OleDb.OleDbType.Integer, 0, "CinnostID"),
            new System.Data.OleDb.OleDbParameter("p_Meno", System.Data.OleDb.OleDbType.VarWChar, 150, "p_Meno"),
            new System.Data.OleDb.OleDbParameter("p_narocnost", System.Data.OleDb.OleDbType.Double, 0, "p_narocnost"),
            new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, "p_popis"),
            new System.Data.OleDb.OleDbParameter("p_Skratka", System.Data.OleDb.OleDbType.VarWChar, 50, "p_Skratka"),
            new System.Data.OleDb.OleDbParameter("p_typ", System.Data.OleDb.OleDbType.VarWChar, 255, "p_typ"),
            new System.Data.OleDb.OleDbParameter("Original_CinnostID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CinnostID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Meno", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Meno1", System.Data.OleDb.OleDbType.VarWChar, 150, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Skratka", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_Skratka1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_Skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_narocnost", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_narocnost", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_narocnost1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_narocnost", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_popis1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typ", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_typ1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ", System.Data.DataRowVersion.Original, null)});
        }

        void InitializeCinnostUcitel()
        {
            DACinnostUcitel.DeleteCommand = oleDbDeleteCommand30;
            DACinnostUcitel.InsertCommand = this.oleDbInsertCommand30;
            DACinnostUcitel.SelectCommand = this.oleDbSelectCommand30;
            DACinnostUcitel.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Cinnost_ucitel", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CinnostID", "CinnostID"),
            new System.Data.Common.DataColumnMapping("p_hodin", "p_hodin"),
            new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID")})});
            DACinnostUcitel.UpdateCommand = oleDbUpdateCommand30;
            oleDbDeleteCommand30.CommandText = "DELETE FROM Cinnost_ucitel WHERE (CinnostID = ?) AND (UcitelID = ?) AND (p_hodin" +
                " = ? OR ? IS NULL AND p_hodin IS NULL)";
            oleDbDeleteCommand30.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_CinnostID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CinnostID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_hodin", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_hodin", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_hodin1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_hodin", System.Data.DataRowVersion.Original, null)});
            oleDbInsertCommand30.CommandText = "INSERT INTO Cinnost_ucitel(CinnostID, p_hodin, UcitelID) VALUES (?, ?, ?)";
            oleDbInsertCommand30.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("CinnostID", System.Data.OleDb.OleDbType.Integer, 0, "CinnostID"),
            new System.Data.OleDb.OleDbParameter("p_hodin", System.Data.OleDb.OleDbType.Double, 0, "p_hodin"),
            new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID")});
            oleDbSelectCommand30.CommandText = "SELECT CinnostID, p_hodin, UcitelID FROM Cinnost_ucitel";
            oleDbUpdateCommand30.CommandText = "UPDATE Cinnost_ucitel SET CinnostID = ?, p_hodin = ?, UcitelID = ? WHERE (CinnostI" +
                "D = ?) AND (UcitelID = ?) AND (p_hodin = ? OR ? IS NULL AND p_hodin IS NULL)";
            oleDbUpdateCommand30.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("CinnostID", System.Data.OleDb.OleDbType.Integer, 0, "CinnostID"),
            new System.Data.OleDb.OleDbParameter("p_hodin", System.Data.OleDb.OleDbType.Double, 0, "p_hodin"),
            new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
            new System.Data.OleDb.OleDbParameter("Original_CinnostID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CinnostID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_hodin", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_hodin", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_p_hodin1", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_hodin", System.Data.DataRowVersion.Original, null)});
        }

        void InitializeOdbor(System.ComponentModel.ComponentResourceManager resources)
        {
            DAOdbor.DeleteCommand = oleDbDeleteCommand31;
            DAOdbor.InsertCommand = this.oleDbInsertCommand31;
            DAOdbor.SelectCommand = this.oleDbSelectCommand31;
            DAOdbor.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Odbor", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("OdborID", "OdborID"),
            new System.Data.Common.DataColumnMapping("Nazov", "Nazov"),
            new System.Data.Common.DataColumnMapping("Kod", "Kod"),
            new System.Data.Common.DataColumnMapping("NazovALT", "NazovALT"),
            new System.Data.Common.DataColumnMapping("p_zameranie_kod", "p_zameranie_kod"),
            new System.Data.Common.DataColumnMapping("p_zameranie", "p_zameranie"),
            new System.Data.Common.DataColumnMapping("p_zameranieALT", "p_zameranieALT"),
            new System.Data.Common.DataColumnMapping("NazovZena", "NazovZena"),
            new System.Data.Common.DataColumnMapping("p_typ_odboru", "p_typ_odboru"),
            new System.Data.Common.DataColumnMapping("NazovZenaALT", "NazovZenaALT"),
            new System.Data.Common.DataColumnMapping("p_pristup_vzdelanie", "p_pristup_vzdelanie"),
            new System.Data.Common.DataColumnMapping("p_charakteristika", "p_charakteristika"),
            new System.Data.Common.DataColumnMapping("p_hodiny_teoria", "p_hodiny_teoria"),
            new System.Data.Common.DataColumnMapping("p_hodiny_prax", "p_hodiny_prax"),
            new System.Data.Common.DataColumnMapping("p_hodiny_klinicka_prax", "p_hodiny_klinicka_prax"),
            new System.Data.Common.DataColumnMapping("p_hodiny_priprava", "p_hodiny_priprava"),
            new System.Data.Common.DataColumnMapping("p_poziadavky_na_prijatie", "p_poziadavky_na_prijatie"),
            new System.Data.Common.DataColumnMapping("p_vyprsal_v_roku", "p_vyprsal_v_roku"),
            new System.Data.Common.DataColumnMapping("p_doplnkova_identifikacia", "p_doplnkova_identifikacia")})});
            DAOdbor.UpdateCommand = oleDbUpdateCommand31;
            oleDbDeleteCommand31.CommandText = resources.GetString("oleDbDeleteCommand31.CommandText");
            oleDbDeleteCommand31.Connection = this.mainDBConnection;
        }

        private void InitializeComponentPart17()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            this.InitializePrimacieSkusky(resources);
            this.InitializeCinnost(resources);
            this.InitializeCinnostUcitel();
            this.InitializeOdbor(resources);
        }
    }
}
