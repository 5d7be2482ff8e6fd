/*
 * Checks what the main window does as it starts: first-start defaults and the one-time Options
 * window, start notices, the message for a second running copy, the title's colour fade, the close
 * button and how notices stack. Each test seeds registry or web data before Open, because the
 * window reads them while opening. To test a second copy, the program is started as a separate
 * mono process, and TryLock polls the lock file until that process holds it; only then does Open
 * run here. Tests that close the window stop the tray loop first, as CloseWindows does.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppManager.Forms;
using AppManager.Helpers;
using RoundBut;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>The start, the window's chrome and the notices</summary>
    public class StartTests : WindowTest
    {
        [Fact]
        public void FirstStart_ShowsTheWindowAndOpensOptionsOnce()
        {
            using (var settings = Settings())
            {
                // Deleting first makes this a first start; textColor and limitRAMValue are set to
                // values that the start must overwrite with 255,165,0 and 70.
                settings.DeleteValue("first", false);
                settings.SetValue("textColor", "1,2,3");
                settings.SetValue("limitRAMValue", 50);
            }
            Open();

            Assert.Equal("AppManager 1.0.0", Ui.Get(() => Form.Text));
            Assert.True(Ui.Get(() => Get<Panel>("panelApps").Visible && Get<NotifyIcon>("notifyIcon1").Visible));
            Assert.Equal(Color.Firebrick, Ui.Get(() => Get<RoundedButton>("roundedButton1").BackColor));
            // Options appears after the main window has opened, so it is waited for rather than
            // asserted at once.
            Ui.WaitFor(() => Application.OpenForms["Options"] != null);
            using (var settings = Settings())
            {
                Assert.Equal("255,165,0", settings.GetValue("textColor"));
                // The value is compared as an int, so the start must store it as a number and not
                // as a string.
                Assert.Equal(70, settings.GetValue("limitRAMValue"));
                Assert.Equal("false", settings.GetValue("first"));
            }

            // Options is closed before Reopen, so the null check below sees only what the second
            // start opens.
            Ui.Run(() => Application.OpenForms["Options"].Close());
            Reopen();
            Assert.Null(Ui.Get(() => Application.OpenForms["Options"]));
        }

        [Fact]
        public void Start_Offline_ShowsTheOfflineLabel()
        {
            // An empty online list makes the start find no connection.
            WebData(data => data["online"] = new object[0]);
            Open();

            Assert.True(Ui.Get(() => Get<Label>("lbl_offline_mode").Visible));
            // Notices collects the first control's text of every open notice; the offline notice
            // must already be among them when Open returns.
            Assert.Contains("Вы не подключены к Интернету. Подключитесь, чтобы получить доступ к обновлениям", Notices());
        }

        [Fact]
        public void Start_AfterAnUpdate_TellsTheNewVersionOnce()
        {
            using (var settings = Settings())
            {
                settings.SetValue("first", "false");
                // aboutNoty set to true asks for the update notice, and it must read false once
                // the notice is shown, so that later starts stay silent.
                settings.SetValue("aboutNoty", "true");
            }
            Open();

            WaitForNotice("AppManager обновлён до версии 1.0.0");
            using (var settings = Settings())
            {
                Assert.Equal("false", settings.GetValue("aboutNoty"));
            }
        }

        [Fact]
        public void SecondCopy_ShowsThatAnotherCopyRuns()
        {
            // This process may hold the lock from an earlier window: it lets it go, so that the
            // program started below is the first copy.
            ((FileStream)typeof(Instance).GetField("memory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))?.Dispose();
            // The program runs under mono as a separate process; UseShellExecute false starts mono
            // directly, with the quoted assembly path as its argument.
            Process first = Process.Start(new ProcessStartInfo("mono", $"\"{typeof(AppManager).Assembly.Location}\"") { UseShellExecute = false });
            try
            {
                string lockFile = Path.Combine(Path.GetTempPath(), "AppManager.lock");
                var watch = Stopwatch.StartNew();
                // TryLock succeeds while nobody holds the lock, so the loop waits until the other
                // process has taken it, failing after 30 seconds.
                while (TryLock(lockFile))
                {
                    Assert.True(watch.ElapsedMilliseconds < 30000, "the first copy did not start");
                    Thread.Sleep(100);
                }
                // This window starts while the other process holds the lock, so its title label
                // shows the other-copy message.
                Open();

                Assert.Equal("Запущена другая копия программы", Ui.Get(() => Get<Label>("AppMan").Text));
            }
            finally
            {
                // Kill in finally ends the other process even when an assertion fails, so it
                // cannot keep the lock for later tests.
                first.Kill();
            }
        }

        /// <summary>
        /// Returns true when the file's first byte can be locked and then unlocked, that is, when
        /// no other process holds it; FileShare.ReadWrite lets this stream open even while another
        /// process has the file open, and OpenOrCreate makes the file if it is missing.
        /// </summary>
        private static bool TryLock(string path)
        {
            using (var stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                try
                {
                    stream.Lock(0, 1);
                    stream.Unlock(0, 1);
                    return true;
                }
                catch (IOException)
                {
                    // Lock throws IOException when another process holds that range.
                    return false;
                }
            }
        }

        [Fact]
        public void Chrome_HoverFadeAndClose()
        {
            Open();
            Button min = Get<Button>("min");
            Button clos = Get<Button>("Clos");

            // Handlers are invoked by name with the button as sender, as its mouse events would
            // call them.
            Ui.Run(() => Invoke(Form, "min_MouseEnter", min, EventArgs.Empty));
            Assert.Equal(Color.DimGray, Ui.Get(() => min.BackColor));
            Ui.Run(() => Invoke(Form, "min_MouseLeave", min, EventArgs.Empty));
            Assert.Equal(Color.Black, Ui.Get(() => min.BackColor));
            Ui.Run(() => Invoke(Form, "Close_MouseEnter", clos, EventArgs.Empty));
            Assert.Equal(Color.Red, Ui.Get(() => clos.BackColor));
            Ui.Run(() => Invoke(Form, "Close_MouseLeave", clos, EventArgs.Empty));
            Assert.Equal(Color.Red, Ui.Get(() => clos.ForeColor));

            // The title moves one step toward the target colour on each tick; once there, it turns back.
            Label title = Get<Label>("AppMan");
            Ui.Run(() =>
            {
                // The fade timer is stopped so that only the explicit ticks below change the
                // colour, starting from Red with LightBlue as the target.
                Get<System.Windows.Forms.Timer>("timerFade").Stop();
                Set("currentColor", Color.Red);
                Set("targetColor", Color.LightBlue);
                title.ForeColor = Color.Red;
            });
            Call("timerFade_Tick", null, EventArgs.Empty);
            // Red is (255,0,0); one tick gives (250,5,5), a step of 5 on each channel toward
            // LightBlue (173,216,230).
            Assert.Equal(Color.FromArgb(250, 5, 5).ToArgb(), Ui.Get(() => title.ForeColor.ToArgb()));
            // Blue needs the most steps, 230 / 5 = 46, so the loop adds 45 ticks to the first one.
            for (int i = 1; i < 46; i++)
            {
                Call("timerFade_Tick", null, EventArgs.Empty);
            }
            Assert.Equal(Color.LightBlue.ToArgb(), Ui.Get(() => title.ForeColor.ToArgb()));
            Assert.Equal(Color.Red, Get<Color>("targetColor"));

            // The tray loop is stopped and given 1300 ms to finish, as CloseWindows does, before
            // Clos closes the window.
            Main.RAMThreadRunning = false;
            Thread.Sleep(1300);
            Ui.Run(() => clos.PerformClick());
            // Clos disposes the form instead of only hiding it.
            Assert.True(Ui.Get(() => Form.IsDisposed));
        }

        [Fact]
        public void Notices_StackUpwardsAndGoAway()
        {
            // Up to 20 s is allowed for notices left by earlier tests to close, so that the two
            // made here are the only ones and their positions are not shifted by others.
            Ui.WaitFor(() => Application.OpenForms.OfType<Notyfication>().Count() == 0, 20000);
            Ui.Run(() =>
            {
                // Both notices last 600 ms; the second passes true as its second argument and is
                // the one expected in red.
                new Notyfication().Loading("первое", false, 600);
                new Notyfication().Loading("второе", true, 600);
            });
            // Both texts share that ending; the indexes below rely on OpenForms listing the first
            // notice before the second.
            var notices = Ui.Get(() => Application.OpenForms.OfType<Notyfication>().Where(n => n.Controls[0].Text.EndsWith("ое")).ToList());

            Assert.True(Ui.Get(() => notices[1].Top < notices[0].Top));
            Assert.Equal(Color.White, Ui.Get(() => notices[0].Controls[0].ForeColor));
            Assert.Equal(Color.Red, Ui.Get(() => notices[1].Controls[0].ForeColor));
            Ui.WaitFor(() => notices.All(n => n.IsDisposed));
            // Main.height must read 40 again once both notices are disposed.
            Assert.Equal(40, Main.height);
        }
    }
}
