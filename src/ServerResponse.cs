/*
 * Gathers four tables in one DataSet so that XML read into it lands in named columns: server
 * statics, server variables, display settings and a file list. Each table builds its columns in
 * its own constructor. Three of the tables override GetRowType and NewRowFromBuilder, so the rows
 * they create are their own row class, whose properties read columns by name. The DataSet owns the
 * tables from construction, and the properties return those same instances.
 */
using System;
using System.Data;

namespace WELVINEX
{
    /// <summary>
    /// Typed DataSet of the gallery server's replies (LogOn.php, GetXML.php) and of flash.xml, which Sync
    /// writes for the viewer: the display settings and the file list.
    /// </summary>
    public class ServerResponse : DataSet
    {
        /// <summary>
        /// Each field is set once in the constructor and never reassigned, so every property
        /// returns the table that sits in Tables.
        /// </summary>
        private ServerStaticsDataTable tableServerStatics;
        private ServerVariablesDataTable tableServerVariables;
        private FlashSettingsDataTable tableFlashSettings;
        private FileDataTable tableFile;

        public ServerResponse()
        {
            // WriteXml uses DataSetName as the root element, and ReadXml fills the tables whose
            // names match the elements it reads, so these names and the table names fix the XML
            // shape.
            DataSetName = "ServerResponse";
            tableServerStatics = new ServerStaticsDataTable();
            tableServerVariables = new ServerVariablesDataTable();
            tableFlashSettings = new FlashSettingsDataTable();
            tableFile = new FileDataTable();
            Tables.Add(tableServerStatics);
            Tables.Add(tableServerVariables);
            Tables.Add(tableFlashSettings);
            Tables.Add(tableFile);
        }

        public ServerStaticsDataTable ServerStatics
        {
            get { return tableServerStatics; }
        }

        public ServerVariablesDataTable ServerVariables
        {
            get { return tableServerVariables; }
        }

        public FlashSettingsDataTable FlashSettings
        {
            get { return tableFlashSettings; }
        }

        public FileDataTable File
        {
            get { return tableFile; }
        }

        public class ServerStaticsDataTable : DataTable
        {
            public ServerStaticsDataTable() : base("ServerStatics")
            {
                // Every column is a string, and nothing in this class parses the values.
                Columns.Add("ServerName", typeof(string));
                Columns.Add("ServerLocation", typeof(string));
                Columns.Add("ServerVersion", typeof(string));
                Columns.Add("StationName", typeof(string));
                Columns.Add("StationLocation", typeof(string));
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes NewRow, Rows.Add with values and ReadXml
            /// create ServerStaticsRow objects, which is what lets callers cast rows of this table
            /// to that type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ServerStaticsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServerStaticsRow(builder);
            }
        }

        public class ServerStaticsRow : DataRow
        {
            internal ServerStaticsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// An empty column holds DBNull.Value, and the string cast then throws
            /// InvalidCastException, so check IsNull before reading a field that a reply may leave
            /// out.
            /// </summary>
            public string ServerName { get { return (string)this["ServerName"]; } }
            public string ServerLocation { get { return (string)this["ServerLocation"]; } }
            public string ServerVersion { get { return (string)this["ServerVersion"]; } }
            public string StationName { get { return (string)this["StationName"]; } }
            public string StationLocation { get { return (string)this["StationLocation"]; } }
        }

        public class ServerVariablesDataTable : DataTable
        {
            public ServerVariablesDataTable() : base("ServerVariables")
            {
                Columns.Add("Karma", typeof(string));
                Columns.Add("TotalFiles", typeof(string));
                Columns.Add("TotalUpload", typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(ServerVariablesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServerVariablesRow(builder);
            }
        }

        public class ServerVariablesRow : DataRow
        {
            internal ServerVariablesRow(DataRowBuilder builder) : base(builder) { }

            public string Karma { get { return (string)this["Karma"]; } }
            public string TotalFiles { get { return (string)this["TotalFiles"]; } }
            public string TotalUpload { get { return (string)this["TotalUpload"]; } }
        }

        public class FlashSettingsDataTable : DataTable
        {
            public FlashSettingsDataTable() : base("FlashSettings")
            {
                // MediaShowed is the only int column; the colours, times and flags are all text.
                Columns.Add("RefreshTime", typeof(string));
                Columns.Add("Timestamp", typeof(string));
                Columns.Add("BGColor", typeof(string));
                Columns.Add("MediaShowed", typeof(int));
                Columns.Add("BGImage", typeof(string));
                Columns.Add("FrameColor", typeof(string));
                Columns.Add("FrameBorderColor", typeof(string));
                Columns.Add("TextColor", typeof(string));
                Columns.Add("Karma", typeof(string));
                Columns.Add("StationName", typeof(string));
                Columns.Add("StationLocation", typeof(string));
                Columns.Add("SettingsTimestamp", typeof(string));
                Columns.Add("ShowStatusBar", typeof(string));
            }

            /// <summary>
            /// Rows.Add fills columns by position, so the arguments must follow the column order
            /// above, with MediaShowed fourth going into the int column. This table has no
            /// GetRowType override, so its rows are plain DataRow objects read by column name.
            /// </summary>
            public void AddFlashSettingsRow(string RefreshTime, string Timestamp, string BGColor, int MediaShowed, string BGImage, string FrameColor, string FrameBorderColor,
                                            string TextColor, string Karma, string StationName, string StationLocation, string SettingsTimestamp, string ShowStatusBar)
            {
                Rows.Add(RefreshTime, Timestamp, BGColor, MediaShowed, BGImage, FrameColor, FrameBorderColor,
                         TextColor, Karma, StationName, StationLocation, SettingsTimestamp, ShowStatusBar);
            }
        }

        public class FileDataTable : DataTable
        {
            public FileDataTable() : base("File")
            {
                // The single column is named Adress, and XML elements must carry that exact name
                // to fill it.
                Columns.Add("Adress", typeof(string));
            }

            /// <summary>
            /// Rows.Remove takes the row out at once rather than marking it Deleted, so it no
            /// longer appears when the DataSet is written.
            /// </summary>
            public void RemoveFileRow(FileRow row)
            {
                Rows.Remove(row);
            }

            protected override Type GetRowType()
            {
                return typeof(FileRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileRow(builder);
            }
        }

        public class FileRow : DataRow
        {
            internal FileRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// This is the only typed row in this DataSet with a setter, so file entries can be
            /// changed in place.
            /// </summary>
            public string Adress { get { return (string)this["Adress"]; } set { this["Adress"] = value; } }
        }
    }
}
