/*
 * Runs the main window, which ties together settings, logging, a Communication object for the
 * server side and a BlueTooth object for the device side, and turns their events into label, list
 * box and progress bar updates. Every event handler checks InvokeRequired and calls itself again
 * through Invoke, so those objects may raise events from worker threads. The constructor loads
 * settings and wires the components. Form_Main_Shown then reports startup errors and, under
 * autostart, starts Bluetooth and calls AutostartConnection. conn_LoggedOn finishes by launching
 * the display program through AutostartFlash. A tray icon toggles visibility through the shared
 * shown flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using InTheHand;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace WELVINEX
{
    public partial class Form_Main : Form
    {
        //components
        private bool loggerOK = true;
        /// <summary>
        /// Both flags start true and are overwritten by Settings.Init and Logging.Init in the
        /// constructor, so an exception thrown before either call returns leaves its flag true and
        /// Form_Main_Shown lists no error for it.
        /// </summary>
        private bool settingsOK = true;
        private Form_Logging fl;
        /// <summary>
        /// Created once in the constructor and reused for both the Options and the Manage dialog,
        /// so its two event subscriptions last as long as this form.
        /// </summary>
        private Form_Settings fs;
        private Form_About fa;
        /// <summary>
        /// Only assigned when the program runs with -autostart and autostart is enabled in
        /// settings; it stays null otherwise.
        /// </summary>
        private Form_Autostart fas;
        private BlueTooth bt;
        private Cleaner clean;

        // notify icon
        private NotifyIcon m_notifyicon;

        // menu
        private ContextMenu m_menu;

        // connection
        private Communication conn;

        /// <summary>
        /// One Process object is reused for every launch; its FileName is set just before each
        /// Start, and Exited is wired once in the constructor.
        /// </summary>
        private Process flash;
        /// <summary>
        /// Set when this form starts the process; cleared by the button's kill branch or by
        /// flash_Exited.
        /// </summary>
        private bool flashRunning;
        /// <summary>
        /// True only when the command line holds -autostart and Settings.UserSettings.Autostart is
        /// on.
        /// </summary>
        private bool autostart;
        /// <summary>
        /// Set by the autostart form's Cancel event; once true, no later device-found event or
        /// Shown call moves autostart to stage 2.
        /// </summary>
        private bool autostartCanceled;

        /// <summary>
        /// Mirrors whether the window is visible for the tray Show/Hide toggle; the constructor
        /// sets it false when autostart starts in the tray.
        /// </summary>
        private bool shown = true;

        private string appPath;

        public Form_Main()
        {
            // The working directory is moved to the startup folder so relative paths such as
            // "imagination\\..." resolve next to the executable.
            appPath = Application.StartupPath;
            System.Environment.CurrentDirectory = Application.StartupPath;

            // Controls are built first; the Handle read that follows forces the window handle to
            // exist, so Invoke from worker threads works before the form is first shown, for
            // instance when it starts hidden in the tray.
            InitializeComponent();

            //create handle
            IntPtr handle = Handle;

            // create the notify icon
            m_menu = new ContextMenu();
            // The explicit indices 0 and 1 fix the tray menu order as Show/Hide, then Exit.
            m_menu.MenuItems.Add(0, new MenuItem("Show/Hide", new EventHandler(ShowHide_Click)));
            m_menu.MenuItems.Add(1, new MenuItem("Exit", new EventHandler(Exit_Click)));

            m_notifyicon = new System.Windows.Forms.NotifyIcon();
            m_notifyicon.Text = "NetworkStreetArt application";

            m_notifyicon.DoubleClick += new EventHandler(m_notifyicon_DoubleClick);
            m_notifyicon.Visible = true;
            // Loads the icon from an embedded resource located relative to this form's type.
            m_notifyicon.Icon = new System.Drawing.Icon(GetType(), "NSA_SMALL.ico");
            m_notifyicon.ContextMenu = m_menu;

            // An exception anywhere in this block skips every later step, so components created
            // after the failing one stay null; it is only logged under "MAIN".
            try
            {
                settingsOK = Settings.Init();

                // check if autostart is enabled and eventualy show blinkings GUI
                foreach (string arg in Environment.GetCommandLineArgs())
                {
                    // Index 0 of GetCommandLineArgs is the executable path, so only a real
                    // "-autostart" argument can match.
                    if (arg == "-autostart" && Settings.UserSettings.Autostart)
                    {
                        autostart = true;
                        fas = new Form_Autostart();
                        fas.Cancel += new Form_Autostart.CancelEventHandler(fas_Cancel);

                        if (Settings.UserSettings.StartInTray) // hide this form
                        {
                            // Minimizing here keeps the window out of view until Form_Main_Shown
                            // hides it completely.
                            WindowState = FormWindowState.Minimized;
                            shown = false;
                        }

                        fas.Show();
                        // Stage 1 is the state that bt_BTDeviceInfoChange and Form_Main_Shown
                        // check before moving on to stage 2.
                        fas.BoldStage(1);
                    }
                }

                // Logging starts after the autostart check, so the autostart form exists before
                // any log output.
                loggerOK = Logging.Init();
                Logging.GuiAddLogEntry += new Logging.GUILoggerEventHandler(Logging_GuiAddLogEntry);

                // load components
                conn = new Communication(appPath);
                // All handlers are attached before Bluetooth or logon are started, so no early
                // event is missed.
                conn.XMLSync += new Communication.XMLSyncEventHandler(comm_XMLSync);
                conn.NewSentFile += new Communication.NewSentFileEventHandler(conn_NewSentFile);
                conn.ReportProgress += new Communication.ProgressBarEventHandler(conn_ReportProgress);
                conn.ReportServerStatics += new Communication.ServerStaticsEventHandler(conn_ReportServerStatics);
                conn.KarmaSync += new Communication.KarmaSyncEventHandler(conn_KarmaSync);
                conn.NewReceivedFile += new Communication.NewReceivedFileEventHandler(conn_NewReceivedFile);
                conn.LoggedOn += new Communication.LoggedOnEventHandler(conn_LoggedOn);

                bt = new BlueTooth();
                bt.NewFile += new BlueTooth.NewFileEventHandler(bt_NewFile);
                bt.BTDeviceInfoChange += new BlueTooth.BTDeviceInfoChangeEventHandler(bt_BTDeviceInfoChange);


                // Depends on Settings.Init having loaded ServerSessions.
                UpdateMenu();

                fs = new Form_Settings();
                fs.SessionMenuUpdated += new Form_Settings.SessionMenuUpdatedEventHandler(fs_SessionMenuUpdated);

                flash = new Process();
                flash.EnableRaisingEvents = true;
                flash.StartInfo.FileName = "imagination.exe";
                flash.Exited += new EventHandler(flash_Exited);
                // The button and this label begin in the off state to match flashRunning being
                // false.
                labelClientInfo2Data.Text = "Disabled";

                fs.FlashSettingsUpdated += new Form_Settings.FlashSettingsUpdatedEventHandler(fs_FlashSettingsUpdated);


                fa = new Form_About();

                clean = new Cleaner(appPath);

            }
            catch (Exception e)
            {
                Logging.LogError("MAIN", e.Message);
            }

        }

        /// <summary>
        /// Marshals to the UI thread via the form's Invoke. On success the display program may
        /// start and the autostart form is disposed; on failure it stays open showing the result.
        /// </summary>
        void conn_LoggedOn(bool ok)
        {
            if (fas.InvokeRequired)
            {
                this.Invoke(new Communication.LoggedOnEventHandler(conn_LoggedOn), ok);
            }
            else
            {
                fas.ReportConn(ok);
                if (ok)
                {
                    AutostartFlash();
                    fas.Dispose(); // autostart GUI will be not needed anymore
                }
            }
        }


        void fas_Cancel()
        {
            // Stops further logon attempts and blocks the remaining autostart steps.
            conn.TryLogOn = false;
            autostartCanceled = true;
        }

        void conn_NewReceivedFile(string name)
        {
            if (listBoxReceivedS.InvokeRequired)
            {
                this.Invoke(new Communication.NewReceivedFileEventHandler(conn_NewReceivedFile), name);
            }
            else
            {

                listBoxReceivedS.Items.Add("RECV: " + name);
                // Setting TopIndex to the last index scrolls the list so the newest entry stays in
                // view; the same pattern appears in each list handler.
                listBoxReceivedS.TopIndex = listBoxReceivedS.Items.Count - 1;
            }
        }

        void conn_KarmaSync(string karma)
        {
            if (statusStrip1.InvokeRequired)
            {
                this.Invoke(new Communication.KarmaSyncEventHandler(conn_KarmaSync), karma);
            }
            else
            {
                labelKarma2.Text = karma;
            }
        }


        void conn_ReportServerStatics(string sName, string sLoc, string sVer, string cName, string cLoc)
        {
            if (labelClientNameData.InvokeRequired || labelServerNameData.InvokeRequired)
            {
                this.Invoke(new Communication.ServerStaticsEventHandler(conn_ReportServerStatics), sName, sLoc, sVer, cName, cLoc);
            }
            else
            {
                // Example: sName "A", sLoc "B", sVer "1.2" gives the server label "A, B (ver
                // 1.2)"; the client label shows cName and cLoc joined by a comma.
                labelClientNameData.Text = cName + ", " + cLoc;
                labelServerNameData.Text = sName + ", " + sLoc + " (ver " + sVer + ")";
            }
        }

        void conn_ReportProgress(int part)
        {
            if (statusStrip1.InvokeRequired)
            {
                this.Invoke(new Communication.ProgressBarEventHandler(conn_ReportProgress), part);
            }
            else
            {
                try
                {
                    // part is written straight into the bar, whose Minimum and Maximum keep the
                    // designer defaults of 0 and 100.
                    toolStripProgressBar1.Value = part;
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        void Logging_GuiAddLogEntry(char type, string sender, string msg)
        {
            if (listBoxLog.InvokeRequired)
            {
                // Entries logged while or after the form is disposed are dropped by swallowing
                // ObjectDisposedException instead of failing the logging caller.
                try
                {
                    this.Invoke(new Logging.GUILoggerEventHandler(Logging_GuiAddLogEntry), type, sender, msg);
                }
                catch (ObjectDisposedException)
                {
                }
            }

            else
            {
                // Type 'i', 'w' or 'e' is shown only if its setting is on; any other type
                // character adds nothing, but the list still scrolls.
                if ((type == 'i') && (Settings.UserSettings.LogInformations))
                {
                    listBoxLog.Items.Add("INFO: " + msg + "  (class " + sender + ")");
                }

                if ((type == 'w') && (Settings.UserSettings.LogWarnings))
                {
                    listBoxLog.Items.Add("WARN: " + msg + "  (class " + sender + ")");
                }

                if ((type == 'e') && (Settings.UserSettings.LogErrors))
                {
                    listBoxLog.Items.Add("ERR:  " + msg + "  (class " + sender + ")");
                }

                listBoxLog.TopIndex = listBoxLog.Items.Count - 1;
            }
        }

        void fs_FlashSettingsUpdated()
        {
            // Each change to the display program settings increases conn.Timestamp2 by one.
            conn.Timestamp2++;
        }

        void flash_Exited(object sender, EventArgs e)
        {
            // Exited is raised off the UI thread, so the controls are updated through Invoke using
            // the matching FlashFinishedEventHandler delegate.
            if (buttonRunFlash.InvokeRequired)
            {
                this.Invoke(new FlashFinishedEventHandler(flash_Exited), sender, e);
            }
            else
            {
                flashRunning = false;
                buttonRunFlash.Text = "Turn ON";
                labelClientInfo2Data.Text = "Disabled";
            }
        }

        void fs_SessionMenuUpdated()
        {
            if (menuStrip1.InvokeRequired)
            {
                this.Invoke(new Form_Settings.SessionMenuUpdatedEventHandler(fs_SessionMenuUpdated));
            }
            else
            {
                UpdateMenu();

            }
        }

        void conn_NewSentFile(FileInfo fi)
        {
            if (listBoxReceivedS.InvokeRequired)
            {
                this.Invoke(new Communication.NewSentFileEventHandler(conn_NewSentFile), fi);
            }
            else
            {
                listBoxReceivedS.Items.Add("SENT: " + fi.Filename);
                listBoxReceivedS.TopIndex = listBoxReceivedS.Items.Count - 1;
            }
        }

        void bt_NewFile(FileInfo fi)
        {
            if (listBoxDevices.InvokeRequired)
            {
                this.Invoke(new BlueTooth.NewFileEventHandler(bt_NewFile), fi);
            }
            else
            {
                // The extension values "???", "BIG" and "!!!" act as markers; their "? " and "! "
                // prefixes are what lstBox_DrawItem colours orange and red.
                if (fi.Extension == "???")
                {
                    listBoxDevices.Items.Add("? " + fi.Filename + " (unknown type)");
                }
                else if (fi.Extension == "BIG")
                {
                    listBoxDevices.Items.Add("? " + fi.Filename);
                }
                else if (fi.Extension == "!!!")
                {
                    listBoxDevices.Items.Add("! " + fi.Filename + " (unfinished or currupted)");
                }
                else
                {
                    listBoxDevices.Items.Add("  " + fi.Filename + " [" + fi.Sender + "]");
                    // Only files without a marker are listed with their sender and handed to
                    // conn.BGSender.
                    conn.BGSender(fi);
                }

                listBoxDevices.TopIndex = listBoxDevices.Items.Count - 1;
            }
        }

        void comm_XMLSync(int ps)
        {
            if (labelServerLastSyncData.InvokeRequired)
            {
                try
                {
                    this.Invoke(new Communication.XMLSyncEventHandler(comm_XMLSync), ps);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                // ps is a status code: -2 error, -1 in progress, -3 not syncing, any other value
                // is shown as seconds, e.g. 30 gives "Done, waiting 30sec".
                if (ps == -2)
                {
                    labelServerLastSyncData.Text = "Syncing error";
                }

                else if (ps == -1)
                {
                    labelServerLastSyncData.Text = "Sync in progress...";
                }
                else if (ps == -3)
                {
                    labelServerLastSyncData.Text = "Not syncing";
                }

                else
                {
                    labelServerLastSyncData.Text = "Done, waiting " + ps + "sec";
                }
            }
        }

        void bt_BTDeviceInfoChange(bool info)
        {
            if (labelClientInfo1Data.InvokeRequired)
            {
                this.Invoke(new BlueTooth.BTDeviceInfoChangeEventHandler(bt_BTDeviceInfoChange), info);
            }
            else
            {
                if (info)
                {
                    if (autostart && !autostartCanceled)
                    {
                        // The Stage == 1 check keeps this event and Form_Main_Shown from both
                        // starting the connection, since AutostartConnection moves the form to
                        // stage 2.
                        if (fas.Stage == 1)
                        {
                            AutostartConnection();
                        }

                    }
                    labelClientInfo1Data.Text = "Found";
                    labelClientInfo1Data.ForeColor = Color.Green;
                }
                else
                {
                    labelClientInfo1Data.Text = "Not found";
                    labelClientInfo1Data.ForeColor = Color.Red;
                }

            }

        }






        #region CONTROLS

        /// <summary>
        /// Rebuilds the Load submenu from scratch; each item's text and name are the session name,
        /// which Session_Clicked matches against.
        /// </summary>
        public void UpdateMenu()
        {
            loadToolStripMenuItem.DropDownItems.Clear();
            for (int i = 0; i < Settings.ServerSessions.Rows.Count; i++)
            {
                xmlSettings.ServerSessionsRow row = (xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[i];
                loadToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] 
                        { new ToolStripMenuItem(row.Name, null, new EventHandler(this.Session_Clicked), row.Name) });
            }
        }

        private void newEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the shared settings dialog on page 2; later Options calls reuse the same
            // instance.
            fs.setPage(2);
            fs.ShowDialog();
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh log window is built for each call and disposed once its modal dialog closes.
            fl = new Form_Logging();
            fl.ShowDialog();
            fl.Dispose();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fs.ShowDialog();
        }

        protected void Exit_Click(object sender, EventArgs e)
        {
            m_notifyicon.Dispose();
            this.Dispose();
        }

        protected void ShowHide_Click(object sender, EventArgs e)
        {
            if (shown)
            {
                // Hide and Show are paired with the shown flag rather than reading Visible, so the
                // tray toggle follows the flag.
                this.Hide();
                shown = false;

            }
            else
            {
                this.Show();
                shown = true;
                if (WindowState == FormWindowState.Minimized)
                {
                    // A window minimized at startup would otherwise reappear still minimized.
                    WindowState = FormWindowState.Normal;
                }
            }
            
        }

        void m_notifyicon_DoubleClick(object sender, EventArgs e)
        {
            ShowHide_Click(sender, e);
        }

        /// <summary>
        /// Owner-drawn only for listBoxDevices: items starting "! " are red, "? " dark orange, and
        /// the rest black, or white when the background is the system Highlight colour of a
        /// selected row.
        /// </summary>
        private void lstBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the empty list is drawn, so only background and focus rectangle are
            // painted.
            if (e.Index != -1)
            {
                Brush brush;
                string item = ((ListBox)sender).Items[e.Index].ToString();

                if (item.StartsWith("! "))
                {
                    brush = Brushes.Red;
                }

                else if (item.StartsWith("? "))
                {
                    brush = Brushes.DarkOrange;
                }
                else
                {
                    if (e.BackColor.Name == "Highlight")
                    {
                        brush = Brushes.White;
                    }
                    else
                    {
                        brush = Brushes.Black;
                    }
                }

                e.Graphics.DrawString(
                   item, e.Font, brush,
                   e.Bounds, StringFormat.GenericDefault);
            }
            e.DrawFocusRectangle();
        }

        #endregion


        // On form showed
        private void Form_Main_Shown(object sender, EventArgs e)
        {
            // The constructor only minimized the window; hiding happens here because a form cannot
            // be hidden before it has been shown.
            if (autostart && Settings.UserSettings.StartInTray) // hide this form
            {
                this.Hide();
            }

            // In autostart the Bluetooth side starts at once; its device-found event moves stage 1 on.
            if (autostart && bt != null)
            {
                bt.Monitor();
                bt.Start();
            }

            string errors = "";
            bool err = false;

            if (!loggerOK)
            {
                err = true;
                errors += "  - Logger could not open or create logging file \n";
            }

            if (!settingsOK)
            {
                err = true;
                errors += "  - Settings file is missing or corrupted, loading defaults \n";
            }

            // bt is null when the constructor failed before creating it, which is reported the
            // same way as a missing device.
            if (bt == null || !bt.BtDeviceFound)
            {
                err = true;
                labelClientInfo1Data.Text = "Not found";
                labelClientInfo1Data.ForeColor = Color.Red;
                errors += "  - BT device not found \n";
            }
            else
            {
                // If the device is already present at show time, autostart moves on here instead
                // of waiting for the device-found event.
                if (autostart && !autostartCanceled)
                {
                    if (fas.Stage == 1)
                    {
                        AutostartConnection();
                    }

                }
                labelClientInfo1Data.Text = "Found";
                labelClientInfo1Data.ForeColor = Color.Green;
            }

            if (err)
            {
                // Under autostart, errors go to the autostart form instead of a blocking message
                // box.
                if (!autostart)
                {
                    MessageBox.Show("Following errors occured during startup: \n\n" + errors);
                }
                else //show it on autologon GUI
                {
                    fas.ShowError(errors);
                }
            }




        }




        /// <summary>
        /// Finds every session row whose name equals the clicked item's text and logs on
        /// synchronously with the decrypted password; Bluetooth monitoring starts only after a
        /// successful logon.
        /// </summary>
        private void Session_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem lbl = (ToolStripMenuItem)sender;
            for (int i = 0; i < Settings.ServerSessions.Rows.Count; i++)
            {
                xmlSettings.ServerSessionsRow row = (xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[i];
                if (row.Name == lbl.Text)
                {
                    string dPass = CryptorEngine.Decrypt(row.Pass, true);
                    if (!conn.LogOn(row.Name, row.Address, row.User, dPass))
                    {
                        MessageBox.Show("Could not connect");
                        labelConnected.Text = "Not connected";
                        labelKarma2.Text = "___";
                    }
                    else
                    {
                        bt.Monitor();
                        bt.Start();

                        labelConnected.Text = "Connected";
                    }
                }
            }
        }

        /// <summary>
        /// Matches the Process.Exited signature so flash_Exited can be passed to Invoke.
        /// </summary>
        public delegate void FlashFinishedEventHandler(object sender, EventArgs e);

        void AutostartFlash()
        {
            // Runs only once per launch state: skipped when already running, outside autostart, or
            // when AutostartFlash is off in settings.
            if (!flashRunning && autostart && Settings.UserSettings.AutostartFlash)
            {
                try
                {
                    flash.StartInfo.FileName = getFlashFileName(true);

                    flash.Start();
                    // Priority can only be set after Start, once the process exists.
                    flash.PriorityClass = ProcessPriorityClass.AboveNormal; // higher priority
                    buttonRunFlash.Text = "Turn OFF";
                    labelClientInfo2Data.Text = "Enabled";
                    flashRunning = true;
                }
                catch (FileNotFoundException)
                {
                    Logging.LogError("MAIN", "Flash file '" + flash.StartInfo.FileName + "' missing");
                }
                catch (Exception)
                {
                    Logging.LogError("MAIN", "Flash could not be started");
                }
            }
        }

        /// <summary>
        /// Marks stage 2 and logs on with the session whose row index is AutoLoadSessionId, -1
        /// meaning none was chosen; an index outside the rows lands in the catch and is shown as an
        /// XML error.
        /// </summary>
        void AutostartConnection()
        {
            fas.BoldStage(2);
            try
            {
                // connect to default session
                if (Settings.UserSettings.AutoLoadSessionId == -1)
                {
                    fas.ShowError("No server session selected, check Autostart tab in settings");
                }
                else
                {
                    xmlSettings.ServerSessionsRow row = (xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[Settings.UserSettings.AutoLoadSessionId];
                    string dPass = CryptorEngine.Decrypt(row.Pass, true);
                    // Unlike Session_Clicked, no result is read here; the autostart flow continues
                    // in conn_LoggedOn.
                    conn.LogOnThread(row.Name, row.Address, row.User, dPass);
                }
            }
            catch (Exception ex)
            {
                fas.ShowError("Error reading XML");
                Logging.LogError("MAIN", "Error reading XML: " + ex.Message);
            }
        }

        private void buttonRunFlash_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles on flashRunning: the windowed variant is started with empty arguments,
                // or the running process is killed.
                if (!flashRunning)
                {
                    flash.StartInfo.FileName = getFlashFileName(false);
                    flash.StartInfo.Arguments = string.Empty;

                    flash.Start();
                    flash.PriorityClass = ProcessPriorityClass.AboveNormal; // higher priority
                    buttonRunFlash.Text = "Turn OFF";
                    labelClientInfo2Data.Text = "Enabled";
                    flashRunning = true;
                }
                else
                {
                    // Kill also raises Exited, so flash_Exited runs afterwards and writes the same
                    // off state again.
                    flash.Kill();
                    buttonRunFlash.Text = "Turn ON";
                    labelClientInfo2Data.Text = "Disabled";
                    flashRunning = false;
                }
            }
            catch (Exception)
            {
                Logging.LogError("MAIN", "Flash could not be started");
            }
        }

        // return flash filename (fullscreen or not)
        private string getFlashFileName(bool fullscreen)
        {
            // Builds a path under the imagination folder, with an "f" prefix for fullscreen, e.g.
            // style "Frames" with fullscreen gives "imagination\\fframes.exe"; unknown styles fall
            // back to the mozaic program.
            string file = "imagination\\";
            string f = fullscreen ? "f" : "";
            switch (Settings.UserSettings.FlashStyle)
            {
                case "Frames":
                    return file + f + "frames.exe";

                case "Mozaic":
                    return file + f + "mozaic.exe";

                case "Media Fullscreen":
                    return file + f + "fullscreen.exe";

                default:
                    return file + f + "mozaic.exe";
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fa.ShowDialog();
        }


    }
}
