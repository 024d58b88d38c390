/*
 * Hosts a DochTerminal control that fills the client area above a close button, gives it the main
 * form, and registers both the button and the form with its handleCitacka. Every resize recomputes
 * this layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2.Dochadzka
{
    public class frmDochTerminal : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnClose;
        private DochTerminal terminal;
        private MainForm m_Form;

        private System.ComponentModel.Container components = null;

        public frmDochTerminal(MainForm form)
        {
            InitializeComponent();
            m_Form = form;
            // Must follow InitializeComponent, which creates the controls this layout reads.
            ResizeMe();
            terminal.setMainForm(m_Form);

            terminal.handleCitacka(btnClose);
            terminal.handleCitacka(this);
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.terminal = new agenda2.Dochadzka.DochTerminal();
			this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(464, 328);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Zatvoriť";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // terminal
            // 
            this.terminal.Location = new System.Drawing.Point(5, 5);
            this.terminal.Name = "terminal";
            this.terminal.Size = new System.Drawing.Size(520, 300);
            this.terminal.TabIndex = 2;
            // 
            // frmDochTerminal
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 373);
			this.Controls.Add(this.btnClose);
            this.Controls.Add(this.terminal);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "frmDochTerminal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dochádzkový terminál pre čiarové čítačky";
            this.Resize += new System.EventHandler(this.frmDochTerminal_Resize);
            this.ResumeLayout(false);

        }

        private void ResizeMe()
        {
            // Margin in pixels. It is taken twice from the terminal height, once above and once
            // below the button.
            int b = 10;
            terminal.Location = new Point(0, 0);
            // Example: at the initial 568x373 client size and the default 23-pixel button height,
            // the terminal becomes 568 by 330.
            terminal.Size = new Size(this.ClientSize.Width, ClientSize.Height - 2 * b - btnClose.Height);
            btnClose.Location = new Point(this.ClientSize.Width - btnClose.Width - b, this.ClientSize.Height - btnClose.Height - b);
        }

        private void frmDochTerminal_Resize(object sender, System.EventArgs e)
        {
            ResizeMe();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }


    }

}
