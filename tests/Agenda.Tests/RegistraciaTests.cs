using agenda2;
using MainTools;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Registrácia ostáva v platnosti: neregistrovaná kópia ostane neregistrovaná, nijaký kód neprejde.
/// </summary>
public class RegistraciaTests
{
	[Fact]
	public void NeregistrovanaKopiaOstavaNeregistrovana()
	{
		using var a = new AgendaStart();
		MainForm.InvalidateRegInfo();
		Assert.False(a.Form.IsRegistered());
		Assert.False(a.Form.IsRegistered(2008));
		Assert.False(a.Form.IsRegistered(MainForm.regmax));

		// kód, ktorý by vydal GetRegCodeTyp pre tento počítač, nesmie sedieť s uloženým
		// (ani s -1, ktoré IsRegPodlaTypu berie za chýbajúci kód)
		string skola = "Gymnázium Testovacia";
		foreach (string typ in new[] { "2007", "2008", "2009", "2010", "2011", "2012", "2013", "2014", "ZUS2014", "8", "6", "5", a.Form.m_DataManag.GetSchoolType() ?? "" })
		{
			int kod = Tools.GetRegCodeTyp(skola, Tools.GetCompCode(0), typ);
			Assert.False(kod >= -1 && kod <= 1000000000, "kód v rozsahu, ktorý sa dá zadať: " + kod);
			a.Form.m_UserRights.SetRegPodlaTypu(kod, skola, typ);
			Assert.False(a.Form.m_UserRights.IsRegPodlaTypu(typ, out int verzia), "prešiel typ " + typ);
		}
		// iba meno školy bez kódu
		a.Form.m_UserRights.GetRegistry().SetValue(a.Form.m_UserRights.GetRegKodPremennaPodlaTypu("2014"), -1);
		Assert.False(a.Form.m_UserRights.IsRegPodlaTypu("2014", out int v2));

		Assert.False(a.Form.IsRegistered());
		Assert.False(a.Form.IsRegistered(MainForm.regmax));
		Assert.Equal(0, MainForm.GetBestVerzia());
		Assert.Empty(a.Hlasenia);
	}
}
