namespace agenda2
{
	/// <summary>
	/// Summary description for ComboDef.
	/// </summary>
	public class ComboDef
	{
		public string m_Name;
		public string m_Table;		// Nazov zdrojovej tabulky		
		public string m_TableID;	// Nazov ID pola v zdrojovej tabulke
		public string m_TableShowField; // Formula, ktorou sa vytvara pole jDisplay
		public string[] m_Col;		// Nazvy stlpcov
		private string[] m_ColCaption;	// Popisy stlpcov
		public int[] m_ColW;	// Sirky stlpcov
		private bool[] m_Visible; // Ktore stlpce su viditelne
		private bool m_Filtered;
		public ComboDef(string name,string table, string tableID, string tableShowField)
		{
			m_Name=name;
			m_Table=table;
			m_TableID=tableID;
			m_TableShowField=tableShowField;
		}
		/// <summary>
		/// Falls back to the raw column name when no caption exists for that index, and to an empty
		/// string when the index is past both arrays.
		/// </summary>
		public string GetColumnCaption(int i)
		{
			if((m_ColCaption!=null)&&(m_ColCaption.Length>i))
				return m_ColCaption[i];
			else if(m_Col.Length>i)
				return m_Col[i];
			return "";
		}
		public void SetColumnsCaption(string[] captions)
		{ m_ColCaption=captions; }
		/// <summary>
		/// Returns 0 for a missing width rather than failing, so callers get a zero width for unset
		/// columns.
		/// </summary>
		public int GetColumnWidth(int i)
		{
			if((m_ColW!=null)&&(m_ColW.Length>i))
				return m_ColW[i];
			return 0;
		}
		/// <summary>
		/// With no visibility array set, a column counts as visible exactly when it has a caption,
		/// so setting captions alone shows those columns.
		/// </summary>
		public bool IsColumnVisible(int i)
		{
			if(m_Visible!=null)
				return (m_Visible.Length>i) && m_Visible[i];
			
			if(m_ColCaption==null)
				return false;
			else
				return m_ColCaption.Length>i;
		}
		public void SetColumnsVisible(bool[] visible)
		{ m_Visible=visible; }
		public bool Filtered
		{
			get
			{ return m_Filtered; }
			set
			{ m_Filtered=value;	}
		}
	}
}
