/*
 * Shows an HTML protocol in an embedded browser control and lets the user print it. Content
 * arrives as a file path through InitDataFile, or as a string that InitDataString encodes, writes
 * to a temporary file under the protokoly directory and then navigates to. The PDF and form
 * buttons stay hidden until InitPDF or InitZZ store their message and target, and their clicks ask
 * the optional question before opening the target with Process.Start. While m_hlaskaOTlaceni is
 * set, closing needs confirmation, and ZrusProtokolovatost turns that off. FailStringToConsole is
 * a static helper that copies FAIL comments from an answer to the user console.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MainTools;

namespace agenda2
	{
	/// <summary>
	/// Summary description for PrintTELVOTOR.
	/// </summary>
	public class PrintTELVOTOR : System.Windows.Forms.Form
	{
    public Button btnPrint;
    private Button btnClose;
    private AxSHDocVw.AxWebBrowser webBrowser;
    private Container components = null;
    public Button btnPDF;
    public Button btnPrevziatZZ;
    public Button btnOtvoritStranku;

    private string m_pdfMessage;
    private string m_pdfFilename;

    private string m_zzMessage;
    private string m_zzURL;

    /// <summary>
    /// Set by the constructor and cleared by ZrusProtokolovatost; when true, PrintTELVOTOR_Closing
    /// asks m_hlaskaOTlaceniOtazka before the form may close.
    /// </summary>
    private bool m_hlaskaOTlaceni = true;


    public string m_hlaskaOTlaceniOtazka = "Skontrolujte prosím, či sa podarilo protokol vytlačiť. \n\nProtokol je potrebné 2-krát vytlačiť. Jednu kópiu opečiatkujte a zašlite poštou zriaďovateľovi Vašej školy. Druhú kópiu si uchovajte na škole. Dôležité je najmä uchovať si číslo protokolu.\n\nNaozaj zavrieť toto okno?";


    public PrintTELVOTOR(bool hlaskaOTlaceni)
      {
      this.m_hlaskaOTlaceni = hlaskaOTlaceni;

      InitializeComponent();
      }

    /// <summary>
    /// The ActiveX Navigate takes its optional arguments by reference as objects, hence the four
    /// locals; the Resize handler then runs once so the browser fills the form before any resize
    /// event.
    /// </summary>
    public void InitDataFile(string filename)
      {
      object flags = 0;
      object targetFrame = 0;
      object postData = 0;
      object headers = 0;
      string path = filename;
      this.webBrowser.Navigate("file://" + path, ref flags, ref targetFrame, ref postData, ref headers);
      this.PrintTELVOTOR_Resize(null, null);
      }

    public void InitDataString(string data, System.Text.Encoding encoding, bool disableOnLoad)
      {
      // musime prepisat kodovanie v metadatach
      if (encoding == System.Text.Encoding.UTF8)
        {
        // The page is re-encoded with TELVOTORTools.slovenskyEncoding before writing, so a UTF-8
        // charset declaration in the markup is rewritten to windows-1250 to match the bytes
        // actually on disk. The match ignores case, so "UTF-8" is rewritten as well.
        data = System.Text.RegularExpressions.Regex.Replace(data, "utf-8", "windows-1250",
          System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

      byte[] bytes = TELVOTORTools.slovenskyEncoding.GetBytes(data);

      // Positions are found in the string but written into the byte array, which line up only
      // while each character before them encodes to one byte. Overwriting the first letter turns
      // onLoad= into xnLoad= and onClick= into xnClick=, so only the first occurrence of each
      // loses its handler.
      if (disableOnLoad)
        {
        int pos = data.IndexOf("onLoad=");
        if (pos >= 0)
          {
          bytes[pos] = (byte)'x';
          }
        pos = data.IndexOf("onClick=");
        if (pos >= 0)
          {
          bytes[pos] = (byte)'x';
          }
        }

      // The page is written to a file so it loads through InitDataFile like any other protocol.
      string file = Tools.GetTempFilename("html", Tools.GetDir("protokoly"));
      FileStream fs = File.OpenWrite(file);
      fs.Write(bytes, 0, bytes.Length);
      fs.Close();


      this.InitDataFile(file);
      }

    /// <summary>
    /// Clears the user console and adds one line per &lt;!--FAIL marker, returning true if any was
    /// found. The line is the trimmed text between the first # after the marker and the closing
    /// --&gt;, so &lt;!--FAIL 7 # text --&gt; adds text. A marker without # inside its comment adds
    /// Neznáma chyba and scanning goes on after that comment; a marker with no closing --&gt; ends
    /// the scan.
    /// </summary>
    static public bool FailStringToConsole(MainForm m_Form, string odpovedStr)
      {
      int startIndex = 0;
      int endIndex = 0;
      bool ret = false;

      m_Form.m_UserConsole.Clear();

      while (startIndex >= 0)
        {
        startIndex = odpovedStr.IndexOf("<!--FAIL", endIndex);
        if (startIndex < 0)
          {
          break;
          }

        ret = true;
        endIndex = odpovedStr.IndexOf("-->", startIndex);
        // The '#' is searched from the marker onward and is not limited to the comment. A '#' that
        // appears only after "-->" is treated as missing.
        int starthashIndex = odpovedStr.IndexOf("#", startIndex);

        if (endIndex < 0 || starthashIndex < 0 || starthashIndex > endIndex)
          {
          m_Form.m_UserConsole.Add("Neznáma chyba");
          if (endIndex >= 0)
            {
            continue;
            }
          else
            {
            break;
            }
          }


        string s = odpovedStr.Substring(starthashIndex + 1, endIndex - (starthashIndex + 1)).Trim();

        m_Form.m_UserConsole.Add(s);
        }

      return ret;
      }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
      {
      if( disposing )
        {
          btnPDF.Click -= new EventHandler(btnPDF_Click);
    btnPrevziatZZ.Click -= new EventHandler(btnPrevziatZZ_Click);
    btnPrint.Click -= new System.EventHandler(this.btnPrint_Click);
    this.Resize -= new System.EventHandler(this.PrintTELVOTOR_Resize);
    this.Closing -= new System.ComponentModel.CancelEventHandler(this.PrintTELVOTOR_Closing);
		if(components != null)
			{
			components.Dispose();
			}
    }
    base.Dispose( disposing );
    }


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(agenda2.PrintTELVOTOR));
        this.webBrowser = new AxSHDocVw.AxWebBrowser();
        this.btnPrint = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.btnPDF = new System.Windows.Forms.Button();
        this.btnPrevziatZZ = new System.Windows.Forms.Button();
        this.btnOtvoritStranku = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.webBrowser)).BeginInit();
        this.SuspendLayout();
        this.webBrowser.Enabled = true;
        this.webBrowser.Location = new System.Drawing.Point(24, 24);
        this.webBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowser.OcxState")));
        this.webBrowser.Size = new System.Drawing.Size(488, 304);
        this.webBrowser.TabIndex = 0;
        // 
        // btnPrint
        // 
        this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnPrint.Location = new System.Drawing.Point(440, 432);
        this.btnPrint.Name = "btnPrint";
        this.btnPrint.Size = new System.Drawing.Size(152, 24);
        this.btnPrint.TabIndex = 1;
        this.btnPrint.Text = "Tlačiť protokol";
        this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Location = new System.Drawing.Point(608, 432);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(152, 24);
        this.btnClose.TabIndex = 2;
        this.btnClose.Text = "Zavrieť";
        // 
        // btnPDF
        // 
        this.btnPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnPDF.Location = new System.Drawing.Point(272, 432);
        this.btnPDF.Name = "btnPDF";
        this.btnPDF.Size = new System.Drawing.Size(152, 24);
        this.btnPDF.TabIndex = 3;
        this.btnPDF.Text = "Pozrieť PDF protokol...";
        this.btnPDF.Visible = false;
        this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
        // 
        // btnPrevziatZZ
        // 
        this.btnPrevziatZZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnPrevziatZZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.btnPrevziatZZ.Location = new System.Drawing.Point(70, 432);
        this.btnPrevziatZZ.Name = "btnPrevziatZZ";
        this.btnPrevziatZZ.Size = new System.Drawing.Size(186, 24);
        this.btnPrevziatZZ.TabIndex = 4;
        this.btnPrevziatZZ.Text = "Prevziať formulár pre ZZ...";
        this.btnPrevziatZZ.Visible = false;
        this.btnPrevziatZZ.Click += new System.EventHandler(this.btnPrevziatZZ_Click);
        // 
        // btnOtvoritStranku
        // 
        this.btnOtvoritStranku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOtvoritStranku.Location = new System.Drawing.Point(104, 432);
        this.btnOtvoritStranku.Name = "btnOtvoritStranku";
        this.btnOtvoritStranku.Size = new System.Drawing.Size(152, 24);
        this.btnOtvoritStranku.TabIndex = 5;
        this.btnOtvoritStranku.Text = "Otvoriť stránku ŠVS BB...";
        this.btnOtvoritStranku.Visible = false;
        this.btnOtvoritStranku.Click += new System.EventHandler(this.btnOtvoritStranku_Click);
        // 
        // PrintTELVOTOR
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(772, 470);
        this.Controls.Add(this.btnOtvoritStranku);
        this.Controls.Add(this.btnPrevziatZZ);
        this.Controls.Add(this.btnPDF);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnPrint);
        this.Controls.Add(this.webBrowser);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(600, 400);
        this.Name = "PrintTELVOTOR";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Tlač protokolu";
        this.Closing += new System.ComponentModel.CancelEventHandler(this.PrintTELVOTOR_Closing);
        this.Resize += new System.EventHandler(this.PrintTELVOTOR_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.webBrowser)).EndInit();
        this.ResumeLayout(false);

        }

    /// <summary>
    /// The browser sits 5 pixels from the top and left, spans the form Width less 15 (785 for a
    /// Width of 800), and ends 5 pixels above the button row.
    /// </summary>
    private void PrintTELVOTOR_Resize(object sender, System.EventArgs e)
      {
      this.webBrowser.Left = 5;
      this.webBrowser.Width = this.Width - 10 - this.webBrowser.Left;
      this.webBrowser.Top = 5;
      this.webBrowser.Height = this.btnClose.Top - 5 - this.webBrowser.Top;
      }

    /// <summary>
    /// Reads the print command's status bits from the browser and reports whether the enabled flag
    /// is set.
    /// </summary>
    private bool IsPrinterEnabled()
      {
      int status = (int)webBrowser.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PRINT);
      if ((status & (int)SHDocVw.OLECMDF.OLECMDF_ENABLED) == 0)
        {
        return false;
        }
      return true;
      }

    /// <summary>
    /// PROMPTUSER makes the browser show the print dialog instead of printing directly.
    /// </summary>
    private void PrintPage()
      {
      object data = "";
      this.webBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT,
        SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER,ref data,ref data);
      }

    private void btnPrint_Click(object sender, System.EventArgs e)
      {
      this.PrintPage();
      }

    /// <summary>
    /// Any answer other than Yes keeps the form open; No is the default button.
    /// </summary>
    private void PrintTELVOTOR_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
      if (this.m_hlaskaOTlaceni)
        {
        DialogResult res = evberaMessageBox.Show(this, this.m_hlaskaOTlaceniOtazka,
          "Zenit Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (res != DialogResult.Yes)
          {
          e.Cancel = true;
          }
        }
      }

    /// <summary>
    /// The question is asked only when a message was set; a failure to open the file is logged with
    /// EvidujCrash and shown instead of propagating.
    /// </summary>
    private void btnPDF_Click(object sender, System.EventArgs e)
      {
      if (this.m_pdfMessage != null)
        {
        if (DialogResult.Yes != evberaMessageBox.Show(this, this.m_pdfMessage,
          "Zenit Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
          {
          return;
          }
        }

      if (this.m_pdfFilename != null)
        {
        try
          {
          System.Diagnostics.Process.Start(this.m_pdfFilename);
          }
        catch (System.Exception ex)
          {
          Tools.EvidujCrash(ex);
          evberaMessageBox.Show(this, ex.Message,
            "Zenit Agenda - Chybové hlásenie");
          }
        }
      }

    /// <summary>
    /// Also reveals btnOtvoritStranku, which InitZZ leaves hidden.
    /// </summary>
    public void InitPDF(string message, string filename)
      {
      m_pdfMessage = message;
      m_pdfFilename = filename;

      this.btnPDF.Visible = true;
      this.btnOtvoritStranku.Visible = true;
      }

    private void btnPrevziatZZ_Click(object sender, System.EventArgs e)
      {
      if (this.m_zzMessage != null)
        {
        if (DialogResult.Yes != evberaMessageBox.Show(this, this.m_zzMessage,
          "Zenit Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
          {
          return;
          }
        }

      if (this.m_zzURL != null)
        {
        try
          {
          System.Diagnostics.Process.Start(this.m_zzURL);
          }
        catch (System.Exception ex)
          {
          Tools.EvidujCrash(ex);
          evberaMessageBox.Show(this, ex.Message,
            "Zenit Agenda - Chybové hlásenie");
          }
        }
      }

    public void InitZZ(string message, string url)
      {
      m_zzMessage = message;
      m_zzURL = url;

      btnPrevziatZZ.Visible = true;
      }

    /// <summary>
    /// Turns the window into a plain message view with no close confirmation and no print button.
    /// </summary>
    public void ZrusProtokolovatost()
      {
      this.m_hlaskaOTlaceni = false;

      this.btnPrint.Visible = false;
      this.Text = "Hlásenie";
      }

    private void btnOtvoritStranku_Click(object sender, System.EventArgs e)
      {
      Tools.UkazStranku("https://maturita.telvotor.sk/", true);
      }
  }
}
