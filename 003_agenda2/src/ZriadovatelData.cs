/*
 * Provides a fixed static catalog of keyed data sets, each with a description and a per-key send
 * flag kept as a database setting. Entries are found by index through GetAt or by key through Get.
 * GetOdosielat reads the setting "poslat_zriad_" plus the key, and SetOdosielat writes "true" or
 * "false" under the same name.
 */
namespace agenda2
{
  public class ZriadovatelData
  {
    private string m_key;
    private string m_text;
    private bool m_defaultOdosielat;

    public ZriadovatelData(string key, string text)
    {
      m_key = key;
      m_text = text;
      m_defaultOdosielat = true;
    }

    public string Key { get { return m_key; } }
    public string Text { get { return m_text; } }

    public static int Count { get { return m_data.Length; } }
    public static ZriadovatelData GetAt(int index)
    {
      return m_data[index];
    }
    public static ZriadovatelData Get(string key)
    {
      // This is a linear search by key that returns null when no entry matches.
      foreach (ZriadovatelData data in m_data)
        if (data.Key == key)
          return data;

      return null;
    }

    public bool GetOdosielat(MainForm m_Form) {

      string val=m_Form.m_DataManag.GetDBSetting("poslat_zriad_" + m_key, false);
      // The default is true for every entry, so any stored value other than "false", including an
      // unset one, means send.
      if (m_defaultOdosielat)
        return (val != "false");
      else
        return (val == "true");

    }
    public void SetOdosielat(MainForm m_Form, bool odosielat, bool saveImmediately)
    {
      m_Form.m_DataManag.SetDBSetting("poslat_zriad_" + m_key, (odosielat ? "true" : "false"), false, saveImmediately);
    }

		/// <summary>
		/// The array order fixes the GetAt indices, and Count is 9.
		/// </summary>
		static private ZriadovatelData[] m_data= {      new ZriadovatelData("odbor", "Zoznam odborov a zameraní (kód, názov, počty žiakov v jednotlivých ročníkoch)")
      ,new ZriadovatelData("kruzok", "Zoznam krúžkov (názov, počet žiakov)")
      ,new ZriadovatelData("ucebna", "Zoznam učební (typ, názov, kapacita, m², m³)")
      ,new ZriadovatelData("ucitel", "Zoznam zamestnancov (typ zamestanca, platová trieda - žiadne meno, ani identifikácia)")
      ,new ZriadovatelData("student", "Zoznam žiakov (meno, priezvisko, ročník, dátum narodenia)")
      ,new ZriadovatelData("obec", "Štatistika trvalého pobytu žiakov (okres, obec, počet žiakov)")
      ,new ZriadovatelData("ucebnyPlan", "Učebné plány (názov učebného plánu, počet tried, žiakov)")
      ,new ZriadovatelData("register", "Register žiakov")
      ,new ZriadovatelData("registerUcitelov", "Register učiteľov")
    };
  }
}
