using System.Linq;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Neregistrovaný program (úlohy samé skúšajú testy ich obrazoviek a príkazov za kontrolou registrácie): výber položky ľavého
/// panela (controlHlavnyLavyPanel.MainBarSelectItem) a klik na položku ribbonu (MC.FindPolozka(key), jej Click).
/// </summary>
public class ObrazovkyPrikazyTests
{
	/// <summary>Hlásenia a dialógy sa skúšajú bez ukázaného okna: Mono po zrušení ukázaného hlavného okna predchádzajúceho testu
	/// niekedy nájde jeho handle ako vlastníka dialógu (ObjectDisposedException v ShowDialog).</summary>
	private static AgendaStart Spusti(bool ukaz = true) => AgendaStart.Spusti(ukaz);

	/// <summary>Obrazovku plnej verzie neregistrovaný program odmietne (okno FullVersion).</summary>
	[Theory]
	[InlineData("ItemVysvedcenia", "FullVersion", "dostupná iba v registrovanej verzii")]
	public void PolozkaLavehoPanelaOznami(string key, string okno, string text)
	{
		using var a = Spusti(false);
		a.Form.HLP.MainBarSelectItem(key);
		Assert.Contains(a.Hlasenia, h => h.StartsWith(okno + " ") && h.Contains(text));
	}

	/// <summary>Príkaz ribbonu v neregistrovanom programe: hlásenie, ktoré kód vypočíta, keď úloha nemá čo urobiť, alebo odmietnutie plnej verzie.</summary>
	[Theory]
	[InlineData("VersionCheck", "evberaMessageBox", "Nepodarilo sa spojiť so serverom")]
	[InlineData("MaturitaGenerCisloProtokoluOznaceni001", "evberaMessageBox", "Nie sú označení žiadni maturanti.")]
	[InlineData("MaturitaGenerCisloProtokoluPoTriedach", "evberaMessageBox", "nie sú žiadni maturanti")]
	[InlineData("ImportFotky", "evberaMessageBox", "Vyberte si textový súbor")]
	[InlineData("ImportTELVOTOR", "MsgHelp", "")]
	[InlineData("RychlaTlac", "evberaMessageBox", "Rýchla tlač je možná iba pri zobrazenom zozname.")]
	[InlineData("GenerPoukazy", "MsgHelp", "Poukazy môžete generovať iba pre školský rok")]
	[InlineData("ExportISIC", "Form", "IČO školy")]
	public void PrikazRibbonuOtvoriOkno(string key, string okno, string text)
	{
		using var a = Spusti(false);
		AgendaMenuItem p = a.Form.MC.FindPolozka(key);
		Assert.NotNull(p);
		((BaseItem)p.m_control).RaiseClick();
		Assert.Contains(a.Hlasenia, h => h.StartsWith(okno + " ") && h.Contains(text));
	}
}
