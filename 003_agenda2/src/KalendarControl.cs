/*
 * Hosts a Janus schedule calendar and its toolbar inside the main form. The constructor hides
 * everything until Show(true) is called. ShowKalendar fills the "Udalosti" table through the
 * form's data manager, binds it to the schedule and copies each row's category and description
 * onto its appointment. UpdateData copies them back and asks the data manager to update the table.
 * Toolbar clicks are dispatched by the clicked button's Tag string, and the user's KALENDAR right
 * gates editing, saving, deleting and double-click editing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.Schedule; 

namespace agenda2
{
	public class KalendarControl : System.Windows.Forms.UserControl
	{

        /// <summary>
        /// Owning form that supplies user rights, the data manager and the data set. Show,
        /// ShowKalendar, UpdateData and the event handlers dereference it, so it must not be null.
        /// </summary>
        public MainForm m_Form;

        private System.Windows.Forms.ImageList imgMain;

        private System.Windows.Forms.ToolBarButton tlbPrev;
        private System.Windows.Forms.ToolBarButton tlbNext;
        private System.Windows.Forms.ToolBarButton tlbSep1;
        private System.Windows.Forms.ToolBarButton tlbNew;
        private System.Windows.Forms.ToolBarButton tlbSave;
        private System.Windows.Forms.ToolBarButton tlbDelete;
        private System.Windows.Forms.ToolBarButton tlbSep2;
        private System.Windows.Forms.ToolBarButton tlbDay;
        private System.Windows.Forms.ToolBarButton tlbWorkWeek;
        private System.Windows.Forms.ToolBarButton tlbWeek;
        private System.Windows.Forms.ToolBarButton tlbMonth;
        private System.Windows.Forms.ToolBarButton tlbSep3;
        private System.Windows.Forms.ToolBarButton tlbPageSetup;
        private System.Windows.Forms.ToolBarButton tlbPrintPreview;
        private System.Windows.Forms.ToolBarButton tlbPrint;
        private System.Windows.Forms.ToolBarButton tlbSep4;
        private System.Windows.Forms.ToolBarButton tlbOptions;
        private System.Windows.Forms.ToolBar toolbarKalendar;
        private Janus.Windows.Schedule.Schedule MainKalendar;
        private Janus.Windows.Schedule.SchedulePrintDocument kalendarPrintDocument;
        private System.Windows.Forms.ImageList imageIkonky;

        private System.ComponentModel.IContainer components;

		public KalendarControl( MainForm aForm )
		{
            m_Form = aForm;

            InitializeComponent();

            // These assignments overwrite the footer texts set in InitializeComponent, so printed
            // pages carry no center or right footer.
            kalendarPrintDocument.FooterCenter = "";  
            kalendarPrintDocument.FooterRight = "";
            kalendarPrintDocument.DayViewPrintMode = DayViewPrintMode.Preview;

            // The control and both children start hidden, and Show toggles all three together.
            MainKalendar.Visible = false;
            toolbarKalendar.Visible = false;
            this.Visible = false;
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KalendarControl));
            this.imgMain = new System.Windows.Forms.ImageList(this.components);
            this.toolbarKalendar = new System.Windows.Forms.ToolBar();
            this.tlbPrev = new System.Windows.Forms.ToolBarButton();
            this.tlbNext = new System.Windows.Forms.ToolBarButton();
            this.tlbSep1 = new System.Windows.Forms.ToolBarButton();
            this.tlbNew = new System.Windows.Forms.ToolBarButton();
            this.tlbSave = new System.Windows.Forms.ToolBarButton();
            this.tlbDelete = new System.Windows.Forms.ToolBarButton();
            this.tlbSep2 = new System.Windows.Forms.ToolBarButton();
            this.tlbDay = new System.Windows.Forms.ToolBarButton();
            this.tlbWorkWeek = new System.Windows.Forms.ToolBarButton();
            this.tlbWeek = new System.Windows.Forms.ToolBarButton();
            this.tlbMonth = new System.Windows.Forms.ToolBarButton();
            this.tlbSep3 = new System.Windows.Forms.ToolBarButton();
            this.tlbPageSetup = new System.Windows.Forms.ToolBarButton();
            this.tlbPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tlbPrint = new System.Windows.Forms.ToolBarButton();
            this.tlbSep4 = new System.Windows.Forms.ToolBarButton();
            this.tlbOptions = new System.Windows.Forms.ToolBarButton();
            this.MainKalendar = new Janus.Windows.Schedule.Schedule();
            this.imageIkonky = new System.Windows.Forms.ImageList(this.components);
            this.kalendarPrintDocument = new Janus.Windows.Schedule.SchedulePrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.MainKalendar)).BeginInit();
            this.SuspendLayout();
            //
            // imgMain
            //
            this.imgMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMain.ImageStream")));
            this.imgMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imgMain.Images.SetKeyName(0, "");
            this.imgMain.Images.SetKeyName(1, "");
            this.imgMain.Images.SetKeyName(2, "");
            this.imgMain.Images.SetKeyName(3, "");
            this.imgMain.Images.SetKeyName(4, "");
            this.imgMain.Images.SetKeyName(5, "");
            this.imgMain.Images.SetKeyName(6, "");
            this.imgMain.Images.SetKeyName(7, "");
            this.imgMain.Images.SetKeyName(8, "");
            this.imgMain.Images.SetKeyName(9, "");
            this.imgMain.Images.SetKeyName(10, "");
            this.imgMain.Images.SetKeyName(11, "");
            this.imgMain.Images.SetKeyName(12, "");
            this.imgMain.Images.SetKeyName(13, "");
            //
            // toolbarKalendar
            //
            this.toolbarKalendar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.toolbarKalendar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolbarKalendar.AutoSize = false;
            this.toolbarKalendar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbPrev,
            this.tlbNext,
            this.tlbSep1,
            this.tlbNew,
            this.tlbSave,
            this.tlbDelete,
            this.tlbSep2,
            this.tlbDay,
            this.tlbWorkWeek,
            this.tlbWeek,
            this.tlbMonth,
            this.tlbSep3,
            this.tlbPageSetup,
            this.tlbPrintPreview,
            this.tlbPrint,
            this.tlbSep4,
            this.tlbOptions});
            this.toolbarKalendar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarKalendar.DropDownArrows = true;
            this.toolbarKalendar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.toolbarKalendar.ImageList = this.imgMain;
            this.toolbarKalendar.Location = new System.Drawing.Point(8, 0);
            this.toolbarKalendar.Name = "toolbarKalendar";
            this.toolbarKalendar.ShowToolTips = true;
            this.toolbarKalendar.Size = new System.Drawing.Size(615, 28);
            this.toolbarKalendar.TabIndex = 19;
            this.toolbarKalendar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolbarKalendar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbarKalendar_ButtonClick);
            //
            // tlbPrev
            //
            this.tlbPrev.ImageIndex = 0;
            this.tlbPrev.Name = "tlbPrev";
            this.tlbPrev.Tag = "tlbPrev";
            this.tlbPrev.ToolTipText = "Predošlý dátum";
            //
            // tlbNext
            //
            this.tlbNext.ImageIndex = 1;
            this.tlbNext.Name = "tlbNext";
            this.tlbNext.Tag = "tlbNext";
            this.tlbNext.ToolTipText = "Nasledujúci dátum";
            //
            // tlbSep1
            //
            this.tlbSep1.Name = "tlbSep1";
            this.tlbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tlbNew
            //
            this.tlbNew.ImageIndex = 2;
            this.tlbNew.Name = "tlbNew";
            this.tlbNew.Tag = "tlbNew";
            this.tlbNew.Text = "Nová ...";
            this.tlbNew.ToolTipText = "Nová udalosť ...";
            //
            // tlbSave
            //
            this.tlbSave.ImageIndex = 4;
            this.tlbSave.Name = "tlbSave";
            this.tlbSave.Tag = "tlbSave";
            this.tlbSave.Text = "Uložiť";
            this.tlbSave.ToolTipText = "Uložiť";
            //
            // tlbDelete
            //
            this.tlbDelete.Enabled = false;
            this.tlbDelete.ImageIndex = 3;
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Tag = "tlbDelete";
            //
            // tlbSep2
            //
            this.tlbSep2.Name = "tlbSep2";
            this.tlbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tlbDay
            //
            this.tlbDay.ImageIndex = 5;
            this.tlbDay.Name = "tlbDay";
            this.tlbDay.Pushed = true;
            this.tlbDay.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbDay.Tag = "tlbDay";
            this.tlbDay.Text = "Deň";
            this.tlbDay.ToolTipText = "Denný kalendár";
            //
            // tlbWorkWeek
            //
            this.tlbWorkWeek.ImageIndex = 6;
            this.tlbWorkWeek.Name = "tlbWorkWeek";
            this.tlbWorkWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWorkWeek.Tag = "tlbWorkWeek";
            this.tlbWorkWeek.Text = "Prac. týždeň";
            this.tlbWorkWeek.ToolTipText = "Pracovný týždeň";
            //
            // tlbWeek
            //
            this.tlbWeek.ImageIndex = 7;
            this.tlbWeek.Name = "tlbWeek";
            this.tlbWeek.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbWeek.Tag = "tlbWeek";
            this.tlbWeek.Text = "Týždeň";
            this.tlbWeek.ToolTipText = "Týždeň";
            //
            // tlbMonth
            //
            this.tlbMonth.ImageIndex = 8;
            this.tlbMonth.Name = "tlbMonth";
            this.tlbMonth.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tlbMonth.Tag = "tlbMonth";
            this.tlbMonth.Text = "Mesiac";
            this.tlbMonth.ToolTipText = "Mesiac";
            //
            // tlbSep3
            //
            this.tlbSep3.Name = "tlbSep3";
            this.tlbSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tlbPageSetup
            //
            this.tlbPageSetup.ImageIndex = 11;
            this.tlbPageSetup.Name = "tlbPageSetup";
            this.tlbPageSetup.Tag = "tlbPageSetup";
            this.tlbPageSetup.Text = "Stránka";
            this.tlbPageSetup.ToolTipText = "Nastavenie stránky";
            //
            // tlbPrintPreview
            //
            this.tlbPrintPreview.ImageIndex = 9;
            this.tlbPrintPreview.Name = "tlbPrintPreview";
            this.tlbPrintPreview.Tag = "tlbPrintPreview";
            this.tlbPrintPreview.ToolTipText = "Náhľad tlače";
            //
            // tlbPrint
            //
            this.tlbPrint.ImageIndex = 10;
            this.tlbPrint.Name = "tlbPrint";
            this.tlbPrint.Tag = "tlbPrint";
            this.tlbPrint.ToolTipText = "Tlač";
            //
            // tlbSep4
            //
            this.tlbSep4.Name = "tlbSep4";
            this.tlbSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tlbOptions
            //
            this.tlbOptions.ImageIndex = 12;
            this.tlbOptions.Name = "tlbOptions";
            this.tlbOptions.Tag = "tlbOptions";
            this.tlbOptions.ToolTipText = "Nastavenia";
            this.tlbOptions.Visible = false;
            //
            // MainKalendar
            //
            this.MainKalendar.Date = new System.DateTime(2004, 2, 19, 0, 0, 0, 0);
            this.MainKalendar.FirstDayOfWeek = Janus.Windows.Schedule.ScheduleDayOfWeek.Monday;
            this.MainKalendar.ImageList = this.imageIkonky;
            this.MainKalendar.Location = new System.Drawing.Point(8, 32);
            this.MainKalendar.Name = "MainKalendar";
            this.MainKalendar.Size = new System.Drawing.Size(626, 352);
            this.MainKalendar.TabIndex = 20;
            this.MainKalendar.TimeFormat = Janus.Windows.Schedule.TimeFormat.TwentyFourHour;
            this.MainKalendar.VerticalScrollPosition = 16;
            this.MainKalendar.ViewChanged += new System.EventHandler(this.kalendar_ViewChanged);
            this.MainKalendar.SelectedAppointmentsChanged += new System.EventHandler(this.kalendar_SelectedAppointmentsChanged);
            this.MainKalendar.AppointmentDoubleClick += new Janus.Windows.Schedule.AppointmentEventHandler(this.kalendar_AppointmentDoubleClick);
            //
            // imageIkonky
            //
            this.imageIkonky.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageIkonky.ImageStream")));
            this.imageIkonky.TransparentColor = System.Drawing.Color.Transparent;
            this.imageIkonky.Images.SetKeyName(0, "");
            this.imageIkonky.Images.SetKeyName(1, "");
            this.imageIkonky.Images.SetKeyName(2, "");
            this.imageIkonky.Images.SetKeyName(3, "");
            this.imageIkonky.Images.SetKeyName(4, "");
            this.imageIkonky.Images.SetKeyName(5, "");
            this.imageIkonky.Images.SetKeyName(6, "");
            this.imageIkonky.Images.SetKeyName(7, "");
            this.imageIkonky.Images.SetKeyName(8, "");
            this.imageIkonky.Images.SetKeyName(9, "");
            this.imageIkonky.Images.SetKeyName(10, "");
            //
            // kalendarPrintDocument
            //
            this.kalendarPrintDocument.FooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.kalendarPrintDocument.FooterRight = "25.8.2004";
            this.kalendarPrintDocument.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.kalendarPrintDocument.Schedule = this.MainKalendar;
            //
            // KalendarControl
            //
            this.Controls.Add(this.toolbarKalendar);
            this.Controls.Add(this.MainKalendar);
            this.Name = "KalendarControl";
            this.Size = new System.Drawing.Size(696, 392);
            ((System.ComponentModel.ISupportInitialize)(this.MainKalendar)).EndInit();
            this.ResumeLayout(false);

        }
	
		#endregion

		/// <summary>
		/// Keeps the toolbar across the top and gives the schedule the rest of the control. The
		/// toolbar has AutoSize off and a height of 28, so a 696x392 control gets a 696x364
		/// schedule starting at y = 28.
		/// </summary>
		public void MyResize()
		{
            toolbarKalendar.Left = 0;
            toolbarKalendar.Top  = 0;
            toolbarKalendar.Width = this.Width;  

            MainKalendar.Height = this.Height - toolbarKalendar.Height;
            MainKalendar.Width = this.Width;
            MainKalendar.Top = toolbarKalendar.Bottom ;
            MainKalendar.Left = 0;
        }

       

        public void Show(bool show)
        {
            this.Visible = show;
            MainKalendar.Visible = show; 
            toolbarKalendar.Visible = show;

            // Without the KALENDAR right, in-place editing and the new, save and delete buttons
            // are switched off. Nothing in this method turns them back on.
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KALENDAR))
            {
                MainKalendar.AllowEdit = false;
            
                tlbNew.Enabled = false;
                tlbSave.Enabled = false;
                tlbDelete.Enabled = false;
            }

            if (show) this.BringToFront (); 
        }


        /// <summary>
        /// The "Udalosti" table must be filled before binding, because the schedule reads its
        /// appointments from the bound data set. The member names map the Subject, StartDate and
        /// EndDate columns to appointment text and times.
        /// </summary>
        public void ShowKalendar()
        {
            m_Form.m_DataManag.Fill("Udalosti");
            MainKalendar.DataSource = m_Form.GetDataSet ();
            MainKalendar.DataMember = "Udalosti" ;  
            MainKalendar.TextMember = "Subject"; 
            MainKalendar.EndTimeMember = "EndDate";
            MainKalendar.StartTimeMember = "StartDate";

            MainKalendar.View = ScheduleView.WorkWeek ;
            MainKalendar.Date = System.DateTime.Now ;  
                        
            // Category and description are not bound members, so they are copied by hand. The
            // category id is stored in Tag as a Kalendar.Categories value and also used as the
            // second image index into imageIkonky. Rows with a null category leave Tag null, which
            // UpdateData then skips.
            foreach ( Janus.Windows.Schedule.ScheduleAppointment app in MainKalendar.Appointments)            
            {
                System.Data.DataRowView dataRow = (System.Data.DataRowView) app.DataRow ; 
                if (dataRow != null)
                {
                    MainDataSet.UdalostiRow udalostRow = (MainDataSet.UdalostiRow) dataRow.Row  ;              
                    if (udalostRow != null)
                    {
                        if ( !udalostRow.IsAppointmentCategoryIDNull() )
                        {
                            app.Tag  = (Kalendar.Categories) udalostRow.AppointmentCategoryID;
                            app.ImageIndex2 = udalostRow.AppointmentCategoryID;
                        }
                    
                        if ( !udalostRow.IsDescriptionNull() )
                        {
                            app.Description = udalostRow.Description;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Keeps the four view toggle buttons showing the schedule's current view. All four are
		/// cleared first so that only the matching one stays pushed, and any other view leaves none
		/// pushed.
		/// </summary>
		private void kalendar_ViewChanged(object sender, System.EventArgs e)
		{
			tlbDay .Pushed  = false; 
			tlbWorkWeek .Pushed  = false; 
			tlbWeek.Pushed  = false; 
			tlbMonth .Pushed  = false; 
			switch( MainKalendar.View ) 
			{
				case ScheduleView.Day :                    
					tlbDay.Pushed =  true;
					break;
				case ScheduleView.WorkWeek :
					tlbWorkWeek .Pushed  =  true;                    
					break;
				case ScheduleView.Week : 
					tlbWeek.Pushed =  true;                    
					break;
				case ScheduleView.Month: 
					tlbMonth.Pushed =  true;                    
					break;
			}
		}


        /// <summary>
        /// Dispatches on the clicked button's Tag string. The view, navigation, new and delete
        /// branches return early, and the print group is an else-if chain. Separators have no Tag,
        /// so clicking one matches nothing.
        /// </summary>
        private void toolbarKalendar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// view modes 
			if ("tlbDay" == (string) e.Button.Tag   ) {
                MainKalendar.View = ScheduleView.Day ;  
			   return ; 
			}		    			
			if ("tlbWorkWeek" == (string) e.Button.Tag ) {
				MainKalendar.View  = ScheduleView.WorkWeek; return ; 
			}		    			
			if ("tlbWeek" == (string) e.Button.Tag ) {
				MainKalendar.View  = ScheduleView.Week; return ; 
			}		    			
			if ("tlbMonth" == (string) e.Button.Tag ) {
				MainKalendar.View  = ScheduleView.Month; return ; 
			}		    			


			// navigation
			if ("tlbPrev" == (string) e.Button.Tag ) {
				MainKalendar.MovePrevious() ; return ; 
			}		    			
			if ("tlbNext" == (string) e.Button.Tag) {
				MainKalendar.MoveNext(); return ; 
			}		    			

			// appointment
			if ("tlbNew" == (string) e.Button.Tag  ) {
				// A new event takes its start from the selected range and its duration from End
				// minus Start. The null appointment tells CreateNewUdalost to create an event
				// rather than edit one.
				DateRange dateRange = (DateRange)MainKalendar.SelectedDays ;
				System.DateTime aDate  = dateRange.Start ; 					
				System.TimeSpan duration = MainKalendar.SelectedDays.End.Subtract( aDate ) ; 					
				CreateNewUdalost( aDate , duration , null ); 
				return ; 
			}		    			
			if ("tlbDelete" == (string) e.Button.Tag ) {                
				for ( int i = 0 ; i < MainKalendar.SelectedAppointments.Count ; i -- , i ++ ) {
					ScheduleAppointment appointment = (ScheduleAppointment)MainKalendar.SelectedAppointments[i];
					MainKalendar.Appointments.Remove( appointment );					
				}
				return ; 
			}		    			

			// print & pagesetup
			if ("tlbPageSetup" == (string) e.Button.Tag) {
                kalendar_OpenPageSetup();
                return; 
			}		    			

			if ("tlbPrintPreview" == (string) e.Button.Tag ) {
				try {
					// The preview is modal and is disposed once it closes. Any exception is logged
					// through EvidujCrash and shown to the user instead of propagating out of the
					// click handler.
					PrintPreviewDialog preview = new PrintPreviewDialog();
					preview.WindowState = FormWindowState.Maximized;
					preview.Document = kalendarPrintDocument;
					preview.UseAntiAlias = true;
					preview.ShowDialog();	
					preview.Dispose();

				}catch ( System.Exception er )
				{
                    MainTools.Tools.EvidujCrash(er);  
					MessageBox.Show ( er.Message , "evbeRa Agenda - Chybové hlásenie",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}		    			
			
			}else  if ("tlbPrint" == (string) e.Button.Tag ) {
				try {
					kalendarPrintDocument.Print();
				
				}catch ( System.Exception er )
				{
                    MainTools.Tools.EvidujCrash(er);  
					MessageBox.Show ( er.Message , "evbeRa Agenda - Chybové hlásenie",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}		    			
			}		    			
			else if ("tlbSave" == (string) e.Button.Tag  ) {
                UpdateData()  ;                  
			}		    			

		}

        /// <summary>
        /// Copies category and description from appointments back into their rows, then asks the
        /// data manager to persist the table; users without the KALENDAR right get no write-back. A
        /// column is assigned only when its value differs, and a null description column counts as
        /// equal to an empty one. For example, null with "" is left alone, while null with "x" is
        /// written.
        /// </summary>
        public void UpdateData()
        {
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KALENDAR)) return ;  

            foreach ( Janus.Windows.Schedule.ScheduleAppointment app in MainKalendar.Appointments)
            {
                MainDataSet.UdalostiRow udalostrow = (MainDataSet.UdalostiRow) ((System.Data.DataRowView ) app.DataRow ).Row ; 
                if ( app.Tag  != null )
                {
                    int category = (int)  (Kalendar.Categories) app.Tag ; 
                    if (    udalostrow.IsAppointmentCategoryIDNull() ||  
                            udalostrow.AppointmentCategoryID != category)
                    {                    
                        udalostrow.AppointmentCategoryID  =  category ; 
                    }
                }

                if ( ( udalostrow.IsDescriptionNull() && !String.IsNullOrEmpty(app.Description) ) ||
                    ( !udalostrow.IsDescriptionNull() && udalostrow.Description !=  app.Description ) )
                {
                    udalostrow.Description  =  app.Description ; 
                }
            }

            m_Form.m_DataManag.Update ("Udalosti") ; 
        }


		/// <summary>
		/// Shows a wait cursor while Kalendar.Udalost builds its appointment form for the schedule.
		/// This method serves both creating a new event (appointment null) and editing an existing
		/// one from a double-click.
		/// </summary>
		private void CreateNewUdalost( System.DateTime date, System.TimeSpan duration , ScheduleAppointment appointment )
		{
			this.Cursor = Cursors.WaitCursor;
            Kalendar.Udalost udalost = new Kalendar.Udalost( m_Form ); 
            udalost.CreateAppointmentForm(MainKalendar, date, duration, appointment);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Delete is enabled only while at least one appointment is selected and the user holds the
		/// KALENDAR right.
		/// </summary>
		private void kalendar_SelectedAppointmentsChanged(object sender, System.EventArgs e)
		{
            if ( MainKalendar.SelectedAppointments .Count > 0  && 
                m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KALENDAR))
			{
				tlbDelete.Enabled  = true; 
			}
			else
			{
				tlbDelete.Enabled  = false; 
			}
		}

        /// <summary>
        /// The page setup dialog receives the shared print document and the current view, so
        /// settings made there apply to later preview and print.
        /// </summary>
        private void kalendar_OpenPageSetup()
        {
            this.Cursor = Cursors.WaitCursor;
            PageSetup pageSetup = new PageSetup();
            pageSetup.schedulePrintDocument =  kalendarPrintDocument;
            pageSetup.currentView = MainKalendar.View;
            pageSetup.ShowDialog();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A double-click opens the same event form with the appointment's own start and duration.
        /// It is ignored when there are no event args or the user lacks the KALENDAR right.
        /// </summary>
        private void kalendar_AppointmentDoubleClick(object sender, Janus.Windows.Schedule.AppointmentEventArgs e)
        {
            if (e == null || !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.KALENDAR)) return ;
            CreateNewUdalost( e.Appointment.StartTime , e.Appointment.Duration , e.Appointment);
        }


       
    }

}
