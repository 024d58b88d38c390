// Part of the Jet OLE DB stand-in (Microsoft.Jet.OLEDB.4.0): translates the Jet SQL that agenda2
// sends into SQLite SQL, keeping the given SQL as written. Jet forms handled: "..." strings,
// #date# literals, True/False/Yes/No (-1/0), & concatenation, DELETE * FROM, SELECT TOP n,
// UPDATE t SET t.col = ..., LIKE with * and ?, IIf/Nz/Now()/Date()/Len/UCase/LCase/Mid/Left/Right,
// @@IDENTITY, @name parameters (positional like ?), and the DDL: CREATE TABLE / ALTER TABLE ADD
// [COLUMN] / DROP COLUMN with Jet types (a Yes/No column holds False, never Null, as in Jet),
// CREATE INDEX / DROP INDEX ... ON.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
	internal static class JetSql
	{
		internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		private enum K { Space, Str, Ident, Quoted, Num, Op, Param }

		private sealed class T
		{
			public K Kind;
			public string Text;
			public T(K kind, string text) { Kind = kind; Text = text; }
			public bool Is(string word) => (Kind == K.Ident) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
			public override string ToString() => Text;
		}

		internal static string FormatDate(DateTime dt) => dt.ToString(DateFormat, CultureInfo.InvariantCulture);

		internal static DateTime ParseDate(string s)
		{
			string[] formats = { DateFormat, "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy H:mm", "H:mm:ss", "yyyy-MM-ddTHH:mm:ss" };
			if (DateTime.TryParseExact(s.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime dt))
				return dt;
			return DateTime.Parse(s, CultureInfo.InvariantCulture);
		}

		internal static bool ToBool(object v)
		{
			switch (v)
			{
				case null: return false;
				case DBNull _: return false;
				case bool b: return b;
				case string s:
					if (bool.TryParse(s, out bool r)) return r;
					if (string.Equals(s, "yes", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "on", StringComparison.OrdinalIgnoreCase)) return true;
					if (string.Equals(s, "no", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "off", StringComparison.OrdinalIgnoreCase) || s.Trim() == "") return false;
					return Convert.ToDouble(s, CultureInfo.CurrentCulture) != 0;
				default: return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
			}
		}

		private static List<T> Tokenize(string sql)
		{
			var list = new List<T>();
			int i = 0;
			int n = sql.Length;
			while (i < n)
			{
				char c = sql[i];
				int start = i;
				if (char.IsWhiteSpace(c))
				{
					while (i < n && char.IsWhiteSpace(sql[i])) i++;
					list.Add(new T(K.Space, " "));
				}
				else if (c == '\'' || c == '"')
				{
					var sb = new StringBuilder();
					i++;
					while (i < n)
					{
						if (sql[i] == c)
						{
							if (i + 1 < n && sql[i + 1] == c) { sb.Append(c); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(sql[i]);
						i++;
					}
					list.Add(new T(K.Str, Quote(sb.ToString())));
				}
				else if (c == '[' || c == '`')
				{
					char end = c == '[' ? ']' : '`';
					int close = sql.IndexOf(end, i + 1);
					if (close < 0) close = n - 1;
					list.Add(new T(K.Quoted, "[" + sql.Substring(i + 1, close - i - 1) + "]"));
					i = close + 1;
				}
				else if (c == '#' && TryDate(sql, i, out int after, out string lit))
				{
					list.Add(new T(K.Str, lit));
					i = after;
				}
				else if (char.IsLetter(c) || c == '_')
				{
					while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
					list.Add(new T(K.Ident, sql.Substring(start, i - start)));
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
				{
					while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
					if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
					{
						i += 2;
						while (i < n && char.IsDigit(sql[i])) i++;
					}
					list.Add(new T(K.Num, sql.Substring(start, i - start)));
				}
				else if (c == '?')
				{
					list.Add(new T(K.Param, "?"));
					i++;
				}
				else if (c == '@')
				{
					i++;
					if (i < n && sql[i] == '@')
					{
						i++;
						while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
						if (string.Equals(sql.Substring(start, i - start), "@@IDENTITY", StringComparison.OrdinalIgnoreCase))
							list.Add(new T(K.Op, "last_insert_rowid()"));
						else
							list.Add(new T(K.Op, sql.Substring(start, i - start)));
					}
					else
					{
						while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
						list.Add(new T(K.Param, "?"));
					}
				}
				else
				{
					string two = i + 1 < n ? sql.Substring(i, 2) : null;
					if (two == "<>" || two == "<=" || two == ">=")
					{
						list.Add(new T(K.Op, two));
						i += 2;
					}
					else
					{
						list.Add(new T(K.Op, c.ToString()));
						i++;
					}
				}
			}
			return list;
		}

		private static string Quote(string s) => "'" + s.Replace("'", "''") + "'";

		/// <summary>Jet date literal #m/d/yyyy [h:mm:ss]# or #yyyy-mm-dd#.</summary>
		private static bool TryDate(string sql, int i, out int after, out string literal)
		{
			after = i;
			literal = null;
			int close = sql.IndexOf('#', i + 1);
			if (close < 0 || close - i > 40) return false;
			string body = sql.Substring(i + 1, close - i - 1).Trim();
			string[] formats = { "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy H:mm", "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "yyyy-M-d", "yyyy-M-d H:mm:ss", "yyyy-M-d H:mm", "yyyy/M/d", "H:mm:ss", "H:mm", "M-d-yyyy" };
			if (!DateTime.TryParseExact(body, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out DateTime dt))
				return false;
			if (dt.Year == 1 && dt.Month == 1 && dt.Day == 1) dt = new DateTime(1899, 12, 30) + dt.TimeOfDay;
			literal = Quote(FormatDate(dt));
			after = close + 1;
			return true;
		}

		private static int NextSig(List<T> t, int i)
		{
			for (int j = i + 1; j < t.Count; j++) if (t[j].Kind != K.Space) return j;
			return -1;
		}

		private static int PrevSig(List<T> t, int i)
		{
			for (int j = i - 1; j >= 0; j--) if (t[j].Kind != K.Space) return j;
			return -1;
		}

		/// <summary>Index of the ) closing the ( at index open.</summary>
		private static int Closing(List<T> t, int open)
		{
			int depth = 0;
			for (int j = open; j < t.Count; j++)
			{
				if (t[j].Kind != K.Op) continue;
				if (t[j].Text == "(") depth++;
				else if (t[j].Text == ")" && --depth == 0) return j;
			}
			return t.Count - 1;
		}

		/// <summary>Arguments of a call, as token lists, split at commas of depth 1.</summary>
		private static List<List<T>> Args(List<T> t, int open, int close)
		{
			var args = new List<List<T>>();
			var cur = new List<T>();
			int depth = 0;
			for (int j = open + 1; j < close; j++)
			{
				var x = t[j];
				if (x.Kind == K.Op && x.Text == "(") depth++;
				if (x.Kind == K.Op && x.Text == ")") depth--;
				if (depth == 0 && x.Kind == K.Op && x.Text == ",")
				{
					args.Add(cur);
					cur = new List<T>();
					continue;
				}
				cur.Add(x);
			}
			if (cur.Count > 0 || args.Count > 0) args.Add(cur);
			return args;
		}

		private static string Join(List<T> t)
		{
			var sb = new StringBuilder();
			foreach (var x in t) sb.Append(x.Text);
			return sb.ToString().Trim();
		}

		/// <summary>Translates one Jet SQL text; placeholders is the count of positional parameters.</summary>
		internal static string Translate(string sql, out int placeholders)
		{
			var t = Tokenize(sql ?? "");
			int first = NextSig(t, -1);
			string verb = first >= 0 && t[first].Kind == K.Ident ? t[first].Text.ToUpperInvariant() : "";

			if (verb == "CREATE" || verb == "ALTER" || verb == "DROP")
			{
				string ddl;
				try
				{
					ddl = TranslateDdl(t, first);
				}
				catch (ArgumentException ex)
				{
					throw new OleDbException("Syntax error in " + verb + " statement.", -1, ex);
				}
				if (ddl != null)
				{
					placeholders = 0;
					return ddl;
				}
			}

			string limit = null;
			for (int i = 0; i < t.Count; i++)
			{
				var x = t[i];
				if (x.Kind == K.Ident)
				{
					int nx = NextSig(t, i);
					int pv = PrevSig(t, i);
					bool call = nx >= 0 && t[nx].Kind == K.Op && t[nx].Text == "(";
					bool qualified = pv >= 0 && t[pv].Kind == K.Op && t[pv].Text == ".";
					if (qualified) continue;
					string w = x.Text.ToUpperInvariant();
					if (!call)
					{
						if (w == "TRUE" || w == "YES") { x.Kind = K.Num; x.Text = "-1"; }
						else if (w == "FALSE" || w == "NO") { x.Kind = K.Num; x.Text = "0"; }
						else if (w == "DELETE" && nx >= 0 && t[nx].Kind == K.Op && t[nx].Text == "*")
						{
							t[nx].Text = "";
						}
						else if (w == "TOP" && pv >= 0 && (t[pv].Is("SELECT") || t[pv].Is("DISTINCT") || t[pv].Is("DISTINCTROW")) && nx >= 0 && t[nx].Kind == K.Num)
						{
							limit = t[nx].Text;
							x.Text = "";
							t[nx].Text = "";
						}
						else if (w == "DISTINCTROW")
						{
							x.Text = "DISTINCT";
						}
						else if (w == "LIKE" && nx >= 0 && t[nx].Kind == K.Str)
						{
							t[nx].Text = t[nx].Text.Replace('*', '%').Replace('?', '_');
						}
						else if (w == "SET" && verb == "UPDATE")
						{
							StripSetQualifiers(t, i);
						}
						else if (w == "MOD")
						{
							x.Kind = K.Op;
							x.Text = "%";
						}
						continue;
					}
					int close = Closing(t, nx);
					switch (w)
					{
						case "NOW":
							Replace(t, i, close, "strftime('%Y-%m-%d %H:%M:%S','now','localtime')");
							break;
						case "DATE":
							Replace(t, i, close, "strftime('%Y-%m-%d 00:00:00','now','localtime')");
							break;
						case "NZ":
							{
								var a = Args(t, nx, close);
								if (a.Count == 1) Replace(t, i, close, "ifnull(" + Join(a[0]) + ",'')");
								else x.Text = "ifnull";
								break;
							}
						case "LEN": x.Text = "length"; break;
						case "UCASE": x.Text = "upper"; break;
						case "LCASE": x.Text = "lower"; break;
						case "IIF": x.Text = "iif"; break;
						case "MID": x.Text = "substr"; break;
						case "LEFT":
							{
								var a = Args(t, nx, close);
								if (a.Count == 2) Replace(t, i, close, "substr(" + Join(a[0]) + ",1," + Join(a[1]) + ")");
								break;
							}
						case "RIGHT":
							{
								var a = Args(t, nx, close);
								if (a.Count == 2) Replace(t, i, close, "substr(" + Join(a[0]) + ",-(" + Join(a[1]) + "))");
								break;
							}
					}
				}
				else if (x.Kind == K.Op && x.Text == "&")
				{
					x.Text = "||";
				}
			}

			var sb = new StringBuilder();
			placeholders = 0;
			foreach (var x in t)
			{
				if (x.Kind == K.Param) placeholders++;
				sb.Append(x.Text);
			}
			string result = sb.ToString().Trim();
			if (limit != null)
			{
				bool semi = result.EndsWith(";");
				if (semi) result = result.Substring(0, result.Length - 1);
				result += " LIMIT " + limit;
			}
			return result;
		}

		/// <summary>
		/// Tokens i..end become one token with the given text. A ? inside stays in the text; an
		/// empty parameter token for each keeps the count of positional parameters.
		/// </summary>
		private static void Replace(List<T> t, int i, int end, string text)
		{
			int parms = 0;
			for (int j = i; j <= end; j++) if (t[j].Kind == K.Param) parms++;
			t[i] = new T(K.Op, text);
			t.RemoveRange(i + 1, end - i);
			for (int p = 0; p < parms; p++) t.Insert(i + 1, new T(K.Param, ""));
		}

		/// <summary>UPDATE t SET t.a = .., t.b = ..: SQLite takes only the bare column names.</summary>
		private static void StripSetQualifiers(List<T> t, int set)
		{
			int depth = 0;
			bool atTarget = true;
			for (int j = set + 1; j < t.Count; j++)
			{
				var x = t[j];
				if (x.Kind == K.Space) continue;
				if (x.Kind == K.Op && x.Text == "(") depth++;
				else if (x.Kind == K.Op && x.Text == ")") depth--;
				if (depth == 0 && x.Is("WHERE")) break;
				if (depth == 0 && x.Kind == K.Op && x.Text == ",") { atTarget = true; continue; }
				if (atTarget && (x.Kind == K.Ident || x.Kind == K.Quoted))
				{
					int dot = NextSig(t, j);
					if (dot >= 0 && t[dot].Kind == K.Op && t[dot].Text == ".")
					{
						for (int r = j; r <= dot; r++) t[r].Text = "";
					}
				}
				atTarget = false;
			}
		}

		// ---- DDL ----

		private static string TranslateDdl(List<T> all, int first)
		{
			var t = new List<T>();
			foreach (var x in all) if (x.Kind != K.Space) t.Add(x);
			if (t.Count > 0 && t[t.Count - 1].Kind == K.Op && t[t.Count - 1].Text == ";") t.RemoveAt(t.Count - 1);
			if (t.Count < 3) return null;
			if (t[0].Is("CREATE") && t[1].Is("TABLE")) return CreateTable(t);
			if (t[0].Is("CREATE") && (t[1].Is("INDEX") || t[1].Is("UNIQUE"))) return CreateIndex(t);
			if (t[0].Is("DROP") && t[1].Is("INDEX"))
			{
				// DROP INDEX idx ON tab
				if (t.Count >= 5 && t[3].Is("ON")) return "DROP INDEX " + IndexName(t[4].Text, t[2].Text);
				return "DROP INDEX " + t[2].Text;
			}
			if (t[0].Is("DROP") && t[1].Is("TABLE")) return "DROP TABLE " + t[2].Text;
			if (t[0].Is("ALTER") && t[1].Is("TABLE") && t.Count >= 5)
			{
				string table = t[2].Text;
				int k = 3;
				if (t[k].Is("ADD"))
				{
					k++;
					if (t[k].Is("COLUMN")) k++;
					if (t[k].Is("CONSTRAINT") || t[k].Is("PRIMARY")) return AddConstraint(table, t, k);
					var col = t.GetRange(k, t.Count - k);
					return "ALTER TABLE " + table + " ADD COLUMN " + ColumnDef(col, false, out _);
				}
				if (t[k].Is("DROP"))
				{
					k++;
					if (t[k].Is("COLUMN")) k++;
					return "ALTER TABLE " + table + " DROP COLUMN " + t[k].Text;
				}
			}
			// ALTER TABLE ... ALTER COLUMN, which Jet accepts, and any other DDL form not matched
			// above give null. Translate then sends the statement through the general token
			// rewrite rather than turning it into SQLite DDL.
			return null;
		}

		private static string Name(string quotedOrPlain)
		{
			string s = quotedOrPlain;
			if (s.StartsWith("[") && s.EndsWith("]")) s = s.Substring(1, s.Length - 2);
			return s;
		}

		/// <summary>Jet index names are per table, SQLite's per database: the table name prefixes them.</summary>
		private static string IndexName(string table, string index) => "[" + Name(table) + "_" + Name(index) + "]";

		private static string CreateIndex(List<T> t)
		{
			int k = 1;
			bool unique = false;
			if (t[k].Is("UNIQUE")) { unique = true; k++; }
			k++; // INDEX
			string index = t[k++].Text;
			k++; // ON
			string table = t[k++].Text;
			int open = k;
			int close = t.FindIndex(open, x => x.Kind == K.Op && x.Text == ")");
			var sb = new StringBuilder();
			for (int j = open; j <= close; j++)
			{
				if (t[j].Is("ASC") || t[j].Is("DESC")) sb.Append(' ');
				sb.Append(t[j].Text);
			}
			for (int j = close + 1; j < t.Count; j++)
				if (t[j].Is("PRIMARY")) unique = true;
			return "CREATE " + (unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + IndexName(table, index) + " ON " + table + " " + sb;
		}

		private static string AddConstraint(string table, List<T> t, int k)
		{
			// ALTER TABLE t ADD CONSTRAINT name PRIMARY KEY (a, b) -> unikátny index
			string name = "PrimaryKey";
			if (t[k].Is("CONSTRAINT")) { name = t[k + 1].Text; k += 2; }
			// In Jet a CONSTRAINT name FOREIGN KEY (...) REFERENCES ... clause enforces
			// referential integrity. Here it becomes an ordinary non-unique index on the listed
			// columns, and the REFERENCES part is never read. A PRIMARY KEY likewise yields a
			// unique index, not a table key.
			bool unique = t[k].Is("PRIMARY") || t[k].Is("UNIQUE");
			int open = t.FindIndex(k, x => x.Kind == K.Op && x.Text == "(");
			int close = t.FindIndex(open, x => x.Kind == K.Op && x.Text == ")");
			var cols = new StringBuilder();
			for (int j = open; j <= close; j++) cols.Append(t[j].Text);
			return "CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + IndexName(table, name) + " ON " + table + " " + cols;
		}

		private static string CreateTable(List<T> t)
		{
			string table = t[2].Text;
			int open = 3;
			int close = t.Count - 1;
			// rozdel definície na úrovni zátvorky 1
			var items = new List<List<T>>();
			var cur = new List<T>();
			int depth = 0;
			for (int j = open + 1; j < close; j++)
			{
				var x = t[j];
				if (x.Kind == K.Op && x.Text == "(") depth++;
				if (x.Kind == K.Op && x.Text == ")") depth--;
				if (depth == 0 && x.Kind == K.Op && x.Text == ",")
				{
					items.Add(cur);
					cur = new List<T>();
					continue;
				}
				cur.Add(x);
			}
			if (cur.Count > 0) items.Add(cur);

			// kľúč tabuľky; ak je to jediný stĺpec COUNTER, stane sa z neho rowid s AUTOINCREMENT
			bool tablePk = false;
			List<T> pkItem = null;
			var pkCols = new List<string>();
			foreach (var it in items)
			{
				bool isPk = it[0].Is("PRIMARY") || (it[0].Is("CONSTRAINT") && it.Count > 2 && it[2].Is("PRIMARY"));
				if (!isPk) continue;
				tablePk = true;
				pkItem = it;
				int po = it.FindIndex(x => x.Kind == K.Op && x.Text == "(");
				for (int j = po + 1; po > 0 && j < it.Count; j++)
					if (it[j].Kind == K.Quoted || it[j].Kind == K.Ident) pkCols.Add(Name(it[j].Text));
			}
			if (pkCols.Count == 1)
			{
				foreach (var it in items)
				{
					if (it != pkItem && it.Count > 1 && Name(it[0].Text).Equals(pkCols[0], StringComparison.OrdinalIgnoreCase)
						&& (it[1].Is("COUNTER") || it[1].Is("AUTOINCREMENT") || it[1].Is("IDENTITY")))
					{
						items.Remove(pkItem);
						tablePk = false;
						break;
					}
				}
			}

			var parts = new List<string>();
			foreach (var it in items)
			{
				if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE") || it[0].Is("FOREIGN"))
				{
					var sb = new StringBuilder();
					foreach (var x in it) { if (sb.Length > 0 && x.Kind != K.Op && !sb.ToString().EndsWith("(")) sb.Append(' '); sb.Append(x.Text); }
					parts.Add(sb.ToString());
				}
				else
				{
					parts.Add(ColumnDef(it, !tablePk, out bool pkUsed));
					if (pkUsed) tablePk = true;
				}
			}
			return "CREATE TABLE " + table + " (" + string.Join(", ", parts) + ")";
		}

		/// <summary>One column definition: name, Jet type [(size)], then NOT NULL / PRIMARY KEY / ...</summary>
		private static string ColumnDef(List<T> it, bool counterMayBeKey, out bool counterKey)
		{
			counterKey = false;
			string name = it[0].Text;
			int k = 1;
			string type = k < it.Count && it[k].Kind == K.Ident ? it[k++].Text.ToUpperInvariant() : "TEXT";
			string size = null;
			string scale = null;
			if (k < it.Count && it[k].Kind == K.Op && it[k].Text == "(")
			{
				int close = it.FindIndex(k, x => x.Kind == K.Op && x.Text == ")");
				var nums = new List<string>();
				for (int j = k + 1; j < close; j++) if (it[j].Kind == K.Num) nums.Add(it[j].Text);
				if (nums.Count > 0) size = nums[0];
				if (nums.Count > 1) scale = nums[1];
				k = close + 1;
			}
			var rest = new StringBuilder();
			bool inlinePk = false;
			for (int j = k; j < it.Count; j++)
			{
				var x = it[j];
				if (x.Is("CONSTRAINT") && j + 2 < it.Count && it[j + 2].Is("PRIMARY")) { j++; continue; }
				if (x.Is("PRIMARY")) inlinePk = true;
				if (x.Is("WITH") && j + 1 < it.Count && (it[j + 1].Is("COMPRESSION") || it[j + 1].Is("COMP"))) { j++; continue; }
				rest.Append(' ').Append(x.Text);
			}
			string decl;
			switch (type)
			{
				case "COUNTER":
				case "AUTOINCREMENT":
				case "IDENTITY":
					if (counterMayBeKey || inlinePk)
					{
						counterKey = true;
						string r = rest.ToString().Replace(" PRIMARY KEY", "").Replace(" NOT NULL", "");
						return name + " INTEGER PRIMARY KEY AUTOINCREMENT" + r;
					}
					// Jet numbers every Counter column itself on insert. When the table already
					// has another key and the column is not marked PRIMARY KEY inline, it is
					// declared here as a plain INT. A new row then gets no number unless the
					// INSERT supplies one.
					decl = "INT";
					break;
				case "TEXT":
				case "VARCHAR":
				case "CHAR":
				case "CHARACTER":
				case "STRING":
				case "NVARCHAR":
				case "NCHAR":
				case "ALPHANUMERIC":
				case "VARYING":
					decl = "VARCHAR(" + (size ?? "255") + ") COLLATE NOCASE";
					break;
				case "MEMO":
				case "LONGTEXT":
				case "LONGCHAR":
				case "NOTE":
				case "NTEXT":
					decl = "LONGTEXT COLLATE NOCASE";
					break;
				case "LONG":
				case "INTEGER":
				case "INT":
				case "INTEGER4":
					decl = "INT";
					break;
				case "SHORT":
				case "SMALLINT":
				case "INTEGER2":
					decl = "SMALLINT";
					break;
				case "BYTE":
				case "TINYINT":
				case "INTEGER1":
					decl = "TINYINT";
					break;
				case "BIT":
				case "YESNO":
				case "LOGICAL":
				case "LOGICAL1":
				case "BOOLEAN":
					// Jet drží v poli Áno/Nie vždy hodnotu, nikdy Null: NULL (aj vynechaný stĺpec) uloží ako False
					decl = "BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0";
					break;
				case "DATETIME":
				case "DATE":
				case "TIME":
				case "TIMESTAMP":
					decl = "DATETIME";
					break;
				case "CURRENCY":
				case "MONEY":
					decl = "CURRENCY";
					break;
				case "DECIMAL":
				case "DEC":
					decl = "DECIMAL(" + (size ?? "18") + "," + (scale ?? "0") + ")";
					break;
				case "SINGLE":
				case "REAL":
				case "FLOAT4":
				case "IEEESINGLE":
					decl = "SINGLE";
					break;
				case "DOUBLE":
				case "FLOAT":
				case "FLOAT8":
				case "NUMBER":
				case "NUMERIC":
				case "IEEEDOUBLE":
					decl = "DOUBLE";
					break;
				case "OLEOBJECT":
				case "LONGBINARY":
				case "GENERAL":
				case "IMAGE":
				case "BINARY":
				case "VARBINARY":
					decl = "BLOB";
					break;
				case "GUID":
				case "UNIQUEIDENTIFIER":
					decl = "VARCHAR(38) COLLATE NOCASE";
					break;
				default:
					throw new OleDbException("Syntax error in field definition (" + type + ").", -1, null);
			}
			return name + " " + decl + rest;
		}
	}
}
