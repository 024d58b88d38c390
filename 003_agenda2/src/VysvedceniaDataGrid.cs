/*
 * Builds a table of one student's marks across school years and renders it as HTML. FillDataSet
 * loads the student's Student, Vysvedcenie and Trieda rows through m_Form.m_DataManag. For each
 * distinct class-and-year pair it adds two value columns, then calls AddPredmet once per field, so
 * each subject gets a single row shared across years. GenerHTML reads the "tVysved" table from
 * m_ds, so FillDataSet must run before it. Rows are keyed by PredmetID and PredmetTypID, and
 * negative IDs are reserved for the fixed rows.
 */
using System;
using System.Data;
using System.Text;
using DevComponents.DotNetBar;
using System.Collections;
using System.Windows.Forms;
using DevComponents.Schedule.Model;
using DevComponents.Schedule;

namespace agenda2
{
	public class VysvedceniaDataGrid
	{
		private MainForm m_Form;
	        /// <summary>
	        /// Created by FillDataSet and read by GenerHTML; it stays null until FillDataSet runs.
	        /// </summary>
	        public DataSet m_ds;
		/// <summary>
		/// Must contain the columns StudentID and Kopia, which FillDataSet casts to int.
		/// </summary>
		private DataRow m_row;
	        public MainDataSet m_MainDS;

		private frmStudent m_frmStudent;

		/// <summary>
		/// Only stores references; no data is loaded until FillDataSet is called.
		/// </summary>
		public VysvedceniaDataGrid(MainForm aForm,DataRow aRow,frmStudent afrmStudent)
		{
			m_Form = aForm;
			m_row = aRow;
			m_frmStudent = afrmStudent;
		}

