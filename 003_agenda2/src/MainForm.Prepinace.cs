/*
 * Declares static state shared by every MainForm instance: switches for optional parts of the
 * program, two year values, per-year cached flags, a splash screen reference, drawing and
 * window-size defaults, and a private form reference with a DotNetBar style. The declarations only
 * give starting values. Because all of these are static, any assignment made at run time is seen
 * by every piece of code that reads them.
 */
using NativeExcel;
using Microsoft.Win32;
using System.Drawing;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX.Export;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;
using ShellBasics;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.Web;
using System.Security.Permissions;
using DevComponents.Editors;

namespace agenda2 {
	public partial class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Stays null until something assigns a splash instance, so any code that reads it must
		/// check for null.
		/// </summary>
		public static splash m_splashScreen = null;
		public static bool m_povolitZvonenie = false;
		public static bool m_povolitZennerexDochadzkaAPristup = false;
		public static bool m_povolitScanReport = false;				
		public static bool m_povolitRozvrhy = true;
		public static bool m_povolitVzdelavaciePoukazy = true;
		/// <summary>
		/// Holds the year number 2013 until it is reassigned.
		/// </summary>
		public static int m_vzdelavaciePoukazyRok = 2013;
		public static bool m_povolitKulturnePoukazy = true;
		public static bool m_povolitKulturnePoukazyDebugAdresy = false;
		public static int m_kulturnePoukazyRok = 2013;
		public static bool m_quickSynchroFixEnabled = false;
		public static bool m_povolitZriadovatelSubor = true;
		public static bool m_oslobodenyPoplatkyVKruzkoch = true;
		public static bool m_povolitSMSky = true;
		public static bool m_povolitVzdelavaciPlan = true;
		public static bool m_povolitVykazy = true;
		public static bool m_povolitETlaciva = true;
		public static bool m_povolitRescue = true;
		public static bool m_povolitGenerickeTlaciva = true;
		public static bool m_povolitCustomTableDefs = false;
		public static bool m_povolitRIS = true;
		public static bool m_povolitQuickRIS = true;
		public static bool m_povolitUcebneOsnovy = false;
		public static bool m_povolitIsicCymezaOrg = true;
		public static bool m_povolitOnlineBackup = true;
		public static bool m_povolitLorbeniaExport = false;
		public static bool m_povolitTematickyCelok = false;
		public static bool m_resetSietRedirect = false;
		
		/// <summary>
		/// One flag per year from 2007 to 2014, all false at start.
		/// </summary>
		public static bool m_reg2007cached = false;
		public static bool m_reg2008cached = false;
		public static bool m_reg2009cached = false;
		public static bool m_reg2010cached = false;
		public static bool m_reg2011cached = false;
		public static bool m_reg2012cached = false;
		public static bool m_reg2013cached = false;
		public static bool m_reg2014cached = false;
		
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		public static string m_aktivityFlag = "";
		public static bool m_trebaUpdateUI = false;
		public static bool m_regnameTest = false;		
		public static bool m_tptEnabled = false;

		/// <summary>
		/// Null until assigned, so no drawing can be done through it before that.
		/// </summary>
		public static Graphics mainGraphics = null;
		/// <summary>
		/// Width and height start at 640 by 400.
		/// </summary>
		public static int mainWindowWidth = 640;
		public static int mainWindowHeight = 400;
			
		public static bool m_bHasUserRightsTurnedOn = false;
		/// <summary>
		/// Being private, only MainForm code can read or set it.
		/// </summary>
		private static MainForm m_Form = null;
		/// <summary>
		/// StyleManagerControlled lets the DotNetBar StyleManager decide how controls are drawn.
		/// </summary>
		private static eDotNetBarStyle m_mainStyle = eDotNetBarStyle.StyleManagerControlled;
	}
}
