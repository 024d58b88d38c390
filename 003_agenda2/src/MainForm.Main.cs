/*
 * Starts the application and prepares it before the main form runs. Main handles the installer
 * copy or deletes its leftover, parses switches, and exits when the same user already runs a copy.
 * It then checks the clock, regional settings and a machine block list, offers newer setups found
 * beside the database, checks the database, logs the user in, writes a LoginLog row and runs the
 * form. Static flags set from switches and the static m_Form are shared with the rest of the
 * partial class. ResetConnectionString must run before the first fill, and InitMainTables loads
 * lookup tables in a fixed order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Media;
using System.Collections.Generic;
using System.Text;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using ICSharpCode.SharpZipLib.Zip;
using DevComponents.DotNetBar;
using MainTools;

using Util=MainTools.Tools;

namespace agenda2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Finds a window by class and caption with FindWindow and passes it to
		/// SetForegroundWindow; Main calls this with a null class and a running copy's main window
		/// title.
		/// </summary>
		static void BringToFront(string className, string CaptionName)
		{
			try
			{
				SetForegroundWindow(FindWindow(className,CaptionName));
			}
			catch (Exception ex)
			{
				// mimo Windows (user32 chyba) sa okno do popredia neda, druha instancia aj tak skonci
				MainTools.Tools.EvidujRunLog(ex.ToString());
			}
		}

		/// <summary>
		/// Logs the unhandled UI-thread exception first, then passes it with the static m_Form to
		/// PosliNamCrashe. Main registers this handler only after creating the form and registering
		/// with the server, so earlier failures land in Main's outer catch instead.
		/// </summary>
		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			MainTools.Tools.EvidujCrash(e.Exception,"Application_ThreadException");
			
			MainTools.Tools.PosliNamCrashe(m_Form,true,e.Exception);
		}

		/// <summary>
		/// Appends a question to msg; only Yes starts Tools.VersionCheck with false. No or Cancel
		/// returns without action, and the caller decides whether startup continues.
		/// </summary>
		private static void NovaVerziaUpozornenie(MainForm m_Form,string msg)
		{
			DialogResult dr=evberaMessageBox.Show(msg+"\r\n\r\nMá prebehnúť automatické prevzatie novej verzie programu?",
				"evbeRa Agenda - Oznam",
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question,
				true);

			if (dr!=DialogResult.Yes)
				return;
			
			Tools.VersionCheck(m_Form,false);
		}


		[STAThread]
		static void Main(string[] args)
		{
			// This local shadows the static field until both are set to the new form; the outer
			// catch passes this local to PosliNamCrashe, so it is still null when the failure
			// happens before the form exists.
			MainForm m_Form=null;

			m_timeExecute=DateTime.Now;
			

			// rychle zistovania spustenia druheho instance agendy - za jeden cas
			try
			{
				MainTools.Tools.VycistiRunLog();

				try
				{
					// When the executable path ends with agenda2_inst.exe (compared in lower
					// case), Main only runs Preinstaluj and returns. Installer errors are logged
					// and shown, never rethrown.
					if (Application.ExecutablePath.ToLower().EndsWith("agenda2_inst.exe"))
					{
						MainTools.Tools.EvidujRunLog("Instalacna verzia");
        
						try
						{
							evbeRaInstaller.Preinstaluj();
						}
						catch (Exception ex)
						{
							MainTools.Tools.EvidujRunLog(ex.ToString());
							MessageBox.Show(null,"Chyba počas inštalácie: "+ex.Message,"evbeRa Agenda - Chybové hlásenie",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}

						return;
					}

					// A normal start removes a leftover installer copy. It makes up to five
					// attempts one second apart and stops early once more than ten seconds have
					// passed. File.Delete exceptions are swallowed so the next attempt can retry.
					string instExeFilename=evbeRaInstaller.GetAgenda2InstExeFilename();
					if (File.Exists(instExeFilename))
					{
						DateTime dtFileStart=DateTime.Now;
						for (int i=0;i<5;i++)
						{
							if (!File.Exists(instExeFilename))
								break;

							try
							{
								MainTools.Tools.EvidujRunLog("Vymazavam agenda2instExe ...");
								File.Delete(instExeFilename);
								break;
							}
							catch
							{
							}
							DateTime dtFileNow=DateTime.Now;
							TimeSpan total=dtFileNow.Subtract(dtFileStart);
							if (total.TotalSeconds>10)
								break;

							System.Threading.Thread.Sleep(1000);
						}
					}
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujRunLog(ex.ToString());
				}




				bool reconvert=false;
				int wait=0;
				string etlacivaSpecXml=null;
				string etlacivaDataXml=null;
				bool viacnaraz=false;

				// Switches are matched in lower case, and unknown arguments are ignored. Value
				// switches keep the text after "=" or ":" (the xml values trimmed). For example,
				// "-wait:5" makes Main sleep 5000 ms before the single-instance test.
				if (args!=null)
				{
					
					for (int argsIdx=0;argsIdx<args.Length;argsIdx++)
					{
						string actArg=args[argsIdx];

						if (actArg!=null)
						{
							switch (actArg.ToLower())
							{
								case "-reconvert":
									reconvert=true;
									break;
								case "-zvonenie":
									m_povolitZvonenie=true;
									break;
								case "-dochadzka":
									m_povolitZennerexDochadzkaAPristup=true;
									break;
								default:
									if (actArg.ToLower().StartsWith("-etlacivaspecxml="))
									{
										etlacivaSpecXml=actArg.Substring("-etlacivaspecxml=".Length).Trim();
										break;
									}

									if (actArg.ToLower().StartsWith("-etlacivadataxml="))
									{
										etlacivaDataXml=actArg.Substring("-etlacivadataxml=".Length).Trim();
										break;
									}

									if (actArg.ToLower()=="-isic")
									{
										m_povolitIsicCymezaOrg=true;
										break;
									}

                                    if (actArg.ToLower() == "-ris")
                                    {
                                        m_povolitLorbeniaExport = true;
                                        break;
                                    }

									if (actArg.ToLower()=="-reset")
									{
										m_resetSietRedirect=true;
										break;
									}

									if (actArg.ToLower()=="-viacnaraz")
									{
										viacnaraz=true;
										break;
									}

									if (actArg.ToLower().StartsWith("-wait:"))
									{
										wait=Util.StrToInt(actArg.Substring("-wait:".Length),0);
										break;
									}

									break;
							}
						}
					}
				}




				try
				{

					if (wait>0)
					{
						System.Threading.Thread.Sleep(wait*1000);
					}

					// uviestNaPopredi decides whether the single-instance test runs. -viacnaraz
					// turns it off so several copies may start, but a -etlacivaspecxml request
					// turns it back on. Such a request with m_povolitETlaciva false shows a notice
					// and exits before any form is created.
					bool uviestNaPopredi=true;

					if (viacnaraz)
					{
						uviestNaPopredi=false;
					}

					if (etlacivaSpecXml!=null)
					{
						if (m_povolitETlaciva)
						{
							uviestNaPopredi=true;
						}
						else
						{
							MessageBox.Show(null,"Externým programom sú požadované údaje. evbeRaAgenda vo verzii, ktorú používate, " +
								"nevie reagovať na túto požiadavku. Aktualizujte si prosím Vašu evbeRaAgendu.",
								"evbeRa Agenda - Oznam");

							Application.Exit();
							return;
						}
					}


					

					bool uzBezi=false;
					string uzBeziSaneonText=null;
					if (uviestNaPopredi)
					{
						// test ci uz nebezi, tak nejdeme znova
						Process currRunning = Process.GetCurrentProcess();
						
						// Another process counts as a running copy only when it has the same
						// process name and the same owner per Util.GetProcessOwner, so other
						// users' copies on the machine do not block this start. The current owner
						// is looked up once, at the first foreign process, and the match's main
						// window title is kept for BringToFront.
						Process[] procs = Process.GetProcessesByName(currRunning.ProcessName);
						string currRunningOwner=null;
						foreach (Process proc in procs)
						{
							if (proc.Id != currRunning.Id)
							{
								string probablOwner=Util.GetProcessOwner(proc.Id);
								if (currRunningOwner==null)
								{
									currRunningOwner=Util.GetProcessOwner(currRunning.Id);
								}
                        
								if (currRunningOwner==probablOwner)
								{
									uzBezi=true;
									uzBeziSaneonText=proc.MainWindowTitle;
									break;
								}
							}
						}
					}


					// The spec path and the optional data path are written in UTF-8 as two
					// CRLF-terminated lines to the file from GetETlacivaKonfigFile. For example,
					// spec a.xml with data b.xml gives "a.xml\r\nb.xml\r\n", and without data the
					// second line is empty. If a copy is already running, its window is raised and
					// this process exits after writing.
					if (m_povolitETlaciva && etlacivaSpecXml!=null)
					{
						string etlacExeDir=MainTools.Tools.GetETlacivaKonfigFile();

						string etlacSpecEcho=etlacivaSpecXml+"\r\n";
						if (etlacivaDataXml!=null)
						{
							etlacSpecEcho+=etlacivaDataXml;
						}
						etlacSpecEcho+="\r\n";
						MainTools.Tools.WriteFile(etlacExeDir,System.Text.Encoding.UTF8.GetBytes(etlacSpecEcho));


						if (uzBezi)
						{
							if (uzBeziSaneonText!=null)
							{
								BringToFront(null,uzBeziSaneonText);
							}

							Application.Exit();
							return;
						}
					}
					else if (uzBezi)
					{
						Application.Exit();
						return;
					}
				}
				catch (Exception ex)
				{
					// Failures in the wait, instance test or file write are logged, and startup
					// continues as if no other copy were running.
					MainTools.Tools.EvidujCrash(ex,"Test dvoch agiend");
				}
			
			
				// The sk-SK culture is set for the whole application before the splash screen,
				// date texts or forms are created.
				Application.CurrentCulture = new System.Globalization.CultureInfo("sk-SK");

				m_splashScreen=new splash();

				m_splashScreen.btnOK.Visible=false;
				m_splashScreen.Show();
				m_splashScreen.Refresh();

				DateTime dnes=DateTime.Now;
				// Both limits fall in year regmax, and every date test below compares against
				// dnes, captured once. A clock earlier than hranicaDolna asks whether to continue,
				// with No as the default button. Later, a date past hranica30 shows the update
				// prompt and ends startup; a date past hranicaOffline only shows the prompt.
				DateTime hranica30=new DateTime(regmax,9,1);	// V8,AA31
				DateTime hranicaOffline=new DateTime(regmax,8,1);		// O3-56,O3-57,#727
				DateTime hranicaDolna=new DateTime(2013,8,6);

				if (dnes.CompareTo(hranicaDolna)<0)
				{
					DialogResult result=evberaMessageBox.Show(null,"Na tomto počítači v systéme Windows máte momentálne nastavený ako dnešný dátum " +
						"tento deň: "+DataProp.GetDatumPropertyValue(dnes,"datum")
						+"\n\nTento dátum pravdepodobne nie je správny. Odporúčame najskôr napraviť Váš " +
						"systémový dátum."
						+"\n\nMá sa evbeRaAgenda napriek tomu spustiť?",
					"evbeRa Agenda - Otázka",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);					
						
					if (result!=DialogResult.Yes)
						return;
				}

				// An empty result means nothing to report; any other text is shown in a help
				// dialog, and startup continues afterwards.
				String toClipRegionalSettings=MainTools.Tools.CheckRegionalSettings();
				if (toClipRegionalSettings!="")
				{
					HideSplashScreen();

					MsgHelp msg=new MsgHelp(toClipRegionalSettings,"regional_settings.htm");
					msg.ShowDialog();
				}

				// The form is created and published in the static field before the block-list
				// check and the server registration, both of which use it.
				m_Form=new MainForm();
				MainForm.m_Form=m_Form;

				m_Form.InitControlsStyle(false,30);

				// multiBaseOdstavka is kept for after login, when an administrator is shown a
				// client list if it reports "*" as blocked. If this machine name is blocked, the
				// program exits before registering with the server. Errors while reading the info
				// are only logged.
				Odstavka multiBaseOdstavka=null;

				try
				{
					multiBaseOdstavka=MultiUser.GetOdstavkaInfo();
					if (multiBaseOdstavka!=null && multiBaseOdstavka.JeOdstaveny(System.Environment.MachineName))
					{
						HideSplashScreen();
						MessageBox.Show("Tento počítač má naschvál zamedzený prístup k údajom v centrálnej databáze informačného systému " +
							"evbeRaAgenda. Program evbeRaAgenda sa preto nemôže spustiť."+
							"\r\n\r\n"+
							"Pre zmenu nastavení kontaktujte prosím Vášho administrátora školskej siete.",
							"evbeRa Agenda - Oznam",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						Application.Exit();
						return;
					}
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujRunLog(ex.ToString());
				}

				// From here on, the early returns for a started install, a failed database check
				// or a cancelled login call OdregistrujSaNaServeri. After login Main registers
				// again, once the user is known.
				MultiUser.ZaregistrujSaNaServeri(m_Form);
				
				try
				{
					Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				}
				catch
				{
				}

				// dbInstallUpdateDir stays empty if resolving it throws, and the install-parts
				// search below still uses it.
				string dbInstallUpdateDir="";

				try
				{
					dbInstallUpdateDir=MultiUser.IsMultiUserClient()
						? MultiUser.GetMultiUserDatabaza()+"db"
						: MainTools.Tools.GetDBDirectory();

					// Setup files are compared by the digits right after "AgendaSetup_v", with the
					// last four characters removed and anything from the first non-digit cut off.
					// For example, AgendaSetup_v512b.exe gives 512. The highest build is kept and
					// lower builds are deleted as they are met. A folder path containing
					// "projekty" skips the whole step.
					string[] foundExes=Directory.GetFiles(dbInstallUpdateDir,"AgendaSetup_v*.exe");
					if (foundExes!=null && dbInstallUpdateDir.IndexOf("projekty")<0)
					{
						string maxVersExe="";
						int maxVersNumber=0;
						for (int foundExesIdx=0;foundExesIdx<foundExes.Length;foundExesIdx++)
						{
							string temp=foundExes[foundExesIdx];

							string filename=temp.Substring(temp.Replace("/","\\").LastIndexOf("\\")+1);
							string filenameX=filename.Substring("AgendaSetup_v".Length);
							filenameX=filenameX.Substring(0,filenameX.Length-4);
							int k=0;
							for (;k<filenameX.Length;k++)
							{
								if (!char.IsDigit(filenameX[k]))
									break;
							}
							if (k<filenameX.Length)
								filenameX=filenameX.Substring(0,k);
							int filenameXbuildnumber=int.Parse(filenameX);
							if (filenameXbuildnumber>maxVersNumber)
							{
								if (maxVersNumber>0 && maxVersExe!="")
									File.Delete(maxVersExe);

								maxVersNumber=filenameXbuildnumber;
								maxVersExe=foundExes[foundExesIdx];
								
							}
							else if (filenameXbuildnumber>0 && filenameXbuildnumber<maxVersNumber)
							{
								File.Delete(foundExes[foundExesIdx]);
							}
						}

						// Only a server setup newer than the running build is offered. On Yes it
						// is copied to the temp folder as setup.exe and started, and a successful
						// start ends this process.
						int currbuildnumber=Tools.GetVersionBuild();
						if (maxVersNumber>0 && maxVersNumber>currbuildnumber)
						{
							HideSplashScreen();
							DialogResult ret=evberaMessageBox.Show("Na Vašom lokálnom serveri je k dispozícii novšia verzia programu evbeRaAgenda. " +
								"Je rozumné ju teraz nainštalovať. Má sa spustiť inštalácia tejto novšej verzie?"+
								"\n"+
								"(Inštalačný adresár: "+MainTools.Tools.GetBaseDir()+")"+
								"\n\n"+
								"(Ak sa neviete rozhodnúť, stlačte Áno)",
								"evbeRa Agenda - Otázka",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question,
								true);					
						
							if (ret==DialogResult.Yes)
							{
								string maxVersExeLocal=MainTools.Tools.GetTempDir()+"\\setup.exe";
								File.Copy(maxVersExe,maxVersExeLocal,true);
								if (MainTools.Tools.SpustiInstalaciu(maxVersExeLocal))
								{
									MultiUser.OdregistrujSaNaServeri(m_Form);
									return;
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujCrash(ex,"Client install from server db: "+dbInstallUpdateDir);
				}


				// Part info files carry their build in the second "_" field; for example,
				// part_512_x_info.dat gives 512, and names with fewer than three fields are
				// skipped. The newest file wins and older ones are deleted, as with setups. If
				// that build exceeds the running one and LoadPartInfos returns a result, a Yes
				// answer starts Stiahni, and its success ends this process.
				try
				{
					String dir=dbInstallUpdateDir+"/install";
					if (Directory.Exists(dir))
					{
						String[] found=Directory.GetFiles(dir,"part_*_info.dat");
						if (found!=null && dbInstallUpdateDir.IndexOf("projekty")<0)
						{
							string maxVersInfo="";
							int maxVersNumber=0;
							for (int k=0;k<found.Length;k++)
							{
								String tmppath=found[k];
								String tmpfile=tmppath.Substring(tmppath.Replace("/","\\").LastIndexOf("\\")+1);
								
								String[] srt=tmpfile.Split('_');
								if (srt.Length<3)
									continue;

								int act=MainTools.Tools.StrToInt(srt[1],0);
								if (act > maxVersNumber)
								{
									if (maxVersNumber>0 && maxVersInfo!="")
										File.Delete(maxVersInfo);

									maxVersNumber=act;
									maxVersInfo=found[k];
								}
								else
								if (act>0 && act<maxVersNumber)
								{
									File.Delete(found[k]);
								}
							}
							if (maxVersInfo!=null && maxVersInfo!="" && maxVersNumber>Tools.GetVersionBuild())
							{
								evbeRaInstallerParts pi=evbeRaInstaller.LoadPartInfos(maxVersInfo);
								if (pi!=null)
								{
									HideSplashScreen();
									DialogResult ret=evberaMessageBox.Show("Na Vašom lokálnom serveri je k dispozícii novšia verzia programu evbeRaAgenda. " +
										"Je rozumné ju teraz nainštalovať. Má sa spustiť inštalácia tejto novšej verzie?"+
										"\n"+
										"(Inštalačný adresár: "+MainTools.Tools.GetBaseDir()+")"+
										"\n\n"+
										"(Ak sa neviete rozhodnúť, stlačte Áno)",
										"evbeRa Agenda - Otázka",
										MessageBoxButtons.YesNoCancel,
										MessageBoxIcon.Question,
										true);					
						
									if (ret==DialogResult.Yes)
									{
										if (evbeRaInstaller.Stiahni(m_Form,pi,maxVersNumber))
										{
											MultiUser.OdregistrujSaNaServeri(m_Form);
											return;
										}
									}
								}
							}
						}
					}

					// Any part_*.dat with a build below the running one is then deleted, first in
					// the server install folder and then in the local one. The second folder is
					// added only when its path string differs from the first.
					string dir2=MainTools.Tools.GetDBDirectory()+"/install";
					
					System.Collections.Generic.List<string> subDirs=new System.Collections.Generic.List<string>();
					subDirs.Add(dir); if (dir2!=dir) subDirs.Add(dir2);
					foreach (var sdir in subDirs)
					{
						if (Directory.Exists(sdir))
						{
							String[] found=Directory.GetFiles(sdir,"part_*.dat");
							if (found!=null && dbInstallUpdateDir.IndexOf("projekty")<0)
							{
								foreach (var pth in found)
								{
									String tmppath=pth;
									String tmpfile=tmppath.Substring(tmppath.Replace("/","\\").LastIndexOf("\\")+1);
								
									String[] srt=tmpfile.Split('_');
									if (srt.Length<3)
										continue;

									int act=MainTools.Tools.StrToInt(srt[1],0);
									if (act<MainTools.Tools.GetVersionBuild())
									{
										File.Delete(pth);
									}
								}
							}
						}
					}



				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujCrash(ex,"Client install parts from server db: "+dbInstallUpdateDir);
				}




				// CheckNewDatabase receives the -reconvert switch; a false result unregisters and
				// exits. ResetConnectionString(null) then points the connection at the default
				// database before any fill.
				bool bok=m_Form.m_DataDef.CheckNewDatabase(reconvert);

				if (!bok)
				{
					MultiUser.OdregistrujSaNaServeri(m_Form);
					return;
				}
				
				m_Form.ResetConnectionString(null);

				HideSplashScreen();


				// stiahnutie setupu pre lokalnu instalaciu
				try
				{
					// The folder is resolved again, since the first attempt may have left it
					// empty. Setups waiting in the temp folder are copied into it, overwriting any
					// file of the same name, and then deleted from temp.
					dbInstallUpdateDir=MultiUser.IsMultiUserClient()
						? MultiUser.GetMultiUserDatabaza()+"db"
						: MainTools.Tools.GetDBDirectory();

					string tempDir=MainTools.Tools.GetTempDir();
					string[] foundExes=Directory.GetFiles(tempDir,"AgendaSetup_v*.exe");
					if (foundExes!=null && dbInstallUpdateDir.IndexOf("projekty")<0)
					{
						for (int foundExesIdx=0;foundExesIdx<foundExes.Length;foundExesIdx++)
						{
							string temp = foundExes[foundExesIdx];
							string filename=temp.Substring(temp.Replace("/","\\").LastIndexOf("\\")+1);
							File.Copy(temp,dbInstallUpdateDir+"\\"+filename,true);
							File.Delete(temp);
						}
					}
				}
				catch (Exception ex)
				{
					MainTools.Tools.EvidujCrash(ex,"Copy AgendaSetup.exe to db dir: "+dbInstallUpdateDir);
				}




				// After hranica30, Main returns whatever the answer, without unregistering.
				if (dnes.CompareTo(hranica30)>0)
				{
					NovaVerziaUpozornenie(m_Form,"Používate príliš starú inštaláciu programu evbeRa Agenda. K dispozícii je novšia aktualizácia. Vzhľadom " +
						"na zmeny platné od školského roku 2013/2014 je potrebné stiahnuť novšiu verziu programu.");
					return;
				}
				
				if (dnes.CompareTo(hranicaOffline)>0)
				{
					NovaVerziaUpozornenie(m_Form,"Inštalácia programu evbeRa Agenda, ktorú práve používate, vyprší koncom mesiaca. K dispozícii " +
						"je zadarmo novšia aktualizácia programu. Vzhľadom " +
						"na zmeny platné od školského roku 2013/2014 je potrebné stiahnuť novšiu verziu programu.");
				}

				Tools.EvidujGlobalLog("Štart");

				bool cont=true;

				// The result of SafeOpenConnection is passed to SafeCloseConnection once the
				// settings and tables are loaded.
				bool connTrvalo=m_Form.m_DataManag.SafeOpenConnection();
				
				// When settings cannot load, cont becomes false. The error is shown, and the
				// lookup tables, login, LoginLog row and Application.Run are skipped. The
				// connection is still closed and the school year recalculated.
				if (!m_Form.m_DataManag.LoadDBSettings())
				{
					cont=false;

					evberaMessageBox.Show("Nie je možné načítať údaje z databázy. Ak používate "+
						"evbeRaAgendu po školskej sieti, skontrolujte prosím pripojenie "+
						"ku Vášmu serveru, prípadne aspoň či je zapnutý. Kým nebude problém odstránený, "+
						"program sa nedá spustiť.","evbeRa Agenda - Chybové hlásenie",MessageBoxIcon.Error,true);
				}
				else
				{
                    // A database without an "iddb" setting gets one: 4 random bytes (32/8) encoded
                    // by StringWebZakoduj and stored with SetDBSetting.
                    string id=m_Form.m_DataManag.GetDBSetting("iddb");
					if (id==null || id=="")
					{
						Random rnd=new Random();
						byte[] buf=new byte[32/8];
						rnd.NextBytes(buf);
						id=DataManag.StringWebZakoduj(buf,false);

						m_Form.m_DataManag.SetDBSetting("iddb",id,false,true);
					}

					// base formy
					frmFilter.NacitajFilterPodmienky(m_Form,"Student");
					frmFilter.NacitajFilterPodmienky(m_Form,"Ucitel");

				}

				if (cont)
				{
					m_Form.m_DataManag.FillUcitelia();

					// InitMainTables gets true because the connection is already open here; its
					// result is not checked.
					m_Form.InitMainTables(true);
				}

				m_Form.m_DataManag.SafeCloseConnection(connTrvalo);

				// These two calls run even when cont is false.
				m_Form.m_CurrentYear=m_Form.m_DataManag.RecalcSchoolYear();

				Rajony.UpdateRocnikIncrement(m_Form);

				if (cont)
				{
					m_bHasUserRightsTurnedOn=false;

					// With user rights turned on, the splash screen is hidden and the login dialog
					// shown. Any result but OK logs, unregisters and ends startup. Otherwise
					// SetUser(-1) stands for the case without rights.
					if (m_Form.m_UserRights.HasRightsTurnedOn())
					{
						m_bHasUserRightsTurnedOn=true;

						HideSplashScreen();

						Login log=new Login();
						
						DialogResult result=log.Edit(m_Form);
						
						log.Dispose();
						
						if (result!=DialogResult.OK)
						{
							Tools.EvidujGlobalLog("Koniec bez prihlásenia");
							
							MultiUser.OdregistrujSaNaServeri(m_Form);

							return;
						}
					}
					else
					{
						m_Form.m_UserRights.SetUser(-1);
					}

					MainTools.Tools.EvidujRunLog("User: "+m_Form.m_UserRights.GetUserID());

					MultiUser.ZaregistrujSaNaServeri(m_Form);
				}

#region prihlasenie

				if (cont)
				{
					try
					{
						// Each start stores a LoginLog row. If the insert fails with a
						// duplicate-index message, LoginLog is refilled and maxID is set to the
						// highest stored LoginLogID plus one. GetNewID is then called up to 1000
						// times until it returns at least maxID, and the insert is retried once
						// with that ID. For example, stored maximum 120 and llRowID 100 give maxID
						// 121, a gap of 21, so IDs are drawn until one is 121 or more. A gap of
						// 1000 or more skips the retry.
						int loggedUser=m_Form.m_UserRights.GetUserID();
						int llRowID=m_Form.m_DataManag.GetNewID();
						MainDataSet.LoginLogRow llr=SetLoginLogRowInfo(m_Form,loggedUser,llRowID);
						bool result=m_Form.m_DataManag.UpdateDataRowSimple(llr,"LoginLog",true);
						if (!result)
						{
							if (m_Form.m_DataManag.m_lastUpdateError!=null
								&& m_Form.m_DataManag.m_lastUpdateError.Contains("duplicate values in the index"))
							{
								// problem je v duplicitnom PK, pokus sa znova po tom co refillujes
								m_Form.m_DataManag.Fill("LoginLog");
								int maxID=0;
								// The rows are sorted by descending ID, so the loop reads only the
								// first row, the maximum, and leaves.
								DataRow[] dr=m_Form.GetDataSet().LoginLog.Select(null, "LoginLogID desc");
								for (int i=0; i < dr.Length; i++)
								{
									MainDataSet.LoginLogRow logLogRow=(MainDataSet.LoginLogRow)dr[i];

									maxID=logLogRow.LoginLogID+1;
									break;
								}

								// ak max(newID) > llRowID, skusim generovat nove id, kym nebude vacsie
								if (maxID>0 && maxID>llRowID && maxID-llRowID<1000)
								{
									for (int spusti=0;spusti<1000;spusti++)
									{
										int regenerID=m_Form.m_DataManag.GetNewID();
										if (regenerID>=maxID)
										{
											//vytvor novy
											llRowID=regenerID;

											llr=SetLoginLogRowInfo(m_Form,loggedUser,llRowID);
											result=m_Form.m_DataManag.UpdateDataRowSimple(llr,"LoginLog",true);
											if (!result)
											{
												break;
											}
											else
												break;
										}
									}
								}
							}
						}
						HideSplashScreen();

						#region vyradenie odkazov a menu
						// A user other than -1 who lacks the ALL right has the "Administracia"
						// item hidden.
						if (m_Form.m_UserRights.GetUserID()!=-1 && !m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
						{
							m_Form.MC.FindPolozka("Administracia").Visible=false;
						}
						#endregion

					}
					catch (Exception ex)
					{
						// Any failure while writing the login row stops startup. An
						// AgendaDBException adds its AgendaMessage to the text shown.
						MainTools.Tools.EvidujCrash(ex);

						HideSplashScreen();

						string ss="Nie je možné kontaktovať databázu. Ak používate "+
							"evbeRaAgendu po školskej sieti, skontrolujte prosím pripojenie "+
							"ku Vášmu serveru, prípadne aspoň či je zapnutý. Kým nebude problém odstránený, "+
							"program sa nedá spustiť.";

						if (ex is AgendaDBException)
						{
							ss+="\r\n\r\n"+
								"Detailné hlásenie: "+((AgendaDBException)ex).AgendaMessage;
						}

						evberaMessageBox.Show(ss,"evbeRa Agenda - Chybové hlásenie",MessageBoxIcon.Error,true);

						cont=false;
					}

					try
					{
						// posle info o neotvorenych databazach len adminovi
						if (multiBaseOdstavka!=null
							&& multiBaseOdstavka.JeOdstaveny("*")
							&& m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
						{
							frmZoznamKlientov f=new frmZoznamKlientov(m_Form,true);

							f.ShowDialog(m_Form);
							f.Dispose();
						}
					}
					catch (Exception ex)
					{
						MainTools.Tools.EvidujRunLog(ex.ToString());
					}

				}
#endregion			
				if (cont)
				{
					// Application.Run blocks until the form closes. Afterwards the main connection
					// is closed if open and m_citacka is disposed, and any error there is only
					// logged.
					Application.Run(m_Form);
					
					try
					{
						if (m_Form.m_db.mainDBConnection.State==ConnectionState.Open)
							m_Form.m_db.mainDBConnection.Close();
					
						if (m_Form.m_citacka!=null)
							m_Form.m_citacka.Dispose();
					}
					catch (Exception ex)
					{
						MainTools.Tools.EvidujCrash(ex,"Zatvaranie agendy");
					}				
				}

				if (!cont)
				{
					MainTools.Tools.EvidujGlobalLog("Koniec bez štartu");
				}
				else 
				{
					MainTools.Tools.EvidujGlobalLog("Koniec");
				}
					
			}
			catch (Exception ex)
			{
				// The outer catch logs the crash and chooses a message from the exception. Text
				// containing both "2.6" and "MDAC" offers a download page, and IsMDACcrash offers
				// a help page; either opens on Yes or OK. A disk-full message in any of the three
				// listed languages shows a warning, and anything else goes to PosliNamCrashe with
				// false.
				HideSplashScreen();

				MainTools.Tools.EvidujCrash(ex);

				if (ex.ToString().IndexOf("2.6")>=0
					&& ex.ToString().IndexOf("MDAC")>=0)
				{
					DialogResult result=MessageBox.Show("Nepodarilo sa nadviazať spojenie s databázou. Program evbeRaAgenda sa nemôže spustiť."
						+"\n\nPravdepodobne na tomto počítači nie je nainštalovaná potrebná podporná knižnica. " +
						"Táto knižnica je automaticky predinštalovaná v systéme Windows XP alebo novšom."
						+"\n\nMá sa zobraziť www stránka, kde sa dá táto knižnica prevziať? (Používate systém Windows 2000 alebo starší?)",
						"evbeRa Agenda - Oznam",
						MessageBoxButtons.YesNoCancel);
					
					if (result==DialogResult.OK || result==DialogResult.Yes)
					{
						Tools.UkazStranku("http://www.microsoft.com/downloads/en/details.aspx?FamilyID=6c050fe3-c795-4b7d-b037-185d0506396c");
					}
				}
				else 
				if (MainTools.Tools.IsMDACcrash(ex))
				{
					DialogResult result=MessageBox.Show("Nepodarilo sa nadviazať spojenie s databázou. Program evbeRaAgenda sa nemôže spustiť."
						+"\n\n Pravdepodobne na tomto počítači nie je nainštalovaná podporná knižnica, alebo v systéme došlo v poslednej dobe " +
						"k nečakaným zmenám."
						+"\n\nMá sa zobraziť odporúčanie, ako daný problém vyriešiť?",
						"evbeRa Agenda - Oznam",
						MessageBoxButtons.YesNoCancel);
					
					if (result==DialogResult.OK || result==DialogResult.Yes)
					{
						Process.Start("http://agenda.example/index.php?file=faq_mdac.html");
					}
				}
				else
				{
					string sEx=ex.ToString();

					if (sEx.IndexOf("Not enough space on disk.")>=0 ||	//EN
						sEx.IndexOf("Na disku není dost místa.")>=0 ||	//CZ
						sEx.IndexOf("Nedostatok miesta na disku.")>=0)	//SK
					{
						MessageBox.Show("Nedostatok miesta na disku. Pravdepodobne " +
							"nemáte dosť voľného miesta na disku, program nevie zapisovať do súboru. " +
							"Ak používate sieťovú verziu programu evbeRaAgenda, je možné, že nie "+
							"je dostatočná kvóta pre používateľa, pod ktorým ste prihlásení v " +
							"školskej sieti. " +
							"\n\nBez vyriešenia tohto problému sa program nedokáže spustiť.",
							"evbeRa Agenda - Oznam",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}
					else
					{
						MainTools.Tools.PosliNamCrashe(m_Form,false,ex);
					}
				}
			}

			// Returns inside the try skip this second VycistiRunLog call; only a normal end or the
			// outer catch reaches it.
			MainTools.Tools.VycistiRunLog();

		}

		/// <summary>
		/// Builds a LoginLog row with the given ID, user, current time from DateTimeDB and fixed
		/// computer and state texts. It adds the row to the in-memory table and hands it to
		/// m_UserRights; the caller writes it to the database. A retry calls it again and adds
		/// another row to the table.
		/// </summary>
		private static MainDataSet.LoginLogRow SetLoginLogRowInfo(MainForm m_Form, int loggedUser, int llRowID)
		{
			MainDataSet.LoginLogRow llr=m_Form.GetDataSet().LoginLog.NewLoginLogRow();
			llr.LoginLogID=llRowID;
			llr.UcitelID=loggedUser;
			llr.p_login=Tools.DateTimeDB(DateTime.Now);
			llr.p_pocitac="Nezistený";
			llr.p_stav="Prihlásený";

			m_Form.GetDataSet().LoginLog.AddLoginLogRow(llr);

			m_Form.m_UserRights.SetLoginLogRow(llr);

			return llr;
		}

		public void SetCaption()
		{
				this.Text=GetCaption();
		}
		
		/// <summary>
		/// The field is set to null after closing, so the many calls from different branches of
		/// Main do nothing after the first.
		/// </summary>
		public static void HideSplashScreen()
		{
			if (m_splashScreen!=null)
			{
				m_splashScreen.Visible=false;
				m_splashScreen.Close();
				m_splashScreen=null;
			}
		}

		/// <summary>
		/// Builds a Jet OLE DB connection string after invalidating all fill info. With a null
		/// path, a network client takes both agenda2.mdb and agenda2.mdw from the multi-user folder
		/// plus "db\"; for example, folder S:\x\ gives S:\x\db\agenda2.mdb. A local start uses
		/// GetDBDirectory for both files. An explicit path replaces only the data source, and the
		/// mdw stays local. The dataset is cleared so no rows from the previous source remain.
		/// </summary>
		public void ResetConnectionString(string path)
		{
			m_DataManag.m_tablesFillInfo.InvalidujVsetko();

			string dbFile=MainTools.Tools.GetDBDirectory()+"\\agenda2.mdw";
			string selectedPath;

			if (path==null)
			{
				if (MultiUser.IsMultiUserClient())
				{
					selectedPath=MultiUser.GetMultiUserDatabaza();
                    selectedPath += "db\\";

                    string mdwPath = selectedPath + "agenda2.mdw";
					dbFile=mdwPath;
					selectedPath += "agenda2.mdb";
				}
				else
				{
					selectedPath=MainTools.Tools.GetDBDirectory()+"\\agenda2.mdb";
				}
			}
			else
			{
				selectedPath=path;
			}

			this.m_db.mainDBConnection.ConnectionString=
				"Provider=Microsoft.Jet.OLEDB.4.0;"+
				"Data Source="+selectedPath+";"+
				"Jet OLEDB:System database=\""+dbFile+"\";";

			mainDataSet.Clear();

			MainTools.Tools.EvidujRunLog("CS: "+selectedPath);
		}


		/// <summary>
		/// Fills the lookup tables in a fixed order, each only if every earlier fill succeeded, so
		/// the first failure skips the rest and CheckExistujePredmetSpravanie. With isOpen false
		/// the method opens and closes the connection itself; with true it leaves the caller's
		/// connection alone. It returns whether all fills succeeded.
		/// </summary>
		public bool InitMainTables(bool isOpen)
		{
			bool connection=isOpen;

			if (!isOpen)
			{
				connection=m_DataManag.SafeOpenConnection();
			}

			bool bOK=m_DataManag.Fill("Titul");
			if (bOK)
				bOK=m_DataManag.Fill("Narodnost");
			if (bOK)
				bOK=m_DataManag.Fill("Vseob");
			if (bOK)
				bOK=m_DataManag.Fill("Pohlavie");
			if (bOK)
				bOK=m_DataManag.Fill("Okres");
			if (bOK)
				bOK=m_DataManag.Fill("Kraj");
			if (bOK)
				bOK=m_DataManag.Fill("Stat");
			if (bOK)
				bOK=m_DataManag.Fill("InventarTyp");
			if (bOK)
				bOK=m_DataManag.FillPredmetAjVyprsane();
			if (bOK)
				bOK=m_DataManag.Fill("PrimacieSkusky");
			if (bOK)
				bOK=m_DataManag.Fill("PrimackyVysledok");
			if (bOK)
				bOK=m_DataManag.Fill("Rights");
			if (bOK)
				bOK=m_DataManag.Fill("Kruzok");
			if (bOK)
				bOK=m_DataManag.Fill("Odbor");
			if (bOK)
				bOK=m_DataManag.Fill("Skoly");
			if (bOK)
				bOK=m_DataManag.Fill("ZamestnanecTyp");
			if (bOK)
				bOK=m_DataManag.Fill("DovodPrerusenia");

			if (bOK)
			{
				m_DataManag.CheckExistujePredmetSpravanie();
			}

			if (!isOpen)
			{
				m_DataManag.SafeCloseConnection(connection);
			}
			
			return bOK;
		}

		/// <summary>
		/// Returns false only when the user cancels. The report view, or a changed layout with an
		/// empty m_AktPohladFile, returns true without asking and without clearing
		/// MainGridLayoutChanged. Yes saves through menuPohladUlozit_Click and No discards; both
		/// clear the flag.
		/// </summary>
		public bool HandleLayoutChanged()
		{
			if (m_currentlyShowing==Const.CONST_SHOWING_REPORTOVAC)
				return true;

			if (MainGridLayoutChanged)
			{
				if (m_AktPohladFile=="")
				{
					return true;
				}

				DialogResult ret=evberaMessageBox.Show("Pohľad na tabuľku bol zmenený. Mám ho uchovať?","evbeRa Agenda - Otázka",
					MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				
				if (ret==DialogResult.Yes)
				{
					this.menuPohladUlozit_Click(null,null);
				}
				else
				if (ret==DialogResult.Cancel)
				{
					return false;
				}
				MainGridLayoutChanged=false;
			}

			return true;
		}
	}
}
