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
            logEntryHandlers += new GUILoggerEventHandler(Logging_GuiAddLogEntry);
            try
            {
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
            string now = DateTime.Now.ToShortDateString().ToString() + " " + DateTime.Now.ToLongTimeString().ToString() + " ==> ";

            if (fileOK && Settings.UserSettings.LogErrors)
            {
                try
                {
                    sw.WriteLine(now + " ERR  " + sender + " " + msg);
                }
                catch (Exception)
                {
                    // ignore errors writing logs
                }
                sw.Flush();
            }
            logEntryHandlers('e', sender, msg);
        }

        public static void LogWarning(string sender, string msg)
        {            
            string now = DateTime.Now.ToShortDateString().ToString() + " " + DateTime.Now.ToLongTimeString().ToString() + " ==> ";            
            if (fileOK && Settings.UserSettings.LogWarnings)
            {
                try
                {
                    sw.WriteLine(now + " WARN  " + sender + " " + msg);
                }
                catch (Exception)
                {
                    // ignore errors writing logs
                }
                sw.Flush();
            }
            logEntryHandlers('w', sender, msg);
        }

        public static void LogInfo(string sender, string msg)
        {
            string now = DateTime.Now.ToShortDateString().ToString() + " " + DateTime.Now.ToLongTimeString().ToString() + " ==> ";
            if (fileOK && Settings.UserSettings.LogInformations)
            {
                try
                {
                    sw.WriteLine(now + " INFO  " + sender + " " + msg);
                }
                catch (NullReferenceException)
                {
                    // ignore errors writing logs
                }
                sw.Flush();
            }
            logEntryHandlers('i', sender, msg);
        }

        public static bool CleanTheMess()
        {
            return true;
        }
    }
}
