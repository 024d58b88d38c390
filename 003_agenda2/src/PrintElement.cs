/*
 * Wraps one printable element of a form template that is stored as an XML node. The constructor
 * reads the node's attributes and child nodes into public layout fields such as position, size,
 * offsets, alignment, font height and the value text. The element can be cloned with a fresh ID,
 * removed from both the XML tree and its section, or attached to a section alongside a new
 * element. Its value is parsed into key/value parameters, and values tagged AP:, PP: or DP:
 * register language keys on a GenerickeTlacivo. Several private helpers join multilingual texts
 * and remove the lines in a section.
 */
using System.Collections.Generic;
using System.Xml;
using System.Drawing.Printing;
using System.Drawing;

using MainTools;
using System;
using System.Text;

namespace agenda2
{
    public partial class PrintElement
    {
        /// <summary>
        /// Source node; OdstrihniSa detaches it from its parent, and MakeCopy deep-clones it.
        /// </summary>
        private XmlNode m_xml;

        /// <summary>
        /// Raw value text, with "-&amp;gt;" already turned back into "-&gt;"; GetParametre parses
        /// it into key/value pairs.
        /// </summary>
        public string val;
        /// <summary>
        /// Copy of val as first read from the XML, kept when val is later rewritten.
        /// </summary>
        public string m_originalVal;
        public RectangleF rect;
        private int m_layer;
        private string m_type;

        public string style = "";
        /// <summary>
        /// 1 by default or when the Print attribute is missing; OdstrihniSa sets it to 0.
        /// </summary>
        public int m_print = 1;

        public Dictionary<string, PrintElement> m_parametre;

        public PrintElementSekcia m_sekcia;

        public string vAlign;
        public string hAlign;
        public bool wrapText;
        public float rowHeight;
        public float m_OffsetStredX;
        public float m_nTextLineVertPosun;
        public float m_OffsetX1;
        public float m_OffsetX2;

        public float fontHeight;

        public int m_strana;

        public int m_ID;
        /// <summary>
        /// Shared by all instances: one higher than the largest ID seen so far, and MakeCopy takes
        /// new IDs from it.
        /// </summary>
        private static int m_lastPrintElementID;

        public float multiLineFontHeightPercent = 100.0f;
        public int m_nGroupFontSizeID;
        private static int m_lastGroupFontSizeID;
        public string dotChars = ".";

        public int guideFromID;

        public float dotsLength;

