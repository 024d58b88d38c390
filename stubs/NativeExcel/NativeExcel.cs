// Stand-in for the NativeExcel library (Factory, IWorkbook, IWorksheets, IWorksheet, IRange):
// only the members agenda2 and reporter call. The workbook is read and written by NPOI, so
// .xls files are real Excel files; a cell's Value is null, string, double, bool or DateTime.
using System;
using System.Collections;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace NativeExcel
{
	/// <summary>
	/// Opens workbooks from a file or a stream.
	/// </summary>
	public class Factory
	{
		public static IWorkbook OpenWorkbook(string fileName)
		{
			// Read whole file so it is not held open while the workbook is in use.
			byte[] data;
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				data = new byte[fs.Length];
				int precitane = 0;
				while (precitane < data.Length)
				{
					int n = fs.Read(data, precitane, data.Length - precitane);
					if (n <= 0)
						break;
					precitane += n;
				}
			}
			return OpenWorkbook(new MemoryStream(data));
		}

		public static IWorkbook OpenWorkbook(Stream stream)
		{
			// WorkbookFactory tells .xls (BIFF) from .xlsx by the file's signature.
			NPOI.SS.UserModel.IWorkbook wb = WorkbookFactory.Create(stream);
			return new Workbook(wb);
		}
	}

	public interface IWorkbook
	{
		IWorksheets Worksheets { get; }
		void SaveAs(string fileName);
	}

	/// <summary>
	/// Sheets of a workbook, numbered from 1.
	/// </summary>
	public interface IWorksheets : IEnumerable
	{
		int Count { get; }
		IWorksheet this[int index] { get; }
	}

	public interface IWorksheet
	{
		/// <summary>Position of the sheet in the workbook, from 1.</summary>
		int Index { get; }
		/// <summary>All cells of the sheet, addressed from A1 (row 1, column 1).</summary>
		IRange Cells { get; }
	}

	public interface IRange
	{
		/// <summary>Cell relative to this range by address, e.g. "B3".</summary>
		IRange this[string address] { get; }
		/// <summary>Cell relative to this range by row and column, both from 1.</summary>
		IRange this[int row, int col] { get; }
		object Value { get; set; }
	}

	internal class Workbook : IWorkbook
	{
		internal readonly NPOI.SS.UserModel.IWorkbook npoi;
		// NPOI is not thread safe (shared string table); reporter writes sheets from several threads.
		internal readonly object zamok = new object();
		private readonly Worksheets worksheets;

		internal Workbook(NPOI.SS.UserModel.IWorkbook wb)
		{
			npoi = wb;
			worksheets = new Worksheets(this);
		}

		public IWorksheets Worksheets
		{
			get { return worksheets; }
		}

		public void SaveAs(string fileName)
		{
			lock (zamok)
			{
				// Formulas of the template are recalculated when the file is opened.
				for (int i = 0; i < npoi.NumberOfSheets; i++)
				{
					npoi.GetSheetAt(i).ForceFormulaRecalculation = true;
				}
				using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				{
					npoi.Write(fs);
				}
			}
		}
	}

	internal class Worksheets : IWorksheets
	{
		private readonly Workbook book;
		private readonly ArrayList listy = new ArrayList();

		internal Worksheets(Workbook wb)
		{
			book = wb;
			for (int i = 0; i < wb.npoi.NumberOfSheets; i++)
			{
				listy.Add(new Worksheet(wb, wb.npoi.GetSheetAt(i), i + 1));
			}
		}

		public int Count
		{
			get { return listy.Count; }
		}

		public IWorksheet this[int index]
		{
			get
			{
				if (index < 1 || index > listy.Count)
					throw new ArgumentOutOfRangeException("index", index, "Sheet index runs from 1 to " + listy.Count);
				return (IWorksheet)listy[index - 1];
			}
		}

		public IEnumerator GetEnumerator()
		{
			return listy.GetEnumerator();
		}
	}

	internal class Worksheet : IWorksheet
	{
		internal readonly Workbook book;
		internal readonly ISheet sheet;
		private readonly int index;
		private readonly Range cells;

		internal Worksheet(Workbook wb, ISheet s, int idx)
		{
			book = wb;
			sheet = s;
			index = idx;
			cells = new Range(this, 1, 1);
		}

		public int Index
		{
			get { return index; }
		}

		public IRange Cells
		{
			get { return cells; }
		}
	}

	internal class Range : IRange
	{
		private readonly Worksheet ws;
		// from 1
		private readonly int row;
		private readonly int col;

		internal Range(Worksheet sheet, int r, int c)
		{
			ws = sheet;
			row = r;
			col = c;
		}

		public IRange this[string address]
		{
			get
			{
				int r, c;
				ParseAddress(address, out r, out c);
				return new Range(ws, row + r - 1, col + c - 1);
			}
		}

		public IRange this[int r, int c]
		{
			get
			{
				if (r < 1 || c < 1)
					throw new ArgumentOutOfRangeException(r < 1 ? "row" : "col");
				return new Range(ws, row + r - 1, col + c - 1);
			}
		}

		/// <summary>
		/// "AB12" gives row 12 and column 28; a '$' before either part is allowed.
		/// </summary>
		internal static void ParseAddress(string address, out int r, out int c)
		{
			if (address == null)
				throw new ArgumentNullException("address");
			string a = address.Trim().Replace("$", "").ToUpperInvariant();
			int i = 0;
			c = 0;
			while (i < a.Length && a[i] >= 'A' && a[i] <= 'Z')
			{
				c = c * 26 + (a[i] - 'A' + 1);
				i++;
			}
			r = 0;
			int cifry = 0;
			while (i < a.Length && a[i] >= '0' && a[i] <= '9')
			{
				r = r * 10 + (a[i] - '0');
				i++;
				cifry++;
			}
			if (c == 0 || cifry == 0 || r == 0 || i != a.Length)
				throw new ArgumentException("Invalid cell address: " + address, "address");
		}

		private ICell Bunka(bool vytvor)
		{
			IRow riadok = ws.sheet.GetRow(row - 1);
			if (riadok == null)
			{
				if (!vytvor)
					return null;
				riadok = ws.sheet.CreateRow(row - 1);
			}
			ICell bunka = riadok.GetCell(col - 1);
			if (bunka == null && vytvor)
				bunka = riadok.CreateCell(col - 1);
			return bunka;
		}

		public object Value
		{
			get
			{
				lock (ws.book.zamok)
				{
					ICell bunka = Bunka(false);
					if (bunka == null)
						return null;
					CellType typ = bunka.CellType;
					if (typ == CellType.Formula)
						typ = bunka.CachedFormulaResultType;
					switch (typ)
					{
						case CellType.String:
							return bunka.StringCellValue;
						case CellType.Numeric:
							if (DateUtil.IsCellDateFormatted(bunka))
								return bunka.DateCellValue;
							return bunka.NumericCellValue;
						case CellType.Boolean:
							return bunka.BooleanCellValue;
						default:
							// blank and error cells
							return null;
					}
				}
			}
			set
			{
				lock (ws.book.zamok)
				{
					if (value == null || value == DBNull.Value)
					{
						ICell prazdna = Bunka(false);
						if (prazdna != null)
							prazdna.SetCellType(CellType.Blank);
						return;
					}
					ICell bunka = Bunka(true);
					if (value is string)
					{
						bunka.SetCellValue((string)value);
					}
					else if (value is bool)
					{
						bunka.SetCellValue((bool)value);
					}
					else if (value is DateTime)
					{
						bunka.SetCellValue((DateTime)value);
					}
					else if (value is IConvertible && IsNumber(value))
					{
						bunka.SetCellValue(Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture));
					}
					else
					{
						bunka.SetCellValue(value.ToString());
					}
				}
			}
		}

		private static bool IsNumber(object o)
		{
			return o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint
				|| o is long || o is ulong || o is float || o is double || o is decimal;
		}
	}
}
