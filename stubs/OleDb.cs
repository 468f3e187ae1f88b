// Stand-in for the Microsoft Jet OLE DB provider, which does not exist on these machines.
// It keeps the System.Data.OleDb names and members that AccessConnection and the forms call,
// and hands the work on to Mono.Data.Sqlite: the Jet connection string is kept, its
// "Data Source=" file is opened as an SQLite database, and parameters bind by the names given.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Binary, Char, Currency, Date, DBDate, Double, Integer, WChar
    }

    public class OleDbConnection
    {
        internal SqliteConnection sqlite;
        private string connectionString = "";

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        /// <summary>
        /// Opens the file named by Data Source; a missing file fails as Jet does.
        /// </summary>
        public void Open()
        {
            string file = null;
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().ToLower() == "data source")
                    file = part.Substring(eq + 1).Trim().Replace('\\', '/');
            }
            if (file == null || !File.Exists(file))
                throw new FileNotFoundException("Could not find file '" + file + "'.");
            Close();
            sqlite = new SqliteConnection("Data Source=" + file);
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite != null)
                sqlite.Close();
            sqlite = null;
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(sqlite.BeginTransaction());
        }
    }

    public class OleDbTransaction
    {
        internal SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction t)
        {
            sqlite = t;
        }
        public void Commit()
        {
            sqlite.Commit();
        }
        public void Rollback()
        {
            sqlite.Rollback();
        }
    }

    public class OleDbParameter
    {
        public string ParameterName;
        public OleDbType OleDbType;
        public object Value;

        /// <summary>
        /// The value in the form the declared type asks for; a date goes in as a DateTime so that
        /// it is stored in one readable form.
        /// </summary>
        internal SqliteParameter toSqlite()
        {
            object v = Value;
            if (v != null && v != DBNull.Value)
            {
                switch (OleDbType)
                {
                    case OleDbType.Integer: v = Convert.ToInt32(v); break;
                    case OleDbType.Double: v = Convert.ToDouble(v); break;
                    case OleDbType.Currency: v = Convert.ToDouble(v); break;
                    case OleDbType.Date:
                    case OleDbType.DBDate: v = Convert.ToDateTime(v); break;
                    case OleDbType.Binary: break;
                    default: v = Convert.ToString(v); break;
                }
            }
            return new SqliteParameter(ParameterName, v ?? DBNull.Value);
        }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter();
            p.ParameterName = name;
            p.OleDbType = type;
            list.Add(p);
            return p;
        }
    }

    public class OleDbCommand
    {
        public string CommandText = "";
        public OleDbConnection Connection;
        public OleDbTransaction Transaction;
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }
        public OleDbCommand(string sql, OleDbConnection conn)
        {
            CommandText = sql;
            Connection = conn;
        }
        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        internal SqliteCommand toSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, Connection.sqlite);
            if (Transaction != null)
                cmd.Transaction = Transaction.sqlite;
            foreach (OleDbParameter p in parameters.list)
                cmd.Parameters.Add(p.toSqlite());
            return cmd;
        }
        public int ExecuteNonQuery()
        {
            return toSqlite().ExecuteNonQuery();
        }
        public object ExecuteScalar()
        {
            return toSqlite().ExecuteScalar();
        }
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(toSqlite().ExecuteReader(behavior));
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader r)
        {
            reader = r;
        }
        public bool Read()
        {
            return reader.Read();
        }
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }
        public void Close()
        {
            reader.Close();
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand;

        /// <summary>
        /// Fills the first table of the data set with the columns typed as declared. A date cell
        /// written as text in the current culture (as Jet would read it) is read the same way.
        /// </summary>
        public int Fill(DataSet dataset)
        {
            DataTable table = dataset.Tables.Count > 0 ? dataset.Tables[0] : dataset.Tables.Add("Table");
            using (SqliteDataReader r = SelectCommand.toSqlite().ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++)
                    if (!table.Columns.Contains(r.GetName(i)))
                        table.Columns.Add(r.GetName(i), r.GetFieldType(i));
                while (r.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < r.FieldCount; i++)
                        row[r.GetName(i)] = readCell(r, i);
                    table.Rows.Add(row);
                }
            }
            return table.Rows.Count;
        }

        private static object readCell(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i))
                return DBNull.Value;
            try
            {
                return r.GetValue(i);
            }
            catch (Exception)
            {
                DateTime d;
                if (DateTime.TryParse(r.GetString(i), CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                    return d;
                return DBNull.Value;
            }
        }

        public DataTable[] FillSchema(DataSet dataset, SchemaType schemaType)
        {
            SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.toSqlite());
            return adapter.FillSchema(new DataSet(), schemaType);
        }
    }
}
