using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// Hlasenie programu: maly formular s ikonou, textom a tlacidlami ako MessageBox, navyse
	/// vlastne ikony (napr. "ok"), samozatvorenie po case a zobrazenie navrchu.
	/// </summary>
	public class evberaMessageBox : Form
	{
		// vlastne ikony podla mena, nacitane v InitIcons
		private static Dictionary<string, Image> m_ikony = new Dictionary<string, Image>();

		// prave je zobrazene nejake hlasenie
		public static bool DialogShowing = false;

		private Label m_text;
		private PictureBox m_obrazok;
		private FlowLayoutPanel m_tlacidla;
		private Timer m_casovac;

		/// <summary>
		/// Nacita vlastne ikony hlaseni (chybajuci obrazok je prazdny).
		/// </summary>
		public static void InitIcons()
		{
			m_ikony["ok"] = Tools.LoadBitmap("ok.png");
		}

		protected evberaMessageBox(string text, string caption, MessageBoxButtons buttons, Image ikona, MessageBoxDefaultButton defButton, int casMs, bool navrchu)
		{
			this.Text = caption == null ? "" : caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = navrchu;
			this.TopMost = navrchu;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.KeyPreview = true;

			TableLayoutPanel tab = new TableLayoutPanel();
			tab.AutoSize = true;
			tab.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tab.ColumnCount = 2;
			tab.RowCount = 2;
			tab.Padding = new Padding(10);
			tab.Dock = DockStyle.Fill;

			m_obrazok = new PictureBox();
			m_obrazok.SizeMode = PictureBoxSizeMode.AutoSize;
			m_obrazok.Image = ikona;
			m_obrazok.Margin = new Padding(0, 0, 10, 0);
			m_obrazok.Visible = ikona != null;
			tab.Controls.Add(m_obrazok, 0, 0);

			m_text = new Label();
			m_text.AutoSize = true;
			m_text.MaximumSize = new Size(Math.Max(400, Screen.PrimaryScreen.WorkingArea.Width / 2), 0);
			m_text.Text = text == null ? "" : text;
			m_text.Margin = new Padding(0, 5, 0, 15);
			tab.Controls.Add(m_text, 1, 0);

			m_tlacidla = new FlowLayoutPanel();
			m_tlacidla.AutoSize = true;
			m_tlacidla.FlowDirection = FlowDirection.RightToLeft;
			m_tlacidla.Dock = DockStyle.Right;
			m_tlacidla.Anchor = AnchorStyles.Right;
			tab.Controls.Add(m_tlacidla, 0, 1);
			tab.SetColumnSpan(m_tlacidla, 2);
			this.Controls.Add(tab);

			List<Button> zoznam = new List<Button>();
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel:
					zoznam.Add(Tlacidlo("OK", DialogResult.OK));
					zoznam.Add(Tlacidlo("Zrušiť", DialogResult.Cancel));
					break;
				case MessageBoxButtons.AbortRetryIgnore:
					zoznam.Add(Tlacidlo("Prerušiť", DialogResult.Abort));
					zoznam.Add(Tlacidlo("Opakovať", DialogResult.Retry));
					zoznam.Add(Tlacidlo("Ignorovať", DialogResult.Ignore));
					break;
				case MessageBoxButtons.YesNoCancel:
					zoznam.Add(Tlacidlo("Áno", DialogResult.Yes));
					zoznam.Add(Tlacidlo("Nie", DialogResult.No));
					zoznam.Add(Tlacidlo("Zrušiť", DialogResult.Cancel));
					break;
				case MessageBoxButtons.YesNo:
					zoznam.Add(Tlacidlo("Áno", DialogResult.Yes));
					zoznam.Add(Tlacidlo("Nie", DialogResult.No));
					break;
				case MessageBoxButtons.RetryCancel:
					zoznam.Add(Tlacidlo("Opakovať", DialogResult.Retry));
					zoznam.Add(Tlacidlo("Zrušiť", DialogResult.Cancel));
					break;
				default:
					zoznam.Add(Tlacidlo("OK", DialogResult.OK));
					break;
			}
			// FlowDirection.RightToLeft: pridavame od posledneho
			for (int i = zoznam.Count - 1; i >= 0; i--)
				m_tlacidla.Controls.Add(zoznam[i]);

			int def = defButton == MessageBoxDefaultButton.Button2 ? 1 : (defButton == MessageBoxDefaultButton.Button3 ? 2 : 0);
			if (def >= zoznam.Count) def = 0;
			this.AcceptButton = zoznam[def];
			this.ActiveControl = zoznam[def];

			// Esc zavrie ako Zrusit / Nie, ak take tlacidlo je; pri jedinom OK ako OK
			Button zrus = null;
			foreach (Button b in zoznam)
				if (b.DialogResult == DialogResult.Cancel) zrus = b;
			if (zrus == null && zoznam.Count == 1) zrus = zoznam[0];
			if (zrus != null) this.CancelButton = zrus;
			this.ControlBox = zrus != null;

			if (casMs > 0)
			{
				m_casovac = new Timer();
				m_casovac.Interval = casMs;
				m_casovac.Tick += delegate(object sender, EventArgs e)
				{
					m_casovac.Stop();
					this.DialogResult = zoznam[def].DialogResult;
					this.Close();
				};
				this.Shown += delegate(object sender, EventArgs e) { m_casovac.Start(); };
			}
			this.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				// Ctrl+C skopiruje text hlasenia
				if (e.Control && e.KeyCode == Keys.C)
				{
					try { Clipboard.SetText(this.Text + "\r\n\r\n" + m_text.Text); } catch { }
				}
			};
		}

		private Button Tlacidlo(string text, DialogResult dr)
		{
			Button b = new Button();
			b.Text = text;
			b.DialogResult = dr;
			b.AutoSize = true;
			b.MinimumSize = new Size(80, 0);
			return b;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_casovac != null)
			{
				m_casovac.Dispose();
				m_casovac = null;
			}
			base.Dispose(disposing);
		}

		private static Image IkonaSystem(MessageBoxIcon icon)
		{
			switch (icon)
			{
				// Hand = Stop = Error, Exclamation = Warning, Asterisk = Information
				case MessageBoxIcon.Hand: return SystemIcons.Error.ToBitmap();
				case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
				case MessageBoxIcon.Exclamation: return SystemIcons.Warning.ToBitmap();
				case MessageBoxIcon.Asterisk: return SystemIcons.Information.ToBitmap();
			}
			return null;
		}

		private static Image IkonaVlastna(string meno)
		{
			if (meno == null) return null;
			Image img;
			if (!m_ikony.TryGetValue(meno, out img))
			{
				img = Tools.LoadBitmap(meno + ".png");
				m_ikony[meno] = img;
			}
			return img;
		}

		private static DialogResult Zobraz(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, Image ikona, MessageBoxDefaultButton defButton, int casMs, bool navrchu)
		{
			bool predtym = DialogShowing;
			DialogShowing = true;
			try
			{
				using (evberaMessageBox frm = new evberaMessageBox(text, caption, buttons, ikona, defButton, casMs, navrchu))
				{
					if (owner == null)
					{
						frm.StartPosition = FormStartPosition.CenterScreen;
						return frm.ShowDialog();
					}
					return frm.ShowDialog(owner);
				}
			}
			finally
			{
				DialogShowing = predtym;
			}
		}

		public static DialogResult Show(string text)
		{
			return Zobraz(null, text, "", MessageBoxButtons.OK, null, MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(string text, string caption)
		{
			return Zobraz(null, text, caption, MessageBoxButtons.OK, null, MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(string text, string caption, MessageBoxIcon icon)
		{
			return Zobraz(null, text, caption, MessageBoxButtons.OK, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, false);
		}

		/// <summary>
		/// navrchu: hlasenie bez hlavneho okna (start, koniec programu) ide nad ostatne okna.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxIcon icon, bool navrchu)
		{
			return Zobraz(null, text, caption, MessageBoxButtons.OK, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, navrchu);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Zobraz(null, text, caption, buttons, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool navrchu)
		{
			return Zobraz(null, text, caption, buttons, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, navrchu);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return Zobraz(owner, text, caption, MessageBoxButtons.OK, null, MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxIcon icon)
		{
			return Zobraz(owner, text, caption, MessageBoxButtons.OK, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return Zobraz(owner, text, caption, buttons, null, MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Zobraz(owner, text, caption, buttons, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
		{
			return Zobraz(owner, text, caption, buttons, IkonaSystem(icon), defButton, 0, false);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool navrchu)
		{
			return Zobraz(owner, text, caption, buttons, IkonaSystem(icon), MessageBoxDefaultButton.Button1, 0, navrchu);
		}

		/// <summary>
		/// casMs: hlasenie sa samo zavrie po case (ako stlacenie predvoleneho tlacidla).
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int casMs)
		{
			return Zobraz(owner, text, caption, buttons, IkonaSystem(icon), MessageBoxDefaultButton.Button1, casMs, false);
		}

		/// <summary>
		/// ikona: meno vlastnej ikony (napr. "ok").
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, string ikona)
		{
			return Zobraz(owner, text, caption, buttons, IkonaVlastna(ikona), MessageBoxDefaultButton.Button1, 0, false);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, string ikona, int casMs)
		{
			return Zobraz(owner, text, caption, buttons, IkonaVlastna(ikona), MessageBoxDefaultButton.Button1, casMs, false);
		}
	}
}

namespace MainTools
{
	/// <summary>
	/// To iste hlasenie pod menom MainTools.evberaMessageBox (tak ho volaju triedy v MainTools
	/// a niektore ovladace); vsetky Show zdedi.
	/// </summary>
	public class evberaMessageBox : agenda2.evberaMessageBox
	{
		private evberaMessageBox()
			: base("", "", MessageBoxButtons.OK, null, MessageBoxDefaultButton.Button1, 0, false)
		{
		}
	}
}
