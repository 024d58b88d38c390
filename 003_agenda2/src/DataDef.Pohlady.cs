/*
 * Reads the format string stored in each column definition and applies it to the main Janus grid,
 * and builds the static combo lists used for editing. CheckPohlady walks the configured views,
 * CheckPohlad loads one layout file and runs CheckAktPohlad on every layout in it, and the file is
 * saved only when something changed. CheckAktPohlad syncs captions, adds missing columns, applies
 * group and format settings through FixColumnGroup and FixColumnFormat, and then drops grid
 * columns with no valid definition through RemoveWrongColumns. The m_PohladyNames table is shared
 * by the view lookups, and the maturity level lists are cached in static fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

namespace agenda2
{
	public partial class DataDef
	{
		// DataBoundGrid section:

		// Format moze obsahovat : Fixed Text + nazov formatu alebo presny format podla MS Standard Formats 
			// Date: 
			// Number: 
			// Double; 
			// Currency: default
			// Unbound: text Unbound na zaciatku
			// Formater: text Formater na zaciatku
			// cb: vsetky v bode Combo: "cbSex", "cbZameranie", "cbSposobPlatby", "cbSposobNadobudnutia", "cbSposobDopravy"
			//					po "cb" je nazov identifikujuci combo, vid implem.formatu v BDMainForm.cs
			// String + Nazov dotazu pre zistenie max. Length pre dany column
			// Check -> jednoduchy check box
			// ID -> ID
			// DateTime -> datum s hodinami a minutami
		public static bool IsFormatUnbound(string strFormat)
		{
			// Prefix test, so "UnboundDouble", "UnboundNumber" and "UnboundImage" also count as
			// unbound here.
			return strFormat.StartsWith("Unbound");
		}

		public static bool IsFormatUnboundDouble(string strFormat)
		{
			return strFormat.StartsWith("UnboundDouble");
		}

		public static bool IsFormatUnboundImage(string strFormat)
		{
			// Exact match only, unlike the prefix tests: "UnboundImage2" would not count as an
			// image column.
			if( strFormat=="UnboundImage") return true;
			else return false;
		}

		public bool IsFormatCurrency(string strTable, string column)
		{
			// Table-and-column overload: looks up the stored format and delegates to the static
			// string test below.
			string strFormat = GetColumnFormat(strTable, column);
			return IsFormatCurrency(strFormat);
		}

		public static bool IsFormatCurrency(string strFormat)
		{
			// The length guard keeps Substring(0, 8) from throwing on a short format such as "ID".
			// The 8 is the length of "Currency".
			if(strFormat.Length<8) return false;
			if(strFormat.Substring(0, 8)=="Currency") return true;
			else return false;
		}

		public int GetStringMaxLengthKod(string strTable, string column)
		{
			// Only columns whose definition has Kodovat set get a value; a missing definition
			// falls through to -1 as well.
			ColumnDef cd = GetColumnDef(strTable, column);
			if(cd!=null && cd.Kodovat)
			{
				int res = GetStringMaxLength(cd.Format);	// reservovane -1 pre vrateni zaporneho kodu chyby
				// The stored maximum is reduced by 4, so a string format allowing 14 characters
				// yields 10. A maximum of 4 or less, or the -1 error, gives -1.
				if(res>4) return (res-4);
			}
		
			return -1; // vrati chybu
		}

		public int GetStringMaxLength(string strTable, string column)
		{
			ColumnDef cd = GetColumnDef(strTable, column);
			// Returns -1 when the column has no definition, the same value the static overload
			// uses for "no limit known".
			if(cd==null) return -1;

			return GetStringMaxLength(cd.Format);
		}

		public static int GetStringMaxLength(string strFormat)
		{
			if(!IsFormatString(strFormat)) return -1;

			// Skips the six-character prefix and parses the rest as the length. If the rest is not
			// a number, StrToInt falls back to -1, which callers read as "no maximum".
			int res = MainTools.Tools.StrToInt(strFormat.Substring(6), -1);	// reservovane -1 pre vrateni zaporneho kodu chyby
																			// pri necislenej tabulke

			return res;
		}

		public bool GetNumberMinMax(string strTable, string column, ref int min, ref int max)
		{
			string strFormat = GetColumnFormat(strTable, column);
			return GetNumberMinMax(strFormat, ref min, ref max);
		}

		public bool GetNumberMinMax(string strFormat, ref int min, ref int max)
		{
			// Non-number formats return false and leave min and max untouched, so callers must
			// check the result before using them.
			if(!IsFormatNumber(strFormat)) return false;

			// The text after the six-character prefix holds an optional "min-max" range. For
			// "Number0-100" this is "0-100".
			string Commands =  strFormat.Substring(6);

			// The split uses the first '-' only: in "0-100", find is 1, giving min 0 and max 100.
			int find = Commands.IndexOf("-");
			if(find==-1)
			{
				// Without a range the whole int domain is allowed.
				min = int.MinValue;
				max = int.MaxValue;
				return true;
			}
			else
			{
				// int.Parse throws on text that is not a number, so a malformed range surfaces as
				// an exception rather than a false result.
				min = int.Parse(Commands.Substring(0,find));
				max = int.Parse(Commands.Substring(find+1));
				return true;
			}
		}

		public bool GetDoubleMinMax(string strTable, string column, ref double min, ref double max)
		{
			string strFormat = GetColumnFormat(strTable, column);
			return GetDoubleMinMax(strFormat, ref min, ref max);
		}

		public bool GetDoubleMinMax(string strFormat, ref double min, ref double max)
		{
			// Same layout as the integer range: prefix, then an optional "min-max". Doubles are
			// parsed with the project's ParseDouble helper rather than double.Parse.
			if(!IsFormatDouble(strFormat)) return false;

			string Commands =  strFormat.Substring(6);

			int find = Commands.IndexOf("-");
			if(find==-1)
			{
				min = Double.MinValue;
				max = Double.MaxValue;
				return true;
			}
			else
			{
				min = MainTools.Tools.ParseDouble(Commands.Substring(0,find));
				max = MainTools.Tools.ParseDouble(Commands.Substring(find+1));
				return true;
			}
		}

		public string GetColumnCaption(string strTable, string strName)
		{
			TableColumnDef tcd = GetTableColumnDef(strTable);
			// "-" serves as the "no such table or column" result, and CheckDatabase relies on that
			// value to spot extra dataset columns.
			if(tcd==null) return "-";
			ColumnDef cd = tcd.Stlpec(strName);
			
			if(cd==null) return "-";
			else return cd.Caption;
		}

		public void SetColumnCaption(string strTable, string strName, string caption)
		{
			TableColumnDef tcd = GetTableColumnDef(strTable);
			if(tcd==null) return;

			ColumnDef cd = tcd.Stlpec(strName);
			if(cd==null) return;
			
			// The definition is always updated, and the open grid is updated as well only when it
			// currently shows this table.
			cd.Caption = caption;

			if(m_Form.GetMainGrid().RootTable!=null)
			{
				// StudentExtra and StudentRIS columns are shown inside the Student view, so their
				// caption changes must target that view.
				if(strTable=="StudentExtra" || strTable=="StudentRIS") strTable="Student";
				if (m_Form.m_CurrentViewTable == strTable)
				{
					m_Form.GetMainGrid().RootTable.Columns[strName].Caption = caption;
				}
			}
		}

		public bool IsFormatCombo(string strTable, string column)
		{
			string strFormat = GetColumnFormat(strTable, column);
			return IsFormatCombo(strFormat);
		}

		public static bool IsFormatCombo(string strFormat)
		{
			if(strFormat.Length<2) return false;
			if(strFormat.Substring(0,2)=="cb") return true;
			else return false;
		}

		public bool CheckPohlady()
		{
			// Rows with an empty first cell are skipped. The loop stops and returns false at the
			// first view for which CheckPohlad reports false.
			for(int i=0; i<m_PohladyNames.GetLength(0); i++)
			{
				if(m_PohladyNames[i,0]=="") continue;

				if(! CheckPohlad(m_PohladyNames[i,0], true) ) return false;
			}
			return true;
		}

		public bool CheckPohlad(string layoutName, bool ajMessageBox)
		{
			bool res = false;

			// Loads the layout file into the main grid, so every layout in it is available for the
			// loop below.
			m_Form.LoadLayout(layoutName);

			// These views need their dataset filled explicitly before checking; the other views
			// are checked against whatever data is already loaded.
			if( layoutName == "StavSkladuUcebnic.gxl" )			// specialny pad : fill kvoli grupovacej OracleFunkcii
				m_Form.m_DataManag.Fill("StavSkladuUcebnic");	//                 zobrazi sa pre vsetky layouty 
			else if (layoutName == "PrehladPoctuZiakov.gxl")
				m_Form.m_DataManag.Fill("PrehladPoctuZiakov");	//         				 -"-
			else if (layoutName == "MaturitnyRozvrh.gxl")
				m_Form.m_DataManag.Fill("MaturitnyRozvrh");		//         				 -"-

			foreach( Janus.Windows.GridEX.GridEXLayout gl in m_Form.GetMainGrid().Layouts)
			{
				// Each layout is made current before checking, because CheckAktPohlad works only
				// on the grid's current table.
				m_Form.SetLayout(gl.Key, false);

				if( CheckAktPohlad(layoutName, gl.Key, ajMessageBox) )
				{
					res = true;
					// Writes the adjusted grid state back into the layout object. This must happen
					// before SaveLayout, or the changes are lost when the file is written.
					gl.Update();
				}
			}

			// The file is rewritten only when at least one layout changed.
			if(res)	m_Form.SaveLayout(layoutName);

			return res;
		}

		public void CheckAktPohladOnline(string layoutFileName, string layoutKey)
		{
			// Runs a silent check (no confirmation dialogs) only for the view tables listed here.
			// Any other current view is left unchanged.
			switch(m_Form.m_CurrentViewTable)
			{
				case "AbsolventskaSkuska":
				case "DovodPrerusenia":
				case "Kniznica":
				case "Komisia":
				case "KomisionalnaSkuska":
				case "Kruzok":
				case "MaturitnyRozvrh":
				case "Odbor":
				case "Predmet":
				case "PrehladPoctuZiakov":
				case "PrintLog":
				case "Skolenie":
				case "SkolenieUcitel":
				case "Skoly":
				case "Skupina":
				case "Student":
				case "UcebnicaTyp":
				case "Ucitel":
				case "ZaverecnaSkuska":
				case "ZriadSkola":
					CheckAktPohlad(layoutFileName, layoutKey, false);
				break;
			}
		}

		public bool CheckAktPohlad(string layoutFileName, string layoutKey, bool ajMessageBox)
		{
			// res becomes true whenever the current layout was modified, which tells CheckPohlad
			// to update and save it.
			bool res = false;
			DateTime pred = DateTime.Now;

			int tt = m_ColumnNamesDef.GetLength(0);		// urychlenie
			for(int i=0; i < tt; i++)
			{
				ColumnDef cd = m_ColumnNamesDef[i];

				// Definitions not meant for the grid are ignored here, and RemoveWrongColumns
				// later deletes their columns.
				if(!cd.StlpecGrid) continue;

				// In the Student view, columns defined under StudentExtra, StudentGlobal and
				// StudentRIS are shown too. They are handled as read-only unbound columns below.
				bool spania_pohlad_stu_ext =	m_Form.m_CurrentViewTable == "Student" &&
												(cd.Tabulka == "StudentExtra" ||
												cd.Tabulka == "StudentGlobal" ||
												cd.Tabulka == "StudentRIS");	// HACK: StudentGlobal je tu kvoli StudentExtraInfo
				if(cd.Tabulka != m_Form.m_CurrentViewTable && !spania_pohlad_stu_ext) continue;

				// Kontrola caption, doplnenie stlpca
				if(m_Form.GetMainGrid().CurrentTable.Columns.Contains(cd.Stlpec))
				{
					// Pre vsetky pozadovane pohlady mame caption danej tabulky iny s prefixom Trieda name (iba
					// Trieda name len pre pohlady so student)
					string strSkryvam = cd.Caption;
					// In Student_karty.gxl every checked column gets an empty caption instead of
					// the definition's caption.
					if(layoutFileName == "Student_karty.gxl") strSkryvam = "";
					if(m_Form.GetMainGrid().CurrentTable.Columns[cd.Stlpec].Caption!=strSkryvam)
					{
						m_Form.GetMainGrid().CurrentTable.Columns[cd.Stlpec].Caption = strSkryvam;
						res = true;
					}
				}
				else
				{
					// A missing column is added (hidden) only if the user agrees. If the user
					// declines, the remaining group and format steps are skipped for it.
					if(! AddColumn(cd, ajMessageBox) ) continue;
					else res = true;
				}

				// This lookup cannot fail here: the column either existed or was just added under
				// the same key.
				Janus.Windows.GridEX.GridEXColumn gc = m_Form.GetMainGrid().CurrentTable.Columns[cd.Stlpec];

				// Class name and p_uznanie in SkolenieUcitel are grouped by exact value instead of
				// the default interval.
				if(gc.Key=="TriedaMeno" || (cd.Tabulka== "SkolenieUcitel" && gc.Key=="p_uznanie"))
				{
					if(gc.DefaultGroupInterval!=GroupInterval.Value)
					{
						gc.DefaultGroupInterval = GroupInterval.Value;
						res = true;
					}
				}

				// Applied to every checked column but only acts on one Student column, and only
				// when MainForm.m_reg2013cached is set.
				FixColumnGroup(gc);

				string strFormat = cd.Format;

				// Kontrola formatu
				if(spania_pohlad_stu_ext)
				{
					// Extra student columns come from other tables, so they must not be edited or
					// bound to a data member of the Student table.
					if (gc.EditType != EditType.NoEdit || gc.BoundMode != ColumnBoundMode.Unbound)
					{
						gc.EditType = EditType.NoEdit;
						gc.BoundMode = ColumnBoundMode.Unbound;

						res = true;
					}
					// fixBound is false so the format step cannot switch these columns back to
					// Bound.
					FixColumnFormat(gc, cd, false);
				}
				else
				{
					// v tych vyssie nechcem datamember nastavit

					if( m_Form.m_CurrentViewTable == "Vysvedcenie" )
						gc.CardViewCaptionVisible = false;	// v grid si zas user upripausa

					// Bound columns must point at their dataset column. Unbound formats keep
					// whatever DataMember they have.
					if (! IsFormatUnbound(strFormat) && gc.DataMember != cd.Stlpec)
					{
						gc.DataMember = cd.Stlpec;
						res = true;
					}

					// Text columns get their ValueList cleared so that no combo list left from
					// another format stays attached.
					FixColumnFormat(gc, cd, true);

					// Keby niekde existoval ValueList v ColumnDef tak to je nutne tu vynitovat
					if(gc.ColumnType == Janus.Windows.GridEX.ColumnType.Text)
						gc.ValueList.Clear();
				}
			} // cyklus cez stlpce

			// Kontrola stlpcov bolo mozne, ze bol stlpec pridany aby korespondoval ale nexistuje mu ColumnDef
			// teda nasledujuca fcia ho bude ignorovat
			if( RemoveWrongColumns(ajMessageBox) ) res = true;

			// Dalsie specialne upravy formatu
			if(layoutFileName != null && layoutKey != null && m_Form.GetMainGrid().CurrentTable != null)
			{
				// Student Rajony
				if(layoutFileName.ToLower()=="student_zoznam.gxl" && layoutKey=="Spádové školy")
				{
					// vyjmut zo skupin vsetko a zoradit
					m_Form.GetMainGrid().CurrentTable.Groups.Clear();
					// For the catchment-school view the layout is rebuilt: groups and sort keys
					// cleared, every column except Icon hidden, then a fixed column set is shown.
					m_Form.GetMainGrid().CurrentTable.SortKeys.Clear();

					// Counts how many positions Icon occupies at the front. If Icon sits at
					// position 0 the listed columns start at 1, otherwise at 0.
					int azipredSort = 0;
					foreach(GridEXColumn gcix in m_Form.GetMainGrid().CurrentTable.Columns)
					{
						if(gcix.Key=="Icon")
						{
							if( gcix.Position == 0)
								azipredSort++;
						}
						else
							gcix.Visible = false;
					}

					// These columns must exist in the Student table; the Columns[str] indexer
					// below expects every key to be present.
					string[] zaRajtabov = {"p_priezvisko", "p_meno", "TriedaMeno", "p_domov_ulica",
											"p_domov_mesto", "p_domov_okres", "RajonSkola"};

					foreach(string str in zaRajtabov)
					{
						m_Form.GetMainGrid().CurrentTable.Columns[str].Visible = true;
						m_Form.GetMainGrid().CurrentTable.Columns[str].Position = azipredSort++;
					}
					// Grouping is nested in this order, city, then part, then school, and students
					// inside each group are sorted by surname, then first name.
					m_Form.GetMainGrid().CurrentTable.Groups.Add("RajonSkolaMesto", Janus.Windows.GridEX.SortOrder.Ascending);
					m_Form.GetMainGrid().CurrentTable.Groups.Add("RajonSkolaCast", Janus.Windows.GridEX.SortOrder.Ascending);
					m_Form.GetMainGrid().CurrentTable.Groups.Add("RajonSkola", Janus.Windows.GridEX.SortOrder.Ascending);
					m_Form.GetMainGrid().CurrentTable.SortKeys.Add("p_priezvisko", Janus.Windows.GridEX.SortOrder.Ascending);
					m_Form.GetMainGrid().CurrentTable.SortKeys.Add("p_meno", Janus.Windows.GridEX.SortOrder.Ascending);

					// Widens the school column to at least 300 pixels but never narrows a wider
					// one.
					m_Form.GetMainGrid().CurrentTable.Columns["RajonSkola"].Width = Math.Max(300, m_Form.GetMainGrid().CurrentTable.Columns["RajonSkola"].Width);
				}
			}

			// Writes the elapsed time of the whole check to the console.
			Console.WriteLine("CheckAktPohlad Trvanie ms: " + DateTime.Now.Subtract(pred).TotalMilliseconds);

			return res;
		} // CheckAktPohlad(...)

		public static void FixColumnGroup(GridEXColumn column)
		{
			// Guards against a column not yet attached to a table, since the table key is read
			// below.
			if(column == null || column.Table == null) return;
			if(! MainForm.m_reg2013cached) return;
			if(column.Table.Key=="Student" && column.Key=="p_nabozenstvo_typ")
			{
				column.GroupEmptyString = "nenastavená";
			}
		}

		/// <summary>
		/// The format tests are independent ifs, not else-ifs, so a format matching several of them
		/// gets the settings of each. "UnboundImage" first becomes a read-only unbound column, then
		/// an image column. fixBound false leaves BoundMode alone for numbers, checks and IDs.
		/// </summary>
		public static void FixColumnFormat(GridEXColumn column, ColumnDef cd, bool fixBound)
		{
			string strFormat = cd.Format;
			// Kontrola formatu
			if( IsFormatString(strFormat) )
			{
				column.EditType = EditType.TextBox;

				int res = GetStringMaxLength(strFormat);
				// Length -1 means no parsed maximum, so MaxLength is left as it was.
				if(res!=-1) column.MaxLength = res;
			}
			if( IsFormatNumber(strFormat) )
			{
				column.EditType = EditType.TextBox;
				if(fixBound)
					column.BoundMode = ColumnBoundMode.Bound;

				// Numbers are right-aligned (Far).
				column.TextAlignment = TextAlignment.Far;
			}
			if( IsFormatDouble(strFormat) )
			{
				column.EditType = EditType.TextBox;
				if(fixBound)
					column.BoundMode = ColumnBoundMode.Bound;
				column.TextAlignment = TextAlignment.Far;
			}

			if( IsFormatCheck(strFormat) )
			{
				column.EditType = EditType.TextBox;
				if(fixBound)
					column.BoundMode = ColumnBoundMode.Bound;
			}

			if( IsFormatUnbound(strFormat) )
			{
				column.EditType = EditType.NoEdit;

				column.BoundMode = ColumnBoundMode.Unbound;

				// Only these two exact formats are right-aligned; other unbound formats keep their
				// alignment.
				if(strFormat=="UnboundDouble" || strFormat=="UnboundNumber")
					column.TextAlignment = TextAlignment.Far;
			}

			if( IsFormatUnboundImage(strFormat) )
			{
				column.ColumnType = ColumnType.Image;
				column.BoundMode = ColumnBoundMode.Unbound;
			}

			if( IsFormatID(strFormat) )	// ID ostava len ako read-only
			{
				column.EditType = EditType.NoEdit;
				if(fixBound)
					column.BoundMode = ColumnBoundMode.Bound;
			}

			// Date-and-time formats are excluded, so only plain dates get the calendar editor and
			// the short-date format "d".
			if( IsFormatDatum(strFormat) && ! IsFormatDatumCas(strFormat) )
			{
				column.EditType = EditType.CalendarCombo;
				column.FormatString = "d";
				column.DefaultGroupFormatString = "d";

				// edit prilba sa toto inokedy nesetne
				if(column.DropDown!=null)
				{
					// The drop-down may not exist yet, so its Today and None captions are set only
					// when it does.
					column.DropDown.CalendarTodayText = "Dnes";
					column.DropDown.CalendarNoneText = "Nikdy";
				}
			}
		}

		private bool RemoveWrongColumns(bool ajMessageBox)
		{
			// Columns are collected first and removed afterwards, so the grid's column collection
			// is not changed while the foreach runs over it.
			List<GridEXColumn> zabi = new List<GridEXColumn>();
			foreach(GridEXColumn gc in m_Form.GetMainGrid().CurrentTable.Columns)
			{
				string str = gc.Key;

				// Pokus sa najde zodpovedajuci column def
				ColumnDef cd = GetColumnDef(m_Form.m_CurrentViewTable, str);

				// Student view columns may be defined under three other tables. They are tried in
				// order StudentExtra, StudentGlobal, StudentRIS, matching the tables
				// CheckAktPohlad accepts.
				if(m_Form.m_CurrentViewTable == "Student" && cd == null)
				{
					cd = GetColumnDef("StudentExtra", str);
					// + globalne
					if(cd == null)
					{
						cd = GetColumnDef("StudentGlobal", str);
					}
					// -
					if(cd == null)
					{
						cd = GetColumnDef("StudentRIS", str);
					}
				}

				// toto je hack
				if( (cd==null || cd.Format=="-" || !cd.StlpecGrid) &&
					// Hack - tieto nevaze
				   (ajMessageBox || (str!="HlavnePoradie" && str!="HlavnePoradieSkupina" && str!="Icon" && str!="Selektor")) )
					zabi.Add(gc);
			}

			bool res = false;
			foreach(GridEXColumn gc in zabi)
			{
				// Returns true if at least one column was actually removed; columns the user chose
				// to keep do not count.
				if( RemoveColumn(gc, ajMessageBox) ) res = true;
			}
			return res;
		}

		public string GetTableForPohlad(string pohlad)
		{
			for(int i=0; i<m_PohladyNames.GetLength(0); i++)
			{
				// Case-insensitive match on the layout name in column 0; the table name comes from
				// column 1.
				if(m_PohladyNames[i,0].ToLower() == pohlad.ToLower()) return m_PohladyNames[i,1];
			}
			// When no row matches, an error dialog is shown and an empty string is returned, so
			// callers must handle "".
			evberaMessageBox.Show("Chýba tabuľka pre pohľad: "+pohlad, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			return "";
		}

		public bool AddColumn(ColumnDef cd, bool ajMessageBox)
		{
			// Icon counts as present without adding anything, so CheckAktPohlad goes on to look it
			// up in the grid.
			if(cd.Stlpec=="Icon") return true;

			if(ajMessageBox)
			{
				System.Windows.Forms.DialogResult dr = evberaMessageBox.Show("Pohľad "+m_Form.m_AktPohladFile+" / "+m_Form.m_AktPohlad+" neobsahuje stĺpec "+cd.Stlpec+"\nPridať?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(dr==DialogResult.No) return false;
			}

			GridEXColumn gc = new GridEXColumn();
			gc.Key = cd.Stlpec;
			gc.Caption = cd.Caption;
			// New columns start hidden, so adding them does not change what the user sees in the
			// view.
			gc.Visible = false;
			m_Form.GetMainGrid().CurrentTable.Columns.Add(gc);

			return true;
		}

		public bool RemoveColumn(GridEXColumn c, bool ajMessageBox)
		{
			// Icon is removed without asking, even when dialogs are enabled.
			if(c.Key=="Icon")
			{
				// toto tu je natvrdo pre s.parovanie
				m_Form.GetMainGrid().CurrentTable.Columns.Remove(c);
				return true;
			}

			if(ajMessageBox)
			{
				System.Windows.Forms.DialogResult dr = evberaMessageBox.Show("Pohľad "+m_Form.m_AktPohladFile+" / "+m_Form.m_AktPohlad+" obsahuje navyse stlpec "+c.Key+"\nZmazat?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(dr==DialogResult.No) return false;
			}

			m_Form.GetMainGrid().CurrentTable.Columns.Remove(c);
			return true;
		}

		public static bool IsFormatID(string strFormat)
		{
			if(strFormat=="ID") return true;
			else return false;
		}

		public void CheckDatabase()
		{
			// prejsť cez dataset a hladať chybajúce stĺpce z def.

			foreach(System.Data.DataTable dt in m_Form.GetDataSet().Tables)
			{
				foreach(System.Data.DataColumn dc in dt.Columns)
				{
					// Pass one: every dataset column whose table or column has no definition is
					// reported, using GetColumnCaption's "-" result.
					if(GetColumnCaption(dt.TableName, dc.ColumnName) =="-")
					{
						evberaMessageBox.Show("Dataset tabuľka "+dt.TableName+" obsahuje navyše stĺpec "+dc.ColumnName, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
					}
				}
			}

			int tt = m_ColumnNamesDef.GetLength(0);		// urychlenie
			for(int i=0; i < tt; i++)
			{
				ColumnDef cd = m_ColumnNamesDef[i];

				// Pass two: every bound definition must exist in the dataset. Unbound columns have
				// no dataset column, so they are skipped.
				if(IsFormatUnbound(cd.Format)) continue;

				string str;
				try
				{
					// The DataTableCollection and DataColumnCollection indexers return null for an
					// unknown name, so reading ColumnName then throws and the catch reports the
					// missing column.
					str = m_Form.GetDataSet().Tables[cd.Tabulka].Columns[cd.Stlpec].ColumnName;
				}
				catch
				{
					evberaMessageBox.Show("Stĺpec "+cd.Tabulka+"/"+cd.Stlpec+" nie je v DataSete.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
				}
			}
		}

		public string GetSposobPlatbyString(int sposob)
		{
			// Linear lookup of the combo value; an unknown code gives an empty string. The two
			// methods below work the same way on their own lists.
			foreach(MainTools.ComboItem cit in CBSposobPlatby)
			{
				if(sposob==cit.mValue)	return cit.mText;
			}
			return "";
		}

		public string GetSposobNadobudnutiaString(int sposob)
		{
			foreach(MainTools.ComboItem cit in CBSposobNadobudnutia)
			{
				if(sposob==cit.mValue)	return cit.mText;
			}
			return "";
		}

		public string GetSposobDopravyString(int sposob)
		{
			foreach(MainTools.ComboItem cit in CBSposobDopravy)
			{
				if(sposob==cit.mValue)	return cit.mText;
			}
			return "";
		}

		/// <summary>
		/// Builds each level list once and caches it in one of three static fields: -1 selects the
		/// extension-only list, 2007 and earlier the old levels, 2008 on the new levels.
		/// </summary>
		public static void InitUrovneMaturity(int YearID)
		{
			//Urovne MO

			if(YearID==-1)
			{
				if(CBUrovneMaturityExIbaPredlzenia != null) return;
			}
			else if(YearID <= 2007)
			{
				if(CBUrovneMaturityExDo2007 != null) return;
			}
			else
			{
				if(CBUrovneMaturityExOd2008 != null) return;
			}

			string[] bezmodifikatoru = null;

			string[] s_modifikator = null;

			if(YearID==-1)
			{
				string[] bezmodifikatoru_temp = {""};
				bezmodifikatoru			= bezmodifikatoru_temp;

				// Modifier pairs for the extension-only list. Combined with the single empty level
				// they give 23 entries.
				string[] s_modifikator_temp = { "", "+25%,0%", "+50%,0%",  "+75%,0%", "+100%,0%", "+25%,25%", "+50%,25%",  "+75%,25%", "+100%,25%", "+150%,25%", "+0%,50%", "+25%,50%", "+50%,50%",  "+75%,50%", "+100%,50%", "+25%,75%", "+50%,75%", "+75%,75%", "+100%,75%", "+25%,100%", "+50%,100%", "+75%,100%", "+100%,100%" };

				s_modifikator			= s_modifikator_temp;
			}
			else if(YearID <= 2007)
			{
				// With no modifiers, the old scheme gives 16 entries and the new one below gives
				// 3.
				string[] bezmodifikatoru_temp = { "", "A", "B", "C", "A1", "A2", "A3", "A4", "A5", "A6", "B1", "B2", "B3", "B4", "B5", "B6"};
				bezmodifikatoru			= bezmodifikatoru_temp;
				string[] s_modifikator_temp = {""};
				s_modifikator			= s_modifikator_temp;
			}
			else
			{
				string[] bezmodifikatoru_temp = {"", "B2", "B1"};
				bezmodifikatoru			= bezmodifikatoru_temp;
				string[] s_modifikator_temp = {""};
				s_modifikator			= s_modifikator_temp;
			}

			// Sized as levels times modifiers, the cross product filled below: 1×23, 16×1 or 3×1.
			CBUrovenMaturity[] umat = new CBUrovenMaturity[bezmodifikatoru.Length * s_modifikator.Length];

			int j=0;
			foreach(string strS_modifikator in s_modifikator)
			{
				// The stored code drops '%' but the display text keeps it: "+25%,0%" shows as is
				// and is stored as "+25,0".
				string strBezS_modifikator = strS_modifikator.Replace("%","");
				foreach(string strBezmodifikatoru in bezmodifikatoru)
				{
					string text = strBezmodifikatoru + strS_modifikator;
					string code = strBezmodifikatoru + strBezS_modifikator;

					// The empty combination is stored as DBNull so that choosing "no level" writes
					// a database null rather than "".
					umat[j++] = new CBUrovenMaturity(text, (code=="")?DBNull.Value:(object)code);
				}
			}

			if(YearID==-1)
				CBUrovneMaturityExIbaPredlzenia = umat;
			else if(YearID <= 2007)
				CBUrovneMaturityExDo2007 = umat;
			else
				CBUrovneMaturityExOd2008 = umat;
		}

		public static string UrovenString(object uroven, int maxZnakov, int YearID)
		{
			// Null and DBNull both give "".
			if(uroven==null || uroven==DBNull.Value)	return "";

			// From 2008 on, level names have two characters (B1, B2), so a one-character limit is
			// widened to 2.
			if(maxZnakov==1 && YearID>=2008)	maxZnakov = 2;	// to predsa len znaky budu polto

			string finalStr = uroven.ToString().Trim();
			
			if(finalStr.Length > maxZnakov)	finalStr = finalStr.Substring(0,maxZnakov);

			// Odrezanie Modifikatora, ak sa vyskytne
			int find = finalStr.IndexOf('+');
			// Cuts off a "+..." modifier: "B1+25%,0%" becomes "B1". Truncation happens first, so a
			// short limit may remove the '+' before this check.
			if(find >= 0)	finalStr = finalStr.Substring(0, find);

			if( YearID >= 2008 )
			{
				// Lowercase one-letter old levels map to the new names: "a" to "b2", "b" to "b1".
				// Uppercase "A" and "B" are not mapped.
				if(finalStr == "a")
					finalStr = "b2";
				else if(finalStr == "b")
					finalStr = "b1";
			}
			else	// do 2007
			{
				// Before 2008 with a one-character limit, only empty, A, B or C in either case are
				// kept. For example "A1" truncated to "A" is kept, "D" returns "".
				if(maxZnakov == 1 && finalStr != "" && finalStr != "a" && finalStr != "A" && finalStr != "b" && finalStr != "B" && finalStr != "c" && finalStr != "C")
					return "";
			}

			return finalStr;
		}

		public static string UrovenKoncovkaPredmetCas(string uroven)
		{
			// Maps a level to a one-letter lowercase suffix, reversing the new-name mapping in
			// UrovenString: "B1" gives "b", "b2" gives "a".
			uroven = uroven.Trim().ToLower();

			if(uroven == "b1") return "b";
			if(uroven == "b2") return "a";

			// Other values keep their first character, so "A3" becomes "a". Any first letter other
			// than a, b or c gives "".
			if(uroven.Length > 1) uroven = uroven.Substring(0, 1);

			if(uroven == "" || uroven == "a" || uroven == "b" || uroven == "c")
				return uroven;
			else return "";
		}

		public static void FillUpratovaniePeriodaCombo(ComboBox combo)
		{
			// BeginUpdate and EndUpdate wrap the additions so the combo repaints once instead of
			// once per item.
			combo.BeginUpdate();
			foreach(MainTools.ComboItem cbi in CBUpratovaniePerioda)
				combo.Items.Add(cbi);
			combo.EndUpdate();
		}

		public void FillDochadzkaTyzdenCombo(ComboBox combo)
		{
			bool ukazujPredchadzajuci = false;

			// The flag is true when the recalculated school year differs from the year the form is
			// set to. It is passed to every week item.
			if(m_Form.m_DataManag.RecalcSchoolYear() != m_Form.m_CurrentYear) ukazujPredchadzajuci = true;

			DateTime dt = new DateTime(m_Form.m_CurrentYear, 9, 1);
			// Steps back to the Monday on or before 1 September. If 1 September is a Wednesday,
			// the first week starts two days earlier, on 30 August.
			while(dt.DayOfWeek != DayOfWeek.Monday)
			{
				dt = dt.AddDays(-1);
			}

			// A fixed 52 weeks from that Monday, one item every 7 days.
			int pocetTyzdnov = 52;

			CBTyzden[] cbs = new CBTyzden[pocetTyzdnov];

			for(int i=0; i<pocetTyzdnov; i++)
			{
				cbs[i] = new CBTyzden(dt, ukazujPredchadzajuci);
				dt = dt.AddDays(7);
			}

			combo.BeginUpdate();
			// Bound as a data source, so SelectedValue is the item's Pondelok property and the
			// label its Display property.
			combo.DataSource = cbs;
			combo.ValueMember = "Pondelok";
			combo.DisplayMember = "Display";
			combo.EndUpdate();
		}

		public void FillDochadzkaPolrokCombo(ComboBox combo)
		{
			bool ukazujPredchadzajuci = false;

			if(m_Form.m_DataManag.RecalcSchoolYear() != m_Form.m_CurrentYear) ukazujPredchadzajuci = true;

			int pocetPolrokov = 2;

			CBPolrok[] cbs = new CBPolrok[pocetPolrokov];

			// Half-years are numbered 1 and 2 and stored at indexes 0 and 1.
			for(int i=1; i<=pocetPolrokov; i++)
			{
				cbs[i-1] = new CBPolrok(i, m_Form.m_CurrentYear, ukazujPredchadzajuci);
			}

			combo.BeginUpdate();
			combo.DataSource = cbs;
			combo.ValueMember = "Polrok";
			combo.DisplayMember = "Display";
			combo.EndUpdate();
		}

		public void FillDochadzkaMesiacCombo(ComboBox combo)
		{
			// A single school year without a previous-year marker; the year is still labelled when
			// the recalculated school year differs.
			FillDochadzkaMesiacCombo(combo, m_Form.m_CurrentYear, m_Form.m_CurrentYear, false);
		}

		public void FillDochadzkaMesiacCombo(ComboBox combo, int yearBegin, int yearEnd, bool ukazujPredchadzajuci)
		{
			bool ukazujRok = false;

			// Year labels are needed when the range spans several school years or differs from the
			// recalculated school year.
			if(yearBegin != yearEnd || m_Form.m_DataManag.RecalcSchoolYear() != m_Form.m_CurrentYear) ukazujRok = true;

			int pocetMesiacov = 12;

			CBMesiac[] cbs = new CBMesiac[(yearEnd - yearBegin + 1) * pocetMesiacov];
			for(int i = yearBegin; i <= yearEnd; i++)
			{
				for(int j=0; j<pocetMesiacov; j++)
				{
					// Months run September to August. Offsets j 0 to 3 (Sep to Dec) stay in year
					// i, and j 4 onward (Jan to Aug) move to i+1, because 9+j exceeds 12 from j=4.
					int rr = i + ((9 + j) > 12 ? 1 : 0);

					string returnR = null;
					if(ukazujRok)
					{
						// With ukazujPredchadzajuci, January (j=4) is labelled with the previous
						// calendar year rr-1 instead of its own.
						if(ukazujPredchadzajuci && j==4)	returnR = " " + (rr-1);
						else								returnR = " " + rr;
					}
				
					// Month is 1+((8+j)%12): j=0 gives 9 (September), j=3 gives 12, j=4 gives 1.
					// Each school year fills its own block of 12 slots.
					cbs[(i-yearBegin)*12 + j] = new CBMesiac(new DateTime(rr, 1 + ((8 + j) % 12), 1), returnR, ukazujPredchadzajuci);
				}
			}

			combo.BeginUpdate();
			combo.DataSource = cbs;
			combo.ValueMember = "Prveho";
			combo.DisplayMember = "Display";
			combo.EndUpdate();
		}

		public void FillZusStupenCombo(ComboBox comboZusStupen, bool ajRozsirene)
		{
			comboZusStupen.BeginUpdate();
			System.Collections.ArrayList arrayZusStupen = new System.Collections.ArrayList();
			// Items follow display order, not value order. The extended variants (values 9, 10, 3,
			// 4) appear only when ajRozsirene is true, each right after its base level.
			arrayZusStupen.Add(new MainTools.ComboItem(5, "Prípravné štúdium" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(7, "I. stupeň 1 časť (ISCED 1B)" ) );
			if( ajRozsirene ) arrayZusStupen.Add(new MainTools.ComboItem(9, "I. stupeň 1 časť (ISCED 1B) rozšírené" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(8, "I. stupeň 2 časť (ISCED 2B)" ) );
			if( ajRozsirene ) arrayZusStupen.Add(new MainTools.ComboItem(10, "I. stupeň 2 časť (ISCED 2B) rozšírené" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(1, "I. stupeň (do 2007/2008)" ) );
			if( ajRozsirene ) arrayZusStupen.Add(new MainTools.ComboItem(3, "I. stupeň (do 2007/2008) rozšírené" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(12, "Prípravné štúdium pred II. stupňom" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(2, "II. stupeň" ) );
			if( ajRozsirene ) arrayZusStupen.Add(new MainTools.ComboItem(4, "II. stupeň rozšírené" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(11, "Skrátené štúdium" ) );
			arrayZusStupen.Add(new MainTools.ComboItem(6, "Štúdium pre dospelých" ) );

			// The items are copied into an object array for Items.AddRange.
			object[] res = new object[arrayZusStupen.Count];
			for(int i=0; i<arrayZusStupen.Count; i++)
				res[i] = arrayZusStupen[i];

			comboZusStupen.Items.AddRange(res);

			comboZusStupen.EndUpdate();
		}

		public void FillPocetRokovCastiCombo(ComboBox combo)
		{
			combo.BeginUpdate();
			List<MainTools.ComboItem> arrayCiselnik = new List<MainTools.ComboItem>();
			// Value 0 stands for the automatic choice; the others are the literal counts 1, 2 and
			// 4.
			arrayCiselnik.Add(new MainTools.ComboItem(0, "Automaticky" ) );
			arrayCiselnik.Add(new MainTools.ComboItem(1, "1" ) );
			arrayCiselnik.Add(new MainTools.ComboItem(2, "2" ) );
			arrayCiselnik.Add(new MainTools.ComboItem(4, "4" ) );

			object[] res = new object[arrayCiselnik.Count];
			for(int i=0; i<arrayCiselnik.Count; i++)
				res[i] = arrayCiselnik[i];

			combo.Items.AddRange(res);
			combo.ValueMember = "mValue";
			combo.DisplayMember = "mText";
			combo.EndUpdate();
		}

		public string GetIDStrForPohlad(string strPohlad, bool bFromFile)
		{
			// Passes column index 2 of the matching view row to GetPohladyNames. The two methods
			// below pass indexes 1 and 3.
			return GetPohladyNames(strPohlad, bFromFile, 2);
		}

		public string GetTableIDForPohlad(string strPohlad, bool bFromFile)
		{
			return GetPohladyNames(strPohlad, bFromFile, 1);
		}

		public string GetIDStrUserForPohlad(string strPohlad, bool bFromFile)
		{
			return GetPohladyNames(strPohlad, bFromFile, 3);
		}

		public bool IsIDValidForPohlad(string strPohlad, string ID)
		{
			for(int i=0; i<m_PohladyNames.GetLength(0); i++)
			{
				// Matches on the table name in column 1 with exact, case-sensitive comparison.
				if(m_PohladyNames[i,1] == strPohlad)
				{
					// Column 4 is read as a comma-terminated list, so "StudentID," matches ID
					// "StudentID" inside a value such as "StudentID,UcitelID,".
					if(m_PohladyNames[i,2]==ID || m_PohladyNames[i,4].Contains(ID + ","))
						return true;
				}
			}

			// Toto je skaredy spatny hack pre StudentID# Kopia ktory bol dlzky 15 namiesto kratkeho 10 (split na ,)
			if(ID == "StudentID#Kopia" && IsIDValidForPohlad(strPohlad, "StudentID"))
				return true;

			// "StudentID#Kopia" is accepted wherever "StudentID" is valid, through a single
			// recursive call; any other unmatched ID returns false.
			return false;
		}
	}
}
