namespace agenda2
{
	using System.Data;
	using System;
    using System.Data.SqlClient;

	
    public partial class database : System.ComponentModel.Component
    {
			private void InitializeComponentPart18() {
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
				System.Data.Common.DataTableMapping[] tableMappings;
				System.Data.Common.DataColumnMapping[] columnMappings;
				System.Data.OleDb.OleDbParameter[] parameters;
				this.oleDbDeleteCommand31.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("Original_OdborID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OdborID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_Nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "Nazov", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_Nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Nazov", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_Kod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "Kod", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_Kod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Kod", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_NazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "NazovALT", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_NazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NazovALT", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zameranie_kod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zameranie_kod", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zameranie_kod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranie_kod", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zameranie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zameranie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zameranieALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zameranieALT", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zameranieALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranieALT", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_NazovZena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "NazovZena", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_NazovZena", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NazovZena", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_typ_odboru", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_typ_odboru", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_typ_odboru", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_typ_odboru", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_NazovZenaALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "NazovZenaALT", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_NazovZenaALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NazovZenaALT", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_teoria", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_teoria", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_teoria", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_teoria", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_prax", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_prax", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_prax", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_prax", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_klinicka_prax", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_klinicka_prax", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_klinicka_prax", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_klinicka_prax", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_priprava", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_priprava", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_priprava", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_priprava", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_vyprsal_v_roku", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_vyprsal_v_roku", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_doplnkova_identifikacia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_doplnkova_identifikacia", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_doplnkova_identifikacia", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_doplnkova_identifikacia", System.Data.DataRowVersion.Original, null)});
				// 
				// oleDbInsertCommand31
				// 
				this.oleDbInsertCommand31.CommandText =  resources.GetString("oleDbInsertCommand31.CommandText");
				this.oleDbInsertCommand31.Connection = this.mainDBConnection;
				this.oleDbInsertCommand31.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("OdborID", System.Data.OleDb.OleDbType.Integer, 0, "OdborID"),
																														 new System.Data.OleDb.OleDbParameter("Nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "Nazov"),
																														 new System.Data.OleDb.OleDbParameter("Kod", System.Data.OleDb.OleDbType.VarWChar, 0, "Kod"),
																														 new System.Data.OleDb.OleDbParameter("NazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "NazovALT"),
																														 new System.Data.OleDb.OleDbParameter("p_zameranie_kod", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zameranie_kod"),
																														 new System.Data.OleDb.OleDbParameter("p_zameranie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zameranie"),
																														 new System.Data.OleDb.OleDbParameter("p_zameranieALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zameranieALT"),
																														 new System.Data.OleDb.OleDbParameter("NazovZena", System.Data.OleDb.OleDbType.VarWChar, 0, "NazovZena"),
																														 new System.Data.OleDb.OleDbParameter("p_typ_odboru", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_odboru"),
																														 new System.Data.OleDb.OleDbParameter("NazovZenaALT", System.Data.OleDb.OleDbType.VarWChar, 0, "NazovZenaALT"),
																														 new System.Data.OleDb.OleDbParameter("p_pristup_vzdelanie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_pristup_vzdelanie"),
																														 new System.Data.OleDb.OleDbParameter("p_charakteristika", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_charakteristika"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_teoria", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_teoria"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_prax", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_prax"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_klinicka_prax", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_klinicka_prax"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_priprava", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_priprava"),
																														 new System.Data.OleDb.OleDbParameter("p_poziadavky_na_prijatie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_poziadavky_na_prijatie"),
																														 new System.Data.OleDb.OleDbParameter("p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, "p_vyprsal_v_roku"),
																														 new System.Data.OleDb.OleDbParameter("p_doplnkova_identifikacia", System.Data.OleDb.OleDbType.VarWChar, 0, "p_doplnkova_identifikacia")});
				// 
				// oleDbSelectCommand31
				// 
				this.oleDbSelectCommand31.CommandText = "SELECT * FROM Odbor";
				this.oleDbSelectCommand31.Connection = this.mainDBConnection;
				// 
				// oleDbUpdateCommand31
				// 
				this.oleDbUpdateCommand31.CommandText =  resources.GetString("oleDbUpdateCommand31.CommandText");
				this.oleDbUpdateCommand31.Connection = this.mainDBConnection;
				this.oleDbUpdateCommand31.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("OdborID", System.Data.OleDb.OleDbType.Integer, 0, "OdborID"),
																														 new System.Data.OleDb.OleDbParameter("Nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "Nazov"),
																														 new System.Data.OleDb.OleDbParameter("Kod", System.Data.OleDb.OleDbType.VarWChar, 0, "Kod"),
																														 new System.Data.OleDb.OleDbParameter("NazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "NazovALT"),
																														 new System.Data.OleDb.OleDbParameter("p_zameranie_kod", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zameranie_kod"),
																														 new System.Data.OleDb.OleDbParameter("p_zameranie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zameranie"),
																														 new System.Data.OleDb.OleDbParameter("p_zameranieALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zameranieALT"),
																														 new System.Data.OleDb.OleDbParameter("NazovZena", System.Data.OleDb.OleDbType.VarWChar, 0, "NazovZena"),
																														 new System.Data.OleDb.OleDbParameter("p_typ_odboru", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_odboru"),
																														 new System.Data.OleDb.OleDbParameter("NazovZenaALT", System.Data.OleDb.OleDbType.VarWChar, 0, "NazovZenaALT"),
																														 new System.Data.OleDb.OleDbParameter("p_pristup_vzdelanie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_pristup_vzdelanie"),
																														 new System.Data.OleDb.OleDbParameter("p_charakteristika", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_charakteristika"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_teoria", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_teoria"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_prax", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_prax"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_klinicka_prax", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_klinicka_prax"),
																														 new System.Data.OleDb.OleDbParameter("p_hodiny_priprava", System.Data.OleDb.OleDbType.Double, 0, "p_hodiny_priprava"),
																														 new System.Data.OleDb.OleDbParameter("p_poziadavky_na_prijatie", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_poziadavky_na_prijatie"),
																														 new System.Data.OleDb.OleDbParameter("p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, "p_vyprsal_v_roku"),
																														 new System.Data.OleDb.OleDbParameter("p_doplnkova_identifikacia", System.Data.OleDb.OleDbType.VarWChar, 0, "p_doplnkova_identifikacia"),
																														 new System.Data.OleDb.OleDbParameter("Original_OdborID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OdborID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_Nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "Nazov", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_Nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Nazov", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_Kod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "Kod", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_Kod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Kod", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_NazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "NazovALT", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_NazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NazovALT", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zameranie_kod", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zameranie_kod", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zameranie_kod", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranie_kod", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zameranie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zameranie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranie", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zameranieALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zameranieALT", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zameranieALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zameranieALT", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_NazovZena", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "NazovZena", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_NazovZena", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NazovZena", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_typ_odboru", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_typ_odboru", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_typ_odboru", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_typ_odboru", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_NazovZenaALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "NazovZenaALT", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_NazovZenaALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NazovZenaALT", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_teoria", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_teoria", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_teoria", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_teoria", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_prax", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_prax", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_prax", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_prax", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_klinicka_prax", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_klinicka_prax", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_klinicka_prax", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_klinicka_prax", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_hodiny_priprava", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_hodiny_priprava", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_hodiny_priprava", System.Data.OleDb.OleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_hodiny_priprava", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_vyprsal_v_roku", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_vyprsal_v_roku", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_doplnkova_identifikacia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_doplnkova_identifikacia", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_doplnkova_identifikacia", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_doplnkova_identifikacia", System.Data.DataRowVersion.Original, null)});
				// 
				// DAMailLog
				// 
				this.DAMailLog.DeleteCommand = this.oleDbDeleteCommand32;
				this.DAMailLog.InsertCommand = this.oleDbInsertCommand32;
				this.DAMailLog.SelectCommand = this.oleDbSelectCommand32;
				tableMappings = new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "MailLog", new System.Data.Common.DataColumnMapping[] {
																																																																new System.Data.Common.DataColumnMapping("ObjektID", "ObjektID"),
																																																																new System.Data.Common.DataColumnMapping("p_lastSend", "p_lastSend"),
																																																																new System.Data.Common.DataColumnMapping("TypID", "TypID")})};
				this.DAMailLog.TableMappings.AddRange(tableMappings);
				this.DAMailLog.UpdateCommand = this.oleDbUpdateCommand32;
				// 
				// oleDbDeleteCommand32
				// 
				this.oleDbDeleteCommand32.CommandText = "DELETE FROM MailLog WHERE (ObjektID = ?) AND (TypID = ?) AND (p_lastSend = ? OR ? IS NUL" +
					"L AND p_lastSend IS NULL)";
				this.oleDbDeleteCommand32.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("Original_ObjektID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ObjektID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("Original_TypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TypID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_lastSend", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_lastSend", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_lastSend1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_lastSend", System.Data.DataRowVersion.Original, null)});
				// 
				// oleDbInsertCommand32
				// 
				this.oleDbInsertCommand32.CommandText = "INSERT INTO MailLog(ObjektID, p_lastSend, TypID) VALUES (?, ?, ?)";
				this.oleDbInsertCommand32.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("ObjektID", System.Data.OleDb.OleDbType.Integer, 0, "ObjektID"),
																														 new System.Data.OleDb.OleDbParameter("p_lastSend", System.Data.OleDb.OleDbType.DBDate, 0, "p_lastSend"),
																														 new System.Data.OleDb.OleDbParameter("TypID", System.Data.OleDb.OleDbType.Integer, 0, "TypID")});
				// 
				// oleDbSelectCommand32
				// 
				this.oleDbSelectCommand32.CommandText = "SELECT ObjektID, p_lastSend, TypID FROM MailLog";
				// 
				// oleDbUpdateCommand32
				// 
				this.oleDbUpdateCommand32.CommandText = "UPDATE MailLog SET ObjektID = ?, p_lastSend = ?, TypID = ? WHERE (ObjektID = ?) AND (" +
					"TypID = ?) AND (p_lastSend = ? OR ? IS NULL AND p_lastSend IS NULL)";
				this.oleDbUpdateCommand32.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("ObjektID", System.Data.OleDb.OleDbType.Integer, 0, "ObjektID"),
																														 new System.Data.OleDb.OleDbParameter("p_lastSend", System.Data.OleDb.OleDbType.DBDate, 0, "p_lastSend"),
																														 new System.Data.OleDb.OleDbParameter("TypID", System.Data.OleDb.OleDbType.Integer, 0, "TypID"),
																														 new System.Data.OleDb.OleDbParameter("Original_ObjektID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ObjektID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("Original_TypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TypID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_lastSend", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_lastSend", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_lastSend1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_lastSend", System.Data.DataRowVersion.Original, null)});
				// 
				// DAPrintLog
				// 
				this.DAPrintLog.DeleteCommand = this.oleDbDeleteCommand33;
				this.DAPrintLog.InsertCommand = this.oleDbInsertCommand33;
				this.DAPrintLog.SelectCommand = this.oleDbSelectCommand33;
				tableMappings = new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "PrintLog", new System.Data.Common.DataColumnMapping[] {
																																																																new System.Data.Common.DataColumnMapping("PrintID", "PrintID"),
																																																																new System.Data.Common.DataColumnMapping("YearID", "YearID"),
																																																																new System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
																																																																new System.Data.Common.DataColumnMapping("p_table", "p_table"),
																																																																new System.Data.Common.DataColumnMapping("p_id", "p_id"),
																																																																new System.Data.Common.DataColumnMapping("p_id_kopia", "p_id_kopia"),
																																																																new System.Data.Common.DataColumnMapping("p_zostava", "p_zostava"),
																																																																new System.Data.Common.DataColumnMapping("p_popis", "p_popis"),
																																																																new System.Data.Common.DataColumnMapping("p_cislo_listu", "p_cislo_listu"),
																																																																new System.Data.Common.DataColumnMapping("p_ask_values", "p_ask_values"),
																																																																new System.Data.Common.DataColumnMapping("p_datum_odoslania", "p_datum_odoslania")})};
				this.DAPrintLog.TableMappings.AddRange(tableMappings);
				this.DAPrintLog.UpdateCommand = this.oleDbUpdateCommand33;
				// 
				// oleDbDeleteCommand33
				// 
				this.oleDbDeleteCommand33.CommandText =  resources.GetString("oleDbDeleteCommand33.CommandText");
				this.oleDbDeleteCommand33.Connection = this.mainDBConnection;
				this.oleDbDeleteCommand33.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("Original_PrintID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_table", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_table", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_table", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_table", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_id", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_id", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_id_kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_id_kopia", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_id_kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_id_kopia", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zostava", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zostava", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zostava", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zostava", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_listu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_datum_odoslania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_datum_odoslania", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_datum_odoslania", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_odoslania", System.Data.DataRowVersion.Original, null)});
				// 
				// oleDbInsertCommand33
				// 
				this.oleDbInsertCommand33.CommandText =  resources.GetString("oleDbInsertCommand33.CommandText");
				this.oleDbInsertCommand33.Connection = this.mainDBConnection;
				this.oleDbInsertCommand33.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("PrintID", System.Data.OleDb.OleDbType.Integer, 0, "PrintID"),
																														 new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																														 new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
																														 new System.Data.OleDb.OleDbParameter("p_table", System.Data.OleDb.OleDbType.VarWChar, 0, "p_table"),
																														 new System.Data.OleDb.OleDbParameter("p_id", System.Data.OleDb.OleDbType.Integer, 0, "p_id"),
																														 new System.Data.OleDb.OleDbParameter("p_id_kopia", System.Data.OleDb.OleDbType.Integer, 0, "p_id_kopia"),
																														 new System.Data.OleDb.OleDbParameter("p_zostava", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zostava"),
																														 new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"),
																														 new System.Data.OleDb.OleDbParameter("p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_listu"),
																														 new System.Data.OleDb.OleDbParameter("p_ask_values", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ask_values"),
																														 new System.Data.OleDb.OleDbParameter("p_datum_odoslania", System.Data.OleDb.OleDbType.Date, 0, "p_datum_odoslania")});
				// 
				// oleDbSelectCommand33
				// 
				this.oleDbSelectCommand33.CommandText = "SELECT * FROM PrintLog";
				this.oleDbSelectCommand33.Connection = this.mainDBConnection;
				// 
				// oleDbUpdateCommand33
				// 
				this.oleDbUpdateCommand33.CommandText =  resources.GetString("oleDbUpdateCommand33.CommandText");
				this.oleDbUpdateCommand33.Connection = this.mainDBConnection;
				this.oleDbUpdateCommand33.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																														 new System.Data.OleDb.OleDbParameter("PrintID", System.Data.OleDb.OleDbType.Integer, 0, "PrintID"),
																														 new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
																														 new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
																														 new System.Data.OleDb.OleDbParameter("p_table", System.Data.OleDb.OleDbType.VarWChar, 0, "p_table"),
																														 new System.Data.OleDb.OleDbParameter("p_id", System.Data.OleDb.OleDbType.Integer, 0, "p_id"),
																														 new System.Data.OleDb.OleDbParameter("p_id_kopia", System.Data.OleDb.OleDbType.Integer, 0, "p_id_kopia"),
																														 new System.Data.OleDb.OleDbParameter("p_zostava", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zostava"),
																														 new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"),
																														 new System.Data.OleDb.OleDbParameter("p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, "p_cislo_listu"),
																														 new System.Data.OleDb.OleDbParameter("p_ask_values", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_ask_values"),
																														 new System.Data.OleDb.OleDbParameter("p_datum_odoslania", System.Data.OleDb.OleDbType.Date, 0, "p_datum_odoslania"),
																														 new System.Data.OleDb.OleDbParameter("Original_PrintID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_table", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_table", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_table", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_table", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_id", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_id", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_id_kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_id_kopia", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_id_kopia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_id_kopia", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_zostava", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_zostava", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_zostava", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_zostava", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_cislo_listu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_cislo_listu", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_cislo_listu", System.Data.DataRowVersion.Original, null),
																														 new System.Data.OleDb.OleDbParameter("IsNull_p_datum_odoslania", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, ((System.Byte)(0)), "p_datum_odoslania", System.Data.DataRowVersion.Original, true, null),
																														 new System.Data.OleDb.OleDbParameter("Original_p_datum_odoslania", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_datum_odoslania", System.Data.DataRowVersion.Original, null)});
				// 
				// DAKomisia
				// 
				this.DAKomisia.DeleteCommand = this.oleDbDeleteCommand34;
				this.DAKomisia.InsertCommand = this.oleDbInsertCommand34;
				this.DAKomisia.SelectCommand = this.oleDbSelectCommand34;
				tableMappings = new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "Komisia", new System.Data.Common.DataColumnMapping[] {
																																																																	new System.Data.Common.DataColumnMapping("KomisiaID", "KomisiaID"),
																																																																	new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
																																																																	new System.Data.Common.DataColumnMapping("Nazov", "Nazov"),
																																																																	new System.Data.Common.DataColumnMapping("Popis", "Popis"),
																																																																	new System.Data.Common.DataColumnMapping("UcebnaID", "UcebnaID"),
																																																																	new System.Data.Common.DataColumnMapping("MaxZiakovZaDen", "MaxZiakovZaDen"),
																																																																	new System.Data.Common.DataColumnMapping("p_predseda", "p_predseda"),
																																																																	new System.Data.Common.DataColumnMapping("p_predseda_ucitel", "p_predseda_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("MaxZiakovVBloku", "MaxZiakovVBloku"),
																																																																	new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci1", "p_skusajuci1"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci1_ucitel", "p_skusajuci1_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci2", "p_skusajuci2"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci2_ucitel", "p_skusajuci2_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci3", "p_skusajuci3"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci3_ucitel", "p_skusajuci3_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci4", "p_skusajuci4"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci4_ucitel", "p_skusajuci4_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci5", "p_skusajuci5"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci5_ucitel", "p_skusajuci5_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci6", "p_skusajuci6"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci6_ucitel", "p_skusajuci6_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci7", "p_skusajuci7"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci7_ucitel", "p_skusajuci7_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci8", "p_skusajuci8"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci8_ucitel", "p_skusajuci8_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_platnost_od", "p_platnost_od"),
																																																																	new System.Data.Common.DataColumnMapping("p_platnost_do", "p_platnost_do"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet1", "p_suvisiaci_predmet1"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet2", "p_suvisiaci_predmet2"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet3", "p_suvisiaci_predmet3"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet4", "p_suvisiaci_predmet4"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet5", "p_suvisiaci_predmet5"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet6", "p_suvisiaci_predmet6"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet7", "p_suvisiaci_predmet7"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet8", "p_suvisiaci_predmet8"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet9", "p_suvisiaci_predmet9"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet10", "p_suvisiaci_predmet10"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet11", "p_suvisiaci_predmet11"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet12", "p_suvisiaci_predmet12"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet13", "p_suvisiaci_predmet13"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet14", "p_suvisiaci_predmet14"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet15", "p_suvisiaci_predmet15"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet16", "p_suvisiaci_predmet16"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet17", "p_suvisiaci_predmet17"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet18", "p_suvisiaci_predmet18"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet19", "p_suvisiaci_predmet19"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet20", "p_suvisiaci_predmet20"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet21", "p_suvisiaci_predmet21"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet22", "p_suvisiaci_predmet22"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet23", "p_suvisiaci_predmet23"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet24", "p_suvisiaci_predmet24"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet25", "p_suvisiaci_predmet25"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet26", "p_suvisiaci_predmet26"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet27", "p_suvisiaci_predmet27"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet28", "p_suvisiaci_predmet28"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet29", "p_suvisiaci_predmet29"),
																																																																	new System.Data.Common.DataColumnMapping("p_suvisiaci_predmet30", "p_suvisiaci_predmet30"),
																																																																	new System.Data.Common.DataColumnMapping("VyhodnoteniePauza", "VyhodnoteniePauza"),
																																																																	new System.Data.Common.DataColumnMapping("PripravaPocasVyhodnotenia", "PripravaPocasVyhodnotenia"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci9", "p_skusajuci9"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci9_ucitel", "p_skusajuci9_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci10", "p_skusajuci10"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci10_ucitel", "p_skusajuci10_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci11", "p_skusajuci11"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci11_ucitel", "p_skusajuci11_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci12", "p_skusajuci12"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci12_ucitel", "p_skusajuci12_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci13", "p_skusajuci13"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci13_ucitel", "p_skusajuci13_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci14", "p_skusajuci14"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci14_ucitel", "p_skusajuci14_ucitel"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci15", "p_skusajuci15"),
																																																																	new System.Data.Common.DataColumnMapping("p_skusajuci15_ucitel", "p_skusajuci15_ucitel")})};
				this.DAKomisia.TableMappings.AddRange(tableMappings);
				this.DAKomisia.UpdateCommand = this.oleDbUpdateCommand34;
				// 
				// oleDbDeleteCommand34
				// 
				this.oleDbDeleteCommand34.CommandText =  resources.GetString("oleDbDeleteCommand34.CommandText");
				this.oleDbDeleteCommand34.Connection = this.mainDBConnection;
			}
        }
    }
