#pragma warning disable 1591

namespace agenda2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainDataSet : global::System.Data.DataSet {
        public partial class PrimacieSkuskyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOdborID = new global::System.Data.DataColumn("OdborID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOdborID);
                this.columnp_farba1 = new global::System.Data.DataColumn("p_farba1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba1);
                this.columnp_farba10 = new global::System.Data.DataColumn("p_farba10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba10);
                this.columnp_farba11 = new global::System.Data.DataColumn("p_farba11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba11);
                this.columnp_farba12 = new global::System.Data.DataColumn("p_farba12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba12);
                this.columnp_farba13 = new global::System.Data.DataColumn("p_farba13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba13);
                this.columnp_farba14 = new global::System.Data.DataColumn("p_farba14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba14);
                this.columnp_farba15 = new global::System.Data.DataColumn("p_farba15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba15);
                this.columnp_farba16 = new global::System.Data.DataColumn("p_farba16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba16);
                this.columnp_farba17 = new global::System.Data.DataColumn("p_farba17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba17);
                this.columnp_farba18 = new global::System.Data.DataColumn("p_farba18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba18);
                this.columnp_farba19 = new global::System.Data.DataColumn("p_farba19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba19);
                this.columnp_farba2 = new global::System.Data.DataColumn("p_farba2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba2);
                this.columnp_farba20 = new global::System.Data.DataColumn("p_farba20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba20);
                this.columnp_farba21 = new global::System.Data.DataColumn("p_farba21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba21);
                this.columnp_farba22 = new global::System.Data.DataColumn("p_farba22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba22);
                this.columnp_farba23 = new global::System.Data.DataColumn("p_farba23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba23);
                this.columnp_farba24 = new global::System.Data.DataColumn("p_farba24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba24);
                this.columnp_farba25 = new global::System.Data.DataColumn("p_farba25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba25);
                this.columnp_farba26 = new global::System.Data.DataColumn("p_farba26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba26);
                this.columnp_farba27 = new global::System.Data.DataColumn("p_farba27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba27);
                this.columnp_farba28 = new global::System.Data.DataColumn("p_farba28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba28);
                this.columnp_farba29 = new global::System.Data.DataColumn("p_farba29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba29);
                this.columnp_farba3 = new global::System.Data.DataColumn("p_farba3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba3);
                this.columnp_farba30 = new global::System.Data.DataColumn("p_farba30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba30);
                this.columnp_farba4 = new global::System.Data.DataColumn("p_farba4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba4);
                this.columnp_farba5 = new global::System.Data.DataColumn("p_farba5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba5);
                this.columnp_farba6 = new global::System.Data.DataColumn("p_farba6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba6);
                this.columnp_farba7 = new global::System.Data.DataColumn("p_farba7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba7);
                this.columnp_farba8 = new global::System.Data.DataColumn("p_farba8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba8);
                this.columnp_farba9 = new global::System.Data.DataColumn("p_farba9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_farba9);
                this.columnp_minimum = new global::System.Data.DataColumn("p_minimum", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_minimum);
                this.columnp_minimum_kategorie = new global::System.Data.DataColumn("p_minimum_kategorie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_minimum_kategorie);
                this.columnp_Nazov = new global::System.Data.DataColumn("p_Nazov", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_Nazov);
                this.columnp_vaha1 = new global::System.Data.DataColumn("p_vaha1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha1);
                this.columnp_vaha10 = new global::System.Data.DataColumn("p_vaha10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha10);
                this.columnp_vaha11 = new global::System.Data.DataColumn("p_vaha11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha11);
                this.columnp_vaha12 = new global::System.Data.DataColumn("p_vaha12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha12);
                this.columnp_vaha13 = new global::System.Data.DataColumn("p_vaha13", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha13);
                this.columnp_vaha14 = new global::System.Data.DataColumn("p_vaha14", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha14);
                this.columnp_vaha15 = new global::System.Data.DataColumn("p_vaha15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha15);
                this.columnp_vaha16 = new global::System.Data.DataColumn("p_vaha16", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha16);
                this.columnp_vaha17 = new global::System.Data.DataColumn("p_vaha17", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha17);
                this.columnp_vaha18 = new global::System.Data.DataColumn("p_vaha18", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha18);
                this.columnp_vaha19 = new global::System.Data.DataColumn("p_vaha19", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha19);
                this.columnp_vaha2 = new global::System.Data.DataColumn("p_vaha2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha2);
                this.columnp_vaha20 = new global::System.Data.DataColumn("p_vaha20", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha20);
                this.columnp_vaha21 = new global::System.Data.DataColumn("p_vaha21", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha21);
                this.columnp_vaha22 = new global::System.Data.DataColumn("p_vaha22", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha22);
                this.columnp_vaha23 = new global::System.Data.DataColumn("p_vaha23", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha23);
                this.columnp_vaha24 = new global::System.Data.DataColumn("p_vaha24", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha24);
                this.columnp_vaha25 = new global::System.Data.DataColumn("p_vaha25", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha25);
                this.columnp_vaha26 = new global::System.Data.DataColumn("p_vaha26", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha26);
                this.columnp_vaha27 = new global::System.Data.DataColumn("p_vaha27", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha27);
                this.columnp_vaha28 = new global::System.Data.DataColumn("p_vaha28", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha28);
                this.columnp_vaha29 = new global::System.Data.DataColumn("p_vaha29", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha29);
                this.columnp_vaha3 = new global::System.Data.DataColumn("p_vaha3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha3);
                this.columnp_vaha30 = new global::System.Data.DataColumn("p_vaha30", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha30);
                this.columnp_vaha4 = new global::System.Data.DataColumn("p_vaha4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha4);
                this.columnp_vaha5 = new global::System.Data.DataColumn("p_vaha5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha5);
                this.columnp_vaha6 = new global::System.Data.DataColumn("p_vaha6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha6);
                this.columnp_vaha7 = new global::System.Data.DataColumn("p_vaha7", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha7);
                this.columnp_vaha8 = new global::System.Data.DataColumn("p_vaha8", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha8);
                this.columnp_vaha9 = new global::System.Data.DataColumn("p_vaha9", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnp_vaha9);
                this.columnPomocky = new global::System.Data.DataColumn("Pomocky", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPomocky);
                this.columnPrimacieSkuskyID = new global::System.Data.DataColumn("PrimacieSkuskyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacieSkuskyID);
                this.columnPrimacky1 = new global::System.Data.DataColumn("Primacky1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky1);
                this.columnPrimacky10 = new global::System.Data.DataColumn("Primacky10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky10);
                this.columnPrimacky11 = new global::System.Data.DataColumn("Primacky11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky11);
                this.columnPrimacky12 = new global::System.Data.DataColumn("Primacky12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky12);
                this.columnPrimacky13 = new global::System.Data.DataColumn("Primacky13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky13);
                this.columnPrimacky14 = new global::System.Data.DataColumn("Primacky14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky14);
                this.columnPrimacky15 = new global::System.Data.DataColumn("Primacky15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky15);
                this.columnPrimacky16 = new global::System.Data.DataColumn("Primacky16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky16);
                this.columnPrimacky17 = new global::System.Data.DataColumn("Primacky17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky17);
                this.columnPrimacky18 = new global::System.Data.DataColumn("Primacky18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky18);
                this.columnPrimacky19 = new global::System.Data.DataColumn("Primacky19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky19);
                this.columnPrimacky2 = new global::System.Data.DataColumn("Primacky2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky2);
                this.columnPrimacky20 = new global::System.Data.DataColumn("Primacky20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky20);
                this.columnPrimacky21 = new global::System.Data.DataColumn("Primacky21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky21);
                this.columnPrimacky22 = new global::System.Data.DataColumn("Primacky22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky22);
                this.columnPrimacky23 = new global::System.Data.DataColumn("Primacky23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky23);
                this.columnPrimacky24 = new global::System.Data.DataColumn("Primacky24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky24);
                this.columnPrimacky25 = new global::System.Data.DataColumn("Primacky25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky25);
                this.columnPrimacky26 = new global::System.Data.DataColumn("Primacky26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky26);
                this.columnPrimacky27 = new global::System.Data.DataColumn("Primacky27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky27);
                this.columnPrimacky28 = new global::System.Data.DataColumn("Primacky28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky28);
                this.columnPrimacky29 = new global::System.Data.DataColumn("Primacky29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky29);
                this.columnPrimacky3 = new global::System.Data.DataColumn("Primacky3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky3);
                this.columnPrimacky30 = new global::System.Data.DataColumn("Primacky30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky30);
                this.columnPrimacky4 = new global::System.Data.DataColumn("Primacky4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky4);
                this.columnPrimacky5 = new global::System.Data.DataColumn("Primacky5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky5);
                this.columnPrimacky6 = new global::System.Data.DataColumn("Primacky6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky6);
                this.columnPrimacky7 = new global::System.Data.DataColumn("Primacky7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky7);
                this.columnPrimacky8 = new global::System.Data.DataColumn("Primacky8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky8);
                this.columnPrimacky9 = new global::System.Data.DataColumn("Primacky9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimacky9);
                this.columnTermin1 = new global::System.Data.DataColumn("Termin1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTermin1);
                this.columnTermin2 = new global::System.Data.DataColumn("Termin2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTermin2);
                this.columnTermin3 = new global::System.Data.DataColumn("Termin3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTermin3);
                this.columnYearID = new global::System.Data.DataColumn("YearID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYearID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPrimacieSkuskyID}, true));
                this.columnPrimacieSkuskyID.AllowDBNull = false;
                this.columnPrimacieSkuskyID.Unique = true;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PrimacieSkuskyRow NewPrimacieSkuskyRow() {
                return ((PrimacieSkuskyRow)(this.NewRow()));
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrimacieSkuskyRow(builder);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PrimacieSkuskyRow);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PrimacieSkuskyRowChanged != null)) {
                    this.PrimacieSkuskyRowChanged(this, new PrimacieSkuskyRowChangeEvent(((PrimacieSkuskyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PrimacieSkuskyRowChanging != null)) {
                    this.PrimacieSkuskyRowChanging(this, new PrimacieSkuskyRowChangeEvent(((PrimacieSkuskyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PrimacieSkuskyRowDeleted != null)) {
                    this.PrimacieSkuskyRowDeleted(this, new PrimacieSkuskyRowChangeEvent(((PrimacieSkuskyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PrimacieSkuskyRowDeleting != null)) {
                    this.PrimacieSkuskyRowDeleting(this, new PrimacieSkuskyRowChangeEvent(((PrimacieSkuskyRow)(e.Row)), e.Action));
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePrimacieSkuskyRow(PrimacieSkuskyRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MainDataSet ds = new MainDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PrimacieSkuskyDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SkolenieUcitelDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnp_expiracia;
            
            private global::System.Data.DataColumn columnp_koniec;
            
            private global::System.Data.DataColumn columnp_kredit;
            
            private global::System.Data.DataColumn columnp_priznanie;
            
            private global::System.Data.DataColumn columnp_zaciatok;
            
            private global::System.Data.DataColumn columnSkolenieID;
            
            private global::System.Data.DataColumn columnSkolenieUcitelID;
            
            private global::System.Data.DataColumn columnUcitelID;
            
            private global::System.Data.DataColumn columnp_uznanie;
            
            private global::System.Data.DataColumn columnp_uznanie_kredit;
            
            private global::System.Data.DataColumn columnp_uznanie_datum;
            
            private global::System.Data.DataColumn columnp_uznanie_dovod;
            
            private global::System.Data.DataColumn columnp_cislo_dokladu;
            
            private global::System.Data.DataColumn columnp_typ_vzdelania;
            
            private global::System.Data.DataColumn columnp_doklad_datum;
            
            private global::System.Data.DataColumn columnp_doklad_typ;
            
            private global::System.Data.DataColumn columnp_nazov;
            
            private global::System.Data.DataColumn columnp_popis;
            
            private global::System.Data.DataColumn columnp_institucia;
            
            private global::System.Data.DataColumn columnp_pedagogicka_sposobilost;
            
            private global::System.Data.DataColumn columnp_stupen_vzdelania;
            
            private global::System.Data.DataColumn columnp_kvalifikacny_predpoklad;
            
            private global::System.Data.DataColumn columnp_druh_vzdelania;
            
            private SkolenieUcitelRowChangeEventHandler skolenieUcitelRowChanging;
            
            private SkolenieUcitelRowChangeEventHandler skolenieUcitelRowChanged;
            
            private SkolenieUcitelRowChangeEventHandler skolenieUcitelRowDeleting;
            
            private SkolenieUcitelRowChangeEventHandler skolenieUcitelRowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SkolenieUcitelDataTable() {
                this.TableName = "SkolenieUcitel";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SkolenieUcitelDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SkolenieUcitelDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_expiraciaColumn {
                get {
                    return this.columnp_expiracia;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_koniecColumn {
                get {
                    return this.columnp_koniec;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_kreditColumn {
                get {
                    return this.columnp_kredit;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_priznanieColumn {
                get {
                    return this.columnp_priznanie;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_zaciatokColumn {
                get {
                    return this.columnp_zaciatok;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SkolenieIDColumn {
                get {
                    return this.columnSkolenieID;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SkolenieUcitelIDColumn {
                get {
                    return this.columnSkolenieUcitelID;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UcitelIDColumn {
                get {
                    return this.columnUcitelID;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_uznanieColumn {
                get {
                    return this.columnp_uznanie;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_uznanie_kreditColumn {
                get {
                    return this.columnp_uznanie_kredit;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn p_uznanie_datumColumn {
                get {
                    return this.columnp_uznanie_datum;
                }
            }
        }
    }
}

#pragma warning restore 1591
