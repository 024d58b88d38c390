/*
 * Reads saved values from an XmlDocument into WinForms and calendar controls, and builds, walks
 * and serializes XML nodes. Each load helper looks up the first element with the given tag name
 * and leaves the control unchanged when no such element exists. DateTimeLoad and IntLoad are the
 * exceptions: they have no such check. ControlsHelper writes a tag and text pair that the load
 * helpers can later read back. NacitajString turns raw text, which may carry a byte order mark or
 * lack a declaration, into its first content node.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace agenda2
{
	public class XMLTools
	{

        #region +++++ XML GUI ++++++++
        public static void ComboBoxLoadHelper(string control, System.Windows.Forms.ComboBox comboBox, XmlDocument doc)
        {
            // GetElementsByTagName searches the whole document, not just one level, so a tag name
            // reused elsewhere may be the one found.
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0)
            {
                // int.Parse throws on non-numeric text, and the ComboBox throws if the index is
                // outside its item range.
                comboBox.SelectedIndex = int.Parse(nodeList[0].InnerText);                
            }
        }

        public static void CalendarComboLoadHelper(string control, Janus.Windows.CalendarCombo.CalendarCombo calendar, XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0) {
                calendar.Value = MainTools.Tools.ParseDateTime(nodeList[0].InnerText);
            }
        }

        /// <summary>
        /// There is no count check, so a missing tag gives a null list item and the InnerText
        /// access throws.
        /// </summary>
        public static DateTime DateTimeLoad(string control, XmlDocument doc) {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            return MainTools.Tools.ParseDateTime(nodeList[0].InnerText);
        }

        public static int IntLoad(string control, XmlDocument doc) {
            XmlNodeList nl = doc.GetElementsByTagName(control);
            return int.Parse(nl[0].InnerText);
        }

        public static void NumericUpDownLoadHelper(string control, System.Windows.Forms.NumericUpDown numeric, XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0)
            {
                decimal num = decimal.Parse(nodeList[0].InnerText);
                // Values are clamped because setting Value outside its bounds throws. For example,
                // with a range of 0 to 100, a stored "150" loads as 100.
                if (num < numeric.Minimum) { num = numeric.Minimum; }
                if (num > numeric.Maximum) { num = numeric.Maximum; }
                numeric.Value = num;                
            }
        }

        public static void CheckBoxLoadHelper(string control, System.Windows.Forms.CheckBox checkbox, XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0)
            {
                // Only the exact text "a" checks the box. Any other text, including empty text,
                // clears it.
                checkbox.Checked = (nodeList[0].InnerText == "a");                
            }
        }

        public static void RadioLoadHelper(string control, System.Windows.Forms.RadioButton radio, XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0)
            {
                radio.Checked = (nodeList[0].InnerText == "a");                
            }
        }
        public static void TextBoxLoadHelper(string control, System.Windows.Forms.TextBox textbox, XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0)
            {
                textbox.Text = nodeList[0].InnerText;
            }
        }

        public static void ButtonColorLoadHelper(string control, Button btn, XmlDocument doc) {
            XmlNodeList nodeList = doc.GetElementsByTagName(control);
            if (nodeList.Count > 0)
            {
                btn.BackColor = MainTools.Tools.ColorFromHTML(nodeList[0].InnerText);
            }
        }

        /// <summary>
        /// Hashtable.Add throws on a key it already holds, so each control name can be registered
        /// only once per table.
        /// </summary>
        public static XmlElement ControlsHelper(string val, string control, Hashtable controls, XmlNode root, XmlDocument doc)
        {
            controls.Add(control, val);
            return ControlsHelper(val, control, root, doc);            
        }

        public static XmlElement ControlsHelper(string val, string control, XmlNode root, XmlDocument doc)
        {
            // The new element is appended after any existing ones. Saving the same name twice
            // leaves two siblings, and the load helpers read only the first.
            XmlElement elem = doc.CreateElement(control);
            elem.InnerText = val;
            root.AppendChild(elem);
            return elem;
        }

        #endregion

		/// <summary>
		/// Only direct children are searched, and the first one whose Name matches is returned.
		/// </summary>
		public static XmlNode GetSubNode(XmlNode xml, string name) {
			for (XmlNode n = xml.FirstChild; n != null; n = n.NextSibling) {
				if (n.Name == name) {
					return n;
				}
			}
			return null;
		}

		public static XmlNode AddAttribute(XmlDocument doc, XmlNode xml, string attr, string val) {
			XmlAttribute a = doc.CreateAttribute(attr);
			a.Value=val;
			xml.Attributes.Append(a);
			return a;
		}

		public static XmlNode AddSubNode(XmlDocument doc, XmlNode xml, string name) {
			XmlNode subnode = doc.CreateElement(name);
			xml.AppendChild(subnode);
			return subnode;
		}

		public static string XmlDocument2String(XmlDocument doc) {
			return XmlDocument2String(doc, Formatting.Indented);
		}

		public static string XmlDocument2String(XmlDocument doc, Formatting formatting) {
			StringWriter writer = new StringWriter();
			XmlTextWriter xmlwriter = new XmlTextWriter(writer);
			xmlwriter.Formatting = formatting;
			// WriteContentTo writes the document's children, including any declaration. Close
			// flushes the writer before the text is read back.
			doc.WriteContentTo(xmlwriter);
			xmlwriter.Close();
			return writer.ToString();
		}

		public static XmlNode NacitajString(String str) {
			if ((str == null) || (str.Length == 0)) {//ak je string.empty tak nic nenacitaj
				return null;
			}
			// These three chars are a UTF-8 byte order mark read one char per byte. Because the
			// check needs a length above 3, a string of exactly these chars is left as is.
			if ((str.Length > 3) && (str[0] == (char)0xEF) && (str[1] == (char)0xBB) && (str[2] == (char)0xBF)) {
				str = str.Substring(3);
			}
			str = str.Trim();
			// Any text that already starts with "<?" gets no declaration, even if it is some other
			// processing instruction.
			if (!str.StartsWith("<?")) {
				str = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + "\r\n" + str;
			}
			XmlDocument xmldoc = new XmlDocument();
			// LoadXml throws XmlException on malformed text.
			xmldoc.LoadXml(str);
			if (xmldoc.ChildNodes.Count > 0) {
				XmlNode retval = null;
				// The loop skips the declaration and whitespace, then returns the next node, such
				// as a comment or the root element. It returns null if nothing else follows.
				for (retval = xmldoc.FirstChild;
					(retval != null) && ((retval.NodeType == XmlNodeType.XmlDeclaration) || (retval.NodeType == XmlNodeType.Whitespace));
					retval = retval.NextSibling
					) ;
				return retval;
			}
			return null;
		}

	}

}
