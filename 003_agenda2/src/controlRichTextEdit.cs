using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class controlRichTextEdit : System.Windows.Forms.UserControl
	{
	    /// <summary>
	    /// Stays null until Init is called; while it is null, the registration check in the button
	    /// handler is skipped.
	    /// </summary>
	    private MainForm m_Form = null;

		private System.Windows.Forms.ImageList imageListToolbar;
		private System.Windows.Forms.ToolBarButton tbtSeparator1;

		/// <summary>
		/// While this is above zero, selection changes do not refresh the toolbar.
		/// </summary>
		private int m_MyChange = 0;

		private System.Windows.Forms.ToolBarButton tbtUnderline;
		private System.Windows.Forms.ToolBarButton tbtItalic;
		private System.Windows.Forms.ToolBarButton tbtBold;
		private System.Windows.Forms.ToolBar toolBarText;
		private HtmlRichText.HtmlRichTextBox rtbEdit;
		private System.ComponentModel.IContainer components;

		public controlRichTextEdit()
		{
			InitializeComponent();
		}

		public void Init(MainForm aForm)
		{
			m_Form = aForm;
		}

		public string HTML
		{
			get
			{
				string text = rtbEdit.GetHTML(false, true);
				return text;
			}
			set
			{
				// Clears the box first, so the new HTML does not end up after the old content.
				rtbEdit.Text = "";
				rtbEdit.AddHTML(value);
			}
		}

		private void toolBarText_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Checks run in short-circuit order: the form method runs only when a form is set and
			// the static cached flag is false, and if it returns false no style changes.
			if (m_Form != null && ! MainForm.m_reg2012cached && ! m_Form.CheckRegistration2012(this.TopLevelControl))
			    return;

			// A toolbar click reports the ToolBar as sender, so it is swapped for the clicked
			// button to match the tbt fields; keyboard calls pass the button itself with a null e.
			if (sender is ToolBar && e != null)
				sender = e.Button;

			if (sender == tbtBold)
			{
				if (rtbEdit.SelectionFont != null)
				{
					// XOR toggles just the one bit, e.g. Bold|Italic becomes Italic, while Italic
					// alone becomes Bold|Italic.
					rtbEdit.SelectionFont = new Font(rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style^FontStyle.Bold);
				}
			}
			else if (sender == tbtItalic)
			{
				if (rtbEdit.SelectionFont != null)
				{
					rtbEdit.SelectionFont = new Font(rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style^FontStyle.Italic);
				}
			}
			else if (sender == tbtUnderline)
			{
				if (rtbEdit.SelectionFont != null)
				{
					rtbEdit.SelectionFont = new Font(rtbEdit.SelectionFont, rtbEdit.SelectionFont.Style^FontStyle.Underline);
				}
			}
			UpdateTextToolbar();
		}

		void UpdateTextToolbar()
		{
			// SelectionFont is null when the selection spans mixed fonts, so the box's own font is
			// shown instead.
			Font f = rtbEdit.SelectionFont != null ? rtbEdit.SelectionFont : rtbEdit.Font;
			tbtBold.Pushed = f.Bold;
			tbtItalic.Pushed = f.Italic;
			tbtUnderline.Pushed = f.Underline;
		}

		private void rtbEdit_SelectionChanged(object sender, System.EventArgs e)
		{
			if (m_MyChange > 0) return;
			UpdateTextToolbar();
		}
		private void rtbEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shortcuts are ignored while the editor is hidden.
			if (!rtbEdit.Visible) return;
            if (e.Control && !e.Shift && !e.Alt)
            {
                if (e.KeyCode == Keys.V)
                {
                    // opoustam implementaci do html
                    IDataObject c = Clipboard.GetDataObject();
                    if (c != null)
                    {
                        string[] f = c.GetFormats(true);
                        string j = null;
                        // Keeps the first format equal to the plain string format, if any.
                        for (int i = 0; i < f.GetLength(0); i++)
                        {
                            if (f[i].Equals(DataFormats.StringFormat)
                                && j == null)
                            {
                                j = f[i];
                            }
                        }
                        if (j != null)
                        {
                            Object o = c.GetData(j);
                            string s = o.ToString();
                            if (j == DataFormats.StringFormat)
                            {
                                rtbEdit.SelectedText = s;
                            }
                        }
                        // Marked handled even when no plain-text format exists, so the box's own
                        // paste never runs; with no clipboard object, the key passes through.
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.B)
                    {
                        // Passes the button as sender with a null e, so the handler's sender swap
                        // leaves it as is.
                        toolBarText_ButtonClick(tbtBold, null);
                        e.Handled = true;
                        return;
                    }
                    if (e.KeyCode == Keys.U)
                    {
                        toolBarText_ButtonClick(tbtUnderline, null);
                        e.Handled = true;
                        return;
                    }
                    if (e.KeyCode == Keys.I)
                    {
                        toolBarText_ButtonClick(tbtItalic, null);
                        e.Handled = true;
                        return;
                    }
                }
            }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The container owns the toolbar image list and disposes it.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlRichTextEdit));
            this.rtbEdit = new HtmlRichText.HtmlRichTextBox();
            this.toolBarText = new System.Windows.Forms.ToolBar();
            this.tbtBold = new System.Windows.Forms.ToolBarButton();
            this.tbtItalic = new System.Windows.Forms.ToolBarButton();
            this.tbtUnderline = new System.Windows.Forms.ToolBarButton();
            this.tbtSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // rtbEdit
            // 
            this.rtbEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbEdit.Location = new System.Drawing.Point(3, 27);
            this.rtbEdit.Name = "rtbEdit";
            this.rtbEdit.Size = new System.Drawing.Size(561, 279);
            this.rtbEdit.TabIndex = 54;
            this.rtbEdit.Text = "";
            this.rtbEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbEdit_KeyDown);
            this.rtbEdit.SelectionChanged += new System.EventHandler(this.rtbEdit_SelectionChanged);
            // 
            // toolBarText
            // 
            this.toolBarText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBarText.AutoSize = false;
            this.toolBarText.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbtBold,
            this.tbtItalic,
            this.tbtUnderline,
            this.tbtSeparator1});
            this.toolBarText.ButtonSize = new System.Drawing.Size(27, 22);
            this.toolBarText.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBarText.DropDownArrows = true;
            this.toolBarText.ImageList = this.imageListToolbar;
            this.toolBarText.Location = new System.Drawing.Point(3, 0);
            this.toolBarText.Name = "toolBarText";
            this.toolBarText.ShowToolTips = true;
            this.toolBarText.Size = new System.Drawing.Size(561, 25);
            this.toolBarText.TabIndex = 53;
            this.toolBarText.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarText.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarText_ButtonClick);
            // 
            // tbtBold
            // 
            this.tbtBold.ImageIndex = 0;
            this.tbtBold.Name = "tbtBold";
            // 
            // tbtItalic
            // 
            this.tbtItalic.ImageIndex = 1;
            this.tbtItalic.Name = "tbtItalic";
            // 
            // tbtUnderline
            // 
            this.tbtUnderline.ImageIndex = 2;
            this.tbtUnderline.Name = "tbtUnderline";
            this.tbtUnderline.ToolTipText = "Podčiarknuté";
            // 
            // tbtSeparator1
            // 
            this.tbtSeparator1.Name = "tbtSeparator1";
            this.tbtSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // imageListToolbar
            // 
            this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
            this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbar.Images.SetKeyName(0, "");
            this.imageListToolbar.Images.SetKeyName(1, "");
            this.imageListToolbar.Images.SetKeyName(2, "");
            this.imageListToolbar.Images.SetKeyName(3, "");
            // 
            // controlRichTextEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbEdit);
            this.Controls.Add(this.toolBarText);
            this.Name = "controlRichTextEdit";
            this.Size = new System.Drawing.Size(567, 308);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
