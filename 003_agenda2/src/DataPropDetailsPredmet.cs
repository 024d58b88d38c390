/*
 * DataPropDetailsPredmet binds a subject slot of Vysvedcenie to a Predmet row. Validate turns
 * typed text into a canonical p_meno. Save resolves or creates the Predmet ID, marks the
 * StudentPredmet row as taken, makes sure a Znamky row exists with placeholder values and a type,
 * then regenerates through PregenerujVysvedcenie. PrepareControl lists the subjects that have not
 * expired. The NadRamec subclass limits saving to "vysved" reports. The TypPoradie subclass picks
 * the property prefix and subject type from a PredmetTyp.
 */
namespace agenda2 {
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Collections.Generic;

	public class DataPropDetailsPredmet : DataPropDetailsVysvedcenie {
		string m_vysvProperty;
		/// <summary>
		/// The property path joins the slot with a shown column: ("PredmetNadRamec2", false) gives
		/// "Vysvedcenie-&gt;PredmetNadRamec2-&gt;p_meno".
		/// </summary>
		public DataPropDetailsPredmet(string vysvProperty, bool nazovNaVysvedceni) : base("Vysvedcenie->" + vysvProperty + "->" + (nazovNaVysvedceni ? "p_nazov_vysved" : "p_meno")) {
			m_typ = DataPropDetails.Typ.ComboBox;
			SetPovinne(false);
			m_vysvProperty = vysvProperty;
			SetUlozitelne(true);
		}

		public string VysvedcenieProperty {
			get {
				return m_vysvProperty;
			}
		}

		public override object Validate(MainForm m_Form, DataRow row, string val, string style) {
			// Null and blank input both give "" rather than null, so they count as valid empty
			// values and are not rejected.
			if (val == null) return "";
			string orig = val.Trim();
			if (orig == "") return orig;
			MainDataSet.PredmetRow[] rows = (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select(null, "p_meno");
			string found = null;
			string val2 = orig.ToLower();
			if (val2 != "") {
				// Short adjective forms get the noun added before lookup, for example "hudobná"
				// becomes "hudobná výchova" and "anglický" becomes "anglický jazyk". The added
				// noun is appended to orig, which keeps the user's casing.
				if (val2 == "etická" || val2 == "náboženská" || val2 == "výtvarná" || val2 == "hudobná" || val2 == "telesná") {
					orig += " výchova";
				} else if (val2 == "anglický" || val2 == "nemecký" || val2 == "francúzsky" || val2 == "taliansky" || val2 == "španielsky" || val2 == "ruský") {
					orig += " jazyk";
				}
			}
			val2 = orig.ToLower();
			// A p_meno match returns at once. A match on p_nazov_vysved or p_skratka is only
			// remembered, and the last such row in p_meno order wins. It is used only when no
			// p_meno matches.
			foreach(MainDataSet.PredmetRow row2 in rows) {
				if (row2["p_meno"].ToString().Trim().ToLower() == val2) {
					return row2["p_meno"].ToString().Trim();
				}
				if (row2["p_nazov_vysved"].ToString().Trim().ToLower() == val2)
					found = row2["p_meno"].ToString().Trim();
				if (row2["p_skratka"].ToString().Trim().ToLower() == val2)
					found = row2["p_meno"].ToString().Trim();
			}
			if (found != null) return found;
			// Unmatched text of up to four characters, such as "abcd", is rejected. Longer text is
			// returned unchanged so it can become a new subject name.
			if (orig.Length <= 4) return null;
			return orig;
		}

		public override bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka) {
			object o = Validate(m_Form, row, val, style);
			if (o == null) {
				return false;
			}

			MainDataSet.StudentRow studentRow = (MainDataSet.StudentRow)row;
			int studentID = studentRow.StudentID;
			int yearID = studentRow.YearID;

			m_Form.m_DataProp.FillReportTable("StudentPredmet", false);

			// A missing subject may be created only when the user has the ALL right. A result of 0
			// makes Save fail before any StudentPredmet or Znamky change.
			int predmetID = NajdiAleboVytvorPredmet(m_Form, row, o.ToString(), saveZmenaTabulka, m_vysvProperty, m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL), GetPredmetTyp());
			if (predmetID == 0) return false;

			// The StudentPredmet row is looked up with Const.STUDENT_PREDMET_NEMA as the UcitelID
			// key. If p_uci_sa is null or 0 it is set to 1, and any other value is left alone.
			MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, studentID, Const.STUDENT_PREDMET_NEMA, yearID);
			if (spRow != null) {
				if (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0) {
					spRow.p_uci_sa = 1;
					ZaznamenajZmenuTabulky(saveZmenaTabulka, spRow.Table.TableName);
				}
			}

