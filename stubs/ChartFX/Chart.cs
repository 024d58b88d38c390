// Stand-in for the SoftwareFX ChartFX Lite chart control: holds series of values filled
// through OpenData/Value/CloseData and draws them as bars, stacked bars, lines or a pie with
// System.Drawing, on screen (as a control) or onto a given Graphics (printing, export).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SoftwareFX.ChartFX.Lite
{
	public enum COD { Values, Clear, Remove, Unchanged }
	public enum Gallery { Bar, Lines, Area, Pie, Curve, Scatter, Gantt }
	public enum Stacked { No, Normal, Stacked100, Overlap }
	public enum MarkerShape { None, Rect, Circle, Triangle, Marble, Diamond, Cross }
	public enum BorderType { None, Flat, Dark, Light, Raised, Sunken }

	public class DefaultBorder
	{
		public DefaultBorder(BorderType type, Color color)
		{
			Type = type;
			Color = color;
		}
		public BorderType Type { get; set; }
		public Color Color { get; set; }
	}

	public class ValueFormat
	{
		public int Decimals { get; set; } = -1;
		public string CustomFormat { get; set; } = "";
	}

	public class AxisBase
	{
		public double Min { get; set; } = double.NaN;
		public double Max { get; set; } = double.NaN;
		public bool Visible { get; set; } = true;
		public bool Gridlines { get; set; }
		public double Step { get; set; }
		public string Title { get; set; } = "";
		public ValueFormat LabelsFormat { get; } = new ValueFormat();
	}

	public class Axis : AxisBase
	{
	}

	public class SeriesAttributes
	{
		public Color Color { get; set; }
		public Gallery Gallery { get; set; }
		public bool Visible { get; set; } = true;
	}

	// hodnoty [seria, bod]
	public class ValueCollection
	{
		private readonly Base chart;

		internal ValueCollection(Base chart)
		{
			this.chart = chart;
		}

		public double this[int series, int point]
		{
			get { return chart.Hodnota(series, point); }
			set { chart.NastavHodnotu(series, point, value); }
		}
	}

	public class StringCollection
	{
		private readonly Dictionary<int, string> texty = new Dictionary<int, string>();
		private readonly Control owner;

		internal StringCollection(Control owner)
		{
			this.owner = owner;
		}

		public string this[int index]
		{
			get
			{
				string s;
				return texty.TryGetValue(index, out s) ? s : "";
			}
			set
			{
				texty[index] = value ?? "";
				owner.Invalidate();
			}
		}

		public void Clear()
		{
			texty.Clear();
		}
	}

	public class SeriesCollection
	{
		private readonly List<SeriesAttributes> list = new List<SeriesAttributes>();

		public int Count
		{
			get { return list.Count; }
		}

		public SeriesAttributes this[int index]
		{
			get
			{
				while (list.Count <= index)
					list.Add(new SeriesAttributes { Color = Base.PredvolenaFarba(list.Count) });
				return list[index];
			}
		}
	}

	public class Base : UserControl
	{
		public enum PaintFlags { None = 0, Print = 1, UseMetafile = 2, Background = 4, Border = 8 }

		private double[,] hodnoty = new double[1, 1];
		private static readonly Color[] farby = { Color.FromArgb(0, 102, 204), Color.FromArgb(255, 153, 0), Color.FromArgb(51, 153, 51), Color.FromArgb(204, 0, 0), Color.FromArgb(153, 51, 204), Color.FromArgb(0, 153, 153), Color.FromArgb(204, 204, 0), Color.FromArgb(102, 102, 102) };

		public Base()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Value = new ValueCollection(this);
			Legend = new StringCollection(this);
			SerLeg = new StringCollection(this);
			Series = new SeriesCollection();
			BackColor = Color.White;
		}

		internal static Color PredvolenaFarba(int i)
		{
			return farby[i % farby.Length];
		}

		public ValueCollection Value { get; private set; }
		public StringCollection Legend { get; private set; }
		public StringCollection SerLeg { get; private set; }
		public SeriesCollection Series { get; private set; }
		public AxisBase AxisY { get; } = new Axis();
		public AxisBase AxisX { get; } = new Axis();
		public Gallery Gallery { get; set; } = Gallery.Bar;
		public Stacked Stacked { get; set; } = Stacked.No;
		public MarkerShape MarkerShape { get; set; } = MarkerShape.Rect;
		public bool LegendBox { get; set; }
		public bool SerLegBox { get; set; }
		public bool PointLabels { get; set; }
		/// <summary>
		/// Only stored; no drawing in this stub reads it, so charts are always flat, unlike
		/// ChartFX, which draws a 3D view when it is set.
		/// </summary>
		public bool Chart3D { get; set; }
		public int LeftGap { get; set; } = 40;
		public int RightGap { get; set; } = 10;
		public int TopGap { get; set; } = 10;
		public int BottomGap { get; set; } = 30;
		public Color BorderColor { get; set; } = Color.Gray;
		public DefaultBorder BorderObject { get; set; } = new DefaultBorder(BorderType.None, SystemColors.Control);
		public bool Border { get; set; } = true;
		public string Title { get; set; } = "";

		public int NSeries
		{
			get { return hodnoty.GetLength(0); }
			set { Rozmer(value, NValues); }
		}

		public int NValues
		{
			get { return hodnoty.GetLength(1); }
			set { Rozmer(NSeries, value); }
		}

		private void Rozmer(int serie, int body)
		{
			serie = Math.Max(1, serie);
			body = Math.Max(1, body);
			double[,] n = new double[serie, body];
			for (int s = 0; s < Math.Min(serie, hodnoty.GetLength(0)); s++)
				for (int p = 0; p < Math.Min(body, hodnoty.GetLength(1)); p++)
					n[s, p] = hodnoty[s, p];
			hodnoty = n;
		}

		internal double Hodnota(int s, int p)
		{
			if (s < 0 || p < 0 || s >= hodnoty.GetLength(0) || p >= hodnoty.GetLength(1))
				return 0;
			return hodnoty[s, p];
		}

		internal void NastavHodnotu(int s, int p, double v)
		{
			if (s >= hodnoty.GetLength(0) || p >= hodnoty.GetLength(1))
				Rozmer(Math.Max(s + 1, hodnoty.GetLength(0)), Math.Max(p + 1, hodnoty.GetLength(1)));
			hodnoty[s, p] = v;
		}

		public void OpenData(COD cod, int nSeries, int nValues)
		{
			if (cod == COD.Values)
			{
				hodnoty = new double[Math.Max(1, nSeries), Math.Max(1, nValues)];
			}
		}

		public void CloseData(COD cod)
		{
			if (cod == COD.Clear)
				hodnoty = new double[1, 1];
			Invalidate();
		}

		/// <summary>
		/// Only repaints in this stub; Kresli works out the value range from the data at every
		/// paint, whereas ChartFX recalculates the axis scale in this call.
		/// </summary>
		public void RecalcScale()
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Kresli(e.Graphics, ClientRectangle, false);
		}

		public void Paint(Graphics g, Rectangle r, PaintFlags flags)
		{
			Kresli(g, r, (flags & PaintFlags.Print) != 0);
		}

		private Color Farba(int s)
		{
			return Series[s].Color.IsEmpty ? PredvolenaFarba(s) : Series[s].Color;
		}

		private void Kresli(Graphics g, Rectangle r, bool tlac)
		{
			using (Brush b = new SolidBrush(BackColor))
				g.FillRectangle(b, r);
			if (Border && BorderObject != null && BorderObject.Type != BorderType.None)
				using (Pen p = new Pen(BorderObject.Type == BorderType.Dark ? Color.DimGray : BorderColor))
					g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
			int ns = NSeries, nv = NValues;
			Rectangle plocha = new Rectangle(r.X + LeftGap, r.Y + TopGap, Math.Max(1, r.Width - LeftGap - RightGap), Math.Max(1, r.Height - TopGap - BottomGap));
			// legenda serii vpravo
			if (SerLegBox || LegendBox && Gallery != Gallery.Pie)
			{
				int sirka = 0;
				for (int s = 0; s < ns; s++)
					sirka = Math.Max(sirka, (int)g.MeasureString(SerLeg[s], Font).Width + 20);
				if (sirka > 20 && sirka < plocha.Width / 2)
				{
					plocha.Width -= sirka + 6;
					int y = plocha.Y;
					for (int s = 0; s < ns; s++)
					{
						using (Brush b = new SolidBrush(Farba(s)))
							g.FillRectangle(b, plocha.Right + 8, y + 2, 10, 10);
						g.DrawString(SerLeg[s], Font, Brushes.Black, plocha.Right + 22, y);
						y += Font.Height + 2;
					}
				}
			}
			if (Gallery == Gallery.Pie)
			{
				KresliKolac(g, plocha, nv);
				return;
			}
			// Stacked100 is drawn like Normal here, as plain sums of the values, unlike ChartFX,
			// which scales each point's stack to 100 percent.
			bool naSebe = Stacked == Stacked.Normal || Stacked == Stacked.Stacked100;
			double min = 0, max = 0;
			for (int p = 0; p < nv; p++)
			{
				double kladne = 0, zaporne = 0;
				for (int s = 0; s < ns; s++)
				{
					double v = hodnoty[s, p];
					if (naSebe)
					{
						if (v >= 0) kladne += v; else zaporne += v;
					}
					else
					{
						max = Math.Max(max, v);
						min = Math.Min(min, v);
					}
				}
				if (naSebe)
				{
					max = Math.Max(max, kladne);
					min = Math.Min(min, zaporne);
				}
			}
			if (!double.IsNaN(AxisY.Min))
				min = AxisY.Min;
			if (!double.IsNaN(AxisY.Max))
				max = AxisY.Max;
			if (max <= min)
				max = min + 1;
			Func<double, float> y2px = v => plocha.Bottom - (float)((v - min) / (max - min) * plocha.Height);
			// os Y
			if (AxisY.Visible)
			{
				double krok = Krok((max - min) / 5);
				string fmt = AxisY.LabelsFormat.Decimals >= 0 ? "F" + AxisY.LabelsFormat.Decimals : "G";
				for (double v = Math.Ceiling(min / krok) * krok; v <= max + krok / 1000; v += krok)
				{
					float y = y2px(v);
					if (AxisY.Gridlines)
						g.DrawLine(Pens.LightGray, plocha.X, y, plocha.Right, y);
					string t = v.ToString(fmt);
					SizeF sz = g.MeasureString(t, Font);
					g.DrawString(t, Font, Brushes.Black, plocha.X - sz.Width - 2, y - sz.Height / 2);
				}
			}
			g.DrawLine(Pens.Black, plocha.X, plocha.Y, plocha.X, plocha.Bottom);
			g.DrawLine(Pens.Black, plocha.X, y2px(Math.Max(min, 0)), plocha.Right, y2px(Math.Max(min, 0)));
			float slot = plocha.Width / (float)nv;
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
			{
				for (int p = 0; p < nv; p++)
				{
					string t = Legend[p];
					if (t != "")
						g.DrawString(t, Font, Brushes.Black, new RectangleF(plocha.X + p * slot, plocha.Bottom + 2, slot, BottomGap - 2), sf);
				}
			}
			// Area and Curve are drawn as the same straight polyline as Lines in this stub, unlike
			// ChartFX, which fills the area under an Area series and smooths a Curve.
			if (Gallery == Gallery.Lines || Gallery == Gallery.Curve || Gallery == Gallery.Area || Gallery == Gallery.Scatter)
			{
				for (int s = 0; s < ns; s++)
				{
					PointF[] body = new PointF[nv];
					for (int p = 0; p < nv; p++)
						body[p] = new PointF(plocha.X + (p + 0.5f) * slot, y2px(hodnoty[s, p]));
					using (Pen pen = new Pen(Farba(s), 2))
					{
						if (nv > 1)
							g.DrawLines(pen, body);
						// Every shape other than None gives the same 6-pixel square in this stub,
						// unlike ChartFX, which draws the chosen marker shape.
						if (MarkerShape != MarkerShape.None)
							foreach (PointF bod in body)
								g.FillRectangle(pen.Brush, bod.X - 3, bod.Y - 3, 6, 6);
					}
				}
				return;
			}
			float medzera = slot * 0.15f;
			for (int p = 0; p < nv; p++)
			{
				float x0 = plocha.X + p * slot + medzera;
				float w = slot - 2 * medzera;
				double kladne = 0, zaporne = 0;
				for (int s = 0; s < ns; s++)
				{
					double v = hodnoty[s, p];
					RectangleF st;
					if (naSebe)
					{
						double od = v >= 0 ? kladne : zaporne;
						double po = od + v;
						if (v >= 0) kladne = po; else zaporne = po;
						float ya = y2px(od), yb = y2px(po);
						st = new RectangleF(x0, Math.Min(ya, yb), w, Math.Abs(ya - yb));
					}
					else if (Stacked == Stacked.Overlap)
					{
						float ya = y2px(Math.Max(min, 0)), yb = y2px(v);
						st = new RectangleF(x0 + s * 3, Math.Min(ya, yb), w - s * 3, Math.Abs(ya - yb));
					}
					else
					{
						float sw = w / ns;
						float ya = y2px(Math.Max(min, 0)), yb = y2px(v);
						st = new RectangleF(x0 + s * sw, Math.Min(ya, yb), sw, Math.Abs(ya - yb));
					}
					using (Brush b = new SolidBrush(Farba(s)))
						g.FillRectangle(b, st);
					g.DrawRectangle(Pens.DimGray, st.X, st.Y, st.Width, st.Height);
					if (PointLabels && v != 0)
					{
						string t = v.ToString("G");
						SizeF sz = g.MeasureString(t, Font);
						g.DrawString(t, Font, Brushes.Black, st.X + (st.Width - sz.Width) / 2, st.Y - sz.Height);
					}
				}
			}
		}

		private void KresliKolac(Graphics g, Rectangle plocha, int nv)
		{
			double suma = 0;
			for (int p = 0; p < nv; p++)
				suma += Math.Max(0, hodnoty[0, p]);
			int d = Math.Min(plocha.Width, plocha.Height);
			int legenda = LegendBox ? Math.Min(plocha.Width / 3, 150) : 0;
			d = Math.Min(d, plocha.Width - legenda);
			Rectangle kruh = new Rectangle(plocha.X, plocha.Y, Math.Max(1, d), Math.Max(1, d));
			float uhol = -90;
			for (int p = 0; p < nv; p++)
			{
				double v = Math.Max(0, hodnoty[0, p]);
				if (suma <= 0)
					break;
				float dlzka = (float)(v / suma * 360);
				using (Brush b = new SolidBrush(PredvolenaFarba(p)))
					g.FillPie(b, kruh, uhol, dlzka);
				g.DrawPie(Pens.White, kruh, uhol, dlzka);
				if (PointLabels && v > 0)
				{
					double stred = (uhol + dlzka / 2) * Math.PI / 180;
					float x = kruh.X + kruh.Width / 2f + (float)Math.Cos(stred) * kruh.Width / 3f;
					float y = kruh.Y + kruh.Height / 2f + (float)Math.Sin(stred) * kruh.Height / 3f;
					g.DrawString(v.ToString("G"), Font, Brushes.Black, x - 8, y - 6);
				}
				uhol += dlzka;
			}
			if (LegendBox)
			{
				int y = plocha.Y;
				for (int p = 0; p < nv; p++)
				{
					using (Brush b = new SolidBrush(PredvolenaFarba(p)))
						g.FillRectangle(b, kruh.Right + 8, y + 2, 10, 10);
					g.DrawString(Legend[p], Font, Brushes.Black, kruh.Right + 22, y);
					y += Font.Height + 2;
				}
			}
		}

		private static double Krok(double hrubo)
		{
			if (hrubo <= 0)
				return 1;
			double mocnina = Math.Pow(10, Math.Floor(Math.Log10(hrubo)));
			double n = hrubo / mocnina;
			double k = n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10;
			return k * mocnina;
		}
	}

	public class Chart : Base
	{
	}
}

namespace ChartFX.Lite
{
	// menny priestor, ktory program iba importuje
	internal static class ChartInfo
	{
	}
}
