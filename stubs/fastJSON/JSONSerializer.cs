// Stand-in for fastJSON (vendored open-source JSON library): JSONSerializer.ToJSON writes the
// values agenda2 hands it (dictionaries, lists, strings, numbers, bools, dates, null) as JSON text
// that JsonParser.JsonDecode reads back.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace fastJSON
{
	public class JSONSerializer
	{
		public static string ToJSON(object obj)
		{
			StringBuilder sb = new StringBuilder();
			WriteValue(sb, obj);
			return sb.ToString();
		}

		private static void WriteValue(StringBuilder sb, object obj)
		{
			if (obj == null || obj is DBNull)
			{
				sb.Append("null");
			}
			else if (obj is string || obj is char || obj is Guid || obj is Enum)
			{
				WriteString(sb, obj.ToString());
			}
			else if (obj is bool)
			{
				sb.Append((bool)obj ? "true" : "false");
			}
			else if (obj is DateTime)
			{
				WriteString(sb, ((DateTime)obj).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
			}
			else if (obj is double || obj is float || obj is decimal)
			{
				sb.Append(Convert.ToString(obj, CultureInfo.InvariantCulture));
			}
			else if (obj is IConvertible && !(obj is string))
			{
				// cele cisla
				sb.Append(Convert.ToString(obj, CultureInfo.InvariantCulture));
			}
			else if (obj is IDictionary)
			{
				IDictionary d = (IDictionary)obj;
				sb.Append('{');
				bool prvy = true;
				foreach (DictionaryEntry de in d)
				{
					if (!prvy) sb.Append(',');
					prvy = false;
					WriteString(sb, de.Key.ToString());
					sb.Append(':');
					WriteValue(sb, de.Value);
				}
				sb.Append('}');
			}
			else if (obj is IEnumerable)
			{
				sb.Append('[');
				bool prvy = true;
				foreach (object o in (IEnumerable)obj)
				{
					if (!prvy) sb.Append(',');
					prvy = false;
					WriteValue(sb, o);
				}
				sb.Append(']');
			}
			else
			{
				WriteString(sb, obj.ToString());
			}
		}

		private static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}
}
