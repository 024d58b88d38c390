/*
 * Adds clickable links to a read-only RichTextBox and shows such a box in a message window.
 * InsertLink writes the link text and records its start and length. Mouse clicks and moves test
 * the character under the pointer against those ranges. A click raises LinkClicked, which
 * RichTextMessageBox passes to the main form's tip handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// RichTextBox, do ktoreho mozno vlozit odkaz (modry podciarknuty text). Klik na odkaz vyvola
	/// udalost LinkClicked s textom odkazu, rovnako ako klik na rozpoznanu URL.
	/// </summary>
	public class RichTextBoxOdkaz : RichTextBox
	{
		private class Odkaz
		{
			public int m_zaciatok;
			public int m_dlzka;
			public string m_text;
		}

		private List<Odkaz> m_odkazy = new List<Odkaz>();

		public RichTextBoxOdkaz()
		{
			this.ReadOnly = true;
			this.BorderStyle = BorderStyle.None;
			this.BackColor = Color.White;
		}

		/// <summary>
		/// Vlozi text odkazu na danu poziciu.
		/// </summary>
		public void InsertLink(string text, int pozicia)
		{
			// A position past the end is clamped to the end, so 50 in a 20-character text inserts
			// at 20, and a negative one goes to 0.
			pozicia = Math.Max(0, Math.Min(pozicia, TextLength));
			bool readOnly = ReadOnly;
			// ReadOnly is lifted for the insertion and set back to its earlier value afterwards.
			ReadOnly = false;
			Select(pozicia, 0);
			SelectedText = text;
			Select(pozicia, text.Length);
			SelectionColor = Color.Blue;
			Font f = SelectionFont != null ? SelectionFont : Font;
			// Underline is added to the existing style of the inserted text rather than replacing
			// it.
			SelectionFont = new Font(f, f.Style | FontStyle.Underline);
			Select(pozicia + text.Length, 0);
			ReadOnly = readOnly;

			// The range is stored as it stands at insertion time, for example start 5 and length 4
			// cover characters 5 to 8.
			Odkaz o = new Odkaz();
			o.m_zaciatok = pozicia;
			o.m_dlzka = text.Length;
			o.m_text = text;
			m_odkazy.Add(o);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// novy text odkazy rusi (InsertLink ich prida znova)
			if (TextLength == 0)
				m_odkazy.Clear();
			base.OnTextChanged(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// GetCharIndexFromPosition gives the nearest character, and the first stored range
			// containing it wins.
			int index = GetCharIndexFromPosition(e.Location);
			foreach (Odkaz o in m_odkazy)
			{
				if (index >= o.m_zaciatok && index < o.m_zaciatok + o.m_dlzka)
				{
					OnLinkClicked(new LinkClickedEventArgs(o.m_text));
					break;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int index = GetCharIndexFromPosition(e.Location);
			bool nadOdkazom = false;
			foreach (Odkaz o in m_odkazy)
			{
				if (index >= o.m_zaciatok && index < o.m_zaciatok + o.m_dlzka)
				{
					nadOdkazom = true;
					break;
				}
			}
			Cursor = nadOdkazom ? Cursors.Hand : Cursors.IBeam;
		}
	}

	/// <summary>
	/// Okno so spravou vo formatovanom texte (rtb) a tlacidlom OK.
	/// </summary>
	public class RichTextMessageBox : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		public RichTextBoxOdkaz rtb;
		private Button btnOK;

		public RichTextMessageBox(MainForm aForm)
		{
			m_Form = aForm;
			this.rtb = new RichTextBoxOdkaz();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.rtb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtb.Location = new Point(8, 8);
			this.rtb.Size = new Size(464, 280);
			this.rtb.Name = "rtb";
			this.rtb.LinkClicked += new LinkClickedEventHandler(this.rtb_LinkClicked);
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(392, 296);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.AcceptButton = this.btnOK;
			// Escape closes the window the same way as OK.
			this.CancelButton = this.btnOK;
			this.BackColor = Color.White;
			this.ClientSize = new Size(480, 328);
			this.Controls.Add(this.rtb);
			this.Controls.Add(this.btnOK);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "evbeRa Agenda";
			this.ResumeLayout(false);
		}

		private void rtb_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// Link clicks are ignored unless the main form and its m_TipDna are set.
			if (m_Form != null && m_Form.m_TipDna != null)
				m_Form.m_TipDna.Klik(e);
		}
	}
}
