using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>Jobs 11 and 12: Steam profiles and library</summary>
    public class SteamTests : Job
    {
        public SteamTests()
        {
            // What the Steam client writes: two accounts and three apps, one without its name.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Valve", false);
            Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam\Users\22202").Dispose();
            Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam\Users\22203").Dispose();
            App("220", "Half-Life 2", 1);
            App("10", null, 1);
            App("620", "Portal 2", 0);
            using (var settings = Settings())
            {
                settings.SetValue("pSteam", Launcher("Steam", "steam.exe"));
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
                key.SetValue("Installed", installed);
            }
        }

        [Fact]
        public void Profiles_AreListedAndTheChosenOneIsStored()
        {
            Open();
            ComboBox profiles = Get<ComboBox>("comboBox1");

            Ui.WaitFor(() => profiles.Items.Count == 2);
            Assert.Equal(new[] { "Player One", "Player Two" }, Ui.Get(() => profiles.Items.Cast<string>().ToArray()));
            Assert.Equal("Player One", Ui.Get(() => profiles.Text));
            using (var settings = Settings())
            {
                Assert.Equal("76561197960287930", settings.GetValue("CurrentSteamProfile"));
            }

            Ui.Run(() => profiles.SelectedIndex = 1);
            using (var settings = Settings())
            {
                Assert.Equal("76561197960287931", settings.GetValue("CurrentSteamProfile"));
            }
        }

        [Fact]
        public void Library_ListsInstalledGamesFirstEachByName()
        {
            Open();
            Ui.WaitFor(() => Get<ComboBox>("comboBox1").Items.Count == 2);

            for (int i = 0; i < 2; i++)
            {
                // The second time, after a click elsewhere closed it, the same list is built again.
                Click(Get<PictureBox>("SteamS"), MouseButtons.Middle);
                Ui.WaitFor(() => Form.Controls.OfType<Panel>().Any(p => p.Name == "panelSteamGames"));
                Panel games = Ui.Get(() => Form.Controls.OfType<Panel>().Single(p => p.Name == "panelSteamGames"));
                var labels = Ui.Get(() => games.Controls.OfType<Label>().Select(l => l.Text).ToList());
                Assert.Equal("Выбранный аккаунт Steam: Player One\nКоличество доступных игр: 3", labels.Last());
                Assert.Equal(new[] { "Counter-Strike", "Half-Life 2", "Portal 2" }, labels.Take(3));
                Assert.Equal(new[] { "Запустить", "Запустить", "Установить" }, Ui.Get(() => games.Controls.OfType<Button>().Select(b => b.Text).ToArray()));
                Click(Form, MouseButtons.Left);
                Assert.False(Ui.Get(() => Form.Controls.OfType<Panel>().Any(p => p.Name == "panelSteamGames")));
            }
        }
    }
}
