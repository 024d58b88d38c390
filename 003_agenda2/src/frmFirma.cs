/*
 * Edits one company row held in m_DataRow, with the table name set to "Firma". SetBindings fills
 * the type combo on its first call, then binds each text box to its column. The type is not
 * data-bound: SetBindings turns p_typ into a combo index, and ValidateControlsEx writes the
 * selected item's value back. ValidateControlsEx also refuses to save while the name is missing.
 * SetIDs assigns the row's FirmaID from the main form's data manager.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using MainTools;

namespace agenda2
{
	/// <summary>An edit screen for a company-related information.</summary>
	public class frmFirma : AgendaDialog
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox editNazov;
		private System.Windows.Forms.Button btnOKAndNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox editUlica;
		private System.Windows.Forms.TextBox editPSC;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox EditMesto;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox editKontakt;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox editTel1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox editTel2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox editPoznamka;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox editZameranie;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Label labelTyp;
		private System.Windows.Forms.ComboBox comboTyp;
		private System.Windows.Forms.LinkLabel linkPomoc;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because the button assignments below use controls it
		/// creates. Enter acts as OK only when m_bEnterAccepts is set.
		/// </summary>
		public frmFirma( MainForm aForm )
		{
			InitializeComponent();
			m_Form = aForm;
			m_strTable = "Firma";
			CancelButton = btnCancel;
			if(m_bEnterAccepts)
			{
				AcceptButton = btnOK;
			}
			ApplyAgendaDialogStyle();
			editNazov.BackColor = PovinnePolickoFarba;
		}

		/// <summary>
		/// Each step is logged under the table name. The three action buttons are released through
		/// DisposeButton only when disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			Tools.EvidujDebugLog( "frmDispose(): " + m_strTable );
			if( disposing )
			{
				DisposeButton( btnCancel );
				DisposeButton( btnOK );
				DisposeButton( btnOKAndNew );
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			Tools.EvidujDebugLog( "frmDispose() koniec: " + m_strTable );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirma));
			this.label1 = new System.Windows.Forms.Label();
			this.editNazov = new System.Windows.Forms.TextBox();
			this.editUlica = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOKAndNew = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.editPSC = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.EditMesto = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.editKontakt = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.editTel1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.editTel2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.editPoznamka = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.editZameranie = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.labelTyp = new System.Windows.Forms.Label();
			this.comboTyp = new System.Windows.Forms.ComboBox();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Názov:";
			// 
			// editNazov
			// 
			this.editNazov.Location = new System.Drawing.Point(120, 40);
			this.editNazov.Name = "editNazov";
			this.editNazov.Size = new System.Drawing.Size(208, 20);
			this.editNazov.TabIndex = 2;
			// 
			// editUlica
			// 
			this.editUlica.Location = new System.Drawing.Point(120, 72);
			this.editUlica.Name = "editUlica";
			this.editUlica.Size = new System.Drawing.Size(208, 20);
			this.editUlica.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Ulica:";
			// 
			// btnOKAndNew
			// 
			this.btnOKAndNew.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnOKAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOKAndNew.Image = ((System.Drawing.Image)(resources.GetObject("btnOKAndNew.Image")));
			this.btnOKAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOKAndNew.Location = new System.Drawing.Point(8, 328);
			this.btnOKAndNew.Name = "btnOKAndNew";
			this.btnOKAndNew.Size = new System.Drawing.Size(104, 24);
			this.btnOKAndNew.TabIndex = 25;
			this.btnOKAndNew.Text = "Ok a &Nový";
			this.btnOKAndNew.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(328, 328);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 30;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(432, 328);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 31;
			this.btnCancel.Text = "&Zrušiť";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// editPSC
			// 
			this.editPSC.Location = new System.Drawing.Point(120, 96);
			this.editPSC.Name = "editPSC";
			this.editPSC.Size = new System.Drawing.Size(56, 20);
			this.editPSC.TabIndex = 11;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 10;
			this.label3.Text = "PSČ:";
			// 
			// EditMesto
			// 
			this.EditMesto.Location = new System.Drawing.Point(120, 120);
			this.EditMesto.Name = "EditMesto";
			this.EditMesto.Size = new System.Drawing.Size(136, 20);
			this.EditMesto.TabIndex = 13;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "Mesto:";
			// 
			// editKontakt
			// 
			this.editKontakt.Location = new System.Drawing.Point(120, 160);
			this.editKontakt.Name = "editKontakt";
			this.editKontakt.Size = new System.Drawing.Size(208, 20);
			this.editKontakt.TabIndex = 15;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "Kontakt:";
			// 
			// editTel1
			// 
			this.editTel1.Location = new System.Drawing.Point(120, 192);
			this.editTel1.Name = "editTel1";
			this.editTel1.Size = new System.Drawing.Size(136, 20);
			this.editTel1.TabIndex = 17;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(24, 192);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "Telefón 1:";
			// 
			// editTel2
			// 
			this.editTel2.Location = new System.Drawing.Point(120, 216);
			this.editTel2.Name = "editTel2";
			this.editTel2.Size = new System.Drawing.Size(136, 20);
			this.editTel2.TabIndex = 19;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(24, 216);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.TabIndex = 18;
			this.label7.Text = "Telefón 2:";
			// 
			// editPoznamka
			// 
			this.editPoznamka.Location = new System.Drawing.Point(120, 288);
			this.editPoznamka.Name = "editPoznamka";
			this.editPoznamka.Size = new System.Drawing.Size(400, 20);
			this.editPoznamka.TabIndex = 23;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 288);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 22;
			this.label8.Text = "Poznámka:";
			// 
			// editZameranie
			// 
			this.editZameranie.Location = new System.Drawing.Point(120, 256);
			this.editZameranie.Name = "editZameranie";
			this.editZameranie.Size = new System.Drawing.Size(208, 20);
			this.editZameranie.TabIndex = 21;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(24, 256);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 16);
			this.label9.TabIndex = 20;
			this.label9.Text = "Zameranie:";
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(224, 328);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 24);
			this.btnNext.TabIndex = 29;
			this.btnNext.Text = "Ď&alšia";
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// btnPrev
			// 
			this.btnPrev.BackColor = System.Drawing.Color.FromArgb(233, 238, 252);
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(120, 328);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(96, 24);
			this.btnPrev.TabIndex = 28;
			this.btnPrev.Text = "&Predch.";
			this.btnPrev.UseVisualStyleBackColor = false;
			// 
			// labelTyp
			// 
			this.labelTyp.Location = new System.Drawing.Point(24, 15);
			this.labelTyp.Name = "labelTyp";
			this.labelTyp.Size = new System.Drawing.Size(88, 16);
			this.labelTyp.TabIndex = 32;
			this.labelTyp.Text = "Typ:";
			// 
			// comboTyp
			// 
			this.comboTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTyp.FormattingEnabled = true;
			this.comboTyp.Location = new System.Drawing.Point(120, 13);
			this.comboTyp.Name = "comboTyp";
			this.comboTyp.Size = new System.Drawing.Size(208, 21);
			this.comboTyp.TabIndex = 1;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomoc.Location = new System.Drawing.Point(432, 13);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(88, 21);
			this.linkPomoc.TabIndex = 33;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// frmFirma
			// 
			this.BackColor = System.Drawing.Color.FromArgb(249, 249, 255);
			this.ClientSize = new System.Drawing.Size(538, 368);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.comboTyp);
			this.Controls.Add(this.labelTyp);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.editPoznamka);
			this.Controls.Add(this.editZameranie);
			this.Controls.Add(this.editTel2);
			this.Controls.Add(this.editTel1);
			this.Controls.Add(this.editKontakt);
			this.Controls.Add(this.EditMesto);
			this.Controls.Add(this.editPSC);
			this.Controls.Add(this.editUlica);
			this.Controls.Add(this.editNazov);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnOKAndNew);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "frmFirma";
			this.Text = "Firma";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Built lazily and shared by every instance, so all dialogs read the same
		/// type-code-to-text table.
		/// </summary>
		private static Hashtable m_firmaT2T;


		public static Hashtable GetFirmatTyp2Text()
		{
			if(m_firmaT2T != null)
			{
				return m_firmaT2T;
			}
			Hashtable hash = new Hashtable();
			hash.Add( 1, "Firma" );
			hash.Add( 2, "Lekár / poradňa" );
			hash.Add( 3, "Internát" );
			m_firmaT2T = hash;
			return hash;
		}


		/// <summary>
		/// Item position equals type code, with a blank item for code 0 at index 0. SetBindings
		/// depends on this when it uses p_typ directly as SelectedIndex.
		/// </summary>
		public static void FillComboFirmaTyp( ComboBox combo )
		{
			Hashtable hash = GetFirmatTyp2Text();
			combo.BeginUpdate();
			combo.Items.Clear();
			combo.Items.Add(new ComboItem( 0, "" ) );
			combo.Items.Add(new ComboItem( 1, (string) hash[ 1 ] ) );
			combo.Items.Add(new ComboItem( 2, (string) hash[ 2 ] ) );
			combo.Items.Add(new ComboItem( 3, (string) hash[ 3 ] ) );
			combo.EndUpdate();
		}


		/// <summary>
		/// The m_bWasInit guard keeps repeated calls from refilling the combo.
		/// </summary>
		public override void SetBindings()
		{
			if(!m_bWasInit)
			{
				FillComboFirmaTyp( comboTyp );
				m_bWasInit = true;
			}

			BindText( editNazov, "p_nazov" );
			BindText( editUlica, "p_ulica" );
			BindText( editPSC, "p_psc" );
			BindText( EditMesto, "p_mesto" );
			BindText( editKontakt, "p_kontakt" );
			BindText( editTel1, "p_tel1" );
			BindText( editTel2, "p_tel2" );
			BindText( editPoznamka, "p_poznamka" );
			BindText( editZameranie, "p_zameranie" );

			if( m_DataRow[ "p_typ" ] != DBNull.Value )
			{
				// For example, p_typ 2 selects index 2, "Lekár / poradňa". A value of 4 or more
				// leaves the current selection unchanged. The cast needs the column to hold a
				// boxed int.
				int intTyp = (int) m_DataRow[ "p_typ" ];
				if(intTyp < comboTyp.Items.Count )
				{
					comboTyp.SelectedIndex = intTyp;
				}
			}
			else
			{
				comboTyp.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// The type combo has no data binding, so only the text boxes are cleared.
		/// </summary>
		public override void ClearBindings()
		{
			editNazov.DataBindings.Clear();
			editNazov.DataBindings.Clear();
			editUlica.DataBindings.Clear();
			editPSC.DataBindings.Clear();
			EditMesto.DataBindings.Clear();
			editKontakt.DataBindings.Clear();
			editTel1.DataBindings.Clear();
			editTel2.DataBindings.Clear();
			editPoznamka.DataBindings.Clear();
			editZameranie.DataBindings.Clear();
		}

		public override void SetIDs()
		{
			m_DataRow[ "FirmaID" ] = m_Form.m_DataManag.GetNewID();
		}

		/// <summary>
		/// A name that is null, DBNull or empty blocks the save and moves focus to the name box. A
		/// name of only spaces passes. With no type selected, p_typ is stored as 0, the same code
		/// as the blank item.
		/// </summary>
		public override bool ValidateControlsEx()
		{
			bool bProblem = false;
			object objNazov = m_DataRow[ "p_nazov" ];
			if(ReferenceEquals(objNazov, null) || DBNull.Value.Equals(objNazov) || ((string)objNazov).Equals(""))
			{
				bProblem = true;
			}
			if( bProblem )
			{
				evberaMessageBox.Show( this, "Názov firmy je povinný údaj.", "evbeRa Agenda - Oznam" );
				editNazov.Select();
				return false;
			}

			if ( comboTyp.SelectedIndex < 0 )
			{
				m_DataRow[ "p_typ" ] = 0;
			}
			else
			{
				m_DataRow[ "p_typ" ] = ((ComboItem)comboTyp.SelectedItem).mValue;
			}

			return true;
		}

		/// <summary>
		/// Opens the help page through Tools with a fixed page number.
		/// </summary>
		private void linkPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg(1417);
		}
	}
}
