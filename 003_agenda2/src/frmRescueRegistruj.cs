/*
 * Builds, previews and uploads a school's registration. RegistrujSkolu is the entry point: it
 * checks the address, creates the dialog and must call PripravUdaje before ShowDialog.
 * PripravUdaje reads the school, its classes and its students through the data manager. It runs
 * every phone field through RozmenCisla, UpravCislo and JeDobreCislo, then produces two results:
 * an RTF summary for the read-only text box and a list of post fields. The main post field is an
 * XML payload, signed with an MD5 digest. Only when the user accepts does RegistrujSkolu upload
 * that list and interpret the XML reply.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Modal dialog whose text box shows what will be sent. Its OK result is the user's consent to
	/// upload the fields prepared by PripravUdaje.
	/// </summary>
	public class frmRescueRegistruj : System.Windows.Forms.Form
	{
    /// <summary>
    /// Owning main form. It supplies the data manager, the dataset and the student filter used
    /// while preparing data.
    /// </summary>
    MainForm m_Form;
    /// <summary>
    /// Students counted as real in visible classes, set by PripravUdaje. RegistrujSkolu refuses to
    /// show the dialog when it is zero.
    /// </summary>
    public int m_pocetZiakov;

    System.Windows.Forms.RichTextBox infotext;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;

		private System.ComponentModel.Container components = null;
    private System.Windows.Forms.LinkLabel linkPomoc;
    private ArrayList m_postValues;
    /// <summary>
    /// Post names whose values are concatenated, in exactly this order, before hashing. The order
    /// of this array decides the signature, not the order in which fields were added to the list.
    /// </summary>
    private string[] m_postsToHash = new string[] { "DATA", "KOD", "VERZIA", "DATUM" };

    public frmRescueRegistruj(MainForm aForm)
		{
			m_Form = aForm;
			// Colors are assigned only after InitializeComponent, because the buttons and the text
			// box do not exist before it runs.
			InitializeComponent();
      //
      btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
      btnOK.BackColor = AgendaDialog.FarbaDialogButton;
      //
      this.BackColor = AgendaDialog.FarbaDialogBackground;
      infotext.BackColor = AgendaDialog.FarbaDialogBackground;
      //		
    }

    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        // Detaches the handler that InitializeComponent attached, before the components are
        // released.
        linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRescueRegistruj));
			this.infotext = new System.Windows.Forms.RichTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// infotext
			// 
			this.infotext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.infotext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.infotext.Location = new System.Drawing.Point(16, 16);
			this.infotext.Name = "infotext";
			this.infotext.ReadOnly = true;
			this.infotext.Size = new System.Drawing.Size(552, 462);
			this.infotext.TabIndex = 0;
			this.infotext.Text = "Pripravené údaje";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(496, 488);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(216, 488);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(264, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK - chceme odoslať registráciu s týmito údajmi";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPomoc.Location = new System.Drawing.Point(16, 491);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(64, 16);
			this.linkPomoc.TabIndex = 3;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.Visible = false;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// frmRescueRegistruj
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(584, 518);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.infotext);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 230);
			this.Name = "frmRescueRegistruj";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registrácia školy do projektu Chráňme naše deti";
			this.ResumeLayout(false);

		}
    #endregion

    /// <summary>
    /// Splits one phone field into cleaned, valid numbers. Null or blank input gives null;
    /// otherwise the result may be an empty list. Example: "mama: 0905 123 456, otec 0911-222" is
    /// first cleaned as a whole to "0905123456,otec0911-222". It is split on ',' and ';', and each
    /// piece is cleaned again, so "otec0911-222" becomes "0911-222". Both pieces pass JeDobreCislo.
    /// </summary>
    public static List<string> RozmenCisla(string tel)
    {
      if (tel == null || tel.Trim() == "")
      {
        return null;
      }
      // Cleaning the whole string first removes spaces and leading labels. Cleaning each piece
      // afterwards removes labels that sit between the separators.
      tel = UpravCislo(tel);
      string[] cisla;
      List<string> lret;

      cisla = tel.Split(new char[] { ',', ';' } );
      lret = new List<string>();
      
      foreach (string ktel in cisla)
      {
        string tel2;
        tel2 = UpravCislo(ktel);
        if (JeDobreCislo(tel2))
        {
          lret.Add(tel2);
        }
      }
      return lret;
    }

    /// <summary>
    /// Normalizes one number. It removes all spaces, then repeatedly strips letters, ':' and '-'
    /// from the front, and letters and '-' from the end, until neither end changes. Characters
    /// inside the number, such as '-' in "0911-222", are kept.
    /// </summary>
    public static string UpravCislo(string tel)
    {
      tel = tel.Trim();
      tel = tel.Replace(" ", "");
      // The loop ends at the first pass where neither end can be stripped. It also stops when the
      // string becomes empty, so empty input returns "".
      while (tel.Length > 0)
      {
        if (char.IsLetter(tel, 0) || 
            tel[0] == ':' || tel[0] == '-')
        {
          tel = tel.Substring(1);
          continue;
        }
        if (char.IsLetter(tel, tel.Length - 1) ||
            tel[tel.Length - 1] == '-')
        {
          tel = tel.Substring(0, tel.Length - 1);
          continue;
        }
        break;
      }
      // niektore cisla nemaju uvodnu nulu
      bool bAllDigits = true;
      for (int i = 0; i < tel.Length; i++)
      {
        if (!char.IsDigit(tel, i))
        {
          bAllDigits = false;
          break;
        }
      }
      // Nine all-digit characters starting with '9' get a leading zero, for example "905123456"
      // becomes "0905123456". The same input with any non-digit is left unchanged.
      if (tel.Length == 9 && tel[0] == '9')
      {
        if (bAllDigits)
        {
          tel = "0" + tel;
        }
      }
      //
      return tel;
    }

    /// <summary>
    /// Accepts a number only if, after trimming, it has 5 to 15 characters and contains no ',' or
    /// ';'. For example "112" is rejected and "0911-222" is accepted.
    /// </summary>
    public static bool JeDobreCislo(string tel)
    {
      tel = tel.Trim();
      if (tel.Length < 5)
      {
        return false;
      }
      if (tel.IndexOfAny(new char[] { ',', ';' }) >= 0)
      {
        return false;
      }
      if (tel.Length > 15)
      {
        return false;
      }
      // je to validne cislo
      return true;
    }

    /// <summary>
    /// Writes one &lt;tel&gt; child per distinct number. The list passed in is shuffled in place
    /// first, so the caller later sees it in the new order.
    /// </summary>
    private void ZapisCisla(XmlDocument doc, XmlNode xml, ArrayList cisla)
    {
      // miesanie kvoli privatnosti
      Random rnd = new Random();
      // Makes Count*5 swaps. Step i swaps position i % Count with a random position. A one-element
      // list only ever swaps with itself, and an empty list skips the loop.
      for (int i = 0; i < cisla.Count * 5; i++)
      {
        int pos1 = rnd.Next(0, 10 * cisla.Count - 1) % cisla.Count;
        int pos2 = i % cisla.Count;

        object o = cisla[pos1];
        cisla[pos1] = cisla[pos2];
        cisla[pos2] = o;
      }
      //
      Hashtable hash = new Hashtable();
      foreach (string tel in cisla)
      {
        if (!hash.ContainsKey(tel))
        {// ak je to cislo uz odoslane, neodosielame ho druhykrat     
          hash.Add(tel, true);
          XMLTools.AddSubNode(doc, xml, "tel").InnerText = tel;
        }
      }
    }

    /// <summary>
    /// Appends a label and a comma-separated list, ending with an RTF paragraph mark. Items are
    /// either number strings or student rows, which are shown as first name and surname.
    /// </summary>
    void HlaskaZoznam(StringBuilder sb, string hlaska, ArrayList ziaci)
    {
      sb.Append(hlaska);
      bool bFirst = true;
      foreach(object oziak in ziaci)
      {
        string sziak = "";
        if (oziak is string)
        {// je to telefonne cislo
          sziak = (string)oziak;
        }
        else
        {// je to ziak
          MainDataSet.StudentRow ziakRow = (MainDataSet.StudentRow)oziak;
          sziak = ziakRow["p_meno"].ToString() + " " + ziakRow["p_priezvisko"].ToString();
        }
        //
        if (bFirst)
        {
          bFirst = false;
        }
        else
        {
          sb.Append(", ");
        }
        sb.Append(sziak);
      }
      sb.Append(@"\par ");
    }
    /// <summary>
    /// Must run before the dialog is shown. It fills m_pocetZiakov, the RTF text and m_postValues,
    /// and it enables the OK button.
    /// </summary>
    public void PripravUdaje()
    {
      m_pocetZiakov = 0;
      bool bNejakyNeRegistrovany = false;

      ArrayList postValuesAndPostName = new ArrayList();

      // Loads students, classes, teachers and titles into the data manager before any of them are
      // read below.
      m_Form.m_DataManag.FillStudentWithExtra();
      m_Form.m_DataManag.FillTrieda();
      m_Form.m_DataManag.FillUcitelia();
      m_Form.m_DataManag.FillSimple("Titul");

      string meno_skoly = m_Form.m_DataManag.GetAskValue("Meno školy").Trim();
      string adresa = m_Form.m_DataManag.GetAskValue("Ulica").Trim();
      string miesto = m_Form.m_DataManag.GetAskValue("Miesto").Trim();
      string psc = m_Form.m_DataManag.GetAskValue("PSC").Trim();

      // Example: street "Hlavná 1", PSC "01001" and place "Žilina" give "Hlavná 1, 01001 Žilina".
      adresa = adresa + ", " + psc + " " + miesto;

      XmlDocument xmlOdosielane = new XmlDocument();
      XmlNode xmlRoot = XMLTools.AddSubNode(xmlOdosielane, xmlOdosielane, "rescue");

      XmlNode xmlSkola = XMLTools.AddSubNode(xmlOdosielane, xmlRoot, "skola");
      XMLTools.AddSubNode(xmlOdosielane, xmlSkola, "meno").InnerText = meno_skoly;
      XMLTools.AddSubNode(xmlOdosielane, xmlSkola, "adresa").InnerText = adresa;

      XmlNode xmlTriedy = XMLTools.AddSubNode(xmlOdosielane, xmlSkola, "triedy");

      MainDataSet.TriedaRow[] triedaRows = m_Form.m_DataManag.GetTriedyZoznam(false);

      string[] astrStudTelPole = new string[] {"p_matka_mobil", 
                                               "p_matka_domov_telefon", 
                                               "p_otec_mobil", 
                                               "p_otec_domov_telefon" };

      StringBuilder hlavnySB;

      hlavnySB = new StringBuilder();

      int totalZiakov;
      int zakTelCislo;
      totalZiakov = 0;
      zakTelCislo = 0;

      foreach (MainDataSet.TriedaRow trRow in triedaRows)
      {
        // Students of one class, sorted by surname and then first name, so the listed names appear
        // in that order.
        MainDataSet.StudentRow[] stRows = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select("TriedaID=" + trRow.TriedaID, "p_priezvisko, p_meno");

        string nazovTriedy = trRow["Meno"].ToString();

        ArrayList noDataAtAll = new ArrayList();
        ArrayList noStudentTel = new ArrayList();
        ArrayList noParentTel = new ArrayList();
        ArrayList studTel = new ArrayList();
        ArrayList parTel = new ArrayList();

        // priemerny rok narodenia v triede
        double aveRokNarodenia = 0;
        int poctySpocitanych = 0;
        //

        int poctZiakovTrieda = 0;
        foreach (MainDataSet.StudentRow stRow in stRows)
        {
          // Filtered students are left out of all counts, lists and numbers.
          if (m_Form.FiltrujOdidenehoZiaka(stRow))
          {
            continue;
          }

          string stMeno = stRow["p_priezvisko"].ToString().Trim().Replace(";", "");
          string stPriezvisko = stRow["p_meno"].ToString().Trim().Replace(";", "");
          
          // A row with both name fields empty is skipped before anything is counted.
          if (stMeno == "" && stPriezvisko == "")
            continue;

          poctZiakovTrieda++;
          totalZiakov++;

          if (!stRow.Isp_datumNarodeniaNull())
          {
            aveRokNarodenia += stRow.p_datumNarodenia.Year;
            poctySpocitanych++;
          }

          bool bStudWithTel = false;
          bool bParWithTel = false;

          // The student's own mobile field. The four parent columns above are checked separately,
          // and any valid number in them counts as a parent contact.
          List<string> lststudTel = RozmenCisla(stRow["p_mobil"].ToString());

          if (lststudTel != null && lststudTel.Count > 0)
          {
            bStudWithTel = true;
            foreach (string sttel in lststudTel)
            {
              studTel.Add(sttel);
            }
          }

          foreach (string col in astrStudTelPole)
          {
            List<string> lstLinetTel = RozmenCisla(stRow[col].ToString());

            if (lstLinetTel != null && lstLinetTel.Count > 0)
            {
              bParWithTel = true;
              foreach (string ptel in lstLinetTel)
              {
                parTel.Add(ptel);
              }
            }
          }

          // Sorts the student into one list: no contact at all, which is also counted in
          // zakTelCislo; parent contact only; or own contact only. Students with both kinds of
          // contact appear in no list.
          if (!bStudWithTel)
          {
            if (!bParWithTel)
            {// bez telefonu
              noDataAtAll.Add(stRow);
              zakTelCislo++;
            }
            else
            {// ziaci nemaju telefon, rodicia maju
              noStudentTel.Add(stRow);
            }
          }
          else if (!bParWithTel)
          {
            noParentTel.Add(stRow);
          }
        }

        // Classes with no counted students are left out of both the summary text and the XML.
        if (poctZiakovTrieda != 0)
        {
          m_pocetZiakov += poctZiakovTrieda;

          hlavnySB.Append(@"{\fs7 ");
          // A line of 200 dashes in a tiny font (\fs7) serves as the visual separator between
          // classes.
          hlavnySB.Append("-".PadLeft(200, '-'));
          hlavnySB.Append(@"\par}Trieda: {\b ");
          hlavnySB.Append(nazovTriedy);
          hlavnySB.Append(@"}, počet žiakov: {\b ");
          hlavnySB.Append(poctZiakovTrieda);
          hlavnySB.Append(@"}\par ");

          //
          if (studTel.Count == 0 && parTel.Count == 0)
          {
            hlavnySB.Append("Žiaden žiak nemá zadaný telefonický kontakt na seba, ani na rodičov.");
            hlavnySB.Append(@"\par ");
          }
          else
          {
            // A class that has students but no phone numbers at all appears only in the text. It
            // gets no <trieda> element.
            if (noDataAtAll.Count > 0)
            {
              HlaskaZoznam(hlavnySB, "Títo žiaci nemajú zadaný telefonický kontakt na seba ani na rodičov: ", noDataAtAll);
            }
            if (noParentTel.Count > 0)
            {
              HlaskaZoznam(hlavnySB, "Títo žiaci nemajú zadaný žiaden telefonický kontakt na rodičov: ", noParentTel);
            }
            if (noStudentTel.Count > 0)
            {
              HlaskaZoznam(hlavnySB, "Títo žiaci nemajú zadaný mobilný kontakt na seba: ", noStudentTel);
            }
            //

            XmlNode xmlTrieda = XMLTools.AddSubNode(xmlOdosielane, xmlTriedy, "trieda");
            XMLTools.AddAttribute(xmlOdosielane, xmlTrieda, "meno", nazovTriedy);
            if (poctySpocitanych > 0)
            {
              // priemerny rok narodenia
              XMLTools.AddAttribute(xmlOdosielane, xmlTrieda, "priemerny_rok_narodenia", Math.Round(aveRokNarodenia / poctySpocitanych) + "");
            }
            //
            if (studTel.Count > 0)
            {
              XmlNode xmlZiaci = XMLTools.AddSubNode(xmlOdosielane, xmlTrieda, "ziaci");
              // ZapisCisla shuffles studTel in place, so the following text lists the numbers in
              // shuffled order and still includes duplicates.
              ZapisCisla(xmlOdosielane, xmlZiaci, studTel);
              HlaskaZoznam(hlavnySB, "Odosielané kontakty žiakov: ", studTel);
            }
            if (parTel.Count > 0)
            {
              XmlNode xmlRodicia = XMLTools.AddSubNode(xmlOdosielane, xmlTrieda, "rodicia");
              ZapisCisla(xmlOdosielane, xmlRodicia, parTel);
              HlaskaZoznam(hlavnySB, "Odosielané kontakty rodičov: ", parTel);
            }
          }
        }
      }

      // The unformatted XML string is both the DATA value sent and the exact text that is hashed.
      // Serializing it differently would change the signature.
      postValuesAndPostName.Add(new object[] { XMLTools.XmlDocument2String(xmlOdosielane, System.Xml.Formatting.None), "DATA", TELVOTORTools.STRING });

      StringBuilder sb = new StringBuilder();
      sb.Append(@"{\rtf1\cpg852");
      sb.Append(@"{\colortbl;\red0\green0\blue0;\red255\green30\blue25;}");
      sb.Append(@"{\b \fs20 Nasledovné údaje sú pripravené na odoslanie na server registracia.example } \par ");
      sb.Append(@"Skontrolujte prosím správnosť údajov. Ak sú údaje správne, môžete stlačiť tlačidlo {\b OK}, ");
      sb.Append(@"ak sú v údajoch chyby alebo sú nekompletné, stlačte tlačidlo {\b Zrušiť} a môžete údaje upraviť alebo doplniť. \par ");
      sb.Append(@"Odosielanie môžete kedykoľvek opakovať. \par ");
      //
      if (totalZiakov > 0)
      {
        // Share of students having at least one contact, rounded by adding 0.5. Example: 30
        // students, 4 without any number, gives 26/30 = 86.67%, shown as 87%. The totalZiakov > 0
        // check prevents division by zero.
        sb.Append(@"\par Účinnosť systému: {\b " + (int)(100.0 * (totalZiakov - zakTelCislo) / totalZiakov + 0.5) + @"%}. Počet žiakov: {\b " + totalZiakov + @"}, z toho: {\b " + (totalZiakov - zakTelCislo) + @"} s telefonickým kontaktom. \par ");
      }
      //
      sb.Append(@"\par ");
      sb.Append(@"{\b Zoznam tried, ktoré budú prihlásené:}\par ");
      sb.Append(hlavnySB.ToString());
      sb.Append(@"}");

      infotext.Clear();
      infotext.Rtf = Tools.StringToRtfString(sb.ToString());

      // The code stored from an earlier server reply. It is sent as KOD and may be empty on a
      // first registration.
      string strKod = m_Form.m_DataManag.GetDBSetting("RescueCislo").Trim();
      postValuesAndPostName.Add(new object[] { strKod, "KOD", TELVOTORTools.STRING});

      postValuesAndPostName.Add(new object[] { Tools.GetVersionNum(), "VERZIA", TELVOTORTools.STRING});
      postValuesAndPostName.Add(new object[] { DataProp.GetDatumPropertyValue(DateTime.Now, "datum_db"), "DATUM", TELVOTORTools.STRING });
      
      
      MemoryStream dostr = new MemoryStream();
      // For each name in m_postsToHash, the UTF-8 bytes of the first matching field are appended.
      // A name with no matching field adds nothing.
      for (int i = 0; i < m_postsToHash.Length; i++)
      {
        string postsToHashTmp = m_postsToHash[i];
        for (int j = 0; j < postValuesAndPostName.Count; j++)
        {
          if ((string)((object[])(postValuesAndPostName[j]))[1] == postsToHashTmp)
          {
            byte[] ctmp = System.Text.Encoding.UTF8.GetBytes(((object[])(postValuesAndPostName[j]))[0].ToString());
            dostr.Write(ctmp, 0, ctmp.Length);
            break;
          }
        }
      }
      // A fixed ASCII constant is appended after the field values, so the digest covers the values
      // followed by this constant.
      string konstHeslo = @"SHARED_SECRET_PLACEHOLDER";

      byte[] cencode = System.Text.Encoding.ASCII.GetBytes(konstHeslo);
      dostr.Write(cencode, 0, cencode.Length);

      byte[] hashedData = dostr.ToArray();
      MD5 cryptoProvider = MD5.Create();

      // generacia MD5 hashu
      byte[] hashCode = cryptoProvider.ComputeHash(hashedData);
      // The 16-byte MD5 digest is turned into text and posted as PODPIS. It is added last, so it
      // is not part of its own input.
      string md5HashString = DataManag.StringWebZakoduj(hashCode, false);
      postValuesAndPostName.Add(new object[] { md5HashString, "PODPIS", TELVOTORTools.STRING });


      m_postValues = postValuesAndPostName;

      if (bNejakyNeRegistrovany)
      {
        btnOK.Enabled = false;
      }
      else
      {
        btnOK.Enabled = true;
      }
    }

    /// <summary>
    /// Returns true only when the upload went through and a reply with a "stav" attribute was
    /// parsed. A reply whose stav is not OK still returns true after its text is shown.
    /// </summary>
    public static bool RegistrujSkolu(MainForm m_Form)
    {
      // najprv skontrolujeme adresu
      if (!m_Form.m_DataCheck.CheckAdresa(m_Form, false, false, false, false, true, true, true, true, false, false, false, false))
      {
        return false;
      }
      //
      frmRescueRegistruj m_Dialog = new frmRescueRegistruj(m_Form);

      try
      {
        // Preparation errors are logged and reported, and the dialog is disposed without being
        // shown.
        m_Dialog.PripravUdaje();
      }
      catch (Exception ex)
      {
        Tools.EvidujCrash(ex);

        m_Dialog.Dispose();
        evberaMessageBox.Show(m_Form, "Pri príprave údajov nastala chyba.", "evbeRa Agenda - Chybové hlásenie");
        return false;
      }

      int pocetZiakov = m_Dialog.m_pocetZiakov;

      if (pocetZiakov == 0)
      {
        evberaMessageBox.Show(m_Form, "Nemáte zadaných žiadnych žiakov. Najskôr zadajte žiakov a učiteľov, až potom sa môžete registrovať.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
        m_Dialog.Dispose();
        return false;
      }

      DialogResult dlgres = m_Dialog.ShowDialog(m_Form);
      // The prepared fields are read from the dialog after it closes but before it is disposed.
      ArrayList postValues = m_Dialog.m_postValues;      

      m_Dialog.Dispose();

      if (dlgres == DialogResult.OK &&
          postValues != null)
      {// sme v poriadku, odosielame udaje
        bool bUSPESNE = false;
        try
        {
          // The wait cursor is also ended in the outer catch, because an exception from the upload
          // skips the line after it.
          m_Form.BeginWaitCursor();
          string strHodnoty = TELVOTORTools.UploadData(@"http://registracia.example/evbeRaAgenda/upload.php",
                                          postValues, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);
          m_Form.EndWaitCursor();

          //
          XmlNode odpoved = null;
          string stav = null;
          string kod = null;
          try
          {
            // A reply without a "stav" attribute makes attStav null, and the resulting exception
            // is handled as a format error. The "kod" attribute is optional.
            odpoved = XMLTools.NacitajString(strHodnoty);
            XmlAttribute attStav = odpoved.Attributes["stav"];
            stav = attStav.Value;
            XmlAttribute attKod = odpoved.Attributes["kod"];
            
            if (attKod != null)
            {
              kod = attKod.Value;
            }
          }
          catch (Exception systemX)
          {
            Tools.EvidujCrash(systemX);
            evberaMessageBox.Show(m_Form, "Prišli údaje v nesprávnom formáte: " + strHodnoty, "evbeRa Agenda - Chybové hlásenie");
            // The flag holds failure: setting it here makes the method return false and skips the
            // reply handling below.
            bUSPESNE = true;
          }

          if (odpoved != null && !bUSPESNE)
          {
            //
            // nastavime kod v databaze
            string kodPorovnat = m_Form.m_DataManag.GetDBSetting("RescueCislo").Trim();
            // A non-empty code that differs from the stored one is saved, even when stav is not
            // OK. It is then sent as KOD on the next registration.
            if(kod != null && kod != "" && kodPorovnat != kod)
            {// prisiel nas novy kod, pamatame si ho
              m_Form.m_DataManag.SetDBSetting("RescueCislo", kod);
            }
            //

            if (stav != "OK")
            {
              evberaMessageBox.Show(m_Form, "Odpoveď zo serveru: " + odpoved.InnerText, "evbeRa Agenda - Oznam");
            }
            else if (DialogResult.Yes == evberaMessageBox.Show(m_Form, "Prihlásenie školy sa úspešne uskutočnilo. Chcete si vytlačiť dekrét o partnerstve?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
              FileInfo moznyReport = new FileInfo(Tools.GetRepDir() + "\\admin\\evbera_rescue.xml");
              PrintReport report = PrintReport.LoadReport(moznyReport);
              if (report == null)
              {
                evberaMessageBox.Show(m_Form, "Nepodarilo sa otvoriť tlačovú zostavu.", "evbeRa Agenda - Chybové hlásenie");
              }
              else
              {
                // Reports run against the print dataset. The finally block switches back to the
                // main dataset even if the preview throws.
                m_Form.UsePrintDataSet();
                try
                {
                  frmChooseReport.InitReportDataProp(m_Form, report);
                  m_Form.m_DataProp.m_bPrintAll = true;

                  frmPreview previewDlg = new frmPreview(m_Form, null, moznyReport, report, true, null);
                  previewDlg.LoadReport(false);
                  previewDlg.SetEditMode(false);
                  previewDlg.ShowDialog(m_Form);
                  previewDlg.Dispose();
                  previewDlg = null;
                }
                finally
                {
                  m_Form.UseMainDataSet();
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          m_Form.EndWaitCursor();
          Tools.EvidujCrash(ex, "Registracia 112");
          evberaMessageBox.Show(m_Form, "Informácie sa nepodarilo odoslať.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Any exception from the upload or the reply handling ends as failure, and the method
          // returns false.
          bUSPESNE = true;
        }
        //        
        return !bUSPESNE;
      }

      return false;
    }

    /// <summary>
    /// The link is created hidden, so this only runs if something makes it visible. It opens the
    /// help page for the given topic number.
    /// </summary>
    private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Tools.UkazStrankuPomocSkolyOrg(1431);
    }
	}
}
