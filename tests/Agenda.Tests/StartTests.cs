using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Štart za kontrolou expirácie na čerstvom adresári db – databáza zo system.mdb,
/// hlavné okno s ribbonom a ľavým panelom, trieda uložená dialógom frmTrieda je v tabuľke Trieda.
/// </summary>
public class StartTests
{
	[Fact]
	public void StartNaCerstvejDatabazeAUlozenieTriedyDialogom()
	{
		using var a = new AgendaStart(false);
		string mdb = Path.Combine(a.DbDir, "agenda2.mdb");
		Assert.False(File.Exists(mdb));

		a.Start();

		// databáza vytvorená zo system.mdb, prvé spustenie
		Assert.True(File.Exists(mdb));
		Assert.True(a.Form.m_bPrveSpustenie);
		Assert.Equal(a.Dir + Path.DirectorySeparatorChar + "db" + Path.DirectorySeparatorChar + "agenda2.mdb",
			a.Form.m_db.mainDBConnection.ConnectionString.Split(';').First(p => p.StartsWith("Data Source=")).Substring("Data Source=".Length).Replace('\\', Path.DirectorySeparatorChar));

		// ribbon z PripravMenu a ľavý panel
		foreach (string key in new[] { "ItemNew", "ItemEdit", "ItemDelete", "Tlac", "ZoznamTriedy", "Koniec", "Registracia" })
			Assert.NotNull(a.Form.MC.FindPolozka(key));
		Assert.Null(a.Form.MC.FindPolozka("NieJeTakaPolozka"));
		Control lavyPanel = a.Form.Controls.Cast<Control>().Single(c => c is controlHlavnyLavyPanel && c.Name == "m_controlHlavnyLavyPanel");

		// okno sa ukáže; prvé spustenie sa pýta na typ školy: gymnázium
		a.Odpovedz = f =>
		{
			if (!(f is frmChooseTyp typ)) return false;
			typ.radioButtonStrednaSkola.Checked = true;
			typ.DialogResult = DialogResult.OK;
			return true;
		};
		a.Ukaz(3000);
		Assert.True(a.Form.Visible, string.Join(" | ", a.Hlasenia));
		Assert.True(lavyPanel.Visible);
		Assert.Equal("2", a.Form.m_DataManag.GetSchoolType());
		// bez chybových hlásení: výber typu školy a oznam o základnej (neregistrovanej) verzii
		Assert.Collection(a.Hlasenia,
			h => Assert.StartsWith("frmChooseTyp ", h),
			h => Assert.StartsWith("frmZakladnaVerzia ", h));
		a.Hlasenia.Clear();

		// nová trieda cez dialóg (ako Nový na zozname tried) a jeho OK
		var dlg = new frmTrieda(a.Form);
		dlg.AddNew();
		dlg.m_bNew = true;
		dlg.SetBindings();
		dlg.m_DataRow["Meno"] = "1.A";
		dlg.m_DataRow["p_rocnik"] = 1;
		dlg.m_DataRow["p_cislo"] = "1A";
		TextBox cislo = (TextBox)typeof(frmTrieda).GetField("editCislo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
		cislo.Text = "1A";
		Assert.True(dlg.OnOK(false));
		int id = (int)dlg.m_DataRow["TriedaID"];
		dlg.ClearBindings();
		dlg.Dispose();

		// po novom načítaní z databázy
		a.Form.GetDataSet().Trieda.Clear();
		Assert.True(a.Form.m_DataManag.Fill("Trieda"));
		MainDataSet.TriedaRow r = a.Form.GetDataSet().Trieda.Cast<MainDataSet.TriedaRow>().FirstOrDefault(t => t.TriedaID == id);
		Assert.NotNull(r);
		Assert.Equal("1.A", r.Meno);
		Assert.Equal("1A", r.p_cislo);
		Assert.Equal(1, r.p_rocnik);
		Assert.Equal(a.Form.m_CurrentYear, r.YearID);
		Assert.Equal(2, (int)r["p_typprospech"]);      // gymnázium
		Assert.Empty(a.Hlasenia);
	}
}
