/*
 * Checks the tray side of the main window. A background loop keeps the static
 * Main.percentOfUsedRAM current. Clicks on notifyIcon1 clean memory and report it. Menu items
 * store limitRAM in the settings. An automatic clean runs once usage passes limitRAM. A clean is
 * observed as "EmptyWorkingSet" in StubLog, and a report as a text in Notices.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppManager.Helpers;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>The tray RAM monitor and cleaner</summary>
    public class TrayTests : WindowTest
    {
        [Fact]
        public void TrayLoop_FollowsTheUsedMemory()
        {
            Open();
            // Zeroed so that the wait below can only end after the loop writes a fresh value; it
            // gives up after 5000 ms.
            Main.percentOfUsedRAM = 0;

            Ui.WaitFor(() => Main.percentOfUsedRAM != 0, 5000);
            // Computed independently from CleanRAM. The ±3 margin covers memory changing between
            // the two readings: 8 of 16 GB gives 50, so 47 to 53 passes.
            long expected = (long)(CleanRAM.GetUsedRAM() * 100 / CleanRAM.GetTotalRAM());
            Assert.InRange((long)Main.percentOfUsedRAM, expected - 3, expected + 3);
        }

        [Fact]
        public void Clicks_CleanAndReport()
        {
            Open();
            NotifyIcon tray = Get<NotifyIcon>("notifyIcon1");

            // A left click cleans and reports the freed memory without a process count. A middle
            // click adds the count of cleaned processes.
            Click(tray, MouseButtons.Left);
            Assert.Contains("EmptyWorkingSet", StubLog());
            Assert.Contains(Notices(), n => n.StartsWith("ОЗУ очищена\nОсвобождено: ") && !n.Contains("процессов"));

            Click(tray, MouseButtons.Middle);
            Assert.Contains(Notices(), n => n.StartsWith("ОЗУ очищена\nОсвобождено: ") && n.Contains("\nОчищено процессов: "));
        }

        [Fact]
        public void Menu_StoresTheLimitAndTheNextStartChecksIt()
        {
            Open();

            Ui.Run(() => Get<ToolStripMenuItem>("percent60").PerformClick());
            Assert.Equal(60, Main.limitRAM);
            using (var settings = Settings())
            {
                Assert.Equal(60, settings.GetValue("limitRAMValue"));
            }
            // After a restart, only percent60 is checked, restored from the stored limitRAMValue.
            Reopen();
            string[] items = { "percent50", "percent60", "percent70", "percent80", "percent90", "percent100" };
            Assert.Equal(new[] { false, true, false, false, false, false }, Ui.Get(() => items.Select(i => Get<ToolStripMenuItem>(i).Checked).ToArray()));
        }

        [Fact]
        public void AutomaticClean_RunsQuietlyAtTheLimitAndNotWhenOff()
        {
            Open();

            // A limit one below the current usage makes the next check of the loop exceed it. The
            // automatic clean must then run without any notice.
            Main.limitRAM = (int)Main.percentOfUsedRAM - 1;
            Ui.WaitFor(() => StubLog().Contains("EmptyWorkingSet"), 5000);
            Assert.DoesNotContain(Notices(), n => n.StartsWith("ОЗУ очищена"));

            // 100 turns automatic cleaning off. The first sleep lets a clean already under way
            // finish; after that, the log length must stay the same for 2500 ms.
            Main.limitRAM = 100;
            Thread.Sleep(1500);
            int length = StubLog().Length;
            Thread.Sleep(2500);
            Assert.Equal(length, StubLog().Length);
        }
    }
}
