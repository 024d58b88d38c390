/*
 * Handles the Spravanie grade for one polrok. The polrok comes from the last character of
 * Property. Validate accepts a number or a word parsed by DataFormat in the given style.
 * PrepareControl offers grades 1 to 4 plus "nehodnotené". Save first stores the value through the
 * base class, then also writes it into the Znamky row keyed by Const.PREDMET_SPRAVANIE_ID for the
 * student and year.
 */
namespace agenda2 {
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class DataPropDetailsSpravanie : DataPropDetailsVysvedcenie {
		public DataPropDetailsSpravanie(string prop) : base(prop) {
			m_typ = DataPropDetails.Typ.ComboBox;
		}

		public override object Validate(MainForm m_Form, DataRow row, string val, string style) {
			if (val == null) return null;
			// A numeric input wins. Otherwise the text is parsed as a Spravanie grade in the given
			// style, and null from that parse makes Save fail.
			object o = DataPropDetails.ParseIntValue(val);
			if (o != null) return o;
			return DataFormat.GetZnamkaSpravanieFromString(val, style);
		}

		public override void PrepareControl(MainForm m_Form, DataRow row, PrintReport report, Control control, string style) {
			ComboBox ctrl = (ComboBox)control;
			ctrl.BeginUpdate();
			for(int i=1; i<=4; i++)
				ctrl.Items.Add(DataFormat.GetZnamkaSpravanieStyle(i.ToString(), style, Property, 0));
			ctrl.Items.Add("nehodnotené");
			ctrl.EndUpdate();
		}

		public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row) {
			// A Property ending in "2" is checked for polrok 2, and any other Property for polrok
			// 1. The class right for Spravanie is read only when the row has a TriedaID.
			UserRights.ReadEditFlag znamkaRight = GetRightZnamkaPolrokMaximum(m_Form, (MainDataSet.StudentRow)row, Property.EndsWith("2") ? 2 : 1);
			UserRights.ReadEditFlag pRight = UserRights.ReadEditFlag.NONE;
			if (row["TriedaID"] != DBNull.Value)
				pRight = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet((int)row["TriedaID"], Const.PREDMET_SPRAVANIE_ID);
			// Only a maximal class right for Spravanie returns the polrok grade right. Otherwise
			// the base right is used and znamkaRight is ignored.
			if (UserRights.IsMax(pRight)) {
				return znamkaRight;
			} else
				return base.HasRight(m_Form, row);
		}

		public override string GetTooltipHeader() {
			int polrok = (Property.EndsWith("1")) ? 1 : 2;
			return "Hodnotenie správania za " + polrok.ToString() + ". polrok";
		}

		public override bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka) {
			object znamkaObj = Validate(m_Form, row, val, style);
			if (znamkaObj == null) return false;
			// The base class receives the validated value as a string, for example "2". If it
			// fails, Znamky is not touched.
			if (!base.Save(m_Form, row, znamkaObj.ToString(), style, saveZmenaTabulka))
				return false;

			MainDataSet.StudentRow studentRow = (MainDataSet.StudentRow)row;
			int predmetID = Const.PREDMET_SPRAVANIE_ID;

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

			// The value goes into V1 or V2, following Polrok: a Property ending in "1" writes V1.
			znamkyRow["V" + Polrok] = znamkaObj;

			ZaznamenajZmenuTabulky(saveZmenaTabulka, znamkyRow.Table.TableName);
			return true;
		}

		public int Polrok {
			get {
				return (Property.EndsWith("1")) ? 1 : 2;
			}
		}
	}
}
