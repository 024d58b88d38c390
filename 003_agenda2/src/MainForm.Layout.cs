/*
 * Lays out the main form's panels when it is resized and loads and saves the main grid's layouts.
 * MainForm_Resize computes a content rectangle (layout_x1..layout_x2, layout_y1..layout_y2) below
 * the ribbon, right of the HLP panel and above the bottom bar, and fits each existing panel into
 * it. LoadLayout picks the user or default layout file by comparing version numbers kept after the
 * last "|" of the root table caption, loads it into the main grid and can fall back to the default
 * file. SaveLayout writes that version back into the caption before saving to the user layout
 * folder. UpdateLayoutData fills grid combos and applies per-table filters, totals and tooltips
 * chosen by the current view table name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;
using Janus.Windows.ExplorerBar.ExpNavigationBar;
using System.Text;

namespace agenda2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Form load hands all startup work to MainStart.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			MainStart();
		}

		private void OnGridRecordUpdate(object sender, EventArgs e)
		{

		}




		/// <summary>
		/// Fits the calendar into the content rectangle computed by MainForm_Resize, so the layout
		/// fields must already be set, then lets the calendar relayout itself; e.g. x1=201, x2=1000
		/// gives width 799.
		/// </summary>
		private void FixKalendarControlLocation()
		{
			kalendarControl.Left		= this.layout_x1;
			kalendarControl.Top		= this.layout_y1;
			kalendarControl.Width		= this.layout_x2-this.layout_x1;
			kalendarControl.Height	= this.layout_y2-this.layout_y1;
			kalendarControl.MyResize();
		}






		public void MainForm_Resize(object sender, System.EventArgs e)
		{
			// The stored window size is updated only above 600x400, so a very small window does
			// not overwrite the remembered size.
			if (this.Width>600)
			{
				mainWindowWidth		= this.Width;
			}
			if (this.Height>400)
			{
				mainWindowHeight	= this.Height;
			}





			// One-pixel gap kept at the left of the content area.
			int px1 = 1;



			// Content starts right of the HLP panel plus the gap, or at 1 without it; e.g. a panel
			// 200 wide gives x1=201.
			layout_x1 = (HLP==null)?px1:(HLP.ExpPanel.Width+px1);
            this.layout_x2 = this.ClientSize.Width;

			// The ribbon is placed at top 0, so its height is where the content area begins.
			layout_y0 = ribbonControl.Height;
			layout_y1 = layout_y0;
			this.layout_y2 = this.ClientSize.Height;
			// The bottom bar takes space only while it is visible.
			if (MainBottomBar.Visible)
				this.layout_y2 -= MainBottomBar.Height;





			
			int lay_x1 = layout_x1;
			int lay_y1 = layout_y1;
			int lay_x2 = layout_x2;
			int lay_y2 = layout_y2;


			// The HLP panel sits at the left edge and spans the full content height;
			// ExpPanel_Resize is then called directly with null arguments to relayout its
			// contents.
			if (HLP!=null)
			{
				HLP.Left		= 0;
				HLP.Top		= lay_y1;

				HLP.Height	= lay_y2 - lay_y1;

				HLP.ExpPanel_Resize(null, null);
			}

			ribbonControl.Top = 0;
			ribbonControl.Left = 0;
			ribbonControl.Width = this.Width;

			// Each existing panel below gets the same bounds, the whole content rectangle.
			if (HAO != null)
			{
				HAO.Left		= lay_x1;
				HAO.Top		= lay_y1;
				HAO.Width		= lay_x2 - lay_x1;
				HAO.Height		= lay_y2 - lay_y1;
			}
			




			if (kalendarControl != null)
			{
				FixKalendarControlLocation();
			}




			if (this.m_controlPanelStart != null)
			{
				m_controlPanelStart.Top		= lay_y1;
				m_controlPanelStart.Left		= lay_x1;
				m_controlPanelStart.Height	= lay_y2 - lay_y1;
				m_controlPanelStart.Width	= lay_x2 - lay_x1;
			}

			if (this.kalendarControl != null)
			{
				FixKalendarControlLocation();
			}


			// The summary control is sized only when it exists and is visible; otherwise the empty
			// branch leaves it alone.
			if (	(this.m_KruzkyStudenti==null)
				||	(this.m_KruzkyStudenti.m_KruzkySumarCtrl==null)
				||	(!this.m_KruzkyStudenti.m_KruzkySumarCtrl.Visible)
						)
			{
			}
			else
			{
				this.m_KruzkyStudenti.m_KruzkySumarCtrl.Left	= lay_x1;
				this.m_KruzkyStudenti.m_KruzkySumarCtrl.Top	= lay_y1;
				this.m_KruzkyStudenti.m_KruzkySumarCtrl.Height	= lay_y2 - lay_y1;
				this.m_KruzkyStudenti.m_KruzkySumarCtrl.Width	= lay_x2 - lay_x1;
			}




  			// Logs the outer form size after each resize.
  			MainTools.Tools.EvidujRunLog("MainForm: Resize "+this.Width+"x"+this.Height		 );
		}




		/// <summary>
		/// Reads the layout version: the text after the last "|" of the first Caption after
		/// RootTable, e.g. "Students|3" gives 3. With no "|" the whole caption is parsed. A missing
		/// file, missing tags or any exception (logged) gives 0.
		/// </summary>
		private int GetLayoutFileVersion( string file )
		{
			try	
			{
				// citaj stare
				if (!System.IO.File.Exists(file)) return 0;
				byte[] data = MainTools.Tools.ReadFile(file);
				string str = 			System.Text.Encoding.UTF8.GetString(data);	
				
				int pos1 = str.IndexOf("<RootTable>");
				if (pos1>=0)
				{
					string s = "<Caption>";
					int pos2 = str.IndexOf(s, pos1);
					// IndexOf returns -1 when Caption is absent, so the pos2>0 test below rejects
					// that case.
					int pos3 = str.IndexOf("</Caption>", pos2+1);
					if ((pos2>0)&&(pos3>pos2))
					{
						s = str.Substring(pos2+s.Length, pos3-pos2-s.Length);
						pos2 = s.LastIndexOf("|");
						return MainTools.Tools.StrToInt( s.Substring(pos2+1), 0 );
					}
				}
			}
			catch( Exception ex )	
			{
				MainTools.Tools.EvidujCrash( ex );
			}
			return 0;
		}




		/// <summary>
		/// nacitava zo suboru layout pre dany zoznam v agende
		/// </summary>
		/// <param name="str">nazov suboru, ktory je pri zobrazen</param>
		public void LoadLayout(string str)
		{
			// The view table is looked up first; InitializeUserColumnsDef and UpdateLayoutData
			// below use it.
			m_CurrentViewTable = m_DataDef.GetTableForPohlad(str);
			
			string layFile =	MainTools.Tools.GetLayoutDir() +        @"\" + str;
			string defFile =	MainTools.Tools.GetLayoutDefaultDir()  + @"\" + str;

			// The user file wins unless it is missing or older than the default; e.g. user version
			// 2 and default 3 reads the default. verLay always holds the version of the file
			// actually chosen.
			string  readFile = layFile;
			int verLay = 0;
			if (!System.IO.File.Exists(layFile))
			{
				readFile = defFile;
				verLay = this.GetLayoutFileVersion(defFile);
			}
			else
			{
				int verDef = this.GetLayoutFileVersion(defFile);
				verLay = this.GetLayoutFileVersion(layFile);
				if (verLay<verDef)
				{
					readFile = defFile;
					verLay = verDef;
				}
			}
																			
			// The stream is opened outside the try, so a failure to open goes straight to the
			// caller.
			System.IO.FileStream fs = new System.IO.FileStream(readFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);

			if ((m_currentGrid==Const.CONST_GRID_STUDENTI_KARTY)||(m_currentGrid==Const.CONST_GRID_VYSVEDCENIA))
			{
				GetMainGrid().HideFieldChooser();
			}

			// Set while the grid loads, so row loading code can tell a layout load is in progress;
			// the finally block clears it even when loading throws.
			m_DataLoadingRowTools.m_currentlyLoadingLayout = true;
			try
			{
				try
				{
					GetMainGrid().LoadLayoutFile(fs);
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujRunLog( ex.ToString() );
					fs.Close();
					if (readFile != defFile)
					{
						// ak doslo k chybe tak skus nacitat defaultne nastavenia
						fs = new System.IO.FileStream(defFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
						try
						{
							GetMainGrid().LoadLayoutFile(fs);
						}
						catch
						{
							fs.Close();
							throw;
						}
					}
					else
					{
						// ak bol nacitavany default file a stale je neplatny, tak exceptuj dalej
						throw new Exception("default layout file je zly");
					}
				}
			}
			finally
			{			
				m_DataLoadingRowTools.m_currentlyLoadingLayout = false;
			}



			// ak sa nacitava student zoznam, pridaj layout Spadove skoly
			if ((str.ToLower()=="student_zoznam.gxl")&&(!GetMainGrid().Layouts.Contains("Spádové školy")))
			{
				Janus.Windows.GridEX.GridEXLayout lay = GetMainGrid().Layouts[0].CloneLayout(true);
				lay.Key = "Spádové školy";
				GetMainGrid().Layouts.Add(lay);
			}



			try {
				// A failure here is logged and does not stop the load.
				m_DataManag.InitializeUserColumnsDef( m_CurrentViewTable );
			} catch (Exception e) {
				MainTools.Tools.EvidujCrash( e );
			}
			

			

			// The loaded grid is left read-only.
			GetMainGrid().AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			
			fs.Close();
		
			m_AktPohladFile = str;
			
			this.ShowBasicType(2);

			this.MainGridLayoutChanged = false;
			this.HT.SetBtnNewIcon();

			// Kept so SaveLayout writes the same version back into the caption.
			LoadedLayoutVerzia = verLay;
		}









		/// <summary>
		/// uklada aktualne nastavenia layoutu - tj. aj grid sloupce ...
		/// </summary>
		/// <param name="str"></param>
		public void SaveLayout(string str)
		{
           // vypni editovanie
           if (GetMainGrid().CurrentTable != null)
           {
                // Editing is switched off on the table and every column before saving.
                GetMainGrid().CurrentTable.AllowEdit = InheritableBoolean.False;
                foreach (GridEXColumn col in GetMainGrid().CurrentTable.Columns)
                {
                    col.EditType = EditType.NoEdit;
                }
            }

            // Update commits each layout's current settings before the file is written.
            for (int i=0;i < GetMainGrid().Layouts.Count;i++)
			{
				GetMainGrid().Layouts[i].Update();
			}


  			// The watermark image is disposed and cleared before saving.
  			if (GetMainGrid().WatermarkImage.Image != null) 
  			{
  				GetMainGrid().WatermarkImage.Image.Dispose();
  				GetMainGrid().WatermarkImage.Image = null;
  			}

			string s;
			if (GetMainGrid().RootTable != null)
			{
				s = GetMainGrid().RootTable.Caption;
				int pos = s.LastIndexOf("|");
				// Replaces or appends the version after the last "|": "Students|2" with version 3
				// becomes "Students|3", and "Students" becomes "Students|3"; GetLayoutFileVersion
				// reads it back.
				if (pos>=0) s = s.Substring(0, pos+1)+LoadedLayoutVerzia.ToString();  else s = s + "|" + LoadedLayoutVerzia.ToString();
				GetMainGrid().RootTable.Caption = s;
			}

			
			string nazovSuboru = MainTools.Tools.GetLayoutDir()+@"\"+str;			
			System.IO.FileStream file = null;
			try
			{
				// Always writes to the user layout folder, truncating an existing file or creating
				// a new one.
				file = new System.IO.FileStream(nazovSuboru, System.IO.File.Exists(nazovSuboru)?System.IO.FileMode.Truncate:System.IO.FileMode.CreateNew);
				GetMainGrid().SaveLayoutFile(file);
				file.Close();
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
				if (file != null)
				{
					try { file.Close(); } catch (Exception) { }
				}
				evberaMessageBox.Show(this, "Nepodarilo sa zapísať údaje do súboru "+nazovSuboru+".\r\n\r\n"+ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}


			this.MainGridLayoutChanged = false;
		}






		/// <summary>
		/// Old bindings are removed before binding mainDataSet to the current view table, so
		/// m_CurrentViewTable must already be set.
		/// </summary>
		public void SetMainGridBindings()
		{
			GetMainGrid().DataBindings.Clear();		
			GetMainGrid().SetDataBinding(mainDataSet, this.m_CurrentViewTable);		// refresh data
		}








		/// <summary>
		/// Picks the combo item with the smallest StringDistance to the requested name; ties keep
		/// the earlier item and distances of 1000 or more are never picked. The selection is
		/// changed only if it differs. An empty request skips selection, but the layout data is
		/// refreshed with filters in every case.
		/// </summary>
		private void VyberNajlepsiPohlad(string ziaduciPohlad)
		{
			if (ziaduciPohlad != "")
			{
				string vyber = "";
				int minima = 1000;
				foreach (object com in  this.MC.comboPohlady.Items)
				{
					string s = com.ToString();
					int dist = MainTools.Tools.StringDistance(ziaduciPohlad, s);

					if (dist < minima)
					{
						vyber = s;
						minima = dist;
					}
				}
				if (vyber != "")
				{
					if (    (MC.comboPohlady.SelectedIndex < 0)
						|| (MC.comboPohlady.SelectedItem.ToString() != vyber)
						)
					{
						MC.comboPohlady.SelectedItem = vyber;
					}
				}
				
			}
			UpdateLayoutData(GetMainGrid(), false, true);
		}

		/// <summary>
		/// Overload that always updates filters.
		/// </summary>
		public void UpdateLayoutData(GridEX grid, bool print)
		{
			this.UpdateLayoutData(grid, print, true);
		}




		/// <summary>
		/// For each column of the table definition shown in the grid with a combo format, fills its
		/// value list; an unknown table has no definition and does nothing.
		/// </summary>
		private void UpdateComboDefGrid(GridEX grid, string tabulka)
		{
			TableColumnDef tcd = DataDef.GetTableColumnDef(tabulka);
			if (tcd!=null)
			{
				for (int i=0;i<tcd.Count;i++)
				{
					ColumnDef cd = tcd.Get(i);
					if (cd.StlpecGrid && DataDef.IsFormatCombo(cd.Format))
					{
						m_DataManag.FillCombo(grid, cd.Stlpec, cd.Format, null, false);
					}
				}
			}
		}
		

		/// <summary>
		/// updatujeme data v gride
		/// <param name="grid"></param>
		/// <param name="print">tlac</param>
		/// <param name="updateFilters">ofiltruj zoznamy, podla toho kde sme</param>
		/// </summary>
		public void UpdateLayoutData(GridEX grid, bool print, bool updateFilters) 
		{
			// The current table's combos are always filled; when printing the two register views,
			// the register combos are filled as well.
			UpdateComboDefGrid(grid, this.m_CurrentViewTable);

			if (print && (m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV || m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV))
			{
				m_RegisterZiakov.UpdateComboDefGrid(grid, false);
			}

			// Extra work keyed by the view table name; tables not listed get none.
			switch (this.m_CurrentViewTable.ToString())
			{
				case "Student":
					UpdateComboDefGrid( grid, "StudentExtra" );
					UpdateComboDefGrid( grid, "StudentGlobal" );
					
					if (updateFilters) HT.UpdateTriedyFilter();
					m_GridValueLists.LoadUplatnujeValueList();
					break;

				case "Ucitel":
				case "SkolenieUcitel":
					if (updateFilters) HT.UpdateUcitelFilter();
					break;

				case "Predmet":
					if (updateFilters && HAO != null) 
                            HAO.UpdatePredmetFilter();
                        break;
				case "Vysvedcenie":
					if (updateFilters) HT.UpdateTriedyFilter();
					break;

				case "Znamky":
					GetMainGrid().CurrentTable.Columns["PredmetID"].EditType = EditType.NoEdit;
					break;

				case "Komisia":
					if (updateFilters) HT.UpdateKomisiaFilter();
					break;

				case "KomisiaZaverAbsol":
					if (updateFilters) HT.UpdateKomisiaFilter();
					break;

				case "Kniznica":
					m_GridValueLists.LoadPozicaneValueList();
					break;

				case "Maturita":
					if (updateFilters) HT.UpdateTriedyFilter();
					break;

				case "Dochadzka":
					if (updateFilters) HT.UpdateTriedyFilter();
					break;

				case "PrintLog":
					if (updateFilters) HT.UpdateTriedyFilter();
					break;

				case "MaturitnyRozvrh":
					if (updateFilters) HT.UpdateTriedyFilter();
					break;

				case "ZriadRocnikStatistika":
					// Statistics view: counts, sums and averages per column. The six absence
					// columns are set only when present. A total row is shown only for school type
					// "8", and group totals are always on.
					if (updateFilters) HT.UpdatePolrokFilter();


					GetMainGrid().Tables[0].Columns["p_rocnik"].AggregateFunction	= AggregateFunction.Count;
					GetMainGrid().Tables[0].Columns["p_pocet_ziakov"].AggregateFunction	= AggregateFunction.Sum;
					GetMainGrid().Tables[0].Columns["p_pocet_tried"].AggregateFunction		= AggregateFunction.Sum;
					GetMainGrid().Tables[0].Columns["p_pocet_integrovanych"].AggregateFunction	= AggregateFunction.Sum;
					GetMainGrid().Tables[0].Columns["p_pocet_neospravedlnenych_15"].AggregateFunction	= AggregateFunction.Sum;
					GetMainGrid().Tables[0].Columns["p_pocet_neospravedlnenych_60"].AggregateFunction	= AggregateFunction.Sum;
					string[] spProspech = {"prospel", "neprospel", "neklasifikovany", "prospel_velmi_dobre", "prospel_s_vyznamenanim"};
					foreach (string spr in spProspech)
						GetMainGrid().Tables[0].Columns["p_prospech_"+spr].AggregateFunction						= AggregateFunction.Sum;
					for (int spr=1;spr<=4;spr++)
						GetMainGrid().Tables[0].Columns["p_spravanie_"+spr].AggregateFunction						= AggregateFunction.Sum;

					string[] sCol5 = {"p_ospravedlnene", "p_neospravedlnene", "p_ospravedlnene_teoria", "p_neospravedlnene_teoria", "p_ospravedlnene_prax", "p_neospravedlnene_prax"};
					foreach (string col in sCol5)
					{
						if (GetMainGrid().Tables[0].Columns.Contains(col))
							GetMainGrid().Tables[0].Columns[col].AggregateFunction = AggregateFunction.Sum;
					}

					string[] sCol = {"sj", "mj", "aj", "nj", "fj", "m", "f", "ch", "g", "d", "b", "i", "tv", "vv", "hv", "pv"};
					foreach (string col in sCol)
						GetMainGrid().Tables[0].Columns["p_predmet_"+col].AggregateFunction							= AggregateFunction.Average;



					GetMainGrid().TotalRow			= InheritableBoolean.True;
					if (m_Form.m_DataManag.GetSchoolType() != "8"  ){   GetMainGrid().TotalRow			= InheritableBoolean.False;  }
					GetMainGrid().GroupTotals		= GroupTotals.Always;
					break;
					
				case "PrehladPoctuZiakov":
					GetMainGrid().TotalRow			= InheritableBoolean.True;
					GetMainGrid().GroupTotals		= GroupTotals.ExpandedGroup;
					// Each prefix from ZUS_stlpce_polia gives three columns: pocet_<prefix>,
					// pocet_<prefix>_ch and pocet_<prefix>_d, each summed with a header tooltip
					// built from the prefix.
					string[,] zus_stlpce = { {"",  "žiakov"}, {"_ch",  "chlapcov"}, {"_d",  "dievčat"} };
					
					foreach (string prefix in m_DataDef.ZUS_stlpce_polia)
					{
						string nazovPolaStupna = prefix;
						for (int i=0; i<zus_stlpce.GetLength(0); i++)
						{
							GridEXColumn col		= GetMainGrid().Tables[0].Columns["pocet_" + nazovPolaStupna + zus_stlpce[i,0]];

							string napis = nazovPolaStupna;
							string prida = "";
							// E.g. "ii_3" has '_' at 2, giving " v 3. ročníku", then "ii" adds "
							// na II. stupni": "Počet žiakov v 3. ročníku na II. stupni". A leading
							// '_' (pos 0) is not split.
							int pos = napis.IndexOf('_');	// moze tam byt: stupen_rocnik, rocnik oddeleny _
							if (pos>0)
							{
								prida = prida + " v " + napis.Substring(pos+1)+". ročníku";
								napis = napis.Substring(0, pos);
							}
							if (napis == "i") 
								prida += " na I. stupni"; 
							else if (napis == "ii") 
								prida += " na II. stupni"; 
							else if (napis == "ps") 
								prida += " - prípravné štúdium"; 
							else if (napis == "spd") 
								prida += " - štúdium pre dospelých"; 
							else if (napis == "skr") 
								prida += " - skrátené štúdium"; 
							else if (napis == "iny") 
								prida += " neidentifikovaného stupňa a ročníka"; 
							else if (napis == "spolu") 
								prida += " spolu"; 
							else if (napis == "0") 
								prida += " v nultom ročníku"; 
							else 
								prida = prida + " na stupni: "+napis.ToUpper(); 

							col.AggregateFunction					= AggregateFunction.Sum;
							col.HeaderToolTip								= "Počet " + zus_stlpce[i,1] + prida;
							col.CellToolTip									= CellToolTip.ColumnHeader;
					
							GridEXFormatStyle fs		= new GridEXFormatStyle();
							// Only the overall count column of each prefix is tinted green with
							// alpha 20; the boys and girls columns get a plain style.
							if ((zus_stlpce[i,0] != "_d") && (zus_stlpce[i,0] != "_ch"))
							{
								fs.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.UseAlpha;
								fs.Alpha							= 20;
								fs.BackColor					= System.Drawing.Color.Green;
							}
							col.CellStyle						= fs;
						}
					}
					break;

				case "TematickyCelok":
					if (updateFilters) 
					{
						// Temporary ids are fixed first, then only rows with p_filtered = 1 are
						// shown; Inventar below uses the same filter without the fix.
						TematickyCelok.FixTempUIDS(m_Form);
						GridEXFilterCondition cond = new GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_filtered"], ConditionOperator.Equal, 1);
						grid.RootTable.FilterCondition = cond;
					}
					break;


				case "Ucebna":
				case "ZriadUcebna":
					if (updateFilters) { HAO.ApplyUcebnaFilter();  }
					break;
					


				case "Inventar":
					if (updateFilters)
					{
						GridEXFilterCondition cond = new GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_filtered"], ConditionOperator.Equal, 1);
						grid.RootTable.FilterCondition = cond;
					}
					break;

			}
			
			// ak chceme vidiet zoznam triedy podla skoly a zizku nech zadava
			if (updateFilters && m_CurrentViewTable.StartsWith("Zriad") && (m_DataManag.GetSchoolType()!="8"))
			{
				string sch = this.m_DataManag.GetDBSetting("id_skoly");
				if ((sch != null) && (sch != ""))
				{
					GridEXFilterCondition condSchID = new GridEXFilterCondition(GetMainGrid().RootTable.Columns["p_cymeza"], ConditionOperator.Equal, sch);
					if (GetMainGrid().RootTable.FilterCondition == null)
					{
						GetMainGrid().RootTable.FilterCondition = condSchID; 
					}
					else
					{
						GridEXFilterCondition cond2 = GetMainGrid().RootTable.FilterCondition.FilterCondition.Clone();
						cond2.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, condSchID);
						GetMainGrid().RootTable.FilterCondition = cond2; 
					}
				}
			}
			// The default style is applied last, after all per-table changes.
			SetDefaultGridStyle(grid, print);
		}



		/// <summary>
		/// Forwards row loading to the shared row tools, passing false as the third argument.
		/// </summary>
		public void Grid_LoadingRow(Janus.Windows.GridEX.RowLoadEventArgs e, bool printGrid)
		{
			m_DataLoadingRowTools.LoadingRow(e, printGrid, false);
		}


	}
}
