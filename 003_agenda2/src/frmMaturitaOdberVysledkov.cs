using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Odber vysledkov maturity zo servera maturity: prihlasenie skoly na odber a prevzatie vysledkov
	/// (jarny alebo jesenny termin), ktore sa naimportuju cez ImportMaturita.
	/// </summary>
	public class frmMaturitaOdberVysledkov
	{
		/// <summary>
		/// registruj: prihlasi skolu kodSkoly na odber a ukaze odpoved servera; inak prevezme vysledky
		/// (bJar: jarny riadny termin, inak jesenny opravny) ako CSV a otvori s nimi import maturity.
		/// </summary>
		public static bool RegistrujAleboPrevezmiSkolu(MainForm aForm, bool registruj, bool bJar, string kodSkoly)
		{
			if (kodSkoly == null || kodSkoly == "")
				kodSkoly = aForm.m_DataManag.GetAskValue("Kód školy").Trim().Replace(" ", "");

			string url = WebSluzby.Adresa("https://maturita.telvotor.sk/odber/" + (registruj ? "prihlasenie" : "vysledky"));
			NameValueCollection polia = new NameValueCollection();
			polia.Add("kod_skoly", kodSkoly);
			if (!registruj)
				polia.Add("termin", bJar ? "1" : "2");	// 1 riadny (jar), 2 opravny (jesen)

			string odpoved;
			aForm.BeginWaitCursor();
			try
			{
				Tools.SetupProxy();
				WebClient pripojenie = new WebClient();
				odpoved = Encoding.UTF8.GetString(pripojenie.UploadValues(url, "POST", polia)).Trim();
			}
			catch (Exception exc)
			{
				Tools.EvidujCrash(exc, "odber vysledkov maturity");
				aForm.EndWaitCursor();
				evberaMessageBox.Show(aForm, "Nepodarilo sa skontaktovať so serverom " + url + ". Skontrolujte prosím Vaše pripojenie na Internet a skúste znovu.",
					"evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Warning);
				return false;
			}
			aForm.EndWaitCursor();

			// server odpoveda "OK ..." alebo "CHYBA: ...", vysledky su CSV s hlavickou
			if (registruj || odpoved.StartsWith("CHYBA"))
			{
				bool ok = odpoved.StartsWith("OK");
				evberaMessageBox.Show(aForm, odpoved, ok ? "evbeRa Agenda - Oznam" : "evbeRa Agenda - Chybové hlásenie",
					ok ? MessageBoxIcon.Asterisk : MessageBoxIcon.Warning);
				return ok;
			}

			string[] riadky = odpoved.Replace("\r\n", "\n").Split('\n');
			if (riadky.Length < 2)
			{
				evberaMessageBox.Show(aForm, "Server zatiaľ neposkytol pre školu " + kodSkoly + " žiadne výsledky za "
					+ (bJar ? "jarný" : "jesenný") + " termín.", "evbeRa Agenda - Oznam");
				return false;
			}

			ImportMaturita import = new ImportMaturita(aForm, false);

			// server pozna ziaka podla rodneho cisla, import podla kodu alebo mena: rodne cislo sa nahradi menom
			Dictionary<string, string> mena = new Dictionary<string, string>();
			foreach (MainDataSet.StudentRow sr in aForm.GetDataSet().Student)
			{
				if (sr.RowState == System.Data.DataRowState.Deleted || sr.YearID != aForm.m_CurrentYear || sr.Isp_rodne_cisloNull())
					continue;
				mena[prihlasPredmetyTELVOTOR.FixRodneCislo(sr.p_rodne_cislo)] = sr["p_meno"] + " " + sr["p_priezvisko"];
			}
			for (int i = 1; i < riadky.Length; i++)
			{
				int bodkociarka = riadky[i].IndexOf(';');
				if (bodkociarka > 0 && mena.ContainsKey(riadky[i].Substring(0, bodkociarka)))
					riadky[i] = mena[riadky[i].Substring(0, bodkociarka)] + riadky[i].Substring(bodkociarka);
			}

			string subor = Path.Combine(Tools.GetTempDir(), "maturita_vysledky_" + kodSkoly + ".csv");
			File.WriteAllText(subor, String.Join("\r\n", riadky), Encoding.UTF8);
			import.NacitajCSV(subor);
			import.ShowDialog(aForm);
			import.Dispose();
			return true;
		}
	}
}
