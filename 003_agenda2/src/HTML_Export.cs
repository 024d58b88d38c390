/*
 * Turns template files into static HTML pages and writes them to an output directory. A template
 * is read in the windows-1250 encoding, split into tokens by Token.Tokenize, and ExecuteTokenList
 * walks those tokens to build the page text. Tokens cover global-variable substitution, loops over
 * rows of data tables (with filter, sort and grouping), conditionals, includes, chart and photo
 * images, and links to further pages. A link page that has not been produced yet is exported at
 * once by a new HTML_Export. That new instance shares the URL, file-name and control tables, so
 * each page and image is generated only once per run. Export writes the result only when the
 * template is a .css file or emitted the footer token; otherwise it shows a message and exits the
 * application.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MainTools;
using SoftwareFX.ChartFX.Lite;
using System.Drawing;
using System.Drawing.Imaging;

namespace agenda2
{
	/// <summary>
	/// One instance renders one template into one output file; nested link pages get their own
	/// instance and their own variable table.
	/// </summary>
	public class HTML_Export
	{

		/// <summary>
		/// Separator arrays reused by the Split calls in conditions, sort criteria, unique lists
		/// and link variable lists.
		/// </summary>
		public static char[] CHAR_AND = new char[] {'&'};
		public static char[] CHAR_EQUAL = new char[] {'='};
		public static char[] CHAR_COMMA = new char[] {','};
		public static char[] CHAR_SEMICOLON = new char[] {';'};

		private string InputDirectory; // Nemusi byt nutne absolutna cesta
		/// <summary>
		/// File names are appended to this by plain string concatenation, so it is expected to end
		/// with a path separator.
		/// </summary>
		private string OutputDirectory;
		
		private string InputFile;  // Nemusi byt nutne absolutna cesta, uzivatel si ju zada v exporte vo web prehliadaci
		
		private MainForm m_Form;

		private string OutputFile;

		/// <summary>
		/// Variable name to string value; read by var, if, filters, intfor and func tokens, and
		/// written by assign and intfor. For a linked page it holds only the variables passed
		/// through the link.
		/// </summary>
		Hashtable GlobalVariables;
		/// <summary>
		/// Output page names already registered for export; shared with every nested export so a
		/// page linked from several places is produced once and link cycles stop.
		/// </summary>
		Hashtable URLs;
		/// <summary>
		/// Every output file name written so far, pages and generated images alike, shared across
		/// nested exports so an image with the same name is rendered once.
		/// </summary>
		Hashtable FileNames;
		Hashtable Controls;

		/// <summary>
		/// Set when the footer token runs; Export refuses to write a non-.css page without it.
		/// </summary>
		bool WasEvberaFooter;

		/// <summary>
		/// Row property values keyed by "table#rowid#prop", so repeated {prop} tokens, filters and
		/// Unique avoid asking the data layer again.
		/// </summary>
		public Hashtable propertiesCache;

		public HTML_Export(string InputDirectory, string OutputDirectory, string InputFile, MainForm m_Form, Hashtable GlobalVariables, Hashtable URLs, Hashtable FileNames, Hashtable Controls)
		{
			propertiesCache = new Hashtable();

			this.InputDirectory = InputDirectory;
			this.OutputDirectory = OutputDirectory;
		
			this.InputFile = InputFile;

			this.m_Form = m_Form;

			// Missing tables are replaced by empty ones so later lookups and Adds work; Controls
			// is kept as given.
			this.GlobalVariables = GlobalVariables == null ? new Hashtable() : GlobalVariables;
			this.URLs = URLs == null ? new Hashtable() : URLs;
			this.FileNames = FileNames == null ? new Hashtable() : FileNames;
			this.Controls = Controls;

			// With no input file nothing is registered, and the instance only serves ExecuteString
			// calls.
			if (InputFile != null)
			{
				this.OutputFile = OutputFileName(this.InputFile, this.GlobalVariables);

				// Hashtable.Add throws on a duplicate key, which is why the html token checks URLs
				// before creating a new exporter.
				this.URLs.Add(OutputFile, 1);
				this.FileNames.Add(OutputFile, 1);

				string s = "Exportujem: " + OutputFile + "...";
				m_Form.mainProgress.SetOperacia(s);
			}		
		}

		/// <summary>
		/// Splits off an anchor: "trieda.html#kotva" gives "trieda.html" with hash_param "kotva";
		/// without '#' hash_param is null.
		/// </summary>
		string RemoveHashSign(string filename, out string hash_param)
		{
			int i = filename.IndexOf('#');
			if (i == -1)
			{
				hash_param = null;
				return filename;
			}

			hash_param = filename.Substring(i + 1);
			return filename.Substring(0, i);
		}

		/// <summary> 
		/// Nahrad znaky s diakritikou, nechaj male pismena, cislice, podtrzitko a bodku, ostatne znaky vynechaj </summary>
		public static string ZrusDiaktritiku(string str)
		{
			StringBuilder builder = new StringBuilder(str.Length);
			for (int i = 0; i < str.Length; i++)
			{
				switch (str[i])
				{
					case '.': builder.Append('.'); break;

					case 'a': case 'á': case 'ä': builder.Append('a'); break;
					case 'c': case 'č':           builder.Append('c'); break;
					case 'd': case 'ď':           builder.Append('d'); break;
					case 'e': case 'é':           builder.Append('e'); break;
					case 'i': case 'í':           builder.Append('i'); break;
					case 'l': case 'ĺ': case 'ľ': builder.Append('l'); break;
					case 'o': case 'ó': case 'ô': builder.Append('o'); break;
					case 'n': case 'ň':           builder.Append('n'); break;
					case 'r': case 'ŕ': case 'ř': builder.Append('r'); break;
					case 's': case 'š':           builder.Append('s'); break;
					case 't': case 'ť':           builder.Append('t'); break;
					case 'u': case 'ú':           builder.Append('u'); break;
					case 'y': case 'ý':           builder.Append('y'); break;
					case 'z': case 'ž':           builder.Append('z'); break;

					// Uppercase letters, spaces and all other characters fall here and are
					// dropped, so callers lowercase first; "škola 2.a" becomes "skola2.a".
					default: if ((str[i] >= 'a' && str[i] <= 'z') || str[i] == '_' || (str[i] >= '0' && str[i] <= '9')) builder.Append(str[i]); break;
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Appends "_" plus the lowercased, normalized value of each variable before the extension,
		/// in the table's enumeration order. For example, "trieda.html" with a single variable
		/// whose value is "Kvinta" gives "trieda_kvinta.html".
		/// </summary>
		string OutputFileName(string InputFileName, Hashtable Variables)
		{
			string noext, ext;
			FileExtension(InputFileName, out noext, out ext);

			IDictionaryEnumerator d = Variables.GetEnumerator();
			while (d.MoveNext())
			{
				noext += "_";
				string k = ((string) Variables[d.Key]).ToLower();
				string k0 = ZrusDiaktritiku(k);
				noext += k0;
			}

			noext += ext;

			return noext;
		}

		/// <summary>
		/// Reads the link token's second argument as comma-separated "name=globalName" pairs and
		/// maps each name to the current value of that global. "id=TriedaID", with TriedaID set to
		/// "5", gives {id: "5"}. Pairs without '=' are skipped; a name listed twice throws from
		/// Add.
		/// </summary>
		Hashtable assign_TOKEN_HTML_vars(Token token)
		{
			Hashtable assigned_vars = new Hashtable();
			if (token.args.Length < 2) return assigned_vars; // Ziadny {html} neobsahuje {assign}

			string[] cond, conds = token.args[1].Split(CHAR_COMMA);
			foreach (string cond_comma in conds)
			{
				cond = cond_comma.Split(CHAR_EQUAL, 2);
				if (cond.Length == 2)
					assigned_vars.Add(cond[0], GlobalVariables[cond[1]]);
			}

			return assigned_vars;
		}

		/// <summary>
		/// Splits at the last dot: "a.b.html" gives "a.b" and ".html"; with no dot the extension is
		/// "".
		/// </summary>
		void FileExtension(string file_name, out string name, out string extension)
		{
			int lastDot = file_name.LastIndexOf('.');
			if (lastDot == -1)
			{
				name = file_name;
				extension = "";
			}
			else
			{
				name = file_name.Substring(0, lastDot);
				extension = file_name.Substring(lastDot);
			}
		}

		/// <summary>
		/// Each cache miss calls the data layer with "" as the fourth argument and stores the
		/// result under the composite key.
		/// </summary>
		string myGetPropertyValue(string table, int rowid, string prop)
		{
			string key = table + "#" + rowid + "#" + prop;

			object o = propertiesCache[key];

			if (o != null)
				return (string)o;

			string val = m_Form.m_DataProp.GetPropertyValue(table, rowid, prop, "");
			propertiesCache[key] = val;
			return val;
		}

		/// <summary>
		/// Parsed condition pairs shared between PrepareCondition and ForSatisfy. Each
		/// PrepareCondition call replaces them, so ForSatisfy must run right after the matching
		/// PrepareCondition.
		/// </summary>
		int class_HTMLExport_nConditions;
		ArrayList class_HTMLExport_conditions;

		/// <summary>
		/// All pairs must match, and an empty condition list is true. The left side is a row
		/// property when useProp is set, otherwise a global variable. The right side was already
		/// resolved from a global when the condition was prepared.
		/// </summary>
		bool ForSatisfy(string table, int RowID, bool useProp)
		{
			for (int i = 0; i < class_HTMLExport_nConditions; i++ )
			{
				string[] cond = (string[])class_HTMLExport_conditions[i];

				string left = useProp ? myGetPropertyValue(table, RowID, cond[0]) : (string)GlobalVariables[cond[0]];

				if (left != cond[1])
					return false;
			}
			return true;
		}

		/// <summary> Len zmensi RowIndex (criteria) </summary>
		void ApplyFilter(string table, string condition, ArrayList RowIndex)
		{
			// Rows that pass are kept in their original order, and the caller's list is refilled
			// in place.
			ArrayList newRowIndex = new ArrayList();

			PrepareCondition(condition);
				
			for (int i = 0; i < RowIndex.Count; i++)				
				if (ForSatisfy(table, (int) RowIndex[i], true))
					newRowIndex.Add(RowIndex[i]);

			RowIndex.Clear();
			RowIndex.AddRange(newRowIndex);
		}

		/// <summary>
		/// "a=x&amp;b=y" becomes the pairs (a, value of global x) and (b, value of global y). Blank
		/// parts are skipped.
		/// </summary>
		void PrepareCondition(string condition)
		{
			string[] condsAnd = condition.Split(CHAR_AND);

			class_HTMLExport_conditions = new ArrayList();

			for (int a = 0; a < condsAnd.Length; a++)
			{
				string cond = condsAnd[a].Trim();
				if (cond != "")
				{
					string[] both = cond.Split(CHAR_EQUAL);

					// A part without '=' is ignored; text after a second '=' is never read.
					if (both.Length >= 2)
					{
						both[1] = (string)GlobalVariables[both[1]];
						class_HTMLExport_conditions.Add(both);
					}
				}
			}

			class_HTMLExport_nConditions = class_HTMLExport_conditions.Count;
		}

		/// <summary>
		/// Orders row positions by a comma-separated criteria list. A leading '#' compares as
		/// integers, '@' as dates, and anything else as strings. A trailing '*' reverses the order,
		/// so "#Vek*,Meno" sorts by Vek descending, then by Meno.
		/// </summary>
		class Comparer : IComparer
		{
			string table, orderby;
			MainForm m_Form;

			string[] sort_criteria;
			int[] ascending;
			char[] type;
			int n;

			Hashtable[] cache;

			public Comparer(MainForm m_Form, string table, string orderby, ArrayList RowIndex)
			{
				this.table = table;
				this.orderby = orderby;
				this.m_Form = m_Form;

				sort_criteria = orderby.Split(CHAR_COMMA);

				n = sort_criteria.Length;

				ascending = new int[n];
				type = new char[n];
				cache = new Hashtable[n];

				// Prefix and suffix markers are stripped here so the remaining text is the plain
				// property name used for lookup.
				for (int i = 0; i < n; i++)
				{
					type[i] = 's';
					if (sort_criteria[i].StartsWith("#") || sort_criteria[i].StartsWith("@"))
					{
						type[i] = sort_criteria[i][0];
						sort_criteria[i] = sort_criteria[i].Substring(1);
					}

					if (sort_criteria[i].EndsWith("*"))
					{
						sort_criteria[i] = sort_criteria[i].Substring(0, sort_criteria[i].Length - 1);
						ascending[i] = -1;
					}
					else
						ascending[i] = 1;

					// All values are fetched once per criterion before sorting, so Compare only
					// reads the caches; a missing value compares as "".
					cache[i] = new Hashtable(RowIndex.Count, 0.3f);

					for (int j = 0; j < RowIndex.Count; j++ )
						cache[i].Add(RowIndex[j], m_Form.m_DataProp.GetPropertyValue(table, (int)RowIndex[j], sort_criteria[i], ""));
				}			
			}


			public int Compare(object x, object y)
			{
				for (int i = 0; i < n; i++)
				{
					string a = (string) cache[i][x];
					string b = (string) cache[i][y];

					if (a == null) a = "";
					if (b == null) b = "";


					switch (type[i])
					{
						case '#':
							int ca = MainTools.Tools.StrToInt(a);
							int cb = MainTools.Tools.StrToInt(b);

							// Difference of the parsed numbers times the direction: 3 and 7
							// ascending give -4, so 3 sorts first.
							int c = (ca - cb) * ascending[i];
							
							if (c != 0)
								return c;

							break;

						case '@':
							// A valid date against an invalid one returns the direction sign, so
							// unparsable dates come before valid ones ascending and after them
							// descending; two invalid dates tie and fall through to the next
							// criterion.
							object da = importBA.ParsujDatum(a);
							object db = importBA.ParsujDatum(b);

							if (da.GetType() == typeof(DateTime))
							{
								DateTime date_a = (DateTime) da;
								
								if (db.GetType() == typeof(DateTime))
								{
									DateTime date_b = (DateTime) db;

									int cc = date_a.CompareTo(date_b) * ascending[i];
									if (cc != 0)
										return cc;
								}
								else // b je neplatny datum
									return ascending[i];
							}else
							{
								if (db.GetType() == typeof(DateTime))
									return -1 * ascending[i];
							}

							break;

						case 's':
							// string.CompareTo is culture-sensitive, so ordering follows the
							// current culture's rules.
							int k = a.CompareTo(b) * ascending[i];

							if (k != 0)
								return k;

							break;
					}
				}

				return 0;
			}
		}
		
		/// <summary>
		/// Expects rows already sorted and collapses runs of consecutive rows with equal values in
		/// all listed properties, keeping the first row of each run. The property values A, A, B, A
		/// leave rows 0, 2 and 3 with counts [2, 1, 1]. The counts list lines up with the reduced
		/// RowIndex. An empty input returns null and leaves the list unchanged.
		/// </summary>
		ArrayList Unique(string table, string properties, ArrayList RowIndex)
		{
			if (RowIndex.Count == 0) return null;

			string[] props = properties.Split(CHAR_COMMA);
			ArrayList newRowIndex = new ArrayList();

			newRowIndex.Add(RowIndex[0]);
			string[] lastVal = new string[props.Length]; 
			int i;

			for (i = 0; i < props.Length; i++)
				lastVal[i] = myGetPropertyValue(table, (int) RowIndex[0], props[i] );

			ArrayList counts = new ArrayList();
			counts.Add(1);

			for (int a = 1; a < RowIndex.Count; a++)
			{
				bool sameValues = true;
				for (i = 0; i < props.Length; i++)
				{
					string val = myGetPropertyValue(table, (int) RowIndex[a], props[i]);
					if (val != lastVal[i])
					{
						sameValues = false;
						break;
					}
				}
				
				if (sameValues)
				{
					int num = (int) counts[counts.Count-1];
					counts[counts.Count - 1] = num+1;
				}
				else
				{
					newRowIndex.Add(RowIndex[a]);
					counts.Add(1);

					for (i = 0; i < props.Length; i++)
						lastVal[i] = myGetPropertyValue(table, (int) RowIndex[a], props[i] );
				}
			}

			RowIndex.Clear();
			RowIndex.AddRange(newRowIndex);
			
			return counts;
		}

		/// <summary>
		/// Removing first lets an existing variable be overwritten, where Add alone would throw.
		/// </summary>
		void AssignVariable(string Variable, string Value, Hashtable h)
		{
			if (h.ContainsKey(Variable)) h.Remove(Variable);
			h.Add(Variable, Value);
		}

		int CountTokenType(ArrayList Tokens, TokenType tok)
		{
			int num = 0;
			for (int i = 0; i < Tokens.Count; i++)
			{
				if (((Token) Tokens[i]).type == tok)
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Renders a token list for the current row context and returns the text. Block tokens find
		/// their closing token, render the enclosed range recursively and then move i past it. A
		/// continue or break token ends the list early with the marker suffix "cnt!@#" or "brk!@#".
		/// Enclosing if blocks pass that marker up, and loops strip it.
		/// </summary>
		string ExecuteTokenList(ArrayList Tokens, string TableName, int RowID, int Count)
		{
			StringBuilder builder = new StringBuilder();

			for (int i = 0; i < Tokens.Count; i++)
			{
				Token t = (Token) Tokens[i];

				switch (t.type)
				{
					// Closing and else tokens are reached only when no opener consumed them, and
					// then they produce nothing.
					case TokenType.TOKEN_ENDFOR:
					case TokenType.TOKEN_ENDHTML:
					case TokenType.TOKEN_ENDASSIGN:
					case TokenType.TOKEN_ELSE:
					case TokenType.TOKEN_ENDIF:
					case TokenType.TOKEN_ENDINTFOR:
					case TokenType.TOKEN_ENDCOMMENT:
						break;

					//================================================== APLIKOVANE
					case TokenType.TOKEN_FOR:
					{
						// Depth counting pairs this for with its own endfor across nested loops.
						int hl = 1;

						for (int j = i + 1; j < Tokens.Count; j++)
						{
							Token t2 = (Token) Tokens[j];

							if (t2.type == TokenType.TOKEN_FOR) hl++;
							if (t2.type == TokenType.TOKEN_ENDFOR) hl--;

							if (hl == 0 && t2.type == TokenType.TOKEN_ENDFOR)
							{
								string TName = t.args[0];
								string strOrder = null;
								string strFilter = null;
								string strUnique = null;

								// Arguments are table, sort criteria, filter and unique property
								// list, each optional after the table.
								if (t.args.Length > 1) strOrder = t.args[1];
								if (t.args.Length > 2) strFilter = t.args[2];
								if (t.args.Length > 3) strUnique = t.args[3];

								m_Form.m_DataProp.FillReportTable(TName, true);

								// These tables also load the student-related extra tables.
								if (TName == "Student" || TName == "Kruzok" || TName == "Trieda")
								{
									m_Form.m_DataProp.FillReportTable("StudentExtra", false);
									m_Form.m_DataProp.FillReportTable("StudentGlobal", false);
									m_Form.m_DataProp.FillReportTable("Maturita", false);
									m_Form.m_DataProp.FillReportTable("AbsolventskaSkuska", false);
									m_Form.m_DataProp.FillReportTable("ZaverecnaSkuska", false);
								}

								ArrayList SubTokens = Tokens.GetRange(i + 1, j - i - 1);

								// Bodies with more than 150 property tokens are refused with a
								// message.
								if (CountTokenType(SubTokens, TokenType.TOKEN_PROP) > 150)
								{
									if (m_Form.mainProgress != null) m_Form.mainProgress.Close();
									evberaMessageBox.Show(InputFile + ": Príliš veľa {prop:} vo {for:}");
									// The loop and its body are skipped after the message.
									i = j;
									break; // continue FIND_FOR_END;
								}
								
								// Row positions 0..Rows-1 of the dataset table are used as row ids
								// for property lookups, sorting and filtering.
								int Rows = m_Form.GetDataSet().Tables[TName].Rows.Count;

								ArrayList RowIndex = new ArrayList(Rows);
								for (int a = 0; a < Rows; a++)
									RowIndex.Add(a);

								if (strFilter != null) ApplyFilter(TName, strFilter, RowIndex); // Len zmensi RowIndex

								Comparer c = null;
								if (strOrder != null && strOrder != "")
								{
									c = new Comparer(m_Form, TName, strOrder, RowIndex); 
									RowIndex.Sort(c);
								}

								ArrayList counts = null;
								// With grouping, counts[a] is the size of the group whose first
								// row is RowIndex[a] and becomes the body's count; without it the
								// count is 1.
								if (strUnique != null && strUnique != "")
									counts = Unique(TName, strUnique, RowIndex);
								
								for (int a = 0; a < RowIndex.Count; a++)
								{
									string row;

									if (counts == null)
									{
										row = ExecuteTokenList(SubTokens, TName, (int) RowIndex[a], 1);
									}
									else
									{
										row = ExecuteTokenList(SubTokens, TName, (int) RowIndex[a], (int) counts[a]);
									}

									// Continue markers are stripped and the loop goes on; break
									// markers are stripped and end the loop; any other text ending
									// in "!@#" is appended unchanged.
									if (row.EndsWith("!@#"))
									{
										if (row.EndsWith("cnt!@#"))
										{
											row = row.Substring(0, row.Length - 6);
											builder.Append(row);
										}
										else if (row.EndsWith("brk!@#"))
										{
											row = row.Substring(0, row.Length - 6);
											builder.Append(row);
											break;
										}
										else // Inde !@#
										{
											builder.Append(row);
										}
									}
									else
										builder.Append(row);
								}

								// Resumes after the matching endfor, so the body tokens are not
								// rendered again at this level.
								i = j;
								break; // continue Find_FOR_END;
							}
						}

						break;
					}
					//==================================================


					case TokenType.TOKEN_VAR:
					{
						try
						{
							// A missing variable gives null from the Hashtable, and appending null
							// adds nothing.
							builder.Append((String) GlobalVariables[t.args[0]]);
						}
						catch
						{
							m_Form.mainProgress.Close();
							MessageBox.Show("Neznáma globálna premenná (" + t.text +") " + t.args[0] + " v súbore " + InputFile);
						}
						
						break;
					}

					case TokenType.TOKEN_ASK:
					{
						try
						{
							builder.Append(m_Form.m_DataManag.GetAskValue(t.args[0]));
						}
						catch
						{
							m_Form.mainProgress.Close();
							MessageBox.Show("Neznáma vlastnosť (" + t.text +") " + t.args[0] + " v súbore " + InputFile);
						}
						
						break;
					}

					case TokenType.TOKEN_PROP:
					{
						try
						{
							builder.Append(myGetPropertyValue(TableName, RowID, t.args[0]));
						}
						catch
						{
							m_Form.mainProgress.Close();
							string srr = "Neznáma vlastnosť (" + t.text + ") " + t.args[0] + " v tabuľke " + TableName + " v súbore " + InputFile;
							// Cancel stops this token list and returns only what was rendered so
							// far.
							if (evberaMessageBox.Show(srr, "evbeRa Agenda - Oznam", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
								return builder.ToString();
						}

						break;
					}

					case TokenType.TOKEN_HTML:
					{
						// Takes the first endhtml without depth counting, so link blocks cannot be
						// nested.
						for (int j = i + 1; j < Tokens.Count; j++)
						{
							Token t2 = (Token) Tokens[j];
							if (t2.type == TokenType.TOKEN_ENDHTML)
							{
								ArrayList SubTokens = Tokens.GetRange(i + 1, j - i - 1);
								string innerText = ExecuteTokenList(SubTokens, TableName, RowID, Count);

								string saveTo_hash; 
								
								// The link target may carry "#var"; the anchor text written is the
								// value of that global, not the name.
								string saveTo = RemoveHashSign(t.args[0], out saveTo_hash);
								Hashtable h = assign_TOKEN_HTML_vars(t);

								// Target name uses the link's own variables, so "trieda.html" with
								// {id: "5"} links to "trieda_5.html".
								string refer = OutputFileName(saveTo, h);

								builder.Append("<a href=\"");
								builder.Append(refer);

								if (saveTo_hash != null)
								{
									builder.Append("#");
									builder.Append((string) GlobalVariables[saveTo_hash]);
								}

								builder.Append("\">");
								builder.Append(innerText);
								builder.Append("</a>");

								// The new exporter registers the page in its constructor, before
								// exporting, so self-links and links back to pages being exported
								// are not exported again.
								if (!URLs.ContainsKey(refer))
								{
									HTML_Export export = new HTML_Export(InputDirectory, OutputDirectory, saveTo, m_Form, h, URLs, FileNames, Controls);
									export.Export();
								}
								
								i = j;
								break; // continue Find_End;
							}
						}

						break;
					}

					case TokenType.TOKEN_INCLUDE:
					{
						builder.Append(ExecuteFile(t.args[0], TableName, RowID, Count));
						break;
					}

					case TokenType.TOKEN_ASSIGN:
					{
						int hl = 1;
						for (int j = i + 1; j < Tokens.Count; j++)
						{
							Token t2 = (Token) Tokens[j];
							if (t2.type == TokenType.TOKEN_ASSIGN) hl++;
							if (t2.type == TokenType.TOKEN_ENDASSIGN) hl--;
							if (hl == 0 && t2.type == TokenType.TOKEN_ENDASSIGN)
							{
								// The rendered body becomes the variable's string value, replacing
								// any earlier value.
								ArrayList SubTokens = Tokens.GetRange(i + 1, j - i - 1);
								string innerText = ExecuteTokenList(SubTokens, TableName, RowID, Count);

								string varName = t.args[0];
								AssignVariable(varName, innerText, GlobalVariables);

								i = j;
								break; // continue Find_End;
							}
						}
						break;
					}
					case TokenType.TOKEN_COMMENT:
					{
						// Skips to the matching endcomment and renders nothing in between.
						int hl = 1;
						for (int j = i + 1; j < Tokens.Count; j++)
						{
							Token t2 = (Token) Tokens[j];
							if (t2.type == TokenType.TOKEN_COMMENT) hl++;
							if (t2.type == TokenType.TOKEN_ENDCOMMENT) hl--;
							if (hl == 0 && t2.type == TokenType.TOKEN_ENDCOMMENT)
							{ i = j; break; }
						}
						break;
					}

					case TokenType.TOKEN_ASCFOOTER:
					{
						builder.Append("&copy; evbeRaAgenda ");
						builder.Append(Tools.GetVersionNum());
						builder.Append(" <a href=\"" + "http://"+"www.vendor-site.example\">" + "www.vendor-site.example" + "</a>");

						WasEvberaFooter = true;
						break;
					}

					case TokenType.TOKEN_IF:
					{
						int ifp = i;
						int then = ifp;
						int elsep = ifp;
						int hl = 1;

						// Finds the else at nesting depth 1 and the matching endif; for tokens IF,
						// A, ELSE, B, ENDIF from i=0 this gives elsep=2 and then=4.
						for (int j = ifp + 1; j < Tokens.Count; j++)
						{
							Token t2 = (Token) Tokens[j];

							if (t2.type == TokenType.TOKEN_IF) hl++;
							if (t2.type == TokenType.TOKEN_ENDIF) hl--;

							if (hl == 1 && t2.type == TokenType.TOKEN_ELSE) elsep = j;

							if (hl == 0 && t2.type == TokenType.TOKEN_ENDIF)
							{
								then = j;
								if (elsep == ifp) elsep = then;
								break;
							}
						}

						// {if x=2&y=3}...{if}
						PrepareCondition(t.args[0]);

						// Tests global variables only: each named global must equal the value of
						// the global named after '='.
						bool found = ForSatisfy(TableName, RowID, false);
						// With the example above, true renders range(1,1) = A and false renders
						// range(3,1) = B; without an else, elsep equals then, so the false branch
						// is empty.
						ArrayList newTokens = found ? 
							Tokens.GetRange(ifp + 1, elsep - ifp - 1 >= 0 ? elsep - ifp - 1 : 0)
							:
							Tokens.GetRange(elsep + 1, then - elsep - 1 >= 0 ? then - elsep - 1 : 0)
							;

						string yy = ExecuteTokenList(newTokens, TableName, RowID, Count);
						builder.Append(yy);

						// A continue or break marker from the branch ends this list at once so the
						// enclosing loop sees it.
						if (yy.EndsWith("!@#"))
							return builder.ToString();

						i = then;

						break;
					}
					case TokenType.TOKEN_GRAPH:
					{
						// First argument is "WIDTHxHEIGHT", second is a report file in the export
						// data directory; "graf.rep" at 400x300 becomes "graf_400x300.jpg".
						string[] area = t.args[0].Trim().Split(new char[] {'x'}, 2);
						int x = int.Parse(area[0]), y = int.Parse(area[1]);

						string nofile, ext;
						FileExtension(t.args[1], out nofile, out ext);

						string img_file = nofile + "_" + x + "x" + y + ".jpg";
							
						// The chart is rendered only the first time this image name appears in the
						// run.
						if (!FileNames.ContainsKey(img_file))
						{
							FileInfo f = new FileInfo(Tools.GetHTMLExportDataDir() + t.args[1]);

							PrintReport pr = PrintReport.LoadReport(f);
							// Sets the data layer's shared filter from the report before loading
							// its base table.
							m_Form.m_DataProp.m_Filter = pr.Filter;

							m_Form.m_DataProp.FillReportTable(pr.BaseTable, true);
							
									
							Graph g = new Graph();
							g.LoadFromArchive(pr.Archive);
							g.BaseTable = pr.BaseTable;
							g.Nazov = pr.Nazov;
							g.Popis = pr.Popis;

							Chart c = new Chart();
							g.NaplnGraph(m_Form, c);

							// Paints the chart over a white background into a 24-bit bitmap saved
							// as JPEG.
							Bitmap b = new Bitmap(x, y, PixelFormat.Format24bppRgb);
							b.SetResolution(100, 100);
							Graphics graph = Graphics.FromImage(b);
							graph.FillRectangle(Brushes.White, 0, 0, x, y);
							c.SetBounds(0, 0, x, y);
							c.Paint(graph, new Rectangle(0, 0, x, y), default(SoftwareFX.ChartFX.Lite.Base.PaintFlags));
							b.Save(OutputDirectory + img_file, ImageFormat.Jpeg);
							graph.Dispose();
							b.Dispose(); b = null;
							c.Dispose();

							FileNames.Add(img_file, 1);
						}

						builder.Append("<img src=\"" + img_file + "\"");
						builder.Append(" width=\"" + x + "\" " + "height=\"" + y + "\" />");

						break;
					}

					case TokenType.TOKEN_COUNT:
					{
						// Group size from Unique, 1 in a plain for loop, and -1 at page level
						// because Export passes -1.
						builder.Append(Count);
						break;
					}

					case TokenType.TOKEN_CONTROL:
					{
						builder.Append((string) Controls[t.args[0]]);
						break;
					}

					case TokenType.TOKEN_PHOTO:
					case TokenType.TOKEN_PHOTOSRC:
					{
						// Arguments are a table name, two global names holding the numbers that
						// select the picture, and an optional "WIDTHxHEIGHT". An empty first
						// number renders nothing.
						string MyTableName = t.args[0];
						string no1 = (string) GlobalVariables[t.args[1]];
						if (no1 == "") break;

						int No1 = int.Parse(no1);
						int No2 = int.Parse((string)GlobalVariables[t.args[2]]);
						string PicFile = Tools.GetTabulkaPicture(MyTableName, No1, No2);

						if (PicFile != "")
						{
							FileInfo f = new FileInfo(PicFile);
							string FileName = ZrusDiaktritiku(f.Name.ToLower());

							if (t.args.Length > 3 && t.args[3] != "")
							{
								string[] area = t.args[3].Split(new char[] {'x'}, 2);
								int x = int.Parse(area[0]), y = int.Parse(area[1]);
							
								System.Drawing.Image OrigImg = System.Drawing.Image.FromFile(f.FullName);
								// Scales to fit the box while keeping the aspect ratio and never
								// enlarges: 800x600 into "200x200" gives factor 0.25 and 200x150,
								// saved as e.g. "foto_200x200.jpg".
								double Zmensenie = Math.Min(((double) x) / ((double) OrigImg.Width), ((double) y) / ((double) OrigImg.Height));
								if (Zmensenie > 1) Zmensenie = 1;

								x = (int) (OrigImg.Width * Zmensenie);
								y = (int) (OrigImg.Height * Zmensenie);
								
								string dojpg, dec;
								FileExtension(FileName, out dojpg, out dec);
								FileName = dojpg + "_" + t.args[3] + dec;

								ImageFormat imf = ImageFormat.Jpeg;
								Bitmap NewImg = new Bitmap(OrigImg, x, y);
								OrigImg.Dispose();
								
								// Extensions other than these four keep the JPEG default.
								switch (dec)
								{
									case ".gif":	imf = ImageFormat.Gif; break;
									case ".bmp":	imf = ImageFormat.Bmp; break;
									case ".jpg":	imf = ImageFormat.Jpeg; break;
									case ".png":	imf = ImageFormat.Png; break;
								}


								NewImg.Save(OutputDirectory + FileName, imf);
                                NewImg.Dispose();
							} else
							{
								// Without a size the picture is copied as is, overwriting an
								// earlier copy.
								f.CopyTo(OutputDirectory + FileName, true);
							}

							// photo writes a full img tag; photosrc writes only the file name.
							if (t.type == TokenType.TOKEN_PHOTO)
								builder.Append("<img src=\"" + FileName + "\" alt=\"" + f.Name + "\" border=\"0\">");
							else
								builder.Append(FileName);
						}
						break;
					}

					case TokenType.TOKEN_INTFOR:
					{
						int hl = 1;

						for (int j = i + 1; j < Tokens.Count; j++)
						{
							Token t2 = (Token) Tokens[j];
							if (t2.type == TokenType.TOKEN_INTFOR) hl++;
							if (t2.type == TokenType.TOKEN_ENDINTFOR) hl--;

							if (hl == 0 && t2.type == TokenType.TOKEN_ENDINTFOR)
							{
								// Arguments are a loop variable name and global names for start,
								// end and an optional step.
								int start	= int.Parse((string) GlobalVariables[t.args[1]]);
								int end		= int.Parse((string) GlobalVariables[t.args[2]]);

								int step = 1;
								if (t.args.Length > 3) step = int.Parse((string) GlobalVariables[t.args[3]]);

								ArrayList SubTokens = Tokens.GetRange(i + 1, j - i - 1);

								// End is exclusive: start 1 and end 4 give 1, 2, 3. The variable
								// keeps the last value after the loop.
								for (int a = start; a < end; a += step)
								{
									AssignVariable(t.args[0], ""+a, GlobalVariables);
									string row = ExecuteTokenList(SubTokens, TableName, RowID, Count);
									
									if (row.EndsWith("!@#"))
									{
										if (row.EndsWith("cnt!@#"))
										{
											row = row.Substring(0, row.Length - 6);
										}
										else if (row.EndsWith("brk!@#"))
										{
											row = row.Substring(0, row.Length - 6);
											builder.Append(row);
											break;
										}
									}

									builder.Append(row);
								}

								i = j;
								break; // continue Find_FOR_END;
							}
						}

						break;
					}

					case TokenType.TOKEN_DEBUG:
					{
						try
						{
							// Writes the variable's value to the console and adds nothing to the
							// page.
							Console.WriteLine("Hodnota: " + t.args[0] + " je\"" + GlobalVariables[t.args[0]] + "\"");
						}
						catch
						{
							m_Form.mainProgress.Close();
							MessageBox.Show("Neznáma globálna premenná (" + t.text +") " + t.args[0] + " v súbore " + InputFile);
						}
						break;
					}

					case TokenType.TOKEN_NOW:
					{
						// Formats the current date and time with the format in the token's
						// argument.
						String result = DataProp.GetDatumPropertyValue(System.DateTime.Now, t.args[0]);
						builder.Append(result);
						break;
					}

					case TokenType.TOKEN_CONTINUE:
					{
						// Returns the text rendered so far plus the continue marker, skipping the
						// rest of this list.
						return builder + "cnt!@#";
					}

					case TokenType.TOKEN_BREAK:
					{
						return builder + "brk!@#";
					}

					case TokenType.TOKEN_ICON:
					{
						// Produces a relative path into an icons folder.
						builder.Append("icons/");
						builder.Append(t.args[0]);
						break;
					}

					case TokenType.TOKEN_FUNC:
					{
						// Named functions with global-variable arguments; an unknown name writes
						// "?".
						string func = t.args[0];

						if (func == "plus")
						{
							int a1 = int.Parse((string) GlobalVariables[t.args[1] ] );
							int a2 = int.Parse((string) GlobalVariables[t.args[2]] );

							builder.Append(a1 + a2);

							break;
						}else if (func == "excelcol")
						{
							// Column letter like a spreadsheet: 1 gives "A", 26 gives "Z", 28
							// gives (27/26-1)='A' and 27%26=1 → 'B', so "AB".
							int a1 = int.Parse((string) GlobalVariables[t.args[1]] );

							int NumCh = 'Z' - 'A' + 1;
							
							if (a1 <= NumCh)
							{
								builder.Append((char) ('A' + a1-1));
							}else
							{
								builder.Append((char) ( 'A' + (a1-1)/NumCh - 1));
								builder.Append((char) ( 'A' + (a1-1)%NumCh ));
							}

							break;
						}else if (func == "znamka")
						{
							// external: var(StudentID), var(PredmetID), row

							int a1 = int.Parse((string) GlobalVariables[t.args[1]] );
							int a2 = int.Parse((string) GlobalVariables[t.args[2]] );

							string roworcmb = (string) GlobalVariables[t.args[3]];

							m_Form.m_DataProp.FillReportTable("Znamky", false);

							MainDataSet.ZnamkyRow zr = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(a2 /*Predmet*/, a1 /*Student*/, m_Form.m_CurrentYear);
							// No grade row for the current year: continue moves the outer token
							// loop on, writing nothing.
							if (zr == null) continue;

							ZnamkaMesiac znm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zr, roworcmb);

							builder.Append(znm.Znamka(0) );

							break;

						}else if (func == "priemer_trieda_predmet")
						{
							// external: var(TriedaID), var(PredmetID)

							int TriedaID = int.Parse((string) GlobalVariables[t.args[1]] );
							int PredID	 = int.Parse((string) GlobalVariables[t.args[2]] );

							m_Form.m_DataProp.FillReportTable("Znamky", false);
							m_Form.m_DataProp.FillReportTable("Student", false);
							
							int MaturaMode = 0;
							
							int PocetZnamok, Mesiacov;
							// Class average for a subject with mode 0 and option "V2"; nothing is
							// written when no months were counted.
							double AvgProspech = PrintKlasifikacia.PriemerPredmetuVTriede(m_Form, TriedaID, PredID, MaturaMode, "V2", out PocetZnamok, out Mesiacov);

							if (Mesiacov <= 0) break;

							builder.Append(m_Form.m_DataFormat.GetPriemerString(AvgProspech));

							break;
						}

						builder.Append("?");
						
						break;
					}

					case TokenType.TOKEN_OTHER:
					{
						// Plain template text is copied unchanged.
						builder.Append(t.text);
						break;
					}
                }

			}
			return builder.ToString();
		}

		string ExecuteFile(string InputFile, string TableName, int RowID, int Count)
		{
			string InputFileContents = null;
			try
			{
				// Templates are read as windows-1250; a failure shows a message and the include
				// renders as empty text.
				Encoding e = Encoding.GetEncoding("windows-1250");
				StreamReader sr = new StreamReader(InputDirectory + InputFile, e);
				InputFileContents = sr.ReadToEnd();
				sr.Close();
			}
			catch
			{
				MessageBox.Show(m_Form, "Nepodarilo sa nájsť súbor " + InputDirectory + InputFile, "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return "";
			}

			return ExecuteString(InputFileContents, TableName, RowID, Count);
		}

		public string ExecuteString(string InputFileContents, string TableName, int RowID, int Count)
		{
			// Tokenizes the text and renders it in the given row context, so an include shares the
			// caller's table, row and count.
			ArrayList Tokens = Token.Tokenize(InputFileContents);

			string result = ExecuteTokenList(Tokens, TableName, RowID, Count);
			
			return result;
		}
		
		public void MakePath()
		{
			DirectoryInfo OutDir = new DirectoryInfo(OutputDirectory);

			// Creates the subdirectory part of the output name, e.g. "ucitelia" for
			// "ucitelia/zoznam.html", under the output directory.
			int lastSlash = OutputFile.LastIndexOfAny(new char[] {'\\', '/'});
			if (lastSlash != -1)
			{
				string OutSubDir = OutputFile.Substring(0, lastSlash);
				OutDir.CreateSubdirectory(OutSubDir);
			} 
		}

		public void Export()
		{
			Encoding e = Encoding.GetEncoding("windows-1250");
			// Page level rendering has no table, row -1 and count -1.
			string result = ExecuteFile(InputFile, null, -1, -1);

			MakePath();

			// The page is written in windows-1250, replacing any existing file.
			if (InputFile.EndsWith(".css") || WasEvberaFooter)
			{
				StreamWriter sw = new StreamWriter(OutputDirectory + OutputFile, false, e);
				sw.Write(result);
				sw.Close();
			} else
			{
				MessageBox.Show(InputFile + ": Chýba EVBERA Footer.\n\nPravdepodobne je chyba v inštalácii programu. Preinštalujte prosím program evbeRaAgenda. Program sa teraz zavrie.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Without the footer nothing is written and the whole application is closed.
				Application.Exit();
			}
		}
	}
}
