/*
 * A modal login dialog that picks a user from a combo box and checks a password. Edit stores the
 * main form, fills the combo with an Administrator entry (value -1) and every unfiltered teacher
 * allowed to log in, then shows the dialog. The OK button and Enter in the password box check the
 * password against the admin password or the teacher row's p_heslo. On success they call SetUser
 * and close with DialogResult.OK; otherwise an error box is shown and the dialog stays open. The
 * combo has its own type-ahead search: KeyPress builds searchWord and moves the selection, and
 * DrawItem highlights the matched part of each item.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel.Design;
using MainTools;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace agenda2
{
    /// <summary>
    /// Login
    /// </summary>
    public class Login : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelMeno;
        private System.Windows.Forms.Label labelHeslo;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Main form passed to Edit; FillUcitelList and btnOK_Click read the data set, user rights
        /// and name formatting from it, so it must be set before either runs.
        /// </summary>
        private MainForm	m_Form;
        private System.Windows.Forms.LinkLabel linkNeviemHeslo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ComboUcitelia;
        private DevComponents.DotNetBar.Controls.TextBoxX EditHeslo;
        private DevComponents.DotNetBar.ButtonX btnOK;
		/// <summary>
		/// This variable is used by the Designer and must be serialized.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// ctor
		/// </summary>
		public Login()
		{
			InitializeComponent();

			AgendaDialog.Panelize(this);
		}

		/// <summary>
		/// Main procedure
		/// </summary>
		public DialogResult Edit( MainForm aForm )
		{
			// Must be assigned before FillUcitelList, which dereferences it immediately.
			m_Form = aForm;

			FillUcitelList();

			EditHeslo.Focus();

			// Blocks until btnOK_Click sets DialogResult.OK and closes, or the user closes the
			// window another way; the caller gets that result.
			return this.ShowDialog();
		}

		/// <summary>
		/// Fill the "ComboUcitelia" based on loged user rights
		/// </summary>
		private void FillUcitelList()
		{
			ComboUcitelia.BeginUpdate();

			// Teacher to preselect; if no listed teacher has this ID, indexSelected stays 0 and
			// Administrator is selected.
			int currentUcitelID = m_Form.m_UserRights.GetLastLogin();
			int indexSelected = 0;

			BindingList<ComboItem> cbitems = new BindingList<ComboItem>();

			// 1. By default we need an adminitrator in list!
			ComboItem cbItem = new ComboItem(-1, "Administrátor");
			// Administrator is always at index 0 with value -1, which btnOK_Click treats as the
			// admin login.
			cbitems.Add(cbItem);

			// 2. Now aplicate the rights
            DataRow[] rows = m_Form.GetDataSet().Ucitel.Select(null, "p_priezvisko,p_meno");
            Hashtable HashCompareUcitelTitulyNames = new Hashtable();
            // One flag for the whole list: set as soon as any two teachers share a lowercased full
            // name with titles.
            bool bNameExists = false;
            // ZOZBIERAM AJ TITULY U UCITELOV
            List<MainDataSet.UcitelRow> listU = new List<MainDataSet.UcitelRow>();
            foreach (DataRow rowU in rows)
            {
                MainDataSet.UcitelRow UcitelRow = (MainDataSet.UcitelRow)rowU;

                // ziadne filtre nechceme!!!
                if (this.m_Form.FiltrujUcitela(UcitelRow)) continue;

                // check the names
                string name = this.m_Form.m_DataFormat.GetUcitelNameTitulyFull(UcitelRow).ToLower();
                // The duplicate check runs before the p_canLogin filter, so a name clash with a
                // teacher who cannot log in still sets the flag.
                if (HashCompareUcitelTitulyNames.ContainsKey(name))
                    bNameExists = true;
                else
                    HashCompareUcitelTitulyNames.Add(name, true);

                // filter
                if (UcitelRow.Isp_canLoginNull() || !UcitelRow.p_canLogin) continue;
                // Only rows with a non-null, true p_canLogin reach the combo.
                listU.Add(UcitelRow);
            }

            // A second pass is needed because the suffix decision depends on all names having been
            // seen in the first pass.
            foreach (MainDataSet.UcitelRow UcitelRow in listU)
            {
                int ucitelID = UcitelRow.UcitelID;
                string name = this.m_Form.m_DataFormat.GetUcitelNameTitulyFull(UcitelRow);

                // check the name exists
                if (bNameExists && !UcitelRow.Isp_skratkaNull() && UcitelRow.p_skratka.Trim() != "")
                    name += " (" + UcitelRow.p_skratka.Trim() + ")";

                // add item
                cbItem = new ComboItem();
                cbItem.m_Text = name;
                cbItem.m_Value = ucitelID;
                // The item's index is Count - 1 right after Add, which is what indexSelected
                // records below.
                cbitems.Add(cbItem);

                // last ? 
                if (ucitelID == currentUcitelID)
                    indexSelected = cbitems.Count - 1;
            }

            ComboUcitelia.ValueMember = "mValue";
            ComboUcitelia.DisplayMember = "mText";
            // ValueMember and DisplayMember are set before DataSource so binding uses them from
            // the start.
            ComboUcitelia.DataSource = cbitems;

            ComboUcitelia.SelectedIndex = indexSelected;

            ComboUcitelia.EndUpdate();
            // Kept so ComboUcitelia_KeyPress can walk and reset the same bound list.
            m_cbitems = cbitems;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached only on explicit disposal, not from the finalizer path.
			if( disposing )
			{
				/* Moved to here. !WARNING!*/
				EditHeslo.KeyDown -= new KeyEventHandler(EditHeslo_KeyDown);
				btnOK.Click -= new EventHandler(this.btnOK_Click);
				linkNeviemHeslo.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.linkNeviemHeslo_LinkClicked);
				ComboUcitelia.DrawItem -= new DrawItemEventHandler(ComboUcitelia_DrawItem);
				ComboUcitelia.KeyPress -= new KeyPressEventHandler(ComboUcitelia_KeyPress);
				ComboUcitelia.KeyDown -= new KeyEventHandler(ComboUcitelia_KeyDown);

				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.labelMeno = new System.Windows.Forms.Label();
            this.labelHeslo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkNeviemHeslo = new System.Windows.Forms.LinkLabel();
            this.ComboUcitelia = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.EditHeslo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMeno
            // 
            this.labelMeno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeno.Location = new System.Drawing.Point(226, 26);
            this.labelMeno.Name = "labelMeno";
            this.labelMeno.Size = new System.Drawing.Size(44, 16);
            this.labelMeno.TabIndex = 0;
            this.labelMeno.Text = "Meno:";
            // 
            // labelHeslo
            // 
            this.labelHeslo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeslo.Location = new System.Drawing.Point(226, 58);
            this.labelHeslo.Name = "labelHeslo";
            this.labelHeslo.Size = new System.Drawing.Size(44, 16);
            this.labelHeslo.TabIndex = 1;
            this.labelHeslo.Text = "Heslo:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 136);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // linkNeviemHeslo
            // 
            this.linkNeviemHeslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkNeviemHeslo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.linkNeviemHeslo.Location = new System.Drawing.Point(277, 80);
            this.linkNeviemHeslo.Name = "linkNeviemHeslo";
            this.linkNeviemHeslo.Size = new System.Drawing.Size(155, 16);
            this.linkNeviemHeslo.TabIndex = 14;
            this.linkNeviemHeslo.TabStop = true;
            this.linkNeviemHeslo.Text = "Neviem heslo";
            this.linkNeviemHeslo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkNeviemHeslo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNeviemHeslo_LinkClicked);
            // 
            // ComboUcitelia
            // 
            this.ComboUcitelia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboUcitelia.DisableInternalDrawing = true;
            this.ComboUcitelia.DisplayMember = "Text";
            this.ComboUcitelia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboUcitelia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboUcitelia.DropDownWidth = 200;
            this.ComboUcitelia.ItemHeight = 14;
            this.ComboUcitelia.Location = new System.Drawing.Point(280, 24);
            this.ComboUcitelia.Name = "ComboUcitelia";
            this.ComboUcitelia.Size = new System.Drawing.Size(152, 20);
            this.ComboUcitelia.TabIndex = 6;
            this.ComboUcitelia.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboUcitelia_DrawItem);
            this.ComboUcitelia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboUcitelia_KeyDown);
            this.ComboUcitelia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboUcitelia_KeyPress);
            // 
            // EditHeslo
            // 
            this.EditHeslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EditHeslo.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.EditHeslo.Border.Class = "TextBoxBorder";
            this.EditHeslo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditHeslo.ForeColor = System.Drawing.Color.Black;
            this.EditHeslo.Location = new System.Drawing.Point(280, 56);
            this.EditHeslo.Name = "EditHeslo";
            this.EditHeslo.PasswordChar = '*';
            this.EditHeslo.Size = new System.Drawing.Size(152, 20);
            this.EditHeslo.TabIndex = 8;
            this.EditHeslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditHeslo_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnOK.Location = new System.Drawing.Point(280, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(152, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Login
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(450, 158);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.EditHeslo);
            this.Controls.Add(this.ComboUcitelia);
            this.Controls.Add(this.linkNeviemHeslo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelHeslo);
            this.Controls.Add(this.labelMeno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "evbeRa Agenda - Prihláste sa:";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With nothing selected the click does nothing: no message is shown.
			if( ComboUcitelia.SelectedIndex < 0 ) return;		// nema vybranu polozku z comba

			string heslo = EditHeslo.Text;
			// The selected item's value is the teacher ID, or -1 for Administrator.
			int iid = ((ComboItem)ComboUcitelia.SelectedItem).m_Value;		/* -1 je Administrator...*/
			if( iid == -1 )
			{	// Administrator
				string pass1 = m_Form.m_UserRights.GetAdminPass();
				// Exact, case-sensitive string comparison with the stored admin password.
				if( pass1 == heslo )
				{
					// ak je uspesne prihlasenie :
					m_Form.m_UserRights.SetUser(iid);
					this.DialogResult = DialogResult.OK;
					this.Close();
					return;
				}
			} else
			{
				MainDataSet.UcitelRow ucRow = m_Form.GetDataSet().Ucitel.FindByUcitelID( iid );
				// Accepts an empty entry when p_heslo is null, or text exactly equal to the stored
				// p_heslo string.
				if( (ucRow.Isp_hesloNull() && heslo == "") || heslo == ucRow["p_heslo"].ToString() )
				{
					// ak je uspesne prihlasenie :
					m_Form.m_UserRights.SetUser(iid);
					this.DialogResult = DialogResult.OK;
					this.Close();
					return;
				}
			}

			// TopMost is cleared first so the message box is not held behind this always-on-top
			// form; after a failure the dialog stays open for another attempt.
			TopMost = false;
			evberaMessageBox.Show( this, "Zadali ste nesprávne heslo pre tohoto používateľa.", "evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		private void EditHeslo_KeyDown(object sender, KeyEventArgs e)
		{
			if( sender == EditHeslo )
			{
				// Enter in the password box runs the same check as the OK button.
				if( e.KeyCode == Keys.Enter )
					btnOK_Click( sender, e );
			}
		}


		private void linkNeviemHeslo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same reason as in btnOK_Click: this form stops being topmost so the hint box can
			// show above it.
			TopMost = false;
            evberaMessageBox.Show(this, "Ak neviete heslo, tu je pre Vás niekoľko tipov ako pokračovať:\n\n" +
                "1. Vyskúšajte niektoré kombinácie (nie je vymenené Y a Z?, nemáte zapnutý CAPS LOCK?)\n" +
                "2. Nezadal heslo na prístup do evbeRaAgendy niektorý z Vašich kolegov, príp. predchádzajúce vedenie?\n" +
                "3. Ak si heslo naozaj neviete spomenúť, resp. neviete ho získať, kontaktujte prosím evbeRa (podpora@agenda.example).",
				"evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void ComboUcitelia_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter only moves focus to the password box; the current selection is reapplied so
			// the focus change does not lose it.
			if( e.KeyCode == Keys.Enter )
			{
				// a.) potvrdili sme vybranu polozku 
				int selectedIndex = ComboUcitelia.SelectedIndex;

				// b.) prenesieme focus na pass 
				EditHeslo.Focus();
				
				// c.) prenesieme onu polozku (toto nemusi byt treba)
				if( selectedIndex >= 0 )
					ComboUcitelia.SelectedIndex = selectedIndex;
			}
		}

        private void ComboUcitelia_DrawItem(object sender, DrawItemEventArgs e)
        {            
            // The combo uses OwnerDrawFixed, so this handler draws every item: background, text
            // and focus rectangle.
            if (sender == ComboUcitelia)
            {
                System.Drawing.Brush brush = Brushes.Black;

                if (e.Index == ComboUcitelia.SelectedIndex)
                {
                    Rectangle rc = e.Bounds;
                    // The selected item gets a LightSkyBlue fill when its bounds start right of X
                    // = 0; otherwise the default background is drawn.
                    if (rc.X > 0)
                    {
                        e.Graphics.FillRectangle(Brushes.LightSkyBlue, e.Bounds);
                    }
                    else
                    {
                        e.DrawBackground();
                    }
                }
                else
                {
                    e.DrawBackground();
                }

                ComboItem item = (ComboItem)ComboUcitelia.Items[e.Index];
                string txt = item.ToString();

                // Matching items are split around the first match: p1 before it, p2 the match in
                // bold dark red, and p3 after it.
                if (SearchMatch(item))
                {
                    Brush brush2 = Brushes.DarkRed;
                    System.Drawing.FontStyle fs = System.Drawing.FontStyle.Bold;
                    System.Drawing.Font font = new System.Drawing.Font(e.Font.FontFamily, e.Font.Size, fs);

                    // The position is found in the lowercased, Tools.Oddiakritizuj-processed text
                    // but applied to the original txt with searchWord.Length; for example, "Kovac
                    // Peter" with "pe" gives pos 6, so p1 = "Kovac ", p2 = "Pe", p3 = "ter".
                    int pos = Tools.Oddiakritizuj(txt.ToLower()).IndexOf(Tools.Oddiakritizuj(searchWord.ToLower()));

                    string p1 = txt;
                    string p2 = "";
                    string p3 = "";

                    if (pos != -1)
                    {
                        p1 = txt.Substring(0, pos);
                        p2 = txt.Substring(pos, searchWord.Length);
                        p3 = txt.Substring(pos + searchWord.Length);
                    }

                    // Measured widths shift p2 and p3 to the right of the text drawn before them.
                    SizeF size1 = e.Graphics.MeasureString(p1, e.Font);
                    SizeF size2 = e.Graphics.MeasureString(p2, font);

                    e.Graphics.DrawString(p1, e.Font, brush, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));

                    if (p2 != "")
                    {
                        e.Graphics.DrawString(p2, font, brush2, new RectangleF(e.Bounds.X + size1.Width, e.Bounds.Y, e.Bounds.Width - size1.Width, e.Bounds.Height));
                    }

                    if (p3 != "")
                    {
                        e.Graphics.DrawString(p3, e.Font, brush, new RectangleF(e.Bounds.X + size1.Width + size2.Width, e.Bounds.Y, e.Bounds.Width - size1.Width - size2.Width, e.Bounds.Height));
                    }

                    // The bold font is created on every draw call, so it is disposed here.
                    font.Dispose();
                }
                else
                {
                    e.Graphics.DrawString(txt, e.Font, brush, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
                }
                              
                e.DrawFocusRectangle();
            }            
        }

        private bool SearchMatch(ComboItem ci)
        {
            // A null or blank search matches nothing, so no item is highlighted.
            if (searchWord == null || searchWord.Trim() == "") return false;

            string ss = ci.ToString();

            if (Tools.Oddiakritizuj(ss.ToLower()).Contains(Tools.Oddiakritizuj(searchWord.ToLower())))
            {
                return true;
            }

            return false;
        }

        BindingList<ComboItem> m_cbitems = null;

        /// <summary>
        /// Time of the last accepted search key; MinValue means no search has started yet.
        /// </summary>
        DateTime searchStartTime = DateTime.MinValue;
        string searchWord = "";
        private void ComboUcitelia_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            ch = char.ToLower(ch);

            // Only letters, digits, space and . , ( ) ' extend the search; other keys are not
            // marked handled and go to the combo as usual.
            if (char.IsLetterOrDigit(ch) || ch == ' ' || ch == '.' || ch == ',' || ch == '(' || ch == ')' || ch == '\'')
            {
                DateTime currTime = DateTime.Now;
                // A pause of one second or more starts a new word; for example, "n" then "o"
                // within 0.5 s gives "no", but "o" after 1.2 s gives just "o".
                if (searchStartTime == DateTime.MinValue || currTime.Subtract(searchStartTime).TotalSeconds >= 1)
                {
                    searchWord = "";
                }

                // A leading space is ignored, but it is still marked handled below.
                if (ch == ' ' && searchWord == "")
                {
                }
                else
                {
                    searchStartTime = currTime;
                    searchWord += ch;

                    // JDEM NA DALSIU POLOZKU, SPLNAJUCU VYHLADAVANIE
                    int idx = ComboUcitelia.SelectedIndex;
                    if (m_cbitems != null)
                    {
                        // The scan starts at the current item, so it stays selected if it still
                        // matches; it wraps around and makes at most Count + 1 checks.
                        int a = 0;
                        int i = idx;
                        bool bAno = false;
                        while (a <= m_cbitems.Count)
                        {
                            a++;
                            if (SearchMatch(m_cbitems[i]))
                            {
                                bAno = true;
                                break;
                            }
                            i++;
                            i = i % m_cbitems.Count;
                        }

                        // With no match, the last character is dropped and the shorter word is
                        // searched again starting after the current item; for example, "nox" falls
                        // back to "no" and moves to the next "no" match.
                        if (!bAno)
                        {
                            if (searchWord.Length > 1) searchWord = searchWord.Substring(0, searchWord.Length - 1);
                            else searchWord = "";

                            if (searchWord.Length > 0)
                            {
                                a = 0;
                                i = (idx + 1) % m_cbitems.Count;
                                while (a <= m_cbitems.Count)
                                {
                                    a++;
                                    if (SearchMatch(m_cbitems[i]))
                                    {
                                        bAno = true;
                                        break;
                                    }
                                    i++;
                                    i = i % m_cbitems.Count;
                                }
                            }
                        }

                        // Resetting every item and the bindings makes the combo redraw all items
                        // with the new highlighting.
                        for (int k = 0; k < m_cbitems.Count; k++) m_cbitems.ResetItem(k);
                        m_cbitems.ResetBindings();

                        if (bAno)
                        {
                            ComboUcitelia.SelectedIndex = i;
                            ComboUcitelia.SelectedItem = m_cbitems[i];
                        }
                    }

                    ComboUcitelia.Refresh();
                }

                // Marked handled so the combo's own keyboard selection does not override the
                // search result.
                e.Handled = true;
            }
        }
	}
}