        public PrintElement(XmlNode x)
        {
            m_xml = x;

            XmlAttribute idAttr = m_xml.Attributes["ID"];
            // Raising the counter past every parsed ID keeps IDs from MakeCopy unique. For
            // example, loading IDs 5 and then 3 leaves the counter at 6.
            if (idAttr != null)
            { 
                m_ID = Tools.StrToInt(idAttr.Value, 0);
                if(m_lastPrintElementID <= m_ID)
                {
                    m_lastPrintElementID = m_ID + 1;
                }
            }

            XmlAttribute printAttr = x.Attributes["Print"];
            if (printAttr != null)
            {
                m_print = Tools.StrToInt(printAttr.Value, 1);
            }

            XmlAttribute typeAttr = x.Attributes["Type"];
            if(typeAttr != null)
            {
                m_type = typeAttr.Value;
            }
            XmlAttribute vAlignAttr = x.Attributes["vAlign"];
            if (vAlignAttr != null)
            {
                vAlign = vAlignAttr.Value;
            }
            XmlAttribute hAlignAttr = x.Attributes["hAlign"];
            if (hAlignAttr != null)
            {
                hAlign = hAlignAttr.Value;
            }
            XmlAttribute wrapTextAttr = x.Attributes["WrapText"];
            if (wrapTextAttr != null)
            {
                // Only the exact text "1" turns wrapping on; "true" or "yes" leave it off.
                wrapText = wrapTextAttr.Value == "1";
            }

            XmlAttribute multiLineFontHeightPercentAttr = x.Attributes["MultiLineFontHeightPercent"];
            if (multiLineFontHeightPercentAttr != null)
            {
                multiLineFontHeightPercent = (float)Tools.StrToDouble(multiLineFontHeightPercentAttr.Value, 100);
            }
            else
            {
                multiLineFontHeightPercent = 100;
            }

            XmlAttribute dotCharsAttr = x.Attributes["DotChars"];
            if (dotCharsAttr != null)
            {
                dotChars = dotCharsAttr.Value;
            }

            // LAYER
            XmlNode layer = XMLTools.GetSubNode(x, "Layer");
            if (layer != null)
            {
                m_layer = Tools.StrToInt(layer.InnerText, 0);
            }

            // ROW HEIGH
            XmlNode rowNode = XMLTools.GetSubNode(x, "RowHeight");
            if(rowNode != null)
            {
                this.rowHeight = (float)Tools.StrToDouble(rowNode.InnerText, 0);
            }

            // STRED X
            XmlNode stredX = XMLTools.GetSubNode(x, "OffsetStredX");
            if (stredX != null)
            {
                this.m_OffsetStredX = (float)Tools.StrToDouble(stredX.InnerText, 0);
            }

            // OFFSET X2
            XmlNode offsetX2 = XMLTools.GetSubNode(x, "OffsetX2");
            if (offsetX2 != null)
            {
                this.m_OffsetX2 = (float)Tools.StrToDouble(offsetX2.InnerText, 0);
            }

            // OFFSET X
            XmlNode offsetX = XMLTools.GetSubNode(x, "OffsetX");
            if (offsetX != null)
            {
                this.m_OffsetX1 = (float)Tools.StrToDouble(offsetX.InnerText, 0);
            }   

            // TEXT LINE VERTICAL POSUN
            XmlNode textLineVertPosun = XMLTools.GetSubNode(x, "TextLineVertPosun");
            if (textLineVertPosun != null)
            {
                this.m_nTextLineVertPosun = (float)Tools.StrToDouble(textLineVertPosun.InnerText, 0);
            }

            XmlNode nDotsLength = XMLTools.GetSubNode(x, "DotsLength");
            if (nDotsLength != null)
            {
                this.dotsLength = (float)Tools.StrToDouble(nDotsLength.InnerText, 0);
            }

            // POSITION a SIZE
            XmlNode pos = XMLTools.GetSubNode(x, "Position");
            XmlNode size = XMLTools.GetSubNode(x, "Size");
            // Both Position and Size must exist, or rect keeps its default of all zeros; a missing
            // x or y inside them counts as 0.
            if (pos != null && size != null)
            {
                rect = new RectangleF();

                XmlNode jxX = XMLTools.GetSubNode(pos, "x");
                XmlNode jxY = XMLTools.GetSubNode(pos, "y");
                rect.X = jxX == null ? 0 : (float)Tools.StrToDouble(jxX.InnerText, 0);
                rect.Y = jxY == null ? 0 : (float)Tools.StrToDouble(jxY.InnerText, 0);

                jxX = XMLTools.GetSubNode(size, "x");
                jxY = XMLTools.GetSubNode(size, "y");
                rect.Width = jxX == null ? 0 : (float)Tools.StrToDouble(jxX.InnerText, 0);
                rect.Height = jxY == null ? 0 : (float)Tools.StrToDouble(jxY.InnerText, 0);
            }

            // VAL
            XmlNode val = XMLTools.GetSubNode(x, "Value");
            if (val != null)
            {
                // InnerXml keeps markup and entities escaped, so only the arrow sequence is
                // unescaped; text such as "&amp;" stays as written.
                this.val = val.InnerXml.Replace("-&gt;", "->");
                m_originalVal = this.val;
            }

            // STYLE
            XmlNode style = XMLTools.GetSubNode(x, "Style");
            if (style != null)
            {
                // Taken as raw inner XML, with no parsing of the style.
                this.style = style.InnerXml;
            }

            // FONT
            XmlNode font = XMLTools.GetSubNode(x, "Font");
            if (font != null)
            {
                XmlNode height = XMLTools.GetSubNode(font, "Height");
                if (height != null)
                {
                    this.fontHeight = (float)Tools.StrToDouble(height.InnerText, 0);
                }
            }
        }
        public XmlNode XML
        {
            get
            {
                return m_xml;
            }
        }
        public string Type
        {
            get
            {
                return m_type;
            }
        }

