/*
 * Converts between a small subset of HTML and the RichTextBox's formatted text. AddHTML scans the
 * markup one character at a time, collecting plain text in a buffer. Zapis flushes that buffer
 * through PridajText, using the style in effect before each tag. GetHTML goes the other way: it
 * selects each character to read its font style and emits tags wherever the style changes. It then
 * restores the user's original selection.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace HtmlRichText
{
	/// <summary>
	/// RichTextBox, ktory nacita a vrati text ako jednoduche HTML: odstavce (p, br) a tucne,
	/// sikme a podciarknute pismo (b, strong, i, em, u). Ostatne znacky sa vynechaju.
	/// </summary>
	public class HtmlRichTextBox : RichTextBox
	{
		/// <summary>
		/// Prida HTML na koniec textu.
		/// </summary>
		public void AddHTML(string html)
		{
			if (string.IsNullOrEmpty(html))
				return;
			// These are nesting counters, not flags, so in <b><b>x</b>y</b> the y stays bold.
			// Math.Max keeps stray closing tags from driving a counter negative.
			int bold = 0, italic = 0, underline = 0;
			StringBuilder text = new StringBuilder();
			int i = 0;
			while (i < html.Length)
			{
				if (html[i] == '<')
				{
					int koniec = html.IndexOf('>', i);
					if (koniec < 0)
						koniec = html.Length - 1;
					string tag = html.Substring(i + 1, koniec - i - 1).Trim().ToLower();
					i = koniec + 1;
					bool zatvaraci = tag.StartsWith("/");
					if (zatvaraci)
						tag = tag.Substring(1).Trim();
					// The tag name ends at the first space, slash or whitespace, so "br/" reads as
					// "br" and "p class=x" reads as "p".
					int medzera = tag.IndexOfAny(new char[] { ' ', '/', '\t', '\r', '\n' });
					string meno = medzera >= 0 ? tag.Substring(0, medzera) : tag;
					// text pred znackou sa zapise este v starom style
					Zapis(text, bold, italic, underline);
					switch (meno)
					{
						case "b":
						case "strong":
							bold = Math.Max(0, bold + (zatvaraci ? -1 : 1));
							break;
						case "i":
						case "em":
							italic = Math.Max(0, italic + (zatvaraci ? -1 : 1));
							break;
						case "u":
							underline = Math.Max(0, underline + (zatvaraci ? -1 : 1));
							break;
						case "br":
							PridajText("\n", FontStyle.Regular);
							break;
						case "p":
						case "div":
							// An opening p or div only breaks the line when the control already
							// has text that doesn't end in a newline. This means leading or
							// repeated paragraphs add no blank lines, and closing tags are
							// ignored.
							if (!zatvaraci && TextLength > 0 && !Text.EndsWith("\n"))
								PridajText("\n", FontStyle.Regular);
							break;
					}
				}
				else
				{
					char c = html[i];
					// ako v HTML: riadkovanie a medzery su jedna medzera
					if (c == '\r' || c == '\n' || c == '\t' || c == ' ')
					{
						// When the buffer is empty, the check uses the control's existing text.
						// For example, "\n a  b" added to an empty box yields "a b".
						bool predtymMedzera = text.Length > 0 ? text[text.Length - 1] == ' ' : (TextLength == 0 || Text.EndsWith("\n") || Text.EndsWith(" "));
						if (!predtymMedzera)
							text.Append(' ');
					}
					else
						text.Append(c);
					i++;
				}
			}
			// Flushes the text that follows the last tag.
			Zapis(text, bold, italic, underline);
		}

		private void Zapis(StringBuilder text, int bold, int italic, int underline)
		{
			if (text.Length == 0)
				return;
			FontStyle style = FontStyle.Regular;
			if (bold > 0) style |= FontStyle.Bold;
			if (italic > 0) style |= FontStyle.Italic;
			if (underline > 0) style |= FontStyle.Underline;
			// Entities are decoded only after whitespace has been collapsed, so an encoded space
			// survives.
			PridajText(WebUtility.HtmlDecode(text.ToString()), style);
			text.Length = 0;
		}

		private void PridajText(string s, FontStyle style)
		{
			SelectionStart = TextLength;
			SelectionLength = 0;
			// The font is set before the text is inserted, so the new text takes this style.
			SelectionFont = new Font(Font, style);
			SelectedText = s;
		}

		/// <summary>
		/// Vrati text ako HTML. celyDokument obali vysledok do html/body, odstavce da kazdy riadok
		/// do p (inak su riadky oddelene br).
		/// </summary>
		public string GetHTML(bool celyDokument, bool odstavce)
		{
			StringBuilder sb = new StringBuilder();
			if (celyDokument)
				sb.Append("<html><body>\n");
			string text = Text;
			int povodnyStart = SelectionStart;
			int povodnaDlzka = SelectionLength;
			string[] riadky = text.Split('\n');
			int pos = 0;
			for (int r = 0; r < riadky.Length; r++)
			{
				string riadok = riadky[r];
				if (odstavce)
					sb.Append("<p>");
				FontStyle aktualny = FontStyle.Regular;
				for (int k = 0; k < riadok.Length; k++)
				{
					Select(pos + k, 1);
					FontStyle style = SelectionFont != null ? SelectionFont.Style : FontStyle.Regular;
					if (style != aktualny)
					{
						// Every style change closes all open tags and reopens the new set. For
						// example, going from bold to bold italic writes </b><b><i>.
						Zatvor(sb, aktualny);
						Otvor(sb, style);
						aktualny = style;
					}
					sb.Append(WebUtility.HtmlEncode(riadok[k].ToString()));
				}
				// Tags are closed at the end of each line, so they never span a br or p.
				Zatvor(sb, aktualny);
				if (odstavce)
					sb.Append("</p>\n");
				else if (r < riadky.Length - 1)
					sb.Append("<br>\n");
				// The +1 skips the newline removed by Split. For "ab\ncd", the second line starts
				// at offset 3.
				pos += riadok.Length + 1;
			}
			Select(povodnyStart, povodnaDlzka);
			if (celyDokument)
				sb.Append("</body></html>\n");
			return sb.ToString();
		}

		private static void Otvor(StringBuilder sb, FontStyle style)
		{
			if ((style & FontStyle.Bold) != 0) sb.Append("<b>");
			if ((style & FontStyle.Italic) != 0) sb.Append("<i>");
			if ((style & FontStyle.Underline) != 0) sb.Append("<u>");
		}

		private static void Zatvor(StringBuilder sb, FontStyle style)
		{
			// Tags close in the reverse of Otvor's order, so they nest properly.
			if ((style & FontStyle.Underline) != 0) sb.Append("</u>");
			if ((style & FontStyle.Italic) != 0) sb.Append("</i>");
			if ((style & FontStyle.Bold) != 0) sb.Append("</b>");
		}
	}
}
