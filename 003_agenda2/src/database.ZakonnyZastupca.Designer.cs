namespace agenda2
{
    public partial class database : System.ComponentModel.Component
    {
        private void InitializeComponentPart40()
        {
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
            this.oleDbCommand26.CommandText = "INSERT INTO `Oddelenie` (`OddelenieID`, `p_nazov`, `p_skratka`, `UcitelID`) VALUES" +
                " (?, ?, ?, ?)";
            this.oleDbCommand26.Connection = this.mainDBConnection;
            this.oleDbCommand26.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("OddelenieID", System.Data.OleDb.OleDbType.Integer, 0, "OddelenieID"),
            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
            new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID")});
            this.oleDbCommand27.CommandText = "SELECT * FROM Oddelenie";
            this.oleDbCommand27.Connection = this.mainDBConnection;
            this.oleDbCommand28.CommandText = resources.GetString("oleDbCommand28.CommandText");
            this.oleDbCommand28.Connection = this.mainDBConnection;
            this.oleDbCommand28.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("OddelenieID", System.Data.OleDb.OleDbType.Integer, 0, "OddelenieID"),
            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
            new System.Data.OleDb.OleDbParameter("p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, "p_skratka"),
            new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
            new System.Data.OleDb.OleDbParameter("Original_OddelenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OddelenieID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_skratka", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_skratka", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_skratka", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null)});
            this.DAVysetrenie.DeleteCommand = this.oleDbCommand29;
            this.DAVysetrenie.InsertCommand = this.oleDbCommand30;
            this.DAVysetrenie.SelectCommand = this.oleDbCommand31;
            System.Data.Common.DataTableMapping vysetrenieMapping = new System.Data.Common.DataTableMapping("Table", "Vysetrenie", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("VysetrenieID", "VysetrenieID"),
                        new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                        new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                        new System.Data.Common.DataColumnMapping("p_druh", "p_druh"),
                        new System.Data.Common.DataColumnMapping("p_subdruh", "p_subdruh"),
                        new System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
                        new System.Data.Common.DataColumnMapping("p_rediagnostika", "p_rediagnostika"),
                        new System.Data.Common.DataColumnMapping("p_zaver", "p_zaver"),
                        new System.Data.Common.DataColumnMapping("p_lekar", "p_lekar")});
            this.DAVysetrenie.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            vysetrenieMapping});
            this.DAVysetrenie.UpdateCommand = this.oleDbCommand32;
            this.oleDbCommand29.CommandText = resources.GetString("oleDbCommand29.CommandText");
            this.oleDbCommand29.Connection = this.mainDBConnection;
            this.oleDbCommand29.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_VysetrenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VysetrenieID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_druh", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druh", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_druh", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_subdruh", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_subdruh", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_subdruh", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_subdruh", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_rediagnostika", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rediagnostika", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rediagnostika", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rediagnostika", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_lekar", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_lekar", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_lekar", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_lekar", System.Data.DataRowVersion.Original, null)});
            this.oleDbCommand30.CommandText = "INSERT INTO `Vysetrenie` (`VysetrenieID`, `StudentID`, `YearID`, `p_druh`, `p_sub" +
                "druh`, `p_datum`, `p_rediagnostika`, `p_zaver`, `p_lekar`) VALUES (?, ?, ?, ?, ?," +
                " ?, ?, ?, ?)";
            this.oleDbCommand30.Connection = this.mainDBConnection;
            this.oleDbCommand30.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("VysetrenieID", System.Data.OleDb.OleDbType.Integer, 0, "VysetrenieID"),
            new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("p_druh", System.Data.OleDb.OleDbType.Integer, 0, "p_druh"),
            new System.Data.OleDb.OleDbParameter("p_subdruh", System.Data.OleDb.OleDbType.VarWChar, 0, "p_subdruh"),
            new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
            new System.Data.OleDb.OleDbParameter("p_rediagnostika", System.Data.OleDb.OleDbType.Date, 0, "p_rediagnostika"),
            new System.Data.OleDb.OleDbParameter("p_zaver", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_zaver"),
            new System.Data.OleDb.OleDbParameter("p_lekar", System.Data.OleDb.OleDbType.Integer, 0, "p_lekar")});
            this.oleDbCommand31.CommandText = "SELECT * FROM Vysetrenie";
            this.oleDbCommand31.Connection = this.mainDBConnection;
            this.oleDbCommand32.CommandText = resources.GetString("oleDbCommand32.CommandText");
            this.oleDbCommand32.Connection = this.mainDBConnection;
            this.oleDbCommand32.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("VysetrenieID", System.Data.OleDb.OleDbType.Integer, 0, "VysetrenieID"),
            new System.Data.OleDb.OleDbParameter("StudentID", System.Data.OleDb.OleDbType.Integer, 0, "StudentID"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("p_druh", System.Data.OleDb.OleDbType.Integer, 0, "p_druh"),
            new System.Data.OleDb.OleDbParameter("p_subdruh", System.Data.OleDb.OleDbType.VarWChar, 0, "p_subdruh"),
            new System.Data.OleDb.OleDbParameter("p_datum", System.Data.OleDb.OleDbType.Date, 0, "p_datum"),
            new System.Data.OleDb.OleDbParameter("p_rediagnostika", System.Data.OleDb.OleDbType.Date, 0, "p_rediagnostika"),
            new System.Data.OleDb.OleDbParameter("p_zaver", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_zaver"),
            new System.Data.OleDb.OleDbParameter("p_lekar", System.Data.OleDb.OleDbType.Integer, 0, "p_lekar"),
            new System.Data.OleDb.OleDbParameter("Original_VysetrenieID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VysetrenieID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_druh", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_druh", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_druh", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_druh", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_subdruh", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_subdruh", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_subdruh", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_subdruh", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_rediagnostika", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rediagnostika", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rediagnostika", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rediagnostika", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_lekar", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_lekar", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_lekar", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_lekar", System.Data.DataRowVersion.Original, null)});
            this.DAZakonnyZastupca.DeleteCommand = this.oleDbCommand33;
            this.DAZakonnyZastupca.InsertCommand = this.oleDbCommand34;
            this.DAZakonnyZastupca.SelectCommand = this.oleDbCommand35;
            System.Data.Common.DataTableMapping zakonnyZastupcaMapping = new System.Data.Common.DataTableMapping("Table", "ZakonnyZastupca", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ZakonnyZastupcaID", "ZakonnyZastupcaID"),
                        new System.Data.Common.DataColumnMapping("YearID", "YearID"),
                        new System.Data.Common.DataColumnMapping("p_pravnicka_osoba", "p_pravnicka_osoba"),
                        new System.Data.Common.DataColumnMapping("p_nazov", "p_nazov"),
                        new System.Data.Common.DataColumnMapping("p_titul_pred", "p_titul_pred"),
                        new System.Data.Common.DataColumnMapping("p_meno", "p_meno"),
                        new System.Data.Common.DataColumnMapping("p_priezvisko", "p_priezvisko"),
                        new System.Data.Common.DataColumnMapping("p_titul_po", "p_titul_po"),
                        new System.Data.Common.DataColumnMapping("p_rodne_priezvisko", "p_rodne_priezvisko"),
                        new System.Data.Common.DataColumnMapping("p_domov_ulica", "p_domov_ulica"),
                        new System.Data.Common.DataColumnMapping("p_domov_psc", "p_domov_psc"),
                        new System.Data.Common.DataColumnMapping("p_domov_mesto", "p_domov_mesto"),
                        new System.Data.Common.DataColumnMapping("p_domov_telefon", "p_domov_telefon"),
                        new System.Data.Common.DataColumnMapping("p_prace_telefon", "p_prace_telefon"),
                        new System.Data.Common.DataColumnMapping("p_mobil", "p_mobil"),
                        new System.Data.Common.DataColumnMapping("p_email", "p_email"),
                        new System.Data.Common.DataColumnMapping("p_povolanie", "p_povolanie"),
                        new System.Data.Common.DataColumnMapping("p_zamestnanie", "p_zamestnanie"),
                        new System.Data.Common.DataColumnMapping("p_zamestnavatel", "p_zamestnavatel"),
                        new System.Data.Common.DataColumnMapping("p_poznamka", "p_poznamka"),
                        new System.Data.Common.DataColumnMapping("p_eduid", "p_eduid"),
                        new System.Data.Common.DataColumnMapping("p_datum_narodenia", "p_datum_narodenia"),
                        new System.Data.Common.DataColumnMapping("p_datum_umrtia", "p_datum_umrtia"),
                        new System.Data.Common.DataColumnMapping("p_rodne_cislo", "p_rodne_cislo"),
                        new System.Data.Common.DataColumnMapping("p_pohlavie", "p_pohlavie"),
                        new System.Data.Common.DataColumnMapping("p_narodnost", "p_narodnost"),
                        new System.Data.Common.DataColumnMapping("p_obcianstvo", "p_obcianstvo")});
            this.DAZakonnyZastupca.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            zakonnyZastupcaMapping});
            this.DAZakonnyZastupca.UpdateCommand = this.oleDbCommand36;
            this.oleDbCommand33.CommandText = resources.GetString("oleDbCommand33.CommandText");
            this.oleDbCommand33.Connection = this.mainDBConnection;
            this.oleDbCommand33.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_ZakonnyZastupcaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZakonnyZastupcaID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_pravnicka_osoba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pravnicka_osoba", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pravnicka_osoba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pravnicka_osoba", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_titul_pred", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_titul_pred", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_titul_pred", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_titul_pred", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_meno", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_priezvisko", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_priezvisko", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priezvisko", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_titul_po", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_titul_po", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_titul_po", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_titul_po", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_rodne_priezvisko", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodne_priezvisko", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rodne_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodne_priezvisko", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_ulica", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_ulica", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_ulica", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_psc", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_psc", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_psc", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_psc", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_mesto", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_mesto", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_mesto", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_mesto", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_telefon", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_telefon", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_telefon", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_prace_telefon", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_prace_telefon", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prace_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prace_telefon", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_mobil", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_mobil", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_mobil", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_mobil", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_email", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_email", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_povolanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_povolanie", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_povolanie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_povolanie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_zamestnanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zamestnanie", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zamestnanie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zamestnanie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_zamestnavatel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zamestnavatel", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zamestnavatel", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zamestnavatel", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_eduid", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_eduid", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_eduid", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_eduid", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum_narodenia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum_narodenia", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum_narodenia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_narodenia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum_umrtia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum_umrtia", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum_umrtia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_umrtia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_rodne_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodne_cislo", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rodne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodne_cislo", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_pohlavie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pohlavie", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pohlavie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pohlavie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_narodnost", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_narodnost", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_narodnost", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_narodnost", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_obcianstvo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_obcianstvo", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_obcianstvo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obcianstvo", System.Data.DataRowVersion.Original, null)});
            this.oleDbCommand34.CommandText = resources.GetString("oleDbCommand34.CommandText");
            this.oleDbCommand34.Connection = this.mainDBConnection;
            this.oleDbCommand34.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("ZakonnyZastupcaID", System.Data.OleDb.OleDbType.Integer, 0, "ZakonnyZastupcaID"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("p_pravnicka_osoba", System.Data.OleDb.OleDbType.Integer, 0, "p_pravnicka_osoba"),
            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
            new System.Data.OleDb.OleDbParameter("p_titul_pred", System.Data.OleDb.OleDbType.Integer, 0, "p_titul_pred"),
            new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, "p_meno"),
            new System.Data.OleDb.OleDbParameter("p_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, "p_priezvisko"),
            new System.Data.OleDb.OleDbParameter("p_titul_po", System.Data.OleDb.OleDbType.Integer, 0, "p_titul_po"),
            new System.Data.OleDb.OleDbParameter("p_rodne_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, "p_rodne_priezvisko"),
            new System.Data.OleDb.OleDbParameter("p_domov_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_ulica"),
            new System.Data.OleDb.OleDbParameter("p_domov_psc", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_psc"),
            new System.Data.OleDb.OleDbParameter("p_domov_mesto", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_mesto"),
            new System.Data.OleDb.OleDbParameter("p_domov_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_telefon"),
            new System.Data.OleDb.OleDbParameter("p_prace_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prace_telefon"),
            new System.Data.OleDb.OleDbParameter("p_mobil", System.Data.OleDb.OleDbType.VarWChar, 0, "p_mobil"),
            new System.Data.OleDb.OleDbParameter("p_email", System.Data.OleDb.OleDbType.VarWChar, 0, "p_email"),
            new System.Data.OleDb.OleDbParameter("p_povolanie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_povolanie"),
            new System.Data.OleDb.OleDbParameter("p_zamestnanie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zamestnanie"),
            new System.Data.OleDb.OleDbParameter("p_zamestnavatel", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zamestnavatel"),
            new System.Data.OleDb.OleDbParameter("p_poznamka", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_poznamka"),
            new System.Data.OleDb.OleDbParameter("p_eduid", System.Data.OleDb.OleDbType.VarWChar, 0, "p_eduid"),
            new System.Data.OleDb.OleDbParameter("p_datum_narodenia", System.Data.OleDb.OleDbType.Date, 0, "p_datum_narodenia"),
            new System.Data.OleDb.OleDbParameter("p_datum_umrtia", System.Data.OleDb.OleDbType.Date, 0, "p_datum_umrtia"),
            new System.Data.OleDb.OleDbParameter("p_rodne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_rodne_cislo"),
            new System.Data.OleDb.OleDbParameter("p_pohlavie", System.Data.OleDb.OleDbType.Integer, 0, "p_pohlavie"),
            new System.Data.OleDb.OleDbParameter("p_narodnost", System.Data.OleDb.OleDbType.Integer, 0, "p_narodnost"),
            new System.Data.OleDb.OleDbParameter("p_obcianstvo", System.Data.OleDb.OleDbType.Integer, 0, "p_obcianstvo")});
            this.oleDbCommand35.CommandText = "SELECT * FROM ZakonnyZastupca";
            this.oleDbCommand35.Connection = this.mainDBConnection;
            this.oleDbCommand36.CommandText = resources.GetString("oleDbCommand36.CommandText");
            this.oleDbCommand36.Connection = this.mainDBConnection;
            this.oleDbCommand36.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("ZakonnyZastupcaID", System.Data.OleDb.OleDbType.Integer, 0, "ZakonnyZastupcaID"),
            new System.Data.OleDb.OleDbParameter("YearID", System.Data.OleDb.OleDbType.Integer, 0, "YearID"),
            new System.Data.OleDb.OleDbParameter("p_pravnicka_osoba", System.Data.OleDb.OleDbType.Integer, 0, "p_pravnicka_osoba"),
            new System.Data.OleDb.OleDbParameter("p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, "p_nazov"),
            new System.Data.OleDb.OleDbParameter("p_titul_pred", System.Data.OleDb.OleDbType.Integer, 0, "p_titul_pred"),
            new System.Data.OleDb.OleDbParameter("p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, "p_meno"),
            new System.Data.OleDb.OleDbParameter("p_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, "p_priezvisko"),
            new System.Data.OleDb.OleDbParameter("p_titul_po", System.Data.OleDb.OleDbType.Integer, 0, "p_titul_po"),
            new System.Data.OleDb.OleDbParameter("p_rodne_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, "p_rodne_priezvisko"),
            new System.Data.OleDb.OleDbParameter("p_domov_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_ulica"),
            new System.Data.OleDb.OleDbParameter("p_domov_psc", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_psc"),
            new System.Data.OleDb.OleDbParameter("p_domov_mesto", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_mesto"),
            new System.Data.OleDb.OleDbParameter("p_domov_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, "p_domov_telefon"),
            new System.Data.OleDb.OleDbParameter("p_prace_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, "p_prace_telefon"),
            new System.Data.OleDb.OleDbParameter("p_mobil", System.Data.OleDb.OleDbType.VarWChar, 0, "p_mobil"),
            new System.Data.OleDb.OleDbParameter("p_email", System.Data.OleDb.OleDbType.VarWChar, 0, "p_email"),
            new System.Data.OleDb.OleDbParameter("p_povolanie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_povolanie"),
            new System.Data.OleDb.OleDbParameter("p_zamestnanie", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zamestnanie"),
            new System.Data.OleDb.OleDbParameter("p_zamestnavatel", System.Data.OleDb.OleDbType.VarWChar, 0, "p_zamestnavatel"),
            new System.Data.OleDb.OleDbParameter("p_poznamka", System.Data.OleDb.OleDbType.LongVarWChar, 0, "p_poznamka"),
            new System.Data.OleDb.OleDbParameter("p_eduid", System.Data.OleDb.OleDbType.VarWChar, 0, "p_eduid"),
            new System.Data.OleDb.OleDbParameter("p_datum_narodenia", System.Data.OleDb.OleDbType.Date, 0, "p_datum_narodenia"),
            new System.Data.OleDb.OleDbParameter("p_datum_umrtia", System.Data.OleDb.OleDbType.Date, 0, "p_datum_umrtia"),
            new System.Data.OleDb.OleDbParameter("p_rodne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, "p_rodne_cislo"),
            new System.Data.OleDb.OleDbParameter("p_pohlavie", System.Data.OleDb.OleDbType.Integer, 0, "p_pohlavie"),
            new System.Data.OleDb.OleDbParameter("p_narodnost", System.Data.OleDb.OleDbType.Integer, 0, "p_narodnost"),
            new System.Data.OleDb.OleDbParameter("p_obcianstvo", System.Data.OleDb.OleDbType.Integer, 0, "p_obcianstvo"),
            new System.Data.OleDb.OleDbParameter("Original_ZakonnyZastupcaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZakonnyZastupcaID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_YearID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "YearID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_pravnicka_osoba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pravnicka_osoba", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pravnicka_osoba", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pravnicka_osoba", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_nazov", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_nazov", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_nazov", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_titul_pred", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_titul_pred", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_titul_pred", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_titul_pred", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_meno", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_meno", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_meno", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_priezvisko", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_priezvisko", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_priezvisko", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_titul_po", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_titul_po", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_titul_po", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_titul_po", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_rodne_priezvisko", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodne_priezvisko", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rodne_priezvisko", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodne_priezvisko", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_ulica", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_ulica", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_ulica", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_ulica", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_psc", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_psc", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_psc", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_psc", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_mesto", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_mesto", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_mesto", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_mesto", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_domov_telefon", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_domov_telefon", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_domov_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_domov_telefon", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_prace_telefon", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_prace_telefon", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_prace_telefon", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_prace_telefon", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_mobil", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_mobil", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_mobil", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_mobil", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_email", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_email", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_email", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_povolanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_povolanie", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_povolanie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_povolanie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_zamestnanie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zamestnanie", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zamestnanie", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zamestnanie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_zamestnavatel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_zamestnavatel", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_zamestnavatel", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_zamestnavatel", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_eduid", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_eduid", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_eduid", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_eduid", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum_narodenia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum_narodenia", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum_narodenia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_narodenia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum_umrtia", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum_umrtia", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum_umrtia", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum_umrtia", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_rodne_cislo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_rodne_cislo", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_rodne_cislo", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_rodne_cislo", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_pohlavie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_pohlavie", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_pohlavie", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_pohlavie", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_narodnost", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_narodnost", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_narodnost", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_narodnost", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_obcianstvo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_obcianstvo", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_obcianstvo", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_obcianstvo", System.Data.DataRowVersion.Original, null)});
            this.DARISCall.DeleteCommand = this.oleDbCommand37;
            this.DARISCall.InsertCommand = this.oleDbCommand38;
            this.DARISCall.SelectCommand = this.oleDbCommand39;
            System.Data.Common.DataTableMapping risCallMapping = new System.Data.Common.DataTableMapping("Table", "RISCall", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("RISCallID", "RISCallID"),
                        new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID"),
                        new System.Data.Common.DataColumnMapping("p_datum", "p_datum"),
                        new System.Data.Common.DataColumnMapping("p_request_type", "p_request_type"),
                        new System.Data.Common.DataColumnMapping("p_request_data", "p_request_data"),
                        new System.Data.Common.DataColumnMapping("p_guid", "p_guid"),
                        new System.Data.Common.DataColumnMapping("p_last_get", "p_last_get"),
                        new System.Data.Common.DataColumnMapping("p_last_response", "p_last_response"),
                        new System.Data.Common.DataColumnMapping("p_response_data", "p_response_data"),
                        new System.Data.Common.DataColumnMapping("p_data", "p_data")});
            this.DARISCall.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            risCallMapping});
            this.DARISCall.UpdateCommand = this.oleDbCommand40;
            this.oleDbCommand37.CommandText = resources.GetString("oleDbCommand37.CommandText");
            this.oleDbCommand37.Connection = this.mainDBConnection;
            this.oleDbCommand37.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_RISCallID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RISCallID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_datum", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_datum", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_datum", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_request_type", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_request_type", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_request_type", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_request_type", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_guid", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_guid", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_guid", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_guid", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_last_get", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_last_get", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_last_get", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_last_get", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_p_last_response", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "p_last_response", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_p_last_response", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "p_last_response", System.Data.DataRowVersion.Original, null)});
        }
    }
}
