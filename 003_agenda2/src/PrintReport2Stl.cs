/*
 * Provides drawing styles and the cell and row objects of a 2D print report. A PrintReport2DStyl
 * holds a font, alignment, a vertical flag or a background and lazily builds a GDI+ StringFormat,
 * and its static instances are shared presets. PrintReport2DObjekt defines three phases: Render
 * lays objects out and assigns them to pages, Print draws a laid-out object, and Export writes
 * HTML, CSV or XML through ExportInfo. A row's Render measures its cells, starts a new page when
 * needed, sets each cell's position and size from its column's widthRender and adds visible cells
 * to the page, so Print depends on Render having run.
 */
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MainTools;
using DevComponents.DotNetBar;

namespace agenda2
{
    public class PrintReport2DStyl {
        public Font font;
        /// <summary>
        /// align and valign use -1, 0 and 1 for near, center and far. align starts at -1 (left),
        /// while valign defaults to 0 (center), and only constructors set them, so the cached
        /// StringFormat stays valid.
        /// </summary>
        private int align = -1;
        private int valign;
        public bool vertical;
        private StringFormat m_stringFormat;
        public Brush background;

        public PrintReport2DStyl(Brush background) {
            this.background = background;
        }

        public PrintReport2DStyl(Font font) {
            this.font = font;
        }

        public PrintReport2DStyl(Font font, int align) {
            this.font = font;
            this.align = align;
        }

        public PrintReport2DStyl(Font font, int align, int valign) {
            this.font = font;
            this.align = align;
            this.valign = valign;
        }

        public PrintReport2DStyl(Font font, bool vertical) {
            this.font = font;
            this.vertical = vertical;
        }

        /// <summary>
        /// The StringFormat is built on first access and then reused by every cell that shares a
        /// preset. Values outside -1..1 keep the StringFormat defaults, and vertical styles run
        /// text top-to-bottom with an ellipsis when it is cut off.
        /// </summary>
        public StringFormat format {
            get {
                if( m_stringFormat == null ) {
                    m_stringFormat = new StringFormat();
                    switch( align ) {
                        case -1 : m_stringFormat.Alignment = StringAlignment.Near; break;
                        case 0 : m_stringFormat.Alignment = StringAlignment.Center; break;
                        case 1 : m_stringFormat.Alignment = StringAlignment.Far; break;
                    }
                    switch( valign ) {
                        case -1 : m_stringFormat.LineAlignment = StringAlignment.Near; break;
                        case 0 : m_stringFormat.LineAlignment = StringAlignment.Center; break;
                        case 1 : m_stringFormat.LineAlignment = StringAlignment.Far; break;
                    }
                    if( vertical ) {
                        m_stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                        m_stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                    }
                }
                return m_stringFormat;
            }
        }

        /// <summary>
        /// Gives the td attribute value for align; an out-of-range value gives an empty string.
        /// </summary>
        public string HtmlAlign {
            get {
                switch( align ) {
                    case -1 : return "left";
                    case 0 : return "center";
                    case 1 : return "right";
                }
                return "";
            }
        }
        
        public string HtmlVAlign {
            get {
                switch (valign) {
                    case -1: return "top";
                    case 0: return "middle";
                    case 1: return "bottom";
                }
                return "";
            }
        }

        public Font Font {
            get {
                return font;
            }
        }

        /// <summary>
        /// stylHlavicka and stylSuperHlavicka are bold, centered and bottom aligned.
        /// stylRiadokGrupa carries only a background and a null font.
        /// </summary>
        static public PrintReport2DStyl defaultPrintReport2DStyl = new PrintReport2DStyl(new Font("Arial", 9));
        static public PrintReport2DStyl stylNadpis = new PrintReport2DStyl(new Font("Arial", 16, FontStyle.Bold));
        static public PrintReport2DStyl stylPodnadpis = new PrintReport2DStyl(new Font("Arial", 13, FontStyle.Bold));
        static public PrintReport2DStyl stylBunka = new PrintReport2DStyl(new Font("Arial", 9));
        static public PrintReport2DStyl stylBunkaCislo = new PrintReport2DStyl(new Font("Arial", 9), 1);
        static public PrintReport2DStyl stylBunkaCenter = new PrintReport2DStyl(new Font("Arial", 9), 0);
        static public PrintReport2DStyl stylHlavicka = new PrintReport2DStyl(new Font("Arial", 9, FontStyle.Bold), 0, 1);
        static public PrintReport2DStyl stylSuperHlavicka = new PrintReport2DStyl(new Font("Arial", 9, FontStyle.Bold), 0, 1);
        static public PrintReport2DStyl stylHlavickaZvislo = new PrintReport2DStyl(new Font("Arial", 9, FontStyle.Bold), true);
        static public PrintReport2DStyl stylRiadokGrupa = new PrintReport2DStyl(Brushes.LightGray);

    }

    public abstract class PrintReport2DObjekt {
        public float x;
        public float y;
        public float width;
        public float height;

