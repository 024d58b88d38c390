#region using

using System;
using System.Drawing;
using System.Windows.Forms;

using Janus.Data;
using Janus.Windows.GridEX;

using Microsoft.Win32;

using MainTools;

#endregion

namespace agenda2
{
	public class controlDBReport : System.Windows.Forms.UserControl
	{
		public AxDBREPORTSLib.AxDBReports m_DBR;
		private System.ComponentModel.Container components;

		private MainForm m_Form;
		private PrintReportSuci m_report;
		private GenerickeTlacivo m_generickeTlacivo;
		public DevComponents.DotNetBar.ExpandablePanel ExpPanel;
		public static bool m_bAllowTempProperty = false;
		private int m_bModified = 0;
		private System.Windows.Forms.Control m_inlineEditControl = null;
		private System.Drawing.Font m_inlineEditFont = null;
		private string m_selectedStudent = null;
		private string m_strankaHeader = null;
		private bool m_bInitialized = false;
		private int m_fillRefreshCount = 0;

		private System.Windows.Forms.TextBox controlChytaFocusFwd;
		private System.Windows.Forms.TextBox controlChytaFocusBack;
		// - - - - - - - - - - - - - - - - - - - - - - - -

		private System.Collections.Hashtable m_propertyInlineRedirectTempTable = null;
		private System.Collections.Generic.Dictionary<string, PrintReportSuci> m_ulozitReportPreStudentov = null;
		public bool m_bZlaVerziaReportovaca = false;
		private DevComponents.DotNetBar.PanelEx tlacivoNeregistrovaneControl;
		private DevComponents.DotNetBar.LabelX labelTlacivoNeregistrovane;
		private System.Windows.Forms.LinkLabel linkNeregistrovaneTlacivoPomoc;
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> m_cacheStudent2suceTlaciva = null;
		private System.Collections.ArrayList m_filledStudentIds = null;
		private System.Collections.ArrayList tlacitStudentov = null;

		public static System.Collections.Generic.Dictionary<string, bool> m_vysvedceniaCoTrebaPregenerovat = null;

		class InlineEditPolickoData
		{
			public string prop;
			public string originalVal;
			public string enteredVal;
			public string val;
			public string style;
			public int rowidAgenda;
			public bool multiline;
			public bool validated;
			public bool pouzivatelomEditovane = false;
			public StringAlignment align;
			public string AgendaTableID = null;
			public string reason = null;

			public DataPropDetails m_details = null;
			public PrintReportSuci m_report = null;

			public bool Ulozitelne()
			{
				if (m_details == null)
					return false;
				bool bUlozitelne = m_details.Ulozitelne(m_report.Report);
				return bUlozitelne;
			}

			public bool Zmenene()
			{
				if (enteredVal == null && val == originalVal)
				{
					return false;
				}

				return true;
			}

			public string GetIndex(MainForm m_Form)
			{
				return GetIndex(m_Form, m_report.Report, prop, rowidAgenda);
			}

			public static string GetIndex(MainForm m_Form, PrintReport report, string prop, int rowidAgenda)
			{
				if (report == null)
					return null;
				System.Data.DataRow row = m_Form.GetDataSet().Tables[report.BaseTable].Rows[rowidAgenda];
				string indexProp = prop + "#" + row[report.BaseTable + "ID"];
				if (report.BaseTable == "Student")
					indexProp += "#" + row["Kopia"];
				return indexProp;
			}

			public void NacitajXML(System.Xml.XmlNode xml)
			{
				int rowAgenda = MainTools.Tools.StrToInt(XMLTools.GetSubNode(xml, "rowidAgenda").InnerText, -1);

				System.Xml.XmlNode xval = XMLTools.GetSubNode(xml, "val");
				string val = xval == null ? "" : xval.InnerText;

				// prazdny retazec sa posiela s prefixom "@null" :
				if (val != null && val.StartsWith("@null"))
					val = val.Substring(5);

				System.Xml.XmlNode xorig = XMLTools.GetSubNode(xml, "orig");
				string orig = xorig == null ? "" : xorig.InnerText;
				if (orig.StartsWith("{") && orig.EndsWith("}"))
				{
					orig = orig.Substring(1, orig.Length - 2);
				}

				System.Xml.XmlNode xstyle = XMLTools.GetSubNode(xml, "style");
				string style = xstyle == null ? "" : xstyle.InnerText;

				prop = orig;
				this.val = val;
				this.style = style;
				m_details = DataPropDetails.ForProperty(prop);
				rowidAgenda = rowAgenda;

				System.Xml.XmlNode xalign = XMLTools.GetSubNode(xml, "halign");
				if (xalign != null)
				{
					if (xalign.InnerText == "0")
						align = StringAlignment.Near;
					else if (xalign.InnerText == "1")
						align = StringAlignment.Far;
					else if (xalign.InnerText == "2")
						align = StringAlignment.Center;
				}

				System.Xml.XmlNode xreason = XMLTools.GetSubNode(xml, "reason");
				if (xreason != null)
				{
					reason = xreason.InnerText;
				}
			}

			public string GetTooltip()
			{
				string ret = "";

				if (m_details != null)
				{
					string header = m_details.GetTooltipHeader();
					if (header != null && header != "")
					{
						if (ret != "")
							ret += "\r\n";
						ret = header;
					}
					// - - - - -

					if (m_details.Povinne(m_report.Report))
					{
						if (ret != "")
							ret += "\r\n";
						ret += "Povinné políčko";
					}
				}

				{
					if (originalVal != null && originalVal != val)
					{
						if (ret != "")
							ret += "\r\n";

						if (originalVal == "")
							ret += "Čerstvo zadaná hodnota: " + val;
						else
							ret += "Pôvodná hodnota: " + originalVal;

						if (!validated)
						{
							if (ret != "")
								ret += "\r\n";
							ret += "Zadanú hodnotu nie je možné uložiť";
						}
					}
				}

				if (reason == "IE_NOPARENT")
				{
					if (ret != "")
						ret += "\r\n";
					ret += "Hodnota je závislá na predchádzajúcej";
				}
				else if (reason == ("IE_NORIGHT_READ"))
				{
					if (ret != "")
						ret += "\r\n";
					ret += "Nemáte právo vidieť toto políčko";
				}
				else if (reason == ("IE_NORIGHT_WRITE"))
				{
					if (ret != "")
						ret += "\r\n";
					ret += "Nemáte právo meniť toto políčko";
				}

				return ret;
			}

			public UserRights.ReadEditFlag GetRight(MainForm m_Form)
			{
				UserRights.ReadEditFlag ret = UserRights.ReadEditFlag.NONE;
				if (m_details != null)
				{
					System.Data.DataRow row = m_Form.GetDataSet().Tables[m_report.Report.BaseTable].Rows[rowidAgenda];
					if (row != null)
						ret = m_details.HasRight(m_Form, row);
				}
				return ret;
			}
		} // - InlineEditPolickoData

		// - - - - -
		private int OnClosingRunningCount = 0;
		private bool beziPovel = false;

		private System.Collections.Generic.Dictionary<string, bool> m_saveZmenaTabulka = new System.Collections.Generic.Dictionary<string, bool>();

		private bool m_bUkazkaOnly = true;
		private int m_nZvolenaStrana = 1; // index od 1
		private int m_nZoomComboSelected = 1; // 0 - Cela strana ; 1 - Rozumná šírka ; iné - Pomer [zoom]
		private bool m_bFarebnost = true;
		// - - - - - - - - - - - - - - - - - - - - - - - -

