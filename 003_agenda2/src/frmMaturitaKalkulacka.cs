/*
 * Shows a dialog where the user picks points for each exam task from up to six drop-down lists,
 * sees a running total and percentage, and writes the picks back to a data row. The constructor
 * sets each row's point range, labels and target column from the fixed evaluation year and the
 * subject code in typ, fills the lists, and computes the totals once. Any later list or checkbox
 * change calls Prepocitaj again. For code 2 the total is summed here; for other codes the joined
 * point IDs go to MaturitaCudziJazykHodnotenie. After the dialog closes, callers read the result
 * through AcceptData or SaveData, which give DBNull when the delete button was used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	public class frmMaturitaKalkulacka : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.CheckBox checkPoruchyUcenia;
		private System.ComponentModel.Container components;
		/// <summary>
		/// True only while the constructor fills the lists. Setting SelectedIndex fires
		/// combo_SelectedIndexChanged, and Prepocitaj would then read SelectedItem on rows that
		/// have no selection yet, so both handlers return early while this is set.
		/// </summary>
		private bool m_bInitializing;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox combo1;
		private System.Windows.Forms.ComboBox combo2;
		private System.Windows.Forms.ComboBox combo3;
		private System.Windows.Forms.ComboBox combo4;
		private System.Windows.Forms.ComboBox combo5;
		private System.Windows.Forms.ComboBox combo6;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textSpolu;
		/// <summary>
		/// Supplies the current year for the evaluation object in Prepocitaj; it may be null, and
		/// then 2014 is used.
		/// </summary>
		private controlTabMaturita m_maturitaControl;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textPercent;
		private System.Windows.Forms.TextBox percent1;
		private System.Windows.Forms.TextBox percent2;
		private System.Windows.Forms.TextBox percent3;
		private System.Windows.Forms.TextBox percent4;
		private System.Windows.Forms.TextBox percent5;
		private System.Windows.Forms.TextBox percent6;
		
		/// <summary>
		/// Static and set to 2009, so the constructor always takes the "&gt;= 2007" branch and
		/// GetValue takes its "&gt;= 2006" branch; the 2005 and 2006 branches do not run with this
		/// value.
		/// </summary>
		private static int m_hodnotenieRoku = 2009; // zakal. rocnika 2009/2010

		/// <summary>
		/// Set only by btnVymazat_Click; SaveData then returns DBNull and AcceptData clears the
		/// data column instead of writing points.
		/// </summary>
		private bool m_bVymazane;

		/// <summary>
		/// Number of leading rows that are filled and shown; it stays 6 for a subject code that no
		/// switch case matches.
		/// </summary>
		private int nCombos = 6;
		private int m_typ;

		/// <summary>
		/// Index-aligned arrays built in the constructor, so row i uses combos[i], labels[i] and
		/// percents[i] together.
		/// </summary>
		private System.Windows.Forms.ComboBox[] combos;
		private System.Windows.Forms.TextBox[] percents;
		private System.Windows.Forms.Label[] labels;
		/// <summary>
		/// Row column that AcceptData writes; each case of the constructor's switch sets it from
		/// the subject code.
		/// </summary>
		private string dataCol;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Per-row upper and lower point limits that bound the items put in each list; the
		/// constructor replaces both arrays for the year in force.
		/// </summary>
		private int[] maxbody = new int[]{5, 5, 5, 5, 5, 5};
		private int[] minbody = new int[6];
		/// <summary>
		/// When true, lists step by 0.5 instead of 1; only the code-2 case sets it.
		/// </summary>
		private bool polbody;

		

		private System.Windows.Forms.Label labelAlert;
		private System.Windows.Forms.Label labelPercenta;
		private System.Windows.Forms.Button btnVymazat;

		public frmMaturitaKalkulacka(controlTabMaturita maturitaControl, int typ)
		{
			//
			// Required for Windows Form Designer support
			//
			m_maturitaControl = maturitaControl;

			m_typ = typ;
			m_bInitializing = true;
			// Must run before the arrays below are built, because it creates the controls they
			// reference.
			InitializeComponent();
			
			this.combos = new ComboBox[]
				{
					this.combo1,
					this.combo2,
					this.combo3,
					this.combo4,
					this.combo5,
					this.combo6,
				};
			this.labels = new Label[]
				{
					this.label1,
					this.label2,
					this.label3,
					this.label4,
					this.label5,
					this.label6,
				};
			this.percents = new TextBox[]
				{
					this.percent1,
					this.percent2,
					this.percent3,
					this.percent4,
					this.percent5,
					this.percent6,
				};

			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnClose.BackColor = AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnVymazat.BackColor = AgendaDialog.FarbaDialogButton;
						
			label1.Text = "Obsah a dĺžka textu:";				
			label2.Text = "Členenie a stavba textu:";	
			label3.Text = "Gramatika:";
			label4.Text = "Slovná Zásoba:";
			label5.Text = "Penalizácia:";	

			// With the year at 2009 the learning-difficulty checkbox is hidden, so AcceptData does
			// not write p_porucha.
			if ( m_hodnotenieRoku >= 2009 )
			{
				// v roku 2009 uz zakazuju porucyh ucena
				checkPoruchyUcenia.Visible = false;
			}

			// 2009 NOVE Hodnotenie !!!
			if ( m_hodnotenieRoku >= 2007 )
			{
				// 2007 je podobny ako 2009 az na to, ze looser maju o 2 body lepsie...
				// penalizacia je od -2 bodom a hodnotenie je ako v r 2009
				minbody = new int[]{0,0,0,0, -2, 0};

				// Index 4 now runs from -2 to 0, which matches the fifth row labelled as a penalty
				// for five-row subjects: its list holds -2, -1 and 0.
				maxbody = new int[]{5, 5, 5, 5, 0, 0};

				// matematika - všetky úlohy sú z matematiky, takže vždy rovnaké otázky
				switch(m_typ)
				{
						//PREDMETY 2009
					case (2/*MATEMATIKA*/):
						this.Text += "Matematika";
						nCombos = 6;
						dataCol = "p_matematika";
						label1.Text = "Úloha 1:";				
						label2.Text = "Úloha 2:";	
						label3.Text = "Úloha 3:";
						label4.Text = "Úloha 4:";
						label5.Text = "Úloha 5a:";	
						label6.Text = "Úloha 5b:";	
						// Math replaces the upper limits but keeps the lower limits set above.
						maxbody[0] = 3;
						maxbody[1] = 3;
						maxbody[2] = 4;
						maxbody[3] = 5;
						maxbody[4] = 5;
						maxbody[5] = 5;

						polbody = true;
						break;	

						// jazyky okrem slovaka - totoznej 2007 a 2009 -> prăsne body
					case (3 /*AJ_MATEMATIKA*/):
						this.Text += "Anglický jazyk";
						nCombos = 5;
						dataCol = "p_ang";
						break;
					case (4 /*NJ_MATEMATIKA*/):
						this.Text += "Nemecký jazyk";
						nCombos = 5;
						dataCol = "p_nem";
						break;
					case (5 /*RJ_MATEMATIKA*/):
						this.Text += "Ruský jazyk";
						nCombos = 5;
						dataCol = "p_rus";
						break;
					case (6 /*FJ_MATEMATIKA*/):
						this.Text += "Francúzsky jazyk";
						nCombos = 5;
						dataCol = "p_fra";
						break;
					case (7 /*MJ_MATEMATIKA*/):
						this.Text += "Španielsky jazyk";
						dataCol = "p_spa";
						nCombos = 5;
						break;
					case (12/*TJ_TALIANSKY*/):
						this.Text += "Taliansky jazyk";
						dataCol = "p_tal";
						nCombos = 5;
						break;
					default:	
						break;
				}// end switch
			
			}// end ak hodnotenieRoku >= 2007
			else
			if ( m_hodnotenieRoku == 2006 )
			{
				maxbody= new int[]{5,5,5,5,5,5};

				switch(m_typ)
				{
						// Matematika - 8 celkom, 9 deli 2
						// vsetky ulohy v matematika so su v matematike
					case (2/*MATEMATIKA*/):
						this.Text += "Matematika";
						nCombos = 6;
						dataCol = "p_matematika";
						label1.Text = "Úloha 1:";				
						label2.Text = "Úloha 2:";	
						label3.Text = "Úloha 3:";
						label4.Text = "Úloha 4:";
						label5.Text = "Úloha 5a:";	
						label6.Text = "Úloha 5b:";	
						maxbody[0] = 3;
						maxbody[1] = 3;
						maxbody[2] = 4;
						maxbody[3] = 5;
						maxbody[4] = 5;
						maxbody[5] = 5;

						polbody = true;
						break;	

						// CJ 2006 ked pride 8 s porucha -> 8*5=40 mozne, 20 deli 2 (same pre 9 uloh.)
					case (3 /*AJ_MATEMATIKA*/):
						this.Text += "Anglický jazyk";
						nCombos = 4;
						dataCol = "p_ang";
						break;
					case (4 /*NJ_MATEMATIKA*/):
						this.Text += "Nemecký jazyk";
						nCombos = 4;
						dataCol = "p_nem";
						break;
					case (5 /*RJ_MATEMATIKA*/):
						this.Text += "Ruský jazyk";
						nCombos = 4;
						dataCol = "p_rus";
						break;
					case (6 /*FJ_MATEMATIKA*/):
						this.Text += "Francúzsky jazyk";
						nCombos = 4;
						dataCol = "p_fra";
						break;
					case (7/* MJ_MATEMATIKA*/):
						this.Text += "Španielsky jazyk";
						dataCol = "p_spa";
						nCombos = 4;
						break;
					case (12/*TJ_TALIANSKY*/):
						this.Text += "Taliansky jazyk";
						dataCol= "p_tal";
						nCombos = 4;
						break;
					default:	
						break;
				}// end switch
			}// end ak hodnotenieRoku == 2006
			else
			if ( m_hodnotenieRoku == 2005 )
			{
				switch(m_typ)
				{
					case (2/*MATEMATIKA*/):
						this.Text += "Matematika";
						nCombos = 6;
						dataCol = "p_matematika";
						label1.Text = "Úloha 1:";				
						label2.Text = "Úloha 2:";	
						label3.Text = "Úloha 3:";
						label4.Text = "Úloha 4:";
						label5.Text = "Úloha 5a:";	
						label6.Text = "Úloha 5b:";	
						maxbody[0] = 3;
						maxbody[1] = 4;
						maxbody[2] = 4;
						maxbody[3] = 4;
						maxbody[4] = 5;
						maxbody[5] = 5;

						polbody = true;
						break;	
					case (3 /*AJ_MATEMATIKA*/ ):
						this.Text += "Anglický jazyk";
						nCombos = 4;
						dataCol = "p_ang";
						break;
					case (4 /*NJ_MATEMATIKA*/):
						this.Text += "Nemecký jazyk";
						nCombos = 4;
						dataCol = "p_nem";
						break;
					case (5 /*RJ_MATEMATIKA*/):
						this.Text += "Ruský jazyk";
						nCombos = 4;
						dataCol = "p_rus";
						break;
					case (6 /*FJ_MATEMATIKA*/):
						this.Text += "Francúzsky jazyk";
						nCombos = 4;
						dataCol = "p_fra";
						break;
					case (7/*MJ_MATEMATIKA*/):
						this.Text += "Španielsky jazyk";
						dataCol = "p_spa";
						nCombos = 4;
						label1.Text = "Vonkajšia forma:";	
						label2.Text = "Obsah a kompozícia:";	
						label3.Text = "Gramatika a lexikológia:";
						label4.Text = "Pravopis:";

						maxbody[0] = 4;
						maxbody[1] = 7;
						maxbody[2] = 6;
						maxbody[3] = 3;
						break;
					default:	
						break;
				}// end switch
			}// end ak hodnotenieRoku == 2005

			// Adds one item per step from minbody[i] to maxbody[i] and preselects the item whose
			// value is 0. Example: limits 0 to 3 with half steps give 0, 0.5 … 3 (7 items) with
			// index 0 selected; limits -2 to 0 give -2, -1, 0 with index 2 selected. Exact
			// comparison with 0 works because 0.5 steps are exact in a double.
			for( int i = 0; i < nCombos; i++ )
			{
				double col = (polbody?0.5:1.0);
				int def = 0;
				for(double j = minbody[i]; j <= maxbody[i]; j+= col )
				{
					if ( j == 0 )
						def = combos[i].Items.Count;
					// The ID is the raw value text and the display text is formatted with at most
					// one decimal; SetCombo and btnOK_Click match and parse against the ID.
					combos[i].Items.Add(new CBTypStr(""+j, String.Format("{0:0.#}", j)));
				}	
				combos[i].SelectedIndex = def;
			}
			
			// Rows past nCombos stay empty and are hidden.
			for( int i = nCombos; i < combos.Length; i++ )
			{
				labels[i].Visible = false;
				combos[i].Visible = false;
				percents[i].Visible = false;
			}
			

			// All per-row percentage boxes and their heading are hidden, even though Prepocitaj
			// still fills them for code 2.
			for( int i = 0; i < percents.Length; i++ )
				percents[i].Visible = false;
				
			labelPercenta.Visible = false;

			// Runs while m_bInitializing is still true, so the totals are shown as soon as the
			// dialog opens, without the change handlers reacting.
			Prepocitaj();

			m_bInitializing = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				for( int i = 0; i < combos.Length; i++ )
				{
					// Detaches the shared change handler from each list before the controls are
					// disposed.
					combos[i].SelectedIndexChanged -= new System.EventHandler(this.combo_SelectedIndexChanged);
				}
				
				AgendaDialog.DisposeControls(this.Controls);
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
			this.btnClose = new System.Windows.Forms.Button();
			this.checkPoruchyUcenia = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.combo1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.combo2 = new System.Windows.Forms.ComboBox();
			this.combo3 = new System.Windows.Forms.ComboBox();
			this.combo4 = new System.Windows.Forms.ComboBox();
			this.combo5 = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.combo6 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textSpolu = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.textPercent = new System.Windows.Forms.TextBox();
			this.labelPercenta = new System.Windows.Forms.Label();
			this.percent1 = new System.Windows.Forms.TextBox();
			this.percent2 = new System.Windows.Forms.TextBox();
			this.percent3 = new System.Windows.Forms.TextBox();
			this.percent4 = new System.Windows.Forms.TextBox();
			this.percent5 = new System.Windows.Forms.TextBox();
			this.percent6 = new System.Windows.Forms.TextBox();
			this.labelAlert = new System.Windows.Forms.Label();
			this.btnVymazat = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(400, 232);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 30;
			this.btnClose.Text = "&Zavrieť";
			// 
			// checkPoruchyUcenia
			// 
			this.checkPoruchyUcenia.Location = new System.Drawing.Point(16, 8);
			this.checkPoruchyUcenia.Name = "checkPoruchyUcenia";
			this.checkPoruchyUcenia.Size = new System.Drawing.Size(200, 24);
			this.checkPoruchyUcenia.TabIndex = 2;
			this.checkPoruchyUcenia.Text = "Žiak s poruchami učenia";
			this.checkPoruchyUcenia.CheckedChanged += new System.EventHandler(this.checkPoruchyUcenia_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 24);
			this.label1.TabIndex = 9;
			this.label1.Text = "1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// combo1
			// 
			this.combo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo1.Location = new System.Drawing.Point(208, 80);
			this.combo1.MaxDropDownItems = 20;
			this.combo1.Name = "combo1";
			this.combo1.Size = new System.Drawing.Size(80, 21);
			this.combo1.TabIndex = 4;
			this.combo1.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 24);
			this.label2.TabIndex = 11;
			this.label2.Text = "2";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 24);
			this.label3.TabIndex = 12;
			this.label3.Text = "3";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(48, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 24);
			this.label4.TabIndex = 13;
			this.label4.Text = "4";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(48, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 24);
			this.label5.TabIndex = 14;
			this.label5.Text = "5";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// combo2
			// 
			this.combo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo2.Location = new System.Drawing.Point(208, 104);
			this.combo2.MaxDropDownItems = 20;
			this.combo2.Name = "combo2";
			this.combo2.Size = new System.Drawing.Size(80, 21);
			this.combo2.TabIndex = 6;
			this.combo2.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// combo3
			// 
			this.combo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo3.Location = new System.Drawing.Point(208, 128);
			this.combo3.MaxDropDownItems = 20;
			this.combo3.Name = "combo3";
			this.combo3.Size = new System.Drawing.Size(80, 21);
			this.combo3.TabIndex = 8;
			this.combo3.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// combo4
			// 
			this.combo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo4.Location = new System.Drawing.Point(208, 152);
			this.combo4.MaxDropDownItems = 20;
			this.combo4.Name = "combo4";
			this.combo4.Size = new System.Drawing.Size(80, 21);
			this.combo4.TabIndex = 10;
			this.combo4.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// combo5
			// 
			this.combo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo5.Location = new System.Drawing.Point(208, 176);
			this.combo5.MaxDropDownItems = 20;
			this.combo5.Name = "combo5";
			this.combo5.Size = new System.Drawing.Size(80, 21);
			this.combo5.TabIndex = 12;
			this.combo5.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(208, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 16);
			this.label11.TabIndex = 22;
			this.label11.Text = "Body:";
			// 
			// combo6
			// 
			this.combo6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo6.Location = new System.Drawing.Point(208, 200);
			this.combo6.MaxDropDownItems = 20;
			this.combo6.Name = "combo6";
			this.combo6.Size = new System.Drawing.Size(80, 21);
			this.combo6.TabIndex = 23;
			this.combo6.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(48, 200);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(152, 24);
			this.label6.TabIndex = 24;
			this.label6.Text = "6";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textSpolu
			// 
			this.textSpolu.Location = new System.Drawing.Point(208, 232);
			this.textSpolu.Name = "textSpolu";
			this.textSpolu.ReadOnly = true;
			this.textSpolu.Size = new System.Drawing.Size(80, 20);
			this.textSpolu.TabIndex = 26;
			this.textSpolu.Text = "0";
			this.textSpolu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(400, 200);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 27;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(80, 232);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 24);
			this.label7.TabIndex = 31;
			this.label7.Text = "Spolu:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textPercent
			// 
			this.textPercent.Location = new System.Drawing.Point(296, 232);
			this.textPercent.Name = "textPercent";
			this.textPercent.ReadOnly = true;
			this.textPercent.Size = new System.Drawing.Size(72, 20);
			this.textPercent.TabIndex = 32;
			this.textPercent.Text = "0";
			this.textPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelPercenta
			// 
			this.labelPercenta.Location = new System.Drawing.Point(296, 56);
			this.labelPercenta.Name = "labelPercenta";
			this.labelPercenta.Size = new System.Drawing.Size(72, 16);
			this.labelPercenta.TabIndex = 33;
			this.labelPercenta.Text = "Percentá:";
			// 
			// percent1
			// 
			this.percent1.Location = new System.Drawing.Point(296, 80);
			this.percent1.Name = "percent1";
			this.percent1.ReadOnly = true;
			this.percent1.Size = new System.Drawing.Size(72, 20);
			this.percent1.TabIndex = 34;
			this.percent1.Text = "0";
			this.percent1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// percent2
			// 
			this.percent2.Location = new System.Drawing.Point(296, 104);
			this.percent2.Name = "percent2";
			this.percent2.ReadOnly = true;
			this.percent2.Size = new System.Drawing.Size(72, 20);
			this.percent2.TabIndex = 35;
			this.percent2.Text = "0";
			this.percent2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// percent3
			// 
			this.percent3.Location = new System.Drawing.Point(296, 128);
			this.percent3.Name = "percent3";
			this.percent3.ReadOnly = true;
			this.percent3.Size = new System.Drawing.Size(72, 20);
			this.percent3.TabIndex = 36;
			this.percent3.Text = "0";
			this.percent3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// percent4
			// 
			this.percent4.Location = new System.Drawing.Point(296, 152);
			this.percent4.Name = "percent4";
			this.percent4.ReadOnly = true;
			this.percent4.Size = new System.Drawing.Size(72, 20);
			this.percent4.TabIndex = 37;
			this.percent4.Text = "0";
			this.percent4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// percent5
			// 
			this.percent5.Location = new System.Drawing.Point(296, 176);
			this.percent5.Name = "percent5";
			this.percent5.ReadOnly = true;
			this.percent5.Size = new System.Drawing.Size(72, 20);
			this.percent5.TabIndex = 38;
			this.percent5.Text = "0";
			this.percent5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// percent6
			// 
			this.percent6.Location = new System.Drawing.Point(296, 200);
			this.percent6.Name = "percent6";
			this.percent6.ReadOnly = true;
			this.percent6.Size = new System.Drawing.Size(72, 20);
			this.percent6.TabIndex = 39;
			this.percent6.Text = "0";
			this.percent6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelAlert
			// 
			this.labelAlert.ForeColor = System.Drawing.Color.Red;
			this.labelAlert.Location = new System.Drawing.Point(224, 8);
			this.labelAlert.Name = "labelAlert";
			this.labelAlert.Size = new System.Drawing.Size(272, 48);
			this.labelAlert.TabIndex = 40;
			// 
			// btnVymazat
			// 
			this.btnVymazat.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnVymazat.Location = new System.Drawing.Point(400, 80);
			this.btnVymazat.Name = "btnVymazat";
			this.btnVymazat.Size = new System.Drawing.Size(96, 24);
			this.btnVymazat.TabIndex = 41;
			this.btnVymazat.Text = "&Vymazať";
			this.btnVymazat.Click += new System.EventHandler(this.btnVymazat_Click);
			// 
			// frmMaturitaKalkulacka
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(514, 272);
			this.Controls.Add(this.btnVymazat);
			this.Controls.Add(this.labelAlert);
			this.Controls.Add(this.percent6);
			this.Controls.Add(this.percent5);
			this.Controls.Add(this.percent4);
			this.Controls.Add(this.percent3);
			this.Controls.Add(this.percent2);
			this.Controls.Add(this.percent1);
			this.Controls.Add(this.textPercent);
			this.Controls.Add(this.textSpolu);
			this.Controls.Add(this.labelPercenta);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.combo6);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.combo5);
			this.Controls.Add(this.combo4);
			this.Controls.Add(this.combo3);
			this.Controls.Add(this.combo2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.combo1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkPoruchyUcenia);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitaKalkulacka";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Recomputes the total and percentage boxes from the current selections; every visible row
		/// must have a selected item, or the cast and ID read fail.
		/// </summary>
		private void Prepocitaj()
		{
			bool bPoruchyUcenia = checkPoruchyUcenia.Checked;
			double head= 0;
			double headP = 0;
			switch(m_typ)
			{
				// Code 2: each row's value is added to the total, and the percentage is the mean
				// of per-row percentages. Example: only row 1 (max 3) set to 1.5 gives a total of
				// 1.5, a row percentage of 50 and 50/6 ≈ 8.3% overall.
				case(2/*MATEMATIKA*/):
				{
					for(int i = 0;i<nCombos;i++)
					{
						CBTypStr cbItem = (CBTypStr)combos[i].SelectedItem;
						string itemId = cbItem.ID;
						double Val = MainTools.Tools.ParseDouble(itemId);
						head += Val;
						double percent = (100.0*Val)/maxbody[i];
						percents[i].Text = String.Format("{0:0.#}", percent ) + "%";
						headP += percent;
					}
					textSpolu.Text = ""+head;
					textPercent.Text = String.Format("{0:0.#}", headP/nCombos) + "%";
					break;
				}	
				default:
				{
					// Other codes: item IDs are joined with ";" (e.g. "4;3;5;2;-1"). They are
					// passed with the checkbox state and a year to MaturitaCudziJazykHodnotenie,
					// whose CelkoveHodnotenie(true) fills the total and CelkoveHodnotenie(false)
					// fills the percentage.
					System.Text.StringBuilder sbPoruchyUcenia = new System.Text.StringBuilder();
					// posprava
					for(int i = 0; i < nCombos; i++)
					{
						if(sbPoruchyUcenia.Length > 0)
							sbPoruchyUcenia.Append (";");			
						sbPoruchyUcenia.Append(((CBTypStr)combos[i].SelectedItem).ID);
						
					}

					MaturitaCudziJazykHodnotenie mat = new MaturitaCudziJazykHodnotenie(
						this.m_maturitaControl == null ? 2014 : this.m_maturitaControl.m_frmStudent.m_Form.m_CurrentYear,
						bPoruchyUcenia,
						sbPoruchyUcenia.ToString());
					textSpolu.Text = mat.CelkoveHodnotenie(true);
					textPercent.Text = mat.CelkoveHodnotenie(false);
			
					break;
				}
			}// end switch
		

		}

		private void checkPoruchyUcenia_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( m_bInitializing )
				return;
			Prepocitaj();

			// Disables the third row when the box is checked, but only for years up to 2007 and
			// codes other than 2. With the year fixed at 2009 this does not happen.
			if ( m_hodnotenieRoku <= 2007 && m_typ != 2/*MATEMATIKA*/)
				combo3.Enabled = !checkPoruchyUcenia.Checked;
		}

		#region Maturita
		
		/// <summary>
		/// Checks a subject name against the exact text(s) expected for a subject code. Codes 1 and
		/// 15 return true on a match; codes 6 and 7 accept two spellings; codes not listed pass. On
		/// a mismatch it shows a message box and returns false.
		/// </summary>
		public static bool IsNazovKorekt(string nazov, int typ)
		{
			bool bAlert = false;
			switch( typ )
			{
				case(1):
					if ( nazov == "Slovenský jazyk a literatúra" )
						return true;
					bAlert = true;
					break;
				case(15):
					if ( nazov == "Slovenský jazyk a slovenská literatúra" )
						return true;
					bAlert = true;
					break;
				case(13):
					bAlert |= (nazov != "Maďarský jazyk a literatúra");
					break;
				case(14):
					bAlert |= (nazov != "Ukrajinský jazyk a literatúra");
					break;
				case(2/*MATEMATIKA*/):
					bAlert |= (nazov != "Matematika");
					break;
				case(3 /*AJ_MATEMATIKA*/):
					bAlert |= (nazov != "Anglický jazyk");
					break;
				case(4 /*NJ_MATEMATIKA*/):
					bAlert |= (nazov != "Nemecký jazyk");
					break;
				case(5 /*RJ_MATEMATIKA*/):
					bAlert |= (nazov != "Ruský jazyk");
					break;
				case(6 /*FJ_MATEMATIKA*/):
					bAlert |= (nazov != "Francúzsky jazyk" && nazov != "Francúzsky jazyk a literatúra");
					break;
				case(7/*MJ_MATEMATIKA*/):
					bAlert |= (nazov != "Španielsky jazyk" && nazov != "Španielsky jazyk a literatúra");
					break;
				case(12/*TJ_TALIANSKY*/):
					bAlert |= (nazov != "Taliansky jazyk");
					break;
				
			}
			if ( bAlert )
			{
				MessageBox.Show("Predmet "+nazov+" má názov, ktorý nesedí s maturitným typom predmetu pre IČMS. Zmeňte typ predmetu alebo názov tohto predmetu."+
					"\r\nÚdaje nie je možné odoslať.",
					"evbeRa Agenda - Oznam");
				return false;
			}
			return true;
		}// end func
			
		private void combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( m_bInitializing )
				return;
			this.Prepocitaj();			
		}
		 
		// supporting methods
		public static void SetCombo(ComboBox cb, string hodnota)
		{
			// Selects the first item whose ID (for CBTypStr items) or text (for any other item
			// type) equals hodnota; with no match the current selection is left unchanged. The
			// exact type test sends subclasses of CBTypStr to the text comparison.
			for(int i = 0; i < cb.Items.Count; i++)
			{
				if(cb.Items[i].GetType() == typeof(CBTypStr))
				{
					if(((CBTypStr)cb.Items[i]).ID == hodnota)
					{
						cb.SelectedIndex = i;
						break;
					}
				}
				else
				{
					if(cb.Items[i].ToString() == hodnota)
					{
						cb.SelectedIndex = i;
						break;
					}
				}
				
			}
		}

		/// <summary>
		/// Builds the percentage text shown for a stored row. Codes other than 2 return the
		/// evaluation object's percentage, with "-1" turned into "?". Code 2 reads p_matematika:
		/// DBNull is passed through and an empty string gives "?".
		/// </summary>
		public static object GetValue(DataRowView mat, int typ)
		{
			string dataCol = "";
			if (typ != 2/*MATEMATIKA*/)
			{	// CJ!
				MaturitaCudziJazykHodnotenie m =
					new MaturitaCudziJazykHodnotenie(
					(MainDataSet.MaturitaRow)mat.Row,
					typ);

				string hod = m.CelkoveHodnotenie(false);
					
				if ( hod == "-1" )
					return "?";
				return hod;
			}

			switch(typ)
			{
				case(2/*MATEMATIKA*/):
					dataCol = "p_matematika";
					break;	
				case( 3 /*AJ_MATEMATIKA*/):
					dataCol = "p_ang";
					break;
				case( 4 /*NJ_MATEMATIKA*/):
					dataCol = "p_nem";
					break;
				case( 5 /*RJ_MATEMATIKA*/):
					dataCol = "p_rus";
					break;
				case( 6 /*FJ_MATEMATIKA*/):
					dataCol = "p_fra";
					break;
				case( 7/*MJ_MATEMATIKA*/):
					dataCol = "p_spa";
					break;
				case( 12/*TJ_TALIANSKY*/):
					dataCol = "p_tal";
					break;
					
			}// end switch
			if(mat[dataCol] == System.DBNull.Value)
				return System.DBNull.Value;
			string str = mat[dataCol].ToString();
			if(str == "")
				return "?";
			
			// Splits on ";" when present, otherwise on ","; values that do not parse count as 0,
			// and values past the sixth are ignored.
			string[] val = str.IndexOf(';') >= 0 ? str.Split(';') : str.Split(',');
			double spolu = 0.0;
			double percent = 0.0;
		
			int[] maxbody = null;
			if(typ != 2)
				maxbody=new int[]{5, 5, 5, 5, 5, 5};
			else
				maxbody=new int[]{3, 4, 4, 4, 5, 5};
		
			for(int i = 0; i < val.Length; i++)
			{
				if(i >= maxbody.Length)
					break;
				double val1 = MainTools.Tools.StrToDouble(val[i], 0);
				spolu += val1;
				percent += (100.0*val1)/maxbody[i];
			}
		
			if(m_hodnotenieRoku == 2005)
			{
				// The percentage is the point sum over 20. Example: "3;2;4;1;5;0" sums to 15,
				// giving "75%".
				double percConv = 100.0*(spolu)/20.0;
				return String.Format("{0:0.#}", percConv ) + "%";
			}
			else if(m_hodnotenieRoku >= 2006)
			{
				if(typ == 2 /*MATEMATIKA*/)
					return String.Format("{0:0.#}", 100.0*(spolu)/20.0 ) + "%";
					
				return String.Format("{0:0.#}", 100.0*(spolu)/20.0 ) + "%";
			}

			
			return "?";
		}

		/// <summary>
		/// Builds the evaluation object from the row and this dialog's subject code, then loads the
		/// lists from it.
		/// </summary>
		public void SetData(DataRowView mat)
		{
			string data = mat[dataCol].ToString();
			MaturitaCudziJazykHodnotenie mcj = new MaturitaCudziJazykHodnotenie((MainDataSet.MaturitaRow)mat.Row, m_typ);
			this.SetData(mcj);
		}
		
		/// <summary>
		/// Setting Checked fires checkPoruchyUcenia_CheckedChanged, which recomputes unless the
		/// constructor is still running. Serialized values are matched to item IDs row by row. Rows
		/// with no value keep their current selection.
		/// </summary>
		public void SetData(MaturitaCudziJazykHodnotenie mcj)
		{
			// predpokladam ze je to CJ a nie Matika
			checkPoruchyUcenia.Checked = mcj.PoruchyUcenia;
			string data = mcj.Serializuj();
			
			string[] vals = data.Split(';');
			
			for(int i = 0; i < nCombos; i++)
			{
				if(vals.Length > i) 
					SetCombo(combos[i], vals[i]);
			}
		}

		/// <summary>
		/// Returns DBNull after delete; otherwise it returns the selected items' text joined with
		/// ";" over the visible rows.
		/// </summary>
		public object SaveData()
		{
			if(m_bVymazane)
				return System.DBNull.Value;
					
			string val = "";
			// iba CJ
			for(int i = 0; i < nCombos; i++)
			{
				if(val != "")
					val += ";";
				val += combos[i].SelectedItem.ToString();
			}			
			return val;
		}

		/// <summary>
		/// Writes to the row passed in. After delete only the data column is cleared. Otherwise it
		/// sets p_porucha when the checkbox is visible and stores the selected items' text joined
		/// with ";" in dataCol.
		/// </summary>
		public void AcceptData(DataRowView mat)
		{
			if(m_bVymazane)
			{
				mat[dataCol] = System.DBNull.Value;
				return;
			}

			if(checkPoruchyUcenia.Visible)
				mat["p_porucha"] = checkPoruchyUcenia.Checked? 1 : 0;

			// iba CJ!!!
			string mylist = "";
			for(int i = 0; i < nCombos; i++)
			{
				if(mylist != "")
					mylist += ";";
				mylist += combos[i].SelectedItem.ToString();
			}
			mat[dataCol] = mylist;
		}

		public static string FixStrCisloNula(string str)
		{
			// An empty string becomes "0" and commas become dots, so "2,5" turns into "2.5".
			if(str == "")
				return "0";
			return str.Replace(",", ".");// das komma mit dem punkt ausstauschen zum die konvertierung
		}

		#endregion

		/// <summary>
		/// For codes other than 2 with the year at 2006 or later, the first row's points are the
		/// reference. A later row is flagged when the reference is 0 and the row is above 0, or
		/// when the row exceeds the reference plus 1 (reference 3, row 5 is flagged). The IDs are
		/// parsed as integers, which holds because these subjects use whole steps.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// posran kontrolajzyk
			if ( m_typ != 2/*MATEMATIKA*/ && m_hodnotenieRoku >= 2006 )
			{
				string mytext = "";
				CBTypStr cbTextStr = (CBTypStr)combos[0].SelectedItem;
				string itemIndex = cbTextStr.ID;
				int score = int.Parse(itemIndex);

				for(int i = 1; i < nCombos; i++ )
				{
					cbTextStr= (CBTypStr)combos[i].SelectedItem;
					itemIndex = cbTextStr.ID;
					
					int cur = int.Parse(itemIndex);

					if ( (score == 0 && cur > 0) || cur > score+1)
						mytext += "Chybná hodnota v políčku: "+labels[i].Text+" "+itemIndex+"\r\n";
				}
				if ( mytext != "" )
				{
					mytext = "Niektoré hodnoty protirečia pravidlám bodovania podľa ŠPÚ:\r\n\r\n"+mytext;
					mytext +="\r\nMá sa napriek tomu pokračovať?";
					DialogResult dr = evberaMessageBox.Show(this, mytext, "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					// Any answer other than Yes sets DialogResult to None, which keeps the dialog
					// open; otherwise btnOK's OK result closes it.
					if(dr != DialogResult.Yes)
						DialogResult = DialogResult.None;
				}
			}// end if zapas
		}

		/// <summary>
		/// Closes with OK rather than Cancel, so the caller goes on to AcceptData or SaveData,
		/// which then clear the stored value.
		/// </summary>
		private void btnVymazat_Click(object sender, System.EventArgs e)
		{
			m_bVymazane = true;
			DialogResult = DialogResult.OK;
			this.Close();
		}


	}
}
