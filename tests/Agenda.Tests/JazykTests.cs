/*
 * Checks the static Jazyk lookups: by a name form or code, by short code and by id. It also checks
 * the combined two-language entries built from an id offset, their name forms and report codes,
 * and the id lists that FillCombo gives a combo box under two flag settings.
 */
using System.Linq;
using System.Windows.Forms;
using agenda2;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Jazyk vyučovania (Trieda.p_vyucovaci_jazyk, importy, tlačivá): hľadanie podľa tvarov názvu a kódu,
/// dvojjazyčné id, poradie v combe a kód pre výkaz.
/// </summary>
public class JazykTests
{
	[Fact]
	public void HladanieJazykaPodlaNazvuKoduASkratky()
	{
		Assert.Equal(2, Jazyk.Najdi("Maďarským").ID);
		// Matching ignores case and surrounding spaces, so both "Maďarským" and " mad " give id 2.
		Assert.Equal(2, Jazyk.Najdi(" mad ").ID);
		Assert.Equal(1, Jazyk.Najdi("slovenskom").ID);
		Assert.Null(Jazyk.Najdi("klingonský"));
		Assert.Null(Jazyk.Najdi((string)null));

		Assert.Equal(2, Jazyk.NajdiSkratka("ma").ID);
		Assert.Equal(1, Jazyk.NajdiSkratka("SK").ID);
		// The short code "sk+" gives id 202, which lies in the two-language range listed in the
		// combo test.
		Assert.Equal(202, Jazyk.NajdiSkratka("sk+").ID);
		Assert.Null(Jazyk.NajdiSkratka("Q"));
		Assert.Null(Jazyk.NajdiSkratka(null));

		// An unknown id gives null rather than throwing.
		Assert.Null(Jazyk.Najdi(999));
	}

	[Fact]
	public void DvojjazycneJazykyAPadyAKodVykazu()
	{
		// The combined entry joins both codes with "+" and both names and locative forms with ",
		// ".
		Jazyk skMad = Jazyk.Najdi(Jazyk.JAZYK_DVOJJAZYCNY_OFFSET + 2);
		Assert.Equal("SK+MAD", skMad.Kod);
		Assert.Equal("slovenský, maďarský", skMad.Nazov);
		Assert.Equal("slovenskom, maďarskom", skMad.Nazov6pad);
		Assert.True(skMad.JeDvojjazycny);
		Assert.False(skMad.JeJednojazycny);
		// The special ids and 0 count as neither one-language nor two-language.
		Assert.False(Jazyk.Najdi(Jazyk.JAZYK_PODLA_TRIEDY).JeJednojazycny);
		Assert.False(Jazyk.Najdi(Jazyk.JAZYK_PODLA_TRIEDY).JeDvojjazycny);
		Assert.False(Jazyk.Najdi(0).JeJednojazycny);

		Assert.Equal("русскому", Jazyk.Najdi(8).Nazov6padRUS);

		Assert.Equal("2", Jazyk.Najdi(2).GetSVSBBkod());
		Assert.Equal("3", Jazyk.Najdi(9).GetSVSBBkod());
		Assert.Equal("1", Jazyk.Najdi(1).GetSVSBBkod());
	}

	[Fact]
	public void ComboJazykovPrazdnyPodlaTriedyJednojazycneDvojjazycne()
	{
		using var c = new ComboBox();
		using var f = new Form();
		f.Controls.Add(c);
		// With these flags the list is 0, JAZYK_PODLA_TRIEDY, ids 1 to 10 and nine two-language
		// ids from 202; JAZYK_PODLA_PREDMETU is left out.
		Jazyk.FillCombo(c, true, false, true);
		int[] id = ((Jazyk[])c.DataSource).Select(j => j.ID).ToArray();
		Assert.Equal(0, id[0]);
		Assert.Equal(Jazyk.JAZYK_PODLA_TRIEDY, id[1]);
		Assert.Equal(Enumerable.Range(1, 10), id.Skip(2).Take(10));
		Assert.Equal(Enumerable.Range(202, 9), id.Skip(12));
		Assert.DoesNotContain(Jazyk.JAZYK_PODLA_PREDMETU, id);

		Jazyk.FillCombo(c, false, false, false);
		// With all flags false only ids 0 to 10 remain.
		Assert.Equal(Enumerable.Range(0, 11), ((Jazyk[])c.DataSource).Select(j => j.ID));
	}
}
