/*
 * Shows the progress of a maturita schedule generator that runs on a background thread and lets
 * the user pause, continue, show, save or cancel. Load creates the MaturitaGenerator with this
 * form, calls Prepare, and starts a thread running Generuj. The generator reports back through
 * RefreshNextStep, RefreshBest and SetMinKomisioDni, which go through SetLabel and SetEnabled to
 * marshal onto the UI thread. Control is shared through the generator's Run, Die and m_bRunning
 * flags. Pause, Show and Save clear Run and wait until m_bRunning drops, Continue sets Run again
 * and may resume the thread, and Cancel or closing sets Die. SetParams must be called before the
 * form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using MainTools;

namespace agenda2
{
	public class frmMaturitaProgress : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labelPokus;
		private System.Windows.Forms.Label labelWorking;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonPause;
		private System.ComponentModel.Container components = null;
		private MainForm m_Form;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelMinKomisioDni;
		private System.Windows.Forms.Button buttonShow;
		private System.Windows.Forms.Label labelBestKomisioDlzka;
		private System.Windows.Forms.Label labelBestBadness;
		private System.Windows.Forms.Label labelBestKomisioUcebne;
		private System.Windows.Forms.Label labelBestKomisioDni;
		private System.Windows.Forms.Label labelBestTotalDays;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Label labelBestZiakoDni;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelCasDoteraz;
		private System.Windows.Forms.Button buttonContinue;
		/// <summary>
		/// Set to true both on dispose and when the form closes.
		/// </summary>
		public bool Koniec;

		private MaturitaParams maturitaParams = null;

		private DateTime startGenerovania;
		private DateTime startPauza;

		/// <summary>
		/// Counts label or enable updates that are in progress; StopGenerator waits for it to drop
		/// to zero.
		/// </summary>
		private int m_updatingUI;

		private delegate void SetEnabledCallback(Control ctrl, bool really);
		private delegate void SetTextCallback(Control ctrl, string text);

		public frmMaturitaProgress(MainForm m_Form) {
			InitializeComponent();
			this.m_Form = m_Form;
			CancelButton = buttonCancel;
		}
		
		/// <summary>
		/// Must be called before Load, which passes these parameters to the generator; ShowKalendar
		/// and SaveKalendar also read Termin from them.
		/// </summary>
		public void SetParams(MaturitaParams mp) {
			maturitaParams = mp;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			Koniec = true;
			if( disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaturitaProgress));
			this.labelWorking = new System.Windows.Forms.Label();
			this.labelPokus = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonPause = new System.Windows.Forms.Button();
			this.buttonContinue = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelBestZiakoDni = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.labelMinKomisioDni = new System.Windows.Forms.Label();
			this.buttonShow = new System.Windows.Forms.Button();
			this.labelBestKomisioDlzka = new System.Windows.Forms.Label();
			this.labelBestBadness = new System.Windows.Forms.Label();
			this.labelBestKomisioUcebne = new System.Windows.Forms.Label();
			this.labelBestKomisioDni = new System.Windows.Forms.Label();
			this.labelBestTotalDays = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelCasDoteraz = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelWorking
			// 
			this.labelWorking.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelWorking.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelWorking.Location = new System.Drawing.Point(8, 8);
			this.labelWorking.Name = "labelWorking";
			this.labelWorking.Size = new System.Drawing.Size(240, 24);
			this.labelWorking.TabIndex = 0;
			this.labelWorking.Text = "Pracujem...";
			// 
			// labelPokus
			// 
			this.labelPokus.Location = new System.Drawing.Point(16, 40);
			this.labelPokus.Name = "labelPokus";
			this.labelPokus.Size = new System.Drawing.Size(224, 16);
			this.labelPokus.TabIndex = 1;
			this.labelPokus.Text = "Rozvrh:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(184, 320);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 24);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Zrušiť";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonPause
			// 
			this.buttonPause.Location = new System.Drawing.Point(248, 16);
			this.buttonPause.Name = "buttonPause";
			this.buttonPause.Size = new System.Drawing.Size(104, 24);
			this.buttonPause.TabIndex = 7;
			this.buttonPause.Text = "Pozastaviť";
			this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
			// 
			// buttonContinue
			// 
			this.buttonContinue.Enabled = false;
			this.buttonContinue.Location = new System.Drawing.Point(360, 16);
			this.buttonContinue.Name = "buttonContinue";
			this.buttonContinue.Size = new System.Drawing.Size(104, 24);
			this.buttonContinue.TabIndex = 10;
			this.buttonContinue.Text = "Pokračovať";
			this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelBestZiakoDni);
			this.groupBox1.Controls.Add(this.buttonSave);
			this.groupBox1.Controls.Add(this.labelMinKomisioDni);
			this.groupBox1.Controls.Add(this.buttonShow);
			this.groupBox1.Controls.Add(this.labelBestKomisioDlzka);
			this.groupBox1.Controls.Add(this.labelBestBadness);
			this.groupBox1.Controls.Add(this.labelBestKomisioUcebne);
			this.groupBox1.Controls.Add(this.labelBestKomisioDni);
			this.groupBox1.Controls.Add(this.labelBestTotalDays);
			this.groupBox1.Location = new System.Drawing.Point(8, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 160);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Najlepší zatiaľ nájdený rozvrh";
			// 
			// labelBestZiakoDni
			// 
			this.labelBestZiakoDni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelBestZiakoDni.Location = new System.Drawing.Point(24, 112);
			this.labelBestZiakoDni.Name = "labelBestZiakoDni";
			this.labelBestZiakoDni.Size = new System.Drawing.Size(416, 16);
			this.labelBestZiakoDni.TabIndex = 20;
			this.labelBestZiakoDni.Text = "Priemer maturitných dní žiaka:";
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(336, 59);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(104, 24);
			this.buttonSave.TabIndex = 19;
			this.buttonSave.Text = "Uložiť";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// labelMinKomisioDni
			// 
			this.labelMinKomisioDni.Location = new System.Drawing.Point(24, 72);
			this.labelMinKomisioDni.Name = "labelMinKomisioDni";
			this.labelMinKomisioDni.Size = new System.Drawing.Size(224, 16);
			this.labelMinKomisioDni.TabIndex = 18;
			this.labelMinKomisioDni.Text = "(Min. počet komisio-dní):";
			// 
			// buttonShow
			// 
			this.buttonShow.Enabled = false;
			this.buttonShow.Location = new System.Drawing.Point(336, 27);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(104, 24);
			this.buttonShow.TabIndex = 16;
			this.buttonShow.Text = "Ukázať";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			// 
			// labelBestKomisioDlzka
			// 
			this.labelBestKomisioDlzka.Location = new System.Drawing.Point(24, 96);
			this.labelBestKomisioDlzka.Name = "labelBestKomisioDlzka";
			this.labelBestKomisioDlzka.Size = new System.Drawing.Size(306, 16);
			this.labelBestKomisioDlzka.TabIndex = 14;
			this.labelBestKomisioDlzka.Text = "Okien komisií:";
			// 
			// labelBestBadness
			// 
			this.labelBestBadness.Location = new System.Drawing.Point(24, 136);
			this.labelBestBadness.Name = "labelBestBadness";
			this.labelBestBadness.Size = new System.Drawing.Size(224, 16);
			this.labelBestBadness.TabIndex = 15;
			this.labelBestBadness.Text = "Celkové hodnotenie:";
			// 
			// labelBestKomisioUcebne
			// 
			this.labelBestKomisioUcebne.Location = new System.Drawing.Point(216, 144);
			this.labelBestKomisioUcebne.Name = "labelBestKomisioUcebne";
			this.labelBestKomisioUcebne.Size = new System.Drawing.Size(224, 16);
			this.labelBestKomisioUcebne.TabIndex = 17;
			this.labelBestKomisioUcebne.Text = "Najlepší nájdený počet komisio-učební:";
			this.labelBestKomisioUcebne.Visible = false;
			// 
			// labelBestKomisioDni
			// 
			this.labelBestKomisioDni.Location = new System.Drawing.Point(24, 56);
			this.labelBestKomisioDni.Name = "labelBestKomisioDni";
			this.labelBestKomisioDni.Size = new System.Drawing.Size(224, 16);
			this.labelBestKomisioDni.TabIndex = 13;
			this.labelBestKomisioDni.Text = "Počet komisio-dní:";
			// 
			// labelBestTotalDays
			// 
			this.labelBestTotalDays.Location = new System.Drawing.Point(24, 24);
			this.labelBestTotalDays.Name = "labelBestTotalDays";
			this.labelBestTotalDays.Size = new System.Drawing.Size(224, 16);
			this.labelBestTotalDays.TabIndex = 12;
			this.labelBestTotalDays.Text = "Počet dní:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 248);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(448, 64);
			this.label1.TabIndex = 13;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// labelCasDoteraz
			// 
			this.labelCasDoteraz.Location = new System.Drawing.Point(16, 60);
			this.labelCasDoteraz.Name = "labelCasDoteraz";
			this.labelCasDoteraz.Size = new System.Drawing.Size(224, 16);
			this.labelCasDoteraz.TabIndex = 14;
			this.labelCasDoteraz.Text = "Trvanie:";
			// 
			// frmMaturitaProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(474, 352);
			this.Controls.Add(this.labelCasDoteraz);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonContinue);
			this.Controls.Add(this.buttonPause);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelPokus);
			this.Controls.Add(this.labelWorking);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitaProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generujem maturitný rozpis...";
			this.Load += new System.EventHandler(this.frmMaturitaProgress_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMaturitaProgress_Closing);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void SetTextHelper(Control ctrl, string text)
		{
			ctrl.Text = text;
		}
		private void SetEnabledHelper(Control ctrl, bool really)
		{
			ctrl.Enabled = really;
		}

		/// <summary>
		/// Keeps the label text up to and including its first colon and appends the value. Example:
		/// "Počet dní: 12" with s = "14" becomes "Počet dní: 14". With no colon, IndexOf returns -1
		/// and the result is " " + s. Nothing is updated once the generator has Die set.
		/// </summary>
		private void SetLabel(Label label, string s) {
			if (m_Generator != null && m_Generator.Die)
				return;

			int index = label.Text.IndexOf(':');
			string newText = label.Text.Substring(0, index+1) + " " + s;

			// Invoke blocks the worker until the UI thread runs the update; StopGenerator pumps
			// messages while this count is positive so those calls can finish.
			m_updatingUI++;
			if (label.InvokeRequired) {
				try {
					SetTextCallback d = new SetTextCallback(SetTextHelper);
					// Invoke blocks until the UI thread runs the update, and failures during
					// shutdown are swallowed.
					this.Invoke(d, new object[] {label, newText});
				}
				catch { }
			} else { 
				label.Text = newText;
			}
			m_updatingUI--;
		}
		/// <summary>
		/// Same guard, counting and marshalling as SetLabel, applied to Enabled.
		/// </summary>
		private void SetEnabled(Control ctrl, bool really) {
			if (m_Generator != null && m_Generator.Die)
				return;

			m_updatingUI++;
			if (ctrl.InvokeRequired) {
				try {
					SetEnabledCallback d = new SetEnabledCallback(SetEnabledHelper);
					this.Invoke(d, new object[] {ctrl, really});
				}
				catch { }
			}
			else { 
				ctrl.Enabled = really;
			}
			m_updatingUI--;
		}
		
		public MaturitaGenerator m_Generator;

		/// <summary>
		/// Runs on the worker thread. The button update after Generate goes through SetEnabled.
		/// </summary>
		public void Generuj() {
			// Blocks this thread for the whole run. Clearing generatorThread afterwards makes
			// Continue report that no thread exists.
			m_Generator.Generate();
			
			generatorThread = null;

			SetEnabled(buttonPause, false);
		}

		Thread generatorThread = null;

		private void frmMaturitaProgress_Load(object sender, System.EventArgs e) {
			m_Generator = new MaturitaGenerator(m_Form, this, maturitaParams);
			// If Prepare fails, the user console is shown modally and the form closes without
			// starting a thread.
			if (! m_Generator.Prepare()) {
				m_Form.m_UserConsole.ShowModally("Zavrieť", false);
				Close();
				return;
			}

			if (generatorThread != null) {
				evberaMessageBox.Show(this,
					"Nemôžem spustiť ďalšie generovanie, jedno už beží.",
					"welnoZo - Oznam");
				return;
			}

			generatorThread = new Thread(new ThreadStart(Generuj));
			// Below-normal priority gives the UI thread precedence over the generator.
			generatorThread.Priority = ThreadPriority.BelowNormal;
			generatorThread.Name = "Maturita generator";
			generatorThread.Start();
		}

		/*
		 *	Volaný je po každom vygenerovaní rozvrhu
		 */
		public void RefreshNextStep(int pokus) {
			
			SetLabel(this.labelPokus, pokus.ToString());

			// The timer restarts on the first attempt. The display uses span.Hours, so whole days
			// are dropped; for example, 1:02:03 shows as "1 hod. 2 min. 3 sek.".
			if (pokus <= 1)
				startGenerovania = DateTime.Now;

			DateTime now = DateTime.Now;
			TimeSpan span = now - startGenerovania;
			SetLabel(this.labelCasDoteraz, span.Hours.ToString()+" hod. "+span.Minutes.ToString() + " min. "+span.Seconds.ToString() + " sek.");

		}

		public void RefreshBest(int totalDays, int komisioDni, int komisioDlzka, int komisioUcebne,
			double badness, double ziakoDni, Dictionary<int, int> ziakoDnoPocty, int rozptylDni) {
			
			string dniText = totalDays.ToString();
			// Example: totalDays 5 and rozptylDni 7 give "5 (celkovo 7)".
			if (totalDays != rozptylDni)
				dniText += " (celkovo " + rozptylDni + ")";

			SetLabel(this.labelBestTotalDays, dniText);
			SetLabel(this.labelBestKomisioDni, komisioDni.ToString());
			SetLabel(this.labelBestKomisioDlzka, komisioDlzka.ToString());
			SetLabel(this.labelBestKomisioUcebne, komisioUcebne.ToString());
			SetLabel(this.labelBestBadness, String.Format("{0,2:f}", badness));

			string zdString = String.Format("{0,2:f}", ziakoDni);
			if (ziakoDnoPocty != null) {
				StringBuilder strBuild = new StringBuilder();
				// Only keys 0 to 6 are listed, with Slovak plural endings: 1 deň, 2–4 dni, 0 and
				// 5+ dní. Example: {1:10, 2:4} gives "10x1 deň, 4x2 dni".
				for (int i = 0; i < 7; i++)
					if (ziakoDnoPocty.ContainsKey(i)) {
						if (strBuild.Length > 0)
							strBuild.Append(", ");
						strBuild.Append(ziakoDnoPocty[i]);
						strBuild.Append("x" + i);
						if (i == 1) strBuild.Append(" deň");
						else if (i == 0 || i >= 5) strBuild.Append(" dní");
						else strBuild.Append(" dni");
					}
				if (strBuild.Length > 0)
					zdString += " (" + strBuild.ToString() + ")";
			}
			SetLabel(this.labelBestZiakoDni, zdString);
			SetEnabled(buttonShow, true);
			SetEnabled(buttonSave, true);
		}

		private void buttonPause_Click(object sender, System.EventArgs e) {
			Tools.EvidujRunLog("buttonPause_Click");

			StopGenerator(GeneratorStopReason.Pause);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			// Cancels the button's own DialogResult.Cancel so the form stays open if the user
			// declines the question.
			DialogResult = DialogResult.None;
			if (evberaMessageBox.Show(this,
				"Naozaj chcete zrušiť generovanie maturitného rozvrhu?\n\n" +
				"Pozn. Ak ste neuložili vygenerovaný rozvrh, stratíte výsledok tohoto generovania.",
				"welnoZo - Otázka",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
				// When the generator is paused, Run is set back to true and a suspended thread is
				// resumed so the worker can see Die and finish.
				if (m_Generator.Run) {
					StopGenerator(GeneratorStopReason.Cancel);
				} else {
					StopGenerator(GeneratorStopReason.Cancel);
					m_Generator.Run = true;
					if (generatorThread != null && generatorThread.ThreadState == System.Threading.ThreadState.Suspended)
						generatorThread.Resume();
				}
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void buttonContinue_Click(object sender, System.EventArgs e) {
			Tools.EvidujRunLog("buttonContinue_Click");
			if (generatorThread == null || !generatorThread.IsAlive) {
				Tools.EvidujRunLog("buttonContinue_Click - no thread");
				evberaMessageBox.Show(this, "Momentálne nie je možné pokračovať v generovaní.",
					"welnoZo - Chybové hlásenie");
				return;
			}
			// Moves the start forward by the pause length so the elapsed time leaves out the
			// pause. Example: a start at 10:00, a pause at 10:05 and a resume at 10:15 move the
			// start to 10:10.
			startGenerovania += DateTime.Now-startPauza;
			buttonContinue.Enabled = false;
			m_Generator.Run = true;
			if (!m_Generator.m_bRunning && generatorThread != null &&
				generatorThread.ThreadState == System.Threading.ThreadState.Suspended)
				generatorThread.Resume();
			buttonPause.Enabled = true;
			labelWorking.Text = "Pracujem...";
			labelWorking.ForeColor = Color.MidnightBlue;
		}

		public void SetMinKomisioDni(int minKomisioDni) {
			SetLabel(this.labelMinKomisioDni, minKomisioDni.ToString());
		}
		
		private GeneratorStopReason stopReason;

		/// <summary>
		/// Records when the pause began and disables the buttons while stopping. Cancel resumes a
		/// suspended thread and sets Die, while any other reason clears Run and waits. Show and
		/// Save are re-enabled only if a schedule was found.
		/// </summary>
		public void StopGenerator(GeneratorStopReason stopReason) {
			startPauza = DateTime.Now;
			this.stopReason = stopReason;

			buttonShow.Enabled = false;
			buttonPause.Enabled = false;
			buttonCancel.Enabled = false;
			buttonSave.Enabled = false;

			if (stopReason == GeneratorStopReason.Cancel) {
				if (!m_Generator.m_bRunning && generatorThread != null &&
					generatorThread.ThreadState == System.Threading.ThreadState.Suspended)
					generatorThread.Resume();
				m_Generator.Die = true;
			} else {
				m_Generator.Run = false;
				WaitForSuspended();
			}
			buttonContinue.Enabled = true;
			buttonShow.Enabled = m_Generator.FoundRozvrh();
			buttonCancel.Enabled = true;
			buttonSave.Enabled = m_Generator.FoundRozvrh();
			buttonPause.Enabled = false;
			labelWorking.Text = "Pozastavené";
			labelWorking.ForeColor = Color.DarkRed;

			// Waits up to 10 × 100 ms for pending updates, pumping messages so the worker's
			// blocked Invoke calls can complete.
			for (int i = 0; i < 10; i++) {
				if (m_updatingUI <= 0)
					break;
				Console.WriteLine(m_updatingUI);
				Thread.Sleep(100);
				Application.DoEvents();
			}
		}

		private void WaitForSuspended() {
			try {
				// Polls every 10 ms while the generator reports that it is running. DoEvents is
				// needed because the worker may be blocked in Invoke waiting for this thread. A
				// NullReferenceException is logged rather than thrown.
				while (m_Generator != null && m_Generator != null &&
					m_Generator.m_bRunning && generatorThread != null &&
					generatorThread.IsAlive == true) {
					Thread.Sleep(10);
					Application.DoEvents();
				}
			} catch (NullReferenceException ex) {
				Tools.EvidujCrash(ex, "MaturitaProgress::WaitForSuspended");
			}
		}

		private void buttonShow_Click(object sender, System.EventArgs e) {
			Tools.EvidujRunLog("buttonShow_Click");

			// Stops the generator only if it is running, then shows the best schedule found so
			// far.
			if (m_Generator.Run) {
				StopGenerator(GeneratorStopReason.Show);
			}
			ShowKalendar();
		}

		private void ShowKalendar() {
			frmMaturitaKalendar maturitaKalendar = new frmMaturitaKalendar(m_Form, m_Generator.BestRozvrh(),
				false, maturitaParams.Termin);
			maturitaKalendar.ShowDialog(this);
			maturitaKalendar.Dispose();
		}
		/// <summary>
		/// Builds the calendar form without showing it, only to write the best schedule to the
		/// database.
		/// </summary>
		private void SaveKalendar() {
			frmMaturitaKalendar maturitaKalendar = new frmMaturitaKalendar(m_Form, m_Generator.BestRozvrh(),
				false, maturitaParams.Termin);
			maturitaKalendar.WriteToDatabase();
			evberaMessageBox.Show(this, "Rozpis maturít sa uložil do databázy.", "welnoZo - Oznam",
				MessageBoxButtons.OK, "ok");
		}

		private void buttonSave_Click(object sender, System.EventArgs e) {
			Tools.EvidujRunLog("buttonSave_Click");

			if (m_Generator.Run) {
				StopGenerator(GeneratorStopReason.Save);
			}
			SaveKalendar();
		}

		private void frmMaturitaProgress_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			Tools.EvidujRunLog("Progress_Closing");

			// Closing always sends Cancel, even after the Cancel button has already done so.
			StopGenerator(GeneratorStopReason.Cancel);
			Koniec = true;
		}
	}
}
