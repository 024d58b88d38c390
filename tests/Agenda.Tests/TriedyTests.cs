/*
 * Saves classes through frmTrieda the way its OK button does: UlozTriedu fills a new row and the
 * code box, then returns the result of OnOK. The test checks which names and codes are rejected,
 * the messages gathered in a.Hlasenia in that order, and then the rows reloaded from the database.
 */
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Zoznam tried: pravidlá, podľa ktorých dialóg triedy uloží alebo odmietne triedu.
/// </summary>
public class TriedyTests
{
	private static TextBox EditCislo(frmTrieda t)
	{
		// editCislo is not public, so it is read by reflection. The code is set both in the row
		// and in this box.
		return (TextBox)typeof(frmTrieda).GetField("editCislo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t);
	}

	/// <summary>Pravidlá kódu triedy v dialógu: povinný názov, iba A–Z a 0–9, najviac päť znakov, jedinečný.</summary>
	[Fact]
	public void DialogTriedyOdmietneNespravnyKod()
	{
		using var a = new AgendaStart();
		// The table starts empty, so the duplicate check sees only classes saved here.
		Assert.Equal(0, a.Form.GetDataSet().Trieda.Rows.Count);
		Assert.True(UlozTriedu(a, "1.A", "1A"));

		Assert.False(UlozTriedu(a, "", "2A"));
		Assert.False(UlozTriedu(a, "2.A", "2-A"));
		Assert.False(UlozTriedu(a, "2.A", "ŠA"));
		Assert.False(UlozTriedu(a, "2.A", "ABCDEF"));
		// "1A" is refused because class 1.A already has it.
		Assert.False(UlozTriedu(a, "2.A", "1A"));
		Assert.Collection(a.Hlasenia,
			h => Assert.Contains("Názov triedy je povinný údaj.", h),
			h => Assert.Contains("nesmie obsahovať tieto znaky: -", h),
			h => Assert.Contains("nesmie obsahovať tieto znaky: Š", h),
			h => Assert.Contains("nesmie mať viac ako päť znakov", h),
			h => Assert.Contains("Takýto kód triedy už má trieda 1.A", h));

		Assert.True(UlozTriedu(a, "2.A", "2A"));
		// The table is cleared and filled again, so the count of 2 (1A and 2A) comes from the
		// database, not from rows held in memory.
		a.Form.GetDataSet().Trieda.Clear();
		Assert.True(a.Form.m_DataManag.Fill("Trieda"));
		Assert.Equal(2, a.Form.GetDataSet().Trieda.Rows.Count);
	}

	private static bool UlozTriedu(AgendaStart a, string meno, string kod)
	{
		var dlg = new frmTrieda(a.Form);
		dlg.AddNew();
		dlg.m_bNew = true;
		dlg.SetBindings();
		dlg.m_DataRow["Meno"] = meno;
		dlg.m_DataRow["p_rocnik"] = 1;
		dlg.m_DataRow["p_cislo"] = kod;
		EditCislo(dlg).Text = kod;
		bool ok = dlg.OnOK(false);
		// On rejection, the pending edits of the row are cancelled before the bindings are
		// cleared.
		if (!ok) dlg.m_DataRow.CancelEdit();
		dlg.ClearBindings();
		dlg.Dispose();
		return ok;
	}
}
