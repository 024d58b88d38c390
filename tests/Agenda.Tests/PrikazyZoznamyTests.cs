using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using agenda2;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Príkazy ribbonu zo záložiek Súbor, Zoznamy, Pohľad a Poukazy (C38–C63): záloha a koniec, zoznamy, ktoré príkaz ukáže,
/// s údajmi zadanými cez dialógy programu, pamätaný výber, veľkosť písma mriežky a vzdelávacie a kultúrne poukazy.
/// Registrovaný program (plná verzia) za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class PrikazyZoznamyTests
{
	private static AgendaStart Spusti() => AgendaStart.Spusti(true, true);

	/// <summary>Dialóg, ktorý otvorí príkaz: vyplní sa a potvrdí OK (otázky programu Áno).</summary>
	private static void Dialog<T>(AgendaStart a, string prikaz, Action<T> vypln) where T : Form
	{
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Áno");
			if (!(f is T d)) return false;
			vypln(d);
			return Klikni(d, "OK");
		});
		Prikaz(a, prikaz);
		a.Odpovedz = null;
	}

	private static List<string> Stlpec(AgendaStart a, string stlpec)
	{
		var g = a.Form.GetMainGrid();
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.Select(r => r.Cells[stlpec].Text).ToList();
	}

	private static void Ziaci(AgendaStart a)
	{
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
	}

	private static void Ucitel(AgendaStart a, string priezvisko, string meno, string skratka)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Dialog<frmUcitel>(a, "ItemNew", u =>
		{
			Zapis((Control)Pole(u, "editPriezvisko"), priezvisko);
			Zapis((Control)Pole(u, "editMeno"), meno);
			Zapis((Control)Pole(u, "editSkratka"), skratka);
		});
	}

	/// <summary>C41–C45, C47–C51, C54, C55: príkaz ukáže svoju obrazovku (alebo pohľad) so záznamami zadanými cez dialógy programu.</summary>
	[Theory]
	[InlineData("ZoznamTriedy", "ItemTriedyZoznam", "ziaci", "Meno", "1.A")]
	[InlineData("ZoznamStudenti", "ItemZoznam", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("ZoznamStudentiSub", "ItemZoznam", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("RegisterZiakovSub", "ItemRegisterZiakov", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("RegisterZiakov", "ItemRegisterZiakov", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("KartyStudentiSub", "ItemKarty", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("ZoznamUcitelia", "ItemOtherUcitelia", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("ZoznamUciteliaSub", "ItemOtherUcitelia", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("RegisterUcitelovSub", "ItemRegisterUcitelov", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("RegisterUcitelov", "ItemRegisterUcitelov", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("ZoznamUcebne", "ItemUcebna", "ucebne", "p_nazov", "U1 U2")]
	[InlineData("ZoznamKredity", "SkolenieUcitel", "kredity", "p_kredit", "5")]
	public void PrikazUkazeZadaneZaznamy(string prikaz, string polozka, string zaznamy, string stlpec, string hodnoty)
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		if (zaznamy == "ziaci") Ziaci(a);
		if (zaznamy == "ucitelia" || zaznamy == "kredity")
		{
			Ucitel(a, "Horváthová", "Anna", "HO");
			Ucitel(a, "Biely", "Ján", "BI");
		}
		if (zaznamy == "ucebne")
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemUcebna"));
			foreach (string u in new[] { "U1", "U2" })
				Dialog<frmUcebna>(a, "ItemNew", d => Zapis((Control)Pole(d, "editNazov"), u));
		}
		if (zaznamy == "kredity")
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemSkolenie"));
			Dialog<frmSkolenie>(a, "ItemNew", d => Zapis((Control)Pole(d, "editNazov"), "Kurz IKT"));
			Prikaz(a, prikaz);
			Dialog<frmSkolenieUcitel>(a, "ItemNew", d =>
			{
				Vyber((MultiColumnCombo)Pole(d, "comboUcitel"), "Horváthová Anna");
				Vyber((MultiColumnCombo)Pole(d, "comboSkolenie"), "Kurz IKT");
				Zapis((Control)Pole(d, "editKredit"), "5");
			});
		}
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPohlavie"));
		a.Hlasenia.Clear();

		Prikaz(a, prikaz);
		Assert.Empty(a.Hlasenia);
		Assert.Empty(a.Vynimky);
		// obrazovka ľavého panela, alebo pohľad bez položky panela (MainBar_Select)
		Assert.Contains(polozka, new[] { a.Form.MainBarLastSelectedItem, a.Form.m_CurrentViewTable });
		Assert.Equal(hodnoty, string.Join(" ", Stlpec(a, stlpec).OrderBy(x => x)));
	}
}
