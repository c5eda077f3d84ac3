/*
 * These tests drive the main form and the autostart form through Harness, calling private handlers
 * on the UI thread and reading back control texts, log items and private fields. They check which
 * viewer process is started, how the form tracks that process's end, and how an autostart logon
 * succeeds, fails or finds no session. The "program" collection makes every test share one
 * ProgramFixture main form. Each test therefore sets the Settings.UserSettings values it relies
 * on, and Dispose puts the shared ones back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WELVINEX.Tests
{
    /// <summary>The viewer's Turn ON/OFF, and the autostart mode.</summary>
    [Collection("program")]
    public class ViewerAndAutostartTests : IDisposable
    {
        private readonly ProgramFixture program;

        public ViewerAndAutostartTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>
        /// xUnit disposes each test-class instance after its test. Restoring Mozaic, autostart off
        /// and no auto-load session, then saving, keeps one test's choices from reaching the next
        /// test through the shared settings.
        /// </summary>
        public void Dispose()
        {
            Settings.UserSettings.FlashStyle = "Mozaic";
            Settings.UserSettings.Autostart = false;
            Settings.UserSettings.AutoLoadSessionId = -1;
            Settings.Save();
        }

        private void ClickRunFlash()
        {
            // The click handler is invoked by reflection with a null sender. It runs on the UI
            // thread because it changes control texts.
            Harness.OnUi(program.Main, () => Harness.Call(program.Main, "buttonRunFlash_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void TurnOnStartsTheChosenViewerAndTurnOffOrItsEndResetsTheButton()
        {
            // The Frames style should make the click start imagination\frames.exe.
            Settings.UserSettings.FlashStyle = "Frames";
            ClickRunFlash();
            Process flash = Harness.Get<Process>(program.Main, "flash");
            Assert.Equal("imagination\\frames.exe", flash.StartInfo.FileName);
            Assert.False(flash.HasExited);
            Assert.Equal("Enabled", Harness.Text(program.Main, "labelClientInfo2Data"));
            Assert.Equal("Turn OFF", Harness.Text(program.Main, "buttonRunFlash"));

            // While the viewer is running, the same button acts as Turn OFF. The label and button
            // are only checked after the process has actually ended.
            ClickRunFlash();
            Harness.WaitFor(() => flash.HasExited, "the viewer to end");
            Assert.Equal("Disabled", Harness.Text(program.Main, "labelClientInfo2Data"));
            Assert.Equal("Turn ON", Harness.Text(program.Main, "buttonRunFlash"));

            // Turn the viewer on again. This time it is ended by killing it from outside rather
            // than through the button.
            ClickRunFlash();
            Assert.Equal("Enabled", Harness.Text(program.Main, "labelClientInfo2Data"));
            Process.GetProcessById(flash.Id).Kill();
            // Nothing clicked the button here, so the label can only flip once the form notices
            // the process end on its own. That is why it is polled instead of asserted at once.
            Harness.WaitFor(() => Harness.Text(program.Main, "labelClientInfo2Data") == "Disabled", "the viewer's end to be seen");
            Assert.Equal("Turn ON", Harness.Text(program.Main, "buttonRunFlash"));
        }

        [Fact]
        public void AMissingViewerIsLogged()
        {
            string viewer = Path.Combine(Harness.Dir, "imagination", "mozaic.exe");
            // Renaming the default viewer makes the start fail. The finally block restores it so
            // later tests can still launch it.
            File.Move(viewer, viewer + ".away");
            try
            {
                ClickRunFlash();
                Assert.Contains("ERR:  Flash could not be started  (class MAIN)", Harness.Items(program.Main, "listBoxLog"));
                Assert.Equal("Disabled", Harness.Text(program.Main, "labelClientInfo2Data"));
            }
            finally
            {
                File.Move(viewer + ".away", viewer);
            }
        }

        [Fact]
        public void EachStyleHasItsViewerAndItsFullScreenForm()
        {
            // An unrecognised style falls back to mozaic.exe. The full-screen form only prefixes
            // "f", so Frames maps to imagination\frames.exe and imagination\fframes.exe.
            var styles = new[] { "Frames", "Mozaic", "Media Fullscreen", "unknown" };
            var files = new[] { "frames.exe", "mozaic.exe", "fullscreen.exe", "mozaic.exe" };
            for (int i = 0; i < styles.Length; i++)
            {
                Settings.UserSettings.FlashStyle = styles[i];
                Assert.Equal("imagination\\" + files[i], Harness.Call(program.Main, "getFlashFileName", false));
                Assert.Equal("imagination\\f" + files[i], Harness.Call(program.Main, "getFlashFileName", true));
            }
        }

        [Fact]
        public void AutostartLogsOnStartsTheFullScreenViewerHidesAndReceives()
        {
            int port = Harness.FreePort();
            Form_Autostart fas;
            Form_Main main = Harness.StartAutostart(port, out fas);
            Settings.UserSettings.Autostart = true;
            Settings.UserSettings.StartInTray = true;
            Settings.UserSettings.AutostartFlash = true;
            Settings.UserSettings.AutoLoadSessionId = Harness.SessionIndex("local");

            // Calling the Shown handler directly starts the autostart path, as showing the form
            // would.
            Harness.OnUi(main, () => Harness.Call(main, "Form_Main_Shown", main, EventArgs.Empty));

            // The autostart form is disposed once the logon has finished. Only then is the viewer
            // field read.
            Harness.WaitFor(() => fas.IsDisposed, "the autostart logon");
            Process flash = Harness.Get<Process>(main, "flash");
            try
            {
                // With the default Mozaic style and AutostartFlash set, the full-screen viewer
                // fmozaic.exe is expected. StartInTray keeps the main form hidden.
                Assert.Equal("imagination\\fmozaic.exe", flash.StartInfo.FileName);
                Assert.False(flash.HasExited);
                Assert.False(Harness.OnUi(main, () => main.Visible));

                string photo = Harness.MakeMedia("auto.jpg", "-f lavfi -i testsrc=size=320x240 -frames:v 1");
                // A pushed photo must be accepted and then show up as a SENT entry, proving the
                // autostart session really receives uploads.
                Assert.Equal("ACCEPT", Harness.Push(port, photo, "Autostart"));
                Harness.WaitFor(() => Harness.Items(main, "listBoxReceivedS").Any(i => i.StartsWith("SENT: image/")), "the upload");
            }
            finally
            {
                flash.Kill();
            }
        }

        [Fact]
        public void AutostartReportsAFailedLogonAndCancelStopsTheRetries()
        {
            Form_Autostart fas;
            Form_Main main = Harness.StartAutostart(Harness.FreePort(), out fas);
            // This session points at a second free port where nothing listens, so every logon
            // attempt fails.
            Harness.AddSession("down", "demo", "demo1234", "http://127.0.0.1:" + Harness.FreePort());
            Settings.UserSettings.AutoLoadSessionId = Harness.SessionIndex("down");

            Harness.OnUi(main, () => Harness.Call(main, "AutostartConnection"));

            Assert.Equal(2, fas.Stage);
            Harness.WaitFor(() => Harness.Text(fas, "labelConn") == "Connection failed, retrying in 10 s", "the failed logon");
            // Cancel must clear TryLogOn. The logon thread may still be in its 10 s retry pause,
            // so it gets 15 to exit.
            Harness.OnUi(fas, () => Harness.Call(fas, "buttonCancel_Click", null, EventArgs.Empty));
            Assert.False(Harness.Get<Communication>(main, "conn").TryLogOn);
            var logon = Harness.Get<System.Threading.Thread>(Harness.Get<Communication>(main, "conn"), "logonThread");
            Harness.WaitFor(() => !logon.IsAlive, "the retries to stop", 15);
        }

        [Fact]
        public void AutostartWithoutASessionSaysSo()
        {
            Form_Autostart fas;
            Form_Main main = Harness.StartAutostart(Harness.FreePort(), out fas);
            // A value of -1 means no session is selected, so the autostart form shows an error
            // instead of trying to log on.
            Settings.UserSettings.AutoLoadSessionId = -1;

            Harness.OnUi(main, () => Harness.Call(main, "AutostartConnection"));

            Assert.Equal("No server session selected, check Autostart tab in settings", Harness.Text(fas, "labelError"));
        }
    }
}
