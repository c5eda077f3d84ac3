/*
 * Keeps the application settings in one xmlSettings data set held in a static field, which is
 * loaded from and saved to an XML file. Init must run before UserSettings or ServerSessions is
 * read. If reading the file fails, or the user settings table does not hold exactly one row, Init
 * replaces everything with a new set holding one row of the Default_ values and writes it back.
 * UserSettings then always reads row 0 of that table.
 */
using System;

namespace WELVINEX
{
    /// <summary>
    /// Provides all application settings to the caller.
    /// </summary>
    public class Settings
    {
        static string filename = "settings.xml";

        public static string Filename
        {
            set { filename = value; }
            get { return filename; }
        }

        static xmlSettings usrset;

        public static int Default_BGColor = 31;
        public static int Default_BGImage = 0;
        public static bool Default_LogWarnings = true;
        public static bool Default_LogInformations = true;
        public static bool Default_LogErrors = true;
        public static int Default_LogSize = 5;
        public static int Default_MediaShowed = 5;
        public static int Default_DesignId = 0;
        public static bool Default_Autostart = false;
        public static bool Default_StartInTray = false;
        public static int Default_AutoLoadSessionId = -1;
        public static bool Default_AutostartFlash = false;
        public static string Default_FlashStyle = "Mozaic";
        public static string[] BgImageCollection = { "",                    // do nothing
                                                     "bg.jpg"               // bild 2               
                                                   };

        public static xmlSettings.UserSettingsRow UserSettings
        {
            get
            {
                return (xmlSettings.UserSettingsRow)usrset.UserSettings.Rows[0];
            }
        }

        public static xmlSettings.ServerSessionsDataTable ServerSessions
        {
            get
            {
                return usrset.ServerSessions;
            }
        }

        public static bool Init()
        {
            // load or create settings
            usrset = new xmlSettings();
            try
            {
                usrset.ReadXml(filename);
                if (usrset.UserSettings.Rows.Count == 1)
                {

                    return true;
                }
                else
                {
                    RestoreDefaults();
                    // Returns false whenever defaults were put in place, even if saving them
                    // worked.
                    return false;
                }            
            }
            catch (Exception)
            {
                RestoreDefaults();
                return false;
            }
        }

        public static bool Save()
        {
            try
            {
                usrset.WriteXml(filename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void RestoreDefaults()
        {
            // A fresh set drops anything partly read, server sessions included, so after a
            // fallback ServerSessions starts empty.
            usrset = new xmlSettings();
            // The arguments are positional and several share a type, so they must follow the
            // generated method's column order. Swapping two ints or two bools compiles but stores
            // the values in the wrong columns.
            usrset.UserSettings.AddUserSettingsRow(Default_BGColor, Default_LogSize, Default_BGImage, Default_MediaShowed, Default_LogErrors, Default_LogWarnings, Default_LogInformations, Default_DesignId,
                                                   Default_Autostart, Default_StartInTray, Default_AutoLoadSessionId, Default_AutostartFlash, Default_FlashStyle);
            // AcceptChanges marks the new row as unchanged before the set is written.
            usrset.AcceptChanges();
            // The result of Save is ignored, so if the file can't be written the defaults exist
            // only in memory.
            Save();
        }

    }
}
