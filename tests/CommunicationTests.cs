/*
 * Runs the program's server communication against a PHP gallery server that the shared
 * ProgramFixture starts and logs on to once, so every test here sees the same main window, session
 * and media folder under Harness.Dir. The first three tests read the results of that logon and of
 * its sync passes and uploads. They poll with Harness.WaitFor because that work happens on the
 * program's own threads. The last two build their own Communication objects: one for refused
 * logons, the other pointed at a server folder whose scripts answer with errors, to check the
 * single sync thread and the upload retries.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WELVINEX.Tests
{
    /// <summary>Server sessions against the stand-in gallery server: logon, sync, upload.</summary>
    [Collection("program")]
    public class CommunicationTests
    {
        /// <summary>
        /// Shared through the "program" collection, so settings rows, media files and list box
        /// lines left by one test are seen by the next; tests run one at a time under the assembly
        /// attribute in Harness.
        /// </summary>
        private readonly ProgramFixture program;

        public CommunicationTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void LoadingASessionLogsOnAndShowsServerAndStation()
        {
            // No wait is made: the test relies on the logon started by the fixture's
            // Session_Clicked call having already filled these labels.
            Assert.Equal("Connected", Harness.Text(program.Main, "labelConnected"));
            Assert.Equal("Gallery stand-in, localhost (ver 1.0)", Harness.Text(program.Main, "labelServerNameData"));
            Assert.Equal("Demo station, Street corner", Harness.Text(program.Main, "labelClientNameData"));
        }

        [Fact]
        public void SyncDownloadsTheGalleryAndWritesFlashXml()
        {
            // A pass counts as done once flash.xml exists and the glitch copy of the file the
            // fixture uploaded as the "other" login has reached the local media folder.
            Harness.WaitFor(() => File.Exists(Path.Combine(Harness.Dir, "flash.xml")) && File.Exists(Harness.Media("image/glitch/0000001.jpg")), "a sync pass");
            Assert.Contains("RECV: 0000001", Harness.Items(program.Main, "listBoxReceivedS"));
            Assert.Contains("RECV: glicher: 0000001", Harness.Items(program.Main, "listBoxReceivedS"));
            // Polling until the status starts with "Done, waiting" means the karma label is
            // checked only after the pass has finished.
            Harness.WaitFor(() => Harness.Text(program.Main, "labelServerLastSyncData").StartsWith("Done, waiting"), "the countdown");
            Assert.NotEqual("___", Harness.Text(program.Main, "labelKarma2"));

            var flash = new ServerResponse();
            flash.ReadXml(Path.Combine(Harness.Dir, "flash.xml"));
            Assert.Single(flash.FlashSettings.Rows);
            Assert.Equal("Demo station", flash.FlashSettings.Rows[0]["StationName"]);
            // The expected FrameColor is the fbg entry of the design chosen in the user settings,
            // so a test that changes DesignId changes this expected value.
            Assert.Equal(MyColor.designs[Settings.UserSettings.DesignId].fbg, flash.FlashSettings.Rows[0]["FrameColor"]);
            Assert.Empty(flash.ServerVariables.Rows);
            // The address that is not a media path and the file that could not be downloaded are dropped.
            var files = flash.File.Rows.Cast<ServerResponse.FileRow>().Select(r => r.Adress).ToList();
            Assert.Contains("0000001", files);
            Assert.DoesNotContain("7654321", files);
            Assert.DoesNotContain("not-a-media-path", files);
        }

        [Fact]
        public void ReceivedFileIsUploadedWithItsGlitchCopyAndMoved()
        {
            // ffmpeg renders one 320x240 frame of its testsrc pattern, giving a real JPEG; it goes
            // into both temp and temp/glitch because the upload sends the file together with its
            // glitch copy.
            string photo = Harness.MakeMedia("up.jpg", "-f lavfi -i testsrc=size=320x240 -frames:v 1");
            File.Copy(photo, Harness.Media("temp/up.jpg"), true);
            File.Copy(photo, Harness.Media("temp/glitch/up.jpg"), true);
            // Counting the SENT lines first lets the wait below tell this upload from earlier ones
            // in the shared program.
            int before = Harness.Items(program.Main, "listBoxReceivedS").Count(i => i.StartsWith("SENT: image/"));

            // BGSender is called on the main window's own Communication, taken by reflection, so
            // the outcome appears in that window's list box.
            Harness.Get<Communication>(program.Main, "conn").BGSender(new FileInfo("up.jpg", "jpg", "00:11:22:33:44:55", "Anna"));

            Harness.WaitFor(() => Harness.Items(program.Main, "listBoxReceivedS").Count(i => i.StartsWith("SENT: image/")) > before, "the upload");
            // Substring(6) drops the "SENT: " prefix, leaving a path that begins with image/,
            // which the next lines map to the server's upload folder and to the local media
            // folder.
            string sent = Harness.Items(program.Main, "listBoxReceivedS").Last(i => i.StartsWith("SENT: image/")).Substring(6);
            // The glitch copy is waited for on its own instead of being assumed present when the
            // SENT line appears.
            Harness.WaitFor(() => File.Exists(program.Server.Stored(sent.Replace("image/", "image/glitch/"))), "the glitch upload");
            Assert.True(File.Exists(program.Server.Stored(sent)));
            Assert.True(File.Exists(Harness.Media(sent)));
            Assert.True(File.Exists(Harness.Media(sent.Replace("image/", "image/glitch/"))));
            // The file leaving temp is what shows it was sent; the failing-server test below
            // checks that an unsent file stays.
            Assert.False(File.Exists(Harness.Media("temp/up.jpg")));
        }

        [Fact]
        public void LogOnRefusesWrongPasswordDeadAddressAndReplyThatIsNotXml()
        {
            // A fresh Communication on Harness.Dir, not the program's, so these refused logons
            // leave the main window's session untouched.
            var conn = new Communication(Harness.Dir);
            Assert.False(conn.LogOn("s", program.Server.Url, "demo", "wrong-password"));
            // FreePort hands back a port that was just released, so normally nothing listens there
            // and the connection fails.
            Assert.False(conn.LogOn("s", "http://127.0.0.1:" + Harness.FreePort(), "demo", "demo1234"));
            Directory.CreateDirectory(Path.Combine(program.Server.Root, "text"));
            // A LogOn.php that prints plain text makes the server return a body that is not XML;
            // LogOn has to report false for it and not throw.
            File.WriteAllText(Path.Combine(program.Server.Root, "text", "LogOn.php"), "Hello, this is no XML");
            Assert.False(conn.LogOn("s", program.Server.Url + "/text", "demo", "demo1234"));
        }

        [Fact]
        public void ServerFaultsKeepOneSyncThreadRunningAndTheUnsentFileInTemp()
        {
            // The faulty folder reuses the real LogOn.php through require, so logons succeed.
            // GetXML.php returns a file list with no server variables, and SaveFile.php appends
            // one x per call and answers 500.
            string faulty = Directory.CreateDirectory(Path.Combine(program.Server.Root, "faulty")).FullName;
            File.WriteAllText(Path.Combine(faulty, "LogOn.php"), "<?php require __DIR__ . '/../LogOn.php';");
            File.WriteAllText(Path.Combine(faulty, "GetXML.php"), "<?php echo '<ServerResponse><File><Adress>image/0000001.jpg</Adress></File></ServerResponse>';");
            File.WriteAllText(Path.Combine(faulty, "SaveFile.php"), "<?php file_put_contents(__DIR__ . '/attempts', 'x', FILE_APPEND); http_response_code(500);");
            string url = program.Server.Url + "/faulty", attempts = Path.Combine(faulty, "attempts");
            // A separate client folder under the temp directory keeps the unsent file out of the
            // program's shared media folder.
            string dir = Path.Combine(Path.GetTempPath(), "nsa-client-" + Guid.NewGuid().ToString("N"));
            string kept = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "media", "temp")).FullName, "kept.jpg");
            var conn = new Communication(dir);
            var states = new System.Collections.Concurrent.ConcurrentQueue<int>();
            // Both events get handlers before the first logon. The values raised through XMLSync
            // are collected in a thread-safe queue, because they come from the sync thread.
            conn.ReportServerStatics += delegate { };
            conn.XMLSync += states.Enqueue;

            // A failed logon between two that succeed leaves the one sync thread.
            Assert.True(conn.LogOn("s", url, "demo", "demo1234"));
            // The thread is read after the first logon so that Assert.Same can show the later
            // logons reuse it and do not start another.
            var sync = Harness.Get<System.Threading.Thread>(conn, "syncThread");
            Assert.False(conn.LogOn("s", url, "demo", "wrong-password"));
            Assert.True(conn.LogOn("s", url, "demo", "demo1234"));
            Assert.Same(sync, Harness.Get<System.Threading.Thread>(conn, "syncThread"));
            // A list without server variables is a failed fetch, and the sync goes on.
            Harness.WaitFor(() => states.Contains(-2), "a failed fetch");
            // The thread still being alive after the failed fetch shows the error did not end the
            // sync loop.
            Assert.True(sync.IsAlive);

            // Every attempt of an upload that meets a server error is made, and the file stays.
            File.WriteAllText(kept, "photo");
            conn.BGSender(new FileInfo("kept.jpg", "jpg", "00:11:22:33:44:55", "Anna"));
            // Each x is one call to SaveFile.php, so exactly "xxxxx" means five attempts; because
            // the wait needs that exact text, a sixth attempt before a poll could make it time
            // out.
            Harness.WaitFor(() => File.Exists(attempts) && File.ReadAllText(attempts) == "xxxxx", "five upload attempts");
            Assert.True(File.Exists(kept));
        }
    }
}
