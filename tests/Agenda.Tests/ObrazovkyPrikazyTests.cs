using System.Data;
using System.Linq;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Ľavý panel (B1–B85) a príkazy ribbonu (C): výber položky tak, ako ho robí klik (controlHlavnyLavyPanel.MainBarSelectItem),
/// klik na položku ribbonu (MC.FindPolozka(key), jej Click). Program ostáva neregistrovaný: funkcie plnej verzie odmietne.
/// </summary>
public class ObrazovkyPrikazyTests
{
	private static string ViazanaTabulka(Janus.Windows.GridEX.GridEX g)
	{
		if (g.DataSource is DataTable t) return t.TableName;
		if (g.DataSource is DataView v) return v.Table.TableName;
		if (g.DataSource is DataSet) return g.DataMember;
		return null;
	}

	/// <summary>Hlásenia a dialógy sa skúšajú bez ukázaného okna: Mono po zrušení ukázaného hlavného okna predchádzajúceho testu
	/// niekedy nájde jeho handle ako vlastníka dialógu (ObjectDisposedException v ShowDialog).</summary>
	private static AgendaStart Spusti(bool ukaz = true) => AgendaStart.Spusti(ukaz);

	/// <summary>Obrazovka ukáže svoj typ (m_currentlyShowing) a tabuľku v hlavnej mriežke.</summary>
	[Theory]
	[InlineData("ItemUdalosti", 4, null)]
	[InlineData("ItemKruzokStudent", 5, null)]
	[InlineData("ItemArchiv", 0, "PrintLog")]
	[InlineData("ItemKarty", 0, "Student")]
	[InlineData("ItemKniznica", 0, "Kniznica")]
	[InlineData("ItemKruzok", 0, "Kruzok")]
	[InlineData("ItemMaturity", 0, "Maturita")]
	[InlineData("ItemOtherUcitelia", 0, "Ucitel")]
	[InlineData("ItemPohlavie", 0, "Pohlavie")]
	[InlineData("ItemPredmety", 0, "Predmet")]
	[InlineData("ItemSkladUcebnic", 0, "SkladUcebnic")]
	[InlineData("ItemUraz", 0, "Uraz")]
	[InlineData("ItemZriadRocnikStatistikaDochadzka", 0, "ZriadRocnikStatistika")]
	[InlineData("ItemZriadRocnikStatistikaKlasifikacia", 0, "ZriadRocnikStatistika")]
	[InlineData("ItemZriadRocnikStatistikaProspech", 0, "ZriadRocnikStatistika")]
	[InlineData("ItemZriadRocnikStatistikaSpravanie", 0, "ZriadRocnikStatistika")]
	public void PolozkaLavehoPanelaUkazeObrazovku(string key, int typ, string tabulka)
	{
		using var a = Spusti();
		Assert.True(a.Form.HLP.MainBarSelectItem(key));
		Assert.Empty(a.Hlasenia);
		Assert.Equal(key, a.Form.MainBarLastSelectedItem);
		if (typ != 0) Assert.Equal(typ, a.Form.m_currentlyShowing);
		if (tabulka != null)
		{
			var g = a.Form.GetMainGrid();
			Assert.True(g.Visible);
			Assert.Contains(tabulka, new[] { a.Form.m_CurrentViewTable, ViazanaTabulka(g) });
			Assert.Contains(g.RootTable.Columns.Cast<Janus.Windows.GridEX.GridEXColumn>(), c => c.Visible && c.BoundMode == Janus.Windows.GridEX.ColumnBoundMode.Bound);
		}
	}

