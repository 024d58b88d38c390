/*
 * Tests of DataProp's text formatting and two small value types: dates rendered by a property
 * suffix, school-year and school-week numbers, ordinal year words per language, and how stored
 * values come back out. Each call is checked in isolation against a fixed expected string.
 */
using System;
using agenda2;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Dátum v tlačových zostavách a hláseniach: DataProp.GetDatumPropertyValue podľa prípony vlastnosti.
/// </summary>
public class DataPropTests
{
	[Fact]
	public void DatumPodlaPriponyVlastnosti()
	{
		// One value covers several rules: it is a Wednesday and also the first day of a school
		// year.
		var d = new DateTime(2010, 9, 1, 8, 5, 9);      // streda
		Assert.Equal("1.9.2010", DataProp.GetDatumPropertyValue(d, "datum"));
		Assert.Equal("1.9.2010", DataProp.GetDatumPropertyValue(d, ""));
		Assert.Equal("01.09.2010", DataProp.GetDatumPropertyValue(d, "datum2"));
		// The database forms are zero-padded and ordered year first, so they sort as text; the
		// sort form below drops every separator.
		Assert.Equal("2010-09-01 08:05:09", DataProp.GetDatumPropertyValue(d, "datum_db"));
		Assert.Equal("2010-09-01", DataProp.GetDatumPropertyValue(d, "datum_db10"));
		Assert.Equal("1.9.2010 8:05", DataProp.GetDatumPropertyValue(d, "datum_cas"));
		Assert.Equal("20100901080509", DataProp.GetDatumPropertyValue(d, "datum_cas_sort"));
		Assert.Equal("8:05", DataProp.GetDatumPropertyValue(d, "cas"));
		Assert.Equal("streda", DataProp.GetDatumPropertyValue(d, "den_v_tyzdni"));
		Assert.Equal("september", DataProp.GetDatumPropertyValue(d, "mesiac_slovom"));
		Assert.Equal("1. septembra 2010", DataProp.GetDatumPropertyValue(d, "datum_slovom"));
		// A suffix the method does not recognise gives an empty string rather than an exception.
		Assert.Equal("", DataProp.GetDatumPropertyValue(d, "neznama_pripona"));

		// školský rok začína 1. septembra
		Assert.Equal("2010/2011", DataProp.GetDatumPropertyValue(d, "skolsky_rok"));
		// 31 August still belongs to the year that began the September before.
		Assert.Equal("2010/2011", DataProp.GetDatumPropertyValue(new DateTime(2011, 8, 31), "skolsky_rok"));
		Assert.Equal("2009/2010", DataProp.GetDatumPropertyValue(new DateTime(2010, 8, 31), "skolsky_rok"));
		// The second year keeps only two digits, so 1999 rolls over to "00".
		Assert.Equal("1999/00", DataProp.GetDatumPropertyValue(new DateTime(1999, 9, 1), "skolsky_rok2"));

		// týždeň školského roka od pondelka týždňa s 1. septembrom
		Assert.Equal("1", DataProp.GetDatumPropertyValue(d, "tyzden_skolsky_rok"));
		// Week 1 runs from Monday 30 August to Sunday 5 September; Monday 6 September starts week
		// 2.
		Assert.Equal("1", DataProp.GetDatumPropertyValue(new DateTime(2010, 9, 5), "tyzden_skolsky_rok"));
		Assert.Equal("2", DataProp.GetDatumPropertyValue(new DateTime(2010, 9, 6), "tyzden_skolsky_rok"));
		// From Monday 30 August 2010 to 30 June 2011 is 304 days, which is 43 full weeks plus 3
		// days, so this is week 44.
		Assert.Equal("44", DataProp.GetDatumPropertyValue(new DateTime(2011, 6, 30), "tyzden_skolsky_rok"));

		// hodnota z riadku: prázdna alebo nečitateľná je ""
		Assert.Equal("", DataProp.GetDatumPropertyValue(DBNull.Value, "datum"));
		Assert.Equal("", DataProp.GetDatumPropertyValue((object)null, "datum"));
		Assert.Equal("", DataProp.GetDatumPropertyValue("nezmysel", "datum"));
		// A string that parses as a date is reformatted; DBNull, null and unparseable text all
		// give "".
		Assert.Equal("3.5.2010", DataProp.GetDatumPropertyValue("3.5.2010", "datum"));
		Assert.Equal("1.9.2010", DataProp.GetDatumPropertyValue((object)d, "datum"));
	}

	[Fact]
	public void RokDochadzkySlovomPodlaJazyka()
	{
		Assert.Equal("ninth", DataProp.GetRokDochadzkyString(9, "ang", null));
		Assert.Equal("второй", DataProp.GetRokDochadzkyString(2, "rus", null));
		// Passing "o" gives the genitive form of the Russian ordinal.
		Assert.Equal("второго", DataProp.GetRokDochadzkyString(2, "rus", "o"));
	}

	/// <summary>Druh postihnutia v zostave: uložený dvakrát (skratkou aj názvom) sa ukáže raz.</summary>
	[Fact]
	public void DruhPostihnutiaUlozenyDvakrat()
	{
		// The code and the full name are separated by "; ", yet the text appears only once.
		Assert.Equal("žiak s mentálnym postihnutím", new DruhPostihnutia("MP; žiak s mentálnym postihnutím").ToString());
	}

	/// <summary>Špeciálne predmety z prázdneho poľa (null) sa uložia ako prázdny text.</summary>
	[Fact]
	public void SpecialnePredmetyZPrazdnehoPola()
	{
		Assert.Equal("", new SpecialnePredmety(null).GetSaveString());
	}
}
