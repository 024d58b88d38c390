// Stand-in for the Janus GridEX grid control: format styles, format conditions and filter conditions.
using System;
using System.Collections;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatStyle : ICloneable
	{
		public GridEXFormatStyle() { }
		public GridEXFormatStyle(GridEXFormatStyle other)
		{
			if (other != null)
				other.CopyTo(this);
		}

		public string Key { get; set; } = "";
		public Color BackColor { get; set; } = Color.Empty;
		public Color BackColorGradient { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public TriState FontBold { get; set; } = TriState.Empty;
		public TriState FontItalic { get; set; } = TriState.Empty;
		public TriState FontUnderline { get; set; } = TriState.Empty;
		public TriState FontStrikeout { get; set; } = TriState.Empty;
		public float FontSize { get; set; }
		public string FontName { get; set; } = "";
		public Font Font { get; set; }
		public TextAlignment TextAlignment { get; set; } = TextAlignment.Empty;
		public TextAlignment LineAlignment { get; set; } = TextAlignment.Empty;
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
		public TriState WordWrap { get; set; } = TriState.Empty;
		public float Blend { get; set; }
		public AlphaMode BackgroundImageDrawMode { get; set; }
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
		public Appearance Appearance { get; set; }
		public int Alpha { get; set; } = 255;
		public Image BackgroundImage { get; set; }
		public AlphaMode BackColorAlphaMode { get; set; }
		public Color BorderColor { get; set; } = Color.Empty;
		public string FormatString { get; set; } = "";
		public object Tag { get; set; }

		public void CopyTo(GridEXFormatStyle target)
		{
			target.Key = Key;
			target.BackColor = BackColor;
			target.BackColorGradient = BackColorGradient;
			target.ForeColor = ForeColor;
			target.FontBold = FontBold;
			target.FontItalic = FontItalic;
			target.FontUnderline = FontUnderline;
			target.FontStrikeout = FontStrikeout;
			target.FontSize = FontSize;
			target.FontName = FontName;
			target.Font = Font;
			target.TextAlignment = TextAlignment;
			target.LineAlignment = LineAlignment;
			target.WordWrap = WordWrap;
			target.BorderColor = BorderColor;
			target.FormatString = FormatString;
		}

		public GridEXFormatStyle Clone()
		{
			return new GridEXFormatStyle(this);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		// prenesie styl na bunku WinForms mriezky
		internal void ApplyTo(System.Windows.Forms.DataGridViewCellStyle cs, Font baseFont)
		{
			if (!BackColor.IsEmpty)
				cs.BackColor = BackColor;
			if (!ForeColor.IsEmpty)
				cs.ForeColor = ForeColor;
			if (TextAlignment == TextAlignment.Near)
				cs.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			else if (TextAlignment == TextAlignment.Center)
				cs.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			else if (TextAlignment == TextAlignment.Far)
				cs.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			if (WordWrap == TriState.True)
				cs.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			if (!string.IsNullOrEmpty(FormatString))
				cs.Format = FormatString;
			Font f = cs.Font ?? baseFont;
			if (Font != null)
				f = Font;
			if (f == null)
				return;
			FontStyle st = f.Style;
			st = Prepni(st, FontStyle.Bold, FontBold);
			st = Prepni(st, FontStyle.Italic, FontItalic);
			st = Prepni(st, FontStyle.Underline, FontUnderline);
			st = Prepni(st, FontStyle.Strikeout, FontStrikeout);
			float size = FontSize > 0 ? FontSize : f.Size;
			string name = string.IsNullOrEmpty(FontName) ? f.FontFamily.Name : FontName;
			if (st != f.Style || size != f.Size || name != f.FontFamily.Name || f != cs.Font)
				cs.Font = FontCache.Get(name, size, st);
		}

		private static FontStyle Prepni(FontStyle st, FontStyle flag, TriState ts)
		{
			if (ts == TriState.True)
				return st | flag;
			if (ts == TriState.False)
				return st & ~flag;
			return st;
		}
	}

	internal static class FontCache
	{
		private static readonly Hashtable cache = new Hashtable();

		public static Font Get(string name, float size, FontStyle st)
		{
			string key = name + "|" + size + "|" + (int)st;
			Font f = (Font)cache[key];
			if (f == null)
			{
				f = new Font(name, size, st);
				cache[key] = f;
			}
			return f;
		}
	}

	public class GridEXFormatCondition
	{
		public GridEXFormatCondition() { }
		public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			Column = column;
			ConditionOperator = conditionOperator;
			Value1 = value1;
		}
		public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1, object value2)
			: this(column, conditionOperator, value1)
		{
			Value2 = value2;
		}

		public string Key { get; set; } = "";
		public GridEXColumn Column { get; set; }
		public GridEXColumn TargetColumn { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public bool Enabled { get; set; } = true;
		public bool AllowMerge { get; set; } = true;
		public GridEXFilterCondition FilterCondition { get; set; }
		public GridEXFormatStyle FormatStyle { get; set; } = new GridEXFormatStyle();

		internal bool Plati(GridEXRow row)
		{
			if (!Enabled)
				return false;
			if (FilterCondition != null)
				return FilterCondition.Evaluate(row);
			if (Column == null)
				return false;
			return Porovnanie.Vyhodnot(row.Cells[Column].Value, ConditionOperator, Value1, Value2);
		}
	}

	public class GridEXFilterCondition : ICloneable
	{
		private readonly ArrayList conditions = new ArrayList();

		public GridEXFilterCondition() { }
		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			Column = column;
			ConditionOperator = conditionOperator;
			Value1 = value1;
		}
		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1, object value2)
			: this(column, conditionOperator, value1)
		{
			Value2 = value2;
		}

		public GridEXColumn Column { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public LogicalOperator LogicalOperator { get; set; }
		public bool Enabled { get; set; } = true;
		public string Key { get; set; } = "";
		// podmienka aj so svojimi podmienkami (MainForm.UpdateLayoutData ju klonuje a pridava k nej podmienku skoly)
		public GridEXFilterCondition FilterCondition
		{
			get { return this; }
		}
		public ArrayList Conditions
		{
			get { return conditions; }
		}

		public void AddCondition(GridEXFilterCondition condition)
		{
			AddCondition(LogicalOperator.And, condition);
		}

		public void AddCondition(LogicalOperator op, GridEXFilterCondition condition)
		{
			if (condition == null)
				return;
			condition.LogicalOperator = op;
			conditions.Add(condition);
		}

		public void Clear()
		{
			conditions.Clear();
			Column = null;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GridEXFilterCondition Clone()
		{
			GridEXFilterCondition c = (GridEXFilterCondition)MemberwiseClone();
			typeof(GridEXFilterCondition).GetField("conditions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(c, new ArrayList());
			foreach (GridEXFilterCondition sub in conditions)
				c.conditions.Add(sub.Clone());
			return c;
		}

		public bool Evaluate(GridEXRow row)
		{
			if (!Enabled)
				return true;
			bool result = true;
			bool first = true;
			if (Column != null)
			{
				// stĺpec, ktorý sa porovnáva podľa zobrazeného textu (rozbaľovací zoznam), sa tak aj filtruje
				result = Porovnanie.Vyhodnot(GridEX.HodnotaTriedenia(row, Column), ConditionOperator, Value1, Value2);
				first = false;
			}
			foreach (GridEXFilterCondition sub in conditions)
			{
				bool v = sub.Evaluate(row);
				if (first)
					result = v;
				else if (sub.LogicalOperator == LogicalOperator.Or)
					result = result || v;
				else
					result = result && v;
				first = false;
			}
			return result;
		}

		// podmienky sa viazu na stlpce tabulky s tym istym klucom; false, ak niektory stlpec v tabulke nie je
		internal bool PrevezmiStlpce(GridEXTable table)
		{
			if (Column != null)
			{
				Column = table.Columns[Column.Key];
				if (Column == null)
					return false;
			}
			foreach (GridEXFilterCondition sub in conditions)
				if (!sub.PrevezmiStlpce(table))
					return false;
			return true;
		}
	}

	// porovnanie hodnot podla operatora podmienky
	internal static class Porovnanie
	{
		public static bool JePrazdne(object v)
		{
			return v == null || v is DBNull;
		}

		public static int Compare(object a, object b)
		{
			bool na = JePrazdne(a), nb = JePrazdne(b);
			if (na || nb)
				return na == nb ? 0 : (na ? -1 : 1);
			if (a.GetType() != b.GetType())
			{
				try
				{
					if (a is IConvertible && b is IConvertible)
					{
						if (IsNumber(a) && IsNumber(b))
							return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
						b = Convert.ChangeType(b, a.GetType());
					}
				}
				catch (Exception)
				{
					return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
				}
			}
			if (a is string)
				return string.Compare((string)a, b.ToString(), StringComparison.CurrentCulture);
			if (a is IComparable)
			{
				try
				{
					return ((IComparable)a).CompareTo(b);
				}
				catch (ArgumentException)
				{
				}
			}
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}

		private static bool IsNumber(object o)
		{
			return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte;
		}

		public static bool Vyhodnot(object value, ConditionOperator op, object v1, object v2)
		{
			string s = JePrazdne(value) ? "" : value.ToString();
			string s1 = JePrazdne(v1) ? "" : v1.ToString();
			switch (op)
			{
				case ConditionOperator.IsNull:
					return JePrazdne(value);
				case ConditionOperator.NotIsNull:
					return !JePrazdne(value);
				case ConditionOperator.IsEmpty:
					return s.Length == 0;
				case ConditionOperator.NotIsEmpty:
					return s.Length != 0;
				case ConditionOperator.Equal:
					if (JePrazdne(value) || JePrazdne(v1))
						return JePrazdne(value) && JePrazdne(v1);
					return Compare(value, v1) == 0;
				case ConditionOperator.NotEqual:
					if (JePrazdne(value) || JePrazdne(v1))
						return JePrazdne(value) != JePrazdne(v1);
					return Compare(value, v1) != 0;
				case ConditionOperator.GreaterThan:
					return !JePrazdne(value) && Compare(value, v1) > 0;
				case ConditionOperator.GreaterThanOrEqualTo:
					return !JePrazdne(value) && Compare(value, v1) >= 0;
				case ConditionOperator.LessThan:
					return !JePrazdne(value) && Compare(value, v1) < 0;
				case ConditionOperator.LessThanOrEqualTo:
					return !JePrazdne(value) && Compare(value, v1) <= 0;
				case ConditionOperator.Between:
					return !JePrazdne(value) && Compare(value, v1) >= 0 && Compare(value, v2) <= 0;
				case ConditionOperator.NotBetween:
					return JePrazdne(value) || Compare(value, v1) < 0 || Compare(value, v2) > 0;
				case ConditionOperator.BeginsWith:
					return s.StartsWith(s1, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.EndsWith:
					return s.EndsWith(s1, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.Contains:
					return s.IndexOf(s1, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case ConditionOperator.NotContains:
					return s.IndexOf(s1, StringComparison.CurrentCultureIgnoreCase) < 0;
				case ConditionOperator.In:
				case ConditionOperator.NotIn:
					bool found = false;
					if (v1 is IEnumerable && !(v1 is string))
					{
						foreach (object o in (IEnumerable)v1)
							if (Compare(value, o) == 0)
								found = true;
					}
					else
						found = Compare(value, v1) == 0;
					return op == ConditionOperator.In ? found : !found;
			}
			return false;
		}
	}
}
