// Stand-in for the fastJSON library (JSONSerializer.ToJSON): writes what agenda2 stores as JSON,
// i.e. dictionaries, lists and the values JsonParser gives back (strings, numbers, bools, null),
// so that JsonParser.JsonDecode reads the text back. Numbers are written in invariant culture.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace fastJSON
{
	public static class JSONSerializer
	{
		public static string ToJSON(object obj)
		{
			StringBuilder sb = new StringBuilder();
			Zapis(sb, obj);
			return sb.ToString();
		}

		private static void Zapis(StringBuilder sb, object o)
		{
			if (o == null || o is DBNull)
			{
				sb.Append("null");
			}
			else if (o is string)
			{
				Retazec(sb, (string)o);
			}
			else if (o is bool)
			{
				sb.Append((bool)o ? "true" : "false");
			}
			else if (o is double || o is float)
			{
				sb.Append(((IFormattable)o).ToString("R", CultureInfo.InvariantCulture));
			}
			else if (o is IFormattable && !(o is DateTime) && !(o is Enum))
			{
				// cele cisla a decimal
				sb.Append(((IFormattable)o).ToString(null, CultureInfo.InvariantCulture));
			}
			else if (o is IDictionary)
			{
				IDictionary d = (IDictionary)o;
				sb.Append('{');
				bool prvy = true;
				foreach (DictionaryEntry de in d)
				{
					if (!prvy) sb.Append(',');
					prvy = false;
					Retazec(sb, de.Key.ToString());
					sb.Append(':');
					Zapis(sb, de.Value);
				}
				sb.Append('}');
			}
			else if (o is IEnumerable)
			{
				sb.Append('[');
				bool prvy = true;
				foreach (object x in (IEnumerable)o)
				{
					if (!prvy) sb.Append(',');
					prvy = false;
					Zapis(sb, x);
				}
				sb.Append(']');
			}
			else
			{
				// Any other object, DateTime and enums included, is written as its ToString() text
				// in quotes, so dates follow the current culture; the fastJSON library instead
				// writes class instances as JSON objects of their public members and dates in a
				// fixed ISO-style form.
				Retazec(sb, o.ToString());
			}
		}

		private static void Retazec(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}
}
