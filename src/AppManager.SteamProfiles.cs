/*
 * Finds the Steam accounts listed under the current user's registry and asks the Steam Web API for
 * each account's persona name and 64-bit id. The results go into the shared
 * Helpers.Main.profilesSteam list. The stored CurrentSteamProfile registry value picks one of
 * those ids, and comboBox1 shows the names with the stored one selected. The lookup runs only when
 * Steam is found and the internet check passes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace AppManager;

public partial class AppManager : Form
{
    /// <summary>
    /// Rebuilds the Steam profile list from the registry subkeys and fills comboBox1. On the first
    /// run, and on later runs until a profile has been stored, it also sets CurrentSteamProfile to
    /// the first profile found. A profile whose request gets no answer is skipped. Any exception
    /// ends the method without a message.
    /// </summary>
    private void CheckSteamUsers()
    {
        try {
            // The shared list is emptied first so each call rebuilds it instead of adding to an
            // earlier result.
            Helpers.Main.profilesSteam.Clear();
            if (!RegWork.Exist(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", true) || (string)RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", true) == "0") {
                // The value is written as "0" before the lookup. It stays "0" until a profile id
                // is stored below, so this branch runs again on the next call.
                RegWork.Create(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", "0", true);
                if (Helpers.Main.ExistApps(Helpers.Main.pSteam) && Helpers.Internet.IsOK()) {
                    // If the Users key is missing, the list stays empty. The selection step
                    // further down then throws on First, and the catch swallows it.
                    using var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Valve\Steam\Users");
                    if (key != null) {
                        var accountId = "";
                        var arrayProfiles = key.GetSubKeyNames();
                        for (int i = 0; i < arrayProfiles.Length; ++i) {
                            accountId = arrayProfiles[i];
                            // Each subkey name must parse as Int64. A name that does not parse
                            // throws and ends the whole method. Example: subkey "1" gives
                            // 76561197960265729.
                            long steamId64 = Convert.ToInt64(accountId) + Helpers.Main.defaultSteamID64;
                            string summaryJson = Helpers.Main.GetData(string.Format("http://api.steampowered.com/ISteamUser/GetPlayerSummaries/v0002/?key=YOUR_STEAM_API_KEY&steamids={0}", steamId64));
                            if (summaryJson == null)
                                continue;
                            var summary = new JavaScriptSerializer().Deserialize<dynamic>(summaryJson);
                            // Each entry pairs the persona name and the steamid string of the
                            // first player in the response. That steamid string is what later gets
                            // compared with the stored registry value.
                            Helpers.Main.profilesSteam.Add((summary["response"]["players"][0]["personaname"], summary["response"]["players"][0]["steamid"]));
                        }
                        // Indexing [0] on an empty list throws when no request got an answer,
                        // which ends the method and leaves the stored value at "0". The id is
                        // taken before de-duplication, but grouping keeps the first entry of the
                        // first group, so the stored id stays in the list.
                        RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", Helpers.Main.profilesSteam[0].steamid, true);
                        accountId = null;
                        arrayProfiles = null;
                        // Keeps one entry per persona name, the earliest in subkey order. With two
                        // accounts both named "Alex", only the first one's id remains selectable.
                        Helpers.Main.profilesSteam = Helpers.Main.profilesSteam.GroupBy(x => x.personaname).Select(x => x.First()).ToList();
                    }
                    // Names are added only to an empty combo box, so repeated calls do not
                    // duplicate them, though the list behind them is rebuilt each time.
                    if (comboBox1.Items.Count == 0) {
                        foreach (var p in Helpers.Main.profilesSteam)
                            comboBox1.Items.Add(p.personaname);
                        // First throws when no entry has the stored id, for example when that
                        // account's request failed or its name was dropped as a duplicate. The
                        // names are then already in the box, but no text is set.
                        comboBox1.Text = Helpers.Main.profilesSteam.Where(x => x.steamid == (string)RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", true)).First().personaname;
                    }
                }
            }
            else {
                // Same lookup as above, but the stored profile is kept rather than replaced with
                // the first one found.
                if (Helpers.Main.ExistApps(Helpers.Main.pSteam) && Helpers.Internet.IsOK()) {
                    using var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Valve\Steam\Users");
                    if (key != null) {
                        var accountId = "";
                        var arrayProfiles = key.GetSubKeyNames();
                        for (int i = 0; i < arrayProfiles.Length; ++i) {
                            accountId = arrayProfiles[i];
                            long steamId64 = Convert.ToInt64(accountId) + Helpers.Main.defaultSteamID64;
                            string summaryJson = Helpers.Main.GetData(string.Format("http://api.steampowered.com/ISteamUser/GetPlayerSummaries/v0002/?key=YOUR_STEAM_API_KEY&steamids={0}", steamId64));
                            if (summaryJson == null)
                                continue;
                            var summary = new JavaScriptSerializer().Deserialize<dynamic>(summaryJson);
                            Helpers.Main.profilesSteam.Add((summary["response"]["players"][0]["personaname"], summary["response"]["players"][0]["steamid"]));
                        }
                        accountId = null;
                        arrayProfiles = null;
                        Helpers.Main.profilesSteam = Helpers.Main.profilesSteam.GroupBy(x => x.personaname).Select(x => x.First()).ToList();
                    }
                    if (comboBox1.Items.Count == 0) {
                        foreach (var p in Helpers.Main.profilesSteam)
                            comboBox1.Items.Add(p.personaname);
                        // The selection comes from the registry value, so it shows a profile
                        // chosen earlier rather than the first subkey.
                        comboBox1.Text = Helpers.Main.profilesSteam.Where(x => x.steamid == (string)RegWork.GetOpen(RegWork.RegistryMode.CurrentUser, "CurrentSteamProfile", true)).First().personaname;
                    }
                }
            }
        }
        catch (Exception) { }
    }
}
