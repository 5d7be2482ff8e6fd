/*
 * Drives the Network panel of the main window through its own controls, reading private fields by
 * name with the WindowTest helpers and running every control action on the UI thread through
 * Ui.Run or Ui.Get. Each test first calls ShowNetwork. Results that arrive later, such as lookups,
 * notices and logged commands, are awaited with Ui.WaitFor or WaitForNotice rather than asserted
 * at once. Web data changed here is written back by WindowTest.Dispose after each test.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RoundBut;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>The Network panel</summary>
    public class NetworkTests : WindowTest
    {
        /// <summary>
        /// Open must come first: it assigns Form, which Get reads, and returns only after the
        /// fade-in, so the click below lands on a fully shown window.
        /// </summary>
        private void ShowNetwork()
        {
            Open();
            // roundedButton2 is the button whose click switches from the apps panel to the network
            // panel, as the first test checks.
            Ui.Run(() => Get<RoundedButton>("roundedButton2").PerformClick());
        }

        [Fact]
        public void OwnAddress_IsShownAndCopiedToTheLookup()
        {
            ShowNetwork();

            // Both visibilities are read in one Ui.Get, so they come from the same moment on the
            // UI thread.
            Assert.True(Ui.Get(() => Get<Panel>("panelNetwork").Visible && !Get<Panel>("panelApps").Visible));
            Assert.Equal("127.0.0.1", Ui.Get(() => Get<Label>("label3").Text));
            // OnClick is protected, so Invoke calls it by reflection to raise the label's Click as
            // a user would; the label's address must then appear in textBox2.
            Ui.Run(() => Invoke(Get<Label>("label3"), "OnClick", EventArgs.Empty));
            Assert.Equal("127.0.0.1", Ui.Get(() => Get<TextBox>("textBox2").Text));
        }

        [Fact]
        public void Lookup_ShowsTheAddressDataOrWhatWentWrong()
        {
            ShowNetwork();
            // The box is fetched once, but its properties are still read only inside Ui.Get or
            // Ui.Run, since the UI thread owns it.
            TextBox box = Get<TextBox>("textBox2");

            // Enter in the box starts the lookup, as button3 does.
            Ui.Run(() => { box.Text = "77.88.8.8"; Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Return)); });
            // The lookup ends on a worker thread, so the country label is polled until it changes,
            // and the other labels are read only after this wait.
            Ui.WaitFor(() => Get<Label>("label27").Text == "Russia");
            Assert.Equal("Moscow", Ui.Get(() => Get<Label>("label22").Text));
            Assert.Equal("Russian Ruble", Ui.Get(() => Get<Label>("label16").Text));
            Assert.Equal("Yandex LLC", Ui.Get(() => Get<Label>("label10").Text));
            Assert.Equal("GMT +3:00", Ui.Get(() => Get<Label>("label12").Text));
            // Waiting until the box is enabled again keeps the next lookup from starting before
            // this one has ended.
            Ui.WaitFor(() => box.Enabled);

            // The notice comes from the lookup's worker thread: it is shown on the main window's
            // thread and closes after its time.
            Ui.Run(() => { box.Text = "1.2.3"; Get<Button>("button3").PerformClick(); });
            WaitForNotice("Неверный формат");
            // InvokeRequired is false, when read on the UI thread, only for a form whose handle
            // that thread made, so this proves the notice was created there and not on the worker.
            Assert.False(Ui.Get(() => Application.OpenForms.OfType<Notyfication>().Single(n => n.Controls[0].Text == "Неверный формат").InvokeRequired));
            // The notice closes on its own timer, so the test waits for it to go instead of
            // closing it.
            Ui.WaitFor(() => !Application.OpenForms.OfType<Notyfication>().Any(n => n.Controls[0].Text == "Неверный формат"));

            // An address that the lookup does not know: the server answers an error.
            Ui.WaitFor(() => box.Enabled);
            Ui.Run(() => { box.Text = "10.9.8.7"; Get<Button>("button3").PerformClick(); });
            // Both the error text and the re-enabled box are required in one check, so label12,
            // read next, holds the final text.
            Ui.WaitFor(() => Get<Label>("label27").Text == "Данные не найдены" && box.Enabled);
            Assert.Equal("Данные не найдены", Ui.Get(() => Get<Label>("label12").Text));
        }

        [Fact]
        public void AddressBox_KeepsOnlyAddressCharactersAndLeavesTheBrowserLine()
        {
            ShowNetwork();

            // textBox2 gets a stray letter to check that its filter strips it; textBox1 receives
            // free text that must stay as typed.
            Ui.Run(() => { Get<TextBox>("textBox1").Text = "погода"; Get<TextBox>("textBox2").Text = "8.8a"; });
            Assert.Equal("8.8", Ui.Get(() => Get<TextBox>("textBox2").Text));
            Assert.Equal("погода", Ui.Get(() => Get<TextBox>("textBox1").Text));
        }

        [Fact]
        public void BrowserLine_CopiesClearsAndSearches()
        {
            ShowNetwork();
            TextBox line = Get<TextBox>("textBox1");

            Ui.Run(() => { line.Text = "погода в Москве"; Get<Button>("Copy").PerformClick(); });
            // Clipboard access needs an STA thread, and the thread that Ui starts is set to
            // ApartmentState.STA.
            Assert.Equal("погода в Москве", Ui.Get(() => Clipboard.GetText()));
            // The search hands its URL to the browser, which Mono cannot do.
            Assert.ThrowsAny<Win32Exception>(() => Ui.Run(() => Get<Button>("searchBr").PerformClick()));
            Ui.Run(() => Get<Button>("Clear").PerformClick());
            Assert.Equal("", Ui.Get(() => line.Text));
        }

        [Fact]
        public void InternetButton_TurnsTheConnectionAndTheLabelFollows()
        {
            ShowNetwork();

            Ui.Run(() => Get<Button>("turnInet").PerformClick());
            // StubLog returns only what was logged since this test began, so an earlier test's
            // release command cannot satisfy the wait.
            Ui.WaitFor(() => StubLog().Contains("cmd /c ipconfig /release"));
            WaitForNotice("Интернет: ВЫКЛ");

            // An empty online list makes the next connectivity check find no connection;
            // timer1_Tick is called directly so the check runs now instead of at the timer's next
            // interval.
            WebData(data => data["online"] = new object[0]);
            Call("timer1_Tick", null, EventArgs.Empty);
            Ui.WaitFor(() => Get<Label>("lbl_offline_mode").Visible);
            // With the offline label shown, the same button issues the renew command instead.
            Ui.Run(() => Get<Button>("turnInet").PerformClick());
            Ui.WaitFor(() => StubLog().Contains("cmd /c ipconfig /renew"));
            WaitForNotice("Интернет: ВКЛ");
        }
    }
}
