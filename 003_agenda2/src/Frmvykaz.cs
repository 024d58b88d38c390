#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using MainTools;
using System.Web.Services.Protocols;
using reporter;
using DevComponents.DotNetBar;

#endregion

namespace agenda2
{
 /// <summary>
 /// Zobrazenie výkazov z Reportera v okne hlavnej formy
 /// </summary>
 public class frmVykaz : Form
 {
 private System.ComponentModel.Container components = null;
 private reporter.Reporter reporter;
 private MainForm m_Form;
 private bool m_bAktivitaBola;

 public frmVykaz(MainForm aForm)
 {
 m_Form = aForm;

 InitializeComponent();

 Text = "Formuláre výkazov - verzia evbeRa Agenda " + MainTools.Tools.GetVersionNum();

 // The handlers are attached after InitializeComponent, which creates the reporter.
 reporter.getData = new Reporter.getDataEvent(GetData);
 reporter.closeWindow = new Reporter.closeWindowEvent(CloseWindow);

 // The window height changes so the client area becomes 328 pixels tall. A client height of 366
 // shrinks the window by 38.
 Height = Height + (328 - ClientSize.Height);
 reporter.Width = ClientSize.Width;
 }

 protected override void Dispose( bool disposing )
 {
 if( disposing )
 {
 if (components != null)
 {
 components.Dispose();
 }
 }
 base.Dispose( disposing );
 }
 #region Windows Form Designer generated code
 /// <summary>
 /// Required method for Designer support - do not modify
 /// the contents of this method with the code editor.
 /// </summary>
 private void InitializeComponent()
 {
 System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVykaz));
 this.reporter = new reporter.Reporter();
 this.SuspendLayout();
 // 
 // reporter
 // 
 this.reporter.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
 | System.Windows.Forms.AnchorStyles.Left) 
 | System.Windows.Forms.AnchorStyles.Right;
 this.reporter.Location = new System.Drawing.Point(0, 0);
 this.reporter.Name = "reporter";
 this.reporter.Size = new System.Drawing.Size(712, 368);
 this.reporter.TabIndex = 2;
 // 
 // frmVykaz
 // 
 this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
 this.ClientSize = new System.Drawing.Size(794, 366);
 this.Controls.Add(this.reporter);
 this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
 this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
 this.MaximizeBox = false;
 this.MinimizeBox = false;
 this.Name = "frmVykaz";
 this.ShowInTaskbar = false;
 this.Text = "Výkaz";
 this.ResumeLayout(false);

 }
 #endregion

 // získanie dát pre Reporter
 public string GetData(string tabulka, string properties, int YearID, string datum)
 {
 // špeciálny prípad -> požiadavka na verziu
 if (tabulka == "verzia")
 {
 // A version of 2008 or later is returned as is. An older one is reported as "2007" only when
 // registered, otherwise as empty text.
 int v = MainForm.GetBestVerzia();
 if (v >= 2008)
 return v.ToString();

 // stará verzia - reporter zavoláme s verziou 2007 ak je registrovaný
 if (m_Form.IsRegistered())
 return "2007";

 return "";
 }

 // špeciálny prípad -> požiadavka na rok
 if (tabulka == "rok")
 {
 int y = m_Form.m_CurrentYear;
 return y.ToString();
 }

 // najprv si uložíme skutočný rok
 int savedyear = m_Form.m_CurrentYear;

 // The try block switches the shared form to YearID and to the print data set. The finally block
 // always restores the saved year, rebuilds the report and switches back to the main data set.
 // This also happens on the unknown-table return and on exceptions.
 try
 {
 // nastavíme YearID, z ktorého chceme tlačiť
 m_Form.m_CurrentYear = YearID;

 // dátová sada pre tlač bude použitá
 m_Form.UsePrintDataSet();

 // tlačíme celú tabuľku bez ohľadu na to, čo je aktuálne vybrané v gride
 m_Form.m_DataProp.m_bPrintAll = true;

 // vytvoríme report - nastavíme databind
 m_Form.m_DataProp.NewReport();
 m_Form.m_DataProp.ParseGridSelection();

 // dátum si rozparsujeme na DateTime
 string date = null;
 DateTime d = DateTime.MinValue;
 // "V1" and "V2" are passed unparsed to the student filter. Any other value is parsed as a date.
 // DateTime.MinValue then means no date filter.
 if (datum == "V1" || datum == "V2")
 date = datum;
 else
 d = DataFormat.ParseDateTime(datum);

 // rozparsujeme zvolené properties
 string[] p = properties.Split (',');
 // Blank entries are dropped. "a, ,b" yields two columns, s1=a and s2=b.
 ArrayList al = new ArrayList();
 foreach (string s in p)
 {
 string s1 = s.Trim ();
 if (s1 != "")
 al.Add (s1);
 }

 // názvy tabuliek musia začínať veľkým písmenom
 switch (tabulka.ToLower())
 {
 case "student": tabulka = "Student"; break;
 case "ucitel": tabulka = "Ucitel"; break;
 case "kruzok": tabulka = "Kruzok"; break;
 case "trieda": tabulka = "Trieda"; break;
 default:
 MainTools.Tools.EvidujRunLog("frmVykaz - neznáma tabuľka: " + tabulka);
 return "";
 }

 // je nutné naplniť všetky tabuľky z DataSetu z databázy, aby tam 
 // boli i neaktívne riadky tabuľky
 if (tabulka == "Student")
 {
 m_Form.m_DataProp.FillReportTable(tabulka, false, true);
 m_Form.m_DataProp.FillReportTable("StudentExtra", false, true);
 m_Form.m_DataProp.FillReportTable("StudentGlobal", false);
 if (date != null) // u žiakov použijeme agendu, ak chceme tlačiť stav ku dňu
 { 
 m_Form.m_DataProp.FillReportTable("Maturita", false);
 m_Form.m_DataProp.FillReportTable("ZaverecnaSkuska", false);
 }
 }
 else
 {
 m_Form.m_DataProp.FillReportTable(tabulka, false);
 }

 // vlastné dáta vyberieme z dátovej sady
 XmlDocument xml = new XmlDocument();
 XmlNode data = xml.CreateElement("data");
 // najprv tam dáme zoznam stĺpečkov v umelom riadku "props"
 XmlElement propRow = xml.CreateElement("props");
 for (int i=0; i<al.Count; i++)
 {
 // Column names go into the first child, "props", as s1..sN. Each "r" row uses the same element
 // names, so values match the columns by position.
 XmlNode prop = xml.CreateElement("s" + (i+1));
 prop.InnerText = (string)al[i];
 propRow.AppendChild (prop);
 }
 data.AppendChild (propRow);

 for (int row=0; row < m_Form.GetDataSet().Tables[tabulka].Rows.Count; row++)
 {
 // aplikujeme filter na náhľadové okno
 DataRow dr = m_Form.GetDataSet().Tables[tabulka].Rows[row];
 switch (tabulka)
 {
 case "Student": 
 {
 // aplikujeme kritérium na aktuálny rok
 MainDataSet.StudentRow srow = (MainDataSet.StudentRow)dr;
 // Rows of other years are skipped.
 if (srow.YearID != YearID)
 continue;

 // aplikujeme aj filter na odídenie žiaka, ak chceme tlačiť stav ku zadanému dátumu
 if (date != null) 
 {
 if (m_Form.FiltrujOdidenehoZiaka (srow, date, PrerusenieParameter.ZAPOCITAVAT))
 continue;
 }
 else
 {
 if (d != DateTime.MinValue && m_Form.FiltrujOdidenehoZiaka (srow, d, d, null, PrerusenieParameter.ZAPOCITAVAT))
 continue;
 }
 }
 break;

 case "Ucitel":
 {
 MainDataSet.UcitelRow urow = (MainDataSet.UcitelRow)dr;
 if (d != DateTime.MinValue && m_Form.FiltrujUcitela (urow, d))
 continue;
 }
 break;
 }

 // a uložíme riadok
 XmlNode r = xml.CreateElement("r");

 // uložíme hodnoty zadaných properties
 for (int i=0; i<al.Count; i++)
 {
 string val = null;
 try
 {
 // The row index refers to the full table, not to the emitted rows. Rows skipped by the filters
 // therefore leave no gap in the property lookup.
 val = m_Form.m_DataProp.GetPropertyValue (tabulka, row, (string)al[i], "");
 }
 catch (System.Exception)
 {
 // A property that throws becomes empty text, so one bad column does not abort the whole report.
 val = "";
 }
 XmlNode prop = xml.CreateElement("s" + (i+1));
 prop.InnerText = val;
 r.AppendChild (prop);
 }

 // kvôli tlači označených ešte uložíme informáciu, či táto položka bola vybraná v gride
 bool sel = true; // default je, že bola vybraná
 // ak máme nejaké vybrané riadky (označené) je potrebné to overiť:
 if (m_Form.m_DataProp.m_SelectedIDs != null && m_Form.m_DataProp.m_SelectedID != "" && m_Form.m_DataProp.m_SelectedIDs.Count > 0)
 {
 // táto tabuľka je tá istá, ktorá bola použitá pri výbere riadkov
 if (m_Form.m_DataProp.m_SelectedTable == tabulka)
 {
 if (m_Form.m_DataProp.m_SelectedID.Contains ("#")) // špeciálny prípad - výber podľa zloženého kľúča
 {
 // The composite key lists column names joined by '#'. The row's values are joined the same way,
 // so columns with values 15 and 3 give "15#3".
 string [] ids = m_Form.m_DataProp.m_SelectedID.Split ('#');
 string val = "";
 foreach (string vvv in ids)
 {
 if (val != "")
 val += '#';
 val += dr [vvv];
 }
 if (!m_Form.m_DataProp.m_SelectedIDs.Contains(val))
 sel = false;
 }
 else
 {
 int val = (int) dr[m_Form.m_DataProp.m_SelectedID];
 if (!m_Form.m_DataProp.m_SelectedIDs.Contains(val))
 sel = false;
 }
 }
 // toto je špeciálny prípad - máme vybranú triedu a chceme vytlačiť všetkých žiakov z nej
 else
 if (tabulka=="Student" && m_Form.m_DataProp.m_SelectedTable == "Trieda" && m_Form.m_DataProp.m_SelectedID=="TriedaID")
 {
 // A student without a class is never selected.
 if (dr["TriedaID"] == System.DBNull.Value)
 sel = false;
 else
 {
 if (! m_Form.m_DataProp.m_SelectedIDs.Contains((int) dr["TriedaID"]))
 sel = false;
 }
 }
 // špeciálny prípad - máme vybranú školu a chceme vytlačiť všetkých žiakov z nej
 else
 if (tabulka=="Student" && m_Form.m_DataProp.m_SelectedTable == "Skoly" && m_Form.m_DataProp.m_SelectedID=="SkolaID")
 {
 MainDataSet.StudentRow srow = (MainDataSet.StudentRow)dr;
 MainDataSet.StudentExtraRow seRow =
 m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(srow.StudentID, srow.YearID, srow.Kopia);
 // The school is read through StudentExtra. A missing extra row or a null SkolaID marks the
 // student as not selected.
 if (seRow == null || seRow["SkolaID"] == System.DBNull.Value)
 sel = false;
 else
 {
 if (! m_Form.m_DataProp.m_SelectedIDs.Contains((int) seRow["SkolaID"]))
 sel = false;
 }
 }			
 }

 // uložíme aj tento údaj
 XmlNode oznacenyR = xml.CreateElement("sel");
 oznacenyR.InnerText = sel ? "1" : "0";
 r.AppendChild (oznacenyR);

 // a uložíme aj tento riadok do XML
 data.AppendChild (r);
 }

 // dáta skonvertujeme z XMLDoc -> String
 xml.AppendChild (data);
 string res = XMLTools.XmlDocument2String (xml, System.Xml.Formatting.None);

 // This is set only after a table was exported, never for "verzia", "rok" or an unknown table.
 m_bAktivitaBola = true;
 return res;
 }
 finally
 {
 // nastavíme pôvodný YearID
 m_Form.m_CurrentYear = savedyear;
 // nastavíme pôvodný report
 m_Form.m_DataProp.NewReport();
 // dátová sada pre informačné okno bude použitá
 m_Form.UseMainDataSet();
 }
 }

 // zatvorenie reporterovského okna na požiadanie klienta, volá reporter
 public void CloseWindow()
 {
 Close();
 }

 public bool AktivitaBola
 {
 get
 {
 return m_bAktivitaBola;
 }
 }
 } // koniec triedy frmVykaz
} // koniec namespace
