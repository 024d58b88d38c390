/*
 * Binds a text field to a row of the Narodnost table. Validate trims and lower-cases the input.
 * Save compares it with each p_nazov, stores the matching NarodnostID in p_narodnost, and adds a
 * new Narodnost row when nothing matches and the user has the ALL basic right. PrepareControl
 * fills a combo box with the same table sorted by p_nazov, and HasRight merges the data right with
 * the inherited one.
 */
namespace agenda2 {
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class DataPropDetailsNarodnost : DataPropDetailsSimple {
		public DataPropDetailsNarodnost() : base("p_narodnost->p_nazov") {
			SetUlozitelne(true);
			m_typ = DataPropDetails.Typ.ComboBox;
		}

		public override bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka) {
			object o = Validate(m_Form, row, val, style);
			// Null means the input was rejected and the row is left untouched, and Save
			// reports failure.
			if (o != null) {
				if (o != DBNull.Value) {
					string s = o.ToString();
					int narodnostID = 0;
					foreach(MainDataSet.NarodnostRow narodnostRow in m_Form.GetDataSet().Narodnost) {
						// Both sides are compared trimmed and lower-case, because Validate already
						// lower-cased s: input " Xyzw " becomes "xyzw" and matches a row whose
						// p_nazov is "XYZW ".
						if (narodnostRow["p_nazov"].ToString().Trim().ToLower() == s) {
							narodnostID = narodnostRow.NarodnostID;
							break;
						}
					}

					// The ID 0 is used here to mean "no matching row".
					if (narodnostID == 0) {
						if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) {
							MainDataSet.NarodnostRow narodnostRow = m_Form.GetDataSet().Narodnost.NewNarodnostRow();
							// The new row keeps the lower-cased text from Validate, so entries
							// created here are stored in lower case.
							narodnostRow.NarodnostID = narodnostID = m_Form.m_DataManag.GetNewID();
							narodnostRow.p_nazov = s;
							m_Form.GetDataSet().Narodnost.AddNarodnostRow(narodnostRow);
							ZaznamenajZmenuTabulky(saveZmenaTabulka, narodnostRow.Table.TableName);
							o = narodnostID;
						} else {
							// Without the right, unknown text clears the field to DBNull, and Save
							// still returns true.
							o = DBNull.Value;
						}
					} else {
						o = narodnostID;
					}
				}

				const string propertyname = "p_narodnost";
				row[propertyname] = o;
				ZaznamenajZmenuTabulky(saveZmenaTabulka, row.Table.TableName);
			}
			return o != null;
		}

		public override object Validate(MainForm m_Form, DataRow row, string val, string style) {
			if (val == null) return null;
			val = val.Trim();
			if (val == "") return DBNull.Value;

			// After trimming, texts of one to three characters are rejected, so "ab" gives null
			// and Save returns false. Four or more characters are accepted.
			if (val.Length <= 3) return null;
			return val.ToLower();
		}

		public override void PrepareControl(MainForm m_Form, DataRow row, PrintReport report, Control control, string style) {
			m_Form.m_DataProp.FillReportTable("Narodnost", false);
			ComboBox ctrl = (ComboBox)control;
			ctrl.BeginUpdate();
			foreach(DataRow r in m_Form.GetDataSet().Narodnost.Select("", "p_nazov")) {
				MainDataSet.NarodnostRow row2 = (MainDataSet.NarodnostRow)r;
				if (!row2.Isp_nazovNull() && row2.p_nazov.Trim() != "")
					ctrl.Items.Add(new MainTools.ComboItem(row2.NarodnostID, row2["p_nazov"].ToString()));
			}
			ctrl.EndUpdate();

			// DropDownList stops users without the ALL right from typing a value, so they can only
			// pick rows that already exist. This matches Save, which adds rows only for users with
			// that right.
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) {
				ctrl.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}

		public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row) {
			UserRights.ReadEditFlag udajeRight = HasRightUdaje(m_Form, row);
			// A maximal data right is returned as it is. Otherwise the result is the union with
			// the base right.
			if (UserRights.IsMax(udajeRight))
				return udajeRight;
			return UserRights.UnionFlags(udajeRight, base.HasRight(m_Form, row));
		}
	}
}