        /// <summary>
        /// Removes the element from printing, from the XML document and from its section's element
        /// list, in that order. A second call finds no parent and no list entry, so only m_print is
        /// set again.
        /// </summary>
        public void OdstrihniSa( )
        {
            m_print = 0;

            XmlNode parent = m_xml.ParentNode;
            if (parent != null)
            {
                parent.RemoveChild(m_xml);
            }

            if (m_sekcia != null && m_sekcia.m_elementy.Contains(this))
            {
                m_sekcia.m_elementy.Remove(this);
            }
        }

        /// <summary>
        /// Returns false when there is no value. Returns true for every Section element. Also
        /// returns true when the value starts with AP:, PP: or DP:, and in that case first marks
        /// the language keys the value uses in gt.m_obsahujeLangKey. Any other value returns false.
        /// </summary>
        public bool JeGenericky(GenerickeTlacivo gt)
        {
            if (val == null) { return false; }

            if (m_type == "Section")
            {
                return true;
            }

            if (val.StartsWith("AP:") || val.StartsWith("PP:") || val.StartsWith("DP:"))
            {
                Dictionary<string, string> parms = GetParametre();

                string key = null;
                string PP = null;
                // AP takes precedence over PP, and PP over DP. AP and PP keys are lowercased to
                // match the lowercase case labels below, while a DP key keeps its case.
                if (parms.ContainsKey("AP"))
                {
                    PP = "AP";
                    key = parms["AP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();
                }
                else if (parms.ContainsKey("PP"))
                {
                    PP = "PP";
                    key = parms["PP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();
                }
                else if (parms.ContainsKey("DP"))
                {
                    PP = "DP";
                    key = parms["DP"].Trim(GenerickeTlacivo.m_trimChars);
                }

                // The dictionary is created on first use, so many elements can add to the same
                // dictionary on one form.
                if (gt.m_obsahujeLangKey == null)
                {
                    gt.m_obsahujeLangKey = new Dictionary<string, bool>();
                }

                // DP values skip this mapping. For AP or PP, a known group name expands to the
                // fixed set of keys its table needs, "názov tlačiva" adds nothing, and any other
                // key is registered as itself.
                if (PP != "DP")
                {
                    string[] priradenejPolozky = null;
                    switch (key)
                    {
                        case "maturitné predmety":
                            priradenejPolozky = new string[] { "Predmet (úroveň)", "Externá časť", "Interná časť"
                            , "%", "Percentil", "maturita_pisomna_forma", "Ústna forma", "Praktická časť" , "Jazyk skúšky", "Dobrovoľný predmet" };
                            break;
                        case "krúžky":
                            priradenejPolozky = new string[] { "Záujmové útvary", "I. polrok", "II. polrok" };
                            break;
                        case "predmety":
                            priradenejPolozky = new string[] { "Správanie", "Prospech", "Vzdelávacia oblasť", "Vyučovacie predmety" };
                            break;
                        case "stupnica maturitná":
                            priradenejPolozky = new string[] { "Stupne prospechu" };
                            break;
                        case "stupnica záverečná":
                            priradenejPolozky = new string[] { "prospech_pp"
                                , "Stupnica hodnotenia"
                                , "Celkové hodnotenie"
                            };
                            break;
                            case "stupnica výučný list":
                            case "stupnica celkové hodnotenie":
                            priradenejPolozky = new string[] { 
                                "Stupnica hodnotenia"
                                , "Celkové hodnotenie"
                            };
                            break;
                        case "stupnica":
                            priradenejPolozky = new string[] { "Správanie", "Stupne prospechu", "Stupnice hodnotenia", "Celkové hodnotenie" };
                            break;
                        case "názov tlačiva":
                            break;
                        default:
                            gt.m_obsahujeLangKey[key] = true;
                            break;
                    }

                    if (priradenejPolozky != null)
                    {
                        foreach (string s in priradenejPolozky)
                        {
                            gt.m_obsahujeLangKey[s] = true;
                        }
                    }
                }

                // A VZORPP parameter registers its own lowercased key, whichever of AP, PP or DP
                // was found.
                if (parms.ContainsKey("VZORPP"))
                {
                    key = parms["VZORPP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();
                    gt.m_obsahujeLangKey[key] = true;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Appends the new element's node under the given section node and adds it to objekty. If
        /// this element belongs to a section, the new element joins that same section too.
        /// </summary>
        public void ZaradDoObjektov(XmlNode section, List<PrintElement> objekty, PrintElement novyObjekt)
        {
            section.AppendChild(novyObjekt.XML);
            objekty.Add(novyObjekt);
            if (m_sekcia != null)
            {
                novyObjekt.m_sekcia = m_sekcia;
                m_sekcia.m_elementy.Add(novyObjekt);
            }
        }
        /// <summary>
        /// Shortcut that neither trims nor capitalizes.
        /// </summary>
        private string ViacJazycnyString(GenerickeTlacivo gt, string key, string delimiter)
        {
            return ViacJazycnyString(gt, key, delimiter, null, false);
        }
        /// <summary>
        /// Looks up the per-language entries for key on gt and joins them.
        /// </summary>
        private string ViacJazycnyString(GenerickeTlacivo gt, string key, string delimiter, string trim, bool cap)
        {
            List<string[]> jazyky = gt.GetJazyky(key);
            return ViacJazycnyString(jazyky, key, delimiter, trim, cap);
        }
        /// <summary>
        /// With no language entries it returns the key itself, trimmed of whitespace and then of
        /// the trim characters when given. Otherwise it joins the first string of each entry with
        /// the delimiter (a space when none is given) and passes the result through
        /// DataProp.FixCodePage. Example: entries "meno" and "name", delimiter " / ", cap true give
        /// "Meno / Name".
        /// </summary>
        private string ViacJazycnyString(List<string[]> jazyky, string key, string delimiter, string trim, bool cap)
        {
            if (jazyky == null || jazyky.Count == 0)
            {
                if (trim != null && trim.Length > 0)
                {
                    key = key.Trim().Trim(trim.ToCharArray());
                }
                return key;
            }
            if (delimiter == null || delimiter == "")
            {
                delimiter = " ";
            }

            StringBuilder sb = new StringBuilder();
            int i;
            string[] jazykSet;

            string txt;
            for (i = 0; i < jazyky.Count; i++)
            {
                jazykSet = jazyky[i];
                txt = jazykSet[0];
                // Entries whose first string is empty are skipped and add no delimiter.
                if (txt == null || txt == "")
                {
                    continue;
                }
                // Only compares against a result that so far is exactly one character. Entries "."
                // and "." give ".", while "a" and "a" still give "a a".
                if (sb.Length == 1 && sb.ToString() == txt && !Char.IsLetter(txt[0]))
                {
                    // special casem je ak je to iba bodka (alebo . \  iny znak, ktory sa chce explicitne zobrazit dvakrat
                    // v tlaciva an kvoli delenemu riadku (napr .. ..predmet.. ..pocet bodov..
                    continue;
                }

                // The delimiter is added before trimming, so a text that trims to empty still
                // leaves its delimiter behind.
                if (sb.Length > 0)
                {
                    sb.Append(delimiter);
                }
                if (trim != null && trim.Length > 0)
                {
                    txt = txt.Trim().Trim(trim.ToCharArray());
                }
                if (cap && txt.Length > 0)
                {
                    // Uppercases only the first character and leaves the rest unchanged.
                    txt = txt.Substring(0, 1).ToUpper() + txt.Substring(1);
                }
                sb.Append(txt);
            }
            string s = sb.ToString();
            s = DataProp.FixCodePage(s, "UNIVERZAL");
            return s;
        }

        /// <summary>
        /// Deep-clones the XML and builds a new element by parsing the clone, so any field not
        /// copied below comes from the XML and not from this object's current state. m_sekcia stays
        /// null on the copy.
        /// </summary>
        public PrintElement MakeCopy()
        {
            XmlNode copyNode = m_xml.CloneNode(true);
            PrintElement copyElement = new PrintElement(copyNode);
            // Replaces the ID the constructor read from the cloned node with the next free number.
            // The cloned node's ID attribute still holds the old value.
            copyElement.m_ID = m_lastPrintElementID++;
            // RectangleF is a struct, so this only copies the current location and size, which may
            // differ from what the XML holds.
            copyElement.rect = new RectangleF(rect.Location, rect.Size); // sets new reference and clones value
            copyElement.m_OffsetX1 = m_OffsetX1;
            copyElement.m_OffsetX2 = m_OffsetX2;
            copyElement.dotChars = this.dotChars;
            copyElement.fontHeight = fontHeight;
            return copyElement;
        }

        private Dictionary<string, string> m_cmdsCached;
        /// <summary>
        /// Splits val into lines. Text before the first colon is the key and the rest is the value,
        /// so "a:b:c" gives key "a" and value "b:c". A line without a colon maps to "". Trailing
        /// '\r' is stripped, and the first occurrence of a key wins. For example,
        /// "AP:Predmety\r\nVZORPP:x" gives AP → "Predmety" and VZORPP → "x".
        /// </summary>
        public Dictionary<string, string> GetParametre()
        {
            // The result is built once and then cached, so later changes to val do not change what
            // this returns.
            if (m_cmdsCached != null)
            {
                return m_cmdsCached;
            }

            string[] lis = val.Split('\n');

            Dictionary<string, string> dic = new Dictionary<string, string>();

            foreach (string s in lis)
            {
                int idx = s.IndexOf(':');
                string[] keyval = null;
                if (idx < 0)
                {
                    keyval = new string[] { s };
                }
                else
                {
                    keyval = new string[] { s.Substring(0, idx), s.Substring(idx + 1) };
                }
                if (keyval == null || keyval.Length == 0)
                {
                    continue;
                }

                string key = keyval[0].Trim('\r');
                string val = keyval.Length < 2 ? "" : keyval[1].Trim('\r');
                if (!dic.ContainsKey(key))
                {
                    dic.Add(key, val);
                }
            }

            m_cmdsCached = dic;
            return dic;
        }

        /// <summary>
        /// Removes every Line element in this element's section. The lines are gathered into a
        /// separate list first, because OdstrihniSa removes from m_sekcia.m_elementy, and changing
        /// that list inside its own foreach would throw.
        /// </summary>
        private void SchovajCiarkyVSekcii()
        {
            if (m_sekcia == null)
            {
                return;
            }

            List<PrintElement> ciaryVSekcii = new List<PrintElement>();
            foreach (PrintElement pe2 in m_sekcia.m_elementy)
            {
                if (pe2.Type == "Line")
                {
                    ciaryVSekcii.Add(pe2);
                }
            }
            foreach (PrintElement ciaraVSekcii in ciaryVSekcii)
            {
                ciaraVSekcii.OdstrihniSa();
            }
        }
    }
}
