/*
 * A search dialog that looks up text across the class, teacher, student, subject and field tables
 * of the main form's data and shows the hits as a tree. Every change to the search box runs
 * Hladaj, which may make up to three passes to narrow an oversized result set. It then highlights
 * the matched words in each result's display text and groups several hits on the same student
 * under one node. Double-click, Enter or the open button passes the chosen result to OtvoritNode.
 * OtvoritNode switches the main form to the matching list, year and row, and reports the chosen
 * action through DialogResult. The constructor switches the main form to the print data set and
 * fills its tables, and closing the form switches it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Janus.Windows.GridEX;
using DevComponents.AdvTree;

namespace agenda2
{
	/// <summary>
	/// Dialog pre vyhladavanie - nova verzia, v ktorej je strom.
	/// </summary>
	public class frmSearchNew : Form
	{
        /// <summary>
        /// Shared by every instance of the dialog, so a new dialog starts with the text of the
        /// previous search.
        /// </summary>
        public static string m_lastSearch = null;
        /// <summary>
        /// Remembers the chosen double-click action between dialogs; OtvoritNode stores it and the
        /// constructor restores it into the radio buttons.
        /// </summary>
        private static bool m_otvorKartu = true;

		/// <summary>
		/// Number of top-level nodes under the result header, or 0 when nothing was found; it
		/// decides whether the open button and the action radios are shown.
		/// </summary>
		private int m_pocetVysledkov = 0;
		private MainForm m_Form = null;
		/// <summary>
		/// Text of the last search actually run, after angle brackets are removed; Hladaj compares
		/// against it to skip repeated work. It starts as null, so even an empty first search is
		/// carried out.
		/// </summary>
		private string m_hladany_text = null;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX editVyhladat;
        private DevComponents.AdvTree.AdvTree stromVysledok;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.LabelX labelVyhladat;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX radioAkciaOtvor;
        private System.Windows.Forms.LinkLabel linkPomoc;
        private DevComponents.DotNetBar.Controls.CheckBoxX radioAkciaOznac;
        private DevComponents.DotNetBar.ButtonX btnOtvorit;
        private System.Windows.Forms.LinkLabel linkStary;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both action radios share one CheckedChanged handler. CancelButton points at btnCancel,
        /// whose DialogResult is Cancel, so Escape closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.editVyhladat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.stromVysledok = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.labelVyhladat = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.radioAkciaOtvor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.linkPomoc = new System.Windows.Forms.LinkLabel();
            this.radioAkciaOznac = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOtvorit = new DevComponents.DotNetBar.ButtonX();
            this.linkStary = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.stromVysledok)).BeginInit();
            this.SuspendLayout();
            // 
            // editVyhladat
            // 
            this.editVyhladat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.editVyhladat.Border.Class = "TextBoxBorder";
            this.editVyhladat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.editVyhladat.Location = new System.Drawing.Point(93, 15);
            this.editVyhladat.Name = "editVyhladat";
            this.editVyhladat.Size = new System.Drawing.Size(555, 20);
            this.editVyhladat.TabIndex = 0;
            this.editVyhladat.TextChanged += new System.EventHandler(this.editVyhladat_TextChanged);
            this.editVyhladat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editVyhladat_KeyPress);
            // 
            // stromVysledok
            // 
            this.stromVysledok.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.stromVysledok.AllowDrop = true;
            this.stromVysledok.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.stromVysledok.BackColor = System.Drawing.SystemColors.Window;
            this.stromVysledok.BackgroundStyle.Class = "TreeBorderKey";
            this.stromVysledok.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.stromVysledok.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.stromVysledok.Location = new System.Drawing.Point(12, 46);
            this.stromVysledok.Name = "stromVysledok";
            this.stromVysledok.NodesConnector = this.nodeConnector1;
            this.stromVysledok.NodeStyle = this.elementStyle1;
            this.stromVysledok.PathSeparator = ";";
            this.stromVysledok.Size = new System.Drawing.Size(636, 270);
            this.stromVysledok.Styles.Add(this.elementStyle1);
            this.stromVysledok.TabIndex = 1;
            this.stromVysledok.Text = "advTree1";
            this.stromVysledok.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.stromVysledok_NodeDoubleClick);
            this.stromVysledok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stromVysledok_KeyPress);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // labelVyhladat
            // 
            this.labelVyhladat.BackColor = System.Drawing.Color.Transparent;
            this.labelVyhladat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelVyhladat.Location = new System.Drawing.Point(12, 12);
            this.labelVyhladat.Name = "labelVyhladat";
            this.labelVyhladat.Size = new System.Drawing.Size(75, 23);
            this.labelVyhladat.TabIndex = 2;
            this.labelVyhladat.Text = "Vyhľadať:";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(573, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Zavrieť";
            // 
            // radioAkciaOtvor
            // 
            this.radioAkciaOtvor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioAkciaOtvor.BackColor = System.Drawing.Color.Transparent;
            this.radioAkciaOtvor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioAkciaOtvor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioAkciaOtvor.Checked = true;
            this.radioAkciaOtvor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioAkciaOtvor.CheckValue = "Y";
            this.radioAkciaOtvor.Location = new System.Drawing.Point(87, 322);
            this.radioAkciaOtvor.Name = "radioAkciaOtvor";
            this.radioAkciaOtvor.Size = new System.Drawing.Size(231, 18);
            this.radioAkciaOtvor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioAkciaOtvor.TabIndex = 5;
            this.radioAkciaOtvor.Text = "Dvojklik otvorí kartu vybranej položky";
            this.radioAkciaOtvor.CheckedChanged += new System.EventHandler(this.radioAkciaOtvor_CheckedChanged);
            // 
            // linkPomoc
            // 
            this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkPomoc.AutoSize = true;
            this.linkPomoc.BackColor = System.Drawing.Color.Transparent;
            this.linkPomoc.Location = new System.Drawing.Point(9, 347);
            this.linkPomoc.Name = "linkPomoc";
            this.linkPomoc.Size = new System.Drawing.Size(46, 13);
            this.linkPomoc.TabIndex = 20;
            this.linkPomoc.TabStop = true;
            this.linkPomoc.Text = "Pomoc?";
            this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
            // 
            // radioAkciaOznac
            // 
            this.radioAkciaOznac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioAkciaOznac.BackColor = System.Drawing.Color.Transparent;
            this.radioAkciaOznac.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioAkciaOznac.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioAkciaOznac.Location = new System.Drawing.Point(87, 342);
            this.radioAkciaOznac.Name = "radioAkciaOznac";
            this.radioAkciaOznac.Size = new System.Drawing.Size(231, 18);
            this.radioAkciaOznac.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioAkciaOznac.TabIndex = 7;
            this.radioAkciaOznac.Text = "Dvojklik označí vyhľadanú položku";
            this.radioAkciaOznac.CheckedChanged += new System.EventHandler(this.radioAkciaOtvor_CheckedChanged);
            // 
            // btnOtvorit
            // 
            this.btnOtvorit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOtvorit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtvorit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOtvorit.Location = new System.Drawing.Point(330, 334);
            this.btnOtvorit.Name = "btnOtvorit";
            this.btnOtvorit.Size = new System.Drawing.Size(232, 23);
            this.btnOtvorit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOtvorit.TabIndex = 3;
            this.btnOtvorit.Text = "&Otvoriť";
            this.btnOtvorit.Click += new System.EventHandler(this.btnOtvorit_Click);
            // 
            // linkStary
            // 
            this.linkStary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkStary.AutoSize = true;
            this.linkStary.BackColor = System.Drawing.Color.Transparent;
            this.linkStary.Location = new System.Drawing.Point(9, 327);
            this.linkStary.Name = "linkStary";
            this.linkStary.Size = new System.Drawing.Size(68, 13);
            this.linkStary.TabIndex = 21;
            this.linkStary.TabStop = true;
            this.linkStary.Text = "Starý spôsob";
            this.linkStary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkStary_LinkClicked);
            // 
            // frmSearchNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 369);
            this.Controls.Add(this.linkStary);
            this.Controls.Add(this.btnOtvorit);
            this.Controls.Add(this.radioAkciaOznac);
            this.Controls.Add(this.linkPomoc);
            this.Controls.Add(this.radioAkciaOtvor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelVyhladat);
            this.Controls.Add(this.stromVysledok);
            this.Controls.Add(this.editVyhladat);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 240);
            this.Name = "frmSearchNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "evbeRaAgenda - Vyhľadávanie";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSearchNew_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.stromVysledok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

		/// <summary>
		/// Needs the main form: every search reads its data set, and closing the dialog undoes the
		/// data set switch made here.
		/// </summary>
		public frmSearchNew(MainForm aForm)
		{
			m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		  AgendaDialog.Panelize(this);
            
      // aby sme mali vsetky data, treba stiahnut vsetky tabulky
      m_Form.UsePrintDataSet();
      m_Form.BeginWaitCursor();
      m_Form.m_DataProp.m_bPrintAll = true;
      m_Form.m_DataProp.NewReport();
      // aby sa ucitelia, ktori nie su priradeni ani k triedam ani k predmetom tiez hladali
   	  m_Form.m_DataProp.FillReportTable("Student", false, true);
	  m_Form.m_DataProp.FillReportTable("Trieda", false, true);
	  m_Form.m_DataProp.FillReportTable("Ucitel", false, true);
    
	  m_Form.m_DataProp.FillReportTable("Predmet", false, true);
	  m_Form.m_DataProp.FillReportTable("Odbor", false, true);
      
      // The cursor is restored only after all five tables are filled, so the first search below
      // already sees them.
      m_Form.EndWaitCursor();

    if (m_lastSearch == null)
    {
      m_lastSearch = "";
    }

    // If the restored text differs from the empty box, this fires TextChanged, which already runs
    // Hladaj with the trimmed text, and the next call then returns early. With an empty last
    // search, no event fires and the next call shows the hint nodes.
    editVyhladat.Text =  m_lastSearch;
    Hladaj(m_lastSearch);

		// nastavenie radia akcie
    radioAkciaOtvor.Checked = m_otvorKartu;
    // Both radios are set explicitly; each change triggers UpdateButtonOtvoritText through
    // CheckedChanged.
    radioAkciaOznac.Checked = !m_otvorKartu;

	}

    private void editVyhladat_TextChanged(object sender, EventArgs e)
    {
      // Trimmed so that leading or trailing spaces alone do not start a new search.
      string str = editVyhladat.Text.Trim();
      Hladaj(str);
    }

    // tu vytvorime ako novy strom a ten bude mat rady, nie flat list, ktory je zbytocny
    // toto sa spusta vzdy ked sa zmeni text, tj vzdy ked je pridany alebo vyhodeny jeden pismeno
    public void Hladaj(string str)
    {
      if (str == null)
	  {
	 	 str = "";
	  }

      // Result texts are built with <b> and <i> markup, so angle brackets are removed from the
      // query before it can form tags in the header or the highlighted texts.
      str = str.Replace("<", "").Replace(">", "");

      // Text that differs only by removed angle brackets also counts as unchanged.
      if (m_hladany_text == str)
      {
        return;
      }

      m_hladany_text = str;

      if (m_hladany_text == "")
      {
        stromVysledok.Nodes.Clear();
        stromVysledok.Nodes.Add(new Node("Zadajte meno, časť mena, či priezviska, alebo akýkoľvek textový reťazec na hľadanie."));
        stromVysledok.Nodes.Add(new Node("Môžete zadať aj viac slov oddelených medzerou, napríklad meno, priezvisko, názov triedy."));

        // The hint nodes are not results, so the open button and the radios are hidden.
        m_pocetVysledkov = 0;
        UpdateButtonOtvoritText();
        return;
      }
      // toto je ta hodnota ktora sa prenesie na ostatne hladania
      m_lastSearch = str;

      // rozbijeme rozne slova do pola
      string[] slova = str.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

      // Key is the word as typed and value its lower-case form; a repeated word collapses into one
      // entry. Matching uses the keys for case-sensitive hits and the values for the other two
      // tiers.
      Dictionary<string, string> h = new Dictionary<string, string>();

      foreach (string s in slova)
      {
        if (s == null || s.Trim() == "") continue;
        h[s] = s.Trim().ToLower();
      }
    
      AgendaSearchResults kandidati = null;

      // vyhladavanie vo viacerych pasoch
      for (int vyberPreDruhyPas = 1; vyberPreDruhyPas < 4; vyberPreDruhyPas++)
      {
        // Each pass rebuilds the candidates from all five tables with a higher pass number. When
        // PridajAkSedi returns false, the scan of that table stops early.
        AgendaSearchResults novy_kandidati = new AgendaSearchResults(m_Form);

        // to do novy_kandidati treba pridat objekty AgendaSearchResult
        // treba ich pridat len ak su vsetky slova zaradene do zoznamu h

        foreach (DataRow row in m_Form.GetDataSet().Trieda.Select(null, "YearID desc, p_order, p_rocnik, Meno"))
        {
          MainDataSet.TriedaRow trieda = (MainDataSet.TriedaRow)row;
          if (!novy_kandidati.PridajAkSedi(trieda, h, vyberPreDruhyPas)) break;
        }

        foreach (DataRow row in m_Form.GetDataSet().Ucitel.Select(null, "p_priezvisko, p_meno"))
        {
          MainDataSet.UcitelRow ucitel = (MainDataSet.UcitelRow)row;
          if (!novy_kandidati.PridajAkSedi(ucitel, h, vyberPreDruhyPas)) break; 
        }

        foreach (DataRow row in m_Form.GetDataSet().Student.Select(null, "YearID desc, p_priezvisko, p_meno"))
        {
          MainDataSet.StudentRow student = (MainDataSet.StudentRow)row;
          if (!novy_kandidati.PridajAkSedi(student, h, vyberPreDruhyPas)) break; 
        }

        foreach (DataRow row in m_Form.GetDataSet().Predmet.Select(null, "p_meno"))
        {
          MainDataSet.PredmetRow predmet = (MainDataSet.PredmetRow)row;
          if (!novy_kandidati.PridajAkSedi(predmet, h, vyberPreDruhyPas)) break; 
       }

       foreach (DataRow row in m_Form.GetDataSet().Odbor.Select(null, "Kod, Nazov"))
       {
         MainDataSet.OdborRow odbor = (MainDataSet.OdborRow)row;
         if (!novy_kandidati.PridajAkSedi(odbor, h, vyberPreDruhyPas)) break; 
       }

       // A pass with no hits keeps the previous pass's set. For example, if pass 1 is too large
       // and pass 2 finds nothing, pass 1's results are shown with the too-many note.
       if (novy_kandidati.Pocet == 0)
       {
         break;
       }

       kandidati = novy_kandidati;
      
       // Only an oversized set goes on to the next pass. After pass 3 the last set is kept even if
       // it is still too large.
       if (!novy_kandidati.UzJeIchVela)    // pokial je ich prilis vela, skuseme zmensit zoznam
       {
         break;
       }
      }

      // The header shows the query in bold and becomes the single root node of the tree.
      Node vysledokNode = new Node("Výsledok hľadania \"<b>" + m_hladany_text + "</b>\":");

      Node naVyber = null;

      if (kandidati != null && kandidati.Pocet > 0)
      {
        kandidati.Sort();
        // teraz vysledkove kandidati sa su kandidati usporiadani
        Dictionary<int, Node> podlaZaciatocicID = new Dictionary<int, Node>();
        foreach(AgendaSearchResult vysl in kandidati.Kandidati)
        {
          string s = vysl.DisplayText(m_Form);

          if (s != null && s.Length > 0)
          {
            // Highlighting uses three tiers per word: exact-case substring in bold, otherwise a
            // case-insensitive match in bold keeping the original casing, otherwise a match
            // ignoring diacritics in bold italic.
            foreach (string slovo in h.Keys)
            {
              string slovoLower = h[slovo];

              if (s.Contains(slovo))
              {
                bool bBoldItalicFlag = false;
                // Searching for "i" or "b" would also match the letters inside tags added for
                // earlier words. For example, "<b>Bibi</b>" with the word "b" first becomes
                // "<B>Bibi</B>", then "<B>Bi<b>b</b>i</B>", then the tags are restored.
                if (slovo == "i" || slovo == "b")
                {
                  if (s.Contains("<i>") || s.Contains("<b>"))
                  {
                    // ak hladame i alebo b a v retazci uz su tagy, docasne ich prepiseme velkymi pismenami:
                    // <b> -> <B>
                    // <i> -> <I>
                    bBoldItalicFlag = true;
                    s = s.Replace("<i>", "<I>").Replace("</i>", "</I>")
                         .Replace("<b>", "<B>").Replace("</b>", "</B>");
                  }
                }

                s = s.Replace(slovo, "<b>" + slovo + "</b>");

                // teraz zvratime tagy aby fungovali, ak sme ich potiali
                if (bBoldItalicFlag)
                {
                  s = s.Replace("<I>", "<i>").Replace("</I>", "</i>")
                         .Replace("<B>", "<b>").Replace("</B>", "</b>");
                }
              }
              else if (s.ToLower().Contains(slovoLower))
              {
                int idx = 0;
                while (idx < s.Length)
                {
                  // The text is lower-cased again on every step because each insertion shifts the
                  // positions of the remaining text.
                  idx = s.ToLower().IndexOf(slovoLower, idx, StringComparison.Ordinal);
                  if (idx < 0) break;
                  // A hit inside a tag added for an earlier word (the b of <b>) is skipped.
                  if (s.LastIndexOf('<', idx) > s.LastIndexOf('>', idx)) { idx++; continue; }
                  s = s.Substring(0, idx) + "<b>" + s.Substring(idx, slovoLower.Length) + "</b>" + s.Substring(idx + slovoLower.Length);
                  // Skips past the match and both inserted tags. For example, "an" found at 4
                  // continues the search at 4 + 2 + 3 + 4 = 13.
                  idx += slovoLower.Length + "<b>".Length + "</b>".Length;
                }
              }
              else if (MainTools.Tools.Oddiakritizuj(s.ToLower()).Contains(slovoLower))
              {
                int idx = 0;
                while (idx < s.Length)
                {
                  // The position found in the text without diacritics is applied to s unchanged,
                  // so the highlighted slice is taken from the original letters.
                  idx = MainTools.Tools.Oddiakritizuj(s.ToLower()).IndexOf(slovoLower, idx, StringComparison.Ordinal);
                  if (idx < 0) break;
                  s = s.Substring(0, idx) + "<b><i>" + s.Substring(idx, slovoLower.Length) + "</i></b>" + s.Substring(idx + slovoLower.Length);
                  idx += slovoLower.Length + "<b><i>".Length + "</i></b>".Length;
                }
              }
            }
          }

          // teraz tu je upraveny text, treba z neho odviest node
          Node novy = new Node(s);
          novy.Tooltip = vysl.Tooltip(m_Form);
          // The Tag marks a node as an openable result; header, hint, too-many and group nodes
          // have no Tag.
          novy.Tag = vysl;
          // The table name selects the image. A student with a nonzero PrimackyVysledok uses
          // "Primacky" first, and an external student uses "Student_Externy".
          string pripona_obrazka = vysl.m_tabulka;
          if (vysl.m_tabulka == "Student")
		      {
                MainDataSet.StudentRow student = (MainDataSet.StudentRow)vysl.m_dataRow;
                if (!student.IsPrimackyVysledokNull() && student.PrimackyVysledok != 0)
                {
                  pripona_obrazka = "Primacky";
                }
                else if (!student.IsbExternyNull() && student.bExterny)
                {
                    pripona_obrazka = "Student_Externy";
                }
		      }
          novy.Image = m_Form.GetImageBmp(pripona_obrazka);

          if (vysl.m_tabulka == "Student")
          {
            // O studentovi je jedno, v ktorom roku
            int stud_id = (int)vysl.m_dataRow["StudentID"];

            // Ak day uzol este neexistuje, pridame ho bez dalsich podruznych uzlov
            if(!podlaZaciatocicID.ContainsKey(stud_id))
            {
              // The first hit on a student is added as a plain result, since most students match
              // only once.
              podlaZaciatocicID[stud_id] = novy;
              vysledokNode.Nodes.Add(novy);
            }
            else
            {
              // Ak sa uz student objavil, bude sa udrziavat jeden uzol pod skupinou 
              // studenta a vsetky najdene udaje o studentovi pod jeho uzlom.
              // Prvemu uzlu sa zmeni text a obrazok podla prvykrat najdeneho udaju
              // Najdenych udajov moze byt viac

              // Ak este uzol skupiny neexistuje, treba vyhodit zaciatocny uzol a nahradit ho lepsim

              if (podlaZaciatocicID[stud_id].Nodes.Count == 0)
              {
                // teraz tieto deti nezapadaju spravne do grupy, musime nahradit uzol:
                Node starySubNode = podlaZaciatocicID[stud_id];
                int starySubIdx = starySubNode.Parent.Nodes.IndexOf(starySubNode);
                Node starySubParent = starySubNode.Parent;

                starySubParent.Nodes.Remove(starySubNode);

                Node novySubNode = new Node(starySubNode.Text);
                novySubNode.Tooltip = starySubNode.Tooltip;
                novySubNode.Image = starySubNode.Image;

                podlaZaciatocicID[stud_id] = novySubNode;
                starySubParent.Nodes.Insert(starySubIdx, podlaZaciatocicID[stud_id]);

                podlaZaciatocicID[stud_id].Nodes.Add(starySubNode);
              }

              podlaZaciatocicID[stud_id].Nodes.Add(novy);
            }
          }
          else
          {
            vysledokNode.Nodes.Add(novy);
          }
        }
        
        // Only the header is expanded; groups stay collapsed unless they are the only result.
        vysledokNode.Expand();

	    // The too-many note is added as a child, so it also counts in m_pocetVysledkov.
	    if (kandidati.UzJeIchVela)
        {
           Node derivovany = new Node("Príliš veľa výsledkov hľadania ...");
           derivovany.Tooltip = "Zadajte viac slov v riadku vyhľadávania, aby sa zúžil rozsah výsledkov hľadania.";
           vysledokNode.Nodes.Add(derivovany);
        }
        else if (vysledokNode.Nodes.Count == 1)
        {
          // With exactly one result, it is preselected. For a student group this is its first
          // child, so Enter or the button opens it at once.
          vysledokNode.Nodes[0].Expand();
          if (vysledokNode.Nodes[0].Nodes.Count > 0)
          {
            naVyber = vysledokNode.Nodes[0].Nodes[0];
          }
          else
          {
            naVyber = vysledokNode.Nodes[0];
          }
        }

        // Counts top-level nodes, so a student group with three hits counts as 1.
        m_pocetVysledkov = vysledokNode.Nodes.Count;
      }
      else
      {
        vysledokNode.Text = "Hľadaný výraz \"<b>" + m_hladany_text + "</b>\" nebol nájdený.";
        m_pocetVysledkov = 0;
      }
      // The old tree is replaced only after the new one is complete.
      stromVysledok.Nodes.Clear();
      if (vysledokNode != null)
      {
        stromVysledok.Nodes.Add(vysledokNode);
        if (naVyber != null)
        {
          stromVysledok.SelectedNode = naVyber;
        }
      }

      UpdateButtonOtvoritText();
    }

		private void frmSearchNew_FormClosed(object sender, FormClosedEventArgs e)
		{
            // navrat k hlavnemu datasetu
            m_Form.m_DataProp.NewReport();
            // Reverses the data set switch the constructor made, so it runs however the dialog is
            // closed.
            m_Form.UseMainDataSet();
		}

        private void stromVysledok_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
          // Only real results react to a double-click; group nodes expand instead of opening.
          if (e.Node != null && e.Node.Tag != null && e.Node.Tag is AgendaSearchResult)
          {
            OtvoritNode(e.Node);
          }
        }

        private void OtvoritNode(Node node)
        {
          if (node == null) return;

          // A group node stands for its first child, the first hit found on that student.
          if (node.Tag == null && node.Nodes.Count > 0)
          {
            node = node.Nodes[0];
          }
          if (node == null || node.Tag == null || !(node.Tag is AgendaSearchResult)) return;


          // The chosen action is saved before any early return, so even a cancelled year change
          // remembers it.
          m_otvorKartu = radioAkciaOtvor.Checked;

          AgendaSearchResult vysledok = (AgendaSearchResult)node.Tag;

          int mojaVolba_rok = this.m_Form.m_CurrentYear;
          string mojaVolba_itemzoznam = null;
          // The row is identified by the table name plus "ID". Students also append "#" and Kopia;
          // for example, StudentID 17 with Kopia 2 gives "17#2". The same key is rebuilt for each
          // grid row below.
          string mojaVolba_identif = vysledok.m_dataRow[vysledok.m_tabulka + "ID"].ToString();
          int mojaVolba_triedaID = 0;

          switch (vysledok.m_tabulka)
          {
            case "Student":
              MainDataSet.StudentRow student = (MainDataSet.StudentRow)vysledok.m_dataRow;
              mojaVolba_itemzoznam = "ItemZoznam";
              mojaVolba_identif += "#" + vysledok.m_dataRow["Kopia"].ToString();
              mojaVolba_rok = (int)vysledok.m_dataRow["YearID"];
              {
                // A class is only set when the main form currently has a class selected. Then -1
                // stands for a student without TriedaID, and 0 leaves the class as it is.
                int triedaID = m_Form.GetSelectedTrieda();
                if (triedaID > 0)
                {
                  // je vybarata aka trieda, nastavime triedu prijimaciek na toto
                  if (!student.IsTriedaIDNull())
                  {
                    mojaVolba_triedaID = student.TriedaID;
                  }
                  else
                  {
                    // o studentovi sa vie, ze vyplnil prihlasku ale nie je este v triede
                    mojaVolba_triedaID = -1;
                  }
                }
              }
              break;
            case "Trieda":
              mojaVolba_itemzoznam = "ItemTriedyZoznam";
              mojaVolba_rok = (int)vysledok.m_dataRow["YearID"];
              break;
            case "Ucitel":
              mojaVolba_itemzoznam = "ItemOtherUcitelia";
              break;
            case "Predmet":
              mojaVolba_itemzoznam = "ItemPredmety";
              {
                MainDataSet.PredmetRow powzratyPredmet = (MainDataSet.PredmetRow)vysledok.m_dataRow;
                // A subject with an expiry year is looked up in that year instead of the current
                // one.
                if (!powzratyPredmet.Isp_vyprsal_v_rokuNull() && powzratyPredmet.p_vyprsal_v_roku > 0)
                {
                  mojaVolba_rok = powzratyPredmet.p_vyprsal_v_roku;
                }
              }
              break;
            case "Odbor":
              mojaVolba_itemzoznam = "ItemOdbor";
              break;
            default:
              break;
          }

          // Students and classes carry their own year, so a hit from another school year needs a
          // switch. Any answer other than Yes leaves the dialog open and changes nothing.
          if (mojaVolba_rok != m_Form.m_CurrentYear)
          {
            if (evberaMessageBox.Show(this, 
              "Hľadaný údaj sa nachádza v databáze školského roku " + DataManag.FormatYearText(mojaVolba_rok) + ". Má sa teraz zmeniť školský rok?", 
              "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              m_Form.ChangeYear(mojaVolba_rok);
            }
            else
            {
              return;
            }
          }
          if (mojaVolba_itemzoznam != null)
          {
            // When selecting the list fails, no row is looked for, but the dialog still closes
            // below.
            if (m_Form.MainBar_Select(mojaVolba_itemzoznam))
            {
              if (mojaVolba_itemzoznam == "ItemZoznam" && mojaVolba_triedaID != 0)
              {
                m_Form.HT.SetSelectedTrieda(mojaVolba_triedaID);
              }
              try
              {
                m_Form.GetMainGrid().SelectedItems.Clear();
                GridEXRow[] all_rows = m_Form.GetMainGrid().GetRows();

                foreach (GridEXRow row in all_rows)
                {
                  // Group and other non-record grid rows have no DataRowView and are skipped.
                  if (row.RowType != RowType.Record) continue;

                  DataRowView v = (DataRowView)(row.DataRow);
                  string zaznamID = v[vysledok.m_tabulka + "ID"].ToString();
                  if (vysledok.m_tabulka == "Student") zaznamID += "#" + v["Kopia"].ToString();

                  if (zaznamID == mojaVolba_identif)
                  {
                    m_Form.GetMainGrid().SelectedItems.Add(row.Position);
                    break;
                  }
                }
              }
              catch (Exception exp)
              {
                MainTools.Tools.EvidujRunLog("Search fail: " + exp.ToString());
              }

              // Only an exact single match sets the current grid row. Retry asks the caller to
              // open the card and OK only marks the row; if no row matched, neither value is set.
              if (m_Form.GetMainGrid().SelectedItems.Count == 1)
              {
                m_Form.GetMainGrid().Row = m_Form.GetMainGrid().SelectedItems[0].Position;
                
								if (m_otvorKartu)
                {
                  DialogResult = DialogResult.Retry;
                }
                else
                {
                  DialogResult = DialogResult.OK;
                }
              }
            }
          }

          Close();
        }

		private void editVyhladat_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter treba automaticky poslat do vystupnej kartoteky
			if (e.KeyChar == '\r' && m_hladany_text != null && m_hladany_text.Length > 0)
			{
          // Enter does not open anything here; it moves focus to the tree and selects the first
          // result if none is selected, so a second Enter opens it through the tree's handler. The
          // hint nodes have no children, so an empty search does nothing.
          if (stromVysledok.Nodes.Count > 0 && stromVysledok.Nodes[0].Nodes.Count > 0)
          {
            if (stromVysledok.SelectedNode == null)
            {
              stromVysledok.SelectedNode = stromVysledok.Nodes[0].Nodes[0];
            }
            stromVysledok.Focus();
          }
			}
		}

        private void btnOtvorit_Click(object sender, EventArgs e)
        {
          Node vybranyNode = stromVysledok.SelectedNode;

          // ak je vybrany uzol skupiny, vezme sa jeho prve dieta
          if (vybranyNode != null && vybranyNode.Nodes.Count > 0 && vybranyNode.Tag == null)
          {
            vybranyNode = vybranyNode.Nodes[0];
          }


          if (vybranyNode == null || vybranyNode.Tag == null || !(vybranyNode.Tag is AgendaSearchResult))
          {
            evberaMessageBox.Show(this, "Vyberte výsledok hľadania a až potom kliknite na toto tlačidlo.", "evbeRa Agenda - Oznam");
            return;
          }

          OtvoritNode(vybranyNode);
        }

        private void radioAkciaOtvor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtonOtvoritText();
        }

        private void UpdateButtonOtvoritText()
        {
          string buttonText = null;
          
          // The radios only change the label; the action itself is read from radioAkciaOtvor in
          // OtvoritNode.
          if (radioAkciaOtvor.Checked)
          {
            buttonText = "&Otvoriť kartu vyhľadanej položky";
          }
          else if (radioAkciaOznac.Checked)
          {
            buttonText = "&Označiť vyhľadanú položku";
          }
          else
          {
            buttonText = "&Otvoriť";
          }

          // Properties are only assigned when they change, since this runs on every keystroke.
          if (btnOtvorit.Text != buttonText)
          {
            btnOtvorit.Text = buttonText;
          }

          bool bVisible = (m_pocetVysledkov > 0);

          if (btnOtvorit.Visible != bVisible)
          {
            btnOtvorit.Visible = bVisible;
          }

          if (radioAkciaOtvor.Visible != bVisible)
          {
            radioAkciaOtvor.Visible = bVisible;
          }

          if (radioAkciaOznac.Visible != bVisible)
          {
            radioAkciaOznac.Visible = bVisible;
          }
        }

        private void stromVysledok_KeyPress(object sender, KeyPressEventArgs e)
        {
          if (e.KeyChar == '\r' && stromVysledok.SelectedNode != null)
          {
            // Marks the key as handled so the tree does not process Enter as well.
            e.Handled = true;
            OtvoritNode(stromVysledok.SelectedNode);
          }
        }

        private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
          MainTools.Tools.UkazStrankuPomocSkolyOrg(1715);
        }

        private void linkStary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
          // Ignore tells the caller to use the old search, which is allowed only while the main
          // form shows a grid; otherwise the dialog stays open with a notice.
          if (m_Form.HAO != null && m_Form.HAO.MainGrid != null && m_Form.HAO.MainGrid.RootTable != null && m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
          {
            DialogResult = DialogResult.Ignore;
            Close();
          }
          else
          {
            evberaMessageBox.Show(this,
              "Starý spôsob hľadania v zoznamoch sa dá zvoliť iba ak je práve zobrazený nejaký zoznam.",
              "evbeRa Agenda - Oznam");
          }
        }
	}
}