		public controlDBReport(MainForm aForm)
		{
			m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_bAllowTempProperty = MainForm.m_reg2013cached;

			// - - - - -

			m_DBR.DBROpenTable += new AxDBREPORTSLib._DDBReportsEvents_DBROpenTableEventHandler(m_DBR_DBROpenTable);
			m_DBR.DBRQuit += new System.EventHandler(m_DBR_DBRQuit);
			m_DBR.DBRIsEmpty += new AxDBREPORTSLib._DDBReportsEvents_DBRIsEmptyEventHandler(m_DBR_DBRIsEmpty);
			m_DBR.DBRGetVseobValues += new AxDBREPORTSLib._DDBReportsEvents_DBRGetVseobValuesEventHandler(m_DBR_DBRGetVseobValues);
			m_DBR.DBRSave += new AxDBREPORTSLib._DDBReportsEvents_DBRSaveEventHandler(m_DBR_DBRSave);
			m_DBR.DBREditAskValues += new System.EventHandler(m_DBR_DBREditAskValues);
			m_DBR.DBRGetPropValue += new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEventHandler(m_DBR_DBRGetPropValue);
			m_DBR.DBRGetPropStyleNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropStyleNamesEventHandler(m_DBR_DBRGetPropStyleNames);
			m_DBR.DBRGetAskValue += new AxDBREPORTSLib._DDBReportsEvents_DBRGetAskValueEventHandler(m_DBR_DBRGetAskValue);

			m_DBR.DBRGetTableNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetTableNamesEventHandler(m_DBR_DBRGetTableNames);
			m_DBR.DBRIsEnd += new AxDBREPORTSLib._DDBReportsEvents_DBRIsEndEventHandler(m_DBR_DBRIsEnd);
			m_DBR.DBRMoveNext += new AxDBREPORTSLib._DDBReportsEvents_DBRMoveNextEventHandler(m_DBR_DBRMoveNext);
			m_DBR.DBRGetPropertyNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropertyNamesEventHandler(m_DBR_DBRGetPropertyNames);
			m_DBR.DBRPrint += new AxDBREPORTSLib._DDBReportsEvents_DBRPrintEventHandler(m_DBR_DBRPrint);
			m_DBR.DBRGetLayerNames += new AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEventHandler(m_DBR_DBRGetLayerNames);

			ExpPanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(ExpPanel_ExpandedChanged);

			DevComponents.DotNetBar.ComboBoxItem cb = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoTyp").m_control;
			bool bBezGenerickych = true;
			if (m_Form.m_DataManag.SchoolTypeJeStredna())
				bBezGenerickych = false;
			TlacivaSuce.FillComboTypTlaciva(cb.ComboBoxEx, bBezGenerickych);

			if (m_Form.m_CurrentYear < m_Form.m_DataManag.RecalcSchoolYear() ||
				(System.DateTime.Now.Month >= 3 && System.DateTime.Now.Month <= 10))
				cb.SelectedIndex = 1;
			else
				cb.SelectedIndex = 0;
			AgendaMenuItem.ComboDropDownWidthFix(cb);
			AgendaMenuItem.ComboDropDownHeightFix(cb);

			// - - -

			SetEditMode(!m_bUkazkaOnly);

			string version = this.m_DBR.GetVersion();
			if (version == null)
				this.m_bZlaVerziaReportovaca = true;
			else
			{
				if (string.Compare(version, "2.0.99") < 0)
				{
					if (version.StartsWith("2.0."))
					{
						string[] tmp = version.Split('\n');
						if (tmp.Length > 1) version = tmp[0];
						version = version.Substring("2.0.".Length);
						if (Tools.StrToInt(version, 0) < 135)
						{
							this.m_bZlaVerziaReportovaca = true;
						}
					}
					else
						this.m_bZlaVerziaReportovaca = true;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_DBR.DBROpenTable -= new AxDBREPORTSLib._DDBReportsEvents_DBROpenTableEventHandler(m_DBR_DBROpenTable);
				m_DBR.DBRQuit -= new System.EventHandler(m_DBR_DBRQuit);
				m_DBR.DBRIsEmpty -= new AxDBREPORTSLib._DDBReportsEvents_DBRIsEmptyEventHandler(m_DBR_DBRIsEmpty);
				m_DBR.DBRGetVseobValues -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetVseobValuesEventHandler(m_DBR_DBRGetVseobValues);
				m_DBR.DBRSave -= new AxDBREPORTSLib._DDBReportsEvents_DBRSaveEventHandler(m_DBR_DBRSave);
				m_DBR.DBREditAskValues -= new System.EventHandler(m_DBR_DBREditAskValues);
				m_DBR.DBRGetPropValue -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEventHandler(m_DBR_DBRGetPropValue);
				m_DBR.DBRGetPropStyleNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropStyleNamesEventHandler(m_DBR_DBRGetPropStyleNames);
				m_DBR.DBRGetAskValue -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetAskValueEventHandler(m_DBR_DBRGetAskValue);

				m_DBR.DBRGetTableNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetTableNamesEventHandler(m_DBR_DBRGetTableNames);
				m_DBR.DBRIsEnd -= new AxDBREPORTSLib._DDBReportsEvents_DBRIsEndEventHandler(m_DBR_DBRIsEnd);
				m_DBR.DBRMoveNext -= new AxDBREPORTSLib._DDBReportsEvents_DBRMoveNextEventHandler(m_DBR_DBRMoveNext);
				m_DBR.DBRGetPropertyNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetPropertyNamesEventHandler(m_DBR_DBRGetPropertyNames);
				m_DBR.DBRPrint -= new AxDBREPORTSLib._DDBReportsEvents_DBRPrintEventHandler(m_DBR_DBRPrint);
				m_DBR.DBRGetLayerNames -= new AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEventHandler(m_DBR_DBRGetLayerNames);

				this.Resize -= new EventHandler(controlDBReport_Resize);
				ExpPanel.ExpandedChanged -= new DevComponents.DotNetBar.ExpandChangeEventHandler(ExpPanel_ExpandedChanged);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlDBReport));
			this.m_DBR = new AxDBREPORTSLib.AxDBReports();
			this.ExpPanel = new DevComponents.DotNetBar.ExpandablePanel();
			this.controlChytaFocusFwd = new System.Windows.Forms.TextBox();
			this.controlChytaFocusBack = new System.Windows.Forms.TextBox();
			this.tlacivoNeregistrovaneControl = new DevComponents.DotNetBar.PanelEx();
			this.labelTlacivoNeregistrovane = new DevComponents.DotNetBar.LabelX();
			this.linkNeregistrovaneTlacivoPomoc = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.m_DBR)).BeginInit();
			this.tlacivoNeregistrovaneControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_DBR
			// 
			this.m_DBR.Enabled = true;
			this.m_DBR.Location = new System.Drawing.Point(184, 0);
			this.m_DBR.Name = "m_DBR";
			this.m_DBR.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_DBR.OcxState")));
			this.m_DBR.Size = new System.Drawing.Size(248, 144);
			this.m_DBR.TabIndex = 1;
			this.m_DBR.Visible = false;
			// 
			// ExpPanel
			// 
			this.ExpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.ExpPanel.AutoScroll = true;
			this.ExpPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.ExpPanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.TopToBottom;
			this.ExpPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ExpPanel.Location = new System.Drawing.Point(0, 0);
			this.ExpPanel.Name = "ExpPanel";
			this.ExpPanel.Size = new System.Drawing.Size(184, 416);
			this.ExpPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.ExpPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.ExpPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.ExpPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.ExpPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.ExpPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.ExpPanel.Style.GradientAngle = 90;
			this.ExpPanel.TabIndex = 2;
			this.ExpPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.ExpPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.ExpPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.ExpPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
			this.ExpPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.ExpPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.ExpPanel.TitleStyle.GradientAngle = 90;
			this.ExpPanel.TitleText = "Žiaci";
			// 
			// controlChytaFocusFwd
			// 
			this.controlChytaFocusFwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.controlChytaFocusFwd.Location = new System.Drawing.Point(608, 384);
			this.controlChytaFocusFwd.Name = "controlChytaFocusFwd";
			this.controlChytaFocusFwd.Size = new System.Drawing.Size(16, 20);
			this.controlChytaFocusFwd.TabIndex = 101;
			// 
			// controlChytaFocusBack
			// 
			this.controlChytaFocusBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.controlChytaFocusBack.Location = new System.Drawing.Point(608, 352);
			this.controlChytaFocusBack.Name = "controlChytaFocusBack";
			this.controlChytaFocusBack.Size = new System.Drawing.Size(16, 20);
			this.controlChytaFocusBack.TabIndex = 99;
			// 
			// tlacivoNeregistrovaneControl
			// 
			this.tlacivoNeregistrovaneControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tlacivoNeregistrovaneControl.CanvasColor = System.Drawing.SystemColors.Control;
			this.tlacivoNeregistrovaneControl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.tlacivoNeregistrovaneControl.Controls.Add(this.linkNeregistrovaneTlacivoPomoc);
			this.tlacivoNeregistrovaneControl.Controls.Add(this.labelTlacivoNeregistrovane);
			this.tlacivoNeregistrovaneControl.Location = new System.Drawing.Point(304, 11);
			this.tlacivoNeregistrovaneControl.Name = "tlacivoNeregistrovaneControl";
			this.tlacivoNeregistrovaneControl.Size = new System.Drawing.Size(249, 65);
			this.tlacivoNeregistrovaneControl.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.tlacivoNeregistrovaneControl.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.tlacivoNeregistrovaneControl.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.tlacivoNeregistrovaneControl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tlacivoNeregistrovaneControl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.tlacivoNeregistrovaneControl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.tlacivoNeregistrovaneControl.Style.GradientAngle = 90;
			this.tlacivoNeregistrovaneControl.TabIndex = 102;
			this.tlacivoNeregistrovaneControl.Visible = false;
			// 
			// labelTlacivoNeregistrovane
			// 
			this.labelTlacivoNeregistrovane.BackgroundStyle.Class = "";
			this.labelTlacivoNeregistrovane.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelTlacivoNeregistrovane.Location = new System.Drawing.Point(3, 3);
			this.labelTlacivoNeregistrovane.Name = "labelTlacivoNeregistrovane";
			this.labelTlacivoNeregistrovane.Size = new System.Drawing.Size(243, 59);
			this.labelTlacivoNeregistrovane.TabIndex = 0;
			this.labelTlacivoNeregistrovane.Text = "Tlačivo je sprístupnené v registrovanej verzii programu evbeRaAgenda %d";
			this.labelTlacivoNeregistrovane.TextAlignment = System.Drawing.StringAlignment.Center;
			this.labelTlacivoNeregistrovane.WordWrap = true;
			// 
			// linkNeregistrovaneTlacivoPomoc
			// 
			this.linkNeregistrovaneTlacivoPomoc.AutoSize = true;
			this.linkNeregistrovaneTlacivoPomoc.Location = new System.Drawing.Point(197, 45);
			this.linkNeregistrovaneTlacivoPomoc.Name = "linkNeregistrovaneTlacivoPomoc";
			this.linkNeregistrovaneTlacivoPomoc.Size = new System.Drawing.Size(46, 13);
			this.linkNeregistrovaneTlacivoPomoc.TabIndex = 1;
			this.linkNeregistrovaneTlacivoPomoc.TabStop = true;
			this.linkNeregistrovaneTlacivoPomoc.Text = "Pomoc?";
			this.linkNeregistrovaneTlacivoPomoc.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.linkNeregistrovaneTlacivoPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNeregistrovaneTlacivoPomoc_LinkClicked);
			// 
			// controlDBReport
			// 
			this.Controls.Add(this.tlacivoNeregistrovaneControl);
			this.Controls.Add(this.controlChytaFocusBack);
			this.Controls.Add(this.controlChytaFocusFwd);
			this.Controls.Add(this.ExpPanel);
			this.Controls.Add(this.m_DBR);
			this.Name = "controlDBReport";
			this.Size = new System.Drawing.Size(600, 416);
			this.Resize += new System.EventHandler(this.controlDBReport_Resize);
			((System.ComponentModel.ISupportInitialize)(this.m_DBR)).EndInit();
			this.tlacivoNeregistrovaneControl.ResumeLayout(false);
			this.tlacivoNeregistrovaneControl.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public void SetModifiedFlag(int level)
		{
			if (m_bModified >= level)
				return;
			m_bModified = level;
			ModifiedFlagUpdateControls();
		}

		public void ClearModifiedFlag()
		{
			m_bModified = 0;
			m_saveZmenaTabulka = new System.Collections.Generic.Dictionary<string ,bool>();
			ModifiedFlagUpdateControls();
		}

		private void SetMenuEnabled(bool enabled)
		{
			foreach (DevComponents.DotNetBar.BaseItem it in m_Form.ribbonControl.Items)
			{
				if (it.Name == "ribbonTabTlacivo")
				{
					if (!enabled && m_Form.ribbonControl.SelectedRibbonTabItem != it)
						m_Form.ribbonControl.SelectedRibbonTabItem = (DevComponents.DotNetBar.RibbonTabItem) it;
				}
				else
					it.Enabled = enabled;
			}
		}

		private void ModifiedFlagUpdateControls()
		{
			bool bAllowSaveDiscard = m_bModified > 0;

			m_Form.m_menuControls.FindPolozka("TlacivoPovelSave").Enabled = bAllowSaveDiscard;
			m_Form.m_menuControls.FindPolozka("TlacivoPovelDiscard").Enabled = bAllowSaveDiscard;
			if (bAllowSaveDiscard && m_Form.HLP.ExpPanel.Expanded) m_Form.HLP.ExpPanel.Expanded = false;

			m_Form.m_menuControls.FindPolozka("comboTlacivoTyp").Enabled = m_bModified <= 1 ? true : false;
			m_Form.m_menuControls.FindPolozka("comboTlacivoTrieda").Enabled = m_bModified <= 1 ? true : false;

			SetMenuEnabled(false);
		}

		private void m_DBR_DBRSave(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRSaveEvent e)
		{
		}

		public bool LoadReport()
		{
			VycistiInlineEditControl();

			VycistiTlacivoNeregistrovaneControl();

			// - - - - -
			m_generickeTlacivo = null;

			if (m_report != null && !m_bZlaVerziaReportovaca)
			{
				short nLanguage = 115; // Slovakian
				m_DBR.SetAppDir(Tools.GetBaseDir());
				m_DBR.SetLanguage(nLanguage);
				m_DBR.SetZoom(0.50);

				m_report.Report.ReloadFileToArchiveIfNeeded();

				string archive = m_report.Report.Archive;

				GenerickeTlacivo gt = new GenerickeTlacivo(archive);
				if (gt.JeGenericke())
				{
					m_Form.m_DataProp.m_lastGenerickeTlacivo = gt;
					m_generickeTlacivo = gt;
					GenerickeTlacivoSettings gts = new GenerickeTlacivoSettings();

					if (m_report.Predpis != null)
						gts.ApplyPredpis(m_report.Predpis);
					if (m_Form.GetDataSet().Student.Rows.Count <= 1)
					{
						gts.m_minimalnyPocetStranTlaciva = 0;
						gts.m_maximalnyPocetStranTlaciva = 0;
					}
					else
					{
						gts.m_minimalnyPocetStranTlaciva = 2;
						gts.m_maximalnyPocetStranTlaciva = 2;
					}

					gt.Settings = gts;

					bool redirectionDone = false;
					string vysvIdVstup = gt.GetRedirektFileXML(m_report.Report, gts);
					if (vysvIdVstup != null)
					{
						PrintReport pr = gt.GetRedirektPrintReport(m_report.Report, vysvIdVstup);
						if (pr != null)
						{
							m_generickeTlacivo = null;
							redirectionDone = true;
							archive = pr.Archive;
							archive = frmPreview.OpravVysvedcenie(m_Form, pr, archive, gt.Settings);
						}
					}

					if (!redirectionDone)
					{
						archive = gt.Kompiluj(m_Form);
					}

					archive = PridajEditCisloTlaciva(archive);
					this.m_report.Report.Archive = archive;
					// vygenerovane tlacivo nesmie zostat v bufferi reportov v starej podobe :
					frmChooseReport.InvalidujReport(this.m_report.Report);
				}

				DataFormat.InitPreferencie(m_Form);
				bool bPouzilOpravuProperties =
					DataFormat.pref_font_property != "" ||
					DataFormat.pref_font_static != "" ||
					DataFormat.pref_font_color_property != Color.Black ||
					DataFormat.pref_font_color_static != Color.Black;

				bool bTestRecycle = true;

				System.Xml.XmlElement tlacivoXML = m_report.Report.ParseXML();
				if (tlacivoXML != null &&
					m_report.Report.ProcesujXML(tlacivoXML, null, bPouzilOpravuProperties, bTestRecycle) > 0)
				{
					m_report.Report.LoadFromXML();
					archive = m_report.Report.Archive;
				}

				if (MainForm.m_tptEnabled || !m_report.Report.JeTPT())
				{
					DataFormat.pref_tlacit_cisty_papier = true;
				}
				else
				{
					DataFormat.pref_tlacit_cisty_papier = false;
				}

				int kolkostran = m_report.Report.KolkoStranovaZostava();
				if (kolkostran > 0 && m_nZvolenaStrana > kolkostran)
					m_nZvolenaStrana = kolkostran;

				m_DBR.Visible = true;
				m_DBR.Open(archive);

				m_DBR.ZoomAddValue("CMD:<data cmd=\"ZoomSetCombo\" selected=\"" + m_nZoomComboSelected + "\"></data>");

				{
					if (m_report.Report.VerziaRegistrovana > MainForm.GetBestVerzia())
					{
						labelTlacivoNeregistrovane.Text = "Tlačivo je sprístupnené v registrovanej verzii programu evbeRaAgenda %d".Replace("%d",
							m_report.Report.VerziaRegistrovana.ToString());
						tlacivoNeregistrovaneControl.Visible = true;
						linkNeregistrovaneTlacivoPomoc.Visible = false;
						tlacivoNeregistrovaneControl.BringToFront();
					}
				}
			}
			else
			{
				m_DBR.Visible = false;
			}
			return true;
		} // - LoadReport

		string PridajEditCisloTlaciva(string archive)
		{
			string typtlaciva = GetSelectedTypTlaciva();
			if (m_report.Report.Polrok1 && !m_report.Report.Polrok2)
			{
				if (typtlaciva == "vysv2") typtlaciva = "vysv1";
			}
			else if (!m_report.Report.Polrok1 && m_report.Report.Polrok2)
			{
				if (typtlaciva == "vysv1") typtlaciva = "vysv2";
			}

			if (typtlaciva != null && TlacivaSuce.MaTypTlacivaCislo(typtlaciva))
			{
				string strInsert =
					"<PrintElement Type=\"Static\" Print=\"0\" hAlign=\"2\" vAlign=\"2\" ID=\"324\">" +
					"<Position><x>1472</x><y>2827</y></Position><Size><x>400</x><y>72</y></Size>" +
					"<Value><prop>CisloTlaciva->" + typtlaciva + "->p_cislo_listu</prop></Value>" +
					"<Font><Height>50</Height><CharSet>238</CharSet><FaceName>Arial</FaceName></Font>" +
					"</PrintElement>";

				int iPosEnd = archive.LastIndexOf("</PrintElement>");
				if (iPosEnd > 0)
				{
					iPosEnd += "</PrintElement>".Length;
					archive =
						archive.Substring(0, iPosEnd) +
						strInsert +
						archive.Substring(iPosEnd);
					this.m_report.Report.Archive = archive;
				}
			}

			return archive;
		}

		private void VycistiTlacivoNeregistrovaneControl()
		{
			tlacivoNeregistrovaneControl.Visible = false;
		}

		public void SetEditMode(bool bSet)
		{
			m_DBR.SetAllowEdit(bSet ? (short)1 : (short)2);
		}

		private void m_DBR_DBRGetTableNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetTableNamesEvent e)
		{
			e.strTables = m_Form.m_DataProp.GetBaseTables();
			e.strTables += ",Všeobecné|Vseobecne";
		}

		private void m_DBR_DBRGetPropertyNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropertyNamesEvent e)
		{
			if (e.strTable == "Vseobecne")
			{
				e.strPropertyNames = "";
				return;
			}

			int pos = 0;
			string archive = m_report.Report.Archive;
			int end = archive.Length;
			System.Collections.Hashtable tmp = new System.Collections.Hashtable();

			string startMark = "<prop>";
			string endMark = "</prop>";

			while (pos < end)
			{
				pos = archive.IndexOf(startMark, pos);
				if (pos < 0) break;

				int eind = archive.IndexOf(endMark, pos + startMark.Length);
				if (eind < 0) break;

				string prop = archive.Substring(pos + startMark.Length, eind - pos - startMark.Length);
				if (prop != "")
				{
					if (tmp.ContainsKey(prop))
						tmp[prop] = (int)tmp[prop] + 1;
					else
						tmp.Add(prop, 1);
				}

				pos = eind + endMark.Length;
			}

			m_Form.m_DataProp.m_propsInReport = tmp;
			m_Form.m_DataProp.m_bUkazkaOnly = m_bUkazkaOnly;
			if (m_bUkazkaOnly)
			{
				if (m_Form.m_DataProp.m_BasePropertyName == "")
				{
					m_Form.m_DataProp.m_BasePropertyName = e.strTable;
				}

				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				foreach (string key in tmp.Keys)
				{
					if (sb.Length > 0)
						sb.Append(",");
					sb.Append(key);
					sb.Append("|");
					sb.Append(key);
				}
				e.strPropertyNames = sb.ToString();

				return;
			}

			string propertyNames = m_Form.m_DataProp.GetPropertyNames(e.strTable);
			System.Collections.ArrayList pridat = new System.Collections.ArrayList();

			foreach (string key in tmp.Keys)
			{
				if (tmp[key].ToString() != "0" &&
					propertyNames.IndexOf("|" + key + ",") < 0)
				{
					pridat.Add(key);
				}
			}

			if (pridat.Count > 0)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				foreach (string key in pridat)
				{
					sb.Append(key + "|" + key + ",");
				}
				if (!propertyNames.EndsWith(","))
					propertyNames += ",";
				propertyNames += sb.ToString();
			}

			e.strPropertyNames = propertyNames;
		}

		private void VycistiInlineEditControl()
		{
			if (m_inlineEditControl != null)
			{
				m_Form.mainTooltip.SetToolTip(m_inlineEditControl, null);

				if (m_inlineEditControl is System.Windows.Forms.TextBox || m_inlineEditControl is System.Windows.Forms.ComboBox)
				{
					m_inlineEditControl.TextChanged -= new EventHandler(InlineEdit_TextChanged);
					m_inlineEditControl.KeyPress -= new KeyPressEventHandler(InlineEdit_KeyPress);
					m_inlineEditControl.LostFocus -= new EventHandler(InlineEdit_LostFocus);
					m_inlineEditControl.KeyDown -= new KeyEventHandler(InlineEdit_KeyDown);
					m_inlineEditControl.MouseWheel -= new MouseEventHandler(InlineEdit_MouseWheel);
				}
				if (m_inlineEditControl is System.Windows.Forms.ComboBox)
				{
					((ComboBox)m_inlineEditControl).SelectedIndexChanged -= new EventHandler(InlineEdit_SelectedIndexChanged);
					((ComboBox)m_inlineEditControl).SelectionChangeCommitted -= new EventHandler(InlineEdit_SelectionChangeCommitted);
					((ComboBox)m_inlineEditControl).DrawItem -= new DrawItemEventHandler(InlineEditCombo_DrawItem);
				}
				if (m_inlineEditControl is Janus.Windows.CalendarCombo.CalendarCombo)
				{
					((Janus.Windows.CalendarCombo.CalendarCombo)m_inlineEditControl).ValueChanged -= new EventHandler(InlineEdit_ValueChanged);
					AgendaDialog.DisposeCalendar((Janus.Windows.CalendarCombo.CalendarCombo)m_inlineEditControl);
				}

				this.Controls.Remove(m_inlineEditControl);
				m_inlineEditControl.Dispose();
				m_inlineEditControl = null;
				if (m_inlineEditFont != null)
				{
					m_inlineEditFont.Dispose();
					m_inlineEditFont = null;
				}
			}

			InlineEditPolickoUpdateRibbon(null);
		}

		private void InlineEdit_TextChanged(object sender, System.EventArgs e)
		{
			Control control = (Control)sender;
			InlineEditPolickoData iepd = (InlineEditPolickoData)control.Tag;
			iepd.enteredVal = control.Text;
		}

		private void InlineEditPolickoOpustiEditovanie(InlineEditPolickoData iepd)
		{
			if (iepd == null && m_inlineEditControl != null)
				iepd = (InlineEditPolickoData)m_inlineEditControl.Tag;
			if (iepd == null)
				return;

			if (iepd.enteredVal != null)
			{
				iepd.val = iepd.m_details == null ? iepd.enteredVal : iepd.m_details.ToString(m_Form, m_Form.GetDataSet().Tables[iepd.m_report.Report.BaseTable].Rows[iepd.rowidAgenda],
					iepd.enteredVal, iepd.style, m_saveZmenaTabulka);
				ZmeniloSa(iepd);
			}
		}

		private void InlineEdit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox control = (ComboBox)sender;
			InlineEditPolickoData iepd = (InlineEditPolickoData)control.Tag;
			iepd.enteredVal = control.Text;
		}

		private void InlineEdit_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if (sender != m_inlineEditControl)
				return;

			ComboBox control = (ComboBox)sender;
			InlineEditPolickoData iepd = (InlineEditPolickoData)control.Tag;
			if (control.SelectedIndex >= 0 && control.DroppedDown)
			{
				iepd.enteredVal = control.Items[control.SelectedIndex].ToString();
				SkocNaDalsiePolicko(true);
			}
		}

		private void InlineEdit_ValueChanged(object sender, System.EventArgs e)
		{
			Janus.Windows.CalendarCombo.CalendarCombo control = (Janus.Windows.CalendarCombo.CalendarCombo)sender;
			InlineEditPolickoData iepd = (InlineEditPolickoData)control.Tag;
			if (control.IsNullDate)
				iepd.enteredVal = "";
			else
				iepd.enteredVal = DataProp.GetDatumPropertyValue(control.Value, "datum_db10");
			iepd.val = iepd.m_details.ToString(m_Form, m_Form.GetDataSet().Tables[iepd.m_report.Report.BaseTable].Rows[iepd.rowidAgenda],
				iepd.enteredVal, iepd.style, m_saveZmenaTabulka);
			ZmeniloSa(iepd);
		}

		void ZmeniloSa(InlineEditPolickoData iepd)
		{
			if (!iepd.multiline)
			{
				if (iepd.enteredVal != null)
					iepd.enteredVal = iepd.enteredVal.Trim(new char[] { '\r', '\n' });

				if (iepd.val != null)
					iepd.val = iepd.val.Trim(new char[] { '\r', '\n' });
			}

			iepd.validated = false;
			if (iepd.m_details != null)
			{
				System.Data.DataRow row = m_Form.GetDataSet().Tables[iepd.m_report.Report.BaseTable].Rows[iepd.rowidAgenda];
				object o = iepd.m_details.Validate(m_Form, row, iepd.enteredVal, iepd.style);
				iepd.validated = (o != null) ? true : false;
			}

			iepd.pouzivatelomEditovane = true;

			InlineEditZapamataj(iepd);

			{
				InlineEditPosli(iepd);
			}

			InlineEditPolickoUpdateRibbon(iepd);
			SetModifiedFlag(2);

			System.Collections.Generic.Dictionary<string, string> menyZavislych = m_report.Report.GetProperty2Style();
			foreach (string prop in menyZavislych.Keys)
			{
				DataPropDetails dpd = DataPropDetails.ForProperty(prop);
				if (dpd == null)
					continue;

				DataPropDetails zavislost = dpd.GetZavislost();
				bool bJeZavislost = false;
				for (; zavislost != null; zavislost = zavislost.GetZavislost())
				{
					if (zavislost == iepd.m_details)
					{
						bJeZavislost = true;
						break;
					}
				}
				if (!bJeZavislost)
					continue;

				InlineEditPolickoData iepdSuviser = VytvorAleboNacitajSuvisiacePolicko(iepd, prop);
				InlineEditPosli(iepdSuviser);
			}
		}

		private void InlineEditZapamataj(InlineEditPolickoData iepd)
		{
			if (m_propertyInlineRedirectTempTable == null)
			{
				m_propertyInlineRedirectTempTable = new System.Collections.Hashtable();
			}

			string indexProp = iepd.GetIndex(m_Form);

			m_propertyInlineRedirectTempTable[indexProp] = iepd;

			UpdatePocty();
		}

		// posle zmenenu hodnotu policka do reportovaca :
		private void InlineEditPosli(InlineEditPolickoData iepd)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

			System.Xml.XmlNode root = XMLTools.AddSubNode(doc, doc, "data");
			XMLTools.AddAttribute(doc, root, "cmd", "UpdatePropValue");
			XMLTools.AddSubNode(doc, root, "rowidAgenda").InnerText = iepd.rowidAgenda.ToString();
			XMLTools.AddSubNode(doc, root, "prop").InnerText = iepd.prop;
			XMLTools.AddSubNode(doc, root, "val").InnerText = iepd.val;
			XMLTools.AddSubNode(doc, root, "originalVal").InnerText = iepd.originalVal;
			XMLTools.AddSubNode(doc, root, "validated").InnerText = iepd.validated ? "1" : "0";
			UserRights.ReadEditFlag rf = iepd.GetRight(m_Form);
			XMLTools.AddSubNode(doc, root, "readEditFlag").InnerText = ((int)rf).ToString();

			m_DBR.ZoomAddValue("CMD:" + XMLTools.XmlDocument2String(doc, System.Xml.Formatting.None));
		}

		private void InlineEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			Control control = (Control)sender;
			InlineEditPolickoData iepd = (InlineEditPolickoData)control.Tag;
			if (iepd != null && !iepd.multiline && e.KeyChar == '\r')
			{
				SkocNaDalsiePolicko(true);
			}
			else if (e.KeyChar == '\t')
			{
				e.Handled = true;
			}
		}

		private void SkocNaDalsiePolicko(bool dopredu)
		{
			InlineEditPolickoOpustiEditovanie(null);
			VycistiInlineEditControl();
			if (m_DBR != null)
			{
				if (!dopredu)
					m_DBR.ZoomAddValue("CMD:<data cmd=\"FocusNextElementBackwards\"></data>");
				else
					m_DBR.ZoomAddValue("CMD:<data cmd=\"FocusNextElement\"></data>");
			}
		}

		private void InlineEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (m_DBR != null)
			{
				if (e.KeyCode == Keys.Escape)
				{
					m_DBR.ZoomAddValue("CMD:<data cmd=\"HideElement\"></data>");
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Tab)
				{
					SkocNaDalsiePolicko(!e.Shift);
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Right)
				{
					if (sender is TextBox)
					{
						TextBox tb = (TextBox)sender;
						if (tb.SelectionStart == tb.Text.Length)
						{
							SkocNaDalsiePolicko(true);
							e.Handled = true;
						}
					}
				}
				else if (e.KeyCode == Keys.Left)
				{
					if (sender is TextBox)
					{
						TextBox tb = (TextBox)sender;
						if (tb.SelectionStart == 0 && tb.SelectionLength == 0)
						{
							SkocNaDalsiePolicko(false);
							e.Handled = true;
						}
					}
				}
			}
		}

		private void InlineEdit_MouseWheel(object sender, MouseEventArgs e)
		{
			if (m_DBR != null && sender == m_inlineEditControl)
			{
				InlineEditPolickoOpustiEditovanie(null);
				m_DBR.ZoomAddValue("CMD:<data cmd=\"MouseWheel\" delta=\"" + e.Delta + "\"></data>");
			}
		}

		private void InlineEdit_LostFocus(object sender, System.EventArgs e)
		{
			Control control = (Control)sender;

			bool bFocusChytac = false;
			if (controlChytaFocusFwd.Focused || controlChytaFocusBack.Focused)
				bFocusChytac = true;

			if (m_DBR != null && m_DBR.Visible)
			{
				if (bFocusChytac)
				{
					InlineEditPolickoOpustiEditovanie(null);

					if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
					{
						m_DBR.ZoomAddValue("CMD:<data cmd=\"FocusNextElementBackwards\"></data>");
					}
					else
					{
						m_DBR.ZoomAddValue("CMD:<data cmd=\"FocusNextElement\"></data>");
					}
				}
			}
		}

		void InlineEditCombo_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBox cb = (ComboBox)sender;
			InlineEditPolickoData iepd = (InlineEditPolickoData)cb.Tag;

			e.DrawBackground();

			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = iepd.align;

			string item = cb.Text;
			if (e.Index >= 0)
				item = cb.Items[e.Index].ToString();
			e.Graphics.DrawString(item, e.Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), stringFormat);
			stringFormat.Dispose();

			e.DrawFocusRectangle();
		}

		InlineEditPolickoData VytvorAleboNacitajPolicko(System.Xml.XmlNode xml)
		{
			int rowAgenda = MainTools.Tools.StrToInt(XMLTools.GetSubNode(xml, "rowidAgenda").InnerText, -1);

			System.Xml.XmlNode xorig = XMLTools.GetSubNode(xml, "orig");
			string orig = xorig.InnerText;
			if (orig.StartsWith("{") && orig.EndsWith("}"))
			{
				orig = orig.Substring(1, orig.Length - 2);
			}

			InlineEditPolickoData iepd = null;

			if (m_propertyInlineRedirectTempTable != null)
			{
				string indexProp = InlineEditPolickoData.GetIndex(m_Form, m_report.Report, orig, rowAgenda);
				iepd = (InlineEditPolickoData)m_propertyInlineRedirectTempTable[indexProp];
			}

			if (iepd == null)
			{
				iepd = new InlineEditPolickoData();
			}

			iepd.NacitajXML(xml);
			if (m_report != null)
				iepd.m_report = m_report;

			if (m_report != null)
			{
				System.Data.DataRow row = m_Form.GetDataSet().Tables[m_report.Report.BaseTable].Rows[rowAgenda];
				iepd.AgendaTableID = row[m_report.Report.BaseTable + "ID"].ToString();
				if (m_report.Report.BaseTable == "Student")
					iepd.AgendaTableID += "#" + row["Kopia"].ToString();
			}

			if (iepd.originalVal == null)
			{
				try
				{
					iepd.originalVal = m_Form.m_DataProp.GetPropertyValue(iepd.m_report.Report.BaseTable, iepd.rowidAgenda,
						iepd.prop, iepd.style);
				}
				catch (Exception e)
				{
					System.Console.WriteLine("iepd.prop: " + e.ToString());
				}
			}

			return iepd;
		}

		InlineEditPolickoData VytvorAleboNacitajSuvisiacePolicko(InlineEditPolickoData iepd, string prop)
		{
			InlineEditPolickoData iepdSuvisiace = null;

			if (m_propertyInlineRedirectTempTable != null)
			{
				string indexProp = InlineEditPolickoData.GetIndex(m_Form, iepd.m_report.Report, prop, iepd.rowidAgenda);
				iepdSuvisiace = (InlineEditPolickoData)m_propertyInlineRedirectTempTable[indexProp];
			}

			if (iepdSuvisiace == null)
			{
				iepdSuvisiace = new InlineEditPolickoData();
				iepdSuvisiace.rowidAgenda = iepd.rowidAgenda;
				iepdSuvisiace.AgendaTableID = iepd.AgendaTableID;
				iepdSuvisiace.prop = prop;
				iepdSuvisiace.m_details = DataPropDetails.ForProperty(prop);
			}

			iepdSuvisiace.m_report = iepd.m_report;

			if (!iepdSuvisiace.pouzivatelomEditovane)
			{
				string val = m_Form.m_DataProp.GetPropertyValue(
					iepdSuvisiace.m_report.Report.BaseTable,
					iepdSuvisiace.rowidAgenda,
					iepdSuvisiace.prop,
					iepdSuvisiace.style);

				iepdSuvisiace.val = val;
				if (iepdSuvisiace.originalVal == null)
				{
					iepdSuvisiace.originalVal = iepdSuvisiace.val;
					iepdSuvisiace.validated = true;
				}
			}

			InlineEditZapamataj(iepdSuvisiace);

			return iepdSuvisiace;
		}

		InlineEditPolickoData VytvorAleboNacitajPolickoSuseda(InlineEditPolickoData iepd, string index)
		{
			int rowidAgenda = -1;
			for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
			{
				MainDataSet.StudentRow sr = m_Form.GetDataSet().Student[i];
				if (sr.StudentID + "#" + sr.Kopia == index)
				{
					rowidAgenda = i;
					break;
				}
			}
			if (rowidAgenda == -1)
				return null;

			InlineEditPolickoData iepdSused = null;
			if (m_propertyInlineRedirectTempTable != null)
			{
				string indexProp = InlineEditPolickoData.GetIndex(m_Form, iepd.m_report.Report, iepd.prop, rowidAgenda);
				iepdSused = (InlineEditPolickoData)m_propertyInlineRedirectTempTable[indexProp];
				if (iepdSused == iepd)
					return iepd;
			}

			if (iepdSused == null)
			{
				iepdSused = new InlineEditPolickoData();
				iepdSused.prop = iepd.prop;
				iepdSused.m_details = iepd.m_details;
				iepdSused.AgendaTableID = index;
			}

			iepdSused.rowidAgenda = rowidAgenda;

			if (iepdSused.m_report == null)
				iepdSused.m_report = iepd.m_report;

			iepdSused.enteredVal = iepd.val;
			iepdSused.val = iepd.val;
			if (iepdSused.style == null)
				iepdSused.style = iepd.style;

			if (!iepdSused.pouzivatelomEditovane && iepdSused.originalVal == null)
			{
				string orgin = m_Form.m_DataProp.GetPropertyValue(
					iepdSused.m_report.Report.BaseTable,
					iepdSused.rowidAgenda,
					iepdSused.prop,
					iepdSused.style);
				iepdSused.originalVal = orgin;
			}

			System.Data.DataRow row = m_Form.GetDataSet().Tables[iepdSused.m_report.Report.BaseTable].Rows[iepdSused.rowidAgenda];
			object o = iepdSused.m_details.Validate(m_Form, row, iepdSused.val, iepdSused.style);
			iepdSused.validated = (o != null) ? true : false;
			iepdSused.pouzivatelomEditovane = true;

			InlineEditZapamataj(iepdSused);

			InlineEditPosli(iepdSused);

			SetModifiedFlag(2);

			return iepdSused;
		}

		private string SpracujInlineEdit(string cmd)
		{
			string strRet = "";

			string strCommand = cmd;
			int slashPos = cmd.IndexOf(';');
			if (slashPos >= 0)
			{
				strCommand = cmd.Substring(0, slashPos);
				cmd = cmd.Substring(slashPos + 1);
			}

			if (strCommand == "CLICK")
			{
				System.Xml.XmlNode val = XMLTools.NacitajString(cmd);
				if (val != null)
				{
					System.Xml.XmlNode xrect = XMLTools.GetSubNode(val, "rect");
					string[] rect = xrect.InnerText.Split(';');
					int iLeft = MainTools.Tools.StrToInt(rect[0], 100) + m_DBR.Left;
					int iTop = MainTools.Tools.StrToInt(rect[1], 100) + m_DBR.Top;
					int iWidth = MainTools.Tools.StrToInt(rect[2], 100);
					if (iWidth < 1) iWidth = 1;
					int iHeight = MainTools.Tools.StrToInt(rect[3], 30);
					if (iHeight < 1) iHeight = 1;

					InlineEditPolickoData iepd = VytvorAleboNacitajPolicko(val);

					VycistiInlineEditControl();
					if (iepd.m_details == null ||
						iepd.m_details.ControlTyp == DataPropDetails.Typ.Textbox)
					{
						TextBox textbox = new TextBox();
						m_inlineEditControl = textbox;
						textbox.Multiline = true;
						textbox.AcceptsTab = true;
						bool bWrap = XMLTools.GetSubNode(val, "wrap") != null;
						if (bWrap)
						{
							iepd.multiline = true;
							textbox.AcceptsReturn = true;
						}
						else
						{
							textbox.AcceptsReturn = false;
						}
						if ((int)iepd.align == 0)
							textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
						else if (iepd.align == StringAlignment.Far)
							textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						else if (iepd.align == StringAlignment.Center)
							textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
					}
					else if (iepd.m_details.ControlTyp == DataPropDetails.Typ.ComboBox)
					{
						ComboBox combo = new ComboBox();
						combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
						combo.MaxDropDownItems = 20;
						m_inlineEditControl = combo;
					}
					else if (iepd.m_details.ControlTyp == DataPropDetails.Typ.Date)
					{
						Janus.Windows.CalendarCombo.CalendarCombo calcombo = new Janus.Windows.CalendarCombo.CalendarCombo();
						calcombo.TodayButtonText = "Dnes";
						calcombo.NullButtonText = "Žiaden";

						m_inlineEditControl = calcombo;
					}
					m_inlineEditControl.TabIndex = 100;

					if (iepd.originalVal == iepd.val)
						m_inlineEditControl.BackColor = Color.FromArgb(207, 255, 239);
					else
						m_inlineEditControl.BackColor = Color.FromArgb(255, 239, 175);

					System.Xml.XmlNode xfont = XMLTools.GetSubNode(val, "font");
					if (xfont != null)
					{
						double fontSize = MainTools.Tools.StrToDouble(xfont.Attributes["height"].Value, 1.0);
						if (fontSize < 1.0) fontSize = 1.0;

						if (fontSize < 7)
						{
							double zoom = 7.0 / fontSize;
							if (zoom > 3.0) zoom = 3.0;
							int iWidth2 = iWidth;
							int iHeight2 = iHeight;
							iWidth = (int)((double)iWidth * zoom);
							iHeight = (int)((double)iHeight * zoom);
							iLeft -= (iWidth - iWidth2) / 2;
							iTop -= (iHeight - iHeight2) / 2;
							fontSize *= zoom;
						}

						System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
						if (xfont.Attributes["italic"].Value != "0")
							fontStyle |= System.Drawing.FontStyle.Italic;
						if (xfont.Attributes["weight"].Value != "0")
							fontStyle |= System.Drawing.FontStyle.Bold;
						string fontName = xfont.Attributes["name"].Value;

						System.Drawing.Font font1 = new System.Drawing.Font(m_inlineEditControl.Font.FontFamily, (float)fontSize, fontStyle);

						m_inlineEditControl.Font = font1;
						m_inlineEditFont = font1;
					}

					m_inlineEditControl.Name = "m_inlineEditControl";

					m_inlineEditControl.Tag = iepd;
					m_inlineEditControl.Left = iLeft;
					m_inlineEditControl.Top = iTop;

					// aby policko nepresahovalo za okraj okna :
					if (iWidth > m_Form.HAO.Width - 60)
						iWidth = m_Form.HAO.Width - 60;

					m_inlineEditControl.Width = iWidth;
					m_inlineEditControl.Height = iHeight;

					if (m_inlineEditControl.Height != iHeight)
					{
						m_inlineEditControl.Top += (iHeight - m_inlineEditControl.Height) / 2;
					}

					if (iepd.m_details != null)
					{
						System.Data.DataRow row = m_Form.GetDataSet().Tables[m_report.Report.BaseTable].Rows[iepd.rowidAgenda];
						iepd.m_details.PrepareControl(m_Form, row, m_report.Report, m_inlineEditControl, iepd.style);
					}

					if (m_inlineEditControl is ComboBox)
					{
						ComboBox cb = (ComboBox)m_inlineEditControl;

						int index = -1;

						System.Collections.ArrayList arrItems = new System.Collections.ArrayList();
						for (int i = 0; i < cb.Items.Count; i++)
						{
							object o = cb.Items[i];
							arrItems.Add(o);
						}

						if (arrItems.Count == 0 && cb.DataSource is System.Array)
						{
							System.Array array = (System.Array)cb.DataSource;
							cb.BeginUpdate();
							cb.DataSource = null;
							for (int i = 0; i < array.Length; i++)
							{
								object o = array.GetValue(i);
								arrItems.Add(o);
								cb.Items.Add(o);
							}
							cb.EndUpdate();
						}

						for (int i = 0; i < arrItems.Count; i++)
						{
							object o = arrItems[i];
							int similar = MainTools.Tools.StringDistance(o.ToString().ToLower(), iepd.val.ToLower());
							if (similar <= 1)
							{
								index = i;
								break;
							}
						}

						if (index >= 0)
						{
							cb.SelectedIndex = index;
						}
					}

					if (m_inlineEditControl is Janus.Windows.CalendarCombo.CalendarCombo)
					{
						Janus.Windows.CalendarCombo.CalendarCombo cc = (Janus.Windows.CalendarCombo.CalendarCombo)m_inlineEditControl;

						object o = iepd.m_details.Validate(m_Form, null, iepd.val, iepd.style);
						if (o == null || o == DBNull.Value)
						{
							cc.IsNullDate = true;
						}
						else
						{
							cc.Value = (DateTime)o;
						}
					}
					else
					{
						m_inlineEditControl.Text = iepd.val;
					}

					this.Controls.Add(m_inlineEditControl);
					m_inlineEditControl.BringToFront();
					m_inlineEditControl.Visible = true;

					InlineEditPolickoUpdateRibbon(iepd);

					m_inlineEditControl.Focus();

					if (m_inlineEditControl is TextBox)
					{
						// kurzor na koniec textu :
						TextBox tb = (TextBox)m_inlineEditControl;
						tb.SelectionStart = tb.Text.Length;
					}

					m_inlineEditControl.TextChanged += new EventHandler(InlineEdit_TextChanged);
					m_inlineEditControl.KeyPress += new KeyPressEventHandler(InlineEdit_KeyPress);
					m_inlineEditControl.LostFocus += new EventHandler(InlineEdit_LostFocus);
					m_inlineEditControl.KeyDown += new KeyEventHandler(InlineEdit_KeyDown);
					m_inlineEditControl.MouseWheel += new MouseEventHandler(InlineEdit_MouseWheel);

					if (m_inlineEditControl is ComboBox)
					{
						ComboBox combo = (ComboBox)m_inlineEditControl;

						combo.DrawItem += new DrawItemEventHandler(InlineEditCombo_DrawItem);
						combo.DrawMode = DrawMode.OwnerDrawFixed;

						if (m_inlineEditControl.Height != iHeight)
						{
							m_inlineEditControl.Top += (iHeight - m_inlineEditControl.Height) / 2;
						}

						combo.SelectedIndexChanged += new EventHandler(InlineEdit_SelectedIndexChanged);
						combo.DroppedDown = true;
						combo.SelectionChangeCommitted += new EventHandler(InlineEdit_SelectionChangeCommitted);
					}

					if (m_inlineEditControl is Janus.Windows.CalendarCombo.CalendarCombo)
					{
						Janus.Windows.CalendarCombo.CalendarCombo calendar = (Janus.Windows.CalendarCombo.CalendarCombo)m_inlineEditControl;
						calendar.ValueChanged += new EventHandler(InlineEdit_ValueChanged);
					}
					m_Form.mainTooltip.SetToolTip(m_inlineEditControl, iepd.GetTooltip());
				}
			}
			else if (strCommand == "HIDE")
			{
				InlineEditPolickoOpustiEditovanie(null);
				VycistiInlineEditControl();
			}
			else if (strCommand == "TOOLTIP")
			{
				if (cmd == "NULL")
				{
					SetTooltipPolicko(null);
				}
				else
				{
					string tooltip = "";
					System.Xml.XmlNode xml = XMLTools.NacitajString(cmd);
					if (xml != null)
					{
						InlineEditPolickoData iepd = VytvorAleboNacitajPolicko(xml);
						tooltip = iepd.GetTooltip();
					}
					SetTooltipPolicko(tooltip);
				}
			}
			else if (strCommand == "GETRIGHT")
			{
				System.Xml.XmlNode xml = XMLTools.NacitajString(cmd);
				if (xml != null)
				{
					int rowAgenda = MainTools.Tools.StrToInt(XMLTools.GetSubNode(xml, "rowidAgenda").InnerText, -1);
					System.Xml.XmlNode xorig = XMLTools.GetSubNode(xml, "orig");
					string orig = xorig.InnerText;
					DataPropDetails details = DataPropDetails.ForProperty(orig);
					System.Data.DataRow row = m_Form.GetDataSet().Tables[m_report.Report.BaseTable].Rows[rowAgenda];

					UserRights.ReadEditFlag rf = details.HasRight(m_Form, row);
					strRet = ((int)rf).ToString();
				}
			}
			else if (strCommand == "NASTAV_TLAC_STRANU")
			{
				System.Xml.XmlNode xml = XMLTools.NacitajString(cmd);
				if (xml != null)
				{
					int nStrana = MainTools.Tools.StrToInt(XMLTools.GetSubNode(xml, "iPage").InnerText, -1);
					if (tlacitStudentov != null)
					{
						int pocetStran = 2;
						if (m_report != null && m_report.Report.KolkoStranovaZostava() > 0)
						{
							pocetStran = m_report.Report.KolkoStranovaZostava();
						}

						int indexStudent = (nStrana - 1 ) / pocetStran;
						m_nZvolenaStrana = 1 + ((nStrana - 1) % pocetStran);

						string studIDkopia = (string)tlacitStudentov[indexStudent];
						JumpToItemStudent(studIDkopia, true);
					}
				}
			}

			return strRet;
		}

		private void SetTooltipPolicko(string tooltip)
		{
			m_Form.mainTooltip.SetToolTip(m_DBR, tooltip);
		}

		private void m_DBR_DBRGetLayerNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetLayerNamesEvent e)
		{
			try
			{
				if (e == null || e.strLayers == null)
					return;

				string sCommand = e.strLayers;
				if (sCommand.StartsWith("CMD"))
				{
					int pos = sCommand.IndexOf("INLINEPROP");
					if (pos >= 0)
					{
						string strCommand = sCommand.Substring(pos + "INLINEPROP".Length).Trim();
						e.strLayers = SpracujInlineEdit(strCommand);
						return;
					}

					pos = sCommand.IndexOf("GET_PROPERTY_SETTINGS");
					if (pos >= 0)
					{
						System.Text.StringBuilder sb = new System.Text.StringBuilder("<data>");
						string typTlaciva = GetSelectedTypTlaciva();
						System.Collections.Generic.Dictionary<string, string> proper = m_report.Report.GetProperty2Style();
						foreach (string property in proper.Keys)
						{
							DataPropDetails dpd = DataPropDetails.ForProperty(property);
							if (typTlaciva == "vysv1" && m_report != null && m_report.Report.Polrok1 && m_report.Report.Polrok2
								&& frmPreview.isFieldDruhyPolrok(property))
								continue;
							if (dpd != null)
							{
								sb.Append("<prop>");
								sb.Append("<name>" + property.Replace(">", "&gt;") + "</name>");
								sb.Append("<ulozitelne>" + (dpd.Ulozitelne(m_report.Report) ? 1 : 0) + "</ulozitelne>");
								sb.Append("<povinne>" + (dpd.Povinne(m_report.Report) ? 1 : 0) + "</povinne>");

								DataPropDetails dozavisle = dpd.GetZavislost();
								if (dozavisle != null)
								{
									sb.Append("<zavisle>" + dozavisle.Property.Replace(">", "&gt;") + "</zavisle>");
								}
								sb.Append("</prop>");
							}
						}

						sb.Append("</data>");
						e.strLayers = sb.ToString();
						return;
					}

					pos = sCommand.IndexOf("SET TITLE");
					if (pos >= 0)
					{
						if (m_fillRefreshCount == 0)
						{
							string iDstr = sCommand.Substring(pos + "SET TITLE".Length).Trim();
							int iD = MainTools.Tools.StrToInt(iDstr, -1);
							switch (m_report.Report.BaseTable)
							{
								case "Student":
									m_strankaHeader =
										m_Form.m_DataProp.GetPropertyValue(m_report.Report.BaseTable, iD, "p_meno", "")
										+ " " +
										m_Form.m_DataProp.GetPropertyValue(m_report.Report.BaseTable, iD, "p_priezvisko", "")
										+ " " +
										m_Form.m_DataProp.GetPropertyValue(m_report.Report.BaseTable, iD, "Trieda->Meno", "");
									break;
								case "Vysvedcenie":
								case "Maturita":
								case "Primacky":
									m_strankaHeader =
										m_Form.m_DataProp.GetPropertyValue(m_report.Report.BaseTable, iD, "Student->p_meno", "")
										+ " " +
										m_Form.m_DataProp.GetPropertyValue(m_report.Report.BaseTable, iD, "Student->p_priezvisko", "")
										+ " " +
										m_Form.m_DataProp.GetPropertyValue(m_report.Report.BaseTable, iD, "Student->Trieda->Meno", "");
									break;
								default:
									m_strankaHeader = "";
									break;
							}

							m_strankaHeader = m_strankaHeader.Trim();
							UpdateTitle();
						}
						return;
					}

					pos = sCommand.IndexOf("PAGECHANGE");
					if (pos >= 0)
					{
						string inF = sCommand.Substring(pos + "PAGECHANGE".Length).Trim();
						string[] split = inF.Split(';');
						int iStrana = split.Length > 0 ? MainTools.Tools.StrToInt(split[0], 0) : 0;
						int iStranaOld = split.Length > 1 ? MainTools.Tools.StrToInt(split[1], 0) : 0;
						int oldRowidAgenda = split.Length > 2 ? MainTools.Tools.StrToInt(split[2], 0) : 0;

						bool bPregenerovane = false;
						if (iStranaOld == 0 || iStranaOld != iStrana)
						{
							if (iStrana > 0 && m_generickeTlacivo != null && m_generickeTlacivo.m_rowIDpreCustomizaciu != oldRowidAgenda)
							{
								GenerickeTlacivoSettings gts = m_generickeTlacivo.Settings;

								m_report.Report.ReloadFileToArchiveIfNeeded();

								string archive = m_report.Report.Archive;

								GenerickeTlacivo gt = new GenerickeTlacivo(archive);
								gt.Settings = gts;
								gt.m_rowIDpreCustomizaciu = oldRowidAgenda;
								archive = gt.Kompiluj(m_Form);
								archive = PridajEditCisloTlaciva(archive);
								this.m_report.Report.Archive = archive;
								// vygenerovane tlacivo nesmie zostat v bufferi reportov v starej podobe :
								frmChooseReport.InvalidujReport(this.m_report.Report);

								e.strLayers = archive;
								m_generickeTlacivo = gt;
								bPregenerovane = true;
							}
						}

						if (!bPregenerovane)
						{
							e.strLayers = "";
						}
					}

					pos = sCommand.IndexOf("SET REPORTTYPE");
					if (pos >= 0)
					{
						string type = sCommand.Substring(pos + "SET REPORTTYPE".Length).Trim();
					}

					pos = sCommand.IndexOf("GET STLPCOV");
					if (pos >= 0)
					{
						int cols = m_report.Report.PocetStlpcov;
						if (cols < 1) cols = 1;
						e.strLayers = "" + cols;
					}

					pos = sCommand.IndexOf("GET FONTSUBORY");
					if (pos >= 0)
					{
						string exeDir = MainTools.Tools.GetBaseDir() + "\\bmp\\";
						System.Text.StringBuilder sb = new System.Text.StringBuilder();

						System.Collections.Hashtable preSubory = new System.Collections.Hashtable();
						preSubory.Add("Swiss 721 AT", new string[] { "vysv_pismo1.ttf", "vysv_pismo2.ttf" });
						preSubory.Add("Zapf Calligraphic AT", new string[] { "vysv_pismo3.ttf", "vysv_pismo4.ttf" });
						preSubory.Add("Swiss 721 Cn AT", new string[] { "vysv_pismo5.ttf", "vysv_pismo6.ttf" });

						System.Collections.Hashtable zoznamFontov = m_report.Report.PouziteFonty();
						foreach (string key in zoznamFontov.Keys)
						{
							if (preSubory.ContainsKey(key))
							{
								foreach (string s in (string[])preSubory[key])
								{
									sb.Append(exeDir + s);
									sb.Append(',');
								}
							}
						}

						e.strLayers = sb.ToString();
					}

					pos = sCommand.IndexOf("GET OPAKUJHEADER");
					if (pos >= 0)
					{
						e.strLayers = m_report.Report.OpakujHeader ? "true" : "false";
					}

					pos = sCommand.IndexOf("GET DRUHACESTA");
					if (pos >= 0)
					{
						e.strLayers = MainForm.m_reg2010cached && frmChooseReport.eTlacivaDruhaCesta == "povol" ? "true" : "false";
					}

					pos = sCommand.IndexOf("SET DRUHACESTA");
					if (pos >= 0)
					{
						frmChooseReport.eTlacivaDruhaCesta = "export";
					}

					pos = sCommand.IndexOf("GET PRINTHIDDEN");
					if (pos >= 0)
					{
						DataFormat.InitPreferencie(m_Form);
						e.strLayers = DataFormat.pref_tlacit_cisty_papier ? "true" : "false";
						if (MainForm.m_povolitScanReport)
						{
							Tools.EvidujRunLog("Reportovac sa pyta na cisty papier: "
								+ e.strLayers);
						}
					}

					pos = sCommand.IndexOf("GET TLACMODRERAMCEKY");
					if (pos >= 0)
					{
						e.strLayers = "false";
					}

					pos = sCommand.IndexOf("GET UKAZNULLPOLICKA");
					if (pos >= 0)
					{
						e.strLayers = (frmPreview.KreslimeAjNullPolickaPolrok1()
							|| frmPreview.KreslimeAjNullPolickaPolrok2()) && m_bUkazkaOnly ? "true" : "false";
					}

					pos = sCommand.IndexOf("GET PODKLAD ");
					if (pos >= 0)
					{
						string podkladSubor = "";
						int podkladID = MainTools.Tools.StrToInt(sCommand.Substring(pos + "GET PODKLAD ".Length), 0);
						if (podkladID > 0 &&
							m_report.Report.Podklady != null && m_report.Report.Podklady.Length >= podkladID &&
							MainForm.m_povolitScanReport &&
							!m_bUkazkaOnly)
						{
							podkladSubor = m_report.Report.GetPodkladSubor(podkladID);
							if (m_bUkazkaOnly)
							{
								if (m_report.Report.NaCistyPapier)
								{
									podkladSubor = "";
								}
								else if (m_report.Report.NaTlacivo && !DataFormat.pref_tlacit_cisty_papier)
								{
									podkladSubor = "";
								}
							}
						}
						e.strLayers = podkladSubor;
					}

					if (frmPreview.GetLayerNamesCmdProcesujUniverzal(m_Form, e,
						m_report.Report, m_generickeTlacivo, null))
					{
						return;
					}
					// - - -

					pos = sCommand.IndexOf("GET VYSKRT TYP");
					if (pos >= 0)
					{
						DataFormat.InitPreferencie(m_Form);
						e.strLayers = "" + ((DataFormat.pref_vyskrt_typ - 1) * 3 + DataFormat.pref_vyskrt_hrubka);
					}
					else
					{
						pos = sCommand.IndexOf("GET VYSKRT PERCX");
						if (pos >= 0)
						{
							DataFormat.InitPreferencie(m_Form);
							e.strLayers = "" + DataFormat.pref_vyskrt_percx;
						}
						else
						{
							pos = sCommand.IndexOf("GET VYSKRT PERCY");
							if (pos >= 0)
							{
								DataFormat.InitPreferencie(m_Form);
								e.strLayers = "" + DataFormat.pref_vyskrt_percy;
							}
							else
							{
								pos = sCommand.IndexOf("GET VYSKRT DOLOZKA TYP");
								if (pos >= 0)
								{
									DataFormat.InitPreferencie(m_Form);
									e.strLayers = "" + ((DataFormat.pref_vyskrt_dolozka_typ - 1) * 3 + DataFormat.pref_vyskrt_hrubka);
								}
								else
								{
									pos = sCommand.IndexOf("GET VYSKRT DOLOZKA");
									if (pos >= 0)
									{
										DataFormat.InitPreferencie(m_Form);
										e.strLayers = DataFormat.pref_vyskrtavat_dolozku ? "YES" : "";
									}
									else
									{
										pos = sCommand.IndexOf("GET VYSKRT SLOVHOD");
										if (pos >= 0)
										{
											DataFormat.InitPreferencie(m_Form);
											e.strLayers = DataFormat.pref_vyskrtavat_dolozku ? "YES" : "";
										}
										else
										{
											pos = sCommand.IndexOf("GET VYSKRT");
											if (pos >= 0)
											{
												if (m_report.Report.Tab != "Evidencia")
												{
													e.strLayers = DataFormat.pref_vyskrtavat_vysvedcenia ? "YES" : "";
												}
												else
												{
													if (m_report.Report.Control == "katalog")
													{
														if (m_report.Report.BaseTable == "PredmetStudentKatalog" ||
															m_report.Report.BaseTable == "RokyStudenta" ||
															m_report.Report.BaseTable == "RokyStudentaZUS")
														{
															e.strLayers = DataFormat.pref_vyskrtavat_vysvedcenia ? "YES" : "";
														}
														else
														{
															e.strLayers = "";
														}
													}
													else
													{
														e.strLayers = "";
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Tools.EvidujCrash(ex, "preview-getLayer");
			}
		}

		private void m_DBR_DBRIsEmpty(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRIsEmptyEvent e)
		{
			e.bEmpty = false;
		}

		private void m_DBR_DBRPrint(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRPrintEvent e)
		{
		}

		private void m_DBR_DBROpenTable(object sender, AxDBREPORTSLib._DDBReportsEvents_DBROpenTableEvent e)
		{
			if (e.strTab == "Vseobecne")
			{
				e.nReturnTableHandle = m_Form.m_DataProp.AddTable(e.strTab, false, false).id;
			}
			else
			{
				e.nReturnTableHandle = m_Form.m_DataProp.FillReportTable(e.strTab, true, true);
			}
		}

		private void m_DBR_DBRMoveNext(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRMoveNextEvent e)
		{
			OpenTable ot = (OpenTable)m_Form.m_DataProp.m_TablesArrayList[e.nTable];
			ot.MoveNext();
			m_Form.m_DataProp.m_TablesArrayList[e.nTable] = ot;
		}

		private void m_DBR_DBRIsEnd(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRIsEndEvent e)
		{
			OpenTable ot = (OpenTable)m_Form.m_DataProp.m_TablesArrayList[e.nTable];
			if (ot.Finished())
			{
				e.bEnd = 1;
				return;
			}
			e.bEnd = 0;
		}

		private void m_DBR_DBRQuit(object sender, System.EventArgs e)
		{
		}

		private void m_DBR_DBRGetVseobValues(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetVseobValuesEvent e)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < Premenna.GreenPremenne.Length; i++)
			{
				string greenName = Premenna.GreenPremenne[i];
				if (greenName.StartsWith("1.polrok dátum odovzdania vysvedčenia") ||
					greenName.StartsWith("2.polrok dátum odovzdania vysvedčenia"))
					continue;
				sb.Append(greenName);
				sb.Append('|');
			}

			sb.Append("Číslo listu|");

			for (int i = 0; i < m_Form.GetNonPrintDataSet().Vseob.Count; i++)
			{
				MainDataSet.VseobRow vr = m_Form.GetNonPrintDataSet().Vseob[i];
				string tmp = vr.VseobName;
				if (tmp.StartsWith("1.polrok dátum odovzdania vysvedčenia") ||
					tmp.StartsWith("2.polrok dátum odovzdania vysvedčenia"))
					continue;
				sb.Append(vr.VseobName);
				sb.Append("|");
			}

			e.strVseobValues = sb.ToString();
		}

		private void frmPreview_Load(object sender, System.EventArgs e)
		{
			controlDBReport_Resize(null, null);
		}

		private void controlDBReport_Resize(object sender, System.EventArgs e)
		{
			m_DBR.Left = ExpPanel.Width;
			m_DBR.Width = this.Width - m_DBR.Left;
			m_DBR.Height = this.Height - m_DBR.Top;
		}

		private void m_DBR_DBRGetPropStyleNames(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropStyleNamesEvent e)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("Známka: číslo");
			sb.Append(",Známka: správanie-slovo");
			sb.Append(",Známka: slovo+rod");
			sb.Append(",Známka v 2.páde: slovo+rod");
			sb.Append(",Známka: ZUŠ");
			sb.Append(",Známka: slovné hod.+výsledky");
			sb.Append(",Známka: slovné hod.+dosiahol výsledky");
			sb.Append(",Dátum: dd.mmmm rrrr");
			sb.Append(",Dátum: dd.mmmm(p) rrrr");
			sb.Append(",Známka: správanie-slovo ŠZŠ");
			sb.Append(",Číslo: nulu nepísať");
			sb.Append(",Číslo: -čiarky-");
			sb.Append(",Číslo: --čiarky--,");
			e.strPropStyles = sb.ToString();
		}

		private void m_DBR_DBREditAskValues(object sender, System.EventArgs e)
		{
		}

		private void m_DBR_DBRGetAskValue(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetAskValueEvent e)
		{
			string ask = e.strAsk;

			int iActualy = 0;
			int iDefaultValue = 0;
			int iMaxValue = 0;
			frmPreview.SpracujAskHodnotaParametre(ref ask, ref iActualy, ref iDefaultValue, ref iMaxValue);

			string strRet = "";

			if (ask == "DokumentID")
			{
				string sRetVal = "";
				if (m_report != null && m_report.Report != null && m_report.Report.DokumentID != null)
				{
					sRetVal = m_report.Report.DokumentID;
					if (m_generickeTlacivo != null)
					{
						if (m_generickeTlacivo.Settings.m_langs.Length >= 2 || !m_generickeTlacivo.Settings.LangSK)
						{
							for (int i = 0; i < m_generickeTlacivo.Settings.m_langs.Length; i++)
							{
								if (i > 0) sRetVal += "+";
								sRetVal += (m_generickeTlacivo.Settings.m_langs[i].ToLower());
							}
						}
					}
				}

				e.strValue = sRetVal;
				return;
			}
			else
			{
				strRet += m_Form.m_DataManag.GetAskValue(ask, false, true);
			}

			e.strValue = strRet;
		}


		private void m_DBR_DBRGetPropValue(object sender, AxDBREPORTSLib._DDBReportsEvents_DBRGetPropValueEvent e)
		{
			int nTable = e.nTable;
			OpenTable ot = (OpenTable)m_Form.m_DataProp.m_TablesArrayList[nTable];

			string typTlaciva = GetSelectedTypTlaciva();
			if (typTlaciva == "vysv1" && m_report != null && m_report.Report.Polrok1 && m_report.Report.Polrok2)
			{
				if (!frmPreview.TlacCiNetlacVysvedceniePolrok(m_Form, e, ot, true, false))
				{
					return;
				}
			}

			if (m_propertyInlineRedirectTempTable != null)
			{
				string indexProp = InlineEditPolickoData.GetIndex(m_Form, m_report.Report, e.strProperty, ot.pos);
				InlineEditPolickoData iepd = (InlineEditPolickoData)m_propertyInlineRedirectTempTable[indexProp];
				if (iepd != null)
				{
					e.strValue = iepd.val;
					return;
				}
			}

			e.strValue = m_Form.m_DataProp.GetPropertyValue(ot.strTableName, ot.pos, e.strProperty, e.strStyle);
		}

		public void Start()
		{
			m_Form.UsePrintDataSet();
			m_Form.m_menuControls.RibbonSuperUprac();
			SetMenuEnabled(false);

			UpdateComboTrieda();
			m_bInitialized = true;
		}

		private void UpdateComboTrieda()
		{
			m_fillRefreshCount++;

			int iTriedaID = GetSelectedTrieda();
			if (iTriedaID < 0)
				iTriedaID = m_Form.GetSelectedTrieda();
			DevComponents.DotNetBar.ComboBoxItem cbTrieda = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoTrieda").m_control;

			cbTrieda.ComboBoxEx.BeginUpdate();
			cbTrieda.Items.Clear();
			MainDataSet.TriedaRow[] tr = m_Form.m_DataManag.GetTriedyZoznam(true);

			int iComboTriedaSelectedIndex = -1;
			for (int i = 0; i < tr.Length; i++)
			{
				int iTriedaID2 = tr[i].TriedaID;
				if (tr[i]["Meno"] != DBNull.Value)
				{
					bool bAllowTrieda = false;
					if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_ZIAKOV)
						|| UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje(iTriedaID2))
						|| UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTrieda(iTriedaID2)))
						bAllowTrieda = true;
					if (!bAllowTrieda)
					{
						string strPredmety = tr[i]["p_Predmety"].ToString();
						TriedaPredmet subjects = new TriedaPredmet(m_Form);
						subjects.InitFromString(strPredmety);
						bool bKontrolujemOznamkovanie = UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(iTriedaID2, 1));
						if (!bKontrolujemOznamkovanie)
						{
							for (int j = 0; j < subjects.GetCount(); j++)
							{
								xTrPr txp = subjects.Get(j);
								if (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(iTriedaID2, txp.PredmetID)))
								{
									bKontrolujemOznamkovanie = true;
									break;
								}
							}
						}

						if (bKontrolujemOznamkovanie)
						{
							bAllowTrieda = true;
						}
					}

					if (bAllowTrieda)
					{
						if (iTriedaID2 == iTriedaID)
							iComboTriedaSelectedIndex = cbTrieda.Items.Count;

						cbTrieda.Items.Add(new MainTools.ComboItem(iTriedaID2, m_Form.m_DataFormat.GetTriedaMeno(tr[i])));
					}
				}
			}

			cbTrieda.ComboBoxEx.EndUpdate();

			if (iComboTriedaSelectedIndex == -1 && cbTrieda.Items.Count > 0)
				iComboTriedaSelectedIndex = 0;
			if (iComboTriedaSelectedIndex != -1)
				cbTrieda.SelectedIndex = iComboTriedaSelectedIndex;

			AgendaMenuItem.ComboDropDownHeightFix(cbTrieda);
			AgendaMenuItem.ComboDropDownWidthFix(cbTrieda);

			UpdateComboTlacivo();
			m_fillRefreshCount--;
			FillAndRefresh();
		}

		private void UpdateComboTlacivo()
		{
			m_fillRefreshCount++;

			string typ = GetSelectedTypTlaciva();
			int trieda = GetSelectedTrieda();
			string typSkoly = m_Form.m_DataManag.GetSchoolType();
			if (m_Form.m_DataManag.SchoolTypeJeSpecialnaZakladna())
				typSkoly = "11";

			System.Collections.Generic.Dictionary<string, int> retazce2pocetstudentov = new System.Collections.Generic.Dictionary<string ,int>();
			System.Collections.Generic.List<string> tlaciva = new System.Collections.Generic.List<string>();
			m_cacheStudent2suceTlaciva = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>>();

			string eviproc_UkazovatliPrveho_Studenta = null;
			TypProspechu tppTriedy = null;

			if (trieda > 0 && typ != null)
			{
				m_Form.m_DataProp.NewReport();
				m_Form.m_DataProp.m_bPrintAll = false;
				m_Form.m_DataProp.m_PrintTriedaOnly = trieda;
				m_Form.m_DataProp.FillReportTable("Student", true, false);
				m_Form.m_DataProp.FillReportTable("Trieda", false);
				m_Form.m_DataProp.FillReportTable("StudentExtra", false);
				m_Form.m_DataProp.FillReportTable("Odbor", false);

				MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(trieda, m_Form.m_CurrentYear);
				if (tr != null && !tr.Isp_typprospechNull())
				{
					tppTriedy = TypProspechu.Najdi(tr.p_typprospech);
				}

				MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])
					m_Form.GetDataSet().Student.Select("TriedaID=" + trieda, "p_priezvisko,p_meno");
				foreach (MainDataSet.StudentRow sr in rows)
				{
					int iRocnik = 0;
					if (!sr.Isp_rocnikNull())
					{
						iRocnik = sr.p_rocnik;
					}
					if (iRocnik == 0 && tr != null && !tr.Isp_rocnikNull())
					{
						iRocnik = tr.p_rocnik;
					}
					Jazyk jazyk = null;
					if (tr != null && !tr.Isp_vyucovaci_jazykNull())
					{
						jazyk = Jazyk.Najdi(tr.p_vyucovaci_jazyk);
					}
					int iOdborID = 0;
					if (!sr.IsOdborIDNull())
					{
						iOdborID = sr.OdborID;
					}
					if (iOdborID == 0 && !tr.IsOdborIDNull())
					{
						iOdborID = tr.OdborID;
					}
					MainDataSet.OdborRow odborRow = (iOdborID == 0) ? null : m_Form.GetDataSet().Odbor.FindByOdborID(iOdborID);

					MainDataSet.StudentExtraRow studentExtraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);

					string sTlaciva = null;
					if (studentExtraRow != null && !studentExtraRow.Isp_tlaciva_suceNull() && studentExtraRow.p_tlaciva_suce.Trim() != "")
					{
						sTlaciva = studentExtraRow.p_tlaciva_suce;
					}

					TlacivaSuce tls = new TlacivaSuce(sTlaciva);
					System.Collections.Generic.List<string> studSuceTlaciva = (tls == null) ? null : tls.GetSuceTlaciva(typ, typSkoly, iRocnik, jazyk, tppTriedy, odborRow, this.m_Form.m_CurrentYear);

					if (studSuceTlaciva != null)
					{
						m_cacheStudent2suceTlaciva[sr.StudentID.ToString() + "#" + sr.Kopia] = studSuceTlaciva;

						foreach (string s in studSuceTlaciva)
						{
							if (!retazce2pocetstudentov.ContainsKey(s))
							{
								tlaciva.Add(s);
								retazce2pocetstudentov.Add(s, 1);
							}
							else
							{
								retazce2pocetstudentov[s] = 1 + retazce2pocetstudentov[s];
							}
						}
					}

					if (eviproc_UkazovatliPrveho_Studenta == null ||
						(m_selectedStudent != null && sr.StudentID.ToString() + "#" + sr.Kopia == m_selectedStudent))
						eviproc_UkazovatliPrveho_Studenta = sr.StudentID.ToString() + "#" + sr.Kopia;
				}
			}

			int i1, i2;
			string tmp;
			for (i1 = 0; i1 < tlaciva.Count - 1; i1++)
			{
				for (i2 = i1 + 1; i2 < tlaciva.Count; i2++)
				{
					int n1 = retazce2pocetstudentov[tlaciva[i1]];
					int n2 = retazce2pocetstudentov[tlaciva[i2]];
					if (n1 < n2)
					{
						tmp = tlaciva[i1];
						tlaciva[i1] = tlaciva[i2];
						tlaciva[i2] = tmp;
					}
				}
			}

			string separator = "".PadLeft(30, '-');

			string strKeyvValue = GetSelectedTypTlaciva() + "#" + GetSelectedTrieda();

			bool bVsetkyPreTypTriedu = m_comboTlacivoVsetkyPreTypTriedu.ContainsKey(strKeyvValue) && (bool)m_comboTlacivoVsetkyPreTypTriedu[strKeyvValue];
			System.Collections.Generic.List<string> tmpTlaciva = TlacivaSuce.Calculate(typ, bVsetkyPreTypTriedu ? null : typSkoly, -1, null, null, null, m_Form.m_CurrentYear);

			int iNumberOfTlacivaShowed = 0;
			if (tmpTlaciva != null) iNumberOfTlacivaShowed = tmpTlaciva.Count;

			if (iNumberOfTlacivaShowed > tlaciva.Count || !bVsetkyPreTypTriedu)
			{
				tlaciva.Add(separator);

				if (iNumberOfTlacivaShowed > 0)
					tlaciva.AddRange(tmpTlaciva);

				if (!bVsetkyPreTypTriedu)
				{
					if (iNumberOfTlacivaShowed > 0)
						tlaciva.Add(separator);

					tlaciva.Add(m_strPridatVsetkyTypySkoly);
				}
				else
				{
					if (iNumberOfTlacivaShowed > 0)
						tlaciva.Add(separator);

					tlaciva.Add(m_strChybaTlacivo);
				}
			}

			DevComponents.DotNetBar.ComboBoxItem cbReport = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoReport").m_control;
			cbReport.ComboBoxEx.BeginUpdate();
			cbReport.Items.Clear();

			foreach (string s in tlaciva)
			{
				if (s == separator || s == m_strPridatVsetkyTypySkoly || s == m_strChybaTlacivo)
				{
					cbReport.Items.Add(new MainTools.ComboItem("", s));
				}
				else
				{
					PrintReportSuci tmpPRS = PrintReportSuci.Load(s, m_Form.m_CurrentYear);
					if (tmpPRS != null)
					{
						tmp = tmpPRS.Txt;
						cbReport.Items.Add(new MainTools.ComboItem(s, tmp));
					}
				}
			}
			cbReport.ComboBoxEx.EndUpdate();

			AgendaMenuItem.ComboDropDownWidthFix(cbReport);
			AgendaMenuItem.ComboDropDownHeightFix(cbReport);

			if (eviproc_UkazovatliPrveho_Studenta != null)
			{
				m_selectedStudent = eviproc_UkazovatliPrveho_Studenta;
				if (m_cacheStudent2suceTlaciva.ContainsKey(eviproc_UkazovatliPrveho_Studenta))
				{
					System.Collections.Generic.List<string> vsetkyTlacivaPreTohotoStudenta = m_cacheStudent2suceTlaciva[eviproc_UkazovatliPrveho_Studenta];
					if (vsetkyTlacivaPreTohotoStudenta != null && vsetkyTlacivaPreTohotoStudenta.Count > 0)
					{
						SetSelectedReport(vsetkyTlacivaPreTohotoStudenta[0]);
					}
				}
			}
			else
			{
				m_selectedStudent = null;
			}
			if (cbReport.SelectedIndex < 0 && cbReport.Items.Count > 0)
				cbReport.SelectedIndex = 0;
			m_fillRefreshCount--;

			FillAndRefresh();
		}

		public void menuTlacivoComboTyp_SelectedIndexChanged()
		{
			DevComponents.DotNetBar.ComboBoxItem combo = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoTyp").m_control;

			string tooltip = "Výber typu tlačiva";
			if (combo.Items.Count > 0 && combo.SelectedIndex >= 0)
			{
				MainTools.ComboItem ci = (MainTools.ComboItem)combo.SelectedItem;
				if (ci.mData != "")
					tooltip += ":\r\n" + ci.mText;
			}
			m_Form.m_menuControls.FindPolozka("comboTlacivoTyp").SetToolTip(tooltip);

			m_ulozitReportPreStudentov = null;
			UpdateComboTrieda();
		}

		static string m_strPridatVsetkyTypySkoly = "Rozšíriť zoznam o formuláre zo všetkých typov škôl ...";

		private System.Collections.Hashtable m_comboTlacivoVsetkyPreTypTriedu = new System.Collections.Hashtable();
		static string m_strChybaTlacivo = "Čo robiť v prípade, ak tu požadované tlačivo nie je?";

		public void menuTlacivoComboTrieda_SelectedIndexChanged()
		{
			if (!m_bInitialized)
				return;

			m_ulozitReportPreStudentov = null;
			UpdateComboTlacivo();
		}

		public void menuTlacivoComboReport_SelectedIndexChanged()
		{
			DevComponents.DotNetBar.ComboBoxItem combo = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoReport").m_control;

			string tooltip = "Výber tlačiva";
			if (combo.Items.Count > 0 && combo.SelectedIndex >= 0)
			{
				MainTools.ComboItem ci = (MainTools.ComboItem)combo.SelectedItem;
				if (ci.mData != "")
					tooltip += ":\r\n" + ci.mText;
				else
				{
					if (ci.mText == m_strPridatVsetkyTypySkoly)
					{
						string strKeyvValue = GetSelectedTypTlaciva() + "#" + GetSelectedTrieda();
						m_comboTlacivoVsetkyPreTypTriedu[strKeyvValue] = true;
						UpdateComboTlacivo();
						return;
					}
					else if (ci.mText == m_strChybaTlacivo)
					{
						string sHlaska = "Interaktívny náhľad obsahuje neustále sa rozširujúcu množinu tlačív. Ak sa niektoré tlačivo v ponuke nenachádza, je dobré pozrieť aj vo výbere tlačovej zostavy.";
						MsgHelp help = new MsgHelp(sHlaska, 1377);
						help.ShowDialog(m_Form);
						help.Dispose();
						return;
					}
				}
			}
			m_Form.m_menuControls.FindPolozka("comboTlacivoReport").SetToolTip(tooltip);

			// zmena tlaciva pre ziaka sa ulozi az povelom ulozit zmeny :
			if (m_selectedStudent != null &&
				m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) && m_fillRefreshCount == 0)
			{
				PrintReportSuci prs = GetSelectedPrintReport();
				if (prs != null)
				{
					if (m_ulozitReportPreStudentov == null)
					{
						m_ulozitReportPreStudentov = new System.Collections.Generic.Dictionary<string, PrintReportSuci>();
					}
					string[] studIDkopia = m_selectedStudent.Split('#');
					int studID = Tools.StrToInt(studIDkopia[0]);
					int kopia = Tools.StrToInt(studIDkopia[1]);
					MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studID, m_Form.m_CurrentYear, kopia);
					if (sr != null && !sr.IsTriedaIDNull() && sr.TriedaID == GetSelectedTrieda())
					{
						string rowStudID = sr.StudentID.ToString() + "#" + sr.Kopia;
						if (!m_ulozitReportPreStudentov.ContainsKey(rowStudID) || m_ulozitReportPreStudentov[rowStudID] != prs)
						{
							m_ulozitReportPreStudentov[rowStudID] = prs;
							SetModifiedFlag(1);
						}
					}
				}
			}

			FillAndRefresh();
		}

		private void FillStudents()
		{
			int iTriedaID = GetSelectedTrieda();
			if (iTriedaID > 0)
			{
				m_Form.HT.SetSelectedTrieda(iTriedaID);
				System.Collections.ArrayList triediButtony = new System.Collections.ArrayList();
				foreach (Control c in ExpPanel.Controls)
				{
					if (c is DevComponents.DotNetBar.ButtonX)
					{
						triediButtony.Add(c);
					}
				}
				foreach (Control c in triediButtony)
				{
					ExpPanel.Controls.Remove(c);
					c.Dispose();
				}

				// - - - - - - - - - - - - - -

				string strTypTlaciva = GetSelectedTypTlaciva();

				m_filledStudentIds = new System.Collections.ArrayList();
				{
					Color tmp = Color.FromArgb(245, 250, 255);

					int iTopCounter = 0;
					int buttonIndex = 0;
					int buttonHeight = 20;

					MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])
						m_Form.GetDataSet().Student.Select("TriedaID=" + iTriedaID, "p_priezvisko,p_meno");
					foreach (MainDataSet.StudentRow sr in rows)
					{
						if (m_Form.FiltrujOdidenehoZiaka(sr, strTypTlaciva == "vysv1" ? "V1" : "V2", PrerusenieParameter.ZADAVANIE_ZNAMOK))
							continue;

						string studentName = m_Form.m_DataFormat.GetStudentNameFull(sr, true);

						buttonIndex++;

						DevComponents.DotNetBar.ButtonX bt = new DevComponents.DotNetBar.ButtonX();

						bt.Text = studentName;
						bt.Visible = true;
						int studIDint = sr.StudentID;
						string studID = studIDint.ToString() + "#" + sr.Kopia;
						bt.Tag = studID;
						m_filledStudentIds.Add(studID);
						bt.FadeEffect = false;
						bt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
						bt.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
						bt.BackColor = tmp;
						bt.Location = new System.Drawing.Point(0, ExpPanel.TitlePanel.Height + buttonHeight * iTopCounter);
						bt.Name = "button" + sr.StudentID;
						bt.Size = new System.Drawing.Size(ExpPanel.Width, buttonHeight);
						bt.TabIndex = buttonIndex;
						bt.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
						bt.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
						bt.Enabled = true;
						bt.Checked = studID == m_selectedStudent;
						bt.Click += new EventHandler(Student_Click);
						ExpPanel.Controls.Add(bt);

						if (bt.Visible)
							iTopCounter++;
					}
				}
			}
		} // - FillStudents

		private void UpdatePocty()
		{
			System.Collections.Hashtable pocty = new System.Collections.Hashtable();
			int total = 0;
			if (m_propertyInlineRedirectTempTable != null)
			{
				foreach (InlineEditPolickoData iepd in m_propertyInlineRedirectTempTable.Values)
				{
					if (!(iepd.pouzivatelomEditovane && iepd.Zmenene() && iepd.Ulozitelne()))
					{
						continue;
					}

					if (iepd.AgendaTableID != null)
					{
						string val = iepd.AgendaTableID.ToString();
						if (pocty.ContainsKey(val))
							pocty[val] = (int)pocty[val] + 1;
						else
							pocty[val] = 1;
						total++;
					}
				}
			}

			foreach (Control c in ExpPanel.Controls)
			{
				if (c is DevComponents.DotNetBar.ButtonX && c.Tag != null && c.Tag.ToString() != "")
				{
					DevComponents.DotNetBar.ButtonX b = (DevComponents.DotNetBar.ButtonX)c;
					string[] studid_kopia = c.Tag.ToString().Split('#');
					int iStudentID = int.Parse(studid_kopia[0]);
					int iStudentKopia = int.Parse(studid_kopia[1]);
					MainDataSet.StudentRow row = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(iStudentID, m_Form.m_CurrentYear, iStudentKopia);
					if (row != null)
					{
						string s = m_Form.m_DataFormat.GetStudentNameFull(row, true);
						if (pocty.ContainsKey(c.Tag))
							s += " (" + pocty[c.Tag] + ")";
						if (b.Text != s)
							b.Text = s;
					}
				}
			}

			// - - -
			{
				string s = "Uložiť zmeny";
				if (total > 0)
					s += " (" + total + ")";
				if (m_Form.m_menuControls.FindPolozka("TlacivoPovelSave").Text != s)
				{
					m_Form.m_menuControls.FindPolozka("TlacivoPovelSave").Text = s;
					m_Form.m_menuControls.RibbonSuperUprac();
				}
			}
		}

		public int GetSelectedTrieda()
		{
			DevComponents.DotNetBar.ComboBoxItem cbTrieda = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoTrieda").m_control;
			if (cbTrieda.Items.Count > 0 && cbTrieda.SelectedIndex >= 0)
			{
				MainTools.ComboItem ci = (MainTools.ComboItem)cbTrieda.SelectedItem;
				return ci.mValue;
			}
			return -1;
		}

		public string GetSelectedTypTlaciva()
		{
			DevComponents.DotNetBar.ComboBoxItem comboSablona = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoTyp").m_control;
			if (comboSablona.Items.Count > 0 && comboSablona.SelectedIndex >= 0)
			{
				MainTools.ComboItem ci = (MainTools.ComboItem)comboSablona.SelectedItem;
				return ci.mData;
			}
			return null;
		}

		public string GetSelectedReport()
		{
			DevComponents.DotNetBar.ComboBoxItem combo = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoReport").m_control;
			if (combo.Items.Count > 0 && combo.SelectedIndex >= 0)
			{
				MainTools.ComboItem ci = (MainTools.ComboItem)combo.SelectedItem;
				return ci.mData;
			}
			return null;
		}

		public PrintReportSuci GetSelectedPrintReport()
		{
			string tlaciv = GetSelectedReport();
			if (tlaciv == null || tlaciv == "")
				return null;
			PrintReportSuci ret = PrintReportSuci.Load(tlaciv, m_Form.m_CurrentYear);
			if (ret == null)
				return null;
			return ret;
		}

		public bool SetSelectedReport(string report)
		{
			DevComponents.DotNetBar.ComboBoxItem combo = (DevComponents.DotNetBar.ComboBoxItem)m_Form.m_menuControls.FindPolozka("comboTlacivoReport").m_control;
			if (combo.Items.Count <= 0)
				return false;

			bool bFound = false;
			m_fillRefreshCount++;
			foreach (MainTools.ComboItem ci in combo.Items)
			{
				if (ci.mData == report)
				{
					combo.SelectedItem = ci;
					bFound = true;
					break;
				}
			}
			m_fillRefreshCount--;
			FillAndRefresh();

			return bFound;
		}

		private void FillAndRefresh()
		{
			if (m_fillRefreshCount > 0 || m_bZlaVerziaReportovaca)
				return;

			m_report = GetSelectedPrintReport();
			m_generickeTlacivo = null;
			m_Form.UsePrintDataSet();
			m_Form.m_DataProp.NewReport();
			if (m_report != null)
			{
				frmChooseReport.InitReportDataProp(m_Form, m_report.Report);
			}

			m_vysvedceniaCoTrebaPregenerovat = null;

			int iTriedaID = GetSelectedTrieda();
			if (iTriedaID <= 0)
				return;
			m_Form.m_DataProp.m_bPrintAll = false;
			m_Form.m_DataProp.m_PrintTriedaOnly = iTriedaID;

			m_Form.m_DataProp.FillReportTable("Student", true, false);
			m_Form.m_DataProp.FillReportTable("StudentExtra", false, false);
			m_Form.m_DataProp.FillReportTable("ObjektPropertyRok", false, false);

			FillStudents();
			LoadReport();

			InlineEditPolickoUpdateRibbon(null);
			UpdateRibbon();
			UpdatePocty();

			if (m_selectedStudent != null)
			{
				JumpToItemStudent(m_selectedStudent, false);
			}
		}

		public void menuTlacivoPolickoPovodne_Click()
		{
			if (m_inlineEditControl != null)
			{
				// vrati povodnu hodnotu policka :
				InlineEditPolickoData iepd = (InlineEditPolickoData)m_inlineEditControl.Tag;
				m_inlineEditControl.Text = iepd.originalVal;
				iepd.pouzivatelomEditovane = false;
			}
		}

		public void menuTlacivoNastavenieFarby_Click()
		{
			m_bFarebnost = !m_bFarebnost;
			if (m_DBR != null)
			{
				m_DBR.ZoomAddValue("CMD:<data cmd=\"Farebnost\" state=\"" + (m_bFarebnost ? 1 : 0) + "\"></data>");
			}

			UpdateRibbon();
		}

		public void menuTlacivoNastavenieSkrtat_Click()
		{
			DataFormat.pref_vyskrtavat_vysvedcenia = !DataFormat.pref_vyskrtavat_vysvedcenia;
			if (m_DBR != null)
			{
				frmVyskrtavanie.Vyskrtavanie eVyskr = frmVyskrtavanie.Vyskrtavanie.NENASTAVENE;
				m_DBR.ZoomAddValue("CMD:<data cmd=\"Vyskrt\" checked=\"" + (DataFormat.pref_vyskrtavat_vysvedcenia ? 1 : 0) + "\" vyskrtavanie=\"" + ((int)eVyskr) + "\"></data>");
			}

			UpdateRibbon();
		}

		public void menuTlacivoStrana_Click(int ktora)
		{
			m_nZvolenaStrana = ktora;
			if (m_DBR != null && m_report != null)
			{
				if (m_nZvolenaStrana > m_report.Report.KolkoStranovaZostava())
					m_nZvolenaStrana = m_report.Report.KolkoStranovaZostava();
				UpdateRibbon();
				if (m_DBR != null) m_DBR.ZoomAddValue("CMD:<data cmd=\"JumpToItem\" line=\"-1\" strana=\"" + m_nZvolenaStrana + "\"></data>");
			}
		}

		public void menuTlacivoPolickoVsetky_Click(bool vsetky)
		{
			if (m_inlineEditControl != null)
			{
				InlineEditPolickoData iepd = (InlineEditPolickoData)m_inlineEditControl.Tag;
				if (iepd != null && iepd.m_details != null && iepd.m_details.Kopirovatelne &&
					m_filledStudentIds != null && m_filledStudentIds.Count > 1)
				{
					string sHlaska = "";
					string header = iepd.m_details.GetTooltipHeader();
					if (header != null && header != "")
					{
						sHlaska += header + "\r\n\r\n";
					}
					sHlaska += "Naozaj chcete kopírovať obsah políčka: '" + iepd.val + "' všetkým " + (m_filledStudentIds.Count - 1) + " spolužiakom?";
					System.Windows.Forms.DialogResult resSure = evberaMessageBox.Show(m_Form,
						sHlaska, "evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxButtons.YesNoCancel,
						System.Windows.Forms.MessageBoxIcon.Question);
					if (resSure == System.Windows.Forms.DialogResult.Yes)
					{
						foreach (string s in m_filledStudentIds)
						{
							VytvorAleboNacitajPolickoSuseda(iepd, s);
						}
					}
				}
			}
		}

		private void InlineEditPolickoUpdateRibbon(InlineEditPolickoData iepd)
		{
			m_Form.m_menuControls.FindPolozka("TlacivoPolickoPovodne").Enabled =
				(iepd != null) && (iepd.val != iepd.originalVal) ? true : false;
			m_Form.m_menuControls.FindPolozka("TlacivoPolickoVsetky").Enabled =
				(iepd != null && iepd.val != null && iepd.val != "" &&
				 m_filledStudentIds != null && m_filledStudentIds.Count > 1 &&
				 iepd.m_details != null && iepd.m_details.Kopirovatelne) ? true : false;
		}

		private void UpdateRibbon()
		{
			int iKolkoExstuje = m_report == null ? 0 : m_report.Report.KolkoStranovaZostava();
			for (int i = 1; i <= 8; i++)
			{
				m_Form.m_menuControls.FindPolozka("TlacivoStrana" + i).SetChecked(i == m_nZvolenaStrana);
				m_Form.m_menuControls.FindPolozka("TlacivoStrana" + i).Enabled = m_report == null ? false : (i <= iKolkoExstuje);

				if (i >= 3)
				{
					m_Form.m_menuControls.FindPolozka("TlacivoStrana" + i).Visible = iKolkoExstuje >= i ? true : false;
				}
			}
			m_Form.m_menuControls.FindPolozka("TlacivoNastavenieFarby").SetChecked(m_bFarebnost);
			m_Form.m_menuControls.FindPolozka("TlacivoNastavenieFarby").Enabled = m_report == null ? false : true;

			m_Form.m_menuControls.FindPolozka("TlacivoNastavenieSkrtat").SetChecked(DataFormat.pref_vyskrtavat_vysvedcenia);
			m_Form.m_menuControls.FindPolozka("TlacivoNastavenieSkrtat").Enabled = m_report == null ? false : true;

			m_Form.m_menuControls.FindPolozka("TlacivoZoomCelaStrana").SetChecked(m_nZoomComboSelected == 0);
			m_Form.m_menuControls.FindPolozka("TlacivoZoomCelaStrana").Enabled = m_report == null ? false : true;

			m_Form.m_menuControls.FindPolozka("TlacivoZoomRozumnaSirka").SetChecked(m_nZoomComboSelected == 1);
			m_Form.m_menuControls.FindPolozka("TlacivoZoomRozumnaSirka").Enabled = m_report == null ? false : true;

			m_Form.m_menuControls.FindPolozka("TlacivoPovelSave").Enabled = m_report == null ? false : m_bModified > 0;
			m_Form.m_menuControls.FindPolozka("TlacivoPovelDiscard").Enabled = m_report == null ? false : m_bModified > 0;

			m_Form.m_menuControls.FindPolozka("TlacivoPovelPrint").Enabled =
				m_report == null ? false : (m_filledStudentIds != null && m_filledStudentIds.Count > 0);
			m_Form.m_menuControls.FindPolozka("TlacivoPovelPrintSingle").Enabled =
				m_report == null ? false : (m_filledStudentIds != null && m_filledStudentIds.Count > 0);
			m_Form.m_menuControls.FindPolozka("TlacivoPovelOptions").Enabled = m_report == null ? false : true;

			m_Form.m_menuControls.FindPolozka("TlacivoZoomIn").Enabled = m_report == null ? false : true;
			m_Form.m_menuControls.FindPolozka("TlacivoZoomOut").Enabled = m_report == null ? false : true;
		}

		public void menuTlacivoPovelSave_Click()
		{
			if (beziPovel)
				return;

			beziPovel = true;

			VycistiInlineEditControl();

			// zavisle policka sa ukladaju az po tych, na ktorych zavisia :
			if (m_propertyInlineRedirectTempTable != null && m_propertyInlineRedirectTempTable.Count > 0)
			{
				System.Collections.ArrayList values = new System.Collections.ArrayList();
				foreach (InlineEditPolickoData o in m_propertyInlineRedirectTempTable.Values)
				{
					values.Add(o);
				}

				for (int i = 0; i < values.Count - 1; i++)
				{
					for (int j = i + 1; j < values.Count; j++)
					{
						InlineEditPolickoData iepd1 = (InlineEditPolickoData)values[i];
						InlineEditPolickoData iepd2 = (InlineEditPolickoData)values[j];
						if (iepd1.m_details != null && iepd2.m_details != null)
						{
							bool swap = false;
							if (!swap && iepd1.m_details.GetZavislost() == iepd2.m_details)
							{
								swap = true;
							}
							if (swap)
							{
								values[i] = iepd2;
								values[j] = iepd1;
							}
						}
					}
				}

				foreach (InlineEditPolickoData iepd in values)
				{
					if (iepd.pouzivatelomEditovane && iepd.val != iepd.originalVal && iepd.Ulozitelne())
					{
						if (savePropertyFunc(iepd, m_saveZmenaTabulka))
						{
							if (m_ulozitReportPreStudentov == null)
							{
								m_ulozitReportPreStudentov = new System.Collections.Generic.Dictionary<string, PrintReportSuci>();
							}

							if (iepd.AgendaTableID != null &&
								!m_ulozitReportPreStudentov.ContainsKey(iepd.AgendaTableID))
							{
								m_ulozitReportPreStudentov.Add(iepd.AgendaTableID, iepd.m_report);
							}
						}
					}
				}
			}

			string aktualnehradecko = GetSelectedTypTlaciva();
			{
				string p_tlaciva_suce_spolocne = null;
				if (m_ulozitReportPreStudentov != null)
				{
					foreach (string sKey in m_ulozitReportPreStudentov.Keys)
					{
						PrintReportSuci prs = m_ulozitReportPreStudentov[sKey];
						string s = prs.ID;
						if (p_tlaciva_suce_spolocne == null)
						{
							p_tlaciva_suce_spolocne = s;
						}
						else if (p_tlaciva_suce_spolocne != s)
						{
							p_tlaciva_suce_spolocne = null;
							break;
						}
					}
				}

				// spolocne tlacivo sa ulozi aj do triedy :
				if (p_tlaciva_suce_spolocne != null)
				{
					MainDataSet.TriedaRow rt = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(GetSelectedTrieda(), m_Form.m_CurrentYear);
					if (rt != null)
					{
						TlacivaSuce tmptls = new TlacivaSuce(rt["p_tlaciva_suce"].ToString());
						tmptls.NastavSuceTlacivo(aktualnehradecko, p_tlaciva_suce_spolocne);
						string strNovy = tmptls.GetSaveString();
						if (strNovy != rt["p_tlaciva_suce"].ToString())
						{
							rt.p_tlaciva_suce = strNovy;
							DataPropDetails.ZaznamenajZmenuTabulky(m_saveZmenaTabulka, rt.Table.TableName);
						}
					}
				}

				if (m_ulozitReportPreStudentov != null)
				{
					for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
					{
						MainDataSet.StudentRow sr = m_Form.GetDataSet().Student[i];
						string rowStudID = sr.StudentID.ToString() + "#" + sr.Kopia;
						if (m_ulozitReportPreStudentov.ContainsKey(rowStudID))
						{
							PrintReportSuci prs = m_ulozitReportPreStudentov[rowStudID];
							string s = prs.ID;
							string p_tlaciva_suce = "";

							MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
							if (ser != null && !ser.Isp_tlaciva_suceNull() && ser.p_tlaciva_suce != "")
							{
								p_tlaciva_suce = ser.p_tlaciva_suce;
							}
							TlacivaSuce tmptls = new TlacivaSuce(p_tlaciva_suce);

							tmptls.NastavSuceTlacivo(aktualnehradecko, s);
							p_tlaciva_suce = tmptls.GetSaveString();

							if (ser == null && p_tlaciva_suce != "")
							{
								ser = m_Form.m_DataManag.MakeStudentExtraRow(m_Form.GetDataSet(), sr.StudentID, sr.YearID, sr.Kopia);
								DataPropDetails.ZaznamenajZmenuTabulky(m_saveZmenaTabulka, ser.Table.TableName);
							}

							if (ser["p_tlaciva_suce"].ToString() != p_tlaciva_suce)
							{
								ser.p_tlaciva_suce = p_tlaciva_suce;
								DataPropDetails.ZaznamenajZmenuTabulky(m_saveZmenaTabulka, ser.Table.TableName);
							}
						}
					}
				}
			}

			m_propertyInlineRedirectTempTable = null;
			m_ulozitReportPreStudentov = null;
			if (m_saveZmenaTabulka != null && m_saveZmenaTabulka.Count > 0)
			{
				foreach (string skeys in m_saveZmenaTabulka.Keys)
				{
					m_Form.m_DataManag.Update(skeys);
				}
			}

			if (m_vysvedceniaCoTrebaPregenerovat != null && m_vysvedceniaCoTrebaPregenerovat.Count > 0)
			{
				m_Form.m_DataProp.m_bMergeCymezaData = true;
				m_Form.m_DataProp.InvalidujReportTable("Znamky");
				m_Form.m_DataProp.FillReportTable("Znamky", false, false);

				foreach (string sKey in m_vysvedceniaCoTrebaPregenerovat.Keys)
				{
					string[] szs = sKey.Split('#');
					int iStudID = Tools.StrToInt(szs[0], 0);
					int iStudKopia = Tools.StrToInt(szs[1], 0);
					MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(iStudID, m_Form.m_CurrentYear, iStudKopia);
					if (sr != null)
					{
						MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
						if (tr != null)
						{
							int id_prospech_pouzity = m_Form.m_DataManag.GetTypProspechu(tr);
							TriedaPredmet subjects = TriedaPredmet.InitFromStudent(m_Form, sr, true);
							m_Form.m_DataManag.UpdateStudentVysvedcenieFromZnamky(sr.StudentID, sr.Kopia, subjects, id_prospech_pouzity, true, null);
						}
					}
				}

				m_Form.m_DataManag.Update("Vysvedcenie");
				m_Form.m_DataManag.Update("StudentProperty");
				m_vysvedceniaCoTrebaPregenerovat = null;
			}

			ClearModifiedFlag();
			FillAndRefresh();
			beziPovel = false;
		}

		public void menuTlacivoPovelDiscard_Click()
		{
			if (beziPovel)
				return;

			beziPovel = true;
			m_propertyInlineRedirectTempTable = null;
			ClearModifiedFlag();
			FillAndRefresh();
			beziPovel = false;
		}

		public void menuTlacivoZoomIn_Click()
		{
			InlineEditPolickoOpustiEditovanie(null);
			m_nZoomComboSelected = -1;
			if (m_DBR != null)
				m_DBR.ZoomAddValue("CMD:<data cmd=\"ZoomIn\"></data>");
			UpdateRibbon();
		}

		public void menuTlacivoZoomOut_Click()
		{
			InlineEditPolickoOpustiEditovanie(null);
			m_nZoomComboSelected = -1;
			if (m_DBR != null)
				m_DBR.ZoomAddValue("CMD:<data cmd=\"ZoomOut\"></data>");
			UpdateRibbon();
		}

		public void menuTlacivoZoomCelaStrana_Click()
		{
			InlineEditPolickoOpustiEditovanie(null);
			m_nZoomComboSelected = 0;
			if (m_DBR != null)
				m_DBR.ZoomAddValue("CMD:<data cmd=\"ZoomSetCombo\" selected=\"" + m_nZoomComboSelected + "\"></data>");
			UpdateRibbon();
		}

		public void menuTlacivoZoomRozumnaSirka_Click()
		{
			InlineEditPolickoOpustiEditovanie(null);
			m_nZoomComboSelected = 1;
			if (m_DBR != null)
				m_DBR.ZoomAddValue("CMD:<data cmd=\"ZoomSetCombo\" selected=\"" + m_nZoomComboSelected + "\"></data>");
			UpdateRibbon();
		}

		public void menuTlacivoPovelPrint_Click(bool single)
		{
			if (m_DBR != null && m_report != null && !beziPovel)
			{
				beziPovel = true;
				InlineEditPolickoOpustiEditovanie(null);
				if (m_filledStudentIds != null && m_filledStudentIds.Count > 0)
				{
					string save_selectedStudent = m_selectedStudent;
					int save_nZvolenaStrana = m_nZvolenaStrana;
					tlacitStudentov = new System.Collections.ArrayList();
					if (!single)
					{
						foreach (string s in m_filledStudentIds)
						{
							tlacitStudentov.Add(s);
						}
					}
					else if (m_selectedStudent != null)
					{
						foreach (string s in m_filledStudentIds)
						{
							if (s == m_selectedStudent)
							{
								tlacitStudentov.Add(s);
								break;
							}
						}
					}
					if (tlacitStudentov.Count > 0)
					{
						int max_verzia = 0;
						int iPouzNeschvalPreds = 0;
						int registrovana_verzia = MainForm.GetBestVerzia();
						foreach (string student in tlacitStudentov)
						{
							JumpToItemStudent(student, true);
							if (m_report != null && m_report.Report.VerziaRegistrovana > registrovana_verzia && max_verzia < m_report.Report.VerziaRegistrovana)
								max_verzia = m_report.Report.VerziaRegistrovana;
						}

						if (!MainForm.m_reg2012cached || m_Form.m_CurrentYear < 2011)
						{
							// zisti, ci sa nepouzil neschvaleny predpis :
							foreach (string student in tlacitStudentov)
							{
								JumpToItemStudent(student, true);
								if (m_report != null && m_report.Predpis != null && !m_report.Predpis.SchvalenyPredpis)
									iPouzNeschvalPreds++;
							}
						}

						DialogResult dr = DialogResult.Yes;
						if (iPouzNeschvalPreds > 0)
							dr = evberaMessageBox.Show(m_Form,
								"Zvolený formulár je určený iba na predbežný náhľad. V tlačive boli síce zapracované všetky známe pripomienky, avšak nebol ešte dokončený formálny úkon schválenia.\r\n\r\nChcete pokračovať v tlači?",
								"evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel,
								System.Windows.Forms.MessageBoxIcon.Question);

						if (dr == DialogResult.Yes)
						{
							if (max_verzia == 0)
							{
								m_DBR.ZoomAddValue("CMD:<data cmd=\"Print\" itemcount=\"" + tlacitStudentov.Count + "\"></data>");
							}
							else
							{
								evberaMessageBox.Show(m_Form,
									"Zvolené tlačivo je prístupné iba v registrovanej verzii programu evbeRaAgenda " + max_verzia
									+ ". Po zaregistrovaní programu bude tlačivo sprístupnené.",
									"evbeRa Agenda - Oznam", System.Windows.Forms.MessageBoxButtons.OK,
									System.Windows.Forms.MessageBoxIcon.Asterisk);
							}
						}
					}
					tlacitStudentov = null;
					m_nZvolenaStrana = save_nZvolenaStrana;
					JumpToItemStudent(save_selectedStudent, true);
				}
				beziPovel = false;
			}
		}

		public void menuTlacivoPovelOptions_Click()
		{
			if (m_DBR != null && m_report != null && !beziPovel)
			{
				beziPovel = true;
				m_DBR.ZoomAddValue("CMD:<data cmd=\"Options\"></data>");
				beziPovel = false;
			}
		}

		public string GetPolickoValueCallback(System.Data.DataRow row, DataPropDetails dpd)
		{
			int rowidAgenda = -1;
			for (int i = 0; i < row.Table.Rows.Count; i++)
			{
				if (row.Table.Rows[i] == row)
				{
					rowidAgenda = i;
					break;
				}
			}
			if (rowidAgenda == -1)
				return null;

			string prop = dpd.Property;

			if (m_propertyInlineRedirectTempTable != null)
			{
				string indexProp = InlineEditPolickoData.GetIndex(m_Form, m_report.Report, prop, rowidAgenda);
				InlineEditPolickoData iepd = (InlineEditPolickoData)m_propertyInlineRedirectTempTable[indexProp];
				if (iepd != null)
				{
					return iepd.enteredVal;
				}
			}

			string ret = m_Form.m_DataProp.GetPropertyValue(
				row.Table.TableName,
				rowidAgenda,
				prop,
				null);

			return ret;
		}

		private bool savePropertyFunc(InlineEditPolickoData iepd,
			System.Collections.Generic.Dictionary<string, bool> saveZmenaTabulka)
		{
			bool ret = false;
			if (!(iepd.Zmenene() && iepd.Ulozitelne()))
			{
				return ret;
			}

			System.Data.DataRow row = m_Form.GetDataSet().Tables[iepd.m_report.Report.BaseTable].Rows[iepd.rowidAgenda];

			ret = iepd.m_details.Save(m_Form, row, iepd.enteredVal, iepd.style, saveZmenaTabulka);

			return ret;
		}

		private void ExpPanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
		{
			controlDBReport_Resize(null, null);
		}

		private bool JumpToItemStudent(string StudentIDKopia, bool dovolZmenuTlaciva)
		{
			for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
			{
				MainDataSet.StudentRow sr = m_Form.GetDataSet().Student[i];
				if (sr.StudentID + "#" + sr.Kopia == StudentIDKopia)
				{
					m_selectedStudent = StudentIDKopia;
					if (dovolZmenuTlaciva)
					{
						string strNove_tlac = null;

						if (m_ulozitReportPreStudentov != null && m_ulozitReportPreStudentov.ContainsKey(sr.StudentID + "#" + sr.Kopia))
						{
							PrintReportSuci prs = m_ulozitReportPreStudentov[sr.StudentID + "#" + sr.Kopia];
							strNove_tlac = prs.ID;
						}

						if (strNove_tlac == null)
						{
							System.Collections.Generic.List<string> suceTlaciva = null;
							if (m_cacheStudent2suceTlaciva != null && m_cacheStudent2suceTlaciva.ContainsKey(sr.StudentID + "#" + sr.Kopia))
							{
								suceTlaciva = m_cacheStudent2suceTlaciva[sr.StudentID + "#" + sr.Kopia];
							}

							MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
							if (ser != null && !ser.Isp_tlaciva_suceNull() && ser.p_tlaciva_suce != "")
							{
								TlacivaSuce tmptls = new TlacivaSuce(ser.p_tlaciva_suce);
								string cuj_s = tmptls.GetSuceTlacivo(GetSelectedTypTlaciva());
								if (cuj_s != null)
								{
									strNove_tlac = cuj_s;
								}
							}

							if (strNove_tlac == null)
							{
								MainDataSet.TriedaRow tr = sr.IsTriedaIDNull() ? null : m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
								if (tr != null && !tr.Isp_tlaciva_suceNull() && tr.p_tlaciva_suce != "")
								{
									TlacivaSuce tmptls = new TlacivaSuce(tr.p_tlaciva_suce);
									string cuj_s = tmptls.GetSuceTlacivo(GetSelectedTypTlaciva());
									if (cuj_s != null)
									{
										strNove_tlac = cuj_s;
									}
								}

								if (strNove_tlac == null && suceTlaciva != null && suceTlaciva.Count > 0)
								{
									string cuj_s = suceTlaciva[0];
									if (cuj_s != null)
									{
										strNove_tlac = cuj_s;
									}
								}
							}
						}

						if (strNove_tlac != null)
						{
							bool zmenaTlaciva = false;
							if (strNove_tlac != GetSelectedReport())
							{
								zmenaTlaciva = true;
							}
							else if (m_generickeTlacivo != null)
							{
								// genericke tlacivo sa pre kazdeho ziaka generuje znovu :
								zmenaTlaciva = true;
							}

							if (zmenaTlaciva)
							{
								SetSelectedReport(strNove_tlac);
								return true;
							}
						}
					}

					if (m_DBR != null)
					{
						VycistiInlineEditControl();
						m_DBR.ZoomAddValue("CMD:<data cmd=\"JumpToItem\" line=\"" + i + "\" strana=\"" + m_nZvolenaStrana + "\"></data>");
					}
					return true;
				}
			}
			return false;
		}

		private void Student_Click(object sender, System.EventArgs e)
		{
			if (sender != null && sender is DevComponents.DotNetBar.ButtonX)
			{
				DevComponents.DotNetBar.ButtonX bt = (DevComponents.DotNetBar.ButtonX)sender;
				foreach (Control c in bt.Parent.Controls)
				{
					if (c is DevComponents.DotNetBar.ButtonX)
					{
						((DevComponents.DotNetBar.ButtonX)c).Checked = false;
					}
				}
				bt.Checked = true;
				if (bt.Tag != null && bt.Tag is string && bt.Tag.ToString().IndexOf('#') > 0)
				{
					InlineEditPolickoOpustiEditovanie(null);
					JumpToItemStudent(bt.Tag.ToString(), true);
				}
			}
		}

		private void UpdateTitle()
		{
			string title = "";
			title += m_report.Txt;
			if (m_strankaHeader != "")
			{
				title += " - <b>" + m_strankaHeader + "</b>";
			}
			m_Form.SetStatusLabelText(title);
		}

		private int PocetZmien()
		{
			int pocet = 0;
			if (m_propertyInlineRedirectTempTable != null)
			{
				foreach (InlineEditPolickoData iepd in m_propertyInlineRedirectTempTable.Values)
				{
					if (iepd.pouzivatelomEditovane && iepd.Zmenene() && iepd.Ulozitelne())
					{
						pocet++;
					}
				}
			}
			return pocet;
		}

		#region OnClosing

		public bool OnClosing()
		{
			if (OnClosingRunningCount > 0)
			{
				return false;
			}
			OnClosingRunningCount++;

			VycistiInlineEditControl();

			if (m_bModified > 0)
			{
				int pocet = PocetZmien();
				string strOtazka = "V tlačivách ste vykonali niekoľko zmien. Chcete ich uložiť?";
				if (pocet == 1)
				{
					strOtazka = "V tlačivách ste vykonali zmenu. Chcete ju uložiť?";
				}
				else if (pocet >= 2 && pocet <= 4)
				{
					strOtazka = "V tlačivách ste vykonali " + pocet + " zmeny. Chcete ich uložiť?";
				}
				else if (pocet >= 5)
				{
					strOtazka = "V tlačivách ste vykonali " + pocet + " zmien. Chcete ich uložiť?";
				}

				System.Windows.Forms.DialogResult dr = evberaMessageBox.Show(m_Form,
					strOtazka,
					"evbeRa Agenda - Otázka", System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Question);
				if (dr == System.Windows.Forms.DialogResult.Cancel)
				{
					OnClosingRunningCount--;
					return false;
				}
				if (dr == System.Windows.Forms.DialogResult.OK || dr == System.Windows.Forms.DialogResult.Yes)
				{
					m_fillRefreshCount++;
					menuTlacivoPovelSave_Click();
					m_fillRefreshCount--;
				}
				else if (dr == System.Windows.Forms.DialogResult.No)
				{
					m_fillRefreshCount++;
					menuTlacivoPovelDiscard_Click();
					m_fillRefreshCount--;
				}
			}

			try
			{
				m_Form.UseMainDataSet();

				SetMenuEnabled(true);
				m_Form.ShowStartPage();
				m_Form.ribbonControl.SelectFirstVisibleRibbonTab();
			}
			catch (System.Exception e)
			{
				MainTools.Tools.EvidujRunLog("Reportovac::OnClosing " + e.ToString());
			}

			OnClosingRunningCount--;
			return true;
		}

		#endregion

		private void linkNeregistrovaneTlacivoPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg(1375);
		}

	} // - controlDBReport::class
} // - agenda2::namespace
