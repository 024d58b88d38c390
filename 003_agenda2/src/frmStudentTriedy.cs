/*
 * Lists and edits which classes one student belongs to in the current year. Each membership is its
 * own Student row with the same StudentID and YearID, told apart by Kopia. UpdateList rebuilds the
 * list from those rows and tags each item with its Kopia. Adding a class either fills the TriedaID
 * of a sole classless row or clones the first row into a new Kopia along with its related rows.
 * Removing deletes one Kopia and its dependent data. Either change sets m_bolaVaznaZmena, which
 * relaxes the OK check and alters the OK text; VybranaKopia and BolaVaznaZmena expose the outcome.
 */
#region using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Janus.Windows.GridEX;
#endregion

namespace agenda2
{
	public class frmStudentTriedy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listTriedy;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboTrieda;
		private System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.Button btnPridatTriedu;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components;
		private MainForm					m_Form;
		private System.Windows.Forms.Button btnZmazatTriedu;
		private System.Windows.Forms.GroupBox groupBoxPridat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxVymazat;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkPomoc;
		/// <summary>
		/// Every Student query here pairs this ID with m_Form.m_CurrentYear, while the
		/// StudentGlobal query uses this ID alone.
		/// </summary>
		private int							m_StudentID;
		/// <summary>
		/// Set by any add or delete; once true, OK no longer needs a selection and its text becomes
		/// plain OK.
		/// </summary>
		private bool						m_bolaVaznaZmena;
		/// <summary>
		/// Kopia of the item selected when OK was pressed, or -1 when OK closed with nothing
		/// selected.
		/// </summary>
		private int							m_vybranaKopia = -1;

		public frmStudentTriedy( MainForm aForm, int StudentID )
		{
			m_Form = aForm;
			m_StudentID = StudentID;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnPridatTriedu.BackColor = AgendaDialog.FarbaDialogButton;
			btnZmazatTriedu.BackColor = AgendaDialog.FarbaDialogButton;
			// comboTrieda is filled by the data manager, and btnPridatTriedu_Click later casts its
			// Value straight to an int TriedaID.
			m_Form.m_DataManag.FillCombo("", "cbTrieda", comboTrieda );
			
			listTriedy.Columns.Add( "Trieda", 100, HorizontalAlignment.Left );
			listTriedy.Columns.Add( "Kat.č.", 60, HorizontalAlignment.Left );
			listTriedy.Columns.Add( "Ročník", 60, HorizontalAlignment.Left );
			listTriedy.Columns.Add( "Rok dochádzky", 60, HorizontalAlignment.Left );

			UpdateList();
		}

