/*
 * Tests the update check and the About program window. WebData sets the version that the server
 * reports. Running CheckUpdater's static initializer again makes it read the server as on a new
 * start, so Start must write the data first and then open the window. Results are seen as notices,
 * as the downloaded newFile, as the rename command in StubLog and as the stored aboutNoty flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppManager.Forms;
using AppManager.Helpers;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>Updates and About</summary>
    public class UpdateTests : WindowTest
    {
        /// <summary>
        /// Shown for version 1.0.1; other versions are built from it with Replace.
        /// </summary>
        private const string Offer = "Доступна новая версия программы: 1.0.1\nНажмите сюда, чтобы обновить";
        private const string NoServer = "Не удалось подключиться к серверу обновлений. Вероятно, проблема на стороне сервера. Пожалуйста, повторите попытку позже";
        /// <summary>
        /// The download target. Tests that expect a download delete it first, so its presence
        /// proves a new download.
        /// </summary>
        private readonly string newFile = Path.Combine(AppContext.BaseDirectory, "AppManagerNew.exe");

        /// <summary>A new start of the program: CheckUpdater reads the server again</summary>
        private void Start(object version)
        {
            WebData(data => data["version"] = version);
            typeof(CheckUpdater).TypeInitializer.Invoke(null, null);
            Open();
        }

        public override void Dispose()
        {
            // The initializer may only run again after base.Dispose.
            base.Dispose();
            // The data file is back: later windows see the server's own version again.
            typeof(CheckUpdater).TypeInitializer.Invoke(null, null);
        }

        [Fact]
        public void NewerVersion_IsOfferedAndItsClickUpdates()
        {
            File.Delete(newFile);
            Start("1.0.1");

            WaitForNotice(Offer);
            // The Options window opens with the offer, so the test waits for it before clicking
            // the notice.
            Ui.WaitFor(() => Application.OpenForms["Options"] != null);

            // The offer notice is found by the text of its first control, and its OnClick is
            // invoked. This writes newFile, leads to the rename command in StubLog and sets
            // aboutNoty to "true".
            Ui.Run(() => Invoke(Application.OpenForms.OfType<Notyfication>().First(n => n.Controls[0].Text == Offer), "OnClick", EventArgs.Empty));
            Assert.StartsWith("Stand-in for a newer AppManager.exe", File.ReadAllText(newFile));
            Ui.WaitFor(() => StubLog().Contains("ren AppManagerNew.exe"));
            using (var settings = Settings())
            {
                Assert.Equal("true", settings.GetValue("aboutNoty"));
            }
        }

        [Fact]
        public void OnlyANewerVersion_IsOffered()
        {
            // Fewer digits than 1.0.0, and still newer.
            Start("1.1");
            // 1.1 has fewer parts than 1.0.0 yet is offered, so versions are compared part by
            // part, not as strings or by length.
            WaitForNotice(Offer.Replace("1.0.1", "1.1"));
            CloseWindows();

            Start("1.0.0");
            // An equal version gives neither the offer nor the server error.
            Assert.DoesNotContain(Notices(), n => n == Offer || n == NoServer);
            CloseWindows();

            Start(null);
            // A missing version counts as a failed server request.
            Assert.Contains(NoServer, Notices());
            Assert.DoesNotContain(Offer, Notices());
        }

        [Fact]
        public void AboutProgram_ShowsTheVersionAndChecks()
        {
            File.Delete(newFile);
            Start("1.0.0");
            // The server moves to 1.0.1 after the start, so About shows the running 1.0.0 while
            // its own check finds the newer one.
            WebData(data => data["version"] = "1.0.1");

            Ui.Run(() => Get<Button>("aboutProgram").PerformClick());
            Form about = Ui.Get(() => Application.OpenForms["AboutProgram"]);
            Assert.Contains(Ui.Get(() => about.Controls.Cast<Control>().Select(c => c.Text).ToList()), t => t == "Версия: 1.0.0");

            // Post is used rather than Run, because the click opens a modal message box that
            // blocks until it is answered. Setting its DialogResult to Yes closes it and starts
            // the download.
            Ui.Post(() => ((Button)about.Controls[2]).PerformClick());
            Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
            Ui.Run(() => Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "MessageBoxForm").DialogResult = DialogResult.Yes);
            Ui.WaitFor(() => File.Exists(newFile));
            // The check made from About also updates CheckUpdater.readVersion.
            Assert.Equal("1.0.1", CheckUpdater.readVersion);
        }
    }
}
