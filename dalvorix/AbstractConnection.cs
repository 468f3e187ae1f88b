/*
 * Defines the database layer the rest of the program talks to. Derived classes supply connecting,
 * raw statement execution, table and schema reads, parameterized commands and file fields. This
 * base class builds shared SQL on top of them and routes it through the abstract OpenTable,
 * ExecSQL and ExecScalarAfter, so its helpers behave as the derived implementation does. Names
 * built with StaticUtils.TablePrefix get a "prefix." qualifier only when the prefix is non-empty.
 * The record helpers assume each table's key column is the table name followed by "_id".
 */
using System;
using System.Data;
using System.Text;

namespace dalvorix
{
    public abstract class AbstractConnection
    {
        protected bool isConnected = false;
        /// <summary>
        /// Reconnect passes this back to Connect. This class starts it empty and never assigns it,
        /// so Reconnect depends on a derived class storing the string it was given.
        /// </summary>
        protected string connectionString = "";
        private bool isBusy = false;
        public AbstractConnection()
        {
        }
        public bool Reconnect()
        {
            return Connect(connectionString);
        }
        public abstract bool Connect(string connstring);
        public abstract void Disconnect();

        /// <summary>
        /// The StringBuilder overloads in this class only convert to string and forward to the
        /// abstract string versions.
        /// </summary>
        public bool ExecSQL(StringBuilder sql)
        {
            return ExecSQL(sql.ToString());
        }
        public abstract bool ExecSQL(string sql);

        public string ExecScalar(StringBuilder sb)
        {
            return ExecScalar(sb.ToString());
        }
        public abstract string ExecScalar(string sql);
        /// <summary>
        /// Runs sql, then returns the scalar of query, both in one transaction.
        /// </summary>
        public abstract string ExecScalarAfter(string sql, string query);

        /// <summary>
        /// Increments the single id_control counter and then reads it back, so the value returned
        /// is the new one; both statements run in one transaction, so no other caller's increment
        /// comes between them.
        /// </summary>
        public int getNextID()
        {
            StringBuilder sb = new StringBuilder("update ");
            // With prefix acct the two statements become "update acct.id_control set
            // next_id=next_id+1" and "select next_id from acct.id_control". An empty prefix leaves
            // the bare table name.
            if (StaticUtils.TablePrefix.Length > 0)
            {
                sb.Append(StaticUtils.TablePrefix);
                sb.Append(".");
            }
            sb.Append("id_control set next_id=next_id+1");
            string update = sb.ToString();
            sb = new StringBuilder("select next_id from ");
            if (StaticUtils.TablePrefix.Length > 0)
            {
                sb.Append(StaticUtils.TablePrefix);
                sb.Append(".");
            }
            sb.Append("id_control");
            // The scalar comes back as text and is parsed here; non-numeric text makes
            // Convert.ToInt32 throw.
            return Convert.ToInt32(ExecScalarAfter(update, sb.ToString()));

        }
        public abstract DataSet OpenDataset(string sql);
        public abstract DataTable OpenTable(string sql);
        public DataTable OpenTable(StringBuilder sql)
        {
            return OpenTable(sql.ToString());
        }
        public abstract DataTable[] OpenSchema(string sql);

        /// <summary>
        /// Begins a parameterized command. AddParameter then binds values to it and CommitCommand
        /// runs it, in that order, as MonthEndPeriod uses them.
        /// </summary>
        public abstract bool StartCommand(string sql);

        /// <summary>
        /// A plain flag that callers set and read; nothing in this class checks it.
        /// </summary>
        public bool Busy
        {
            get { return isBusy; }
            set { isBusy = value; }
        }
        /// <summary>
        /// Grants access when usr_op has any row for the user with either the requested operation
        /// or operation 1. User 5 and operation 12 give "... where (sys_op_id=12 or sys_op_id=1)
        /// and sys_usr_id=5".
        /// </summary>
        public bool CheckAccess(int user, int operation)
        {
            StringBuilder sb = new StringBuilder("select * from ");
            if (StaticUtils.TablePrefix.Length > 0)
            {
                sb.Append(StaticUtils.TablePrefix);
                sb.Append(".");
            }
            sb.Append("usr_op where (sys_op_id=");
            sb.Append(operation);
            sb.Append(" or sys_op_id=1) ");
            sb.Append(" and sys_usr_id=");
            sb.Append(user);
            DataTable dt = OpenTable(sb);
            if (dt.Rows.Count > 0) return true;
            return false;

        }
        public abstract bool AddFileParameter(string field, string file);
        public abstract bool ExtractFile(string sql, string field,string file);

