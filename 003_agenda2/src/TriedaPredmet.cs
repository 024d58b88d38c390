/*
 * Keeps the ordered list of a class's subjects (xTrPr items) and fills in each item's display name
 * and abbreviation as it enters the list. A list is usually built from a class row's p_Predmety
 * text by InitFromString. It can then be narrowed to one study branch with GetTriedaPredmetOdbor,
 * reordered by a student's saved subject order held in StudentPredmetPoradie, and stripped of
 * subjects the student does not take. SaveToString writes the same "{;;}"/"{;}" record format
 * back. Swap, Sort and the grouping methods change the order in place. Both classes use the
 * MainForm in m_Form for every dataset lookup.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;

namespace agenda2
{
	/// <summary>
	/// Summary description for TriedaPredmet.
	/// </summary>
	public class TriedaPredmet
	{
		/// <summary>
		/// Source of the data sets used for name lookups; every TriedaPredmet derived from this one
		/// gets the same form.
		/// </summary>
		public MainForm m_Form;
		/// <summary>
		/// Holds xTrPr items only; their order is the order that is shown and saved.
		/// </summary>
		private ArrayList m_list;

		public TriedaPredmet(MainForm aForm)
		{
			m_Form=aForm;
			m_list=new ArrayList();
		}
		public void Clear()
		{
			m_list.Clear();
		}
		/// <summary>
		/// Writes Name and Skratka into the object passed in before storing it. The two special
		/// subject IDs take constant names; every other ID is looked up in the dataset.
		/// </summary>
		public void Add(xTrPr newItem)
		{
			if(newItem.PredmetID==Const.PREDMET_HLAVNY_ID)
			{
				newItem.Name=Const.PREDMET_HLAVNY_MENO;
				newItem.Skratka=Const.PREDMET_HLAVNY_SKRATKA;
			}
			else if(newItem.PredmetID==Const.PREDMET_OBLIGATNY_ID)
			{
				newItem.Name=Const.PREDMET_OBLIGATNY_MENO;
				newItem.Skratka=Const.PREDMET_OBLIGATNY_SKRATKA;
			}
			else
			{
				// Looks in the non-print dataset first, and falls back to the main dataset only
				// when it is a different object.
				MainDataSet.PredmetRow predmR=m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID(newItem.PredmetID);
				if(predmR==null && (m_Form.GetDataSet()!=m_Form.GetNonPrintDataSet()))
					predmR=m_Form.GetDataSet().Predmet.FindByPredmetID(newItem.PredmetID);

				// An unknown subject is logged and still added, with "???" and "?" as its name and
				// abbreviation.
				if(predmR==null)
				{
					MainTools.Tools.EvidujRunLog("Predmet neexistuje: "+newItem.PredmetID);
					newItem.Name="???";
					newItem.Skratka="?";
				}
				else
				{
					if(!predmR.Isp_menoNull())
						newItem.Name=predmR.p_meno;
					else
						newItem.Name="";
					if(!predmR.Isp_skratkaNull())
						newItem.Skratka=predmR.p_skratka;
					else
						newItem.Skratka="";
				}
			}
			m_list.Add(newItem);
		}
		/// <summary>
		/// nSmer 0 moves item nSel one place up and 1 moves it one place down; the result is the
		/// item's new index. The moved item's position numbers shift with it: upward they never
		/// drop below 1, and downward they grow only while nonzero and below 24, so 0 (first free
		/// position) stays 0. At either end of the list the numbers still change but no swap
		/// happens and nSel is returned. Example: nSel=3, nSmer=1 swaps items 3 and 4 and returns
		/// 4.
		/// </summary>
		public int Swap(int nSmer,int nSel)
		{
			// prehodi miesta predmetu s indexom nSel a o jedna vyssim 
			int i1=0,i2=0;
			xTrPr tmp;
			if(nSmer==0)
			{ // posun hore
				i1=nSel-1;
				i2=nSel;
				tmp=Get(nSel);
				if(tmp.PoradieNaVysvedOd>1)
					tmp.PoradieNaVysvedOd--;
				if(tmp.PoradieNaVysvedDo>1)
					tmp.PoradieNaVysvedDo--;
				m_list[nSel]=tmp;
				if(nSel==0)
					return nSel;
			}
			if(nSmer==1)
			{ // posun dole
				i1=nSel;
				i2=nSel+1;
				tmp=Get(nSel);
				if(tmp.PoradieNaVysvedOd!=0 && tmp.PoradieNaVysvedOd<24)
					tmp.PoradieNaVysvedOd++;
				if(tmp.PoradieNaVysvedDo!=0 && tmp.PoradieNaVysvedDo<24)
					tmp.PoradieNaVysvedDo++;
				m_list[nSel]=tmp;
				if(nSel==m_list.Count-1)
					return nSel;
			}
			// i1 is always the upper slot and i2 the lower one, so the same three-step exchange
			// serves both directions.
			tmp=(xTrPr)m_list[i2];
			m_list[i2]=m_list[i1];
			m_list[i1]=tmp;
			if(nSmer==0) return nSel-1; else return nSel+1;
		}
		/// <summary>
		/// Unlike Add, this looks only in the main dataset, and an unknown subject leaves slot i
		/// unchanged. Reading the columns through ToString turns a DBNull value into an empty
		/// string.
		/// </summary>
		public void Set(int i,xTrPr newItem)
		{
			if(newItem.PredmetID==Const.PREDMET_HLAVNY_ID)
			{
				newItem.Name=Const.PREDMET_HLAVNY_MENO;
				newItem.Skratka=Const.PREDMET_HLAVNY_SKRATKA;
			}
			else if(newItem.PredmetID==Const.PREDMET_OBLIGATNY_ID)
			{
				newItem.Name=Const.PREDMET_OBLIGATNY_MENO;
				newItem.Skratka=Const.PREDMET_OBLIGATNY_SKRATKA;
			}
			else
			{
				MainDataSet.PredmetRow predmR=m_Form.GetDataSet().Predmet.FindByPredmetID(newItem.PredmetID);
				if(predmR==null)
				{
					// predmet nemoze byt nenajdeny
					return;
				}
				newItem.Name=predmR["p_meno"].ToString();
				newItem.Skratka=predmR["p_skratka"].ToString();
			}
			m_list[i]=newItem;
		}
		public bool Exists(int PredmetID)
		{
			// TypNedefinovany acts as a wildcard that matches an item of any type.
			return Exists(PredmetID,xTrPr.PredmetTyp.TypNedefinovany);
		}
		public bool Exists(int PredmetID,xTrPr.PredmetTyp TypID)
		{
			for(int i=0;i<m_list.Count;i++)
			{
				if(Get(i).PredmetID==PredmetID)
				{
					if(TypID==xTrPr.PredmetTyp.TypNedefinovany || Get(i).TypID==TypID)
						return true;
				}
			}
			return false;
		}
		public void Remove(int i)
		{
			m_list.RemoveAt(i);
		}
		public xTrPr Get(int index)
		{
			return (xTrPr)m_list[index];
		}
		public int GetCount()
		{ 
			return m_list.Count;
		}
		/// <summary>
		/// Returns a new list of the items that MaOdbor allows for OdborID, which includes items
		/// with no branch restriction. Items with priority 0 are appended. An item with a positive
		/// priority is inserted before the run of trailing items that have the same type, sit at
		/// the first free position and have a lower priority. Example: the list ends with A (type
		/// 1, Od 0, priority 1) and B arrives with the same type and priority 3; B lands before A.
		/// </summary>
		public TriedaPredmet GetTriedaPredmetOdbor(int OdborID)
		{
			ArrayList newList=new ArrayList();
			for(int i=0;i<GetCount();i++)
			{
				xTrPr predmR=Get(i);
				if(predmR.MaOdbor(OdborID))
				{
					int priorita=predmR.GetPrioritaOdboru(OdborID);
					if(priorita>0)
					{
						int j=newList.Count-1;
						for(;j>=0;j--)
						{
							xTrPr newPredmR=(xTrPr)newList[j];
							if(newPredmR.TypID!=predmR.TypID || !newPredmR.NaPrvejVolnejPozicii || newPredmR.GetPrioritaOdboru(OdborID)>=priorita)
								break;
						}
						newList.Insert(j+1,predmR);
					}
					else
						newList.Add(predmR);
				}
			}
			// The kept items are re-added through Add, so their names are looked up again.
			TriedaPredmet newTriedaPredmet=new TriedaPredmet(m_Form);
			foreach(xTrPr newItem in newList)
				newTriedaPredmet.Add(newItem);
			return newTriedaPredmet;
		}
		public TriedaPredmet GetTriedaPredmetStudentPoradie(StudentPredmetPoradie spp)
		{
			// With no order this returns the same instance, not a copy.
			if(spp==null)
				return this;

			return spp.GetTriedaPredmetStudentPoradie(this);
		}
		/// <summary>
		/// kolkaty is 1-based: 2 returns the second item with that ID, and any value of 1 or less
		/// returns the first. null means too few occurrences.
		/// </summary>
		public xTrPr GetPredmetVyskyt(int PredmetID,int kolkaty)
		{
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=(xTrPr)m_list[i];
				if(predmR.PredmetID==PredmetID)
				{
					kolkaty--;
					if(kolkaty<=0)
						return predmR;
				}
			}
			return null;
		}

		public xTrPr.PredmetTyp GetPredmetTyp(int PredmetID)
		{
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=(xTrPr)m_list[i];
				if(predmR.PredmetID==PredmetID)
					return predmR.TypID;
			}
			// The type of the first matching item only; TypNedefinovany when the ID is absent.
			return xTrPr.PredmetTyp.TypNedefinovany;
		}
		/// <summary>
		/// Type of the second item with this ID, used when a subject appears twice with different
		/// types; TypNedefinovany if there are fewer than two.
		/// </summary>
		public xTrPr.PredmetTyp GetPredmetDruhyTyp(int PredmetID)
		{
			bool nasiel=false;
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=(xTrPr)m_list[i];
				if(predmR.PredmetID==PredmetID)
				{
					if(nasiel)
						return predmR.TypID;
					nasiel=true;
				}
			}
			return xTrPr.PredmetTyp.TypNedefinovany;
		}
		public bool PredmetMaOdbor(int PredmetID,int OdborID)
		{
			// Subject ID 1 counts as belonging to every branch even when it is not in the list.
			if(PredmetID==1)
				return true;
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=(xTrPr)m_list[i];
				if(predmR.PredmetID==PredmetID)
				{
					// Only the first matching item decides.
					return predmR.MaOdbor(OdborID);
				}
			}
			return false;
		}
		public xTrPr FindPredmet(int PredmetID,xTrPr.PredmetTyp typ)
		{
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=(xTrPr)m_list[i];
				if(predmR.PredmetID==PredmetID && predmR.TypID==typ)
					return predmR;
			}
			return null;
		}
		/// <summary>
		/// Field 0 is the header (SaveToString writes "Version1") and is skipped. Within a record:
		/// ID, position from, type, branches, position to, verbal flag 1, verbal flag 2, school
		/// program flag, semester. Missing trailing fields take defaults. int.Parse throws on
		/// non-numeric text.
		/// </summary>
		public void InitFromString(string str)
		{
			Clear();
			
			if(str=="")
				return;

			string[] Fields=MainTools.Tools.Split(str,"{;;}");
			for(int i=1;i<Fields.Length;i++)
			{
				string itemStr=Fields[i];
				if(itemStr=="")
					continue;

				string[] items=MainTools.Tools.Split(itemStr,"{;}");
				xTrPr zTrPr=new xTrPr();
				zTrPr.PredmetID=int.Parse(items[0]);
				zTrPr.PoradieNaVysvedOd=int.Parse(items[1]);
				int iTypID=int.Parse(items[2]);
				// A type of 0 or below in the text is read as compulsory.
				if(iTypID<=0)
					iTypID=(int)xTrPr.PredmetTyp.TypPovinny;
				zTrPr.TypID=(xTrPr.PredmetTyp)iTypID;
				if(items.Length>3)
					zTrPr.OdboryString=items[3];
				if(items.Length>4)
					zTrPr.PoradieNaVysvedDo=int.Parse(items[4]);
				else
					zTrPr.PoradieNaVysvedDo=0;
				if(items.Length>5)
				{
					// When field 6 is absent, the second verbal flag copies the first.
					zTrPr.SlovneHodnotenie1=(items[5]=="1");
					zTrPr.SlovneHodnotenie2=zTrPr.SlovneHodnotenie1;
				}
				if(items.Length>6)
					zTrPr.SlovneHodnotenie2=(items[6]=="1"); // s ddelenie - sloveneHodnotenie2 neexistovalo

				if(items.Length>7)
					zTrPr.SkolskyVzdelavaciProgram=(items[7]=="1");
				
				// "1" or "2" limits the subject to that semester; any other value, including an
				// empty field, means both semesters.
				if(items.Length>8)
				{
					if(items[8]=="1")	// pod. kolko polrokov sa predmet vyucuje
					{
						zTrPr.polrokOd=1;
						zTrPr.polrokDo=1;
					}
					else if(items[8]=="2")
					{
						zTrPr.polrokOd=2;
						zTrPr.polrokDo=2;
					}
					else
					{
						zTrPr.polrokOd=1;
						zTrPr.polrokDo=2;
					}
				}

				Add(zTrPr);
			}
		}

		public static TriedaPredmet InitFromStudent(MainForm m_Form,int StudentID, int YearID, int Kopia, bool zohladniPredmetyKtoreNema)
		{
			// null when the student row does not exist for that student, year and copy.
			MainDataSet.StudentRow studR=m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID,YearID,Kopia);
			if(studR==null)
				return null;
			return InitFromStudent(m_Form,studR,zohladniPredmetyKtoreNema);
		}

		public static TriedaPredmet InitFromStudent(MainForm m_Form,MainDataSet.StudentRow sr, bool zohladniPredmetyKtoreNema)
		{
			return InitFromStudent(m_Form,sr.StudentID,sr["TriedaID"],sr["OdborID"],sr["p_predmet_order"],sr.YearID,zohladniPredmetyKtoreNema);
		}
		public static TriedaPredmet InitFromStudent(MainForm m_Form,DataRowView sr, bool zohladniPredmetyKtoreNema)
		{
			return InitFromStudent(m_Form,(int)sr["StudentID"],sr["TriedaID"],sr["OdborID"],sr["p_predmet_order"],(int)sr["YearID"],zohladniPredmetyKtoreNema);
		}
		/// <summary>
		/// Returns null when the student has no class or the class row is missing. Otherwise it
		/// parses the class subjects and narrows them to the student's branch, or to the class
		/// branch if the student has none. It then applies the student's p_predmet_order when that
		/// is non-empty.
		/// </summary>
		private static TriedaPredmet InitFromStudent(MainForm m_Form,int StudentID,object TriedaID, object OdborID, object p_predmet_order, int YearID, bool zohladniPredmetyKtoreNema)
		{
			if(TriedaID==System.DBNull.Value)
				return null;
			MainDataSet.TriedaRow triedaR=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)TriedaID,YearID);
			if(triedaR==null)
				return null;

			TriedaPredmet retVal=new TriedaPredmet(m_Form);
			retVal.InitFromString(triedaR["p_Predmety"].ToString());
			if(OdborID!=System.DBNull.Value)
				retVal=retVal.GetTriedaPredmetOdbor((int)OdborID);
			else if(!triedaR.IsOdborIDNull())
				retVal=retVal.GetTriedaPredmetOdbor(triedaR.OdborID);

			if(p_predmet_order!=System.DBNull.Value)
			{
				string pPredmetOrder=p_predmet_order.ToString();
				if(pPredmetOrder!="")
				{
					StudentPredmetPoradie spp=new StudentPredmetPoradie(pPredmetOrder);
					retVal=retVal.GetTriedaPredmetStudentPoradie(spp);
				}
			}

			// A subject is dropped when a StudentPredmet row exists for it under
			// STUDENT_PREDMET_NEMA with p_uci_sa null or 0. The reduced list is created at the
			// first dropped item by copying the items before it, and later kept items are appended
			// to it. If nothing is dropped, retVal is returned as it was.
			if(zohladniPredmetyKtoreNema)
			{
				// odstrani predmet, ktore ziak nema

				TriedaPredmet retValOdstranene=null;

				// retVal is not changed inside the loop, so the count taken here stays valid.
				int kolko=retVal.GetCount();
				for(int i=0;i<kolko;i++)
				{
					xTrPr predmet=retVal.Get(i);
					MainDataSet.StudentPredmetRow sprow=m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmet.PredmetID,StudentID,Const.STUDENT_PREDMET_NEMA,YearID);
					if(sprow!=null && ((sprow.Isp_uci_saNull() || sprow.p_uci_sa==0)))
					{
						// predmet ktory sa neuci
						if(retValOdstranene!=null)
							continue;
						// prva polozka predmetu ktory nema sa zmaze zo zoznamu vsetkych predmetov, zvysok bude odchytany v ificku vyssie
						retValOdstranene=new TriedaPredmet(m_Form);
						for(int j=0;j<i;j++)
							retValOdstranene.Add(retVal.Get(j));
					}
					else
					{
						// mozno predmet ktory sa uci
						if(retValOdstranene!=null)
							retValOdstranene.Add(predmet);
					}
				}
				if(retValOdstranene!=null)
					retVal=retValOdstranene;
			}

			return retVal;
		}

		/// <summary>
		/// Same class parsing as InitFromStudent, but with no branch narrowing, student order or
		/// removal of subjects.
		/// </summary>
		public static TriedaPredmet InitFromTrieda(MainForm m_Form,object TriedaID, int YearID)
		{
			if(TriedaID==System.DBNull.Value)
				return null;
			MainDataSet.TriedaRow triedaR=m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)TriedaID,YearID);
			return InitFromTrieda(m_Form,triedaR);
		}
		
		public static TriedaPredmet InitFromTrieda(MainForm m_Form,MainDataSet.TriedaRow tr)
		{
			if(tr==null)
				return null;

			TriedaPredmet retVal=new TriedaPredmet(m_Form);
			retVal.InitFromString(tr["p_Predmety"].ToString());
				return retVal;
		}


		/// <summary>
		/// Removes the branch from every item and reports whether any item had it.
		/// </summary>
		public bool DeleteOdbor(int OdborID)
		{
			bool retVal=false;
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=Get(i);
				if(predmR.DeleteOdbor(OdborID))
					retVal=true;
			}
			return retVal;
		}

		/// <summary>
		/// Output is "Version1{;;}" followed by one record per item, each ended by "{;;}", in the
		/// field order InitFromString reads. Writing also changes items: a nonzero
		/// PoradieNaVysvedDo below PoradieNaVysvedOd is raised to it, so Od 5 with Do 3 is stored
		/// and saved as Do 5.
		/// </summary>
		public string SaveToString()
		{
			StringBuilder retVal=new StringBuilder("Version1"+"{;;}");
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=Get(i);
				retVal.Append(predmR.PredmetID.ToString()+"{;}");
				retVal.Append(predmR.PoradieNaVysvedOd.ToString()+"{;}");
				retVal.Append(((int)predmR.TypID).ToString()+"{;}");
				retVal.Append(predmR.OdboryString+"{;}");
				if(predmR.PoradieNaVysvedDo!=0 && predmR.PoradieNaVysvedDo<predmR.PoradieNaVysvedOd)
					predmR.PoradieNaVysvedDo=predmR.PoradieNaVysvedOd;
				retVal.Append(predmR.PoradieNaVysvedDo.ToString()+"{;}");
				retVal.Append((predmR.SlovneHodnotenie1?"1":"0")+"{;}");
				retVal.Append((predmR.SlovneHodnotenie2?"1":"0")+"{;}");
				retVal.Append((predmR.SkolskyVzdelavaciProgram?"1":"0")+"{;}");
				// The semester field is written only for a one-semester subject. Otherwise it
				// stays empty, which InitFromString reads back as both semesters.
				if(predmR.polrokOd==predmR.polrokDo)
					retVal.Append(predmR.polrokOd.ToString());
				retVal.Append("{;;}");
			}
			return retVal.ToString();
		}

		/// <summary>
		/// Selection sort: each pass picks the best remaining item and appends it. With
		/// podlaAbecedy, trimmed lower-case names decide first, and only equal names fall through.
		/// Then a lower PredmetTyp value wins, and within the same type a lower PoradieNaVysvedOd
		/// wins, with 0 ranked as 100 so floating items go last. Ties keep the earlier item, so
		/// equal items stay in their old order. Example: A (type 1, Od 0) and B (type 1, Od 3) sort
		/// as B, A.
		/// </summary>
		public void Sort(bool podlaAbecedy)
		{
			ArrayList noveList=new ArrayList();
			ArrayList staryList=(ArrayList)m_list.Clone();
			while(staryList.Count!=0)
			{
				int nail=-1;
				for(int i=0;i<staryList.Count;i++)
				{
					if(nail==-1)
						nail=i;
					else
					{
						if(podlaAbecedy)
						{
							string nailName=((xTrPr)staryList[nail]).Name;
							string iName=((xTrPr)staryList[i]).Name;
							int stringRozdiel=nailName.Trim().ToLower().CompareTo(iName.Trim().ToLower());
							if(stringRozdiel>0)
							{
								nail=i;
								continue;
							}
							else if(stringRozdiel<0)
								continue;
						}
						if(((xTrPr)staryList[i]).TypID < ((xTrPr)staryList[nail]).TypID)
							nail=i;
						else
						{
							int nailPoradieNaVysvedOd=((xTrPr)staryList[nail]).PoradieNaVysvedOd;
							int iPoradieNaVysvedOd=((xTrPr)staryList[i]).PoradieNaVysvedOd;
							if(nailPoradieNaVysvedOd==0)
								nailPoradieNaVysvedOd=100; // tazko povedat, co sa uci v 99 rocniku
							if(iPoradieNaVysvedOd==0)
								iPoradieNaVysvedOd=100; // tazko povedat, co sa uci v 99 rocniku
							if(iPoradieNaVysvedOd<nailPoradieNaVysvedOd && ((xTrPr)staryList[i]).TypID==((xTrPr)staryList[nail]).TypID)
								nail=i;				
						}
					}
				}
				noveList.Add((xTrPr)staryList[nail]);
				staryList.RemoveAt(nail);
			}
			m_list=noveList;
		}

		/// <summary>
		/// ktory is 1-based over items that JeCudziJazyk accepts; null when there are fewer
		/// matches.
		/// </summary>
		public xTrPr GetCudziJazyk(int ktory)
		{
			if(m_list==null)
				return null;
			int kolko=0;
			foreach(xTrPr predmR in m_list)
			{
				if(predmR.JeCudziJazyk())
				{
					kolko++;
					if(kolko==ktory)
						return predmR;
				}
			}
			return null;
		}

		/// <summary>
		/// Moves every later matching item to just after the first match, or after the items
		/// already moved there, and copies the first match's PoradieNaVysvedOd/Do onto it. Example:
		/// [L1, X, L2] becomes [L1, L2, X]. An item already at the insert slot is not moved and
		/// keeps its numbers. Sort(false) runs only if something moved, and the result reports
		/// whether it did.
		/// </summary>
		private bool DajRovnakeKSebe(bool cudziJazyk,bool etikaNabozenstvo)
		{
			if(m_list==null)
				return false;
			bool retVal=false;
			xTrPr prvyJazyk=null;
			int pozicia=-1;
			for(int i=0;i<m_list.Count;i++)
			{
				xTrPr predmR=(xTrPr)m_list[i];
				if(cudziJazyk)
				{
					if(!predmR.JeCudziJazyk())
						continue;
				}
				else
				{
					// If both flags are false nothing matches, and the method returns false.
					if(!etikaNabozenstvo || !predmR.JeEtikaCiNabozenstvo())
						continue;
				}
				if(prvyJazyk==null)
				{
					prvyJazyk=predmR;
					pozicia=i+1;
				}
				else
				{
					if(pozicia<i)
					{
						m_list.RemoveAt(i);
						m_list.Insert(pozicia,predmR);
						predmR.PoradieNaVysvedOd=prvyJazyk.PoradieNaVysvedOd;
						predmR.PoradieNaVysvedDo=prvyJazyk.PoradieNaVysvedDo;
						pozicia++;
						retVal=true;
					}
				}
			}
			if(retVal)
			{
				Sort(false);
				return true;
			}
			else
				return false;
		}

		public bool DajCudzieJazykyKSebe()
		{
			return DajRovnakeKSebe(true,false);
		}

		public bool DajEtikuANabozenstvoKSebe()
		{
			return DajRovnakeKSebe(false,true);
		}

		public xTrPr GetEtikaCiNabozenstvo(int ktory)
		{
			if(m_list==null)
				return null;
			int kolko=0;
			foreach(xTrPr predmR in m_list)
			{
				if(predmR.JeEtikaCiNabozenstvo())
				{
					kolko++;
					if(kolko==ktory)
						return predmR;
				}
			}
			return null;
		}
	}


	/// <summary>
	/// v DB je zapisane, ktore predmety si ziak zapisal (student-> p_predmet_order)
	/// </summary>
	public class StudentPredmetPoradie
	{
		/// <summary>
		/// Subject IDs as boxed ints, in the order the student chose.
		/// </summary>
		ArrayList m_poradie;

		/// <summary>
		/// Empty entries are skipped, and entries that StrToInt maps to -1 are dropped.
		/// </summary>
		public StudentPredmetPoradie(string strFromDB)
		{
			m_poradie=new ArrayList();
			string[] predmety=strFromDB.Split(';');
			foreach(string sp in predmety)
			{
				if(sp=="")
					continue;
				int n=MainTools.Tools.StrToInt(sp,-1);
				if(n!=-1)
					m_poradie.Add(n);
			}
		}
		
		public string SaveString()
		{
			System.Text.StringBuilder retVal=new System.Text.StringBuilder();
			foreach(int poradieID in m_poradie)
			{
				if(retVal.Length>0)
					retVal.Append(';');
				retVal.Append(poradieID.ToString());
			}
			return retVal.ToString();
		}
		
		private int GetPredmetIDIndex(int predmetID)
		{
			for(int i=0;i<m_poradie.Count;i++)
			{
				if((int)m_poradie[i]==predmetID)
					return i;
			}
			return -1;
		}
		
		public bool JeVPoradi(int predmetID)
		{
			for(int i=0;i<m_poradie.Count;i++)
			{
				if((int)m_poradie[i]==predmetID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the IDs that appear in m_poradie first, in that order, then the rest in their
		/// original order. The caller's list is emptied of the matched IDs. Example: order [7,3]
		/// with predmety [3,5,7] returns [7,3,5] and leaves predmety as [5].
		/// </summary>
		public System.Collections.Generic.List<int> Preusporiadaj(System.Collections.Generic.List<int> predmety)
		{
			System.Collections.Generic.List<int> retVal=new System.Collections.Generic.List<int>(predmety.Count);
			for(int i=0;i<m_poradie.Count;i++)
			{
				for(int j=0;j<predmety.Count;j++)
				{
					if(predmety[j]==(int)m_poradie[i])
					{
						retVal.Add(predmety[j]);
						predmety.RemoveAt(j); // zmaze vygenerovane nezartriedene
						break;
					}
				}				
			}
			for(int i=0;i<predmety.Count;i++)
				retVal.Add(predmety[i]);
			return retVal;
		}

		/// <summary>
		/// Records that predmet1 comes before predmet2. If neither is known, both are appended. If
		/// only one is known, the other is inserted next to it on the correct side. If both are
		/// known and predmet1 is later, predmet1 is moved to just before predmet2; an order that
		/// already holds is left alone. Example: [4,9] with NastavPoradie(9,4) becomes [9,4].
		/// </summary>
		public void NastavPoradie(int predmet1,int predmet2)
		{
			if(predmet1==-1 || predmet2==-1 || predmet1==predmet2)
				return;

			int index1=GetPredmetIDIndex(predmet1);
			int index2=GetPredmetIDIndex(predmet2);
			if(index1==-1)
			{
				if(index2==-1)
				{
					m_poradie.Add(predmet1);
					m_poradie.Add(predmet2);
				}				
				else
				{
					m_poradie.Insert(index2,predmet1);
				}
			}
			else
			{
				if(index2==-1)
				{	
					m_poradie.Insert(index1+1,predmet2);
				}
				else
				{
					if(index1>index2)
					{
						m_poradie.RemoveAt(index1);
						m_poradie.Insert(index2,predmet1);
					}
				}
			}
		}

		/// <summary>
		/// Items whose ID is not in the order are appended. An ordered item is inserted before the
		/// earliest placed item that both comes later in m_poradie and has an upper position (Do,
		/// or Od when Do is 0) at or above this item's Od; without such an item it is appended.
		/// Example: order [8,6] with items 6 (Od 2), 8 (Od 2) gives 8, 6.
		/// </summary>
		public TriedaPredmet GetTriedaPredmetStudentPoradie(TriedaPredmet trpr)
		{
			System.Collections.ArrayList newList=new ArrayList();
			for(int i=0;i<trpr.GetCount();i++)
			{
				xTrPr noveVkladaj=trpr.Get(i);
				int najditPoradie=GetPredmetIDIndex(noveVkladaj.PredmetID);
				if(najditPoradie!=-1)
				{
					int index=newList.Count;
					for(int id2i=najditPoradie+1;id2i<m_poradie.Count;id2i++)
					{
						int predmetID2=(int)m_poradie[id2i];
						for(int vkladajID=0;vkladajID<newList.Count;vkladajID++)
						{
							xTrPr vkladaj=(xTrPr)newList[vkladajID];
							if(vkladaj.PredmetID==predmetID2)
							{
								int max=(vkladaj.PoradieNaVysvedDo==0?vkladaj.PoradieNaVysvedOd:vkladaj.PoradieNaVysvedDo);
								if(noveVkladaj.PoradieNaVysvedOd<=max)
								{
									index=Math.Min(index,vkladajID);
									break;
								}
							}
						}
					}
					newList.Insert(index,noveVkladaj);
				}
				else
					newList.Add(noveVkladaj);
			}
			// Re-added through Add, so names are looked up again.
			TriedaPredmet trPr=new TriedaPredmet(trpr.m_Form);
			foreach(xTrPr newVkladaj in newList)
				trPr.Add(newVkladaj);
			return trPr;
		}

		/// <summary>
		/// Returns 0 when the subject is not in the order and 1 when it is first. Otherwise it
		/// counts the earlier IDs whose dataset name resolves through Predmet.NajdiPredmet to a
		/// foreign-language type, and adds one.
		/// </summary>
		public int GetKolkatyCudziJazyk(MainForm m_Form, int PredmetID)
		{
			int index=GetPredmetIDIndex(PredmetID);
			if(index==-1)
				return 0;
			if(index==0)
				return 1;
			
			int retVal=0;
			for(int i=0;i<index;i++)
			{
				MainDataSet.PredmetRow predmR=m_Form.GetDataSet().Predmet.FindByPredmetID((int)m_poradie[i]);
				if(predmR!=null)
				{
					Predmet prdtmR=Predmet.NajdiPredmet(predmR["p_meno"].ToString().Trim());
					if(prdtmR!=null && Predmet.JeTypPredmetuCudziJazyk(prdtmR.TypPredmetu))
						retVal++;
				}
			}
			return retVal+1;
		}
	}
}