        /// <summary>
        /// The page list, page index and vertical cursor are passed by ref so an object can open a
        /// new page and move the cursor for the next object.
        /// </summary>
        public abstract void Render(ArrayList strany, ref int indexStrany, Graphics g, Rectangle pageMargins, ref float yStart);
        public abstract void Export(StringBuilder sb, ExportInfo exportInfo);
        public abstract void Print(Graphics g);

        /// <summary>
        /// Draws text into rect, shrinking the font by 10% per step (up to 20 steps) until its
        /// measured width fits. If it still does not fit after 20 steps, the last, smallest font is
        /// used anyway. Each step creates a new Font that is disposed once it is no longer needed.
        /// </summary>
        static public void FitTextToRectangle( Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format ) {
            FitTextToRectangle(g, text, font, brush, rect, format, false);
        }

        static public void FitTextToRectangle(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format, bool debug) {
            SizeF rectSize = rect.Size;
            // The width limit is ten times the rectangle, so the text is measured mostly on one
            // line instead of wrapped, and an overflow shows as a larger width.
            SizeF sizeLimit = new SizeF(rectSize.Width * 10, rectSize.Height);
            SizeF size = g.MeasureString(text, font, sizeLimit, format);
            if( debug ) Tools.WriteLog("FitTextToRectangle: " + text + " " + size.Width + " rect: " + rectSize.Width + " f: " + font.Size);
            // The caller's font is kept aside so it is never disposed here; only fonts made in the
            // loop are disposed.
            Font povodny = font;
            if (size.Width > rectSize.Width) {
                for (int i = 0; i < 20; ++i) {
                    Font predchadzajuci = font;
                    // For example, 9 pt becomes 8.1, then 7.29, and after all 20 steps about 9 ×
                    // 0.9^20 ≈ 1.09 pt.
                    font = new Font(font.Name, font.Size * 0.9f, font.Style);
                    if (predchadzajuci != povodny) predchadzajuci.Dispose();
                    size = g.MeasureString(text, font, sizeLimit, format);
                    if (size.Width <= rectSize.Width) {
                        if (debug )Tools.WriteLog("Fit i: " + i + " w: " + size.Width + " f: " + font.Size);
                        g.DrawString(text, font, brush, rect, format);
                        font.Dispose();
                        return;
                    }
                }
            }
            // This is reached when the original size fits or when all 20 steps failed. In the
            // second case the smallest font is drawn and then disposed.
            g.DrawString(text, font, brush, rect, format);
            if (font != povodny) font.Dispose();
        }

    }

    public class PrintReport2DBunka: PrintReport2DObjekt {
        public string text;
        public PrintReport2DStyl styl;
        public bool viditelna = true;
        public bool ajRamcek = true;
        public bool presahStlpca;
        public PrintReport2DRiadok riadok;
        public PrintReport2DStlpec stlpec;
        public float textWidth;

        public PrintReport2DBunka(PrintReport2DRiadok riadok, PrintReport2DStlpec stlpec) {
            this.riadok = riadok;
            this.stlpec = stlpec;
            styl = PrintReport2DStyl.stylBunka;
        }

        public override void Render(ArrayList strany, ref int indexStrany, Graphics g, Rectangle pageMargins, ref float yStart) {
        }

