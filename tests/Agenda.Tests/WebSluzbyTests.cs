using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Príkazy, ktoré idú na webové služby (SRS správy, karty ISIC/ITIC, údaje škôl pre zriaďovateľa, maturitný portál,
/// otázky a návrhy): od príkazu programu cez lokálneho zástupcu služieb (stubs/WebServices, spustený testom na voľnom
/// porte, AGENDA2_WEBSERVICES naň ukazuje) až po výsledok, ktorý program ukáže alebo uloží.
/// </summary>
public class WebSluzbyTests
{
	/// <summary>Zástupca webových služieb na voľnom porte s vlastným adresárom údajov; program ho nájde cez AGENDA2_WEBSERVICES.</summary>
	internal sealed class Sluzby : IDisposable
	{
		private readonly Process m_proces;
		private readonly string m_predtym = Environment.GetEnvironmentVariable("AGENDA2_WEBSERVICES");
		public readonly string Data = Path.Combine(Path.GetTempPath(), "agenda-ws-" + Guid.NewGuid().ToString("N"));

		public Sluzby(params string[] pouzivatelia) : this(null, pouzivatelia) { }

		/// <summary>Zástupca s registrom zamestnancov RIS (ris-register.txt), ktorý číta pri štarte.</summary>
		public static Sluzby SRegistrom(string register, params string[] pouzivatelia) => new Sluzby(register, pouzivatelia);

		private Sluzby(string register, string[] pouzivatelia)
		{
			Directory.CreateDirectory(Data);
			if (register != null) File.WriteAllText(Path.Combine(Data, "ris-register.txt"), register);
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
			string exe = Path.Combine(dir, "stubs", "WebServices", "bin", "Debug", "net48", "WebServices.exe");
			string args = "\"" + exe + "\" " + port + " --data \"" + Data + "\"" + string.Concat(pouzivatelia.Select(u => " --user " + u));
			m_proces = Process.Start(new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			m_proces.OutputDataReceived += (s, e) => { };
			m_proces.BeginOutputReadLine();
			m_proces.BeginErrorReadLine();
			for (int i = 0; ; i++)
			{
				try { using (new TcpClient("127.0.0.1", port)) break; }
				catch (SocketException) when (i < 100) { System.Threading.Thread.Sleep(100); }
			}
			Environment.SetEnvironmentVariable("AGENDA2_WEBSERVICES", "http://127.0.0.1:" + port + "/");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("AGENDA2_WEBSERVICES", m_predtym);
			if (!m_proces.HasExited) m_proces.Kill();
			m_proces.WaitForExit(5000);
			try { Directory.Delete(Data, true); } catch (IOException) { }
		}
	}

	private static T Pole<T>(object o, string meno)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			var f = t.GetField(meno, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) return (T)f.GetValue(o);
		}
		throw new MissingFieldException(o.GetType().Name, meno);
	}

	private static IEnumerable<Control> Vsetky(Control c)
	{
		foreach (Control d in c.Controls) { yield return d; foreach (Control e in Vsetky(d)) yield return e; }
	}

	/// <summary>Napíše text do poľa a opustí ho: pole sa overí a jeho väzba zapíše do riadku.</summary>
	private static void Napis(Control c, string text)
	{
		c.Text = text;
		Opust(c);
	}

	private static void Opust(Control c)
	{
		var bf = BindingFlags.Instance | BindingFlags.NonPublic;
		var ce = new System.ComponentModel.CancelEventArgs();
		typeof(Control).GetMethod("OnValidating", bf).Invoke(c, new object[] { ce });
		if (!ce.Cancel) typeof(Control).GetMethod("OnValidated", bf).Invoke(c, new object[] { EventArgs.Empty });
		foreach (Binding b in c.DataBindings) b.WriteValue();
	}

	private static string Text(Form f) => string.Join(" ", Vsetky(f).Where(c => !(c is Button)).Select(c => c.Text));

	/// <summary>Klik na tlačidlo okna, až keď strážca dokončí kolo (klik môže otvoriť ďalšie modálne okno).</summary>
	private static void Klikni(Control f, Func<Control, bool> ktore)
	{
		Control b = Vsetky(f).First(ktore);
		f.BeginInvoke((Action)(() => ((Button)b).PerformClick()));
	}

	private static void Klikni(Form f, string popis) => Klikni(f, c => c is Button && c.Text.Replace("&", "").StartsWith(popis));

	private static void Klikni(Form f, Control tlacidlo) => Klikni(f, c => c == tlacidlo);

	/// <summary>Odpovede testu na okná: každé okno vybaví jeho odpoveď raz, kým je otvorené, ostatné zavrie strážca.</summary>
	private static Func<Form, bool> Odpovede(params Func<Form, bool>[] odpovede)
	{
		// vybavené okno ostane otvorené najviac 40 kôl strážcu (12 s), potom ho strážca zavrie (test neuviazne)
		var vybavene = new Dictionary<Form, int>();
		return f =>
		{
			if (vybavene.TryGetValue(f, out int n)) return (vybavene[f] = n + 1) < 40;
			if (!odpovede.Any(o => o(f))) return false;
			vybavene[f] = 0;
			return true;
		};
	}

	/// <summary>Otázky pri ukladaní žiaka bez rodného a katalógového čísla: Áno.</summary>
	private static bool UlozBezCisla(Form f)
	{
		if (!(f is evberaMessageBox) || !Text(f).Contains("Chcete uložiť tohto žiaka aj bez")) return false;
		Klikni(f, "Áno");
		return true;
	}

	/// <summary>V hlavnej mriežke označí riadok s daným priezviskom (ako klik naň).</summary>
	private static void Oznac(AgendaStart a, string priezvisko)
	{
		var g = a.Form.GetMainGrid();
		int i = Enumerable.Range(0, g.RowCount).First(r => Convert.ToString(g.GetRow(r).Cells["p_priezvisko"].Value) == priezvisko);
		g.Row = i;
		g.SelectedItems.Clear();
		g.SelectedItems.Add(i);
	}

	private static void Prikaz(AgendaStart a, string key) => ((BaseItem)a.Form.MC.FindPolozka(key).m_control).RaiseClick();

	/// <summary>Nový žiak cez zoznam žiakov (Nový) a jeho dialóg; mobil na záložke kontaktov.</summary>
	private static void NovyZiak(AgendaStart a, string priezvisko, string meno, string mobil, string fotka = null, int trieda = 0)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmStudent s)) return false;
			Napis(Pole<TextBox>(s, "editPriezvisko"), priezvisko);
			Napis(Pole<TextBox>(s, "editMeno"), meno);
			if (trieda != 0)
			{
				var combo = Pole<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(s, "comboTrieda");
				combo.Value = trieda;
				Opust(combo);
			}
			if (mobil != null)
			{
				Pole<SuperTabControl>(s, "superTab").SelectedTab = Pole<SuperTabControl>(s, "superTab").Tabs.Cast<SuperTabItem>().First(t => t.Name == "tabKontakt");
				Napis(Vsetky(s).First(t => t.Name == "editMobil"), mobil);
			}
			if (fotka == null)
				Klikni(s, Pole<Button>(s, "btnOK"));
			else
				// fotka z tlačidla na záložke základných údajov (výber súboru), potom OK
				s.BeginInvoke((Action)(() =>
				{
					Vsetky(s).OfType<Button>().First(b => b.Name == "btnFotka").PerformClick();
					Pole<Button>(s, "btnOK").PerformClick();
				}));
			return true;
		}, UlozBezCisla, f =>
		{
			// výber súboru (FileDialog pod Mono): napísať meno súboru, Otvoriť
			if (f.GetType().Name != "DialogForm" || fotka == null) return false;
			var d = Pole<FileDialog>(f, "owner");
			Pole<ComboBox>(d, "fileNameComboBox").Text = fotka;
			Klikni(f, Pole<Button>(d, "openSaveButton"));
			return true;
		});
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>IČO školy, keď sa ho program pýta: najprv preklep, potom správne.</summary>
	private static Func<Form, bool> Ico()
	{
		int pokus = 0;
		return f =>
		{
			if (f.Text != "evbeRa Agenda - IČO školy") return false;
			Vsetky(f).OfType<TextBox>().Single().Text = pokus++ == 0 ? "12a45" : "00123456";
			Klikni(f, "OK");
			return true;
		};
	}

	/// <summary>Súhlas s odoslaním údajov pre karty.</summary>
	private static bool SuhlasKarty(Form f)
	{
		if (!(f is frmISICconfirm c)) return false;
		Pole<CheckBox>(c, "checkSuhlas").Checked = true;
		Klikni(c, Pole<Button>(c, "btnOK"));
		return true;
	}

	/// <summary>Text stránky služby kariet, ktorú program ukázal v okne (po zatvorení okna zapísaná v hláseniach).</summary>
	private static string StrankaKariet(AgendaStart a) => System.Text.RegularExpressions.Regex.Replace(a.Hlasenia.Single(h => h.StartsWith("frmISICbrowser ")), @"\s+", " ");

	/// <summary>Nová trieda cez zoznam tried (Nový) a jej dialóg; vráti jej TriedaID.</summary>
	private static int NovaTrieda(AgendaStart a, string meno, string kod)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmTrieda t)) return false;
			Napis(Pole<TextBox>(t, "editMeno"), meno);
			Napis(Pole<TextBox>(t, "editRocnik"), "1");
			Napis(Pole<TextBox>(t, "editCislo"), kod);
			Klikni(t, Pole<Button>(t, "btnOK"));
			return true;
		});
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
		return a.Form.GetDataSet().Trieda.Cast<MainDataSet.TriedaRow>().Single(t => t["Meno"].ToString() == meno).TriedaID;
	}

	/// <summary>Nový učiteľ cez zoznam učiteľov (Učitelia - zamestnanci, Nový) a jeho dialóg.</summary>
	private static void NovyUcitel(AgendaStart a, string priezvisko, string meno, string mobil)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmUcitel u)) return false;
			Napis(Pole<TextBox>(u, "editPriezvisko"), priezvisko);
			Napis(Pole<TextBox>(u, "editMeno"), meno);
			if (mobil != null)
			{
				// mobil je na záložke kontaktov
				var kontakt = (SuperTabControlPanel)Pole<TextBox>(u, "editMobil").Parent;
				Pole<SuperTabControl>(u, "superTab").SelectedTab = kontakt.TabItem;
				Napis(Pole<TextBox>(u, "editMobil"), mobil);
			}
			Klikni(u, Pole<Button>(u, "btnOK"));
			return true;
		});
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>Zverejnenie na www stránke školy (Publikovať) s identifikátorom stránky; s ním škola odosiela aj SRS a karty.</summary>
	private static void Zverejni(AgendaStart a, string skola, string heslo)
	{
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmWWW_Export w)) return false;
			Napis(Pole<TextBox>(w, "editCymeZa"), skola);
			Napis(Pole<TextBox>(w, "editHeslo"), heslo);
			Pole<CheckBox>(w, "checkZiaci").Checked = true;
			Klikni(w, Pole<Button>(w, "btnOK"));
			return true;
		});
		Prikaz(a, "Publikovat");
		a.Odpovedz = null;
		Assert.Equal(skola, a.Form.m_DataManag.GetDBSetting("id_skoly"));
	}

	/// <summary>Otázka s e-mailom na odpoveď príde na server aj s e-mailom, ktorý používateľ napísal.</summary>
	[Fact]
	public void OtazkyNavrhyPosleNapisanyEmail()
	{
		using var s = new Sluzby();
		using var a = AgendaStart.Spusti(false);
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmEvberaSend d)) return false;
			Napis(Pole<TextBox>(d, "editComment"), "Ako vytlačiť vysvedčenie?");
			Napis(Pole<TextBox>(d, "editEmail"), "riaditel@skola.example");
			Klikni(d, Pole<Button>(d, "btnOK"));
			return true;
		});
		Prikaz(a, "OtazkyNavrhy");
		Assert.Contains(a.Hlasenia, h => h.Contains("Vaša správa bola odoslaná"));
		string ulozene = File.ReadAllText(Directory.GetFiles(Path.Combine(s.Data, "feedback")).Single());
		Assert.Contains("email=riaditel@skola.example\n", ulozene);
		Assert.Contains("text=Ako vytlačiť vysvedčenie?\n", ulozene);
	}

	/// <summary>SRS správa označenému žiakovi na jeho mobil; server ju uloží a odráta kredit.</summary>
	[Fact]
	public void PoslatSRSZiakovi()
	{
		using var s = new Sluzby("skola1:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		NovyZiak(a, "Nováková", "Jana", "0905111222");
		NovyZiak(a, "Kováč", "Peter", "0907 333 444");
		Zverejni(a, "skola1", "heslo1");
		a.Form.HLP.MainBarSelectItem("ItemZoznam");
		Oznac(a, "Kováč");
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmSMS d)) return false;
			Pole<RadioButton>(d, "radioStudent").Checked = true;
			Napis(Pole<TextBox>(d, "textSMS"), "Zajtra odpadá vyučovanie.");
			Klikni(d, Pole<Button>(d, "btnOdoslat"));
			return true;
		}, f =>
		{
			if (!(f is frmSMSconfirm d)) return false;
			Napis(Pole<TextBox>(d, "editHeslo"), "heslo1");
			Klikni(d, Pole<Button>(d, "btnOdoslat"));
			return true;
		});
		Prikaz(a, "PoslatSRS");
		Assert.Contains(a.Hlasenia, h => h.Contains("SRS správu sa podarilo odoslať."));
		string sprava = File.ReadAllLines(Path.Combine(s.Data, "sms", "skola1.txt")).Single();
		Assert.Equal("00421907333444", sprava.Split(';')[2]);
		Assert.EndsWith(";CymeZa SRS, neodpovedajte: Zajtra odpada vyucovanie.", sprava);
		Assert.Equal("99", File.ReadAllText(Path.Combine(s.Data, "sms", "skola1-kredit.txt")));
	}

	/// <summary>SRS správa označenému učiteľovi; server ju uloží k učiteľovi a odráta kredit.</summary>
	[Fact]
	public void PoslatSRSkyUcitelovi()
	{
		using var s = new Sluzby("skola1:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		NovyUcitel(a, "Horváthová", "Eva", "0911222333");
		NovyUcitel(a, "Molnár", "Juraj", "0944555666");
		Zverejni(a, "skola1", "heslo1");
		a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia");
		Oznac(a, "Molnár");
		int id = a.Form.GetDataSet().Ucitel.Cast<MainDataSet.UcitelRow>().Single(u => u.p_priezvisko == "Molnár").UcitelID;
		a.Odpovedz = Odpovede(f =>
		{
			if (!(f is frmSMS d)) return false;
			Pole<RadioButton>(d, "radioUcitel").Checked = true;
			Napis(Pole<TextBox>(d, "textSMS"), "Porada o 14:00.");
			Klikni(d, Pole<Button>(d, "btnOdoslat"));
			return true;
		}, f =>
		{
			if (!(f is frmSMSconfirm d)) return false;
			Napis(Pole<TextBox>(d, "editHeslo"), "heslo1");
			Klikni(d, Pole<Button>(d, "btnOdoslat"));
			return true;
		});
		Prikaz(a, "PoslatSRSky");
		Assert.Contains(a.Hlasenia, h => h.Contains("SRS správu sa podarilo odoslať."));
		string[] sprava = File.ReadAllLines(Path.Combine(s.Data, "sms", "skola1.txt")).Single().Split(';');
		Assert.Equal(new[] { "00421944555666", "ucitel", id.ToString() }, sprava.Skip(2).Take(3));
		Assert.Equal("99", File.ReadAllText(Path.Combine(s.Data, "sms", "skola1-kredit.txt")));
	}

	/// <summary>Karty ISIC pre žiakov školy; služba kariet si ich zapíše a program ukáže jej stránku s ich menami.</summary>
	[Fact]
	public void ExportISICZiakov()
	{
		using var s = new Sluzby("skola1:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		NovyZiak(a, "Nováková", "Jana", null);
		NovyZiak(a, "Kováč", "Peter", null);
		Zverejni(a, "skola1", "heslo1");
		a.Form.HLP.MainBarSelectItem("ItemZoznam");
		var ziaci = a.Form.GetDataSet().Student.Cast<MainDataSet.StudentRow>().ToDictionary(z => z.p_priezvisko, z => z.StudentID);
		a.Odpovedz = Odpovede(Ico(), SuhlasKarty);
		Prikaz(a, "ExportISIC");
		Assert.Contains(a.Hlasenia, h => h.Contains("IČO musí mať 6 až 8 číslic."));
		Assert.Equal("00123456", a.Form.m_DataManag.GetAskValue("IČO Školy"));
		string stranka = StrankaKariet(a);
		Assert.Contains("Požiadavka: export_isic_itic, osôb: 2", stranka);
		Assert.Contains("žiak " + ziaci["Kováč"] + " Kováč, Peter chýba export_isic_itic", stranka);
		Assert.Contains("žiak " + ziaci["Nováková"] + " Nováková, Jana chýba export_isic_itic", stranka);
		Assert.Equal(2, File.ReadAllLines(Path.Combine(s.Data, "karty", "skola1.txt")).Count(r => r.StartsWith("student;")));
	}

	/// <summary>Karty ITIC pre označeného učiteľa; služba kariet si ho zapíše, ostatných nie.</summary>
	[Fact]
	public void ExportITICOznacenehoUcitela()
	{
		using var s = new Sluzby("skola1:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		NovyUcitel(a, "Horváthová", "Eva", null);
		NovyUcitel(a, "Molnár", "Juraj", null);
		Zverejni(a, "skola1", "heslo1");
		a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia");
		Oznac(a, "Molnár");
		int id = a.Form.GetDataSet().Ucitel.Cast<MainDataSet.UcitelRow>().Single(u => u.p_priezvisko == "Molnár").UcitelID;
		a.Odpovedz = Odpovede(Ico(), SuhlasKarty);
		Prikaz(a, "ExportITIC");
		string stranka = StrankaKariet(a);
		Assert.Contains("Požiadavka: export_isic_itic, osôb: 1", stranka);
		Assert.Contains("učiteľ " + id + " Molnár, Juraj chýba export_isic_itic", stranka);
		Assert.DoesNotContain("Horváthová", stranka);
		Assert.StartsWith("ucitel;" + id + ";export_isic_itic;", File.ReadAllText(Path.Combine(s.Data, "karty", "skola1.txt")));
	}

	/// <summary>Fotografie žiakov pre karty; fotografia vybraná v dialógu žiaka príde službe kariet taká, aká je v programe.</summary>
	[Fact]
	public void FotografieISICITIC()
	{
		using var s = new Sluzby("skola1:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		string foto = Path.Combine(s.Data, "foto.jpg");
		using (var bmp = new System.Drawing.Bitmap(120, 160))
		{
			using (var g = System.Drawing.Graphics.FromImage(bmp)) g.Clear(System.Drawing.Color.SteelBlue);
			bmp.Save(foto, System.Drawing.Imaging.ImageFormat.Jpeg);
		}
		NovyZiak(a, "Nováková", "Jana", null, foto);
		NovyZiak(a, "Kováč", "Peter", null);
		Zverejni(a, "skola1", "heslo1");
		int id = a.Form.GetDataSet().Student.Cast<MainDataSet.StudentRow>().Single(z => z.p_priezvisko == "Nováková").StudentID;
		a.Odpovedz = Odpovede(SuhlasKarty);
		Prikaz(a, "ExportISICITICfotky");
		string stranka = StrankaKariet(a);
		Assert.Contains("Požiadavka: fotky, osôb: 0", stranka);
		Assert.Contains("fotografií: 1", stranka);
		Assert.Contains("Prijaté fotografie: " + id + " Nováková, Jana", stranka);
		Assert.Equal(File.ReadAllBytes(MainTools.Tools.GetStudentPictureName(id)), File.ReadAllBytes(Path.Combine(s.Data, "karty", "skola1", id + ".jpg")));
	}

	/// <summary>Zriaďovateľ aktualizuje svoje školy z ich CymeZa stránok; škola, ktorá zverejnila údaje, príde s nimi
	/// (názov, e-mail, žiaci v triedach), škola bez zverejnených údajov sa zaráta medzi neúspešné.</summary>
	[Fact]
	public void AktualizujVsetkySkolyZoZverejnenychUdajov()
	{
		using var s = new Sluzby("skola1:heslo1", "skola2:heslo2");
		using var a = ZriadovatelAktualizuje();
		Assert.Contains(a.Hlasenia, h => h.Contains("Podarilo sa aktualizovať údaje iba z niektorých škôl. Počet: 1") && h.Contains("Nepodarilo sa prevziať údaje z niektorých škôl. Počet: 1"));
		a.Form.m_DataManag.FillZriadSkolaPlus();
		var skoly = a.Form.GetDataSet().ZriadSkola.Cast<MainDataSet.ZriadSkolaRow>().ToDictionary(r => r.p_cymeza);
		Assert.Equal("Gymnázium Horná", skoly["skola1"].p_nazov);
		Assert.Equal("gym@horna.example", skoly["skola1"].p_email);
		Assert.Equal(2, skoly["skola1"].p_pocet_ziakov);
		Assert.Equal("Škola skola2", skoly["skola2"].p_nazov);
		Assert.True(a.Form.m_DataManag.Fill("ZriadStudent"));
		Assert.Equal(new[] { "Kováč Peter", "Nováková Jana" }, a.Form.GetDataSet().ZriadStudent.Cast<MainDataSet.ZriadStudentRow>()
			.Where(z => z.ZriadSkolaID == skoly["skola1"].ZriadSkolaID).Select(z => z.p_priezvisko + " " + z.p_meno).OrderBy(m => m));
	}

	/// <summary>Škola (so žiakmi a učiteľom) zverejní údaje ako skola1; agenda štátneho zriaďovateľa so školami skola1 a skola2
	/// ich potom aktualizuje.</summary>
	private static AgendaStart ZriadovatelAktualizuje()
	{
		using (var skola = AgendaStart.Spusti(true, true))
		{
			skola.Odpovedz = Odpovede(f =>
			{
				if (!(f is Vseobecne v)) return false;
				Napis(Pole<TextBox[]>(v, "m_edity")[0], "Gymnázium Horná");
				Napis(Pole<TextBox[]>(v, "m_edity")[9], "gym@horna.example");
				Klikni(v, Pole<Button>(v, "btnOK"));
				return true;
			});
			Prikaz(skola, "VseobecneUdaje");
			int trieda = NovaTrieda(skola, "I.A", "1A");
			NovyZiak(skola, "Nováková", "Jana", null, trieda: trieda);
			NovyZiak(skola, "Kováč", "Peter", null, trieda: trieda);
			NovyZiak(skola, "Bez", "Triedy", null);
			NovyUcitel(skola, "Malý", "Ján", null);
			Zverejni(skola, "skola1", "heslo1");
		}

		// agenda zriaďovateľa (štátny zriaďovateľ) so svojimi dvoma školami
		var a = new AgendaStart();
		a.Registruj();
		a.Odpovedz = f =>
		{
			if (!(f is frmChooseTyp typ)) return false;
			Pole<Button>(typ, "btnAgendaZriadovatel").PerformClick();
			typ.radioButtonZriadovatelStatny.Checked = true;
			typ.DialogResult = DialogResult.OK;
			return true;
		};
		a.Ukaz(1500);
		Assert.Equal("8", a.Form.m_DataManag.GetSchoolType());
		foreach (string skola in new[] { "skola1", "skola2" })
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZriadSkola"));
			a.Odpovedz = Odpovede(f =>
			{
				if (!(f is frmZriadSkola z)) return false;
				Napis(Pole<TextBox>(z, "editCymeZa"), skola);
				Napis(Pole<TextBox>(z, "editHeslo"), skola == "skola1" ? "heslo1" : "heslo2");
				Napis(Pole<TextBox>(z, "editNazov"), "Škola " + skola);
				Klikni(z, Pole<Button>(z, "btnOK"));
				return true;
			});
			Prikaz(a, "ItemNew");
		}
		a.Odpovedz = null;
		a.Hlasenia.Clear();

		Prikaz(a, "AktualizujVsetkySkoly");
		return a;
	}

	/// <summary>V škole s identifikátorom CymeZa (zverejnenie) ukážu pohľady "Čo vidí zriaďovateľ" iba riadky
	/// tejto školy, aj keď mriežka už má filter a v Zozname bola predtým vybraná trieda (súbor pre zriaďovateľa zo skola1,
	/// potom s ďalším žiakom zo skola2).</summary>
	[Fact]
	public void PohladyZriadovatelaIbaZaSvojuSkolu()
	{
		using var s = new Sluzby("skola1:heslo1", "skola2:heslo2");
		using var a = AgendaStart.Spusti(true, true);
		Vseob(a, "Zriaďovateľ heslo", "tajne");
		int trieda = NovaTrieda(a, "I.A", "1A");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzok"));
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmKruzok k)) return false;
			Zapis((Control)DataSuboryTests.Pole(k, "editMeno"), "Šach");
			return DataSuboryTests.Klikni(k, "OK");
		});
		Prikaz(a, "ItemNew");
		foreach (string skola in new[] { "skola1", "skola2" })
		{
			NovyZiak(a, "Žiak", skola, null, trieda: trieda);
			Zverejni(a, skola, skola == "skola1" ? "heslo1" : "heslo2");
			a.Odpovedz = Raz(f => f.GetType().Name == "DialogForm" && UlozSubor(f, Path.Combine(a.Dir, skola + ".azd")));
			Prikaz(a, "ExportZriadovatelData");
		}
		Assert.True(a.Form.HLP.FindSkupina("GroupZriadovatel").Visible);
		foreach (string pohlad in new[] { "Kruzok", "Obec", "Odbor", "RocnikStatistikaDochadzka", "RocnikStatistikaKlasifikacia",
			"RocnikStatistikaProspech", "RocnikStatistikaSpravanie", "UcebnyPlan", "Ucitel", "Student" })
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			VyberTriedu(a, "I.A");
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZriad" + pohlad), pohlad);
			var g = a.Form.GetMainGrid();
			var skoly = Enumerable.Range(0, g.RowCount).Select(r => g.GetRow(r).Cells["p_cymeza"].Value).ToList();
			Assert.All(skoly, v => Assert.Equal("skola2", v));
			if (pohlad == "Student") Assert.Equal(2, skoly.Count);
			else if (pohlad == "Kruzok" || pohlad == "Obec" || pohlad.StartsWith("Rocnik")) Assert.Single(skoly);
		}
		Assert.Empty(a.Vynimky);
	}

	/// <summary>Spojenia na ten istý server sa po prečítaní odpovede uvoľnia (TELVOTORTools.UploadDataSimple, ktorým ide aj
	/// maturitný portál): tri kontroly novej verzie za sebou dostanú odpoveď, tretia nečaká na uvoľnenie spojenia.</summary>
	[Fact]
	public void TriKontrolyVerzieZaSebou()
	{
		using var s = new Sluzby();
		using var a = AgendaStart.Spusti(false);
		for (int i = 0; i < 3; i++)
			Prikaz(a, "VersionCheck");
		Assert.Equal(3, a.Hlasenia.Count(h => h.Contains("Používate najnovšiu verziu programu")));
		Assert.DoesNotContain(a.Hlasenia, h => h.Contains("Nepodarilo sa spojiť so serverom"));
	}

	/// <summary>Učitelia škôl zriaďovateľa (prevzatí aktualizáciou) ukazujú v stĺpci CymeZa stránku svojej školy.</summary>
	[Fact]
	public void ZriadUcitelUkazujeCymeZaSkoly()
	{
		using var s = new Sluzby("skola1:heslo1", "skola2:heslo2");
		using var a = ZriadovatelAktualizuje();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZriadUcitel"));
		var g = a.Form.GetMainGrid();
		Assert.Equal(new object[] { "skola1" }, Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i).Cells["p_cymeza"].Value));
	}
}
