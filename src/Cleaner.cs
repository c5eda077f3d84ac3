/*
 * Deletes media files older than 48 hours from the image, video and temp folders under a base
 * path, on a background timer. The timer first fires 100 seconds after construction and then every
 * hour. A file that cannot be deleted is logged and tried again on a later pass.
 */
namespace WELVINEX
{
    using System;
using System.IO;
using System.Threading;

    class Cleaner
    {
        /// <summary>
        /// Kept in a field so the timer stays referenced; an unreferenced System.Threading.Timer
        /// can be garbage-collected and stop firing.
        /// </summary>
        System.Threading.Timer Clock;
        string Path;
        System.Threading.TimerCallback cb;

        public Cleaner(string path)
        {
            Path = path;
            cb = new TimerCallback(CleaningMate);
            // call the callback every hour
            Clock = new System.Threading.Timer(cb, null, 100000, 3600000);
        }

        /// <summary>
        /// Timer callback; it runs on a thread-pool thread, and its argument is the null state
        /// passed to the timer.
        /// </summary>
        private void CleaningMate(Object obj)
        {
            Logging.LogInfo("CLEAN", "Starting cleaning procedure");
            // odmazava soubory ktere tam zapomenou klienti..
            DirectoryInfo di = new DirectoryInfo(Path + "\\media" + "\\image");
            System.IO.FileInfo[] Files = di.GetFiles();

            foreach (System.IO.FileInfo fi in Files)
            {
                DateTime CT = fi.CreationTime;

                // Age is judged by creation time: a file created 49 hours ago is deleted, while
                // one created 47 hours ago stays.
                if (CT < DateTime.Now.AddHours(-48))
                {
                    Logging.LogInfo("CLEANER", "Deleting old image " + fi.Name);
                    // I/O and access errors are caught per file, so one locked file does not stop
                    // the rest of the pass.
                    try { fi.Delete(); }
                    catch (System.IO.IOException) { Logging.LogWarning("CLEAN", "File " + fi.Name + " deletion failed, may be next time.."); }
                    catch (System.UnauthorizedAccessException) { Logging.LogWarning("CLEAN", "File " + fi.Name + " deletion failed, may be next time.."); }
                }
            }

            // Same 48-hour rule for the video folder.
            di = new DirectoryInfo(Path + "\\media" + "\\video");
            Files = di.GetFiles();

            foreach (System.IO.FileInfo fi in Files)
            {
                DateTime CT = fi.CreationTime;
                if (CT < DateTime.Now.AddHours(-48))
                {
                    Logging.LogInfo("CLEANER", "Deleting old video " + fi.Name);
                    try { fi.Delete(); }
                    catch (System.IO.IOException) { Logging.LogWarning("CLEAN", "File " + fi.Name + " deletion failed, may be next time.."); }
                    catch (System.UnauthorizedAccessException) { Logging.LogWarning("CLEAN", "File " + fi.Name + " deletion failed, may be next time.."); }
                }
            }

            // Same rule for the temp folder.
            di = new DirectoryInfo(Path + "\\media" + "\\temp");
            Files = di.GetFiles();

            foreach (System.IO.FileInfo fi in Files)
            {
                DateTime CT = fi.CreationTime;
                if (CT < DateTime.Now.AddHours(-48))
                {
                    Logging.LogInfo("CLEANER", "Deleting old temporary media " + fi.Name);
                    try { fi.Delete(); }
                    catch (System.IO.IOException) { Logging.LogWarning("CLEAN", "File " + fi.Name + " deletion failed, may be next time.."); }
                    catch (System.UnauthorizedAccessException) { Logging.LogWarning("CLEAN", "File " + fi.Name + " deletion failed, may be next time.."); }
                }
            }
        }

    }
    
}
