namespace agenda2 {
	using Janus.Windows.GridEX;
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing.Design;
	using System.Web.Mail;
	using System.Windows.Forms;

	public partial class DataManag {

		public bool CheckFormat(string strTable,string strName,object Value,string strValue) {
			string Format = m_Form.m_DataDef.GetColumnFormat(strTable,strName);
			if (Format=="") return true;

			int max_len;
			double minDouble,maxDouble,intDouble;
			if (DataDef.IsFormatString(Format)) {    // STRING
				max_len = m_Form.m_DataDef.GetStringMaxLength(strTable,strName);
				string text;
				if (Value==null) text=strValue; 
				else text = Value.ToString();
				if (text.Length>max_len)    {
					System.Windows.Forms.MessageBox.Show("Stĺpček \""+m_Form.m_DataDef.GetColumnCaption(strTable,strName)+"\" môže obsahovať text s maximálnou dĺžkou "+max_len+" znakov.\n\nVáš text obsahuje "+text.Length+" znakov","evbeRa Agenda - Oznam");
					return false;
				}
			}

			if (DataDef.IsFormatDouble(Format)) {  // DOUBLE
				minDouble = double.MinValue;
				maxDouble = double.MaxValue;
				intDouble = 0;
				m_Form.m_DataDef.GetDoubleMinMax(strTable,strName,ref minDouble,ref maxDouble);
				bool chyba;
				chyba = false;
				try {
					if (strValue!=null) {
						if (strValue=="") goto KoniecDouble;
						intDouble = MainTools.Tools.ParseDouble(strValue);
					} else {
						if (Value==null) goto KoniecDouble;
						intDouble = Convert.ToDouble(Value);
					}
				} catch (Exception ee)
					{
						ee.ToString();
						chyba = true;
					}

				if (chyba || minDouble>intDouble || maxDouble<intDouble)
				{
					System.Windows.Forms.MessageBox.Show("Stĺpček \""+m_Form.m_DataDef.GetColumnCaption(strTable,strName)+"\" môže obsahovať číslo od "+minDouble+" do "+maxDouble,"evbeRa Agenda - Oznam");
					return false;
				}
			}
			if (DataDef.IsFormatNumber(Format)) {   // NUMBER
				int minNumber = int.MinValue;
				int maxNumber = int.MaxValue;
				int intNumber = 0;
				m_Form.m_DataDef.GetNumberMinMax(strTable,strName,ref minNumber,ref maxNumber);
				bool chyba2;
				chyba2 = false;
				try {
					if (strValue!=null) {
						if (strValue=="") goto KoniecDouble;
						intNumber = System.Int32.Parse(strValue);
					} else {
						if (Value==null) goto KoniecDouble;
						intNumber = (int) Value;
					}
				} catch (Exception ee)
				{
					ee.ToString();
					chyba2 = true;
				}

				if (chyba2 || minNumber>intNumber || maxNumber<intNumber)
				{
					System.Windows.Forms.MessageBox.Show("Stĺpček \""+m_Form.m_DataDef.GetColumnCaption(strTable,strName)+"\" môže obsahovať celé číslo od "+minNumber+" do "+maxNumber,"evbeRa Agenda - Oznam");
					return false;
				}
			}
KoniecDouble:;
			return true;
		}

		public void SetStudentIDs(DataRowView rStudent) {
			rStudent["StudentID"] = GetNewID();
			rStudent["YearID"] = m_Form.m_CurrentYear;
			rStudent["Kopia"] = 0;
		}

		public void SetVysvedcenieIDs(DataRowView rVysved, int studentID, int Year) {
			rVysved["StudentID"] = studentID;
			rVysved["YearID"] = Year;
			rVysved["Kopia"] = 0;
		}
		public void SetPrimacieSkuskyIDs(DataRowView rZam) {
			rZam["PrimacieSkuskyID"] = GetNewID();
			rZam["YearID"] = m_Form.m_CurrentYear;
		}
		public void SetMaturitaIDs(DataRowView r,int studentID,int Year) {
			r["StudentID"] = studentID;
			r["YearID"] = Year;
			r["Opakovanie"] = 0;
		}
		public void SetPrimackyIDs(DataRowView r, int studentID, int Year)
		{
			r["StudentID"] = studentID;
		}

