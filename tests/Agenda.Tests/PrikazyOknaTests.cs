using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Príkazy ribbonu s vlastným oknom (Poslať e-maily, Obrázky, Umiestnenie databázy) od príkazu cez ich
/// okno po výsledok (správa na SMTP serveri a spočítané hlásenie, obrázok uložený v inštalácii a ukázaný, cesta
/// k databáze uložená v nastavení programu); za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class PrikazyOknaTests
{
	/// <summary>Obrázok pridaný v okne Obrázky (dialóg Open) sa skopíruje do inštalácie k zvolenému záznamu
	/// (fotografie školy, trieda) a ukáže sa; súbor, ktorý nie je obrázok, odmietne; v znovu otvorenom okne sú oba.</summary>
	[Fact]
	public void ObrazokSaUlozi()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		string zdroj = Path.Combine(a.Dir, "zdroj");
		Directory.CreateDirectory(zdroj);
		using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(Path.Combine(zdroj, "budova.png"), System.Drawing.Imaging.ImageFormat.Png);
		File.Copy(Path.Combine(zdroj, "budova.png"), Path.Combine(zdroj, "trieda.png"));
		File.WriteAllText(Path.Combine(zdroj, "zoznam.txt"), "nie obrázok");

		var subory = new Queue<string>(new[] { "budova.png", "zoznam.txt", "trieda.png" }.Select(s => Path.Combine(zdroj, s)));
		var ukazane = new List<bool>();
		List<string> strom = null;
		Form prve = null;
		a.Odpovedz = f =>
		{
			if (f.GetType().Name == "DialogForm")
			{
				// až keď je navrchu (hlásenie nad ním zavrie strážca)
				if (Application.OpenForms.Cast<Form>().Last(x => x.Visible && x.Modal) != f) return true;
				Vsetky(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = subory.Peek();
				return Klikni(f, "Open");
			}
			if (!(f is frmObrazky o)) return false;
			var tree = (TreeView)Pole(o, "treeData");
			if (prve == o) return true;
			if (prve != null)
			{
				// znovu otvorené okno: uzly obrázkov pod záznamami
				strom = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>().Select(x => n.Text + ": " + x.Text)).ToList();
				o.Close();
				return true;
			}
			prve = o;
			// používateľ v dialógu prejde do adresára s obrázkami (posledný adresár Mona, ~/.mono/mwf_config, už nemusí byť)
			((OpenFileDialog)Pole(o, "openFileDialogPic")).InitialDirectory = zdroj;
			o.BeginInvoke((Action)(() =>
			{
				try
				{
					foreach (var (uzol, pocet) in new[] { ("Fotografie pre WWW", 2), ("1.A", 1) })
						for (int i = 0; i < pocet; i++)
						{
							tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == uzol);
							KlikniHned(o, "Pridať obrázok...");
							subory.Dequeue();
							ukazane.Add(((PictureBox)Pole(o, "pictObr")).Image != null);
						}
				}
				finally { o.Close(); }
			}));
			return true;
		};
		Prikaz(a, "Obrazky");
		Prikaz(a, "Obrazky");
		a.Odpovedz = null;

		Assert.Empty(subory);
		Assert.Equal(new[] { true, false, true }, ukazane);
		Assert.Contains(a.Hlasenia, h => h.Contains("Neznámy formát obrázku."));
		int triedaID = a.Form.GetDataSet().Trieda.Cast<MainDataSet.TriedaRow>().Single(t => t["Meno"].ToString() == "1.A").TriedaID;
		Assert.True(File.Exists(MainTools.Tools.GetTabulkaPicturesDir("SkolaWeb", -1) + "budova.png"));
		Assert.True(File.Exists(MainTools.Tools.GetTabulkaPicturesDir("Trieda", triedaID) + "trieda.png"));
		Assert.False(File.Exists(MainTools.Tools.GetTabulkaPicturesDir("SkolaWeb", -1) + "zoznam.txt"));
		Assert.Equal(2, strom.Count);
		Assert.Contains("Fotografie pre WWW: budova", strom[0]);
		Assert.Contains("1.A: trieda", strom[1]);
	}

	/// <summary>Okno Umiestnenie databázy ukáže lokálnu databázu; zlá cesta k databáze na inom počítači
	/// sa neuloží, cesta k adresáru s db/agenda2.mdb sa po kontrole uloží (redirect.txt) a okno ju potom ukáže;
	/// program sa potom chce zavrieť (test zavretie hlavného okna odmietne).</summary>
	[Fact]
	public void UmiestnenieDatabazySaUlozi()
	{
		using var a = AgendaStart.Spusti(true, true);
		string server = Path.Combine(a.Dir, "server");
		Directory.CreateDirectory(Path.Combine(server, "db"));
		File.Copy(Path.Combine(a.DbDir, "agenda2.mdb"), Path.Combine(server, "db", "agenda2.mdb"));
		int koniec = 0;
		a.Form.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.ApplicationExitCall) { koniec++; e.Cancel = true; } };

		var ukazane = new List<string>();
		foreach (string cesta in new[] { Path.Combine(a.Dir, "nie-je"), server, null })
		{
			a.Odpovedz = Raz(f =>
			{
				if (!(f is MultiUser m)) return false;
				var radio = (RadioButton)Pole(m, "radioClient");
				var txt = (TextBox)Pole(m, "txtDatabaza");
				ukazane.Add((radio.Checked ? "klient " : "lokálna ") + txt.Text);
				if (cesta == null) { m.Close(); return true; }
				radio.Checked = true;
				txt.Text = cesta;
				return Klikni(m, "OK");
			});
			Prikaz(a, "UmiestnenieDatabazy");
		}
		a.Odpovedz = null;

		Assert.Contains(a.Hlasenia, h => h.Contains("Neviem nájsť adresár: " + Path.Combine(a.Dir, "nie-je")));
		Assert.Contains(a.Hlasenia, h => h.Contains("Nie je možné sa pripojiť ku zvolenej databáze."));
		Assert.Contains(a.Hlasenia, h => h.Contains("OK: Zápis do databázy prebehol úspešne."));
		Assert.Contains(a.Hlasenia, h => h.Contains("Odteraz bude program welnoZo používať Vami zvolenú databázu."));
		Assert.Equal(1, koniec);
		Assert.Equal(server + "\\", File.ReadAllText(Path.Combine(a.DbDir, "redirect.txt")).TrimEnd('\n'));
		// okno ukáže cestu so spätnými lomkami, ako ju program číta
		Assert.Equal(new[] { "lokálna ", "lokálna ", "klient " + server.Replace('/', '\\') + "\\" }, ukazane);
	}

	/// <summary>E-maily žiakom triedy (server zo Všeobecných údajov, SSL): bez zvolenej triedy odmietne; potom
	/// server dostane správu žiaka s adresou, hlásenie (MessageBox Mona, zavrie ho strážca) spočíta odoslané a žiakov
	/// bez adresy a trieda má dátum posledného poslania.</summary>
	[Fact]
	public void EmailyTriedeSaPoslu()
	{
		using var a = AgendaStart.Spusti(true, true);
		using var smtp = new PrikazyZakladTests.SmtpServer();
		var overenie = ServicePointManager.ServerCertificateValidationCallback;
		ServicePointManager.ServerCertificateValidationCallback = (o, c, ch, e) => true;
		try
		{
			PrikazyZakladTests.MailSkolyATriedaSoZiakmi(a, smtp.Port, ("Novák", "Ján", "peter@ziak.example"), ("Kováčová", "Ján", ""));

			var hlasenia = new List<string>();
			string posledne = null;
			a.Odpovedz = Raz(f =>
			{
				if (f.GetType().Name == "MessageBoxForm")
					hlasenia.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
				if (f is evberaMessageBox m && Vsetky(m).Any(b => b.Text == "Áno")) return Klikni(m, "Áno");
				if (f is agenda2.Maily.MailDetails d)
				{
					((controlRichTextEdit)Pole(d, "editText")).HTML = "Zajtra je výlet.";
					((CheckBox)Pole(d, "checkRodic")).Checked = false;
					((CheckBox)Pole(d, "checkZiakovi")).Checked = true;
					return Klikni(d, "Poslať");
				}
				if (!(f is PoslatMaily p)) return false;
				var zoznam = (ListView)Pole(p, "listTriedy");
				p.BeginInvoke((Action)(() =>
				{
					try
					{
						KlikniHned(p, "Poslať alebo");
						zoznam.Items[0].Selected = true;
						KlikniHned(p, "Poslať alebo");
						posledne = zoznam.Items[0].SubItems[2].Text;
					}
					finally { p.Close(); }
				}));
				return true;
			});
			Prikaz(a, "PoslatEmaily");
			a.Odpovedz = null;

			Assert.Contains(a.Hlasenia, h => h.Contains("Zvoľte prosím triedu(triedy)"));
			// žiakovi s adresou a kópia škole (predvolená voľba okna)
			Assert.Equal(new[] { "peter@ziak.example", "skola@gymnazium.example" }, smtp.Prijemcovia);
			Assert.Contains("To: peter@ziak.example", smtp.Sprava);
			Assert.Equal(new[] { "Úspešne bolo odoslaných 1 e-mailov.\nZvyšných 1 žiakov nemá zadané e-mailové adresy rodičov.\n" }, hlasenia);
			Assert.Equal(DateTime.Today.Day + "." + DateTime.Today.Month + " " + DateTime.Today.Year, posledne);
		}
		finally { ServicePointManager.ServerCertificateValidationCallback = overenie; }
	}
}
