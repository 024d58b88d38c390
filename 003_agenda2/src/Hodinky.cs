/*
 * Draws an analog clock whose displayed time is the system clock plus an offset set through Value.
 * A 500 ms timer repaints only when the displayed second differs from the time recorded by the
 * last render. OnPaint renders into a bitmap twice the control size and scales it down with
 * bilinear filtering. When enabled, a second set of hands shows ExtraCas in light coral beneath
 * the black hands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	public class Hodinky : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Timer timerCas;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Negative fields of MinValue never match a real time of day, so the first tick always
		/// repaints.
		/// </summary>
		System.TimeSpan paintedTime = TimeSpan.MinValue;

		public Hodinky()
		{
			InitializeComponent();
			timerCas.Start();
		}

		public TimeSpan m_ExtraCas = TimeSpan.Zero;
		public bool m_showExtraCas = false;

		public bool ShowExtraCas
		{
			set { m_showExtraCas = value; Refresh(); }
		}

		/// <summary>
		/// Zobrazovany cas; po nastaveni hodinky idu dalej od neho.
		/// </summary>
		private TimeSpan m_posun = TimeSpan.Zero;

		public DateTime Value
		{
			get { return DateTime.Now + m_posun; }
			// Only the difference from now is stored, so the clock keeps running from the set
			// value; e.g. setting 10:00 at 9:30 adds 30 minutes to every later reading.
			set { m_posun = value - DateTime.Now; Refresh(); }
		}

		public TimeSpan ExtraCas
		{
			// Assigning an extra time also switches its display on.
			set { m_showExtraCas = true; m_ExtraCas = value; Refresh(); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (timerCas != null && timerCas.Enabled)
					timerCas.Stop();
				if (components != null)
					components.Dispose();
				if (m_offscr != null)
				{
					m_offscr.Dispose();
					m_offscr = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerCas = new System.Windows.Forms.Timer(this.components);

			this.timerCas.Interval = 500;
			this.timerCas.Tick += new System.EventHandler(this.timerCas_Tick);

			this.Name = "Hodinky";
		}

		private void timerCas_Tick(object sender, EventArgs e)
		{
			TimeSpan t = Value.TimeOfDay;

			// Only hours, minutes and seconds are compared, so the half-second timer repaints at
			// most once per displayed second.
			if (t.Seconds == paintedTime.Seconds && t.Minutes == paintedTime.Minutes && t.Hours == paintedTime.Hours)
				return;

			Refresh();
		}

		/// <summary>
		/// Draws one hand as a kite-shaped polygon pointing up from the origin, turned by uhol
		/// degrees; the saved transform is restored so rotations do not accumulate between hands.
		/// </summary>
		private void KresliRucicku(System.Drawing.Graphics g, Brush farba, double uhol, double dlzka, double sirka)
		{
			System.Drawing.Drawing2D.Matrix state = g.Transform;

			g.RotateTransform((float)uhol);

			g.FillPolygon(farba, new Point[] { 
				new Point(0, 0), 
				new Point((int)(sirka), -(int)(dlzka) / 4), 
				new Point(0, -(int)(dlzka)), 
				new Point(-((int)(sirka)), -(int)(dlzka / 4)) 
			});

			g.Transform = state;
		}

		private void KresliCas(Graphics g, TimeSpan cas, Brush farba, double max, double sirka, bool ajSekundovku)
		{
			// The hour angle adds the minute fraction; e.g. 3:30 gives 360*(0.25+0.0417)=105
			// degrees.
			KresliRucicku(g, farba, 360 * (cas.Hours % 12 / 12.0 + cas.Minutes / 60.0 / 12), max * 0.65, sirka * 4);
			// 180*m/30 is 6 degrees per minute, and likewise per second below.
			KresliRucicku(g, farba, 180 * cas.Minutes / 30.0, max * 0.9, sirka * 2.2);

			if(ajSekundovku)
				KresliRucicku(g, farba, 180 * cas.Seconds / 30.0, max * 1.0, sirka * 1.5);
		}

		/// <summary>
		/// Left empty so nothing is erased before OnPaint, which covers the whole control with the
		/// bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			
		}

		System.Drawing.Bitmap m_offscr = null;

		protected override void OnPaint(PaintEventArgs e)
		{
			const int mult = 2;

			bool drawBackground = false;
			// The bitmap is recreated and its background filled only when the size changes;
			// otherwise the face is drawn over the previous frame.
			if (m_offscr == null || m_offscr.Width != Width * mult || m_offscr.Height != Height * mult)
			{
				if(m_offscr != null) m_offscr.Dispose();
				m_offscr = new System.Drawing.Bitmap(Width * mult, Height * mult);
				drawBackground = true;
			}

			Graphics g = Graphics.FromImage(m_offscr);

			if (drawBackground)
			{
				Brush b = new SolidBrush(this.BackColor);
				g.FillRectangle(b, 0, 0, m_offscr.Width, m_offscr.Height);
				b.Dispose();
			}

			MyRender(g, m_offscr.Width, m_offscr.Height, mult);

			g.Dispose();

			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
			e.Graphics.DrawImage(m_offscr, new System.Drawing.Rectangle(0, 0, Width, Height), 0, 0, m_offscr.Width, m_offscr.Height, GraphicsUnit.Pixel);
		}

		private void MyRender(Graphics g, int width, int height, int mult)
		{
			// REMEMBER
			TimeSpan now = Value.TimeOfDay;
			paintedTime = now;

			// KRESLENIE
			int dlzkaDana = Math.Max(3 * mult, Math.Min(width, height) / 2 - mult);
			int stredX = width / 2;
			int stredY = height / 2;

			System.Drawing.Drawing2D.GraphicsState oldState = g.Save();

			System.Drawing.Drawing2D.Matrix oldTransform = g.Transform;
			g.TranslateTransform(stredX, stredY);

			g.FillEllipse(Brushes.LightCyan, -dlzkaDana + mult, -dlzkaDana + mult, dlzkaDana * 2 - 2 * mult, dlzkaDana * 2 - 2 * mult);
			g.DrawEllipse(Pens.Gray, -dlzkaDana - mult, -dlzkaDana - mult, dlzkaDana * 2 + 2 * mult, dlzkaDana * 2 + 2 * mult);
			g.DrawEllipse(Pens.Gray, -dlzkaDana + mult, -dlzkaDana + mult, dlzkaDana * 2 - 2 * mult, dlzkaDana * 2 - 2 * mult);
			g.DrawEllipse(Pens.Black, -dlzkaDana, -dlzkaDana, dlzkaDana * 2, dlzkaDana * 2);

			int delciky = 12;
			System.Drawing.Drawing2D.Matrix transform = g.Transform;
			for (int i = 0; i < 12; i++)
			{
				g.RotateTransform(i * 360 / delciky);
				g.FillEllipse(Brushes.DarkGray, dlzkaDana - 8 * mult, -2 * mult, 6 * mult, 4 * mult);

				for (int j = 1; j < 5; j++)
				{
					g.RotateTransform(360 / delciky / 5);
					g.DrawLine(Pens.LightGray, dlzkaDana - 6 * mult, 0, dlzkaDana, 0);
				}

				g.Transform = transform;
			}

			// Drawn before the black hands so those lie on top; its second hand appears only when
			// ExtraCas has a nonzero seconds part.
			if (m_showExtraCas)
				KresliCas(g, m_ExtraCas, Brushes.LightCoral, dlzkaDana, 1.5, m_ExtraCas.Seconds != 0);


			KresliCas(g, now, Brushes.Black, dlzkaDana, 1, true);

			g.FillEllipse(Brushes.Gray, -3 * mult, -3 * mult, 6 * mult, 6 * mult);

			g.Transform = oldTransform;
			g.Restore(oldState);
		}
	}
}
