/*
 * Drives the settings dialog, the cleaner and the log through private controls and handlers, run
 * on the main window's UI thread with the shared ProgramFixture. A helper builds a Form_Settings
 * there with empty handlers for its update events, another runs actions on that thread, and
 * SaveSession fills the session fields, clicks save and reports whether a row was added. Settings
 * and Logging are static, so tests that change a value, a file name or an environment variable put
 * it back in finally. Session rows they add stay for later tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WELVINEX.Tests
{
    /// <summary>Settings and saved sessions, the Startup shortcut, the Cleaner and the log.</summary>
    [Collection("program")]
    public class SettingsAndLogTests
    {
        private readonly ProgramFixture program;

        public SettingsAndLogTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>
        /// The dialog is created on the UI thread but never shown; handlers are attached so its
        /// update events have subscribers.
        /// </summary>
        private Form_Settings OpenSettings()
        {
            return Harness.OnUi(program.Main, () =>
            {
                var fs = new Form_Settings();
                fs.SessionMenuUpdated += () => { };
                fs.FlashSettingsUpdated += () => { };
                return fs;
            });
        }

        private void Do(Form_Settings fs, Action<Form_Settings> action)
        {
            Harness.OnUi(program.Main, () => action(fs));
        }

        private static T Control<T>(Form_Settings fs, string name)
        {
            return Harness.Get<T>(fs, name);
        }

        /// <summary>
        /// Success means only that a row was added, so saving an edit of an existing session
        /// returns false even when the save works; the end of the sessions test relies on this.
        /// </summary>
        private bool SaveSession(Form_Settings fs, string name, string user, string password)
        {
            int rows = Settings.ServerSessions.Rows.Count;
            Do(fs, f =>
            {
                Control<TextBox>(f, "textBoxSessionName").Text = name;
                Control<TextBox>(f, "textBoxSessionUsername").Text = user;
                Control<TextBox>(f, "textBoxSessionPassword").Text = password;
                Harness.Call(f, "buttonSessionSave_Click", null, EventArgs.Empty);
            });
            return Settings.ServerSessions.Rows.Count > rows;
        }

        private static string Error(Form_Settings fs, string field)
        {
            // An empty string from GetError means no error is shown on that control.
            return Control<ErrorProvider>(fs, "error").GetError(Control<Control>(fs, field));
        }

        [Fact]
        public void FirstStartRestoresAndSavesTheDefaults()
        {
            // The shared file name is kept and restored in finally, with Init rerun, so later
            // tests read settings.xml in Dir again.
            string file = Settings.Filename;
            Settings.Filename = Path.Combine(Path.GetTempPath(), "nsa-settings-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // On a missing file Init returns false and the file then exists with the defaults,
                // so the second Init returns true.
                Assert.False(Settings.Init());
                Assert.True(File.Exists(Settings.Filename));
                Assert.Equal(Settings.Default_FlashStyle, Settings.UserSettings.FlashStyle);
                Assert.True(Settings.Init());
            }
            finally
            {
                Settings.Filename = file;
                Settings.Init();
            }
        }

        [Fact]
        public void CleanerDeletesMediaOlderThanTwoDaysAndKeepsNewer()
        {
            // Each of image, video and temp gets a three-day-old, a new and a 47-hour-old file;
            // only the three-day-old file is past two days.
            foreach (string kind in new[] { "image", "video", "temp" })
            {
                File.WriteAllText(Harness.Media(kind + "/old.jpg"), "old");
                File.SetLastWriteTime(Harness.Media(kind + "/old.jpg"), DateTime.Now.AddDays(-3));
                File.WriteAllText(Harness.Media(kind + "/new.jpg"), "new");
                File.WriteAllText(Harness.Media(kind + "/day.jpg"), "47 hours old");
                File.SetLastWriteTime(Harness.Media(kind + "/day.jpg"), DateTime.Now.AddHours(-47));
            }

            // The cast makes null the single argument in Call's params array; a bare null would be
            // taken as the array itself.
            Harness.Call(new Cleaner(Harness.Dir), "CleaningMate", (object)null);

            foreach (string kind in new[] { "image", "video", "temp" })
            {
                Assert.False(File.Exists(Harness.Media(kind + "/old.jpg")));
                Assert.True(File.Exists(Harness.Media(kind + "/new.jpg")));
                Assert.True(File.Exists(Harness.Media(kind + "/day.jpg")));
                // The kept files are removed after the checks so they do not linger in the shared
                // media folder.
                File.Delete(Harness.Media(kind + "/new.jpg"));
                File.Delete(Harness.Media(kind + "/day.jpg"));
            }
        }

        [Fact]
        public void SessionsAreValidatedSavedAndUpdated()
        {
            Form_Settings fs = OpenSettings();

            // "abc" is refused as a password and an empty name is refused, each marked through the
            // ErrorProvider on its box.
            Assert.False(SaveSession(fs, "alpha", "anna", "abc"));
            Assert.NotEqual("", Error(fs, "textBoxSessionPassword"));
            Assert.False(SaveSession(fs, "", "anna", "pass1234"));
            Assert.NotEqual("", Error(fs, "textBoxSessionName"));

            Assert.True(SaveSession(fs, "alpha", "anna", "pass1234"));
            var row = (xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[Harness.SessionIndex("alpha")];
            Assert.Equal("pass1234", CryptorEngine.Decrypt(row.Pass, true));
            // The list shows the name with the address in parentheses; the address is the one the
            // dialog's address box holds, not the URL of the fixture's server.
            Assert.Contains("alpha (http://media-gallery.example/server)", Control<ListBox>(fs, "listBoxSession").Items.Cast<string>());
            Assert.Contains("alpha", Control<ComboBox>(fs, "comboBoxAutostart").Items.Cast<string>());
            // The address box is read-only: a later session is saved with the address it still shows.
            Assert.True(SaveSession(fs, "beta", "anna", "pass1234"));
            Assert.Equal(row.Address, ((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[Harness.SessionIndex("beta")]).Address);
            Assert.Contains("beta (http://media-gallery.example/server)", Control<ListBox>(fs, "listBoxSession").Items.Cast<string>());

            // A new session named alpha is refused as a duplicate while no session is loaded for
            // editing.
            Assert.False(SaveSession(fs, "alpha", "bob", "pass1234"));
            Assert.NotEqual("", Error(fs, "textBoxSessionName"));

            Do(fs, f =>
            {
                // The double-click loads alpha with its password decrypted. Saving the same name
                // then changes that row's user in place, and SaveSession returns false because no
                // row is added.
                Control<ListBox>(f, "listBoxSession").SelectedIndex = Harness.SessionIndex("alpha");
                Harness.Call(f, "listBoxSession_DoubleClick", null, EventArgs.Empty);
            });
            Assert.Equal("pass1234", Control<TextBox>(fs, "textBoxSessionPassword").Text);
            Assert.False(SaveSession(fs, "alpha", "bob", "pass1234"));
            Assert.Equal("bob", ((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[Harness.SessionIndex("alpha")]).User);
        }

        [Fact]
        public void DeletingASessionShiftsOrClearsTheAutostartChoice()
        {
            // Three sessions with an address nothing answers on, with the autostart choice set to
            // the third one.
            foreach (string name in new[] { "first", "second", "third" })
                Harness.AddSession(name, "demo", "demo1234", "http://127.0.0.1:1");
            Settings.UserSettings.AutoLoadSessionId = Harness.SessionIndex("third");
            Form_Settings fs = OpenSettings();
            // Deleting asks for confirmation; the timer answers it on the UI thread while Do waits
            // for the handler.
            Harness.AnswerMessageBoxes(program.Main);

            Do(fs, f =>
            {
                Control<ListBox>(f, "listBoxSession").SelectedIndex = Harness.SessionIndex("first");
                Harness.Call(f, "buttonSessionDelete_Click", null, EventArgs.Empty);
            });
            Assert.Equal(-1, Harness.SessionIndex("first"));
            // Removing a row above the autostart row moves that row up one place, and
            // AutoLoadSessionId follows it to the new index.
            Assert.Equal(Harness.SessionIndex("third"), Settings.UserSettings.AutoLoadSessionId);

            Do(fs, f =>
            {
                Control<ListBox>(f, "listBoxSession").SelectedIndex = Harness.SessionIndex("third");
                Harness.Call(f, "buttonSessionDelete_Click", null, EventArgs.Empty);
            });
            Assert.Equal(-1, Harness.SessionIndex("third"));
            // Deleting the autostart session itself sets both the combo box selection and the
            // stored choice to -1.
            Assert.Equal(-1, Control<ComboBox>(fs, "comboBoxAutostart").SelectedIndex);
            // The cleared choice is kept without OK, so the next dialog opens with it.
            Assert.Equal(-1, Settings.UserSettings.AutoLoadSessionId);
            OpenSettings();
        }

        [Fact]
        public void StoredValuesOutsideTheChoicesAreResetWhenTheDialogOpens()
        {
            var user = Settings.UserSettings;
            string style = user.FlashStyle;
            try
            {
                // Mozaic, 200 media, background image 2 and design 1 are written straight into the
                // shared settings; opening the dialog must set the three numbers back to their
                // defaults.
                user.FlashStyle = "Mozaic";
                user.MediaShowed = 200;
                user.BGImageId = 2;
                user.DesignId = 1;
                OpenSettings();
                Assert.Equal(Settings.Default_MediaShowed, user.MediaShowed);
                Assert.Equal(Settings.Default_BGImage, user.BGImageId);
                Assert.Equal(Settings.Default_DesignId, user.DesignId);
            }
            finally
            {
                // The shared settings are restored so later tests see the defaults again.
                user.FlashStyle = style;
                user.MediaShowed = Settings.Default_MediaShowed;
                user.BGImageId = Settings.Default_BGImage;
                user.DesignId = Settings.Default_DesignId;
            }
        }

        [Fact]
        public void StylesRuleTheMediaCountAndDesigns()
        {
            Form_Settings fs = OpenSettings();
            var styles = Control<ComboBox>(fs, "cbStyles");
            var media = Control<NumericUpDown>(fs, "numericUpDownMediaShowed");
            var designs = Control<ComboBox>(fs, "comboBoxDesigns");

            // Media Fullscreen offers one design and leaves the count editable; 12 is set so the
            // next steps show what each style does to it.
            Do(fs, f => { styles.SelectedItem = "Media Fullscreen"; media.Value = 12; });
            Assert.Single(designs.Items);
            Assert.True(media.Enabled);

            Do(fs, f => styles.SelectedItem = "Frames");
            // Frames resets the count from 12 to 10 and offers every frame design.
            Assert.Equal(10, media.Value);
            Assert.Equal(MyColor.framedesigns.Length, designs.Items.Count);
            Assert.True(designs.Enabled);

            Do(fs, f => styles.SelectedItem = "Mozaic");
            // Mozaic brings the count back to 12 and disables the box.
            Assert.Equal(12, media.Value);
            Assert.False(media.Enabled);
            Assert.Single(designs.Items);
        }

        [Fact]
        public void OkSavesTheSettingsAndManagesTheStartupShortcut()
        {
            string config = Path.Combine(Path.GetTempPath(), "nsa-config-" + Guid.NewGuid().ToString("N"));
            // XDG_CONFIG_HOME points at a fresh folder, so the shortcut is written into its
            // autostart subfolder and not the account's own configuration; it is cleared in
            // finally.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            string link = Path.Combine(config, "autostart", "Network Streetart.lnk");
            try
            {
                Form_Settings fs = OpenSettings();
                Do(fs, f =>
                {
                    Control<CheckBox>(f, "checkBoxAutoEnable").Checked = true;
                    Control<CheckBox>(f, "checkBoxLogWarn").Checked = false;
                    Control<ComboBox>(f, "cbStyles").SelectedItem = "Frames";
                    // Choosing background image 1 and then the plain-colour option is expected to
                    // store BGImageId as 0.
                    Control<ComboBox>(f, "comboBoxDisplayBGImage").SelectedIndex = 1;
                    Control<RadioButton>(f, "radioButtonDisplayBGColor").Checked = true;
                    Harness.Call(f, "buttonOk_Click", null, EventArgs.Empty);
                });
                // Init rereads settings.xml, so the asserts check what OK wrote to disk, not only
                // the objects in memory.
                Settings.Init();
                Assert.Equal(0, Settings.UserSettings.BGImageId);
                Assert.True(Settings.UserSettings.Autostart);
                Assert.False(Settings.UserSettings.LogWarnings);
                Assert.Equal("Frames", Settings.UserSettings.FlashStyle);
                // The shortcut is read as lines of key=value text; it must name the program's
                // executable and pass -autostart.
                Assert.Contains("Arguments=-autostart", File.ReadAllLines(link));
                Assert.Contains("TargetPath=" + Application.ExecutablePath, File.ReadAllLines(link));

                fs = OpenSettings();
                Do(fs, f =>
                {
                    Control<CheckBox>(f, "checkBoxAutoEnable").Checked = false;
                    Control<CheckBox>(f, "checkBoxLogWarn").Checked = true;
                    Control<ComboBox>(f, "cbStyles").SelectedItem = "Mozaic";
                    Harness.Call(f, "buttonOk_Click", null, EventArgs.Empty);
                });
                // Unchecking autostart and pressing OK again is expected to delete the shortcut
                // file.
                Assert.False(File.Exists(link));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            }
        }

        private static string NewLog(string content)
        {
            // Each log goes to a fresh temp file holding the given content, and Logging.Filename
            // is switched to it for the next Init.
            string file = Path.Combine(Path.GetTempPath(), "nsa-log-" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(file, content);
            Logging.Filename = file;
            return file;
        }

        [Fact]
        public void MessagesOfATypeSwitchedOffGoNeitherToTheFileNorTheWindow()
        {
            string file = NewLog("");
            Assert.True(Logging.Init());
            // Warnings are switched off after Init, so the filter has to be applied per message,
            // not only when the log is opened.
            Settings.UserSettings.LogWarnings = false;
            try
            {
                Logging.LogWarning("TEST", "hidden warning");
                Logging.LogInfo("TEST", "shown info");
            }
            finally
            {
                // Warnings are turned back on so later tests and the program log them again.
                Settings.UserSettings.LogWarnings = true;
            }
            string text = File.ReadAllText(file);
            Assert.Contains("shown info", text);
            Assert.DoesNotContain("hidden warning", text);
            var log = Harness.Items(program.Main, "listBoxLog");
            // A line in the window reads TYPE: message, two spaces, then (class NAME).
            Assert.Contains("INFO: shown info  (class TEST)", log);
            Assert.DoesNotContain("WARN: hidden warning  (class TEST)", log);

            // A new Form_Logging shows the file's text, so the info written above appears in its
            // box.
            Assert.Contains("shown info", Harness.Get<TextBox>(new Form_Logging(), "textBoxLog").Text);
        }

        [Fact]
        public void TheLogStartsAnewPastTheChosenSize()
        {
            // A 40 KiB file is emptied by Init at LogSize 0 and kept whole at LogSize 1.
            string big = new string('x', 40 * 1024);
            int size = Settings.UserSettings.LogSize;
            try
            {
                Settings.UserSettings.LogSize = 0;
                string file = NewLog(big);
                Logging.Init();
                Assert.Equal(0, new System.IO.FileInfo(file).Length);

                Settings.UserSettings.LogSize = 1;
                file = NewLog(big);
                Logging.Init();
                Assert.Equal(big.Length, new System.IO.FileInfo(file).Length);
            }
            finally
            {
                // The shared log size is restored whichever assert fails.
                Settings.UserSettings.LogSize = size;
            }
        }
    }
}
