/*
 * Checks how the main window lists Steam accounts and games from the Steam keys under HKCU. Before
 * each test the constructor rebuilds Software\Valve with two user keys and three app keys, points
 * pSteam at a launcher copy and removes the stored profile, so every test starts from the same
 * state. Profile lookups go over the web; one test makes the lookup fail for a single account by
 * swapping WebRequest.DefaultWebProxy, and restores it in finally.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>Steam profiles and library</summary>
    public class SteamTests : WindowTest
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this setup runs before every one.
        /// </summary>
        public SteamTests()
        {
            // What the Steam client writes: two accounts and three apps, one without its name.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Valve", false);
            // Each key name is an account number; the expected ids are 76561197960265728, the base
            // of 64-bit Steam ids, plus that number: 22202 gives 76561197960287930 and 22203 gives
            // 76561197960287931.
            Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam\Users\22202").Dispose();
            Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam\Users\22203").Dispose();
            App("220", "Half-Life 2", 1);
            // App 10 has no Name value, yet the library test expects Counter-Strike among the
            // names, so its name is not read from this key.
            App("10", null, 1);
            App("620", "Portal 2", 0);
            using (var settings = Settings())
            {
                settings.SetValue("pSteam", Launcher("Steam", "steam.exe"));
                // With no stored profile, the start picks one itself, and the first test expects
                // it to pick the first account.
                settings.DeleteValue("CurrentSteamProfile", false);
            }
        }

        private static void App(string id, string name, int installed)
        {
            using (var key = Registry.CurrentUser.CreateSubKey($@"Software\Valve\Steam\Apps\{id}"))
            {
                if (name != null)
                {
                    key.SetValue("Name", name);
                }
                // Installed is written as an int; 1 marks an installed game and 0 one that is not,
                // matching the library test's buttons.
                key.SetValue("Installed", installed);
            }
        }

        [Fact]
        public void Profiles_AreListedAndTheChosenOneIsStored()
        {
            Open();
            ComboBox profiles = Get<ComboBox>("comboBox1");

            // Profiles fill in after Open returns, so the count is awaited before the names are
            // read.
            Ui.WaitFor(() => profiles.Items.Count == 2);
            Assert.Equal(new[] { "Player One", "Player Two" }, Ui.Get(() => profiles.Items.Cast<string>().ToArray()));
            Assert.Equal("Player One", Ui.Get(() => profiles.Text));
            using (var settings = Settings())
            {
                Assert.Equal("76561197960287930", settings.GetValue("CurrentSteamProfile"));
            }

            // Setting SelectedIndex on the UI thread fires the change handler, which must store
            // the second id by the time Ui.Run returns.
            Ui.Run(() => profiles.SelectedIndex = 1);
            using (var settings = Settings())
            {
                Assert.Equal("76561197960287931", settings.GetValue("CurrentSteamProfile"));
            }
        }

        /// <summary>Sends the request for one account to a closed port, as a failed request</summary>
        private class FailingFor : IWebProxy
        {
            /// <summary>
            /// The default proxy taken at construction still serves every other request.
            /// </summary>
            private readonly IWebProxy web = WebRequest.DefaultWebProxy;
            private readonly string steamid;

            public FailingFor(string steamid)
            {
                this.steamid = steamid;
            }

            public ICredentials Credentials { get; set; }

            /// <summary>
            /// Matching looks only at the query string, so the account id must appear there for
            /// that request to fail.
            /// </summary>
            public Uri GetProxy(Uri uri) => uri.Query.Contains(steamid) ? new Uri("http://127.0.0.1:9") : web.GetProxy(uri);

            public bool IsBypassed(Uri uri) => web.IsBypassed(uri);
        }

        [Fact]
        public void Profiles_ComeAfterAnOfflineStartAndAFailedRequest()
        {
            // With no online hosts at the first start, no profiles are fetched and the box stays
            // empty.
            WebData(data => data["online"] = new string[0]);
            Open();
            Assert.Equal(0, Ui.Get(() => Get<ComboBox>("comboBox1").Items.Count));

            // Online again, but with the first account's request failing: each of the two starts
            // must show only the second account and store its id.
            WebData(data => data["online"] = new[] { "www.google.com" });
            IWebProxy web = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new FailingFor("76561197960287930");
            try
            {
                // The start after the offline one looks the profiles up; the next one refreshes them.
                for (int start = 0; start < 2; start++)
                {
                    Reopen();
                    ComboBox profiles = Get<ComboBox>("comboBox1");
                    // Up to 30 s is allowed, since the list settles only after the web requests,
                    // the failing one included, have ended.
                    Ui.WaitFor(() => profiles.Items.Count == 1, 30000);
                    Assert.Equal("Player Two", Ui.Get(() => profiles.Text));
                    using (var settings = Settings())
                    {
                        Assert.Equal("76561197960287931", settings.GetValue("CurrentSteamProfile"));
                    }
                }
            }
            finally
            {
                // DefaultWebProxy is shared by the whole process, so it is restored even when an
                // assertion fails.
                WebRequest.DefaultWebProxy = web;
            }
        }

        [Fact]
        public void Library_ListsInstalledGamesFirstEachByName()
        {
            Open();
            // The panel's heading names the selected account, so the profiles are awaited first.
            Ui.WaitFor(() => Get<ComboBox>("comboBox1").Items.Count == 2);

            for (int i = 0; i < 2; i++)
            {
                // The second time, after a click elsewhere closed it, the same list is built again.
                Click(Get<PictureBox>("SteamS"), MouseButtons.Middle);
                Ui.WaitFor(() => Form.Controls.OfType<Panel>().Any(p => p.Name == "panelSteamGames"));
                Panel games = Ui.Get(() => Form.Controls.OfType<Panel>().Single(p => p.Name == "panelSteamGames"));
                var labels = Ui.Get(() => games.Controls.OfType<Label>().Select(l => l.Text).ToList());
                // The last label is the heading: the chosen account and 3, the count of all apps,
                // installed or not.
                Assert.Equal("Выбранный аккаунт Steam: Player One\nКоличество доступных игр: 3", labels.Last());
                Assert.Equal(new[] { "Counter-Strike", "Half-Life 2", "Portal 2" }, labels.Take(3));
                // The two installed games share one caption, and the uninstalled Portal 2 gets a
                // different one.
                Assert.Equal(new[] { "Запустить", "Запустить", "Установить" }, Ui.Get(() => games.Controls.OfType<Button>().Select(b => b.Text).ToArray()));
                // A left click on the form closes the panel and removes it from Form.Controls.
                Click(Form, MouseButtons.Left);
                Assert.False(Ui.Get(() => Form.Controls.OfType<Panel>().Any(p => p.Name == "panelSteamGames")));
            }
        }
    }
}
