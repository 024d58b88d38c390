/*
 * Stands in for MessageBox with a form built in code. Each Show overload resolves an icon, either
 * a system icon or a named PNG, and then calls Zobraz. Zobraz builds the form, shows it modally
 * and returns the clicked button's DialogResult. The constructor lays out the icon, the text and a
 * right-aligned button row, picks the default and Esc buttons, and may start a timer that closes
 * the form with the default result. DialogShowing is shared static state, set during each Zobraz
 * call and restored afterwards. talleNia and MainTools.evberaMessageBox expose the same static
 * methods under other names.
 */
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
		/// <summary>
		/// Created only when casMs &gt; 0; otherwise it stays null, which Dispose checks.
		/// </summary>
		private Timer m_casovac;

		/// <summary>
		/// Nacita vlastne ikony hlaseni (chybajuci obrazok je prazdny).
		/// </summary>
		public static void InitIcons()
		{
			// Only "ok" is preloaded here; other names are loaded on first use by IkonaVlastna and
			// cached in the same dictionary.
			m_ikony["ok"] = Tools.LoadBitmap("ok.png");
		}

		protected evberaMessageBox(string text, string caption, MessageBoxButtons buttons, Image ikona, MessageBoxDefaultButton defButton, int casMs, bool navrchu)
		{
			this.Text = caption == null ? "" : caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = navrchu;
			// navrchu drives both TopMost and ShowInTaskbar, so a message with no owner window
			// still appears above other windows and can be found in the taskbar.
			this.TopMost = navrchu;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AutoScaleMode = AutoScaleMode.Font;
			// KeyPreview lets the form's KeyDown handler see Ctrl+C even while a button has focus.
			this.KeyPreview = true;

			m_obrazok = new PictureBox();
			m_obrazok.SizeMode = PictureBoxSizeMode.AutoSize;
			m_obrazok.Image = ikona;
			m_obrazok.Location = new Point(12, 12);
			// With no icon, the picture box is still added but hidden, and the text starts at x =
			// 12.
			m_obrazok.Visible = ikona != null;
			this.Controls.Add(m_obrazok);

			m_text = new Label();
			m_text.AutoSize = true;
			Screen obrazovka = Screen.PrimaryScreen;
			// Text wraps at half the primary screen's working width, but never narrower than 400.
			// For example, a 1920-wide work area gives 960 and a 600-wide one gives 400. A height
			// of 0 leaves the height unbounded.
			m_text.MaximumSize = new Size(Math.Max(400, obrazovka == null ? 400 : obrazovka.WorkingArea.Width / 2), 0);
			m_text.Text = text == null ? "" : text;
			// With a 32-pixel icon the text starts at 12 + 32 + 12 = 56, leaving a 12-pixel gap on
			// each side of the icon.
			m_text.Location = new Point(ikona != null ? 12 + ikona.Width + 12 : 12, 14);
			this.Controls.Add(m_text);

			List<Button> zoznam = new List<Button>();
			// Any value not listed, including OK, yields a single OK button. So zoznam always has
			// at least one entry, which the layout, default-button and timer code below index
			// into.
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
			// rozlozenie: tlacidla pod textom, zarovnane vpravo
			int vyskaObsahu = Math.Max(m_text.Bottom, ikona != null ? m_obrazok.Bottom : 0);
			int sirkaTlacidiel = 0;
			foreach (Button b in zoznam)
			{
				// Each button takes its preferred size for its caption, widened to at least 80.
				// sirkaTlacidiel sums the widths plus a 6-pixel gap after each button.
				b.Size = b.GetPreferredSize(Size.Empty);
				b.Width = Math.Max(b.Width, 80);
				sirkaTlacidiel += b.Width + 6;
			}
			// The form is as wide as the text plus a 12 margin or the button row plus 18,
			// whichever is larger. For example, two 80-wide buttons give sirkaTlacidiel = 172, so
			// the width is at least 190.
			int sirka = Math.Max(m_text.Right + 12, sirkaTlacidiel + 18);
			// The start x right-aligns the row by adding back the trailing 6 gap counted in
			// sirkaTlacidiel. With sirka = 190 and two 80-wide buttons, x = 190 - 12 - 172 + 6 =
			// 12, and the second button ends at 12 + 80 + 6 + 80 = 178, which is 12 from the right
			// edge.
			int x = sirka - 12 - sirkaTlacidiel + 6;
			// Buttons sit 18 pixels below whichever of the text or the icon reaches lower.
			int y = vyskaObsahu + 18;
			foreach (Button b in zoznam)
			{
				b.Location = new Point(x, y);
				x += b.Width + 6;
				this.Controls.Add(b);
			}
			// Client height is the button row's top plus the first button's height plus a 12
			// margin.
			this.ClientSize = new Size(sirka, y + zoznam[0].Height + 12);

			// Button2 and Button3 map to indices 1 and 2, and any other value maps to 0. An index
			// past the list, such as Button3 with YesNo, falls back to the first button.
			int def = defButton == MessageBoxDefaultButton.Button2 ? 1 : (defButton == MessageBoxDefaultButton.Button3 ? 2 : 0);
			if (def >= zoznam.Count) def = 0;
			this.AcceptButton = zoznam[def];
			// Focus starts on the default button, and the same button answers Enter through
			// AcceptButton.
			this.ActiveControl = zoznam[def];

			// Esc zavrie ako Zrusit / Nie, ak take tlacidlo je; pri jedinom OK ako OK
			Button zrus = null;
			// Each button set above has at most one Cancel button, so this either finds it or
			// leaves zrus null.
			foreach (Button b in zoznam)
				if (b.DialogResult == DialogResult.Cancel) zrus = b;
			if (zrus == null && zoznam.Count == 1) zrus = zoznam[0];
			if (zrus != null) this.CancelButton = zrus;
			// With YesNo or AbortRetryIgnore there is no cancel button. Esc then does nothing and
			// the title-bar close box is removed, so the user must press a button.
			this.ControlBox = zrus != null;

			// A zero or negative time means no automatic closing.
			if (casMs > 0)
			{
				m_casovac = new Timer();
				m_casovac.Interval = casMs;
				m_casovac.Tick += delegate(object sender, EventArgs e)
				{
					m_casovac.Stop();
					// The timeout returns the default button's result as if it had been pressed.
					// For example, YesNo with Button2 returns No.
					this.DialogResult = zoznam[def].DialogResult;
					this.Close();
				};
				// The timer starts on Shown, so the countdown runs from when the message becomes
				// visible rather than from construction.
				this.Shown += delegate(object sender, EventArgs e) { m_casovac.Start(); };
			}
			this.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				// Ctrl+C skopiruje text hlasenia
				if (e.Control && e.KeyCode == Keys.C)
				{
					// Clipboard errors are swallowed so that copying never disturbs the message.
					// The copied text is the caption, a blank line, then the message.
					try { Clipboard.SetText(this.Text + "\r\n\r\n" + m_text.Text); } catch { }
				}
			};
		}

		private Button Tlacidlo(string text, DialogResult dr)
		{
			Button b = new Button();
			b.Text = text;
			b.DialogResult = dr;
			return b;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the timer created in the constructor; the base call disposes the form and
			// its child controls.
			if (disposing && m_casovac != null)
			{
				m_casovac.Dispose();
				m_casovac = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns a new bitmap on each call. None and any unlisted value give null, which hides
		/// the picture box and moves the text left.
		/// </summary>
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

		/// <summary>
		/// A null name gives no icon. Otherwise name + ".png" is loaded on first use, and whatever
		/// Tools.LoadBitmap returns is cached, so each name is loaded at most once.
		/// </summary>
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

		/// <summary>
		/// Every Show overload ends here. The form is shown modally and disposed when ShowDialog
		/// returns.
		/// </summary>
		private static DialogResult Zobraz(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, Image ikona, MessageBoxDefaultButton defButton, int casMs, bool navrchu)
		{
			// The previous value is restored in finally rather than cleared. A message opened
			// while another is showing therefore leaves DialogShowing true until the outer one
			// closes, even if ShowDialog throws.
			bool predtym = DialogShowing;
			DialogShowing = true;
			try
			{
				using (evberaMessageBox frm = new evberaMessageBox(text, caption, buttons, ikona, defButton, casMs, navrchu))
				{
					if (owner == null)
					{
						// Without an owner the form is centred on the screen, since CenterParent
						// has no parent to use.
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

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int casMs)
		{
			// Forwards to the owner overload with a null owner, so the message is centred on the
			// screen.
			return Show(null, text, caption, buttons, icon, casMs);
		}

		public static DialogResult Show(IWin32Window owner, string text)
		{
			return Show(owner, text, "");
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

	/// <summary>
	/// To iste hlasenie pod menom talleNia (tak ho volaju starsie formulare); vsetky Show zdedi.
	/// </summary>
	public class talleNia : evberaMessageBox
	{
		/// <summary>
		/// The private constructor prevents creating instances under this name; it exists only
		/// because the base class's one constructor needs arguments.
		/// </summary>
		private talleNia()
			: base("", "", MessageBoxButtons.OK, null, MessageBoxDefaultButton.Button1, 0, false)
		{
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
		/// <summary>
		/// Private for the same reason as in talleNia: the class only re-exposes the inherited
		/// static Show methods.
		/// </summary>
		private evberaMessageBox()
			: base("", "", MessageBoxButtons.OK, null, MessageBoxDefaultButton.Button1, 0, false)
		{
		}
	}
}
