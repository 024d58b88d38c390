/*
 * Lists card numbers with their type text in a two-column list view and lets the user add, edit
 * and delete them. Each row keeps its KartaCislo object in Tag, so the Data getter rebuilds a
 * KartyCisla collection from the rows and the setter replaces every row from a given collection.
 * Adding and editing go through an frmKartaCislo dialog built with the form passed to Init, so
 * Init should run before the buttons or double-click are used.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlKartyCisla.
	/// </summary>
	public class controlKartyCisla : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Form handed to each frmKartaCislo dialog; it stays null until Init is called.
        /// </summary>
        private MainForm m_Form;
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnPridat;
        private DevComponents.DotNetBar.ButtonX btnVymazat;
        private System.Windows.Forms.ListView listKarty;

		public controlKartyCisla()
		{
            InitializeComponent();

            // Column order matters: the type text becomes the first sub-item, which the edit
            // handler later reads as SubItems[1].
            this.listKarty.Columns.Add("Číslo karty", 125);
            this.listKarty.Columns.Add("Typ", 90);
        }

        public void Init(MainForm aForm)
        {
            this.m_Form = aForm;
        }

        public KartyCisla Data
        {
            get
            {
                // Builds a fresh collection on each read, holding the same KartaCislo objects
                // found in the row Tags, in list order; an empty list yields an empty collection.
                KartyCisla Res = new KartyCisla("", false);

                KartaCislo Item;
                foreach (ListViewItem item in listKarty.Items)
                {
                    Item = (KartaCislo)item.Tag;
                    Res.m_cisla.Add(Item);
                }

                return Res;
            }
            set
            {
                // BeginUpdate and EndUpdate hold off redrawing while the rows are rebuilt;
                // existing rows are cleared first, so setting Data replaces rather than merges.
                listKarty.BeginUpdate();
                listKarty.Items.Clear();
                ListViewItem item;
                foreach (KartaCislo karta in value.m_cisla)
                {
                    item = new ListViewItem();
                    item.Tag = karta;
                    item.Text = karta.Cislo;
                    item.SubItems.Add(KartaCislo.GetTypKartaText(karta.Typ));

                    listKarty.Items.Add(item);
                }
                listKarty.EndUpdate();
            }
        }

        private void btnPridat_Click(object sender, System.EventArgs e)
        {
            frmKartaCislo Form = new frmKartaCislo(this.m_Form);

            if (Form.ShowDialog(this) == DialogResult.OK)
            {
                KartaCislo karta = Form.Data;
                // A card whose number is empty or only whitespace is dropped without notice, e.g.
                // "  " trims to "" and no row is added.
                if (karta.Cislo.Trim()!="")
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = karta;
                    item.Text = karta.Cislo;
                    item.SubItems.Add(KartaCislo.GetTypKartaText(karta.Typ));

                    listKarty.Items.Add(item);
                }
            }
            // The dialog is disposed whether or not the user confirmed it.
            Form.Dispose();
        }

        private void listKarty_DoubleClick(object sender, System.EventArgs e)
        {
            // Acts only when exactly one row is selected; with MultiSelect off, that holds
            // whenever any row is selected.
            if (listKarty.SelectedItems.Count == 1)
            {
                KartaCislo karta = (KartaCislo)listKarty.SelectedItems[0].Tag;

                frmKartaCislo Form = new frmKartaCislo(this.m_Form);
                Form.Data = karta;

                if (Form.ShowDialog(this) == DialogResult.OK)
                {
                    karta = Form.Data;
                    // Tag, text and type sub-item are all replaced from the dialog result, so Data
                    // stays in step with what the list shows.
                    listKarty.SelectedItems[0].Tag = karta;
                    listKarty.SelectedItems[0].Text = karta.Cislo;
                    listKarty.SelectedItems[0].SubItems[1].Text = KartaCislo.GetTypKartaText(karta.Typ);
                }
                Form.Dispose();
            }
        }

        private void btnVymazat_Click(object sender, System.EventArgs e)
        {
            if (listKarty.SelectedItems.Count!=1)
            {
                evberaMessageBox.Show(this, "Označte najprv kartu na vymazanie.", "evbeRa Agenda - Oznam");
                return;
            }
            KartaCislo karta = (KartaCislo)listKarty.SelectedItems[0].Tag;
            // Cards of type 1 cannot be removed here; the message points the user to a separate
            // card management screen.
            if (karta.Typ==1)
            {
                evberaMessageBox.Show(this, "Kartu ISIC/ITIC môžete zrušiť v systéme správy týchto kariet - menu Súbor - Karty - Práca s ISIC/ITIC kartami.", "evbeRa Agenda - Oznam");
                return;
            }

            // Removal needs an explicit Yes; No, Cancel or closing the box keeps the row, and the
            // second button (No) is the default.
            if (evberaMessageBox.Show(this, "Naozaj chcete vymazať kartu " + karta.Cislo + " ?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                listKarty.SelectedItems[0].Remove();
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
            this.btnPridat = new DevComponents.DotNetBar.ButtonX();
            this.btnVymazat = new DevComponents.DotNetBar.ButtonX();
            this.listKarty = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // btnPridat
            // 
            this.btnPridat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPridat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPridat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPridat.Location = new System.Drawing.Point(323, 0);
            this.btnPridat.Name = "btnPridat";
            this.btnPridat.Size = new System.Drawing.Size(75, 23);
            this.btnPridat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPridat.TabIndex = 0;
            this.btnPridat.Text = "Pridať";
            this.btnPridat.Click += new System.EventHandler(this.btnPridat_Click);
            // 
            // btnVymazat
            // 
            this.btnVymazat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVymazat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVymazat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVymazat.Location = new System.Drawing.Point(323, 29);
            this.btnVymazat.Name = "btnVymazat";
            this.btnVymazat.Size = new System.Drawing.Size(75, 23);
            this.btnVymazat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnVymazat.TabIndex = 1;
            this.btnVymazat.Text = "Vymazať";
            this.btnVymazat.Click += new System.EventHandler(this.btnVymazat_Click);
            // 
            // listKarty
            // 
            this.listKarty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listKarty.FullRowSelect = true;
            this.listKarty.Location = new System.Drawing.Point(0, 0);
            this.listKarty.MultiSelect = false;
            this.listKarty.Name = "listKarty";
            this.listKarty.Size = new System.Drawing.Size(318, 92);
            this.listKarty.TabIndex = 2;
            this.listKarty.UseCompatibleStateImageBehavior = false;
            this.listKarty.View = System.Windows.Forms.View.Details;
            this.listKarty.DoubleClick += new System.EventHandler(this.listKarty_DoubleClick);
            // 
            // controlKartyCisla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listKarty);
            this.Controls.Add(this.btnVymazat);
            this.Controls.Add(this.btnPridat);
            this.Name = "controlKartyCisla";
            this.Size = new System.Drawing.Size(398, 92);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
