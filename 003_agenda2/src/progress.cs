/*
 * Progress window with a main bar, a thin secondary bar for work inside the current main step, and
 * an operation label. SetMax resets the main bar. MoveNext and MoveTo advance it and hide the
 * secondary bar, and SetSubMax shows it again. Every change goes through Prekresli, which can also
 * write the percentage into the title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Nemodalne okno priebehu dlhej operacie: hlavny priebeh (SetMax, MoveNext, MoveTo),
	/// pomocny priebeh vo vnutri kroku (SetSubMax, MoveSubNext) a popis operacie.
	/// </summary>
	public class progress : System.Windows.Forms.Form
	{
		private ProgressBar progressBar;
		private ProgressBar progressBarSub;
		private Label labelOperacia;

		private const string Titulok = "Prebieha spracovanie...";
		private bool m_showInTitleBar;

		public progress()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelOperacia = new Label();
			this.progressBar = new ProgressBar();
			this.progressBarSub = new ProgressBar();
			this.SuspendLayout();
			// 
			// labelOperacia
			// 
			this.labelOperacia.Location = new Point(12, 10);
			this.labelOperacia.Name = "labelOperacia";
			this.labelOperacia.Size = new Size(376, 18);
			this.labelOperacia.Text = "";
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(12, 32);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(376, 20);
			this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;
			// 
			// progressBarSub
			// 
			this.progressBarSub.Location = new Point(12, 58);
			this.progressBarSub.Name = "progressBarSub";
			this.progressBarSub.Size = new Size(376, 10);
			this.progressBarSub.Minimum = 0;
			this.progressBarSub.Maximum = 100;
			this.progressBarSub.Visible = false;
			// 
			// progress
			// 
			this.ClientSize = new Size(400, 78);
			this.Controls.Add(this.labelOperacia);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.progressBarSub);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "progress";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Titulok;
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		public void SetMax(int max)
		{
			// A max below 1 becomes 1, so an empty job still has a valid range.
			progressBar.Maximum = Math.Max(1, max);
			progressBar.Value = 0;
			Prekresli();
		}

		public void MoveNext()
		{
			MoveTo(progressBar.Value + 1);
		}

		public void MoveTo(int pozicia)
		{
			// The position is clamped, so overshooting calls stop at either end instead of
			// throwing.
			progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, pozicia));
			progressBarSub.Visible = false;
			Prekresli();
		}

		public void SetSubMax(int max)
		{
			progressBarSub.Maximum = Math.Max(1, max);
			progressBarSub.Value = 0;
			progressBarSub.Visible = true;
			Prekresli();
		}

		public void MoveSubNext()
		{
			if (progressBarSub.Value < progressBarSub.Maximum)
				progressBarSub.Value++;
			// pomocny priebeh sa prekresluje len po kazdom stotom kroku
			if (progressBarSub.Value % 100 == 0)
				Prekresli();
		}

		public void SetOperacia(string operacia)
		{
			labelOperacia.Text = operacia;
			Prekresli();
		}

		/// <summary>
		/// Percento priebehu sa bude ukazovat aj v titulku okna.
		/// </summary>
		public void SetShowInTitleBar()
		{
			m_showInTitleBar = true;
			Prekresli();
		}

		private void Prekresli()
		{
			if (m_showInTitleBar)
			{
				// Long arithmetic avoids overflow, so 37 of 200 gives 3700 / 200 = 18%.
				int percent = (int)(100L * progressBar.Value / Math.Max(1, progressBar.Maximum));
				this.Text = percent + "% - " + Titulok;
			}
			// Update repaints at once without waiting for the message loop.
			if (Visible)
				Update();
		}
	}
}
