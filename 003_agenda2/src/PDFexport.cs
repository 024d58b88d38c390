/*
 * Renders the drawing commands of a print preview into a PDF document using PDFsharp. Each command
 * reaches Spracuj as a head and a payload split at the first semicolon; the payload is a comma
 * list, a number or an XML fragment read through XMLTools. StartClick comes first and asks for the
 * target file. NEWPAGE must come before any drawing on a page, since it creates the page, its
 * XGraphics and the scale used by X and Y. END then saves the file. Pen, font, text colour,
 * alignment, code page and current point persist between calls, and both font dictionaries cache
 * fonts for the whole export.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Xml;
using System.Data;
using System.IO;

using MainTools ;

namespace agenda2
{
	/// <summary>
	/// PDFexport.
	/// </summary>
	class PDFexport
	{
		/// <summary>
		/// Standalone sample that writes a one-page PDF named HelloWorld.pdf into the current
		/// working directory and opens it with Process.Start; it uses no instance state.
		/// </summary>
		public static void Test()
		{
			// Create a new PDF document
			PdfDocument document = new PdfDocument();
			document.Info.Title = "Created with PDFsharp";

			// Create an empty page
			PdfPage page = document.AddPage();

			// Get an XGraphics object for drawing
			XGraphics gfx = XGraphics.FromPdfPage(page);

			// Create a font
			PDFexportFonty.Nastav();
			XFont font = new XFont("Verdana", 20, XFontStyle.BoldItalic);

			// Draw the text
			gfx.DrawString("Hello, World!", font, XBrushes.Black,
			new XRect(0, 0, (double)page.Width, (double)page.Height), XStringFormats.Center);

			// Save the document...
			string filename = "HelloWorld.pdf";
			document.Save(filename);
			// ...and start a viewer.
			System.Diagnostics.Process.Start(filename);
		}


		// ------------------------------------------------------------

		private MainForm m_Form ;

		/// <summary>
		/// Target path chosen in StartClick and read by END.
		/// </summary>
		private string m_filename ;
		private PdfDocument m_document ;
		private PdfPage m_currentPage ;
		private XGraphics m_gfx ;

		private XFont m_font ;
		/// <summary>
		/// Current point in page units, set by MoveTo and advanced by LineTo.
		/// </summary>
		private PointF m_lastPoint ;

		/// <summary>
		/// Logical page size sent with NEWPAGE; X and Y divide by it to map command coordinates
		/// onto the real page.
		/// </summary>
		private double m_pageWidth ;
		private double m_pageHeight ;

		/// <summary>
		/// Flags from SetTextAlign; ExtTextOut checks only the bit with value 8.
		/// </summary>
		private int m_textAlign ;

		private XPen m_lastPen ;
		private XBrush m_textColor ;

		/// <summary>
		/// Set by a positive modeA4A4 in NEWPAGE, which also sets m_scale to 1/√2 and rotates the
		/// page.
		/// </summary>
		private bool m_scale2on1 ;
		private double m_scale = 1.0 ;




		/// <summary>
		/// No page exists after construction, so drawing commands sent before the first NEWPAGE
		/// have no m_currentPage or m_gfx to use.
		/// </summary>
		public PDFexport( MainForm aForm )
		{
			m_Form = aForm ;

			// pod Mono treba pisma pred prvym XFont
			PDFexportFonty.Nastav();

			m_document = new PdfDocument();
			m_document.Info.Title = "evbeRaAgenda Export PDF";
		}// PDFexport()


		//

		double X( int x )
		{
			// Scales a logical coordinate to page units. On a page rotated by 90 degrees the
			// horizontal axis runs along the page height, so the factors swap. For example, an
			// unrotated page 600 units wide with m_pageWidth 2100 maps x 1050 to 300, or to about
			// 212 when m_scale is 1/√2.
			if ( m_currentPage.Rotate == 90 )
				{
					return (m_currentPage.Height.Value * x) / m_pageHeight * m_scale ;
				}
				else
				{
					return (m_currentPage.Width.Value * x) / m_pageWidth * m_scale ;
				}
		}// X()

		double Y( int y )
		{
			if ( m_currentPage.Rotate == 90 )
				{
					return (m_currentPage.Width.Value * y) / m_pageWidth * m_scale ;
				}
				else
				{
					return (m_currentPage.Height.Value * y) / m_pageHeight * m_scale ;
				}
		}// Y()

		/// <summary>
		/// The string forms parse with MainTools.Tools.StrToInt, so text that does not parse maps
		/// to coordinate 0.
		/// </summary>
		double X( string x )
		{
			return X( MainTools.Tools.StrToInt( x, 0 ) ) ;
		}// X()

		double Y( string y )
		{
			return Y( MainTools.Tools.StrToInt( y, 0 ) ) ;
		}// Y()




		//

		public string Spracuj( frmPreview frmParent, string cmd )
		{
			string retval = null ;

			string cmdhead = cmd ;
			// Only the first semicolon splits: for "MoveTo;100,200" the head is MoveTo and the
			// payload is 100,200. Without a semicolon the whole string serves as both head and
			// payload.
			int s = cmd.IndexOf( ';' ) ;
			if ( s >= 0 )
				{
					cmdhead = cmd.Substring( 0, s ) ;
					cmd = cmd.Substring( s + 1 ) ;
				}



			switch ( cmdhead )
			{
				case "StartClick":
					{
						string autor = null ;
						// The PDF creator is the logged-in teacher's full name, or Administrátor
						// for user ID -1; for any other ID, or a missing or deleted teacher row,
						// Creator is left unset.
						int uzivatel = m_Form.m_UserRights.GetUserID() ;
						if ( uzivatel > 0 )
						{
							MainDataSet.UcitelRow ucitelRow = m_Form.GetDataSet().Ucitel.FindByUcitelID( uzivatel ) ;
							if ( ( ucitelRow != null ) && ( ucitelRow.RowState != System.Data.DataRowState.Deleted ) )
							{
								autor = m_Form.m_DataFormat.GetUcitelNameTitulyFull( ucitelRow ) ;
							}
						}
						else
						if ( uzivatel == -1 )
						{
							autor = "Administrátor" ;
						}

						m_document.Info.Title = frmParent.m_subtitle ;
						if ( autor != null )
							m_document.Info.Creator = autor ;


						string f = frmParent.m_subtitle ;

						// The default file name is the subtitle cut at the first comma, semicolon
						// or period, with spaces turned to underscores, passed through
						// Oddiakritizuj and stripped of colons. It becomes "export" if empty and
						// is kept to at most 50 characters. A subtitle "Trieda 3.A, rok" is cut to
						// "Trieda 3" and becomes Trieda_3 before Oddiakritizuj.
						int i = f.IndexOfAny( new char[] { ',', ';', '.' } ) ;
						if ( i >= 0 )
							f = f.Substring( 0, i ) ;

						f = MainTools.Tools.Oddiakritizuj( f.Replace( " ", "_" ) ).Replace( ":", "" ) ;
						if ( f.Length <= 0 )
							f = "export" ;

						if ( f.Length > 50 )
							f = f.Substring( 0, 50 ) ;


						SaveFileDialog SDialog = new SaveFileDialog() ;
						SDialog.AddExtension = true ;
						string ext = "pdf" ;
						if ( ext != null )
							SDialog.DefaultExt = ext ;
						SDialog.FileName = f ;
						if ( ext != null )
							SDialog.Filter = ext.ToUpper() + " súbor (*." + ext + ")|*." + ext ;
						SDialog.Title = "Súbor do ktorého sa má exportovať" ;



						// Cancelling the dialog marks the export finished and returns "end", the
						// only non-null result Spracuj gives.
						if ( SDialog.ShowDialog( frmParent ) != DialogResult.OK )
						{
							m_finished = true ;
							return "end" ;
						}

						m_filename = SDialog.FileName ;
					}
					break ; // StartClick


				case "NEWPAGE":
					{
						XmlNode nodePage = XMLTools.NacitajString( cmd ) ;
						double width= MainTools.Tools.StrToDouble( XMLTools.GetSubNode( nodePage, "width" ).InnerText, 0.0 ) ;
						double height = MainTools.Tools.StrToDouble( XMLTools.GetSubNode( nodePage, "height" ).InnerText, 0.0 ) ;
						// The width, height and modeA4A4 subnodes must be present, because
						// InnerText is read from each directly.
						int pageA4 = MainTools.Tools.StrToInt( XMLTools.GetSubNode( nodePage, "modeA4A4" ).InnerText, 0 ) ;

						m_pageWidth = width ;
						m_pageHeight = height ;

						m_scale2on1 = ( pageA4 > 0 ) ;
						if ( m_scale2on1 )
						{
							m_scale =  1.0 / Math.Sqrt( 2.0 ) ;
						}
						else
						{
							m_scale = 1.0 ;
						}

						m_currentPage = m_document.AddPage() ;
						// The page is rotated by 90 degrees when two logical pages are scaled onto
						// one, or when the logical page is wider than it is tall.
						if ( m_scale2on1 || ( width > height ) )
						{
							m_currentPage.Rotate = 90 ;
						}

						// A fresh XGraphics is made for each page, so later drawing commands go
						// only to the most recent page.
						m_gfx = XGraphics.FromPdfPage( m_currentPage ) ;
					}
					break ; // NEWPAGE 

				case "END":
					{
						// Finished is set before saving, so it is true even when saving fails.
						m_finished = true ;

						string filename = m_filename ;
						bool andOpen = true ;
						try
						{
							m_document.Save( filename ) ;
						}
						catch ( Exception ex )
						{
							MainTools.Tools.EvidujCrash( ex, "Export subor pdf: " + filename ) ;
							
							evberaMessageBox.Show( frmParent, "Chyba pri zapisovaní do súboru: " + filename +
									". Pravdepodobne máte súbor otvorený v inej aplikácii.",
								"evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error ) ;
							

							andOpen = false ;
						}

						// The file is opened only after a successful save and only when the user
						// answers Yes; No and Cancel leave it on disk.
						if ( andOpen && ( DialogResult.Yes == evberaMessageBox.Show( frmParent,
								"Súbor " + filename + " je pripravený. Má sa teraz otvoriť?",
								"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question ) ) )
						{
							System.Diagnostics.Process.Start( filename ) ;
						}

					}
					break ; // END 


				case "MoveTo":
					{
						string[] l = cmd.Split( new char[] { ',' } ) ;
						double x = X( l[0] ) ;
						double y = Y( l[1] ) ;

						PointF p = new PointF( (float)x, (float)y ) ;
						// MoveTo draws nothing; it only sets the start point for the next LineTo.
						m_lastPoint = p ;
					}
					break ; // MoveTo

				case "LineTo":
					{
						string[] l = cmd.Split( new char[] { ',' } ) ;
						double x = X( l[0] ) ;
						double y = Y( l[1] ) ;

						PointF p = new PointF( (float)x, (float)y ) ;
						// A line drawn before any SelectPen uses a black pen, which then stays as
						// m_lastPen.
						if ( m_lastPen == null )
						{
							m_lastPen = XPens.Black ;
						}
						m_gfx.DrawLine( m_lastPen, new XPoint( m_lastPoint.X, m_lastPoint.Y ), new XPoint( p.X, p.Y ) ) ;
						// The end point becomes the new start, so consecutive LineTo commands draw
						// a connected polyline.
						m_lastPoint = p ;
					}
					break ; // LineTo

				case "FillRect":
					{
						string[] l = cmd.Split( new char[] { ',' } ) ;
						double x0 = X( l[0] ) ;
						double y0 = Y( l[1] ) ;
						double x1 = X( l[2] ) ;
						double y1 = Y( l[3] ) ;

						// The payload gives two corners, width and height are their differences,
						// and the rectangle is always filled with black.
						m_gfx.DrawRectangle( XBrushes.Black, x0, y0, x1 - x0, y1 - y0 ) ;
					}
					break ; // FillRect

				case "ExtTextOut":
					{
						// Text drawn before any SelectFont uses 10-point Verdana.
						if ( m_font == null )
						{
							m_font = new XFont( "Verdana", 10, XFontStyle.Regular ) ;
						}

						XmlNode nodeText = XMLTools.NacitajString( cmd ) ;

						double x = X( XMLTools.GetSubNode( nodeText, "x" ).InnerText ) ;
						double y = Y( XMLTools.GetSubNode( nodeText, "y" ).InnerText ) ;
						string t = XMLTools.GetSubNode( nodeText, "text" ).InnerText ;
						if ( t.Trim() != "" )
						{
							// When the last SelectFont named code page 1251 or 1252, the text is
							// turned into bytes with DataProp.encoding1250 and read back with the
							// matching DataProp encoding; any other code page leaves the text as
							// received.
							if ( m_encoding == 1251 )
							{
								t = DataProp.encoding1251.GetString( DataProp.encoding1250.GetBytes( t ) ) ;
							}
							else
							if ( m_encoding == 1252 )
							{
								t = DataProp.encoding1252.GetString( DataProp.encoding1250.GetBytes( t ) ) ;
							}

							XStringFormat align = XStringFormats.TopLeft ;
							// With the bit of value 8 set, the text is anchored at its bottom-left
							// corner instead of its top-left corner.
							if ( ( m_textAlign & 8 ) > 0 )
							{
								align = new XStringFormat() ;
								align.Alignment = XStringAlignment.Near ;
								align.LineAlignment = XLineAlignment.Far ;
							}
							if ( m_textColor == null )
							{
								m_textColor = XBrushes.Black ;
							}
							m_gfx.DrawString( t, m_font, m_textColor, x, y, align ) ;
						}
					}
					break ; // ExtTextOut

				case "SelectFont":
					{
						XmlNode nodeFont = XMLTools.NacitajString( cmd ) ;

						XmlNode nodeName = XMLTools.GetSubNode( nodeFont, "name" ) ;
						// A font without a name is ignored, and the previous font stays selected.
						if ( nodeName == null )
						{
							break ;
						}
						string name = nodeName.InnerText ;

						int height = MainTools.Tools.StrToInt(
								XMLTools.GetSubNode( nodeFont, "height" ).InnerText, 0 ) ;

						XmlNode nodeWidth = XMLTools.GetSubNode( nodeFont, "width" ) ;
						if ( nodeWidth != null )
						{
							MainTools.Tools.StrToInt( nodeWidth.InnerText, 0 ) ;
						}
						bool italic = false ;
						bool bold = false ;
						XmlNode nodeItalic = XMLTools.GetSubNode( nodeFont, "italic" ) ;
						if ( nodeItalic != null )
						{
							int ita = MainTools.Tools.StrToInt( nodeItalic.InnerText, 0 ) ;
							if ( ita != 0 )
								italic = true ;
						}
						XmlNode nodeWeight = XMLTools.GetSubNode( nodeFont, "weight" ) ;
						if ( nodeWeight != null )
						{
							int weight = MainTools.Tools.StrToInt( nodeWeight.InnerText, 0 ) ;
							// Weight 500 and above counts as bold, and any non-zero italic value
							// counts as italic.
							if ( weight >= 500 )
								bold = true ;
						}

						XFontStyle style = XFontStyle.Regular ;
						if ( italic )
						{
							if ( bold )
							{
								style = XFontStyle.BoldItalic ;
							}
							else
							{
								style = XFontStyle.Italic ;
							}
						}
						else
						if ( bold )
						{
							style = XFontStyle.Bold ;
						}



						// The code page resets to 1250 on every SelectFont unless the payload
						// names another.
						m_encoding = 1250 ;
						XmlNode nodeCodePage = XMLTools.GetSubNode( nodeFont, "codepage" ) ;
						if ( nodeCodePage != null )
						{
							m_encoding = MainTools.Tools.StrToInt( nodeCodePage.InnerText, 1250 ) ;
						}

						// height is in tenths of a point, so 120 gives a 12-point font; zero or a
						// negative height falls back to 1 point.
						double fsize = height / 10.0 ;
						if ( fsize <= 0 )
						{
							fsize = 1 ;
						}

						// Installed families are checked once per font name. Only when Zapf
						// Calligraphic AT is not installed are two font files from the bmp folder
						// under the base directory registered under that name.
						if ( ! m_fontsLoaded.ContainsKey( name ) )
						{
							bool fontContain = false ;
							foreach ( XFontFamily family in XFontFamily.Families )
                    		{
                    		    if ( family.Name == name )
								{
									fontContain = true ;
									break ;
								}
                    		}

							if ( ( ! fontContain ) && ( name == "Zapf Calligraphic AT" ) )
							{
								
								string dir1 = MainTools.Tools.GetBaseDir() + "\\bmp\\" ;
								XPrivateFontCollection.AddFont( new MemoryStream( MainTools.Tools.ReadFile( dir1 + "vysv_pismo3.ttf" ) ), name ) ;
								XPrivateFontCollection.AddFont( new MemoryStream( MainTools.Tools.ReadFile( dir1 + "vysv_pismo4.ttf" ) ), name ) ;
							}

							m_fontsLoaded[ name ] = true ;
						}

						// Fonts are cached per name, size and style, for example "Arial#12#Bold",
						// and new ones are created with Unicode encoding.
						string key =  name + "#" + fsize.ToString() + "#" + style.ToString() ;

						if ( m_fontsPrepared.ContainsKey( key ) )
						{
							m_font = m_fontsPrepared[ key ] ;
						}
						else
						{
							m_font = new XFont( name, fsize, style, new XPdfFontOptions( PdfFontEncoding.Unicode, PdfFontEmbedding.Default ) ) ;

							m_fontsPrepared[ key ] = m_font ;
						}

					}
					break ; // SelectFont

				case "SelectPen":
					{
						XmlNode nodePen = XMLTools.NacitajString( cmd ) ;

						int color = MainTools.Tools.StrToInt( XMLTools.GetSubNode( nodePen, "color" ).InnerText, 0 ) ;
						int wid = MainTools.Tools.StrToInt( XMLTools.GetSubNode( nodePen, "width" ).InnerText, 0 ) ;

						// The colour integer is read as ARGB. The width is a logical length,
						// converted to page units along the horizontal axis as X(wid) - X(0).
						Color rgbColor = Color.FromArgb( color ) ;
						m_lastPen = new XPen( XColor.FromArgb( rgbColor.ToArgb() ), X( wid ) - X( 0 ) ) ;
						m_lastPen.LineCap = XLineCap.Round ;
					}
					break ; // SelectPen

				case "SetTextAlign":
					m_textAlign = MainTools.Tools.StrToInt( cmd, 0 ) ;
					break ; // SetTextAlign

				case "SetTextColor":
					{
						int textColor = MainTools.Tools.StrToInt( cmd, 0 ) ;
						Color rgbColor = Color.FromArgb( textColor ) ;
						// The output has only two text colours: pure white RGB gives a white brush
						// and anything else gives black, whatever the alpha.
						if ( ( rgbColor.R == 255 ) && ( rgbColor.G == 255 ) && ( rgbColor.B == 255 ) )
						{
							m_textColor = XBrushes.White ;
						}
						else
						{
							m_textColor = XBrushes.Black ;
						}
					}
					break ; // SetTextColor

				case "RenderBitmap":
					{
						XmlNode nodeBitmap = XMLTools.NacitajString( cmd ) ;

						string path = XMLTools.GetSubNode( nodeBitmap, "filename" ).InnerText ;
						// When the last colon has another colon before it, everything before the
						// character ahead of that last colon is dropped: in "a:C:\x.gif" the last
						// colon is at index 3, "a:C" contains a colon, and the path becomes
						// "C:\x.gif".
						int pci = path.LastIndexOf( ':' ) ;
						if ( ( pci > 1 ) && ( path.Substring( 0, pci ).Contains( ":" ) ) ) // na seredru sa moze vyskytovat : typu C:\dir1\predmet.emf:1
						{
							path = path.Substring( pci - 1 ) ;
						}

						double x = X( XMLTools.GetSubNode( nodeBitmap, "left" ).InnerText ) ;
						double y = Y( XMLTools.GetSubNode( nodeBitmap, "top" ).InnerText ) ;

						XImage image = null ;
						// A metafile is replaced by a GIF of the same name. An existing GIF is
						// used as is; otherwise the metafile is drawn into a bitmap at twice its
						// pixel size and resolution and saved as that GIF.
						if ( path.ToLower().EndsWith( ".emf" ) )
						{
							string pathGif = path.Substring( 0, path.Length - 4 ) + ".gif" ;
							if ( File.Exists( pathGif ) )
							{
								path = pathGif ;
							}
							else
							{
								try
								{
									using ( System.Drawing.Imaging.Metafile emfImage = new System.Drawing.Imaging.Metafile( path ) ) 
									{
										int subsamling = 2 ;

									  using (Bitmap bm = new Bitmap( subsamling * emfImage.Width, subsamling * emfImage.Height ) )
  										{
											bm.SetResolution( subsamling * emfImage.HorizontalResolution, subsamling * emfImage.VerticalResolution ) ;
											using ( Graphics g = Graphics.FromImage( bm ) )
											{
												g.DrawImage( emfImage, 0, 0 ) ;
												bm.Save( pathGif, System.Drawing.Imaging.ImageFormat.Gif ) ;
												image = XImage.FromFile( pathGif ) ;
											}
										}
									}
								}
								catch ( Exception ex )
								{
									// A failed conversion is only logged; image stays null and,
									// since the path still ends in .emf, nothing is drawn.
									MainTools.Tools.EvidujRunLog( "EMF exception: " + path + " " + ex.ToString() ) ;
								}
							}
						}
						if ( ( image == null ) && ( ! path.ToLower().EndsWith( ".emf" ) ) )
						{
							image = XImage.FromFile( path ) ;
						}

						if ( image != null )
						{
							double width = 0.0 ;
							double height = 0.0 ;

							// With a factor, the image keeps its pixel size mapped through X and Y
							// and multiplied by the factor; otherwise width and height come from
							// the payload in logical units.
							if ( XMLTools.GetSubNode( nodeBitmap, "factor" ) != null )
							{
								double factor = MainTools.Tools.StrToDouble( XMLTools.GetSubNode( nodeBitmap, "factor" ).InnerText, 1.0 ) ;

								width = X( image.PixelWidth ) * factor ;
								height = Y( image.PixelHeight ) * factor ;
							}
							else
							{
								width = X( XMLTools.GetSubNode( nodeBitmap, "width" ).InnerText ) ;
								height = Y( XMLTools.GetSubNode( nodeBitmap, "height" ).InnerText ) ;
							}
							m_gfx.DrawImage( image, x, y, width, height ) ;
							image.Dispose() ;
						}
					}
					break ; // RenderBitmap

				case "DebugMsg":
					break ; // DebugMsg

				// Unknown commands print their payload, not their head, to the console and are
				// otherwise ignored.
				default:
					{
						Console.WriteLine( "cmd: " + cmd ) ;
					}
					break ;
			}

			return retval ;
		}// Spracuj()


		//

		private Dictionary<string, bool> m_fontsLoaded = new Dictionary<string, bool>() ;
		/// <summary>
		/// Maps name#size#style keys to the XFont objects built by SelectFont; m_fontsLoaded
		/// records font names whose installation has already been checked.
		/// </summary>
		private Dictionary<string, XFont> m_fontsPrepared = new Dictionary<string, XFont>() ;

		/// <summary>
		/// Code page of the current font, set by SelectFont and read by ExtTextOut.
		/// </summary>
		private int m_encoding = 1250 ;

		//

		private bool m_finished ;

		/// <summary>
		/// True after END, or after the save dialog is cancelled.
		/// </summary>
		public bool Finished { get { return m_finished ; } }


	}// class PDFexport
}
