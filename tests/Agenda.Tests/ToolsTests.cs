/*
 * Checks the MainTools.Tools helpers as plain static calls that need no running program: whole and
 * decimal numbers with a fallback value, dates read from several text layouts with a fixed invalid
 * date for unreadable text, #-delimited date text for SQL, removing diacritics, and splitting CSV
 * lines. A last test covers one Evaluator expression. The tests that depend on culture set the
 * thread culture and put it back in finally, so later tests on the same thread keep the original
 * culture.
 */
using System;
using System.Globalization;
using System.Threading;
using MainTools;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Pravidlá MainTools.Tools, na ktorých stoja úlohy: čísla s čiarkou aj bodkou, dátumy
/// z importov a súborov, dátum do SQL, text bez diakritiky, riadok CSV.
/// </summary>
public class ToolsTests
{
	[Fact]
	public void CeleCisloZTextuAPredvolenaHodnota()
	{
		Assert.Equal(42, Tools.StrToInt(" 42 "));
		Assert.Equal(-5, Tools.StrToInt("-5", 7));
		Assert.Equal(7, Tools.StrToInt("", 7));
		Assert.Equal(7, Tools.StrToInt((string)null, 7));
		// The whole text must be a whole number. "1,5" and "12a" give the default 7; the readable
		// prefix is not used.
		Assert.Equal(7, Tools.StrToInt("1,5", 7));
		Assert.Equal(7, Tools.StrToInt("12a", 7));
		// Without a default argument, the fallback is 0.
		Assert.Equal(0, Tools.StrToInt("abc"));
		// DBNull gives the default, like empty text. A boxed int and a boxed numeric string are
		// both converted.
		Assert.Equal(7, Tools.StrToInt(DBNull.Value, 7));
		Assert.Equal(12, Tools.StrToInt((object)12, 7));
		Assert.Equal(13, Tools.StrToInt((object)"13", 7));
	}

