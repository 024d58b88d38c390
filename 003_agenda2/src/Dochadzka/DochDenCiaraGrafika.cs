/*
 * Draws one day as a horizontal strip and answers presence questions for a moment in that day. The
 * add methods fill three ascending lists of seconds since midnight: interval starts, interval
 * ends, and single point events. OnPaint maps them onto the client width between m_tBegin and
 * m_tEnd, pairing the i-th start with the i-th end as a filled band. It then overlays the
 * intervals given to setRozvrh, the point marks, optional hour lines and a vertical marker at
 * CasCiary. GetPrichodOdchodKorektnost checks that starts and ends pair up, and both painting and
 * interval-mode GetPritomnost skip or refuse inconsistent data. Only the time of day of any
 * DateTime is used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2.Dochadzka {
	public class DochDenCiaraGrafika : System.Windows.Forms.UserControl {

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
        /// <summary>
        /// Kept on one fixed date so only time of day matters; by default they span 00:00:00 to
        /// 23:59:59, which is 86399 seconds.
        /// </summary>
        protected DateTime m_tBegin, m_tEnd;
        /// <summary>
        /// Each list holds boxed ints, seconds since midnight, kept ascending by the add methods;
        /// m_lPrichod[i] and m_lOdchod[i] together form the i-th interval.
        /// </summary>
        protected ArrayList m_lPrichod, m_lOdchod, m_lPristup;
        /// <summary>
        /// m_showHourTexts only has an effect while m_showHourLines is true.
        /// </summary>
        public bool m_showHourLines, m_showHourTexts;
        /// <summary>
        /// DateTime.MinValue means no marker line is drawn.
        /// </summary>
        protected DateTime m_Ciara = DateTime.MinValue;
        /// <summary>
        /// Each inner array is read as a start at [0] and an end at [1], by time of day only; empty
        /// by default, and null is tolerated by the readers.
        /// </summary>
        protected DateTime[][] m_Rozvrh;
		
        #region statusy pritomnosti
        /// <summary>
        /// Results of GetPritomnost: four combinations of "present or not" and "inside a schedule
        /// interval or not", plus one for inconsistent start/end data.
        /// </summary>
        public const string STAV_PRITOMNY_MUSI = "pritomny-musi";
        public const string STAV_PRITOMNY_NEMUSI = "pritomny-nemusi";
        public const string STAV_NEPRITOMNY_MUSI = "nepritomny-musi-chyba";
        public const string STAV_NEPRITOMNY_NEMUSI = "nepritomny-nemusi";
        public const string STAV_NEDA_SA_URCIT = "neda-sa-urcit";
        // rovnake stavy pod menami, ktore pouziva prehlad pritomnosti ucitelov
        public const string PRITOMNOST_PRITOMNY_MUSI = STAV_PRITOMNY_MUSI;
        public const string PRITOMNOST_PRITOMNY_NEMUSI = STAV_PRITOMNY_NEMUSI;
        public const string PRITOMNOST_NEPRITOMNY_MUSI_CHYBA = STAV_NEPRITOMNY_MUSI;
        public const string PRITOMNOST_NEPRITOMNY_NEMUSI = STAV_NEPRITOMNY_NEMUSI;
        #endregion
        #region korektnost
        public const int KOREKTN_OK = 1;
        public const int KOREKTN_DVA_PRICHODY = 2;
        public const int KOREKTN_DVA_ODCHODY = 3;
        public const int KOREKTN_LEN_PRICHOD = 4;
        public const int KOREKTN_LEN_ODCHOD = 5;
        public const int KOREKTN_ODCHOD_JE_PRVY = 6;
        public const int KOREKTN_ODCHOD_CHYBA = 7;
        public const int KOREKTN_ZLE_INTERVALY = 8;
        #endregion
        /// <summary>
        /// Modes for the second GetPritomnost argument; any other value leaves presence false, so
        /// the result depends only on the schedule.
        /// </summary>
        public const int TYPPRITOMNOSTI_INTERVALY = 1;
        public const int TYPPRITOMNOSTI_PRVY_A_POSLEDNY = 2;
        public const int TYPPRITOMNOSTI_VYSKYT = 3;

        protected static SolidBrush BRUSH_PRAZDNE = new SolidBrush( Color.FromArgb( 255, 255, 255 ) );
        /// <summary>
        /// Alpha 100 makes this brush translucent, so presence bands painted earlier stay visible
        /// under schedule intervals.
        /// </summary>
        protected static SolidBrush BRUSH_ROZVRH = new SolidBrush( Color.FromArgb( 100, 255, 100, 100 ) );
        protected static SolidBrush BRUSH_PRITOMNY = new SolidBrush( Color.FromArgb( 50, 255, 50 ) );
        protected static SolidBrush BRUSH_PRISTUP = new SolidBrush( Color.FromArgb( 50, 50, 255 ) );
        protected static SolidBrush BRUSH_CIARA = new SolidBrush( Color.FromArgb( 255, 0, 0 ) );

        public DochDenCiaraGrafika() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The pixel scale depends on the width, so the whole control must repaint on every
            // resize.
            SetStyle(ControlStyles.ResizeRedraw, true);
            m_tBegin = new DateTime( 2000, 1, 1, 0, 0, 0 );
            m_tEnd = new DateTime( 2000, 1, 1, 23, 59, 59 );
            m_lPrichod = new ArrayList();
            m_lOdchod = new ArrayList();
            m_lPristup = new ArrayList();
            m_showHourLines = false;
            m_Rozvrh = new DateTime[0][];
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
            this.Name = "DochDenCiaraGrafika";
            this.Size = new System.Drawing.Size(264, 88);
        }
        #endregion

        /// <summary>
        /// Inserts before the first stored value that is strictly greater, keeping the list
        /// ascending and putting an equal time after its duplicates. Example: with [28800, 43200],
        /// adding 12:00:00 (43200) appends it at the end. Does not repaint.
        /// </summary>
        public void addPrichod( DateTime time ) {
            int secs = getSeconds( time );
            for( int i = 0; i < m_lPrichod.Count; i++ ) {
                int each = (int) m_lPrichod[i];
                if( secs < each ) {
                    m_lPrichod.Insert( i, secs );
                    return;
                }
            }
            m_lPrichod.Add( secs );
        }

        /// <summary>
        /// Same ordered insert as addPrichod, into the end-time list.
        /// </summary>
        public void addOdchod( DateTime time ) {
            int secs = getSeconds( time );
            for( int i = 0; i < m_lOdchod.Count; i++ ) {
                int each = (int) m_lOdchod[i];
                if( secs < each ) {
                    m_lOdchod.Insert( i, secs );
                    return;
                }
            }
            m_lOdchod.Add( secs );
        }

        /// <summary>
        /// Same ordered insert as addPrichod, into the point-event list.
        /// </summary>
        public void addPristup( DateTime time ) {
            int secs = getSeconds( time );
            for( int i = 0; i < m_lPristup.Count; i++ ) {
                int each = (int) m_lPristup[i];
                if( secs < each ) {
                    m_lPristup.Insert( i, secs );
                    return;
                }
            }
            m_lPristup.Add( secs );
        }

        /// <summary>
        /// The schedule and the marker time are left as they are; only the three event lists are
        /// emptied before the repaint.
        /// </summary>
        public void clear() {
            m_lPrichod.Clear();
            m_lOdchod.Clear();
            m_lPristup.Clear();
            Refresh();
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole client rectangle itself, so erasing first
        /// would only add flicker.
        /// </summary>
        protected override void OnPaintBackground( PaintEventArgs e ) {}

        protected override void OnPaint( PaintEventArgs e ) {
            Rectangle clientRect = ClientRectangle;
            Graphics graphControl = e.Graphics;
            graphControl.FillRectangle( BRUSH_PRAZDNE, clientRect );
            int start = getSeconds( m_tBegin );
            int end = getSeconds( m_tEnd );
            // Example: default span 0..86399 at width 864 gives about 0.01 px/s, so 08:00 (28800)
            // lands near pixel 288.
            double pixelsPerSecond = (double) this.ClientSize.Width / (double) ( end - start );
            // Bands are drawn when pairing is fully correct, or when only the final end is
            // missing; any other inconsistency hides all bands.
            if( m_lPrichod.Count > 0 && SuPrichodyOdchodyOK(true) ) {
                for( int i = 0; i < m_lPrichod.Count; i++ ) {
                    int time = (int) m_lPrichod[i];
                    int endtime = end;
                    // A start with no matching end runs to the end of the visible span.
                    if( i < m_lOdchod.Count ) {
                        endtime = (int) m_lOdchod[i];
                    }
                    int pixelStart = (int)( ( time - start ) * pixelsPerSecond );
                    int pixelEnd = (int)( ( endtime - start ) * pixelsPerSecond );
                    // A zero or negative width is widened to one pixel so a very short interval
                    // stays visible.
                    if( pixelEnd <= pixelStart ) {
                        pixelEnd = pixelStart + 1;
                    }
                    // Clamped to the client area here; the schedule loop below does no clamping
                    // and leaves that to the drawing surface.
                    if( pixelStart < 0 ) {
                        pixelStart = 0;
                    }
                    if( pixelEnd >= this.ClientSize.Width ) {
                        pixelEnd = this.ClientSize.Width;
                    }
                    Rectangle displayRect = new Rectangle( pixelStart, 0, pixelEnd - pixelStart, this.ClientSize.Height );
                    graphControl.FillRectangle( BRUSH_PRITOMNY, displayRect );
                }
            }
            // Vypln rozvrh
            if( m_Rozvrh != null && m_Rozvrh.Length > 0 ) {
                for( int i = 0; i < m_Rozvrh.Length; i++ ) {
                    int time = getSeconds( m_Rozvrh[i][0] );
                    int endtime = getSeconds( m_Rozvrh[i][1] );
                    int pixelStart = (int)( ( time - start ) * pixelsPerSecond );
                    int pixelEnd = (int)( ( endtime - start ) * pixelsPerSecond );
                    if( pixelEnd <= pixelStart ) {
                        pixelEnd = pixelStart + 1;
                    }
                    Rectangle displayRect = new Rectangle( pixelStart, 0, pixelEnd - pixelStart, this.ClientSize.Height );
                    graphControl.FillRectangle( BRUSH_ROZVRH, displayRect );
                }
            }
            if( m_lPristup.Count > 0 ) {
                for( int i = 0; i < m_lPristup.Count; i++ ) {
                    int time = (int) m_lPristup[i];
                    int pixelPos = (int)( ( time - start ) * pixelsPerSecond );
                    // Each point event is a 3-pixel stripe centred on its time.
                    Rectangle displayRect = new Rectangle( pixelPos - 1, 0, 3, this.ClientSize.Height );
                    graphControl.FillRectangle( BRUSH_PRISTUP, displayRect );
                }
            }
            // vyznac linky
            if( m_showHourLines ) {
                Pen p = System.Drawing.Pens.Gray;
                Font font = new Font( FontFamily.GenericMonospace, 7f );
                SolidBrush brush = new SolidBrush( Color.Gray );
                int height = this.ClientSize.Height;
                RectangleF textPos = new RectangleF( 0, 0, 30, 12 );
                // Lines only for whole hours 1 through 22, and only those inside the span; the
                // label is the hour number.
                for( int time = 3600; time < 23 * 3600; time += 3600 ) {
                    if( time >= start && time <= end ) {
                        int pos = (int)( ( time - start ) * pixelsPerSecond );
                        graphControl.DrawLine( p, pos, 0, pos, height );
                        if( m_showHourTexts ) {
                            textPos.X = pos + 1;
                            graphControl.DrawString( ( time / 3600 ).ToString(), font, brush, textPos );
                        }
                    }
                }
                // The font and brush are created on every paint, so they are released here;
                // Pens.Gray is a shared system pen and is not disposed.
                font.Dispose();
                brush.Dispose();
            }
            // Vykresli ciaru
            if( m_Ciara != DateTime.MinValue ) {
                Pen p = System.Drawing.Pens.Red;
                int secs = getSeconds( m_Ciara );
                int pixel = (int)( ( secs - start ) * pixelsPerSecond );
                if( pixel >= 0 && pixel < this.ClientSize.Width ) {
                    graphControl.DrawLine( p, pixel, 0, pixel, this.ClientSize.Height );
                }
            }
        }

        /// <summary>
        /// Resizes the control first so ClientSize in OnPaint matches the bitmap; the control keeps
        /// the new size afterwards, and the caller owns the returned bitmap.
        /// </summary>
        public System.Drawing.Image GetAsImage( int width, int height ) {
            this.Width = width;
            this.Height = height;
            Bitmap bmp = new Bitmap( width, height );
            Rectangle r = new Rectangle( 0, 0, width, height );
            Graphics graph = Graphics.FromImage( bmp );
            PaintEventArgs e = new PaintEventArgs( graph, r );
            OnPaint( e );
            graph.Dispose();
            return bmp;
        }

        /// <summary>
        /// Compares time of day only, so 23:00 on one date counts as after 01:00 on a later date.
        /// </summary>
        private static bool isFirstTimeBefore( DateTime time1, DateTime time2 ) {
            int secs1 = getSeconds( time1 );
            int secs2 = getSeconds( time2 );
            return ( secs1 < secs2 );
        }

        /// <summary>
        /// Drops the date part; the result is in 0..86399.
        /// </summary>
        private static int getSeconds( DateTime time ) {
            return time.Hour * 60 * 60 + time.Minute * 60 + time.Second;
        }

        /// <summary>
        /// There is no check that begin is before end; OnPaint divides the width by their
        /// difference.
        /// </summary>
        public void setBegin( DateTime time ) {
            m_tBegin = new DateTime( 2000, 1, 1, time.Hour, time.Minute, time.Second );
        }

        public DateTime getBegin() {
            return new DateTime( 2000, 1, 1, m_tBegin.Hour, m_tBegin.Minute, m_tBegin.Second );
        }

        public void setEnd( DateTime time ) {
            m_tEnd = new DateTime( 2000, 1, 1, time.Hour, time.Minute, time.Second );
        }

        public DateTime getEnd() {
            return new DateTime( 2000, 1, 1, m_tEnd.Hour, m_tEnd.Minute, m_tEnd.Second );
        }

        /// <summary>
        /// Keeps the caller's array itself rather than a copy, and does not trigger a repaint.
        /// </summary>
        public void setRozvrh( DateTime[][] rozvrh ) {
            m_Rozvrh = rozvrh;
        }

        /// <summary>
        /// With true, a lone start (KOREKTN_LEN_PRICHOD) or a last interval missing its end
        /// (KOREKTN_ODCHOD_CHYBA) also counts as acceptable.
        /// </summary>
        public bool SuPrichodyOdchodyOK( bool nevadi_chyb_odchod ) {
            int res = GetPrichodOdchodKorektnost();
            if( res == KOREKTN_OK ) {
                return true;
            }
            if( nevadi_chyb_odchod ) {
                if( res == KOREKTN_LEN_PRICHOD || res == KOREKTN_ODCHOD_CHYBA ) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins. Example: starts [08:00, 13:00],
        /// ends [12:00] pass the count checks, then i=0 is fine, and at i=1 13:00 is after 12:00
        /// but has no end, so the result is KOREKTN_ODCHOD_CHYBA.
        /// </summary>
        public int GetPrichodOdchodKorektnost() {
            int prichody = m_lPrichod.Count;
            int odchody = m_lOdchod.Count;
            if( prichody == 0 && odchody == 0 ) {
                return KOREKTN_OK;
            }
            if( prichody == 1 && odchody == 0 ) {
                return KOREKTN_LEN_PRICHOD;
            }
            if( prichody == 0 && odchody == 1 ) {
                return KOREKTN_LEN_ODCHOD;
            }
            // Two starts and no ends land here, because the one-start case was already handled
            // above.
            if( prichody - odchody > 1 ) {
                return KOREKTN_DVA_PRICHODY;
            }
            if( odchody - prichody > 0 ) {
                return KOREKTN_DVA_ODCHODY;
            }
            // At this point both lists are non-empty and there are at most one more starts than
            // ends.
            if( (int) m_lPrichod[0] > (int) m_lOdchod[0] ) {
                return KOREKTN_ODCHOD_JE_PRVY;
            }
            for( int i = 0; i < prichody; i++ ) {
                int cas_prichodu = (int) m_lPrichod[i];
                if( i > 0 ) {
                    // Each start must be strictly after the previous end, so touching intervals
                    // count as bad.
                    if( cas_prichodu <= (int) m_lOdchod[i - 1] ) {
                        return KOREKTN_ZLE_INTERVALY;
                    }
                }
                // Reached only on the last start, and only when exactly one end is missing.
                if( i > odchody - 1 ) {
                    return KOREKTN_ODCHOD_CHYBA;
                }
                if( cas_prichodu >= (int) m_lOdchod[i] ) {
                    return KOREKTN_ZLE_INTERVALY;
                }
            }
            return KOREKTN_OK;
        }

        public string GetPritomnost( DateTime when ) {
            return GetPritomnost( when, TYPPRITOMNOSTI_INTERVALY );
        }

        public string GetPritomnost( DateTime when, int typ_vyhodnotenia_pritomnosti ) {
            int seconds = getSeconds( when );
            int sec_end = getSeconds( m_tEnd );
            bool pritomny = false;
            switch( typ_vyhodnotenia_pritomnosti ) {
                // Any event at or before the moment counts as presence, even if an end came after
                // it.
                case TYPPRITOMNOSTI_VYSKYT:
                    for( int i = 0; i < m_lPrichod.Count; i++ ) {
                        if( (int) m_lPrichod[i] <= seconds ) {
                            pritomny = true;
                        }
                    }
                    for( int i = 0; i < m_lOdchod.Count; i++ ) {
                        if( (int) m_lOdchod[i] <= seconds ) {
                            pritomny = true;
                        }
                    }
                    for( int i = 0; i < m_lPristup.Count; i++ ) {
                        if( (int) m_lPristup[i] <= seconds ) {
                            pritomny = true;
                        }
                    }
                    break;
                // Presence runs from the earliest start to the latest end, or to the span end if
                // there are no ends; with no starts it is always false.
                case TYPPRITOMNOSTI_PRVY_A_POSLEDNY:
                    if( m_lPrichod.Count > 0 ) {
                        int min = (int) m_lPrichod[0];
                        int max = m_lOdchod.Count > 0 ? (int) m_lOdchod[0] : sec_end; 
						for( int i = 1; i < m_lPrichod.Count; i++ ) {
                            if( (int) m_lPrichod[i] < min ) {
                                min = (int) m_lPrichod[i];
                            }
                        }
                        for( int i = 1; i < m_lOdchod.Count; i++ ) {
                            if( (int) m_lOdchod[i] > max ) {
                                max = (int) m_lOdchod[i];
                            }
                        }
                        if( seconds >= min && seconds < max ) {
                            pritomny = true;
                        }
                    }
                    break;
                // Intervals are half-open [start, end); an unmatched last start runs to the span
                // end.
                case TYPPRITOMNOSTI_INTERVALY:
                    // Inconsistent data gives this state without looking at the schedule.
                    if( !SuPrichodyOdchodyOK(true) ) {
                        return STAV_NEDA_SA_URCIT;
                    }
                    for( int i = 0; i < m_lPrichod.Count; i++ ) {
                        int min = (int) m_lPrichod[i];
                        int max = sec_end;
                        if( i < m_lOdchod.Count ) {
                            max = (int) m_lOdchod[i];
                        }
                        if( seconds >= min && seconds < max ) {
                            pritomny = true;
                            break;
                        }
                    }
                    break;
            }
            bool muset_byt_pritomny = false;
            // Schedule intervals are half-open too; the first one containing the moment is enough.
            if( m_Rozvrh != null && m_Rozvrh.Length > 0 ) {
                for( int i = 0; i < m_Rozvrh.Length; i++ ) {
                    int start = getSeconds( m_Rozvrh[i][0] );
                    int end = getSeconds( m_Rozvrh[i][1] );
                    if( seconds >= start && seconds < end ) {
                        muset_byt_pritomny = true;
                        break;
                    }
                }
            }
            if( muset_byt_pritomny ) {
                if( pritomny ) {
                    return STAV_PRITOMNY_MUSI;
                } else {
                    return STAV_NEPRITOMNY_MUSI;
                }
            } else {
                if( pritomny ) {
                    return STAV_PRITOMNY_NEMUSI;
                } else {
                    return STAV_NEPRITOMNY_NEMUSI;
                }
            }
        }

        /// <summary>
        /// Setting the marker does not repaint the control; DateTime.MinValue hides it.
        /// </summary>
        public DateTime CasCiary {
            get {
                return m_Ciara;
            }
            set {
                m_Ciara = value;
            }
        }
	}
}
