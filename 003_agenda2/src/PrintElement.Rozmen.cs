/*
 * Expands one template print element into the concrete elements of a printed form. It chooses
 * wording and layout from the form settings in gt, from the language rows gt returns for a key,
 * and from the element's own parameters. Rozmen first hands several AP: values to the specialised
 * Rozmen helpers. It then edits plain text elements in place and returns false for them unless it
 * cuts them. For AP:, PP: and DP: elements it resolves the key and either rewrites the element
 * itself or cuts it with OdstrihniSa and adds copies through ZaradDoObjektov or objekty. Several
 * branches also cut or move sibling elements of the same section, so results depend on which
 * elements were expanded earlier.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;
using System.Xml;
using System.Windows.Forms;

namespace agenda2
{
  public partial class PrintElement
  {
    /// <summary>
    /// Returns true in most branches that add, replace or cut the element. Returns false for plain
    /// text elements after their in-place edits. Also returns false, after cutting the element,
    /// when a non-DP key has no language rows or when slovny_komentar2 is merged into the first
    /// comment.
    /// </summary>
    public bool Rozmen(MainForm m_Form, GenerickeTlacivo gt, List<PrintElement> objekty)
    {
      // The three subject-list keys share RozmenPredmety; StartsWith lets any text after the key
      // reach the helper unchanged.
      if (val.StartsWith("AP:Predmety"))
      {
        return RozmenPredmety(m_Form, gt, objekty);
      }
      if (val.StartsWith("AP:Krúžky"))
      {
        return RozmenPredmety(m_Form, gt, objekty);
      }
      if (val.StartsWith("AP:Maturitné predmety"))
      {
        return RozmenPredmety(m_Form, gt, objekty);
      }
      if (val.StartsWith("AP:Stupnica"))
      {
        return RozmenStupnicu(m_Form, gt, objekty);
      }
      if (val.StartsWith("POLROK:"))
      {
        return RozmenPolrok(m_Form, gt, objekty);
      }
      if (val.StartsWith("AP:Katalóg"))
      {
        return RozmenKatalog(m_Form, gt, objekty);
      }
      if (val.StartsWith("AP:QR"))
      {
        // A Výpis známok printed without a QR code but with a non-empty predpisID hides the QR
        // placeholder and its section's lines instead of expanding it; a null or empty predpisID
        // still goes to RozmenQR.
        if (gt.Settings.m_typTlaciva == "Výpis známok" && !gt.Settings.m_bQRkod &&
           gt.Settings.m_predpisID != null && gt.Settings.m_predpisID != "")
        {
          // vibiaj ciarky v sekcii
          SchovajCiarkyVSekcii();
          OdstrihniSa();
          return true;
        }
        return RozmenQR(m_Form, gt, objekty);
      }
      if (val.StartsWith("AP:Názov tlačiva"))
      {
       
        // A Výpis známok never shows the form name, and a null m_nazovPredpisu blanks it too; in
        // both cases the element is still added to objekty, only with empty text.
        if (gt.Settings.m_nazovPredpisu == null || gt.Settings.m_typTlaciva == "Výpis známok")
        {
          val = "";
        }
        else
        {
          val = "?#" + gt.Settings.m_nazovPredpisu;
          if (GenerickeTlacivo.AnonymousHack)
          {
            hAlign = "1";
            m_OffsetX1 = 0;
          }

          // For example, a name N on an Odpis vysvedčenia ends as "?#N - ODPIS".
          if (gt.Settings.m_typTlaciva == "Odpis vysvedčenia")
          {
            val += " - ODPIS";
          }
        }
        objekty.Add(this);
        return true;
      }
      // On an Odpis the stamp ellipse and a director caption are rebuilt around this clause. This
      // branch does not return, so the clause then continues into the general AP: processing with
      // its reduced width.
      if (val.StartsWith("AP:Doložka") && gt.Settings.m_typTlaciva == "Odpis vysvedčenia")
      {
        // prerob bodku riaditela a pridaj nazov ako druhy element
        PrintElement elem = null;
        foreach (PrintElementSekcia psek in gt.Sekcie)
        {
          List<PrintElement> rmlist = new List<PrintElement>();
          // Every empty Ellipse in every section is cut, but only the first one found is kept in
          // elem for reuse. Cutting waits for the second loop, after enumeration of m_elementy has
          // finished.
          foreach (PrintElement pelem in psek.m_elementy)
          {
            if (pelem.val == "" && pelem.Type == "Ellipse")
            {
              rmlist.Add(pelem);
              if (elem == null)
              {
                elem = pelem;
              }
            }
          }
          foreach (PrintElement pelem in rmlist)
          {
            pelem.OdstrihniSa();
          }
        }
        // The kept ellipse is centred on this clause's rect and inserted under the same XML
        // parent. For example, a rect spanning X 100..300 and an ellipse of width 40 give X = 200
        // - 20 = 180.
        if (elem != null)
        {
          // zarovnaj ju na stred casti riadku do ktorej bude patrit
          elem.rect.X = (this.rect.Left + this.rect.Right) / 2 - elem.rect.Width / 2;
          elem.rect.Y = (this.rect.Top + this.rect.Bottom) / 2 - elem.rect.Height / 2;
          ZaradDoObjektov(m_xml.ParentNode, objekty, elem);
        }
        PrintElement elem2 = null;
        // The caption is a copy of the PROP parameter element when present, otherwise a copy of
        // this element.
        if (m_parametre != null && m_parametre.ContainsKey("PROP"))
        {
          elem2 = m_parametre["PROP"].MakeCopy();
        }
        if (elem2 == null)
        {
          elem2 = MakeCopy();
        }
        elem2.rect = this.rect;
        // The caption takes the right half of the clause rect, and the clause itself is then
        // narrowed to 40 percent. For example, Left 100 and Width 400 give the caption X 300 and
        // Width 200, while the clause keeps 100..260.
        elem2.rect.X = (this.rect.Left + this.rect.Right) / 2;
        elem2.rect.Width = this.rect.Width / 2;
        // Two lines: an ask-tagged title, then the multi-language form of "riaditeľ školy" joined
        // with " - ", in which the Slovak word riaditeľ is replaced by an ask tag.
        elem2.val = "<ask>Riaditeľ školy</ask>\r\n" + ViacJazycnyString(gt, "riaditeľ školy", " - ").Replace("riaditeľ školy", "<ask>Riaditeľ v rode</ask> školy");
        elem2.hAlign = "2";
        elem2.vAlign = "1";
        ZaradDoObjektov(m_xml.ParentNode, objekty, elem2);
        this.rect.Width = this.rect.Width * 0.4F;
      }
      // Plain text elements are edited in place and then returned as false. An AP:Doložka element
      // cannot reach this branch because its val still starts with AP:.
      if (!val.StartsWith("AP:") && !val.StartsWith("PP:") && !val.StartsWith("DP:"))
      {
        if (val.Trim() == "© MŠVVaŠ SR")
        {
          val = "MŠVVaŠ SR";
        }
        // Director and class-teacher property texts get m_print 1.
        if (val.Contains("<prop>Skola->p_riaditel") || val.Contains("<prop>Trieda->Triedn"))
        {
          if (m_print != 1)
          {
            m_print = 1;
          }
        }
        // On a Výpis, an Odpis, or when all languages are allowed, the ministry and school-year
        // footer texts are blanked. The tests use trimmed text. Blanking here also keeps the
        // document-ID prefixing below from firing for these cases.
        if (gt.Settings.m_typTlaciva == "Výpis známok" || gt.Settings.m_typTlaciva == "Odpis vysvedčenia" || frmGenerickeTlacivo.m_bDovolVsetkyJazyky)
        {
          if (val.Trim() == "MŠVVaŠ SR")
          {
            val = "";
          }
          else if (val.Trim() == "2010/2011")
          {
            val = "";
          }
          else if (val.Trim() == "MŠVVaŠ SR 2011/2012")
          {
            val = "";
          }
          else if (val.Trim() == "MŠVVaŠ SR 2012/2013")
          {
            val = "";
          }
        }
        // A Výpis with a regulation but without the director stamp drops the empty ellipse, the
        // director signature and its dotted line. It may also fold the class-teacher signatures
        // down to one half-year.
        if (gt.Settings.m_typTlaciva == "Výpis známok" && gt.Settings.m_predpisID != null && gt.Settings.m_predpisID != "" && !gt.Settings.m_bPeciatkaRiaditel)
        {
          // An empty Ellipse is cut after SchovajCiarkyVSekcii runs for it, and is reported as
          // handled.
          if (val == "" && this.Type == "Ellipse")
          {
            // vibiaj ciarky v sekcii
            SchovajCiarkyVSekcii();
            OdstrihniSa();
            return true;
          }
          if (val.Contains("<prop>Skola->p_riaditel"))
          {
            // kvoli pripadu ked to este nie je zaradene v objektoch
            if (m_sekcia != null)
            {
              foreach (PrintElement pelem in m_sekcia.m_elementy)
              {
                // Matches the "....." element whose vertical centre lies within 50 units of this
                // element's bottom and whose span contains this element's horizontal centre. For
                // example, text at X 100..300 with bottom 600 matches dots spanning 150..350
                // centred at Y 620. Only the first match is cut.
                if (pelem.val == "....." && Math.Abs((pelem.rect.Bottom + pelem.rect.Top) / 2 - this.rect.Bottom) < 50 &&
                  (this.rect.Left + this.rect.Right) / 2 > pelem.rect.Left && (this.rect.Left + this.rect.Right) / 2 < pelem.rect.Right)
                {
                  pelem.OdstrihniSa();
                  break;
                }
              }
            }
            OdstrihniSa();
            return true;
          }

          if (val.Contains("<prop>Trieda->Triedn"))
          {
            // bDvaTriedni is set when another element of the same section also refers to
            // Trieda->Triedn.
            bool bDvaTriedni = false;
            if (m_sekcia != null)
            {
              foreach (PrintElement pelem in m_sekcia.m_elementy)
              {
                if (!Object.ReferenceEquals(pelem, this) && pelem.val.Contains("<prop>Trieda->Triedn"))
                {
                  bDvaTriedni = true;
                  break;
                }
              }
            }
            if (bDvaTriedni)
            {
              // With exactly one half-year selected, the section's elements on the other side of X
              // 500 are cut: Left above 500 for half-year 1 only, Left below 500 for half-year 2
              // only. For half-year 1 the section's elements are then shifted right by 400; for
              // half-year 2 nothing moves.
              if ((gt.Settings.Polrok1 && !gt.Settings.Polrok2) || (!gt.Settings.Polrok1 && gt.Settings.Polrok2))
              {
                // ak je to vacsie ako pol stranky, tak odstran druhy
                List<PrintElement> rmlist = new List<PrintElement>();
                foreach (PrintElement pelem in m_sekcia.m_elementy)
                {
                  if (gt.Settings.Polrok1 && !gt.Settings.Polrok2 && pelem.rect.Left > 500)
                  {
                    rmlist.Add(pelem);
                  }
                  if (!gt.Settings.Polrok1 && gt.Settings.Polrok2 && pelem.rect.Left < 500)
                  {
                    rmlist.Add(pelem);
                  }
                }
                foreach (PrintElement pelem in rmlist)
                {
                  pelem.OdstrihniSa();
                }
                if (gt.Settings.Polrok1 && !gt.Settings.Polrok2)
                {
                  foreach (PrintElement pelem in m_sekcia.m_elementy)
                  {
                    pelem.rect.X += 400;
                  }
                }
              }
            }
          }
        }
        // The footer gets the document ID in front only when predpisYearID compares as a string to
        // at least "2011" and the form is not an Odpis. Example: m_dokumentID "D", m_ajPredmety
        // false, year "2012", languages SK and HU give sDokID "Duni", sLangs "sk+hu" and val "Duni
        // sk+hu MŠVVaŠ SR 2012/2013".
        if (val.Trim() == "MŠVVaŠ SR 2011/2012" || val.Trim() == "MŠVVaŠ SR 2012/2013")
        {
          if (gt.Settings.m_dokumentID != null && gt.Settings.m_predpisYearID != null &&
              gt.Settings.m_predpisYearID.CompareTo("2011") >= 0 && gt.Settings.m_typTlaciva != "Odpis vysvedčenia")
          {
            string sDokID = gt.Settings.m_dokumentID + (gt.Settings.m_ajPredmety ? "" : "uni");
            // From 2012 on, a language suffix is added only for exactly two languages with SK
            // first. A single language or any other pair gives an empty suffix and leaves sDokID
            // as it is.
            if (gt.Settings.m_predpisYearID.CompareTo("2012") >= 0)
            {
              // jazyky uz dame do hlavicky - tu len pre jednojazycne vetvy
              string sLangs=gt.Langs.Length == 1 ? "" : 
                    gt.Langs.Length == 2 ? gt.Langs[0] == "SK" ? "sk+" + gt.Langs[1].ToLower() : "":"";
              if (sLangs != "")
              {
                sDokID += (sDokID.EndsWith("uni") ? " " : "") + sLangs;
              }
            }

            val = (sDokID.Trim() + " " + val.Trim()).Trim();
          }
        }
        // With AnonymousHack, the bare ministry text gets the document ID in front and the
        // 2010/2011 text is blanked.
        if (GenerickeTlacivo.AnonymousHack)
        {
          if (val.Trim() == "MŠVVaŠ SR" && gt.Settings.m_dokumentID != null)
          {
            val = (gt.Settings.m_dokumentID + " " + val).Trim();
          }
          if (val.Trim() == "2010/2011")
          {
            val = "";
          }
        }
        // With at most one director and one class-teacher property in the section, the half-year
        // digit in the property name becomes the half-year of issue. For example, GetVydaniePolrok
        // returning 2 turns Skola->p_riaditel_1 into Skola->p_riaditel_2. With two of either, or
        // no section, the names are left as written.
        if (val.StartsWith("<prop>Skola->p_riaditel") || val.StartsWith("<prop>Trieda->Triedny_"))
        {
          // ak su dvaja tak vyriesi ich rozmen3
          int nTr = 0;
          int nRd = 0;
          if (m_sekcia != null)
          {
            foreach (PrintElement pelem in m_sekcia.m_elementy)
            {
              if (pelem.val.StartsWith("<prop>Skola->p_riaditel"))
              {
                nRd++;
              }
              if (pelem.val.StartsWith("<prop>Trieda->Triedny_"))
              {
                nTr++;
              }
            }
            if (nTr <= 1 && nRd <= 1)
            {
              MainDataSet.StudentRow student = null;
              // The student row is read only when m_rowIDpreCustomizaciu falls inside the Student
              // table; otherwise GetVydaniePolrok receives null.
              if (gt.m_rowIDpreCustomizaciu < m_Form.GetDataSet().Student.Rows.Count)
              {
                student = m_Form.GetDataSet().Student[gt.m_rowIDpreCustomizaciu];
              }
              int nPolrok = gt.Settings.GetVydaniePolrok(m_Form, student);
              val = val.Replace("<prop>Skola->p_riaditel_1", "<prop>Skola->p_riaditel_" + nPolrok).
                        Replace("<prop>Skola->p_riaditel_2", "<prop>Skola->p_riaditel_" + nPolrok).
                        Replace("<prop>Trieda->Triedny_1", "<prop>Trieda->Triedny_" + nPolrok).
                        Replace("<prop>Trieda->Triedny_2", "<prop>Trieda->Triedny_" + nPolrok);
            }
          }
        }

        // Text without any property gets m_print 2; every plain element that reaches this point is
        // returned as false.
        if (!val.Contains("<prop>"))
        {
          m_print = 2;
        }
        return false;
      }

      XmlDocument doc = gt.XmlDoc;

      // Rozmen prida 2 objekty a podla ich hodnot vyriesi to, co so starym objektom bude ameba

      XmlNode parentNode = m_xml.ParentNode;

      // Zrusim povodny objekt (zabezpecujem, ze aj zostane este prazdny)
      if (val.StartsWith("AP:"))
      {
        // Only AP: elements are cut up front; PP: and DP: elements may be rewritten and added back
        // themselves.
        OdstrihniSa();
      }

      Dictionary<string, string> parametre = GetParametre();

      string sAP = null;
      string sParm = null;
      // The key comes from the first of AP, PP and DP found in the parameters. AP and PP keys are
      // trimmed with m_trimChars and lowercased. DP keeps its case because it becomes the element
      // text.
      if (parametre.ContainsKey("AP"))
      {
        sAP = "AP";
        sParm = parametre["AP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();
      }
      else if (parametre.ContainsKey("PP"))
      {
        sAP = "PP";
        sParm = parametre["PP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();
        // On a Výpis without the director stamp, the director label keys are cut and reported as
        // handled.
        if (gt.Settings.m_typTlaciva == "Výpis známok" && !gt.Settings.m_bPeciatkaRiaditel)
        {
          if (sParm == "riaditeľ školy" || sParm == "riaditel_zs" || sParm == "riaditel_ss" ||
              sParm == "riaditel_velky")
          {
            OdstrihniSa();
            return true;
          }
        }

        // When only the second half-year is printed, the two Výpis subtitle keys switch to their
        // variants, e.g. vypis_podnazov_13 becomes vypis_podnazov_13_2.
        if (gt.Settings.m_typTlaciva == "Výpis známok" && !gt.Settings.m_polrok1 && gt.Settings.m_polrok2)
        {
          // uprav text pre polrok - potrebujem jazykovu rozsirenu vetu, tak pouzijem PP namiesto DP
          if (sParm == "vypis_podnazov_13")
          {
            sParm = "vypis_podnazov_13_2";
          }
          else if (sParm == "vypis_podnazov_pata_13")
          {
            sParm = "vypis_podnazov_pata_13_2";
          }
        }

        // On an Odpis, the state heading gets an extra copy one rect height above it with the
        // multi-language word Odpis. For example, a heading at Y 100 with height 20 puts the copy
        // at Y 80. The heading itself continues below.
        if (gt.Settings.m_typTlaciva == "Odpis vysvedčenia" && sParm == "slovenská republika")
        {
          // pre odpis pridaj slovecko Odpis
          PrintElement elem = MakeCopy();
          elem.rect.Y -= elem.rect.Height;
          elem.val = ViacJazycnyString(gt, "Odpis", " - ");
          ZaradDoObjektov(parentNode, objekty, elem);
        }
      }
      else if (parametre.ContainsKey("DP"))
      {
        sAP = "DP";
        sParm = parametre["DP"].Trim(GenerickeTlacivo.m_trimChars);

      }

      // In VZOR mode a VZORPP parameter overrides whichever key was found, and the key is treated
      // as PP.
      if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR && parametre.ContainsKey("VZORPP"))
      {
        sParm = parametre["VZORPP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();
        sAP = "PP";
      }

      // For field-of-study keys, nOdbor picks the variant. 2 selects the ucebny keys, 3 the
      // studijny keys, and 0 or 1 leave the key as written; only in that last case does
      // studijnoucebny_odbor survive.
      if (sParm == "studijny_odbor" ||
          sParm == "ucebny_odbor" ||
          sParm == "odbor_kod" ||
          sParm == "ucebny_odbor_kod" ||
          sParm == "stud_odbor_zam_vys" ||
          sParm == "uceb_odbor_zam_vys" ||
          sParm == "studijnoucebny_odbor")
      {
        // vyries odbor studijny alebo ucebny vynutene v jazykovej vetve

        int nOdbor = gt.Settings.m_odbor;
        // With no field in the settings, VZOR mode gives 3 for school type 0 or a secondary type
        // when predpisID is non-empty, and 1 for any other non-zero type. Otherwise the student's
        // field text decides: text starting with "u" gives 2, anything else including null gives
        // 3. A missing or deleted student leaves 0.
        if (nOdbor == 0)
        {
          if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
          {
            if (gt.Settings.m_typSkoly == 0 || DataManag.SchoolTypeJeStredna(gt.Settings.m_typSkoly.ToString()))
            {
              if (gt.Settings.m_predpisID != null && gt.Settings.m_predpisID != "")
              {
                nOdbor = 3; // ak je known preda a je typu stredna aj ked nevieme ci je stredna, tak aj tak ber ako studijny odbor
              }
            }
            else
            {
              nOdbor = 1;	// ak je to zakladna tak maximalne ako ucebny
            }
          }
          else
          {
            MainDataSet.StudentRow user = null;
            if (gt.m_rowIDpreCustomizaciu < m_Form.GetDataSet().Student.Rows.Count)
            {
              user = m_Form.GetDataSet().Student[gt.m_rowIDpreCustomizaciu];
            }
            if (user != null && user.RowState != System.Data.DataRowState.Deleted)
            {
              string sOdbor = m_Form.m_DataProp.GetStudentPropertyValue(user, "OdborID->text_Studijny", null);
              if (sOdbor != null && sOdbor.ToLower().Trim().StartsWith("u"))
              {
                nOdbor = 2;
              }
              else
              {
                nOdbor = 3;
              }
            }
          }
        }

        if (sParm == "studijny_odbor" ||
          sParm == "ucebny_odbor" ||
          sParm == "studijnoucebny_odbor")
        {
          if (nOdbor == 2)
          {
            sParm = "ucebny_odbor";
          }
          else if (nOdbor == 3)
          {
            sParm = "studijny_odbor";
          }
        }


        if (sParm == "odbor_kod" ||
          sParm == "ucebny_odbor_kod")
        {
          if (nOdbor == 2)
          {
            sParm = "ucebny_odbor_kod";
          }
          else if (nOdbor == 3)
          {
            sParm = "odbor_kod";
          }
        }

        if (sParm == "stud_odbor_zam_vys" ||
          sParm == "uceb_odbor_zam_vys")
        {
          if (nOdbor == 2)
          {
            sParm = "uceb_odbor_zam_vys";
          }
          else if (nOdbor == 3)
          {
            sParm = "stud_odbor_zam_vys";
          }
        }

      }

      
      string sDelimeter = null;
      // DEL is trimmed only of CR, LF and tab, and any backslash in it then becomes CRLF, so a
      // delimiter written as " -\" ends as " -" followed by a line break.
      if (parametre.ContainsKey("DEL"))
      {
        sDelimeter = parametre["DEL"].Trim(new char[] { '\r', '\n', '\t' });
      }
      // FONTSIZE and ROWSIZE are percentages that default to 100; they take effect only when two
      // or more languages are printed.
      int nScale = 100;
      if (parametre.ContainsKey("FONTSIZE"))
      {
        nScale = MainTools.Tools.StrToInt(parametre["FONTSIZE"], 100);
      }
      int nRowScale = 100;
      if (parametre.ContainsKey("ROWSIZE"))
      {
        nRowScale = MainTools.Tools.StrToInt(parametre["ROWSIZE"], 100);
      }
      string sTrim = parametre.ContainsKey("TRIM") ? parametre["TRIM"] : null;
      // NODOTS stops dots from being appended, NOALTDOTS does the same only for the second and
      // later language rows, and NOAP drops the label elements.
      bool bNoDots = parametre.ContainsKey("NODOTS");
      bool bNoAltDots = parametre.ContainsKey("NOALTDOTS");
      bool bNoAP = parametre.ContainsKey("NOAP");
      bool bSingleProp = parametre.ContainsKey("SINGLEPROP"); // prop ide na druhy riadok (ked je riadkova medzera velka)
      if (sDelimeter != null && sDelimeter.Contains("\\"))
      {
        sDelimeter = sDelimeter.Replace("\\", "\r\n");
      }

      // DOTLINES sets the number of dotted rows per language, and DOTLINES2LANGS replaces it when
      // at least two languages are configured.
      int pocetDotRiadkov = 1;
      if (parametre.ContainsKey("DOTLINES"))
      {
        pocetDotRiadkov = MainTools.Tools.StrToInt(parametre["DOTLINES"], 1);
      }
      if (parametre.ContainsKey("DOTLINES2LANGS") && gt.Settings.m_langs != null && gt.Settings.m_langs.Length >= 2)
      {
        pocetDotRiadkov = MainTools.Tools.StrToInt(parametre["DOTLINES2LANGS"], 1);
      }

      float dotsLength = 0;
      if (parametre.ContainsKey("DOTSLENGTH"))
      {
        dotsLength = (float)MainTools.Tools.StrToDouble(parametre["DOTSLENGTH"], 0.0);
      }

      // MULTILANG has the form dir/offset, e.g. "2/3" gives lineOffsetDir 2 and lineOffset 3.
      // Fewer than two parts leave both at 0, which keeps the offset layouts off.
      int lineOffsetDir = 0;
      int lineOffset = 0;
      if (parametre.ContainsKey("MULTILANG"))
      {
        string[] vals = parametre["MULTILANG"].Split(new char[]{'/'});
        if (vals.Length >= 2)
        {
          lineOffsetDir = MainTools.Tools.StrToInt(vals[0], 0);
          lineOffset = MainTools.Tools.StrToInt(vals[1], 0);
        }
      }

      // priprav id pre group offset (0=iba ID, 1=ID+1) a cislovanie zmenim vygenerovenim unikajtneho ID
      int groupFontSizeID = 0;
      int groupFontSizeIDplus1 = 0;
      // Each GROUPFONTSIZE key maps to one ID per gt, and a new key advances the static counter
      // twice so that ID+1 stays free for value elements. With m_lastGroupFontSizeID at 4, a new
      // key maps to 5, the counter ends at 6 and groupFontSizeIDplus1 is 6; the next new key gets
      // 7. Without the parameter both IDs stay 0.
      if (parametre.ContainsKey("GROUPFONTSIZE"))
      {
        string groupKey = parametre["GROUPFONTSIZE"].ToUpper();
        if (gt.m_groupFontSizePrevodnik == null)
        {
          gt.m_groupFontSizePrevodnik = new Dictionary<string, int>();
        }
        if (gt.m_groupFontSizePrevodnik.ContainsKey(groupKey))
        {
          groupFontSizeID = gt.m_groupFontSizePrevodnik[groupKey];
        }
        else
        {
          // vyrobime nove ID a namapujeme ho na GroupOffset
          PrintElement.m_lastGroupFontSizeID++;
          gt.m_groupFontSizePrevodnik.Add(groupKey, PrintElement.m_lastGroupFontSizeID);
          groupFontSizeID = PrintElement.m_lastGroupFontSizeID;
          m_lastGroupFontSizeID++;
        }
        groupFontSizeIDplus1 = groupFontSizeID + 1;
      }
      // specialna vyjimka pre nazov skoly
      if (sParm == "názov školy")
      {
        // The school name's dot-row count is stored on gt.
        gt.m_nazovSkolyPocetRiadkov = pocetDotRiadkov;
      }

      string sHodnota = null;
      if (parametre.ContainsKey("HODNOTA"))
      {
        sHodnota = parametre["HODNOTA"];
      }
      // In VZOR mode NOAP is honoured only together with NODOTS.
      if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
      {
        if (bNoAP && !bNoDots)
        {
          bNoAP = false;
        }
      }

      if (sAP == "AP")
      {
        // The date keys get the half-year of issue appended, e.g. "v" becomes "v2" when
        // GetVydaniePolrok returns 2.
        if (sParm == "v" || sParm == "datum_vys")
        {
          // dopln polrok do nazvu
          MainDataSet.StudentRow student = null;
          if (gt.m_rowIDpreCustomizaciu < m_Form.GetDataSet().Student.Rows.Count)
          {
            student = m_Form.GetDataSet().Student[gt.m_rowIDpreCustomizaciu];
          }
          int nPolrok = gt.Settings.GetVydaniePolrok(m_Form, student);
          sParm = sParm + nPolrok.ToString();
        }
        else if (sParm == "slovny_komentar2")
        {
          // With exactly one half-year selected, the second verbal comment is merged into the
          // first. The last element in objekty mentioning p_vysvedcenie_hodnotenie1 is stretched
          // down to this element's bottom, same-section elements lying strictly inside it are cut,
          // and this element is cut and returned as false.
          if (gt.Settings.Polrok1 && !gt.Settings.Polrok2 || !gt.Settings.Polrok1 && gt.Settings.Polrok2)
          {
            PrintElement frst = null;
            foreach (PrintElement el in objekty)
            {
              if (el.val != null && el.val.Contains("p_vysvedcenie_hodnotenie1"))
              {
                frst = el;
              }
            }
            if (frst != null)
            {
              // For the second half-year only, every "1" in that text becomes "2". In same-section
              // texts containing "I. polrok", the chained Replace calls leave every occurrence
              // reading "II. polrok".
              if (!gt.Settings.Polrok1 && gt.Settings.Polrok2)
              {
                frst.val = frst.val.Replace("1", "2");
                foreach (PrintElement el in objekty)
                {
                  if (Object.ReferenceEquals(el.m_sekcia, frst.m_sekcia) && el.val != null && el.val.Contains("I. polrok"))
                  {
                    el.val = el.val.Replace("II. polrok", "I. polrok").Replace("I. polrok", "II. polrok");
                  }
                }
              }
              // For example, frst at Top 300 and this element's Bottom 520 give a height of 220.
              frst.rect.Height = rect.Bottom - frst.rect.Top;

              // odtran ostatne
              foreach (PrintElement el in objekty)
              {
                if (Object.ReferenceEquals(el.m_sekcia, frst.m_sekcia) && el.rect.Top > frst.rect.Top && el.rect.Bottom < frst.rect.Bottom)
                {
                  el.OdstrihniSa();
                }

              }

              OdstrihniSa();
              return false;
            }
          }
        }
      }

      List<string[]> jazyky = null;
      // Every key except DP needs language rows from GetJazyky; without any, the element is cut
      // and false returned. Each row holds the label at index 0 and the property name at index 1.
      if (sAP != "DP")
      {
        jazyky = gt.GetJazyky(sParm);
        if (jazyky == null || jazyky.Count == 0)
        {
          OdstrihniSa();
          return false;
        }
        // "výpis známok" is swapped for a key matching the kind of evaluation: verbal and graded
        // gives vypis_slovne_klasif, verbal only gives vypis_slovne, and graded only gives
        // vypis_klasif. Neither keeps the original key, and an alternative is used only if
        // GetJazyky returns rows for it.
        if (sParm == "výpis známok")
        {
          // najdulezitejsie je ziskat populaciu a ak je to 1.-4. rocnik tak tam nie je poznamka o absolventoch

          bool bHodn = false;
          bool bKlas = false;
          // A last report not suited to school type "1" means graded only, and VZOR mode assumes
          // both. Otherwise the student's certificate row decides through its TypProspechu; a
          // missing student or type leaves neither.
          if (m_Form.m_DataProp.m_lastReport != null && !m_Form.m_DataProp.m_lastReport.VhodnePreTypSkoly("1"))
          {
            bHodn = false;
            bKlas = true;
          }
          else
          {
            if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR)
            {
              bHodn = true;
              bKlas = true;
            }
            else
            {
              MainDataSet.StudentRow student = null;
              if (gt.m_rowIDpreCustomizaciu < m_Form.GetDataSet().Student.Rows.Count)
              {
                student = m_Form.GetDataSet().Student[gt.m_rowIDpreCustomizaciu];
                if (student != null && student.RowState != DataRowState.Deleted)
                {
                  m_Form.m_DataProp.FillReportTable("Vysvedcenie", false);
                  MainDataSet.VysvedcenieRow rVysv = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(student.StudentID, student.YearID, student.Kopia);
                  // A missing certificate row and a null p_typprospech both give type 0 for
                  // TypProspechu.Najdi.
                  int nTypPr = rVysv == null ? 0 : rVysv.Isp_typprospechNull() ? 0 : rVysv.p_typprospech;
                  TypProspechu workTyp = TypProspechu.Najdi(nTypPr);
                  if (workTyp != null)
                  {
                    bKlas = true;
                    // A found type always allows grading. Verbal evaluation is added only for a ZS
                    // type that supports it, and grading is then dropped if that type cannot
                    // classify.
                    if (!workTyp.JeTypSkolyZS())
                    {
                      bHodn = false;
                    }
                    else
                    {
                      if (!workTyp.ZvladaSlovneHodnotenie())
                      {
                        bHodn = false;
                      }
                      else
                      {
                        bHodn = true;
                        if (!workTyp.ZvladaKlasifikaciu())
                        {
                          bKlas = false;
                        }
                      }
                    }
                  }
                }
              }
            }
          }

          string sParmAlt = "";
          if (bHodn)
          {
            if (bKlas)
            {
              sParmAlt = "vypis_slovne_klasif";
            }
            else
            {
              sParmAlt = "vypis_slovne";
            }
          }
          else
          {
            if (bKlas)
            {
              sParmAlt = "vypis_klasif";
            }
          }

          if (sParmAlt != null && sParmAlt != "")
          {
            List<string[]> jazykyAlt = gt.GetJazyky(sParmAlt);
            if (jazykyAlt != null && jazykyAlt.Count > 0)
            {
              sParm = sParmAlt;
              jazyky = jazykyAlt;
            }
          }

        }
        
        // For field keys, when nothing in the section mentions zameranie and the first row uses
        // OdborID->p_odbor_full, every row's property becomes OdborID->p_komplet. An ALT ending is
        // kept, so a row ending in ALT becomes OdborID->p_kompletALT.
        if (sParm == "odbor_kod" ||
          sParm == "ucebny_odbor_kod" ||
          sParm == "studijny_odbor" ||
          sParm == "študijný odbor (kód a názov)" ||
          sParm == "stud_odbor_zam_vys" ||
          sParm == "uceb_odbor_zam_vys" ||
          sParm == "ucebny_odbor" ||
          sParm == "v študijnom odbore (kód a názov)")
        {
          // ak uz tam existuje zameranie, tak nemieste konecne nazvy this.zameranie_a_v
          bool bZameranieTam = false;
          if (m_sekcia != null)
          {
            foreach (PrintElement el in m_sekcia.m_elementy)
            {
              if (el.val != null && el.val.Contains("zameranie"))
              {
                bZameranieTam = true;
                break;
              }
            }
          }

          // trochu inovaj nazvy odboru, ked EJ a ked _full

          if (!bZameranieTam)
          {
            if (jazyky != null && jazyky.Count > 0 && jazyky[0].Length >= 2 && jazyky[0][1].StartsWith("OdborID->p_odbor_full"))
            {
              // priprava na nahradu OdborID->p_odbor_full, aby prerobili strom vizualne
              for (int i = 0; i < jazyky.Count; i++)
              {
                string alts = "";
                if (jazyky[i][1].EndsWith("ALT"))
                {
                  alts = "ALT";
                }
                jazyky[i][1] = "OdborID->p_komplet" + alts;
              }
            }
          }
        }
      }

      
      // DP keys have no language rows, so their count comes from the configured languages.
      int nJazykov = jazyky != null ? jazyky.Count : gt.Settings.m_langs.Length;

      if (sAP == "DP" || sAP=="PP")
      {
        // With two or more languages, DP and PP elements scale their own font and row height by
        // the percentages, e.g. FONTSIZE 80 turns font height 10 into 8. A percentage of 0 or 100,
        // or a zero height, leaves the value alone.
        if (nJazykov >= 2 && nScale != 0 && nScale != 100 && this.fontHeight != 0)
        {
          fontHeight *= nScale / 100F;
        }
        if (nJazykov >= 2 && nRowScale != 0 && nRowScale != 100 && rowHeight != 0)
        {
          rowHeight *= nRowScale / 100F;
        }
      }
      
      // The language code goes before </prop>: one non-SK language HU turns "<prop>X</prop>" into
      // "<prop>XHU</prop>". Two languages insert SK_enter_ plus the second code, or SK_ when the
      // delimiter has no line break, and USEALT uses ALT in place of the code. One SK language or
      // three or more use sParm unchanged.
      if (sAP == "DP")
      {
        bool bUseAlt = parametre.ContainsKey("USEALT");
        string langAlt = bUseAlt ? "ALT" : gt.Settings.m_langs[0];
        if (gt.Settings.m_langs.Length == 1 && gt.Settings.m_langs[0] != "SK")
        {
          val = sParm.Replace("</prop>", langAlt + "</prop>");
        }
        else if (gt.Settings.m_langs.Length == 2)
        {
          langAlt = (bUseAlt) ? "ALT" : gt.Settings.m_langs[1];
          // This test reads the element's current val, which still holds its DP: text.
          if (!val.Contains("plan_vzdelavaci_student"))
          {
            if (sDelimeter == null || sDelimeter.Contains("\r\n"))
            {
              val = sParm.Replace("</prop>", "SK_enter_" + langAlt + "</prop>");
            }
            else
            {
              val = sParm.Replace("</prop>", "SK_" + langAlt + "</prop>");
            }
          }
          else
          {
            val = sParm.Replace("</prop>", "SK_" + langAlt + "</prop>");
          }
        }
        else
        {
          val = sParm;
        }

        // Unless MULTILINE is set or the text mentions uznanie_nahrady, the text gets "?#". With
        // several languages and no delimiter or a line-break delimiter, the row height becomes one
        // language's share of the rect, e.g. 40 over 2 languages gives 20. The other case turns on
        // wrapping and adds "?$" once.
        if (!val.Contains("uznanie_nahrady") && !parametre.ContainsKey("MULTILINE"))
        {
          val = "?#" + val;
          if (gt.Settings.m_langs.Length > 1 && (sDelimeter == null || sDelimeter.Contains("\r\n")))
          {
            // O jeden riadok zmenim vysku

            rowHeight = rect.Height / (gt.Settings.m_langs.Length);
          }
        }
        else if (parametre.ContainsKey("MULTILINE") || val.Contains("uznanie_nahrady"))
        {

          wrapText = true;
          if (!val.StartsWith("?$"))
          {
            val = "?$" + val;
          }
        }

        objekty.Add(this);
        return true;
      }
      else if(sAP=="PP")
      {
        // viacero jazykov
        
        string sSep = ViacJazycnyString(gt, sParm, sDelimeter, sTrim, parametre.ContainsKey("CAP"));
        // A backslash in the multi-language text marks a break: SINGLELINE turns it into a space
        // and collapses the resulting double spaces once, otherwise it becomes CRLF.
        if(sSep.Contains("\\"))
        {
          if (parametre.ContainsKey("SINGLELINE"))
          {
            sSep = sSep.Replace("\\", " ").Replace("  ", " ");   // prilis dlha veta je zalomena
          }
          else
          {
            sSep = sSep.Replace("\\", "\r\n");   // prilis dlha veta je zalomena
          }
        }

        // PP2 appends the second key's label in brackets to each label, so "A" and "B" give "A
        // (B)". Rows where either label is empty, or PP2 has no matching row, are skipped, and the
        // text is rebuilt from the changed rows.
        if (parametre.ContainsKey("PP2"))
        {
          // parameter pre pp2
          List<string[]> jazPP2 = gt.GetJazyky(parametre["PP2"]);
          if (jazPP2 != null && jazPP2.Count > 0)
          {
            for (int j = 0; j < jazyky.Count; j++)
            {
              if (jazyky[j][0] != "" && jazPP2.Count > j && jazPP2[j][0] != "")
              {
                jazyky[j][0] += " (" + jazPP2[j][0].Trim() + ")";
              }
            }
            sSep = ViacJazycnyString(jazyky, sParm, sDelimeter, sTrim, parametre.ContainsKey("CAP"));
          }
        }

        // The text stays on one line of this element when SINGLELINE is set, or when it is under
        // 100 characters and the delimiter is absent or holds no CR or LF.
        if (parametre.ContainsKey("SINGLELINE") || 
              (sSep.Length < 100 && (sDelimeter == null || (sDelimeter.IndexOf('\r') < 0 && sDelimeter.IndexOf('\n') < 0))))
        {
          val = "?#" + sSep;
          m_print = 2;
          m_nGroupFontSizeID = groupFontSizeID;
          objekty.Add(this);
        }
        else if (lineOffset > 1 && lineOffsetDir > 0 && gt.Settings.m_langs.Length == 2)
        {
          // With a MULTILANG offset and two languages, this element is cut and each text line goes
          // to its own half-height copy. Trim drops the CR left over from splitting on LF, and
          // empty lines get no copy.
          string[] rad = sSep.Split(new char[] { '\n' });
          OdstrihniSa();
          float polvyska = rect.Height / gt.Settings.m_langs.Length;
          for (int i = 0; i < gt.Settings.m_langs.Length; i++)
          {
            if (rad.Length > i && rad[i] != "")
            {
              // najprv prvy
              PrintElement rad2 = MakeCopy();
              rad2.m_print = 2;
              rad2.m_nGroupFontSizeID = groupFontSizeID;
              rad2.rect.Height = polvyska;
              rad2.val = "?#" + rad[i].Trim();


              // Example: rect Y 100, height 40, dir 2, offset 3 give polvyska 20 and horizOffset
              // 100 - 20*2*1 = 60. The first line goes to Y 20 + 60 = 80 and the second to 3*20 +
              // 20 + 60 = 140.
              float horizOffset = rect.Y - polvyska * 2 * (lineOffsetDir - 1);
              if (i == 0)
              {
                // prvy dole lebo moze byt menej znakov, je to male a je dlha ciara
                rad2.rect.Y = polvyska * (lineOffsetDir - 1) + horizOffset;
              }
              else
              {
                // inovat z 2 3 4 na 1 3
                rad2.rect.Y = lineOffset * polvyska + polvyska * (lineOffsetDir - 1) + horizOffset;
              }
              ZaradDoObjektov(parentNode, objekty, rad2);
            }
          }
        }
        else
        {
          // Otherwise the whole text stays on this element, and text over 200 characters wraps
          // with a "?$" prefix.
          val = sSep;
          if (sSep.Length > 200)
          {
            wrapText = true;
            if (!val.StartsWith("?$"))
            {
              val = "?$" + val;
            }
          }
          m_print = 2;
          m_nGroupFontSizeID = groupFontSizeID;
          objekty.Add(this);
        }

        return true;
      }
      else
      {
        // pokracujem vo vygenerovani a oddelenim hodnot
        PrintElement orig = this;
        if (m_parametre != null && m_parametre.ContainsKey("PROP"))
        {
          orig = m_parametre["PROP"];
          orig.OdstrihniSa();
        }

        bool bFixCenter = parametre.ContainsKey("FIXCENTER");

        float offset_y = 0;
        if (parametre.ContainsKey("OFFSET_Y"))
        {
          offset_y = (float)MainTools.Tools.StrToDouble(parametre["OFFSET_Y"], 0);
        }

        // OFFSET_Y is subtracted from each row's Y only when a single language is printed.
        if (nJazykov > 1)
        {
          offset_y = 0;
        }

        // The rect is split evenly between languages, e.g. height 60 over 2 languages gives rows
        // of 30 starting at rect.Y and rect.Y + 30.
        float rowHeightMedzi = rect.Height / nJazykov;
        bool bRozsirenyOdbor = false;
        for (int i = 0; i < nJazykov; i++)
        {
          // HODNOTA gives one fixed value for every row, and HODNOTA_ plus the row's language code
          // overrides it. A lone space with several dot rows becomes one space per row, e.g. three
          // rows give " \r\n \r\n ".
          string hodnota = sHodnota;
          // ak su v hlavicke problemy a tam je hodnota, tak sa pouzije, inak je ' ' priliz tesne
          if (parametre.ContainsKey("HODNOTA_" + gt.Settings.m_langs[i]))
          {
            hodnota = parametre["HODNOTA_" + gt.Settings.m_langs[i]];
          }
          if (pocetDotRiadkov >= 2 && hodnota == " ")
          {
            for (int j = 1; j < pocetDotRiadkov; j++)
            {
              hodnota += "\r\n ";
            }
          }

          string[] radek = jazyky[i];
          string sHodn = radek[0].Trim();
          string sHodnotaAP = radek[1] == null ? null : radek[1].Trim();
          // Rows after the first follow NOALTDOTS when it is set; otherwise every row follows
          // NODOTS.
          bool bNoDots0 = bNoDots;
          if (i > 0)
          {
            if (bNoAltDots)
            {
              bNoDots0 = bNoAltDots;
            }
          }


          // Without a fixed value, the field, form or orientation text from the settings can serve
          // as one. Each needs non-empty settings text, and field and orientation also need
          // m_ajPredmety.
          if (hodnota == null)
          {
            if (gt.Settings.m_odbor_kod_nazov != null && gt.Settings.m_odbor_kod_nazov != "" && sHodnotaAP != null)
            {
              if (sHodnotaAP == "OdborID->p_komplet" || sParm == "odboru_kod" || sHodnotaAP.StartsWith("OdborID->p_odbor_full_studijny"))
              {
                string sOd = gt.Settings.m_odbor_kod_nazov.Trim();
                if (sHodnotaAP.StartsWith("OdborID->p_odbor_full_studijny"))
                {
                  sOd = MainTools.Tools.GetAltProperty("OdborID->p_odbor_full_studijny", sOd, sHodnotaAP, gt.Settings.LangALT);
                }
                if (sOd.Length > 0 && gt.Settings.m_ajPredmety)
                {
                  hodnota = sOd;

                  // A field text over 70 characters, with no regulation year or one before 2011,
                  // switches to two dot rows only once per call. The row is first moved down by 20
                  // percent of its height and then enlarged by 20 percent, e.g. a row of 30 moves
                  // rect.Y by 6 and becomes 36. Both rect and pocetDotRiadkov stay changed for
                  // later rows.
                  if (hodnota.Length > 70)
                  {
                    // ak je to prilis dlhe, tak to daj na dva riadky, ale nie ak je to new type uvero
                    if(!bRozsirenyOdbor && (gt.Settings.m_predpisYearID == null || gt.Settings.m_predpisYearID.CompareTo("2011") < 0))
                    {
                      bRozsirenyOdbor = true;
                      pocetDotRiadkov = 2;
                      rect.Y = rect.Y + rowHeightMedzi * 0.2F;
                      rowHeightMedzi = (float)(rowHeightMedzi * 1.2F);
                    }
                  }
                  // For odboru_kod the field text is rewritten to the forms listed, e.g. "hudobný
                  // odbor" becomes "hudobného odbor" and then "hudobného odboru", and a text
                  // ending in "tvorba" ends in "tvorby".
                  if (sParm == "odboru_kod")
                  {
                    if (hodnota.StartsWith("hudobný "))
                    {
                      hodnota = "hudobného " + hodnota.Substring("hudobný ".Length);
                    }
                    if (hodnota.StartsWith("tanečný "))
                    {
                      hodnota = "tanečného " + hodnota.Substring("tanečný ".Length);
                    }
                    if (hodnota.StartsWith("výtvarný "))
                    {
                      hodnota = "výtvarného " + hodnota.Substring("výtvarný ".Length);
                    }
                    if (hodnota.StartsWith("literárno-dramatický "))
                    {
                      hodnota = "literárno-dramatického " + hodnota.Substring("literárno-dramatický ".Length);
                    }
                    if (hodnota.StartsWith("audio-vizuálny "))
                    {
                      hodnota = "audio-vizuálneho " + hodnota.Substring("audio-vizuálny ".Length);
                    }
                    if (hodnota.StartsWith("audio-vizuálna a multimediálna "))
                    {
                      hodnota = "audio-vizuálnej a multimediálnej " + hodnota.Substring("audio-vizuálna a multimediálna ".Length);
                    }
                    if (hodnota == "odbor audiovizuálnej a multimediálnej tvorby")
                    {
                      hodnota = "odboru audiovizuálnej a multimediálnej tvorby";
                    }
                    if (hodnota.EndsWith("odbor"))
                    {
                      hodnota = hodnota.Substring(0, hodnota.Length - "odbor".Length) + "odboru";
                    }

                    if (hodnota.EndsWith("tvorba"))
                    {
                      hodnota = hodnota.Substring(0, hodnota.Length - "tvorba".Length) + "tvorby";
                    }
                  }
                }
              }
            }
            if (gt.Settings.m_forma != null && gt.Settings.m_forma != "")
            {
              if (sHodnotaAP == "p_forma")
              {
                string xx = gt.Settings.m_forma.Trim();
                if (xx.Length > 0)
                {
                  hodnota = xx;
                }
              }
            }
            if (gt.Settings.m_zameranie_kod_nazov != null && gt.Settings.m_zameranie_kod_nazov != "" && sHodnotaAP != null && sHodnotaAP.StartsWith("OdborID->p_zameranie_full"))
            {
              string xx = MainTools.Tools.GetAltProperty("OdborID->p_zameranie_full", gt.Settings.m_zameranie_kod_nazov.Trim(), sHodnotaAP, gt.Settings.LangALT);
              if (xx.Length > 0 && gt.Settings.m_ajPredmety)
              {
                hodnota = xx;
              }
            }

          }

          string sTabulka = null;
          // With a base table other than Student, a "Table:name" property keeps only the part
          // after the colon. "ZnamkyTabulka:data" becomes "data" and also selects the style
          // "Známka: slovo+rod". A name without a colon gets "Student->" in front, and names
          // already starting with Student-> are kept.
          if (gt.m_baseTable != "Student")
          {
            // zatial len pre Vysved v ostatnych pripadoch sa to len nepouziva
            if (sHodnotaAP != null && sHodnotaAP != "" && !sHodnotaAP.StartsWith("Student->"))
            {
              int id = sHodnotaAP.IndexOf(':');
              if (id > 0)
              {
                if (sHodnotaAP == "ZnamkyTabulka:data")
                {
                  sTabulka = "Známka: slovo+rod";
                }
                sHodnotaAP = sHodnotaAP.Substring(id + 1);
              }
              else
              {
                sHodnotaAP = "Student->" + sHodnotaAP;
              }
            }
            
          }
          

          // A fixed value takes the place of the property name, so the tests below treat it as
          // content.
          if (hodnota != null)
          {
            sHodnotaAP = hodnota;
          }

          PrintElement orig2 = null;
          // Row Y for this language; the MULTILANG two-language layout replaces it with the
          // placement used for PP text, using the row height instead of half the rect.
          float nYrect = rect.Y + rowHeightMedzi * i - offset_y;
          if (lineOffset > 1 && lineOffsetDir > 0 && nJazykov == 2)
          {
            // miesto double vyroby normalnu premennu uz to nejako vyparsuje
            float nYrect2 = rect.Y - rowHeightMedzi * 2 * (lineOffsetDir - 1);
            if (i == 0)
            {
              // prvy dole lebo moze byt menej znakov, je to male a je dlha ciara
              nYrect = rowHeightMedzi * (lineOffsetDir - 1) + nYrect2;
            }
            else
            {
              // inovat z 2 3 4 na 1 3
              nYrect = lineOffset * rowHeightMedzi + rowHeightMedzi * (lineOffsetDir - 1) + nYrect2;
            }
          }
          // ale dotchars ani trim nerozpoznavaju viaceroriadkovy region,
          // ktorym je povodny objekt

          if (!bNoAP)
          {
            // The label copy gets a fresh ID from the static counter, which the value element
            // later records in guideFromID. It also gets one dot row's height, vAlign 1, hAlign 3
            // and the group font ID.
            orig2 = MakeCopy();
            orig2.m_ID = PrintElement.m_lastPrintElementID++;
            orig2.rect.Y = nYrect;
            orig2.rect.Height = rowHeightMedzi / pocetDotRiadkov; // dataformat.pref_bodky_vyska
            orig2.rect.Width = orig2.rect.Width + 0;
            orig2.m_print = 2;
            orig2.vAlign = "1";
            orig2.hAlign = "3";
            orig2.m_nGroupFontSizeID = groupFontSizeID;

            if (nJazykov >= 2 && nScale != 0 && nScale != 100 && orig2.fontHeight != 0)
            {
              orig2.fontHeight = (float)(orig2.fontHeight * nScale / 100.0);
              
            }

            ZaradDoObjektov(parentNode, objekty, orig2);
          }


          if (sHodnotaAP != null && sHodnotaAP != "")
          {
            // A later row with the same property as the first prints no second value: the property
            // is cleared unless its label already contains "..... ". Otherwise, with dots allowed,
            // a label without dots gets " ....." appended, e.g. "Label" becomes "Label .....".
            if (i > 0 && jazyky[0][1] == sHodnotaAP)
            {
              // ak sme v alte a tato bola aj v skolnom jazyku, daj dotky a nechaj ich doplnit len v skol. jazyku
              if (sHodn.IndexOf("..... ") < 0)
              {
                sHodnotaAP = null;
              }
            }
            else if (!bNoDots0 && sHodn.IndexOf(".....") < 0)
            {
              sHodn += " .....";
            }
          }
          // With dots off, a trailing " ....." is stripped even when the row's own label carries
          // it.
          if (bNoDots0 && sHodn.EndsWith(" ....."))
          {
            sHodn = sHodn.Substring(0, sHodn.Length - " .....".Length);
          }
          if (sHodn.Contains("\\"))
          {
            sHodn = sHodn.Replace("\\", "\r\n");   // prilis dlha veta je zalomena
          }
          // The label then passes through FixCodePage and gets the "?#" prefix once.
          sHodn = DataProp.FixCodePage(sHodn, "UNIVERZAL");
          if (!sHodn.StartsWith("?#"))
          {
            sHodn = "?#" + sHodn;
          }

          if (orig2 != null)
          {
            // For the first SK row of a non-VZOR print whose property mentions "mieste" or
            // "meste", the school's KoncovkaO property is attached after "v" or "V". "?#V" or a
            // label ending in " v" (but not "Prax v") gets it appended. Otherwise every " v ..."
            // or "V ..." gets it inserted, e.g. "?#Label v ..." becomes "?#Label
            // v<prop>Skola->KoncovkaO</prop> ...". With a base table other than Student the
            // property is prefixed with Student->.
            if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR && i == 0 && gt.Langs[0] == "SK" &&
              sHodnotaAP != null && (sHodnotaAP.ToLower().Contains("mieste") || sHodnotaAP.ToLower().Contains("meste")))
            {
              string skol = "Skola->";
              if (gt.m_baseTable != "Student")
              {
                skol = "Student->" + skol;
              }
              if ((sHodn == "?#V") ||
                  (sHodn.EndsWith(" v") && !sHodn.EndsWith("Prax v")))
              {
                sHodn = sHodn + "<prop>" + skol + "KoncovkaO</prop>";
              }
              else if (sHodn.IndexOf(" v ...") > 0)
              {
                sHodn = sHodn.Replace(" v ...", " v<prop>" + skol + "KoncovkaO</prop> ...");
              }
              else if (sHodn.IndexOf("V ...") >= 0)
              {
                sHodn = sHodn.Replace("V ...", "V<prop>" + skol + "KoncovkaO</prop> ...");
              }
            }

            orig2.m_print = 2;
            orig2.val = sHodn;

            orig2.dotsLength = dotsLength;
          }

          // vyries viacero riadkov pomlciek (minimalne 2)
          if (pocetDotRiadkov > 1 && orig2 != null)
          {
            // Extra dot rows: with 3 rows in a row height of 30, copies holding "....." sit 10 and
            // 20 below nYrect, each 10 high.
            for (int j = 2; j <= pocetDotRiadkov; j++)
            {
              PrintElement orig20 = MakeCopy();
              orig20.m_ID = PrintElement.m_lastPrintElementID++;
              orig20.rect.Y = nYrect + rowHeightMedzi / pocetDotRiadkov * (j - 1);
              orig20.rect.Height = rowHeightMedzi / pocetDotRiadkov;
              orig20.m_print = 2;
              orig20.vAlign = "1";
              orig20.hAlign = "3";
              orig20.val = ".....";
              orig20.m_nGroupFontSizeID = groupFontSizeID;

              ZaradDoObjektov(parentNode, objekty, orig20);
            }
          }


          // sem pride text, a prip aj druhy riadok, na prveho by nemuselo byt miesto
          if (sHodnotaAP != null && sHodnotaAP != "")
          {
            // SINGLEPROP keeps only the first row's value element. With two or more languages that
            // element covers the whole rect and uses the SK_enter_ALT form of the property.
            if (!bSingleProp || i == 0)
            {
              // pridaj text, inak sa to blboeziska do rozmenenia - musi sa to godit aj s rectom

              PrintElement orig22 = orig.MakeCopy();

              orig22.m_nGroupFontSizeID = groupFontSizeIDplus1;

              orig22.rect.Y = nYrect;
              orig22.rect.Height = rowHeightMedzi;
              // With several dot rows the value wraps across them and gets a line from SetCiara,
              // except in HLAVICKA mode for the exam-part keys listed. With one row the line
              // height is capped at 1.5 font heights, e.g. a row of 30 and font 12 give 18, and
              // m_nTextLineVertPosun becomes min(5, 18 / 5) = 3.6.
              if (!bNoDots0)
              {
                if (pocetDotRiadkov > 1)
                {
                  orig22.rowHeight = rowHeightMedzi / pocetDotRiadkov;

                  orig22.wrapText = true;
                  bool bIsSetCiara = true;
                  if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.HLAVICKA)
                  {
                    if (sParm == "pisom_cast_ap" || sParm == "prakt_cast_ap" || sParm == "ustna_cast_ap" ||
                        sParm == "zhodnot_pisom" || sParm == "zhodnot_prak" || sParm == "zhodnot_ustna")
                    {
                      bIsSetCiara = false;
                    }
                  }
                  if (bIsSetCiara)
                  {
                    orig22.SetCiara(5, -(DataFormat.pref_vyskrt_hrubka + 0.5) * 1.4, gt);
                  }
                }
                else
                {
                  orig22.rowHeight = rowHeightMedzi;
                  if (orig22.rowHeight > fontHeight * 1.5F)
                  {
                    orig22.rowHeight = fontHeight * 1.5F;
                  }
                }

                orig22.m_nTextLineVertPosun = Math.Min(5, (float)(orig22.rowHeight / 5));
              }
              else
              {
                orig22.wrapText = true;

              }
              // With a label, the value starts at the rect's horizontal middle and records the
              // label's ID in guideFromID. FIXCENTER moves the start to the left edge with
              // m_OffsetStredX 0.1. The width runs to the rect's right edge, e.g. Left 100 and
              // Width 200 give X 200 and Width 100.
              if (orig2 != null)
              {
                // pri multilang problemoch
                orig22.rect.X = rect.Left + rect.Width / 2;
                orig22.guideFromID = orig2.m_ID;
                if (bFixCenter)
                {
                  orig22.rect.X = rect.Left;
                  orig22.m_OffsetStredX = 0.1F;
                }
              }
              else
              {
                orig22.rect.X = rect.Left;
              }
              orig22.rect.Width = rect.Width + rect.Left - orig22.rect.Left;
              orig22.m_print = 1;

              if (!bNoDots0)
              {
                if (pocetDotRiadkov > 1)
                {
                  orig22.vAlign = "0";
                }
                else
                {
                  orig22.vAlign = "1";
                }
              }
              if (bSingleProp && nJazykov >= 2)
              {
                orig22.rect = rect;
                sHodnotaAP += "SK_enter_ALT";
              }

              if (nJazykov >= 2 && nScale != 0 && nScale != 100 && orig22.fontHeight != 0)
              {
                orig22.fontHeight = (float)(orig22.fontHeight * nScale / 100.0);
              }

              ZaradDoObjektov(parentNode, objekty, orig22);

              // A fixed value replaces the property text. "-----" prints dots drawn with "-", and
              // "-" prints nothing but a line from SetCiara; any other value prints as given.
              if (hodnota != null)
              {
                // ak bolo zadane 'AP:TEXT:HODNOTA' tak bud bodky, alebo fixny text
                if (hodnota == "-----")
                {
                  hodnota = ".....";
                  orig22.dotChars = "-";
                }
                else if (hodnota == "-")
                {
                  hodnota = "";
                  orig22.SetCiara(5, DataFormat.pref_vyskrt_hrubka * 2, gt);
                }

                orig22.m_print = 2;
                orig22.val = hodnota;
              }
              else
              {
                if (sTabulka != null)
                {
                  orig22.style = sTabulka;
                }

                // Absence counts switch from the first to the second half-year property when only
                // the second half-year is printed.
                if (sHodnotaAP == "Vysvedcenie->p_ospravedlnene_1" || sHodnotaAP == "Vysvedcenie->p_neospravedlnene_1")
                {
                  if (!gt.Settings.m_polrok1 && gt.Settings.m_polrok2)
                  {
                    sHodnotaAP = sHodnotaAP.Replace("1", "2");
                  }
                }

                // One dot row without MULTILINE gives a "?#" property. plne_meno uses its combined
                // form when two languages start with SK, and its ALT form for a single non-SK
                // language. Several rows give an unprefixed property, and MULTILINE gives a "?$"
                // one.
                if (pocetDotRiadkov <= 1 && !parametre.ContainsKey("MULTILINE"))
                {
                  orig22.val = "?#<prop>" + sHodnotaAP + "</prop>";
                  if (sHodnotaAP == "plne_meno")
                  {
                    if (nJazykov == 2 && gt.Settings.m_langs[0] == "SK")
                    {
                      orig22.val = "?#<prop>plne_meno_pomlcka_pm_ALT</prop>";
                    }
                    else if (nJazykov == 1 && gt.Settings.m_langs[0] != "SK")
                    {
                      orig22.val = "?#<prop>plne_menoALT</prop>";
                    }
                  }
                }
                else
                {
                  if (parametre.ContainsKey("MULTILINE"))
                  {
                    orig22.val = "?$<prop>" + sHodnotaAP + "</prop>";
                  }
                  else
                  {
                    orig22.val = "<prop>" + sHodnotaAP + "</prop>";
                  }
                }
              }

              // PREFIX and SUFFIX wrap the final text, fixed values included.
              if (parametre.ContainsKey("PREFIX"))
              {
                orig22.val = parametre["PREFIX"] + orig22.val;
              }
              if (parametre.ContainsKey("SUFFIX"))
              {
                orig22.val = orig22.val + parametre["SUFFIX"];
              }
            }
          }
        }
        // The AP key counts as expanded here, even when some rows produced no value element.
        return true;
      }
    }
  }
}
