/*
 * Holds program-wide state: the signed-in user and profile, registration details, the local
 * configuration and lazily created shared objects. The main database connection, a separate report
 * connection and the MetaTables cache are each built on first access to their property and reused
 * afterwards. MetaTables reads through Connection, so touching it first also opens the main
 * database. The enums give fixed ids the forms use to pick metatables, line types and reports.
 */
using System.Text;
using System.Windows.Forms;

namespace dalvorix
{
    public class AppGlobals
    {
        /// <summary>
        /// Stays null until the MetaTables property first builds it from Connection.
        /// </summary>
        private static MetaTables metaTables = null;
        private static AbstractConnection theConnection = null;
        private static AbstractConnection repConnection = null;

        /// <summary>
        /// Both default to 1 until assigned.
        /// </summary>
        public static int LoggedInUser = 1;
        public static int ProfileID = 1;
        public static bool ProjectFormFlag = false;
        public static string RegisteredTo = "";
        public static string RegToEmail = "";

        private static LocalConfig localConfig = new LocalConfig();

        public static LocalConfig LocalConfig
        {
            get
            {
                return localConfig;
            }
        }
        public static AbstractConnection Connection
        {
            get
            {
                // First access opens an AccessConnection with the database string from
                // localConfig. The Connect result is ignored and the object is cached either way,
                // so later calls reuse it without reconnecting.
                if (theConnection == null)
                {
                    theConnection = new AccessConnection();
                    theConnection.Connect(localConfig.getDBConnection());
                    // In dev builds the update has no where clause, so every profile row's backup
                    // folder is set to StaticUtils.getTempFile("backups\\").
                    if (StaticUtils.IsDev)
                    {
                        StringBuilder sb = new StringBuilder("update profile set profile_backupfolder='");
                        sb.Append(StaticUtils.cleanSQL(StaticUtils.getTempFile("backups\\")));
                        sb.Append("'");
                        theConnection.ExecSQL(sb);
                    }
                }
                return theConnection;
            }
        }
        public static AbstractConnection ReportConnection
        {
            get
            {
                // Kept apart from the main connection and opened with
                // localConfig.getReportConnection().
                if (repConnection == null)
                {
                    repConnection = new AccessConnection();
                    repConnection.Connect(localConfig.getReportConnection());
                }
                return repConnection;
            }
        }
        public static MetaTables MetaTables
        {
            get
            {
                if (metaTables == null)
                {
                    metaTables = new MetaTables(Connection);
                }
                return metaTables;
            }
        }

        public static int EditingMetaTable = 0;

        // Meta table ids of the tables the forms edit (metatable rows in the shipped SQL).
        public enum MetaTableNames
        {
            TranLinks = 25, ShStock = 21, ShServices = 19, ShAssembly = 20, TranGroup = 41, TranLines = 42
        }
        // Line types are dimension rows (group 4).
        public enum LineTypes
        {
            LineItem = 64
        }
        // Report numbers in shmreports.dat.
        public enum ReportNames
        {
            Quotation = 13
        }

    }
}