	/// <summary>Obrazovky plnej verzie neregistrovaný program odmietne (okno FullVersion), iné oznámia, prečo nič neukážu.</summary>
	[Theory]
	[InlineData("ItemAbsolventskaSkuska", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemDochTerminaly", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemKomisionalnaSkuska", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemMaturitaPriradeniePredmetov", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemMaturitnyRozpisGrid", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemPlanVzdelavaciDetail", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemPlatba", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemPlatbyStudentov", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemPrehladPoctuZiakov", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemRegisterUcitelov", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemReportovac", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemSkolenie", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemSkupiny", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemTematickyCelok", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemVysvedcenia", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ItemZaverecnaSkuska", "FullVersion", "dostupná iba v registrovanej verzii")]
	public void PolozkaLavehoPanelaOznami(string key, string okno, string text)
	{
		using var a = Spusti(false);
		a.Form.HLP.MainBarSelectItem(key);
		Assert.Contains(a.Hlasenia, h => h.StartsWith(okno + " ") && h.Contains(text));
	}

	/// <summary>Klik na príkaz ribbonu otvorí svoje okno (typ formulára) alebo hlásenie, ktoré kód vypočíta.</summary>
	[Theory]
	[InlineData("Tlac", "frmChooseReport", "")]
	[InlineData("CmdKniznicaPoziciavanie", "frmKniznicaPoziciavanie", "")]
	[InlineData("CmdVytazenieUcitelov", "frmUcitelia", "")]
	[InlineData("Databaza", "AdminPage", "")]
	[InlineData("Info", "About", "")]
	[InlineData("VseobecneUdaje", "Vseobecne", "")]
	[InlineData("ImportZnamkyExcel", "ImportMaturita", "")]
	[InlineData("ImportZriadovatelDataNastroje", "DialogForm", "*.azd")]
	[InlineData("VersionCheck", "evberaMessageBox", "Nepodarilo sa spojiť so serverom")]
	[InlineData("MaturitaGenerCisloProtokoluOznaceni001", "evberaMessageBox", "Nie sú označení žiadni maturanti.")]
	[InlineData("MaturitaGenerCisloProtokoluPoTriedach", "evberaMessageBox", "nie sú žiadni maturanti")]
	[InlineData("ImportFotky", "evberaMessageBox", "Vyberte si textový súbor")]
	[InlineData("ImportDoklady", "MsgHelp", "")]
	[InlineData("ImportTELVOTOR", "MsgHelp", "")]
	[InlineData("FAQ", "evberaMessageBox", "Nepodarilo sa otvoriť stránku")]
	[InlineData("OrderOnline", "evberaMessageBox", "Nepodarilo sa otvoriť stránku")]
	[InlineData("Zaloha", "frmZaloha", "Vytvorené zálohy")]
	[InlineData("TypSkoly", "frmChooseTyp", "")]
	[InlineData("ExportCestovne", "frmCestovneVykaz", "")]
	[InlineData("PoukazyVseob", "PoukazyVseob", "")]
	[InlineData("OtazkyNavrhy", "frmEvberaSend", "")]
	[InlineData("HromadneOperacie", "frmHromadne", "")]
	[InlineData("Zvonenie", "frmZvonenieKalendar", "Nie je zatiaľ zadané žiadne zvonenie.")]
	[InlineData("RychlaTlac", "evberaMessageBox", "Rýchla tlač je možná iba pri zobrazenom zozname.")]
	[InlineData("GenerPoukazy", "MsgHelp", "Poukazy môžete generovať iba pre školský rok")]
	[InlineData("ExportISIC", "Form", "IČO školy")]
	[InlineData("ExportCSV", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("VykazUIPS", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("HTML", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ExportRozvrhy", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ImportRozvrhy", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PoslatMail", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PoslatSRS", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PoslatSRSky", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ZaverecnaSprava", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PrepocitajVysvedcenia", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("MaturitaKontrola", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ZoznamKlientov", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("UmiestnenieDatabazy", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PritomnostUcitelov", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PriemeryZiakovSub", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ZnamkyMoznoMenit2", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("ZnamkyMoznoMenitTrieda", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("CmdKopirovanieZnamok", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("CmdKopirovaniePlatieb", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("CmdZnamkySkuskaJednotlivyPredmet", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("OdstranitRozpisMaturitVsetkyRoky", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("KtoCoKedyRobil", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("GenerujRozpisMaturit", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("PlanPrace", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("Obrazky", "FullVersion", "dostupná iba v registrovanej verzii")]
	[InlineData("Registracia", "evberaMessageBox", "Vyplňte prosím základné údaje", Skip = "RegisterDlg_Load volá Close(), keď chýba meno školy; pod Mono Close v Load zruší formulár a ShowDialog hodí ObjectDisposedException")]
	public void PrikazRibbonuOtvoriOkno(string key, string okno, string text)
	{
		using var a = Spusti(false);
		AgendaMenuItem p = a.Form.MC.FindPolozka(key);
		Assert.NotNull(p);
		((BaseItem)p.m_control).RaiseClick();
		Assert.Contains(a.Hlasenia, h => h.StartsWith(okno + " ") && h.Contains(text));
	}
}
