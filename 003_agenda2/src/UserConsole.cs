using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace agenda2
{
    /// <summary>
    /// Summary description for UserConsole.
    /// </summary>
    public class UserConsole
    {
        /// <summary>
        /// The comments give the colour and weight each style is displayed with.
        /// </summary>
        public enum Styl
        {
            NORMALNE, // => čiernou farbou
            TROCHU_ZVYRAZNIT, // => čiernou + tučným
            VELMI_ZVYRAZNIT, // => sýto červenou + tučným
        }
        /// <summary>
        /// m_list keeps messages in display order, and m_messages maps each distinct text to its
        /// style. The same text can sit in m_list more than once if it is added again with ibaNove
        /// false.
        /// </summary>
        private List<String> m_list;
        private Dictionary<String, Styl> m_messages;
        private MainForm m_Form;

        public void Add(String newStr)
        {
            Add(newStr, true, Styl.NORMALNE, false);
        }

        public void Add(String newStr, Styl styl)
        {
            Add(newStr, true, styl, false);
        }

        public void Add(String newStr, bool ibaNove, Styl styl, bool naZaciatok)
        {
            // With ibaNove a text already present is ignored entirely: its style is not updated
            // and it is not listed again. Without it the style is overwritten and the text is
            // added once more.
            if (m_messages.ContainsKey(newStr)) {
                if (ibaNove) {
                    return;
                }
            }
            m_messages[newStr] = styl;
            if (naZaciatok) {
                // naZaciatok puts the message at the front of the list instead of the end.
                m_list.Insert(0, newStr);
            } else {
                m_list.Add(newStr);
            }
        }

        public void Add(MainDataSet.StudentRow r, String newStr)
        {
            Add(m_Form.m_DataFormat.GetStudentNameFull(r) + ", " + newStr);
        }

        /// <summary>
        /// Funguje synchronne, t.j. pozastavi sa na jej dialogu
        /// az kym neodpovie pouzivatel, vhodne pre zobrazenie na konci
        /// katedrovych akcii, ktore neprebehnu bez odozvy.
        /// </summary>
        public void Show()
        {
            if (m_list.Count == 0) {
                return;
            }

            // list nie je prazdny
            ReportConsole rc = new ReportConsole(m_Form, true);
            rc.Edit(null, false);
            rc.Focus();
        }

        /// <summary>
        /// zobrazi okno.
        /// @return JE MODALNE - pockajte na odpoved pouzivatela.
        /// </summary>
        public DialogResult ShowModally(String buttonClose, bool buttonZrusit)
        {
            return ShowModally(buttonClose, buttonZrusit, null);
        }

        /// <summary>
        /// zobrazi okno.
        /// @return JE MODALNE - pockajte na odpoved pouzivatela.
        /// </summary>
        public DialogResult ShowModally(String buttonClose, bool buttonZrusit,
                String title)
        {
            // ked je prazny, tak nic nevypisuje
            if (m_list.Count == 0) {
                return DialogResult.OK;
            }

            // list nie je prazdny
            ReportConsole rc = new ReportConsole(m_Form, true);
            if (title != null) {
                rc.Text = title;
            }
            return rc.Edit(buttonClose, buttonZrusit);
        }

        /**
         * zobrazi modalne Oznamenia s moznostou ulozenia do CSV suboru.
         **/
        public void ShowAndSaveDialog(string nadpis)
        {
            // The report goes through the form's shared console rather than this instance, so the
            // messages saved below come from that console as well.
            DialogResult dr = m_Form.m_UserConsole.ShowModally(
                "Uložiť", true, nadpis);
            // !!!OK == "Urob (stale poslednu) akciu"
            // !!!Zrušiť == "Nerob nic, rovno odist"
            if (dr == DialogResult.Cancel) {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.DefaultExt = "txt";
            sfd.FileName = "zoznam_hlaseni";
            sfd.Title = "Súbor do ktorého sa má zapísať zoznam hlásení";
            DialogResult result = sfd.ShowDialog(m_Form);
            if (result != DialogResult.OK) {
                return;
            }
            // hlasenia v kodovani windows-1250
            int pocet = m_Form.m_UserConsole.Count();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < pocet; i ++) {
                sb.Append(m_Form.m_UserConsole.Get(i));
                sb.Append("\r\n");
            }
            string s = sb.ToString();
            byte[] fileBytes = System.Text.Encoding.GetEncoding(1250).GetBytes(s);

            try {
                // Any exception from opening or writing the file is turned into a single message
                // telling the user the file may be in use. The stream is disposed even if Write
                // throws.
                using (System.IO.Stream p = sfd.OpenFile()) {
                    p.Write(fileBytes, 0, fileBytes.Length);
                    p.Close();
                }
            } catch (Exception) {
                evberaMessageBox.Show("Nepodarilo sa otvoriť súbor. Skontrolujte, či ho práve nepoužíva iná aplikácia.", "evbeRa Agenda - Oznam");
            }
        }

        // -- obarvene reporty v ramci formu --
        /// <summary>
        /// čiernou farbou <=== NORMALNE
        /// čiernou + tučným <=== TROCHU_ZVYRAZNIT
        /// sýto červenou + tučným <=== VELMI_ZVYRAZNIT
        /// </summary>
        public String Get(int i)
        {
            return m_list[i];
        }

        /// <summary>
        /// Unknown texts default to NORMALNE, so a missing key never throws.
        /// </summary>
        public Styl GetStyl(String s) // String je klúč do ZoznamHlaseni
        {
            if (m_messages.ContainsKey(s)) {
                return m_messages[s];
            } else {
                return Styl.NORMALNE;
            }
        }

        /// <summary>
        /// Both collections are cleared together, keeping the list and the style map consistent.
        /// </summary>
        public void Clear()
        {
            m_list.Clear();
            m_messages.Clear();
        }

        public int Count()
        {
            return m_list.Count;
        }

        public UserConsole(MainForm aForm)
        {
            m_list = new List<String>();
            m_messages = new Dictionary<String, Styl>();
            m_Form = aForm;
        }
    } // class
} // namespace
