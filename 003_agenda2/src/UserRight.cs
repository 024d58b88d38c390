/*
 * Holds one user right: its UserRights.RightTypes value, a string form, display text, an image
 * index, a back color and three flags. Each constructor forwards to Init, so the shorter ones set
 * the flags they don't take to false. After construction only PoradoveCislo can be changed, along
 * with the two public fields.
 */
using System.Drawing;

namespace agenda2
{
	public class UserRight
	{
		private UserRights.RightTypes m_RightTypeID;
		private string m_RightTypeString;
		private string m_Text;
		/// <summary>
		/// Init never sets this, so it stays 0 until the PoradoveCislo setter is called.
		/// </summary>
		private int m_poradoveCislo;
		public int m_imageIndex;
		public Color m_backColor;
		private bool m_tykaSaTriedy = false;
		private bool m_tykaSaPredmetu = false;
		private bool m_tykaSaIneho = false;

	    public UserRight(UserRights.RightTypes RightTypeID, 
			string RightTypeString, string Text, 
			string imageIndexString, Color backColor)
		{			
			// Passes false for all three flags.
			Init(RightTypeID, RightTypeString, Text,
					imageIndexString, backColor, 
					false, false, false);
		}

		public UserRight(UserRights.RightTypes RightTypeID, 
			string RightTypeString, string Text, 
			string imageIndexString, Color backColor,
			bool tykaSaTriedy,
			bool tykaSaPredmetu)
		{
			// Passes false for the third flag, m_tykaSaIneho.
			Init(RightTypeID, RightTypeString, Text,
					imageIndexString, backColor, 
					tykaSaTriedy, tykaSaPredmetu, false);
		}


		public UserRight(UserRights.RightTypes RightTypeID, 
			string RightTypeString, string Text, 
			string imageIndexString, Color backColor,
			bool tykaSaTriedy,
			bool tykaSaPredmetu, bool tykaSaIneho)
		{
			Init(RightTypeID, RightTypeString, Text,
				imageIndexString, backColor, 
				tykaSaTriedy, tykaSaPredmetu, tykaSaIneho);
		}

		private void Init(UserRights.RightTypes RightTypeID, 
			string RightTypeString, string Text, 
			string imageIndexString, Color backColor,
			bool tykaSaTriedy,
			bool tykaSaPredmetu, bool tykaSaIneho)
		{
			m_RightTypeID = RightTypeID;
			m_RightTypeString = RightTypeString;
			m_Text = Text;
			// The string is turned into an int once, here, through MainForm.GetImageIndex, and
			// only that int is kept.
			m_imageIndex = MainForm.GetImageIndex(imageIndexString);
			m_backColor = backColor; 
			m_tykaSaTriedy = tykaSaTriedy;
			m_tykaSaPredmetu = tykaSaPredmetu;
			m_tykaSaIneho = tykaSaIneho;
		}
		
		public UserRights.RightTypes RightTypeID
		{
			get { return m_RightTypeID; }
		}

		public string Text
		{
			get { return m_Text; }
		}

		/// <summary>
		/// Returns the string passed to the constructor as it was given.
		/// </summary>
		public string DeprecatedRightTypeString
		{
			get { return m_RightTypeString; }
		}

		public int PoradoveCislo
		{
			get { return m_poradoveCislo;}
			set { m_poradoveCislo = value; }
		}

		public bool TykaSaTriedy
		{
			get { return m_tykaSaTriedy; }
		}

		public bool TykaSaPredmetu
		{
			get { return m_tykaSaPredmetu; }
		}

		public bool TykaSaIneho
		{
			get { return m_tykaSaIneho; }
		}
	}
}
