/*
 * Runs the main window's startup sequence and switches its menus and captions between school
 * types. MainStart first asks for a school type if this is the first run. It then refreshes the
 * school-year display and applies the type-dependent menu visibility, and closes the splash
 * screen. After that it runs version checks and automatic backups and corrects stored data, and
 * last it starts the main timer. UpdateSkolskyRok and UpdateSchoolTypeAndDemo can also be called
 * later to refresh the display after the year or type changes. The rest of the file switches
 * GetDataSet between the main and print data sets, builds the small icon list with grayscale
 * copies, and handles a few menu actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Net.Mail;

using reporter;
using ICSharpCode.SharpZipLib.Zip;

namespace agenda2 {
public partial class MainForm : System.Windows.Forms.Form {
	
	#region inicializacna rutina
	/// <summary>
	/// The order of steps matters. The school type must be stored before UpdateSchoolTypeAndDemo
	/// reads it, and the splash screen is closed only after the first screen is shown. Version
	/// checks and backups run before the general data is loaded and checked.
	/// </summary>
	public void MainStart(){
		m_timeStart = DateTime.Now ;
		m_GridValueLists = new GridValueLists( ) ;
		m_GridValueLists.Init( this ) ;
		if ( m_bPrveSpustenie ){
			// On first run the chosen type is saved as the "TypSkoly" setting only when the dialog
			// returns OK with a non-empty value. Cancelling leaves the stored type unchanged.
			frmChooseTyp theDialog = new frmChooseTyp( this ) ;
			DialogResult result = theDialog.ShowDialog() ;
			string schoolType = theDialog.SchoolType ;
			theDialog.Dispose() ;
			if ( result == DialogResult.OK && schoolType != "" ){
				m_DataManag.SetDBSetting( "TypSkoly", schoolType ) ;
			}
		}
		
		UpdateSkolskyRok();
    
		// A failure while applying the school type is logged through EvidujCrash. The user sees a
		// reinstall message, and the exception is rethrown, so the rest of MainStart does not run.
		try
		{
			UpdateSchoolTypeAndDemo();
		}
		catch ( Exception e )
		{
			MainTools.Tools.EvidujCrash( e, "MainStart" );
			 evberaMessageBox.Show( 	"Nepodarilo sa spustiť program evbeRaAgenda. " +
											"Pravdepodobne ide o nekompletnú inštaláciu programu. " +
											"Skúste preinštalovať program evbeRaAgenda a spustiť znovu." ,
											"evbeRa Agenda - Oznam" ) ;
			throw e;
		}

		ShowStart(false);
			
		if ( m_splashScreen != null )
		{
			m_splashScreen.Close();
			m_splashScreen = null;
		}

    mainGraphics = this.CreateGraphics();
    
    bool doCheckNewVersion = true;
    // For multi-user clients the preferences are loaded first, so that pref_kontrola_novej_verzie
    // can turn the version check off. For other installs only GetNextVersionCheck decides.
    if ( doCheckNewVersion && MultiUser.IsMultiUserClient() )
    {
        DataFormat.InitPreferencie(m_Form);
        if ( !DataFormat.pref_kontrola_novej_verzie )
        {
            doCheckNewVersion = false;
        }
    }

    if (doCheckNewVersion && m_UserRights.GetNextVersionCheck() )
    {
      BeginWaitCursor();
      MainTools.Tools.VersionCheck( this, true );
      EndWaitCursor();
    }
    
    
    
    if ( m_UserRights.GetNextBackupDatabase() )
    {
      BeginWaitCursor();
      m_db.Backup( "Automatická záloha" );
      EndWaitCursor();
    }
    
    //vylepsena automaticka zaloha
    DateTime zaloha = m_db.GetLastBackup();
    // Picks the maximum age in days of the last backup before a new automatic one is made. The
    // default is 10 days. Early September, up to the 19th, uses 3 days. In June and January, days
    // 15-19 use 2 days and day 20 onward uses 1, because the second check overrides the first.
    DateTime now = DateTime.Now;
    int vzdialenost = 10;
    if ( now.Month == 9  &&  now.Day < 20 ) { 
      vzdialenost = 3;
    }
    if ( now.Month == 6 || now.Month == 1 ) {
      if ( now.Day >= 15 ) {
        vzdialenost = 2;
      }
    }
    if ( now.Month == 6 || now.Month == 1 ) {
      if ( now.Day >= 20 ) {
        vzdialenost = 1;
      }
    }
    
    // A backup is made when none is recorded (MinValue) or the last one is older than the limit.
    // Example: on 22 June with the last backup on 20 June, the age is 2 days, which is more than
    // 1, so a backup runs. The last backup time is read after the earlier GetNextBackupDatabase
    // step.
    if ( zaloha == DateTime.MinValue || now.Subtract( zaloha ).TotalDays > vzdialenost ) {
      BeginWaitCursor();
      m_db.Backup( "Automatická záloha" );
      EndWaitCursor();
    }
    
    
    
		// The "Vseob" table is filled before the value checks and school-type fixes that follow.
		// FixZusOdbory runs for type "5" and FixKodSkoly runs for secondary schools.
		m_DataManag.FillSimple("Vseob");
    m_DataDef.CheckVseobValues();    
    m_DataDef.CheckZamestnanecTypValues();
    if ( m_DataManag.GetSchoolType() == "5" )
    {
      m_DataDef.FixZusOdbory();
    }
    
    if ( m_DataManag.SchoolTypeJeStredna() )
    {
      m_DataDef.FixKodSkoly();
    }
    
		MainForm_Resize(null, null );
		
		m_TipDna.StiahniTipy();
		
		m_timeStarted = DateTime.Now ;

		// The dialog appears if either IsRegistered check fails, but it is skipped for school type
		// "8".
		if ( IsRegistered() == false || IsRegistered( 2012 ) == false  )
		{
      
      if ( this.m_DataManag.GetSchoolType() != "8" )
      {
        frmZakladnaVerzia theDialog = new frmZakladnaVerzia( this );
        theDialog.ShowDialog( this ) ;
        theDialog.Dispose();
      }
		}
    
    DataFormat.InitPreferencie( m_Form );
    if ( DataFormat.pref_zobrazovat_meno_skoly_v_hlavicke )
    {
    SetCaption();
    }
    
    // VyhladajCislaVP runs only while the current time is before 24 December of the year preceding
    // m_kulturnePoukazyRok.
    DateTime now2 = System.DateTime.Now;
    if ( now2.CompareTo( new DateTime( MainForm.m_kulturnePoukazyRok - 1, 12, 24 )) < 0 )
    {
      frmKulturnePoukazyKontakt.VyhladajCislaVP( this );
    }

    DateTime now3 = System.DateTime.Now;
    // The feedback dialog opens only inside a fixed window between two hard-coded calendar dates.
    // Outside it, this block does nothing.
    if ( now3.CompareTo( new DateTime( 2010, 4, 10 )) < 0 )
    {
      if ( System.DateTime.Now.CompareTo( new DateTime( 2010, 3, 25 )) > 0 )
      {
        frmEvberaSendNazor.Edit( m_Form );
      }
    }
		
		// The main timer starts only at the very end, after startup work and any dialogs have
		// finished.
		mainTimer.Start();
    InitControlsStyle(true, 0);
	}
	#endregion
	
	/// <summary>
	/// Can be called again after the school type changes. Every visibility is set explicitly for
	/// both cases, so switching between types flips the menu items back correctly.
	/// </summary>
	public void UpdateSchoolTypeAndDemo()
	{
		string schoolType = m_DataManag.GetSchoolType() ;
		MainTools.Tools.EvidujRunLog( "SchoolType: " + schoolType ) ;

    m_Form.IsRegistered();

		// bShop is true for type "8", bS for secondary schools, and bZUS for type "4". Most items
		// are hidden when bShop is true. A few items are shown only when bShop is true.
		bool bS = m_DataManag.SchoolTypeJeStredna();
		bool bZUS = schoolType == "4" ;

    bool bShop = m_Form.m_DataManag.GetSchoolType() == "8" ;

    MC.FindPolozka( "AktualizujVsetkySkoly" ).Visible = bShop ? true : false ;
		MC.FindPolozka( "Prechod" ).Visible = true ;
		MC.FindPolozka( "ExportISIC" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ExportITIC" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "ExportDochadzkaCymeZa" ).Visible = bShop ? false : true ;
		// Items tied to the secondary-school check need bS to be true and bShop to be false.
		// Otherwise they stay hidden.
		MC.FindPolozka( "GenerMatDatum" ).Visible = bShop ? false : bS ? true : false ;
		MC.FindPolozka( "GenerujRozpisMaturit" ).Visible = bShop ? false : bS ? true : false ;
		MC.FindPolozka( "Maturita" ).Visible = bS && (!bShop) ? true : false ;
		MC.FindPolozka( "HTML" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ImportClipboard" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ImportRozvrhy" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ImportBA" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ImportDoklady" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ImportFotky" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ImportMaturita" ).Visible = bS && (!bShop) ? true : false ;
    MC.FindPolozka( "ImportTELVOTOR" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "ImportZnamkyExcel" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "ImportProforient" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "ImportESkola" ).Visible = bShop ? false : true ;
    

		
    MC.FindPolozka( "KniznicaPoziciavanie" ).Visible = bShop ? false : true ;
    m_menuControls.FindPolozka( "KulturnePoukazy" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "Obrazky" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "Poslat" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ZaverecnaSprava" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "PlanPrace" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ZnamkyMoznoMenit" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "Poukazy" ).Visible = bShop ? false : true ;
		m_menuControls.FindPolozka( "GenerPoukazy" ).Visible = bShop ? false : true ;
		m_menuControls.FindPolozka( "ZoznamTriedy" ).Visible = bShop ? false : true ;
		m_menuControls.FindPolozka( "ZoznamUcebne" ).Visible = bShop ? false : true ;
		m_menuControls.FindPolozka( "ZoznamUcitelia" ).Visible = bShop ? false : true ;
		m_menuControls.FindPolozka( "ZoznamStudenti" ).Visible = bShop ? false : true ;
		// VzdelavaciePoukazy is hidden both for type "8" and for type "5".
		m_menuControls.FindPolozka( "VzdelavaciePoukazy" ).Visible = bShop ? false : schoolType == "5" ? false : true ;
		MC.FindPolozka( "HromadneOperacie" ).Visible = bShop ? false : true ;
		// Zvonenie also depends on the m_povolitZvonenie flag, and DochadzkovySystem further down
		// also needs m_povolitZennerexDochadzkaAPristup and a type other than "4".
		MC.FindPolozka( "Zvonenie" ).Visible = m_povolitZvonenie && !bShop ? true : false ;
		MC.FindPolozka( "ZnamkyPoctyPrehlad" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "PrepocitajVysvedcenia" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "OsnovaHodin" ).Visible = bShop ? false : true ;
    
    
		// TypSkoly and Preferencie are always visible, so the type can still be changed in every
		// mode.
		MC.FindPolozka( "TypSkoly" ).Visible = true ;
		MC.FindPolozka( "Preferencie" ).Visible = true ;

		MC.FindPolozka( "PoslatMail" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "OdoslatStatistiky" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "PoslatSRS" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "VykazUIPS" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "ExportZriadovatelData" ).Visible = bShop ? false : true ;
    
		MC.FindPolozka( "ExportRozvrhy" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "ExportISICITICfotky" ).Visible = bShop ? false : true ;
    MC.FindPolozka( "Karty" ).Visible = bShop ? false : true ;
        
    MC.FindPolozka( "ExportISICITICfotky1" ).Visible = bShop ? false : true ;
		MC.FindPolozka( "ExportLorbeniaOsoby" ).Visible = bShop ? false : true;
		MC.FindPolozka( "ExportLorbeniaFinancovanie" ).Visible = bShop ? false : true;


    // These import items and ZoznamSkoly are the reverse of the rest: they are visible only when
    // bShop is true.
    MC.FindPolozka( "ImportZriadovatelData" ).Visible = bShop ? true : false    ;
    MC.FindPolozka( "ImportZriadovatelDataNastroje" ).Visible = bShop ? true : false    ;
    MC.FindPolozka( "ImportZriadovatelDataNastroje1" ).Visible = bShop ? true : false    ;

    m_menuControls.FindPolozka( "ZoznamSkoly" ).Visible = bShop ? true : false    ;


    MC.FindPolozka( "DochadzkovySystem" ).Visible = ( !bShop && !bZUS && m_povolitZennerexDochadzkaAPristup ) ? true : false    ;

    controlPanelStart.ShowTipDna( this, bShop ? false : true );
    
    // premenovanie
    if ( bShop ) 
    {
      // The two Replace calls undo each other. The first removes " školy" and the second turns
      // "údaje..." back into "údaje školy...". Repeated calls and switches between modes therefore
      // keep a single correct label. The text is not changed again when it already has the wanted
      // form.
      MC.FindPolozka( "VseobecneUdaje" ).Text = MC.FindPolozka( "VseobecneUdaje" ).Text.Replace( " školy", "" );
      
    }else{
      MC.FindPolozka( "VseobecneUdaje" ).Text = MC.FindPolozka( "VseobecneUdaje" ).Text.Replace( "údaje...", "údaje školy..." );
    }

    
    // HT is checked for null before use.
    if ( HT != null )
    {
        HT.UpdateWwwPublikujButton();
    }
    


    HLP.UpdatePanelSchoolTypeAndDemo();
    
    // m_controlPanelStart is refreshed only when it has been created.
    if ( m_Form != null && m_Form.m_controlPanelStart != null )
    {
      m_Form.m_controlPanelStart.UpdateObsah();
    }
    
    InitControlsStyle(false, 5);
	}

	
	public void UkazNavod()
	{
		MainTools.Tools.UkazStrankuPomocSkolyOrg(1280);
	}

	#region menu
  /// <summary>
  /// A YearID of -1 from the dialog means no year change. The start view is still redrawn whenever
  /// the dialog returns OK.
  /// </summary>
  private void menuAktSkolskyRok_Click(object sender, System.EventArgs e)
	{
    SkolskyRok theDialog = new SkolskyRok();
    theDialog.YearID = m_CurrentYear;
		if ( theDialog.ShowDialog() == DialogResult.OK )
		{
			if ( theDialog.YearID != -1 )
			{
				ChangeYear( theDialog.YearID );
			}
			ShowStart(false);
		}
		theDialog.Dispose();
	}
  
	#endregion

  #region status label update

  /// <summary>
  /// A null or empty text restores the default label, which shows the current school year in bold
  /// markup. RecalcSize runs before Refresh, so the label is redrawn at its new size.
  /// </summary>
  public void SetStatusLabelText(string text) {
    if ( text != null && text != "" )
    {
      statusLabel.Text = text ;
    }else
    {
      statusLabel.Text = "Školský rok: <b>" + MainTools.Tools.GetYearString(m_CurrentYear) + "</b>";
    }
    statusLabel.RecalcSize();
		statusLabel.Refresh();
  }

  /// <summary>
  /// Compares the year being viewed with the year computed by RecalcSchoolYear. When they differ,
  /// the ribbon bar is tinted and the "BackRok" item is shown with the real year. RibbonSuperUprac
  /// is called, and the window caption gets a warning with the viewed year.
  /// </summary>
  public void UpdateSkolskyRok()
	{
    SetStatusLabelText(null);
    rbAktualnySkolskyRokLabel.Text = "Aktuálny školský rok:\r\n" + MainTools.Tools.GetYearString(m_CurrentYear);
    int realSchoolYear = m_DataManag.RecalcSchoolYear();
    if ( m_CurrentYear != realSchoolYear )
    {
       ribbonBarAktualnySkolskyRok.BackColor = System.Drawing.Color.FromArgb( 255, 200, 180 );
       MC.FindPolozka( "BackRok" ).Text = "Späť do roku\r\n" + DataManag.FormatYearText( realSchoolYear );
    }else{
       // When the years match, the bar takes the colour of ribbonBarNastaveniaSkoly, which clears
       // any earlier tint.
       ribbonBarAktualnySkolskyRok.BackColor = ribbonBarNastaveniaSkoly.BackColor ;
    }
    MC.FindPolozka( "BackRok" ).Visible = !( m_CurrentYear == realSchoolYear );
    if ( m_CurrentYear != realSchoolYear )
    {
       MC.RibbonSuperUprac();
    }
    
    Rajony.UpdateRocnikIncrement( this );
    
    // Preferences are reinitialised before GetCaption builds the window title.
    DataFormat.ReinitPreferencie(this);
    if ( m_CurrentYear != realSchoolYear ) {
      this.Text = GetCaption() + " !!!Školský rok:" + DataManag.FormatYearText(m_CurrentYear) + "!!!";
    } else {
      this.Text = GetCaption();
    }
    HLP.UpdateMainBarBackColor();
    
    HLPSkupina maturGroup = HLP.FindSkupina( "GroupMaturita" );
    if ( maturGroup != null && maturGroup.Visible ){
      // The Maturita group label shows the next year, for example 2023 for a current year of 2022,
      // and it is updated only when the group exists and is visible.
      maturGroup.Text = "Maturita " + (m_Form.m_CurrentYear + 1);
    }
    
    // Premenna.ClearCache runs at the end, after the year change is reflected.
    Premenna.ClearCache();
	}
  #endregion
	
	/// <summary>
	/// Icons are added in a fixed order, so code that picks icons by index depends on this order.
	/// New icons should be appended before the grayscale step.
	/// </summary>
	private void InitImageList()
	{
		m_ImageListSmall = new System.Windows.Forms.ImageList();
		m_ImageListSmall.TransparentColor = System.Drawing.Color.FromArgb(200,201,202);
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap(("student_small.bmp")));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("predmet_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("trieda_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("inventar_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("ucitel_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("ucebna_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("vysved_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("karty_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("dochadzka_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("partner_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("znamky_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("prim_small.bmp"));
    	m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("maturita_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("kniz_small.bmp"));
    	m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("zvoncek_small.bmp"));
		m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("kruzok_small.bmp"));
    	m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("kruzokStudent_small.bmp"));
    	m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("kruzokStudent_small.bmp"));
    	m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("darcek_small.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("torta_small.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("poukaz_upl_small.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("poukaz_neupl_small.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("student_externy_small.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("mail.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("upload.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("cinnost.bmp"));
    	m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("Cinnost_ucitel.bmp"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("movenext.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("moveprev.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("kvapka.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("minca.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("tabulka.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("zamok.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("report_small.gif"));
		  m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("vcelicka.gif"));
          m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("skupina.png"));
          m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("star0.png"));
          m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("star1.png"));
          m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("star2.png"));
          m_ImageListSmall.Images.Add(MainTools.Tools.LoadBitmap("vysetrenie.gif"));
          

		  // The colour icon count is stored before the grayscale copies are appended. The loop
		  // bound therefore stays fixed while the list grows. The gray copy of icon i ends up at
		  // index i + m_ImageListSmallIconCount.
		  m_ImageListSmallIconCount = m_ImageListSmall.Images.Count;


		  try
		  {
			  for ( int i = 0; i < m_ImageListSmallIconCount ; i++ )
			  {
				  Image igs = MainTools.Tools.ConvertToGrayscale( ( Bitmap )m_ImageListSmall.Images[i], 0.5 ) ;

				  // When ConvertToGrayscale returns null, the colour image is added again, which
				  // keeps the index offset intact.
				  m_ImageListSmall.Images.Add( igs == null ? m_ImageListSmall.Images[i] : igs );
			  }
		  }
		  catch ( Exception e ){
			  MainTools.Tools.EvidujRunLog( e.ToString() );
		  }

	}
	/// <summary>
	/// The print set is cleared before GetDataSet starts returning it, so no earlier print data is
	/// seen.
	/// </summary>
	public void UsePrintDataSet()
	{
		ClearPrintDataSet();
		m_bUsePrintDataSet = true;
	}
	
	/// <summary>
	/// GetDataSet is switched back to mainDataSet first, and then the print set is emptied.
	/// </summary>
	public void UseMainDataSet()
	{
		m_bUsePrintDataSet = false;
		ClearPrintDataSet();
	}
	
	public void ClearPrintDataSet()
	{
		printDataSet.Clear();
	}
	
	public MainDataSet GetNonPrintDataSet()
	{
		return mainDataSet;
	}
	
	/// <summary>
	/// Returns printDataSet while m_bUsePrintDataSet is set, and mainDataSet otherwise.
	/// GetNonPrintDataSet always returns the main set.
	/// </summary>
	public MainDataSet GetDataSet()
	{
		return (m_bUsePrintDataSet == true)?printDataSet:mainDataSet;
	}

	/// <summary>
	/// Nothing happens when CheckRegistration fails. Otherwise any one of the four rights is enough
	/// to open the mail dialog, and without them a no-right message is shown.
	/// </summary>
	public void menuPoslatMaily_Click()
	{
		if ( CheckRegistration( this ) == false )
		{
			return ;
		}
		if ( m_UserRights.HasBasicRight( UserRights.RightTypes.ALL ) == false &&
				m_UserRights.HasBasicRight( UserRights.RightTypes.TRIEDA_VSETKO ) == false &&
				m_UserRights.HasBasicRight( UserRights.RightTypes.MAIL_TRIEDA ) == false &&
				m_UserRights.HasBasicRight( UserRights.RightTypes.MAIL_VSETKY ) == false )
		{
			m_UserRights.MessageBoxNoRight( this ) ;
		}
		else
		{
			PoslatMaily theDialog = new PoslatMaily( this ) ;
			theDialog.ShowDialog();
			theDialog.Dispose();
		}
	}
	
	public void ShowStartPage()
	{
	  m_StartPage.Show();
		ShowBasicType( 3 );
	}
	
	
		
	/// <summary>
	/// Delegates to the two-argument overload with true, and then calls RibbonUprac.
	/// </summary>
	public void ShowBasicType( int bType )
	{
	  ShowBasicType( bType, true );
    MC.RibbonUprac();
    
	}

  /// <summary>
  /// Read-only access to m_bHidingBasicType.
  /// </summary>
  public bool HidingBasicType{get{return  m_bHidingBasicType;}}

	}//end MainForm

}
