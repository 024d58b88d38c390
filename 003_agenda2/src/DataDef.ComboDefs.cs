/*
 * Keeps the lookup metadata for the data layer in two static dictionaries: combo box definitions
 * keyed by name in m_ComboDefs, and table/column definitions keyed by table id in
 * m_ColumnNamesHash. InitComboDefs replaces m_ComboDefs and fills it with fixed entries.
 * InitCustomTableDefs then reads tabledef.xml, registers or extends table definitions, and builds
 * one combo for each table that marks combo columns. Because InitComboDefs creates a new
 * dictionary, it must run before InitCustomTableDefs, or the generated combos are lost. The
 * remaining methods look up definitions, returning null for unknown keys, and classify a column's
 * format string by its prefix.
 */
namespace agenda2
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using MainTools;
	using System.Xml;

	public partial class DataDef
	{
		// ------------------------------------

		void InitCustomTableDefs()
		{
			// When custom table definitions are switched off, the method returns without touching
			// either dictionary, so only the built-in definitions exist.
			if( MainForm.m_povolitCustomTableDefs == false )
				return;
				
			// One try covers the whole file, including a missing file, bad XML, or a missing
			// required "id" or "typ" attribute (the attribute indexer then yields null and .Value
			// throws); types handled before the failure stay registered and later ones are
			// skipped.
			try
			{
				// The file is read as raw bytes and decoded as UTF-8 before parsing, so the XML
				// text must be UTF-8 encoded.
				byte[] buf = Tools.ReadFile(Tools.GetCiselnikyFile("tabledef.xml"));
				XmlNode root = XMLTools.NacitajString(System.Text.Encoding.UTF8.GetString(buf));

				// Only direct children of the root named "typ" describe tables; any other node is
				// skipped.
				foreach( XmlNode nType in root.ChildNodes )
				{
					if( nType.Name != "typ" )
						continue;
						
					string strID = nType.Attributes["id"].Value;
					// The "nazov" attribute is optional; without it the table name falls back to
					// the id.
					string strNazovTabulky = strID;
					
					if( nType.Attributes["nazov"] != null )
						strNazovTabulky = nType.Attributes["nazov"].Value;
						
					TableColumnDef tabDef = null;
					// If a table with this id is already registered, the XML columns are appended
					// to that definition and its name and "ciselnik" are left unchanged; only
					// newly created tables are flagged AutomatickaTabulka.
					if( m_ColumnNamesHash.ContainsKey(strID) == true )
						tabDef = m_ColumnNamesHash[strID];
					else
					{
						tabDef = new TableColumnDef(strID, strNazovTabulky);
						tabDef.AutomatickaTabulka = true;
						m_ColumnNamesHash.Add(strID, tabDef);
						
						if( nType.Attributes["ciselnik"] != null )
							tabDef.Ciselnik = nType.Attributes["ciselnik"].Value;
					}
							
					// Collects the columns marked with "cbStlpec" in document order; the first one
					// becomes the display column of the generated combo.
					List<ColumnDef> cbColumns = new List<ColumnDef>();
					
					foreach( XmlNode nData in nType.ChildNodes )
					{
						if( nData.Name != "udaj" )
							continue;
							
						// Per column, "id" and "typ" are required and "nazov" falls back to the
						// id, the same rule as for the table.
						string strStlpecID = nData.Attributes["id"].Value;
						string strStlpecNazov = strStlpecID;
						
						if( nData.Attributes["nazov"] != null )
							strStlpecNazov = nData.Attributes["nazov"].Value;
													
						string strStlpecTyp = nData.Attributes["typ"].Value;
															
						// Each column is created with its owning table's id as well as its own id,
						// name and type.
						ColumnDef def = new ColumnDef(strID, strStlpecID, strStlpecNazov, strStlpecTyp);
						def.Automaticky = true;

						if( nData.Attributes["cbStlpec"] != null )
						{
							// The "cbStlpec" value is the combo column width, parsed with 0 passed
							// as the fallback; for example cbStlpec="120" puts the column into the
							// combo with width 120.
							def.CBColumnWidth = Tools.StrToInt(nData.Attributes["cbStlpec"].Value, 0);
							cbColumns.Add(def);
						}

						// Every "udaj" becomes a table column, whether or not it also appears in
						// the combo.
						tabDef.Pridaj(def);
					}
					
					// A table without any "cbStlpec" column gets no generated combo.
					if( cbColumns.Count > 0 )
					{
						// For a table id "Pomocka" this builds combo "cbPomocka" on table
						// "Pomocka" with key column "PomockaID", displaying the first marked
						// column.
						ComboDef cb = new ComboDef("cb"+strID, strID, strID+"ID", cbColumns[0].Stlpec);

						// The column, caption and width arrays are parallel: index i of each
						// describes the same marked column.
						cb.m_Col = new string[cbColumns.Count];
						string[] colTexts = new string[cbColumns.Count];
						cb.m_ColW = new int[cbColumns.Count];

						for( int i = 0 ; i < cbColumns.Count ; i++ )
						{
							cb.m_Col[i] = cbColumns[i].Stlpec;
							colTexts[i] = cbColumns[i].Caption;
							cb.m_ColW[i] = cbColumns[i].CBColumnWidth;
						}

						cb.SetColumnsCaption(colTexts);
						// Indexer assignment rather than Add, so a generated combo whose name
						// matches a built-in one replaces it instead of throwing.
						m_ComboDefs[cb.m_Name] = cb;
					}
				}

			}
			catch( Exception ex )
			{
				// The user sees the full exception text, which is also written to the console; the
				// method then returns normally with whatever was loaded so far.
				MessageBox.Show("Problém s načítaním definícii tabuliek\r\n\r\n"+ex.ToString(), "Contoso Agenda - Chybové hlásenie");
				Console.WriteLine(ex.ToString());
			}
		}
		
		// ------------------------------------

		public void InitComboDefs()
		{

			// A fresh dictionary drops every earlier entry, including combos generated from
			// tabledef.xml.
			m_ComboDefs = new Dictionary<string,ComboDef>();

			//--------------------
			ComboDef cbTmp;
			
			// Each entry follows one pattern: name, table, key column and display column in the
			// constructor, then the columns shown in the dropdown with a caption and width per
			// index.
			cbTmp			= new ComboDef("cbUcebna", "Ucebna", "UcebnaID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					

			//--------------------
			cbTmp			= new ComboDef("cbInventarTyp", "InventarTyp", "InventarTypID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_popis" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Popis" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					

			//--------------------
			cbTmp			= new ComboDef("cbKniznicaTyp", "KniznicaTyp", "KniznicaTypID", "p_skratka");	
			cbTmp.m_Col		= new string[]	{ "p_skratka", "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Skratka", "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 100, 200 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					

			//--------------------
			cbTmp			= new ComboDef("cbDovodPrerusenia", "DovodPrerusenia", "DovodPreruseniaID", "p_nazov");	
			// The display column is p_nazov although the dropdown lists p_skratka first; the
			// display column need not be the first shown column.
			cbTmp.m_Col		= new string[]	{ "p_skratka", "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Skratka", "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 100, 200 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					

			//--------------------
			cbTmp			= new ComboDef("cbKraj", "Kraj", "KrajID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					
			
			//--------------------
			cbTmp			= new ComboDef("cbStat", "Stat", "StatID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbSkupina", "Skupina", "SkupinaID", "Meno");	
			// This table uses "Meno" instead of a p_-prefixed column name for both display and
			// listing.
			cbTmp.m_Col		= new string[]	{ "Meno" };
			cbTmp.SetColumnsCaption( new string[] { "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 150 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					
			
            //--------------------
			cbTmp			= new ComboDef("cbTitul", "Titul", "TitulID", "p_skratka");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbPohlavie", "Pohlavie", "PohlavieID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_kod" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Kód" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					
			
            //--------------------
			cbTmp			= new ComboDef("cbNarodnost", "Narodnost", "NarodnostID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_kod" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Kód" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;					
			
            //--------------------
			cbTmp			= new ComboDef("cbOkres", "Okres", "OkresID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 150 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
            //--------------------
			cbTmp			= new ComboDef("cbPredmet", "Predmet", "PredmetID", "p_meno");	
			cbTmp.m_Col		= new string[]	{ "p_meno", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbPredmetSkratka", "Predmet", "PredmetID", "p_skratka");	
			cbTmp.m_Col		= new string[]	{ "p_meno", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbStudent", "Student", "StudentID", DataLoadingRowTools.DisplayTextStlpec);	
			// Five columns but three captions and widths; as with cbUcitel below, the computed
			// display column and TriedaID come after the captioned ones.
			cbTmp.m_Col		= new string[]	{ "p_priezvisko", "p_meno", "TriedaMeno", DataLoadingRowTools.DisplayTextStlpec, "TriedaID" };
			cbTmp.SetColumnsCaption( new string[] { "Priezvisko", "Meno", "Trieda" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbUcitel", "Ucitel", "UcitelID", DataLoadingRowTools.DisplayTextStlpec);	
			// Four columns but two captions and widths; the computed display column and the type of
			// employee (LoadingRowUcitel fills it) stay hidden, without a header.
			cbTmp.m_Col		= new string[]	{ "p_priezvisko", "p_meno", DataLoadingRowTools.DisplayTextStlpec, "TypZamestnancaRod" };
			cbTmp.SetColumnsCaption( new string[] { "Priezvisko", "Meno" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100};
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbTrieda", "Trieda", "TriedaID", "Meno");	
			cbTmp.m_Col		= new string[]	{ "Meno", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Meno", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbTriedoSkupina", "TriedoSkupina", "TriedaID", "Meno");	
			cbTmp.m_Col		= new string[]	{ "Meno" };
			cbTmp.SetColumnsCaption( new string[] { "Meno" } );
			cbTmp.m_ColW	= new int[]		{ 150 };
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbZakonnyZastupca", "ZakonnyZastupca", "ZakonnyZastupcaID", DataLoadingRowTools.DisplayTextStlpec);	
			// Three columns with two captions; the computed display column is last and has no
			// caption or width.
			cbTmp.m_Col		= new string[]	{ "p_priezvisko", "p_meno", DataLoadingRowTools.DisplayTextStlpec };
			cbTmp.SetColumnsCaption( new string[] { "Priezvisko", "Meno" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			cbTmp.Filtered = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbPrimacieSkusky", "PrimacieSkusky", "PrimacieSkuskyID", "p_Nazov");	
			cbTmp.m_Col		= new string[]	{ "p_Nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbKruzok", "Kruzok", "KruzokID", "p_name");	
			cbTmp.m_Col		= new string[]	{ "p_name", "p_popis" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Popis" } );
			cbTmp.m_ColW	= new int[]		{ 200, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbOdbor", "Odbor", "OdborID", DataLoadingRowTools.DisplayTextStlpec);	
			// Six columns with five captions and widths; the computed display column is the
			// uncaptioned last one.
			cbTmp.m_Col		= new string[]	{ "Kod", "p_zameranie_kod", "Nazov", "p_zameranie", "p_doplnkova_identifikacia", DataLoadingRowTools.DisplayTextStlpec };
			cbTmp.SetColumnsCaption( new string[] { "Kód", "Kód zamerania", "Názov", "Zameranie", "Doplnková identifikácia" } );
			cbTmp.m_ColW	= new int[]		{ 80, 30, 150, 150, 50 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbOddelenie", "Oddelenie", "OddelenieID", "p_skratka");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_skratka"};
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka"} );
			cbTmp.m_ColW	= new int[]		{ 150, 50 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbKomisia", "Komisia", "KomisiaID", "Popis");	
			cbTmp.m_Col		= new string[]	{ "Nazov", "Popis" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Popis" } );
			cbTmp.m_ColW	= new int[]		{ 100, 300 };
			cbTmp.Filtered = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbMaturitnaSkupina", "MaturitnaSkupina", "MaturitnaSkupinaID", "p_kod");	
			cbTmp.m_Col		= new string[]	{ "p_kod", "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Kód", "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 50, 200 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbKomisiaZaverAbsol", "KomisiaZaverAbsol", "KomisiaID", "p_skratka");	
			// cbKomisiaZaverAbsol and cbKomisiaZaverAbsolNazov share table and key column; they
			// differ only in display column and in the order and widths of the listed columns.
			cbTmp.m_Col		= new string[]	{ "p_skratka", "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Skratka", "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 80, 300 };
			cbTmp.Filtered = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbKomisiaZaverAbsolNazov", "KomisiaZaverAbsol", "KomisiaID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 300, 80 };
			cbTmp.Filtered = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbPrimackyVysledok", "PrimackyVysledok", "VysledokID", "Vysledok");	
			cbTmp.m_Col		= new string[]	{ "Vysledok" };
			cbTmp.SetColumnsCaption( new string[] { "Výsledok prijímačiek" } );
			cbTmp.m_ColW	= new int[]		{ 400 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbSkoly", "Skoly", "SKOLAID", "Nazov");	
			cbTmp.m_Col		= new string[]	{ "Nazov", "Ulica" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Ulica" } );
			cbTmp.m_ColW	= new int[]		{ 300, 300 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbZamestnanecTyp", "ZamestnanecTyp", "ZamestnanecTypID", "p_nazov_muz");	
			cbTmp.m_Col		= new string[]	{ "p_nazov_muz", "p_nazov_zena" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "V ženskom rode" } );
			cbTmp.m_ColW	= new int[]		{ 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbUcebnicaTyp", "UcebnicaTyp", "UcebnicaTypID", "p_nazov");	
			// PredmetID, a key value, is listed as a visible column under the caption "Predmet".
			cbTmp.m_Col		= new string[]	{ "p_nazov", "PredmetID", "p_autor", "Cena" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Predmet", "Autor", "Cena" } );
			cbTmp.m_ColW	= new int[]		{ 250, 100, 100, 50 };
			cbTmp.Filtered  = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbZvonenieZvuk", "ZvonenieZvuk", "ZvonenieZvukID", "p_popis");	
			cbTmp.m_Col		= new string[]	{ "p_popis", "p_subor" };
			cbTmp.SetColumnsCaption( new string[] { "Popis", "Súbor" } );
			cbTmp.m_ColW	= new int[]		{ 100, 150 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbZriadSkola", "ZriadSkola", "ZriadSkolaID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_ulica", "p_cymeza" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Ulica", "CymeZa ID" } );
			cbTmp.m_ColW	= new int[]		{ 300, 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;

			//--------------------
			cbTmp			= new ComboDef("cbKniznica", "Kniznica", "KniznicaID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_autor" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Autor" } );
			cbTmp.m_ColW	= new int[]		{ 300, 200 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbBudova", "Budova", "BudovaID", "p_meno");	
			cbTmp.m_Col		= new string[]	{ "p_meno", "p_ulica", "p_obec" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Ulica", "Obec" } );
			cbTmp.m_ColW	= new int[]		{ 200, 100, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbPlatba", "Platba", "PlatbaID", "p_meno");	
			cbTmp.m_Col		= new string[]	{ "p_meno", "p_skratka" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Skratka" } );
			cbTmp.m_ColW	= new int[]		{ 150, 100 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbFirma", "Firma", "FirmaID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_ulica", "p_psc", "p_mesto" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Ulica", "PSČ", "Mesto" } );
			cbTmp.m_ColW	= new int[]		{ 150, 100, 50, 100 };
			cbTmp.Filtered = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbPlanVzdelavaci", "PlanVzdelavaci", "PlanVzdelavaciID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_pocet_rokov" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Dĺžka" } );
			cbTmp.m_ColW	= new int[]		{ 450, 50 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbPlanPredmet", "PlanPredmet", "PlanPredmetID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov" };
			cbTmp.SetColumnsCaption( new string[] { "Názov" } );
			cbTmp.m_ColW	= new int[]		{ 300 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbMaturitaNahrada", "MaturitaNahrada", "MaturitaNahradaID", "p_test");	
			cbTmp.m_Col		= new string[]	{ "p_inst", "p_zast", "p_test", "p_uroven" };
			cbTmp.SetColumnsCaption( new string[] { "Inštitúcia", "Zastúpenie", "Test", "Úroveň" } );
			cbTmp.m_ColW	= new int[]		{ 250, 150, 250, 35 };
			cbTmp.Filtered = true;
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbSkolenie", "Skolenie", "SkolenieID", "p_nazov");	
			cbTmp.m_Col		= new string[]	{ "p_nazov", "p_kredit" };
			cbTmp.SetColumnsCaption( new string[] { "Názov", "Kredity" } );
			cbTmp.m_ColW	= new int[]		{ 250, 70 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
			
			//--------------------
			cbTmp			= new ComboDef("cbRajonSkola", "RajonSkola", "ID", "Skola");	
			// The key column is plain "ID" and the display column is Skola, although Mesto is
			// listed first.
			cbTmp.m_Col		= new string[]	{ "Mesto", "Skola", "Obvod" };
			cbTmp.SetColumnsCaption( new string[] { "Obec", "Škola", "Obvod" } );
			cbTmp.m_ColW	= new int[]		{ 100, 250, 60 };
			m_ComboDefs[cbTmp.m_Name] = cbTmp;
  
		}

		// ------------------------------------

		public static TableColumnDef GetTableColumnDef(string strTable)
		{
			// Returns null for a table id not in m_ColumnNamesHash; built-in tables and those read
			// from tabledef.xml are looked up the same way.
			if( m_ColumnNamesHash.ContainsKey(strTable) == false )
				return null;

			return m_ColumnNamesHash[strTable];
		}

		// ------------------------------------

		public string GetColumnFormat(string strTable, string strName)
		{
			// Returns "-" when either the table or the column is unknown; being shorter than five
			// characters, "-" makes every format predicate below return false.
			TableColumnDef tab = DataDef.GetTableColumnDef(strTable);
			
			if( tab == null )
				return "-";
			
			ColumnDef def = tab.Stlpec(strName);
			if( def == null )
				return "-";

			return def.Format;
		}

		// ------------------------------------

		public static ColumnDef GetColumnDef(string strTable, string strColumn)
		{
			// Returns null both for an unknown table and when Stlpec finds no column of that name.
			TableColumnDef tab = DataDef.GetTableColumnDef(strTable);
			
			if( tab == null )
				return null;
			
			return tab.Stlpec(strColumn);
		}

		// ------------------------------------

		public static ComboDef GetComboDef(string str)
		{
			// Returns null for an unknown combo name, so callers must check before using the
			// result.
			if( m_ComboDefs.ContainsKey(str) == false )
				return null;

			return m_ComboDefs[str];
		}

		// ------------------------------------

		public  bool IsFormatString(string strTable, string column)
		{
			// The instance overloads all resolve the column's format string through
			// GetColumnFormat and pass it to the static overload of the same name.
			string strFormat = this.GetColumnFormat(strTable, column);
			return IsFormatString(strFormat);
		}

		// ------------------------------------

		public static bool IsFormatString(string strFormat)
		{
			// The length guard is needed because Substring(0,6) throws on shorter strings;
			// "String" and anything starting with it, such as "String50", match, while "Strin" is
			// rejected by length.
			if( strFormat.Length < 6 )
				return false;

			if( strFormat.Substring(0,6) == "String" )
				return true;

			return false;
		}
		
		// ------------------------------------

		public static bool IsFormatZnamka(string strFormat)
		{
			if( strFormat.Length < 6 )
				return false;

			// Same six-character prefix test as IsFormatString, for formats beginning with
			// "Znamka".
			if( strFormat.Substring(0,6) == "Znamka" )
				return true;

			return false;
		}
		
		// ------------------------------------

		public  bool IsFormatNumber(string strTable, string column)
		{
			// An unknown table or column yields "-" here, so the result is false.
			string strFormat = this.GetColumnFormat(strTable, column);
			return IsFormatNumber(strFormat);
		}
		
		// ------------------------------------

		public  bool IsFormatDouble(string strTable, string column)
		{
			// Like IsFormatNumber, an unknown table or column gives false.
			string strFormat = this.GetColumnFormat(strTable, column);
			return IsFormatDouble(strFormat);
		}
		
		// ------------------------------------

		public  bool IsFormatCheck(string strTable, string column)
		{
			// Resolves the format and applies the five-character "Check" prefix test.
			string strFormat = this.GetColumnFormat(strTable, column);
			return IsFormatCheck(strFormat);
		}

		// ------------------------------------

		public  static bool IsFormatNumber(string strFormat)
		{
			// Six-character prefix test; "Number" and, for example, "Number2" match.
			if( strFormat.Length < 6 )
				return false;

			if( strFormat.Substring(0,6) == "Number" )
				return true;

			return false;
		}

		// ------------------------------------

		public  static bool IsFormatDouble(string strFormat)
		{
			if( strFormat.Length < 6 )
				return false;

			// Six-character prefix test for formats beginning with "Double".
			if( strFormat.Substring(0,6) == "Double" )
				return true;

			return false;
		}
		
		// ------------------------------------

		public  static bool IsFormatDatum(string strFormat)
		{

			// "DateTime" is tested first because it does not begin with "Datum"; so "Datum", any
			// "Datum…" format and "DateTime" all count as dates.
			if( strFormat == "DateTime" )
				return true;
				
			if( strFormat.Length < 5 )
				return false;

			if( strFormat.Substring(0,5) == "Datum" )
				return true;

			return false;
		}

		// ------------------------------------

		public  static bool IsFormatDatumCas(string strFormat)
		{

			// Only the exact string "DateTime" counts; a "Datum…" format is a date for
			// IsFormatDatum but not here.
			if( strFormat == "DateTime" )
				return true;
				
			return false;
		}

		// ------------------------------------

		public  static bool IsFormatDatumBezCasu(string strFormat)
		{

			// Only the exact string "Datum" counts, so a longer "Datum…" format passes
			// IsFormatDatum but not this test.
			if( strFormat == "Datum" )
				return true;
				
			return false;
		}
		
		// ------------------------------------

		public  static bool IsFormatCheck(string strFormat)
		{
			// "Check" has five characters, so the guard uses 5 rather than 6 before taking the
			// prefix.
			if( strFormat.Length < 5 )
				return false;

			if( strFormat.Substring(0,5) == "Check" )
				return true;
			
			return false;
		}

		// ------------------------------------

		public  bool IsFormatUnbound(string strTable, string column)
		{
			// Resolves the column's format and delegates to the static IsFormatUnbound, so an
			// unknown table or column passes "-".
			string strFormat = this.GetColumnFormat(strTable, column);
			return IsFormatUnbound(strFormat);
		}

		// ------------------------------------

		public  bool IsFormatID(string strTable, string column)
		{
			// Resolves the column's format and delegates to the static IsFormatID, so an unknown
			// table or column passes "-".
			string strFormat = this.GetColumnFormat(strTable, column);
			return IsFormatID(strFormat);
		}
	}
}