        /// <summary>
        /// XML passes the raw text to AppendBunka and stops. HTML escapes the text and wraps it in
        /// b when the font is bold, and other types append it unchanged. A hidden cell writes
        /// nothing, but the row still writes its td or separator.
        /// </summary>
        public override void Export(StringBuilder sb, ExportInfo exportInfo) {
            if (!viditelna || (stlpec != null && !stlpec.viditelny)) return;
            string obal = null;
            if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.HTML) {
                if (styl.Font.Bold) obal = "b";
                if (obal != null) sb.Append("<" + obal + ">");
            } else if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.XML) {
                exportInfo.AppendBunka(sb, text);
                return;
            }
            sb.Append(exportInfo.ExportTyp == ExportInfo.ExportTypEnum.HTML ? HtmlText(text) : text);
            if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.HTML && obal != null) sb.Append("</" + obal + ">");
        }

        private static string HtmlText(string s) {
            if (s == null) return s;
            // & is replaced first so the entities added afterwards are not escaped a second time.
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
        }

        public override void Print(Graphics g) {
            if (!viditelna || (stlpec != null && !stlpec.viditelny)) return;
            // The cell's own background takes precedence over the row's, and at most one fill is
            // drawn.
            if (styl != null && styl.background != null) g.FillRectangle(styl.background, x, y, width, height);
            else if (riadok != null && riadok.styl != null && riadok.styl.background != null) g.FillRectangle(riadok.styl.background, x, y, width, height);
            // The origin moves to the cell center and rotates 180 degrees, so vertical text reads
            // bottom-to-top inside a rectangle centered on that origin. ResetTransform then
            // restores identity and drops any earlier transform on g.
            if (styl.vertical) {
                g.TranslateTransform(x + width / 2, y + height / 2);
                g.RotateTransform(180);
                FitTextToRectangle(g, text, styl.font, Brushes.Black, new RectangleF(-width / 2, -height / 2, width, height), styl.format);
                g.ResetTransform();
            } else {
                FitTextToRectangle(g, text, styl.font, Brushes.Black, new RectangleF(x, y, width, height), styl.format);
            }
            // The border is drawn last so the fill cannot cover it.
            if( ajRamcek ) g.DrawRectangle(Pens.Black, x, y, width, height);
        }
    }

    public class PrintReport2DRiadok : PrintReport2DObjekt {
        public List<PrintReport2DBunka> m_bunky;
        public PrintReport2DStyl styl;

        public PrintReport2DRiadok() {
            m_bunky = new List<PrintReport2DBunka>();
        }

        public string triedenieHodnota = "";

        /// <summary>
        /// Each visible cell is measured wrapped to maxWidth, and the tallest height is returned as
        /// the whole row's height. A row that is empty or has only hidden columns returns 0.
        /// </summary>
        public float VypocitajVysku( Graphics g, int maxWidth ) {
            float maxHeight = 0;
            foreach( PrintReport2DBunka bunka in m_bunky ) {
                if (bunka.stlpec != null && !bunka.stlpec.viditelny) {
                    bunka.textWidth = 0;
                    continue;
                }
                SizeF size = g.MeasureString( bunka.text, bunka.styl.font, maxWidth, bunka.styl.format );
                if ( size.Height > maxHeight ) maxHeight = size.Height;
                bunka.textWidth = size.Width;
            }
            return maxHeight;
        }

        public override void Render(ArrayList strany, ref int indexStrany, Graphics g, Rectangle pageMargins, ref float yStart) {
            int width = pageMargins.Width;
            float height = VypocitajVysku( g, width );
            // A row that does not fit moves to a new page at the top margin. A row taller than the
            // printable area is still placed there in full.
            if (yStart + height > pageMargins.Bottom) {
                strany.Add(new PrintReport2DStrana());
                indexStrany = strany.Count - 1;
                yStart = pageMargins.Top;
            }
            float xc = pageMargins.Left;
            for( int i = 0; i < m_bunky.Count; ++i ) {
                PrintReport2DBunka bunka = m_bunky[i];
                bunka.x = xc;
                bunka.y = yStart;
                bunka.width = bunka.stlpec.widthRender;
                // Hidden columns do not advance the cursor, so the next visible cell takes their
                // place.
                if (bunka.stlpec == null || bunka.stlpec.viditelny) xc = xc + bunka.width;
                // A spanning cell adds the widths of the following cells, up to and including the
                // first one that does not span. With widths 30, 40 and 50 and the first two
                // spanning, the first cell becomes 120 wide.
                if (bunka.presahStlpca) {
                    for (int c = i + 1; c < m_bunky.Count; ++c) {
                        PrintReport2DBunka bunka2 = m_bunky[c];
                        bunka.width = bunka.width + bunka2.stlpec.widthRender;
                        if (!bunka2.presahStlpca) break;
                    }
                }
                bunka.height = height;
                if (bunka.viditelna) if (bunka.stlpec == null || bunka.stlpec.viditelny) ((PrintReport2DStrana)strany[indexStrany]).m_printObjekty.Add(bunka);
            }
            yStart = yStart + height;
        }

        public override void Print(Graphics g) {

        }

        /// <summary>
        /// Row start and end markup come from ExportInfo, and cells in hidden columns produce no
        /// output.
        /// </summary>
        public override void Export(StringBuilder sb, ExportInfo exportInfo) {
            exportInfo.AppendRiadokZaciatok(sb);
            for( int i = 0; i < m_bunky.Count; ++i) {
                PrintReport2DBunka bunka = m_bunky[i];
                if (bunka.stlpec != null && !bunka.stlpec.viditelny) continue;
                if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.HTML) {
                    // A cell that follows a spanning cell is covered by that cell's colspan. If A
                    // and B span and C does not, A gets colspan 3 and both B and C are skipped.
                    if (i > 0 && m_bunky[i - 1].presahStlpca) continue;
                    sb.Append("<td align='" + bunka.styl.HtmlAlign + "' valign='" + bunka.styl.HtmlVAlign + "'");
                    int presahStlpca = 0;
                    for (int j = i; j < m_bunky.Count; ++j) {
                        if (!m_bunky[j].presahStlpca) break;
                        ++presahStlpca;
                    }
                    if (presahStlpca > 0) sb.Append(" colspan='" + (presahStlpca+1) + "'");
                    sb.Append(">");
                }
                bunka.Export(sb, exportInfo);
                if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.HTML) sb.Append("</td>");
                else if (exportInfo.ExportTyp == ExportInfo.ExportTypEnum.CSV) sb.Append(exportInfo.Oddelovac);
            }
            exportInfo.AppendRiadokKoniec(sb);
        }
    }
}