	[Fact]
	public void DesatinneCisloSCiarkouAjBodkouNezavisleOdKultury()
	{
		CultureInfo povodna = Thread.CurrentThread.CurrentCulture;
		try
		{
			// Each assertion runs once under a comma-decimal culture and once under a dot-decimal
			// one, so the results must not depend on the current separator.
			foreach (string kultura in new[] { "sk-SK", "en-US" })
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo(kultura);
				Assert.Equal(1.5, Tools.ParseDouble("1,5"));
				Assert.Equal(1.5, Tools.ParseDouble("1.5"));
				// Spaces, including the one that groups thousands, are ignored: " 1 234,5 " gives
				// 1234.5.
				Assert.Equal(1234.5, Tools.ParseDouble(" 1 234,5 "));
				Assert.Equal(-0.25, Tools.StrToDouble("-0,25"));
				Assert.Equal(3, Tools.StrToDouble("", 3));
				Assert.Equal(3, Tools.StrToDouble("1,5x", 3));
				Assert.Equal(0, Tools.StrToDouble("nič"));
				Assert.Equal(3, Tools.StrToDouble(DBNull.Value, 3));
				Assert.Equal(2.5, Tools.StrToDouble((object)"2,5", 3));
			}
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = povodna;
		}
		// These run after the culture is restored. Unlike StrToDouble, ParseDouble throws instead
		// of returning a default.
		Assert.Throws<FormatException>(() => Tools.ParseDouble("abc"));
		Assert.Throws<FormatException>(() => Tools.ParseDouble(""));
		Assert.Throws<FormatException>(() => Tools.ParseDouble(null));
	}

	[Fact]
	public void DatumZTextuVTvarochImportovANeplatny1234()
	{
		var t = new DateTime(2010, 5, 3, 14, 30, 0);
		Assert.Equal(t, Tools.ParseDateTime("2010_05_03_14_30_00"));
		Assert.Equal(t, Tools.ParseDateTime("2010-05-03 14:30:00"));
		Assert.Equal(t, Tools.ParseDateTime("2010-05-03T14:30:00"));
		Assert.Equal(t, Tools.ParseDateTime("3.5.2010 14:30"));
		// In the slash layout the month comes first, so 05/03/2010 is 3 May, the same as 3.5.2010.
		Assert.Equal(t, Tools.ParseDateTime("05/03/2010 14:30:00"));       // mesiac prvý
		Assert.Equal(t, Tools.ParseDateTime("05/03/2010 02:30:00 PM"));
		Assert.Equal(t.Date, Tools.ParseDateTime("20100503"));
		Assert.Equal(t.Date, Tools.ParseDateTime("3. 5. 2010"));
		// Two-digit years are widened: 10 becomes 2010 and 98 becomes 1998.
		Assert.Equal(t.Date, Tools.ParseDateTime("3.5.10"));
		Assert.Equal(new DateTime(1998, 5, 3), Tools.ParseDateTime("3.5.98"));
		// Text from GetDateFileName reads back to the same date and time.
		Assert.Equal(t, Tools.ParseDateTime(Tools.GetDateFileName(t)));

		// nečitateľný dátum je 1.1.1234, s vlastnou predvolenou hodnotou tá
		var neplatny = new DateTime(Tools.NEPLATNY_ROK, 1, 1);
		// The invalid date is 1 January of NEPLATNY_ROK, which is 1234.
		Assert.Equal(new DateTime(1234, 1, 1), neplatny);
		Assert.Equal(neplatny, Tools.ParseDateTime(""));
		Assert.Equal(neplatny, Tools.ParseDateTime(null));
		Assert.Equal(neplatny, Tools.ParseDateTime("žiadny"));
		// An impossible day (31.2), hour 25 or a missing minute part gives the invalid date, not
		// an exception.
		Assert.Equal(neplatny, Tools.ParseDateTime("31.2.2010"));
		Assert.Equal(neplatny, Tools.ParseDateTime("3.5.2010 25:00"));
		Assert.Equal(neplatny, Tools.ParseDateTime("3.5.2010 14"));
		Assert.Equal(t.Date, Tools.ParseDateTime("x", t.Date));
	}

	[Fact]
	public void DatumDoDotazuBezKulturyACasIbaAkNieJePolnoc()
	{
		CultureInfo povodna = Thread.CurrentThread.CurrentCulture;
		try
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("sk-SK");
			// Month comes first whatever the culture; the time is added only when it is not
			// midnight.
			Assert.Equal("#05/03/2010#", Tools.DateTimeInQuery(new DateTime(2010, 5, 3)));
			Assert.Equal("#05/03/2010 14:30:05#", Tools.DateTimeInQuery(new DateTime(2010, 5, 3, 14, 30, 5)));
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = povodna;
		}
	}

	[Fact]
	public void TextBezDiakritiky()
	{
		Assert.Equal("Lubomir Stastny", Tools.Oddiakritizuj("Ľubomír Šťastný"));
		Assert.Equal("aaceeilnoorrstuuyzd", Tools.Oddiakritizuj("áäčéěíĺňóôŕřšťúůýžď"));
		Assert.Equal("AACEILNOORSTUYZD", Tools.Oddiakritizuj("ÁÄČÉÍĽŇÓÔŔŠŤÚÝŽĎ"));
		Assert.Equal("oouu", Tools.Oddiakritizuj("őöűü"));
		Assert.Equal("1.A, 2010", Tools.Oddiakritizuj("1.A, 2010"));
		Assert.Null(Tools.Oddiakritizuj(null));
	}

	[Fact]
	public void RiadokCSVSUvodzovkamiAOddelovacom()
	{
		// Quoted fields keep the separator, a doubled quote becomes one quote, the line ending is
		// dropped, and a trailing separator adds one last empty field.
		Assert.Equal(new[] { "a", "b;c", "d\"e", "" }, Tools.SplitCSVLine("a;\"b;c\";\"d\"\"e\";\r\n"));
		Assert.Equal(new[] { "", "", "" }, Tools.SplitCSVLine(";;"));
		Assert.Equal(new[] { "Novák", "Ján" }, Tools.SplitCSVLine("\"Novák\";\"Ján\""));
		// With false, quotes stay in the value; only the given separator splits, so ";" stays
		// inside "c;d".
		Assert.Equal(new[] { "a", "\"b\"", "c;d" }, Tools.SplitCSVLine("a,\"b\",c;d", ',', false));
		Assert.Equal(new[] { "x", "y,z" }, Tools.SplitCSVLine("x,\"y,z\"", ',', true));
		// null gives an empty array, not null.
		Assert.Empty(Tools.SplitCSVLine(null));
	}

	/// <summary>Výraz v poli veľkosti učebne: záporný medzivýsledok odčítania nezruší výpočet.</summary>
	[Fact]
	public void VyrazSoZapornymMedzivysledkom()
	{
		// 50-60 gives -10, and then +20 gives 10.
		Assert.Equal(10.0, agenda2.Evaluator.Evaluate("50-60+20"));
	}
}
