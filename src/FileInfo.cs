/*
 * Holds four strings about a file (filename, extension, mac and sender), which the constructor
 * sets and the properties read or replace. Its name matches System.IO.FileInfo, which is why
 * Logging writes out the System.IO name in full.
 */
namespace WELVINEX
{
    public class FileInfo
    {
        private string filename;
        private string extension;
        private string mac;
        private string sender;

        public string Filename
        {
            set { filename = value; }
            get { return filename; }
        }

        public string Extension
        {
            set { extension = value; }
            get { return extension; }
        }

        public string Mac
        {
            set { mac = value; }
            get { return mac; }
        }

        public string Sender
        {
            set { sender = value; }
            get { return sender; }
        }

        /// <summary>
        /// All four parameters are strings, so arguments passed in the wrong order still compile
        /// and land in the wrong fields.
        /// </summary>
        public FileInfo(string file, string ext, string mc, string send)
        {
            filename = file;
            mac = mc;
            extension = ext;
            sender = send;
        }
    }
}