		private void UpdateList()
		{
			listTriedy.Items.Clear();
			
			MainDataSet.StudentDataTable table = m_Form.GetDataSet().Student;
			// Rows come sorted by Kopia, so list order follows Kopia, and each item's Tag keeps
			// that Kopia for OK and delete.
			MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])
								table.Select( "StudentID=" + m_StudentID + " and YearID=" + m_Form.m_CurrentYear, "Kopia");
			foreach( MainDataSet.StudentRow sr in rows )
			{
				// This placeholder is compared as text in listTriedy_SelectedIndexChanged, so both
				// strings must stay identical.
				string trida = "nezadaná";
				MainDataSet.TriedaRow tr = null;
				if ( !sr.IsTriedaIDNull() )
				{
					tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID( sr.TriedaID, sr.YearID );
				}
				if ( tr != null )
				{
					trida = tr["Meno"].ToString();
				}
				
				ListViewItem lvi = listTriedy.Items.Add( trida );
				lvi.Tag = sr.Kopia;
				lvi.SubItems.Add( sr.Isp_cislo_kataloguNull() ? "nezadané" : sr["p_cislo_katalogu"].ToString() );

				// The student's own value wins unless it is null or 0, in which case the class
				// value is used, and -1 means neither has one. For example, a student value of 0
				// with a class value of 3 gives 3.
				int rociknum = -1;
				if ( sr.Isp_rocnikNull() || sr.p_rocnik == 0 )
				{
					if ( tr != null && !tr.Isp_rocnikNull() )
					{
						rociknum = tr.p_rocnik;
					}
				}
				else
				{
					rociknum = sr.p_rocnik;
				}
				lvi.SubItems.Add( (rociknum == -1) ? "nezadaný" : DataProp.GetRokDochadzkyString(rociknum) );

				int rocnum = -1;
				if ( sr.Isp_rok_dochadzkyNull() || sr.p_rok_dochadzky == 0 )
				{
					if ( tr != null && !tr.Isp_rok_dochadzkyNull() )
					{
						rocnum = tr.p_rok_dochadzky;
					}
				}
				else
				{
					rocnum = sr.p_rok_dochadzky;
				}
				lvi.SubItems.Add( (rocnum == -1) ? "nezadaný" : DataProp.GetRokDochadzkyString(rocnum) );
			}
			// Items.Clear dropped the selection, so this resets the OK text to its no-selection
			// form, or to plain OK after a change.
			listTriedy_SelectedIndexChanged(null,null);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				AgendaDialog.DisposeCombo( comboTrieda );
				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				// Detaches the handlers attached in InitializeComponent.
				listTriedy.SelectedIndexChanged -= new System.EventHandler(this.listTriedy_SelectedIndexChanged);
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
			Janus.Windows.GridEX.GridEXLayout comboTrieda_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.listTriedy = new System.Windows.Forms.ListView();
			this.comboTrieda = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.labelHeader = new System.Windows.Forms.Label();
			this.btnPridatTriedu = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnZmazatTriedu = new System.Windows.Forms.Button();
			this.groupBoxPridat = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxVymazat = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.groupBoxPridat.SuspendLayout();
			this.groupBoxVymazat.SuspendLayout();
			this.SuspendLayout();
			// 
			// listTriedy
			// 
			this.listTriedy.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.listTriedy.FullRowSelect = true;
			this.listTriedy.Location = new System.Drawing.Point(16, 32);
			this.listTriedy.MultiSelect = false;
			this.listTriedy.Name = "listTriedy";
			this.listTriedy.Size = new System.Drawing.Size(448, 120);
			this.listTriedy.TabIndex = 0;
			this.listTriedy.View = System.Windows.Forms.View.Details;
			this.listTriedy.SelectedIndexChanged += new System.EventHandler(this.listTriedy_SelectedIndexChanged);
			// 
			// comboTrieda
			// 
			this.comboTrieda.BackColor = System.Drawing.SystemColors.Window;
			this.comboTrieda.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			comboTrieda_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
				"ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><" +
				"/GridEXLayoutData>";
			this.comboTrieda.DesignTimeLayout = comboTrieda_DesignTimeLayout;
			this.comboTrieda.DisplayMember = "";
			this.comboTrieda.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboTrieda.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.comboTrieda.Location = new System.Drawing.Point(80, 16);
			this.comboTrieda.Name = "comboTrieda";
			this.comboTrieda.Size = new System.Drawing.Size(136, 20);
			this.comboTrieda.TabIndex = 4;
			this.comboTrieda.ValueMember = "";
			// 
			// labelHeader
			// 
			this.labelHeader.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.labelHeader.Location = new System.Drawing.Point(16, 8);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(384, 23);
			this.labelHeader.TabIndex = 5;
			this.labelHeader.Text = "Žiak môže zároveň patriť do viacerých tried:";
			// 
			// btnPridatTriedu
			// 
			this.btnPridatTriedu.Location = new System.Drawing.Point(8, 40);
			this.btnPridatTriedu.Name = "btnPridatTriedu";
			this.btnPridatTriedu.Size = new System.Drawing.Size(208, 23);
			this.btnPridatTriedu.TabIndex = 7;
			this.btnPridatTriedu.Text = "Pridať žiaka do vybranej triedy";
			this.btnPridatTriedu.Click += new System.EventHandler(this.btnPridatTriedu_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(16, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(352, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "&OK, otvoriť kartu vybraného žiaka";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.Location = new System.Drawing.Point(386, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Zrušiť";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnZmazatTriedu
			// 
			this.btnZmazatTriedu.Location = new System.Drawing.Point(8, 40);
			this.btnZmazatTriedu.Name = "btnZmazatTriedu";
			this.btnZmazatTriedu.Size = new System.Drawing.Size(200, 23);
			this.btnZmazatTriedu.TabIndex = 10;
			this.btnZmazatTriedu.Text = "Zmazať príslušnosť žiaka do triedy";
			this.btnZmazatTriedu.Click += new System.EventHandler(this.btnZmazatTriedu_Click);
			// 
			// groupBoxPridat
			// 
			this.groupBoxPridat.Controls.Add(this.label1);
			this.groupBoxPridat.Controls.Add(this.btnPridatTriedu);
			this.groupBoxPridat.Controls.Add(this.comboTrieda);
			this.groupBoxPridat.Location = new System.Drawing.Point(16, 168);
			this.groupBoxPridat.Name = "groupBoxPridat";
			this.groupBoxPridat.Size = new System.Drawing.Size(224, 72);
			this.groupBoxPridat.TabIndex = 11;
			this.groupBoxPridat.TabStop = false;
			this.groupBoxPridat.Text = "Pridať žiakovi triedu";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "Trieda:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxVymazat
			// 
			this.groupBoxVymazat.Controls.Add(this.label2);
			this.groupBoxVymazat.Controls.Add(this.btnZmazatTriedu);
			this.groupBoxVymazat.Location = new System.Drawing.Point(248, 168);
			this.groupBoxVymazat.Name = "groupBoxVymazat";
			this.groupBoxVymazat.Size = new System.Drawing.Size(216, 72);
			this.groupBoxVymazat.TabIndex = 12;
			this.groupBoxVymazat.TabStop = false;
			this.groupBoxVymazat.Text = "Vymazať žiakovi triedu";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(192, 23);
			this.label2.TabIndex = 11;
			this.label2.Text = "Zvoľte triedu v hornom zozname.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Location = new System.Drawing.Point(408, 8);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(56, 16);
			this.linkPomoc.TabIndex = 13;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// frmStudentTriedy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(482, 292);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.groupBoxVymazat);
			this.Controls.Add(this.groupBoxPridat);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.labelHeader);
			this.Controls.Add(this.listTriedy);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStudentTriedy";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Triedy, do ktorých žiak patrí";
			this.groupBoxPridat.ResumeLayout(false);
			this.groupBoxVymazat.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public int VybranaKopia
		{
			get { return m_vybranaKopia; }
		}
		public bool BolaVaznaZmena
		{
			get { return m_bolaVaznaZmena; }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With no change made, exactly one row must be picked; after a change, OK closes even
			// with nothing selected.
			if ( !BolaVaznaZmena && ( listTriedy.SelectedItems.Count != 1 ) )
			{
				evberaMessageBox.Show( this,
				"Vyberte pre žiaka triedu, pre ktorú chcete zadávať žiakovi údaje.",
				"evbeRa Agenda - Oznam", MessageBoxIcon.Information );
				return;
			}

			if ( listTriedy.SelectedItems.Count == 1 )
			{
				m_vybranaKopia = (int)listTriedy.SelectedItems[0].Tag;
			}
			
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		private void btnPridatTriedu_Click(object sender, System.EventArgs e)
		{
			// Value is null or DBNull when no class is picked; otherwise it is cast directly to
			// int.
			if ( ( comboTrieda.Value == null ) || ( comboTrieda.Value == DBNull.Value ) )
			{
				evberaMessageBox.Show( this,
				"Najskôr treba vybrať triedu.", "evbeRa Agenda - Oznam" );
				comboTrieda.Select();
				return;
			}
			int TriedaID = (int)comboTrieda.Value;
			
			MainTools.Tools.EvidujRunLog("StudentTriedy::PridatTriedu: " + m_StudentID  + "#" + TriedaID );

			// takýto žiak mô¾e by» (z nie príliš logických dôvodov) v jednom ro~níku v tej istej triede nieko¾kokrát;
			//pritom v iných ro~níkoch mô¾e by» v inej triede
			// uprednostni sa pri priradeni triedy do triedy, kde ma trieda TriedaID==null - TriedaID sa 
			//pri takom zazname doplni
			bool uz_je = false;
			// Ends as the highest Kopia found across this year's Student rows and all
			// StudentGlobal rows, so the new copy gets one more. For example, Student Kopias 1 and
			// 2 with StudentGlobal up to 3 give 4.
			int vyskyty = 0;
			MainDataSet.StudentDataTable table = m_Form.GetDataSet().Student;
			MainDataSet.StudentRow[] srs = (MainDataSet.StudentRow[])
				table.Select( "StudentID=" + m_StudentID + " and YearID=" +
					m_Form.m_CurrentYear, "Kopia");
			// At least one row is needed because a new copy is cloned from srs[0].
			if ( srs.Length == 0 )
			{
				MainTools.Tools.EvidujRunLog("frmStudentTriedy::pridatTriedu, srs.Length==0" );
				evberaMessageBox.Show( this,
					"Žiak nemá v aktuálnom roku záznam, triedu nie je možné pridať.",
					"evbeRa Agenda - Oznam" );
				return;
			}
			
			foreach( MainDataSet.StudentRow sr in srs )
			{
				int kopia = sr.Kopia;
				vyskyty = Math.Max( kopia, vyskyty );

				// The same class already on any row of this year ends the click with no change.
				if ( !sr.IsTriedaIDNull() && ( sr.TriedaID == TriedaID ) )
				{
					evberaMessageBox.Show( this,
						"Žiak už má túto triedu priradenú", 
						"evbeRa Agenda - Oznam" );
					return;
				}
				
				// A classless row is reused only when it is the only row. With two or more rows, a
				// new copy is added even if one of them has no class.
				if ( sr.IsTriedaIDNull() && ( srs.Length==1 ) )
				{
					m_bolaVaznaZmena = true;
					sr.TriedaID = TriedaID;
					uz_je= true;
					m_Form.m_DataManag.UpdateDataRowSimple( sr, "Student");
					break;
				}
			}
			MainDataSet.StudentGlobalRow[] gs = (MainDataSet.StudentGlobalRow[])
				m_Form.GetDataSet().StudentGlobal.Select( "StudentID=" + m_StudentID, "Kopia" );
			foreach( MainDataSet.StudentGlobalRow sr in gs )
			{
				int kopia = sr.Kopia;
				vyskyty = Math.Max( kopia, vyskyty );
			}
			if ( !uz_je )
			{
				m_bolaVaznaZmena = true;
				// The lowest Kopia row serves as the template for the clone.
				MainDataSet.StudentRow origRow = srs[0];
			
				vyskyty++;
				// pridanie data row
				MainDataSet.StudentRow newRow = m_Form.GetDataSet().Student.NewStudentRow();

				newRow.StudentID = origRow.StudentID;
				newRow.YearID = origRow.YearID;
				newRow.Kopia = vyskyty;
				newRow.TriedaID = TriedaID;

				// KopirujDoKopie fills newRow from origRow only after the key fields and TriedaID
				// are set.
				m_Form.m_DataManag.KopirujDoKopie( origRow,  newRow, false );
				m_Form.GetDataSet().Student.AddStudentRow(newRow);
			
				m_Form.m_DataManag.UpdateDataRowSimple( newRow, "Student");
			
			
				// The related StudentExtra, StudentRIS and StudentGlobal rows of the template go
				// to KopirujDoOstatnychKopii. A row keyed by the new Kopia is then added through
				// AddStudentVysvedcenieRow.
				m_Form.m_DataManag.KopirujDoOstatnychKopii( 
					m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia( origRow.StudentID, origRow.YearID, origRow.Kopia ), true );
				m_Form.m_DataManag.KopirujDoOstatnychKopii(
					m_Form.GetDataSet().StudentRIS.FindByStudentIDYearIDKopia( origRow.StudentID, origRow.YearID, origRow.Kopia ), true );
			
				m_Form.m_DataManag.KopirujDoOstatnychKopii( 
					m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia( origRow.StudentID, origRow.Kopia), true );
			
				m_Form.m_DataManag.AddStudentVysvedcenieRow( newRow.StudentID, newRow.YearID, newRow.Kopia, true );
			}

			UpdateList();
		}

		private void btnZmazatTriedu_Click(object sender, System.EventArgs e)
		{
			if ( listTriedy.SelectedItems.Count != 1 )
			{
				evberaMessageBox.Show( this,
				"Vyberte v zozname triedu, z ktorej chcete žiaka vyňať.",
				"evbeRa Agenda - Oznam", MessageBoxIcon.Information );
				listTriedy.Select();
				return;
			}

			// The list holds exactly this year's rows, so a count of 1 means the last one, which
			// cannot be removed here.
			if ( listTriedy.Items.Count == 1 )
			{
				evberaMessageBox.Show( this,
				"Vybraný žiak musí byť evidovaný aspoň jeden krát. Ak chcete úplne odstrániť žiaka, urobte tak v hlavnom zozname kliknutím na tlačidlo Zmaž.",
				"evbeRa Agenda - Oznam", MessageBoxIcon.Information );
				return;
			}

			int kopia = (int)listTriedy.SelectedItems[0].Tag;

			MainTools.Tools.EvidujRunLog("StudentTriedy::ZmazatKopiu: " + m_StudentID  + "#" + kopia );

			// Looked up by StudentID, the current year and the Kopia stored in the item's Tag.
			MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia( m_StudentID, m_Form.m_CurrentYear, kopia);
		
			string studentname = m_Form.m_DataFormat.GetStudentNameFull( sr, true );

			string voc = null;
			if ( !sr.IsTriedaIDNull() )
			{
				MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
				if ( tr != null )
					voc = tr[ "Meno"].ToString();
			}

			// The question names the class only when the row has a TriedaID that still resolves to
			// a Trieda row.
			string message = "Chcete vymazať tento výskyt žiaka?";
			if (voc != null)
				message = "Chcete vymazať príslušnosť žiaka do triedy " + voc + "?";

			// Only Yes continues; No and Cancel both abort.
			if ( DialogResult.Yes != evberaMessageBox.Show( this,
				message,
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) )
				return;

			m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
			// Data dependent on this Kopia is removed first, then the Student row is deleted and
			// pushed through UpdateDataRowSimple.
			m_Form.m_DataManag.FillVysvedcenieStudent( sr.StudentID );
			m_Form.m_DataManag.DeleteVysvedcenie(sr.StudentID, sr.Kopia);
			m_Form.m_DataManag.DeleteStudentExtra( sr.StudentID, sr.Kopia );
			m_Form.m_DataManag.DeleteStudentRIS( sr.StudentID, sr.Kopia );
			
			sr.Delete();
			m_Form.m_DataManag.UpdateDataRowSimple( sr, "Student");

			m_bolaVaznaZmena = true;
			UpdateList();
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MainTools.Tools.UkazStrankuPomocSkolyOrg( 1044 );
		}

		private void listTriedy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Gives plain OK after any change. Otherwise the text names the selected class, unless
			// the item shows the placeholder, in which case the default text stays.
			string str="&OK, otvoriť kartu vybraného žiaka";
			if ( this.BolaVaznaZmena )
				str="&OK";
			else if ( listTriedy.SelectedItems.Count == 1 )
			{
				string trieda = listTriedy.SelectedItems[0].SubItems[ 0 ].Text;
				if ( trieda != "nezadaná" )
				{
					str = "&OK, otvoriť kartu žiaka v triede " + trieda;
				}
			}
			btnOK.Text = str;
		}
	}
}
