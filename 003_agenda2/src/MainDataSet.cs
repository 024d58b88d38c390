/*
 * Re-links the dataset's typed table fields to the tables now in its Tables collection, and can
 * optionally have each table run its own InitVars. For each of 99 table names, the method looks
 * the table up by name, casts it to the matching typed class and stores the reference in that
 * table's private field. When initTable is true and the lookup found a table, it also calls that
 * table's InitVars. The blocks share only the dataset's Tables collection and each writes only its
 * own field, so they do not depend on one another. A name with no matching table in the collection
 * leaves its field null instead of failing.
 */
namespace agenda2 {
    
    
    public partial class MainDataSet : global::System.Data.DataSet {
        /// <summary>
        /// Every field is assigned whatever initTable is; the flag only decides whether each
        /// table's InitVars runs. For example, with initTable false and a table named Cinnost
        /// present, tableCinnost is set and nothing else happens for it. With initTable true and no
        /// Cinnost table, tableCinnost becomes null and its InitVars call is skipped.
        /// DebuggerNonUserCode makes debuggers with Just My Code on step over this method, so set
        /// breakpoints inside the table classes instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            // The key must equal the table's TableName. If the table were renamed in the schema
            // but not here, the indexer would return null and tableCinnost would quietly become
            // null. The cast of a null reference succeeds, so the mismatch shows up only later,
            // when the field is used.
            this.tableCinnost = ((CinnostDataTable)(this.Tables["Cinnost"]));
            // Comparing with true is the same as testing initTable by itself. A false value skips
            // only the nested call, never the assignment above, so the field reference is
            // refreshed either way.
            if ((initTable == true)) {
                // This guards against a dataset that has no table under this name. In that case
                // the indexer gave null, and calling InitVars on it would throw
                // NullReferenceException and stop the remaining blocks.
                if ((this.tableCinnost != null)) {
                    // The table's own InitVars lives in its table class. It runs only after the
                    // field already holds the same table object, and an exception thrown from it
                    // ends this method with every later field unchanged.
                    this.tableCinnost.InitVars();
                }
            }
            // This is the same three-part pattern for Cinnost_ucitel: the name key, the cast type
            // and the field all have to agree. The underscore belongs to both the key and the
            // class name, so it must stay exactly as written.
            this.tableCinnost_ucitel = ((Cinnost_ucitelDataTable)(this.Tables["Cinnost_ucitel"]));
            if ((initTable == true)) {
                if ((this.tableCinnost_ucitel != null)) {
                    this.tableCinnost_ucitel.InitVars();
                }
            }
            // Because each block reads one name and writes one field, whole blocks can be
            // reordered, added or removed without affecting the others. The one exception is when
            // an earlier cast or InitVars call throws.
            this.tableFirma = ((FirmaDataTable)(this.Tables["Firma"]));
            if ((initTable == true)) {
                if ((this.tableFirma != null)) {
                    this.tableFirma.InitVars();
                }
            }
            // The explicit cast, unlike an as-cast, throws InvalidCastException when a table
            // stored as InventarTyp is not an InventarTypDataTable, for instance a plain
            // DataTable. Fields assigned in earlier blocks keep their new values, and the rest
            // keep their old ones.
            this.tableInventarTyp = ((InventarTypDataTable)(this.Tables["InventarTyp"]));
            if ((initTable == true)) {
                if ((this.tableInventarTyp != null)) {
                    this.tableInventarTyp.InitVars();
                }
            }
            // The field gets the reference to the table owned by this dataset, not a copy. Any
            // rows added through tableMailLog therefore appear in this.Tables["MailLog"] as well.
            this.tableMailLog = ((MailLogDataTable)(this.Tables["MailLog"]));
            if ((initTable == true)) {
                if ((this.tableMailLog != null)) {
                    this.tableMailLog.InitVars();
                }
            }
            // A table class added to the dataset needs its own block like this one. Without it,
            // that table's field is never refreshed here and keeps whatever it held before, which
            // is null on a fresh instance.
            this.tableNarodnost = ((NarodnostDataTable)(this.Tables["Narodnost"]));
            if ((initTable == true)) {
                if ((this.tableNarodnost != null)) {
                    this.tableNarodnost.InitVars();
                }
            }
            // The two nested ifs act like a single condition, initTable && tablePohlavie != null.
            // Merging them would not change behavior, because neither test has side effects.
            this.tablePohlavie = ((PohlavieDataTable)(this.Tables["Pohlavie"]));
            if ((initTable == true)) {
                if ((this.tablePohlavie != null)) {
                    this.tablePohlavie.InitVars();
                }
            }
            this.tablePremenne = ((PremenneDataTable)(this.Tables["Premenne"]));
            if ((initTable == true)) {
                if ((this.tablePremenne != null)) {
                    this.tablePremenne.InitVars();
                }
            }
            // Trace with initTable true when Stat is present: the lookup returns the
            // StatDataTable, the cast keeps the same reference, the null test passes, and
            // tableStat.InitVars runs before the next block starts.
            this.tableStat = ((StatDataTable)(this.Tables["Stat"]));
            if ((initTable == true)) {
                if ((this.tableStat != null)) {
                    this.tableStat.InitVars();
                }
            }
            // With initTable false, this block does nothing but the lookup and the cast, so the
            // method can be called just to re-point the fields after the collection has changed.
            this.tableUdalosti = ((UdalostiDataTable)(this.Tables["Udalosti"]));
            if ((initTable == true)) {
                if ((this.tableUdalosti != null)) {
                    this.tableUdalosti.InitVars();
                }
            }
            // The key and the class both start with a lowercase letter, agSettings. The string
            // must keep that exact spelling because it is matched against the table's name.
            this.tableagSettings = ((agSettingsDataTable)(this.Tables["agSettings"]));
            if ((initTable == true)) {
                if ((this.tableagSettings != null)) {
                    this.tableagSettings.InitVars();
                }
            }
            this.tableKraj = ((KrajDataTable)(this.Tables["Kraj"]));
            if ((initTable == true)) {
                if ((this.tableKraj != null)) {
                    this.tableKraj.InitVars();
                }
            }
            this.tableOkres = ((OkresDataTable)(this.Tables["Okres"]));
            if ((initTable == true)) {
                if ((this.tableOkres != null)) {
                    this.tableOkres.InitVars();
                }
            }
            this.tableZnamky = ((ZnamkyDataTable)(this.Tables["Znamky"]));
            if ((initTable == true)) {
                if ((this.tableZnamky != null)) {
                    this.tableZnamky.InitVars();
                }
            }
            this.tableLoginLog = ((LoginLogDataTable)(this.Tables["LoginLog"]));
            if ((initTable == true)) {
                if ((this.tableLoginLog != null)) {
                    this.tableLoginLog.InitVars();
                }
            }
            // The cast works only on the object's runtime type, so a PrimackyVysledokDataTable
            // registered under this name is accepted no matter how it was added to the collection.
            this.tablePrimackyVysledok = ((PrimackyVysledokDataTable)(this.Tables["PrimackyVysledok"]));
            if ((initTable == true)) {
                if ((this.tablePrimackyVysledok != null)) {
                    this.tablePrimackyVysledok.InitVars();
                }
            }
            // When Rights is missing and initTable is true, tableRights is set to null and the
            // InitVars call is skipped. Code that later dereferences tableRights without checking
            // for null will throw at that point.
            this.tableRights = ((RightsDataTable)(this.Tables["Rights"]));
            if ((initTable == true)) {
                if ((this.tableRights != null)) {
                    this.tableRights.InitVars();
                }
            }
            this.tableZamestnanecTyp = ((ZamestnanecTypDataTable)(this.Tables["ZamestnanecTyp"]));
            if ((initTable == true)) {
                if ((this.tableZamestnanecTyp != null)) {
                    this.tableZamestnanecTyp.InitVars();
                }
            }
            this.tableSkladUcebnic = ((SkladUcebnicDataTable)(this.Tables["SkladUcebnic"]));
            if ((initTable == true)) {
                if ((this.tableSkladUcebnic != null)) {
                    this.tableSkladUcebnic.InitVars();
                }
            }
            this.tableVyber = ((VyberDataTable)(this.Tables["Vyber"]));
            if ((initTable == true)) {
                if ((this.tableVyber != null)) {
                    this.tableVyber.InitVars();
                }
            }
            // The calls to InitVars happen in the order the blocks appear. When initTable is true,
            // StudentPredmet's InitVars runs after those of every table listed above it.
            this.tableStudentPredmet = ((StudentPredmetDataTable)(this.Tables["StudentPredmet"]));
            if ((initTable == true)) {
                if ((this.tableStudentPredmet != null)) {
                    this.tableStudentPredmet.InitVars();
                }
            }
            this.tableZaverecnaSprava = ((ZaverecnaSpravaDataTable)(this.Tables["ZaverecnaSprava"]));
            if ((initTable == true)) {
                if ((this.tableZaverecnaSprava != null)) {
                    this.tableZaverecnaSprava.InitVars();
                }
            }
            this.tableZvonenie = ((ZvonenieDataTable)(this.Tables["Zvonenie"]));
            if ((initTable == true)) {
                if ((this.tableZvonenie != null)) {
                    this.tableZvonenie.InitVars();
                }
            }
            this.tableZvonenieZvuk = ((ZvonenieZvukDataTable)(this.Tables["ZvonenieZvuk"]));
            if ((initTable == true)) {
                if ((this.tableZvonenieZvuk != null)) {
                    this.tableZvonenieZvuk.InitVars();
                }
            }
            this.tableZriadKruzok = ((ZriadKruzokDataTable)(this.Tables["ZriadKruzok"]));
            if ((initTable == true)) {
                if ((this.tableZriadKruzok != null)) {
                    this.tableZriadKruzok.InitVars();
                }
            }
            this.tableZriadUcebna = ((ZriadUcebnaDataTable)(this.Tables["ZriadUcebna"]));
            if ((initTable == true)) {
                if ((this.tableZriadUcebna != null)) {
                    this.tableZriadUcebna.InitVars();
                }
            }
            // The field is overwritten even when the new value is null, so an earlier reference to
            // a DochSystemParametre table that has since been removed from the collection is
            // dropped here.
            this.tableDochSystemParametre = ((DochSystemParametreDataTable)(this.Tables["DochSystemParametre"]));
            if ((initTable == true)) {
                if ((this.tableDochSystemParametre != null)) {
                    this.tableDochSystemParametre.InitVars();
                }
            }
            this.tablePristup = ((PristupDataTable)(this.Tables["Pristup"]));
            if ((initTable == true)) {
                if ((this.tablePristup != null)) {
                    this.tablePristup.InitVars();
                }
            }
            this.tablePristupCasy = ((PristupCasyDataTable)(this.Tables["PristupCasy"]));
            if ((initTable == true)) {
                if ((this.tablePristupCasy != null)) {
                    this.tablePristupCasy.InitVars();
                }
            }
            // PristupOsobaTerminal follows the same rule as the rest: the key, the cast type and
            // the field name all use the full name exactly as it stands.
            this.tablePristupOsobaTerminal = ((PristupOsobaTerminalDataTable)(this.Tables["PristupOsobaTerminal"]));
            if ((initTable == true)) {
                if ((this.tablePristupOsobaTerminal != null)) {
                    this.tablePristupOsobaTerminal.InitVars();
                }
            }
            this.tableTerminal = ((TerminalDataTable)(this.Tables["Terminal"]));
            if ((initTable == true)) {
                if ((this.tableTerminal != null)) {
                    this.tableTerminal.InitVars();
                }
            }
            this.tableZriadUcitel = ((ZriadUcitelDataTable)(this.Tables["ZriadUcitel"]));
            if ((initTable == true)) {
                if ((this.tableZriadUcitel != null)) {
                    this.tableZriadUcitel.InitVars();
                }
            }
            this.tableZnamkyExtra = ((ZnamkyExtraDataTable)(this.Tables["ZnamkyExtra"]));
            if ((initTable == true)) {
                if ((this.tableZnamkyExtra != null)) {
                    this.tableZnamkyExtra.InitVars();
                }
            }
            this.tableZriadObec = ((ZriadObecDataTable)(this.Tables["ZriadObec"]));
            if ((initTable == true)) {
                if ((this.tableZriadObec != null)) {
                    this.tableZriadObec.InitVars();
                }
            }
            // Each lookup goes through this.Tables, the collection of this dataset instance only.
            // Tables belonging to another DataSet are never picked up, even if they have the same
            // name.
            this.tableZriadRocnikStatistika = ((ZriadRocnikStatistikaDataTable)(this.Tables["ZriadRocnikStatistika"]));
            if ((initTable == true)) {
                if ((this.tableZriadRocnikStatistika != null)) {
                    this.tableZriadRocnikStatistika.InitVars();
                }
            }
            this.tableZriadSkola = ((ZriadSkolaDataTable)(this.Tables["ZriadSkola"]));
            if ((initTable == true)) {
                if ((this.tableZriadSkola != null)) {
                    this.tableZriadSkola.InitVars();
                }
            }
            this.tableZriadUcebnyPlan = ((ZriadUcebnyPlanDataTable)(this.Tables["ZriadUcebnyPlan"]));
            if ((initTable == true)) {
                if ((this.tableZriadUcebnyPlan != null)) {
                    this.tableZriadUcebnyPlan.InitVars();
                }
            }
            this.tableZriadOdbor = ((ZriadOdborDataTable)(this.Tables["ZriadOdbor"]));
            if ((initTable == true)) {
                if ((this.tableZriadOdbor != null)) {
                    this.tableZriadOdbor.InitVars();
                }
            }
            this.tableVcelicka = ((VcelickaDataTable)(this.Tables["Vcelicka"]));
            if ((initTable == true)) {
                if ((this.tableVcelicka != null)) {
                    this.tableVcelicka.InitVars();
                }
            }
            // A failure in any block stops the method right there. If the cast for Dochadzka
            // throws, tableDochadzka and the fields of all later blocks keep their previous
            // references.
            this.tableDochadzka = ((DochadzkaDataTable)(this.Tables["Dochadzka"]));
            if ((initTable == true)) {
                if ((this.tableDochadzka != null)) {
                    this.tableDochadzka.InitVars();
                }
            }
            this.tableZriadStudent = ((ZriadStudentDataTable)(this.Tables["ZriadStudent"]));
            if ((initTable == true)) {
                if ((this.tableZriadStudent != null)) {
                    this.tableZriadStudent.InitVars();
                }
            }
            this.tableSMS = ((SMSDataTable)(this.Tables["SMS"]));
            if ((initTable == true)) {
                if ((this.tableSMS != null)) {
                    this.tableSMS.InitVars();
                }
            }
            this.tableUraz = ((UrazDataTable)(this.Tables["Uraz"]));
            if ((initTable == true)) {
                if ((this.tableUraz != null)) {
                    this.tableUraz.InitVars();
                }
            }
            this.tableZnamkyUdalost = ((ZnamkyUdalostDataTable)(this.Tables["ZnamkyUdalost"]));
            if ((initTable == true)) {
                if ((this.tableZnamkyUdalost != null)) {
                    this.tableZnamkyUdalost.InitVars();
                }
            }
            // If initTable is true and this table's InitVars throws, tableMaturitaOpravna has
            // already been assigned. The field therefore points at a table whose own setup did not
            // finish.
            this.tableMaturitaOpravna = ((MaturitaOpravnaDataTable)(this.Tables["MaturitaOpravna"]));
            if ((initTable == true)) {
                if ((this.tableMaturitaOpravna != null)) {
                    this.tableMaturitaOpravna.InitVars();
                }
            }
            this.tableVysvedcenie = ((VysvedcenieDataTable)(this.Tables["Vysvedcenie"]));
            if ((initTable == true)) {
                if ((this.tableVysvedcenie != null)) {
                    this.tableVysvedcenie.InitVars();
                }
            }
            this.tableUcebnicaTyp = ((UcebnicaTypDataTable)(this.Tables["UcebnicaTyp"]));
            if ((initTable == true)) {
                if ((this.tableUcebnicaTyp != null)) {
                    this.tableUcebnicaTyp.InitVars();
                }
            }
            this.tableMaturita = ((MaturitaDataTable)(this.Tables["Maturita"]));
            if ((initTable == true)) {
                if ((this.tableMaturita != null)) {
                    this.tableMaturita.InitVars();
                }
            }
            this.tablePrimacky = ((PrimackyDataTable)(this.Tables["Primacky"]));
            if ((initTable == true)) {
                if ((this.tablePrimacky != null)) {
                    this.tablePrimacky.InitVars();
                }
            }
            // The null check uses the field just assigned rather than a second lookup, so exactly
            // one lookup by name is done per table per call.
            this.tableAbsolventskaSkuska = ((AbsolventskaSkuskaDataTable)(this.Tables["AbsolventskaSkuska"]));
            if ((initTable == true)) {
                if ((this.tableAbsolventskaSkuska != null)) {
                    this.tableAbsolventskaSkuska.InitVars();
                }
            }
            this.tableMaturitnaSkupina = ((MaturitnaSkupinaDataTable)(this.Tables["MaturitnaSkupina"]));
            if ((initTable == true)) {
                if ((this.tableMaturitnaSkupina != null)) {
                    this.tableMaturitnaSkupina.InitVars();
                }
            }
            this.tablePlatba = ((PlatbaDataTable)(this.Tables["Platba"]));
            if ((initTable == true)) {
                if ((this.tablePlatba != null)) {
                    this.tablePlatba.InitVars();
                }
            }
            this.tableUcebna = ((UcebnaDataTable)(this.Tables["Ucebna"]));
            if ((initTable == true)) {
                if ((this.tableUcebna != null)) {
                    this.tableUcebna.InitVars();
                }
            }
            this.tableUcebneOsnovy = ((UcebneOsnovyDataTable)(this.Tables["UcebneOsnovy"]));
            if ((initTable == true)) {
                if ((this.tableUcebneOsnovy != null)) {
                    this.tableUcebneOsnovy.InitVars();
                }
            }
            // Nothing here creates tables. If Dokument is absent, no table is added; the field
            // simply ends up null.
            this.tableDokument = ((DokumentDataTable)(this.Tables["Dokument"]));
            if ((initTable == true)) {
                if ((this.tableDokument != null)) {
                    this.tableDokument.InitVars();
                }
            }
            this.tablePlanPredmet = ((PlanPredmetDataTable)(this.Tables["PlanPredmet"]));
            if ((initTable == true)) {
                if ((this.tablePlanPredmet != null)) {
                    this.tablePlanPredmet.InitVars();
                }
            }
            this.tablePlanVzdelavaci = ((PlanVzdelavaciDataTable)(this.Tables["PlanVzdelavaci"]));
            if ((initTable == true)) {
                if ((this.tablePlanVzdelavaci != null)) {
                    this.tablePlanVzdelavaci.InitVars();
                }
            }
            this.tablePrintLog = ((PrintLogDataTable)(this.Tables["PrintLog"]));
            if ((initTable == true)) {
                if ((this.tablePrintLog != null)) {
                    this.tablePrintLog.InitVars();
                }
            }
            this.tableStudent = ((StudentDataTable)(this.Tables["Student"]));
            if ((initTable == true)) {
                if ((this.tableStudent != null)) {
                    this.tableStudent.InitVars();
                }
            }
            // Worked case with initTable false and Vseob absent: the indexer returns null, the
            // cast passes the null through, tableVseob becomes null, and the inner block is
            // skipped because of the flag.
            this.tableVseob = ((VseobDataTable)(this.Tables["Vseob"]));
            if ((initTable == true)) {
                if ((this.tableVseob != null)) {
                    this.tableVseob.InitVars();
                }
            }
            this.tableStudentProperty = ((StudentPropertyDataTable)(this.Tables["StudentProperty"]));
            if ((initTable == true)) {
                if ((this.tableStudentProperty != null)) {
                    this.tableStudentProperty.InitVars();
                }
            }
            this.tableInventar = ((InventarDataTable)(this.Tables["Inventar"]));
            if ((initTable == true)) {
                if ((this.tableInventar != null)) {
                    this.tableInventar.InitVars();
                }
            }
            this.tableStudentGlobal = ((StudentGlobalDataTable)(this.Tables["StudentGlobal"]));
            if ((initTable == true)) {
                if ((this.tableStudentGlobal != null)) {
                    this.tableStudentGlobal.InitVars();
                }
            }
            this.tableTitul = ((TitulDataTable)(this.Tables["Titul"]));
            if ((initTable == true)) {
                if ((this.tableTitul != null)) {
                    this.tableTitul.InitVars();
                }
            }
            // Because the method is internal, only code in this assembly can call it. The refresh
            // therefore stays under the control of the dataset's own code paths.
            this.tableBudova = ((BudovaDataTable)(this.Tables["Budova"]));
            if ((initTable == true)) {
                if ((this.tableBudova != null)) {
                    this.tableBudova.InitVars();
                }
            }
            this.tableKruzok = ((KruzokDataTable)(this.Tables["Kruzok"]));
            if ((initTable == true)) {
                if ((this.tableKruzok != null)) {
                    this.tableKruzok.InitVars();
                }
            }
            this.tablePredmet = ((PredmetDataTable)(this.Tables["Predmet"]));
            if ((initTable == true)) {
                if ((this.tablePredmet != null)) {
                    this.tablePredmet.InitVars();
                }
            }
            this.tableKruzokStudent = ((KruzokStudentDataTable)(this.Tables["KruzokStudent"]));
            if ((initTable == true)) {
                if ((this.tableKruzokStudent != null)) {
                    this.tableKruzokStudent.InitVars();
                }
            }
            this.tableKvalifC = ((KvalifCDataTable)(this.Tables["KvalifC"]));
            if ((initTable == true)) {
                if ((this.tableKvalifC != null)) {
                    this.tableKvalifC.InitVars();
                }
            }
            // The long names are used as they are in all three places. A typo in the key alone
            // compiles without error but gives null at run time.
            this.tableMaturitaPredmetStudent = ((MaturitaPredmetStudentDataTable)(this.Tables["MaturitaPredmetStudent"]));
            if ((initTable == true)) {
                if ((this.tableMaturitaPredmetStudent != null)) {
                    this.tableMaturitaPredmetStudent.InitVars();
                }
            }
            this.tableKvalifB = ((KvalifBDataTable)(this.Tables["KvalifB"]));
            if ((initTable == true)) {
                if ((this.tableKvalifB != null)) {
                    this.tableKvalifB.InitVars();
                }
            }
            this.tableSkoly = ((SkolyDataTable)(this.Tables["Skoly"]));
            if ((initTable == true)) {
                if ((this.tableSkoly != null)) {
                    this.tableSkoly.InitVars();
                }
            }
            this.tableKniznica = ((KniznicaDataTable)(this.Tables["Kniznica"]));
            if ((initTable == true)) {
                if ((this.tableKniznica != null)) {
                    this.tableKniznica.InitVars();
                }
            }
            this.tableKomisiaZaverAbsol = ((KomisiaZaverAbsolDataTable)(this.Tables["KomisiaZaverAbsol"]));
            if ((initTable == true)) {
                if ((this.tableKomisiaZaverAbsol != null)) {
                    this.tableKomisiaZaverAbsol.InitVars();
                }
            }
            // Blocks that come later get no special treatment. ZaverecnaSkuska is handled exactly
            // like the first table, and its position only matters when something above it throws.
            this.tableZaverecnaSkuska = ((ZaverecnaSkuskaDataTable)(this.Tables["ZaverecnaSkuska"]));
            if ((initTable == true)) {
                if ((this.tableZaverecnaSkuska != null)) {
                    this.tableZaverecnaSkuska.InitVars();
                }
            }
            this.tableUcitel = ((UcitelDataTable)(this.Tables["Ucitel"]));
            if ((initTable == true)) {
                if ((this.tableUcitel != null)) {
                    this.tableUcitel.InitVars();
                }
            }
            this.tableSkolenie = ((SkolenieDataTable)(this.Tables["Skolenie"]));
            if ((initTable == true)) {
                if ((this.tableSkolenie != null)) {
                    this.tableSkolenie.InitVars();
                }
            }
            this.tableKomisionalnaSkuska = ((KomisionalnaSkuskaDataTable)(this.Tables["KomisionalnaSkuska"]));
            if ((initTable == true)) {
                if ((this.tableKomisionalnaSkuska != null)) {
                    this.tableKomisionalnaSkuska.InitVars();
                }
            }
            this.tableKomisia = ((KomisiaDataTable)(this.Tables["Komisia"]));
            if ((initTable == true)) {
                if ((this.tableKomisia != null)) {
                    this.tableKomisia.InitVars();
                }
            }
            // When initTable is true and all 99 tables are present, this method makes 99 InitVars
            // calls, one per table, in the order of the blocks.
            this.tablePrimacieSkusky = ((PrimacieSkuskyDataTable)(this.Tables["PrimacieSkusky"]));
            if ((initTable == true)) {
                if ((this.tablePrimacieSkusky != null)) {
                    this.tablePrimacieSkusky.InitVars();
                }
            }
            this.tableSkolenieUcitel = ((SkolenieUcitelDataTable)(this.Tables["SkolenieUcitel"]));
            if ((initTable == true)) {
                if ((this.tableSkolenieUcitel != null)) {
                    this.tableSkolenieUcitel.InitVars();
                }
            }
            this.tableOdbor = ((OdborDataTable)(this.Tables["Odbor"]));
            if ((initTable == true)) {
                if ((this.tableOdbor != null)) {
                    this.tableOdbor.InitVars();
                }
            }
            this.tableStudentExtra = ((StudentExtraDataTable)(this.Tables["StudentExtra"]));
            if ((initTable == true)) {
                if ((this.tableStudentExtra != null)) {
                    this.tableStudentExtra.InitVars();
                }
            }
            this.tableTrieda = ((TriedaDataTable)(this.Tables["Trieda"]));
            if ((initTable == true)) {
                if ((this.tableTrieda != null)) {
                    this.tableTrieda.InitVars();
                }
            }
            // As in every block, the field is written before the flag is checked. This keeps the
            // references current even on calls that skip table setup.
            this.tableKnihaPozicka = ((KnihaPozickaDataTable)(this.Tables["KnihaPozicka"]));
            if ((initTable == true)) {
                if ((this.tableKnihaPozicka != null)) {
                    this.tableKnihaPozicka.InitVars();
                }
            }
            this.tableTematickyCelok = ((TematickyCelokDataTable)(this.Tables["TematickyCelok"]));
            if ((initTable == true)) {
                if ((this.tableTematickyCelok != null)) {
                    this.tableTematickyCelok.InitVars();
                }
            }
            this.tablePlanPrace = ((PlanPraceDataTable)(this.Tables["PlanPrace"]));
            if ((initTable == true)) {
                if ((this.tablePlanPrace != null)) {
                    this.tablePlanPrace.InitVars();
                }
            }
            this.tableKniznicaTyp = ((KniznicaTypDataTable)(this.Tables["KniznicaTyp"]));
            if ((initTable == true)) {
                if ((this.tableKniznicaTyp != null)) {
                    this.tableKniznicaTyp.InitVars();
                }
            }
            this.tableObjektProperty = ((ObjektPropertyDataTable)(this.Tables["ObjektProperty"]));
            if ((initTable == true)) {
                if ((this.tableObjektProperty != null)) {
                    this.tableObjektProperty.InitVars();
                }
            }
            // Skupina and SkupinaStudent, the next block, are separate entries with separate keys
            // and fields. Looking up one never assigns the other.
            this.tableSkupina = ((SkupinaDataTable)(this.Tables["Skupina"]));
            if ((initTable == true)) {
                if ((this.tableSkupina != null)) {
                    this.tableSkupina.InitVars();
                }
            }
            this.tableSkupinaStudent = ((SkupinaStudentDataTable)(this.Tables["SkupinaStudent"]));
            if ((initTable == true)) {
                if ((this.tableSkupinaStudent != null)) {
                    this.tableSkupinaStudent.InitVars();
                }
            }
            this.tableDovodPrerusenia = ((DovodPreruseniaDataTable)(this.Tables["DovodPrerusenia"]));
            if ((initTable == true)) {
                if ((this.tableDovodPrerusenia != null)) {
                    this.tableDovodPrerusenia.InitVars();
                }
            }
            this.tableOddelenie = ((OddelenieDataTable)(this.Tables["Oddelenie"]));
            if ((initTable == true)) {
                if ((this.tableOddelenie != null)) {
                    this.tableOddelenie.InitVars();
                }
            }
            this.tableVysetrenie = ((VysetrenieDataTable)(this.Tables["Vysetrenie"]));
            if ((initTable == true)) {
                if ((this.tableVysetrenie != null)) {
                    this.tableVysetrenie.InitVars();
                }
            }
            // If a table of this name were stored under a different DataTable subclass, the cast
            // would throw here. The three blocks after this one would then not run.
            this.tableZakonnyZastupca = ((ZakonnyZastupcaDataTable)(this.Tables["ZakonnyZastupca"]));
            if ((initTable == true)) {
                if ((this.tableZakonnyZastupca != null)) {
                    this.tableZakonnyZastupca.InitVars();
                }
            }
            this.tableRISCall = ((RISCallDataTable)(this.Tables["RISCall"]));
            if ((initTable == true)) {
                if ((this.tableRISCall != null)) {
                    this.tableRISCall.InitVars();
                }
            }
            this.tableUcitelRIS = ((UcitelRISDataTable)(this.Tables["UcitelRIS"]));
            if ((initTable == true)) {
                if ((this.tableUcitelRIS != null)) {
                    this.tableUcitelRIS.InitVars();
                }
            }
            this.tableObjektPropertyRok = ((ObjektPropertyRokDataTable)(this.Tables["ObjektPropertyRok"]));
            if ((initTable == true)) {
                if ((this.tableObjektPropertyRok != null)) {
                    this.tableObjektPropertyRok.InitVars();
                }
            }
            // This is the final block. Once it finishes without an exception, all 99 fields have
            // been assigned from the current collection, with null for any name that was not
            // found.
            this.tableStudentRIS = ((StudentRISDataTable)(this.Tables["StudentRIS"]));
            if ((initTable == true)) {
                if ((this.tableStudentRIS != null)) {
                    this.tableStudentRIS.InitVars();
                }
            }
        }
    }
}
