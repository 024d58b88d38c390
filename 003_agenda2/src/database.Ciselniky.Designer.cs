namespace agenda2
{
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    
    
    public partial class database : System.ComponentModel.Component
    {
        private void InitializeComponentPart9() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            this.oleDbUpdateCommand4.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
                            new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, "p_meno"),
                            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
                            new System.Data.OleDb.OleDbParameter("p_nazovz", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovz"),
                            new System.Data.OleDb.OleDbParameter("p_nazov_vysved", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov_vysved"),
                            new System.Data.OleDb.OleDbParameter("p_minut_priprava_a", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_priprava_a"),
                            new System.Data.OleDb.OleDbParameter("p_minut_odpoved_a", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_odpoved_a"),
                            new System.Data.OleDb.OleDbParameter("p_minut_priprava_b", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_priprava_b"),
                            new System.Data.OleDb.OleDbParameter("p_minut_odpoved_b", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_odpoved_b"),
                            new System.Data.OleDb.OleDbParameter("p_minut_priprava_c", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_priprava_c"),
                            new System.Data.OleDb.OleDbParameter("p_minut_odpoved_c", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_odpoved_c"),
                            new System.Data.OleDb.OleDbParameter("p_maturita_ucebne", System.Data.OleDb.OleDbType.VarWChar, 0, "p_maturita_ucebne"),
                            new System.Data.OleDb.OleDbParameter("p_menoALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_menoALT"),
                            new System.Data.OleDb.OleDbParameter("p_nazov_vysvedALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov_vysvedALT"),
                            new System.Data.OleDb.OleDbParameter("p_neratatdoprospechu", System.Data.OleDb.OleDbType.Integer, 0, "p_neratatdoprospechu"),
                            new System.Data.OleDb.OleDbParameter("p_neklasifikovany_predmet", System.Data.OleDb.OleDbType.Integer, 0, "p_neklasifikovany_predmet"),
                            new System.Data.OleDb.OleDbParameter("p_maturita_nerozpisujesa", System.Data.OleDb.OleDbType.Integer, 0, "p_maturita_nerozpisujesa"),
                            new System.Data.OleDb.OleDbParameter("p_maturita_typ", System.Data.OleDb.OleDbType.Integer, 0, "p_maturita_typ"),
                            new System.Data.OleDb.OleDbParameter("p_maturitny_predmet", System.Data.OleDb.OleDbType.Integer, 0, "p_maturitny_predmet"),
                            new System.Data.OleDb.OleDbParameter("p_nasa_skola_a", System.Data.OleDb.OleDbType.Integer, 0, "p_nasa_skola_a"),
                            new System.Data.OleDb.OleDbParameter("p_nasa_skola_b", System.Data.OleDb.OleDbType.Integer, 0, "p_nasa_skola_b"),
                            new System.Data.OleDb.OleDbParameter("p_nasa_skola_c", System.Data.OleDb.OleDbType.Integer, 0, "p_nasa_skola_c"),
                            new System.Data.OleDb.OleDbParameter("p_nasa_skola_", System.Data.OleDb.OleDbType.Integer, 0, "p_nasa_skola_"),
                            new System.Data.OleDb.OleDbParameter("p_minut_priprava_", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_priprava_"),
                            new System.Data.OleDb.OleDbParameter("p_minut_odpoved_", System.Data.OleDb.OleDbType.Integer, 0, "p_minut_odpoved_"),
                            new System.Data.OleDb.OleDbParameter("p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, "p_vyprsal_v_roku"),
                            new System.Data.OleDb.OleDbParameter("p_vyucovaci_jazyk", System.Data.OleDb.OleDbType.Integer, 0, "p_vyucovaci_jazyk"),
                            new System.Data.OleDb.OleDbParameter("p_maturita_moze_byt_stvrty", System.Data.OleDb.OleDbType.Integer, 0, "p_maturita_moze_byt_stvrty"),
                            new System.Data.OleDb.OleDbParameter("p_vzdelavacia_oblast", System.Data.OleDb.OleDbType.VarWChar, 0, "p_vzdelavacia_oblast"),
                            new System.Data.OleDb.OleDbParameter("p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, "p_www_hide"),
                            new System.Data.OleDb.OleDbParameter("p_skolsky_vzd_program", System.Data.OleDb.OleDbType.Integer, 0, "p_skolsky_vzd_program"),
                            new System.Data.OleDb.OleDbParameter("p_typ_teoria_prax", System.Data.OleDb.OleDbType.Integer, 0, "p_typ_teoria_prax"),
                            new System.Data.OleDb.OleDbParameter("OddelenieID", System.Data.OleDb.OleDbType.Integer, 0, "OddelenieID"),
                            new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_meno", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovz", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovz", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovz", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovz", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov_vysved", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov_vysved", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov_vysved", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_vysved", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_priprava_a", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_priprava_a", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_priprava_a", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_priprava_a", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_odpoved_a", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_a", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_odpoved_a", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_a", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_priprava_b", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_priprava_b", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_priprava_b", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_priprava_b", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_odpoved_b", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_b", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_odpoved_b", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_b", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_priprava_c", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_priprava_c", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_priprava_c", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_priprava_c", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_odpoved_c", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_c", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_odpoved_c", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_c", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_maturita_ucebne", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_maturita_ucebne", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_maturita_ucebne", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_maturita_ucebne", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_menoALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_menoALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_menoALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_menoALT", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov_vysvedALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov_vysvedALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov_vysvedALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov_vysvedALT", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_neratatdoprospechu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_neratatdoprospechu", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_neratatdoprospechu", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neratatdoprospechu", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_neklasifikovany_predmet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_neklasifikovany_predmet", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_neklasifikovany_predmet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_neklasifikovany_predmet", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_maturita_nerozpisujesa", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_maturita_nerozpisujesa", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_maturita_nerozpisujesa", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_maturita_nerozpisujesa", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_maturita_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_maturita_typ", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_maturita_typ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_maturita_typ", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_maturitny_predmet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_maturitny_predmet", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_maturitny_predmet", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_maturitny_predmet", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nasa_skola_a", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nasa_skola_a", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nasa_skola_a", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nasa_skola_a", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nasa_skola_b", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nasa_skola_b", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nasa_skola_b", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nasa_skola_b", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nasa_skola_c", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nasa_skola_c", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nasa_skola_c", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nasa_skola_c", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nasa_skola_", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nasa_skola_", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nasa_skola_", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nasa_skola_", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_priprava_", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_priprava_", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_priprava_", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_priprava_", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_minut_odpoved_", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_minut_odpoved_", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_minut_odpoved_", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyprsal_v_roku", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_vyprsal_v_roku", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyprsal_v_roku", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_vyucovaci_jazyk", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vyucovaci_jazyk", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_vyucovaci_jazyk", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vyucovaci_jazyk", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_maturita_moze_byt_stvrty", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_maturita_moze_byt_stvrty", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_maturita_moze_byt_stvrty", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_maturita_moze_byt_stvrty", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_vzdelavacia_oblast", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_vzdelavacia_oblast", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_vzdelavacia_oblast", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_vzdelavacia_oblast", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_www_hide", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_www_hide", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_skolsky_vzd_program", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_skolsky_vzd_program", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skolsky_vzd_program", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skolsky_vzd_program", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_typ_teoria_prax", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_typ_teoria_prax", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_typ_teoria_prax", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_typ_teoria_prax", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_OddelenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "OddelenieID", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_OddelenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OddelenieID", System.Data.DataRowVersion.Original, null)});
            this.DAInventarTyp.DeleteCommand = this.oleDbDeleteCommand6;
            this.DAInventarTyp.InsertCommand = this.oleDbInsertCommand6;
            this.DAInventarTyp.SelectCommand = this.oleDbSelectCommand6;
            this.DAInventarTyp.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "InventarTyp", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("InventarTypID", "InventarTypID"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("p_popis", "p_popis")})});
            this.DAInventarTyp.UpdateCommand = this.oleDbUpdateCommand6;
            // 
            // oleDbDeleteCommand6
            // 
            this.oleDbDeleteCommand6.CommandText = "DELETE FROM `InventarTyp` WHERE ((`InventarTypID` = ?) AND ((? = 1 AND `p_nazov` I" +
                "S NULL) OR (`p_nazov` = ?)) AND ((? = 1 AND `p_popis` IS NULL) OR (`p_popis` = " +
                "?)))";
            this.oleDbDeleteCommand6.Connection = mainDBConnection;
            this.oleDbDeleteCommand6.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("Original_InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "InventarTypID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand6
            // 
            this.oleDbInsertCommand6.CommandText = "INSERT INTO `InventarTyp` (`InventarTypID`, `p_nazov`, `p_popis`) VALUES (?, ?, ?)";
            this.oleDbInsertCommand6.Connection = mainDBConnection;
            this.oleDbInsertCommand6.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, "InventarTypID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis")});
            // 
            // oleDbSelectCommand6
            // 
            this.oleDbSelectCommand6.CommandText = "SELECT InventarTypID, p_nazov, p_popis FROM InventarTyp";
            this.oleDbSelectCommand6.Connection = mainDBConnection;
            // 
            // oleDbUpdateCommand6
            // 
            this.oleDbUpdateCommand6.CommandText = resources.GetString("oleDbUpdateCommand6.CommandText");
            this.oleDbUpdateCommand6.Connection = mainDBConnection;
            this.oleDbUpdateCommand6.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, "InventarTypID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, "p_popis"),
                            new System.Data.OleDb.OleDbParameter("Original_InventarTypID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "InventarTypID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_popis", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_popis", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_popis", System.Data.DataRowVersion.Original, null)});
            this.DAStat.DeleteCommand = this.oleDbDeleteCommand7;
            this.DAStat.InsertCommand = this.oleDbInsertCommand7;
            this.DAStat.SelectCommand = this.oleDbSelectCommand7;
            this.DAStat.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Stat", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("StatID", "StatID"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
                                        new System.Data.Common.DataColumnMapping("p_nazovALT", "p_nazovALT")})});
            this.DAStat.UpdateCommand = this.oleDbUpdateCommand7;
            // 
            // oleDbDeleteCommand7
            // 
            this.oleDbDeleteCommand7.CommandText = resources.GetString("oleDbDeleteCommand7.CommandText");
            this.oleDbDeleteCommand7.Connection = mainDBConnection;
            this.oleDbDeleteCommand7.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("Original_StatID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StatID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand7
            // 
            this.oleDbInsertCommand7.CommandText = "INSERT INTO `Stat` (`StatID`, `p_nazov`, `p_skratka`, `p_nazovALT`) VALUES (?, ?, ?, ?)";
            this.oleDbInsertCommand7.Connection = mainDBConnection;
            this.oleDbInsertCommand7.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("StatID", System.Data.OleDb.OleDbType.Integer, 0, "StatID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
                            new System.Data.OleDb.OleDbParameter("p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovALT")});
            // 
            // oleDbSelectCommand7
            // 
            this.oleDbSelectCommand7.CommandText = "SELECT * FROM Stat";
            this.oleDbSelectCommand7.Connection = mainDBConnection;
            // 
            // oleDbUpdateCommand7
            // 
            this.oleDbUpdateCommand7.CommandText = resources.GetString("oleDbUpdateCommand7.CommandText");
            this.oleDbUpdateCommand7.Connection = mainDBConnection;
            this.oleDbUpdateCommand7.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("StatID", System.Data.OleDb.OleDbType.Integer, 0, "StatID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
                            new System.Data.OleDb.OleDbParameter("p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovALT"),
                            new System.Data.OleDb.OleDbParameter("Original_StatID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StatID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, null)});
            this.DATitul.DeleteCommand = this.oleDbDeleteCommand8;
            this.DATitul.InsertCommand = this.oleDbInsertCommand8;
            this.DATitul.SelectCommand = this.oleDbSelectCommand8;
            this.DATitul.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Titul", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("p_pozicia", "p_pozicia"),
                                        new System.Data.Common.DataColumnMapping("p_skratka", "p_skratka"),
                                        new System.Data.Common.DataColumnMapping("TitulID", "TitulID")})});
            this.DATitul.UpdateCommand = this.oleDbUpdateCommand8;
            // 
            // oleDbDeleteCommand8
            // 
            this.oleDbDeleteCommand8.CommandText = "DELETE FROM Titul WHERE (TitulID = ?) AND (p_nazov = ? OR ? IS NULL AND p_nazov IS" +
                " NULL) AND (p_pozicia = ? OR ? IS NULL AND p_pozicia IS NULL) AND (p_skratka = ?" +
                " OR ? IS NULL AND p_skratka IS NULL)";
            this.oleDbDeleteCommand8.Connection = mainDBConnection;
            this.oleDbDeleteCommand8.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("Original_TitulID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TitulID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_pozicia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicia", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_pozicia1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicia", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand8
            // 
            this.oleDbInsertCommand8.CommandText = "INSERT INTO Titul(p_nazov, p_pozicia, p_skratka, TitulID) VALUES (?, ?, ?, ?)";
            this.oleDbInsertCommand8.Connection = mainDBConnection;
            this.oleDbInsertCommand8.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 50, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("p_pozicia", System.Data.OleDb.OleDbType.Integer, 0, "p_pozicia"),
                            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 20, "p_skratka"),
                            new System.Data.OleDb.OleDbParameter("TitulID", System.Data.OleDb.OleDbType.Integer, 0, "TitulID")});
            // 
            // oleDbSelectCommand8
            // 
            this.oleDbSelectCommand8.CommandText = "SELECT p_nazov, p_pozicia, p_skratka, TitulID FROM Titul";
            this.oleDbSelectCommand8.Connection = mainDBConnection;
            // 
            // oleDbUpdateCommand8
            // 
            this.oleDbUpdateCommand8.CommandText = resources.GetString("oleDbUpdateCommand8.CommandText");
            this.oleDbUpdateCommand8.Connection = mainDBConnection;
            this.oleDbUpdateCommand8.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 50, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("p_pozicia", System.Data.OleDb.OleDbType.Integer, 0, "p_pozicia"),
                            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 20, "p_skratka"),
                            new System.Data.OleDb.OleDbParameter("TitulID", System.Data.OleDb.OleDbType.Integer, 0, "TitulID"),
                            new System.Data.OleDb.OleDbParameter("Original_TitulID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TitulID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_pozicia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicia", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_pozicia1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pozicia", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_skratka1", System.Data.OleDb.OleDbType.VarWChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null)});
            this.DAKraj.DeleteCommand = this.oleDbDeleteCommand9;
            this.DAKraj.InsertCommand = this.oleDbInsertCommand9;
            this.DAKraj.SelectCommand = this.oleDbSelectCommand9;
            this.DAKraj.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Kraj", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("KrajID", "KrajID"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("StatID", "StatID"),
                                        new System.Data.Common.DataColumnMapping("p_nazovALT", "p_nazovALT")})});
            this.DAKraj.UpdateCommand = this.oleDbUpdateCommand9;
            // 
            // oleDbDeleteCommand9
            // 
            this.oleDbDeleteCommand9.CommandText = resources.GetString("oleDbDeleteCommand9.CommandText");
            this.oleDbDeleteCommand9.Connection = mainDBConnection;
            this.oleDbDeleteCommand9.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("Original_KrajID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KrajID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_StatID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StatID", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_StatID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StatID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand9
            // 
            this.oleDbInsertCommand9.CommandText = "INSERT INTO `Kraj` (`KrajID`, `p_nazov`, `StatID`, `p_nazovALT`) VALUES (?, ?, ?" +
                ", ?)";
            this.oleDbInsertCommand9.Connection = mainDBConnection;
            this.oleDbInsertCommand9.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("KrajID", System.Data.OleDb.OleDbType.Integer, 0, "KrajID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("StatID", System.Data.OleDb.OleDbType.Integer, 0, "StatID"),
                            new System.Data.OleDb.OleDbParameter("p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovALT")});
            // 
            // oleDbSelectCommand9
            // 
            this.oleDbSelectCommand9.CommandText = "SELECT * FROM Kraj";
            this.oleDbSelectCommand9.Connection = mainDBConnection;
            // 
            // oleDbUpdateCommand9
            // 
            this.oleDbUpdateCommand9.CommandText = resources.GetString("oleDbUpdateCommand9.CommandText");
            this.oleDbUpdateCommand9.Connection = mainDBConnection;
            this.oleDbUpdateCommand9.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("KrajID", System.Data.OleDb.OleDbType.Integer, 0, "KrajID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("StatID", System.Data.OleDb.OleDbType.Integer, 0, "StatID"),
                            new System.Data.OleDb.OleDbParameter("p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovALT"),
                            new System.Data.OleDb.OleDbParameter("Original_KrajID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KrajID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_StatID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StatID", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_StatID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StatID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, null)});
            this.DAOkres.DeleteCommand = this.oleDbDeleteCommand10;
            this.DAOkres.InsertCommand = this.oleDbInsertCommand10;
            this.DAOkres.SelectCommand = this.oleDbSelectCommand10;
            this.DAOkres.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Okres", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("OkresID", "OkresID"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("KrajID", "KrajID"),
                                        new System.Data.Common.DataColumnMapping("p_nazovALT", "p_nazovALT")})});
            this.DAOkres.UpdateCommand = this.oleDbUpdateCommand10;
            // 
            // oleDbDeleteCommand10
            // 
            this.oleDbDeleteCommand10.CommandText = resources.GetString("oleDbDeleteCommand10.CommandText");
            this.oleDbDeleteCommand10.Connection = mainDBConnection;
            this.oleDbDeleteCommand10.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("Original_OkresID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OkresID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_KrajID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "KrajID", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_KrajID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KrajID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand10
            // 
            this.oleDbInsertCommand10.CommandText = "INSERT INTO `Okres` (`OkresID`, `p_nazov`, `KrajID`, `p_nazovALT`) VALUES (?, ?," +
                " ?, ?)";
            this.oleDbInsertCommand10.Connection = mainDBConnection;
            this.oleDbInsertCommand10.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("OkresID", System.Data.OleDb.OleDbType.Integer, 0, "OkresID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("KrajID", System.Data.OleDb.OleDbType.Integer, 0, "KrajID"),
                            new System.Data.OleDb.OleDbParameter("p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovALT")});
            // 
            // oleDbSelectCommand10
            // 
            this.oleDbSelectCommand10.CommandText = "SELECT * FROM Okres";
            this.oleDbSelectCommand10.Connection = mainDBConnection;
            // 
            // oleDbUpdateCommand10
            // 
            this.oleDbUpdateCommand10.CommandText = resources.GetString("oleDbUpdateCommand10.CommandText");
            this.oleDbUpdateCommand10.Connection = mainDBConnection;
            this.oleDbUpdateCommand10.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                            new System.Data.OleDb.OleDbParameter("OkresID", System.Data.OleDb.OleDbType.Integer, 0, "OkresID"),
                            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
                            new System.Data.OleDb.OleDbParameter("KrajID", System.Data.OleDb.OleDbType.Integer, 0, "KrajID"),
                            new System.Data.OleDb.OleDbParameter("p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazovALT"),
                            new System.Data.OleDb.OleDbParameter("Original_OkresID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OkresID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_KrajID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "KrajID", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_KrajID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KrajID", System.Data.DataRowVersion.Original, null),
                            new System.Data.OleDb.OleDbParameter("IsNull_p_nazovALT", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, true, null),
                            new System.Data.OleDb.OleDbParameter("Original_p_nazovALT", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazovALT", System.Data.DataRowVersion.Original, null)});
            this.DANarodnost.DeleteCommand = this.oleDbDeleteCommand11;
            this.DANarodnost.InsertCommand = this.oleDbInsertCommand11;
            this.DANarodnost.SelectCommand = this.oleDbSelectCommand11;
            this.DANarodnost.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                            new System.Data.Common.DataTableMapping("Table", "Narodnost", new System.Data.Common.DataColumnMapping[] {
                                        new System.Data.Common.DataColumnMapping("NarodnostID", "NarodnostID"),
                                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                                        new System.Data.Common.DataColumnMapping("p_kod", "p_kod"),
                                        new System.Data.Common.DataColumnMapping("p_odbor", "p_odbor"),
                                        new System.Data.Common.DataColumnMapping("p_nazovALT", "p_nazovALT")})});
            this.DANarodnost.UpdateCommand = this.oleDbUpdateCommand11;
            // 
            // oleDbDeleteCommand11
            // 
            this.oleDbDeleteCommand11.CommandText = resources.GetString("oleDbDeleteCommand11.CommandText");
            this.oleDbDeleteCommand11.Connection = mainDBConnection;
        }
    }
}
