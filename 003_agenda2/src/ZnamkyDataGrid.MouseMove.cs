/*
 * Builds the tooltip text for the grade grid as the mouse moves over it. The pointer position is
 * hit-tested against the grid. A column header gets a fixed label or a subject name parsed from
 * the column's mapping name. A data cell gets a multi-line text put together from the student's
 * table row and from related data set rows and dictionaries that other members of the class fill,
 * most of them keyed as "studentID#kopia". Any other hit clears the text, and the tooltip is set
 * once at the very end, whatever happened before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
	public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
    {
		/// <summary>
		/// Takes the mouse coordinates, passes them to the grid's HitTest, and ends by handing
		/// strInfo to the shared tooltip. The method returns nothing; its only effect is the
		/// tooltip text.
		/// </summary>
		public override void dataGrid_MouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			// Declared outside the try, so text built before an exception is still shown. If
			// nothing matches, an empty string reaches SetToolTip and the tooltip is cleared.
			String strInfo = "";
			// Holds the instance lock for all reads of the shared dictionaries and tables. Other
			// code that locks this same object cannot run in between.
			lock (this) {
				try {
					// The hit-test result gives the hit type plus the row and column indexes used
					// by both branches below.
					System.Windows.Forms.DataGrid.HitTestInfo hti = m_Form.GetDataGridZnamky().HitTest(e.X, e.Y);
					System.Windows.Forms.DataGridColumnStyle dsc = null;

					switch (hti.Type) {
						case System.Windows.Forms.DataGrid.HitTestType.ColumnHeader:										// nad hlavičkou v záhlaví
							// The header column index is used directly as an index into the first
							// table style's column styles, so the two must line up.
							dsc = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[hti.Column];
							// Fixed absence and certificate columns get constant labels. Every
							// other header is treated as a subject column and parsed in the
							// default case.
							switch (dsc.MappingName) {
								case "p_ospravedlnene": strInfo = "Ospravedlnené hodiny na vysvedčení"; break;
								case "p_neospravedlnene": strInfo = "Neospravedlnené hodiny na vysvedčení"; break;
								case "p_ospravedlnene_teoria": strInfo = "Ospravedlnené hodiny - teória"; break;
								case "p_neospravedlnene_teoria": strInfo = "Neospravedlnené hodiny - teória"; break;
								case "p_ospravedlnene_prax": strInfo = "Ospravedlnené hodiny - prax"; break;
								case "p_neospravedlnene_prax": strInfo = "Neospravedlnené hodiny - prax"; break;
								case "p_zaujmovkruzok": strInfo = "Záujmový útvar-krúžok na vysvedčení"; break;
								case "p_vysvedeniedolozka": strInfo = "Doložka na vysvedčení"; break;
							default:
								String s = dsc.MappingName;
								// A header mapping name is split as "<subjectID>[#suffix]_<type>".
								// For example, "12#5_3" gives subject 12 and type 3, and the part
								// after '#' is dropped here. Without '_', sTyp stays empty, so nTyp
								// becomes -1.
								int index = s.IndexOf('_');
								String sPredmet = s;
								String sTyp = "";
								// With index > 0, a name that starts with '_' is not split and
								// stays whole in sPredmet.
								if (index > 0) {
									sPredmet = s.Substring(0, index);
									sTyp = s.Substring(index + 1);
								}
								index = sPredmet.IndexOf('#');
								if (index > 0) {
									sPredmet = sPredmet.Substring(0, index);
								}
								// The subject name is looked up only when this result is not -1.
								// Otherwise strInfo stays empty and falls through to the header
								// text.
								int nPredmetID = Tools.StrToInt(sPredmet, -1);
								int nTyp = Tools.StrToInt(sTyp, -1);

								if (nPredmetID != -1) {
									strInfo = m_Form.m_DataManag.GetPredmetName(nPredmetID);

									// The type suffix is appended only when it is non-empty. For
									// example, "Math" and suffix "prax" give "Math - prax".
									String koncovka = xTrPr.GetKoncovka((xTrPr.PredmetTyp) nTyp, false);
									if (koncovka != "") {
										strInfo += " - " + koncovka;
									}
								}

								// Falls back to the column's own header text when the lookup
								// produced nothing or only "-".
								if (strInfo == "" || strInfo == "-") {
									strInfo = dsc.HeaderText;
								}
								break;
							}
							break;

						case System.Windows.Forms.DataGrid.HitTestType.Cell:												// v bunke
							{
								int rowIndex = -1;
								String columnName = null;
								// Maps the visible grid row and column to a data table row index
								// and a column name. The -1 and null initial values stay when no
								// match is found.
								FindStudentAndColumn(out rowIndex, out columnName, hti.Row, hti.Column, true);

								// The column name must exist in the data table before
								// dr[columnName] is read. If any part of the guard fails, the
								// tooltip stays empty.
								if (rowIndex != -1 && columnName != null && columnName != "" && GetDataTable().Columns.Contains(columnName)) {
									DataRow dr = GetDataTable().Rows[rowIndex];
									// StudentID is cast directly, so it must hold an int. Kopia
									// falls back to 0 for any non-int value, for example DBNull.
									int studentID = (int) dr["StudentID"];
									int kopia = dr["Kopia"] is int ? (int) dr["Kopia"] : 0;
									String sMenoStudenta = dr["StudentName"].ToString();
									object val = dr[columnName];
									// DBNull.ToString() gives an empty string, so an empty cell
									// ends up with sVal == "".
									String sVal = val.ToString().Trim();
									// True when the grid is scrolled so that its first visible
									// column is past column 0. In that case many cell types show
									// the student's name even when the cell is empty.
									bool oneCell = m_Form.GetDataGridZnamky().FirstVisibleColumn > 0;

									// The row with StudentID -1 only shows a column average. It
									// needs a non-empty cell and an entry for this column in
									// tooltipPriemerStlpecString.
									if (studentID == -1) {
										if (sVal != null && sVal != "" && tooltipPriemerStlpecString.ContainsKey(columnName)) {
											strInfo = "Priemer: " + tooltipPriemerStlpecString[columnName];
										}
									} else {
										String sVysvedcenieTyp = "";
										// The type-of-achievement note needs the flag and a
										// "studentID#kopia" entry, for example "57#0". It is added
										// only when the value for the current half-year is
										// non-zero, differs from the grid-wide m_nTypProspechu,
										// and TypProspechu.Najdi finds it. The note starts with
										// "\n" so that it can be appended directly.
										if (MainForm.m_reg2012cached && m_studentKopia2typProspechu != null && m_studentKopia2typProspechu.ContainsKey(studentID + "#" + kopia)) {
											TypProspechuZiakRok typProspechu = m_studentKopia2typProspechu[studentID + "#" + kopia];
											int rok2012 = typProspechu.GetTypProspechu(GetPolrok());
											if (rok2012 != 0 && rok2012 != m_nTypProspechu) {
												TypProspechu t = TypProspechu.Najdi(rok2012);
												if (t != null) {
													sVysvedcenieTyp = "\nTyp prospechu: " + t.Popis;
												}
											}
										}

										String sPomocne = columnName;

										// StudentName and chybanie_o leave the tooltip empty.
										switch (sPomocne)
										{
											case "StudentName":
												{
													break;
												}
											case "chybanie_o":
												{
													break;
												}
											case "StudentPor":
												{
													if (sVal.Length > 0) {
														strInfo = (sMenoStudenta + "\nKatalógové číslo: " + sVal) + sVysvedcenieTyp;
													}
													break;
												}
											// This case and each absence or certificate case below
											// follow the same pattern. A non-empty value gives the
											// name plus a labeled value. An empty value gives just
											// the name, and only when oneCell is true.
											case "p_ospravedlnene":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nOspravedlnené hodiny na vysvedčení: " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_neospravedlnene":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nNeospravedlnené hodiny na vysvedčení: " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_ospravedlnene_teoria":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nOspravedlnené hodiny - teória: " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_neospravedlnene_teoria":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nNeospravedlnené hodiny - teória: " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_ospravedlnene_prax":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nOspravedlnené hodiny - prax: " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_neospravedlnene_prax":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nNeospravedlnené hodiny - prax: " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_zaujmovkruzok":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nZáujmový útvar-krúžok na vysvedčení:\n   " + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}

													// m_ZaujmovKruzokInyPolrok holds the club for the
													// other half-year under the same "studentID#kopia"
													// key. It is appended only when it differs from this
													// cell.
													if (m_ZaujmovKruzokInyPolrok.ContainsKey(studentID + "#" + kopia)) {
														String kruzok = (String) m_ZaujmovKruzokInyPolrok[studentID + "#" + kopia];
														if (sVal != kruzok) {
															// Gives the other half-year's number: GetPolrok() 1
															// yields "2. polroku", and 2 yields "1. polroku".
															strInfo = strInfo + "\nv " + (3 - GetPolrok()) + ". polroku: " + kruzok;
														}
													}

													break;
												}
											case "p_vysvedeniedolozka":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nDoložka na vysvedčení:\n" + sVal;

													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "Vcelicky":
												{
													if (sVal.Length > 0) {
														StringBuilder sb = new StringBuilder();

														// The half-year split point is pref_datum_polrok_1.
														// The second half takes entries dated on or after
														// it, and the first half takes entries dated before
														// it. A subject filter is added only when
														// SelectedPredmet > 0, and results are sorted by
														// p_datum.
														String query = "StudentID=" + studentID + " AND p_datum" + (KtoryJePolrok(SelectedObdobie) == 2 ? ">=" : "<") + Tools.DateTimeInQuery(DataFormat.pref_datum_polrok_1);
														if (SelectedPredmet > 0) {
															query += " and PredmetID=" + SelectedPredmet;
														}
														MainDataSet.VcelickaRow[] rises = (MainDataSet.VcelickaRow[]) m_Form.GetDataSet().Vcelicka.Select(query, "p_datum");
														foreach (MainDataSet.VcelickaRow rv in rises) {
															// A null type is treated as 0. Non-empty free text
															// wins over the type's text, and the read date is
															// appended when p_datum_view is set.
															int typ = rv.Isp_typNull() ? 0 : rv.p_typ;
															bool pozreny = !rv.Isp_datum_viewNull();
															VcelickaTyp vt = VcelickaTyp.Najdi(typ);

															if (sb.Length > 0) {
																sb.Append("\n");
															}
															sb.Append(DataProp.GetDatumPropertyValue(rv.p_datum, "datum"));
															sb.Append(" ");

															if (!rv.Isp_textNull() && rv.p_text.Trim() != "") {
																sb.Append(rv["p_text"].ToString().Trim());
															} else if (vt != null) {
																sb.Append(vt.Text);
															}

															if (pozreny) {
																sb.Append(" (Prečítané: " + DataProp.GetDatumPropertyValue(rv.p_datum_view, "datum") + ")");
															}
														}
														strInfo = sMenoStudenta;
														if (sb.Length > 0) {
															strInfo = strInfo + "\n" + sb.ToString();
														}
													}

													// Added for any real student, even when the cell is
													// empty. The noun is the part of
													// pref_vcelicky_pomenovanie after its first '|',
													// lowercased, so the setting must contain a '|'.
													if (studentID > 0) {
														if (strInfo.Length > 0) {
															strInfo += "\n";
														}
														strInfo += "Kliknite na pridanie " + DataFormat.pref_vcelicky_pomenovanie.Split('|')[1].ToLower();
													}
													break;
												}
											case "Priemer":
												{
													if (sVal != null && sVal.Length > 0) {
														// A precomputed per-student average string is
														// preferred over the cell's own text.
														if (tooltipPriemerRiadokString.ContainsKey(studentID)) {
															strInfo = sMenoStudenta + "\nPriemer: " + tooltipPriemerRiadokString[studentID] + sVysvedcenieTyp;
														} else {
															strInfo = sMenoStudenta + "\nPriemer: " + sVal + sVysvedcenieTyp;
														}
													} else {
														if (oneCell) {
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "p_prospech":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nProspech: " + sVal;

														// Gender defaults to 1 and is read from the Student
														// row only when m_reg2008cached is set. It is then
														// used to build the long text of the achievement
														// grade.
														int sex = 1;
														if (MainForm.m_reg2008cached) {
															MainDataSet.StudentRow rs = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
															if (rs != null && !rs.Isp_pohlavieNull()) {
																sex = rs.p_pohlavie;
															}
														}

														String sProspech = DataFormat.GetProspechStringLongFromShort(sVal, sex, m_nTypProspechu);
														if (sProspech != "") {
															strInfo = strInfo + " (" + sProspech + ")";
														}

														// The overall-evaluation property name follows the
														// half-year: half-year 1 reads "CelkoveHodnotenie1",
														// and any other value reads "CelkoveHodnotenie2".
														MainDataSet.StudentPropertyRow rsp = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(kopia,
															(KtoryJePolrok(SelectedObdobie) == 1 ? "CelkoveHodnotenie1" : "CelkoveHodnotenie2"), studentID, m_Form.m_CurrentYear);
														if (rsp != null && !rsp.IsdataNull() && rsp.data != "") {
															strInfo = strInfo + "\nZadané celkové hodnotenie: " + rsp.data;
														}

														strInfo += sVysvedcenieTyp;
													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "PoradiePriemer":
												{
													if (sVal.Length > 0) {
														strInfo = sMenoStudenta + "\nPoradie priemeru v rámci triedy: " + sVal;
													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											case "chybanie_n":
												{
													if (oneCell)
													{
														strInfo = sMenoStudenta;
													}
													break;
												}
											case "all@chybanie":
												{
													if (sVal.Length > 0) {
														// The absence summary for this student and the
														// selected subject replaces sVal. It is appended
														// only when that summary is non-empty.
														ChybanieZiaka ch = new ChybanieZiaka(m_Form, (int) dr["StudentID"], SelectedPredmet);
														sVal = ch.GetSumarTooltip();
														strInfo = sMenoStudenta;
														strInfo = strInfo + "\nPredmet: " + m_selectedPredmetMeno;
														if (sVal != "") {
															strInfo = strInfo + "\n" + sVal;
														}
													}
													else
													{
														if (oneCell)
														{
															strInfo = sMenoStudenta;
														}
													}
													break;
												}
											default:
												{
													if (oneCell)
													{
														strInfo = sMenoStudenta;
													}
													// For the PriebeznyUzaver column, a non-empty value
													// replaces the name-only text set just above.
													if (sPomocne == "PriebeznyUzaver" && sVal.Length > 0)
													{
														strInfo = sMenoStudenta + "\nZnámka, ktorá by bola teraz uzatvorená: " + sVal;
													}

													// nájdi si predmetové informácie
													dsc = m_Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles[hti.Column];
													// The mapping name is parsed differently from the
													// header case. Take "all@12#345_2": cutting at '_'
													// gives "all@12#345", dropping the prefix gives
													// "12#345", then kIndex = 345 and k = 12.
													String mappingName = dsc.MappingName;
													ZnamkyDataGridStlpecUdalost du = null;
													// du is the event bound to this column, or null when
													// the column has none.
													if (m_udalostiStlpce.ContainsKey(dsc.MappingName)) {
														du = m_udalostiStlpce[dsc.MappingName];
													}
													int index = mappingName.IndexOf('_');
													String s = mappingName;
													if (index > 0) {
														s = mappingName.Substring(0, index);
													}
													if (s.StartsWith("all@")) {
														s = s.Substring("all@".Length);
													}
													int kIndex = 0;
													index = s.IndexOf('#');
													if (index > 0) {
														kIndex = Tools.StrToInt(s.Substring(index + 1), 0);
														s = s.Substring(0, index);
													}
													int k = Tools.StrToInt(s, -1);

													// When the mapping name yields no subject ID, the
													// subject, teacher, certificate and exam notes are
													// all skipped. Only the event notes after that can
													// still be added.
													if (k != -1) {
														// The main and obligatory subject placeholder IDs
														// are resolved per student by RedirectPredmetID. A
														// result of 0, or a missing Predmet row, shows
														// "nezadaný".
														if (k == Const.PREDMET_HLAVNY_ID || k == Const.PREDMET_OBLIGATNY_ID) {
															int predmetID = RedirectPredmetID(k, studentID, m_Form.m_CurrentYear, kopia);
															MainDataSet.PredmetRow rp = (predmetID != 0 ? m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID) : null);
															String pm = rp != null ? rp["p_meno"].ToString() : "nezadaný";

															if (strInfo != "") {
																strInfo = strInfo + "\n";
															}
															if (k == Const.PREDMET_HLAVNY_ID) {
																strInfo = strInfo + Const.PREDMET_HLAVNY_MENO + ": " + pm;
															} else if (k == Const.PREDMET_OBLIGATNY_ID) {
																strInfo = strInfo + Const.PREDMET_OBLIGATNY_MENO + ": " + pm;
															}

															if (rp != null) {
																// k becomes the real subject ID here, so the Rights,
																// StudentPredmet, Predmet and exam lookups below use
																// the resolved subject and not the placeholder.
																k = rp.PredmetID;
															}
														} else if (m_studentHlavnyPredmet != null && m_studentHlavnyPredmet[studentID + "#" + kopia] != null && (int)m_studentHlavnyPredmet[studentID + "#" + kopia] == k) {
															if (strInfo != "") {
																strInfo = strInfo + "\n";
															}
															strInfo = strInfo + Const.PREDMET_HLAVNY_MENO;
														}

														if (MainForm.m_reg2012cached) {
															if (IsPohladVysvedcenie()) {
																IsPohladKlasifikacia();
															}
														}

														// The "entry not allowed" message is added only
														// outside the certificate view. It also requires the
														// ongoing-entry preference to be off and the current
														// year to be at or above the threshold in this
														// condition.
														if (!DataFormat.pref_znamkovanie_povolit_agenda_priebezne && m_Form.m_CurrentYear >= 2013 && !IsPohladVysvedcenie()) {
															if (strInfo != "") {
																strInfo = strInfo + "\n";
															}
															strInfo = strInfo + PriebezneZadavanieNepovoleneMsg;
														}

														// zoznam vyučujúcich
														if (MainForm.m_reg2013cached)
														{
															// Candidate teachers are the Rights rows for subject
															// k in the selected class, matched with the fixed
															// flag and right-type values in the query.
															MainDataSet.RightsRow[] rrs = m_Form.GetDataSet().Rights.Select("PredmetID="+k+" AND p_read_edit_flag="+0+" AND RightTypeID="+7+" AND TriedaID="+SelectedTrieda) as MainDataSet.RightsRow[];
															List<MainDataSet.UcitelRow> ul = new List<MainDataSet.UcitelRow>();
															if (rrs != null && rrs.Length > 0)
															{
																foreach (MainDataSet.RightsRow rr in rrs)
																{
																	// A teacher is dropped as soon as a StudentPredmet
																	// row exists, for that teacher or for
																	// STUDENT_PREDMET_NEMA, whose p_uci_sa is null or 0.
																	// A teacher is also dropped when FiltrujUcitela
																	// rejects them for the period's start date.
																	MainDataSet.StudentPredmetRow spr1 = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(k, studentID, rr.UcitelID, m_Form.m_CurrentYear);
																	if (spr1 == null || (!spr1.Isp_uci_saNull() && spr1.p_uci_sa != 0))
																	{
																		spr1 = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(k, studentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
																		if (spr1 == null || (!spr1.Isp_uci_saNull() && spr1.p_uci_sa != 0))
																		{
																			MainDataSet.UcitelRow ur = m_Form.GetDataSet().Ucitel.FindByUcitelID(rr.UcitelID);
																			if (ur != null && !m_Form.FiltrujUcitela(ur, GetObdobieZaciatokDatum()))
																			{
																				ul.Add(ur);
																			}
																		}
																	}
																}
															}
															if (ul.Count > 0)
															{
																// The teacher line is left out when the only teacher
																// left is the logged-in user.
																if (ul.Count != 1 || ul[0].UcitelID != m_Form.m_UserRights.GetUserID())
																{
																	if (strInfo != "")
																	{
																		strInfo = strInfo + "\n";
																	}
																	strInfo = strInfo + "Vyučujúci: ";
																	for (int i = 0; i < ul.Count; i++)
																	{
																		if (i > 0)
																		{
																			strInfo = strInfo + ", ";
																		}
																		strInfo = strInfo + m_Form.m_DataFormat.GetUcitelNameTitulyFull(ul[i]);
																	}
																}
															}
														}
													}

													// In the certificate view, a one-character value is
													// explained as a grade. Any other length only gets
													// the restriction notes in the else branch.
													if (IsPohladVysvedcenie()) {
														// sem by mal prísť iba jednoznakový výraz - známka (používať ochranné podmienky)
														if (sVal != null && sVal.Length == 1) {

															// je z internetovej žiackej knižky?
															bool zoZiackyKnihy = true;
															// zoZiackyKnihy starts true. It turns false only
															// when kIndex names an existing event whose type is
															// set and is not 1.
															if (kIndex != 0) {
																MainDataSet.ZnamkyUdalostRow rzu = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(kIndex);
																if (rzu != null && !rzu.Isp_typ_udalostiNull()) {
																	if (rzu.p_typ_udalosti != 1) {
																		zoZiackyKnihy = false;
																	}
																}
															}

															if (MainForm.m_reg2009cached) {
																// For the behavior subject, the styled text is
																// appended only when it differs from the raw grade.
																if (k == Const.PREDMET_SPRAVANIE_ID) {
																	if (zoZiackyKnihy) {
																		String s2 = DataFormat.GetZnamkaSpravanieStyle(sVal, "Známka: správanie-slovo", "", m_nTypProspechu);
																		if (s2 != sVal) {
																			if (strInfo != "") {
																				strInfo = strInfo + "\n";
																			}
																			strInfo = strInfo + s2;
																		}
																	}
																} else if (zoZiackyKnihy) {
                                                                    MainDataSet.StudentRow rs = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
																	int typ = m_nTypProspechu;
																	// For columns flagged as verbal evaluation, grading
																	// type 16 is remapped to 14 and type 17 to 12. Every
																	// other type passes through unchanged.
																	bool slovne = m_stlpecSlovneHodnotenie.ContainsKey(mappingName) && ((bool)m_stlpecSlovneHodnotenie[mappingName]);
																	if (slovne) {
																		if (m_nTypProspechu == 16) {
																			typ = 14;
																		} else if (m_nTypProspechu == 17) {
																			typ = 12;
																		}
																	}

																	// The student's gender is passed to the formatter,
																	// with 1 used when the Student row or its gender is
																	// missing.
																	String s2 = DataFormat.GetZnamkaStyle(m_Form, sVal, "", (rs != null && !rs.Isp_pohlavieNull() ? rs.p_pohlavie : 1), "", typ);
																	if (s2 != sVal) {
																		if (strInfo != "") {
																			strInfo = strInfo + "\n";
																		}
																		strInfo = strInfo + s2;
																	}
																}

                                                                if (MainForm.m_reg2010cached)
                                                                {
                                                                    // Each restriction kind has its own message, and
                                                                    // each message begins with "\n". For READONLY, the
                                                                    // text is extended when the event came from the web.
                                                                    TypZakazu zampole = jeZakazanePolicko(studentID, kopia, dr["OdborID"], mappingName);
																	if (zampole == TypZakazu.ZAKAZANE) {
																		// nie je nutné rozlišovať všeobecný dôvod
																		strInfo = strInfo + "\nZnámka nemala byť zadaná";
																	} else if (zampole == TypZakazu.ZAKAZANE_ODBOR) {
																		strInfo = strInfo + "\nZnámka nemala byť zadaná, pretože tento žiak má odbor, pre ktorý tento predmet nie je priradený";
																	} else if (zampole == TypZakazu.ZAKAZANE_STUDENT) {
																		strInfo = strInfo + "\nZnámka nemala byť zadaná, pretože tento žiak má vyznačené, že tento predmet nemá";
																	} else if (zampole == TypZakazu.SPRAVANIE_NEMA) {
																		strInfo = strInfo + "\nZnámka nemala byť zadaná, pretože tento žiak má typ prospechu, ktorý nemá hodnotené správanie" + sVysvedcenieTyp;
																	}
                                                                    else if (zampole == TypZakazu.READONLY)
                                                                    {
                                                                        strInfo = strInfo + "\nZnámku môžete iba vidieť, nie meniť";
																		if (du != null && du.ZWebu) {
																			strInfo = strInfo + ". Známka totiž pochádza z iného zdroja ako z evbeRaAgendy.";
																		}
																	}
                                                                }

                                                                if (MainForm.m_reg2010cached)
                                                                {
                                                                    MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(k);
                                                                    // Any positive p_neratatdoprospechu on the subject
                                                                    // adds the note that the grade does not count toward
                                                                    // the average.
                                                                    if (pr != null && !pr.Isp_neratatdoprospechuNull() && pr.p_neratatdoprospechu > 0)
                                                                    {
                                                                        if (strInfo != "")
                                                                        {
                                                                            strInfo = strInfo + "\n";
                                                                        }
                                                                        strInfo = strInfo + "Známka z predmetu sa nepočíta do priemeru žiaka";
                                                                    }
                                                                }
															} else {
																// jednomístne slovné hodnotenie, spolu s textom
																if (zoZiackyKnihy) {
																	// This branch runs when m_reg2009cached is false.
																	// The word form is computed for gender 1 first and
																	// recomputed for gender 2 only when a word was
																	// found.
																	String s2 = DataFormat.PismenkoNaSlovo(sVal, 1, m_nTypProspechu);
																	if (s2 != sVal) {
                                                                        MainDataSet.StudentRow rs = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, kopia);
																		if (rs != null && !rs.Isp_pohlavieNull() && rs.p_pohlavie == 2) {
																			s2 = DataFormat.PismenkoNaSlovo(sVal, 2, m_nTypProspechu);
																		}

																		if (strInfo != "") {
																			strInfo = strInfo + "\n";
																		}
																		strInfo = strInfo + s2;
																	}
																}
															}

															// sVysvedcenieTyp begins with "\n", so it is trimmed
															// when it would be the only text.
															if (strInfo != "") {
																strInfo += sVysvedcenieTyp;
															} else {
																strInfo = sVysvedcenieTyp.Trim();
															}
														} else {
                                                            if (MainForm.m_reg2010cached)
                                                            {
                                                                TypZakazu zampole = jeZakazanePolicko(studentID, kopia, dr["OdborID"], mappingName);
																// ZAKAZANE adds no text in this branch. PODOZRIVE is
																// reported only here, for values that are not a
																// single character.
																if (zampole == TypZakazu.ZAKAZANE) {
																} else if (zampole == TypZakazu.ZAKAZANE_ODBOR) {
																	if (strInfo != "") {
																		strInfo = strInfo + "\n";
																	}
																	strInfo = strInfo + "Tento žiak študuje odbor, pre ktorý tento predmet nie je priradený v zozname predmetov";
																} else if (zampole == TypZakazu.ZAKAZANE_STUDENT) {
																	if (strInfo != "") {
																		strInfo = strInfo + "\n";
																	}
																	strInfo = strInfo + "Tento žiak má zaznačené, že tento predmet nenavštevuje";
																} else if (zampole == TypZakazu.SPRAVANIE_NEMA) {
																	if (strInfo != "") {
																		strInfo = strInfo + "\n";
																	}
																	strInfo = strInfo + "Tento žiak má typ prospechu, ktorý nemá hodnotené správanie" + sVysvedcenieTyp;
																} else if (zampole == TypZakazu.PODOZRIVE) {         // je podozrivá zo zadaní na iných typoch predmetov
																	if (strInfo != "") {
																		strInfo = strInfo + "\n";
																	}
																	strInfo = strInfo + "Známka z tohto predmetu je zadaná, avšak pre iný typ predmetu";
																}
															}
														}

														if (MainForm.m_reg2013cached) {
															// komisionálna skúška
															MainDataSet.KomisionalnaSkuskaRow rKomisionalna = m_Form.GetDataSet().KomisionalnaSkuska.FindByporadieYearIDStudentIDPredmetIDpolrok(1, m_Form.m_CurrentYear, studentID, k, KtoryJePolrok(SelectedObdobie));
															if (rKomisionalna != null) {
																if (strInfo != "") {
																	strInfo = strInfo + "\n";
																}
																strInfo = strInfo + "Komisionálna skúška";
																String sZn = DataManag.GetKomisionalnaSkuskaZnamka(rKomisionalna);
																if (sZn != null) {
																	strInfo = strInfo + ": " + DataFormat.PismenkoNaSlovo(sZn, 1, m_nTypProspechu);
																}
															}
                                                        }
													}

													// Event notes are added for every column with an
													// event, in this order: web origin, placement when
													// the event is summary or read-only (null Mesiac
													// shows "Nezaradené"), and the creating teacher when
													// UcitelID is non-zero and found.
													if (du != null) {
														if (du.ZWebu) {
															if (strInfo != "") {
																strInfo = strInfo + "\n";
															}
															strInfo = strInfo + "Udalosť z internetovej žiackej knižky (zmena / zmazanie je možné iba v internetovej žiackej knižke)";
														}

														if (du.Sumarny || du.ReadOnly) {
															if (strInfo != "") {
																strInfo = strInfo + "\n";
															}

															if (du.Mesiac == null) {
																strInfo = strInfo + "Nezaradené";
															} else {
																strInfo = strInfo + "Zaradenie: " + GetSelectedPohladString(du.Mesiac);
															}
														}

														if (du.UcitelID != 0) {
															MainDataSet.UcitelRow ru = m_Form.GetDataSet().Ucitel.FindByUcitelID(du.UcitelID);
															if (ru != null) {
																if (strInfo != "") {
																	strInfo = strInfo + "\n";
																}
																strInfo = strInfo + "Vytvoril pedagóg: " + m_Form.m_DataFormat.GetUcitelNameTitulyFull(ru);
															}
														}
													}
												}
												break;
										}
									}
								}
							}
							break;

						// Moving off the cells, or any other hit type, clears the tooltip.
						case System.Windows.Forms.DataGrid.HitTestType.None:														// preč z okna alebo nič
							strInfo = "";
							break;

						default:
							strInfo = "";
							break;
					}
				}
				catch (Exception ex)
				{
					// Exceptions are logged and swallowed. Execution goes on to set the tooltip
					// with whatever text was built before the failure.
					Tools.EvidujCrash(ex, "ZnamkyDataGrid::MouseMove");
				}
			}

			// Runs outside the lock and after the try, so the tooltip is updated on every mouse
			// move, including with an empty string.
			m_Form.mainTooltip.SetToolTip(m_Form.GetDataGridZnamky(), strInfo);
		}
	}
}
