/*
 * Nine kinds: None as 0, then eight input types such as Text, Date and Button.
 */
using System;
using System.Windows.Forms;

namespace agenda2
{
	public enum HromadnyPrikazType
	{
		None = 0,
		JanusCombo = 1,
		Text = 2,
		Combo = 3,
		Date = 4,
		DateTime = 5,
		ListView = 6,
		CheckBox = 7,
		Button = 8
	}
}
