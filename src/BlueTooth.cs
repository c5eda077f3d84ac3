/*
 * Receives files pushed to the PC over Bluetooth OBEX, sorts them by extension and size, saves
 * accepted ones under .\media\temp and passes images and videos on to Converter, reporting
 * outcomes through the NewFile event. The constructor, or a later monitor tick, starts an
 * AdvancedObexListener on the primary radio. Start then launches worker threads that share that
 * one listener and loop in DealWithRequest until it stops listening. Monitor polls for the radio
 * every three seconds: it tears the workers down when the radio disappears and rebuilds the
 * listener and workers when it returns. Conversion results arrive later through con_Finished, from
 * the converter's process-exit handling rather than from the worker.
 */
namespace WELVINEX
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    using InTheHand.Net;
    using InTheHand.Net.Bluetooth;
    using System.IO;

    // AdvancedOBEXListener
    class BlueTooth
    {
        #region definice delegatu
        /// <summary>
        /// Raised with an extension tag: "???" for an unsupported type or a failed conversion,
        /// "BIG" for a file over its limit, "!!!" for an incomplete body, otherwise the media kind.
        /// It is invoked without a null check, so a handler must be attached before transfers
        /// arrive.
        /// </summary>
        public delegate void NewFileEventHandler(FileInfo file);
        public event NewFileEventHandler NewFile;

        /// <summary>
        /// Invoked without a null check from Start and from the monitor tick, so a subscriber must
        /// exist before Start is called.
        /// </summary>
        public delegate void BTDeviceInfoChangeEventHandler(bool status);
        public event BTDeviceInfoChangeEventHandler BTDeviceInfoChange;
        public delegate void crossThreadDelegate(object sender, ConvertFinishedEventArgs e);
        #endregion
        
        // properties
        private int videoMaxSize = 10000000;
        /// <summary>
        /// Together with videoMaxSize, this is compared with header.FileSize before Accept. A size
        /// equal to the limit still passes, because the tests use greater-than.
        /// </summary>
        private int imageMaxSize = 3000000;
        /// <summary>
        /// Target length of the longer side of PNG thumbnails made by CreateThumbnail.
        /// </summary>
        private int imgSize = 800;
        /// <summary>
        /// Matched against the lower-cased name; it decides which size limit applies, and a name
        /// that matches neither this nor IsVideo is denied.
        /// </summary>
        Regex IsImage = new System.Text.RegularExpressions.Regex(@"(.jpg|.png|.gif)$");
        Regex IsVideo = new System.Text.RegularExpressions.Regex(@"(.3gp|.mp4)$");
        // Ve Vienne je občasný bug, že dochází
        // k vymazání přípony .jpg - proto zde
        // vyřešena stejná vec jiným způsobem
        Regex IsWhatThe = new System.Text.RegularExpressions.Regex(@"\.(jpg|png|gif|3gp|mp4).$");
        
        /// <summary>
        /// Count of workers Start creates; each one calls GetHeaders on the same shared listener.
        /// </summary>
        private int numThreads = 5;

        #region other
        /// <summary>
        /// Start launches workers only when this is true, and the monitor tick compares it with
        /// radio presence to detect transitions.
        /// </summary>
        private bool btDeviceFound;

        public bool BtDeviceFound
        {
            get { return this.btDeviceFound; }
            set { this.btDeviceFound = value; }
        }

        /// <summary>
        /// Shared by all workers and replaced whenever the radio is reacquired or rescanned.
        /// </summary>
        InTheHand.Net.AdvancedObexListener ol;
        /// <summary>
        /// Lets RescanBTDevices call Stop only when workers exist, since Stop touches every entry
        /// of vlakna.
        /// </summary>
        bool threadsStarted;
        Thread[] vlakna; // seznam vláken
        BluetoothRadio br;
        System.Windows.Forms.Timer Clock;

        /// <summary>
        /// With no radio, btDeviceFound stays false and no listener exists, so Start creates no
        /// workers until a monitor tick finds a radio.
        /// </summary>
        public BlueTooth()
        {
            br = BluetoothRadio.PrimaryRadio;
            if (br == null)
            {
                btDeviceFound = false;
                return;
            }
            OBEXBegin();
        }

        public void Start()
        {
            // State is reported first, even when false, so a listener learns that Bluetooth is
            // absent.
            BTDeviceInfoChange.Invoke(btDeviceFound);
            if (btDeviceFound)
            {
                // A fresh array is built each time; threads from before a Stop are never reused.
                vlakna = new Thread[numThreads];
                for (int i = 0; i < numThreads; i++)
                {
                    vlakna[i] = new Thread(this.DealWithRequest);
                    // Background threads do not keep the process alive when the application exits.
                    vlakna[i].Priority = ThreadPriority.BelowNormal;
                    vlakna[i].Name = String.Format("Thread{0}", i + 1);
                    vlakna[i].IsBackground = true;
                    vlakna[i].Start();
                }
                threadsStarted = true;
                Logging.LogInfo("BT", "Bluetooth listener has started with " + numThreads + " threads");
            }
        }

        public void Stop()
        {
            // Stopping the listener ends the workers' loop.
            ol.Stop();
            for(int i = 0; i < numThreads; i++)
            {
                // Interrupt only affects a thread that is waiting, sleeping or joining. The
                // resulting ThreadInterruptedException lands in the worker's catch, and the loop
                // then exits on the IsListening check.
                vlakna[i].Interrupt();
            }
            threadsStarted = false;
            Logging.LogInfo("BT", "Bluetooth listener has been aborted");
        }

        /// <summary>
        /// Handles only transitions between radio present and absent; when nothing has changed,
        /// both conditions are false and a tick does nothing.
        /// </summary>
        public void KontrolaBT_Tick(object sender, EventArgs eArgs)
        {
            if (BluetoothRadio.PrimaryRadio == null && btDeviceFound)
            {
                btDeviceFound = false;
                BTDeviceInfoChange.Invoke(false);
                Logging.LogWarning("BT", "BlueTooth device not available");
                Stop();
                return;
            }
            if (BluetoothRadio.PrimaryRadio != null && !btDeviceFound)
            {
                // The flag is set before the attempt. If setup throws, it is reset to false, so
                // the next tick sees the radio as new and tries again.
                btDeviceFound = true;
                BTDeviceInfoChange.Invoke(true);
                try
                {
                    br = BluetoothRadio.PrimaryRadio;
                    // The radio must be connectable for phones to push files to it.
                    br.Mode = InTheHand.Net.Bluetooth.RadioMode.Connectable;
                    ol = new AdvancedObexListener(InTheHand.Net.ObexTransport.Bluetooth);
                    ol.Start();
                    // New workers are started on the new listener; the old ones were stopped when
                    // the radio vanished.
                    Start();
                }
                catch (Exception)
                {
                    btDeviceFound = false;
                    BTDeviceInfoChange.Invoke(false);
                    Logging.LogError("BT", "Bluetooth device lost while connecting");
                }
            }
        }

        /// <summary>
        /// Used only by the constructor. If it throws, btDeviceFound stays false, so the first
        /// monitor tick that sees a radio retries the whole setup.
        /// </summary>
        void OBEXBegin()
        {
            try
            {
                br.Mode = InTheHand.Net.Bluetooth.RadioMode.Connectable;
                ol = new AdvancedObexListener(InTheHand.Net.ObexTransport.Bluetooth);
                ol.Start();
                btDeviceFound = true;
            }
            catch (Exception)
            {
                Logging.LogError("BT", "Bluetooth device lost while connecting");
            }
        }

        /// <summary>
        /// Returns the resulting state. Start is called even after a failure so that
        /// BTDeviceInfoChange reports it.
        /// </summary>
        public bool RescanBTDevices()
        {
            BluetoothRadio radio = BluetoothRadio.PrimaryRadio;
            if (radio == null)
            {
                btDeviceFound = false;
                return false;
            }
            try
            {
                // Running workers are stopped before ol is replaced, so the old listener is shut
                // down rather than orphaned.
                if (threadsStarted) Stop();
                radio.Mode = InTheHand.Net.Bluetooth.RadioMode.Connectable;
                ol = new AdvancedObexListener(InTheHand.Net.ObexTransport.Bluetooth);
                ol.Start();
                btDeviceFound = true;
            }
            catch (Exception ex)
            {
                btDeviceFound = false;
                Logging.LogError("Bluetooth", ex.Message);
            }
            Start();
            return btDeviceFound;
        }

        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop of the thread that created
        /// it, so this must be called on a thread with a message loop, normally the UI thread.
        /// </summary>
        public void Monitor()
        {
            // check for btdevice presence
            Clock = new System.Windows.Forms.Timer();
            // 3000 ms means the radio is checked every three seconds.
            Clock.Interval = 3000;
            Clock.Start();
            Clock.Tick += new EventHandler(this.KontrolaBT_Tick);
        }
        #endregion

        /// <summary>
        /// Worker body: each pass handles one offered file and reports the outcome through NewFile.
        /// The loop ends once the shared listener no longer listens.
        /// </summary>
        public void DealWithRequest()
        {
            // dokud server běží
            while (ol.IsListening)
            {
                try
                {
                    // The header is read before Accept, so Deny can refuse a file by name and size
                    // before its body is taken.
                    InTheHand.Net.BTFileInfo header = ol.GetHeaders();
                    String mac = ol.Mac; // okamžitě si ulož jinak později v paralelním životě nemusí být ta MAC adresa uložena
                    String sender = ol.Sender; // okamžitě si ulož- viz mac
                    // Relative to the process working directory.
                    string tp = ".\\media\\temp\\";
                    // nejdříve otestuji jejich mimetype podle přípony
                    // ze stránek: "The MIME type for uploaded file may mean nothing, always check the file extension."


                    // POKUSANI O FIX VE VIENNE
                    // problem s nezanikajicimi priponami
                    if (IsWhatThe.IsMatch(header.FileName.ToLower()))
                    {
                        // IsWhatThe matches a known extension followed by exactly one extra
                        // character; dropping the last character restores it, e.g. "pic.jpgx"
                        // becomes "pic.jpg".
                        header.FileName = header.FileName.Substring(0, header.FileName.Length - 1);
                    }



                    // Both tests run on the lower-cased header name after that trim.
                    bool isImage = IsImage.IsMatch(header.FileName.ToLower());
                    bool isVideo = IsVideo.IsMatch(header.FileName.ToLower());


                    if (!isImage && !isVideo)
                    {
                        // ukonci prijem lepe je poslat uzivateli message UNDEFINED TYPE
                        ol.Deny();
                        // Denied files are still reported, tagged "???", together with the
                        // captured sender details.
                        NewFile.Invoke(new FileInfo(header.FileName, "???", mac, sender));
                        Logging.LogInfo("BT", "New rejected file " + header.FileName);
                        continue;
                    }
                    else
                    {
                        // test jestli je posilanej soubor velky
                        if (isImage && header.FileSize > imageMaxSize)
                        {
                            ol.Deny();
                            NewFile.Invoke(new FileInfo(header.FileName, "BIG", mac, sender));
                            Logging.LogInfo("BT", "Oversized image (" + header.FileSize + ", max " + imageMaxSize + ") " + header.FileName);
                        }
                        else if (isVideo && header.FileSize > videoMaxSize)
                        {
                            ol.Deny();
                            NewFile.Invoke(new FileInfo(header.FileName, "BIG", mac, sender));
                            Logging.LogInfo("BT", "Oversized video (" + header.FileSize + ", max " + videoMaxSize + ") " + header.FileName);
                        }
                        else
                        {
                            // Only this branch reads the body; every other branch has called Deny.
                            InTheHand.Net.ObexListenerRequest req = ol.Accept();

                            string fullname = req.RawUrl;
                            // na8lo se nekoliko poSendings.MyDevices.Selectedou, kterej mel pri nazvu
                            // souboru mezery - OBEX to pretvori v format ktenej ID3 neumi, tudS i FLASH
                            // proto jsem pouzil UnescapeDataString a vraceni mezer za podtrzitka-
                            // je to jen pro sjednoceni, FLASH tyhle problemy umi resit

                            string fileName = Uri.UnescapeDataString(fullname.TrimStart('/')).ToLower().Replace(' ','_');
                            // ukladame do docasne slozky jen samotny nazev souboru, bez cesty
                            fileName = fileName.Substring(fileName.LastIndexOfAny(new char[] { '/', '\\', ':' }) + 1);
                            // Ve Vienne je občasný bug, že dochází
                            // k vymazání přípony .jpg - proto zde
                            // vyřešena stejná vec jiným způsobem
                            if (IsWhatThe.IsMatch(fileName.ToLower()))
                            {
                                fileName = fileName.Substring(0, fileName.Length - 1);
                            }
                            // A body shorter or longer than the announced length is reported as
                            // "!!!", and nothing is written.
                            if (req.ContentLength64 != req.InputStream.Length)
                            {
                                NewFile.Invoke(new FileInfo(header.FileName, "!!!", mac, sender)); // rejected
                                Logging.LogWarning("BT", "Unfinished file " + header.FileName);
                            }
                            else if (fileName.EndsWith(".3gp") || fileName.EndsWith(".mp4"))
                            {
                                //save to temporary file location

                                FileInfo fi = new FileInfo(fileName, "3gp", mac, sender);
                                // The name tagged "3gp" is renamed to .flv by VideoConvert.
                                // NewFile fires later from con_Finished, not here.
                                req.WriteFile(tp + fileName); // .3gp .mp4 prochazi bez problemu
                                // and for celles we shoud convert it to something else
                                Converter con = new Converter();
                                // Each request gets its own Converter, because one instance holds
                                // the state of a single conversion.
                                con.Finished += new Converter.ProcessFinishedEventHandler(con_Finished);
                                con.VideoConvert(tp + fileName, tp + fileName + ".flv", fi);
                            }
                            else if (fileName.EndsWith(".jpg") || fileName.ToLower().EndsWith(".jpeg"))
                            {
                                // .jpg and .jpeg share the image path: save, run the glitch script
                                // through ImageConvert, then report via con_Finished.
                                FileInfo fi = new FileInfo(fileName, "jpg", mac, sender);
                                req.WriteFile(tp + fileName);
                                Converter con = new Converter();
                                con.Finished += new Converter.ProcessFinishedEventHandler(con_Finished);
                                con.ImageConvert(tp + fileName, fi);
                            }
                            else if (fileName.EndsWith(".png"))
                            {
                                // z flashe nelze nacitat png obrazky vedouci k pruhlednosti .. 
                                // takze vytvorim male png, z nej malou jpg a z ni vyexportuju fix
                                req.WriteFile(tp + fileName + "_original");
                                // CreateThumbnail reads the "_original" copy, writes a
                                // JPEG-encoded image under the .png name and deletes the copy.
                                // Unlike the other kinds, NewFile is raised here immediately.
                                CreateThumbnail(tp + fileName);
                                NewFile.Invoke(new FileInfo(fileName, "png", mac, sender));
                            }
                            else if (fileName.EndsWith(".gif"))
                            {
                                // GIF follows the same save-and-glitch path as JPEG.
                                FileInfo fi = new FileInfo(fileName, "gif", mac, sender);
                                req.WriteFile(tp + fileName);
                                Converter con = new Converter();
                                con.Finished += new Converter.ProcessFinishedEventHandler(con_Finished);
                                con.ImageConvert(tp + fileName, fi);
                            }
                            else
                            {
                                // Reached when the header name passed the extension check but the
                                // name taken from RawUrl ends in none of the handled extensions.
                                NewFile.Invoke(new FileInfo(fileName, "???", mac, sender));
                                Logging.LogInfo("BT", "New supported but not implemented file " + fileName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // One failed transfer doesn't end the worker; a stopped listener ends the loop.
                    Logging.LogError("BT", ex.Message);
                    // Re-enters the while, which checks IsListening again.
                    continue;
                }

            }
        }

        private void CreateThumbnail(string filename)
        {
            // Turns the Windows-style relative path into one using the platform separator.
            filename = filename.Replace('\\', Path.DirectorySeparatorChar);
            Image img = Image.FromFile(filename + "_original");
            int height, width;

            // The longer side is scaled to imgSize and the other keeps the aspect ratio, truncated
            // by the int cast. Examples: 1600×1200 gives 800×600; 1000 wide by 3000 high gives
            // 266×800. Smaller images are enlarged the same way.
            if (img.Height > img.Width)
            {
                height = imgSize; width = (int)(img.Width * ((float)imgSize / img.Height));
            }
            else
            {
                width = imgSize; height = (int)(img.Height * ((float)imgSize / img.Width));
            }

            // GetThumbnailImage requires an abort delegate and a callback-data pointer, which are
            // supplied as ThumbnailCallback and IntPtr.Zero.
            Image thumb = img.GetThumbnailImage(width, height,
         new Image.GetThumbnailImageAbort(ThumbnailCallback),
         IntPtr.Zero);
            thumb.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Image.FromFile keeps the source file open until disposal, so img must be disposed
            // before File.Delete can remove it.
            img.Dispose(); thumb.Dispose();
            File.Delete(filename + "_original");
        }

        /// <summary>
        /// Satisfies the GetThumbnailImageAbort delegate by always returning false.
        /// </summary>
        bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Runs when a Converter reports completion. A failed conversion is tagged "???" but still
        /// reported, so the file's sender receives an outcome.
        /// </summary>
        private void con_Finished(object sender, ConvertFinishedEventArgs e, FileInfo fi)
        {
            if (e.Created)
            {
                NewFile.Invoke(fi);
            }
            else
            {
                fi.Extension = "???";
                NewFile.Invoke(fi);
            }
        }
    }
}
