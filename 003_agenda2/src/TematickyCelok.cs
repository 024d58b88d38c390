/*
 * Rebuilds the TematickyCelok table from encoded tc_*.dat files and answers how its rows nest,
 * which of them apply to a given plan, and how they are shown. NacitajStatnyProgram clears and
 * refills the table, feeds each file to NacitajStatnyProgramCSV, which adds rows with
 * PlanVzdelavaciID 0 linked up to three levels deep through ParentID, and then calls FixTempUIDS.
 * PouzivaSaRiadok lets a plan use its own rows, rows of its master plans and base rows, with a
 * master's row overriding a base row of the same ID. GetSubRiadky walks children and fills the
 * static hours cache read by GetSubRiadkyPocetHodin. ExportHTML and FormattingRow render the same
 * tree as HTML tables and as grid styles.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for TematickyCelok.
	/// </summary>
	class TematickyCelok
	{
		/// <summary>
		/// Line-break characters that SpracujString searches for when joining wrapped lines inside
		/// a cell.
		/// </summary>
		private static char[] char_enters = new char[]{'\r', '\n'}; 
		/// <summary>
		/// Maps TematickyCelokID to the summed hours of the children used by a plan. GetSubRiadky
		/// fills it and FixTempUIDS recreates it. It is keyed by ID only, so an entry holds
		/// whatever the most recent GetSubRiadky call computed for that ID.
		/// </summary>
		private static System.Collections.Hashtable m_tcid2subs_pocet_hodin = null;
		/// <summary>
		/// Row and cell styles are created lazily by the getters below and shared by every grid
		/// that FormattingRow touches.
		/// </summary>
		private static Janus.Windows.GridEX.GridEXFormatStyle formattingStyleTentoPlan = null;
		private static Janus.Windows.GridEX.GridEXFormatStyle formattingStyleTentoPlanAlt = null;
		private static Janus.Windows.GridEX.GridEXFormatStyle formattingStyleZdedenyPlan = null;
		private static Janus.Windows.GridEX.GridEXFormatStyle formattingStyleZdedenyPlanAlt = null;
		private static Janus.Windows.GridEX.GridEXFormatStyle formattingStyleBold = null;
		/// <summary>
		/// Every byte of an input file is XORed with this value before the result is gunzipped.
		/// </summary>
		private const byte fcb = 183;
		/// <summary>
		/// ExportHTML prepends this marker once per nesting level to the first column, and
		/// AddHTMLPredmetTable counts and strips it to recover the depth.
		/// </summary>
		private const string PrefixHTML_TC = "#@!";

		/// <summary>
		/// Per-file failures are logged and shown in a message, and the loop moves on to the next
		/// file. Parse errors thrown inside NacitajStatnyProgramCSV end up here.
		/// </summary>
		public static void NacitajStatnyProgram(MainForm m_Form)
		{
			// The clear and invalidate run before the refill, so the file rows are added to a
			// freshly filled table rather than on top of an earlier import.
			m_Form.GetDataSet().TematickyCelok.Clear();
			m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("TematickyCelok");
			m_Form.m_DataManag.FillTematickyCelok();

			string dir = Tools.GetCiselnikyDir();
			string[] files = Directory.GetFiles(dir, "tc_*.dat");

			try
			{
				// The flag stays true for the whole import. The finally block resets it even if
				// FixTempUIDS or a message box throws.
				m_Form.m_DataManag.m_beziFillZDatabazy = true;

                foreach (string f in files)
                {
                    try
                    {
                        NacitajStatnyProgramCSV(m_Form, f);
                    }
				    catch(Exception ex)
                    {
                        Tools.EvidujCrash(ex);
                        evberaMessageBox.Show(m_Form, ex.ToString(), "evbeRa Agenda - Chybové hlásenie"); 
            
                    }
                }

				// Runs once, after all files are loaded, so imported rows get a tempUID too and
				// the hours cache is dropped.
				FixTempUIDS(m_Form);
			}
			finally
			{
				m_Form.m_DataManag.m_beziFillZDatabazy = false;
			}
		}

		/// <summary>
		/// Trims the cell, maps ţ/Ţ to ž/Ž, and joins wrapped lines. A break whose next non-blank
		/// character is lowercase becomes one space, and other breaks are kept. Example:
		/// "Abc\r\ndef\r\nGhi" becomes "Abc def\r\nGhi".
		/// </summary>
		private static string SpracujString(string str)
		{
			str=str.Trim().Replace('ţ', 'ž').Replace('Ţ', 'Ž');
			// Trim already removed leading breaks, so pos>0 catches every interior break.
			int pos = str.IndexOfAny(char_enters);
			if (pos>0)
			{
				int last_pos = 0;
				StringBuilder sb = new StringBuilder();
				while (pos>0)
				{
					sb.Append(str.Substring(last_pos, pos-last_pos));
					last_pos = pos;

					string next_str = str.Substring(pos).Trim();
					if (next_str.Length==0)
						break;

					if (char.IsLower(next_str, 0))
					{
						// Skips the whole run of \r/\n so that it is replaced by a single space.
						for(; pos<str.Length && (str[pos]=='\r' || str[pos]=='\n') ; pos++) ;
						sb.Append(" ");
						last_pos = pos;
					}

					// When the break is a \r\n pair, the search restarts after the pair so it
					// counts as one break.
					int next_pos = str.IndexOfAny(char_enters, pos+1);
					if (next_pos==pos+1)
						next_pos = str.IndexOfAny(char_enters, pos+2);

					pos = next_pos;
					// No further break exists, so the rest of the text is appended unchanged.
					if (pos<0)
					{
						sb.Append(str.Substring(last_pos));
						break;
					}
				}

				return sb.ToString();
			}

			return str;
		}

		/// <summary>
		/// Decodes the file (XOR with fcb, gunzip, windows-1250 text) and parses it by hand as
		/// semicolon-separated values. Fields may be double-quoted and may span lines. The first
		/// record is the header; each later record becomes one row with PlanVzdelavaciID 0.
		/// </summary>
		private static void NacitajStatnyProgramCSV(MainForm m_Form, string filename)
		{
			// Only an IOException during opening and decoding is handled here: the file is
			// reported and skipped.
			System.IO.StreamReader sr = null; 
			try
			{
				byte[] o = Tools.ReadFile(filename);
				for (int i=0; i<o.Length; i++)
					o[i] = (byte) (o[i]^fcb);
				byte[] uo = Tools.GZipUngzip(o); 

				MemoryStream ms = new MemoryStream(uo);
				sr = new StreamReader(ms, System.Text.Encoding.GetEncoding("windows-1250"));
			}
			catch(IOException)
			{
				evberaMessageBox.Show(m_Form, "Neviem otvoriť súbor s údajmi: "+filename, "evbeRa Agenda - Chybové hlásenie");
				return;
			}

			// The isced value comes from the file name. For "tc_isced2_x.dat", the part after
			// "tc_" split on '_' gives ["isced2","x.dat"], so isced is "2". A single part leaves
			// it empty.
			string isced = "";
			int z=filename.ToLower().IndexOf("tc_");
			if (z>=0)
			{
				string filename_end = filename.Substring(z+"tc_".Length).ToLower();
				string[] split = filename_end.Split('_');
				if (split.Length>=2 && split[0].ToLower().StartsWith("isced"))
					isced = split[0].ToLower().Substring("isced".Length);
			}

			// Each record's fields go into fixed 20-slot arrays indexed by num_values.
			int stlpcov = 20;
			string line;
			Hashtable stlpec_pos = new Hashtable();

			int row_no = 0;
			// pred_values holds the previous data record's fields. It is used to fill blank
			// subject and level cells and to detect a subject change. It stays null until the
			// first data row is stored.
			string[] pred_values = new string[stlpcov];
			string[] values = new string[stlpcov];
			MainDataSet.TematickyCelokRow latestTCRow = null;
			int num_values = 0;
			StringBuilder sb_value = new StringBuilder();
			// Between quotes, semicolons are kept literally and the quote characters are dropped.
			// A doubled quote inside quotes toggles out and back in, so it contributes nothing.
			bool in_string = false;
			string prefix="";
			// Index 0 holds the subject's MAIN row, index 1 the latest first-level row, and index
			// 2 the latest second-level row. These are the candidate parents for the following
			// rows.
			int max_pods = 3;
			MainDataSet.TematickyCelokRow[] latest2TCRows = new MainDataSet.TematickyCelokRow[max_pods];
			for (int i=0; i<max_pods; i++)
				latest2TCRows[i] = null;
			
			// A value of -1 means the column is absent. Optional columns are checked for this
			// before they are read.
			int id_pos = -1;
			int predmet_pos = -1;
			int rocnik_pos = -1;
			int pocet_hodin_pos = -1;
			int tc_pos = -1;
			int tcp_pos = -1;
			int tcpp_pos = -1;
			int obsah_std_pos = -1;
			int vykon_std_pos = -1;
			int poznamka_pos = -1;
			int vyucovacie_zdroje_pos = -1;
			int nastroje_kontroly_pos = -1;

			while ((line=sr.ReadLine())!=null)
			{
				foreach(char ch in line)
				{
					if (in_string)
					{
						if (ch=='"')
							in_string = false;
						else
							sb_value.Append(ch);
						continue;
					}

					if (ch==';')
					{
						values[num_values] = SpracujString(sb_value.ToString());
						sb_value = new StringBuilder();
						num_values++;
					}
					else if (ch=='"')
						in_string = true;
					else
						sb_value.Append(ch);
				}
				// A quote is still open at the end of the line, so a break is stored in the field
				// and the next physical line continues the same record; num_values is not reset.
				if (in_string)
				{
					sb_value.Append("\r\n");
					continue;
				}
				else
				{
					values[num_values] = SpracujString(sb_value.ToString());
					num_values++;
				}

				// The header maps each lowercased, non-blank column name to its index. A repeated
				// name keeps the last index.
				if (row_no==0)
				{
					// hlavicka
					for (int i=0; i<num_values; i++)
					{
						string s = values[i].ToLower();
						if (s=="") continue;
						stlpec_pos[s] = i;
					}

					// Without an ID column, the file is skipped with a message.
					if (!stlpec_pos.ContainsKey("id"))
					{
						evberaMessageBox.Show(m_Form, "Súbor "+filename+" neobsahuje stĺpec ID", "evbeRa Agenda - Chybové hlásenie"); 
						return;
					}

					id_pos = (int)stlpec_pos["id"];
					// predmet and "tematický celok" are unboxed without a presence check. A header
					// lacking either throws, and the exception is reported by
					// NacitajStatnyProgram.
					predmet_pos = (int)stlpec_pos["predmet"];
					if (stlpec_pos.ContainsKey("ročník"))
						rocnik_pos = (int)stlpec_pos["ročník"];
					if (stlpec_pos.ContainsKey("počet hodín"))
						pocet_hodin_pos = (int)stlpec_pos["počet hodín"];
					tc_pos = (int)stlpec_pos["tematický celok"];
					// Both the plural and singular header spellings are accepted, with the plural
					// preferred.
					if (stlpec_pos.ContainsKey("tematický celok - podkapitoly"))
						tcp_pos = (int)stlpec_pos["tematický celok - podkapitoly"];
					else if (stlpec_pos.ContainsKey("tematický celok - podkapitola"))
						tcp_pos = (int)stlpec_pos["tematický celok - podkapitola"];
					if (stlpec_pos.ContainsKey("tematický celok - podpodkapitoly"))
						tcpp_pos = (int)stlpec_pos["tematický celok - podpodkapitoly"];
					else if (stlpec_pos.ContainsKey("tematický celok - podpodkapitola"))
						tcpp_pos = (int)stlpec_pos["tematický celok - podpodkapitola"];
					if (stlpec_pos.ContainsKey("obsahový štandard"))
						obsah_std_pos = (int)stlpec_pos["obsahový štandard"];
					if (stlpec_pos.ContainsKey("výkonový štandard"))
						vykon_std_pos = (int)stlpec_pos["výkonový štandard"];
					if (stlpec_pos.ContainsKey("poznámka"))
						poznamka_pos = (int)stlpec_pos["poznámka"];
					if (stlpec_pos.ContainsKey("vyučovacie zdroje"))
						vyucovacie_zdroje_pos = (int)stlpec_pos["vyučovacie zdroje"];
					if (stlpec_pos.ContainsKey("nástroje kontroly"))
						nastroje_kontroly_pos = (int)stlpec_pos["nástroje kontroly"];
					
					sb_value = new StringBuilder();
					num_values = 0;
					row_no++;
					continue;
				}

				// data
				for (int i=num_values; i<stlpcov; i++)
					values[i] = "";
				// Slots past num_values were blanked just above. A record whose fields are all
				// blank is skipped but still advances row_no, so p_usporiadanie keeps file
				// positions with gaps.
				bool prazdna = true;
				for(int i=0; i<num_values; i++)
				{
					if (values[i]!="")
					{
						prazdna = false;
						break;
					}
				}
				if (prazdna || num_values==0)
				{
					num_values = 0;
					sb_value = new StringBuilder();
					row_no++;
					continue;
				}

				string id = values[id_pos];
				// Directive records create no row. "prefix:" sets a string prepended to later IDs;
				// for example, prefix "M" and id "12" give "M12". "isced:" overrides the file-name
				// isced for later rows.
				if (id.ToLower().StartsWith("prefix:"))
				{
					prefix = id.Substring("prefix:".Length).Trim();
					sb_value = new StringBuilder();
					num_values = 0;
					row_no++;
					continue;
				}
				else if (id.ToLower().StartsWith("isced:"))
				{
					isced = id.Substring("isced:".Length).Trim().ToLower();
					sb_value = new StringBuilder();
					num_values = 0;
					row_no++;
					continue;
				}

				MainDataSet.TematickyCelokRow newRow = m_Form.GetDataSet().TematickyCelok.NewTematickyCelokRow();
				newRow.p_isced = isced;
				// IDs are stored uppercased. PlanVzdelavaciID 0 marks base rows, and the file row
				// number becomes the sort order.
				newRow.TematickyCelokID = (prefix + id).ToUpper();
				newRow.PlanVzdelavaciID = 0;
				newRow.p_usporiadanie = row_no;

				string predmet = values[predmet_pos];

                // A blank subject inherits the previous record's subject. When the subject
                // changes, the level slots are cleared so that parents never cross subjects.
                if (predmet == "" && pred_values[predmet_pos] != null)
                    values[predmet_pos] = predmet = pred_values[predmet_pos];

                if (pred_values[predmet_pos] != null && predmet != pred_values[predmet_pos])
                {
                    for (int i = 0; i < max_pods; i++)
						latest2TCRows[i] = null;
                }

				string tc = values[tc_pos];
				string tcp = null;
				if (tcp_pos>=0)
					tcp = values[tcp_pos];
				string tcpp = null;
				if (tcpp_pos>=0)
					tcpp = values[tcpp_pos];
				// Within the same subject, a blank second-level cell takes the previous value only
				// when a third-level value is present. This keeps a third-level row attached to
				// its second-level parent.
				if (tcp=="" && latestTCRow!=null && pred_values[predmet_pos]==predmet)
				{
					if (tc==pred_values[tc_pos] || tc=="")
					{
						if (tcpp_pos>=0 && tcpp!="")
							values[tcp_pos] = tcp = pred_values[tcp_pos];
					}
				}
				// Likewise, a blank first-level cell is copied from the previous record when a
				// second-level value is present.
				if (tc=="" && latestTCRow!=null && pred_values[predmet_pos]==predmet && tcp_pos>=0 && tcp!="")
					values[tc_pos] = tc = pred_values[tc_pos];

				if (rocnik_pos>=0)
				{
					string srocnik = values[rocnik_pos];
                    string srocnik_clean = srocnik.Trim('.'); // rocniky mozu byt zapisane s bodkami "1.", "2." atd, tu potrebujeme cisty rocnik
					if (srocnik_clean!="")
					{
						int rocnik = Tools.StrToInt(srocnik_clean, -1);
						if (rocnik!=-1)
							newRow.p_rocnik = rocnik;
					}
				}
				if (newRow.Isp_rocnikNull() && latestTCRow!=null && pred_values[predmet_pos]==predmet)
					newRow["p_rocnik"] = latestTCRow["p_rocnik"];

				bool main_tc = false;
				// A first-level cell starting with "MAIN" marks the subject root. Its text becomes
				// the subject name and it occupies slot 0.
				if (tc.StartsWith("MAIN"))
				{
					tc = predmet;
					latest2TCRows[0] = newRow;
					main_tc = true;
				}
				// Example records: MAIN; A; A with sub-cell a1; A, a1 with third cell x. "A"
				// differs from "MAIN", so it becomes slot 1 under MAIN. The next record repeats
				// "A" with a new sub-cell, so its parent is slot 1 (pos_tcp 1) and it becomes slot
				// 2. The last record also repeats "a1", so its parent is slot 2 (pos_tcp 2).
				int pos_tcp = 0;
				if (latestTCRow!=null && tc==pred_values[tc_pos] && latest2TCRows[1]!=null)
				{
					if (tcp_pos>=0 && tcp!=null && tcp==pred_values[tcp_pos] && latest2TCRows[2]!=null)
						pos_tcp = 2;
					else
					{
						pos_tcp = 1;
						latest2TCRows[2] = newRow;
					}
					newRow.ParentID = latest2TCRows[pos_tcp].TematickyCelokID;
				}
				else if (!main_tc)
				{
					// A new first-level row hangs under the MAIN row only when both the subject
					// and the p_rocnik text match.
					if (latest2TCRows[0]!=null && latest2TCRows[0].p_predmet==predmet && latest2TCRows[0]["p_rocnik"].ToString()==newRow["p_rocnik"].ToString())
						newRow.ParentID = latest2TCRows[0].TematickyCelokID;
					latest2TCRows[1] = newRow;
				}

				// With a blank second-level cell, a child under the same parent as the previous
				// row reuses that row's text.
				if (tcp=="" && latestTCRow!=null && pos_tcp>0 && !latestTCRow.IsParentIDNull() && latestTCRow.ParentID==newRow.ParentID)
					tcp = latestTCRow.p_tematicky_celok;

				// The displayed text is chosen by level: the first-level cell, the second-level
				// cell when pos_tcp is 1, or the third-level cell when it is 2.
				newRow.p_tematicky_celok = tc;
				if (pos_tcp>0)
				{
					if (pos_tcp == 1 && tcp!=null)
						newRow.p_tematicky_celok = tcp;
					if (pos_tcp == 2 && tcpp!=null)
						newRow.p_tematicky_celok = tcpp;
				}
				newRow.p_predmet = predmet;

				if (pocet_hodin_pos>=0)
				{
					string spocet_hodin = values[pocet_hodin_pos];
					if (spocet_hodin!="")
					{
						// -1 serves as the parse-failure value, so an unparsable value and a
						// literal -1 both leave p_pocet_hodin null.
						double pocet_hodin = Tools.StrToDouble(spocet_hodin, -1);
						if (pocet_hodin!=-1)
							newRow.p_pocet_hodin = pocet_hodin;
					}
				}

				if (obsah_std_pos>=0)
					newRow.p_obsah = values[obsah_std_pos];

				if (vykon_std_pos>=0)
					newRow.p_vykon = values[vykon_std_pos];

				if (poznamka_pos>=0)
					newRow.p_poznamka = values[poznamka_pos];

                if (vyucovacie_zdroje_pos >= 0)
                    newRow.p_vyucovacie_zdroje = values[vyucovacie_zdroje_pos];

                if (nastroje_kontroly_pos >= 0)
                    newRow.p_nastroje_kontroly = values[nastroje_kontroly_pos];

			   // Text starting with "NIC" is blanked after linking, so the row keeps its place in
			   // the tree but shows no text.
			   if (newRow.p_tematicky_celok.StartsWith("NIC"))   // 6.9.2014
                    newRow.p_tematicky_celok = "";
			   
                m_Form.GetDataSet().TematickyCelok.AddTematickyCelokRow(newRow);
				latestTCRow = newRow;

				for (int i=0; i<num_values; i++)
					pred_values[i] = values[i];

				// nove riadky
				sb_value = new StringBuilder();
				num_values = 0;
				row_no++;
			}
			sr.Close();
		}

		/// <summary>
		/// Reloads the base rows from the files, then passes every column name and the filter
		/// PlanVzdelavaciID=0 to Tools.TabulkaZakodujDoStringu.
		/// </summary>
		public static void ExportCymeZa(MainForm m_Form)
		{
			NacitajStatnyProgram(m_Form);

			string table = "TematickyCelok";
			System.Data.DataColumnCollection columns = m_Form.GetDataSet().Tables[table].Columns;
			string[] columns_names = new string[columns.Count];
			for (int i=0; i<columns_names.Length; i++)
				columns_names[i] = columns[i].ColumnName;
			Tools.TabulkaZakodujDoStringu(m_Form, table, columns_names, false, "PlanVzdelavaciID=0");
		}

		public static string ExportHTML(MainForm m_Form, int PlanVzdelavaciID)
		{
			// Roots are rows without a parent that belong to the plan, or base rows whose isced
			// matches one of the plan's comma-separated values.
			string isced = "";
			MainDataSet.PlanVzdelavaciRow pvr = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(PlanVzdelavaciID);
			if (pvr!=null)
				isced = pvr["p_isced"].ToString();

			// For the plan value "2,3", the condition becomes " and (p_isced='2' or p_isced='3')".
			// An empty value adds no isced filter. Quotes are doubled for the DataTable
			// expression.
			string iscedcond = "";
			string[] arr = isced.Split(',');
			foreach(string i in arr)
			{
				if (i=="")
					continue;
				if (iscedcond!="")
					iscedcond += " or ";
				iscedcond += "p_isced='"+i.Replace("'", "''")+"'";
			}
			if (iscedcond!="")
				iscedcond = " and ("+iscedcond+")";

			string sqlstr = "ParentID is null and (PlanVzdelavaciID="+PlanVzdelavaciID+" or (PlanVzdelavaciID=0"+iscedcond+"))";
			MainDataSet.TematickyCelokRow[] arTematickyCelok = (MainDataSet.TematickyCelokRow[])m_Form.GetDataSet().TematickyCelok.Select(sqlstr, "p_predmet,p_isced,p_rocnik,p_usporiadanie");

			ArrayList plst = new ArrayList();
			foreach(MainDataSet.TematickyCelokRow tcr in arTematickyCelok)
				plst.Add(new object[]{tcr,0});

			ArrayList rowlst = new ArrayList();
			// plst works as a stack of {row, depth} pairs. The front entry is taken, and its
			// children are inserted at the front in their order. The result is a pre-order list in
			// which children follow their parent directly.
			while (plst.Count>0)
			{
				object[] a = (object[]) plst[0];
				MainDataSet.TematickyCelokRow tcr = (MainDataSet.TematickyCelokRow) a[0];
				int plevel = (int) a[1];
				plst.RemoveAt(0);
				rowlst.Add(a);
				MainDataSet.TematickyCelokRow[] sub = GetSubRiadky(m_Form, tcr, PlanVzdelavaciID);
				if (sub!=null)
				{
					int i=0;
					foreach(MainDataSet.TematickyCelokRow r in sub)
					{
						plst.Insert(i, new object[]{r,plevel+1});
						i++;
					}
				}
			}

			string[] stlpce = new string[]{"p_tematicky_celok", "p_obsah", "p_vykon", "p_poznamka", "p_vyucovacie_zdroje", "p_nastroje_kontroly"};
			StringBuilder sb_result = new StringBuilder();

			string pred_p_predmet = "";
			ArrayList table_predmet = null;

			// A new heading and table start whenever p_predmet differs from the previous row's, so
			// grouping follows consecutive runs.
			foreach(object[] a in rowlst)
			{
				MainDataSet.TematickyCelokRow tcr = (MainDataSet.TematickyCelokRow) a[0];
				int plevel = (int) a[1];

				string p_predmet = tcr["p_predmet"].ToString();
				if (pred_p_predmet!=p_predmet)
				{
					if (table_predmet!=null)
						AddHTMLPredmetTable(m_Form, sb_result, table_predmet, stlpce);
					pred_p_predmet = p_predmet;
					sb_result.Append("<h3>"+p_predmet+"</h3>");
					table_predmet = new ArrayList();
				}

				object[] hstlpce = new object[stlpce.Length];
				for (int i=0; i<hstlpce.Length; i++)
				{
					string s = tcr[stlpce[i]].ToString();
					if (i==0)
					{
						// The first column is prefixed with the marker once per depth level, for
						// AddHTMLPredmetTable to turn into indentation.
						for(int j=0; j<plevel; j++)
							s = PrefixHTML_TC + s;
					}
					hstlpce[i] = s;
				}

				table_predmet.Add(hstlpce);
			}

			if (table_predmet!=null)
				AddHTMLPredmetTable(m_Form, sb_result, table_predmet, stlpce);

			return sb_result.ToString();
		}
		
		/// <summary>
		/// The first pass finds which columns have any non-empty value, the deepest level, and the
		/// longest text at each depth 0–4. The second pass writes the header and rows for the
		/// non-empty columns only.
		/// </summary>
		private static void AddHTMLPredmetTable(MainForm m_Form, StringBuilder sb, ArrayList table, string[] stlpce)
		{
			sb.Append("<table border='1'>");

			bool[] nepr_stlpce = new bool[stlpce.Length];
			for (int i=0; i<nepr_stlpce.Length; i++)
				nepr_stlpce[i] = false;

			int max_ident = 0;
			int[] max_len = new int[5]{0,0,0,0,0};

			foreach (object[] hstlpce in table)
			{
				for (int i=0; i<hstlpce.Length; i++)
					if ((string)hstlpce[i]!="")
						nepr_stlpce[i] = true;

				int ident = 0;
				string cnt = (string)hstlpce[0];
				if (cnt.StartsWith(PrefixHTML_TC))
				{
					while(cnt.StartsWith(PrefixHTML_TC))
					{
						cnt = cnt.Substring(PrefixHTML_TC.Length);
						ident++;
					}
					if (ident>max_ident)
						max_ident = ident;
				}

				// Lengths are tracked only for depths below 5, and deeper rows get no size
				// emphasis.
				if (ident<max_len.Length && cnt.Length>max_len[ident])
					max_len[ident] = cnt.Length;
			}
 
			sb.Append("<tr>");
			for(int i=0; i<nepr_stlpce.Length; i++)
			{
				if (nepr_stlpce[i])
				{
					sb.Append("<th");
					// The first header spans max_ident+1 columns so that indented rows line up
					// under it.
					if (i==0 && max_ident>0)
						sb.Append(" colspan='"+(max_ident+1)+"'");
					sb.Append(">");
					ColumnDef cdef = DataDef.GetColumnDef("TematickyCelok", stlpce[i]);
					sb.Append(cdef.Caption);
					sb.Append("</th>");
				}
			}
			sb.Append("</tr>");

			foreach (object[] hstlpce in table)
			{
				sb.Append("<tr>");
				for(int i=0; i<nepr_stlpce.Length; i++)
				{
					if (nepr_stlpce[i])
					{
						string cnt = (string)hstlpce[i];
						int cnt_colspan = 1;
						string bold_cnt_start = null;
						string bold_cnt_end = null;
						if (i==0)
						{
							int ident = 0;
							if (cnt.StartsWith(PrefixHTML_TC))
							{
								while(cnt.StartsWith(PrefixHTML_TC))
								{
									cnt = cnt.Substring(PrefixHTML_TC.Length);
									// One empty cell is written per level, and the text cell spans
									// the remainder. With max_ident 2 and depth 1, that is one
									// empty cell plus a cell spanning 2.
									sb.Append("<td></td>");
									ident++;
								}
							}
							cnt_colspan = max_ident-ident+1;
							if (ident<max_len.Length)
							{
								// Depth 0–1 text gets <big><big> when every text at that depth is
								// under 50 characters. Depth up to 2 gets <big> when every text is
								// under 100.
								if (max_len[ident]<50 && ident<=1)
								{
									bold_cnt_start = "<big><big>";
									bold_cnt_end = "</big></big>";
								}
								else if (max_len[ident]<100 && ident<=2)
								{
									bold_cnt_start = "<big>";
									bold_cnt_end = "</big>";
								}
							}
						}

						sb.Append("<td");
						if (cnt_colspan>1)
							sb.Append(" colspan='"+cnt_colspan+"'");
						sb.Append(">");
						if (bold_cnt_start!=null)
							sb.Append(bold_cnt_start);
						// Angle brackets are escaped and \r becomes <br>, which turns stored \r\n
						// breaks into line breaks.
						sb.Append(cnt.Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "<br>"));
						if (bold_cnt_end!=null)
							sb.Append(bold_cnt_end);
						sb.Append("</td>");
					}
				}
				sb.Append("</tr>");
			}

			sb.Append("</table>");
		}

		/// <summary>
		/// Plan -1 matches nothing, and a row of the plan itself always matches. Otherwise, the
		/// row's isced must be a substring of the plan's p_isced; for example, "2" passes for
		/// "1,2". Master plans are then checked in list order: the first one that either owns this
		/// row or has its own row with the same ID decides. Base rows match when no master
		/// overrides them.
		/// </summary>
		public static bool PouzivaSaRiadok(MainForm m_Form, MainDataSet.TematickyCelokRow tcr, int PlanVzdelavaciID)
		{
			if (PlanVzdelavaciID==-1) return false;

			if (tcr.PlanVzdelavaciID==PlanVzdelavaciID) return true;

			MainDataSet.PlanVzdelavaciRow pvr = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(PlanVzdelavaciID);
			if (pvr==null)
				return false;
			string isced = tcr["p_isced"].ToString();
			if (pvr.Isp_iscedNull() || !pvr.p_isced.Contains(isced))
				return false;

			System.Collections.ArrayList list = PlanVzdelavaci.GetMasterPlanList(m_Form, PlanVzdelavaciID);
			foreach(int hodPlanVzdelavaciID in list)
			{
				if (hodPlanVzdelavaciID==tcr.PlanVzdelavaciID)
					return true;
				MainDataSet.TematickyCelokRow stcr = m_Form.GetDataSet().TematickyCelok.FindByTematickyCelokIDPlanVzdelavaciID(tcr.TematickyCelokID, hodPlanVzdelavaciID);
				if (stcr!=null)
					return false;
			}

			if (tcr.PlanVzdelavaciID==0)
				return true;

			return false;
		}

		/// <summary>
		/// Calls GetSubRiadky only to fill the cache, then reads the entry. A missing entry yields
		/// 0.
		/// </summary>
		public static double GetSubRiadkyPocetHodin(MainForm m_Form, MainDataSet.TematickyCelokRow tcr, int PlanVzdelavaciID)
		{
			GetSubRiadky(m_Form, tcr, PlanVzdelavaciID);
			object o = m_tcid2subs_pocet_hodin[tcr.TematickyCelokID];
			if (o!=null && o is double)
				return (double) o;
			return 0;
		}

		/// <summary>
		/// Children are found by ParentID across all plans, ordered by p_usporiadanie, and kept
		/// when PouzivaSaRiadok accepts them for the plan. Each kept child adds its own hours, or
		/// the recursive sum of its children when its hours are null. Example: a child with 2 hours
		/// plus a child without hours whose children have 1.5 and 1 gives 4.5.
		/// </summary>
		public static MainDataSet.TematickyCelokRow[] GetSubRiadky(MainForm m_Form, MainDataSet.TematickyCelokRow tcr, int PlanVzdelavaciID)
		{
			if (m_tcid2subs_pocet_hodin==null)
				m_tcid2subs_pocet_hodin = new Hashtable();

			MainDataSet.TematickyCelokRow[] arSubTCR = (MainDataSet.TematickyCelokRow[])m_Form.GetDataSet().TematickyCelok.Select("ParentID='"+tcr.TematickyCelokID.Replace("'", "''")+"'", "p_usporiadanie");
			if (arSubTCR==null || arSubTCR.Length==0)
			{
				// A row with no children at all caches 0 and returns null, which ExportHTML treats
				// as a leaf. If all children are filtered out, an empty array is returned instead.
				m_tcid2subs_pocet_hodin[tcr.TematickyCelokID] =  (double) 0;
				return null;
			}

			System.Collections.ArrayList poslst = new System.Collections.ArrayList();
			double subs_pocet_hodin = 0;
			foreach(MainDataSet.TematickyCelokRow r in arSubTCR)
			{
				if (PouzivaSaRiadok(m_Form, r, PlanVzdelavaciID))
				{
					poslst.Add(r);
					if (!r.Isp_pocet_hodinNull())
						subs_pocet_hodin+=r.p_pocet_hodin;
					else
					{
						GetSubRiadky(m_Form, r, PlanVzdelavaciID);
						object o = m_tcid2subs_pocet_hodin[r.TematickyCelokID];
						if (o!=null && o is double)
							subs_pocet_hodin += (double)o;
					}
				}
			}
			if (m_tcid2subs_pocet_hodin!=null)
				m_tcid2subs_pocet_hodin[tcr.TematickyCelokID] =  subs_pocet_hodin;

			// When every child passes the filter, the Select result is returned as is.
			if (poslst.Count==arSubTCR.Length)
				return arSubTCR;
				
			MainDataSet.TematickyCelokRow[] vysl = new MainDataSet.TematickyCelokRow[poslst.Count];
			for (int i=0; i<vysl.Length; i++)
				vysl[i] = (MainDataSet.TematickyCelokRow)poslst[i];
			return vysl;
		}

		/// <summary>
		/// Looks for the parent ID in the given plan first, then in each master plan in list order,
		/// and finally among base rows. With plan 0, only the direct lookup is done.
		/// </summary>
		public static MainDataSet.TematickyCelokRow GetParent(MainForm m_Form, MainDataSet.TematickyCelokRow tcr, int PlanVzdelavaciID)
		{
			if (tcr.IsParentIDNull() || tcr.ParentID=="") return null;

			MainDataSet.TematickyCelokRow Parent = m_Form.GetDataSet().TematickyCelok.FindByTematickyCelokIDPlanVzdelavaciID(tcr.ParentID, PlanVzdelavaciID);
			if (PlanVzdelavaciID!=0 && Parent==null)
			{
				// možno z nadriadeného plánu
				ArrayList lstPlanVzdelavaciID = PlanVzdelavaci.GetMasterPlanList(m_Form, PlanVzdelavaciID);
				for(int i=0; i<lstPlanVzdelavaciID.Count; i++)
				{
					Parent = m_Form.GetDataSet().TematickyCelok.FindByTematickyCelokIDPlanVzdelavaciID(tcr.ParentID, (int)lstPlanVzdelavaciID[i]);
					if (Parent!=null)
						return Parent;
				}
				Parent = m_Form.GetDataSet().TematickyCelok.FindByTematickyCelokIDPlanVzdelavaciID(tcr.ParentID, 0);
			}

			return Parent;
		}

		/// <summary>
		/// Finds the row with the same ID in a master plan or, failing that, the base plan. A base
		/// row has nothing to derive from and returns null.
		/// </summary>
		public static MainDataSet.TematickyCelokRow GetOdvodenyParentRiadok(MainForm m_Form, MainDataSet.TematickyCelokRow tcr)
		{
			if (tcr.PlanVzdelavaciID==0)
				return null;

			// možno z nadriadeného plánu hľadáme najprv nadriadený ale aj keď sa nedá odvodiť, ide o rovnaký riadok z MainDataSet.TematickyCelok z PlanID==0
			ArrayList lstPlanVzdelavaciID = PlanVzdelavaci.GetMasterPlanList(m_Form, tcr.PlanVzdelavaciID);
			// 0 is appended so the base row is tried last. The row's own plan is skipped in the
			// loop.
			lstPlanVzdelavaciID.Add(0);
			for(int i=0; i<lstPlanVzdelavaciID.Count; i++)
				if ((int)lstPlanVzdelavaciID[i]!=tcr.PlanVzdelavaciID)
				{
					MainDataSet.TematickyCelokRow result = m_Form.GetDataSet().TematickyCelok.FindByTematickyCelokIDPlanVzdelavaciID(tcr.TematickyCelokID, (int)lstPlanVzdelavaciID[i]);
					if (result!=null)
						return result;
				}

			return null;
		}

		/// <summary>
		/// A row that applies to the form's current plan gets its plain ID; otherwise the plan is
		/// appended. For example, "M12" from an unused plan 5 becomes "M12#5".
		/// </summary>
		public static void FixTempUID(MainForm m_Form, MainDataSet.TematickyCelokRow tcr)
		{
			if (PouzivaSaRiadok(m_Form, tcr, m_Form.PlanVzdelavaciID))
			{
				tcr.tempUID = tcr.TematickyCelokID;
				return;
			}

			tcr.tempUID = tcr.TematickyCelokID + "#" + tcr.PlanVzdelavaciID;
		}

		public static void FixTempUIDS(MainForm m_Form)
		{
			foreach(MainDataSet.TematickyCelokRow tcr in m_Form.GetDataSet().TematickyCelok)
			{
				FixTempUID(m_Form, tcr);
			}
			// The cache is recreated because plan applicability, and therefore the hour sums, may
			// have changed.
			m_tcid2subs_pocet_hodin = new Hashtable();
		}

		/// <summary>
		/// Rows of the current plan and rows inherited from other non-base plans get different
		/// backgrounds, alternating by position; base rows keep the grid default.
		/// </summary>
		public static void FormattingRow(MainForm m_Form, Janus.Windows.GridEX.GridEXRow ger)
		{
			if (ger.RowType==Janus.Windows.GridEX.RowType.Record)
			{
				MainDataSet.TematickyCelokRow tcr = (MainDataSet.TematickyCelokRow)((System.Data.DataRowView)ger.DataRow).Row;
				if (tcr.PlanVzdelavaciID==m_Form.PlanVzdelavaciID)
					ger.RowStyle = GetFormattingStyleTentoPlan(ger.Position);
				else if (tcr.PlanVzdelavaciID!=0)
					ger.RowStyle = GetFormattingStyleZdedenyPlan(ger.Position);

				// Cells of a plan row that differ from the base row with the same ID are shown
				// bold. Only grid columns with a bound format are compared.
				if (tcr.PlanVzdelavaciID!=0)
				{
					MainDataSet.TematickyCelokRow stcr = m_Form.GetDataSet().TematickyCelok.FindByTematickyCelokIDPlanVzdelavaciID(tcr.TematickyCelokID, 0);
					if (stcr!=null)
					{
						TableColumnDef tcd = DataDef.GetTableColumnDef("TematickyCelok");
						for(int i=0; i<tcd.Count; i++)
						{
							ColumnDef cd = tcd.Get(i);
							// The comparison uses ToString, so DBNull and an empty string count as
							// equal.
							if (cd.StlpecGrid && !DataDef.IsFormatUnbound(cd.Format) && tcr[cd.Stlpec].ToString()!=stcr[cd.Stlpec].ToString())
							{
								ger.Cells[cd.Stlpec].FormatStyle = GetFormattingStyleBold();
							}
						}
					}
				}
			}
		}

		private static Janus.Windows.GridEX.GridEXFormatStyle GetFormattingStyleBold()
		{
			if (formattingStyleBold == null)
			{
				formattingStyleBold = new Janus.Windows.GridEX.GridEXFormatStyle();
				formattingStyleBold.FontBold = Janus.Windows.GridEX.TriState.True;
			}

			return formattingStyleBold;
		}

		private static Janus.Windows.GridEX.GridEXFormatStyle GetFormattingStyleTentoPlan(int pos)
		{
			// Even positions and odd positions get separate, lazily created styles, so consecutive
			// rows alternate.
			if (pos%2 == 0)
			{
				if (formattingStyleTentoPlan == null)
				{
					formattingStyleTentoPlan = new Janus.Windows.GridEX.GridEXFormatStyle();
					formattingStyleTentoPlan.BackColor = System.Drawing.Color.FromArgb(191, 255, 207);
				}

				return formattingStyleTentoPlan;
			}

			if (formattingStyleTentoPlanAlt == null)
			{
				formattingStyleTentoPlanAlt = new Janus.Windows.GridEX.GridEXFormatStyle();
				formattingStyleTentoPlanAlt.BackColor = System.Drawing.Color.FromArgb(191, 239, 191);
			}

			return formattingStyleTentoPlanAlt;
		}

		private static Janus.Windows.GridEX.GridEXFormatStyle GetFormattingStyleZdedenyPlan(int pos)
		{
			if (pos%2 == 0)
			{
				if (formattingStyleZdedenyPlan == null)
				{
					formattingStyleZdedenyPlan = new Janus.Windows.GridEX.GridEXFormatStyle();
					formattingStyleZdedenyPlan.BackColor = System.Drawing.Color.FromArgb(255, 191, 207);
				}

				return formattingStyleZdedenyPlan;
			}

			if (formattingStyleZdedenyPlanAlt == null)
			{
				formattingStyleZdedenyPlanAlt = new Janus.Windows.GridEX.GridEXFormatStyle();
				formattingStyleZdedenyPlanAlt.BackColor = System.Drawing.Color.FromArgb(239, 191, 191);
			}

			return formattingStyleZdedenyPlanAlt;
		}
	}
}
