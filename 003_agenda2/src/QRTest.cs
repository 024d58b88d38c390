/*
 * Provides a small Windows Forms window that turns typed text into a QR code image, plus a static
 * routine that builds a compact text summary of one student's report card and writes it as a QR
 * code PNG file. The form's button handler reads the multiline text box, encodes it with the
 * ThoughtWorks QRCodeEncoder and shows the bitmap in the picture box. GenerujVysvedcenie does not
 * need the form. It reads the student row, the matching Vysvedcenie row and property values
 * through MainForm and its m_DataProp, and appends space-separated fields to one StringBuilder. It
 * then tries encoder settings, from stronger error correction to larger symbol versions, until one
 * encodes the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Summary description for QRTest.
	/// </summary>
	public class QRTest : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Its Click event is wired to btnGeneruj_Click in InitializeComponent.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnGeneruj;
        /// <summary>
        /// Shows the last encoded QR image; AutoSize makes the control take the bitmap's size.
        /// </summary>
        private PictureBox img;
        private TextBoxX txt;

		public QRTest()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


        /// <summary>
        /// Encodes the text box contents with fixed settings and replaces the picture box image:
        /// alphanumeric mode, 4 pixels per module, version 6 and error correction L. Encoder
        /// exceptions are not caught here, unlike in the retry loop of GenerujVysvedcenie.
        /// </summary>
        private void btnGeneruj_Click(object sender, EventArgs e)
        {
            ThoughtWorks.QRCode.Codec.QRCodeEncoder w = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
            w.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
            w.QRCodeScale = 4;
            w.QRCodeVersion = 6;
            w.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
            Image image; 
            
            String data = this.txt.Text;
            image = w.Encode(data);
            img.Image = image;
        }


        /// <summary>
        /// Returns false only when no Vysvedcenie row matches the student's StudentID, YearID and
        /// Kopia. Otherwise it returns true, whether or not a PNG was written to bmpFile. polrokOd
        /// and polrokDo select the half-years whose grades and attendance go into the text. They
        /// index four-slot arrays whose slot 0 holds a label, so both must lie in 1..3.
        /// </summary>
        public static bool GenerujVysvedcenie(MainForm m_Form, MainDataSet.StudentRow sr, string bmpFile, int polrokOd, int polrokDo)
        {
            MainDataSet.VysvedcenieRow v = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
            if (v == null)
                return false;

            StringBuilder re = new StringBuilder();


            // Runs before any property lookup below, all of which go through the same m_DataProp.
            m_Form.m_DataProp.FillReportTable("StudentProperty", false, m_Form.m_DataProp.JeVyfillovanaTabulkaAllYears("Vysvedcenie"));

            VysvedcenieFullRow vr = new VysvedcenieFullRow(m_Form, v);

            // A generic form in m_lastGenerickeTlacivo takes precedence over m_lastReport as the
            // layout that decides the subject counts.
            DokumentVysvedceniePredpis docPredpis = m_Form.m_DataProp.m_lastGenerickeTlacivo != null ? m_Form.m_DataProp.m_lastGenerickeTlacivo : m_Form.m_DataProp.m_lastReport;

            VysvedceniePredtlaceneZiak vysvedceniePredtlaceneZiak = VysvedceniePredtlaceneZiak.GetVysvedceniePredtlaceneZiak(m_Form, docPredpis, v, vr);

            List<string> listPredmetPodRamec =  vysvedceniePredtlaceneZiak.GetPredmetyPodRamec();

            // The text starts with first name, surname and p_rodne_cislo, each trimmed and
            // uppercased; the names also pass through Oddiakritizuj. QR alphanumeric mode has no
            // lowercase letters.
            re.Append(MainTools.Tools.Oddiakritizuj(sr["p_meno"].ToString().Trim().ToUpper()));

            re.Append(" ");
            re.Append(MainTools.Tools.Oddiakritizuj(sr["p_priezvisko"].ToString().Trim().ToUpper()));

            re.Append(" ");
            re.Append(sr["p_rodne_cislo"].ToString().Trim().ToUpper());

            // The subject limit is the larger of the listed subject count and what the layout
            // fits. For example, 10 listed subjects and KolkoPredmetovSaZmesti returning 12 give a
            // limit of 12.
            int pocetPredmetovRamcovo = 0;
            if (listPredmetPodRamec != null)
                pocetPredmetovRamcovo += listPredmetPodRamec.Count;
            int pocetVPapieri = docPredpis.KolkoPredmetovSaZmesti(); 

            if(pocetVPapieri > pocetPredmetovRamcovo)
                pocetPredmetovRamcovo = pocetVPapieri;


            // Starts from the listed subjects and appends PredmetNadRamec1, 2, ... until
            // GetPredmetNadRamec returns null, the limit is reached, or 99 indexes were tried.
            // With 10 listed, a limit of 12 and three extras available, only PredmetNadRamec1 and
            // PredmetNadRamec2 are added.
            List<string> listUsedPredmety = listPredmetPodRamec != null ? new List<string>(listPredmetPodRamec) : new List<string>();
            for (int i = 1; i < 100; i++)
            {
                var nadRamec =  vysvedceniePredtlaceneZiak.GetPredmetNadRamec(i);
                if (nadRamec == null)
                    break;

                if (listUsedPredmety.Count >= pocetPredmetovRamcovo)
                    break;

                listUsedPredmety.Add("PredmetNadRamec" + i );
            }

            // The layout's PovinnyPredmet1..N entries are used only when neither listed nor extra
            // subjects exist.
            if (listUsedPredmety.Count == 0)
            {
                int pocetPovinnychPredmetov = docPredpis.GetPovinnyPredmetCount();
                if (pocetPovinnychPredmetov > 0)
                {
                    for (int i = 1; i <= pocetPovinnychPredmetov; i++)
                    {
                        listUsedPredmety.Add("PovinnyPredmet" + i);
                    }
                }
            }


            // Each entry is a property-name prefix. An entry adds nothing when its PredmetID is
            // empty or not found, or when its abbreviation is empty.
            foreach (string strPredObj in listUsedPredmety)
            {
                string strPredIDItem = m_Form.m_DataProp.GetVysvedceniePropertyValue(v, strPredObj + "->PredmetID", "");
                if (strPredIDItem != null && strPredIDItem != "")
                {
                    MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(MainTools.Tools.StrToInt(strPredIDItem));
                    if (predmetRow != null)
                    {
                        string strPredmetSkratka =  Predmet.GetOficialnaAleboVygenerovanaSkratka(predmetRow["p_meno"].ToString(), predmetRow["p_skratka"].ToString().Trim().ToUpper());
                        if (strPredmetSkratka != null && strPredmetSkratka != "")
                        {
                            re.Append(" ");
                            re.Append(MainTools.Tools.Oddiakritizuj(strPredmetSkratka));
                            re.Append(" ");

                            // znamky
                            for (int i = polrokOd; i <= polrokDo; i++)
                            {
                                // Grades for the half-year range are joined by '/', with no
                                // separator for a single half-year, so range 1..2 gives for
                                // example " MAT 1/2". The slash is written even when a grade is
                                // empty, which keeps positions aligned.
                                if (polrokOd != polrokDo)
                                {
                                    if (i > polrokOd)
                                        re.Append("/");
                                }

                                string strZnamka = m_Form.m_DataProp.GetVysvedceniePropertyValue(v, strPredObj + "->Znamka " + i + ".polrok", "");
                                if (strZnamka != null && strZnamka != "")
                                {
                                    strZnamka = DataFormat.GetZnamkaFromString(strZnamka, null);
                                    if (strZnamka != null)
                                        re.Append(strZnamka.ToUpper());
                                }
                            }


                        }
                    }
                }
            }

            // tieto atribuyt su ocakavane, takze sa ich snazim posrat ako prve
            {
                // rocnik starts at -1 and StrToInt receives -1 as its second argument. R: is
                // written only for a value of 0 or more.
                int rocnik = -1;
                string strRocnik = m_Form.m_DataProp.GetStudentPropertyValue(sr, "rocnik_cislom", "");
                rocnik = MainTools.Tools.StrToInt(strRocnik, -1);
                if (rocnik >= 0)
                {
                    re.Append(" R:");
                    re.Append(rocnik.ToString());
                }


                string strStudentKatalogovaCislo = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_cislo_katalogu", "");
                if (strStudentKatalogovaCislo != "")
                {
                    re.Append(" K:");
                    re.Append(strStudentKatalogovaCislo);
                }


                // Each array holds a label in slot 0 and one value per half-year in slots 1..3. CH
                // has "1" preset in slot 3, so the emptiness check below does not skip it unless
                // that slot is overwritten.
                List<string[]> strArrays = new List<string[]>();
                string[] strs = new string[] { "S", "", "", "" };
                string[] strs2 = new string[] { "CH", "", "", "1" }; // prazdne ber ako 1
                string[] strs3 = new string[] { "OH", "", "", "" };
                string[] strs4 = new string[] { "NH", "", "", "" };
                string[] strs5 = new string[] { "V", "", "", "" };

                strArrays.Add(strs);
                strArrays.Add(strs2);
                strArrays.Add(strs3);
                strArrays.Add(strs4);

                for (int i = polrokOd; i <= polrokDo; i++)
                {
                    // For each selected half-year, the matching slot receives the short official
                    // prospech, excused and unexcused absences, and behaviour. Absences read
                    // DBNull as 0 and are formatted with one decimal.
                    string strProspech = DataFormat.GetProspechStringShortOficialFromLong(v["p_prospech_" + i].ToString());
                    strs2[i] = strProspech;

                    double dochadzkaOspravedlnene = 0.0;

                    string strDatumVydania =  m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_datum_v" + i + "->datum", "");
                    strs5[i] = strDatumVydania;

                    if (v["p_ospravedlnene_" + i] != DBNull.Value)
                        dochadzkaOspravedlnene = (double)v["p_ospravedlnene_" + i];

                    double dochadzkaNeospravedlnene = 0.0;
                    if (v["p_neospravedlnene_" + i] != DBNull.Value)
                        dochadzkaNeospravedlnene = (double)v["p_neospravedlnene_" + i];

                    strs3[i] = MainTools.Tools.DoubleToStr(dochadzkaOspravedlnene, 1);
                    strs4[i] = MainTools.Tools.DoubleToStr(dochadzkaNeospravedlnene, 1);
                    strs[i] = v["p_spravanie_" + i].ToString();
                }


                // A row is skipped when every selected slot is null or empty and slot 3 is empty.
                // Otherwise " LABEL:" is written, followed by its values joined by '/', for
                // example " S:1/1" for half-years 1..2.
                foreach (string[] arr in strArrays)
                {
                    bool zmysluplne = false;

                    // hladame, ci stoji za tym nejaka hodnota
                    for (int i = polrokOd; i <= polrokDo; i++)
                    {
                        if (arr[i] != null && arr[i] != "")
                        {
                            zmysluplne = true;
                            break;
                        }
                    }

                    if (!zmysluplne && arr[3] == "")
                        continue;


                    re.Append(" ");
                    re.Append(arr[0]);
                    re.Append(":");

                    for (int i = polrokOd; i <= polrokDo; i++)
                    {
                        if (polrokOd != polrokDo)
                        {
                            if (i > polrokOd)
                                re.Append("/");
                        }


                        re.Append(arr[i].ToUpper().Trim());
                    }
                }

                if(m_Form.m_DataProp.m_lastGenerickeTlacivo != null)
                    m_Form.m_DataProp.m_lastGenerickeTlacivo.Settings.MaDvaDatumyVydania();

                // The date and time of generation come from DateTime.Now, formatted with the
                // datum2 and cas_His patterns.
                re.Append(" D:");
                re.Append(DataProp.GetDatumPropertyValue(DateTime.Now, "datum2"));

                re.Append(" C:");
                re.Append(DataProp.GetDatumPropertyValue(DateTime.Now, "cas_His"));


                // The school year is written as a two-digit pair: m_CurrentYear 2023 gives "
                // SR:23/24". Results are not zero-padded, so 2009 gives "9/10".
                re.Append(" SR:");
                re.Append((m_Form.m_CurrentYear % 100).ToString());
                re.Append('/');
                re.Append(((m_Form.m_CurrentYear + 1) % 100).ToString());


                // ID: is added only when a generic form is set and its m_dokumentID is non-empty.
                if (m_Form.m_DataProp.m_lastGenerickeTlacivo != null &&
                    m_Form.m_DataProp.m_lastGenerickeTlacivo.Settings.m_dokumentID != null && 
                    m_Form.m_DataProp.m_lastGenerickeTlacivo.Settings.m_dokumentID != "" )
                {
                    re.Append(" ID:");
                    re.Append(m_Form.m_DataProp.m_lastGenerickeTlacivo.Settings.m_dokumentID);
                }

                // Tries up to eight encodings. Version 6 is tried with error correction H, then Q,
                // then M. After that, L is used with versions 6 through 10 (i + 3), so the loop
                // first gives up redundancy and then grows the symbol until the text fits. An
                // encoding exception is logged, and the next setting is tried.
                for (int i = 0; i <= 7; i++ )
                {
                    QRCodeEncoder w = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
                    w.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
                    w.QRCodeScale = 4;
                    w.QRCodeVersion = 6;
                    if (i == 0)
                    {
                        w.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
                    }
                    else if (i == 1)
                    {
                        w.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q;
                    }
                    else if (i == 2)
                    {
                        w.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                    }
                    else if (i >= 3)
                    {
                        w.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
                        w.QRCodeVersion = i + 3;
                    }

                    Bitmap image = null;

                    try
                    {
                        image = w.Encode(re.ToString());
                    }
                    catch (Exception ex)
                    {
                        MainTools.Tools.EvidujRunLog(ex.ToString());
                    }

                    // The first successful image is saved as PNG to bmpFile, and a save failure is
                    // only logged. Either way the image is disposed and the loop ends.
                    if (image != null)
                    {
                        try
                        {
                            image.Save(bmpFile, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        catch (Exception ex)
                        {
                            MainTools.Tools.EvidujRunLog(ex.ToString());
                        }
                        image.Dispose();
                        break;

                    }


                }

                // Also reached when every attempt failed, so the result does not tell the caller
                // whether the file exists.
                return true;
            }

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnGeneruj = new DevComponents.DotNetBar.ButtonX();
            this.img = new System.Windows.Forms.PictureBox();
            this.txt = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.img)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGeneruj
            // 
            this.btnGeneruj.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGeneruj.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnGeneruj.Location = new System.Drawing.Point(15, 16);
            this.btnGeneruj.Name = "btnGeneruj";
            this.btnGeneruj.Size = new System.Drawing.Size(126, 23);
            this.btnGeneruj.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnGeneruj.TabIndex = 0;
            this.btnGeneruj.Text = "Generuj QR kód";
            this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
            // 
            // img
            // 
            this.img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.img.Location = new System.Drawing.Point(157, 16);
            this.img.Name = "img";
            this.img.Size = new System.Drawing.Size(303, 255);
            this.img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img.TabIndex = 1;
            this.img.TabStop = false;
            // 
            // txt
            // 
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.txt.Border.Class = "TextBoxBorder";
            this.txt.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt.Location = new System.Drawing.Point(15, 57);
            this.txt.Multiline = true;
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(126, 214);
            this.txt.TabIndex = 2;
            // 
            // QRTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 283);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.img);
            this.Controls.Add(this.btnGeneruj);
            this.Name = "QRTest";
            this.Text = "QRTest";
            ((System.ComponentModel.ISupportInitialize)(this.img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
