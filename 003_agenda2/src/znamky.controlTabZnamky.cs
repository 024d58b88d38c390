/*
 * Shows one student's marks in an embedded browser, above a block of subject checkboxes that are
 * built at run time and a combo for choosing a learning plan. ShowTabZnamky runs once, guarded by
 * m_bZnamkyFilled. It loads the tables through m_DataManag, builds the checkboxes with
 * FillGroupMaPredmet, and writes the HTML from GenerZnamkyHTML to a temp file named after the
 * StudentID, which the browser then opens. ValidateControlsEx writes the checkbox, combo and
 * learning-plan states back into dataset rows and calls Update only for tables it changed.
 * btnVymen_Click reorders two subjects in p_predmet_order and rebuilds the checkboxes, and Dispose
 * removes the generated controls and deletes the temp file.
 */
namespace agenda2 {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using MainTools;

	public class controlTabZnamky : System.Windows.Forms.UserControl {
		/// <summary>
		/// Taken from the owning frmStudent in the constructor; it supplies the dataset,
		/// m_DataManag and m_MailKontakt used throughout.
		/// </summary>
		private MainForm m_Form;
		private frmStudent m_frmStudent;
		/// <summary>
		/// Set only at the very end of a complete ShowTabZnamky, so an early return leaves it false
		/// and the next call tries again.
		/// </summary>
		private bool m_bZnamkyFilled;
		private AxSHDocVw.AxWebBrowser axWebBrowserZnamky;
		/// <summary>
		/// Hidden template whose Left, Width, Height and starting Top are copied to every generated
		/// checkbox.
		/// </summary>
		private System.Windows.Forms.CheckBox checkPredmetMa;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupMaPredmet;
		private System.Windows.Forms.LinkLabel linkPomoc;
		/// <summary>
		/// The three lists hold controls created by FillGroupMaPredmet and are set back to null by
		/// DisposeGroupMaPredmet; while they are null, ValidateControlsEx skips the subject
		/// section.
		/// </summary>
		private System.Collections.ArrayList m_checkboxesMaPredmet;
		private System.Collections.ArrayList m_checkboxesOslobodeny;
		private System.Collections.ArrayList m_buttonsVymen;
		/// <summary>
		/// Hidden template for the swap buttons; only its position, width and text are copied.
		/// </summary>
		private System.Windows.Forms.Button btnVymen;
		private System.Windows.Forms.ComboBox comboNabozenstvoTyp;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboUcebnyPlan;
		private System.Windows.Forms.Label labelUcebnyPlan;
		/// <summary>
		/// Captured right after InitializeComponent, so FillGroupMaPredmet always grows the group
		/// from the designer height and not from an already enlarged one.
		/// </summary>
		private int m_groupMaPredmetOriginalHeight;

