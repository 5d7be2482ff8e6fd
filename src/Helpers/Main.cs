/*
 * Keeps the program's shared state in static fields and provides helpers for the forms: launcher
 * paths, Steam profile and game lists, RAM figures, and the RGB bytes for the Sensors window.
 * CreateColorPanel and CreateSteamAppsPanel build panels, add them to dynamicPanels and return
 * them. ClearDynamicPanels later finds them there by name and removes them. For colour panels,
 * that removal is also the commit step: it applies the RGB bytes that the text boxes wrote to the
 * Sensors form and saves them to the registry. The field initializers call CleanRAM and RegWork
 * once, when Main is first used.
 */
#pragma warning disable 1591, 8600, 8602, 8618

namespace AppManager.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Json;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;

    /// <summary>
    /// About the classes, fields and methods.
    /// </summary>
    internal class Main
    {
        #region Settings
        /// <summary>
        /// Gets or sets height of window's
        /// </summary>
        public static int height = 40;
        /// <summary>
        /// Read once, when the class is first used, and not refreshed here. Multiplying by 100
        /// before the integer division keeps the percentage: used 6000 of total 16000 gives 600000
        /// / 16000 = 37, the 37.5 truncated. Dividing first would give 0 for any used amount below
        /// the total.
        /// </summary>
        public static ulong percentOfUsedRAM = CleanRAM.GetUsedRAM() * 100 / CleanRAM.GetTotalRAM();
        /// <summary>
        /// Shared flag that no method here reads or sets.
        /// </summary>
        public static bool RAMThreadRunning = false;
        /// <summary>
        /// The registry value "limitRAMValue" wins when it exists; otherwise the limit is 70. Like
        /// the other initializers, this runs only once per process.
        /// </summary>
        public static int limitRAM = RegWork.Exist(RegWork.RegistryMode.CurrentUser, "limitRAMValue", true) ? RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", true) : 70;
        /// <summary>
        /// Paths to the launchers' executable files. An empty string means no path is known, and
        /// UninstallMethod checks for that before it derives a folder.
        /// </summary>
        public static string pSteam = "";
        public static string pRockstar = "";
        public static string pEpic = "";
        public static string pOrigin = "";
        public static string pUplay = "";
        public static string pDiscord = "";
        public static string pDS4w = "";
        /// <summary>
        /// The Windows account name, used by UninstallMethod to build the Discord folder under
        /// C:\Users.
        /// </summary>
        public static string userName = Environment.UserName;
        /// <summary>
        /// Pairs of persona name and Steam id. CreateSteamAppsPanel looks up the persona whose id
        /// equals the registry value "CurrentSteamProfile".
        /// </summary>
        public static List<(string personaname, string steamid)> profilesSteam = new List<(string personaname, string steamid)>();
        public static List<string> profilesSteamNames = new List<string>();
        public static List<string> profilesSteamIDs = new List<string>();
        public static string steamGames = "";
        public static string userlibGames = "";
        /// <summary>
        /// Base added to a Steam3 account number by FromSteam3IdToSteam64Id.
        /// </summary>
        public const long defaultSteamID64 = 76561197960265728;
        /// <summary>
        /// Written as a side effect each time FromSteam3IdToSteam64Id runs.
        /// </summary>
        public static long UserSteam64ID;
        public static long steam3id;
        /// <summary>
        /// Display captions for the launcher path fields. None of the methods here reads them.
        /// </summary>
        public static string STRING_PATH_STEAM = "Путь к исполняемому файлу Steam";
        public static string STRING_PATH_RLAUNCHER = "Путь к исполняемому файлу R* Launcher";
        public static string STRING_PATH_ORIGIN = "Путь к исполняемому файлу EA App (Origin)";
        public static string STRING_PATH_DISCORD = "Путь к исполняемому файлу Discord";
        public static string STRING_PATH_UBISOFT = "Путь к исполняемому файлу Ubisoft Connect (Uplay)";
        public static string STRING_PATH_EPIC = "Путь к исполняемому файлу Epic Games Launcher";
        public static string STRING_PATH_DS4WINDOWS = "Путь к исполняемому файлу DS4Windows";
        /// <summary>
        /// Every panel made by the Create*Panel methods is added here; ClearDynamicPanels looks
        /// panels up here by Name to remove them.
        /// </summary>
        public static List<Panel> dynamicPanels = new List<Panel>();
        /// <summary>
        /// Tuples in the layout that CreateSteamAppsPanel reads: Item1 is the app id, Item2 the
        /// name, Item3 the installed flag (0 means not installed), Item4 the playtime in minutes,
        /// and Item5 the icon hash.
        /// </summary>
        public static List<(string, string, int, int, string)> installedSteamApps = new List<(string, string, int, int, string)>();
        public static List<(string, string, int, int, string)> UserApps = new List<(string, string, int, int, string)>();
        /// <summary>
        /// The defaults 255,165,0 for text and 0,0,0 for the background match what CreateColorPanel
        /// falls back to. The text box handlers overwrite these bytes, and ClearDynamicPanels
        /// applies and saves them.
        /// </summary>
        public static byte REDtemperatureText = 255;
        public static byte GREENtemperatureText = 165;
        public static byte BLUEtemperatureText = 0;
        public static byte REDtemperatureBack = 0;
        public static byte GREENtemperatureBack = 0;
        public static byte BLUEtemperatureBack = 0;
        public static double SensorsOpacity;
        #endregion

        /// <summary>
        /// Only the exact, case-sensitive name "Epic Games Launcher" gets "msi"; every other name,
        /// including null, gets "exe".
        /// </summary>
        public static string IsEpicExt(string name)
        {
            if (name == "Epic Games Launcher")
                return "msi";
            else
                return "exe";
        }

        /// <summary>
        /// Declared async void, so it returns at the first await and the caller cannot wait for the
        /// fade to end. A fade-in goes from 0 up to at least 0.75 in steps of 0.05, about fifteen
        /// steps. A fade-out starts at 0.75 and runs until the opacity is no longer above 0. The
        /// form is not hidden or closed here.
        /// </summary>
        public static async void FadeIn(Form form, bool fadeIn = true)
        {
            if (fadeIn)
            {
                form.Opacity = 0;
                while(form.Opacity < 0.75)
                {
                    // Called from the UI thread, each await resumes there, so Opacity is always
                    // changed on the thread that owns the form.
                    await Task.Delay(3);
                    form.Opacity += 0.05;
                }
            }
            else
            {
                // The fade-out always restarts from 0.75, whatever the form's opacity was before
                // the call.
                form.Opacity = 0.75;
                while(form.Opacity > 0)
                {
                    await Task.Delay(2);
                    form.Opacity -= 0.05;
                }
            }
        }

            /// <summary>Запускает командную строку с параметрами</summary>
            /// <param name="line">Строка для выполнения в CMD</param>
        public static void Cmd(string line) => 
            Process.Start(new ProcessStartInfo { FileName = "cmd", Arguments = "/c " + line, WindowStyle = ProcessWindowStyle.Hidden });

        #region Графические примитивы

        /// <summary>Обрабатывает отрисовку квадратов</summary>
        /// <param name="pictureBox">Контрол (pictureBox) занимающий основную площадь</param>
        /// <param name="color">Сама кисть(цвет)</param>
        /// <param name="x">Координата х</param>
        /// <param name="y">Координата y</param>
        public static void DrawRect(Control pictureBox, Color color, int x = 1, int y = 1)
        {
            using Pen pen = new Pen(color);
            using Graphics g = pictureBox.CreateGraphics();
            // Graphics from CreateGraphics are not kept by the control; the next repaint wipes the
            // rectangle, so it must be drawn again after each repaint. The width and height passed
            // are the span from (x, y), so the right edge lands at x + Width - 1.
            g.DrawRectangle(pen, x, y, pictureBox.Width - 1, pictureBox.Height - 1);
        }

        /// <summary>Обрабатывает отрисовку линии</summary>
        /// <param name="c">Контрол (pictureBox) занимающий основную площадь</param>
        /// <param name="color">Сама кисть(цвет)</param>
        /// <param name="x1">Исходная координата х</param>
        /// <param name="y1">Исходная координата y</param>
        /// <param name="x2">Высчитанная автоматически координата х</param>
        /// <param name="y2">Высчитанная автоматически координата y</param>
        public static void DrawLine(Control c, Color color, int x1, int y1, int x2, int y2)
        {
            using Pen pen = new Pen(color);
            using Graphics g = c.CreateGraphics();
            // Same one-off drawing as DrawRect: the line lasts only until the control repaints.
            g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>Обрабатывает отрисовку закруглённого прямоугольника</summary>
        /// <param name="baseRect">Контрол (pictureBox) занимающий основную площадь</param>
        /// <param name="radius">Скругление</param>
        public static GraphicsPath RoundedRect(Rectangle baseRect, int radius)
        {
            // Each corner is a quarter of a circle that fits in a diameter-by-diameter square. For
            // radius 10 on a 100 by 50 rectangle at (0,0), the squares sit at (0,0), (80,0),
            // (80,30) and (0,30). The returned GraphicsPath is disposable and belongs to the
            // caller.
            int diameter = radius * 2;
            Size sz = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(baseRect.Location, sz);
            GraphicsPath path = new GraphicsPath();

            // top left arc
            path.AddArc(arc, 180, 90);
            // top right arc  
            arc.X = baseRect.Right - diameter;
            // GDI+ angles run clockwise from the positive x axis, so 270 is the top. AddArc joins
            // each arc to the previous one with a straight line, which forms the top edge.
            path.AddArc(arc, 270, 90);
            // bottom right arc
            arc.Y = baseRect.Bottom - diameter;
            // The sweep from 0 to 90 is the bottom-right quarter. The line added before it is the
            // right edge.
            path.AddArc(arc, 0, 90);
            // bottom left arc 
            arc.X = baseRect.Left;
            // The 90 to 180 sweep is the bottom-left corner. Moving only X back to Left keeps the
            // arc on the bottom row.
            path.AddArc(arc, 90, 90);

            // Closing the figure draws the last straight segment back to the start of the first
            // arc, which is the left edge.
            path.CloseFigure();
            return path;
        } 

        #endregion

        /// <summary>
        /// Вычисляет Md5 hash файла для дальнейшего сравнения при обновлении файла 
        /// </summary>
        /// <param name="path">Путь до файла</param>
        /// <returns>Возвращает строку - контрольню сумму файла</returns>
        public static string ComputeMD5Checksum(string path)
        {
            // A missing or locked file throws from OpenRead, and nothing here catches it.
            using (FileStream fs = File.OpenRead(path))
            {
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    byte[] fileData = md5.ComputeHash(fs);
                    // BitConverter writes bytes as dash-separated uppercase hex, so 0x0A,0xFF
                    // becomes "0A-FF" and then "0AFF". The result is always 32 characters.
                    return BitConverter.ToString(fileData).Replace("-", String.Empty);
                }
            }
        }

        /// <summary>Удаляет элемент в массиве по индексу</summary>
        /// <param name="index">Некоторый номер позиции элемента в массиве</param>
        /// <param name="charOld">Массив из которого необходимо удалить элемент по номеру</param>
        public static void RemoveAt(ref char[] charOld, int index)
        {
            // The index must lie within 0 to Length - 1. An empty array throws here, because the
            // new length would be -1. For ['a','b','c'] and index 1, the result is ['a','c'].
            char[] charNew = new char[charOld.Length - 1];

            for (int i = 0; i < index; i++)
                charNew[i] = charOld[i];

            // Elements after the removed one shift one place left to close the gap.
            for (int i = index + 1; i < charOld.Length; i++)
                charNew[i - 1] = charOld[i];

            // at the end we must copy everything back to charOld
            charOld = charNew;
        }
        
        /// <summary>Делает красивый вывод размера файла.</summary>
        /// <param name="countBytes">Значение именно в байтах</param>
        /// <returns>Возвращает размер в удобном для чтения представлении</returns>
        public static string Sizer(double countBytes)
        {
            try
            {
                // Only four units exist, up to gigabytes. Any value needing a fifth unit lands in
                // the catch below.
                string[] type = { "Байт", "КБайт", "МБайт", "ГБайт" };
                
                // Zero needs its own branch because Math.Log(0) is negative infinity and would not
                // give a usable index.
                if (countBytes == 0)
                    return "0 " + type[0];

                double size = Math.Abs(countBytes);
                // The base-1024 logarithm picks the unit. For 1536 the log is about 1.06, so i is
                // 1 and the result is "1,5 КБайт" or "1.5 КБайт", depending on the current
                // culture.
                int i = (int)Math.Floor(Math.Log(size, 1024));
                double r = Math.Round(size / Math.Pow(1024, i), 1);

                // The sign is put back after working on the absolute value, so -2048 becomes "-2
                // КБайт".
                return $"{Math.Sign(countBytes) * r} {type[i]}";
            }
            catch (Exception)
            {
                // Sizes of 1024^4 bytes or more, and sizes below 1 byte (where i becomes
                // negative), index outside the unit array and end here as an empty string.
                return "";
            }
        }

        #region Интерфейс
        /// <summary>
        /// Builds an R/G/B editor whose three text boxes are filled from the registry value named
        /// by regColorStr. Each edit recolours pbox as a preview and stores one byte in the static
        /// text or background fields, depending on textColor. The panel's Name tells
        /// ClearDynamicPanels which fields to apply and save.
        /// </summary>
        public static Panel CreateColorPanel(int x, int y, int w, int h, string regColorStr, PictureBox pbox, bool textColor)
        { 
            #pragma warning disable 4014, 8603, 8604

            string color;

            if (textColor)
            {
                // Both branches read the same key; they differ only in the default used when the
                // value is null or empty.
                color = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, regColorStr, true);

                if (color == null || color == "")
                    color = "255,165,0";
            }
            else
            {
                color = RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, regColorStr, true);

                if (color == null || color == "")
                    color = "0,0,0";
            }

            // The stored text must hold at least three comma-separated parts, as in "255,165,0".
            // With fewer parts, the indexing below throws.
            string[] colors = color.Split(',');

            List<Label> labels = new List<Label>()
            {
                new Label(){ Text = "R", Location = new Point(5, 10), ForeColor = Color.Red, Size = new Size(10, 10) },
                new Label(){ Text = "G", Location = new Point(5, 40), ForeColor = Color.Green, Size = new Size(10, 12) },
                new Label(){ Text = "B", Location = new Point(5, 70), ForeColor = Color.DarkSlateBlue, Size = new Size(10, 12) }
            };

            List<TextBox> tbs = new List<TextBox>();

            // Each box sits 25 px to the right of its label and 5 px higher, so its text lines up
            // with the letter. Setting Text here raises no TextChanged handler because none is
            // attached yet.
            tbs.Add(new TextBox() { Text = colors[0] ?? "", Location = new Point(labels[0].Location.X + 25, labels[0].Location.Y - 5), Size = new Size(26, 10) });
            tbs.Add(new TextBox() { Text = colors[1] ?? "", Location = new Point(labels[1].Location.X + 25, labels[1].Location.Y - 5), Size = new Size(26, 10) });
            tbs.Add(new TextBox() { Text = colors[2] ?? "", Location = new Point(labels[2].Location.X + 25, labels[2].Location.Y - 5), Size = new Size(26, 10) });

            Panel panel = new Panel()
            {
                BackColor = Color.Black,
                BorderStyle = BorderStyle.FixedSingle,
                Size = new Size(w, h),
                Location = new Point(x, y),
                Visible = true
            };

            panel.Controls.AddRange(labels.ToArray());
            panel.Controls.AddRange(tbs.ToArray());

            // These two names are the only way ClearDynamicPanels tells a colour panel apart, and
            // they decide which set of static bytes gets saved.
            if (textColor)
                panel.Name = "panelTextColor";
            else
                panel.Name = "panelBackColor";

            panel.Show();
            panel.BringToFront();

            // On every repaint, the preview is rebuilt from all three boxes. If any box is empty,
            // not a number or above 255, the conversion throws and the preview keeps its previous
            // colour.
            panel.Paint += (s, e) =>
            {
                try
                {
                    pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                    panel.BringToFront();
                }
                catch(Exception)
                {
                    
                }
            };
            
            #pragma warning disable CS8625

            #pragma warning disable IDE0060
            // Keeps the red box to a number from 0 to 255. Empty text, any non-digit character and
            // any value above 255 all become "0", and a fourth character is cut off. Each
            // assignment to Text raises this handler again before the next line runs. For example,
            // "2567" becomes "256" and then "0", and the inner call stores 0 before the outer call
            // resumes.
            tbs[0].TextChanged += (s, e) =>
            {
                if (tbs[0].Text != "")
                {
                    // Up to three characters go through the digit check; the parse below then only
                    // has to reject values from 256 to 999.
                    if (tbs[0].Text.Length <= 3)
                    {
                        foreach (char ch in tbs[0].Text)
                        {
                            if (!char.IsDigit(ch))
                            {
                                tbs[0].Text = "0";
                                break;
                            }
                        }

                        // The preview also converts the green and blue boxes, so it depends on
                        // them holding valid bytes too.
                        if (Convert.ToInt32(tbs[0].Text) <= 255)
                            pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                        else
                            tbs[0].Text = "0";
                    }
                    else
                    {
                        // Drops the last typed character, so "1234" becomes "123". The re-raised
                        // handler checks the shortened text right away.
                        tbs[0].Text = tbs[0].Text.Remove(tbs[0].Text.Length - 1);

                        if (Convert.ToInt32(tbs[0].Text) <= 255)
                            pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                        else
                            tbs[0].Text = "0";
                    }
                }
                else
                    tbs[0].Text = "0";

                // The stored byte comes from the box text after every correction above, so it
                // always fits in a byte.
                if (textColor)
                    REDtemperatureText = Convert.ToByte(tbs[0].Text);
                else
                    REDtemperatureBack = Convert.ToByte(tbs[0].Text);

                panel.BringToFront();
            };

            // Same rules as the red box, applied to the green box and the GREEN bytes.
            tbs[1].TextChanged += (s, e) =>
            {
                if (tbs[1].Text != "")
                {
                    if (tbs[1].Text.Length <= 3)
                    {
                        foreach (char ch in tbs[1].Text)
                        {
                            if (!char.IsDigit(ch))
                            {
                                tbs[1].Text = "0";
                                break;
                            }
                        }

                        if (Convert.ToInt32(tbs[1].Text) <= 255)
                            pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                        else
                            tbs[1].Text = "0";
                    }
                    else
                    {
                        tbs[1].Text = tbs[1].Text.Remove(tbs[1].Text.Length - 1);

                        if (Convert.ToInt32(tbs[1].Text) <= 255)
                            pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                        else
                            tbs[1].Text = "0";
                    }
                }
                else
                    tbs[1].Text = "0";

                if (textColor)
                    GREENtemperatureText = Convert.ToByte(tbs[1].Text);
                else
                    GREENtemperatureBack = Convert.ToByte(tbs[1].Text);

                panel.BringToFront();
            };

            // Same rules as the red box, applied to the blue box and the BLUE bytes.
            tbs[2].TextChanged += (s, e) =>
            {
                if (tbs[2].Text != "")
                {
                    if (tbs[2].Text.Length <= 3)
                    {
                        foreach (char ch in tbs[2].Text)
                        {
                            if (!char.IsDigit(ch))
                            {
                                tbs[2].Text = "0";
                                break;
                            }
                        }

                        if (Convert.ToInt32(tbs[2].Text) <= 255)
                            pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                        else
                            tbs[2].Text = "0";
                    }
                    else
                    {
                        tbs[2].Text = tbs[2].Text.Remove(tbs[2].Text.Length - 1);

                        if (Convert.ToInt32(tbs[2].Text) <= 255)
                            pbox.BackColor = Color.FromArgb(Convert.ToByte(tbs[0].Text), Convert.ToByte(tbs[1].Text), Convert.ToByte(tbs[2].Text));
                        else
                            tbs[2].Text = "0";
                    }
                }
                else
                    tbs[2].Text = "0";

                if (textColor)
                    BLUEtemperatureText = Convert.ToByte(tbs[2].Text);
                else
                    BLUEtemperatureBack = Convert.ToByte(tbs[2].Text);

                panel.BringToFront();
            };
            #pragma warning restore IDE0060

            // Registering the panel in dynamicPanels lets ClearDynamicPanels find it by name and
            // remove it.
            dynamicPanels.Add(panel);
            // The panel is placed over the other controls of the parent it is added to.
            panel.BringToFront();

            return panel;
        }

        /// <summary>Создаёт панель со списком скачанных Steam игр</summary>
        /// <param name="x">Координата x</param>
        /// <param name="y">Координата y</param>
        /// <param name="w">Ширина</param>
        /// <param name="h">Высота</param>
        /// <param name="list">Передача разобранного списка игр Steam</param>
        /// <returns>Готовая панель со списком игр</returns>
        public static Panel CreateSteamAppsPanel(int x, int y, int w, int h, List<(string, string, int, int, string)> list)
        {
            #pragma warning disable 8604, 8602

            // The header needs an entry in profilesSteam whose id equals the registry value
            // "CurrentSteamProfile"; if none matches, First throws. The count shown is the number
            // of items in the list passed in.
            Label lb = new Label()
            {
                Text = $"Выбранный аккаунт Steam: {profilesSteam.Where(it => it.Item2 == RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", true)).First().Item1}\nКоличество доступных игр: {list.Count}",
                Location = new Point(5, 5),
                AutoSize = true,
                BackColor = Color.Black,
                ForeColor = Color.Aqua
            };

            List<Label> labels = new List<Label>();
            List<Button> buttons = new List<Button>();
            List<PictureBox> pics = new List<PictureBox>();

            // Each game takes one 30 px row. For i = 2, the button sits at y 96, the icon at y 97
            // and the name at y 98. The icon URL is built from the app id (Item1) and the icon
            // hash (Item5).
            for (int i = 0; i < list.Count; i++)
            {
                pics.Add(new PictureBox()
                {
                    ImageLocation = "http://media.steampowered.com/steamcommunity/public/images/apps/" + list[i].Item1 + "/" + list[i].Item5 + ".jpg",
                    Size = new Size(20, 20),
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Location = new Point(90, 30 * i + 37)
                });

                labels.Add(new Label()
                {
                    #pragma warning disable 8603
                    Text = list[i].Item2,
                    BackColor = Color.Black,
                    ForeColor = Color.White,
                    Location = new Point(115, 30 * i + 38),
                    Font = new Font(FontFamily.GenericSansSerif, 8),
                    AutoSize = true
                });

                // Item3 only chooses the caption and colour. Both kinds of button get the same
                // click handler below.
                if (list[i].Item3 == 0)
                {
                    buttons.Add(new Button()
                    {
                        Text = "Установить",
                        Enabled = true,
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.Black,
                        ForeColor = Color.FromArgb(56, 149, 234),
                        Location = new Point(5, 30 * i + 36),
                        AutoSize = true
                    });
                }
                else
                {
                    buttons.Add(new Button()
                    {
                        Text = "Запустить",
                        Enabled = true,
                        FlatStyle = FlatStyle.Flat,
                        BackColor = Color.Black,
                        ForeColor = Color.Green,
                        Location = new Point(5, 30 * i + 36),
                        AutoSize = true
                    });
                }
            }

            // One ToolTip serves every button of the list.
            ToolTip tt = new ToolTip();
            foreach (Button button in buttons)
            {
                button.Click += (s, e) =>
                {
                    Process.Start($@"steam://rungameid/{list[buttons.IndexOf(button)].Item1}");
                };
                button.MouseEnter += (s, e) =>
                {
                    tt.AutoPopDelay = 8000;
                    tt.InitialDelay = 500;
                    tt.ReshowDelay = 100;
                    tt.ShowAlways = true;
                    tt.UseAnimation = true;
                    
                    #pragma warning disable 8604

                    // Item4 is playtime in minutes. For example, 135 minutes becomes 2.25 hours in
                    // the tooltip text.
                    int playtime = list[buttons.IndexOf(button)].Item4;

                    tt.SetToolTip(button, $"Вы играли {Math.Round(TimeSpan.FromMinutes(playtime).TotalHours, 2)} ч");
                };
            }

            // AutoScroll lets rows below the panel's height be reached. The name "panelSteamGames"
            // is what ClearDynamicPanels removes.
            Panel panel = new Panel()
            {
                AutoScroll = true,
                BackColor = Color.Black,
                BorderStyle = BorderStyle.FixedSingle,
                Size = new Size(w, h),
                Location = new Point(x, y),
                Visible = true,
                Name = "panelSteamGames"
            };

            // The controls are added in this order: icons, names, buttons, then the header label.
            panel.Controls.AddRange(pics.ToArray());
            panel.Controls.AddRange(labels.ToArray());
            panel.Controls.AddRange(buttons.ToArray());

            panel.Controls.Add(lb);
            panel.Show();
            // Registering the panel lets a later ClearDynamicPanels call find it and take it off
            // the form.
            dynamicPanels.Add(panel);

            return panel;
        } 
        #endregion

        /// <summary>Трансформирует Steam3 ID в Steam64 ID</summary>
        /// <param name="s">Steam3 ID (он как-то автоматически получается в программе и  чуть что его заносит в профили пользователей)</param>
        /// <returns>Steam64 ID</returns>
        public static long FromSteam3IdToSteam64Id(long s)
        {
            // Adds the constant and also stores the sum in UserSteam64ID. For example, 22202 gives
            // 76561197960287930.
            return UserSteam64ID = defaultSteamID64 + s;
        }

        /// <summary>Проверяет существует ли файл</summary>
        /// <param name="path">Путь к файлу</param>
        /// <returns>Возвращает true/false</returns>
        public static bool ExistApps(string path)
        {
            // File.Exists returns false rather than throwing for a null, empty or malformed path.
            return File.Exists(path);
        }

        /// <summary>Вызывает деинстаялцию программ</summary>
        /// <param name="who">Какая программа?</param>
        public static void UninstallMethod(string who)
        {
            // Each launcher is handled differently. Some get a folder cut from the stored path and
            // search it for an uninstaller, Discord uses a fixed folder under the user profile,
            // and EA and Epic are handed to WMIwork. An unknown name does nothing.
            string folder = "";
            string[] paths;

            switch (who)
            {
                case "Steam":
                    // The folder is the stored path with its last 10 characters removed. It comes
                    // out right only if the file name plus its separator is exactly that long.
                    if (pSteam != "" && pSteam != null && ExistApps(pSteam))
                    {
                        folder = pSteam.Remove(pSteam.Length - 10);

                        // If the folder has no uninstall.exe, the array is empty and paths[0]
                        // throws; nothing in this method catches that.
                        paths = Directory.GetFiles(folder, "uninstall.exe", SearchOption.TopDirectoryOnly);

                        Process.Start(paths[0]);
                    }
                    break;

                case "R*":
                    if ((pRockstar != "" && pRockstar != null) && ExistApps(pRockstar))
                    {
                        // Same pattern as Steam, but 20 trailing characters are removed from the
                        // Rockstar path.
                        folder = pRockstar.Remove(pRockstar.Length - 20);

                        paths = Directory.GetFiles(folder, "uninstall.exe", SearchOption.TopDirectoryOnly);

                        Process.Start(paths[0]);
                    }
                    break;

                case "Discord":
                    if ((pDiscord != "" && pDiscord != null) && ExistApps(pDiscord))
                    {
                        // The stored Discord path only gates this branch. The search itself uses
                        // the fixed Local\Discord folder of the current user, and GetFiles throws
                        // if that folder does not exist.
                        paths = Directory.GetFiles($"C:\\Users\\{userName}\\AppData\\Local\\Discord", "Update.exe", SearchOption.TopDirectoryOnly);

                        // The path is quoted so spaces survive in the command line, and the
                        // command runs in a hidden cmd window.
                        if (paths[0] != null)
                            Cmd($"\"{paths[0]}\" -uninstall");

                        // Process.Start does not wait, so this message appears while the uninstall
                        // may still be running.
                        new Notyfication().Loading("Discord был удалён", false);
                    }
                    break;

                case "EA":
                    // No path check is made for EA; the notice is shown first, and then
                    // WMIwork.Uninstall is given the display name to remove.
                    new Notyfication().Loading("Производится удаление\n EA App (Origin)\n Пожалуйста подождите...", true);
                    
                    WMIwork.Uninstall("EA app");
                    break;

                case "Uplay":
                    if ((pUplay != "" && pUplay != null) && ExistApps(pUplay))
                    {
                        // For Uplay, 24 trailing characters are removed. The search here is for
                        // "Uninstall.exe" with a capital U.
                        folder = pUplay.Remove(pUplay.Length - 24);

                        paths = Directory.GetFiles(folder, "Uninstall.exe", SearchOption.TopDirectoryOnly);

                        Process.Start(paths[0]);
                    }
                    break;

                case "Epic":
                    // Like EA, Epic goes through WMIwork.Uninstall by name, with a notice shown
                    // first.
                    new Notyfication().Loading("Производится удаление\n Epic Games Launcher\n Пожалуйста подождите...", true);

                    WMIwork.Uninstall("Epic Games Launcher");
                    break;
            }

            folder = "";
            paths = Array.Empty<string>();
        }

        /// <summary>Очищает динамически-созданные панели</summary>
        /// <param name="form">Текущий экземпляр открытой формы</param>
        public static void ClearDynamicPanels(Form form)
        {
            // The form's own controls are checked first, then the first tracked panel of that name
            // is removed from both the form and dynamicPanels. Closing the text colour panel is
            // what applies the chosen bytes.
            if (form.Controls.OfType<Panel>().Where(x => x.Name == "panelTextColor").Count() > 0)
            {
                form.Controls.Remove(dynamicPanels.Where(x => x.Name == "panelTextColor").First());
                dynamicPanels.Remove(dynamicPanels.Find(x => x.Name == "panelTextColor"));

                // The OpenForms indexer looks forms up by Name and gives null when none is open,
                // so the Sensors form is optional.
                if (Application.OpenForms["Sensors"] != null)
                {
                    // Every Label directly on the Sensors form gets the new text colour; labels
                    // nested inside other containers are not reached.
                    foreach (Label lb in Application.OpenForms["Sensors"].Controls.OfType<Label>())
                    {
                        lb.ForeColor = Color.FromArgb(REDtemperatureText, GREENtemperatureText, BLUEtemperatureText);
                    }
                }

                // Saved as "R,G,B", the same format CreateColorPanel splits, so the next panel
                // opens with these values.
                RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "textColor", $"{REDtemperatureText},{GREENtemperatureText},{BLUEtemperatureText}", true);
            }
            // This check is separate from the one above, so both colour panels can be closed in
            // one call.
            if (form.Controls.OfType<Panel>().Where(x => x.Name == "panelBackColor").Count() > 0)
            {
                form.Controls.Remove(dynamicPanels.Where(x => x.Name == "panelBackColor").First());
                dynamicPanels.Remove(dynamicPanels.Find(x => x.Name == "panelBackColor"));

                if (Application.OpenForms["Sensors"] != null)
                    Application.OpenForms["Sensors"].BackColor = Color.FromArgb(REDtemperatureBack, GREENtemperatureBack, BLUEtemperatureBack);

                // Saved under "backColor" in the same comma-separated format.
                RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "backColor", $"{REDtemperatureBack},{GREENtemperatureBack},{BLUEtemperatureBack}", true);
            }
            if (form.Controls.OfType<Panel>().Where(x => x.Name == "panelSteamGames").Count() > 0)
            {
                // Repeats until the form holds no game panel, so several stacked game panels are
                // all removed in one call.
                while (form.Controls.OfType<Panel>().Where(x => x.Name == "panelSteamGames").Count() > 0)
                {
                    try
                    {
                        form.Controls.Remove(dynamicPanels.Where(x => x.Name == "panelSteamGames").First());
                        dynamicPanels.Remove(dynamicPanels.Find(x => x.Name == "panelSteamGames"));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>Взаимодействует со списком и избавляет от дублирования элементов</summary>
        /// <param name="allItems">Все установленные программы</param>
        /// <param name="needItems">Список программ в файле со списком</param>
        /// <returns>Обновленный список программ</returns>
        public static List<(string, string, int, int, string)> GetMissingElements(List<(string, string, int, int, string)> allItems, List<(string, string, int, int, string)> needItems)
        {
            // Returns the needed items to show. An item already in allItems is added only if its
            // Item4 is 0. In that case its Item4 and Item5 are first replaced in allItems itself,
            // so the caller's list changes. A matched item with a non-zero Item4 is left out of
            // the result. An unmatched item is kept only if its id, name and icon hash are all
            // non-empty.
            List<(string, string, int, int, string)> result = new ();

            // The needed tuples are unpacked into parallel lists that share one index j. For
            // example, take allItems [("10","A",1,0,"")] and needed items ("10","A",0,120,"abc"),
            // ("20","B",0,5,"def") and ("30","",0,1,"x"). Item "10" is updated in place to
            // playtime 120 and icon "abc", "20" is added, and "30" is dropped for its empty name.
            List<string> ids = new ();
            List<string> names = new ();
            List<int> installed = new ();
            List<int> playtimes = new ();
            List<string> icons = new ();

            foreach ((string id, string name, int isInstalled, int playtime, string icon) in needItems)
            {
                ids.Add(id);
                names.Add(name);
                installed.Add(isInstalled);
                playtimes.Add(playtime);
                icons.Add(icon);
            }

            for (int j = 0; j < needItems.Count; j++)
            {
                bool found = false;

                for (int i = 0; i < allItems.Count; i++)
                {
                    // Matching uses the id alone, and the break stops at the first match. A
                    // duplicate id in allItems after that match is never looked at.
                    if (allItems[i].Item1 == ids[j])
                    {
                        if (allItems[i].Item4 == 0)
                        {
                            // A value tuple cannot be changed in place, so a new tuple is built
                            // and written back into allItems. The name and installed flag are
                            // kept, and only the playtime and icon come from the needed item.
                            allItems[i] = (allItems[i].Item1, allItems[i].Item2, allItems[i].Item3, playtimes[j], icons[j]);
                            result.Add(allItems[i]);
                        }

                        found = true;
                        break;
                    }
                }

                // Only empty strings are rejected here; a null id, name or icon still passes.
                if (!found && ids[j] != "" && names[j] != "" && icons[j] != "")
                    result.Add((ids[j], names[j], installed[j], playtimes[j], icons[j]));
            }

            return result;
        }

        /// <summary>Получение данных из Web - асинхронно</summary>
        /// <param name="line">Ссылка-источник создана в GetData</param>
        /// <returns>Ответ в JDON с сервера или NULL</returns>
        public static async Task<string?> GetDataHttp(string line)
        {
            // Returns null for any non-success status and for a network failure, so a start without
            // the update server shows its notice instead of failing. Callers wait on .Result on the
            // UI thread, so the awaits must not come back to it.
            try
            {
                // A new HttpClient is created and disposed on every call.
                using (HttpClient webClient = new ())
                {
                    HttpResponseMessage response = await webClient.GetAsync(line).ConfigureAwait(false);

                    // For a non-success status, the body is never read.
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                    else
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Получение данных из Web - синхронно</summary>
        /// <param name="line">Ссылка-источник создана в GetData</param>
        /// <returns>Ответ в JDON с сервера или NULL</returns>
        public static string? GetData(string line)
        {
            // Waits at most about 6 seconds for the download started below. It returns null on
            // timeout, and also when the download fails, because the exception stays inside the
            // discarded task and response is never set.
            using (WebClient webClient = new ())
            {
                Stopwatch sw = Stopwatch.StartNew();
                string? response = null;

                // The download runs on a thread-pool thread and writes its result into the
                // captured local. The returned task is discarded, so its errors are never
                // observed.
                _ = Task.Run(() => response = Encoding.UTF8.GetString(webClient.DownloadData(line)));

                // Polls the captured variable in a tight loop with no sleep, which keeps the
                // calling thread busy until the text arrives or 6000 ms pass.
                while (sw.ElapsedMilliseconds <= 6000)
                {
                    if (response != null)
                    {
                        sw.Stop();
                        break;
                    }
                }

                return response;
            }
        }
        
        /// <summary>
        /// Добавляет программу в автозапуск или убирает из него по состоянию флажка
        /// </summary>
        public static void CheckAutorun(CheckBox ch)
        {
            // The app's own "Autorun" value holds "true" or "false". The Run key entry
            // "AppManager" holds the executable path. A checked box ends with the flag "true" and
            // the Run entry written; an unchecked box ends with "false" and the entry deleted. Any
            // stored flag other than null, "true" or "false" leaves everything unchanged and shows
            // no message.
            if (ch.Checked)
            {
                // A missing flag is created directly with the wanted value instead of being set.
                if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true) == null)
                {
                    RegWork.Create(RegWork.RegistryMode.CurrentUser, "Autorun", "true", true);
                    RegWork.Create(RegWork.RegistryMode.CurrentUser, "AppManager", Application.ExecutablePath, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                    new Notyfication().Loading("AppManager был добавлен в автозапуск", false);
                }
                else if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true) == "false")
                {
                    // The flag exists but is off, so it is switched on and the Run entry is
                    // written with the current executable path.
                    RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", "true", true);
                    RegWork.Create(RegWork.RegistryMode.CurrentUser, "AppManager", Application.ExecutablePath, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                    new Notyfication().Loading("AppManager был добавлен в автозапуск", false);
                }
                else if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true) == "true")
                {
                    // The flag is already on, but the Run entry is written again with the current
                    // ExecutablePath.
                    RegWork.Create(RegWork.RegistryMode.CurrentUser, "AppManager", Application.ExecutablePath, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                    new Notyfication().Loading("AppManager был добавлен в автозапуск", false);
                }
            }
            else
            {
                if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true) == null)
                {
                    // First run with the box unchecked: the flag is created as "false" and any Run
                    // entry is deleted.
                    RegWork.Create(RegWork.RegistryMode.CurrentUser, "Autorun", "false", true);
                    RegWork.Delete(RegWork.RegistryMode.CurrentUser, "AppManager", false, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                    new Notyfication().Loading("AppManager был убран из автозапуска", false);
                }
                else if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true) == "false")
                {
                    // The flag is already off, but the delete still runs, so a leftover Run entry
                    // is cleared anyway.
                    RegWork.Delete(RegWork.RegistryMode.CurrentUser, "AppManager", false, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                    new Notyfication().Loading("AppManager был убран из автозапуска", false);
                }
                else if (RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", true) == "true")
                {
                    // Switching from on to off updates the flag first, then deletes the Run entry.
                    RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", "false", true);
                    RegWork.Delete(RegWork.RegistryMode.CurrentUser, "AppManager", false, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                    new Notyfication().Loading("AppManager был убран из автозапуска", false);
                }
            }
        }

        /// <summary>Устанавливает иконку для оповещения приложения</summary>
        /// <param name="n">Переменная ноутификации из текущей формы</param>
        /// <param name="num">Число примерной оставшейся загруженности сдвойным приоритетом</param>
        public static void SetIcon(NotifyIcon n, ulong num)
        {
            // Values outside 1 to 100, such as 0 or 101, return early and leave the current icon
            // unchanged.
            if (num < 1 || num > 100)
                return;
            
            // Each value n from 1 to 100 selects the resource named _n, so the tray icon shows
            // that number.
            switch (num)
            {
                case 1:
                    n.Icon = global::AppManager.Properties.Resources._1;
                    break;

                case 2:
                    n.Icon = global::AppManager.Properties.Resources._2;
                    break;

                case 3:
                    n.Icon = global::AppManager.Properties.Resources._3;
                    break;

                case 4:
                    n.Icon = global::AppManager.Properties.Resources._4;
                    break;

                case 5:
                    n.Icon = global::AppManager.Properties.Resources._5;
                    break;

                case 6:
                    n.Icon = global::AppManager.Properties.Resources._6;
                    break;

                case 7:
                    n.Icon = global::AppManager.Properties.Resources._7;
                    break;

                case 8:
                    n.Icon = global::AppManager.Properties.Resources._8;
                    break;

                case 9:
                    n.Icon = global::AppManager.Properties.Resources._9;
                    break;

                case 10:
                    n.Icon = global::AppManager.Properties.Resources._10;
                    break;

                case 11:
                    n.Icon = global::AppManager.Properties.Resources._11;
                    break;

                case 12:
                    n.Icon = global::AppManager.Properties.Resources._12;
                    break;

                case 13:
                    n.Icon = global::AppManager.Properties.Resources._13;
                    break;

                case 14:
                    n.Icon = global::AppManager.Properties.Resources._14;
                    break;

                case 15:
                    n.Icon = global::AppManager.Properties.Resources._15;
                    break;

                case 16:
                    n.Icon = global::AppManager.Properties.Resources._16;
                    break;

                case 17:
                    n.Icon = global::AppManager.Properties.Resources._17;
                    break;

                case 18:
                    n.Icon = global::AppManager.Properties.Resources._18;
                    break;

                case 19:
                    n.Icon = global::AppManager.Properties.Resources._19;
                    break;

                case 20:
                    n.Icon = global::AppManager.Properties.Resources._20;
                    break;

                case 21:
                    n.Icon = global::AppManager.Properties.Resources._21;
                    break;

                case 22:
                    n.Icon = global::AppManager.Properties.Resources._22;
                    break;

                case 23:
                    n.Icon = global::AppManager.Properties.Resources._23;
                    break;

                case 24:
                    n.Icon = global::AppManager.Properties.Resources._24;
                    break;

                case 25:
                    n.Icon = global::AppManager.Properties.Resources._25;
                    break;

                case 26:
                    n.Icon = global::AppManager.Properties.Resources._26;
                    break;

                case 27:
                    n.Icon = global::AppManager.Properties.Resources._27;
                    break;

                case 28:
                    n.Icon = global::AppManager.Properties.Resources._28;
                    break;

                case 29:
                    n.Icon = global::AppManager.Properties.Resources._29;
                    break;

                case 30:
                    n.Icon = global::AppManager.Properties.Resources._30;
                    break;

                case 31:
                    n.Icon = global::AppManager.Properties.Resources._31;
                    break;

                case 32:
                    n.Icon = global::AppManager.Properties.Resources._32;
                    break;

                case 33:
                    n.Icon = global::AppManager.Properties.Resources._33;
                    break;

                case 34:
                    n.Icon = global::AppManager.Properties.Resources._34;
                    break;

                case 35:
                    n.Icon = global::AppManager.Properties.Resources._35;
                    break;

                case 36:
                    n.Icon = global::AppManager.Properties.Resources._36;
                    break;

                case 37:
                    n.Icon = global::AppManager.Properties.Resources._37;
                    break;

                case 38:
                    n.Icon = global::AppManager.Properties.Resources._38;
                    break;

                case 39:
                    n.Icon = global::AppManager.Properties.Resources._39;
                    break;

                case 40:
                    n.Icon = global::AppManager.Properties.Resources._40;
                    break;

                case 41:
                    n.Icon = global::AppManager.Properties.Resources._41;
                    break;

                case 42:
                    n.Icon = global::AppManager.Properties.Resources._42;
                    break;

                case 43:
                    n.Icon = global::AppManager.Properties.Resources._43;
                    break;

                case 44:
                    n.Icon = global::AppManager.Properties.Resources._44;
                    break;

                case 45:
                    n.Icon = global::AppManager.Properties.Resources._45;
                    break;

                case 46:
                    n.Icon = global::AppManager.Properties.Resources._46;
                    break;

                case 47:
                    n.Icon = global::AppManager.Properties.Resources._47;
                    break;

                case 48:
                    n.Icon = global::AppManager.Properties.Resources._48;
                    break;

                case 49:
                    n.Icon = global::AppManager.Properties.Resources._49;
                    break;

                case 50:
                    n.Icon = global::AppManager.Properties.Resources._50;
                    break;

                case 51:
                    n.Icon = global::AppManager.Properties.Resources._51;
                    break;

                case 52:
                    n.Icon = global::AppManager.Properties.Resources._52;
                    break;

                case 53:
                    n.Icon = global::AppManager.Properties.Resources._53;
                    break;

                case 54:
                    n.Icon = global::AppManager.Properties.Resources._54;
                    break;

                case 55:
                    n.Icon = global::AppManager.Properties.Resources._55;
                    break;

                case 56:
                    n.Icon = global::AppManager.Properties.Resources._56;
                    break;

                case 57:
                    n.Icon = global::AppManager.Properties.Resources._57;
                    break;

                case 58:
                    n.Icon = global::AppManager.Properties.Resources._58;
                    break;

                case 59:
                    n.Icon = global::AppManager.Properties.Resources._59;
                    break;

                case 60:
                    n.Icon = global::AppManager.Properties.Resources._60;
                    break;

                case 61:
                    n.Icon = global::AppManager.Properties.Resources._61;
                    break;

                case 62:
                    n.Icon = global::AppManager.Properties.Resources._62;
                    break;

                case 63:
                    n.Icon = global::AppManager.Properties.Resources._63;
                    break;

                case 64:
                    n.Icon = global::AppManager.Properties.Resources._64;
                    break;

                case 65:
                    n.Icon = global::AppManager.Properties.Resources._65;
                    break;

                case 66:
                    n.Icon = global::AppManager.Properties.Resources._66;
                    break;

                case 67:
                    n.Icon = global::AppManager.Properties.Resources._67;
                    break;

                case 68:
                    n.Icon = global::AppManager.Properties.Resources._68;
                    break;

                case 69:
                    n.Icon = global::AppManager.Properties.Resources._69;
                    break;

                case 70:
                    n.Icon = global::AppManager.Properties.Resources._70;
                    break;

                case 71:
                    n.Icon = global::AppManager.Properties.Resources._71;
                    break;

                case 72:
                    n.Icon = global::AppManager.Properties.Resources._72;
                    break;

                case 73:
                    n.Icon = global::AppManager.Properties.Resources._73;
                    break;

                case 74:
                    n.Icon = global::AppManager.Properties.Resources._74;
                    break;

                case 75:
                    n.Icon = global::AppManager.Properties.Resources._75;
                    break;

                case 76:
                    n.Icon = global::AppManager.Properties.Resources._76;
                    break;

                case 77:
                    n.Icon = global::AppManager.Properties.Resources._77;
                    break;

                case 78:
                    n.Icon = global::AppManager.Properties.Resources._78;
                    break;

                case 79:
                    n.Icon = global::AppManager.Properties.Resources._79;
                    break;

                case 80:
                    n.Icon = global::AppManager.Properties.Resources._80;
                    break;

                case 81:
                    n.Icon = global::AppManager.Properties.Resources._81;
                    break;

                case 82:
                    n.Icon = global::AppManager.Properties.Resources._82;
                    break;

                case 83:
                    n.Icon = global::AppManager.Properties.Resources._83;
                    break;

                case 84:
                    n.Icon = global::AppManager.Properties.Resources._84;
                    break;

                case 85:
                    n.Icon = global::AppManager.Properties.Resources._85;
                    break;

                case 86:
                    n.Icon = global::AppManager.Properties.Resources._86;
                    break;

                case 87:
                    n.Icon = global::AppManager.Properties.Resources._87;
                    break;

                case 88:
                    n.Icon = global::AppManager.Properties.Resources._88;
                    break;

                case 89:
                    n.Icon = global::AppManager.Properties.Resources._89;
                    break;

                case 90:
                    n.Icon = global::AppManager.Properties.Resources._90;
                    break;

                case 91:
                    n.Icon = global::AppManager.Properties.Resources._91;
                    break;

                case 92:
                    n.Icon = global::AppManager.Properties.Resources._92;
                    break;

                case 93:
                    n.Icon = global::AppManager.Properties.Resources._93;
                    break;

                case 94:
                    n.Icon = global::AppManager.Properties.Resources._94;
                    break;

                case 95:
                    n.Icon = global::AppManager.Properties.Resources._95;
                    break;

                case 96:
                    n.Icon = global::AppManager.Properties.Resources._96;
                    break;

                case 97:
                    n.Icon = global::AppManager.Properties.Resources._97;
                    break;

                case 98:
                    n.Icon = global::AppManager.Properties.Resources._98;
                    break;

                case 99:
                    n.Icon = global::AppManager.Properties.Resources._99;
                    break;

                // 100 is the highest case, matching the upper bound of the range check at the
                // start of the method.
                case 100:
                    n.Icon = global::AppManager.Properties.Resources._100;
                    break;

                default:
                    break;
            }
        }
    }
}