		// vymze kopiu vysvedcenia
		public void DeleteVysvedcenie(int sID,int Kopia) {
			MainDataSet.VysvedcenieRow r = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sID,m_Form.m_CurrentYear, Kopia);
			if (r!=null) {if (r.RowState!=DataRowState.Deleted) {r.Delete();UpdateDataRowSimple(r,"Vysvedcenie");}}
		}

		// vymaze extra informacie
		public void DeleteStudentExtra(int sID, int Kopia) {
			MainDataSet.StudentExtraRow r = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sID,m_Form.m_CurrentYear,Kopia);
			if (r!=null) { if (r.RowState!=DataRowState.Deleted) {r.Delete();m_Form.m_DataManag.UpdateDataRowSimple(r,"StudentExtra");}}
		}

		// vymaze extra informacie RIS-u
		public void DeleteStudentRIS(int sID, int Kopia) {
			MainDataSet.StudentRISRow r = m_Form.GetDataSet().StudentRIS.FindByStudentIDYearIDKopia(sID,m_Form.m_CurrentYear,Kopia);
			if (r!=null) { if (r.RowState!=DataRowState.Deleted) {r.Delete();m_Form.m_DataManag.UpdateDataRowSimple(r,"StudentRIS");}}
		}

		// vymaze globalne informacie
		public void DeleteStudentGlobal(int sID, int Kopia) {
			MainDataSet.StudentGlobalRow r = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(sID,Kopia);
			if (r!=null) { if (r.RowState!=DataRowState.Deleted) {r.Delete();m_Form.m_DataManag.UpdateDataRowSimple(r,"StudentGlobal");}}
		}
	

		// vymaze studenta z kruzka
		public void DeleteFromKruzok(int studentID, int kruzokID) {
			MainDataSet.KruzokStudentDataTable r = m_Form.GetDataSet().KruzokStudent;
			DataRow[] r2 = r.Select("StudentID = "+studentID+" AND KruzokID = "+kruzokID);
			bool bola_zmena = false;
			for (int i=0;i<r2.GetLength(0);i++) {
				if (r2[i]!=null) { 
					if (r2[i].RowState!=DataRowState.Deleted) {
						r2[i].Delete();
						bola_zmena = true;
					}
				}
			}
			if (bola_zmena) Update("KruzokStudent");
		}

		public void DeleteFromKruzky(string strID, int ID) {
			MainDataSet.KruzokStudentRow[] r = (MainDataSet.KruzokStudentRow[])m_Form.GetDataSet().KruzokStudent.Select(strID+" = "+ID);
			bool bola_zmena = false;
			for (int i=0;i<r.GetLength(0);i++) {
				if (r[i]!=null) { 
					if (r[i].RowState!=DataRowState.Deleted) {
						if (r[i].Isp_platbaNull() || (r[i].p_platba!=1)) {
							r[i].Delete();
							bola_zmena = true;
						}
					}
				}
			}
			if (bola_zmena) Update("KruzokStudent");
		}
		
		public void DeleteFromPrintLog(int p_id)
		{
			System.Data.DataRow[] r = m_Form.GetDataSet().PrintLog.Select("p_id="+p_id);
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) r[i].Delete();}
			m_Form.m_DataManag.Update("PrintLog");
		}
		
		public void DeleteFromUraz(int StudentID) {
			System.Data.DataRow[] r = m_Form.GetDataSet().Uraz.Select("StudentID="+StudentID);
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) r[i].Delete();}
			m_Form.m_DataManag.Update("Uraz");
		}
		public void DeleteFromDochadzka(int StudentID) {
			System.Data.DataRow[] r = m_Form.GetDataSet().Dochadzka.Select("StudentID="+StudentID);
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) r[i].Delete();}
			Update("Dochadzka");
		}

		public void DeleteFromZnamky(int StudentID) {
			System.Data.DataRow[] r = m_Form.GetDataSet().Znamky.Select("StudentID="+StudentID);
			foreach (DataRow r2 in r) 
				if (r2.RowState!=DataRowState.Deleted) r2.Delete();
			r = m_Form.GetDataSet().ZnamkyExtra.Select("StudentID="+StudentID);
			foreach (DataRow r2 in r) 
				if (r2.RowState!=DataRowState.Deleted) r2.Delete();
			UpdateZnamky();
		}
		
		public void DeleteFromCinnost_ucitel(string strID, int ID) {
			System.Data.DataRow[] r = m_Form.GetDataSet().Cinnost_ucitel.Select(strID+" = "+ID);
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) r[i].Delete();}
			Update("Cinnost_ucitel");
		}
		public void DeleteFromSkolenieUcitel(int UcitelID) {
			bool bola_zmena = false;
			System.Data.DataRow[] r = m_Form.GetDataSet().SkolenieUcitel.Select("UcitelID="+UcitelID);
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) { r[i].Delete(); bola_zmena = true; }}
			if (bola_zmena) Update("SkolenieUcitel");
		}
		public void DeleteFromRights(int ID) {
			System.Data.DataRow[] r = m_Form.GetDataSet().Rights.Select("UcitelID = "+ID);
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) r[i].Delete();}
			Update("Rights");
		}

		public void DeleteFromKvalifBC(int UcitelID) {
			System.Data.DataRow[] r = m_Form.GetDataSet().KvalifB.Select("UcitelID = "+UcitelID);
			bool bola_zmena = false;
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted) { bola_zmena = true; r[i].Delete(); }}
			if (bola_zmena) Update("KvalifB");
			r = m_Form.GetDataSet().KvalifC.Select("UcitelID = "+UcitelID);
			bola_zmena = false;
			for (int i=0;i<r.GetLength(0);i++) 
				if (r[i]!=null) { if (r[i].RowState!=DataRowState.Deleted)  { bola_zmena = true; r[i].Delete(); }}
			if (bola_zmena) Update("KvalifC");
		}

		public void DeletePrimacky(int sID) 
		{
			System.Data.DataRow[] r = m_Form.GetDataSet().Primacky.Select("StudentID = "+sID);
			foreach (DataRow r2 in r) 
				if (r2.RowState!=DataRowState.Deleted) r2.Delete();

			m_Form.m_DataManag.Update("Primacky");
		}

		public Hashtable GetNekopirujStlpce()
		{
			if (m_nekopirujStlpce == null)
			{
				Hashtable ht = new Hashtable();
				string[] tables = new string[] {"Student", "StudentExtra", "StudentGlobal", "StudentRIS"};
				foreach (string table in tables)
				{
					TableColumnDef tableDef = DataDef.GetTableColumnDef(table);
					if (tableDef != null)
					{
						for (int i = 0 ; i < tableDef.Count ; i++)
						{
							ColumnDef colDef = tableDef.Get(i);
							if (!colDef.Kopirovat && !ht.ContainsKey(colDef.Stlpec))
								ht.Add(colDef.Stlpec, true);
						}
					}
				}
				m_nekopirujStlpce = ht;
			}
			return m_nekopirujStlpce;
		}

		public bool KopirujDoKopie(DataRow srOriginal, DataRow srKopia, string tabulka, bool updateSingleRow)
		{
			if (((int) srOriginal["StudentID"]) != ((int) srKopia["StudentID"]))
				throw new Exception("Nesprávne ID študenta (" + tabulka + ")");
			
			Hashtable ht = GetNekopirujStlpce();
			foreach (DataColumn srColumn in srOriginal.Table.Columns)
			{
				if (!ht.ContainsKey(srColumn.ColumnName))
					srKopia[srColumn] = srOriginal[srColumn];
			} 

			if (updateSingleRow) UpdateDataRowSimple(srKopia, tabulka);
			return true;
		}
		
		public bool KopirujDoKopie(MainDataSet.StudentRow srOriginal, MainDataSet.StudentRow srKopia, bool updateSingleRow)
		{
			return KopirujDoKopie(srOriginal, srKopia, "Student", updateSingleRow);
		}
		public bool KopirujDoKopie(MainDataSet.StudentExtraRow srOriginal, MainDataSet.StudentExtraRow srKopia, bool updateSingleRow)
		{
			return KopirujDoKopie(srOriginal, srKopia, "StudentExtra", updateSingleRow);
		}
		public bool KopirujDoKopie(MainDataSet.StudentRISRow srOriginal, MainDataSet.StudentRISRow srKopia, bool updateSingleRow)
		{
			return KopirujDoKopie(srOriginal, srKopia, "StudentRIS", updateSingleRow);
		}
		public bool KopirujDoKopie(MainDataSet.StudentGlobalRow srOriginal, MainDataSet.StudentGlobalRow srKopia, bool updateSingleRow)
		{
			return KopirujDoKopie(srOriginal, srKopia, "StudentGlobal", updateSingleRow);
		}
		
		public int KopirujDoOstatnychKopii(DataRow srOriginal, string tabulka, bool updateSingleRows)
		{
			if (tabulka == "Student")
				return KopirujDoOstatnychKopii((MainDataSet.StudentRow) srOriginal, updateSingleRows);
			if (tabulka == "StudentExtra")
				return KopirujDoOstatnychKopii((MainDataSet.StudentExtraRow) srOriginal, updateSingleRows);
			if (tabulka == "StudentRIS")
				return KopirujDoOstatnychKopii((MainDataSet.StudentRISRow) srOriginal, updateSingleRows);
			if (tabulka == "StudentGlobal")
				return KopirujDoOstatnychKopii((MainDataSet.StudentGlobalRow) srOriginal, updateSingleRows);

			return 0;
		}
		public int KopirujDoOstatnychKopii(MainDataSet.StudentRow srOriginal, bool updateSingleRows)
		{
			int cnt = 0;
			MainDataSet.StudentRow[] copyrows = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select(
				"StudentID=" + srOriginal.StudentID + " and YearID=" + srOriginal.YearID);
			foreach (MainDataSet.StudentRow srKopia in copyrows)
			{
				if (srOriginal.Kopia != srKopia.Kopia)
				{
					if (KopirujDoKopie(srOriginal, srKopia, updateSingleRows))
						cnt++;
				}
			}
			return cnt;
		}
		public int KopirujDoOstatnychKopii(MainDataSet.StudentExtraRow erOriginal, bool updateSingleRows)
		{
			if (erOriginal == null) return 0;
			int cnt = 0;
			MainDataSet.StudentRow[] copyrows = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select(
				"StudentID=" + erOriginal.StudentID + " and YearID=" + erOriginal.YearID);
			foreach (MainDataSet.StudentRow srKopia in copyrows)
			{
				if (erOriginal.Kopia != srKopia.Kopia)
				{
					MainDataSet.StudentExtraRow erKopia = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(
						srKopia.StudentID, srKopia.YearID, srKopia.Kopia);
					if (erKopia == null)
					{
						erKopia = m_Form.GetDataSet().StudentExtra.NewStudentExtraRow();
						erKopia.StudentID = erOriginal.StudentID;
						erKopia.YearID = erOriginal.YearID;
						erKopia.Kopia = srKopia.Kopia;
						m_Form.GetDataSet().StudentExtra.AddStudentExtraRow(erKopia);
					}

					if (KopirujDoKopie(erOriginal, erKopia, updateSingleRows))
						cnt++;
				}
			}
			return cnt;
		}
		public int KopirujDoOstatnychKopii(MainDataSet.StudentRISRow erOriginal, bool updateSingleRows)
		{
			if (erOriginal == null) return 0;
			int cnt = 0;
			MainDataSet.StudentRow[] copyrows = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select(
				"StudentID=" + erOriginal.StudentID + " and YearID=" + erOriginal.YearID);
			foreach (MainDataSet.StudentRow srKopia in copyrows)
			{
				if (erOriginal.Kopia != srKopia.Kopia)
				{
					MainDataSet.StudentRISRow erKopia = m_Form.GetDataSet().StudentRIS.FindByStudentIDYearIDKopia(
						srKopia.StudentID, srKopia.YearID, srKopia.Kopia);
					if (erKopia == null)
					{
						erKopia = m_Form.GetDataSet().StudentRIS.NewStudentRISRow();
						erKopia.StudentID = erOriginal.StudentID;
						erKopia.YearID = erOriginal.YearID;
						erKopia.Kopia = srKopia.Kopia;
						m_Form.GetDataSet().StudentRIS.AddStudentRISRow(erKopia);
					}

					if (KopirujDoKopie(erOriginal, erKopia, updateSingleRows))
						cnt++;
				}
			}
			return cnt;
		}
		public int KopirujDoOstatnychKopii(MainDataSet.StudentGlobalRow grOriginal, bool updateSingleRows)
		{
			if (grOriginal == null) return 0;
			int cnt = 0;
			MainDataSet.StudentRow[] copyrows = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select(
				"StudentID=" + grOriginal.StudentID + " and YearID=" + m_Form.m_CurrentYear);
			foreach (MainDataSet.StudentRow srKopia in copyrows)
			{
				if (grOriginal.Kopia != srKopia.Kopia)
				{
					MainDataSet.StudentGlobalRow erKopia = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(
						srKopia.StudentID, srKopia.Kopia);
					if (erKopia == null)
					{
						erKopia = m_Form.GetDataSet().StudentGlobal.NewStudentGlobalRow();
						erKopia.StudentID = grOriginal.StudentID;
						erKopia.Kopia = srKopia.Kopia;
						m_Form.GetDataSet().StudentGlobal.AddStudentGlobalRow(erKopia);
					}

					if (KopirujDoKopie(grOriginal, erKopia, updateSingleRows))
						cnt++;
				}
			}
			return cnt;
		}

		public bool UpdateDataRowSimple(System.Data.DataRowView dataRow,string strTable)
		{
			return UpdateDataRowSimple(dataRow.Row, GetDA(strTable), strTable, false);
		}
		public bool UpdateDataRowSimple(System.Data.DataRow dataRow,string strTable, bool forceUseNonPrintDataSet)
		{
			return UpdateDataRowSimple(dataRow, GetDA(strTable), strTable, forceUseNonPrintDataSet);
		}
		public bool UpdateDataRowSimple(System.Data.DataRow dataRow,string strTable)
		{
			return UpdateDataRowSimple(dataRow, GetDA(strTable), strTable, false);
		}
		public bool UpdateDataRowSimple(System.Data.DataRow dataRow) 
		{
			string tabulka = dataRow.Table.TableName;
			return UpdateDataRowSimple(dataRow, GetDA(tabulka), tabulka, false);
		}

		public bool IsZnamkaFilled(System.Data.DataRowView r)
		{
			if ((int) r["StudentID"] > 0) return true;
			
			for (int i = 1 ; i <= 12 ; i++)
			{
				string s = "Mesiac" + i;
				if (!IsStringNullEmpty(r[s])) return true;
			}
			return false;
		}
		
		public bool IsPrimackyFilled(System.Data.DataRowView r)
		{
			if ((int) r["StudentID"] > 0) return true;
			
			for (int i = 1 ; i <= 5 ; i++)
			{
				string s = "p_Hodnotenie" + i;
				if (!IsIntNull(r[s])) return true;
			}
			if (IsIntNull(r["p_CelkoveHodnotenie"]) &&
				IsStringNullEmpty(r["p_Vysledok"]) &&
				IsStringNullEmpty(r["p_kod"]) &&
				IsStringNullEmpty(r["p_Poznamka"]) &&
				IsBoolNull(r["p_Prijaty"])) return false;
			
			return true;
		}
	
		public DataRowView FindStudentDataRowView(int sID, int Kopia) 
		{
			System.Data.DataRow modelRow;
			if (Kopia == -1)
				modelRow = m_Form.m_DataManag.FindStudentFromIDs(sID, m_Form.m_CurrentYear);
			else
				modelRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(sID, m_Form.m_CurrentYear, Kopia);
			
			if (modelRow == null) 
			{
				Console.WriteLine("Nenasiel sa studentrow " + sID);
				return null;
			}
			DataView dv = new DataView(m_Form.m_DataManag.GetDataTable("Student"));
			DataRowView result = null;
			dv.Sort = "StudentID,Kopia";
			int index = dv.Find(new object [] {modelRow["StudentID"], modelRow["Kopia"]});
			if (index != -1) result = dv[index];
			else result = null;
			return result;
		}

		public DataRowView FindStudentExtraDataRowView(int sID, int Kopia) {
			System.Data.DataRow modelRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sID,m_Form.m_CurrentYear,Kopia);
			if (modelRow == null) return null;
			DataView dv = new DataView(m_Form.m_DataManag.GetDataTable("StudentExtra"));
			DataRowView result;
			dv.Sort = "StudentID,Kopia";
			int index = dv.Find(new object [] {modelRow["StudentID"], modelRow["Kopia"]});
			if (index != -1) result = dv[index];
			else result = null;
			return result;
		}
		public DataRowView FindStudentGlobalDataRowView(int sID, int Kopia) {
			System.Data.DataRow modelRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(sID,Kopia);
			if (modelRow == null) return null;
			DataView dv = new DataView(m_Form.m_DataManag.GetDataTable("StudentGlobal"));
			DataRowView result;
			dv.Sort = "StudentID,Kopia";
			int index = dv.Find(new object [] {modelRow["StudentID"], modelRow["Kopia"]});
			if (index != -1) result = dv[index];
			else result = null;
			return result;
		}

		public bool IsIntNull(object o)
		{
			try {int i = (int) o;} catch {return true;}
			return false;
		}

		public bool IsBoolNull(object o)
		{
			try {bool b = (bool) o;} catch {return true;}
			return false;
		}
		
		public bool IsStringNullEmpty(object o)
		{
			string s;
			try {s = (string) o;} catch {return true;}
			if (s == "") return true;
			return false;
		}

		public int DataViewFind(DataView dv, string col, int v)
		{
			for (int i = 0 ; i < dv.Count ; i++)
				if ((int) dv[i][col] == v)
					return i;
			return -1;
		}
		public int DataViewFind(DataView dv, string col, DateTime v)
		{
			for (int i = 0 ; i < dv.Count ; i++)
				if ((DateTime) dv[i][col] == v)
					return i;
			return -1;
		}

		public bool Update(string strTable)
		{
			return Update(strTable, false);
		}
		
		public bool Update(string strTable, bool forceUseNonPrint)
		{
			MainDataSet tmpDS = forceUseNonPrint ? m_Form.GetNonPrintDataSet() : m_Form.GetDataSet();
			DataTable tmpDT = m_Form.m_DataManag.GetDataTable(strTable, tmpDS);
			OleDbDataAdapter tmpDA = m_Form.m_DataManag.GetDA(strTable);
			return Update(strTable, tmpDT, tmpDA, tmpDS);
		}
		
		public bool Update(string strTable, DataTable dt, OleDbDataAdapter da, MainDataSet ds)
		{
			bool success = true;
			try
			{
				if (m_tablesFillInfo.ZakazanyUpdate(strTable)) 
				{
					MainTools.Tools.EvidujRunLog("Zakazany update: " + strTable);
					return true;	// nemalo by sa to vobec stavat, je to iba "nouzove riesenie"
				}
				
				m_tablesFillInfo.InvalidujFill(strTable);
				if (dt.Rows.Count == 0) return true;

#if DEBUG
				string strTime = "[" + DateTime.Now.ToString("d.M.yyyy", new System.Globalization.CultureInfo("sk-SK")) + "] ";
#endif

				// -------- kodovanie stringov v tabulkach s obsahom osobnych udajov ---------

				ColumnDef rowIDcol = GetDataID(strTable);
				string IDColumnName = (rowIDcol==null?"":rowIDcol.Stlpec);
	
				int cntCols = dt.Columns.Count;
				ArrayList arrStringCols = new ArrayList();
				int i,j;
				for (i = 0 ; i < cntCols ; i++)
					if (dt.Columns[i].DataType == typeof(System.String))
						arrStringCols.Add(dt.Columns[i]);
				
				int cntStringCols = arrStringCols.Count;
				int cntRows = dt.Rows.Count;
			
				if (tabulkyKriticke.IndexOf(strTable) < 0 && cntStringCols > 0)
				{
					// ale: 10K riadkov sa kodovat nebude !!!
					bool bDodatocneDatumy = true;
	
					if (strTable == "Kniznica" && cntRows > 10000)
						bDodatocneDatumy = false;
	
					if (bDodatocneDatumy)
					{
						int[] maxlens = new int[cntStringCols];
						for (i = 0 ; i < cntStringCols ; i++)
							maxlens[i] = m_Form.m_DataDef.GetStringMaxLengthKod(strTable, ((DataColumn) arrStringCols[i]).ColumnName);
						
						for (i = 0 ; i < cntRows ; i++)
						{
							DataRow dr = dt.Rows[i];
							if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
							
							int iID = (IDColumnName != "" && dr[IDColumnName] is int ? (int) dr[IDColumnName] : 0);
							bool chg = false;
							for (j = 0 ; j < cntStringCols ; j++)
							{
								DataColumn dc = (DataColumn) arrStringCols[j];
								object o = dr[dc];
								if (o != DBNull.Value)
								{
									string s = (string) o;
									if (s.Length <= maxlens[j])
									{
										if (!StringJeZakodovany(s))
										{
											dr[dc] = StringZakoduj(s, iID);
											chg = true;
										}
									}
								}
							}
							if (chg) FixChangedStatus(dr, cntCols);
						}
					} // if (bDodatocneDatumy)
				} // if (tabulkyKriticke.IndexOf(strTable) < 0 && cntStringCols > 0)

#if DEBUG
				Console.WriteLine(strTime + "pokus o ulozenie " + strTable + " nastal " + DateTime.Now.ToString("HH:mm:ss", null));
#endif
				// ulozime si data...
				try 
				{
					MultiUser.ZaregistrujSaNaServeri(m_Form);
					da.Update(ds, strTable);
					MultiUser.ZaregistrujSaNaServeri(m_Form);
				} 
				catch (DBConcurrencyException dbe)
				{
					MainTools.Tools.EvidujCrash(dbe, "Tabulka: " + strTable);
					MessageBox.Show("Niektoré údaje sa nepodarilo uložiť do databázy. Pravdepodobne ich práve modifikuje iný užívateľ.","evbeRa Agenda - Oznam");
					success = false;
				} 
				catch (OleDbException oleDbe)
				{
					MainTools.Tools.EvidujCrash(oleDbe, "Tabulka: " + strTable);
					string errorMessages = "";
					for (i = 0 ; i < oleDbe.Errors.Count ; i++)
					{
						errorMessages += "Index #" + i + "\r\n" +
							"Message: " + oleDbe.Errors[i].Message + "\r\n" +
							"NativeError: " + oleDbe.Errors[i].NativeError + "\r\n" +
							"Source: " + oleDbe.Errors[i].Source + "\r\n" +
							"SQLState: " + oleDbe.Errors[i].SQLState + "\r\n";
					}
					MessageBox.Show(errorMessages, "evbeRa Agenda - Chybové hlásenie");
					success = false;
				}
#if DEBUG
				Console.WriteLine(strTime + "ulozilo sa " + strTable + " v case " + DateTime.Now.ToString("HH:mm:ss", null));
#endif
				if (tabulkyKriticke.IndexOf(strTable) < 0 && cntStringCols > 0)
				{
					cntRows = dt.Rows.Count;
					for (i = 0 ; i < cntRows ; i++) 
					{
						DataRow dr = dt.Rows[i];
						if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
						int iID = (IDColumnName != "" && dr[IDColumnName] is int ? (int) dr[IDColumnName] : 0);

						for (j = 0 ; j < cntStringCols ; j++)
						{
							DataColumn dc = (DataColumn) arrStringCols[j];
							object o = dr[dc];
							if (o != DBNull.Value)
							{
								string s = (string) o;
								if (StringJeZakodovany(s))
									dr[dc] = StringOdkoduj(s, iID);
							}
						}
					}
				}
#if DEBUG
				Console.WriteLine(strTime + "Update done v case " + DateTime.Now.ToString("HH:mm:ss", null));
#endif
			} 
			catch (Exception e)
			{
				MainTools.Tools.EvidujCrash(e, "Tabulka: " + strTable);
				MessageBox.Show(e.ToString(),"evbeRa Agenda - Chybové hlásenie");
				success = false;
			}
			
			return success;
		}

		public void PrintValues()
		{
			Console.WriteLine("\n");
			DataTable dt = m_Form.GetDataSet().Student;
			Console.WriteLine("TableName: " + dt.TableName);
			foreach (DataRow dr in dt.Rows)
				PrintRow(dt, dr);
		}
}}
