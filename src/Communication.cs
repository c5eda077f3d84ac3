/*
 * Keeps a client session with a remote web server over HTTP, keeps local media and an XML file for
 * a Flash front end up to date, and uploads files. LogOn sends the credentials as query parameters
 * and stores them with the server address. On its first success it starts one background Sync
 * thread, which waits until logged on and then repeatedly downloads the file list, fetches missing
 * media, adds a settings row and writes flash.xml. BGSender starts a separate upload thread for
 * each file, but only once logged on. Results and progress go out through the events, and mut
 * guards the session fields that LogOn writes and Sync reads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Linq;

namespace WELVINEX
{
    /// <summary>
    /// This class provides client-side operations over remote server. It involves such actions as logging on with server as well as file uploading and synchronization.
    /// Communicator class is also responsbile for providing data loaded from services to Applciation class, which is reponsible for GUI, maintaining local storage of files and database.
    /// </summary>
    public class Communication
    {
        #region Events
        /// <summary>
        /// Raised by SendFile once the server has accepted an upload, with a FileInfo built from
        /// the path the server assigned.
        /// </summary>
        public delegate void NewSentFileEventHandler(FileInfo fi);
        public event NewSentFileEventHandler NewSentFile;

        /// <summary>
        /// Receives a running percentage while Sync goes through the file list, then 0 when the
        /// pass ends.
        /// </summary>
        public delegate void ProgressBarEventHandler(int part);
        public event ProgressBarEventHandler ReportProgress;

        /// <summary>
        /// Sync sends -1 when a pass starts, -3 while it waits for a logon, -2 when fetching the
        /// list failed, and a positive number of seconds before the next pass.
        /// </summary>
        public delegate void XMLSyncEventHandler(int sa);
        public event XMLSyncEventHandler XMLSync;

        /// <summary>
        /// Carries the karma text from the ServerVariables row after each successful list download.
        /// </summary>
        public delegate void KarmaSyncEventHandler(string karma);
        public event KarmaSyncEventHandler KarmaSync;

        /// <summary>
        /// Receives the bare file number of a newly downloaded file, or that number prefixed with
        /// "glicher: " for its glitch copy.
        /// </summary>
        public delegate void NewReceivedFileEventHandler(string name);
        public event NewReceivedFileEventHandler NewReceivedFile;

        /// <summary>
        /// The logon worker raises this with false after each failed attempt and with true once
        /// after success.
        /// </summary>
        public delegate void LoggedOnEventHandler(bool ok);
        public event LoggedOnEventHandler LoggedOn;

        /// <summary>
        /// Raised from LogOn with the five values of the single ServerStatics row, before
        /// authentificate is set.
        /// </summary>
        public delegate void ServerStaticsEventHandler(string sName, string sLoc, string sVer, string cName, string cLoc);
        public event ServerStaticsEventHandler ReportServerStatics;
        #endregion

        #region Constructor / Fields

        /// <summary>
        /// Shared by LogOn, GetXML and DownloadFile; each request first clears its QueryString so
        /// parameters from an earlier call are not sent again.
        /// </summary>
        private WebClient service;
        private string login, password;

        /// <summary>
        /// Held while LogOn stores the session fields and while Sync reads authentificate and the
        /// server address.
        /// </summary>
        private static Mutex mut = new Mutex();
        private static Mutex mut2 = new Mutex();

        /// <summary>
        /// Only a LogOn that succeeds sets this to true; the logon worker, Sync and BGSender all
        /// read it.
        /// </summary>
        private bool authentificate;
        private string serverAdress, clientAddress;

        /// <summary>
        /// Accepts relative media paths such as "image/1234567.jpg" or "video/glitch/1234567.flv":
        /// a type folder, an optional glitch folder, exactly seven digits and one of four
        /// extensions.
        /// </summary>
        private Regex AddrRegEx;
        private Regex IsImage;
        private Regex IsVideo;
        private Regex IsGlitchable;
        /// <summary>
        /// Holds the dataset from the latest GetXML. Sync then changes it and writes it to
        /// flash.xml.
        /// </summary>
        private ServerResponse flashXML;
        /// <summary>
        /// timestamp counts successful sync passes and goes back to 0 after int.MaxValue;
        /// timestamp2 is set from outside. Both are written as text into each FlashSettings row.
        /// </summary>
        private int timestamp, timestamp2;
        /// <summary>
        /// Times one sync pass so that the wait afterwards can be shortened by the time already
        /// spent.
        /// </summary>
        private Stopwatch stopWatch;
        private string sessionName;

        /// <summary>
        /// Created by the first successful LogOn only; later logons keep using the same thread.
        /// </summary>
        private Thread syncThread;
        private Thread logonThread;

        private string serverName, serverLocation, serverVersion;
        private string clientName, clientLocation;

        private int totalUploaded, clientUploaded;
        private string karma;

        /// <summary>
        /// Hold the arguments of LogOnThread for the parameterless worker method.
        /// </summary>
        private string Tname;
        private string Taddress;
        private string Tuser;
        private string Tpass;

        /// <summary>
        /// Provides time stamp related to last client status change
        /// </summary>
        public int Timestamp2
        {
            // Written as text into every FlashSettings row that Sync builds.
            get { return timestamp2; }
            set { timestamp2 = value; }
        }

        /// <summary>
        /// Provides password related to current session
        /// </summary>
        public string Password
        {
            // LogOn writes this field only after the server accepts the credentials, and resets it
            // to null or an empty string on failure.
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Provides username related to current session
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Provides the address related to current server
        /// </summary>
        public string ServerAdress
        {
            get { return serverAdress; }
            set { serverAdress = value; }
        }

        /// <summary>
        /// Provides the session user name
        /// </summary>
        public string SessionName
        {
            get { return sessionName; }
            set { sessionName = value; }
        }

        /// <summary>
        /// Specifies refresh rate of XML AS 3.0 application
        /// </summary>
        public int FlashRefreshTime = 2;
        /// <summary>
        /// Number of attempts SendFile makes for one file before it gives up.
        /// </summary>
        private int maxUploadTimes = 5;
        /// <summary>
        /// Target length of a sync pass in seconds. While logged out, Sync polls every
        /// syncFrequency * 500 ms, which is 5 s with the default of 10.
        /// </summary>
        private int syncFrequency = 10;

        #endregion

        /// <summary>
        /// Specifies whether there will be tries to log on, changed according to user will when he chooses "work locally" option or other
        /// </summary>
        public bool TryLogOn = true;

        /// <summary>
        /// Its bool.ToString form, "True" or "False", goes into each FlashSettings row.
        /// </summary>
        private bool showStatusBar = true;

        /// <summary>
        /// Constructs communicator
        /// </summary>
        /// <param name="projAdr">Path to directory where client is located</param>
        public Communication(string projAdr)
        {
            // Root directory for the media, media\temp and flash.xml paths used below.
            clientAddress = projAdr;
            service = new WebClient();
            authentificate = false;
            AddrRegEx = new Regex(@"^(image|video)(/|\\)(glitch\\|glitch/)?([0-9]{7})\.(jpg|png|gif|flv)$");
            IsImage = new Regex(@"(jpg|png|gif)$");
            IsGlitchable = new Regex(@"(jpg|gif)$");
        }

        /// <summary>
        /// Tries to log on using given authentification credentials
        /// </summary>
        public void LogOnThread(string name, string serverAdress, string login, string password)
        {
            // The values are stored in fields first, because the thread entry point takes no
            // arguments.
            Taddress = serverAdress;
            Tuser = login;
            Tpass = password;
            Tname = name;
            logonThread = new Thread(LogOnThreadWorker);
            logonThread.Name = String.Format("Thread_LogOn");
            // As a background thread it does not keep the process alive while it is still
            // retrying.
            logonThread.IsBackground = true;
            logonThread.Start();
        }

        private void LogOnThreadWorker()
        {
            // Retries every 10 seconds until a logon succeeds or TryLogOn is cleared. If TryLogOn
            // is already false, nothing is attempted and no event is raised.
            while (!authentificate && TryLogOn)
            {
                if (!LogOn(Tname, Taddress, Tuser, Tpass))
                {
                    LoggedOn(false);
                    Thread.Sleep(10 * 1000);
                }
            }
            // The true event is raised only when the loop ended because of success, not because
            // TryLogOn was cleared.
            if (authentificate)
            {          
                LoggedOn(true);
            }
        }

        public bool LogOn(string name, string serverAdress, string login, string password)
        {
            ServerResponse SR = new ServerResponse();
            try
            {
                service.QueryString.Clear();
                service.QueryString.Add("login", login);
                service.QueryString.Add("password", password);
                byte[] XML;

                // WebClient appends the query string, so this is a GET to LogOn.php carrying the
                // login and password.
                XML = service.DownloadData(serverAdress + "/LogOn.php");
                string ok = "";

                // The first five bytes are read as characters. A reply shorter than five bytes
                // leaves ok empty, and a reply starting with "false" counts as rejected.
                if (XML.Length >= 5)
                    for (int i = 0; i < 5; i++) ok += (char)XML[i];

                if ((ok != "false") && (ok != ""))
                {
                    // The session fields are stored under mut before the reply is parsed. Any
                    // parse failure below clears them again.
                    mut.WaitOne();
                    sessionName = name;
                    this.login = login;
                    this.password = password;
                    this.serverAdress = serverAdress;
                    mut.ReleaseMutex();

                    MemoryStream mem = new MemoryStream(XML);

                    SR.Clear();
                    try
                    {
                        SR.ReadXml(mem);
                        // Exactly one ServerStatics row is required. Zero rows or several rows go
                        // to the MissingFieldException handler.
                        if (SR.ServerStatics.Rows.Count != 1)
                            throw new System.MissingFieldException();
                        ServerResponse.ServerStaticsRow SSR = (ServerResponse.ServerStaticsRow)SR.ServerStatics.Rows[0];
                        serverLocation = SSR.ServerLocation;
                        serverName = SSR.ServerName;
                        serverVersion = SSR.ServerVersion;
                        clientName = SSR.StationName;
                        clientLocation = SSR.StationLocation;
                        ReportServerStatics(serverName, serverLocation, serverVersion, clientName, clientLocation);
                        // Only the first successful logon starts the sync loop. Later successes
                        // just set authentificate again.
                        if (syncThread == null)
                        {
                            syncThread = new Thread(Sync);
                            syncThread.Name = String.Format("Thread_Sync");
                            syncThread.IsBackground = true;
                            syncThread.Start();
                        }

                        Logging.LogInfo("LOGIN", "Logged in succesfullly");
                        // Set last, so the logon worker and Sync see success only after the server
                        // data and the sync thread are in place.
                        authentificate = true;
                        return true;
                    }
                    catch (System.Xml.XmlException)
                    {
                        // Each failure path after the credentials were accepted clears
                        // authentificate and resets the stored session fields to null.
                        Logging.LogError("LOGIN", "Wrong server response format (wrong client version?)");
                        authentificate = false;
                        this.login = null;
                        this.password = null;
                        this.serverAdress = null;
                        return false;
                    }
                    catch (System.MissingFieldException)
                    {
                        Logging.LogError("LOGIN", "Response XML was empty (wrong client version?)");
                        authentificate = false;
                        this.login = null;
                        this.password = null;
                        this.serverAdress = null;
                        return false;
                    }
                    catch (System.NotSupportedException)
                    {
                        Logging.LogWarning("LOGIN", "Loggin already in progress, wait a while...");
                        authentificate = false;
                        this.login = null;
                        this.password = null;
                        this.serverAdress = null;
                        return false;
                    }
                }
                else
                {
                    // The reply was "false" or shorter than five bytes.
                    authentificate = false;
                    this.login = null;
                    this.password = null;
                    this.serverAdress = null;
                    Logging.LogWarning("LOGIN", "Login sequence failed (wrong name or password?)");
                    return false;
                }
            }
            catch (System.FormatException)
            {
                // The outer handlers reset the session fields to empty strings, not null.
                authentificate = false;
                this.login = "";
                this.password = "";
                this.serverAdress = "";
                Logging.LogError("LOGIN", "Wrong server response format (wrong client version?)");
                return false;
            }
            catch (System.Net.WebException)
            {
                authentificate = false;
                this.login = "";
                this.password = "";
                this.serverAdress = "";
                Logging.LogError("LOGIN", "Connection to remote server failed (wrong address?)");
                return false;
            }
        }

        /// <summary>
        /// Method responsible for syncing client data with remote server data.
        /// </summary>
        private void Sync()
        {
            // Sync waits 2 seconds before its first pass and creates the stopwatch and an empty
            // dataset once.
            Thread.Sleep(2000);
            stopWatch = new Stopwatch();
            flashXML = new ServerResponse();
            string mServ, mPath;
            while (true)
            {
                XMLSync(-1);
                mut.WaitOne();
                bool loggedOn = authentificate;
                mut.ReleaseMutex();
                // Polls until a logon has succeeded, and reports -3 on each poll.
                while (!loggedOn)
                {
                    XMLSync(-3);
                    Thread.Sleep(syncFrequency * 500);
                    mut.WaitOne();
                    loggedOn = authentificate;
                    mut.ReleaseMutex();
                }
                // Address and path are copied under mut, so the whole pass uses one server address
                // even if LogOn changes it meanwhile.
                mut.WaitOne();
                mServ = serverAdress;
                mPath = clientAddress;
                mut.ReleaseMutex();
                stopWatch.Reset();
                stopWatch.Start();
                // A failed list download reports -2, waits only 2 seconds and starts the next pass
                // without the usual syncFrequency wait.
                if (GetXML() == false)
                {

                    XMLSync(-2);
                    stopWatch.Reset();
                    Thread.Sleep(2000);
                    XMLSync(-1);
                }
                else
                {
                    if (timestamp == int.MaxValue)
                        timestamp = 0;
                    else
                        timestamp++;

                    // GetXML has returned false for a list without a ServerVariables row.
                    ServerResponse.ServerVariablesRow SVR = (ServerResponse.ServerVariablesRow)flashXML.ServerVariables.Rows[0];
                    karma = SVR.Karma;
                    this.totalUploaded = Convert.ToInt32(SVR.TotalFiles);
                    this.clientUploaded = Convert.ToInt32(SVR.TotalUpload);

                    KarmaSync(karma);



                    // The background gray is 255 - BGColor * 8 on all three channels, so BGColor 0
                    // gives 255,255,255 and BGColor 10 gives 175,175,175. Design colors, the
                    // background image, karma, the client name and location, timestamp2 and
                    // showStatusBar complete the row.
                    flashXML.FlashSettings.AddFlashSettingsRow(FlashRefreshTime.ToString(), timestamp.ToString(),
                        MyColor.HexFromRGB(
                        255 - Settings.UserSettings.BGColor * 8,
                        255 - Settings.UserSettings.BGColor * 8,
                        255 - Settings.UserSettings.BGColor * 8),
                        Settings.UserSettings.MediaShowed,
                        Settings.BgImageCollection[Settings.UserSettings.BGImageId],
                        MyColor.designs[Settings.UserSettings.DesignId].fbg,
                        MyColor.designs[Settings.UserSettings.DesignId].ffg,
                        MyColor.designs[Settings.UserSettings.DesignId].text,
                        karma,
                        clientName,
                        clientLocation,
                        timestamp2.ToString(),
                        showStatusBar.ToString());
                    // The row is marked deleted, so it is left out of the flash.xml written below.
                    flashXML.ServerVariables.Rows[0].Delete();
                    int noOfFiles = flashXML.File.Rows.Count;
                    if (noOfFiles != 0)
                    {
                        // Each file adds the integer 100 / noOfFiles to the progress. With 3 files
                        // that is 33 each, ending at 99. With more than 100 files it is 0.
                        int n = 100 / noOfFiles, sum = 0;
                        for (int i = 0; i < noOfFiles; i++)
                        {
                            // When a row is removed, noOfFiles and i are both decreased, so the
                            // row that moves into the same index is visited next.
                            ServerResponse.FileRow row = (ServerResponse.FileRow)flashXML.File.Rows[i];

                            string adress = row.Adress.ToString();
                            if (AddrRegEx.IsMatch(adress))
                            {
                                // Takes the text after the last '/', then cuts at the last '.', so
                                // "image/glitch/1234567.jpg" becomes "1234567". The regex
                                // guarantees a dot, so k - 1 is never negative.
                                int k = adress.Length;
                                for (; (k > 0) && (adress[k - 1] != '/'); k--) ;
                                string fileName = adress.Substring(k, adress.Length - k);
                                k = fileName.Length;
                                for (; (k > 0) && (fileName[k - 1] != '.'); k--) ;
                                fileName = fileName.Substring(0, k - 1);

                                // The row keeps only the bare number; the full relative path stays
                                // in adress for the existence check and the download.
                                row.Adress = fileName;
                                if (!File.Exists(mPath + "\\media\\" + adress))
                                {
                                    // A file that cannot be downloaded loses its row, so the
                                    // written list names only files that are present locally.
                                    if (DownloadFile(adress, mServ, mPath, String.Empty) == false)
                                    {
                                        Logging.LogInfo("SYNC", "File '" + fileName + "' could not be downloaded from the server");
                                        flashXML.File.RemoveFileRow(row);
                                        noOfFiles--;
                                        i--;
                                        ReportProgress(sum += n);
                                    }
                                    else
                                    {
                                        NewReceivedFile(fileName);
                                        ReportProgress(sum += n);
                                        // The glitch copy is tried only after the main file
                                        // succeeded. Its result only decides whether the extra
                                        // event is raised.
                                        if (DownloadFile(adress, mServ, mPath, "glitch//") == true)
                                        {
                                            NewReceivedFile("glicher: " + fileName);
                                        }
                                    }
                                }
                                else
                                    ReportProgress(sum += n);
                            }
                            else
                            {
                                Logging.LogError("SYNC", "File address format error");
                                flashXML.File.RemoveFileRow(row);
                                noOfFiles--;
                                i--;
                                ReportProgress(sum += n);
                            }
                        }
                    }
                    #region save Xml
                    // Overwrites flash.xml with the whole dataset. Write errors are logged and the
                    // pass still ends normally.
                    try
                    {
                        StreamWriter f = new StreamWriter(mPath + "\\flash.xml", false);
                        flashXML.WriteXml(f);
                        f.Close();
                    }
                    catch (System.IO.IOException)
                    {
                        Logging.LogError("SYNC", "Flash XML file could not be accessed");
                    }
                    catch (Exception e)
                    {
                        Logging.LogError("SYNC", "General syncing error: " + e.Message);
                    }
                    #endregion
                    ReportProgress(0);
                    TimeSpan ts = stopWatch.Elapsed;
                    // Convert.ToInt32 rounds the seconds, so a 3.6 s pass gives 4 and a wait of 6
                    // s. A pass of syncFrequency seconds or more starts the next one immediately.
                    int newInterval = Convert.ToInt32(ts.TotalSeconds);
                    if (newInterval < syncFrequency)
                    {
                        // A pass under half a second first sleeps 500 ms, then the full remaining
                        // wait. For example, 0.3 s rounds to 0, so the loop sleeps 0.5 s plus 10
                        // s.
                        if (ts.TotalMilliseconds < 500) Thread.Sleep(500);
                        XMLSync(syncFrequency - newInterval);
                        Thread.Sleep((syncFrequency - newInterval) * 1000);
                    }
                }
            }
        }

        /// <summary>
        /// Background sender which unables to block GUI when server is resonding slowly.
        /// </summary>
        /// <param name="fi">File info object related to file that is about to be uploaded. Can be downloaded via SelectedFileInfo property after successful uploading.</param>
        public void BGSender(FileInfo fi)
        {
            // When not logged on the call does nothing, and the file stays in the temp folder.
            if (authentificate)
            {
                Thread upload = new Thread(SendFile);
                upload.Name = String.Format("Thread_Send");
                upload.IsBackground = true;
                upload.Start(fi);
            }
        }

        /// <summary>
        /// Send file, used by bg sender thread
        /// </summary>
        /// <param name="data"></param>
        private void SendFile(object data)
        {
            FileInfo fi = (FileInfo)data;
            string mac = fi.Mac;
            string from = fi.Sender;
            string file = fi.Filename;

            // A WebClient of its own keeps this thread's query string apart from the shared one
            // used by sync and logon.
            WebClient service = new WebClient();

            try
            {
                bool ok = false;
                int c = 0;
                // Stops at the first attempt that counts as a success, or after maxUploadTimes
                // attempts.
                while ((maxUploadTimes > c) && (ok == false))
                {
                    c++; //number of re sends, default is 5
                    service.QueryString.Clear();
                    service.QueryString.Add("mac", mac);
                    service.QueryString.Add("login", login);
                    service.QueryString.Add("password", password);
                    service.QueryString.Add("time", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"));
                    service.QueryString.Add("from", from);
                    int i = file.Length;
                    // The type is the text after the last dot, so "clip.flv" gives "flv". A name
                    // without a dot is used whole.
                    for (; i > 0 && file[i - 1] != '.'; i--) ;
                    string extension = file.Substring(i, file.Length - i);
                    service.QueryString.Add("type", extension);


                    string path = clientAddress + "\\media\\temp\\" + file;


                    // The reply body is read as the new relative path on the server, for example
                    // "image/1234567.jpg".
                    // A network error counts as a failed attempt; the file stays in the temp folder.
                    byte[] XML;
                    try { XML = service.UploadFile(serverAdress + "/SaveFile.php", null, path); }
                    catch (System.Net.WebException) { XML = new byte[0]; }

                    string nextPath = "";
                    foreach (byte d in XML) nextPath += (char)d;
                    // A reply that matches the path pattern counts as accepted. The temp file is
                    // then moved to that media path, replacing any file already there.
                    if (AddrRegEx.IsMatch(nextPath))
                    {
                        string file1 = clientAddress + "\\media\\temp\\" + file;
                        string file2 = clientAddress + "\\media\\" + nextPath;
                        NewSentFile(new FileInfo(nextPath, extension, mac, from));

                        if (File.Exists(file2)) File.Delete(file2);
                        File.Move(file1, file2);
                        File.Delete(file1);

                        // For jpg and gif, a companion file of the same name in temp\glitch is
                        // moved to the glitch folder of that type, as in "image/1234567.jpg" to
                        // "image/glitch/1234567.jpg". It is then uploaded, and only a reply of "1"
                        // counts as success.
                        if (IsGlitchable.IsMatch(fi.Filename))
                        {
                            string[] tab = nextPath.Split('/');
                            string glitchFileName = tab[0] + "/glitch/" + tab[1];
                            file1 = clientAddress + "\\media\\temp\\glitch\\" + fi.Filename;
                            file2 = clientAddress + "/media/" + glitchFileName;
                            if (File.Exists(file2)) File.Delete(file2);
                            File.Move(file1, file2);
                            File.Delete(file1);

                            // This upload has no inner handler, so a WebException here goes to the
                            // outer handler and ends all remaining attempts.
                            XML = service.UploadFile(serverAdress + "/SaveGlitch.php", null, file2);
                            nextPath = "";
                            foreach (byte d in XML) nextPath += (char)d;
                            if (nextPath == "1")
                                ok = true;
                        }
                        else
                            ok = true;
                    }
                    else
                    {
                        // An unusable reply waits 500 ms before the next attempt. Only the last
                        // failed attempt is logged.
                        ok = false;
                        if (c == maxUploadTimes)
                            Logging.LogError("NET", "Server error occured during file download");

                        Thread.Sleep(500);
                    }
                }
            }
            catch (System.IO.PathTooLongException)
            {
                // Each handled exception ends the upload and deletes the file from the temp
                // folder.
                string path = clientAddress + "\\media\\temp\\" + file;
                File.Delete(path);
            }
            catch (System.Net.WebException)
            {
                string path = clientAddress + "\\media\\temp\\" + file;
                File.Delete(path);
            }
            catch (System.IO.FileNotFoundException)
            {
                string path = clientAddress + "\\media\\temp\\" + file;
                File.Delete(path);
            }
            catch (System.IO.IOException)
            {
                string path = clientAddress + "\\media\\temp\\" + file;
                File.Delete(path);
            }
        }

        /// <summary>
        /// Method loading raw XML from remote server.
        /// </summary>
        private bool GetXML()
        {
            try
            {
                // A fresh dataset replaces the previous one on every call, failed ones included.
                flashXML = new ServerResponse();
                service.QueryString.Clear();
                service.QueryString.Add("login", login);
                service.QueryString.Add("password", password);
                byte[] XML = service.DownloadData(serverAdress + "/GetXML.php");

                MemoryStream mem = new MemoryStream(XML);
                flashXML.Clear();
                flashXML.ReadXml(mem);

                // True only when the reply parsed and holds at least one ServerVariables row. A
                // network or XML error returns false.
                return flashXML.ServerVariables.Rows.Count != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Method that downloads specified file and copies it to client directory
        /// </summary>
        /// <param name="fileAdress">Specifies the service address where file is located</param>
        /// <param name="serverAdd">Remote server's address</param>
        /// <param name="clientAdd">Client's adress</param>
        /// <param name="glitch">Indicates the source directory of a requested file. can be "\\" or "glitch\\"</param>
        /// <returns>Information if download was sucessfull</returns>
        public bool DownloadFile(string fileAdress, string serverAdd, string clientAdd, string glitch)
        {
            try
            {
                int i = fileAdress.Length;
                // Uses the text after the last '/' of the address as the file name.
                for (; i > 0 && fileAdress[i - 1] != '/'; i--) ;
                string fileName = fileAdress.Substring(i, fileAdress.Length - i);
                // The extension decides between the image and video folders, so flv goes to video.
                // The same glitch prefix is used on the server URL and the local path.
                if (IsImage.IsMatch(fileName))
                    service.DownloadFile(serverAdd + "/upload/image/" + glitch + fileName, clientAdd + "\\media\\image\\" + glitch + fileName);
                else
                    service.DownloadFile(serverAdd + "/upload/video/" + glitch + fileName, clientAdd + "\\media\\video\\" + glitch + fileName);
                return true;
            }
            catch (Exception)
            {
                // Any failure, network or local file, returns false and leaves the caller to drop
                // or keep the entry.
                return false;
            }
        }

    }
}
