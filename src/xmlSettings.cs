/*
 * Keeps the user settings and the saved server sessions as two tables of one DataSet, so XML read
 * into it fills typed rows and writing it out gives a single document. Both tables override
 * GetRowType and NewRowFromBuilder. As a result, every row they create, whether through their Add
 * methods, NewRow or ReadXml, is the typed row class, whose properties read and write columns by
 * name.
 */
using System;
using System.Data;

namespace WELVINEX
{
    /// <summary>
    /// Typed DataSet behind settings.xml: the user's settings (one row) and the saved server sessions.
    /// </summary>
    public class xmlSettings : DataSet
    {
        private UserSettingsDataTable tableUserSettings;
        private ServerSessionsDataTable tableServerSessions;

        /// <summary>
        /// DataSetName and the two table names set the element names that ReadXml and WriteXml use,
        /// so renaming any of them changes which XML elements fill these tables.
        /// </summary>
        public xmlSettings()
        {
            DataSetName = "xmlSettings";
            tableUserSettings = new UserSettingsDataTable();
            tableServerSessions = new ServerSessionsDataTable();
            Tables.Add(tableUserSettings);
            Tables.Add(tableServerSessions);
        }

        public UserSettingsDataTable UserSettings
        {
            get { return tableUserSettings; }
        }

        public ServerSessionsDataTable ServerSessions
        {
            get { return tableServerSessions; }
        }

        public class UserSettingsDataTable : DataTable
        {
            public UserSettingsDataTable() : base("UserSettings")
            {
                // AddUserSettingsRow fills the columns in this order. The ids, the colour and the
                // log size are int, and the switches are bool; ReadXml converts element text to
                // these types.
                Columns.Add("BGColor", typeof(int));
                Columns.Add("LogSize", typeof(int));
                Columns.Add("BGImageId", typeof(int));
                Columns.Add("MediaShowed", typeof(int));
                Columns.Add("LogErrors", typeof(bool));
                Columns.Add("LogWarnings", typeof(bool));
                Columns.Add("LogInformations", typeof(bool));
                Columns.Add("DesignId", typeof(int));
                Columns.Add("Autostart", typeof(bool));
                Columns.Add("StartInTray", typeof(bool));
                Columns.Add("AutoLoadSessionId", typeof(int));
                Columns.Add("AutostartFlash", typeof(bool));
                Columns.Add("FlashStyle", typeof(string));
            }

            /// <summary>
            /// Rows.Add fills the columns by position and returns the new row. NewRowFromBuilder
            /// made that row a UserSettingsRow, so the cast holds. A value that can't be stored in
            /// its column's type makes Rows.Add throw.
            /// </summary>
            public UserSettingsRow AddUserSettingsRow(int BGColor, int LogSize, int BGImageId, int MediaShowed, bool LogErrors, bool LogWarnings, bool LogInformations,
                                                      int DesignId, bool Autostart, bool StartInTray, int AutoLoadSessionId, bool AutostartFlash, string FlashStyle)
            {
                return (UserSettingsRow)Rows.Add(BGColor, LogSize, BGImageId, MediaShowed, LogErrors, LogWarnings, LogInformations,
                                                 DesignId, Autostart, StartInTray, AutoLoadSessionId, AutostartFlash, FlashStyle);
            }

            protected override Type GetRowType()
            {
                return typeof(UserSettingsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserSettingsRow(builder);
            }
        }

        public class UserSettingsRow : DataRow
        {
            internal UserSettingsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter unboxes the stored value. A column with no value holds DBNull.Value and
            /// the cast throws, so a row loaded from XML that lacks an element can't be read
            /// through that property until the column is set. Setters store the value at once, with
            /// no check beyond the column type.
            /// </summary>
            public int BGColor { get { return (int)this["BGColor"]; } set { this["BGColor"] = value; } }
            public int LogSize { get { return (int)this["LogSize"]; } set { this["LogSize"] = value; } }
            public int BGImageId { get { return (int)this["BGImageId"]; } set { this["BGImageId"] = value; } }
            public int MediaShowed { get { return (int)this["MediaShowed"]; } set { this["MediaShowed"] = value; } }
            public bool LogErrors { get { return (bool)this["LogErrors"]; } set { this["LogErrors"] = value; } }
            public bool LogWarnings { get { return (bool)this["LogWarnings"]; } set { this["LogWarnings"] = value; } }
            public bool LogInformations { get { return (bool)this["LogInformations"]; } set { this["LogInformations"] = value; } }
            public int DesignId { get { return (int)this["DesignId"]; } set { this["DesignId"] = value; } }
            public bool Autostart { get { return (bool)this["Autostart"]; } set { this["Autostart"] = value; } }
            public bool StartInTray { get { return (bool)this["StartInTray"]; } set { this["StartInTray"] = value; } }
            public int AutoLoadSessionId { get { return (int)this["AutoLoadSessionId"]; } set { this["AutoLoadSessionId"] = value; } }
            public bool AutostartFlash { get { return (bool)this["AutostartFlash"]; } set { this["AutostartFlash"] = value; } }
            public string FlashStyle { get { return (string)this["FlashStyle"]; } set { this["FlashStyle"] = value; } }
        }

        public class ServerSessionsDataTable : DataTable
        {
            public ServerSessionsDataTable() : base("ServerSessions")
            {
                // All four columns are strings, in the order that AddServerSessionsRow fills them.
                Columns.Add("Name", typeof(string));
                Columns.Add("User", typeof(string));
                Columns.Add("Pass", typeof(string));
                Columns.Add("Address", typeof(string));
            }

            /// <summary>
            /// Returns the new row already typed, so callers can keep it and edit its fields
            /// through the properties.
            /// </summary>
            public ServerSessionsRow AddServerSessionsRow(string Name, string User, string Pass, string Address)
            {
                return (ServerSessionsRow)Rows.Add(Name, User, Pass, Address);
            }

            /// <summary>
            /// Without this override pair, Rows.Add would create plain DataRow objects, and the
            /// cast in AddServerSessionsRow would fail.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ServerSessionsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServerSessionsRow(builder);
            }
        }

        public class ServerSessionsRow : DataRow
        {
            internal ServerSessionsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Setters change the row in place, and a row whose RowState was Unchanged becomes
            /// Modified.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string User { get { return (string)this["User"]; } set { this["User"] = value; } }
            public string Pass { get { return (string)this["Pass"]; } set { this["Pass"] = value; } }
            public string Address { get { return (string)this["Address"]; } set { this["Address"] = value; } }
        }
    }
}
