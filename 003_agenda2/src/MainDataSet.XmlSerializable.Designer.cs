namespace agenda2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Cinnost"] != null)) {
                    base.Tables.Add(new CinnostDataTable(ds.Tables["Cinnost"]));
                }
                if ((ds.Tables["Cinnost_ucitel"] != null)) {
                    base.Tables.Add(new Cinnost_ucitelDataTable(ds.Tables["Cinnost_ucitel"]));
                }
                if ((ds.Tables["Firma"] != null)) {
                    base.Tables.Add(new FirmaDataTable(ds.Tables["Firma"]));
                }
                if ((ds.Tables["InventarTyp"] != null)) {
                    base.Tables.Add(new InventarTypDataTable(ds.Tables["InventarTyp"]));
                }
                if ((ds.Tables["MailLog"] != null)) {
                    base.Tables.Add(new MailLogDataTable(ds.Tables["MailLog"]));
                }
                if ((ds.Tables["Narodnost"] != null)) {
                    base.Tables.Add(new NarodnostDataTable(ds.Tables["Narodnost"]));
                }
                if ((ds.Tables["Pohlavie"] != null)) {
                    base.Tables.Add(new PohlavieDataTable(ds.Tables["Pohlavie"]));
                }
                if ((ds.Tables["Premenne"] != null)) {
                    base.Tables.Add(new PremenneDataTable(ds.Tables["Premenne"]));
                }
                if ((ds.Tables["Stat"] != null)) {
                    base.Tables.Add(new StatDataTable(ds.Tables["Stat"]));
                }
                if ((ds.Tables["Udalosti"] != null)) {
                    base.Tables.Add(new UdalostiDataTable(ds.Tables["Udalosti"]));
                }
                if ((ds.Tables["agSettings"] != null)) {
                    base.Tables.Add(new agSettingsDataTable(ds.Tables["agSettings"]));
                }
                if ((ds.Tables["Kraj"] != null)) {
                    base.Tables.Add(new KrajDataTable(ds.Tables["Kraj"]));
                }
                if ((ds.Tables["Okres"] != null)) {
                    base.Tables.Add(new OkresDataTable(ds.Tables["Okres"]));
                }
                if ((ds.Tables["Znamky"] != null)) {
                    base.Tables.Add(new ZnamkyDataTable(ds.Tables["Znamky"]));
                }
                if ((ds.Tables["LoginLog"] != null)) {
                    base.Tables.Add(new LoginLogDataTable(ds.Tables["LoginLog"]));
                }
                if ((ds.Tables["PrimackyVysledok"] != null)) {
                    base.Tables.Add(new PrimackyVysledokDataTable(ds.Tables["PrimackyVysledok"]));
                }
                if ((ds.Tables["Rights"] != null)) {
                    base.Tables.Add(new RightsDataTable(ds.Tables["Rights"]));
                }
                if ((ds.Tables["ZamestnanecTyp"] != null)) {
                    base.Tables.Add(new ZamestnanecTypDataTable(ds.Tables["ZamestnanecTyp"]));
                }
                if ((ds.Tables["SkladUcebnic"] != null)) {
                    base.Tables.Add(new SkladUcebnicDataTable(ds.Tables["SkladUcebnic"]));
                }
                if ((ds.Tables["Vyber"] != null)) {
                    base.Tables.Add(new VyberDataTable(ds.Tables["Vyber"]));
                }
                if ((ds.Tables["StudentPredmet"] != null)) {
                    base.Tables.Add(new StudentPredmetDataTable(ds.Tables["StudentPredmet"]));
                }
                if ((ds.Tables["ZaverecnaSprava"] != null)) {
                    base.Tables.Add(new ZaverecnaSpravaDataTable(ds.Tables["ZaverecnaSprava"]));
                }
                if ((ds.Tables["Zvonenie"] != null)) {
                    base.Tables.Add(new ZvonenieDataTable(ds.Tables["Zvonenie"]));
                }
                if ((ds.Tables["ZvonenieZvuk"] != null)) {
                    base.Tables.Add(new ZvonenieZvukDataTable(ds.Tables["ZvonenieZvuk"]));
                }
                if ((ds.Tables["ZriadKruzok"] != null)) {
                    base.Tables.Add(new ZriadKruzokDataTable(ds.Tables["ZriadKruzok"]));
                }
                if ((ds.Tables["ZriadUcebna"] != null)) {
                    base.Tables.Add(new ZriadUcebnaDataTable(ds.Tables["ZriadUcebna"]));
                }
                if ((ds.Tables["DochSystemParametre"] != null)) {
                    base.Tables.Add(new DochSystemParametreDataTable(ds.Tables["DochSystemParametre"]));
                }
                if ((ds.Tables["Pristup"] != null)) {
                    base.Tables.Add(new PristupDataTable(ds.Tables["Pristup"]));
                }
                if ((ds.Tables["PristupCasy"] != null)) {
                    base.Tables.Add(new PristupCasyDataTable(ds.Tables["PristupCasy"]));
                }
                if ((ds.Tables["PristupOsobaTerminal"] != null)) {
                    base.Tables.Add(new PristupOsobaTerminalDataTable(ds.Tables["PristupOsobaTerminal"]));
                }
                if ((ds.Tables["Terminal"] != null)) {
                    base.Tables.Add(new TerminalDataTable(ds.Tables["Terminal"]));
                }
                if ((ds.Tables["ZriadUcitel"] != null)) {
                    base.Tables.Add(new ZriadUcitelDataTable(ds.Tables["ZriadUcitel"]));
                }
                if ((ds.Tables["ZnamkyExtra"] != null)) {
                    base.Tables.Add(new ZnamkyExtraDataTable(ds.Tables["ZnamkyExtra"]));
                }
                if ((ds.Tables["ZriadObec"] != null)) {
                    base.Tables.Add(new ZriadObecDataTable(ds.Tables["ZriadObec"]));
                }
                if ((ds.Tables["ZriadRocnikStatistika"] != null)) {
                    base.Tables.Add(new ZriadRocnikStatistikaDataTable(ds.Tables["ZriadRocnikStatistika"]));
                }
                if ((ds.Tables["ZriadSkola"] != null)) {
                    base.Tables.Add(new ZriadSkolaDataTable(ds.Tables["ZriadSkola"]));
                }
                if ((ds.Tables["ZriadUcebnyPlan"] != null)) {
                    base.Tables.Add(new ZriadUcebnyPlanDataTable(ds.Tables["ZriadUcebnyPlan"]));
                }
                if ((ds.Tables["ZriadOdbor"] != null)) {
                    base.Tables.Add(new ZriadOdborDataTable(ds.Tables["ZriadOdbor"]));
                }
                if ((ds.Tables["Vcelicka"] != null)) {
                    base.Tables.Add(new VcelickaDataTable(ds.Tables["Vcelicka"]));
                }
                if ((ds.Tables["Dochadzka"] != null)) {
                    base.Tables.Add(new DochadzkaDataTable(ds.Tables["Dochadzka"]));
                }
                if ((ds.Tables["ZriadStudent"] != null)) {
                    base.Tables.Add(new ZriadStudentDataTable(ds.Tables["ZriadStudent"]));
                }
                if ((ds.Tables["SMS"] != null)) {
                    base.Tables.Add(new SMSDataTable(ds.Tables["SMS"]));
                }
                if ((ds.Tables["Uraz"] != null)) {
                    base.Tables.Add(new UrazDataTable(ds.Tables["Uraz"]));
                }
                if ((ds.Tables["ZnamkyUdalost"] != null)) {
                    base.Tables.Add(new ZnamkyUdalostDataTable(ds.Tables["ZnamkyUdalost"]));
                }
                if ((ds.Tables["MaturitaOpravna"] != null)) {
                    base.Tables.Add(new MaturitaOpravnaDataTable(ds.Tables["MaturitaOpravna"]));
                }
                if ((ds.Tables["Vysvedcenie"] != null)) {
                    base.Tables.Add(new VysvedcenieDataTable(ds.Tables["Vysvedcenie"]));
                }
                if ((ds.Tables["UcebnicaTyp"] != null)) {
                    base.Tables.Add(new UcebnicaTypDataTable(ds.Tables["UcebnicaTyp"]));
                }
                if ((ds.Tables["Maturita"] != null)) {
                    base.Tables.Add(new MaturitaDataTable(ds.Tables["Maturita"]));
                }
                if ((ds.Tables["Primacky"] != null)) {
                    base.Tables.Add(new PrimackyDataTable(ds.Tables["Primacky"]));
                }
                if ((ds.Tables["AbsolventskaSkuska"] != null)) {
                    base.Tables.Add(new AbsolventskaSkuskaDataTable(ds.Tables["AbsolventskaSkuska"]));
                }
                if ((ds.Tables["MaturitnaSkupina"] != null)) {
                    base.Tables.Add(new MaturitnaSkupinaDataTable(ds.Tables["MaturitnaSkupina"]));
                }
                if ((ds.Tables["Platba"] != null)) {
                    base.Tables.Add(new PlatbaDataTable(ds.Tables["Platba"]));
                }
                if ((ds.Tables["Ucebna"] != null)) {
                    base.Tables.Add(new UcebnaDataTable(ds.Tables["Ucebna"]));
                }
                if ((ds.Tables["UcebneOsnovy"] != null)) {
                    base.Tables.Add(new UcebneOsnovyDataTable(ds.Tables["UcebneOsnovy"]));
                }
                if ((ds.Tables["Dokument"] != null)) {
                    base.Tables.Add(new DokumentDataTable(ds.Tables["Dokument"]));
                }
                if ((ds.Tables["PlanPredmet"] != null)) {
                    base.Tables.Add(new PlanPredmetDataTable(ds.Tables["PlanPredmet"]));
                }
                if ((ds.Tables["PlanVzdelavaci"] != null)) {
                    base.Tables.Add(new PlanVzdelavaciDataTable(ds.Tables["PlanVzdelavaci"]));
                }
                if ((ds.Tables["PrintLog"] != null)) {
                    base.Tables.Add(new PrintLogDataTable(ds.Tables["PrintLog"]));
                }
                if ((ds.Tables["Student"] != null)) {
                    base.Tables.Add(new StudentDataTable(ds.Tables["Student"]));
                }
                if ((ds.Tables["Vseob"] != null)) {
                    base.Tables.Add(new VseobDataTable(ds.Tables["Vseob"]));
                }
                if ((ds.Tables["StudentProperty"] != null)) {
                    base.Tables.Add(new StudentPropertyDataTable(ds.Tables["StudentProperty"]));
                }
                if ((ds.Tables["Inventar"] != null)) {
                    base.Tables.Add(new InventarDataTable(ds.Tables["Inventar"]));
                }
                if ((ds.Tables["StudentGlobal"] != null)) {
                    base.Tables.Add(new StudentGlobalDataTable(ds.Tables["StudentGlobal"]));
                }
                if ((ds.Tables["Titul"] != null)) {
                    base.Tables.Add(new TitulDataTable(ds.Tables["Titul"]));
                }
                if ((ds.Tables["Budova"] != null)) {
                    base.Tables.Add(new BudovaDataTable(ds.Tables["Budova"]));
                }
                if ((ds.Tables["Kruzok"] != null)) {
                    base.Tables.Add(new KruzokDataTable(ds.Tables["Kruzok"]));
                }
                if ((ds.Tables["Predmet"] != null)) {
                    base.Tables.Add(new PredmetDataTable(ds.Tables["Predmet"]));
                }
                if ((ds.Tables["KruzokStudent"] != null)) {
                    base.Tables.Add(new KruzokStudentDataTable(ds.Tables["KruzokStudent"]));
                }
                if ((ds.Tables["KvalifC"] != null)) {
                    base.Tables.Add(new KvalifCDataTable(ds.Tables["KvalifC"]));
                }
                if ((ds.Tables["MaturitaPredmetStudent"] != null)) {
                    base.Tables.Add(new MaturitaPredmetStudentDataTable(ds.Tables["MaturitaPredmetStudent"]));
                }
                if ((ds.Tables["KvalifB"] != null)) {
                    base.Tables.Add(new KvalifBDataTable(ds.Tables["KvalifB"]));
                }
                if ((ds.Tables["Skoly"] != null)) {
                    base.Tables.Add(new SkolyDataTable(ds.Tables["Skoly"]));
                }
                if ((ds.Tables["Kniznica"] != null)) {
                    base.Tables.Add(new KniznicaDataTable(ds.Tables["Kniznica"]));
                }
                if ((ds.Tables["KomisiaZaverAbsol"] != null)) {
                    base.Tables.Add(new KomisiaZaverAbsolDataTable(ds.Tables["KomisiaZaverAbsol"]));
                }
                if ((ds.Tables["ZaverecnaSkuska"] != null)) {
                    base.Tables.Add(new ZaverecnaSkuskaDataTable(ds.Tables["ZaverecnaSkuska"]));
                }
                if ((ds.Tables["Ucitel"] != null)) {
                    base.Tables.Add(new UcitelDataTable(ds.Tables["Ucitel"]));
                }
                if ((ds.Tables["Skolenie"] != null)) {
                    base.Tables.Add(new SkolenieDataTable(ds.Tables["Skolenie"]));
                }
                if ((ds.Tables["KomisionalnaSkuska"] != null)) {
                    base.Tables.Add(new KomisionalnaSkuskaDataTable(ds.Tables["KomisionalnaSkuska"]));
                }
                if ((ds.Tables["Komisia"] != null)) {
                    base.Tables.Add(new KomisiaDataTable(ds.Tables["Komisia"]));
                }
                if ((ds.Tables["PrimacieSkusky"] != null)) {
                    base.Tables.Add(new PrimacieSkuskyDataTable(ds.Tables["PrimacieSkusky"]));
                }
                if ((ds.Tables["SkolenieUcitel"] != null)) {
                    base.Tables.Add(new SkolenieUcitelDataTable(ds.Tables["SkolenieUcitel"]));
                }
                if ((ds.Tables["Odbor"] != null)) {
                    base.Tables.Add(new OdborDataTable(ds.Tables["Odbor"]));
                }
                if ((ds.Tables["StudentExtra"] != null)) {
                    base.Tables.Add(new StudentExtraDataTable(ds.Tables["StudentExtra"]));
                }
                if ((ds.Tables["Trieda"] != null)) {
                    base.Tables.Add(new TriedaDataTable(ds.Tables["Trieda"]));
                }
                if ((ds.Tables["KnihaPozicka"] != null)) {
                    base.Tables.Add(new KnihaPozickaDataTable(ds.Tables["KnihaPozicka"]));
                }
                if ((ds.Tables["TematickyCelok"] != null)) {
                    base.Tables.Add(new TematickyCelokDataTable(ds.Tables["TematickyCelok"]));
                }
                if ((ds.Tables["PlanPrace"] != null)) {
                    base.Tables.Add(new PlanPraceDataTable(ds.Tables["PlanPrace"]));
                }
                if ((ds.Tables["KniznicaTyp"] != null)) {
                    base.Tables.Add(new KniznicaTypDataTable(ds.Tables["KniznicaTyp"]));
                }
                if ((ds.Tables["ObjektProperty"] != null)) {
                    base.Tables.Add(new ObjektPropertyDataTable(ds.Tables["ObjektProperty"]));
                }
                if ((ds.Tables["Skupina"] != null)) {
                    base.Tables.Add(new SkupinaDataTable(ds.Tables["Skupina"]));
                }
                if ((ds.Tables["SkupinaStudent"] != null)) {
                    base.Tables.Add(new SkupinaStudentDataTable(ds.Tables["SkupinaStudent"]));
                }
                if ((ds.Tables["DovodPrerusenia"] != null)) {
                    base.Tables.Add(new DovodPreruseniaDataTable(ds.Tables["DovodPrerusenia"]));
                }
                if ((ds.Tables["Oddelenie"] != null)) {
                    base.Tables.Add(new OddelenieDataTable(ds.Tables["Oddelenie"]));
                }
                if ((ds.Tables["Vysetrenie"] != null)) {
                    base.Tables.Add(new VysetrenieDataTable(ds.Tables["Vysetrenie"]));
                }
                if ((ds.Tables["ZakonnyZastupca"] != null)) {
                    base.Tables.Add(new ZakonnyZastupcaDataTable(ds.Tables["ZakonnyZastupca"]));
                }
                if ((ds.Tables["RISCall"] != null)) {
                    base.Tables.Add(new RISCallDataTable(ds.Tables["RISCall"]));
                }
                if ((ds.Tables["UcitelRIS"] != null)) {
                    base.Tables.Add(new UcitelRISDataTable(ds.Tables["UcitelRIS"]));
                }
                if ((ds.Tables["ObjektPropertyRok"] != null)) {
                    base.Tables.Add(new ObjektPropertyRokDataTable(ds.Tables["ObjektPropertyRok"]));
                }
                if ((ds.Tables["StudentRIS"] != null)) {
                    base.Tables.Add(new StudentRISDataTable(ds.Tables["StudentRIS"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
    }
}

#pragma warning restore 1591
