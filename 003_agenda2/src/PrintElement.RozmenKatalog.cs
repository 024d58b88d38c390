/*
 * Splits one placeholder print element into several table cells, writes an element's state back
 * into its XML node, and defines a vertical section that can rescale its member elements.
 * RozmenPolrok makes one cell per half-year, RozmenKatalog makes one cell per column (and per half
 * when POLROKY is set), and RozmenQR builds a title row, four corner cells and an image element.
 * Each of these reads its parameters with GetParametre and reads m_xml.ParentNode before calling
 * OdstrihniSa. That captured parent and the objekty list are then passed to every cell they
 * create. PrintElementSekcia reads its bounds and flags from an element's value and later scales
 * and moves the elements listed in m_elementy.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using MainTools;


namespace agenda2
{
	public partial class PrintElement
	{
		/// <summary>
		/// Loops N from 1 or 2 up to 2 or 1, depending on the Polrok1 and Polrok2 settings. Both
		/// set gives N=1..2, only Polrok1 gives 1..1, only Polrok2 gives 2..2, and neither gives
		/// 2..1, which creates no cells.
		/// </summary>
		private bool RozmenPolrok(MainForm m_Form, GenerickeTlacivo gt, List<PrintElement> objekty)
		{
			Dictionary<string, string> mapaAtributov = GetParametre();

			XmlNode origParent = m_xml.ParentNode;

			OdstrihniSa();

			// POLROKY is not involved here; the POLROK parameter is required, because the
			// dictionary indexer throws when the key is missing.
			string strVal = mapaAtributov["POLROK"];
			string strDel = mapaAtributov.ContainsKey("DEL") ? mapaAtributov["DEL"] : null;

			bool bViacJazyk = false;
			// The value "PP" switches to multi-language mode. The template then comes from the PP
			// parameter if present, and the delimiter defaults to " - ".
			if (strVal == "PP")
			{
				strVal = mapaAtributov.ContainsKey("PP") ? mapaAtributov["PP"] : strVal;
				bViacJazyk = true;
				if (strDel == null) strDel = " - ";
			}


			int nPocetPolrokov = gt.Settings.PocetPolrokov;

			int irange1 = gt.Settings.Polrok1 ? 1 : 2;
			int irange2 = gt.Settings.Polrok2 ? 2 : 1;

			for (int N = irange1; N <= irange2; N++)
			{
				// Both "1</prop>" and "2</prop>" become N, so a template written for either half
				// works. For example, "<prop>X_1</prop>" with N=2 becomes "<prop>X_2</prop>".
				string strText = strVal.Replace("1</prop>", N + "</prop>").Replace("2</prop>", N + "</prop>");

				if (N == 2)
				{
					strText = strText.Replace("I. polrok", "II. polrok");
				}

				string strGenProp = strText;

				// Strips the prop tags so the bare property name can be compared against the
				// overall-grade properties.
				if (strGenProp.StartsWith("<prop>")) strGenProp = strGenProp.Substring("<prop>".Length);
				if (strGenProp.EndsWith("</prop>")) strGenProp = strGenProp.Substring(0, strGenProp.Length - "</prop>".Length);

				// uprava textu pre viac jazykov
				string strDval = null;
				if (strGenProp == "Vysvedcenie->p_prospech_1" || strGenProp == "Vysvedcenie->p_prospech_2")
				{
					strDval = "Celkové hodnotenie";
				}


				if (strDval != null)
				{
					// With two languages the name gets "SK_enter_" plus the second code; with a
					// single non-SK language it gets that code. In all other cases strText keeps
					// its replaced form.
					if (gt.Langs.Length == 2)
					{
						strText = "<prop>" + strGenProp + "SK_enter_" + gt.Langs[1] + "</prop>";
					}
					else if (gt.Langs.Length == 1 && gt.Langs[0] != "SK")
					{
						strText = "<prop>" + strGenProp + gt.Langs[0] + "</prop>";
					}
				}


				if (bViacJazyk)
				{
					strText = ViacJazycnyString(gt, strText, strDel);
				}

				float posX = rect.X;
				// Cell width is rect.Width divided by PocetPolrokov. With two halves, half 2
				// starts at the midpoint; otherwise every cell starts at rect.X.
				if (nPocetPolrokov == 2 && N == 2) posX = rect.X + rect.Width / 2;

				PrintElement item = PridajTabulkaBunka(posX, rect.Y, rect.Width / nPocetPolrokov, rect.Height, strText, null, 0, this, gt, origParent, objekty);


				if (nPocetPolrokov == 2 && N == 2)
				{
					double hrubka = 3.0;
					if (mapaAtributov.ContainsKey("HRUBKA3")) hrubka = Tools.StrToDouble(mapaAtributov["HRUBKA3"], 3);
					item.SetCiara(1, hrubka, gt);
				}
			}

			return true;
		}

		/// <summary>
		/// roztiahne do tabulky premenu HODNOTA (obsahujucu oddelovace HODNOTY)
		/// pozor premenne Max prepise maxom poctu studentov uvedenych v tom
		/// </summary>
		// - parametre DEL,OFFSET
		// - parametre STLPCE,HODNOTA,HODNOTY = stlpce,HODNOTA,HODNOTY (v poradi nech najprv je "STLPCE",...)
		// parameter STLPCE moze byt "Maturitné predmety" alebo "Maturitné predmety dobrovoľné" (prerobeny priamo na pocet)
		private bool RozmenKatalog(MainForm m_Form, GenerickeTlacivo gt, List<PrintElement> objekty)
		{
			// realizuje rozlozenie premennej do tabulky (vertikalne do riadkov, inak do stlpcov)
			// pouziva premenne VERT,HODNOTY,OFFSET,DEL,HODNOTA

			Dictionary<string, string> mapaAtributov = GetParametre();

			XmlNode origParent = m_xml.ParentNode;

			// ODSTRANENIE PROPERTY
			OdstrihniSa();
			// POLROKY only needs to be present; its value is not read.
			bool b2Polroky = mapaAtributov.ContainsKey("POLROKY"); // flag pre dva polroky

			int nmax = 1;

			if (mapaAtributov.ContainsKey("STLPCE"))
			{
				string stlpce = mapaAtributov["STLPCE"];
				// For these two names the column count comes from the data instead of the number.
				// It starts at 7 or 2 and searches up to 7 or 3 subjects.
				if (stlpce == "Maturitné predmety" || stlpce == "Maturitné predmety dobrovoľné")
				{
					// hladanie maxima
					int maxCnt = 7;
					if (stlpce == "Maturitné predmety")
					{
						nmax = 7;
					}
					else if (stlpce == "Maturitné predmety dobrovoľné")
					{
						nmax = 2;
						maxCnt = 3;
					}

					// Loads the maturita, student property and subject-participation tables before
					// the student loop reads them.
					m_Form.m_DataProp.FillReportTable("Maturita", false);
					m_Form.m_DataProp.FillReportTable("StudentProperty", false);
					m_Form.m_DataProp.FillReportTable("MaturitaPredmetStudent", false);

					int nmaxReal = 0;

					// Finds, across all students, the highest subject index in which a student
					// took part. Students without a maturita row leave nreal at 0 and cannot raise
					// the maximum.
					foreach (MainDataSet.StudentRow stud in m_Form.GetDataSet().Student.Rows)
					{
						int nreal = 0;

						MainDataSet.MaturitaRow mat = m_Form.m_DataManag.FindMaturitaRow(stud.StudentID);
						if (mat != null)
						{
							MaturitaFullRow maturita = new MaturitaFullRow(m_Form, mat);

							if (stlpce == "Maturitné predmety")
							{
								// hladanie posledneho predmetu, na ktorom sa student zucastnil
								for (int i = maxCnt; i >= 1; i--) // od 7->1 resp. 3->1
								{
									// Scans from the top index down and stops once i is no higher
									// than the current maximum, since a lower hit could not raise
									// it.
									if (i <= nmaxReal) break;

									string idx = (i <= 7) ? (i + "") : ("d" + (i - 7));

									if (maturita.GetProp("p_maturita_p" + idx) != System.DBNull.Value)
									{
										MainDataSet.MaturitaPredmetStudentRow mps = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie((int)maturita.GetProp("p_maturita_p" + idx), stud.StudentID, 0, mat.Opakovanie);
										// A subject counts when it has no participation row, or
										// its p_neucast_ufic is null or 0. The fourth lookup
										// argument is 0 here and 1 in the voluntary branch.
										if (mps == null || mps.Isp_neucast_uficNull() || mps.p_neucast_ufic == 0)
										{
											nreal = i;
											break;
										}
									}
								}
							}
							else // dobrovolne predmety
							{
								for (int i = maxCnt; i >= 1; i--) // od 7->1 resp. 3->1
								{
									if (i <= nmaxReal) break;

									string idx = "d" + i;

									if (maturita.GetProp("p_maturita_p" + idx) != System.DBNull.Value)
									{
										MainDataSet.MaturitaPredmetStudentRow mps = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie((int)maturita.GetProp("p_maturita_p" + idx), stud.StudentID, 1, mat.Opakovanie);
										if (mps == null || mps.Isp_neucast_uficNull() || mps.p_neucast_ufic == 0)
										{
											nreal = i;
											break;
										}
									}
								}
							}

							// A student with a maturita row but no counted subject still counts as
							// one column.
							if (nreal == 0) nreal = 1;
						}


						if (nreal > nmaxReal) nmaxReal = nreal;
					}

					// If no student counted, nmax keeps its starting 7 or 2. If, say, the highest
					// students reach subjects 5 and 6, nmax becomes 6.
					if (nmaxReal > 0) nmax = nmaxReal; // prepis maxom poctu predmetov podla realnych studentov
				}
				else
				{
					// Any other STLPCE value is read as a number, with 1 as the fallback.
					nmax = Tools.StrToInt(stlpce, 1);
				}
			}

			// With POLROKY each column gets halves N=1 and N=2; without it, only one pass runs, as
			// N=2.
			int irange1 = b2Polroky ? 1 : 2;
			int irange2 = 2;

			bool b_vert = mapaAtributov.ContainsKey("VERT"); // smer textu v stlpci hodnota (true alebo false==default)
			// Example: width 300, nmax 6, no VERT and POLROKY set gives cx = 300/6/2 = 25. With
			// VERT the columns become rows of height/nmax at full width.
			float cx = rect.Width / nmax; if (b_vert) cx = rect.Width;
			float cy = rect.Height; if (b_vert) cy = rect.Height / nmax;
			if (b2Polroky) cx /= 2;


			string strHODNOTA = null;
			if (mapaAtributov.ContainsKey("HODNOTA")) strHODNOTA = mapaAtributov["HODNOTA"];

			string[] strHODNOTY = null;
			// HODNOTY entries are taken in order, one per created cell, across all columns and
			// halves.
			if (mapaAtributov.ContainsKey("HODNOTY")) strHODNOTY = mapaAtributov["HODNOTY"].Split(';');


			int ishift = 1;
			// Column iStlpec maps to index iStlpec-1+OFFSET. With the default OFFSET of 1, column
			// 1 uses index 1; with OFFSET 3, column 1 uses index 3.
			if (mapaAtributov.ContainsKey("OFFSET")) ishift = Tools.StrToInt(mapaAtributov["OFFSET"], 1);

			string strDEL = "\\";
			// Only CR, LF and tab are trimmed from DEL, so surrounding spaces are kept.
			if (mapaAtributov.ContainsKey("DEL")) strDEL = mapaAtributov["DEL"].Trim(new char[] { '\r', '\n', '\t' });

			// Each backslash becomes CRLF, so the default "\" becomes "\r\n". strDEL is only used
			// to choose between the language suffixes below.
			if (strDEL != null && strDEL.Contains("\\"))	// uprav premenu DELIMITER na pouzitelny enter
			{
				strDEL = strDEL.Replace("\\", "\r\n");
			}

			// For these prefixes every "1" in the prefix is replaced by the column index. For
			// example, "p_maturita_pd1->" with index 3 becomes "p_maturita_pd3->".
			string[] zoznamPropertInteresujucichNas = new string[] { "p_maturita_p1->", "p_maturita_pd1->", "p_uroven_1", "p_uroven_d1", "p_cas_1->", "p_cas_d1->", "p_ucebna_1->", "p_ucebna_d1->", "Vysvedcenie->Predmet1->", "Vysvedcenie->PovinnyPredmet1->", "Predmet1->" };
			int idx_HODNOTY = 0;
			for (int iStlpec = 1; iStlpec <= nmax; iStlpec++)
			{
				// stara sa zvolit text ktory zodpoveda premennej HODNOTA
				// hlada sa "p_maturita_p:X->p_nazov_predmetu" kde X je cislo stlpca
				int idx_stud = iStlpec - 1 + ishift;

				for (int N = irange1; N <= irange2; N++)
				{
					string query_string = strHODNOTA;
					string gen_prop_string = query_string;

					// Only a HODNOTA fully wrapped in prop tags is rewritten; any other value
					// passes through unchanged.
					if (gen_prop_string != null && gen_prop_string.StartsWith("<prop>") && gen_prop_string.EndsWith("</prop>"))
					{
						gen_prop_string = gen_prop_string.Substring("<prop>".Length);
						gen_prop_string = gen_prop_string.Substring(0, gen_prop_string.Length - "</prop>".Length);

						bool found_student1 = false;
						string prefix_student1 = "";

						// A leading Student1 becomes Student plus the index. It is kept apart in
						// prefix_student1 and put back in front when the query is rebuilt, so the
						// suffix checks below see only the rest of the name.
						if (gen_prop_string.StartsWith("Student1"))
						{
							prefix_student1 += "Student" + idx_stud;
							found_student1 = true;
							gen_prop_string = gen_prop_string.Substring("Student1".Length);

							if (gen_prop_string.StartsWith("->"))
							{
								prefix_student1 += "->";
								gen_prop_string = gen_prop_string.Substring(2);
							}
						}

						if (gen_prop_string.Contains("Znamka1_"))
						{
							// Without POLROKY, a Predmet1-> name holding Znamka1_1 or Znamka1_2
							// gets its subject index changed; otherwise the grade index changes.
							// In both cases the prefix list is skipped.
							if (!b2Polroky && (gen_prop_string.Contains("Znamka1_1") || gen_prop_string.Contains("Znamka1_2")) && gen_prop_string.StartsWith("Predmet1->"))
							{
								gen_prop_string = gen_prop_string.Replace("Predmet1->", "Predmet" + idx_stud + "->");
							}
							else
							{
								gen_prop_string = gen_prop_string.Replace("Znamka1_", "Znamka" + idx_stud + "_");
							}
							found_student1 = true;
						}

						if (!found_student1)
						{
							foreach (string zoznamPropertX in zoznamPropertInteresujucichNas)
							{
								if (gen_prop_string.StartsWith(zoznamPropertX))
								{
									// Replace acts on every occurrence of the prefix in the
									// string, not only the leading one.
									gen_prop_string = gen_prop_string.Replace(zoznamPropertX, zoznamPropertX.Replace("1", idx_stud.ToString()));
								}
							}
						}



						// The first matching rule moves the name to the second half. For example,
						// "..._1" ends in "_2", and "1.polrok" becomes "2.polrok".
						if (b2Polroky && N == 2)
						{
							if (gen_prop_string.EndsWith("_1"))
							{
								gen_prop_string = gen_prop_string.Substring(0, gen_prop_string.Length - 1) + "2";
							}
							else if (gen_prop_string.EndsWith("1.polrok"))
							{
								gen_prop_string = gen_prop_string.Substring(0, gen_prop_string.Length - "1.polrok".Length) + "2.polrok";
							}
							else if (gen_prop_string.Contains("_v1->"))
							{
								gen_prop_string = gen_prop_string.Replace("_v1->", "_v2->");
							}
							else if (gen_prop_string.StartsWith("Kruzky_1_"))
							{
								gen_prop_string = gen_prop_string.Replace("Kruzky_1_", "Kruzky_2_");
							}
						}

						if (gen_prop_string == "p_rocnik" || gen_prop_string.StartsWith("Vysvedcenie->p_spravanie_") || gen_prop_string.StartsWith("p_rok_dochadzky"))
						{
							// The "SK_enter_" form is chosen only when the delimiter resolved to
							// exactly CRLF.
							if (gt.Langs.Length >= 2)
							{
								if (strDEL == "\r\n")
									gen_prop_string += "SK_enter_" + gt.Langs[1];
								else
									gen_prop_string += "SK_" + gt.Langs[1];
							}
							else if (gt.Langs.Length == 1 && gt.Langs[0] != "SK")
							{
								gen_prop_string += gt.Langs[0];
							}
						}

						query_string = "<prop>" + prefix_student1 + gen_prop_string + "</prop>";
					}

					// An available HODNOTY entry replaces whatever was built from HODNOTA.
					if (strHODNOTY != null && strHODNOTY.Length > idx_HODNOTY) // hodnoty z parametra HODNOTY maju prednost
					{
						query_string = strHODNOTY[idx_HODNOTY];
					}

					if (query_string == null) query_string = "";


					// oznacenie retazca ako query
					if (!query_string.StartsWith("?#")) query_string = "?#" + query_string;

					float posX = rect.X;
					float posY = rect.Y;


					if (!b_vert) posX += rect.Width / nmax * (iStlpec - 1);
					else posY += rect.Height / nmax * (iStlpec - 1);

					// The second half sits one half-cell to the right inside its column.
					if (b2Polroky && N == 2) posX += cx;

					PridajTabulkaBunka(posX, posY, cx, cy, query_string, null, 0, this, gt, origParent, objekty);

					// Each cell advances the index. With two columns and POLROKY the order is
					// column 1 N1, column 1 N2, column 2 N1, column 2 N2.
					idx_HODNOTY++;
				}
			}

			return true;
		}

		private bool RozmenQR(MainForm m_Form, GenerickeTlacivo gt, List<PrintElement> objekty)
		{
			GetParametre();

			XmlNode origParent = m_xml.ParentNode;
			OdstrihniSa();

			float nextY = rect.Top;
			float rHeight = 20f;
			// The title row is 20 units high and uses half the font height; the QR area starts
			// below it.
			PrintElement title = PridajTabulkaRiadok(ref nextY, rHeight, ViacJazycnyString(gt, "QR kód", " - "), 0, this, gt, origParent, objekty);
			title.fontHeight *= .5f;

			// pre QR vacsi obrazok
			RectangleF rRect = rect;
			rRect.Y += rHeight;
			rRect.Height -= rHeight;

			// oramovanie QR (v oramovani pouzi velkost "rect")
			float marginA = 10f;
			float marginB = 20f;
			float marginC = 2f;

			float cornerSize = marginB;
			// The year is compared as a string; "2012" or later selects smaller corner marks and a
			// larger corner margin.
			if (gt.Settings.m_predpisYearID != null && gt.Settings.m_predpisYearID.CompareTo("2012") >= 0)
			{
				marginB = 16.5f;
				cornerSize = 10;
				marginC = 2.5f;
			}

			// Insets the area by marginA on every side before placing the corner cells.
			rRect.Width -= marginA * 2;
			rRect.Height -= marginA * 2;
			rRect.X += marginA;
			rRect.Y += marginA;

			PrintElement cA;
			cA = PridajTabulkaBunka(rRect.X, rRect.Y, cornerSize, marginB, "", "", marginC, this, gt, origParent, objekty);
			cA.ZmazCiara(3);
			cA.ZmazCiara(4);

			cA = PridajTabulkaBunka(rRect.Right - cornerSize, rRect.Y, cornerSize, marginB, "", "", marginC, this, gt, origParent, objekty);
			cA.ZmazCiara(4);
			cA.ZmazCiara(1);

			cA = PridajTabulkaBunka(rRect.X, rRect.Bottom - marginB, cornerSize, marginB, "", "", marginC, this, gt, origParent, objekty);
			cA.ZmazCiara(2);
			cA.ZmazCiara(3);

			cA = PridajTabulkaBunka(rRect.Right - cornerSize, rRect.Bottom - marginB, cornerSize, marginB, "", "", marginC, this, gt, origParent, objekty);
			cA.ZmazCiara(1);
			cA.ZmazCiara(2);

			// pridanie obrazka QR

			float mrg = 100f;

			float minsize = Math.Min(rRect.Width, rRect.Height);
			float qrmarginSize = 350;
			// The image margin shrinks so that at least 350 units stay for the code, and it never
			// drops below 10. For example, minsize 500 gives mrg 75, while minsize 300 gives 10.
			if (minsize - 2 * mrg < qrmarginSize)
			{
				mrg = Math.Max((minsize - qrmarginSize) / 2, 10);
			}

			rRect.Width -= mrg * 2;
			rRect.Height -= mrg * 2;
			rRect.X += mrg;
			rRect.Y += mrg;

			// The image is a copy of this element, sized to the inner area, with m_print set to 1,
			// the qr_kod_bmp property as its value and this element's style.
			PrintElement obj = MakeCopy();
			obj.rect = rRect;
			obj.m_print = 1;
			ZaradDoObjektov(origParent, objekty, obj);
			obj.val = "<prop>qr_kod_bmp</prop>";
			obj.style = style;

			return true;
		}

		/// <summary>
		/// Copies the fields back into m_xml, creating attributes and subnodes when they are
		/// missing. ID is written only when nonzero, Print and Type always, and alignments only
		/// when non-empty; an empty alignment leaves an existing attribute as it is.
		/// </summary>
		public void UpdateXML(XmlDocument xmlDoc)
		{
			XmlAttribute a;

			a = m_xml.Attributes["ID"];
			if (m_ID != 0)
			{
				if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "ID", m_ID.ToString());
				else a.Value = m_ID.ToString();
			}

			a = m_xml.Attributes["Print"];
			if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "Print", m_print.ToString());
			else a.Value = m_print.ToString();

			a = m_xml.Attributes["Type"];
			if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "Type", m_type);
			else a.Value = m_type;

			a = m_xml.Attributes["vAlign"];
			if (vAlign != null && vAlign != "")
			{
				if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "vAlign", vAlign);
				else a.Value = vAlign;
			}

			a = m_xml.Attributes["hAlign"];
			if (hAlign != null && hAlign != "")
			{
				if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "hAlign", hAlign);
				else a.Value = hAlign;
			}

			a = m_xml.Attributes["WrapText"];
			// WrapText is added only when true, but an existing attribute is always updated,
			// including to "0".
			if (wrapText || a != null)
			{
				if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "WrapText", wrapText ? "1" : "0");
				else a.Value = wrapText ? "1" : "0";
			}

			a = m_xml.Attributes["MultiLineFontHeightPercent"];
			// The font-height percent is added only for values other than 100 or 0; once present,
			// it is always rewritten.
			if ((multiLineFontHeightPercent != 100 && multiLineFontHeightPercent != 0) || a != null)
			{
				if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "MultiLineFontHeightPercent", Tools.DoubleToStr(multiLineFontHeightPercent, 1));
				else a.Value = Tools.DoubleToStr(multiLineFontHeightPercent, 1);
			}

			a = m_xml.Attributes["DotChars"];
			if ((dotChars != null && dotChars != ".") || a != null)
			{
				// An existing DotChars attribute is reset to "." when dotChars is null.
				if (a == null) XMLTools.AddAttribute(xmlDoc, m_xml, "DotChars", dotChars);
				else a.Value = dotChars != null ? dotChars : ".";
			}

			XmlNode sub;

			// The group and guide subnodes are written only for nonzero IDs and are never cleared.
			if (m_nGroupFontSizeID != 0)
			{
				sub = XMLTools.GetSubNode(m_xml, "GroupFontSizeID");
				if (sub == null) sub = XMLTools.AddSubNode(xmlDoc, m_xml, "GroupFontSizeID");
				sub.InnerText = m_nGroupFontSizeID.ToString();
			}

			if (guideFromID != 0)
			{
				sub = XMLTools.GetSubNode(m_xml, "GuideFromObject");
				if (sub == null) sub = XMLTools.AddSubNode(xmlDoc, m_xml, "GuideFromObject");
				sub.InnerText = guideFromID.ToString();
			}

			// This subnode and the ones below it are created only for a nonzero value. An existing
			// subnode is updated only when its parsed text differs, so a zero value overwrites it
			// rather than removing it.
			sub = XMLTools.GetSubNode(m_xml, "Layer");
			if (sub == null && m_layer != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "Layer");
			}
			if (sub != null)
			if (Tools.StrToInt(sub.InnerText, 0) != m_layer)
			{
				sub.InnerText = m_layer.ToString();
			}

			sub = XMLTools.GetSubNode(m_xml, "RowHeight");
			if (sub == null && rowHeight != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "RowHeight");
			}
			if (sub != null)
			if (Tools.StrToDouble(sub.InnerText, 0) != rowHeight)
			{
				sub.InnerText = makeLength(rowHeight);
			}

			sub = XMLTools.GetSubNode(m_xml, "OffsetStredX");
			if (sub == null && m_OffsetStredX != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "OffsetStredX");
			}
			if (sub != null)
			if (Tools.StrToDouble(sub.InnerText, 0) != m_OffsetStredX)
			{
				sub.InnerText = makeLength(m_OffsetStredX);
			}

			sub = XMLTools.GetSubNode(m_xml, "OffsetX2");
			if (sub == null && m_OffsetX2 != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "OffsetX2");
			}
			if (sub != null)
			if (Tools.StrToDouble(sub.InnerText, 0) != m_OffsetX2)
			{
				sub.InnerText = makeLength(m_OffsetX2);
			}

			sub = XMLTools.GetSubNode(m_xml, "OffsetX");
			if (sub == null && m_OffsetX1 != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "OffsetX");
			}
			if (sub != null)
			if (Tools.StrToDouble(sub.InnerText, 0) != m_OffsetX1)
			{
				sub.InnerText = makeLength(m_OffsetX1);
			}

			sub = XMLTools.GetSubNode(m_xml, "TextLineVertPosun");
			if (sub == null && m_nTextLineVertPosun != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "TextLineVertPosun");
			}
			if (sub != null)
			if (Tools.StrToDouble(sub.InnerText, 0) != m_nTextLineVertPosun)
			{
				sub.InnerText = makeLength(m_nTextLineVertPosun);
			}

			sub = XMLTools.GetSubNode(m_xml, "DotsLength");
			if (sub == null && dotsLength != 0)
			{
				sub = XMLTools.AddSubNode(xmlDoc, m_xml, "DotsLength");
			}
			if (sub != null)
			if (Tools.StrToDouble(sub.InnerText, 0) != dotsLength)
			{
				sub.InnerText = makeLength(dotsLength);
			}


			// Position and size are always written, creating the x and y subnodes as needed.
			XmlNode pos = XMLTools.GetSubNode(m_xml, "Position");
			if (pos == null)
			{
				pos = XMLTools.AddSubNode(xmlDoc, m_xml, "Position");
			}

			XmlNode size = XMLTools.GetSubNode(m_xml, "Size");
			if (size == null)
			{
				size = XMLTools.AddSubNode(xmlDoc, m_xml, "Size");
			}

			XmlNode x;
			XmlNode y;

			x = XMLTools.GetSubNode(pos, "x");
			y = XMLTools.GetSubNode(pos, "y");
			if (x == null) x = XMLTools.AddSubNode(xmlDoc, pos, "x");
			if (y == null) y = XMLTools.AddSubNode(xmlDoc, pos, "y");
			x.InnerText = makeLength(rect.X);
			y.InnerText = makeLength(rect.Y);

			x = XMLTools.GetSubNode(size, "x");
			y = XMLTools.GetSubNode(size, "y");
			if (x == null) x = XMLTools.AddSubNode(xmlDoc, size, "x");
			if (y == null) y = XMLTools.AddSubNode(xmlDoc, size, "y");
			x.InnerText = makeLength(rect.Width);
			y.InnerText = makeLength(rect.Height);


			XmlNode val = XMLTools.GetSubNode(m_xml, "Value");
			if (val == null)
			{
				val = XMLTools.AddSubNode(xmlDoc, m_xml, "Value");
			}
			// A null val leaves the Value content unchanged.
			if (this.val != null && val.InnerXml != this.val)
			{
				val.InnerXml = this.val;
			}

			XmlNode style = XMLTools.GetSubNode(m_xml, "Style");
			if (style == null && this.style != null && this.style != "")
			{
				style = XMLTools.AddSubNode(xmlDoc, m_xml, "Style");
			}
			if (this.style != null && style != null && style.InnerXml != this.style)
			{
				style.InnerXml = this.style;
			}

			// Font height is updated only when Font/Height already exists, and it is written
			// truncated to an integer, so 10.7 is stored as "10".
			XmlNode fnt = XMLTools.GetSubNode(m_xml, "Font");
			if (fnt != null)
			{
				XmlNode h = XMLTools.GetSubNode(fnt, "Height");
				if (h != null)
				if (((float)Tools.StrToDouble(h.InnerText, 0)) != fontHeight)
				{
					h.InnerText = ((int)fontHeight).ToString();
				}
			}
		}

		/// <summary>
		/// Formats with 5 decimals and turns a comma decimal separator into a dot.
		/// </summary>
		public static string makeLength(double len)
		{
			return Tools.DoubleToStr(len, 5).Replace(',', '.');
		}
	}

	/// <summary>
	/// Holds the elements of one vertical band of a page, with the band's original and resulting
	/// start and height and its growth limits.
	/// </summary>
	public class PrintElementSekcia
	{
		public List<PrintElement> m_elementy = new List<PrintElement>();
		private string tag;

		// params (parameters are Max, Flags)
		public float zaciatok;
		public float koniec;
		public float min;
		public float max;
		public int m_strana;
		public int m_pocetRiadkov;
		public bool m_bFixPage;
		public bool m_bVzdy;
		public bool m_bNikdy;

		public float vyslednyZaciatok;
		public float vyslednaVyska;						// po compacting-u
		/// <summary>
		/// Original start and end as read from the section element; koniec equals zaciatok until
		/// set elsewhere, so PovodnaVyska starts at 0.
		/// </summary>
		public float povodnyZaciatok;
		public float povodnyKoniec;

		private GenerickeTlacivo m_gt;
		public bool m_bZapnuta = true;

		public PrintElementSekcia(GenerickeTlacivo gt, PrintElement pe)
		{
			m_gt = gt;

			zaciatok = pe.rect.Top;
			povodnyZaciatok = zaciatok;
			koniec = zaciatok;

			// Reads "KEY:VALUE" lines. Unknown keys are ignored, text after a second colon is
			// dropped, and a flag key sets its flag whatever its value, so even "VZDY:0" sets
			// m_bVzdy.
			string[] strPars = pe.val.Split('\n');
			foreach (string s0 in strPars)
			{
				string s = s0.Trim();
				string[] A = s.Split(':');
				if (A.Length > 0)
				{
					string var = A[0];
					string val = A.Length >= 2 ? A[1] : "";

					switch (var)
					{
						case "TAG":
							tag = val;
							break;
						case "MIN":
							min = (float)Tools.StrToDouble(val, 0);
							break;
						case "MAX":
							max = (float)Tools.StrToDouble(val, 0);
							break;
						case "FIXPAGE":
							m_bFixPage = true;
							break;
						case "VZDY":
							m_bVzdy = true;
							break;
						case "NIKDY":
							m_bNikdy = true;
							break;
					}
				}
			}

			vyslednyZaciatok = zaciatok;
			m_strana = pe.m_strana;
		}

		/// <summary>
		/// Copies start, end, resulting start, page and the VZDY and NIKDY flags. min, max,
		/// FIXPAGE, the row count and the element list keep their defaults, and the tag gets "_1"
		/// appended.
		/// </summary>
		public PrintElementSekcia(PrintElementSekcia skopirovat)
		{
			zaciatok = skopirovat.zaciatok;
			koniec = skopirovat.koniec;
			tag = skopirovat.tag;
			vyslednyZaciatok = skopirovat.vyslednyZaciatok;
			m_strana = skopirovat.m_strana;
			m_bVzdy = skopirovat.m_bVzdy;
			m_bNikdy = skopirovat.m_bNikdy;

			tag = skopirovat.Tag + "_1";

			m_gt = skopirovat.m_gt;
		}

		public string Tag { get { return tag; } set { tag = value; } }

		public void PrepocitajVysku(GenerickeTlacivo gt)
		{
			// Scales only when the section is on and both heights are positive. For example, with
			// start 100, end 200, new height 150 and new start 120, the ratio is 1.5, so an
			// element at Y 140 with height 20 moves to Y 180 with height 30.
			if (m_bZapnuta && PovodnaVyska > 0 && vyslednaVyska > 0)
			{
				if (vyslednaVyska != PovodnaVyska || vyslednyZaciatok != zaciatok)
				{
					float ratio = vyslednaVyska / PovodnaVyska;
					foreach (PrintElement p in m_elementy)
					{
						p.rect.Height = p.rect.Height * ratio;
						p.rect.Y = vyslednyZaciatok + (p.rect.Top - zaciatok) * ratio;
						if (p.rowHeight != 0)
						{
							p.rowHeight *= ratio;
						}
					}
				}
			}

			// elementy, ktore su na inej strane ako sekcia, presunieme na stranu sekcie
			foreach (PrintElement p in m_elementy)
			{
				// An element on another page has its XML node moved under the section's page node;
				// it is dropped from its parent even if that page node is not found.
				if (p.m_strana != m_strana)
				{
					XmlNode pParent = p.XML.ParentNode;
					if (pParent != null) pParent.RemoveChild(p.XML);

					XmlNode pSekcia = gt.GetStranaSection(m_strana);
					if (pSekcia != null)
					{
						pSekcia.AppendChild(p.XML);
					}
				}
			}
		}

		public float PovodnaVyska 
		{ 
			get 
			{
				return koniec - zaciatok;
			}
		}

		/// <summary>
		/// With no MAX the section may grow by ten times its original height; otherwise it may grow
		/// by the headroom left below MAX. For example, MAX 80 with a current height of 50 allows
		/// 30, and it returns 0 once the height reaches MAX.
		/// </summary>
		public float OKolkoSaDaZvacsit()
		{
			if (this.max == 0)
			{
				return this.PovodnaVyska * 10;
			}
			else if (this.max > this.vyslednaVyska)
			{
				return this.max - this.vyslednaVyska;
			}
			
			return 0;
		}

		public bool EkvalizovatRiadky()
		{
			// Rows are not equalized when there is no row count, or when a tag starting with
			// "stupnic" (trimmed, case-insensitive) is used with more than one language.
			if (m_pocetRiadkov <= 0) return false;
			if (tag != null && tag.Trim().ToLower().StartsWith("stupnic") && m_gt != null && m_gt.Settings.m_langs.Length > 1)
				return false;
			return true;
		}
	}
}
