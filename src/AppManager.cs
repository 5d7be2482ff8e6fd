/*
 * Builds the main window of a desktop launcher and system utility: all of its behaviour is wired
 * up in the constructor as lambdas on designer controls. Startup checks for updates and a running
 * copy, reads the default browser path from the registry and loads stored settings, colours and
 * the RAM limit from the current user's registry. Four navigation buttons switch between the apps,
 * network, settings and system-info panels. Helper panels made on demand are tracked in
 * Main.dynamicPanels and dropped by Main.ClearDynamicPanels. A background worker polls memory use
 * every second, draws the tray icon and may trigger memory cleaning. Launcher buttons start,
 * close, remove or extend Steam, Rockstar, Discord, Epic, Ubisoft, EA, DS4Windows and the browser.
 */
using AppManager.Forms;
using AppManager.Helpers;
using AppManager.Properties;
using Microsoft.Win32;
using SteamAPI.getGames;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace AppManager
{
	public partial class AppManager : Form
	{
		private string curVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
		/// <summary>
		/// Each navigation button has its own field that holds the background to restore on
		/// MouseLeave. MouseEnter saves the current colour there and the button's Click sets it to
		/// Firebrick, so the selected tab stays highlighted after the pointer leaves.
		/// </summary>
		private Color appColor = Color.Firebrick, currentColor = Color.Red, targetColor = Color.LightBlue;
		private Color netColor = Color.White, settingsColor = Color.White, aboutSysColor = Color.White;
		private bool firstLaunch;
		public AppManager()
		{
			// Relative paths used elsewhere resolve against the application folder, not against
			// the folder the program was started from.
			Directory.SetCurrentDirectory(AppContext.BaseDirectory);
			InitializeComponent();
			Text = "AppManager " + curVersion;
			if (Internet.IsOK())
			{
				// A pending update marks the registry values "first" and "aboutNoty" as "true"
				// before the update notification appears.
				if (CheckUpdater.IsAvaiableUpdate())
				{
					firstLaunch = true;
					RegWork.Create(RegWork.RegistryMode.CurrentUser, "first", "true", true, "");
					RegWork.Create(RegWork.RegistryMode.CurrentUser, "aboutNoty", "true", true, "");
					new Notyfication().LoadingAvaiableUpdate();
				}
				// A null readVersion after the check means the update server gave no version,
				// which differs from being offline.
				if (CheckUpdater.readVersion == null)
				{
					new Notyfication().Loading("Не удалось подключиться к серверу обновлений. Вероятно, проблема на стороне сервера. Пожалуйста, повторите попытку позже", true, 8000);
				}
			}
			else
			{
				// Offline, the update check is skipped and the offline label is shown.
				new Notyfication().Loading("Вы не подключены к Интернету. Подключитесь, чтобы получить доступ к обновлениям", true, 8000);
				lbl_offline_mode.Visible = true;
			}

			// If the single-instance check fails, only the title label changes; the window still
			// opens.
			if (!Instance.TakeMemory())
			{
				AppMan.Text = "Запущена другая копия программы";
			}

			var controlsForMove = new List<Control>() { AppMan, panelApps, panelAboutSystem, panelNetwork, panelSettings };
			// Any of these controls drags the window: capture is released, then WM_NCLBUTTONDOWN
			// (0xA1) with HTCAPTION (2) goes to DefWndProc, so Windows treats the press as a press
			// on a title bar.
			controlsForMove.ForEach(x => { x.MouseDown += (s, a) => { x.Capture = false; this.Capture = false; Message msg = Message.Create(Handle, 0xA1, new IntPtr(2), IntPtr.Zero); DefWndProc(ref msg); }; });
			// Paints the red vertical divider at x = 145, from y = 40 to y = 252, between the
			// navigation column and the content panels.
			Paint += (s, e) => { using Pen pen = new Pen(Color.Red); e.Graphics.DrawLine(pen, 145, 40, 145, 252); };
			notifyIcon1.Visible = true;
			timerFade.Start();
			// The https handler's command line is read from HKCR\https\shell\open\command. The "
			// --single-argument %1" suffix is removed, then the first character, the opening
			// quote, and any remaining quotes. A value such as "C:\Browser\browser.exe"
			// --single-argument %1 becomes C:\Browser\browser.exe. A value in any other shape can
			// leave a path that fails in the icon lookup below.
			string pathBrowser = RegWork.GetOpen(RegWork.RegistryMode.ClassesRoot, "", false, @"https\shell\open\command").Replace(" --single-argument %1", "").Remove(0, 1).Trim(new char[] { '"' });
			try
			{
				using Icon icon = Icon.ExtractAssociatedIcon(pathBrowser);
				ExitBrowser.Image = icon.ToBitmap();
			}
			catch (Exception)
			{
				// If the path has no extractable icon, the error image is used, and the Load
				// handler later checks for this image to choose the warning tooltip.
				ExitBrowser.Image = ExitBrowser.ErrorImage;

				new Notyfication().Loading("Ошибка в поиске путей для браузера.\nЕсли ошибка появляется вновь,\nто нажмите в программе на кнопку браузера колесом мыши.", true, 10000);
			}

			// Creates the Autorun value as "false" the first time, so the checkbox below always
			// reads an existing value.
			if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true, "") == null)
			{
				RegWork.Create(RegWork.RegistryMode.CurrentUser, "Autorun", "false", true, "");
			}
			chk_Autorun.Checked = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true, "") == "true";
			chk_Autorun.Click += (s, e) => { Main.CheckAutorun(chk_Autorun); };
			roundedButton1.Click += (s, e) => //apps
			{
				// Every navigation click first closes temporary panels. If its panel is already
				// visible, nothing else changes. Otherwise any top-level button still coloured
				// Firebrick goes back to white, so only one tab looks selected.
				Main.ClearDynamicPanels(this);
				if (!panelApps.Visible)
				{
					foreach (Button btn in Controls.OfType<Button>())
					{
						if (btn.BackColor == Color.Firebrick) { btn.BackColor = Color.White; btn.ForeColor = Color.Black; }
					}
					roundedButton1.BackColor = Color.Firebrick;
					roundedButton1.ForeColor = Color.White;
					appColor = Color.Firebrick;
					ShowPanel(panelApps);
				}
			};
			// Hover saves the current background into appColor before it switches to IndianRed, so
			// MouseLeave restores the white or the Firebrick it had before.
			roundedButton1.MouseEnter += (s, e) => { appColor = roundedButton1.BackColor; roundedButton1.ForeColor = Color.White; roundedButton1.BackColor = Color.IndianRed; Cursor = Cursors.Hand; };
			roundedButton1.MouseLeave += (s, e) => { roundedButton1.BackColor = appColor; roundedButton1.ForeColor = Color.Black; Cursor = Cursors.Default; };
			roundedButton2.Click += (s, e) => //network
			{
				Main.ClearDynamicPanels(this);
				if (!panelNetwork.Visible)
				{
					foreach (Button btn in Controls.OfType<Button>())
					{
						if (btn.BackColor == Color.Firebrick) { btn.BackColor = Color.White; btn.ForeColor = Color.Black; }
					}
					roundedButton2.BackColor = Color.Firebrick;
					roundedButton2.ForeColor = Color.White;
					netColor = Color.Firebrick;
					ShowPanel(panelNetwork);
					using WebClient webClient = new WebClient();
					try
					{
						var resp = webClient.DownloadString("http://ipwhois.app/json/");
						var dict = new JavaScriptSerializer().Deserialize<dynamic>(resp);
						label3.Text = dict["ip"];
					}
					catch (Exception)
					{
						// On a failed download the label changes only when the connection is down;
						// otherwise the previous text stays.
						if (!Internet.IsOK())
						{
							label3.Text = "IP не найден, проверьте подключение к Интернету";
						}
					}
				}
			};
			// Clicking the shown IP copies it into the lookup box, and Enter in the box runs the
			// lookup through button3.
			label3.Click += (s, e) => { textBox2.Text = label3.Text; };
			textBox2.KeyDown += (s, e) => { if (e.KeyData == Keys.Return) { button3.PerformClick(); } };
			textBox2.TextChanged += (s, e) =>
			{
				// If the text holds any character other than a digit, a dot or a hyphen, the last
				// character is removed. This undoes a single invalid keystroke. The caret then
				// goes back to the end, because changing Text moves it to the start.
				if (Regex.IsMatch(textBox2.Text, @"[^0-9-.]")) { textBox2.Text = textBox2.Text.Remove(textBox2.Text.Length - 1); }
				textBox2.SelectionStart = textBox2.Text.Length;
			};
			button3.Click += async (s, e) =>
			{
				// Both inputs stay disabled while the request runs and are enabled again on the
				// success path and in the catch block.
				textBox2.Enabled = false;
				button3.Enabled = false;
				try
				{
					await Task.Run(() =>
					{
						using WebClient web = new WebClient();
						// The XML variant of the same service is queried for the typed address. A
						// response that contains "invalid" shows a format notification instead of
						// filling the labels.
						var res = web.DownloadString($"http://ipwhois.app/xml/{textBox2.Text}");
						if (!res.Contains("invalid"))
						{
							Action action = new Action(() =>
							{
								// The pattern matches the tags in a fixed order with lazy gaps
								// between them, so field groups take odd numbers: 1 country, 3
								// capital, 5 phone, 7 neighbours, 9 region, 11 city, 13 latitude,
								// 15 longitude, 17 org, 19 timezone, 21 timezone_gmt, 23 currency.
								Match match = Regex.Match(res, "<country>(.*?)</country>(.*?)<country_capital>(.*?)</country_capital>(.*?)" +
									"<country_phone>(.*?)</country_phone>(.*?)<country_neighbours>(.*?)</country_neighbours>(.*?)" +
									"<region>(.*?)</region>(.*?)<city>(.*?)</city>(.*?)<latitude>(.*?)</latitude>(.*?)" +
									"<longitude>(.*?)</longitude>(.*?)<org>(.*?)</org>(.*?)<timezone>(.*?)</timezone>(.*?)" +
									"<timezone_gmt>(.*?)</timezone_gmt>(.*?)<currency>(.*?)</currency>");
								// From those groups the labels show the country, city, currency,
								// organisation and GMT offset. If the tags are missing or come in
								// another order, the match fails and all five labels become empty.
								label27.Text = match.Groups[1].ToString();
								label22.Text = match.Groups[11].ToString();
								label16.Text = match.Groups[23].ToString();
								label10.Text = match.Groups[17].ToString();
								label12.Text = match.Groups[21].ToString();

							});
							// The match runs inside the Task.Run worker, so label updates go
							// through Invoke when the call comes from a non-UI thread.
							if (InvokeRequired)
								Invoke(action);
							else
								action.Invoke();
						}
						else
						{
							new Notyfication().Loading("Неверный формат", true, 3500);
						}
					});
					textBox2.Enabled = true;
					button3.Enabled = true;
				}
				catch (Exception)
				{
					// Any exception during the request or the update shows the same "not found"
					// text in all five result labels.
					label16.Text = "Данные не найдены";
					label22.Text = label16.Text;
					label27.Text = label16.Text;
					label10.Text = label16.Text;
					label12.Text = label16.Text;
					textBox2.Enabled = true;
					button3.Enabled = true;
				}
			};
			roundedButton2.MouseEnter += (s, e) => { netColor = roundedButton2.BackColor; roundedButton2.ForeColor = Color.White; roundedButton2.BackColor = Color.IndianRed; Cursor = Cursors.Hand; };
			roundedButton2.MouseLeave += (s, e) => { roundedButton2.BackColor = netColor; roundedButton2.ForeColor = Color.Black; Cursor = Cursors.Default; };
			roundedButton3.Click += async (s, e) => //Settings
			{
				Main.ClearDynamicPanels(this);
				if (Internet.IsOK())
				{
					// When online, the settings tab waits in 100 ms steps until Main.profilesSteam
					// is filled. The combo box handler indexes that list, and the wait does not
					// end until something fills it.
					while (Main.profilesSteam == null)
					{
						await Task.Delay(100);
					}
				}
				if (!panelSettings.Visible)
				{
					foreach (Button btn in Controls.OfType<Button>())
					{
						if (btn.BackColor == Color.Firebrick) { btn.BackColor = Color.White; btn.ForeColor = Color.Black; }
					}
					roundedButton3.BackColor = Color.Firebrick;
					roundedButton3.ForeColor = Color.White;
					settingsColor = Color.Firebrick;
					// Each launcher path textbox shows the value stored under its registry name,
					// from pSteam to pDS4W.
					tb1.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pSteam", true, "");
					tb2.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pRockstar", true, "");
					tb3.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pOrigin", true, "");
					tb4.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pDiscord", true, "");
					tb5.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pUplay", true, "");
					tb6.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pEpicGamesLauncher", true, "");
					tb7.Text = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "pDS4W", true, "");
					pb1.Image = Resources.steam_101;
					pb2.Image = Resources.Launcher_100;
					pb3.Image = Resources.EALauncher_IDI_ICON1;
					pb4.Image = Resources.app;
					pb5.Image = Resources.Uplay_101;
					pb6.Image = Resources.EpicGamesLauncher_123;
					pb7.Image = Resources.DS4Windows_32512;
					if (RegWork.Exist(RegWork.RegistryMode.CurrentUser, "textColor"))
					{
						// Colours are stored as "R,G,B" text. Convert.ToByte throws on a part
						// above 255 or on text that is not a number, and fewer than three parts
						// gives an index error.
						string[] rgb = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "textColor", true, "").Split(',');
						pbText.BackColor = Color.FromArgb(Convert.ToByte(rgb[0]), Convert.ToByte(rgb[1]), Convert.ToByte(rgb[2]));
					}
					if (RegWork.Exist(RegWork.RegistryMode.CurrentUser, "backColor"))
					{
						string[] rgb = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "backColor", true, "").Split(',');
						pbBack.BackColor = Color.FromArgb(Convert.ToByte(rgb[0]), Convert.ToByte(rgb[1]), Convert.ToByte(rgb[2]));
					}

					ShowPanel(panelSettings);
				}
			};
			pbText.Click += (s, e) =>
			{
				// The colour swatch is a toggle. The first click adds the picker panel, and the
				// second removes it, applies the colour now held in Main's text components to
				// every label on an open Sensors form, and saves it as "R,G,B".
				if (Controls.OfType<Panel>().Where(x => x.Name == "panelTextColor").Count() == 0)
				{

					Controls.Add(Main.CreateColorPanel(350, 135, 70, 90, "textColor", pbText, true));
				}
				else
				{
					// The panel is removed both from the form and from Main.dynamicPanels, so
					// ClearDynamicPanels does not try to handle it again.
					Controls.Remove(Main.dynamicPanels.Where(x => x.Name == "panelTextColor").First());
					Main.dynamicPanels.Remove(Main.dynamicPanels.Find(x => x.Name == "panelTextColor"));
					if (Application.OpenForms["Sensors"] != null)
					{
						foreach (Label item in Application.OpenForms["Sensors"].Controls.OfType<Label>())
						{
							item.ForeColor = Color.FromArgb(Main.REDtemperatureText, Main.GREENtemperatureText, Main.BLUEtemperatureText);
						}
					}
					RegWork.SetOpen(
						RegWork.RegistryMode.CurrentUser,
						"textColor",
						$"{Main.REDtemperatureText},{Main.GREENtemperatureText},{Main.BLUEtemperatureText}",
						true, "");
				}

			};
			pbBack.Click += (s, e) =>
			{
				if (Controls.OfType<Panel>().Where(x => x.Name == "panelBackColor").Count() == 0)
				{

					Controls.Add(Main.CreateColorPanel(435, 135, 70, 90, "backColor", pbBack, false));
					// The background picker is brought to the front after it is added, so it is
					// drawn above the controls around it.
					Controls.OfType<Panel>().Where(x => x.Name == "panelBackColor").First().BringToFront();
				}
				else
				{
					// The panel is removed both from the form and from Main.dynamicPanels, so
					// ClearDynamicPanels does not handle it again.
					Controls.Remove(Main.dynamicPanels.Where(x => x.Name == "panelBackColor").First());
					Main.dynamicPanels.Remove(Main.dynamicPanels.Find(x => x.Name == "panelBackColor"));
					if (Application.OpenForms["Sensors"] != null)
					{
						// Only the Sensors form's own BackColor changes; its labels keep their
						// colour.
						Application.OpenForms["Sensors"].BackColor = Color.FromArgb(Main.REDtemperatureBack, Main.GREENtemperatureBack, Main.BLUEtemperatureBack);
					}
					RegWork.SetOpen(
						RegWork.RegistryMode.CurrentUser,
						"backColor",
						$"{Main.REDtemperatureBack},{Main.GREENtemperatureBack},{Main.BLUEtemperatureBack}",
						true, "");
				}


			};
			btnConfirm.Click += async (s, e) =>
			{
				// Every path textbox is written back on Apply, even if it did not change.
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pSteam", tb1.Text, true, "");
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pRockstar", tb2.Text, true, "");
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pOrigin", tb3.Text, true, "");
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pDiscord", tb4.Text, true, "");
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pUplay", tb5.Text, true, "");
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pEpicGamesLauncher", tb6.Text, true, "");
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "pDS4W", tb7.Text, true, "");

				// The button shows green "Применено!" for two seconds, then its normal red text
				// again. The await keeps the UI responsive meanwhile.
				btnConfirm.ForeColor = Color.Green;
				btnConfirm.Text = "Применено!";
				await Task.Delay(2000);
				btnConfirm.ForeColor = Color.Red;
				btnConfirm.Text = "Применить";
			};
			btnReset.Click += (s, e) =>
			{
				// Reset sets the "first" flag to "true" and opens the Options form, unless an
				// Options form is already open.
				if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "first", true, "") == "false")
				{
					RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "first", "true", true, "");
				}
				if (Application.OpenForms["Options"] == null)
				{
					new Options().Show();
				}
			};
			roundedButton3.MouseEnter += (s, e) => { settingsColor = roundedButton3.BackColor; roundedButton3.ForeColor = Color.White; roundedButton3.BackColor = Color.IndianRed; Cursor = Cursors.Hand; };
			roundedButton3.MouseLeave += (s, e) => { roundedButton3.BackColor = settingsColor; roundedButton3.ForeColor = Color.Black; Cursor = Cursors.Default; };
			roundedButton4.Click += async (s, e) => //about
			{
				Main.ClearDynamicPanels(this);
				if (!panelAboutSystem.Visible)
				{
					foreach (Button btn in Controls.OfType<Button>())
					{
						if (btn.BackColor == Color.Firebrick) { btn.BackColor = Color.White; btn.ForeColor = Color.Black; }
					}
					roundedButton4.BackColor = Color.Firebrick;
					roundedButton4.ForeColor = Color.White;
					aboutSysColor = Color.Firebrick;
					await Task.Run(() =>
					{
						// System info is gathered only once. Later visits reuse the filled labels,
						// because the text is appended with += and would otherwise repeat. This runs on
						// a pool thread, so the labels are written through Invoke.
						if (lbOS.Text == "" || lbOS == null)
						{
							string x64 = "";
							ManagementObjectSearcher mos1 = new ManagementObjectSearcher(@"root\cimv2", "SELECT * FROM Win32_OperatingSystem");
							foreach (ManagementObject mo1 in mos1.Get())
							{
								// The "x64" suffix is added only when OSArchitecture equals the
								// Russian-localized text; any other reported text leaves the
								// suffix empty.
								if ((string)mo1["OSArchitecture"] == "64-разрядная")
								{
									x64 = "x64";
								}
								Invoke(new Action(() => lbOS.Text += (string)mo1["Caption"] + " " + x64 + " ( build " + (string)mo1["BuildNumber"] + " )"));
							}
							ManagementObjectSearcher mos2 = new ManagementObjectSearcher(@"root\cimv2", "SELECT * FROM Win32_BaseBoard");
							foreach (ManagementObject mo2 in mos2.Get())
							{
								Invoke(new Action(() => lbBB.Text += (string)mo2["Manufacturer"] + " " + (string)mo2["Product"]));
							}
							ManagementObjectSearcher mos3 = new ManagementObjectSearcher(@"root\cimv2", "SELECT * FROM Win32_Processor");
							foreach (ManagementObject mo3 in mos3.Get())
							{
								// Core and thread counts come from WMI as uint and are appended on
								// a second line under the processor name.
								Invoke(new Action(() => lbP.Text += (string)mo3["Name"] + "\n" + (uint)mo3["NumberOfCores"] + " ядер " + (uint)mo3["NumberOfLogicalProcessors"] + " потоков"));
							}
							ManagementObjectSearcher mos4 = new ManagementObjectSearcher(@"root\cimv2", "select * from win32_videocontroller");
							foreach (ManagementObject mo4 in mos4.Get())
							{
								// AdapterRAM is a uint in bytes. 4,294,967,295 bytes becomes 4095
								// MB, and 4095 / 1000 gives "(4 GB)" with integer division. Each
								// video controller adds its own line.
								Invoke(new Action(() => lbV.Text += $"{(string)mo4["Name"]}, {(uint)mo4["AdapterRAM"] / 1024 / 1024} MB"
									+ $" ({(uint)mo4["AdapterRAM"] / 1024 / 1024 / 1000} GB){Environment.NewLine}"));
							}
							string memoryType = "";
							ManagementObjectSearcher mos = new ManagementObjectSearcher(@"root\CimV2", @"SELECT * FROM Win32_PhysicalMemory");
							foreach (ManagementObject mo in mos.Get())
							{
								// The FormFactor code is an index into this list (0 to 24), and
								// the loop picks the entry whose index equals it. With several
								// modules, the last one read decides the type. A code outside 0–24
								// leaves the previous value in place.
								string[] type = { "Неизвестно", "Другое", "SIP", "DIP", "ZIP", "SOJ", "Особый", "SIMM", "DIMM", "TSOP", "PGA", "RIMM", "SODIMM", "SRIMM", "SMD", "SSMP", "QFP", "TQFP", "SOIC", "LCC", "PLCC", "BGA", "FPBGA", "LGA", "FB-DIMM" };
								for(int i = 0; i < type.Length; i++)
								{
									if ((ushort)mo["FormFactor"] == i)
									{
										memoryType = type[i];
									}
								}
							}
							ManagementObjectSearcher mos5 = new ManagementObjectSearcher(@"root\CimV2", "SELECT * FROM Win32_ComputerSystem");
							foreach (ManagementObject mo5 in mos5.Get())
							{

								// Total memory in bytes is truncated to whole GiB and then
								// increased by one, so 17,112,760,320 bytes (15.94 GiB) shows as
								// 16 GB.
								Invoke(new Action(() => lbR.Text += $"{memoryType} {(ulong)mo5["TotalPhysicalMemory"] / 1024 / 1024 / 1024 + 1} GB"));
							}
							ManagementObjectSearcher mos6 = new ManagementObjectSearcher(@"root\CimV2", "SELECT * FROM Win32_DiskDrive");
							foreach (ManagementObject mo6 in mos6.Get())
							{
								// Size is in bytes and is truncated to whole GB. For example,
								// 500,105,249,280 bytes becomes 465 GB. A drive with no media has no size: 0 GB.
								Invoke(new Action(() => lbHS.Text += $"{(ulong)(mo6["Size"] ?? 0UL) / 1024 / 1024 / 1024} GB [{(string)mo6["Model"]}]" + Environment.NewLine));
							}
						}
					});
					// The panel is shown only after the WMI queries finish, so the first visit can
					// take a moment.
					ShowPanel(panelAboutSystem);
				}
			};
			roundedButton4.MouseEnter += (s, e) => { aboutSysColor = roundedButton4.BackColor; roundedButton4.ForeColor = Color.White; roundedButton4.BackColor = Color.IndianRed; Cursor = Cursors.Hand; };
			roundedButton4.MouseLeave += (s, e) => { roundedButton4.BackColor = aboutSysColor; roundedButton4.ForeColor = Color.Black; Cursor = Cursors.Default; };
			button2.Click += (s, e) => //sensors
			{
				// The sensors button toggles its form: it opens one if none is open and closes the
				// open one otherwise.
				var sensors = Application.OpenForms.OfType<Sensors>().SingleOrDefault();
				if (sensors == null)
				{
					sensors = new Sensors();
					sensors.Show();
				}
				else { sensors.Close(); }
			};
			turnInet.Click += (s, e) =>
			{
				Internet.Turn();
				if (!Internet.IsOK())
				{
					new Notyfication().Loading("Интернет: ВКЛ", false, 3500);
				}
				else
				{
					new Notyfication().Loading("Интернет: ВЫКЛ", false, 3500);
				}
			};
			ExitBrowser.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					// Left click starts the browser only if the path found at startup exists.
					// Right click passes Chrome's process name to Crash when at least one Chrome
					// process is running.
					if (Main.ExistApps(pathBrowser))
					{
						Process.Start(pathBrowser);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Process.GetProcessesByName("chrome").Length != 0)
					{
						Crash(new string[] { "chrome" }, "Браузер");
					}
					else
					{
						new Notyfication().Loading("Браузер не был открыт", false, 3500);
					}
				}
				if (e.Button == MouseButtons.Middle)
				{
					// Running regedit instances are ended before the LastKey value is written, so
					// the new instance opens at the browser's command key. The user is then asked
					// to edit the path by hand and restart.
					foreach (Process p in Process.GetProcessesByName("regedit"))
					{
						p.Kill();
					}
					RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "LastKey", @"HKEY_CLASSES_ROOT\https\shell\open\command", false, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets\Regedit");
					Process.Start("regedit");
					new Notyfication().Loading("Измените путь к вашему браузеру вручную.\nВыражение '--single-argument %1'\nИЗМЕНЯТЬ НЕЛЬЗЯ!", false, 20000);
					new Notyfication().Loading("После внесённых изменений перезапустите программу", false, 20000);
				}
			};
			// The RAM loop checks Main.RAMThreadRunning, so clearing it here ends the loop. The
			// tray icon is hidden and disposed so it does not stay in the notification area.
			FormClosing += (s, e) => { Main.RAMThreadRunning = false; notifyIcon1.Visible = false; notifyIcon1.Dispose(); };

			#region notifyIcon

			notifyIcon1.MouseClick += (s, e) =>
			{
				// Left and middle clicks on the tray icon both clean memory; they differ only in
				// the first flag passed to EmptyWorkingSetFunction.
				if (e.Button == MouseButtons.Left) { CleanRAM.EmptyWorkingSetFunction(false, false); }
				if (e.Button == MouseButtons.Middle) { CleanRAM.EmptyWorkingSetFunction(true, false); }
			};
			// The chosen profile's second tuple element is stored as CurrentSteamProfile. Steam's
			// middle-click handler reads it back as the SteamID64.
			comboBox1.SelectedValueChanged += (s, e) => { RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", Main.profilesSteam[comboBox1.SelectedIndex].Item2, true, ""); };
			percent50.BackColor = Color.Black; percent50.ForeColor = Color.White;
			percent60.BackColor = Color.Black; percent60.ForeColor = Color.White;
			percent70.BackColor = Color.Black; percent70.ForeColor = Color.White;
			percent80.BackColor = Color.Black; percent80.ForeColor = Color.White;
			percent90.BackColor = Color.Black; percent90.ForeColor = Color.White;
			percent100.BackColor = Color.Black; percent100.ForeColor = Color.White;
			// Selects the radio button that matches the loaded limit. A value other than 50–100 in
			// steps of ten leaves all six unchecked.
			switch (Main.limitRAM)
			{
				case 50: percent50.Checked = true; break;
				case 60: percent60.Checked = true; break;
				case 70: percent70.Checked = true; break;
				case 80: percent80.Checked = true; break;
				case 90: percent90.Checked = true; break;
				case 100: percent100.Checked = true; break;
			}
			// Each limit option clears the others by hand, sets Main.limitRAM and saves it as
			// limitRAMValue. A limit of 100 turns automatic cleaning off.
			percent50.Click += (s, e) =>
			{
				percent50.Checked = true;
				percent60.Checked = percent70.Checked = percent80.Checked = percent90.Checked = percent100.Checked = false;
				Main.limitRAM = 50;
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 50, true, "");
			};
			percent60.Click += (s, e) =>
			{
				percent50.Checked = percent70.Checked = percent80.Checked = percent90.Checked = percent100.Checked = false;
				percent60.Checked = true;
				Main.limitRAM = 60;
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 60, true, "");
			};
			percent70.Click += (s, e) =>
			{
				percent50.Checked = percent60.Checked = percent80.Checked = percent90.Checked = percent100.Checked = false;
				percent70.Checked = true;
				Main.limitRAM = 70;
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 70, true, "");
			};
			percent80.Click += (s, e) =>
			{
				percent50.Checked = percent60.Checked = percent70.Checked = percent90.Checked = percent100.Checked = false;
				percent80.Checked = true;
				Main.limitRAM = 80;
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 80, true, "");
			};
			percent90.Click += (s, e) =>
			{
				percent50.Checked = percent60.Checked = percent70.Checked = percent80.Checked = percent100.Checked = false;
				percent90.Checked = true;
				Main.limitRAM = 90;
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 90, true, "");
			};
			percent100.Click += (s, e) =>
			{
				percent50.Checked = percent60.Checked = percent70.Checked = percent80.Checked = percent90.Checked = false;
				percent100.Checked = true;
				Main.limitRAM = 100;
				RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 100, true, "");
			};
			bw_RAMnotifyIconThread.DoWork += async (s, e) =>
			{
				try
				{
					// The array index is the percentage minus one: icon _1 is at index 0 and _100
					// at index 99.
					Icon[] ramIcons =
					{
						Resources._1, Resources._2, Resources._3, Resources._4, Resources._5, Resources._6, Resources._7, Resources._8, Resources._9, Resources._10,
						Resources._11, Resources._12, Resources._13, Resources._14, Resources._15, Resources._16, Resources._17, Resources._18, Resources._19, Resources._20,
						Resources._21, Resources._22, Resources._23, Resources._24, Resources._25, Resources._26, Resources._27, Resources._28, Resources._29, Resources._30,
						Resources._31, Resources._32, Resources._33, Resources._34, Resources._35, Resources._36, Resources._37, Resources._38, Resources._39, Resources._40,
						Resources._41, Resources._42, Resources._43, Resources._44, Resources._45, Resources._46, Resources._47, Resources._48, Resources._49, Resources._50,
						Resources._51, Resources._52, Resources._53, Resources._54, Resources._55, Resources._56, Resources._57, Resources._58, Resources._59, Resources._60,
						Resources._61, Resources._62, Resources._63, Resources._64, Resources._65, Resources._66, Resources._67, Resources._68, Resources._69, Resources._70,
						Resources._71, Resources._72, Resources._73, Resources._74, Resources._75, Resources._76, Resources._77, Resources._78, Resources._79, Resources._80,
						Resources._81, Resources._82, Resources._83, Resources._84, Resources._85, Resources._86, Resources._87, Resources._88, Resources._89, Resources._90,
						Resources._91, Resources._92, Resources._93, Resources._94, Resources._95, Resources._96, Resources._97, Resources._98, Resources._99, Resources._100
					};
					// DoWork is an async lambda, so the worker regards the work as done at the
					// first await. The loop continues after each delay on whatever context resumes
					// it, which is why the icon is set through Invoke.
					Main.RAMThreadRunning = true;
					while (Main.RAMThreadRunning == true)
					{
						await Task.Delay(1000);
						// Used memory is turned into an integer percentage of the total. Used
						// 6,000 of 16,000 gives 600,000 / 16,000 = 37, so icon _37 at index 36 is
						// shown.
						Main.percentOfUsedRAM = CleanRAM.GetUsedRAM() * 100 / CleanRAM.GetTotalRAM();
						ulong percent = Main.percentOfUsedRAM;
						if (percent >= 1 && percent <= 100)
						{
							// Every percentage except 1 waits another 100 ms before the icon
							// changes.
							if (percent != 1)
							{
								await Task.Delay(100);
							}
							Icon icon = ramIcons[percent - 1];
							Invoke(new Action(() =>
							{
								notifyIcon1.Icon = icon;
							}));
						}
						else
						{
							Invoke(new Action(() =>
							{
								notifyIcon1.Icon = Resources.coding_code_icon_154423;
							}));
						}
						// Cleaning is triggered on every one-second poll while usage is at or
						// above the limit; a limit of 100 never triggers it.
						if ((int)Main.percentOfUsedRAM >= Main.limitRAM && Main.limitRAM != 100) { CleanRAM.EmptyWorkingSetFunction(false, true); }
					}
				}
				catch (Exception m) { new Notyfication().Loading(m.Message, true, 3500); }
			};

			#endregion

			Load += async (s, e) =>
			{
				#region Загрузки

				// The window fades in from transparent in 0.05 steps every 10 ms, about 20 steps.
				// The worker and the settings load start only after the fade.
				Opacity = 0;
				while (Opacity < 1)
				{
					await Task.Delay(10);
					Opacity += 0.05;
				}
				CheckInternetConnection();
				bw_RAMnotifyIconThread.RunWorkerAsync();
				comboBox1.FormattingEnabled = false;

				// Temperature text colour comes from the stored "R,G,B" value. If it does not
				// exist yet, it is created as orange (255,165,0), and the same values go into
				// Main.
				if (RegWork.Exist(RegWork.RegistryMode.CurrentUser, "textColor"))
				{
					string[] rgb = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "textColor", true, "").Split(',');
					Main.REDtemperatureText = Convert.ToByte(rgb[0]);
					Main.GREENtemperatureText = Convert.ToByte(rgb[1]);
					Main.BLUEtemperatureText = Convert.ToByte(rgb[2]);
				}
				else
				{
					RegWork.Create(RegWork.RegistryMode.CurrentUser, "textColor", "255,165,0", true, "");
					Main.REDtemperatureText = 255;
					Main.GREENtemperatureText = 165;
					Main.BLUEtemperatureText = 0;
				}

				if (RegWork.Exist(RegWork.RegistryMode.CurrentUser, "backColor"))
				{
					string[] rgb = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "backColor", true, "").Split(',');
					Main.REDtemperatureBack = Convert.ToByte(rgb[0]);
					Main.GREENtemperatureBack = Convert.ToByte(rgb[1]);
					Main.BLUEtemperatureBack = Convert.ToByte(rgb[2]);
				}
				else
				{
					// The sensor background defaults to black (0,0,0) when nothing is stored.
					RegWork.Create(RegWork.RegistryMode.CurrentUser, "backColor", "0,0,0", true, "");
					Main.REDtemperatureBack = 0;
					Main.GREENtemperatureBack = 0;
					Main.BLUEtemperatureBack = 0;
				}

				if (RegWork.Exist(RegWork.RegistryMode.CurrentUser, "SensorsOpacity"))
				{
					Main.SensorsOpacity = Convert.ToDouble(RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "SensorsOpacity", true, ""));
				}
				else
				{
					RegWork.Create(RegWork.RegistryMode.CurrentUser, "SensorsOpacity", 0.80, true, "");
					Main.SensorsOpacity = 0.8;
				}
				CheckSteamUsers();
				#endregion

				#region ToolTips

				toolTip1.AutoPopDelay = 8000;
				toolTip1.InitialDelay = 500;
				toolTip1.ReshowDelay = 100;
				toolTip1.ShowAlways = true;
				toolTip1.UseAnimation = true;
				toolTip1.BackColor = System.Drawing.Color.Black;
				toolTip1.ForeColor = System.Drawing.Color.White;
				toolTip1.SetToolTip(AppMan, "Версия программы: " + curVersion);
				toolTip1.SetToolTip(SteamS, "Steam\nДля запуска игр из своей библиотеки\nнажмите колесом мыши на данную кнопку");
				toolTip1.SetToolTip(RockstarS, "R* Launcher");
				toolTip1.SetToolTip(EpicS, "Epic Games Launcher");
				toolTip1.SetToolTip(DiscordS, "Discord");
				toolTip1.SetToolTip(OriginS, "EA App (Origin)");
				toolTip1.SetToolTip(UplayS, "Ubisoft Connect (Uplay)");
				toolTip1.SetToolTip(cSteam, "Закрыть Steam");
				toolTip1.SetToolTip(cRockstar, "Закрыть Rockstar Launcher");
				toolTip1.SetToolTip(cUplay, "Закрыть Ubisoft Connect (Uplay)");
				toolTip1.SetToolTip(cEpic, "Закрыть Epic Games Launcher");
				toolTip1.SetToolTip(cDiscord, "Закрыть Discord");
				toolTip1.SetToolTip(cOrigin, "Закрыть Origin");
				toolTip1.SetToolTip(dDiscord, "Скачать Discord");
				toolTip1.SetToolTip(dSteam, "Скачать Steam");
				toolTip1.SetToolTip(dRockstar, "Скачать Rockstar Launcher");
				toolTip1.SetToolTip(dUplay, "Скачать Ubisoft Connect (Uplay)");
				toolTip1.SetToolTip(dEpic, "Скачать Epic Games Launcher");
				toolTip1.SetToolTip(dOrigin, "Скачать EA App");
				toolTip1.SetToolTip(roundedButton1, "Запуск, закрытие, скачивание и удаление приложений");
				toolTip1.SetToolTip(roundedButton2, "Проверка IP адреса, браузерная строка");
				toolTip1.SetToolTip(roundedButton3, "Настройки");
				toolTip1.SetToolTip(shutdownPC, "Выключение ПК через 3 секунды после нажатия");
				toolTip1.SetToolTip(restartPC, "Перезагрузка ПК через 3 секунды после нажатия");
				toolTip1.SetToolTip(RDR2Crash, "Закрыть RDR 2");
				toolTip1.SetToolTip(moreRDR, "Открытие расширенных опций для RDR 2");
				toolTip1.SetToolTip(GTAVcrash, "Закрыть GTA 5");
				toolTip1.SetToolTip(Copy, "Копирование текста в буфер обмена из поля выше");
				toolTip1.SetToolTip(Clear, "Очистка поля выше");
				toolTip1.SetToolTip(searchBr, "Выполняет поиск в браузере по умолчанию");
				// The DS4Windows tooltip depends on whether the stored executable exists now.
				// MouseEnter below checks this again, so a path changed in settings is picked up
				// without a restart.
				if (Main.ExistApps(Main.pDS4w))
				{
					toolTip1.SetToolTip(ds4windows, "Программа для подключения геймпадов DualShock к ПК.\nПредварительно рекомендуется включить Bluetooth.\nДля загрузки профилей нажмите на нижнюю боковую кнопку мыши.\nДля закрытия DS4Windows нажмите верхнюю боковую кнопку мыши.");
				}
				else
				{
					toolTip1.SetToolTip(ds4windows, "Программа для подключения геймпадов DualShock к ПК.\nПредварительно рекомендуется включить Bluetooth\n(У вас не скачана данная программа)\nДля скачивания программы нажмите среднюю кнопку мыши.\nЕсли вы уверены, что программа скачана, то перейдите\nв Настройки и впишите путь к DS4Windows.exe вручную");
				}
				toolTip1.SetToolTip(aboutProgram, "О программе");
				toolTip1.SetToolTip(roundedButton4, "Отображает информацию о системе");
				// The browser tooltip warns about the missing path when the constructor fell back
				// to the error image.
				if (ExitBrowser.Image == ExitBrowser.ErrorImage)
				{
					toolTip1.SetToolTip(ExitBrowser, "ВНИМАНИЕ! Программа не смогла найти путь к вашему браузеру. Нажмите колесом мыши, чтобы решить эту проблему\nЛевой кнопкой мыши открывает браузер.\nПравой кнопкой мыши закрывает браузер, если он по какой-то причине\nне может закрыться сам.\n(Закрытие происходит аварийно)");
				}
				else
				{
					toolTip1.SetToolTip(ExitBrowser, "Левой кнопкой мыши открывает браузер.\nПравой кнопкой мыши закрывает браузер, если он по какой-то причине\nне может закрыться сам.\n(Закрытие происходит аварийно)");
				}
				toolTip1.SetToolTip(btnConfirm, "Сохраняет все пути для лаунчеров, которые указаны ниже.\nВНИМАНИЕ! Данные пути привязаны к программе,\nпоэтому, если вы удалите или измените пути,\nто могут возникнуть проблемы с запуском\nсоответствующих лаунчеров.");
				toolTip1.SetToolTip(btnReset, "Сбрасывает основные параметры программы на по умолчанию");
				toolTip1.SetToolTip(tb1, Main.STRING_PATH_STEAM);
				toolTip1.SetToolTip(pb1, Main.STRING_PATH_STEAM);
				toolTip1.SetToolTip(tb2, Main.STRING_PATH_RLAUNCHER);
				toolTip1.SetToolTip(pb2, Main.STRING_PATH_RLAUNCHER);
				toolTip1.SetToolTip(tb3, Main.STRING_PATH_ORIGIN);
				toolTip1.SetToolTip(pb3, Main.STRING_PATH_ORIGIN);
				toolTip1.SetToolTip(tb4, Main.STRING_PATH_DISCORD);
				toolTip1.SetToolTip(pb4, Main.STRING_PATH_DISCORD);
				toolTip1.SetToolTip(tb5, Main.STRING_PATH_UBISOFT);
				toolTip1.SetToolTip(pb5, Main.STRING_PATH_UBISOFT);
				toolTip1.SetToolTip(tb6, Main.STRING_PATH_EPIC);
				toolTip1.SetToolTip(pb6, Main.STRING_PATH_EPIC);
				toolTip1.SetToolTip(tb7, Main.STRING_PATH_DS4WINDOWS);
				toolTip1.SetToolTip(pb7, Main.STRING_PATH_DS4WINDOWS);
				#endregion
			};
			#region MouseClick
			// Clicking empty space on the form closes all temporary panels.
			MouseClick += (s, e) => { Main.ClearDynamicPanels(this); };
			// Hover borders are drawn only for launchers whose executable exists, so a missing
			// launcher gives no hover response.
			SteamS.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pSteam))
				{
					Main.DrawRect(SteamS, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			SteamS.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pSteam))
				{
					Main.DrawRect(SteamS, System.Drawing.Color.Black, 1, 1);
				}
			};
			RockstarS.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pRockstar))
				{
					Main.DrawRect(RockstarS, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			RockstarS.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pRockstar))
				{
					Main.DrawRect(RockstarS, System.Drawing.Color.Black, 1, 1);
				}
			};
			DiscordS.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pDiscord))
				{
					Main.DrawRect(DiscordS, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			DiscordS.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pDiscord))
				{
					Main.DrawRect(DiscordS, System.Drawing.Color.Black, 1, 1);
				}
			};
			OriginS.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pOrigin))
				{
					Main.DrawRect(OriginS, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			OriginS.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pOrigin))
				{
					Main.DrawRect(OriginS, System.Drawing.Color.Black, 1, 1);
				}
			};
			UplayS.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pUplay))
				{
					Main.DrawRect(UplayS, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			UplayS.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pUplay))
				{
					Main.DrawRect(UplayS, System.Drawing.Color.Black, 1, 1);
				}
			};
			EpicS.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pEpic))
				{
					Main.DrawRect(EpicS, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			EpicS.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pEpic))
				{
					Main.DrawRect(EpicS, System.Drawing.Color.Black, 1, 1);
				}
			};
			ds4windows.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(Main.pDS4w))
				{
					Main.DrawRect(ds4windows, System.Drawing.Color.DarkGray, 1, 1); toolTip1.SetToolTip(ds4windows, "Программа для подключения геймпадов DualShock к ПК.\nПредварительно рекомендуется включить Bluetooth.\nДля загрузки профилей нажмите на нижнюю боковую кнопку мыши.\nДля закрытия DS4Windows нажмите верхнюю боковую кнопку мыши.");
				}
				else
				{
					toolTip1.SetToolTip(ds4windows, "Программа для подключения геймпадов DualShock к ПК.\nПредварительно рекомендуется включить Bluetooth\n(У вас не скачана данная программа)\nДля скачивания программы нажмите среднюю кнопку мыши.\nЕсли вы уверены, что программа скачана, то перейдите\nв Настройки и впишите путь к DS4Windows.exe вручную");
				}
			};
			ds4windows.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(Main.pDS4w))
				{
					Main.DrawRect(ds4windows, System.Drawing.Color.Black, 1, 1);
				}
			};

			ExitBrowser.MouseEnter += (s, e) =>
			{
				if (Main.ExistApps(pathBrowser))
				{
					Main.DrawRect(ExitBrowser, System.Drawing.Color.DarkGray, 1, 1);
				}
			};
			ExitBrowser.MouseLeave += (s, e) =>
			{
				if (Main.ExistApps(pathBrowser))
				{
					Main.DrawRect(ExitBrowser, System.Drawing.Color.Black, 1, 1);
				}
			};
			aboutProgram.Click += (s, e) =>
			{
				try
				{
					if (Application.OpenForms["AboutProgram"] == null)//Show AboutProgram
					{
						new AboutProgram().Show();
					}
				}
				catch (Exception) { }
			};
			ds4windows.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Middle)
				{
					Process.Start("https://ds4-windows.com/download/ryochan7-ds4windows/");
				}
				if (e.Button == MouseButtons.Right)
				{
					// Right click asks for confirmation, then deletes the folder that holds the
					// executable. Removing 15 characters drops "\DS4Windows.exe", so
					// C:\Tools\DS4W\DS4Windows.exe gives C:\Tools\DS4W. This requires the stored
					// path to end with that file name.
					if (Main.pDS4w != "" || Main.pDS4w != null)
					{
						if (Main.ExistApps(Main.pDS4w) && MessageBox.Show("Вы точно хотите удалить DS4Windows?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							Directory.Delete(Main.pDS4w.Remove(Main.pDS4w.Length - 15), true);
						}
					}
				}
				if (e.Button == MouseButtons.Left)
				{
					if (Main.ExistApps(Main.pDS4w))
					{
						Process.Start(Main.pDS4w);
					}
				}
				if (e.Button == MouseButtons.XButton1)
				{
					if (Main.ExistApps(Main.pDS4w))
					{
						// Two profiles from the resources are written to the Profiles folder next
						// to the executable. Their text is moved through the system default
						// encoding.
						byte[] DS4WDefaultProfile = Encoding.Default.GetBytes(Resources.Default);
						byte[] DS4WX360Profile = Encoding.Default.GetBytes(Resources.xbox);
						string defaultProfileText = "";
						string xboxProfileText = "";
						try
						{
							string appVersion = FileVersionInfo.GetVersionInfo(Main.pDS4w).FileVersion;
							defaultProfileText = Encoding.Default.GetString(DS4WDefaultProfile);
							xboxProfileText = Encoding.Default.GetString(DS4WX360Profile);
							// The profile's app_version is read from the default profile only. If
							// it differs from the installed file's FileVersion, every occurrence
							// of it is replaced in both profiles: with profile 3.0.18 and file
							// 3.2.1, "3.0.18" becomes "3.2.1".
							string profileVersion = Regex.Match(defaultProfileText, "app_version=\"(.*?)\"").Groups[1].Value;
							if (appVersion != profileVersion)
							{
								DS4WDefaultProfile = Encoding.Default.GetBytes(defaultProfileText.Replace(profileVersion, appVersion));
								DS4WX360Profile = Encoding.Default.GetBytes(xboxProfileText.Replace(profileVersion, appVersion));
							}
							// Removing 14 characters strips "DS4Windows.exe" and keeps the
							// trailing backslash. File.Create overwrites any existing profile with
							// the same name.
							using (FileStream fstream = File.Create($@"{Main.pDS4w.Remove(Main.pDS4w.Length - 14)}\Profiles\Default.xml"))
							{
								fstream.Write(DS4WDefaultProfile, 0, DS4WDefaultProfile.Length);
							};
							using (FileStream fstream = File.Create($@"{Main.pDS4w.Remove(Main.pDS4w.Length - 14)}\Profiles\xbox.xml"))
							{
								fstream.Write(DS4WX360Profile, 0, DS4WX360Profile.Length);
							};
							new Notyfication().Loading("Профили для DS4Windows\nбыли загружены", false, 3500);
						}
						catch (Exception ew)
						{
							new Notyfication().Loading(ew.Message, true, 3500);
						}
					}
				}
				// The upper side button ends DS4Windows through Crash, but only while a DS4Windows
				// process exists.
				if (e.Button == MouseButtons.XButton2)
				{
					if (Process.GetProcessesByName("DS4Windows").Length != 0)
					{
						Crash(new string[] { "DS4Windows" }, "DS4Windows");
					}
				}
			};
			SteamS.MouseClick += async (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					// If Steam is already running, the user is told so and the executable is still
					// started.
					if (Process.GetProcessesByName("steam").Length != 0)
					{
						new Notyfication().Loading("Steam уже запущен", false, 3500);
						Process.Start(Main.pSteam);
					}
					else
						if (Main.ExistApps(Main.pSteam))
					{
						Process.Start(Main.pSteam);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Main.pSteam != "" || Main.pSteam != null)
					{
						if (Main.ExistApps(Main.pSteam))
						{
							// Right click on a launcher opens DialogWindow with a short tag for
							// that launcher. All five launchers do the same with their own tag.
							new DialogWindow().Loading("Steam?");
						}
					}
				}
				if (e.Button == MouseButtons.Middle)
				{
					if (Main.ExistApps(Main.pSteam))
					{
						string appName = "";
						int installed = 0;
						bool isError = false;
						// The middle click builds the library panel. UserApps is emptied first, so
						// the list is built again below from the web data on every click.
						Main.UserApps.Clear();
						// The stored profile value is parsed as a SteamID64 for the web request
						// and for GamesLoader.
						Main.UserSteam64ID = Convert.ToInt64(RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", true, ""));
						// Both branches rebuild installedSteamApps from the subkeys of
						// HKCU\Software\Valve\Steam\Apps. Each subkey name is an app id, with
						// "UNKNOWN" when there is no Name value and 0 when there is no Installed
						// value.
						if (Main.installedSteamApps.Count > 0)
						{
							Main.installedSteamApps.Clear();
							using RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Valve\Steam\Apps");
							// The element order is (app id, name, installed flag, playtime, icon
							// URL). Registry entries get 0 playtime and an empty icon URL.
							foreach (string subKey in rk?.GetSubKeyNames())
							{
								if (Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}")?.GetValue("Name")?.ToString() != null)
								{
									appName = Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}").GetValue("Name").ToString();
								}
								else
								{
									appName = "UNKNOWN";
								}
								if (Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}")?.GetValue("Installed") != null)
								{
									installed = Convert.ToInt32(Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}").GetValue("Installed"));
								}
								else
								{
									installed = 0;
								}
								Main.installedSteamApps.Add(new(subKey, appName, installed, 0, ""));
							}
							appName = "";
						}
						else
						{
							using RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Valve\Steam\Apps");
							foreach (string subKey in rk?.GetSubKeyNames())
							{
								if (Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}")?.GetValue("Name")?.ToString() != null)
								{
									appName = Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}").GetValue("Name").ToString();
								}
								else
								{
									appName = "UNKNOWN";
								}
								if (Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}")?.GetValue("Installed") != null)
								{
									installed = Convert.ToInt32(Registry.CurrentUser.OpenSubKey($@"Software\Valve\Steam\Apps\{subKey}").GetValue("Installed"));
								}
								else
								{
									installed = 0;
								}
								Main.installedSteamApps.Add(new(subKey, appName, installed, 0, ""));
							}
							appName = "";
						}
						if (Internet.IsOK())
						{
							try
							{
								Main.userlibGames = "";
								using (WebClient wc = new WebClient())
								{
									// Requests the owned-games list with app info as JSON for the
									// SteamID64. A failure here only sets isError.
									Main.userlibGames = await wc.DownloadStringTaskAsync($@"http://api.steampowered.com/IPlayerService/GetOwnedGames/v0001/?key=YOUR_STEAM_API_KEY&steamid={Main.UserSteam64ID}&format=json&include_appinfo=1");
								}
								while (Main.userlibGames == "")
								{
									await Task.Delay(100);
								}
							}
							catch (Exception) { isError = true; }
							try
							{
								// isError is reset here, so after this block it reflects only the
								// second, blocking attempt. That attempt runs only when the first
								// left the result empty.
								isError = false;
								if (Main.userlibGames == "")
								{
									using (WebClient wc = new WebClient())
									{
										Main.userlibGames = wc.DownloadString($@"http://api.steampowered.com/IPlayerService/GetOwnedGames/v0001/?key=YOUR_STEAM_API_KEY&steamid={Main.UserSteam64ID}&format=json&include_appinfo=1");
									}
								}
							}
							catch (Exception je) { isError = true; new Notyfication().Loading(je.Message + "\n\n\n\n\n\nТрассировка:" + je.StackTrace + $"\nИсточник:" + je.Source, true, 10000); }
						}
						if ((!isError) && (Main.userlibGames != ""))
						{
							// Entries named "UNKNOWN" get their name from the JSON by looking for
							// "appid":ID,"name":"...". Those not found end up with an empty name
							// and are removed. The index steps back so that the next element is
							// not skipped.
							for (int i = 0; i < Main.installedSteamApps.Count; i++)
							{
								if (Main.installedSteamApps[i].Item2 == "UNKNOWN")
								{
									Main.installedSteamApps[i] = new(
										Main.installedSteamApps[i].Item1,
										Regex.Match(Main.userlibGames, $@"""appid"":{Main.installedSteamApps[i].Item1},""name"":""(.*?)"",").Groups[1].Value,
										Main.installedSteamApps[i].Item3,
										0,
										"");
									if (Main.installedSteamApps[i].Item2 == "")
									{
										Main.installedSteamApps.Remove(Main.installedSteamApps[i]);
										i--;
									}
								}
							}
							// The game count is taken from game_count in the JSON. The loop below
							// reads that many entries from the GamesLoader result.
							int numGames = Convert.ToInt32(Regex.Match(Main.userlibGames, @"""game_count"":(.*?),").Groups[1].Value);
							List<Game> getData = GamesLoader.Load(Main.UserSteam64ID.ToString());
							if (Main.UserApps.Count == 0)
							{
								for (int i = 0; i < numGames; i++)
								{
									Main.UserApps.Add(new(getData[i].appid.ToString(), getData[i].name, 0, getData[i].playtime_forever, getData[i].img_icon_url));
									for (int j = 0; j < Main.installedSteamApps.Count; j++)
									{
										// A registry entry with the same app id overrides the web
										// entry's installed flag of 0.
										if (Main.UserApps[i].Item1 == Main.installedSteamApps[j].Item1 && Main.UserApps[i].Item3 != Main.installedSteamApps[j].Item3)
										{
											Main.UserApps[i] = new(Main.UserApps[i].Item1, Main.UserApps[i].Item2, Main.installedSteamApps[j].Item3, Main.UserApps[i].Item4, Main.UserApps[i].Item5);
										}
									}
									// The name's bytes in the default code page are decoded as
									// UTF-8. This changes only names whose characters differ
									// between those two encodings.
									byte[] nameBytes = Encoding.Default.GetBytes(Main.UserApps[i].Item2);
									Main.UserApps[i] = new(Main.UserApps[i].Item1, Encoding.UTF8.GetString(nameBytes), Main.UserApps[i].Item3, Main.UserApps[i].Item4, Main.UserApps[i].Item5);
								}
								// The list is replaced by whatever Main.GetMissingElements returns
								// for the registry list and the owned games.
								Main.installedSteamApps = Main.GetMissingElements(Main.installedSteamApps, Main.UserApps);
								var list = new List<(string, string, int, int, string)>();
								var installedGames = new List<(string, string, int, int, string)>();
								var notInstalledGames = new List<(string, string, int, int, string)>();
								for (int i = 0; i < Main.installedSteamApps.Count; i++)
								{
									list.Add(Main.installedSteamApps[i]);
									installedGames.Add(Main.installedSteamApps[i]);
									notInstalledGames.Add(Main.installedSteamApps[i]);
								}
								// Entries with a non-zero flag are kept as installed games, sorted
								// by name. Entries with flag 1 are removed from the second copy,
								// which leaves the games not installed, also sorted by name.
								installedGames.Sort((x, y) => x.Item2.CompareTo(y.Item2));
								for (int i = 0; i < installedGames.Count; i++)
								{
									if (installedGames[i].Item3 == 0)
									{
										installedGames.Remove(installedGames[i]);
										i--;
									}
								}
								for (int i = 0; i < notInstalledGames.Count; i++)
								{
									if (notInstalledGames[i].Item3 == 1)
									{
										notInstalledGames.Remove(notInstalledGames[i]);
										i--;
									}
								}
								notInstalledGames.Sort((x, y) => x.Item2.CompareTo(y.Item2));
								// The final order is installed games A–Z, then games not installed
								// A–Z. This list feeds the panel below.
								list.Clear();
								foreach (var item in installedGames)
								{
									list.Add(item);
								}
								installedGames.Clear();
								foreach (var item in notInstalledGames)
								{
									list.Add(item);
								}
								notInstalledGames.Clear();
								Main.installedSteamApps = list;
							}
							// The panel is created once and recorded in Main.dynamicPanels, so
							// ClearDynamicPanels can remove it later.
							if (Controls.OfType<Panel>().Where(x => x.Name == "panelSteamGames").Count() == 0)
							{
								Controls.Add(Main.CreateSteamAppsPanel(150, 30, 360, Height - 25, Main.installedSteamApps));
								Main.dynamicPanels.Add(Controls.OfType<Panel>().Where(x => x.Name == "panelSteamGames").First());
								// DoubleBuffered is protected on Control, so it is set through
								// reflection to cut flicker when the long game list scrolls.
								typeof(Panel).InvokeMember("DoubleBuffered",
								BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null,
								Controls.OfType<Panel>().Where(x => x.Name == "panelSteamGames").First(), new object[] { true });
								Controls.OfType<Panel>().Where(x => x.Name == "panelSteamGames").First().BringToFront();
							}
						}
						else
						{
							// The library panel is not shown when the web data could not be
							// fetched, or when the blocking attempt failed.
							new Notyfication().Loading("Данные не были получены", true, 5000);
						}
					}
				}
			};
			RockstarS.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					// Rockstar counts as running if any of its four helper processes is running.
					// The launcher is started again anyway, after the notice.
					if (Process.GetProcessesByName("LauncherPatcher").Length != 0 || Process.GetProcessesByName("Launcher").Length != 0 ||
						Process.GetProcessesByName("SocialClubHelper").Length != 0 || Process.GetProcessesByName("RockstarService").Length != 0)
					{
						new Notyfication().Loading("Rockstar Launcher уже запущен", false, 3500);
						Process.Start(Main.pRockstar);
					}
					else
						if (Main.ExistApps(Main.pRockstar))
					{
						Process.Start(Main.pRockstar);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Main.pRockstar != "" || Main.pRockstar != null)
					{
						if (Main.ExistApps(Main.pRockstar))
						{
							new DialogWindow().Loading("R*?");
						}
					}
				}
			};
			DiscordS.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					// Each of the other launchers checks for one process name, shows a notice if
					// it is already running, and starts the stored path either way. When it is not
					// running, the launcher is started only if the path exists.
					if (Process.GetProcessesByName("discord").Length != 0)
					{
						new Notyfication().Loading("Discord уже запущен", false, 3500);
						Process.Start(Main.pDiscord);
					}
					else
						if (Main.ExistApps(Main.pDiscord))
					{
						Process.Start(Main.pDiscord);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Main.pDiscord != "" || Main.pDiscord != null)
					{
						if (Main.ExistApps(Main.pDiscord))
						{
							new DialogWindow().Loading("Discord?");
						}
					}
				}
			};
			EpicS.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					if (Process.GetProcessesByName("EpicGamesLauncher").Length != 0)
					{
						new Notyfication().Loading("Epic Games Launcher уже запущен", false, 3500);
						Process.Start(Main.pEpic);
					}
					else
						if (Main.ExistApps(Main.pEpic))
					{

						Process.Start(Main.pEpic);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Main.pEpic != "" || Main.pEpic != null)
					{
						if (Main.ExistApps(Main.pEpic))
						{
							new DialogWindow().Loading("Epic?");
						}
					}
				}
			};
			UplayS.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					if (Process.GetProcessesByName("upc").Length != 0)
					{
						new Notyfication().Loading("Ubisoft Connect уже запущен", false, 3500);
						Process.Start(Main.pUplay);
					}
					else
						if (Main.ExistApps(Main.pUplay))
					{
						Process.Start(Main.pUplay);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Main.pUplay != "" || Main.pUplay != null)
					{
						if (Main.ExistApps(Main.pUplay))
						{
							new DialogWindow().Loading("Uplay?");
						}
					}
				}
			};
			OriginS.MouseClick += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					if (Process.GetProcessesByName("EADesktop").Length != 0)
					{
						new Notyfication().Loading("EA уже запущен", false, 3500);
						Process.Start(Main.pOrigin);
					}
					else
						if (Main.ExistApps(Main.pOrigin))
					{
						Process.Start(Main.pOrigin);
					}
				}
				if (e.Button == MouseButtons.Right)
				{
					if (Main.pOrigin != "" || Main.pOrigin != null)
					{
						if (Main.ExistApps(Main.pOrigin))
						{
							new DialogWindow().Loading("EA?");
						}
					}
				}
			};
			#endregion
		}
	}
}