			// The static cache on VysvedceniePredtlaceneZiak is cleared before Znamky is reloaded
			// and changed.
			VysvedceniePredtlaceneZiak.globalCache = null;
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

			// Only an empty V1 or V2 gets the "." placeholder. A grade already entered for either
			// polrok is kept.
			if (znamkyRow["V1"].ToString() == "")
				znamkyRow.V1 = ".";
			if (znamkyRow["V2"].ToString() == "")
				znamkyRow.V2 = ".";

			// Typ1 and Typ2 are filled from GetPredmetTyp only while they are DBNull, so a type
			// already stored is not overwritten.
			if (znamkyRow["Typ1"] == DBNull.Value)
				znamkyRow["Typ1"] = (int)GetPredmetTyp();
			if (znamkyRow["Typ2"] == DBNull.Value)
				znamkyRow["Typ2"] = (int)GetPredmetTyp();

			ZaznamenajZmenuTabulky(saveZmenaTabulka, znamkyRow.Table.TableName);

			// Regeneration runs last, after all Predmet, StudentPredmet and Znamky changes have
			// been recorded.
			PregenerujVysvedcenie(m_Form, row, saveZmenaTabulka);
			return true;
		}

		public override void PrepareControl(MainForm m_Form, DataRow row, PrintReport report, Control control, string style) {
			m_Form.m_DataProp.FillReportTable("Predmet", false);
			MainDataSet.PredmetRow[] rows = (MainDataSet.PredmetRow[])m_Form.GetDataSet().Predmet.Select(null, "p_meno");
			ComboBox ctrl = (ComboBox)control;
			ctrl.BeginUpdate();
			// The leading empty item lets the user clear the slot, which Validate accepts as "".
			ctrl.Items.Add("");
			for(int i=0; i<rows.Length; i++) {
				MainDataSet.PredmetRow row2 = rows[i];
				if (!row2.Isp_menoNull() && row2.p_meno.Trim() != "") {
					// A subject is shown only if p_vyprsal_v_roku is null or not below
					// m_CurrentYear: with value 5 and current year 6 it is hidden, with 6 it is
					// shown.
					if (row2.Isp_vyprsal_v_rokuNull() || row2.p_vyprsal_v_roku >= m_Form.m_CurrentYear)
						ctrl.Items.Add(new MainTools.ComboItem(row2.PredmetID, row2["p_meno"].ToString().Trim()));
				}
			}
			ctrl.EndUpdate();

			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) {
				ctrl.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}

		public override string ToString(MainForm m_Form, DataRow row, object val, string style, Dictionary<string, bool> saveZmenaTabulka) {
			return base.ToString (m_Form, row, val, style, saveZmenaTabulka);
		}

		/// <summary>
		/// This default makes the base class and NadRamec save subjects as TypPovinny. TypPoradie
		/// returns its own type.
		/// </summary>
		public virtual xTrPr.PredmetTyp GetPredmetTyp() {
			return xTrPr.PredmetTyp.TypPovinny;
		}
	}

	public class DataPropDetailsPredmetNadRamec : DataPropDetailsPredmet {
		int m_kolkaty;
		public DataPropDetailsPredmetNadRamec(int kolkaty) : base("PredmetNadRamec" + kolkaty, false) {
			m_kolkaty = kolkaty;
		}

		public int Kolkaty {
			get {
				return m_kolkaty;
			}
		}
		
		public override bool Ulozitelne(PrintReport report) {
			// The field can be saved only on a report whose Tab is "vysved", compared
			// case-insensitively. A null report gives false.
			if (report == null || report.Tab.ToLower() != "vysved") return false;
			return m_ulozitelne;
		}
	}

	public class DataPropDetailsPredmetTypPoradie : DataPropDetailsPredmet {
		xTrPr.PredmetTyp m_predmetTyp;
		int m_kolkaty;

		// povinne volitelne predmety su na vysvedceni "PVPredmetN", nepovinne "VPredmetN"
		public DataPropDetailsPredmetTypPoradie(xTrPr.PredmetTyp predmetTyp, int kolkaty)
			: base((predmetTyp == xTrPr.PredmetTyp.TypVolitelny ? "PVPredmet" : predmetTyp == xTrPr.PredmetTyp.TypNepovinny ? "VPredmet" : "Predmet") + kolkaty, false) {
			// Any type other than TypVolitelny and TypNepovinny uses the plain prefix:
			// (TypPovinny, 3) gives the property "Predmet3".
			m_predmetTyp = predmetTyp;
			m_kolkaty = kolkaty;
		}

		public int Kolkaty {
			get {
				return m_kolkaty;
			}
		}

		public override xTrPr.PredmetTyp GetPredmetTyp() {
			return m_predmetTyp;
		}
	}
}
