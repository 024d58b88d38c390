#pragma warning disable 1591

namespace agenda2 {
    public partial class MainDataSet : global::System.Data.DataSet {
        #region Data Tables
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MaturitaDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MaturitaRowChangeEventHandler MaturitaRowDeleted {
                add {
                    MaturitaRowChangeEventHandler handler;
                    do {
                        handler = this.maturitaRowDeleted;
                        MaturitaRowChangeEventHandler handler2 = (MaturitaRowChangeEventHandler)global::System.Delegate.Combine(handler, value);
                        if ((object)global::System.Threading.Interlocked.CompareExchange(ref this.maturitaRowDeleted, handler2, handler) != (object)handler) {
                            continue;
                        }

                        break;
                    }
                    while (true);
                }

                remove {
                    MaturitaRowChangeEventHandler handler;
                    do {
                        handler = this.maturitaRowDeleted;
                        MaturitaRowChangeEventHandler handler2 = (MaturitaRowChangeEventHandler)global::System.Delegate.Remove(handler, value);
                        if ((object)global::System.Threading.Interlocked.CompareExchange(ref this.maturitaRowDeleted, handler2, handler) != (object)handler) {
                            continue;
                        }

                        break;
                    }
                    while (true);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
public void AddMaturitaRow(MaturitaRow row) {
this.Rows.Add(row);
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
public MaturitaRow AddMaturitaRow(string p_ang, System.DateTime p_cas_1, System.DateTime p_cas_2, System.DateTime p_cas_3, System.DateTime p_cas_4, System.DateTime p_cas_5, System.DateTime p_cas_d1, System.DateTime p_cas_d2, string p_fra, string p_kod, int p_komisia_1, int p_komisia_2, int p_komisia_3, int p_komisia_4, int p_komisia_5, int p_komisia_d1, int p_komisia_d2, string p_matematika, string p_maturita_celhod, string p_maturita_cprot, System.DateTime p_maturita_datum, int p_maturita_p1, int p_maturita_p2, int p_maturita_p3, int p_maturita_p4, int p_maturita_p5, int p_maturita_pd1, int p_maturita_pd2, string p_nem, int p_porucha, string p_rus, string p_spa, string p_svvp_forma_cj, string p_tal, int p_ucebna_1, int p_ucebna_2, int p_ucebna_3, int p_ucebna_4, int p_ucebna_5, int p_ucebna_d1, int p_ucebna_d2, string p_uroven_1, string p_uroven_2, string p_uroven_3, string p_uroven_4, string p_uroven_5, string p_uroven_d1, string p_uroven_d2, string p_zaver_celhod, string p_zaver_celhodALT, string p_zaver_cprot, System.DateTime p_zaver_datum, string p_zaver_pisomna, string p_zaver_prakticka, string p_zaver_ustna, int StudentID, int YearID, int p_skupina, int p_skupina_1, int p_skupina_2, int p_skupina_3, int p_skupina_4, int p_skupina_5, int p_skupina_d1, int p_skupina_d2, string p_kod_skoly, string p_nahodne_cislo, string p_cislo_temy_1, string p_cislo_temy_2, string p_cislo_temy_3, string p_cislo_temy_4, string p_cislo_temy_5, string p_cislo_temy_d1, string p_cislo_temy_d2, string p_pcoz_forma, string p_hodnotenia_1, string p_hodnotenia_2, string p_hodnotenia_3, string p_hodnotenia_4, string p_hodnotenia_5, string p_hodnotenia_d1, string p_hodnotenia_d2, string p_slovensky_jazyk, string p_sjsl, string p_mad, string p_ukr, int Opakovanie, string p_maturita_z1, string p_maturita_z2, string p_maturita_z3, string p_maturita_z4, string p_maturita_z5, string p_maturita_zd1, string p_maturita_zd2, string p_percentil_1, string p_percentil_2, string p_percentil_3, string p_percentil_4, string p_percentil_5, string p_percentil_d1, string p_percentil_d2, string p_pisomna_1, string p_pisomna_2, string p_pisomna_3, string p_pisomna_4, string p_pisomna_5, string p_pisomna_d1, string p_pisomna_d2, string p_ustna_1, string p_ustna_2, string p_ustna_3, string p_ustna_4, string p_ustna_5, string p_ustna_d1, string p_ustna_d2, string p_praktik_1, string p_praktik_2, string p_praktik_3, string p_praktik_4, string p_praktik_5, string p_praktik_d1, string p_praktik_d2) {
MaturitaRow rowMaturitaRow = ((MaturitaRow)(this.NewRow()));
object[] columnValuesArray = new object[] {
        p_ang,
        p_cas_1,
        p_cas_2,
        p_cas_3,
        p_cas_4,
        p_cas_5,
        p_cas_d1,
        p_cas_d2,
        p_fra,
        p_kod,
        p_komisia_1,
        p_komisia_2,
        p_komisia_3,
        p_komisia_4,
        p_komisia_5,
        p_komisia_d1,
        p_komisia_d2,
        p_matematika,
        p_maturita_celhod,
        p_maturita_cprot,
        p_maturita_datum,
        p_maturita_p1,
        p_maturita_p2,
        p_maturita_p3,
        p_maturita_p4,
        p_maturita_p5,
        p_maturita_pd1,
        p_maturita_pd2,
        p_nem,
        p_porucha,
        p_rus,
        p_spa,
        p_svvp_forma_cj,
        p_tal,
        p_ucebna_1,
        p_ucebna_2,
        p_ucebna_3,
        p_ucebna_4,
        p_ucebna_5,
        p_ucebna_d1,
        p_ucebna_d2,
        p_uroven_1,
        p_uroven_2,
        p_uroven_3,
        p_uroven_4,
        p_uroven_5,
        p_uroven_d1,
        p_uroven_d2,
        p_zaver_celhod,
        p_zaver_celhodALT,
        p_zaver_cprot,
        p_zaver_datum,
        p_zaver_pisomna,
        p_zaver_prakticka,
        p_zaver_ustna,
        StudentID,
        YearID,
        p_skupina,
        p_skupina_1,
        p_skupina_2,
        p_skupina_3,
        p_skupina_4,
        p_skupina_5,
        p_skupina_d1,
        p_skupina_d2,
        p_kod_skoly,
        p_nahodne_cislo,
        p_cislo_temy_1,
        p_cislo_temy_2,
        p_cislo_temy_3,
        p_cislo_temy_4,
        p_cislo_temy_5,
        p_cislo_temy_d1,
        p_cislo_temy_d2,
        p_pcoz_forma,
        p_hodnotenia_1,
        p_hodnotenia_2,
        p_hodnotenia_3,
        p_hodnotenia_4,
        p_hodnotenia_5,
        p_hodnotenia_d1,
        p_hodnotenia_d2,
        p_slovensky_jazyk,
        p_sjsl,
        p_mad,
        p_ukr,
        Opakovanie,
        p_maturita_z1,
        p_maturita_z2,
        p_maturita_z3,
        p_maturita_z4,
        p_maturita_z5,
        p_maturita_zd1,
        p_maturita_zd2,
        p_percentil_1,
        p_percentil_2,
        p_percentil_3,
        p_percentil_4,
        p_percentil_5,
        p_percentil_d1,
        p_percentil_d2,
        p_pisomna_1,
        p_pisomna_2,
        p_pisomna_3,
        p_pisomna_4,
        p_pisomna_5,
        p_pisomna_d1,
        p_pisomna_d2,
        p_ustna_1,
        p_ustna_2,
        p_ustna_3,
        p_ustna_4,
        p_ustna_5,
        p_ustna_d1,
        p_ustna_d2,
        p_praktik_1,
        p_praktik_2,
        p_praktik_3,
        p_praktik_4,
        p_praktik_5,
        p_praktik_d1,
        p_praktik_d2};
rowMaturitaRow.ItemArray = columnValuesArray;
this.Rows.Add(rowMaturitaRow);
return rowMaturitaRow;
}

			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			[global::System.Diagnostics.DebuggerNonUserCode()]
			public MaturitaRow FindByOpakovanieStudentID(int Opakovanie, int StudentID) {
				return ((MaturitaRow)(this.Rows.Find(new object[] {
                        Opakovanie,
                        StudentID})));
			}
			
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			[global::System.Diagnostics.DebuggerNonUserCode()]
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			[global::System.Diagnostics.DebuggerNonUserCode()]
			public override global::System.Data.DataTable Clone() {
				MaturitaDataTable cln = ((MaturitaDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			[global::System.Diagnostics.DebuggerNonUserCode()]
			protected override global::System.Data.DataTable CreateInstance() {
				return new MaturitaDataTable();
			}
			
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			[global::System.Diagnostics.DebuggerNonUserCode()]
			internal void InitVars() {
				this.columnp_ang = base.Columns["p_ang"];
				this.columnp_cas_1 = base.Columns["p_cas_1"];
				this.columnp_cas_2 = base.Columns["p_cas_2"];
				this.columnp_cas_3 = base.Columns["p_cas_3"];
				this.columnp_cas_4 = base.Columns["p_cas_4"];
				this.columnp_cas_5 = base.Columns["p_cas_5"];
				this.columnp_cas_d1 = base.Columns["p_cas_d1"];
				this.columnp_cas_d2 = base.Columns["p_cas_d2"];
				this.columnp_fra = base.Columns["p_fra"];
				this.columnp_kod = base.Columns["p_kod"];
				this.columnp_komisia_1 = base.Columns["p_komisia_1"];
				this.columnp_komisia_2 = base.Columns["p_komisia_2"];
				this.columnp_komisia_3 = base.Columns["p_komisia_3"];
				this.columnp_komisia_4 = base.Columns["p_komisia_4"];
				this.columnp_komisia_5 = base.Columns["p_komisia_5"];
				this.columnp_komisia_d1 = base.Columns["p_komisia_d1"];
				this.columnp_komisia_d2 = base.Columns["p_komisia_d2"];
				this.columnp_matematika = base.Columns["p_matematika"];
				this.columnp_maturita_celhod = base.Columns["p_maturita_celhod"];
				this.columnp_maturita_cprot = base.Columns["p_maturita_cprot"];
				this.columnp_maturita_datum = base.Columns["p_maturita_datum"];
				this.columnp_maturita_p1 = base.Columns["p_maturita_p1"];
				this.columnp_maturita_p2 = base.Columns["p_maturita_p2"];
				this.columnp_maturita_p3 = base.Columns["p_maturita_p3"];
				this.columnp_maturita_p4 = base.Columns["p_maturita_p4"];
				this.columnp_maturita_p5 = base.Columns["p_maturita_p5"];
				this.columnp_maturita_pd1 = base.Columns["p_maturita_pd1"];
				this.columnp_maturita_pd2 = base.Columns["p_maturita_pd2"];
				this.columnp_nem = base.Columns["p_nem"];
				this.columnp_porucha = base.Columns["p_porucha"];
				this.columnp_rus = base.Columns["p_rus"];
				this.columnp_spa = base.Columns["p_spa"];
				this.columnp_svvp_forma_cj = base.Columns["p_svvp_forma_cj"];
				this.columnp_tal = base.Columns["p_tal"];
				this.columnp_ucebna_1 = base.Columns["p_ucebna_1"];
				this.columnp_ucebna_2 = base.Columns["p_ucebna_2"];
				this.columnp_ucebna_3 = base.Columns["p_ucebna_3"];
				this.columnp_ucebna_4 = base.Columns["p_ucebna_4"];
				this.columnp_ucebna_5 = base.Columns["p_ucebna_5"];
				this.columnp_ucebna_d1 = base.Columns["p_ucebna_d1"];
				this.columnp_ucebna_d2 = base.Columns["p_ucebna_d2"];
				this.columnp_uroven_1 = base.Columns["p_uroven_1"];
				this.columnp_uroven_2 = base.Columns["p_uroven_2"];
				this.columnp_uroven_3 = base.Columns["p_uroven_3"];
				this.columnp_uroven_4 = base.Columns["p_uroven_4"];
				this.columnp_uroven_5 = base.Columns["p_uroven_5"];
				this.columnp_uroven_d1 = base.Columns["p_uroven_d1"];
				this.columnp_uroven_d2 = base.Columns["p_uroven_d2"];
				this.columnp_zaver_celhod = base.Columns["p_zaver_celhod"];
				this.columnp_zaver_celhodALT = base.Columns["p_zaver_celhodALT"];
				this.columnp_zaver_cprot = base.Columns["p_zaver_cprot"];
				this.columnp_zaver_datum = base.Columns["p_zaver_datum"];
				this.columnp_zaver_pisomna = base.Columns["p_zaver_pisomna"];
				this.columnp_zaver_prakticka = base.Columns["p_zaver_prakticka"];
				this.columnp_zaver_ustna = base.Columns["p_zaver_ustna"];
				this.columnStudentID = base.Columns["StudentID"];
				this.columnYearID = base.Columns["YearID"];
				this.columnp_skupina = base.Columns["p_skupina"];
				this.columnp_skupina_1 = base.Columns["p_skupina_1"];
				this.columnp_skupina_2 = base.Columns["p_skupina_2"];
				this.columnp_skupina_3 = base.Columns["p_skupina_3"];
				this.columnp_skupina_4 = base.Columns["p_skupina_4"];
				this.columnp_skupina_5 = base.Columns["p_skupina_5"];
				this.columnp_skupina_d1 = base.Columns["p_skupina_d1"];
				this.columnp_skupina_d2 = base.Columns["p_skupina_d2"];
				this.columnp_kod_skoly = base.Columns["p_kod_skoly"];
				this.columnp_nahodne_cislo = base.Columns["p_nahodne_cislo"];
				this.columnp_cislo_temy_1 = base.Columns["p_cislo_temy_1"];
				this.columnp_cislo_temy_2 = base.Columns["p_cislo_temy_2"];
				this.columnp_cislo_temy_3 = base.Columns["p_cislo_temy_3"];
				this.columnp_cislo_temy_4 = base.Columns["p_cislo_temy_4"];
				this.columnp_cislo_temy_5 = base.Columns["p_cislo_temy_5"];
				this.columnp_cislo_temy_d1 = base.Columns["p_cislo_temy_d1"];
				this.columnp_cislo_temy_d2 = base.Columns["p_cislo_temy_d2"];
				this.columnp_pcoz_forma = base.Columns["p_pcoz_forma"];
				this.columnp_hodnotenia_1 = base.Columns["p_hodnotenia_1"];
				this.columnp_hodnotenia_2 = base.Columns["p_hodnotenia_2"];
				this.columnp_hodnotenia_3 = base.Columns["p_hodnotenia_3"];
				this.columnp_hodnotenia_4 = base.Columns["p_hodnotenia_4"];
				this.columnp_hodnotenia_5 = base.Columns["p_hodnotenia_5"];
				this.columnp_hodnotenia_d1 = base.Columns["p_hodnotenia_d1"];
				this.columnp_hodnotenia_d2 = base.Columns["p_hodnotenia_d2"];
				this.columnp_slovensky_jazyk = base.Columns["p_slovensky_jazyk"];
				this.columnp_sjsl = base.Columns["p_sjsl"];
				this.columnp_mad = base.Columns["p_mad"];
				this.columnp_ukr = base.Columns["p_ukr"];
				this.columnOpakovanie = base.Columns["Opakovanie"];
				this.columnp_maturita_z1 = base.Columns["p_maturita_z1"];
				this.columnp_maturita_z2 = base.Columns["p_maturita_z2"];
				this.columnp_maturita_z3 = base.Columns["p_maturita_z3"];
				this.columnp_maturita_z4 = base.Columns["p_maturita_z4"];
				this.columnp_maturita_z5 = base.Columns["p_maturita_z5"];
				this.columnp_maturita_zd1 = base.Columns["p_maturita_zd1"];
				this.columnp_maturita_zd2 = base.Columns["p_maturita_zd2"];
				this.columnp_percentil_1 = base.Columns["p_percentil_1"];
				this.columnp_percentil_2 = base.Columns["p_percentil_2"];
				this.columnp_percentil_3 = base.Columns["p_percentil_3"];
				this.columnp_percentil_4 = base.Columns["p_percentil_4"];
				this.columnp_percentil_5 = base.Columns["p_percentil_5"];
				this.columnp_percentil_d1 = base.Columns["p_percentil_d1"];
				this.columnp_percentil_d2 = base.Columns["p_percentil_d2"];
				this.columnp_pisomna_1 = base.Columns["p_pisomna_1"];
				this.columnp_pisomna_2 = base.Columns["p_pisomna_2"];
				this.columnp_pisomna_3 = base.Columns["p_pisomna_3"];
				this.columnp_pisomna_4 = base.Columns["p_pisomna_4"];
				this.columnp_pisomna_5 = base.Columns["p_pisomna_5"];
				this.columnp_pisomna_d1 = base.Columns["p_pisomna_d1"];
				this.columnp_pisomna_d2 = base.Columns["p_pisomna_d2"];
				this.columnp_ustna_1 = base.Columns["p_ustna_1"];
				this.columnp_ustna_2 = base.Columns["p_ustna_2"];
				this.columnp_ustna_3 = base.Columns["p_ustna_3"];
				this.columnp_ustna_4 = base.Columns["p_ustna_4"];
				this.columnp_ustna_5 = base.Columns["p_ustna_5"];
				this.columnp_ustna_d1 = base.Columns["p_ustna_d1"];
				this.columnp_ustna_d2 = base.Columns["p_ustna_d2"];
				this.columnp_praktik_1 = base.Columns["p_praktik_1"];
				this.columnp_praktik_2 = base.Columns["p_praktik_2"];
				this.columnp_praktik_3 = base.Columns["p_praktik_3"];
				this.columnp_praktik_4 = base.Columns["p_praktik_4"];
				this.columnp_praktik_5 = base.Columns["p_praktik_5"];
				this.columnp_praktik_d1 = base.Columns["p_praktik_d1"];
				this.columnp_praktik_d2 = base.Columns["p_praktik_d2"];
				
			}
		}
        #endregion
    }
}

#pragma warning restore 1591