		public string GenerHTML()
		{
			StringBuilder sb;
			int i;
			int j;
			string s;

			// The first three columns are PredmetID, PredmetTypID and PredmetName, so value
			// columns start at index 3 and come in pairs, one pair per class-year.
			int vColumnIndexStart = 3;

			sb = new StringBuilder();
			
			sb.Append("<p><font size=\"2\" face=\"Verdana\" color=\"#000080\"><b>Prehľad známok na vysvedčeniach:</b><br>");

			sb.Append("\n\n");
			sb.Append("<table border=\"3\" bgcolor=\"#BFDFFF\" style=\"border-collapse: collapse\" bordercolor=\"#FFFFFF\" cellpadding=\"2\" cellspacing=\"0\">");

			sb.Append("<tr height=\"28\">");
			sb.Append("<th rowspan=\"2\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Predmet</font></th>");
			
			// Steps by two so that each class-year gets one header cell spanning both of its
			// halves.
			for (i = vColumnIndexStart; i < m_ds.Tables["tVysved"].Columns.Count; i = i + 2)
			{
				s = m_ds.Tables["tVysved"].Columns[i].Caption;

				sb.Append("<th colspan=\"2\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
				// Captions are built as "name <br>Y/Y+1<br>p. polrok", so cutting at the last
				// "<br>" keeps the name and the year span and drops the half label. The second
				// header row supplies that label instead.
				sb.Append(s.Substring(0,s.LastIndexOf("<br>")));
				sb.Append("</font></th>");
			}
			sb.Append("</tr>");

			sb.Append("<tr>");
			
			for (i = vColumnIndexStart; i < m_ds.Tables["tVysved"].Columns.Count; i = i + 2)
			{
			
				sb.Append("<th><font face=\"Verdana\" color=\"#000080\" size=\"1\">1. polrok</font></th>");
				sb.Append("<th><font face=\"Verdana\" color=\"#000080\" size=\"1\">2. polrok</font></th>");
			}
			sb.Append("</tr>");

			// First pass: regular subjects and the row with ID -3, drawn on a light background.
			// The other negative IDs are printed by the second pass, so they always end up at the
			// bottom.
			for (i = 0; i < m_ds.Tables["tVysved"].Rows.Count; i++)
			{
				DataRow vRow;

				vRow = m_ds.Tables["tVysved"].Rows[i];
				
				if ((int)vRow["PredmetID"] >= 0 || (int)vRow["PredmetID"] == (-3))
				{
					sb.Append("<tr>");
			
					sb.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
					sb.Append(vRow["PredmetName"]);
					sb.Append("</td>");
			
					for (j = vColumnIndexStart; j < m_ds.Tables["tVysved"].Columns.Count; j++)
					{
						sb.Append("<td align=\"center\" bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
						// A class-year in which the subject did not appear holds DBNull, which
						// appends as empty text.
						sb.Append(vRow[j]);
						sb.Append("</td>");
						
					}
					sb.Append("</tr>");
				}
			}

			for (i = 0; i < m_ds.Tables["tVysved"].Rows.Count; i++)
			{
				DataRow vRow;

				vRow = m_ds.Tables["tVysved"].Rows[i];

				// Second pass: the remaining fixed rows (-1, -2, -4, -5), drawn in a different
				// colour.
				if ( (int)vRow["PredmetID"] < 0 && (int)vRow["PredmetID"] != (-3) )
				{
					sb.Append("<tr>");
			
					sb.Append("<td bgcolor=\"#D0FDDF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
					sb.Append(vRow["PredmetName"]);
					sb.Append("</td>");
			
					for (j = vColumnIndexStart; j < m_ds.Tables["tVysved"].Columns.Count; j++)
					{
						sb.Append("<td align=\"center\" bgcolor=\"#D0FDDF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
						sb.Append(vRow[j]);
						sb.Append("</td>");
						
					}
					sb.Append("</tr>");
				}
			}
			sb.Append("</tr>\n");

			sb.Append("</table>");
			
			
			sb.Append("</font></p>");
			
			return sb.ToString();
		}

		/// <summary>
		/// Replaces m_ds and m_MainDS on every call, so earlier results are discarded.
		/// </summary>
		public void FillDataSet()
		{
			m_ds = new DataSet("DSVysved");
			
			m_MainDS = new MainDataSet();
			
			DataTable vtblVysved = new DataTable("tVysved");

			DataColumn colPredmetID = new  DataColumn("PredmetID",typeof(System.Int32)); 
	        DataColumn colPredmetTypID = new  DataColumn("PredmetTypID",typeof(System.Int32)); 
	        DataColumn colPredmetName = new  DataColumn("PredmetName"); 

	        vtblVysved.Columns.Add(colPredmetID);
			vtblVysved.Columns.Add(colPredmetTypID);
			vtblVysved.Columns.Add(colPredmetName);
			
			int vStudentID;
			int vKopia;


			vStudentID = (int)m_row["StudentID"];
			vKopia = (int)m_row["Kopia"];

		 
			// Student and Vysvedcenie are filtered by this student's ID. Trieda is loaded without
			// a filter, so that every class can be looked up by TriedaID and YearID.
			m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA("Student"), "StudentID",  new int[] {vStudentID},"",null);
			m_Form.m_DataManag.FillSimple("Student", m_MainDS);

			m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA("Vysvedcenie"), "StudentID",  new int[] {vStudentID}  ,"",null);
			m_Form.m_DataManag.FillSimple("Vysvedcenie", m_MainDS);


			m_Form.m_DataManag.SetDAWhereParams(m_Form.m_DataManag.GetDA("Trieda"), ""  ,null,"",null);
			m_Form.m_DataManag.FillSimple("Trieda", m_MainDS);
			 

			MainDataSet.StudentRow[] aStudent;

			// Sorting by YearID adds the column pairs in year order, which fixes their
			// left-to-right order in the HTML.
			aStudent = (MainDataSet.StudentRow[])m_MainDS.Student.Select(null  ,  "YearID"  );


			Hashtable hRok = new Hashtable();


			for (int s = 0; s < aStudent.Length; s++)
			{
				// A Student row contributes nothing if it has no TriedaID, if no matching Trieda
				// row exists, or if no Vysvedcenie row matches this student, year and Kopia.
				if ( !aStudent[s].IsTriedaIDNull() )
				{
					int vTriedaID = aStudent[s].TriedaID;
					int vYearID = aStudent[s].YearID;
		
					MainDataSet.TriedaRow aTrieda = m_MainDS.Trieda.FindByTriedaIDYearID(vTriedaID,vYearID) ;


					if (aTrieda != null)
					{
                        MainDataSet.VysvedcenieRow aVysved = m_MainDS.Vysvedcenie.FindByStudentIDYearIDKopia(vStudentID, vYearID, vKopia);

						if (aVysved != null)
						{
							VysvedcenieFullRow aVysvedFull = new VysvedcenieFullRow(m_Form,aVysved);

							string vPerName = aTrieda["Meno"].ToString().Trim();

							// The key TriedaID_YearID stops a repeated class-year from adding a
							// second pair of columns or writing its values twice.
							if (!hRok.Contains(aTrieda.TriedaID.ToString() + "_" + vYearID.ToString()))
							{
					
                                hRok.Add(aTrieda.TriedaID.ToString() + "_" + vYearID.ToString(), true);

								// Slot 0 is left unused so that the indexes match the half numbers
								// p = 1 and 2.
								string[] astrColAddArr = new string[3];

								DataColumn colItem;

					            for (int p = 1; p <= 2; p++)
					            {
						            // For example, TriedaID 12 and YearID 5 give the columns
						            // "12_5_1" and "12_5_2".
						            colItem = new DataColumn(aTrieda.TriedaID.ToString() + "_" + vYearID.ToString() + 
                                                             "_" + p.ToString() );
                                            
                                    colItem.Caption = vPerName + " <br>" +
                                        vYearID.ToString() + "/" + (vYearID+1).ToString() + "<br>" + p.ToString() +
                                        ". polrok";

                                            
						            vtblVysved.Columns.Add(colItem);

						            astrColAddArr[p] = colItem.ColumnName;
					            }

                                for (int p = 1; p <= 2; p++)
                                {
                                    // A row is appended when its key is first seen, so the order
                                    // of these calls sets the row order: the -3 row, then types 1,
                                    // 2 and 3, then the summary rows.
                                    AddPredmet(astrColAddArr[p], "Správanie", aVysvedFull, "p_spravanie_" + p, vtblVysved, 0);
                                }

						        // Fifty subject slots, each read for both halves from properties
						        // named p_Znamka{i}_{p}.
						        for (int i = 1; i <= 50; i++)
						        {
							        for (int p = 1; p <= 2; p++)
							        {
								        AddPredmet(astrColAddArr[p],"PredmetID" + i,aVysvedFull, "p_Znamka" + i + "_" + p,  vtblVysved,1);
							        }
						        }
						
						        for (int i = 1; i <= 16; i++)
						        {
							        for (int p = 1; p <= 2; p++)
							        {
								        AddPredmet(astrColAddArr[p],"PVolitID" + i,aVysvedFull, "p_PVZnamka" + i + "_" + p,  vtblVysved,2);
							        }
						        }

						        for (int i = 1; i <= 4; i++)
						        {
							        for (int p = 1; p <= 2; p++)
							        {
								        AddPredmet(astrColAddArr[p],"VolitID" + i,aVysvedFull, "p_VZnamka" + i + "_" + p,  vtblVysved,3);
							        }
						        }

                                for (int p = 1; p <= 2; p++)
                                {
                                    AddPredmet(astrColAddArr[p], "Priemer", aVysvedFull, "p_priemer_" + p, vtblVysved, 0);
                                }
                                for (int p = 1; p <= 2; p++)
                                {
                                    AddPredmet(astrColAddArr[p], "Prospech", aVysvedFull, "p_prospech_" + p, vtblVysved, 0);
                                }
                                
                                for (int p = 1; p <= 2; p++)
                                {
                                    AddPredmet(astrColAddArr[p], "Osprav.", aVysvedFull, "p_ospravedlnene_" + p, vtblVysved, 0);
                                }
                                for (int p = 1; p <= 2; p++)
                                {
                                    AddPredmet(astrColAddArr[p], "Neosprav.", aVysvedFull, "p_neospravedlnene_" + p, vtblVysved, 0);
                                }
					            
                            }

						}
					}
				}
			}


			m_ds.Tables.Add(vtblVysved);
			 
		}

		/// <summary>
		/// Finds or creates the row for one subject and writes one value into column colName. Fixed
		/// names map to IDs -1 to -5 with type 0. Any other name is a property holding a subject
		/// ID, and that ID is paired with TypID.
		/// </summary>
		public void AddPredmet(string colName,string PredmetCol,VysvedcenieFullRow vfr,string ZnamkaCol,
			DataTable tVysved,int TypID)
		{
			int PredmetID = 0;
			int PredmetTypID = 0;

			string PredmetName=PredmetCol;

			if (PredmetCol=="Priemer" )
			{
				PredmetID = -1;
			}
			else if (PredmetCol=="Prospech" )
			{
				PredmetID = -2;
			}
			else if (PredmetCol=="Správanie" )
			{
			    PredmetID = -3;
			}
            else if (PredmetCol == "Osprav.")
            {
                PredmetID = -4;
            }
            else if (PredmetCol == "Neosprav.")
            {
                PredmetID = -5;
            }
            else
            {

				// The DBNull test comes first, so the int cast is never reached for a null. Empty
				// slots (null or 0) return early and create no row.
				if ((vfr.GetProp(PredmetCol)==System.DBNull.Value) || (int)vfr.GetProp(PredmetCol) == 0)
				{
					return;
				}

				PredmetID = (int)vfr.GetProp(PredmetCol);
				
				PredmetTypID = TypID;

				PredmetName = m_Form.m_DataManag.GetPredmetName(PredmetID);
			}

			
			DataRow vRow = null;
			// Searches by both ID and type. A subject seen in an earlier year reuses its row,
			// while the same ID under a different type gets a row of its own.
			for (int i = 0; i < tVysved.Rows.Count; i++)
			{
				if ((int)tVysved.Rows[i]["PredmetID"] == PredmetID  && (int)tVysved.Rows[i]["PredmetTypID"] == PredmetTypID)
				{
					vRow = tVysved.Rows[i];
					break;
				}
			}
			

			if (vRow == null)
			{
				
				vRow = tVysved.NewRow();
				
				vRow["PredmetID"] = PredmetID;
				vRow["PredmetTypID"] = PredmetTypID;
				vRow["PredmetName"] = PredmetName;

				tVysved.Rows.Add(vRow);

			}

			

			// Rows created before this column existed hold DBNull in it. Only the class-year half
			// written here gets a value.
			vRow[colName] = vfr.GetProp(ZnamkaCol);


		}



	}
}
