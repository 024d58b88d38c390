using System;
using System.Data;
using System.Data.OleDb;

namespace agenda2 {
	public partial class database : System.ComponentModel.Component {

		#region Designer generated code
		private void InitializeComponentPart34() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			System.Data.Common.DataTableMapping[] tableMappings;
			System.Data.Common.DataColumnMapping[] columnMappings;
			this.oleDbDeleteCommand70.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("Original_poradie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poradie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("Original_Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Opakovanie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_praktik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_praktik", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_praktik", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_praktik", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cas", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cas", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cas", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cas", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_temy", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_temy", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cislo_temy", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_temy", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_hodnotenia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_hodnotenia", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ucebna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ucebna", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ucebna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ucebna", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_komisia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_komisia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_komisia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_komisia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_maturita_z", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_maturita_z", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_maturita_z", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_maturita_z", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_percentil", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_percentil", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_percentil", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_percentil", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pfic_kalkulacka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pfic_kalkulacka", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pfic_kalkulacka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pfic_kalkulacka", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skupina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skupina", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skupina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skupina", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand70.CommandText = resources.GetString("oleDbInsertCommand70.CommandText");
			this.oleDbInsertCommand70.Connection = this.mainDBConnection;
			this.oleDbInsertCommand70.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																									  new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																									  new System.Data.OleDb.OleDbParameter("poradie", System.Data.OleDb.OleDbType.Integer, 0, "poradie"),
																									  new System.Data.OleDb.OleDbParameter("Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, "Opakovanie"),
																									  new System.Data.OleDb.OleDbParameter("p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna"),
																									  new System.Data.OleDb.OleDbParameter("p_praktik", System.Data.OleDb.OleDbType.VarWChar, 0, "p_praktik"),
																									  new System.Data.OleDb.OleDbParameter("p_cas", System.Data.OleDb.OleDbType.Date, 0, "p_cas"),
																									  new System.Data.OleDb.OleDbParameter("p_cislo_temy", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_temy"),
																									  new System.Data.OleDb.OleDbParameter("p_hodnotenia", System.Data.OleDb.OleDbType.VarWChar, 0, "p_hodnotenia"),
																									  new System.Data.OleDb.OleDbParameter("p_ucebna", System.Data.OleDb.OleDbType.Integer, 0, "p_ucebna"),
																									  new System.Data.OleDb.OleDbParameter("p_komisia", System.Data.OleDb.OleDbType.Integer, 0, "p_komisia"),
																									  new System.Data.OleDb.OleDbParameter("p_maturita_z", System.Data.OleDb.OleDbType.VarWChar, 0, "p_maturita_z"),
																									  new System.Data.OleDb.OleDbParameter("p_percentil", System.Data.OleDb.OleDbType.VarWChar, 0, "p_percentil"),
																									  new System.Data.OleDb.OleDbParameter("p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna"),
																									  new System.Data.OleDb.OleDbParameter("p_pfic_kalkulacka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pfic_kalkulacka"),
																									  new System.Data.OleDb.OleDbParameter("p_skupina", System.Data.OleDb.OleDbType.Integer, 0, "p_skupina"),
																									  new System.Data.OleDb.OleDbParameter("p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfic"),
																									  new System.Data.OleDb.OleDbParameter("p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfec"),
																									  new System.Data.OleDb.OleDbParameter("p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_ufic")});
			this.oleDbSelectCommand70.CommandText = "SELECT * FROM MaturitaOpravna";
			this.oleDbSelectCommand70.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand70.CommandText = resources.GetString("oleDbUpdateCommand70.CommandText");
			this.oleDbUpdateCommand70.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand70.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																									  new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
																									  new System.Data.OleDb.OleDbParameter("poradie", System.Data.OleDb.OleDbType.Integer, 0, "poradie"),
																									  new System.Data.OleDb.OleDbParameter("Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, "Opakovanie"),
																									  new System.Data.OleDb.OleDbParameter("p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_ustna"),
																									  new System.Data.OleDb.OleDbParameter("p_praktik", System.Data.OleDb.OleDbType.VarWChar, 0, "p_praktik"),
																									  new System.Data.OleDb.OleDbParameter("p_cas", System.Data.OleDb.OleDbType.Date, 0, "p_cas"),
																									  new System.Data.OleDb.OleDbParameter("p_cislo_temy", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_temy"),
																									  new System.Data.OleDb.OleDbParameter("p_hodnotenia", System.Data.OleDb.OleDbType.VarWChar, 0, "p_hodnotenia"),
																									  new System.Data.OleDb.OleDbParameter("p_ucebna", System.Data.OleDb.OleDbType.Integer, 0, "p_ucebna"),
																									  new System.Data.OleDb.OleDbParameter("p_komisia", System.Data.OleDb.OleDbType.Integer, 0, "p_komisia"),
																									  new System.Data.OleDb.OleDbParameter("p_maturita_z", System.Data.OleDb.OleDbType.VarWChar, 0, "p_maturita_z"),
																									  new System.Data.OleDb.OleDbParameter("p_percentil", System.Data.OleDb.OleDbType.VarWChar, 0, "p_percentil"),
																									  new System.Data.OleDb.OleDbParameter("p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pisomna"),
																									  new System.Data.OleDb.OleDbParameter("p_pfic_kalkulacka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_pfic_kalkulacka"),
																									  new System.Data.OleDb.OleDbParameter("p_skupina", System.Data.OleDb.OleDbType.Integer, 0, "p_skupina"),
																									  new System.Data.OleDb.OleDbParameter("p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfic"),
																									  new System.Data.OleDb.OleDbParameter("p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_pfec"),
																									  new System.Data.OleDb.OleDbParameter("p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, "p_neucast_ufic"),
																									  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("Original_poradie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "poradie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("Original_Opakovanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Opakovanie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ustna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_praktik", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_praktik", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_praktik", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_praktik", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cas", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cas", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cas", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cas", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_temy", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_temy", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cislo_temy", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_temy", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_hodnotenia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_hodnotenia", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodnotenia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ucebna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ucebna", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ucebna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ucebna", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_komisia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_komisia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_komisia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_komisia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_maturita_z", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_maturita_z", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_maturita_z", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_maturita_z", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_percentil", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_percentil", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_percentil", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_percentil", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pisomna", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pfic_kalkulacka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pfic_kalkulacka", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pfic_kalkulacka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pfic_kalkulacka", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skupina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skupina", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skupina", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skupina", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfic", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_neucast_pfec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_pfec", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_neucast_ufic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_neucast_ufic", System.Data.DataRowVersion.Original, null)});
			this.DAAbsolventskaSkuska.DeleteCommand = this.oleDbDeleteCommand71;
			this.DAAbsolventskaSkuska.InsertCommand = this.oleDbInsertCommand71;
			this.DAAbsolventskaSkuska.SelectCommand = this.oleDbSelectCommand71;
			System.Data.Common.DataTableMappingCollection absolventskaSkuskaMappingCollection = this.DAAbsolventskaSkuska.TableMappings;

			tableMappings = new System.Data.Common.DataTableMapping[1];

			columnMappings = new System.Data.Common.DataColumnMapping[14] {
																		new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																		new System.Data.Common.DataColumnMapping("YearID", "YearID"),
																		new System.Data.Common.DataColumnMapping("KomisiaID", "KomisiaID"),
																		new System.Data.Common.DataColumnMapping("p_cislo_protokolu", "p_cislo_protokolu"),
																		new System.Data.Common.DataColumnMapping("p_dlzka_studia", "p_dlzka_studia"),
																		new System.Data.Common.DataColumnMapping("p_praca_tema", "p_praca_tema"),
																		new System.Data.Common.DataColumnMapping("p_praca_datum", "p_praca_datum"),
																		new System.Data.Common.DataColumnMapping("p_praca_prospech", "p_praca_prospech"),
																		new System.Data.Common.DataColumnMapping("p_skuska_tema", "p_skuska_tema"),
																		new System.Data.Common.DataColumnMapping("p_skuska_datum", "p_skuska_datum"),
																		new System.Data.Common.DataColumnMapping("p_skuska_prospech", "p_skuska_prospech"),
																		new System.Data.Common.DataColumnMapping("p_celkove_hodnotenie", "p_celkove_hodnotenie"),
																		new System.Data.Common.DataColumnMapping("p_datum_vysvedcenie", "p_datum_vysvedcenie"),
																		new System.Data.Common.DataColumnMapping("p_skuska_prakticka_prospech", "p_skuska_prakticka_prospech")};
			tableMappings[0] = new System.Data.Common.DataTableMapping("Table", "AbsolventskaSkuska", columnMappings);
			absolventskaSkuskaMappingCollection.AddRange(tableMappings);
			this.DAAbsolventskaSkuska.UpdateCommand = this.oleDbUpdateCommand71;
			this.oleDbDeleteCommand71.CommandText = resources.GetString("oleDbDeleteCommand71.CommandText");
			this.oleDbDeleteCommand71.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand71.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_protokolu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_praca_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_datum", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_praca_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_datum", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_praca_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_praca_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skuska_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_datum", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skuska_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_datum", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skuska_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skuska_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skuska_prakticka_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prakticka_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skuska_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prakticka_prospech", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand71.CommandText = resources.GetString("oleDbInsertCommand71.CommandText");
			this.oleDbInsertCommand71.Connection = this.mainDBConnection;
			this.oleDbInsertCommand71.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																									  new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																									  new System.Data.OleDb.OleDbParameter("KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, "KomisiaID"),
																									  new System.Data.OleDb.OleDbParameter("p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_protokolu"),
																									  new System.Data.OleDb.OleDbParameter("p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, "p_dlzka_studia"),
																									  new System.Data.OleDb.OleDbParameter("p_praca_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_praca_tema"),
																									  new System.Data.OleDb.OleDbParameter("p_praca_datum", System.Data.OleDb.OleDbType.Date, 0, "p_praca_datum"),
																									  new System.Data.OleDb.OleDbParameter("p_praca_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_praca_prospech"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_skuska_tema"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_datum", System.Data.OleDb.OleDbType.Date, 0, "p_skuska_datum"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skuska_prospech"),
																									  new System.Data.OleDb.OleDbParameter("p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_celkove_hodnotenie"),
																									  new System.Data.OleDb.OleDbParameter("p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, "p_datum_vysvedcenie"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skuska_prakticka_prospech")});
			this.oleDbSelectCommand71.CommandText = "SELECT * FROM AbsolventskaSkuska";
			this.oleDbSelectCommand71.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand71.CommandText = resources.GetString("oleDbUpdateCommand71.CommandText");
			this.oleDbUpdateCommand71.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand71.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
																									  new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																									  new System.Data.OleDb.OleDbParameter("KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, "KomisiaID"),
																									  new System.Data.OleDb.OleDbParameter("p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_protokolu"),
																									  new System.Data.OleDb.OleDbParameter("p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, "p_dlzka_studia"),
																									  new System.Data.OleDb.OleDbParameter("p_praca_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_praca_tema"),
																									  new System.Data.OleDb.OleDbParameter("p_praca_datum", System.Data.OleDb.OleDbType.Date, 0, "p_praca_datum"),
																									  new System.Data.OleDb.OleDbParameter("p_praca_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_praca_prospech"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_tema", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_skuska_tema"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_datum", System.Data.OleDb.OleDbType.Date, 0, "p_skuska_datum"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skuska_prospech"),
																									  new System.Data.OleDb.OleDbParameter("p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_celkove_hodnotenie"),
																									  new System.Data.OleDb.OleDbParameter("p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, "p_datum_vysvedcenie"),
																									  new System.Data.OleDb.OleDbParameter("p_skuska_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skuska_prakticka_prospech"),
																									  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_protokolu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_praca_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_datum", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_praca_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_datum", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_praca_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_praca_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_praca_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skuska_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_datum", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skuska_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_datum", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skuska_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skuska_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_skuska_prakticka_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prakticka_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_skuska_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_skuska_prakticka_prospech", System.Data.DataRowVersion.Original, null)});
			this.DAZaverecnaSkuska.DeleteCommand = this.oleDbDeleteCommand72;
			this.DAZaverecnaSkuska.InsertCommand = this.oleDbInsertCommand72;
			this.DAZaverecnaSkuska.SelectCommand = this.oleDbSelectCommand72;
			System.Data.Common.DataTableMappingCollection zaverecnaSkuskaMappingCollection = this.DAZaverecnaSkuska.TableMappings;

			tableMappings = new System.Data.Common.DataTableMapping[1];

			columnMappings = new System.Data.Common.DataColumnMapping[26] {
																		new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																		new System.Data.Common.DataColumnMapping("YearID", "YearID"),
																		new System.Data.Common.DataColumnMapping("KomisiaID", "KomisiaID"),
																		new System.Data.Common.DataColumnMapping("p_cislo_protokolu", "p_cislo_protokolu"),
																		new System.Data.Common.DataColumnMapping("p_dlzka_studia", "p_dlzka_studia"),
																		new System.Data.Common.DataColumnMapping("p_pisomna_tema", "p_pisomna_tema"),
																		new System.Data.Common.DataColumnMapping("p_pisomna_zhodnotenie", "p_pisomna_zhodnotenie"),
																		new System.Data.Common.DataColumnMapping("p_pisomna_zaciatok", "p_pisomna_zaciatok"),
																		new System.Data.Common.DataColumnMapping("p_pisomna_koniec", "p_pisomna_koniec"),
																		new System.Data.Common.DataColumnMapping("p_pisomna_prospech", "p_pisomna_prospech"),
																		new System.Data.Common.DataColumnMapping("p_pisomna_klasifikoval", "p_pisomna_klasifikoval"),
																		new System.Data.Common.DataColumnMapping("p_prakticka_tema", "p_prakticka_tema"),
																		new System.Data.Common.DataColumnMapping("p_prakticka_zhodnotenie", "p_prakticka_zhodnotenie"),
																		new System.Data.Common.DataColumnMapping("p_prakticka_zaciatok", "p_prakticka_zaciatok"),
																		new System.Data.Common.DataColumnMapping("p_prakticka_koniec", "p_prakticka_koniec"),
																		new System.Data.Common.DataColumnMapping("p_prakticka_prospech", "p_prakticka_prospech"),
																		new System.Data.Common.DataColumnMapping("p_prakticka_klasifikoval", "p_prakticka_klasifikoval"),
																		new System.Data.Common.DataColumnMapping("p_ustna_tema", "p_ustna_tema"),
																		new System.Data.Common.DataColumnMapping("p_ustna_zhodnotenie", "p_ustna_zhodnotenie"),
																		new System.Data.Common.DataColumnMapping("p_ustna_zaciatok", "p_ustna_zaciatok"),
																		new System.Data.Common.DataColumnMapping("p_ustna_koniec", "p_ustna_koniec"),
																		new System.Data.Common.DataColumnMapping("p_ustna_prospech", "p_ustna_prospech"),
																		new System.Data.Common.DataColumnMapping("p_ustna_klasifikoval", "p_ustna_klasifikoval"),
																		new System.Data.Common.DataColumnMapping("p_celkove_hodnotenie", "p_celkove_hodnotenie"),
																		new System.Data.Common.DataColumnMapping("p_celkove_hodnotenieALT", "p_celkove_hodnotenieALT"),
																		new System.Data.Common.DataColumnMapping("p_datum_vysvedcenie", "p_datum_vysvedcenie")};
			tableMappings[0] = new System.Data.Common.DataTableMapping("Table", "ZaverecnaSkuska", columnMappings);
			zaverecnaSkuskaMappingCollection.AddRange(tableMappings);
			this.DAZaverecnaSkuska.UpdateCommand = this.oleDbUpdateCommand72;
			this.oleDbDeleteCommand72.CommandText = resources.GetString("oleDbDeleteCommand72.CommandText");
			this.oleDbDeleteCommand72.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand72.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																									  new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_KomisiaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KomisiaID", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_protokolu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_cislo_protokolu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_protokolu", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_dlzka_studia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_dlzka_studia", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_zaciatok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_zaciatok", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pisomna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_zaciatok", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_koniec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_koniec", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pisomna_koniec", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_koniec", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pisomna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_pisomna_klasifikoval", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_klasifikoval", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_pisomna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_pisomna_klasifikoval", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_zaciatok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_zaciatok", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_prakticka_zaciatok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_zaciatok", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_koniec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_koniec", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_prakticka_koniec", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_koniec", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_prakticka_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_prakticka_klasifikoval", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_klasifikoval", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_prakticka_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_prakticka_klasifikoval", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_zaciatok", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_zaciatok", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ustna_zaciatok", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_zaciatok", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_koniec", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_koniec", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ustna_koniec", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_koniec", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_prospech", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_prospech", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ustna_prospech", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_prospech", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_ustna_klasifikoval", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_klasifikoval", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_ustna_klasifikoval", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_ustna_klasifikoval", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_celkove_hodnotenie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenie", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_celkove_hodnotenieALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenieALT", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_celkove_hodnotenieALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_celkove_hodnotenieALT", System.Data.DataRowVersion.Original, null),
																									  new System.Data.OleDb.OleDbParameter("IsNull_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, ((bool)(true)), null),
																									  new System.Data.OleDb.OleDbParameter("Original_p_datum_vysvedcenie", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_vysvedcenie", System.Data.DataRowVersion.Original, null)});
			this.oleDbInsertCommand72.CommandText = resources.GetString("oleDbInsertCommand72.CommandText");
			this.oleDbInsertCommand72.Connection = this.mainDBConnection;
		}
		#endregion
	}
}
