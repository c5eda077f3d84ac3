/*
 * Writes timestamped error, warning and info lines to one shared log file opened for appending,
 * and passes each entry to GuiAddLogEntry subscribers with the type letter 'e', 'w' or 'i'. Init
 * must run first, and after Settings.Init. It trims an oversized file by the LogSize setting,
 * opens the writer, sets fileOK and registers an empty handler, so raising the event never meets a
 * null delegate. Each Log method writes only when the file opened and its settings flag is on, but
 * it raises the event either way.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WELVINEX
{
    class Logging
    {
        static string filename = "logger.log";
        static StreamWriter sw;
        static bool fileOK;

        public static string Filename
        {
            set { filename = value; }
            get { return filename; }
        }

        public delegate void GUILoggerEventHandler(char type, string sender, string msg);
        static event GUILoggerEventHandler logEntryHandlers;

        public static event GUILoggerEventHandler GuiAddLogEntry
        {
            add
            {
                logEntryHandlers += value;
            }
            remove
            {
                logEntryHandlers -= value;
            }
        }

        public static bool Init()
        {
            // install event handler ; )
            fileOK = false;
            // Without this handler, raising logEntryHandlers while no GUI has subscribed would
            // throw NullReferenceException.
            logEntryHandlers += new GUILoggerEventHandler(Logging_GuiAddLogEntry);
            try
            {
                // This runs before the writer opens, so the file is deleted while nothing holds it
                // open. An exception here makes Init return false with fileOK still false.
                CleanTheMess();
                // The true argument appends, so entries from earlier runs stay until the size
                // check deletes the file.
                sw = new StreamWriter(filename, true);
                fileOK = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // should be empty
        static void Logging_GuiAddLogEntry(char type, string sender, string msg)
        {
            
        }

        public static void LogError(string sender, string msg)
        { 
            string now = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " ==> ";

            if (fileOK && Settings.UserSettings.LogErrors)
            {
                try
                {
                    sw.WriteLine(now + " ERR  " + sender + " " + msg);
                    // Flushing after each line puts the entry on disk right away instead of when
                    // the buffer fills.
                    sw.Flush();
                }
                catch (Exception)
                {
                    // ignore errors writing logs
                }
            }
            logEntryHandlers('e', sender, msg);
        }

        public static void LogWarning(string sender, string msg)
        {            
            string now = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " ==> ";            
            if (fileOK && Settings.UserSettings.LogWarnings)
            {
                try
                {
                    sw.WriteLine(now + " WARN  " + sender + " " + msg);
                    sw.Flush();
                }
                catch (Exception)
                {
                    // ignore errors writing logs
                }
            }
            logEntryHandlers('w', sender, msg);
        }

        public static void LogInfo(string sender, string msg)
        {
            string now = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " ==> ";
            if (fileOK && Settings.UserSettings.LogInformations)
            {
                try
                {
                    sw.WriteLine(now + " INFO  " + sender + " " + msg);
                    sw.Flush();
                }
                catch (Exception)
                {
                    // ignore errors writing logs
                }
            }
            logEntryHandlers('i', sender, msg);
        }

        /// <summary>
        /// Starts the log file anew once it has grown past the size chosen in settings; LogSize indexes
        /// 32K, 128K, 512K, 1M and 10M, and a larger index means the largest.
        /// </summary>
        public static bool CleanTheMess()
        {
            long[] sizes = { 32 * 1024, 128 * 1024, 512 * 1024, 1024 * 1024, 10 * 1024 * 1024 };
            // With the default LogSize of 5, Math.Min(5, 4) picks index 4, so the file is deleted
            // once it passes 10,485,760 bytes; a negative LogSize throws IndexOutOfRangeException.
            long limit = sizes[Math.Min(Settings.UserSettings.LogSize, sizes.Length - 1)];
            System.IO.FileInfo log = new System.IO.FileInfo(filename);
            if (log.Exists && log.Length > limit)
            {
                log.Delete();
                return true;
            }
            return false;
        }
    }
}
