// Stand-in for the ShellLib helper library: ShellAutoComplete gives an edit box (by its
// window handle) automatic completion from a list of strings, done with the Windows Forms
// auto-complete of TextBox and ComboBox.
using System;
using System.Collections;
using System.Windows.Forms;

namespace ShellLib
{
	// zoznam retazcov na doplnanie
	public class SourceCustomList
	{
		public string[] StringList { get; set; } = new string[0];

		public void Reset()
		{
			StringList = new string[0];
		}
	}

	public class ShellAutoComplete
	{
		public IntPtr EditHandle { get; set; } = IntPtr.Zero;
		public object ListSource { get; set; }

		private string[] Retazce()
		{
			SourceCustomList scl = ListSource as SourceCustomList;
			if (scl != null)
				return scl.StringList ?? new string[0];
			string[] pole = ListSource as string[];
			if (pole != null)
				return pole;
			ArrayList l = new ArrayList();
			IEnumerable e = ListSource as IEnumerable;
			if (e != null)
				foreach (object o in e)
					l.Add(Convert.ToString(o));
			return (string[])l.ToArray(typeof(string));
		}

		// zapne alebo vypne doplnanie v okne EditHandle
		public void SetAutoComplete(bool enable)
		{
			Control c = EditHandle != IntPtr.Zero ? Control.FromHandle(EditHandle) : null;
			if (c == null)
				return;
			AutoCompleteStringCollection zdroj = new AutoCompleteStringCollection();
			if (enable)
				zdroj.AddRange(Retazce());
			TextBox tb = c as TextBox;
			if (tb != null)
			{
				tb.AutoCompleteCustomSource = zdroj;
				tb.AutoCompleteSource = enable ? AutoCompleteSource.CustomSource : AutoCompleteSource.None;
				tb.AutoCompleteMode = enable ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
				return;
			}
			ComboBox cb = c as ComboBox;
			if (cb != null)
			{
				cb.AutoCompleteCustomSource = zdroj;
				cb.AutoCompleteSource = enable ? AutoCompleteSource.CustomSource : AutoCompleteSource.None;
				cb.AutoCompleteMode = enable ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
			}
		}
	}
}