        public abstract bool AddParameter(int i, MetaField field);
        public abstract bool AddParameter(string param, string value);
        public abstract bool AddParameter(string param, double value);
        public abstract bool AddParameter(string param, int value);
        public abstract bool AddParameter(string param, DateTime value);


        public abstract bool CommitCommand(string table, string callfunc, int metaid);
        /// <summary>
        /// Loads every row of the table through OpenTable and returns how many came back.
        /// </summary>
        public int CountRecords(string table)
        {
            StringBuilder sql = new StringBuilder("select * from ");
            sql.Append(table);
            DataTable dtab = OpenTable(sql);
            return dtab.Rows.Count;
        }

        public abstract bool createLogEntry(string callproc, string entry, string extra);

        /// <summary>
        /// Reads field from the first row whose idfield equals id. No match gives "", and so does a
        /// database null, since Convert.ToString turns DBNull into an empty string.
        /// </summary>
        public string getFieldValue(string table, string idfield, int id, string field)
        {
            StringBuilder sb = new StringBuilder("select * from ");
            sb.Append(table);
            sb.Append(" where ");
            sb.Append(idfield);
            sb.Append("=");
            sb.Append(id);
            DataTable dt = OpenTable(sb);
            if (dt.Rows.Count > 0)
                return Convert.ToString(dt.Rows[0][field]);
            return "";
        }

        /// <summary>
        /// Duplicates the row whose &lt;table&gt;_id equals id under a fresh id from getNextID.
        /// Every other column is copied as quoted, cleaned text, except the one named field, which
        /// gets value unquoted. Returns the new id, or -1 after handleError on any exception.
        /// </summary>
        public int copyRecord(string table, int id, string field, int value)
        {
            try
            {
                StringBuilder sb = new StringBuilder("select * from ");
                sb.Append(table);
                sb.Append(" where ");
                sb.Append(table);
                sb.Append("_id=");
                sb.Append(id);
                DataTable dtab = OpenTable(sb);
                sb = new StringBuilder("insert into ");
                sb.Append(table);
                sb.Append("(");
                sb.Append(table);
                sb.Append("_id");
                // Starts at 1 because column 0 is taken to be the key, which is written explicitly
                // as <table>_id with the new id.
                for (int i = 1; i < dtab.Columns.Count; i++)
                {
                    sb.Append(",");
                    sb.Append(dtab.Columns[i].ColumnName);
                }
                sb.Append(") values (");
                int nextid = getNextID();
                sb.Append(nextid);
                for (int i = 1; i < dtab.Columns.Count; i++)
                {
                    sb.Append(",");
                    // The name match is case-sensitive. Example: table item, id 7, field
                    // item_group, value 3, columns item_id, name, item_group, with getNextID
                    // returning 101, gives "insert into item(item_id,name,item_group) values
                    // (101,'Widget',3)".
                    if (dtab.Columns[i].ColumnName.CompareTo(field) == 0)
                    {
                        sb.Append(value);
                    }
                    else
                    {
                        sb.Append("'");
                        // If no row matched id, Rows[0] throws here and the catch returns -1; by
                        // then getNextID has already advanced the counter.
                        sb.Append(StaticUtils.cleanSQL(Convert.ToString(dtab.Rows[0][i])));
                        sb.Append("'");
                    }
                }
                sb.Append(")");
                ExecSQL(sb);

                return nextid;
            }

            catch (Exception ex)
            {
                StaticUtils.handleError("AbstractConnection.CopyRecord", ex, table);
                return -1;
            }
        }
        /// <summary>
        /// Sets one column of the row keyed by &lt;table&gt;_id to value, always written as a
        /// quoted string after StaticUtils.cleanSQL.
        /// </summary>
        public void updateTable(string table, int id, string field, string value)
        {
            StringBuilder sb = new StringBuilder("update ");
            sb.Append(table);
            sb.Append(" set ");
            sb.Append(field);
            sb.Append("='");
            sb.Append(StaticUtils.cleanSQL(value));
            sb.Append("' where ");
            sb.Append(table);
            sb.Append("_id=");
            sb.Append(id);
            ExecSQL(sb);
        }
        /// <summary>
        /// Returns "" instead of throwing on any failure, such as a row index out of range or an
        /// unknown field name.
        /// </summary>
        public string readStr(DataTable tbl, int row, string field)
        {
            try
            {
                return Convert.ToString(tbl.Rows[row][field]);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
