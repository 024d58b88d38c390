namespace MainTools
{
	/// <summary>
	/// Polozka combo / list boxu: zobrazeny text a k nemu ciselna hodnota (napr. ID) alebo textovy udaj.
	/// </summary>
	public class ComboItem
	{
		public int m_Value;
		public string m_Data;
		public string m_Text;

		public ComboItem()
		{
			m_Value = 0;
			m_Data = "";
			m_Text = "";
		}

		public ComboItem(int value, string text)
		{
			m_Value = value;
			m_Data = value.ToString();
			m_Text = text;
		}

		public ComboItem(string data, string text)
		{
			m_Value = 0;
			m_Data = data;
			m_Text = text;
		}

		public int mValue
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		public string mData
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		public string mText
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		// combo zobrazuje text polozky
		public override string ToString()
		{
			return m_Text == null ? "" : m_Text;
		}
	}
}
