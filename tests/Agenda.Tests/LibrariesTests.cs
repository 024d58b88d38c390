/*
 * Tests the AxDBReports wrapper and the obrivex DeviceManager, keeping the WinForms parts in one
 * class. Pump processes window messages until a condition holds or a timeout passes, and most
 * asserts wait through it. The report tests attach handlers that serve rows from an array, then
 * compare the logged event order. The device tests start an LnGateway on loopback, point
 * OBRIVEX_LNGATEWAY at it and check the DeviceEvent values from typed keys and gateway cards,
 * restoring the variable in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using AxDBREPORTSLib;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// DBReports wrapper (002 over 001) and the obrivex device manager (005). One class, so the
/// WinForms parts run one after another.
/// </summary>
public class LibrariesTests
{
	/// <summary>
	/// The report definition names its base object, two property elements and one ask element; Open
	/// passes the properties to DBROpenTable joined with commas.
	/// </summary>
	const string Archive =
		"<BaseObject>Student</BaseObject>" +
		"<PrintElement Type=\"Text\" ID=\"1\"><Value><prop>p_priezvisko</prop></Value></PrintElement>" +
		"<PrintElement Type=\"Text\" ID=\"2\"><Value><prop>Trieda->Meno</prop></Value></PrintElement>" +
		"<PrintElement Type=\"Text\" ID=\"3\"><Value><ask>Školský rok</ask></Value></PrintElement>";

	/// <summary>
	/// Polls every 10 ms while processing messages, and evaluates the condition once more at the
	/// end, so a condition met right at the timeout still counts.
	/// </summary>
	static bool Pump(Func<bool> podmienka, int ms = 8000)
	{
		Stopwatch sw = Stopwatch.StartNew();
		while (!podmienka() && sw.ElapsedMilliseconds < ms)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return podmienka();
	}

	[Fact]
	public void AxDBReports_ReportRun_HandlersSupplyRowsUntilIsEnd()
	{
		string[][] data = { new[] { "Novák", "1.A" }, new[] { "Horváth", "2.B" } };
		List<string> log = new List<string>();
		int pos = -1;

		using (AxDBReports dbr = new AxDBReports())
		{
			((ISupportInitialize)dbr).BeginInit();
			dbr.OcxState = null;
			((ISupportInitialize)dbr).EndInit();

			// The returned handle 7 is the nTable every later event carries.
			dbr.DBROpenTable += (s, e) => { log.Add("Open " + e.strTab + " " + e.strProperties); e.nReturnTableHandle = 7; };
			dbr.DBRStart += (s, e) => { log.Add("Start " + e.nTable); pos = 0; };
			// bEnd is a short, 1 once pos has gone past the last row; after two DBRMoveNext calls
			// pos is 2 and the loop stops.
			dbr.DBRIsEnd += (s, e) => { log.Add("IsEnd " + e.nTable); e.bEnd = (short)(pos >= data.Length ? 1 : 0); };
			dbr.DBRGetPropValue += (s, e) => { log.Add("Get " + e.nTable + " " + e.strProperty); e.strValue = data[pos][e.strProperty == "p_priezvisko" ? 0 : 1]; };
			dbr.DBRGetAskValue += (s, e) => { log.Add("Ask " + e.strAsk); e.strValue = "2025/26"; };
			dbr.DBRMoveNext += (s, e) => { log.Add("Next " + e.nTable); pos++; };
			dbr.DBRCloseTable += (s, e) => log.Add("Close " + e.nTable);

			// Open returns 2 here, the number of rows read, and 0 when no table handle is set.
			Assert.Equal(2, dbr.Open(Archive));

			string[] row = { "Get 7 p_priezvisko", "Get 7 Trieda->Meno", "Ask Školský rok", "Next 7" };
			// For two rows the expected log has 14 entries: Open and Start, five entries per row,
			// then a final IsEnd that ends the loop and Close.
			List<string> expected = new List<string> { "Open Student p_priezvisko,Trieda->Meno", "Start 7" };
			for (int i = 0; i < data.Length; i++)
			{
				expected.Add("IsEnd 7");
				expected.AddRange(row);
			}
			expected.Add("IsEnd 7");
			expected.Add("Close 7");
			Assert.Equal(expected, log);

			Assert.Equal("Student", dbr.GetBaseTable());
			Assert.Equal(Archive, dbr.GetReportDef());
			DBReportsStub.ReportEngine engine = (DBReportsStub.ReportEngine)dbr.GetOcx();
			// The second row holds both property values followed by the ask answer.
			Assert.Equal(new[] { "Horváth", "2.B", "2025/26" }, engine.Rows[1]);
		}
	}

	[Fact]
	public void AxDBReports_NoTableHandle_ReadsNoRows()
	{
		using (AxDBReports dbr = new AxDBReports())
		{
			bool started = false;
			// bez DBROpenTable handlera tabulka nema handle: ziadne DBRStart ani riadky
			dbr.DBRStart += (s, e) => started = true;
			Assert.Equal(0, dbr.Open(Archive));
			Assert.False(started);
		}
	}

	[Fact]
	public void DeviceManager_GatewayAddress_FromEnvironment()
	{
		string old = Environment.GetEnvironmentVariable("OBRIVEX_LNGATEWAY");
		try
		{
			Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", "127.0.0.2:7700");
			obrivex.DeviceManager.AdresaLnGateway(out string ip, out int port);
			Assert.Equal("127.0.0.2", ip);
			Assert.Equal(7700, port);

			Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", null);
			obrivex.DeviceManager.AdresaLnGateway(out ip, out port);
			Assert.Equal("127.0.0.1", ip);
			Assert.Equal(7679, port);
		}
		finally
		{
			Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", old);
		}
	}

	static void Napis(string kod)
	{
		foreach (char c in kod)
			InputDevice.SendKey(c >= '0' && c <= '9' ? Keys.D0 + (c - '0') : (Keys)c);
	}

	[Fact]
	public void DeviceManager_BarcodesAndChipCards_ArriveInOrder()
	{
		List<string> udalosti = new List<string>();
		string old = Environment.GetEnvironmentVariable("OBRIVEX_LNGATEWAY");
		using (LnGateway.Gateway gateway = new LnGateway.Gateway())
		using (Form okno = new Form())
		{
			// Port 0 lets the OS choose a free port, which gateway.Port reports after Start.
			gateway.Start(IPAddress.Loopback, 0);
			Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", "127.0.0.1:" + gateway.Port);
			try
			{
				obrivex.DeviceManager dm = new obrivex.DeviceManager(okno);
				dm.DeviceEvent += e => { lock (udalosti) udalosti.Add(e.Info + " " + e.IDKod); };
				// pocet(n) reads the count under the same lock the DeviceEvent handler uses.
				Func<int, Func<bool>> pocet = n => () => { lock (udalosti) return udalosti.Count >= n; };
				Assert.True(Pump(() => gateway.ClientCount == 1), "LnNetwork sa nepripojil");

				Napis("123456");
				Assert.True(Pump(pocet(1)));
				gateway.SendCard("01", 987654);
				Assert.True(Pump(pocet(2)));
				// ten isty kod do 5 s je len jeden, pismena a koncove J citacky
				Napis("123456");
				Pump(() => false, 400);
				// The test expects the trailing J to be stripped from the reported code, giving
				// A23456.
				Napis("A23456J");
				Assert.True(Pump(pocet(3)));
				gateway.Send("C02" + "40E20100");
				Assert.True(Pump(pocet(4)));
				Thread.Sleep(300);
				Application.DoEvents();

				lock (udalosti)
					Assert.Equal(new[] { "CIAROVY_KOD 123456", "CIPOVA_KARTA 987654", "CIAROVY_KOD A23456", "CIPOVA_KARTA 123456" }, udalosti);
				// The gateway must receive exactly two BEEP|60 commands.
				Assert.True(Pump(() => Array.FindAll(gateway.Received, r => r == "BEEP|60").Length == 2));
			}
			finally
			{
				Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", old);
			}
		}
	}

	[Fact]
	public void DeviceManager_GatewayRestart_ReconnectsAndDeliversCards()
	{
		List<string> udalosti = new List<string>();
		string old = Environment.GetEnvironmentVariable("OBRIVEX_LNGATEWAY");
		// The gateway is not in a using block because it is replaced; finally disposes whichever
		// instance is current.
		LnGateway.Gateway gateway = new LnGateway.Gateway();
		using (Form okno = new Form())
		{
			try
			{
				gateway.Start(IPAddress.Loopback, 0);
				int port = gateway.Port;
				Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", "127.0.0.1:" + port);
				obrivex.DeviceManager dm = new obrivex.DeviceManager(okno);
				dm.DeviceEvent += e => { lock (udalosti) udalosti.Add(e.Info + " " + e.IDKod); };
				Assert.True(Pump(() => gateway.ClientCount == 1));

				// gateway skonci a znova nabehne na tom istom porte
				gateway.Dispose();
				gateway = new LnGateway.Gateway();
				// The restart reuses the original port so the client can reconnect, with up to 15
				// s allowed.
				gateway.Start(IPAddress.Loopback, port);
				Assert.True(Pump(() => gateway.ClientCount == 1, 15000), "LnNetwork sa znova nepripojil");
				gateway.SendCard("03", 4242);
				Assert.True(Pump(() => { lock (udalosti) return udalosti.Count == 1; }));
				lock (udalosti)
					Assert.Equal("CIPOVA_KARTA 4242", udalosti[0]);
			}
			finally
			{
				gateway.Dispose();
				Environment.SetEnvironmentVariable("OBRIVEX_LNGATEWAY", old);
			}
		}
	}
}
