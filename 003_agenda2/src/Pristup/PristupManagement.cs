/*
 * Reads and writes access profiles through the main form's data manager and dataset, and exports
 * the access setup as XML. Profiles are rebuilt on each call from the Pristup and PristupCasy
 * tables. Each person and terminal pair points at one profile through PristupOsobaTerminal. Saving
 * a profile for a pair reuses any stored profile with equal intervals, or inserts a new one, then
 * drops the previous profile once no pair refers to it. The export groups people whose terminal
 * and profile pairs match into shared levels, renumbers the used profiles from one, and writes
 * profiles, levels and people.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using System.Xml;

namespace agenda2.Pristup
{
	public class PristupManagement
	{
		protected MainForm m_Form;
		
		public PristupManagement(MainForm form)
		{
			m_Form = form;
		}
		
		/// <summary>
		/// Returns null when the person has no row for that terminal, or when the row's profile ID
		/// is not among the loaded profiles.
		/// </summary>
		public PristupProfil GetPristupProfil (int osoba, int terminal)
		{
			m_Form.m_DataManag.Fill ("PristupOsobaTerminal");
			MainDataSet.PristupOsobaTerminalRow rowPOT = m_Form.GetDataSet ().PristupOsobaTerminal.FindByOsobaIDTerminalID (osoba, terminal);
			if (rowPOT == null)
				return null;
			
			// Builds every profile with its intervals just to pick out one by ID.
			PristupProfil[] allPristupProfils = GetAllPristupProfils ();
			for (int i = 0, iCount = allPristupProfils.Length; i < iCount; i++)
			{
				if (allPristupProfils[i].m_Id == rowPOT.PristupID) 
				{
					return allPristupProfils[i];
				} 
			}
			return null;
		}
		
		/// <summary>
		/// The default has ID -1, a 168-hour period and no intervals, so its IsPovolene is false at
		/// every time.
		/// </summary>
		public PristupProfil GetPristupProfilDefault ()
		{
			PristupProfil profil = new PristupProfil ();
			return profil;
		}
		
		
		public PristupProfil[] GetAllPristupProfils ()
		{
			// Profiles are keyed by PristupID, and Hashtable.Add throws if two Pristup rows share
			// an ID.
			Hashtable htAllPristupProfils = new Hashtable ();
			
			// Read pristup profils
			m_Form.m_DataManag.Fill ("Pristup");
			MainDataSet.PristupRow[] rowsPristup = (MainDataSet.PristupRow[]) m_Form.GetDataSet ().Pristup.Select ();
			
			foreach (MainDataSet.PristupRow row in rowsPristup)
			{
				PristupProfil profil = new PristupProfil ();
				
				profil.m_Id = row.PristupID;
				profil.m_Name = row.Isp_nameNull () ? "" : row.p_name;
				// Every loaded profile gets the same fixed 168-hour period, so Equals between
				// loaded profiles comes down to their interval lists.
				profil.m_PeriodLength_Hour = 7*24;
				profil.m_PeriodLength_Min  = 0;
				
				htAllPristupProfils.Add (profil.m_Id, profil);
			}
			
			
			// Read pristup intervals
			m_Form.m_DataManag.Fill ("PristupCasy");
			// Sorting by profile and then start time groups each profile's rows together and adds
			// its intervals in start order. PristupProfil.Equals needs that order because it
			// compares intervals by position.
			MainDataSet.PristupCasyRow[] rowsPristupCasy = (MainDataSet.PristupCasyRow[]) m_Form.GetDataSet ().PristupCasy.Select ("", "PristupID, p_od_hodina, p_od_minuta");

			PristupProfil lastProfil = null;
			foreach (MainDataSet.PristupCasyRow row in rowsPristupCasy)
			{
				// The profile is looked up only when the ID changes from the previous row;
				// intervals whose PristupID has no Pristup row are skipped.
				if (lastProfil == null || lastProfil.m_Id != row.PristupID)
				{
					if (htAllPristupProfils [row.PristupID] == null)
						continue;
					
					lastProfil = (PristupProfil) htAllPristupProfils [row.PristupID];
				}
				
				PristupInterval inter = new PristupInterval (row.p_od_hodina, row.p_od_minuta, row.p_do_hodina, row.p_do_minuta);
				lastProfil.AddPovolene (inter);
			}
			
			
			// The array follows Hashtable enumeration order, not ID order.
			PristupProfil[] allPristupProfils = new PristupProfil [htAllPristupProfils.Count];
			System.Collections.IEnumerator enumerator = htAllPristupProfils.Values.GetEnumerator ();
			
			int i = 0;
			while (enumerator.MoveNext ())
			{
				allPristupProfils[i++] = (PristupProfil) enumerator.Current;
			}
			
			return allPristupProfils;
		}
		
		public void SetPristupProfil (int osoba, int terminal, PristupProfil profil)
		{
			// The old ID is read before a new one may be written into profil.m_Id, so the previous
			// profile can still be found and removed afterwards.
			int old_profil_id = profil.m_Id;
			// GetExistDBProfil ignores ID and name, so an existing profile with equal period and
			// intervals is reused even if it is named differently.
			int dbProfil_id   = GetExistDBProfil (profil);
			if (dbProfil_id == -1)
			{
				// Create new profil
				dbProfil_id = m_Form.m_DataManag.GetNewID ();
				// The new ID is written into the caller's object, which AddProfilToDB then stores.
				profil.m_Id = dbProfil_id;
				AddProfilToDB (profil);
			}
			
			
			
			m_Form.m_DataManag.Fill ("PristupOsobaTerminal");
			MainDataSet.PristupOsobaTerminalRow rowPOT = 
				m_Form.GetDataSet ().PristupOsobaTerminal.FindByOsobaIDTerminalID (osoba, terminal);
				
			// The existing person and terminal row is updated in place, or a new one is added, so
			// each pair keeps a single profile.
			if (rowPOT != null)
			{
				rowPOT.PristupID = dbProfil_id;
			}
			else
			{
				m_Form.GetDataSet().PristupOsobaTerminal.AddPristupOsobaTerminalRow (osoba, dbProfil_id, terminal);
			}
			m_Form.m_DataManag.Update ("PristupOsobaTerminal");
		
			
			// delete old unused profil
			DataRow [] rowOldPristupOsobaTerminal = m_Form.GetDataSet().PristupOsobaTerminal.Select ("PristupID=" + old_profil_id);
			if (rowOldPristupOsobaTerminal == null || rowOldPristupOsobaTerminal.Length == 0)
			{
				DeleteProfilFromDB (old_profil_id);
			}
		}
		
		/// <summary>
		/// Returns the ID of the first loaded profile equal to the given one, or -1 when none
		/// matches.
		/// </summary>
		public int GetExistDBProfil (PristupProfil profil)
		{
			PristupProfil[] allPristupProfils = GetAllPristupProfils ();
			
			for (int i = 0; i < allPristupProfils.Length; i++)
			{
				if (allPristupProfils[i].Equals (profil))
				{
					return allPristupProfils[i].m_Id;
				}
			}
			return -1;
		}
		
		
		/// <summary>
		/// Writes and saves the header row first, then one PristupCasy row per interval; a profile
		/// with no intervals gets only the header row.
		/// </summary>
		protected void AddProfilToDB (PristupProfil profil)
		{
			m_Form.m_DataManag.Fill ("Pristup");
			m_Form.GetDataSet ().Pristup.AddPristupRow (
				profil.m_Name, "7days", "", 
				profil.m_Id);
			
			m_Form.m_DataManag.Update ("Pristup");
			
			
			int interval_count = profil.GetCountPovolene ();
			if (interval_count == 0)
				return;
			
			m_Form.m_DataManag.Fill ("PristupCasy");
			for (int i = 0; i < interval_count; i++)
			{
				PristupInterval inter = profil.GetPovolene (i);
				
				// The end hour and minute are passed ahead of the start pair, followed by the
				// profile ID.
				m_Form.GetDataSet().PristupCasy.AddPristupCasyRow (
					inter.m_End_Hour, 	inter.m_End_Min, 
					inter.m_Start_Hour,	inter.m_Start_Min, 
					profil.m_Id
					);
			}
			
			m_Form.m_DataManag.Update ("PristupCasy");
		}
		
		/// <summary>
		/// When no Pristup row has this ID, the method returns before touching PristupCasy, so any
		/// interval rows for that ID stay in place.
		/// </summary>
		protected void DeleteProfilFromDB (int pristupID)
		{
			m_Form.m_DataManag.Fill ("Pristup");
			
			MainDataSet.PristupRow rowPristup = m_Form.GetDataSet ().Pristup.FindByPristupID (pristupID);
			if (rowPristup == null)
				return;
			rowPristup.Delete ();
			
			m_Form.m_DataManag.Update ("Pristup");
			
			m_Form.m_DataManag.Fill ("PristupCasy");
			
			MainDataSet.PristupCasyRow[] rowPristupCasy = (MainDataSet.PristupCasyRow[]) 
				m_Form.GetDataSet ().PristupCasy.Select ("PristupID=" + pristupID);
			for (int i = 0; i < rowPristupCasy.Length; i++)
			{
				rowPristupCasy[i].Delete ();
			}
			
			m_Form.m_DataManag.Update ("PristupCasy");
		}
		
		protected void DeleteDBUnusedProfils ()
		{
		}
		
		protected void DeleteDBUnconsitentData ()
		{
		}
		
		
		/// <summary>
		/// The access system is the current attendance system of the form's attendance management.
		/// </summary>
		public int GetActualPristupSystem ()
		{
			return m_Form.GetDochManagement ().GetActualDochSystem ();
		}

		/// <summary>
		/// Example: if levels use the profiles with IDs 57 and 90, they are written as IDs 1 and 2
		/// in the order GetAllPristupProfils returns them, and each level refers to those new
		/// numbers.
		/// </summary>
		public string GetXMLExport2 (bool exportuje_ziak, bool exportuje_ucitel)
		{
			ArrayList arrUrovne = GetPristupUrovne (exportuje_ziak, exportuje_ucitel);
			
			// Maps a profile's database ID to its export number; it is filled only for profiles
			// that some level uses.
			Hashtable hashAllProfils = new Hashtable ();
			int profil_count = 1;
			
			
			// Get terminals
			Hashtable hashTerminals = new Hashtable ();
			// The code map covers all terminals, not just those chosen for levels, with an empty
			// string where p_kod is null.
			m_Form.m_DataManag.Fill ("Terminal");
			
			MainDataSet.TerminalRow[] rowTerminal = (MainDataSet.TerminalRow[]) m_Form.GetDataSet ().Terminal.Select ();
			for (int i = 0; i < rowTerminal.Length; i++)
			{
				hashTerminals.Add (rowTerminal[i].TerminalID, 
					rowTerminal[i].Isp_kodNull () ? "" : rowTerminal[i].p_kod);
			}
			
			
			
			// Create xml part
			XmlDocument xmlDoc = new XmlDocument ();
			XmlElement root = xmlDoc.CreateElement ("PristupovySystem");
			
			root.SetAttribute ("Program", "Northwind Agenda");
			root.SetAttribute ("Verzia", "1.0");
			
			xmlDoc.AppendChild (root);
			
			
			
			XmlNode xmlPristupProfils = xmlDoc.CreateElement ("PristupProfily");
			root.AppendChild (xmlPristupProfils);
			
			// Profiles that no level uses are not written, and that includes the zero-interval
			// profiles that GetPristupUrovne leaves out of levels.
			foreach (PristupProfil profil in GetAllPristupProfils ())
			{
				// check for unused profiles
				bool bUsed = false;
				for (int i = 0; i < arrUrovne.Count; i++)
				{
					if (((PristupUroven) arrUrovne[i]).m_Profil.Contains (profil.m_Id))
					{
						bUsed = true;
						break;
					}
				}
				if (!bUsed)
					continue;
				
				
				XmlElement xmlProfil = xmlDoc.CreateElement ("PristupProfil");
				
				hashAllProfils.Add (profil.m_Id, profil_count);
				xmlProfil.SetAttribute ("ID", "" + (profil_count++));
				
				xmlPristupProfils.AppendChild (xmlProfil);
				
				
				for (int count = profil.GetCountPovolene(), i = 0; i < count; i++)
				{
					PristupInterval inter = profil.GetPovolene (i);
					XmlElement xmlPovolene = xmlDoc.CreateElement ("Povolene");
				
					// Minutes are padded to two digits and hours are not, so 8 hours 5 minutes is
					// written as "8:05" and 17:30 as "17:30".
					string hod_min = inter.m_Start_Min < 10 ? "0" : "";
					xmlPovolene.SetAttribute ("Od", 	
						inter.m_Start_Hour + ":" + hod_min + inter.m_Start_Min);
				
					hod_min = inter.m_End_Min < 10 ? "0" : "";
					xmlPovolene.SetAttribute ("Do", 	
						inter.m_End_Hour + ":" + hod_min + inter.m_End_Min);
					
					xmlProfil.AppendChild (xmlPovolene);
				}
			}
			
			
			//  Write urovne
			XmlNode xmlPristupUrovne = xmlDoc.CreateElement ("PristupUrovne");
			root.AppendChild (xmlPristupUrovne);


			// Levels are numbered from 1 in list order, and the people written below refer to a
			// level by that number.
			for (int i =0; i < arrUrovne.Count; i++)
			{
				XmlElement xmlUroven = xmlDoc.CreateElement ("PristupUroven");
				xmlUroven.SetAttribute ("ID", "" + (i+1));
				xmlUroven.SetAttribute ("Nazov", "Uroven " + (i+1));
				xmlPristupUrovne.AppendChild (xmlUroven);
				
				PristupUroven uroven = (PristupUroven) arrUrovne[i];
				
				for (int j = 0; j < uroven.m_Terminal.Count; j++)
				{
					XmlElement xmlPristup = xmlDoc.CreateElement ("Pristup");
					xmlPristup.SetAttribute ("Terminal", 
						(string) hashTerminals[uroven.m_Terminal[j]]);
					// This lookup relies on every profile ID in a level having been given an
					// export number in the profile loop above.
					xmlPristup.SetAttribute ("PristupProfil", 
						"" + (int) hashAllProfils[uroven.m_Profil[j]]);

					xmlUroven.AppendChild (xmlPristup);
				}
			}
			
			
			//  Write osoby
			XmlNode xmlOsoby = xmlDoc.CreateElement ("Osoby");
			root.AppendChild (xmlOsoby);
			
			// People are written grouped by level, in the order they were booked, with the card
			// number taken from the parallel list at the same index.
			for (int i =0; i < arrUrovne.Count; i++)
			{
				PristupUroven uroven = (PristupUroven) arrUrovne[i];
				
				for (int j = 0; j < uroven.m_User_Id.Count; j++)
				{
					XmlElement xmlOsoba = xmlDoc.CreateElement ("Osoba");
					xmlOsoba.SetAttribute ("ID", 
						"" + (int) uroven.m_User_Id[j]);
					xmlOsoba.SetAttribute ("Karta", 
						(string) uroven.m_User_Karta[j]);
					xmlOsoba.SetAttribute ("PristupUroven", 
						"" + (i+1));
					
					xmlOsoby.AppendChild (xmlOsoba);
				}
			}
			
			
			return XMLTools.XmlDocument2String (xmlDoc);
		}

		/// <summary>
		/// Builds one level per distinct set of terminal and profile pairs, going over students
		/// first and then teachers. Both go into a single list, so a student and a teacher with
		/// matching pairs share a level.
		/// </summary>
		public System.Collections.ArrayList GetPristupUrovne (bool exportuje_ziak, bool exportuje_ucitel)
		{
			/*
			 *
			 *  Create SQL pomnej string, v com budeme hladat iba povolene terminaly
			 * 
			 */
			string condPristupTerminal = "";
			int system = GetActualPristupSystem ();
			
			// create query string
			string selectTerminals = 
					"DochSystemID=" + system 
					+ " AND p_typ=" + 2;
			
			// Picks the terminals of the current system whose p_typ equals 2.
			m_Form.m_DataManag.Fill ("Terminal");
			MainDataSet.TerminalRow[] terminalRows = (MainDataSet.TerminalRow[]) m_Form.GetDataSet ().Terminal.Select (selectTerminals);
			
			// Example: terminals 3 and 7 give the filter "( TerminalID=3 OR TerminalID=7)", which
			// is later joined with each person's OsobaID.
			for (int i = 0; i < terminalRows.Length; i++)
			{
				if (i > 0)
					condPristupTerminal += " OR";
				condPristupTerminal += " " + "TerminalID" + "=" + terminalRows[i].TerminalID + "";
			}
			
			// With no matching terminals this yields "(false)", so no access rows match.
			condPristupTerminal = terminalRows.Length == 0 ? "(false)" : "(" + condPristupTerminal + ")";
			
			
			// create array with zero profiles
			ArrayList arrZeroProfils = new ArrayList ();
			// Profiles with no intervals are collected here so that assignments to them can be
			// left out of every level.
			PristupProfil[] profils = GetAllPristupProfils ();
			for (int i = 0; i < profils.Length; i++)
			{
				if (profils[i].GetCountPovolene () == 0)
					arrZeroProfils.Add (profils[i].m_Id);
			}
			
			
			
			// get pristup level for all students
			ArrayList arrAllUrovne = new ArrayList ();
			
			// The student table is filled only when the flag is false; when it is true, the rows
			// already in the dataset are used as they are.
			if (!exportuje_ziak)
			{
				m_Form.m_DataManag.FillStudentGlobal ();
			}
			
			MainDataSet.StudentGlobalRow[] rowAllStudents = (MainDataSet.StudentGlobalRow[]) m_Form.GetDataSet().StudentGlobal.Select ();
			m_Form.m_DataManag.Fill ("PristupOsobaTerminal");
			
			for (int i = 0; i < rowAllStudents.Length; i++)
			{
				// People without a card number, or with one shorter than five characters, are left
				// out of the export.
				if (rowAllStudents[i].Isp_cislo_snrNull ())
					continue;
				
				if (rowAllStudents[i].p_cislo_snr.Length < 5)
					continue;
				
				PristupUroven uroven = new PristupUroven ();
				
				string selectPristup = condPristupTerminal + " AND OsobaID=" + rowAllStudents[i].StudentID;
				MainDataSet.PristupOsobaTerminalRow[] pristupRow = 
						(MainDataSet.PristupOsobaTerminalRow[]) m_Form.GetDataSet().PristupOsobaTerminal.Select (selectPristup);
				
				
				// add pristup terminals
				for (int j = 0; j < pristupRow.Length; j++)
				{
					// don't export Free Access profils
					if (arrZeroProfils.Contains (pristupRow[j].PristupID))
						continue;
					
					uroven.Add (pristupRow[j].TerminalID, pristupRow[j].PristupID);
				}
				
				
				// don't export users which have 0 count terminal profils
				if (uroven.m_Terminal.Count == 0)
					continue;
				
				
				// we have uroven and book user to uroven
				// find equal urovne
				bool foundEqualUroven = false;
				// A linear search over the levels built so far: the first equal level takes the
				// person, otherwise this level is added as a new one.
				for (int j = 0; j < arrAllUrovne.Count; j++)
				{
					PristupUroven testUroven = (PristupUroven) arrAllUrovne[j];
					
					if (uroven.Equals (testUroven))
					{
						testUroven.BookUser (rowAllStudents[i].StudentID, rowAllStudents[i].p_cislo_snr);
						foundEqualUroven = true;
						break;
					}
				}
				
				if (!foundEqualUroven)
				{
					uroven.BookUser (rowAllStudents[i].StudentID, rowAllStudents[i].p_cislo_snr);
					arrAllUrovne.Add (uroven);
				}
			}
			
			
			// Teachers are handled the same way: their table is filled only when the flag is
			// false.
			if (!exportuje_ucitel)
			{
				m_Form.m_DataManag.FillUcitelia ();
			}
			
			// For all teachers
			MainDataSet.UcitelRow[] rowAllUcitelia = (MainDataSet.UcitelRow[]) m_Form.GetDataSet().Ucitel.Select ();
			m_Form.m_DataManag.Fill ("PristupOsobaTerminal");
			
			// Teachers go through the same steps as students and are booked by UcitelID.
			for (int i = 0; i < rowAllUcitelia.Length; i++)
			{
				if (rowAllUcitelia[i].Isp_cislo_snrNull ())
					continue;
				
				if (rowAllUcitelia[i].p_cislo_snr.Length < 5)
					continue;
				
				PristupUroven uroven = new PristupUroven ();
				
				string selectPristup = condPristupTerminal + " AND OsobaID=" + rowAllUcitelia[i].UcitelID;
				MainDataSet.PristupOsobaTerminalRow[] pristupRow = 
						(MainDataSet.PristupOsobaTerminalRow[]) m_Form.GetDataSet().PristupOsobaTerminal.Select (selectPristup);
				
				
				// add pristup terminals
				for (int j = 0; j < pristupRow.Length; j++)
				{
					// don't export Free Access profils
					if (arrZeroProfils.Contains (pristupRow[j].PristupID))
						continue;
					
					uroven.Add (pristupRow[j].TerminalID, pristupRow[j].PristupID);
				}
				
				
				// don't export users which have 0 count terminal profils
				if (uroven.m_Terminal.Count == 0)
					continue;
				
				
				// we have uroven and book user to uroven
				// find equal urovne
				bool foundEqualUroven = false;
				for (int j = 0; j < arrAllUrovne.Count; j++)
				{
					PristupUroven testUroven = (PristupUroven) arrAllUrovne[j];
					
					if (uroven.Equals (testUroven))
					{
						testUroven.BookUser (rowAllUcitelia[i].UcitelID, rowAllUcitelia[i].p_cislo_snr);
						foundEqualUroven = true;
						break;
					}
				}
				
				if (!foundEqualUroven)
				{
					uroven.BookUser (rowAllUcitelia[i].UcitelID, rowAllUcitelia[i].p_cislo_snr);
					arrAllUrovne.Add (uroven);
				}
			}
			
			
			
			return arrAllUrovne;
		}
	}
}
