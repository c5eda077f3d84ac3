/*
 * Checks for, creates or removes Windows shell shortcut (.lnk) files through the Windows Script
 * Host COM object. Each method works either in a given directory or in a special folder resolved
 * by FolderPath. The shortcut path is the directory's full name, a backslash, the last component
 * of LinkPathName, and ".lnk".
 */
namespace WELVINEX
{
    using System;
    using System.IO;
    using IWshRuntimeLibrary;

    public class Link
    {
        public static bool Exists(string DirectoryPath, string LinkPathName)
        {
            DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
            var link = new System.IO.FileInfo(LinkPathName);

            // Example: LinkPathName "bin\Tool" gives "<dir>\Tool.lnk"; only the file name part of
            // LinkPathName is used.
            string lnkPathName = dir.FullName + @"\" + link.Name + ".lnk";
            System.IO.FileInfo fi = new System.IO.FileInfo(lnkPathName);
            return fi.Exists;
        }

        /// <summary>
        /// Resolves the folder through FolderPath, so a check can create the autostart directory as
        /// a side effect.
        /// </summary>
        public static bool Exists(Environment.SpecialFolder folder, string LinkPathName)
        {
            return Exists(FolderPath(folder), LinkPathName);
        }

        public static void Update(Environment.SpecialFolder folder, string TargetPathName, string LinkPathName, bool install, string arguments, string relpath)
        {
            Update(FolderPath(folder), TargetPathName, LinkPathName, install, arguments, relpath);
        }

        /// <summary>
        /// Where the system names no such folder (Mono on Linux has no Startup folder), the desktop's
        /// autostart folder under the user's configuration folder stands in for it.
        /// </summary>
        private static string FolderPath(Environment.SpecialFolder folder)
        {
            string path = Environment.GetFolderPath(folder);
            // An empty string from GetFolderPath means the folder is not defined. CreateDirectory
            // returns the existing directory without error if it is already there.
            if (path.Length == 0)
                path = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart")).FullName;
            return path;
        }

        public static void Update(string DirectoryPath, string TargetPathName, string LinkPathName, bool Create, string Arguments, string RelPath)
        {
            DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
            var link = new System.IO.FileInfo(LinkPathName);

            string lnkPathName = dir.FullName + @"\" + link.Name + ".lnk";
            System.IO.FileInfo fi = new System.IO.FileInfo(lnkPathName);

            // With Create true, a shortcut is only added when absent; an existing one is left
            // unchanged even if its target differs. With Create false, it is deleted if present.
            if (Create)
            {
                if (!fi.Exists)
                {
                    try
                    {
                        // creating shortcut
                        WshShell wsh = new WshShell();
                        IWshShortcut shortcut = (IWshShortcut)wsh.CreateShortcut(fi.FullName);

                        // The working directory comes from RelPath, and the arguments are stored
                        // exactly as given.
                        shortcut.WorkingDirectory = RelPath;
                        shortcut.TargetPath = TargetPathName;
                        shortcut.Arguments = Arguments;
                        shortcut.Save();
                    }
                    catch
                    {
                        // Any exception is logged and swallowed, so callers get no signal that
                        // creation failed.
                        Logging.LogError("AUTOSTART", "Unable to create link in special directory: " + lnkPathName);
                    }
                }
            }
            else
            {
                if (fi.Exists)
                {
                    try
                    {
                        fi.Delete();
                    }
                    catch
                    {
                        // A failed deletion is likewise only logged.
                        Logging.LogError("AUTOSTART", "Error deleting link in special directory: " + lnkPathName);
                    }
                }
            }
        }
    }
}