		public controlTabZnamky (frmStudent aFrmStudent) {
			m_frmStudent = aFrmStudent;
			m_Form = m_frmStudent.m_Form;
			InitializeComponent();
			m_groupMaPredmetOriginalHeight = groupMaPredmet.Height;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing) {
				linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				// Generated checkboxes and buttons are unhooked and disposed here because they are
				// not in the designer's components container.
				DisposeGroupMaPredmet();
				if (components != null) {
					components.Dispose();
				}
				// Deleting the temp file is best effort: any exception, including one raised while
				// building the name from the data row, is swallowed so disposal still reaches
				// base.Dispose.
				try {
					string fileName = GetTempHtmlFile();
					if (File.Exists(fileName)) {
						File.Delete(fileName);
					}
				} catch {}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each list is nulled after it is emptied, so a second call does nothing and a rebuild
		/// never stacks old controls under new ones.
		/// </summary>
		private void DisposeGroupMaPredmet() {
			if (m_buttonsVymen != null) {
				foreach (Button button in m_buttonsVymen) {
					button.Click -= new EventHandler(this.btnVymen_Click);
					groupMaPredmet.Controls.Remove(button);
					button.Dispose();
				}
				m_buttonsVymen = null;
			}
			if (m_checkboxesMaPredmet != null) {
				foreach (CheckBox checkbox in m_checkboxesMaPredmet) {
					checkbox.CheckedChanged -= new EventHandler(this.checkPredmetMa_CheckedChanged);
					groupMaPredmet.Controls.Remove(checkbox);
					checkbox.Dispose();
				}
				m_checkboxesMaPredmet = null;
			}
			if (m_checkboxesOslobodeny != null) {
				foreach (CheckBox checkbox in m_checkboxesOslobodeny) {
					// The exemption checkboxes are wired to the same checkPredmetMa_CheckedChanged
					// handler, so that is the handler removed here.
					checkbox.CheckedChanged -= new EventHandler(this.checkPredmetMa_CheckedChanged);
					groupMaPredmet.Controls.Remove(checkbox);
					checkbox.Dispose();
				}
				m_checkboxesOslobodeny = null;
			}
		}

		/// <summary>
		/// Designer support method.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlTabZnamky));
			this.axWebBrowserZnamky = new AxSHDocVw.AxWebBrowser();
			this.checkPredmetMa = new System.Windows.Forms.CheckBox();
			this.groupMaPredmet = new System.Windows.Forms.GroupBox();
			this.comboNabozenstvoTyp = new System.Windows.Forms.ComboBox();
			this.btnVymen = new System.Windows.Forms.Button();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.comboUcebnyPlan = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelUcebnyPlan = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserZnamky)).BeginInit();
			this.groupMaPredmet.SuspendLayout();
			this.SuspendLayout();
			// 
			// axWebBrowserZnamky
			// 
			this.axWebBrowserZnamky.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.axWebBrowserZnamky.Enabled = true;
			this.axWebBrowserZnamky.Location = new System.Drawing.Point(8, 94);
			this.axWebBrowserZnamky.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowserZnamky.OcxState")));
			this.axWebBrowserZnamky.Size = new System.Drawing.Size(696, 306);
			this.axWebBrowserZnamky.TabIndex = 1;
			// 
			// checkPredmetMa
			// 
			this.checkPredmetMa.Location = new System.Drawing.Point(40, 16);
			this.checkPredmetMa.Name = "checkPredmetMa";
			this.checkPredmetMa.Size = new System.Drawing.Size(344, 16);
			this.checkPredmetMa.TabIndex = 2;
			this.checkPredmetMa.Text = "Má predmet?";
			this.checkPredmetMa.Visible = false;
			// 
			// groupMaPredmet
			// 
			this.groupMaPredmet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupMaPredmet.Controls.Add(this.comboNabozenstvoTyp);
			this.groupMaPredmet.Controls.Add(this.btnVymen);
			this.groupMaPredmet.Controls.Add(this.linkPomoc);
			this.groupMaPredmet.Controls.Add(this.checkPredmetMa);
			this.groupMaPredmet.Location = new System.Drawing.Point(8, 4);
			this.groupMaPredmet.Name = "groupMaPredmet";
			this.groupMaPredmet.Size = new System.Drawing.Size(440, 36);
			this.groupMaPredmet.TabIndex = 3;
			this.groupMaPredmet.TabStop = false;
			this.groupMaPredmet.Text = "Ktoré predmety má žiak";
			// 
			// comboNabozenstvoTyp
			// 
			this.comboNabozenstvoTyp.FormattingEnabled = true;
			this.comboNabozenstvoTyp.Location = new System.Drawing.Point(248, 16);
			this.comboNabozenstvoTyp.Name = "comboNabozenstvoTyp";
			this.comboNabozenstvoTyp.Size = new System.Drawing.Size(121, 21);
			this.comboNabozenstvoTyp.TabIndex = 201;
			this.comboNabozenstvoTyp.Visible = false;
			// 
			// btnVymen
			// 
			this.btnVymen.Location = new System.Drawing.Point(8, 16);
			this.btnVymen.Name = "btnVymen";
			this.btnVymen.Size = new System.Drawing.Size(24, 23);
			this.btnVymen.TabIndex = 4;
			this.btnVymen.Text = "<";
			this.btnVymen.Visible = false;
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkPomoc.Location = new System.Drawing.Point(379, 10);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(56, 16);
			this.linkPomoc.TabIndex = 200;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// comboUcebnyPlan
			// 
			this.comboUcebnyPlan.DisplayMember = "Text";
			this.comboUcebnyPlan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboUcebnyPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUcebnyPlan.DropDownWidth = 400;
			this.comboUcebnyPlan.FormattingEnabled = true;
			this.comboUcebnyPlan.ItemHeight = 14;
			this.comboUcebnyPlan.Location = new System.Drawing.Point(119, 50);
			this.comboUcebnyPlan.MaxDropDownItems = 30;
			this.comboUcebnyPlan.Name = "comboUcebnyPlan";
			this.comboUcebnyPlan.Size = new System.Drawing.Size(258, 20);
			this.comboUcebnyPlan.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboUcebnyPlan.TabIndex = 61;
			// 
			// labelUcebnyPlan
			// 
			this.labelUcebnyPlan.Location = new System.Drawing.Point(13, 50);
			this.labelUcebnyPlan.Name = "labelUcebnyPlan";
			this.labelUcebnyPlan.Size = new System.Drawing.Size(100, 17);
			this.labelUcebnyPlan.TabIndex = 62;
			this.labelUcebnyPlan.Text = "Učebný plán:";
			this.labelUcebnyPlan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// controlTabZnamky
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.labelUcebnyPlan);
			this.Controls.Add(this.comboUcebnyPlan);
			this.Controls.Add(this.groupMaPredmet);
			this.Controls.Add(this.axWebBrowserZnamky);
			this.Name = "controlTabZnamky";
			this.Size = new System.Drawing.Size(456, 256);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowserZnamky)).EndInit();
			this.groupMaPredmet.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// For StudentID 42 this gives "&lt;temp dir&gt;/znamky42.html"; the same name is used for
		/// writing and deleting, so there is one file per student.
		/// </summary>
		private string GetTempHtmlFile() {
			string adresar = Tools.GetTempDir();
			string fileName = adresar + "/znamky" + m_frmStudent.m_DataRow["StudentID"].ToString() + ".html";
			return fileName;
		}

		public void ShowTabZnamky() {
			if (!m_bZnamkyFilled) {
				int studentID = (int)m_frmStudent.m_DataRow["StudentID"];
				int yearID = (int)m_frmStudent.m_DataRow["YearID"];
				int kopia = (int)m_frmStudent.m_DataRow["Kopia"];
				// The three casts above run before this check, so StudentID, YearID and Kopia must
				// already be non-null ints.
				if (m_frmStudent.m_DataRow["TriedaID"] == System.DBNull.Value) {
					// student nema triedu
					return;
				}
				int triedaID = (int)m_frmStudent.m_DataRow["TriedaID"];
				MainDataSet.TriedaRow rTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaID, yearID);
				if (rTrieda == null) {
					// student nema triedu
					return;
				}
				// Must run before m_DataRowStudentExtra is read just below.
				m_frmStudent.PrepareStudentExtraRow();

				// The combo is filled before a value is selected; DBNull means no selection (index
				// -1).
				Nabozenstvo.FillCombo(this.comboNabozenstvoTyp);
				if (m_frmStudent.m_DataRowStudentExtra != null) {
					object nabOd = m_frmStudent.m_DataRowStudentExtra["p_nabozenstvo_typ"];
					if (nabOd == DBNull.Value) {
						comboNabozenstvoTyp.SelectedIndex = -1;
					} else {
						comboNabozenstvoTyp.SelectedValue = (int)nabOd;
                    }
				}

				// The flag returned by SafeOpenConnection is handed back to SafeCloseConnection,
				// and every Fill call runs between the two.
				bool bMyConnection = m_Form.m_DataManag.SafeOpenConnection();
				m_Form.m_DataManag.FillPredmet();
				m_Form.m_DataManag.FillZnamky();
				m_Form.m_DataManag.FillZnamkyUdalost();
				m_Form.m_DataManag.FillStudentPredmet();
				m_Form.m_DataManag.FillStudentPropertyAllYears();
				m_Form.m_DataManag.FillSimple("PlanVzdelavaci");
				m_Form.m_DataManag.SafeCloseConnection(bMyConnection);

				TriedaPredmet triedaPredmet = TriedaPredmet.InitFromStudent(m_Form, m_frmStudent.m_DataRow, false);
				if (triedaPredmet == null) {
					// student nema triedu
					return;
				}

				// Runs after the tables above are loaded and before the checkboxes are built.
				CymezaZnamkyData.FillData(m_Form, null, false);

				// Besides the checkboxes, this also moves the learning-plan label, the combo and
				// the browser below the group.
				FillGroupMaPredmet();

				int ucebnyPlanID = 0;
				// The learning plan is stored as a property row with YearID 0; a missing row, null
				// data or text StrToInt cannot parse all leave ucebnyPlanID at 0.
				MainDataSet.StudentPropertyRow rSP = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(
					kopia, "UcebnyPlan", studentID, 0);
				if (rSP != null && !rSP.IsdataNull()) {
					ucebnyPlanID = Tools.StrToInt(rSP.data, 0);
				}
				m_Form.m_DataManag.FillComboUcebnyPlan(this.comboUcebnyPlan, true);
				DataManag.ComboSelectValue(this.comboUcebnyPlan, ucebnyPlanID);
                                
				// With odsadenie at 0, the browser sits at Left 5 and is 10 pixels narrower than
				// the control.
				const double odsadenie = 0.0;
				this.axWebBrowserZnamky.Left = (int)(5 + odsadenie);
				axWebBrowserZnamky.Width = (int)(this.Width - 10 - odsadenie);

				MailKontaktSettings mailKontaktSettings = new MailKontaktSettings();
				mailKontaktSettings.m_bPripojitZnamky1 = true;
				// True only from January through August: in June it is true, in October false.
				mailKontaktSettings.m_bPripojitZnamky2 = (DateTime.Now.Month < 9);
				mailKontaktSettings.m_bPripojitPriemer = true;
				string znamkyHTML = m_Form.m_MailKontakt.GenerZnamkyHTML(
					studentID, 
					rTrieda, 
					triedaPredmet,
					mailKontaktSettings);
				// An empty result is replaced with a fixed message so the browser still shows a
				// page.
				if (znamkyHTML == "") {
					znamkyHTML = "Žiadne známky nie sú zadané.";
				}

				string fileName = GetTempHtmlFile();
				// The HTML is saved as code-page-1250 bytes, and the browser opens that file path;
				// Missing.Value fills the optional Navigate arguments.
				Tools.WriteFile(fileName, Encoding.GetEncoding(1250).GetBytes(znamkyHTML));

				object obj = System.Reflection.Missing.Value;
				axWebBrowserZnamky.Navigate(fileName, 
					ref obj, 
					ref obj, 
					ref obj, 
					ref obj);

				m_bZnamkyFilled = true;
			}
		}

		private void FillGroupMaPredmet() {
			// Clears the previous build first, so btnVymen_Click can safely call this method
			// again.
			DisposeGroupMaPredmet();
			int studentID = (int)m_frmStudent.m_DataRow["StudentID"];
			// A DBNull p_pohlavie counts the same as 1 when choosing the text variants below.
			bool bMuzske = (m_frmStudent.m_DataRow["p_pohlavie"] == System.DBNull.Value || (int)m_frmStudent.m_DataRow["p_pohlavie"] == 1);
			groupMaPredmet.Text = "Ktoré predmety má " + (m_Form.m_DataManag.SchoolTypeJeStredna() ? (bMuzske ? "študent" : "študentka") : (bMuzske ? "žiak" : "žiačka"));

			// Either early return below leaves all three lists null, which makes
			// ValidateControlsEx skip the subject section.
			TriedaPredmet triedaPredmet = TriedaPredmet.InitFromStudent(m_Form, m_frmStudent.m_DataRow, false);
			if (triedaPredmet == null) {
				// student nema triedu
				return;
			}
			
			// The subject list is walked in the student's own order from p_predmet_order, which is
			// the order btnVymen_Click changes.
			StudentPredmetPoradie studentPredmetPoradie = new StudentPredmetPoradie(m_frmStudent.m_DataRow["p_predmet_order"].ToString());

			TriedaPredmet triedaPredmetStudentPoradie = studentPredmetPoradie.GetTriedaPredmetStudentPoradie(triedaPredmet);
			if (triedaPredmetStudentPoradie == null) {
				// student nema triedu
				return;
			}
			// Each new checkbox is placed at nextTop, which then advances to its Bottom plus 5, so
			// rows stack downward from the template.
			int nextTop = checkPredmetMa.Top;
			m_checkboxesMaPredmet = new ArrayList();
			m_checkboxesOslobodeny = new ArrayList();
			m_buttonsVymen = new ArrayList();
			int count = 0;
			ArrayList arrPredmetTyp = new ArrayList();
			// Holds PredmetIDs that already have a checkbox. A repeated PredmetID is skipped
			// entirely at the continue below, including the physical-education check.
			System.Collections.Hashtable hashPredmetCudziJazyk = new System.Collections.Hashtable();
			bool bZobrazitNabozenstvoTyp = false;
			for (int i = 0; i < triedaPredmetStudentPoradie.GetCount(); i++) {
				xTrPr xTrPrItem = triedaPredmetStudentPoradie.Get(i);

				if (xTrPrItem == null) continue;
				if (hashPredmetCudziJazyk.ContainsKey(xTrPrItem.PredmetID)) continue;
				// The lowercased, trimmed name is used for the subject lookup and for every name
				// comparison below.
				string strNameCompareToEazy = xTrPrItem.Name.ToLower().Trim();
				Predmet p = Predmet.NajdiPredmet(strNameCompareToEazy);
				bool bPredmetCudziJazyk = p != null && Predmet.JeTypPredmetuCudziJazyk(p.TypPredmetu);
				bool bEtikOrNab = Predmet.JeEtikaCiNabozenstvo(strNameCompareToEazy);
				// Only foreign-language subjects and subjects that JeEtikaCiNabozenstvo accepts
				// get a checkbox of this kind.
				if (bPredmetCudziJazyk || bEtikOrNab) {
					hashPredmetCudziJazyk.Add(xTrPrItem.PredmetID, true);
					MainDataSet.StudentPredmetRow rSP = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(
						xTrPrItem.PredmetID, 
						studentID,
						Const.STUDENT_PREDMET_NEMA, 
						(int)m_frmStudent.m_DataRow["YearID"]);
					// Checked when no STUDENT_PREDMET_NEMA row exists; an existing row unchecks it
					// unless p_uci_sa is non-null and non-zero.
					bool check = (rSP == null || (!rSP.Isp_uci_saNull() && rSP.p_uci_sa != 0));
					CheckBox checkPredmetMaItem = new CheckBox();
					checkPredmetMaItem.Left = checkPredmetMa.Left;
					checkPredmetMaItem.Width = checkPredmetMa.Width;
					checkPredmetMaItem.Top = nextTop;
					checkPredmetMaItem.Height = checkPredmetMa.Height;
					// TabIndex leaves gaps for the swap buttons: count 0 gives 1 and count 1 gives
					// 6, and a button between them gets 5*(2-1)-1 = 4.
					checkPredmetMaItem.TabIndex = 5 * count + 1;
					checkPredmetMaItem.Visible = true;
					checkPredmetMaItem.Text = "Má predmet: " + xTrPrItem.Name;
					if (bPredmetCudziJazyk) {
						// The ordinal is added only when it is positive.
						int kolkatyCudziJazyk = studentPredmetPoradie.GetKolkatyCudziJazyk(m_Form, xTrPrItem.PredmetID);
						if (kolkatyCudziJazyk > 0) {
							checkPredmetMaItem.Text += " (" + kolkatyCudziJazyk + ". cudzí jazyk)";
						}
					}
					checkPredmetMaItem.Checked = check;
					checkPredmetMaItem.Tag = xTrPrItem.PredmetID;
					checkPredmetMaItem.CheckedChanged += new EventHandler(this.checkPredmetMa_CheckedChanged);
					groupMaPredmet.Controls.Add(checkPredmetMaItem);
					count ++;
					nextTop = checkPredmetMaItem.Bottom + 5;
					m_checkboxesMaPredmet.Add(checkPredmetMaItem);
					// Kept parallel to m_checkboxesMaPredmet; 0 is stored when the subject lookup
					// failed.
					arrPredmetTyp.Add(p != null ? p.TypPredmetu : 0);
					// When m_reg2009cached is false the checkbox is disabled, and
					// ValidateControlsEx then skips it, so its stored value is left unchanged.
					if (!MainForm.m_reg2009cached) checkPredmetMaItem.Enabled = false;
					// A swap button appears only when this checkbox and the one before it are both
					// foreign-language types, at least one of them is checked, and the current
					// item is TypPovinny.
					if (m_checkboxesMaPredmet.Count > 1
						&& p != null && Predmet.JeTypPredmetuCudziJazyk(p.TypPredmetu)
						&& Predmet.JeTypPredmetuCudziJazyk((int)arrPredmetTyp[arrPredmetTyp.Count - 2])) 
					{
						if (checkPredmetMaItem.Checked || ((CheckBox)m_checkboxesMaPredmet[m_checkboxesMaPredmet.Count - 2]).Checked) {
							if (xTrPrItem.TypID == xTrPr.PredmetTyp.TypPovinny) {
								// displayujem button na vymenu predmetov
								Button buttonVymen = new Button();
								buttonVymen.Left = btnVymen.Left;
								buttonVymen.Width = btnVymen.Width;
								buttonVymen.Height = checkPredmetMaItem.Height;
								// Centres the button on the gap between the two checkboxes: with
								// height 16 it starts (16+5)/2 = 10 pixels above the current
								// checkbox.
								buttonVymen.Top = checkPredmetMaItem.Top - (checkPredmetMaItem.Height + 5) / 2;
								buttonVymen.Text = btnVymen.Text;
								buttonVymen.Visible = true;
								buttonVymen.TabIndex = 5 * (count - 1) - 1;
								// The Tag is "currentID#previousID", and btnVymen_Click splits it
								// back on '#'.
								buttonVymen.Tag = xTrPrItem.PredmetID + "#" + ((CheckBox)m_checkboxesMaPredmet[m_checkboxesMaPredmet.Count - 2]).Tag;
								buttonVymen.Click += new EventHandler(this.btnVymen_Click);
								if (!MainForm.m_reg2009cached) buttonVymen.Enabled = false;
								groupMaPredmet.Controls.Add(buttonVymen);
								m_buttonsVymen.Add(buttonVymen);
							}
						}
					}
					// The combo is shown once, beside the first matching subject whose name lacks
					// "eti", and it follows that checkbox's checked state; the handler later finds
					// this checkbox by its equal Top.
					if (bEtikOrNab && !strNameCompareToEazy.Contains("eti") && !bZobrazitNabozenstvoTyp) {
						bZobrazitNabozenstvoTyp = true;
						comboNabozenstvoTyp.Visible = true;
						comboNabozenstvoTyp.Top = checkPredmetMaItem.Top;
						comboNabozenstvoTyp.Left = checkPredmetMaItem.Right;
						comboNabozenstvoTyp.Enabled = checkPredmetMaItem.Checked;
					}
				}

				// The names are compared exactly. A matching subject gets an exemption checkbox
				// whether or not it also got one above.
				if (strNameCompareToEazy == "telesná výchova" || strNameCompareToEazy == "telesná a športová výchova" || strNameCompareToEazy == "športová výchova") {
					MainDataSet.ZnamkyRow rZ = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(xTrPrItem.PredmetID, studentID, (int)m_frmStudent.m_DataRow["YearID"]);
					// A subject counts as exempt when either V1 or V2 of its Znamky row is "o".
					bool oslobodeny = (rZ != null && (rZ["V1"].ToString() == "o" || rZ["V2"].ToString() == "o"));
					CheckBox checkOslobodenyItem = new CheckBox();
					checkOslobodenyItem.Left = checkPredmetMa.Left;
					checkOslobodenyItem.Width = checkPredmetMa.Width;
					checkOslobodenyItem.Top = nextTop;
					checkOslobodenyItem.Height = checkPredmetMa.Height;
					// Exemption rows share count with the subject checkboxes, so TabIndex and the
					// group height keep growing in one sequence.
					checkOslobodenyItem.TabIndex = 5 * count + 1;
					checkOslobodenyItem.Visible = true;
					checkOslobodenyItem.Text = (bMuzske ? "Oslobodený" : "Oslobodená") + " od predmetu: " + xTrPrItem.Name;
					checkOslobodenyItem.Checked = oslobodeny;
					checkOslobodenyItem.Tag = xTrPrItem.PredmetID;
					checkOslobodenyItem.CheckedChanged += new EventHandler(this.checkPredmetMa_CheckedChanged);
					groupMaPredmet.Controls.Add(checkOslobodenyItem);
					count ++;
					nextTop = checkOslobodenyItem.Bottom + 5;
					m_checkboxesOslobodeny.Add(checkOslobodenyItem);
					if (!MainForm.m_reg2009cached) {
						checkOslobodenyItem.Enabled = false;
					}
				}
			}

			int odsadenie = 6;
			int nextTop2 = odsadenie;
			if (count > 0) {
				// The group grows one row per checkbox beyond the first: 3 checkboxes with height
				// 16 give 36 + 2*21 = 78.
				groupMaPredmet.Height = m_groupMaPredmetOriginalHeight + (count - 1) * (checkPredmetMa.Height + 5);
				nextTop2 = groupMaPredmet.Bottom + odsadenie;
			} else {
				groupMaPredmet.Visible = false;
			}
			labelUcebnyPlan.Top = nextTop2;
			// Centres the combo vertically on the label.
			comboUcebnyPlan.Top = labelUcebnyPlan.Top + labelUcebnyPlan.Height / 2 - comboUcebnyPlan.Height / 2;
			nextTop2 = labelUcebnyPlan.Bottom + odsadenie;

			axWebBrowserZnamky.Top = nextTop2;
			// The browser fills what is left of the control's height, minus a 6-pixel margin.
			axWebBrowserZnamky.Height = this.Height - axWebBrowserZnamky.Top - odsadenie;
		}

		public bool ValidateControlsEx() {
			// When m_tablesFillInfo.ZakazanyUpdate reports true for Znamky, that table is refilled
			// before its rows are looked up below.
			if (m_Form.m_DataManag.m_tablesFillInfo.ZakazanyUpdate("Znamky")) m_Form.m_DataManag.FillZnamky();

			int studentID = (int)m_frmStudent.m_DataRow["StudentID"];
			int yearID = (int)m_frmStudent.m_DataRow["YearID"];
            int kopia = (int)m_frmStudent.m_DataRow["Kopia"];

			if (m_checkboxesMaPredmet != null && m_checkboxesOslobodeny != null) {
				bool bUpdatedStudentPredmet = false;
				bool bUpdatedZnamky = false;
				foreach (CheckBox checkbox in m_checkboxesMaPredmet) {
					// Disabled checkboxes are skipped, so only editable choices are written.
					if (!checkbox.Enabled) continue;
					int nastv = (checkbox.Checked ? 1 : 0);
					int predmetID = (int)checkbox.Tag;
					MainDataSet.StudentPredmetRow rSP = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(
						predmetID, 
						studentID, 
						Const.STUDENT_PREDMET_NEMA, 
						yearID);
					// An existing row changes only when its value differs. A missing row is
					// created only for an unchecked box, because a missing row already reads as
					// checked in FillGroupMaPredmet.
					if (rSP != null) {
						if (rSP.Isp_uci_saNull() || rSP.p_uci_sa != nastv) {
							rSP.p_uci_sa = nastv;
							bUpdatedStudentPredmet = true;
						}
					} else {
						if (!checkbox.Checked) {
							rSP = m_Form.GetDataSet().StudentPredmet.NewStudentPredmetRow();
							rSP.StudentID = studentID;
							rSP.PredmetID = predmetID;
							rSP.UcitelID = Const.STUDENT_PREDMET_NEMA;
							rSP.p_uci_sa = nastv;
							rSP.YearID = yearID;
							m_Form.GetDataSet().StudentPredmet.AddStudentPredmetRow(rSP);
							bUpdatedStudentPredmet = true;
						}
					}
				}
				foreach (CheckBox checkbox in m_checkboxesOslobodeny) {
					if (!checkbox.Enabled) continue;
					int predmetID = (int)checkbox.Tag;
					MainDataSet.ZnamkyRow rZ = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetID, studentID, yearID);
					bool oslobodene = (rZ != null && (rZ["V1"].ToString() == "o" || rZ["V2"].ToString() == "o"));
					// Acts only when the checkbox disagrees with the current "o" state; a Znamky
					// row is created first if none exists.
					if (checkbox.Checked != oslobodene) {
						if (rZ == null) {
							rZ = m_Form.GetDataSet().Znamky.NewZnamkyRow();
							rZ.PredmetID = predmetID;
							rZ.StudentID = studentID;
							rZ.YearID = yearID;
							m_Form.GetDataSet().Znamky.AddZnamkyRow(rZ);
							bUpdatedZnamky = true;
						}
						if (checkbox.Checked) {
							rZ["V1"] = "o";
							rZ["V2"] = "o";
							bUpdatedZnamky = true;
						} else {
							// Unchecking clears only the fields that hold "o", so any other value
							// in V1 or V2 is kept.
							if (rZ["V1"].ToString() == "o") {
								rZ["V1"] = "";
								bUpdatedZnamky = true;
							}
							if (rZ["V2"].ToString() == "o") {
								rZ["V2"] = "";
								bUpdatedZnamky = true;
							}
						}
					}
				}
				// The combo is written only while it is visible. An empty selection, including one
				// cleared by unchecking its subject, stores DBNull.
				if (comboNabozenstvoTyp.Visible && m_frmStudent.m_DataRowStudentExtra != null) {
					if (comboNabozenstvoTyp.SelectedIndex < 0) {
						m_frmStudent.m_DataRowStudentExtra["p_nabozenstvo_typ"] = System.DBNull.Value;
					} else {
						m_frmStudent.m_DataRowStudentExtra["p_nabozenstvo_typ"] = (int)comboNabozenstvoTyp.SelectedValue;
					}
				}


				// Each table is sent to Update only when one of its rows was changed above.
				if (bUpdatedStudentPredmet) m_Form.m_DataManag.Update("StudentPredmet");
				if (bUpdatedZnamky) m_Form.m_DataManag.Update("Znamky");
			}

			MainDataSet.StudentPropertyRow rSP1 = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(
			    kopia, "UcebnyPlan", studentID, 0);
			object ucebnyPlanID = DataManag.ComboGetValue(comboUcebnyPlan);
			bool bUpdated = false;
			// Any selection that is not an int deletes an existing property row. Otherwise the row
			// is created with YearID 0 if missing, and data is rewritten only when it differs,
			// e.g. "5" becomes "7".
			if (ucebnyPlanID == null || ucebnyPlanID == DBNull.Value || !(ucebnyPlanID is int)) {
				if (rSP1 != null) {
					rSP1.Delete();
					bUpdated = true;
				}
			} else {
				if (rSP1 == null) {
					rSP1 = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
					rSP1.StudentID = studentID;
					rSP1.Kopia = kopia;
					rSP1.YearID = 0;
					rSP1.Property = "UcebnyPlan";
					m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(rSP1);
					bUpdated = true;
				}
				if (rSP1.IsdataNull() || rSP1.data != ucebnyPlanID.ToString()) {
					rSP1.data = ucebnyPlanID.ToString();
					bUpdated = true;
				}
			}
			if (bUpdated) m_Form.m_DataManag.Update("StudentProperty");
			// Always returns true; nothing above rejects the input.
			return true;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			Tools.UkazStrankuPomocSkolyOrg(1191);
		}

		/// <summary>
		/// Parses the Tag set in FillGroupMaPredmet, saves the new order straight into the student
		/// row, then rebuilds the group so the checkboxes appear in that order.
		/// </summary>
		private void btnVymen_Click(object sender, System.EventArgs e) {
			Button button = (Button)sender;
			string str = button.Tag.ToString();
			string[] strings = str.Split('#');
			int predmetID1 = Tools.StrToInt(strings[0]);
			int predmetID2 = Tools.StrToInt(strings[1]);
			StudentPredmetPoradie studentPredmetPoradie = new StudentPredmetPoradie(m_frmStudent.m_DataRow["p_predmet_order"].ToString());
			studentPredmetPoradie.NastavPoradie(predmetID1, predmetID2);
			m_frmStudent.m_DataRow["p_predmet_order"] = studentPredmetPoradie.SaveString();
			FillGroupMaPredmet();
		}

		/// <summary>
		/// Any checkbox change hides every swap button, because each was placed for the checked
		/// states at build time; they return on the next FillGroupMaPredmet.
		/// </summary>
		private void checkPredmetMa_CheckedChanged(object sender, System.EventArgs e) {
			if (m_buttonsVymen != null) {
				foreach (Button button in m_buttonsVymen) {
					button.Visible = false;
				}
			}
			// The checkbox that owns the combo is found by equal Top. Unchecking it disables the
			// combo and clears its selection.
			if (comboNabozenstvoTyp.Visible && sender is CheckBox && ((CheckBox)sender).Top == comboNabozenstvoTyp.Top) {
				comboNabozenstvoTyp.Enabled = ((CheckBox)sender).Checked;
				if (!((CheckBox)sender).Checked) {
					comboNabozenstvoTyp.SelectedIndex = -1;
				}
			}
		}
	}
}
