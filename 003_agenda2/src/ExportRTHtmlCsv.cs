/*
 * Collects export settings in a modal dialog and turns them into an ExportInfo, which writes a
 * table into a StringBuilder as CSV, HTML, XML or SYLK text; a separate class fills grid value
 * lists. The caller passes an ExportInfo to the dialog, whose setter copies it into the controls.
 * After the dialog closes, the ExportInfo getter builds a new object from the controls. Writing
 * follows a fixed order: AppendDokumentZaciatok, then rows built either with AppendRiadok or with
 * AppendRiadokZaciatok, the AppendBunka calls and AppendRiadokKoniec, and finally
 * AppendDokumentKoniec. The row and column counters kept between these calls supply the SYLK cell
 * coordinates.
 */
using System;
using System.Data;
using System.Text;
using System.Windows;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Summary description for ExportRTHtmlCsv.
/// </summary>
	public class frmExportRTHtmlCsv : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton radioCSV;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.RadioButton radioHTML;
		private System.Windows.Forms.CheckBox checkOtvorit;
		private System.Windows.Forms.CheckBox checkHlavicka;
		private System.Windows.Forms.Label labelOddelovac;
		private System.Windows.Forms.ComboBox comboOddelovac;
        private System.Windows.Forms.Label labelKodovanie;
        private System.Windows.Forms.ComboBox comboKodovanie;
        private System.Windows.Forms.RadioButton radioXML;
        private System.Windows.Forms.RadioButton radioSYLK;
		/// <summary>
		/// Stays null unless the designer adds components, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls and combo items are created before exportInfo is applied, so the setters
		/// find items to select; a null exportInfo keeps the defaults: CSV, the first separator and
		/// the first encoding.
		/// </summary>
		public frmExportRTHtmlCsv(ExportInfo exportInfo)
		{
			InitializeComponent();

			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnExport.BackColor = AgendaDialog.FarbaDialogButton;

			// Each item pairs the separator text, read back through its ID, with a label; the last
			// item has an empty ID, which makes CSV cells run together with nothing between them.
			comboOddelovac.Items.Add(new CBTypStr(";", "bodkočiarka"));
			comboOddelovac.Items.Add(new CBTypStr(",", "čiarka"));
			comboOddelovac.Items.Add(new CBTypStr(" ", "medzera"));
			comboOddelovac.Items.Add(new CBTypStr("\t", "tabelátor"));
			comboOddelovac.Items.Add(new CBTypStr("", "nič"));
			comboOddelovac.SelectedIndex = 0;

			comboKodovanie.Items.Add("Windows 1250");
			comboKodovanie.Items.Add("UTF-8");
			comboKodovanie.SelectedIndex = 0;

            // Only these two choices depend on the cached MainForm flags; the ExportTyp setter
            // below does not consult them.
            radioXML.Enabled = MainForm.m_reg2008cached;
            radioSYLK.Enabled = MainForm.m_reg2010cached;			
			
			this.ExportInfo = exportInfo;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the handler that InitializeComponent attached to radioCSV.
				radioCSV.CheckedChanged -= new System.EventHandler(this.radioCSV_CheckedChanged);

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
			this.btnCancel = new System.Windows.Forms.Button();
			this.radioCSV = new System.Windows.Forms.RadioButton();
			this.radioHTML = new System.Windows.Forms.RadioButton();
			this.btnExport = new System.Windows.Forms.Button();
			this.checkOtvorit = new System.Windows.Forms.CheckBox();
			this.checkHlavicka = new System.Windows.Forms.CheckBox();
			this.labelOddelovac = new System.Windows.Forms.Label();
			this.comboOddelovac = new System.Windows.Forms.ComboBox();
            this.labelKodovanie = new System.Windows.Forms.Label();
            this.comboKodovanie = new System.Windows.Forms.ComboBox();
            this.radioXML = new System.Windows.Forms.RadioButton();
            this.radioSYLK = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			this.btnCancel.TabIndex = 46;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// radioCSV
			// 
            this.radioCSV.Checked = true;
            this.radioCSV.Location = new System.Drawing.Point(40, 16);
			this.radioCSV.Name = "radioCSV";
            this.radioCSV.Size = new System.Drawing.Size(280, 24);
			this.radioCSV.TabIndex = 10;
			this.radioCSV.Text = "CSV - pre Microsoft Excel, OpenOffice Calc";
			this.radioCSV.CheckedChanged += new System.EventHandler(this.radioCSV_CheckedChanged);
			// 
			// radioHTML
			// 
			this.radioHTML.Location = new System.Drawing.Point(40, 64);
			this.radioHTML.Name = "radioHTML";
			this.radioHTML.Size = new System.Drawing.Size(280, 24);
			this.radioHTML.TabIndex = 14;
			this.radioHTML.Text = "HTML - pre Internet";
			// 
			// btnExport
			// 
			this.btnExport.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnExport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnExport.Location = new System.Drawing.Point(288, 176);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(96, 24);
			this.btnExport.TabIndex = 44;
			this.btnExport.Text = "&Exportovať";
			// 
			// checkOtvorit
			// 
			this.checkOtvorit.Checked = true;
			this.checkOtvorit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOtvorit.Location = new System.Drawing.Point(40, 144);
			this.checkOtvorit.Name = "checkOtvorit";
			this.checkOtvorit.Size = new System.Drawing.Size(216, 24);
			this.checkOtvorit.TabIndex = 30;
			this.checkOtvorit.Text = "Otvoriť súbor po exporte";
			// 
			// checkHlavicka
			// 
			this.checkHlavicka.Checked = true;
			this.checkHlavicka.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkHlavicka.Location = new System.Drawing.Point(40, 120);
			this.checkHlavicka.Name = "checkHlavicka";
            this.checkHlavicka.Size = new System.Drawing.Size(232, 24);
			this.checkHlavicka.TabIndex = 47;
			this.checkHlavicka.Text = "Exportovať aj hlavičku - názvy stĺpcov";
			// 
			// labelOddelovac
			// 
			this.labelOddelovac.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.labelOddelovac.Location = new System.Drawing.Point(312, 16);
			this.labelOddelovac.Name = "labelOddelovac";
			this.labelOddelovac.Size = new System.Drawing.Size(72, 24);
			this.labelOddelovac.TabIndex = 48;
			this.labelOddelovac.Text = "Oddeľovač:";
			this.labelOddelovac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboOddelovac
			// 
			this.comboOddelovac.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.comboOddelovac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOddelovac.Location = new System.Drawing.Point(384, 16);
			this.comboOddelovac.Name = "comboOddelovac";
			this.comboOddelovac.Size = new System.Drawing.Size(112, 21);
			this.comboOddelovac.TabIndex = 49;
			// 
			// labelKodovanie
			// 
            this.labelKodovanie.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.labelKodovanie.Location = new System.Drawing.Point(296, 120);
			this.labelKodovanie.Name = "labelKodovanie";
            this.labelKodovanie.Size = new System.Drawing.Size(88, 24);
			this.labelKodovanie.TabIndex = 51;
			this.labelKodovanie.Text = "Typ kódovania:";
			this.labelKodovanie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboKodovanie
			// 
			this.comboKodovanie.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.comboKodovanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKodovanie.Location = new System.Drawing.Point(384, 120);
			this.comboKodovanie.Name = "comboKodovanie";
			this.comboKodovanie.Size = new System.Drawing.Size(112, 21);
			this.comboKodovanie.TabIndex = 50;
            // 
            // radioXML
            // 
            this.radioXML.Location = new System.Drawing.Point(40, 88);
            this.radioXML.Name = "radioXML";
            this.radioXML.Size = new System.Drawing.Size(280, 24);
            this.radioXML.TabIndex = 16;
            this.radioXML.Text = "XML - pre komunikáciu s inými systémami";
            // 
            // radioSYLK
            // 
            this.radioSYLK.Location = new System.Drawing.Point(40, 40);
            this.radioSYLK.Name = "radioSYLK";
            this.radioSYLK.Size = new System.Drawing.Size(280, 24);
            this.radioSYLK.TabIndex = 12;
            this.radioSYLK.Text = "SYLK - pre Microsoft Excel, OpenOffice Calc";
            // 
            // frmExportRTHtmlCsv
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(512, 214);
            this.Controls.Add(this.radioSYLK);
            this.Controls.Add(this.radioXML);
            this.Controls.Add(this.labelKodovanie);
            this.Controls.Add(this.comboKodovanie);
            this.Controls.Add(this.labelOddelovac);
            this.Controls.Add(this.comboOddelovac);
            this.Controls.Add(this.checkHlavicka);
            this.Controls.Add(this.checkOtvorit);
            this.Controls.Add(this.radioCSV);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.radioHTML);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportRTHtmlCsv";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export údajov pripravených pre rýchlu tlač";
            this.ResumeLayout(false);
		}
		#endregion 

		/// <summary>
		/// Checking any other radio in the group unchecks CSV and raises this event, so the
		/// separator combo is enabled only while CSV is chosen; the separator matters only to CSV.
		/// </summary>
		void radioCSV_CheckedChanged(object sender, System.EventArgs e)
		{
			comboOddelovac.Enabled = radioCSV.Checked;
		}

		/// <summary>
		/// The getter returns a new object on every call, so changing it does not touch the dialog,
		/// and its row and column counters start at zero. The setter ignores null.
		/// </summary>
		public ExportInfo ExportInfo
		{
			get 
			{
				ExportInfo ei = new ExportInfo();
				ei.ExportTyp = this.ExportTyp;
				ei.ExportovatHlavicku = this.ExportovatHlavicku;
				ei.OtvoritPoExporte = this.OtvoritPoExporte;
				ei.Oddelovac = this.Oddelovac;
				ei.Encoding = this.Encoding;
				return ei;
			}
			set 
			{
				if(value == null)
					return;

				ExportInfo ei = (ExportInfo) value;
				this.ExportTyp = ei.ExportTyp;
				this.ExportovatHlavicku = ei.ExportovatHlavicku;
				this.OtvoritPoExporte = ei.OtvoritPoExporte;
				this.Oddelovac = ei.Oddelovac;
				this.Encoding = ei.Encoding;
			}
		}

		private ExportInfo.ExportTypEnum ExportTyp
		{
			get
			{
                // Checks run in a fixed order, and HTML is the fallback whenever CSV, XML and SYLK
                // are all unchecked.
                if(radioCSV.Checked)
                    return ExportInfo.ExportTypEnum.CSV;
                if(radioXML.Checked)
                    return ExportInfo.ExportTypEnum.XML;
                if (radioSYLK.Checked)
                    return ExportInfo.ExportTypEnum.SYLK;
                return ExportInfo.ExportTypEnum.HTML;
			}
			set 
			{
				// A value that is none of the four members leaves the current radio selection
				// unchanged.
				ExportInfo.ExportTypEnum val = (ExportInfo.ExportTypEnum) value;
				if(val == ExportInfo.ExportTypEnum.CSV)
					radioCSV.Checked = true;
				else if(val == ExportInfo.ExportTypEnum.HTML)
					radioHTML.Checked = true;
                else if (val == ExportInfo.ExportTypEnum.XML)
                    radioXML.Checked = true;
                else if (val == ExportInfo.ExportTypEnum.SYLK)
                    radioSYLK.Checked = true;
			}
		}

		private bool OtvoritPoExporte
		{
			get 
			{
				return checkOtvorit.Checked;
			}
			set 
			{
				checkOtvorit.Checked = value;
			}
		}

		private bool ExportovatHlavicku
		{
			get 
			{
				return checkHlavicka.Checked;
			}
			set 
			{
				checkHlavicka.Checked = value;
			}
		}

		private string Oddelovac
		{
			get 
			{
				// Falls back to a semicolon when no item is selected.
				string o = ";";
				if(comboOddelovac.SelectedIndex >= 0)
					o = ((CBTypStr)comboOddelovac.SelectedItem).ID;
				return o;
			}
			set 
			{
				// Matches items by ID; a value equal to no ID, null included, leaves the selection
				// as it was.
				foreach(CBTypStr o in comboOddelovac.Items)
				{
					if(o.ID == value)
					{
						comboOddelovac.SelectedItem = o;
						break;
					}
				}
			}
		}


		private Encoding Encoding
		{
			get 
			{
				// Index 0 gives windows-1250; any other index, including -1 for no selection,
				// gives UTF-8.
				Encoding e = Encoding.UTF8;
				if(comboKodovanie.SelectedIndex == 0)
					e = Encoding.GetEncoding("windows-1250");
				return e;
			}
			set 
			{
				Encoding sel = value;
				// Any encoding other than UTF-8, such as UTF-16, selects the Windows 1250 item.
				if(sel == Encoding.UTF8)
					comboKodovanie.SelectedIndex = 1;
				else
					comboKodovanie.SelectedIndex = 0;
			}
		}
    }

    //--------

    public class ExportInfo
    {
        /// <summary>
        /// Members start at 1, so the default value 0 matches none of them; a new ExportInfo starts
        /// as CSV through the field initializer.
        /// </summary>
        public enum ExportTypEnum { CSV = 1, HTML = 2, XML = 3, SYLK = 4 };

        private ExportTypEnum m_ExportTyp = ExportTypEnum.CSV;
        private bool m_otvoritPoExporte = true;
        private bool m_exportovatHlavicku = true;
        private string m_oddelovac = ";";
        private Encoding m_Encoding;
        /// <summary>
        /// One-based row and column counters; both are incremented before use and appear only in
        /// SYLK output.
        /// </summary>
        private int m_cisloRiadku;
        private int m_cisloStlpca;

        public ExportInfo()
        {
            // Code page 1250, the same encoding as the dialog's first combo item.
            m_Encoding = Encoding.GetEncoding(1250);
        }

        public ExportTypEnum ExportTyp
        {
            get { return m_ExportTyp; }
            set { m_ExportTyp = value; }
        }

        public bool OtvoritPoExporte
        {
            get { return m_otvoritPoExporte; }
            set { m_otvoritPoExporte = value; }
        }

        public bool ExportovatHlavicku
        {
            get { return m_exportovatHlavicku; }
            set { m_exportovatHlavicku = value; }
        }

        public string Oddelovac
        {
            get { return m_oddelovac; }
            set { m_oddelovac = value; }
        }

        public Encoding Encoding
        {
            get { return m_Encoding; }
            set { m_Encoding = value; }
        }
		
		/// <summary>
		/// Writes one whole line of text as a row of its own: CSV turns newlines into spaces so the
		/// record stays on one line, HTML adds a break, XML escapes the text, and SYLK places it in
		/// column 1 of the new row.
		/// </summary>
		public void AppendRiadok(StringBuilder sb, string riadok)
		{
            this.m_cisloRiadku++;
            this.m_cisloStlpca = 0;
			if(m_ExportTyp == ExportTypEnum.CSV)
			{
                sb.Append(riadok.Replace("\n", " "));
				sb.Append("\n");
			}
			else if(m_ExportTyp == ExportTypEnum.HTML)
			{
				sb.Append(riadok);
				sb.Append("<br>\n");
			}
            else if (m_ExportTyp == ExportTypEnum.XML)
            {
                sb.Append("<text>");
                sb.Append(System.Security.SecurityElement.Escape(riadok));
                sb.Append("</text>");
            }
            else if (m_ExportTyp == ExportTypEnum.SYLK)
            {
                // zapíšem reťazcovú hodnotu do bunky
                sb.Append("C;Y" + this.m_cisloRiadku + ";X1;K");
                sb.Append('\"');
                // SYLK separates fields with semicolons and delimits strings with quotes, so each
                // quote becomes an apostrophe and each semicolon a comma; on row 3 the text a"b;c
                // becomes C;Y3;X1;K"a'b,c".
                sb.Append(riadok.Replace("\"", "'").Replace(';', ','));
                sb.Append('"');
                sb.Append("\r\n");
            }
		}

		public void AppendBunka(StringBuilder sb, string bunka)
		{
            // Strings go through the object path and land in SYLK's final quoted-string branch.
            this.AppendBunkaObject(sb, bunka);
		}

		public void AppendBunkaObject(StringBuilder sb, object bunka)
		{
            // Row starts reset the column to 0, so the first cell of a row gets X1.
            this.m_cisloStlpca++;
			if(m_ExportTyp == ExportTypEnum.HTML)
			{
				sb.Append("<td>");
				// A null or empty value is written as a non-breaking space, so the cell still has
				// content.
				if(bunka == null || bunka.ToString() == "")
					sb.Append("&nbsp;");
				else
					sb.Append(bunka.ToString());
				sb.Append("</td>");
			}
			else if(m_ExportTyp == ExportTypEnum.CSV)
			{
                // Null becomes an empty string, and newlines become spaces so one cell cannot
                // break the record.
                bunka = (bunka == null ? "" : bunka.ToString()).Replace("\n", " ");
				// String.Replace throws on an empty search string, so the empty separator skips
				// this step. Other separator occurrences inside the cell become spaces so the cell
				// does not split into two fields.
				if(m_oddelovac != "") 
				{
					bunka = ((string)bunka).Replace(m_oddelovac, " ");
				}
				sb.Append(bunka);
				// Every cell, the last included, is followed by the separator: cells a and b with
				// ";" give a;b; before AppendRiadokKoniec adds the newline.
				sb.Append(m_oddelovac);
			}
            else if (m_ExportTyp == ExportTypEnum.XML)
            {
                sb.Append("<bunka>");
                sb.Append(System.Security.SecurityElement.Escape(bunka == null ? "" : bunka.ToString()));
                sb.Append("</bunka>");
            }
            else if (m_ExportTyp == ExportTypEnum.SYLK)
            {
                // Y je vždy číslo riadku
                // X je číslo stĺpca
                // K hodnota, ktorá vyplní bunku
                sb.Append("C;Y" + this.m_cisloRiadku + ";X" + this.m_cisloStlpca + ";K");
                // Null becomes an empty quoted string, an int goes out unquoted, and a double is
                // formatted with the invariant culture so 3.5 is written as 3.5 and not 3,5 under
                // a comma-decimal locale. Other types, decimal and long included, become quoted
                // strings.
                if(bunka == null)
                    sb.Append("\"\"");
                else if(bunka is int)
                    sb.Append(bunka.ToString());
                else if(bunka is double)
                    sb.Append(((double)bunka).ToString(System.Globalization.CultureInfo.InvariantCulture));
                else if(bunka is DateTime)
                {
                    string date = DataProp.GetDatumPropertyValue(bunka, "datum_db");
                    // A value whose formatted time is exactly midnight keeps only its date part.
                    if(date.EndsWith(" 00:00:00"))
                        date = date.Substring(0, date.Length - " 00:00:00".Length);
                    // hodnota dátumového typu
                    sb.Append('\"');
                    sb.Append(date);
                    sb.Append('\"');
                }
                else
                {
                    // ostatné zobrazím ako string
                    sb.Append('\"');
                    sb.Append(bunka.ToString().Replace('\"', '\'').Replace(';', ','));
                    sb.Append('\"');
                }
                // ukončím cell riadok
                sb.Append("\r\n");
            }
		}

		/// <summary>
		/// CSV and SYLK need no table wrapper, so nothing is written for them.
		/// </summary>
		public void AppendTabulkaZaciatok(StringBuilder sb)
		{
			if(m_ExportTyp == ExportTypEnum.HTML)
				sb.Append("<table border=1 cellspacing=0 cellpadding=1>");
            else if (m_ExportTyp == ExportTypEnum.XML)
                sb.Append("<tabulka>");
		}
		public void AppendTabulkaKoniec(StringBuilder sb)
		{
			if(m_ExportTyp == ExportTypEnum.HTML)
				sb.Append("</table>"); 
            else if (m_ExportTyp == ExportTypEnum.XML)
                sb.Append("</tabulka>");
		}

		/// <summary>
		/// Starts a new row for the SYLK coordinates and resets the column, in the same way
		/// AppendRiadok does; CSV and SYLK write no row opener.
		/// </summary>
		public void AppendRiadokZaciatok(StringBuilder sb)
		{
            this.m_cisloRiadku++;
            this.m_cisloStlpca = 0;
			if(m_ExportTyp == ExportTypEnum.HTML)
				sb.Append("<tr>");
            else if (m_ExportTyp == ExportTypEnum.XML)
                sb.Append("<riadok>");
		}

		public void AppendRiadokKoniec(StringBuilder sb)
		{
			// SYLK writes nothing here because each cell record already ends with CRLF.
			if(m_ExportTyp == ExportTypEnum.CSV)
				sb.Append("\n");
			else if(m_ExportTyp == ExportTypEnum.HTML)
				sb.Append("</tr>\n");
            else if (m_ExportTyp == ExportTypEnum.XML)
                sb.Append("</riadok>");
		}

		public void AppendDokumentZaciatok(StringBuilder sb)
		{
            // Resetting the counters makes each document's SYLK rows start at Y1 again, so this
            // call must come first.
            this.m_cisloRiadku = 0;
            this.m_cisloStlpca = 0;
			if(m_ExportTyp  == ExportTypEnum.HTML)
			{
				sb.Append("<html>");
				sb.Append("<head>");
				// A charset is declared only for UTF-8 or code page 1250; any other encoding gets
				// no meta tag, and the same holds for the XML declaration below.
				if(this.Encoding == Encoding.UTF8)
					sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
				else if(this.Encoding == Encoding.GetEncoding(1250))
					sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1250\">");
				sb.Append("</head>");
				sb.Append("<body>");
			}
            else if (m_ExportTyp == ExportTypEnum.XML)
            {
                if (this.Encoding == Encoding.UTF8)
                    sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
                else if (this.Encoding == Encoding.GetEncoding(1250))
                    sb.Append("<?xml version=\"1.0\" encoding=\"windows-1250\"?>\n");
                sb.Append("<export>");
            }
            else if (m_ExportTyp == ExportTypEnum.SYLK)
            {
                // ID záznam na začiatku súboru
                sb.Append("ID;P\r\n");
            }
		}

		public void AppendDokumentKoniec(StringBuilder sb)
		{
			if(m_ExportTyp == ExportTypEnum.HTML)
				sb.Append("</body></html>");
            else if (m_ExportTyp == ExportTypEnum.XML)
                sb.Append("</export>");
            else if (m_ExportTyp == ExportTypEnum.SYLK)
            {
                // The E record closes a SYLK file.
                sb.Append("E\r\n");
            }
		}

		public System.Windows.Forms.SaveFileDialog MakeSaveFileDialog()
		{
			// Uses this object's type, not the dialog's. For CSV the filter becomes "CSV súbor
			// (*.csv)|*.csv"; a type outside the four leaves the extension and filter unset.
			ExportInfo.ExportTypEnum tp = this.ExportTyp;
			System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
			sfd.AddExtension = true;
			string ext = null;
			if(tp == ExportInfo.ExportTypEnum.CSV)
				ext = "csv";
			else if(tp == ExportInfo.ExportTypEnum.HTML)
				ext = "html";
            else if (tp == ExportInfo.ExportTypEnum.XML)
                ext = "xml";
            else if (tp == ExportInfo.ExportTypEnum.SYLK)
                ext = "slk";
			if(ext != null)
				sfd.DefaultExt = ext;
			sfd.FileName = "export";
			if(ext != null)
				sfd.Filter = ext.ToUpper() + " súbor (*." + ext + ")|*." + ext;
			sfd.Title = "Súbor do ktorého sa má exportovať";
			return sfd;
		}
	}

	/// <summary>
	/// Init must run before either Load method, because it builds the tables those methods copy
	/// into the main grid's columns.
	/// </summary>
	public class GridValueLists
	{
		public System.Data.DataSet m_DataSet;
        private MainForm m_Form;

        /// <summary>
        /// Each call makes a new DataSet, so a second call replaces the tables built earlier.
        /// </summary>
        public void Init(MainForm aForm)
        {
            this.m_Form = aForm;

            // vytvorím dataset
            this.m_DataSet = new DataSet();

            // uplatnujePoukaz
            this.InitUplatnujePoukaz();

            // p_pozicane
            this.InitPozicane();
        }

        // UplatnujePoukaz
        private void InitUplatnujePoukaz()
        {
            // základné nastavenie tabuľky
            this.m_DataSet.Tables.Add("UplatnujePoukaz");
            // Both tables share the columns value, text and image and hold two rows, true and
            // false.
            DataTable tab = m_DataSet.Tables["UplatnujePoukaz"];
            tab.Columns.Add("value", typeof(Boolean));
            tab.Columns.Add("text", typeof(System.String));
            DataColumn col = new DataColumn("image", typeof(System.Drawing.Image));
            tab.Columns.Add(col);

            // Uplatňuje
            DataRow row = tab.NewRow();
            row["value"] = true;
            row["text"] = "Uplatňuje";
            row["image"] = this.m_Form.GetImageBmp("Poukaz_Upl");
            tab.Rows.Add(row);
            // neuplatňuje
            row = tab.NewRow();
            row["value"] = false;
            row["text"] = "Neuplatňuje";
            row["image"] = this.m_Form.GetImageBmp("Poukaz_Neupl");
            tab.Rows.Add(row);
            // Marks the rows as unchanged once they are built.
            tab.AcceptChanges();
        }

        // stav požičania
        private void InitPozicane()
        {
            // základné nastavenie tabuľky
            this.m_DataSet.Tables.AddRange(new DataTable[] { new DataTable("Pozicane")});
            DataTable tab = this.m_DataSet.Tables["Pozicane"];
            tab.Columns.Add("value", typeof(Boolean));
            tab.Columns.Add("text", typeof(System.String));
            DataColumn col = new DataColumn("image", typeof(System.Drawing.Image));
            tab.Columns.Add(col);

            // Požičané
            DataRow row = tab.NewRow();
            row["value"] = true;
            row["text"] = "Požičané";
            // In this table true takes the Poukaz_Neupl image and false takes Poukaz_Upl, the
            // opposite of the UplatnujePoukaz table.
            row["image"] = this.m_Form.GetImageBmp("Poukaz_Neupl");
            tab.Rows.Add(row);
            // Voľné
            row = tab.NewRow();
            row["value"] = false;
            row["text"] = "Voľné";
            row["image"] = this.m_Form.GetImageBmp("Poukaz_Upl");
            tab.Rows.Add(row);
            tab.AcceptChanges();
        }

		public void LoadUplatnujeValueList()
		{
			this.LoadGridValueListDefault("UplatnujePoukaz", "bUplatnujePoukaz");
        }

        public void LoadPozicaneValueList()
		{
			this.LoadGridValueListDefault("Pozicane", "p_pozicane");
		}
		
		/// <summary>
		/// Finds the column by name in the grid's root table, makes it an image-and-text combo,
		/// clears its list and then adds one item for each table row, so repeated calls do not
		/// duplicate entries.
		/// </summary>
		private void LoadGridValueListDefault(string strTable, string strCol)
		{
			Janus.Windows.GridEX.GridEXColumn col;
			col = this.m_Form.GetMainGrid().RootTable.Columns[strCol];
			col.HasValueList = true;
			col.ColumnType = Janus.Windows.GridEX.ColumnType.ImageAndText;
			col.EditType = Janus.Windows.GridEX.EditType.Combo;
			DataTable tabVL = this.m_DataSet.Tables[strTable];
			col.ValueList.Clear();
			for (int a = 0; a < tabVL.Rows.Count; a++ )
			{
				Janus.Windows.GridEX.GridEXValueListItem vlItem;
				vlItem = new Janus.Windows.GridEX.GridEXValueListItem();
				vlItem.Text = (string)tabVL.Rows[a]["text"];
				vlItem.Value = (object)tabVL.Rows[a]["value"];
				vlItem.Image = (System.Drawing.Image)tabVL.Rows[a]["image"];
				col.ValueList.Add(vlItem);
			}
		}
	}
}
