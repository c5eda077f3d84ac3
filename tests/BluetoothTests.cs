/*
 * Drives the running program through its main window. Each test writes a media or text file,
 * pushes it to the program's OBEX port under a sender name, checks the ACCEPT or DENY answer, then
 * polls the list boxes and the test server's stored files for the result. The program comes from a
 * shared fixture, so list contents carry over between tests and are read relative to what is
 * already there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace WELVINEX.Tests
{
    /// <summary>Files pushed over the stand-in Bluetooth radio: accepted, converted, glitched, uploaded, or refused.</summary>
    [Collection("program")]
    public class BluetoothTests
    {
        private readonly ProgramFixture program;

        public BluetoothTests(ProgramFixture program)
        {
            this.program = program;
        }

        private string[] Devices()
        {
            return Harness.Items(program.Main, "listBoxDevices");
        }

        /// <summary>
        /// Counts the matching entries first so that ones left by earlier tests don't count, then
        /// waits, with a limit of 90, until one more appears. It returns the newest such entry with
        /// its first six characters cut off, and the callers pass that to Server.Stored as the
        /// path.
        /// </summary>
        private string WaitForUpload(string type)
        {
            int before = Harness.Items(program.Main, "listBoxReceivedS").Count(i => i.EndsWith("." + type));
            Harness.WaitFor(() => Harness.Items(program.Main, "listBoxReceivedS").Count(i => i.EndsWith("." + type)) > before, "the upload of a " + type, 90);
            return Harness.Items(program.Main, "listBoxReceivedS").Last(i => i.EndsWith("." + type)).Substring(6);
        }

        /// <summary>
        /// For each type, the device list must show the pushed name with the nsa- prefix and the
        /// sender in brackets, and the copy under image/glitch/ must not be byte-identical to the
        /// upload.
        /// </summary>
        [Fact]
        public void PushedJpgAndGifAreGlitchedListedAndUploaded()
        {
            Assert.Equal("Found", Harness.Text(program.Main, "labelClientInfo1Data"));
            foreach (string type in new[] { "jpg", "gif" })
            {
                string file = Harness.MakeMedia("photo." + type, "-f lavfi -i testsrc=size=320x240 -frames:v 1");
                Assert.Equal("ACCEPT", Harness.Push(program.ObexPort, file, "Anna"));
                string sent = WaitForUpload(type);
                Assert.Contains("  nsa-photo." + type + " [Anna]", Devices());
                Harness.WaitFor(() => File.Exists(program.Server.Stored(sent.Replace("image/", "image/glitch/"))), "the glitch copy");
                Assert.NotEqual(File.ReadAllBytes(program.Server.Stored(sent)), File.ReadAllBytes(program.Server.Stored(sent.Replace("image/", "image/glitch/"))));
            }
        }

        [Fact]
        public void PushedPngBecomesAnEightHundredPixelJpeg()
        {
            // A 1600x1200 source must come back 800 wide and 600 high (1200 × 800 / 1600). Its
            // content must be JPEG, even though the entry still ends in .png.
            string file = Harness.MakeMedia("wide.png", "-f lavfi -i testsrc=size=1600x1200 -frames:v 1");
            Assert.Equal("ACCEPT", Harness.Push(program.ObexPort, file, "Anna"));
            string sent = WaitForUpload("png");
            using (Image thumb = Image.FromFile(program.Server.Stored(sent)))
            {
                Assert.Equal(800, thumb.Width);
                Assert.Equal(600, thumb.Height);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, thumb.RawFormat.Guid);
            }
        }

        [Fact]
        public void PushedVideoBecomesAGlitchedFlv()
        {
            // The clip must arrive as FLV, recognised by its first three bytes, be listed with
            // .flv appended, and leave no copy in the temp media folder.
            string file = Harness.MakeMedia("clip.3gp", "-f lavfi -i testsrc=size=176x144:rate=10 -f lavfi -i sine=sample_rate=8000 -t 2 -c:v mpeg4 -c:a aac -shortest");
            Assert.Equal("ACCEPT", Harness.Push(program.ObexPort, file, "Anna"));
            string sent = WaitForUpload("flv");
            Assert.Contains("  nsa-clip.3gp.flv [Anna]", Devices());
            Assert.Equal("FLV", new string(File.ReadAllBytes(program.Server.Stored(sent)).Take(3).Select(b => (char)b).ToArray()));
            Assert.False(File.Exists(Harness.Media("temp/nsa-clip.3gp")));
        }

        [Fact]
        public void UnknownOversizedAndUnfinishedPushesAreRefusedAndListed()
        {
            string text = Path.Combine(Path.GetTempPath(), "note.txt");
            File.WriteAllText(text, "hello");
            string photo = Harness.MakeMedia("cut.jpg", "-f lavfi -i testsrc=size=320x240 -frames:v 1");
            string clip = Path.Combine(Path.GetTempPath(), "long.mp4");
            File.WriteAllText(clip, "not sent");
            string broken = Path.Combine(Path.GetTempPath(), "broken.jpg");
            File.WriteAllText(broken, "no picture");

            // The text file is refused for its type, and the jpg and mp4 for the sizes announced
            // for them. The last two are accepted: one announces 100 bytes more than it sends, and
            // the other holds no picture.
            Assert.Equal("DENY", Harness.Push(program.ObexPort, text, "Anna"));
            Assert.Equal("DENY", Harness.Push(program.ObexPort, photo, "Anna", "3000001"));
            Assert.Equal("DENY", Harness.Push(program.ObexPort, clip, "Anna", "10000001"));
            Assert.Equal("ACCEPT", Harness.Push(program.ObexPort, photo, "Anna", (new System.IO.FileInfo(photo).Length + 100).ToString()));
            Assert.Equal("ACCEPT", Harness.Push(program.ObexPort, broken, "Anna"));

            // This is polled because the short push is known only once its body ends early.
            Harness.WaitFor(() => Devices().Contains("! nsa-cut.jpg (unfinished or currupted)"), "the unfinished push");
            Assert.Contains("? note.txt (unknown type)", Devices());
            Assert.Contains("? nsa-cut.jpg", Devices());
            Assert.Contains("? long.mp4", Devices());
            // A picture that can't be converted is listed as such, and not sent.
            Harness.WaitFor(() => Devices().Contains("? broken.jpg (unknown type)"), "the failed conversion");
        }

        [Fact]
        public void WorkersOutliveABadPushAndStartAgainWhenTheRadioComesBack()
        {
            var bt = Harness.Get<BlueTooth>(program.Main, "bt");
            // A lone newline splits into a single header field, so the push fails with Malformed
            // push header; no worker may end within 500 ms.
            using (var phone = new System.Net.Sockets.TcpClient("127.0.0.1", program.ObexPort))
                phone.GetStream().WriteByte((byte)'\n');
            Harness.WaitFor(() => Harness.Items(program.Main, "listBoxLog").Any(i => i.Contains("Malformed push header")), "the bad push");
            System.Threading.Thread[] workers = Harness.Get<System.Threading.Thread[]>(bt, "vlakna");
            Assert.All(workers, t => Assert.False(t.Join(500)));

            // The radio goes: the workers end. It comes back: new ones serve the pushes.
            Harness.OnUi(program.Main, () =>
            {
                Environment.SetEnvironmentVariable("OBEX_PORT", null);
                bt.KontrolaBT_Tick(null, EventArgs.Empty);
                Environment.SetEnvironmentVariable("OBEX_PORT", program.ObexPort.ToString());
            });
            // Each worker must have ended within 5 s of the tick that found no radio.
            Assert.All(workers, t => Assert.True(t.Join(5000)));
            // A second tick with the port back must report Found, and the DENY shows that a fresh
            // worker answers pushes.
            Harness.OnUi(program.Main, () => bt.KontrolaBT_Tick(null, EventArgs.Empty));
            Assert.Equal("Found", Harness.Text(program.Main, "labelClientInfo1Data"));
            string text = Path.Combine(Path.GetTempPath(), "note.txt");
            File.WriteAllText(text, "hello");
            Assert.Equal("DENY", Harness.Push(program.ObexPort, text, "Anna"));
        }

        [Fact]
        public void WithoutARadioTheDeviceIsReportedMissing()
        {
            // On the main window's UI thread, so its radio check can't see the variable unset.
            Harness.OnUi(program.Main, () =>
            {
                string port = Environment.GetEnvironmentVariable("OBEX_PORT");
                Environment.SetEnvironmentVariable("OBEX_PORT", null);
                // Start runs after the variable is restored, yet the device must still be missing
                // and the event must have fired with false, so the radio state seen at
                // construction is what decides.
                var bt = new BlueTooth();
                Environment.SetEnvironmentVariable("OBEX_PORT", port);
                bool? reported = null;
                bt.BTDeviceInfoChange += found => reported = found;
                bt.Start();
                Assert.False(bt.BtDeviceFound);
                Assert.False(reported);
            });
        }
    }
}
