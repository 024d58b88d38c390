/*
 * Models one entry inside a group: it stores a key, display text, image name and visible and
 * enabled flags, and mirrors changes of text, visibility and enabled state onto a DotNetBar
 * ButtonX once one is stored in the public m_control field. Until a button is assigned, setters
 * only update the fields, and values set earlier are not pushed to a button assigned later by
 * anything in this class.
 */
using System;

namespace agenda2
{
    public class HLPPolozka
    {
        private string m_key;
        private string m_text;
        private HLPSkupina m_skupina;
        private string m_image;

        /// <summary>
        /// Holds the UI object bound to this entry; the setters below act on it only when it is a
        /// ButtonX.
        /// </summary>
        public object m_control = null;

        private bool m_visible = true;
        private bool m_enabled = true;

        /// <summary>
        /// Registers the new entry in the group's m_polozky list as a side effect, so creating the
        /// same entry twice adds it twice, and a null group throws when its list is accessed.
        /// </summary>
        public HLPPolozka(HLPSkupina skupina, String key, String text, String image)
        {
            m_key = key;
            m_text = text;
            m_image = image;
            m_skupina = skupina;
            skupina.m_polozky.Add(this);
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
                // The type test also rules out null, so a missing control or one of another type
                // leaves only the stored text changed.
                if (m_control != null && m_control is DevComponents.DotNetBar.ButtonX)
                {
                    DevComponents.DotNetBar.ButtonX tlacitko = ((DevComponents.DotNetBar.ButtonX)m_control);
                    tlacitko.Text = m_text;
                }
            }
            get { return m_text; }
        }

        public bool Visible
        {
            set
            {
                // The field is updated before the button, so the getter reflects the new value
                // even when no button is bound.
                m_visible = value;
                if (m_control != null && m_control is DevComponents.DotNetBar.ButtonX)
                {
                    DevComponents.DotNetBar.ButtonX tlacitko = ((DevComponents.DotNetBar.ButtonX)m_control);
                    tlacitko.Visible = value;
                }
            }
            get { return m_visible; }
        }

        public bool Enabled
        {
            set
            {
                // Enabled follows the same pattern as Visible: store first, then copy onto a bound
                // ButtonX.
                m_enabled = value;
                if (m_control != null && m_control is DevComponents.DotNetBar.ButtonX)
                {
                    DevComponents.DotNetBar.ButtonX tlacitko = ((DevComponents.DotNetBar.ButtonX)m_control);
                    tlacitko.Enabled = value;
                }
            }
            get { return m_enabled; }
        }

        public String Image
        {
            get { return m_image; }
        }
    }
}
