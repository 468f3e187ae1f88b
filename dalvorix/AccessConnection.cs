/*
 * Wraps one OleDb connection behind AbstractConnection. It opens and closes the connection, runs
 * single statements and scalar queries, and fills DataTable and DataSet results through data
 * adapters. Parameterized writes take three steps on the shared updateCommand field: StartCommand
 * creates it, the AddParameter and AddFileParameter calls append to it, and CommitCommand runs it
 * inside a transaction. Every public method catches its own exceptions, passes them to
 * StaticUtils.handleError, and returns false, an empty string or null instead of throwing.
 * createLogEntry also replaces updateCommand, so calling it between StartCommand and CommitCommand
 * discards the pending command and its parameters.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace dalvorix
{
   public class AccessConnection : AbstractConnection
   {
      /// <summary>
      /// The only connection every method uses. It is created once here, and Connect reopens it
      /// after closing it.
      /// </summary>
      private OleDbConnection oleConnection;
      /// <summary>
      /// The pending parameterized command. StartCommand or createLogEntry builds it, and
      /// AddParameter fills it. It is kept after CommitCommand, so committing again reruns it with
      /// the same parameters.
      /// </summary>
      private OleDbCommand updateCommand;
      /// <summary>
      /// The last SQL text given to ExecScalar, OpenTable or StartCommand. CommitCommand reports it
      /// on failure because updateCommand itself is not logged.
      /// </summary>
      private String sqlCommandString = "";

      public AccessConnection()
      {
         oleConnection = new OleDbConnection();
         isConnected = false;
      }// constructor AccessConnection

      /// <summary>
      /// Returns true at once when already connected and ignores connstring, so switching to
      /// another database needs Disconnect first.
      /// </summary>
      public override bool Connect(String connstring)
      {
         if (isConnected)
            return true;

         // The connection is closed before its ConnectionString is set, because OleDbConnection
         // refuses a new ConnectionString while open. Errors from closing are ignored.
         try
         {
            isConnected = false;
            oleConnection.Close();
         }
         catch (Exception e)
         {
            // its okay
         }

         try
         {
            // Stored before Open, so it holds the attempted string even when Open fails.
            connectionString = connstring;
            oleConnection.ConnectionString = connstring;
            oleConnection.Open();
            isConnected = true;
            return true;
         }
         catch (Exception e)
         {
            // On failure the user gets a message box and an installer download is opened with the
            // shell. The method then returns false with isConnected cleared.
            StringBuilder strmsg = new StringBuilder("Could not connect to database.");
            strmsg.Append("Please try downloading and re-installing SoHoMoney. If you are running Windows Vista, please check that you have Administrative rights for the installation. ");
            strmsg.Append("You may have to uninstall the present version of SoHoMoney in order to do the re-installation by means of Windows Control Panel->Add and remove programs.");
            strmsg.Append("The download will start now...");
            System.Windows.Forms.MessageBox.Show(strmsg.ToString(), "Not found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            StaticUtils.handleError("AccessConnection.Connect", e, connstring);
            System.Diagnostics.Process.Start("http://downloads.example/setup.zip");
            isConnected = false;
            return false;
         }
      }// function Connect

      public override void Disconnect()
      {
         try
         {
            isConnected = false;
            oleConnection.Close();
         }
         catch (Exception e)
         {
            // its okay
         }
      }// function Disconnect

      /// <summary>
      /// Each call runs in its own transaction: commit on success, rollback on any error. If the
      /// connection is not open, BeginTransaction throws, and the method logs the error and returns
      /// false.
      /// </summary>
      public override bool ExecSQL(String sql)
      {
         OleDbTransaction updateTransaction = null;
         try
         {
            updateTransaction = oleConnection.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand(sql, oleConnection);
            cmd.Transaction = updateTransaction;
            cmd.ExecuteNonQuery();
            updateTransaction.Commit();
            return true;
         }
         catch (Exception e)
         {
            // The transaction is null when BeginTransaction itself was the failing step, so there
            // is nothing to roll back.
            if (updateTransaction != null)
               updateTransaction.Rollback();
            StaticUtils.handleError("AccessConneciton.ExecSQL", e, sql);
            return false;
         }
      }// function ExecSQL

      /// <summary>
      /// Runs outside any transaction. Convert.ToString turns both a null result (no rows) and
      /// DBNull into an empty string, the same value returned on error.
      /// </summary>
      public override String ExecScalar(String sql)
      {
         try
         {
            sqlCommandString = sql;
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = sql;
            cmd.Connection = oleConnection;
            return Convert.ToString(cmd.ExecuteScalar());
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.ExecScalar", e, sql);
            return "";
         }
      }// function ExecScalar

      /// <summary>
      /// The statement and the query share one transaction, which holds the write lock from the
      /// statement to the commit; a failure rolls both back and returns an empty string.
      /// </summary>
      public override String ExecScalarAfter(String sql, String query)
      {
         OleDbTransaction updateTransaction = null;
         try
         {
            updateTransaction = oleConnection.BeginTransaction();
            OleDbCommand cmd = new OleDbCommand(sql, oleConnection);
            cmd.Transaction = updateTransaction;
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand(query, oleConnection);
            cmd.Transaction = updateTransaction;
            // The query runs in the same transaction as sql, so it sees sql's changes before they
            // are committed.
            String result = Convert.ToString(cmd.ExecuteScalar());
            updateTransaction.Commit();
            return result;
         }
         catch (Exception e)
         {
            if (updateTransaction != null)
               updateTransaction.Rollback();
            // Only the sql text is passed to the error handler, even when the query was the
            // failing step.
            StaticUtils.handleError("AccessConnection.ExecScalarAfter", e, sql);
            return "";
         }
      }// function ExecScalarAfter

      /// <summary>
      /// Fills the DataSet first. FillSchema then adds source schema details, such as keys and
      /// column types, to the tables in that set and returns them.
      /// </summary>
      public override DataTable[] OpenSchema(String sql)
      {
         try
         {
            Reconnect();
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand(sql, oleConnection);
            adapter.SelectCommand = cmd;
            DataSet dataset = new DataSet();
            adapter.Fill(dataset);
            DataTable[] tables = adapter.FillSchema(dataset, SchemaType.Source);
            return tables;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.OpenSchema", e, sql);
            return null;
         }
      }// function OpenSchema

      public override DataTable OpenTable(String sql)
      {
         try
         {
            sqlCommandString = sql;
            Reconnect();
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand(sql, oleConnection);
            adapter.SelectCommand = cmd;
            DataSet dataset = new DataSet();
            adapter.Fill(dataset);
            // Only the first result table is returned. If Fill produced no table, this index
            // throws and the method returns null.
            return dataset.Tables[0];
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.OpenTable", e, sql);
            return null;
         }
      }// function OpenTable

      /// <summary>
      /// Nothing executes here. Any earlier pending command is replaced, together with its
      /// parameters.
      /// </summary>
      public override bool StartCommand(String sql)
      {
         try
         {
            sqlCommandString = sql;
            updateCommand = new OleDbCommand(sql, oleConnection);
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.StartCommand", e, sql);
            return false;
         }
      }// function StartCommand

      /// <summary>
      /// Each overload needs StartCommand to have run first. Otherwise updateCommand is null and
      /// the call returns false. OLE DB binds parameters by position, so the order of calls must
      /// match the order of the placeholders in the SQL.
      /// </summary>
      public override bool AddParameter(String param, double value)
      {
         try
         {
            updateCommand.Parameters.Add(param, OleDbType.Double).Value = value;
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.AddParameter", e, param);
            return false;
         }
      }// function AddParameter

      public override bool AddParameter(String param, int value)
      {
         try
         {
            updateCommand.Parameters.Add(param, OleDbType.Integer).Value = value;
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.AddParameter", e, param);
            return false;
         }
      }// function AddParameter

      public override bool AddParameter(String param, String value)
      {
         try
         {
            // WChar sends the value as Unicode text.
            updateCommand.Parameters.Add(param, OleDbType.WChar).Value = value;
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.AddParameter", e, param);
            return false;
         }
      }// function AddParameter

      public override bool AddParameter(String param, DateTime value)
      {
         try
         {
            updateCommand.Parameters.Add(param, OleDbType.DBDate).Value = value;
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.AddParameter", e, param);
            return false;
         }
      }// function AddParameter

      public override bool AddFileParameter(String param, String file)
      {
         try
         {
            // FileShare.ReadWrite allows reading a file that another process still has open for
            // writing. The whole file is read into memory before binding.
            System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open, 
               System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            byte[] fileData = null;

            System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
            fileData = br.ReadBytes((int)fs.Length);
            fs.Close();

            OleDbParameter paramData = updateCommand.Parameters.Add(param, OleDbType.Binary);
            paramData.Value = fileData;
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.AddFilearameter", e, file);
            return false;
         }
      }// function AddFileParameter

      /// <summary>
      /// A MaxLength of -1 means no limit. Otherwise the value is cut to MaxLength characters:
      /// MaxLength 5 with "abcdefg" gives "abcde". A null Value gives "" when a limit is set
      /// (Length throws) but stays null when MaxLength is -1.
      /// </summary>
      private string getTrimmedString(MetaField field)
      {
         string trimmedstr;
         try
         {
            if (field.MaxLength != -1)
            {
               if (field.Value.Length > field.MaxLength)
                  trimmedstr = field.Value.Substring(0, field.MaxLength);
               else
                  trimmedstr = field.Value;
            }
            else
               trimmedstr = field.Value;
            return trimmedstr;
         }
         catch (Exception e)
         {
             return "";
         }
           
      }// function getTrimmedString
      
      public override bool AddParameter(int i, MetaField field)
      {
         try
         {
            StringBuilder paramName = new StringBuilder("@");
            paramName.Append(i);
            switch (field.eDataType)
            {
               case StaticUtils.eDataTypes.dtBlob:
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.Binary);
                  break;
               case StaticUtils.eDataTypes.dtDate:
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.DBDate).Value = field.AsDateTime;
                  break;
               case StaticUtils.eDataTypes.dtFloat:
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.Double).Value = field.AsDouble;
                  break;
               case StaticUtils.eDataTypes.dtCurrency:
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.Currency).Value = field.AsCurrency;
                  break;
               case StaticUtils.eDataTypes.dtInteger:
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.Integer).Value = field.AsInteger;
                  break;
               case StaticUtils.eDataTypes.dtMemo:
                  // Memo and string fields are both cut to MaxLength. Memo is sent as Unicode
                  // WChar, string as Char.
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.WChar).Value = getTrimmedString(field);
                  break;
               case StaticUtils.eDataTypes.dtString:
                  updateCommand.Parameters.Add(paramName.ToString(), OleDbType.Char).Value = getTrimmedString(field);
                  break;
               default:
                  break;
            }
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.AddParameter", e, "");
            return false;
         }
      }// function AddParameter

      /// <summary>
      /// A command with empty text is not run. Instead its table, calling function and meta id are
      /// reported and false is returned. If StartCommand was never called, the null updateCommand
      /// throws, no transaction exists to roll back, and sqlCommandString is logged.
      /// </summary>
      public override bool CommitCommand(String table, String callfunc, int metaid)
      {
         OleDbTransaction updateTransaction = null;
         try
         {
            if (updateCommand.CommandText.Length == 0)
            {
               StringBuilder source = new StringBuilder("AccessConnection.CommitCommand ");
               source.Append(table);
               source.Append(" ");
               source.Append(callfunc);
               source.Append(" ");
               source.Append(metaid);
               // Hands UsageSender a text such as "AccessConnection.CommitCommand orders Save 7".
               new UsageSender(source.ToString());
               return false;
            }
            updateTransaction = oleConnection.BeginTransaction();
            updateCommand.Transaction = updateTransaction;
            // The command is bound to the new transaction before execution because OleDb requires
            // commands on a connection with an open transaction to carry it.
            updateCommand.ExecuteNonQuery();
            updateTransaction.Commit();
            return true;
         }
         catch (Exception e)
         {
            if (updateTransaction != null)
               updateTransaction.Rollback();
            StaticUtils.handleError("AccessConnection.CommitCommand", e, sqlCommandString);
            return false;
         }
      }// function CommitCommand

      /// <summary>
      /// Works like OpenTable but keeps every result table, inside a DataSet named "BrowseDataset".
      /// </summary>
      public override DataSet OpenDataset(String sql)
      {
         try
         {
            Reconnect();
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand(sql, oleConnection);
            adapter.SelectCommand = cmd;
            DataSet dataset = new DataSet("BrowseDataset");
            adapter.Fill(dataset);
            return dataset;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.OpenDataset", e, sql);
            return null;
         }

      }// function OpenDataset

      /// <summary>
      /// Builds its own insert. With TablePrefix "dbo" the text starts "insert into
      /// dbo.log_entry(". The insert runs without a transaction and overwrites updateCommand.
      /// </summary>
      public override bool createLogEntry(String callproc, String entry, String extra)
      {
         try
         {
            StringBuilder cmdString = new StringBuilder("insert into ");
            if (StaticUtils.TablePrefix.Length > 0)
            {
               cmdString.Append(StaticUtils.TablePrefix);
               cmdString.Append(".");
            }
            cmdString.Append("log_entry(log_entry_id, sys_usr_id, log_entry_dt, log_entry_event, log_entry_extra, log_entry_callproc) ");
            cmdString.Append(" values(@1, @2, @3, @4, @5, @6)");
            // this table is not governed by a metarecord
            updateCommand = new OleDbCommand(cmdString.ToString(), oleConnection);
            // Parameters are added in placeholder order @1 to @6 because OLE DB binds them by
            // position.
            updateCommand.Parameters.Add("@1", OleDbType.Integer).Value = Convert.ToString(getNextID());
            updateCommand.Parameters.Add("@2", OleDbType.Integer).Value = Convert.ToString(AppGlobals.LoggedInUser);
            // Stamped with the local time when the entry is written.
            updateCommand.Parameters.Add("@3", OleDbType.Date).Value = DateTime.Now;
            updateCommand.Parameters.Add("@4", OleDbType.WChar).Value = entry;
            updateCommand.Parameters.Add("@5", OleDbType.WChar).Value = extra;
            updateCommand.Parameters.Add("@6", OleDbType.WChar).Value = callproc;
            updateCommand.ExecuteNonQuery();
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.createLogEntry", e, "");
            return false;
         }

      }// function createLogEntry

      /// <summary>
      /// Reads column 0 of the first row. SequentialAccess streams that column in chunks instead of
      /// loading the whole row at once.
      /// </summary>
      public override bool ExtractFile(String sql, String field, String file)
      {
         OleDbDataReader reader = null;
         System.IO.FileStream fs = null;
         try
         {
            OleDbCommand updatecmd = new OleDbCommand(sql, oleConnection);
            reader = updatecmd.ExecuteReader(CommandBehavior.SequentialAccess);
            // The result of Read is not checked. With no row, GetBytes throws after the output
            // file has been created, leaving an empty file and returning false.
            reader.Read();

            fs = new System.IO.FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
            int bufSize = 1000;
            byte[] buffer = new byte[bufSize];
            long startIndex = 0;
            long bytesRead = 0;
            while (1==1)
            {
               // Copies 1000 bytes per pass. A 2500-byte value reads 1000 at offset 0, 1000 at
               // 1000 and 500 at 2000, then gets 0 at 2500 and stops.
               bytesRead = reader.GetBytes(0, startIndex, buffer, 0, bufSize);
               if (bytesRead == 0)
                  break;
               bw.Write(buffer, 0, (int)bytesRead);
               startIndex = startIndex + bytesRead;
            }

            bw.Flush();
            bw.BaseStream.Close();
            return true;
         }
         catch (Exception e)
         {
            StaticUtils.handleError("AccessConnection.extractFile", e, "");
            return false;
         }
         finally
         {
            // Closed on every path: an open reader keeps the database locked.
            if (fs != null)
               fs.Close();
            if (reader != null)
               reader.Close();
         }
      }

   }// class AccessConnection
}
