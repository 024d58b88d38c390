/*
 * Models a named group of entries: it keeps a key, title text and visible and expanded flags, and
 * forwards changes of title, visibility and expansion to a DotNetBar ExpandablePanel held in the
 * public m_control field. Its entry list starts empty and is filled by HLPPolozka constructors,
 * each of which appends itself. If the control is null or not an ExpandablePanel, the setters only
 * store the value.
 */
using System;
using System.Collections;

namespace agenda2
{
    public class HLPSkupina
    {
        private string m_key;
        private string m_text;
        /// <summary>
        /// Starts false, so a new group reports itself collapsed until Expanded is set.
        /// </summary>
        private bool m_expanded;

        /// <summary>
        /// Entries are appended in creation order by HLPPolozka's constructor; nothing here checks
        /// for duplicates or removes entries.
        /// </summary>
        public ArrayList m_polozky;
        /// <summary>
        /// Only an ExpandablePanel stored here receives the title, visibility and expansion changes
        /// below.
        /// </summary>
        public object m_control = null;

        private bool m_visible = true;

        public HLPSkupina(String key, String text)
        {
            m_key = key;
            m_text = text;
            m_polozky = new ArrayList();
        }

        public String Key
        {
            get { return m_key; }
        }

        public String Text
        {
            set
            {
                m_text = value;
                if (m_control != null && m_control is DevComponents.DotNetBar.ExpandablePanel)
                {
                    DevComponents.DotNetBar.ExpandablePanel panel = ((DevComponents.DotNetBar.ExpandablePanel)m_control);
                    panel.TitleText = m_text;
                }
            }
            get { return m_text; }
        }

        public bool Visible
        {
            set
            {
                m_visible = value;
                if (m_control != null && m_control is DevComponents.DotNetBar.ExpandablePanel)
                {
                    DevComponents.DotNetBar.ExpandablePanel panel = ((DevComponents.DotNetBar.ExpandablePanel)m_control);
                    panel.Visible = value;
                }
            }
            get { return m_visible; }
        }

        public bool Expanded
        {
            set
            {
                // Setting Expanded stores the flag and, with a bound panel, expands or collapses
                // that panel to match.
                m_expanded = value;
                if (m_control != null && m_control is DevComponents.DotNetBar.ExpandablePanel)
                {
                    DevComponents.DotNetBar.ExpandablePanel panel = ((DevComponents.DotNetBar.ExpandablePanel)m_control);
                    panel.Expanded = value;
                }
            }
            get { return m_expanded; }
        }
    }
}
