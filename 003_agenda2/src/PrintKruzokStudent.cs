/*
 * Lays out a printable and exportable report of students in activities or payments as a list of
 * pages, then renders or exports them one at a time. The constructor decides which pages exist and
 * in what order, storing each as a PrintKruzokStrana with a numeric type. PrintStart opens a
 * preview whose print-page events call PrintOrExportPageKlasifikacia, and Export calls the same
 * method with no graphics and a StringBuilder instead. That method pulls the next page through
 * GetNextStrana, which refills the row data and the column list. The fields m_tlacimStranu,
 * m_iStudent, m_bPokracujeme and m_iStrana carry state between calls, so a long table can continue
 * on the next sheet.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	 public class PrintKruzokStudent : MyPrintDocument, MyExportableDocument
     {
		 /// <summary>
		 /// Dialog that created this document; its m_Form supplies the data sources used for every
		 /// page.
		 /// </summary>
		 private frmChooseReport m_report;
		 /// <summary>
		 /// True when the report is about payments rather than activities; it suppresses the
		 /// non-payment page types and changes captions.
		 /// </summary>
		 private Boolean m_platba;
		 /// <summary>
		 /// Data set for the page now being rendered, replaced by FillKruzokStudentDataSet each
		 /// time a table page is fetched.
		 /// </summary>
		 private System.Data.DataSet m_DSKruzokStudent;
		 /// <summary>
		 /// Index of the next row to print in the sorted table; it survives between print-page
		 /// calls so a table can continue on the next sheet.
		 /// </summary>
		 private int m_iStudent;

		 /// <summary>
		 /// Ordered PrintKruzokStrana entries built by the constructor; rendering walks them by
		 /// index.
		 /// </summary>
		 private System.Collections.ArrayList  m_strany;
		 /// <summary>
		 /// Index of the next entry in m_strany for GetNextStrana; stepped back by one when a table
		 /// overflows so the same entry is fetched again.
		 /// </summary>
		 private int m_tlacimStranu;
		 /// <summary>
		 /// Entry returned by the last GetNextStrana call; its m_typ drives column choice and
		 /// layout.
		 /// </summary>
		 private PrintKruzokStrana m_tlacim;

		 /// <summary>
		 /// True while a table is split over sheets, telling the next render call to keep
		 /// m_iStudent instead of starting at row 0.
		 /// </summary>
		 private bool m_bPokracujeme;

		 public MainForm m_Form;

		 /// <summary>
		 /// Builds the page list in a fixed order: voucher list (type 3), one page per activity
		 /// (type 2), summary (type 1), vouchers by month (type 4), one page per payment (type 6),
		 /// then the receipt (type 5). Throws when the user declines a receipt for a student
		 /// without a birth number, or when no page was selected at all.
		 /// </summary>
		 public PrintKruzokStudent(frmChooseReport report
             , bool platba
             , bool tlacSumar
             , bool tlacJednotlivoKruzky
             , bool tlacZakladnePoukazy
             , bool tlacPoukazy
             , bool tlacJednotlivoPlatby
            , bool tlacDoklad
            , double dokladSuma
            , bool dokladKoruna
            , int dokladStudentID
            , String dokladKruzokPlatba
             , DateTime dokladDatum
             )
		 {
			 this.m_report = report;
			 this.m_Form = m_report.m_Form;
			 this.m_platba= platba;

			 m_strany = new System.Collections.ArrayList();
			 m_tlacimStranu = 0;//0 pri tlaci je prva pridana strana
			 // One-based sequence number handed to each page as it is created, so pages are
			 // numbered in the order added.
			 int poradieStrany = 1;

			 // Types 1 to 4 are only added when platba is false; with platba true only payment
			 // pages and the receipt can appear.
			 if (tlacZakladnePoukazy && !platba)
			 {
				 PrintKruzokStrana strana = new PrintKruzokStrana(poradieStrany++, 3);
				 m_strany.Add(strana);
			 }

			 if (tlacJednotlivoKruzky && !platba)
			 {
				 // Loads the activity table before iterating it, so the loop below sees the
				 // current activities for the report.
				 this.m_report.m_Form.m_DataProp.FillReportTable("Kruzok", true);
				 // One type 2 page per activity row; each page keeps the row ID and its p_name for
				 // the title and for the later data query.
				 foreach ( MainDataSet.KruzokRow kruzok in this.m_Form.GetDataSet().Kruzok)
				 {
					 PrintKruzokStrana strana = new PrintKruzokStrana(poradieStrany++, 2);
					 strana.m_kruzokPlatbaID = kruzok.KruzokID;
					 strana.m_kruzokPlatbaStr = kruzok["p_name"].ToString();
					 m_strany.Add(strana);

				 }
			 }
             if (tlacSumar && !platba)
             {
                PrintKruzokStrana s = new PrintKruzokStrana(poradieStrany++, 1);
                m_strany.Add(s);
             }
			 if (tlacPoukazy && !platba)
			 {
				 PrintKruzokStrana strana = new PrintKruzokStrana(poradieStrany++, 4);
				 m_strany.Add(strana);
			 }
			 // Payment pages need both the flag and platba; with tlacJednotlivoPlatby but platba
			 // false, nothing is added here.
			 if (tlacJednotlivoPlatby)
			 {
				 if (platba)
				 {
					 // Fills the payment table and the class table before the loop, so each
					 // payment row below becomes a type 6 page.
					 this.m_report.m_Form.m_DataProp.FillReportTable("Platba", true);
					 this.m_report.m_Form.m_DataProp.FillReportTable("Trieda", false);

					 foreach (MainDataSet.PlatbaRow platbaRow in this.m_report.m_Form.GetDataSet().Platba)
					 {
						 PrintKruzokStrana strana = new PrintKruzokStrana(poradieStrany++, 6);
						 strana.m_kruzokPlatbaID = platbaRow.PlatbaID;
                         strana.m_kruzokPlatbaStr = platbaRow["p_meno"].ToString();
						 m_strany.Add(strana);
					 }
				 }
			 }
			 // The receipt is added last; PrintOrExportPageKlasifikacia ends the whole job after
			 // drawing a type 5 page, which relies on this order.
			 if (tlacDoklad)
			 {
				 // Students are loaded before the lookup so the ID can be resolved for the current
				 // year.
				 this.m_report.m_Form.m_DataManag.FillStudents();
                 MainDataSet.StudentRow student =  this.m_report.m_Form.m_DataManag.FindStudentFromIDs(dokladStudentID, this.m_Form.m_CurrentYear);
                 // When no student matches the ID and year, no receipt page is added and no error
                 // is raised here.
                 if (student != null)
                 {
                    PrintKruzokStrana strana = new PrintKruzokStrana(poradieStrany++, 5);
                    strana.m_dokladSuma = dokladSuma;
                    strana.m_dokladKoruna = dokladKoruna;
                    strana.m_dokladStudentID = dokladStudentID;
                    strana.m_dokladMeno = student["p_priezvisko"].ToString() + " " + student["p_meno"].ToString();
                    strana.m_kruzokPlatbaStr = dokladKruzokPlatba;
                    strana.m_dokladDatum = dokladDatum;
                    // A missing birth number is treated the same whether the value is DBNull or an
                    // empty string.
                    if (student["p_rodne_cislo"] == DBNull.Value || (String)student["p_rodne_cislo"] == "")
                    {
                       DialogResult res = evberaMessageBox.Show("Žiak " + strana.m_dokladMeno + " nemá zadané rodné číslo. Má tlač príjmového dokladu pokračovať napriek tomu?"
                          , "evbeRa Agenda - Otázka"
                          , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                          
                       if (res == DialogResult.No)
                       {
                          // Answering No aborts construction with an exception, so the caller gets
                          // no document and nothing is printed.
                          throw new System.ArgumentNullException("Rodné číslo nie je zadané");   
                       }
                       strana.m_dokladRodneCislo = "";//neprázdne nezobrazíme
                    }
                    else
                    {
                       // The cast assumes p_rodne_cislo holds a string whenever it is not DBNull.
                       strana.m_dokladRodneCislo = (String)student["p_rodne_cislo"];
                    }
                    m_strany.Add(strana);
                 }
			 }

			 // An empty page list is rejected here, so later rendering can assume at least one
			 // page.
			 if (m_strany.Count == 0)
			 {
				 throw new System.IndexOutOfRangeException("Tlačím nula strán...");
			 }
		 }

		 /// <summary>
		 /// Rebuilds m_DSKruzokStudent for the current page and builds m_cols, the printed columns,
		 /// from its tStudenti columns. kruzokPlatbaID of -1 is passed for the summary and
		 /// vouchers-by-month pages; platba says whether the ID is a payment.
		 /// </summary>
		 private void FillKruzokStudentDataSet(int kruzokPlatbaID, Boolean platba)
		 {
			 KruzkyStudenti kruzkyStudenti = new KruzkyStudenti(m_report.m_Form, true);
			 kruzkyStudenti.SetSelectedKruzokOrPlatba(kruzokPlatbaID, platba);
             // Type 4 uses the voucher grid fill; all other table types use the standard fill.
             if (m_tlacim.m_typ == 4)
             {
                kruzkyStudenti.FillDataGridPoukazy();
             }
             else
             {
                kruzkyStudenti.FillDataGrid();
             }

			 m_DSKruzokStudent = kruzkyStudenti.m_DSKruzkyStudenti;


			 System.Drawing.Font normalFont = new System.Drawing.Font("Arial", 9);
			 System.Drawing.Font headFont = new System.Drawing.Font("Arial", 9, FontStyle.Bold);


			 // Column captions are looked up by column name in popisyStlpcov from a second
			 // KruzkyStudenti instance.
			 System.Collections.Hashtable hashtab = new KruzkyStudenti(m_report.m_Form, true).popisyStlpcov;

			 // m_cols is rebuilt on each call, so column widths set during a previous page do not
			 // carry over.
			 m_cols = new System.Collections.ArrayList(); 
			 for (int i = 0; i < m_DSKruzokStudent.Tables["tStudenti"].Columns.Count; i++)
			 {
				 System.Data.DataColumn col = m_DSKruzokStudent.Tables["tStudenti"].Columns[i];

                 // Bookkeeping columns such as IDs, flags and ZaplatenePo are skipped here but
                 // still read from the rows during rendering.
                 if (col.ColumnName == "bUplatnujePoukaz")
                 {
                    continue;
                 }
                 else if (col.ColumnName == "ZaplatenePo")
                 {
                    //tu to v nicom nemenime
                    continue;//nezobrazujeme
                 }
                 else if (col.ColumnName == "StudentID")
                 {
                    continue;//nezobrazujeme
                 }
                 else if (col.ColumnName == "KruzokID")
                 {
                    continue;//nezobrazujeme
                 }
                 else if (col.ColumnName == "Kopia")
                 {
                    continue;
                 }
                 else if (col.ColumnName == "p_oslobodeny_poplatky")
                 {
                    continue;
                 }
                 else if (col.ColumnName == "p_navstevuje_polrok1")
                 {
                    continue;
                 }
                 else if (col.ColumnName == "p_navstevuje_polrok2")
                 {
                    continue;
                 }
                 else if (col.ColumnName == "StudentName")
                 {
                    // Name column is fixed at 140 in bold for types 1, 2, 4 and 6; the receipt and
                    // voucher-list pages never reach this method.
                    if (m_tlacim.m_typ == 1 || m_tlacim.m_typ == 2 || m_tlacim.m_typ == 4 || m_tlacim.m_typ == 6)
                    {
                       m_cols.Add(new PrintKlasifikaciaColumn("Meno", col.ColumnName, 140f
                          , headFont, -1, headFont));
                    }
                 }
                 else if (col.ColumnName == "KruzokName")
                 {
                    // Caption follows platba: "Platba" for payments, otherwise "Krúžok".
                    if (m_tlacim.m_typ == 4 || m_tlacim.m_typ == 1)
                    {
                       // The align argument is -1 for left, 0 for centre and anything else for
                       // right, as mapped when the cells are drawn.
                       m_cols.Add(new PrintKlasifikaciaColumn(platba ? "Platba" :"Krúžok" , col.ColumnName, 90f
                          , normalFont, -1, headFont));
                    }
                 }
                 else if (col.ColumnName == "TriedaMeno")
                 {
                    m_cols.Add(new PrintKlasifikaciaColumn("Trieda" , col.ColumnName, 60f
                       , normalFont, -1, headFont));
                 }
                 else if (col.ColumnName == "p_cisloVzdPoukazu")
                 {
                    // Voucher number column only appears on the vouchers-by-month page.
                    if (m_tlacim.m_typ == 4)
                    {
                       m_cols.Add(new PrintKlasifikaciaColumn("Číslo poukazu", col.ColumnName, 120f
                          , headFont, -1, headFont));
                    }
                 }
                 else if (col.ColumnName == "Pocet")
                 {
                    // Count column is only for single activity or payment pages.
                    if (m_tlacim.m_typ == 2 || m_tlacim.m_typ == 6)
                    {
                       m_cols.Add(new PrintKlasifikaciaColumn("Počet", col.ColumnName, 45f
                          , normalFont, 0, headFont));
                    }
                 }
                 else if (col.ColumnName == "Suma")
                 {
                    if (m_tlacim.m_typ == 1 || m_tlacim.m_typ == 2 || m_tlacim.m_typ == 6)
                    {
                       m_cols.Add(new PrintKlasifikaciaColumn("Suma", col.ColumnName, 45f
                          , normalFont, 0, headFont));
                    }
                 }
                 else if (col.ColumnName.StartsWith("poukaz"))
                 {
                    // A voucher column takes its caption from the matching month column, so
                    // "poukaz" plus suffix reads its text from "mesiac" plus the same suffix.
                    if (m_tlacim.m_typ == 4)
                    {
                       // Example: column "poukaz3" looks up the caption stored under "mesiac3".
                       String mesiacCol = "mesiac" + col.ColumnName.Substring("poukaz".Length);
                       String popis = (String)hashtab[mesiacCol];
                       m_cols.Add(new PrintKlasifikaciaColumn(popis, col.ColumnName, -1f
                          , normalFont, 0));
                    }
                 }
                 else if (col.ColumnName.StartsWith("mesiacZ"))
                 {
                 }
                 else if (col.ColumnName.StartsWith("mesiac"))
                 {
                    // The "mesiacZ" test comes first because those names also start with "mesiac";
                    // in that order they are dropped and only the plain month columns reach this
                    // branch.
                    if (m_tlacim.m_typ == 1 || m_tlacim.m_typ == 2 || m_tlacim.m_typ == 6)
                    {
                       String popis = (String)hashtab[col.ColumnName];
                       m_cols.Add(new PrintKlasifikaciaColumn(popis, col.ColumnName, -1f
                          , normalFont, 0));
                    }
                 }
                 else
                 {
                    // Any other column is printed with its description, or its raw column name
                    // when the hashtable has no entry for it.
                    String popis = (String)hashtab[col.ColumnName];
                    if (popis == null)
                    {
                       popis = col.ColumnName;
                    }
                    m_cols.Add(new PrintKlasifikaciaColumn(popis, col.ColumnName, -1f
                       , normalFont, 0, headFont));
                 }

			 }

		 }

		 /// <summary>
		 /// Prepares a PrintDocument with fixed margins and opens the preview dialog, which drives
		 /// PrintPageKlasifikacia for each sheet. m_tlacimStranu is not reset here; the render
		 /// method sets it back to 0 after the last page.
		 /// </summary>
		 public void PrintStart()
		 {
			 
			 // Refreshes whichever of the payment or activity tables matches m_platba before any
			 // page is rendered.
			 m_report.m_Form.m_DataProp.FillReportTable((m_platba ? "Platba": "Kruzok"), true);

            //ak je tam potvrdenie prijmu, nema to v preview rozne nastavenia
            Boolean existujeDoklad = false;
            // Scans for a type 5 page to decide what to hand to the preview dialog.
            foreach (PrintKruzokStrana strana in m_strany)
            {
               if (strana.m_typ == 5)//resp. m_tlacDoklad
               {
                  existujeDoklad = true;
                  break;
               }
            }
            // The dialog gets this document only when no receipt page exists; with a receipt it
            // gets null.
            MyPrintPreviewDialog printPreviewDialog1 = new MyPrintPreviewDialog(m_Form, existujeDoklad ? null : this);

			 // Clears continuation, row and sheet counters so the first rendered sheet starts at
			 // the first row and sheet number 1.
			 m_bPokracujeme = false;
			 m_iStudent = 0;
			 this.m_iStrana = 0;

			 System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
			 pd.DocumentName = "Študenti v krúžkoch";
             // Margins are in hundredths of an inch; the layout below measures everything from
             // MarginBounds.
             pd.DefaultPageSettings.Margins.Top = 50;
             pd.DefaultPageSettings.Margins.Bottom = 50;
             pd.DefaultPageSettings.Margins.Left = 75;
             pd.DefaultPageSettings.Margins.Right = 75;
             // Loads preferences before pref_korigovat_tlac is read and before the receipt reads
             // pref_radsej_koruny_ako_euro.
             DataFormat.InitPreferencie(m_Form);
             // When that preference is on, the default print controller is replaced with a
             // StandardPrintController.
             if (DataFormat.pref_korigovat_tlac)
             {
                pd.PrintController = new System.Drawing.Printing.StandardPrintController();
             }
            
			 // Each sheet of the preview or the print job calls PrintPageKlasifikacia, which
			 // renders one page from m_strany.
			 pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPageKlasifikacia);
			 printPreviewDialog1.Document = pd;
			 printPreviewDialog1.ShowDialog();

		 }
		 /// <summary>
		 /// Moves m_tlacim to the next entry and loads the data that page type needs; returns false
		 /// once every entry is used.
		 /// </summary>
		 private Boolean GetNextStrana()
		 {
			 if (m_tlacimStranu < m_strany.Count)
			 {

				 m_tlacim = (PrintKruzokStrana)m_strany[m_tlacimStranu];
				 m_tlacimStranu++;


				 // Types 1 and 4 query with -1 and no payment flag, type 2 with the activity ID,
				 // and type 6 with the payment ID and the payment flag.
				 if (m_tlacim.m_typ == 1)
				 {
					 FillKruzokStudentDataSet(-1, false);
				 }
				 else if (m_tlacim.m_typ == 2)
				 {
					 FillKruzokStudentDataSet(m_tlacim.m_kruzokPlatbaID, false);
				 }
				 else if (m_tlacim.m_typ == 6)
				 {
					 FillKruzokStudentDataSet(m_tlacim.m_kruzokPlatbaID, true);
				 }
				 else if (m_tlacim.m_typ == 4)
				 {
					 FillKruzokStudentDataSet(-1, false);
				 }
				 else if (m_tlacim.m_typ == 3)
				 {
					 // The voucher list reads the Student table directly, so only the students are
					 // reloaded; type 5 loads nothing here.
					 m_report.m_Form.m_DataManag.FillStudents();
				 }
				 return true;
			 }

			 return false;
		 }

		 /// <summary>
		 /// Writes an amount as Slovak words with its currency, adding the fractional part as a
		 /// separate phrase. Example: 12.5 in euro gives intPart 12 ("dvanásť eur") and 50
		 /// hundredths ("päťdesiat centov"), joined by a space.
		 /// </summary>
		 public static String peniazeSlovom(double cislom, Boolean koruna)
         {
            // Rounding to two places first keeps the hundredths from picking up floating-point
            // residue.
            double pom = Math.Round(cislom, 2);//pri euroch moze byt desatinne cislo
            // The cast truncates toward zero, so the fraction is handled only by the branch below.
            int intPart = (int)pom;
            String str = peniazeSlovom(intPart, koruna, false);
            if (intPart < pom)//aj halier
            {
               // Hundredths are rounded again, so 0.999 rounded to 1.00 never reaches this branch.
               int intPart2 = (int)Math.Round(100 * (pom - intPart));
               if (intPart2 != 0)
               {
                  String halierSlovom = peniazeSlovom(intPart2, koruna, true);
                  str = str + " " + halierSlovom;
               }
            }
            return str;
         }
		 /// <summary>
		 /// Converts a whole number into Slovak words, three digits at a time from the lowest group
		 /// upward, prepending each word. The currency word agrees with the whole number: 1 takes
		 /// the singular, 2 to 4 the plural nominative, and everything else the genitive plural.
		 /// </summary>
		 public static String peniazeSlovom(int cislom, Boolean koruna, Boolean haliere)
		 {
			 // The default suffix is the genitive plural, which is the form used for 5 and above
			 // and also for 0.
			 String penazeSlovom = haliere ? (koruna ? " halierov" : " centov") :  ( koruna ? " korún slovenských" : " eur");//genitiv, v akom je 5
			 if (cislom == 1)
			 {
				 penazeSlovom = haliere ? (koruna ? " halier" : " cent") :  (koruna ? " koruna slovenská" : " euro");//nominativ
			 }
			 else if ((cislom > 1) && (cislom <= 4))
			 {
				 penazeSlovom = haliere ? (koruna ? " haliere" : " centy") : (koruna ? " koruny slovenské" : " eurá");//nominativ akuzativ pluralu
			 }


			 String str = "";
			 // Zero yields "nula" because the loop below does not run.
			 if (cislom == 0)
			 {
				 str = "nula";
			 }

			 // Counts the three-digit groups already converted, choosing the scale word to put in
			 // front of the higher groups.
			 int iii = 0;
			 // Example 1234 in koruny: the first pass builds "dvestotridsaťštyri", then since 1
			 // remains prepends "tisíc ", and the next pass adds "jedna", giving "jednatisíc
			 // dvestotridsaťštyri korún slovenských".
			 while (cislom > 0)
			 {
				 //desiatky a jednotky
				 if (((cislom / 10) % 10) == 1)
				 {//numbers from 10 to 19
					 // When the tens digit is 1, the unit and tens are one word (10 to 19), and
					 // the tens step below skips this digit.
					 switch (cislom % 10)
					 {
						 case 0: { str = "desať" + str; break;}
						 case 1: { str = "jedenásť" + str; break;}
						 case 2: { str = "dvanásť" + str; break;}
						 case 3: { str = "trinásť" + str; break;}
						 case 4: { str = "štrnásť" + str; break;}
						 case 5: { str = "pätnásť" + str; break;}
						 case 6: { str = "šestnásť" + str; break;}
						 case 7: { str = "sedemnásť" + str; break;}
						 case 8: { str = "osemnásť" + str; break;}
						 case 9: { str = "devätnásť" + str; break;}
					 }
				 }
				 else
				 {//numbers from 0 to 99
					 switch (cislom % 10)
					 {
						 // The gender of "one" and "two" follows the noun: hundredths use "jeden"
						 // and "dva"; koruny use "jedna" and "dve"; euro uses "jedno" and "dve".
						 case 1: { str = ( haliere ? "jeden" :  (koruna ? "jedna" : "jedno")  ) + str; break;}
						 case 2: { str = (haliere ? "dva" :  "dve"     ) + str; break;}
						 case 3: { str = "tri" + str; break;}
						 case 4: { str = "štyri" + str; break;}
						 case 5: { str = "päť" + str; break;}
						 case 6: { str = "šesť" + str; break;}
						 case 7: { str = "sedem" + str; break;}
						 case 8: { str = "osem" + str; break;}
						 case 9: { str = "deväť" + str; break;}
					 }
				 }
				 //desiatky
				 cislom = cislom / 10;
				 // Tens digit 0 adds nothing and 1 was already written as a teen word above.
				 if ((cislom % 10) != 0 && (cislom % 10) != 1)
				 {
					 switch (cislom % 10)
					 {
						 case 1: { str = "desať" + str; break;}
						 case 2: { str = "dvadsať" + str; break;}
						 case 3: { str = "tridsať" + str; break;}
						 case 4: { str = "štyridsať" + str; break;}
						 case 5: { str = "päťdesiat" + str; break;}
						 case 6: { str = "šesťdesiat" + str; break;}
						 case 7: { str = "sedemdesiat" + str; break;}
						 case 8: { str = "osemdesiat" + str; break;}
						 case 9: { str = "deväťdesiat" + str; break;}
					 }
				 }
				 //stovky
				 cislom = cislom / 10;
				 if ((cislom % 10) != 0)
				 {
					 switch (cislom % 10)
					 {
						 case 1: { str = "jednosto" + str; break;}
						 case 2: { str = "dvesto" + str; break;}
						 case 3: { str = "tristo" + str; break;}
						 case 4: { str = "štyristo" + str; break;}
						 case 5: { str = "päťsto" + str; break;}
						 case 6: { str = "šesťsto" + str; break;}
						 case 7: { str = "sedemsto" + str; break;}
						 case 8: { str = "osemsto" + str; break;}
						 case 9: { str = "deväťsto" + str; break;}
					 }
				 }

				 // Three divisions by 10 in each pass move cislom to the next group of three
				 // digits.
				 cislom = cislom / 10;

				 //pridame velkost
				 iii++;
				 // A scale word is only added when a higher group remains; the third and later
				 // groups get "miliónov" and "miliárd".
				 if (cislom > 0)
				 {
					 switch (iii)
					 {
						 case 1:
							 {
								 str = "tisíc " + str;
								 break;
							 }
						 case 2:
							 {
								 str = "miliónov " + str;
								 break;
							 }
						 case 3:
							 {
								 str = "miliárd " + str;
								 break;
							 }
					 }
				 }
				 
			 }
			 return str + penazeSlovom;
		 }

		

		 /// <summary>
		 /// Renders one sheet to ev, or with ev null writes the same content to sb through ei. The
		 /// return value says whether more output follows: for printing it is ev.HasMorePages, for
		 /// export true while pages or rows remain. Long tables print over several sheets by
		 /// stepping m_tlacimStranu back and keeping m_iStudent.
		 /// </summary>
		 private Boolean PrintOrExportPageKlasifikacia(System.Drawing.Printing.PrintPageEventArgs ev, System.Text.StringBuilder sb, ExportInfo ei)
		 {
			 float left, top, bottom, width, posY;
			 Pen blpen;
			 bool lastStrana;

			 // Each pass takes one page entry and counts one sheet; passes before the chosen print
			 // range are skipped and the loop takes the next entry.
			 while (true)
			 {
				 m_iStrana++;

				 // Without a print event all coordinates are 0, which only matters to export code
				 // that never reads them.
				 left = ev != null ? ev.MarginBounds.Left : 0;
				 // The table starts 140 units below the top margin, leaving room for the banner
				 // and the title.
				 top = ev != null ? (ev.MarginBounds.Top + 140) : 0;
				 bottom = ev != null ? ev.MarginBounds.Bottom - 50 : 0;
				 width = ev != null ? ev.MarginBounds.Width : 0;
				 posY = top;

				 blpen = new Pen(Color.Black, 1.5f);
				 Pen bwpen = new Pen(Color.LightGray, 3);

				 // A new page starts at row 0 unless the previous sheet ended in the middle of
				 // this table.
				 if (!m_bPokracujeme) m_iStudent = 0;

				 lastStrana = false;
				 // No page left: signals no more sheets and stops without drawing.
				 if (!GetNextStrana())
				 {
					 if (ev != null) ev.HasMorePages = false;
					 lastStrana = true;
					 return false;
				 }

				 // More sheets are expected while entries remain; a table overflow below can still
				 // set this to true.
				 if (ev != null) ev.HasMorePages = m_strany.Count > m_tlacimStranu;
				 if (m_strany.Count <= m_tlacimStranu) lastStrana = true;

				 // With a page range chosen, sheet numbers in m_iStrana are compared to FromPage
				 // and ToPage.
				 if (ev != null && ev.PageSettings != null && ev.PageSettings.PrinterSettings != null && ev.PageSettings.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
				 {
					 if (ev.PageSettings.PrinterSettings.FromPage <= ev.PageSettings.PrinterSettings.ToPage)
					 {
						 // Sheets before FromPage are skipped without drawing; the loop advances
						 // to the next page entry.
						 if (ev.PageSettings.PrinterSettings.FromPage > m_iStrana)
						 {
							 continue;
						 }
						 else
						 {
							 // At ToPage this sheet is drawn as the last one; past it nothing is
							 // drawn.
							 if (ev.PageSettings.PrinterSettings.ToPage == m_iStrana)
							 {
								 ev.HasMorePages = false;
							 }
							 else if (ev.PageSettings.PrinterSettings.ToPage < m_iStrana)
							 {
								 return false;
							 }
						 }
					 }
				 }
				 // Reached when the sheet is to be drawn; leaves the loop with m_tlacim set.
				 break;
			 }

			 // The school banner goes on every sheet, or as the first line of each exported page.
			 PrintPageHeader(ev, sb, ei);


			 System.Drawing.StringFormat st = new System.Drawing.StringFormat();
			 RectangleF rect;
			 st.LineAlignment = StringAlignment.Near;
			 st.Alignment = StringAlignment.Center;

			 // Title band sits at half the table top plus 30; its width falls back to 100 when
			 // exporting.
			 rect = new RectangleF(left, (top /2) + 30, ev != null ? ev.MarginBounds.Width : 100, 30);
			 string nazov = null;
			 // Types 5 and 6 have no title here; type 5 only switches the alignment used for its
			 // own heading below.
			 switch (m_tlacim.m_typ)
			 {
				 case 1: nazov = "Sumárny výpis"; break;
				 case 2: nazov = (m_platba ? "Typ platby: " : "Krúžok: ") + m_tlacim.m_kruzokPlatbaStr; break;
				 case 3: nazov = "Zoznam prijatých vzdelávacích poukazov"; break;
				 case 4: nazov = "Poukazy - po mesiacoch"; break;
				 case 5: st.Alignment = StringAlignment.Near; break;
			 }
			 if (nazov != null)
			 {
				 if (ev != null)
				 {
					 PrintKlasifikacia.FitTextToRectangle(ev.Graphics, nazov, new Font("Arial", 19, FontStyle.Bold), Brushes.Black, rect, st);
				 }
				 else if (sb != null)
				 {
					 ei.AppendRiadok(sb, nazov);
				 }

			 }


			 // Reused as the row total for both the voucher list and the table pages.
			 int studentNumber = 0;
			 float deltaRow = 30;

			 // Type 3 draws voucher numbers four per line with a total beneath, and always fits on
			 // one sheet.
			 if (m_tlacim.m_typ == 3)//Žiaci s vzdelávacími poukazmi
			 {

				 // Only students whose bUplatnujePoukaz is true are listed.
				 System.Data.DataRow[] students = m_report.m_Form.GetDataSet().Student.Select("bUplatnujePoukaz = true");
				 studentNumber = students.GetLength(0);

				 st = new StringFormat();
				 st.LineAlignment = StringAlignment.Near;
				 st.Alignment = StringAlignment.Near;

				 System.Drawing.Font poukazFont = new System.Drawing.Font("Arial", 10);
				 deltaRow = 20;
				 // In this branch str holds the value of each cell.
				 string str = "";///dlzka stringu,aby bolo s tym velkosti stipci kam dame udaj
				 int j = 0;
                 if (sb != null)
                 {
                    ei.AppendTabulkaZaciatok(sb);
                 }
				 for (int i = 0; i < studentNumber; i++)
				 {
                     if (sb != null)
                     {
                        ei.AppendRiadokZaciatok(sb);
                     }
                     System.Data.DataRow odb = students[i];
					 string odpor = "";
					 // A missing or DBNull voucher number fails the cast, and "nezadané" is
					 // printed instead.
					 try
					 {
						 odpor = (string)odb["p_cisloVzdPoukazu"];
					 }
					 catch
					 {
						 odpor = "nezadané";
					 }
					 str = odpor;

                     if (ev != null)
                     {
                        // Each of the four cells on a line is 160 units to the right of the
                        // previous one.
                        rect = new RectangleF(left + 160 * j, posY, ev.MarginBounds.Width, deltaRow); 
                        PrintKlasifikacia.FitTextToRectangle(ev.Graphics, str, poukazFont, Brushes.Black, rect, st);
                     }
                     else if (sb != null)
                     {
                        ei.AppendBunka(sb, str);
                     }
					 j++;
					 // After the fourth cell the line advances and the column counter restarts.
					 if (j == 4)
					 {
						 posY += deltaRow;
						 j = 0;
					 }
                     if (sb != null)
                     {
                        ei.AppendRiadokKoniec(sb);
                     }
				 }
				 // Two blank lines separate the grid from the total.
				 posY += deltaRow;
				 posY += deltaRow;

				 String shodpocpoz = "Počet vzdelávacích poukazov: " + studentNumber;
                 if (ev != null)
                 {
                    rect = new RectangleF(left, posY, ev.MarginBounds.Width, deltaRow);
                    PrintKlasifikacia.FitTextToRectangle(ev.Graphics, shodpocpoz, new Font("Arial", 14, FontStyle.Bold), Brushes.Black, rect, st);
                 }
                 else if (sb != null)
                 {
                    ei.AppendRiadokZaciatok(sb);
                    ei.AppendBunka(sb, shodpocpoz);
                    ei.AppendRiadokKoniec(sb);
                 }

				 posY += deltaRow;
				 // When this was the last page of a printed job, counters are reset so a later
				 // print from the preview starts again at the first page.
				 if (lastStrana && ev != null)
				 {
					 m_tlacimStranu = 0;
					 this.m_iStrana = 0;
				 }
                 // True means more output may follow; export then calls again and the next entry
                 // is fetched.
                 return true;
			 }
             else if (m_tlacim.m_typ == 5)//potvrdenie o prijme
             {
                 //kolko toho je sem posunute z tlace vyzadovania
               posY += 2*deltaRow;
               // Always true, so the receipt below is drawn twice: the original and a copy.
               Boolean druhyRaz = true;//resp. toCopies
               if (druhyRaz)
               {
                  nazov = "Potvrdenie o príjme"; 
                  rect.Offset(0, 2*deltaRow);
                  // The heading is drawn two rows below the title band, left-aligned because type
                  // 5 set the alignment to Near.
                  PrintKlasifikacia.FitTextToRectangle(ev.Graphics, nazov, new Font("Arial", 19, FontStyle.Bold), Brushes.Black, rect, st);
                  
               }
               // The amount in words is built once and reused on both copies.
               String peniazeSlov = peniazeSlovom(m_tlacim.m_dokladSuma, m_tlacim.m_dokladKoruna);
               System.Drawing.Font popisFont = new System.Drawing.Font("Arial", 12);
               System.Drawing.Font hodnotaFont = new System.Drawing.Font("Arial", 12, FontStyle.Italic);
               // Underlines run from 95 to 365 units right of the margin, beneath the values in
               // the left column.
               float posx1 = left + 95;
               float posx2 = left +365;
               // Each copy draws name, activity or payment, birth number, amount, amount in words,
               // date and a signature line, every row 30 units apart.
               for (int kopie = 0; kopie < (druhyRaz ? 2: 1); kopie++)
               {
                  ev.Graphics.DrawString("Meno: ", popisFont, Brushes.Black, left, posY);
                  ev.Graphics.DrawString(m_tlacim.m_dokladMeno, hodnotaFont, Brushes.Black, left + 100, posY);
                  
                  ev.Graphics.DrawString(m_platba ? "Typ platby: ": "Krúžok: ", popisFont, Brushes.Black, left + 400, posY);
                  ev.Graphics.DrawString(m_tlacim.m_kruzokPlatbaStr, hodnotaFont, Brushes.Black, left + 490, posY);
                  ev.Graphics.DrawLine(Pens.Black, posx1, posY + 18, posx2, posY + 18);
                  
                  posY += deltaRow;
                  ev.Graphics.DrawString("Rodné číslo: ", popisFont, Brushes.Black, left, posY);
                  ev.Graphics.DrawString(m_tlacim.m_dokladRodneCislo, hodnotaFont, Brushes.Black, left + 100, posY);
                  ev.Graphics.DrawLine(Pens.Black, posx1, posY + 18, posx2, posY + 18);


                  posY += deltaRow;
                  ev.Graphics.DrawString("Suma: ", popisFont, Brushes.Black, left, posY);
                  // The amount is shown in both currencies; the preference only decides which
                  // comes first.
                  double sumaSk = DataFormat.PrevodNaKoruny(m_tlacim.m_dokladSuma, m_tlacim.m_dokladKoruna);
                  double sumaEuro = DataFormat.PrevodNaEura(m_tlacim.m_dokladSuma, m_tlacim.m_dokladKoruna);
                  String sumaSkText = MainTools.Tools.DoubleToStr(sumaSk, 2) + " Sk";
                  String sumaEuroText = MainTools.Tools.DoubleToStr(sumaEuro, 2) + " €";
                  String str = "";
                  if (DataFormat.pref_radsej_koruny_ako_euro)
                  {
                     str = sumaSkText + ", " + sumaEuroText;
                  }
                  else
                  {
                     str = sumaEuroText + ", " + sumaSkText;
                  }
                  ev.Graphics.DrawString(str, hodnotaFont, Brushes.Black, left + 100, posY);
                  ev.Graphics.DrawLine(Pens.Black, posx1, posY + 18, posx2, posY + 18);
                  
                  posY += deltaRow;
                  ev.Graphics.DrawString("Slovom: ", popisFont, Brushes.Black, left, posY);
                  ev.Graphics.DrawString(peniazeSlov, hodnotaFont, Brushes.Black, left + 100, posY);
                  ev.Graphics.DrawLine(Pens.Black, posx1, posY + 18, posx2, posY + 18);
                  
                  posY += deltaRow;
                  ev.Graphics.DrawString("Dňa: ", popisFont, Brushes.Black, left, posY);
                  ev.Graphics.DrawString(m_tlacim.m_dokladDatum.ToLongDateString(), hodnotaFont, Brushes.Black, left + 100, posY);
                  ev.Graphics.DrawLine(Pens.Black, posx1, posY + 18, posx2, posY + 18);
                  
                  posY += deltaRow;

                  posY += deltaRow;
                  ev.Graphics.DrawString("Pečiatka a podpis", popisFont, Brushes.Black, left + 440, posY);
                  
                  ev.Graphics.DrawLine(Pens.Black, left + 370, posY, left + 640, posY);
                  posY += deltaRow;
                  // Only after the first copy, the second heading moves to the current position
                  // and gets the ", kópia" suffix.
                  if (kopie == 0)//nie je posledna, 0base
                  {
                     posY += 2*deltaRow;
                     rect.Offset(0, posY - rect.Top);
                     nazov = "Potvrdenie o príjme"; 
                     PrintKlasifikacia.FitTextToRectangle(ev.Graphics, nazov + ", kópia", new Font("Arial", 19, FontStyle.Bold), Brushes.Black, rect, st);
                     posY += 2*deltaRow;
                     
                  }
               }
               
               // The receipt is the last page the constructor adds, so the job ends here and the
               // page index is reset for a later run.
               m_tlacimStranu = 0;
               return false;
             }


			 // Table pages: the number of rows on this sheet is bounded by the space between top
			 // and bottom.
			 studentNumber = m_DSKruzokStudent.Tables["tStudenti"].Rows.Count;
			 deltaRow = 30;
			 // Example: top at 190 and bottom at 1000 give (1000 - 190) / 30 = 27 rows.
			 float maxRows = (bottom - top) / deltaRow;
			 // Rows still to print for this page, counted from where a previous sheet stopped.
			 int curRows = (studentNumber - m_iStudent);

			 if (maxRows < curRows)
			 {
				 curRows = (int)maxRows;
			 }

			 // Export ignores sheet height and writes every row at once.
			 if (ev == null) curRows = studentNumber;

			 //fill header and variable width
			 int varCount = 0;
			 // Fixed-width columns are summed and the rest of the width is split equally among
			 // variable columns, marked by originalWidth -1.
			 float constWidth = 0;
			 //opraveny vyber, predtym odstranali stlpce
			 for (int i = 0; i < m_cols.Count; i++)
			 {
				 PrintKlasifikaciaColumn column = (PrintKlasifikaciaColumn)m_cols[i];
				 if (!IsColumnNonPrint(column))
				 {
					 if (column.originalWidth == -1)//je stlpec premenlivej sirky
					 {
						 varCount++;
					 }
					 else
					 {
						 constWidth += column.width;
					 }
				 }
			 }
			 // Example: width 650 and fixed widths 290 with four variable columns give 90 per
			 // variable column.
			 float varWidth = (width - constWidth) / varCount;
			 for (int i = 0; i < m_cols.Count; i++)
			 {
				 PrintKlasifikaciaColumn column = (PrintKlasifikaciaColumn)m_cols[i];
				 if (IsColumnNonPrint(column))
				 {
					 column.width = 0;
				 }
				 // Variable widths are assigned here, before both the header and the rows use
				 // column.width for positions.
				 if (column.originalWidth == -1)
				 {
					 column.width = varWidth;
				 }
			 }

			 //Tlac premennej sirky
			 //Tlac hlavicky
			 float xPos = 0;
             if (sb != null)
             {
                ei.AppendTabulkaZaciatok(sb);
                if (ei.ExportovatHlavicku)
                {
                   ei.AppendRiadokZaciatok(sb);
                }
             }
			 // Runs one step past the last column so the right border line is drawn at the final x
			 // position.
			 for (int i = 0; i <= m_cols.Count; i++)
			 {
				 float left2 = left + xPos;
				 // Vertical lines cover the 1.5-row header plus every row on this sheet.
				 float top2 = (curRows + 1.5f) * deltaRow;

				 Pen pen = Pens.Black;
				 // Outer borders use the thicker pen; inner separators use the thin black pen.
				 if (i == 0 || i == m_cols.Count)
				 {
					 pen = blpen;
				 }
				 if (ev != null)
				 {
					 ev.Graphics.DrawLine(pen, left2, top, left2, top + top2);
				 }
				 if (i == m_cols.Count)
				 {
					 break;
				 }

				 PrintKlasifikaciaColumn column = (PrintKlasifikaciaColumn)m_cols[i];
				 if (!IsColumnNonPrint(column))
				 {

					 if (ev != null)
					 {
						 st = new StringFormat();
						 st.LineAlignment = StringAlignment.Center;
						 st.Alignment = column.align == -1 ? StringAlignment.Near : (column.align == 0 ? StringAlignment.Center : StringAlignment.Far);
						 rect = new RectangleF(left2, top, column.width, deltaRow * 1.5f);
						 PrintKlasifikacia.FitTextToRectangle(ev.Graphics, column.nazov, column.headFont, Brushes.Black, rect, st);
					 }
					 else if (sb != null)
					 {
                        if (ei.ExportovatHlavicku)
                        {
						   ei.AppendBunka(sb, column.nazov);
                        }
					 }
					 xPos += column.width;
				 }
			 }
             if (sb != null)
             {
                if (ei.ExportovatHlavicku)
                {
                   ei.AppendRiadokKoniec(sb);
                }
             }

			 // Thick horizontal lines at the top of the header and under it, the header being 1.5
			 // rows tall.
			 float a = top;
			 if (ev != null) { ev.Graphics.DrawLine(blpen, left, a, left + width, a); }
			 a = top + deltaRow * 1.5f;
			 if (ev != null) { ev.Graphics.DrawLine(blpen, left, a, left + width, a); }

			 posY += 1.5f * deltaRow;

			 // Rows are sorted by StudentName on every call, so a continued sheet indexes the same
			 // order with m_iStudent.
			 System.Data.DataRow[] rws = m_DSKruzokStudent.Tables["tStudenti"].Select("", "StudentName");

			 for (int i = 0; i < curRows; i++)
			 {
                if (sb != null)
                {
                   ei.AppendRiadokZaciatok(sb);
                }
				 //vypiseme jeden zaznam
				 System.Data.DataRow row = rws[m_iStudent];

				 // The cast assumes every row has an integer StudentID.
				 int studentID = (int)row["StudentID"];

				 // Negative IDs mark subtotal rows; they get an extra line above and print in the
				 // header font.
				 if (studentID < 0)//je to sumarny zaznam za podskupinu studentov, najprv na vrchu pomocka medzera
				 {
					 a = posY;
					 if (ev != null) { ev.Graphics.DrawLine(Pens.Black, left, a, left + width, a); }
				 }

				 a = posY + deltaRow;
				 if (ev != null) { ev.Graphics.DrawLine(Pens.Black, left, a, left + width, a); }

                 // Voucher status comes from the non-print data set; a student not found there
                 // counts as not using vouchers.
                 System.Data.DataRow[] zakladneInforsmacieOStudentRaw = m_report.m_Form.GetNonPrintDataSet().Student.Select("StudentID=" + studentID); 
                 Boolean uplatnujePoukaz = false;
                 if (zakladneInforsmacieOStudentRaw.GetLength(0) > 0)
                 {
                    if ((Boolean)zakladneInforsmacieOStudentRaw[0]["bUplatnujePoukaz"] == true)
                    {
                       uplatnujePoukaz = true;
                    }
                 }

                 
                 xPos = 0;
				 for (int j = 0; j < m_cols.Count; j++)
				 {
					 float left2 = left + xPos;

					 PrintKlasifikaciaColumn pkl = (PrintKlasifikaciaColumn)m_cols[j];

					 if (!IsColumnNonPrint(pkl))
					 {
						 xPos += pkl.width;

						 //Tlac Dat
						 st = new StringFormat();
						 st.LineAlignment = StringAlignment.Far;
						 st.Alignment = pkl.align == -1 ? StringAlignment.Near : (pkl.align == 0 ? StringAlignment.Center : StringAlignment.Far);
						 rect = new RectangleF(left2, posY, pkl.width, deltaRow);

						 String str;
						 // Averages are formatted by GetPriemerString rather than shown raw.
						 if (pkl.colName == "Priemer")
						 {//zobrazenie priemeru 1.555
							 str = (m_report.m_Form.m_DataFormat.GetPriemerString(row[pkl.colName]));
						 }
						 else if (studentID < 0)
						 {
							 // In a subtotal row the name cell shows KruzokName on type 2 and 6
							 // pages and stays blank on the summary page.
							 if (pkl.colName == "StudentName")
							 {
								 if (m_tlacim.m_typ == 2 || m_tlacim.m_typ == 6)//2 alebo 6 Typ tlace
								 {
									 str = row["KruzokName"].ToString();
								 }
								 else if (m_tlacim.m_typ == 1)
								 {
									 str = "";
								 }
								 else
								 {
									 str = row[pkl.colName].ToString();
								 }
							 }
							 else
							 {
								 str = row[pkl.colName].ToString();
							 }
						 }
						 else
						 {

							 // Boolean cells print as "áno" or "nie", except voucher cells on the
							 // type 4 page.
							 Object odb = row[pkl.colName];
							 if (odb.GetType() == typeof(bool))
							 {
								 if (m_tlacim.m_typ == 4 && pkl.colName.StartsWith("poukaz"))
								 {
									 bool uplatnenyPoukaz = uplatnujePoukaz && ((bool)odb);
									 bool zaplatenyPoukaz = false;
									 String mesiacCol = pkl.colName;
									 // The month number is the column name without "poukaz";
									 // ZaplatenePo is stored as text and parsed.
									 int mesiac = (Int32.Parse(mesiacCol.Replace("poukaz", "")));
									 int zaplatenePo = (Int32.Parse((String)row["ZaplatenePo"]));
									 zaplatenyPoukaz = KruzokPlatbaPoplatky.jeZaplatenePo(zaplatenePo, mesiac);
									 // "U" means the voucher is applied, "Z" that the month is
									 // paid according to jeZaplatenePo, "UZ" both, and an empty
									 // cell neither.
									 str = uplatnenyPoukaz ? (zaplatenyPoukaz ? "UZ" : "U") : (zaplatenyPoukaz ? "Z" : "");

								 }
								 else
								 {
									 str = ((bool)odb ? "áno" : "nie");
								 }
							 }
							 else
							 {
								 // On single activity and payment pages, month cells get a
								 // background fill before their text is drawn.
								 if (m_tlacim.m_typ == 2 || m_tlacim.m_typ == 6)//2 alebo 6 Typ tlace
								 {
									 if (pkl.colName.StartsWith("mesiac"))
									 {
										 Object mesiac = row[pkl.colName];
										 // A value of "n" never gets the paid fill.
										 if (mesiac.ToString() != "n")
										 {
											 //odfarbi sa ak je zaplatene

											 //odfarbenie zapnute
											 String mesiacCol = pkl.colName;
											 // Paid months are filled green-yellow and outlined,
											 // based on ZaplatenePo and the month number from the
											 // column name.
											 int mesiac2 = (Int32.Parse(mesiacCol.Replace("mesiac", "")));
											 int zaplatenePo = (Int32.Parse((String)row["ZaplatenePo"]));
											 if (KruzokPlatbaPoplatky.jeZaplatenePo(zaplatenePo, mesiac2))
											 {
												 if (ev != null)
												 {
													 ev.Graphics.FillRectangle(Brushes.GreenYellow, rect);
													 ev.Graphics.DrawPolygon(Pens.Black, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X + rect.Width, rect.Y + rect.Height), 
                                                                 new PointF(rect.X, rect.Y + rect.Height)  } );
												 }
											 }
										 }
										// Type 2 only: a small red corner marks a month where the
										// student does not use vouchers or has no voucher for that
										// month.
										if (m_tlacim.m_typ == 2)//2 pre kruzkystudenti, 6 pre platbystudenti
                                        {

											 //Odfarbuj trojuholnicky ak student nema pre dany mesiac vygenerovany poukaz
											 
											  bool zaplatenyPoukaz1 = !uplatnujePoukaz;
											  if (!zaplatenyPoukaz1)
											  {
												  // Reads the matching "poukaz" column for this month;
												  // the cast assumes it holds a Boolean.
												  object poukaz = row["poukaz" + pkl.colName.Substring("mesiac".Length)];
												  if ((Boolean)poukaz == false)
												  {
													  zaplatenyPoukaz1 = true;
												  }
											  }
											  
											  if (zaplatenyPoukaz1)
											  {
												  if (ev != null)
												  {
													  ev.Graphics.FillPolygon(Brushes.Red, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + 5, rect.Y), new PointF(rect.X, rect.Y + 5) });
												  }
											  }
										  }

									 }

								 }

								 //Standardna trieda hodnot ???mesiac

								 str = row[pkl.colName].ToString();

								 // Zero amounts in month and Suma columns print as blank cells.
								 if ((pkl.colName.StartsWith("mesiac")) || (pkl.colName == "Suma"))
								 {
									 if (str == "0")	
									 {
										str = "";
									 }
								 }

							 }


							 
						 }

                         if (ev != null)
                         {
                            PrintKlasifikacia.FitTextToRectangle(ev.Graphics, str, (studentID < 0) ? pkl.headFont : pkl.font
                              , Brushes.Black, rect, st);
                         }
                         else if (sb != null)
                         {
                            ei.AppendBunka(sb, str);
                         }
					 }
				 }

				 m_iStudent++;

				 posY += deltaRow;
                 if (sb != null)
                 {
                    ei.AppendRiadokKoniec(sb);
                 }
			 }
             if (sb != null)
             {
                ei.AppendTabulkaKoniec(sb);
             }

			 //Vseobecne ciary okolo strany

			 if (ev != null)
			 {
				 // Closes the table with a thick line under the last printed row.
				 ev.Graphics.DrawLine(blpen, left, posY, left + width, posY);


				 {
					 xPos = 0;
					 // Repeats only the outer vertical borders in the thick pen over the lines
					 // drawn with the header.
					 for (int i = 0; i <= m_cols.Count; i++)
					 {
						 float left2 = left + xPos;
						 float top2 = (curRows + 1.5f) * deltaRow;

						 if (i == 0 || i == m_cols.Count)
						 {
							 ev.Graphics.DrawLine(blpen, left2, top, left2, top+top2);
						 }
						 if (i == m_cols.Count)
						 {
							 break;
						 }
						 PrintKlasifikaciaColumn column = (PrintKlasifikaciaColumn)m_cols[i];
						 if (!IsColumnNonPrint(column))
						 {
							 xPos += column.width;
						 }
					 }
				 }
			 }



			 // Rows left over: the page index is stepped back so the next call fetches the same
			 // page, and m_bPokracujeme keeps m_iStudent.
			 if (m_iStudent < studentNumber)
			 {
				 //Print Continue
				 m_tlacimStranu--;
				 ev.HasMorePages = true;
				 m_bPokracujeme = true;
			 }
			 else
			 {
				 // All rows done; on the last page the counters are reset for a later print run.
				 if (lastStrana)
				 {
					 m_tlacimStranu = 0;
					 this.m_iStrana = 0;
				 }
				 m_bPokracujeme = false;
			 }

			 if (ev != null)
			 {
				 return ev.HasMorePages;
			 }
			 // In export mode the loop ends only when no row is pending and this was the last
			 // page.
			 return (m_bPokracujeme || !lastStrana);
		 }

		 /// <summary>
		 /// Columns of the current table page, rebuilt by FillKruzokStudentDataSet and given widths
		 /// during rendering.
		 /// </summary>
		 private System.Collections.ArrayList m_cols;

		 /// <summary>
		 /// Every column counts as printable, so the checks that call this never exclude one.
		 /// </summary>
		 private Boolean IsColumnNonPrint(PrintKlasifikaciaColumn pkc)
		 {

			 return false;
		 }

		 /// <summary>
		 /// Draws the school name on a gradient band with the logo to its left, or when exporting
		 /// writes only the school name as a line.
		 /// </summary>
		 public void PrintPageHeader(System.Drawing.Printing.PrintPageEventArgs ev, System.Text.StringBuilder sb, ExportInfo ei)
		 {
			 // The school name is read from the stored settings before either output path.
			 string school = m_Form.m_DataManag.GetAskValue("Meno školy", false, true);
			 
			 if (ev == null)
			 {
				 if (sb != null)
				 {
					 ei.AppendRiadok(sb, school);
				 }
				 return;
			 }


             StringFormat st = new StringFormat();
			 st.LineAlignment = StringAlignment.Near;
			 st.Alignment = StringAlignment.Center;
			 // The band starts at x 120 and stops 45 units short of the page's right edge; the
			 // logo uses the space to its left.
			 RectangleF rect = new RectangleF(120, 30, ev.PageBounds.Width - 165, 70);

			 System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.FromArgb(192, 192, 255), Color.FromArgb(240, 240, 255), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

			 Graphics gp = ev.Graphics;
			 gp.FillRectangle(lgb, rect);

			 // The text is moved 13 units down inside the band.
			 rect.Y += 13;
			 PrintKlasifikacia.FitTextToRectangle(gp,school, new Font("Arial", 14, FontStyle.Bold), Brushes.Black, rect, st);


			 // Any exception while loading or drawing the logo is ignored, so the sheet prints
			 // without it.
			 try
			 {
                    using (System.Drawing.Image printImage = new System.Drawing.Bitmap(MainTools.Tools.GetLogoImageFile()))
                    {
				 int phorzres = 30; 
				 // The logo is scaled so its width fits between x 30 and the band's left edge; a
				 // logo 180 wide gives fmax 2 and is drawn 90 wide at half height.
				 float fmax = printImage.Width / (rect.Left - phorzres);

				 gp.DrawImage(printImage, phorzres, 30 , printImage.Width / fmax, printImage.Height / fmax);
                    }
			 }
			 catch { }
		 }

		 #region MyExportableDocument Members

		/// <summary>
		/// Wraps all pages in the document start and end markup of exportInfo and returns the text.
		/// </summary>
		public string Export(ExportInfo exportInfo)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			exportInfo.AppendDokumentZaciatok(sb);
			ExportPageKlasifikacia(sb, exportInfo);
			exportInfo.AppendDokumentKoniec(sb);
			return sb.ToString();
		}

		/// <summary>
		/// Calls the shared render method with no print event until it reports nothing left.
		/// </summary>
		private  void ExportPageKlasifikacia(System.Text.StringBuilder sb, ExportInfo ei)
		 {
			 while (true)
			{
				if (!PrintOrExportPageKlasifikacia(null, sb, ei))
				{
					break;
				}
			}
		 }


		/// <summary>
		/// Print-page handler; HasMorePages is set inside the shared method.
		/// </summary>
		private void PrintPageKlasifikacia(Object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			 PrintOrExportPageKlasifikacia(ev, null, null);
		}

		#endregion

	}
}
