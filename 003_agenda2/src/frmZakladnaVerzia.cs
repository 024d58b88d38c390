/*
 * Shows a read-only rich-text dialog telling the user which program version they run, which
 * features it unlocks and which only a newer version adds. InitText reads the best version from
 * MainForm and the current version year from MainTools.Tools. It builds the RTF text and the
 * window caption from a list of AgendaFeature entries, split by version year. The constructor
 * calls InitText once. The register button calls it again after the registration dialog, unless
 * the version has reached the current year, in which case the window closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;
using System.Text;

namespace agenda2
{
  /// <summary>
  /// Summary description for frmZakladnaVerzia.
  /// </summary>
  public class frmZakladnaVerzia : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button btnOrder;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.RichTextBox rtb;
    /// <summary>
    /// Designer container; Dispose releases it only when it was created.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Button btnRegistruj;
    /// <summary>
    /// Main form passed in by the caller. It sizes the dialog and is handed to the registration
    /// dialog, so it must not be null.
    /// </summary>
    MainForm m_Form = null;

    public frmZakladnaVerzia(MainForm aForm)
    {
      m_Form = aForm;

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      btnOrder.BackColor = AgendaDialog.FarbaDialogButton;
      btnRegistruj.BackColor = AgendaDialog.FarbaDialogButton;
      this.BackColor = AgendaDialog.FarbaDialogBackground;

      rtb.BackColor = AgendaDialog.FarbaDialogBackground;

      InitText();

      rtb.BackColor = AgendaDialog.FarbaDialogBackground;

      // Widens the dialog towards the main form's width, capped at 1000, but never narrows it.
      // Example: with this form 776 wide and the main form 1280, Min gives 1000 and Max gives
      // 1000; with the main form 600, Min gives 600 and Max keeps 776.
      int lWidth = Math.Max(this.Width, Math.Min(1000, m_Form.Width));
      this.Width = lWidth;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Detaches the two Click handlers that InitializeComponent attached, then releases designer
      // components.
      if (disposing)
      {
        btnOrder.Click -= new EventHandler(btnOrder_Click);
        btnRegistruj.Click -= new EventHandler(btnRegistruj_Click);
        if (components != null) 
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmZakladnaVerzia));
      this.btnOrder = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.rtb = new System.Windows.Forms.RichTextBox();
      this.btnRegistruj = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnOrder
      // 
      this.btnOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.btnOrder.Location = new System.Drawing.Point(8, 494);
      this.btnOrder.Name = "btnOrder";
      this.btnOrder.Size = new System.Drawing.Size(288, 23);
      this.btnOrder.TabIndex = 3;
      this.btnOrder.Text = "Objednať rozšírenú verziu programu aScAgenda...";
      this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(512, 494);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(248, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "Pracovať s programom";
      // 
      // rtb
      // 
      this.rtb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rtb.Location = new System.Drawing.Point(8, 8);
      this.rtb.Name = "rtb";
      this.rtb.ReadOnly = true;
      this.rtb.Size = new System.Drawing.Size(752, 478);
      this.rtb.TabIndex = 4;
      this.rtb.Text = "";
      // 
      // btnRegistruj
      // 
      this.btnRegistruj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRegistruj.Location = new System.Drawing.Point(312, 494);
      this.btnRegistruj.Name = "btnRegistruj";
      this.btnRegistruj.Size = new System.Drawing.Size(184, 23);
      this.btnRegistruj.TabIndex = 5;
      this.btnRegistruj.Text = "Registrovať program...";
      this.btnRegistruj.Click += new System.EventHandler(this.btnRegistruj_Click);
      // 
      // frmZakladnaVerzia
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(768, 524);
      this.Controls.Add(this.btnRegistruj);
      this.Controls.Add(this.rtb);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnOrder);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(740, 300);
      this.Name = "frmZakladnaVerzia";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "aScAgenda - Základná verzia";
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Opens a web order page through the MainTools helper; nothing on the form changes.
    /// </summary>
    private void btnOrder_Click(object sender, System.EventArgs e)
    {
      MainTools.Tools.UkazStranku("http://shop.example/order.php");
    }

    /// <summary>
    /// One line of the feature list: a bold title, a description, and the version year from which
    /// the feature is available.
    /// </summary>
    public class AgendaFeature
    {
      public string m_title = null;
      public string m_text = null;
      public int m_verzia  = 0;   // 0 = vsetky, inak je to rok zostavenia

      public AgendaFeature(string title, string text, int verzia)
      {
        m_title = title;
        m_text  = text;
        m_verzia  = verzia;
      }

      /// <summary>
      /// Returns one RTF paragraph made of a bullet, the bold title, a dash and the text. Title and
      /// text are inserted as they are, so any RTF control characters in them are read as markup.
      /// </summary>
      public string Render()
      {
        string textSymbol = " \\bullet  ";
        return textSymbol + "{\\b " + m_title + "} - " + m_text + "\\par ";
      }
    }

    /// <summary>
    /// Rebuilds the caption and the whole rich-text content from scratch, so calling it again after
    /// registration fully replaces the earlier output.
    /// </summary>
    void InitText()
    {
      // lVerzia is compared against fixed years and against lVersionYear; 0 takes the
      // basic-version branches below.
      int lVerzia = MainForm.GetBestVerzia();
      int lVersionYear = MainTools.Tools.GetVersionYear();

      // \cf3 and \cf2 select entries 3 and 2 of the color table defined in the header below.
      string fg = "\\cf3 ";
      string fg2 = "\\cf2";

      StringBuilder sb = new StringBuilder();

      // Opens the RTF document, declares code page 852 and defines the color table. The closing
      // brace is appended at the end of the method.
      sb.Append("{\\rtf1\\cpg852");
      sb.Append("{\\colortbl;\\red0\\green0\\blue0;\\red255\\green30\\blue25;\\red0\\green0\\blue80;}");
      sb.Append("\\fs20 ");
      sb.Append(fg);

      sb.Append("{\\b \\fs32 Vitajte v programe {" + fg2 + " aSc Agenda}} \\par \\par ");

      // Three cases set the heading and caption: below 2007, between 2007 and the current year, or
      // at least the current year. Example: lVerzia 2009 with lVersionYear 2013 gives the caption
      // ending in 2009.
      if (lVerzia < 2007)
      {
        // zakl. verzia
        sb.Append("{\\fs24 \\ul " + "Používate {\\b základnú verziu} programu, ktorá je zadarmo" + ".}\\par ");

        this.Text = "aScAgenda - Základná verzia";
      }
      else if (lVerzia >= 2007 && lVerzia < lVersionYear)
      {
        // pritomna verzia
        sb.Append("{\\fs24 \\ul " + "Používate program aScAgenda vo verzii {\\b " + lVerzia + "}" + ".}\\par ");

        this.Text = "aScAgenda - Rozšírená verzia " + lVerzia;
      }
      else
      {
        // ziadna vyssia/lepsia verzia
        sb.Append("{\\fs24 \\ul " + "Používate program aScAgenda v najvyššej verzii." + " Táto verzia umožňuje:}\\par ");

        // aktualna verzia
        this.Text = "aScAgenda - Rozšírená verzia " + lVersionYear;
      }

      // Only for older versions, adds the heading that introduces the features missing from the
      // user's version.
      if (lVerzia < lVersionYear)
      {
        sb.Append("{\\fs24 \\ul " + "Existuje však aj {\\b rozšírená verzia} programu aScAgenda " + "{\\b " + lVersionYear + "}" +
                  ". Táto verzia programu aScAgenda " + "{\\b navyše}" + " umožňuje:}\\par ");
      }

      // features receives every candidate; notMyFeatures later holds those newer than lVerzia.
      ArrayList features = new ArrayList();
      ArrayList notMyFeatures = new ArrayList();

      // Entries with year 0 always land in the user's own list.
      features.Add(new AgendaFeature("základná evidencia", "žiaci, triedy, učitelia, predmety, učebne", 0));
      features.Add(new AgendaFeature("vzdelávacie poukazy", "tlač, vydávanie, prijímanie, tvorba protokolu", 0));
      features.Add(new AgendaFeature("kultúrne poukazy", "registrácia, tvorba protokolu, overovanie stavu žiadosti", 0));
      features.Add(new AgendaFeature("tvorba www stránok", "vytvorenie a aktualizácia www stránok školy", 0));
      features.Add(new AgendaFeature("komunikácia so štátnymi orgánmi", "odosielanie rôznych štatistík, kvalifikovanosť učiteľov", 0));
      features.Add(new AgendaFeature("maturity", "prihlasovanie žiakov, preberanie a nahlasovanie výsledkov v spolupráci s NÚCEM", 0));
      // The list order is the display order within each group, not sorted by year.
      features.Add(new AgendaFeature("register žiakov", "v súlade s §158 zákona 245/2008 (nový školský zákon)", 2009));
      features.Add(new AgendaFeature("register učiteľov", "v súlade s §59 zákona 317/2009 o pedagogických zamestnancoch a odborných zamestnancoch", 2010));
      features.Add(new AgendaFeature("evidencia známok", "aj priebežne, aj bodové a váhované hodnotenia", 2007));
      // Some entries are added only for particular version ranges. Example: lVerzia 2008 gets this
      // 2009 entry, which then falls into notMyFeatures, while lVerzia 2009 or later does not get
      // it at all.
      if (lVerzia >= 2007 && lVerzia < 2009)
      {
        features.Add(new AgendaFeature("vylepšená evidencia známok", "viacmesačné udalosti, farebné zvýraznenia, ...", 2009));
      }
      else if (lVerzia >= 2010 && lVerzia < 2011)
      {
        features.Add(new AgendaFeature("vylepšená evidencia známok", "hodnotenie v percentách", 2011));
      }
      
      features.Add(new AgendaFeature("pochvaly/poznámky", "nová forma komunikácie s rodičmi, nový spôsob oceňovania žiakov", 2011));
      
      features.Add(new AgendaFeature("evidencia dochádzky", "denne, týždenne, mesačne, spolu alebo po predmetoch", 2008));
      if (lVerzia >= 2010 && lVerzia < 2011)
      {
        features.Add(new AgendaFeature("dochádzka zvlášť pre teóriu a prax", "prehľadnejšie zadávanie dochádzky", 2011));
      }

      features.Add(new AgendaFeature("tlač vysvedčení", "v priebehu roka aktualizované tlačivá", 2009));

      // Added for versions from 2011 up to, but not including, the current year.
      if (lVerzia > 2010 && lVerzia < lVersionYear)
      {
        features.Add(new AgendaFeature("tlač najnovších vysvedčení", "vysvedčenia, protokoly, dodatky, vzory schválené MŠVVaŠ SR", 2012));
      }

      features.Add(new AgendaFeature("univerzálne výpisy známok", "na mieru prispôsobené konkrétnemu žiakovi", 2012));
      features.Add(new AgendaFeature("internetová žiacka knižka", "informovanie rodičov, zadávanie známok a dochádzky, a oveľa viac", 2007));
      features.Add(new AgendaFeature("tlač rozhodnutí", "podľa nového školského zákona a ďalších právnych predpisov", 2009));
      features.Add(new AgendaFeature("e-mail a SMS", "komunikácia medzi školou, rodičmi a žiakmi", 2008));
      features.Add(new AgendaFeature("sieťová verzia", "práca po školskej sieti na viacerých počítačoch nad jednými údajmi", 2007));
      features.Add(new AgendaFeature("export údajov", "do Excelu, SYLK, Calc, CSV, HTML, ...", 2007));
      features.Add(new AgendaFeature("prijímacie skúšky", "prispôsobiteľné kritériá", 2007));
      features.Add(new AgendaFeature("maturity", "generovanie a tlač rozpisu skúšania, protokoly, hodnotenia, evidencia", 2007));
      features.Add(new AgendaFeature("inventár a majetok", "vrátane skladu učebníc", 2008));
      features.Add(new AgendaFeature("školská knižnica", "automatické požičiavanie, podpora čítačiek čiarových kódov (aj čipov), prehľady", 2011));
      features.Add(new AgendaFeature("tvorba školského vzdelávacieho programu", "učebné plány, učebné osnovy, časovo tematické plány", 2011));
      features.Add(new AgendaFeature("koruna a euro", "podpora novej meny", 2009));
      features.Add(new AgendaFeature("synchronizácia údajov s aScRozvrhmi", "načítanie úväzkov z rozvrhov na používateľské práva v agende", 2010));
      if (lVerzia >= 2011 && lVerzia < 2012)
      {
        features.Add(new AgendaFeature("synchronizácia žiakov s aScRozvrhmi", "rozšírený rozsah údajov vymieňaných s programom aScRozvrhy", 2012));
      }

      features.Add(new AgendaFeature("polročné vysvedčenia", "všetky nové polročné aj koncoročné vysvedčenia, aj tlač na bianko papier", 2010));
      features.Add(new AgendaFeature("kontinuálne vzdelávanie", "možnosť zadávať priebežné získavanie kreditov učiteľov", 2010));
      if (lVerzia >= 2011 && lVerzia < 2012)
      {
        features.Add(new AgendaFeature("uznávanie kreditov", "možnosť uznať a priznať kredity za kontinuálne vzdelávanie, tlač osvedčení", 2012));
      }
      features.Add(new AgendaFeature("bianko vodoznakové tlačivo", "vysvedčenia, polročné, koncoročné aj maturitné, dodatky, protokoly sa dajú tlačiť na bianko vodoznakové tlačivo", 2010));
      features.Add(new AgendaFeature("záverečná správa", "tvorba záverečnej správy o činnosti, zverejnenie na www stránke", 2009));
      features.Add(new AgendaFeature("plán práce", "príprava a zverejnenie plánu práce školy", 2012));
      features.Add(new AgendaFeature("rajonizácia", "automatické priradenie príslušnosti ku spádovej škole, súvisiaca dokumentácia", 2012));
      features.Add(new AgendaFeature("import údajov", "vylepšené automatizované načítanie údajov z iných programov, ľahký prechod z iného školského informačného systému", 2012));
      features.Add(new AgendaFeature("riadiace centrum", "úvodná obrazovka sprehľadňuje aktuálny stav školy, počítača, programu, školskej www stránky", 2013));
      features.Add(new AgendaFeature("prepracovaný výber tlačových zostáv", "možnosť označovať najpoužívanejšie, filter tlačových zostáv", 2013));

      ArrayList myfeatures = new ArrayList();
      // Splits the candidates into owned and missing lists, each keeping the original order.
      foreach (AgendaFeature feature in features)
      {
        // Owned when the year is 0 or not greater than lVerzia. Example: lVerzia 2009 keeps the
        // 2008 attendance entry but moves the 2010 teacher-register entry to notMyFeatures.
        if ((feature.m_verzia == 0) || (feature.m_verzia <= lVerzia))
        {
          myfeatures.Add(feature);
        }
        else
        {
          notMyFeatures.Add(feature);
        }
      }

      // Missing features are rendered first, under the heading appended earlier, and before the
      // user's own list.
      foreach (AgendaFeature feature in notMyFeatures)
      {
        sb.Append(feature.Render());
      }

      AgendaFeature audacious;
      // For older versions, closes the missing list with a generic catch-all item, then adds the
      // heading for the owned list. Version 0 gets the wording without a year.
      if (lVerzia < lVersionYear)
      {
        audacious = new AgendaFeature("a mnoho ďalšieho", "funkcionalita programu sa priebežne rozširuje podľa potrieb škôl a legislatívy", 0);
        sb.Append(audacious.Render());

        sb.Append("\\par ");

        if (lVerzia == 0)
        {
          sb.Append("{\\fs24 \\ul " + "Verzia programu aScAgenda, ktorú práve používate, má sprístupnené iba tieto funkcie:" + "}\\par ");
        }
        else
        {
          sb.Append("{\\fs24 \\ul " + "Verzia programu aScAgenda " + lVerzia + ", ktorú práve používate, má sprístupnené tieto funkcie:" + "}\\par ");
        }

      }
      // Owned features follow; at the top version no separate heading precedes them.
      foreach (AgendaFeature feature in myfeatures)
      {
        sb.Append(feature.Render());
      }

      // At the top version the catch-all item ends the owned list instead.
      if (lVerzia >= lVersionYear)
      {
        audacious = new AgendaFeature("a mnoho ďalšieho", "funkcionalita programu sa priebežne rozširuje podľa potrieb škôl a legislatívy", 0);
        sb.Append(audacious.Render());
      }

      // Small-print registration hint, shown only when a newer version exists.
      if (lVerzia < lVersionYear)
      {
        sb.Append("\\par ");
        sb.Append("{\\fs14 " + "Ak máte rozšírenú verziu programu aScAgenda zakúpenú, stačí si ju zaregistrovať obvyklým spôsobom - v menu Pomoc - Registrácia - Vyžiadať registračné číslo, alebo kliknutím na tlačidlo Registrovať program v dolnej časti tohto okna." + "}");
      }

      sb.Append("}");

      // Clears the box before assigning new content; the built string passes through
      // StringToRtfString on its way in.
      rtb.Clear();
      rtb.Rtf = MainTools.Tools.StringToRtfString(sb.ToString());
    }

    /// <summary>
    /// Runs the modal registration dialog and disposes it, then re-reads the version, since
    /// registering may have raised it.
    /// </summary>
    private void btnRegistruj_Click(object sender, EventArgs e)
    {
      RegisterDlg dlg = new RegisterDlg(m_Form);
      dlg.ShowDialog(this);
      dlg.Dispose();

      int lVerzia = MainForm.GetBestVerzia();
      int lVersionYear = MainTools.Tools.GetVersionYear();

      m_Form.IsRegistered(2014); 

      // Closes the dialog once the version reaches the current year; otherwise InitText redraws it
      // with the new version's lists and caption.
      if (lVerzia >= lVersionYear)
      {
        Close();
      }
      else
      {
        InitText();
      }
    }

  }
}
