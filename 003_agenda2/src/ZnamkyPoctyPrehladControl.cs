/*
 * Lets the user choose which kinds of unusual grade or point values to show and for which periods,
 * and refreshes the owner form's overview after each change. Every checkbox and the period list
 * lead to one shared handler, which runs m_ZnamkyPoctyPrehlad.UpdateZobrazovatCheck on the
 * MainForm under a wait cursor. The checkboxes, period list and info label are public fields, so
 * code outside this class can read their state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ArrayList = System.Collections.ArrayList;

namespace agenda2
{
    public class ZnamkyPoctyPrehladControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label labelPopis;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Owner form that provides the wait cursor and the m_ZnamkyPoctyPrehlad object that each
        /// refresh goes through.
        /// </summary>
        private MainForm m_Form;
        private System.Windows.Forms.LinkLabel linkPopis;
        private System.Windows.Forms.GroupBox groupZobrazovat;

        public System.Windows.Forms.CheckBox checkBodyNadMaximum;
        public System.Windows.Forms.CheckBox checkZnamkyLomka;
        public System.Windows.Forms.CheckBox checkBodyZaporne;
        public System.Windows.Forms.CheckBox checkZnamky12345;
        public System.Windows.Forms.CheckBox checkBodyDesatinne;
        public System.Windows.Forms.CheckBox checkZnamkyHviezdicka;
        public System.Windows.Forms.CheckBox checkZnamkyNeciselne;
        public System.Windows.Forms.CheckedListBox listObdobia;
        public System.Windows.Forms.Label labelInfoPocetZnamok;
        public System.Windows.Forms.CheckBox checkBodyNeciselne;

        public ZnamkyPoctyPrehladControl(MainForm aForm)
        {
            m_Form = aForm;
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // GetLength(0) gives the number of rows in the two-dimensional array, and each row
            // adds one list item built from its columns 1 and 0. Passing true as the second
            // argument starts every period checked.
            int cx = ZnamkyDataGrid.m_Kategorie.GetLength(0);
            for (int i = 0; i < cx; i++)
            {
                listObdobia.Items.Add(new MainTools.ComboItem(ZnamkyDataGrid.m_Kategorie[i, 1], ZnamkyDataGrid.m_Kategorie[i, 0]), true);
            }
            // Wired after the periods are added, which raise ItemCheck before the control has a handle.
            listObdobia.ItemCheck += new ItemCheckEventHandler(listObdobia_ItemCheck);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPopis = new System.Windows.Forms.Label();
            this.linkPopis = new System.Windows.Forms.LinkLabel();
            this.checkZnamky12345 = new System.Windows.Forms.CheckBox();
            this.groupZobrazovat = new System.Windows.Forms.GroupBox();
            this.checkBodyNeciselne = new System.Windows.Forms.CheckBox();
            this.checkZnamkyNeciselne = new System.Windows.Forms.CheckBox();
            this.checkZnamkyHviezdicka = new System.Windows.Forms.CheckBox();
            this.checkBodyZaporne = new System.Windows.Forms.CheckBox();
            this.checkZnamkyLomka = new System.Windows.Forms.CheckBox();
            this.checkBodyDesatinne = new System.Windows.Forms.CheckBox();
            this.checkBodyNadMaximum = new System.Windows.Forms.CheckBox();
            this.listObdobia = new System.Windows.Forms.CheckedListBox();
            this.labelInfoPocetZnamok = new System.Windows.Forms.Label();
            this.groupZobrazovat.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPopis
            // 
            this.labelPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPopis.Location = new System.Drawing.Point(16, 8);
            this.labelPopis.Name = "labelPopis";
            this.labelPopis.Size = new System.Drawing.Size(432, 23);
            this.labelPopis.TabIndex = 4;
            this.labelPopis.Text = "Prehľad počtu zadaných hodnotení (známok alebo bodov)";
            this.labelPopis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkPopis
            // 
            this.linkPopis.Location = new System.Drawing.Point(440, 16);
            this.linkPopis.Name = "linkPopis";
            this.linkPopis.Size = new System.Drawing.Size(56, 16);
            this.linkPopis.TabIndex = 45;
            this.linkPopis.TabStop = true;
            this.linkPopis.Text = "Pomoc?";
            this.linkPopis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopis_LinkClicked);
            // 
            // checkZnamky12345
            // 
            this.checkZnamky12345.Checked = true;
            this.checkZnamky12345.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZnamky12345.Location = new System.Drawing.Point(16, 32);
            this.checkZnamky12345.Name = "checkZnamky12345";
            this.checkZnamky12345.Size = new System.Drawing.Size(192, 16);
            this.checkZnamky12345.TabIndex = 2;
            this.checkZnamky12345.Text = "Známky - iné číslo ako 1,2,3,4,5";
            this.checkZnamky12345.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkZnamky12345.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // groupZobrazovat
            // 
            this.groupZobrazovat.Controls.Add(this.checkBodyNeciselne);
            this.groupZobrazovat.Controls.Add(this.checkZnamkyNeciselne);
            this.groupZobrazovat.Controls.Add(this.checkZnamkyHviezdicka);
            this.groupZobrazovat.Controls.Add(this.checkBodyZaporne);
            this.groupZobrazovat.Controls.Add(this.checkZnamkyLomka);
            this.groupZobrazovat.Controls.Add(this.checkBodyDesatinne);
            this.groupZobrazovat.Controls.Add(this.checkBodyNadMaximum);
            this.groupZobrazovat.Controls.Add(this.checkZnamky12345);
            this.groupZobrazovat.Location = new System.Drawing.Point(8, 37);
            this.groupZobrazovat.Name = "groupZobrazovat";
            this.groupZobrazovat.Size = new System.Drawing.Size(480, 88);
            this.groupZobrazovat.TabIndex = 49;
            this.groupZobrazovat.TabStop = false;
            this.groupZobrazovat.Text = "Ktoré zvláštne hodnotenia zobrazovať?";
            // 
            // checkBodyNeciselne
            // 
            this.checkBodyNeciselne.Checked = true;
            this.checkBodyNeciselne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBodyNeciselne.Location = new System.Drawing.Point(280, 16);
            this.checkBodyNeciselne.Name = "checkBodyNeciselne";
            this.checkBodyNeciselne.Size = new System.Drawing.Size(192, 16);
            this.checkBodyNeciselne.TabIndex = 9;
            this.checkBodyNeciselne.Text = "Body - nečíselná hodnota";
            this.checkBodyNeciselne.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkBodyNeciselne.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // checkZnamkyNeciselne
            // 
            this.checkZnamkyNeciselne.Checked = true;
            this.checkZnamkyNeciselne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZnamkyNeciselne.Location = new System.Drawing.Point(16, 16);
            this.checkZnamkyNeciselne.Name = "checkZnamkyNeciselne";
            this.checkZnamkyNeciselne.Size = new System.Drawing.Size(192, 16);
            this.checkZnamkyNeciselne.TabIndex = 8;
            this.checkZnamkyNeciselne.Text = "Známky - nečíselná hodnota";
            this.checkZnamkyNeciselne.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkZnamkyNeciselne.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // checkZnamkyHviezdicka
            // 
            this.checkZnamkyHviezdicka.Checked = true;
            this.checkZnamkyHviezdicka.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZnamkyHviezdicka.Location = new System.Drawing.Point(16, 64);
            this.checkZnamkyHviezdicka.Name = "checkZnamkyHviezdicka";
            this.checkZnamkyHviezdicka.Size = new System.Drawing.Size(256, 16);
            this.checkZnamkyHviezdicka.TabIndex = 7;
            this.checkZnamkyHviezdicka.Text = "Známky - plus, mínus, hviezdička (napr. 2-, 1*)";
            this.checkZnamkyHviezdicka.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkZnamkyHviezdicka.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // checkBodyZaporne
            // 
            this.checkBodyZaporne.Checked = true;
            this.checkBodyZaporne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBodyZaporne.Location = new System.Drawing.Point(280, 48);
            this.checkBodyZaporne.Name = "checkBodyZaporne";
            this.checkBodyZaporne.Size = new System.Drawing.Size(192, 16);
            this.checkBodyZaporne.TabIndex = 6;
            this.checkBodyZaporne.Text = "Body - menej než nula";
            this.checkBodyZaporne.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkBodyZaporne.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // checkZnamkyLomka
            // 
            this.checkZnamkyLomka.Checked = true;
            this.checkZnamkyLomka.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZnamkyLomka.Location = new System.Drawing.Point(16, 48);
            this.checkZnamkyLomka.Name = "checkZnamkyLomka";
            this.checkZnamkyLomka.Size = new System.Drawing.Size(192, 16);
            this.checkZnamkyLomka.TabIndex = 5;
            this.checkZnamkyLomka.Text = "Známky - lomka (napr. 1/2)";
            this.checkZnamkyLomka.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkZnamkyLomka.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // checkBodyDesatinne
            // 
            this.checkBodyDesatinne.Checked = true;
            this.checkBodyDesatinne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBodyDesatinne.Location = new System.Drawing.Point(280, 64);
            this.checkBodyDesatinne.Name = "checkBodyDesatinne";
            this.checkBodyDesatinne.Size = new System.Drawing.Size(192, 16);
            this.checkBodyDesatinne.TabIndex = 4;
            this.checkBodyDesatinne.Text = "Body - desatinné";
            this.checkBodyDesatinne.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkBodyDesatinne.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // checkBodyNadMaximum
            // 
            this.checkBodyNadMaximum.Checked = true;
            this.checkBodyNadMaximum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBodyNadMaximum.Location = new System.Drawing.Point(280, 32);
            this.checkBodyNadMaximum.Name = "checkBodyNadMaximum";
            this.checkBodyNadMaximum.Size = new System.Drawing.Size(192, 16);
            this.checkBodyNadMaximum.TabIndex = 3;
            this.checkBodyNadMaximum.Text = "Body - viac než maximum";
            this.checkBodyNadMaximum.Enter += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            this.checkBodyNadMaximum.CheckedChanged += new System.EventHandler(this.checkZobrazovat_CheckedChanged);
            // 
            // listObdobia
            // 
            this.listObdobia.CheckOnClick = true;
            this.listObdobia.Location = new System.Drawing.Point(496, 16);
            this.listObdobia.Name = "listObdobia";
            this.listObdobia.Size = new System.Drawing.Size(120, 109);
            this.listObdobia.TabIndex = 50;
            this.listObdobia.SelectedValueChanged += new System.EventHandler(this.listObdobia_SelectedValueChanged);
            // 
            // labelInfoPocetZnamok
            // 
            this.labelInfoPocetZnamok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfoPocetZnamok.Location = new System.Drawing.Point(16, 128);
            this.labelInfoPocetZnamok.Name = "labelInfoPocetZnamok";
            this.labelInfoPocetZnamok.Size = new System.Drawing.Size(640, 21);
            this.labelInfoPocetZnamok.TabIndex = 51;
            // 
            // ZnamkyPoctyPrehladControl
            // 
            this.Controls.Add(this.labelInfoPocetZnamok);
            this.Controls.Add(this.listObdobia);
            this.Controls.Add(this.groupZobrazovat);
            this.Controls.Add(this.linkPopis);
            this.Controls.Add(this.labelPopis);
            this.Name = "ZnamkyPoctyPrehladControl";
            this.Size = new System.Drawing.Size(664, 152);
            this.groupZobrazovat.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Opens help page 903 through the shared Tools helper.
        /// </summary>
        private void linkPopis_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg(903);
        }

        /// <summary>
        /// Shared refresh handler; sender and e are unused. It is wired to Enter and CheckedChanged
        /// on every checkbox.
        /// </summary>
        private void checkZobrazovat_CheckedChanged(object sender, System.EventArgs e)
        {
            // The refresh is wrapped between BeginWaitCursor and EndWaitCursor so the user sees
            // the busy cursor while the overview recalculates.
            m_Form.BeginWaitCursor();
            m_Form.m_ZnamkyPoctyPrehlad.UpdateZobrazovatCheck();
            m_Form.EndWaitCursor();
        }

        /// <summary>
        /// Selection changes in the period list also refresh. With CheckOnClick, a single click can
        /// therefore refresh here and again through the deferred ItemCheck call.
        /// </summary>
        private void listObdobia_SelectedValueChanged(object sender, EventArgs e)
        {
            checkZobrazovat_CheckedChanged(null, null);
        }

        private void listObdobia_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck is raised before the new state is stored, so refresh afterwards.
            this.BeginInvoke(new MethodInvoker(ObnovitPoZmeneObdobia));
        }

        /// <summary>
        /// Runs through BeginInvoke after the ItemCheck event is done, by which time the list holds
        /// the new checked state.
        /// </summary>
        private void ObnovitPoZmeneObdobia()
        {
            checkZobrazovat_CheckedChanged(null, null);
        }

    }
}
