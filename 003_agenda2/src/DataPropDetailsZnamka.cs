/*
 * DataPropDetailsZnamka is the grade field for one subject slot of Vysvedcenie in one polrok. It
 * may be tied, through SetZavislost, to a DataPropDetailsPredmet that supplies the subject. Save
 * resolves the subject ID and writes the grade and type into Znamky columns V{polrok} and
 * Typ{polrok}. It then syncs the word-assessment flag in the class's p_Predmety, may switch the
 * class's p_typprospech, marks StudentPredmet and regenerates. ToString saves the paired subject
 * before the grade, so the grade can find the subject. The subclasses only change how the slot
 * property and the subject are obtained.
 */
namespace agenda2 {
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class DataPropDetailsZnamka : DataPropDetailsVysvedcenie {
		int m_polrok;
		protected DataPropDetailsPredmet m_detailsPredmet;
		string m_vysvProperty;
		/// <summary>
		/// Example path for vysvProperty "Predmet1" and polrok 2:
		/// "Vysvedcenie-&gt;Predmet1-&gt;Znamka 2.polrok".
		/// </summary>
		protected DataPropDetailsZnamka(DataPropDetailsPredmet dpdp, string vysvProperty, int polrok) : base("Vysvedcenie->" + vysvProperty + "->Znamka " + polrok + ".polrok") {
			m_typ = DataPropDetails.Typ.ComboBox;
			SetPovinne(false);
			m_vysvProperty = vysvProperty;
			m_polrok = polrok;
			m_detailsPredmet = dpdp;
			if (dpdp != null)
				SetZavislost(dpdp);
		}

		protected int Polrok {
			get {
				return m_polrok;
			}
		}

		protected string VysvedcenieProperty {
			get {
				return m_vysvProperty;
			}
		}

		public override object Validate(MainForm m_Form, DataRow row, string val, string style) {
			// Empty text gives "", which clears the grade. Otherwise the order is number, then
			// grade word, then word assessment, and null from all three makes Save return false.
			if (val == "") return "";
			object o = DataPropDetails.ParseIntValue(val);
			if (o != null) return o;
			o = DataFormat.GetZnamkaFromString(val, style);
			if (o == null)
				o = DataFormat.GetSlovneHodnotenieFromString(val, style);
			return o;
		}

		public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row) {
			// Only Student rows get the grade-specific checks. Any other row, or null, uses the
			// base right.
			if (row != null && row.Table.TableName == "Student") {
				UserRights.ReadEditFlag znamkaRight = GetRightZnamkaPolrokMaximum(m_Form, (MainDataSet.StudentRow)row, this.Polrok);
				UserRights.ReadEditFlag basicRight = m_Form.m_UserRights.GetBasicRight(UserRights.RightTypes.VSETKY_ZNAMKY);
				// The right is widened step by step: global VSETKY_ZNAMKY, then the class, then
				// class plus subject. As soon as the union is maximal, the polrok grade right is
				// returned instead.
				if (UserRights.IsMax(basicRight)) {
						return znamkaRight;
				}
				if (row["TriedaID"] != DBNull.Value) {
					basicRight = UserRights.UnionFlags(basicRight, m_Form.m_UserRights.GetRightZnamkyTrieda((int)row["TriedaID"]));
					if (UserRights.IsMax(basicRight))
							return znamkaRight;

					MainDataSet.VysvedcenieRow vysvRow = (MainDataSet.VysvedcenieRow)GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row, "Vysvedcenie");
					// The subject ID comes from the stored "<slot>->PredmetID" value of
					// Vysvedcenie. Empty text, or text that StrToInt turns into 0, skips the
					// subject check.
					string predmetProp = m_Form.m_DataProp.GetVysvedceniePropertyValue(vysvRow, m_vysvProperty + "->PredmetID", null);
					if (predmetProp != "") {
						int predmetID = MainTools.Tools.StrToInt(predmetProp, 0);
						if (predmetID != 0) {
							basicRight = UserRights.UnionFlags(basicRight, m_Form.m_UserRights.GetRightZnamkyTriedaPredmet((int)row["TriedaID"], predmetID));
							if (UserRights.IsMax(basicRight))
								return znamkaRight;
						}
					}
				}
				if (UserRights.IsMax(basicRight))
					return znamkaRight;
				// A right that is not maximal is returned as the union itself, not limited by
				// znamkaRight.
				return basicRight;
			} else {
				UserRights.ReadEditFlag basicRight = base.HasRight(m_Form, row);
				return basicRight;
			}
		}

		// Prekontroluje sa ci klikol do predmetu v zozname a ak nie tak nic nerobi.
		// Ak pokracuje, ak v zozname nic nevybral, tak vyhlada predmet v databaze, ak
		// nenajde tak vytvori novy.
		protected virtual int NajdiAleboVytvorPredmet(MainForm m_Form, DataRow row, Dictionary<string, bool> saveZmenaTabulka) {
			// Without a Vysvedcenie row the result is 0, and Save then fails.
			MainDataSet.VysvedcenieRow vysvedenieRow = (MainDataSet.VysvedcenieRow)GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row, "Vysvedcenie");
			if (vysvedenieRow == null) return 0;

			int predmetID = 0;
			if (m_detailsPredmet != null) {
				// With a paired subject field, its current value on the form is validated and
				// looked up by name, with creation not allowed (false). Without one, the PredmetID
				// already stored on Vysvedcenie is used.
				string predmetVal = m_Form.HAO.DBReport.GetPolickoValueCallback(row, m_detailsPredmet);
				if (predmetVal != null) {
					object predmetO = m_detailsPredmet.Validate(m_Form, row, predmetVal, null);
					if (predmetO != null && predmetO.ToString() != "") {
                        predmetID = NajdiAleboVytvorPredmet(m_Form, row, predmetO.ToString(), saveZmenaTabulka, VysvedcenieProperty, false, (m_detailsPredmet != null) ? m_detailsPredmet.GetPredmetTyp() : xTrPr.PredmetTyp.TypPovinny);
					}
				}
			} else {
				string predmetVal = m_Form.m_DataProp.GetVysvedceniePropertyValue(vysvedenieRow, VysvedcenieProperty + "->PredmetID", null);
				if (predmetVal != "") {
					predmetID = MainTools.Tools.StrToInt(predmetVal, 0);
				}
			}
			return predmetID;
		}

		public override bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka) {
			object znamkaObj = Validate(m_Form, row, val, style);
			if (znamkaObj == null) return false;
			bool slovne = false;
			// slovne is true whenever the raw text parses as a word assessment. It drives both the
			// class type change and the p_Predmety flag below.
			if (DataFormat.GetSlovneHodnotenieFromString(val, style) != null) {
				slovne = true;
			}

			int predmetID = NajdiAleboVytvorPredmet(m_Form, row, saveZmenaTabulka);
			if (predmetID == 0) return false;

			MainDataSet.StudentRow studentRow = (MainDataSet.StudentRow)row;
			// Save fails when the student has no TriedaID or when no Trieda row exists for that
			// year, because the class subject list is needed.
			if (studentRow.IsTriedaIDNull())
				return false;
			MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID);
			if (triedaRow == null)
				return false;
			TriedaPredmet tp = new TriedaPredmet(m_Form);
			tp.InitFromString(triedaRow["p_Predmety"].ToString());

			int typProspech = m_Form.m_DataManag.GetTypProspechu(triedaRow);
			int newTypProspech = typProspech;
			// The class type changes only for these cases: 13 with a word assessment or 14 with a
			// number becomes 16, and 11 with a word assessment or 12 with a number becomes 17.
			// Every other combination stays as it is.
			if (typProspech == 13 && slovne != false || typProspech == 14 && slovne == false)
				newTypProspech = 16;
			else if (typProspech == 11 && slovne != false || typProspech == 12 && slovne == false)
				newTypProspech = 17;

			MainDataSet.VysvedcenieRow vysvedenieRow = (MainDataSet.VysvedcenieRow)GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row, "Vysvedcenie");

			m_Form.m_DataProp.FillReportTableZnamkyBezCymeza();
			MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetID, studentRow.StudentID, studentRow.YearID);
			if (znamkyRow == null) {
				znamkyRow = m_Form.GetDataSet().Znamky.NewZnamkyRow();
				znamkyRow.PredmetID = predmetID;
				znamkyRow.StudentID = studentRow.StudentID;
				znamkyRow.YearID = studentRow.YearID;
				znamkyRow.p_zmena = MainTools.Tools.DateTimeDB(DateTime.Now);
				m_Form.GetDataSet().Znamky.AddZnamkyRow(znamkyRow);
			}

			znamkyRow["V" + m_polrok] = znamkaObj;
			// The type is the paired field's GetPredmetTyp, or TypPovinny without a paired field.
			// Typ{polrok} is written only when the type is not TypNedefinovany.
			xTrPr.PredmetTyp typ = xTrPr.PredmetTyp.TypNedefinovany;
			if (m_detailsPredmet != null) {
				typ = m_detailsPredmet.GetPredmetTyp();
			} else
				typ = xTrPr.PredmetTyp.TypPovinny;
			if (typ != xTrPr.PredmetTyp.TypNedefinovany)
				znamkyRow["Typ" + m_polrok] = (int)typ;
			ZaznamenajZmenuTabulky(saveZmenaTabulka, "Znamky");

			bool updateTypProspech = false;
			if (newTypProspech != typProspech) {
				triedaRow.p_typprospech = newTypProspech;
				ZaznamenajZmenuTabulky(saveZmenaTabulka, triedaRow.Table.TableName);
				updateTypProspech = true;
			}

			// The subject is looked up in p_Predmety by ID and type. SlovneHodnotenie1 or
			// SlovneHodnotenie2 is set to match slovne, and p_Predmety is rewritten only when a
			// flag actually changed.
			xTrPr trpr = tp.FindPredmet(predmetID, typ);
			if (trpr != null) {
				bool modif = false;
				if (slovne) {
					if (Polrok == 1 && trpr.SlovneHodnotenie1 == false) {
						trpr.SlovneHodnotenie1 = true;
						modif = true;
					} else if (Polrok == 2 && trpr.SlovneHodnotenie2 == false) {
						trpr.SlovneHodnotenie2 = true;
						modif = true;
					}
				} else {
					if (Polrok == 1 && trpr.SlovneHodnotenie1 == true) {
						trpr.SlovneHodnotenie1 = false;
						modif = true;
					} else if (Polrok == 2 && trpr.SlovneHodnotenie2 == true) {
						trpr.SlovneHodnotenie2 = false;
						modif = true;
					}
				}
				if (modif) {
					triedaRow.p_Predmety = tp.SaveToString();
					ZaznamenajZmenuTabulky(saveZmenaTabulka, triedaRow.Table.TableName);
				}
			}

			m_Form.m_DataProp.FillReportTable("StudentPredmet", false);

			// As for subjects, an existing StudentPredmet row with null or 0 p_uci_sa is set to 1.
			MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, studentRow.StudentID, Const.STUDENT_PREDMET_NEMA, studentRow.YearID);
			if (spRow != null) {
				if (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0) {
					spRow.p_uci_sa = 1;
					ZaznamenajZmenuTabulky(saveZmenaTabulka, spRow.Table.TableName);
				}
			}

			// Regeneration is told whether p_typprospech changed in this call.
			PregenerujVysvedcenia(m_Form, row, saveZmenaTabulka, updateTypProspech);
			return true;
		}

		public override void PrepareControl(MainForm m_Form, DataRow row, PrintReport report, Control control, string style) {
			// sex is 2 only when p_pohlavie is "2", otherwise 1. It is passed to every
			// GetZnamkaStyle call.
			int sex = 1;
			if (row != null && row["p_pohlavie"]!= DBNull.Value && row["p_pohlavie"].ToString() == "2")
				sex = 2;

			ComboBox ctrl = (ComboBox)control;
			ctrl.BeginUpdate();
			ctrl.Items.Add("");

			for (int i=1; i<=5; i++)
				ctrl.Items.Add(DataFormat.GetZnamkaStyle(m_Form, i.ToString(), style, sex, Property, 0));

			// For the two known styles, the other style's grades 1 to 5 are added as well, so the
			// word and number forms both appear in the list.
			if (style == "Známka: slovo+rod") {
				for (int i=1; i<=5; i++)
					ctrl.Items.Add(DataFormat.GetZnamkaStyle(m_Form, i.ToString(), "Známka: číslo", sex, Property, 0));
			} else if (style == "Známka: číslo") {
				for (int i=1; i<=5; i++)
					ctrl.Items.Add(DataFormat.GetZnamkaStyle(m_Form, i.ToString(), "Známka: slovo+rod", sex, Property, 0));
			}

			// For reports suitable for school type "1" with Rocnik 0 to 4, four more grades are
			// added with typpr 12, or with typpr 14 when Rocnik is 1.
			if (report.VhodnePreTypSkoly("1") && report.Rocnik >= 0 && report.Rocnik <= 4) {
				int typpr = 12;
				if (report.Rocnik == 1) typpr = 14;
				for (int i=1; i<=4; i++)
					ctrl.Items.Add(DataFormat.GetZnamkaStyle(m_Form, i.ToString(), style, sex, Property, typpr));
			}
			string[] specialnaNeMultiStupen = new string[] {"a", "n", "o", "-"};
			string[] specialnaMultiStupen = new string[] {"a", "n", "o", "-", "u", "s", "v", "h", "e"};
			string[] specialne;
			// The special-grade letters are the four-item set, or the nine-item set when
			// SchoolTypeJeSpecialnaZakladna is true.
			if (m_Form.m_DataManag.SchoolTypeJeSpecialnaZakladna())
				specialne = specialnaMultiStupen;
			else
				specialne = specialnaNeMultiStupen;
			foreach(string a in specialne) {
				ctrl.Items.Add(DataFormat.GetZnamkaStyle(m_Form, a, style, sex, Property, 0));
			}

			ctrl.EndUpdate();
		}

		public override string ToString(MainForm m_Form, DataRow row, object val, string style, Dictionary<string, bool> saveZmenaTabulka) {
			if (val == null || val == DBNull.Value) return "";
			// The paired subject is saved first, so that NajdiAleboVytvorPredmet in the grade Save
			// can resolve it. A successful Save returns the stored value formatted, and a failed
			// one returns val as it was given.
			if (m_detailsPredmet != null) {
				m_detailsPredmet.Save(m_Form, row, m_Form.HAO.DBReport.GetPolickoValueCallback(row, m_detailsPredmet), null, saveZmenaTabulka);
			}
			if (Save(m_Form, row, (string)val, style, saveZmenaTabulka)) {
				return m_Form.m_DataProp.GetStudentPropertyValue(row, Property, style);
			}
			return val.ToString();
		}
	}

	public class DataPropDetailsPotlZnamka : DataPropDetailsZnamka {
		string m_predmet;
		/// <summary>
		/// There is no paired subject field. The slot property comes from
		/// DataProp.GetPotlPredmetPropertyName(predmet).
		/// </summary>
		public DataPropDetailsPotlZnamka(string predmet, int polrok) : base(null, DataProp.GetPotlPredmetPropertyName(predmet), polrok) {
			m_predmet = predmet;
		}

		protected override int NajdiAleboVytvorPredmet(MainForm m_Form, DataRow row, Dictionary<string, bool> saveZmenaTabulka) {
			// The subject is resolved by the fixed name m_predmet, with creation allowed (true).
			// Because the constructor passes a null paired field, the type falls back to
			// TypPovinny.
			int predmetID = NajdiAleboVytvorPredmet(m_Form, row, m_predmet, saveZmenaTabulka, DataProp.GetPotlPredmetPropertyName(m_predmet), true, (m_detailsPredmet != null) ? m_detailsPredmet.GetPredmetTyp() : xTrPr.PredmetTyp.TypPovinny);
			return predmetID;
		}

		public override string GetTooltipHeader() {
			return "Známka z predmetu " + m_predmet + " za " + Polrok + ". polrok";
		}
	}

	public class DataPropDetailsPotlBodkyZnamka : DataPropDetailsZnamka {
		public DataPropDetailsPotlBodkyZnamka(DataPropDetailsPredmet dpdp, string potlBodky, int polrok) : base(dpdp, potlBodky, polrok) {
		}
	}

	public class DataPropDetailsPredmetNadRamecZnamka : DataPropDetailsZnamka {
		int m_kolkaty;
		/// <summary>
		/// The slot property "PredmetNadRamec" plus Kolkaty is the same one the paired NadRamec
		/// subject field writes.
		/// </summary>
		public DataPropDetailsPredmetNadRamecZnamka(DataPropDetailsPredmetNadRamec dpdp, int polrok) : base(dpdp, "PredmetNadRamec" + dpdp.Kolkaty, polrok) {
			m_kolkaty = dpdp.Kolkaty;
		}
	}

	public class DataPropDetailsPredmetTypPoradieZnamka : DataPropDetailsZnamka {
		int m_kolkaty;
		/// <summary>
		/// The slot property is reused from the paired field, for example "PVPredmet2" for an
		/// optional subject in position 2.
		/// </summary>
		public DataPropDetailsPredmetTypPoradieZnamka(DataPropDetailsPredmetTypPoradie dpdp, int polrok) : base(dpdp, dpdp.VysvedcenieProperty, polrok) {
			m_kolkaty = dpdp.Kolkaty;
		}
	}
}
