/*
 * Shared setup for the tests. The static constructor resets the program folder before any test
 * runs, and reflection helpers reach private fields and handlers by name. Reads of controls are
 * marshalled to the form's UI thread, and forms run on their own STA thread with a message loop.
 * GalleryServer copies the server scripts to a temporary root and serves them with php -S.
 * ProgramFixture, shared by the "program" collection, seeds that server, starts the main window
 * and logs on through the "local" session.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELVINEX.Tests
{
    /// <summary>
    /// What the tests share: the program folder (the test output, where the build put glitch/, the
    /// shims and imagination/), reflection on the program's private members, forms on a UI thread.
    /// </summary>
    static class Harness
    {
        /// <summary>
        /// Removes a trailing '/' from the base directory, so the folder is combined and compared
        /// without it.
        /// </summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        /// <summary>
        /// Four levels up from the output folder, then stubs: the server scripts and the push
        /// script are read from there.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(Dir, "..", "..", "..", "..", "stubs"));
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs before the first use of Harness. It removes the media folder and flash.xml from an
        /// earlier run and recreates image, video and temp, each with a glitch subfolder. It then
        /// points Settings at settings.xml in Dir and deletes that file, so no earlier settings are
        /// read.
        /// </summary>
        static Harness()
        {
            if (Directory.Exists(Path.Combine(Dir, "media")))
                Directory.Delete(Path.Combine(Dir, "media"), true);
            // File.Delete does nothing when the file is missing, so it needs no existence check,
            // unlike the folder above.
            File.Delete(Path.Combine(Dir, "flash.xml"));
            foreach (string kind in new[] { "image", "video", "temp" })
                Directory.CreateDirectory(Path.Combine(Dir, "media", kind, "glitch"));
            Environment.CurrentDirectory = Dir;
            Settings.Filename = Path.Combine(Dir, "settings.xml");
            File.Delete(Settings.Filename);
        }

        public static string Media(string path)
        {
            return Path.Combine(Dir, "media", path);
        }

        /// <summary>
        /// Only non-public instance fields are searched. A misspelled name makes GetField return
        /// null, so the test fails with a NullReferenceException rather than an assertion.
        /// </summary>
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Private).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, Private).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Private).Invoke(o, args);
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control's handle and waits
        /// for it, so tests on the xUnit thread never touch controls across threads.
        /// </summary>
        public static T OnUi<T>(Control c, Func<T> f)
        {
            return (T)c.Invoke(f);
        }

        public static void OnUi(Control c, Action a)
        {
            c.Invoke(a);
        }

        public static string[] Items(Form form, string listBox)
        {
            // Items are turned into text on the UI thread, giving a snapshot that later list
            // changes cannot alter.
            return OnUi(form, () => Get<ListBox>(form, listBox).Items.Cast<object>().Select(i => i.ToString()).ToArray());
        }

        public static string Text(Form form, string control)
        {
            return OnUi(form, () =>
            {
                object c = form.GetType().GetField(control, Private).GetValue(form);
                // Text is read through reflection, so any control type with a Text property works.
                return (string)c.GetType().GetProperty("Text").GetValue(c);
            });
        }

        /// <summary>
        /// The condition is checked before each sleep, so one that already holds returns at once;
        /// the assert fails only once a check is still false after the limit.
        /// </summary>
        public static void WaitFor(Func<bool> condition, string what, int seconds = 40)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "Timed out waiting for " + what);
                Thread.Sleep(200);
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port. The listener is stopped before returning,
            // so another process could take the port before the caller binds it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string Run(string program, string args, string env = null, string value = null)
        {
            // Standard error is read asynchronously and discarded while standard output is read to
            // the end, so neither full pipe can stall the child.
            var info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            if (env != null) info.EnvironmentVariables[env] = value;
            using (Process p = Process.Start(info))
            {
                p.BeginErrorReadLine();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>Makes a media file with ffmpeg from its test sources.</summary>
        public static string MakeMedia(string name, string input)
        {
            // Output goes to the temp folder as nsa-<name>; -y overwrites a file left by an
            // earlier run, and the input arguments reach ffmpeg as given.
            string path = Path.Combine(Path.GetTempPath(), "nsa-" + name);
            Run("ffmpeg", "-loglevel error -y " + input + " \"" + path + "\"");
            return path;
        }

        /// <summary>Pushes a file as a phone would, through the Bluetooth stand-in's push script.</summary>
        public static string Push(int port, string file, string sender, string announcedSize = "")
        {
            // The port reaches the push script through the OBEX_PORT environment variable;
            // announcedSize, empty by default, is the last argument after the fixed device
            // address.
            return Run("php", "\"" + Path.Combine(Stubs, "obex-push.php") + "\" \"" + file + "\" \"" + sender + "\" 00:11:22:33:44:55 " + announcedSize, "OBEX_PORT", port.ToString());
        }

        /// <summary>A form on its own UI thread with a message loop, as the program runs it.</summary>
        public static T StartForm<T>(Func<T> create) where T : Form
        {
            // form is assigned on the new thread; the event makes the caller wait until create has
            // returned before it reads form.
            T form = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                form = create();
                ready.Set();
                // Application.Run without a form keeps the loop alive for the thread's lifetime,
                // so the Invoke calls from tests are processed even with no window open.
                Application.Run();
            });
            // Windows Forms needs a single-threaded apartment; IsBackground lets the test host
            // exit while this loop still runs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return form;
        }

        /// <summary>
        /// Form_Main with the Bluetooth radio on the given port (0: none). The program makes its own
        /// folder the working directory; here that would be the test host's, so it is pointed at Dir.
        /// </summary>
        public static Form_Main StartMain(int obexPort)
        {
            // 0 clears OBEX_PORT so no radio port is given; the variable is set before the form is
            // created.
            Environment.SetEnvironmentVariable("OBEX_PORT", obexPort == 0 ? null : obexPort.ToString());
            Logging.Filename = Path.Combine(Dir, "logger.log");
            Form_Main form = StartForm(() => new Form_Main());
            // Each path the form holds (its appPath, the Communication's clientAddress and the
            // cleaner's Path) is overwritten after construction, so downloads, uploads and
            // cleaning all work under Dir.
            Environment.CurrentDirectory = Dir;
            Set(form, "appPath", Dir);
            Set(Get<Communication>(form, "conn"), "clientAddress", Dir);
            Set(Get<object>(form, "clean"), "Path", Dir);
            return form;
        }

        /// <summary>Form_Main in autostart mode, as its constructor sets it up for -autostart.</summary>
        public static Form_Main StartAutostart(int obexPort, out Form_Autostart fas)
        {
            Form_Main form = StartMain(obexPort);
            fas = OnUi(form, () =>
            {
                var window = new Form_Autostart();
                // CreateDelegate binds the event to the form's private fas_Cancel by name; a
                // signature that does not match CancelEventHandler makes this throw.
                window.Cancel += (Form_Autostart.CancelEventHandler)Delegate.CreateDelegate(typeof(Form_Autostart.CancelEventHandler), form, "fas_Cancel");
                Set(form, "autostart", true);
                Set(form, "fas", window);
                window.Show();
                window.BoldStage(1);
                return window;
            });
            return form;
        }

        public static void AddSession(string name, string user, string password, string address)
        {
            // The password is stored encrypted with CryptorEngine, which the sessions test later
            // decrypts. Save writes the file, so a later Settings.Init still sees the row.
            Settings.ServerSessions.AddServerSessionsRow(name, user, CryptorEngine.Encrypt(password, true), address);
            Settings.Save();
        }

        public static int SessionIndex(string name)
        {
            // Returns the position in table order, -1 when no session has that name; with
            // duplicate names the first one wins.
            var rows = Settings.ServerSessions.Rows.Cast<xmlSettings.ServerSessionsRow>().ToList();
            return rows.FindIndex(r => r.Name == name);
        }

        /// <summary>Answers the next message box on the form's UI thread with its default button.</summary>
        public static void AnswerMessageBoxes(Form owner)
        {
            OnUi(owner, () =>
            {
                // The Windows Forms timer is created on the UI thread, so its ticks run there,
                // including inside a modal message box's loop. It keeps running after this call,
                // so every later message box form with an AcceptButton is answered too.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because a click can close a form and change the
                    // collection during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open.GetType().Name == "MessageBoxForm" && open.AcceptButton != null)
                            open.AcceptButton.PerformClick();
                };
                timer.Start();
            });
        }
    }

    /// <summary>The stand-in gallery server, copied to a temporary folder and served by php -S on a free port.</summary>
    public class GalleryServer : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each server's files apart from those of other runs.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "nsa-gallery-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        private readonly Process php;

        public GalleryServer()
        {
            Directory.CreateDirectory(Root);
            foreach (string file in Directory.GetFiles(Path.Combine(Harness.Stubs, "server")))
                File.Copy(file, Path.Combine(Root, Path.GetFileName(file)));
            // Adds the second login that ProgramFixture uploads with, appended to the copied
            // users.txt.
            File.AppendAllText(Path.Combine(Root, "users.txt"), "other:other1234:Other station:Elsewhere\n");
            int port = Harness.FreePort();
            Url = "http://127.0.0.1:" + port;
            // -t makes Root the document root, so a script path in the URL names a file in Root;
            // both output streams are drained asynchronously.
            php = Process.Start(new ProcessStartInfo("php", "-S 127.0.0.1:" + port + " -t \"" + Root + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            php.BeginErrorReadLine();
            php.BeginOutputReadLine();
            // The constructor returns only once a TCP connection to the port succeeds, since php
            // -S may not listen at once.
            Harness.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, "the gallery server");
        }

        public string Upload(string login, string password, string file, string type, string script = "SaveFile.php")
        {
            // WebClient.UploadFile posts the file as multipart form data. The login, password and
            // type go into the query string as given, and the reply body is decoded as ASCII.
            using (var client = new WebClient())
                return System.Text.Encoding.ASCII.GetString(client.UploadFile(Url + "/" + script + "?login=" + login + "&password=" + password + "&type=" + type, file));
        }

        public string Stored(string path)
        {
            // Uploaded files are expected under upload/ in Root, at the path the server returned.
            return Path.Combine(Root, "upload", path);
        }

        public void Dispose()
        {
            php.Kill();
        }
    }

    /// <summary>The program as a user runs it: the main window, logged on to the stand-in server, the radio on.</summary>
    public class ProgramFixture : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the server is listening and the
        /// radio port is chosen before any seeding.
        /// </summary>
        public readonly GalleryServer Server = new GalleryServer();
        public readonly int ObexPort = Harness.FreePort();
        public readonly Form_Main Main;

        public ProgramFixture()
        {
            // Another station's upload, with its glitch copy, waits on the server.
            string photo = Harness.MakeMedia("other.jpg", "-f lavfi -i testsrc=size=320x240 -frames:v 1");
            // This first upload has to be stored as image/0000001.jpg; the sync test looks for
            // that name.
            Assert.Equal("image/0000001.jpg", Server.Upload("other", "other1234", photo, "jpg"));
            string glitch = Path.Combine(Path.GetTempPath(), "0000001.jpg");
            // The copy is given the stored file's name before it goes to SaveGlitch.php, which is
            // expected to answer "1".
            File.Copy(photo, glitch, true);
            Assert.Equal("1", Server.Upload("other", "other1234", glitch, "jpg", "SaveGlitch.php"));
            // A listed address that is not a media path, and a listed file that can't be downloaded.
            File.AppendAllText(Server.Stored("uploads.txt"), "not-a-media-path\tother\nimage/7654321.jpg\tother\n");

            // The main window starts only after the server data is in place, and the logon below
            // follows it.
            Main = Harness.StartMain(ObexPort);
            Harness.AddSession("local", "demo", "demo1234", Server.Url);
            // The handler runs on the UI thread; the menu item's text "local" names the session
            // added just above.
            Harness.OnUi(Main, () => Harness.Call(Main, "Session_Clicked", new ToolStripMenuItem("local"), EventArgs.Empty));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// Every class marked [Collection("program")] gets this one ProgramFixture, created once and
    /// disposed after the last of them.
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
