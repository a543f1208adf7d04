#region Using directives
using System;
using Dorvetec.ServiceProvider;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
#endregion

namespace Dorvetec.DB
{
   /// <summary>
   /// Declares an abstract connection to a relational database.
   /// </summary>
   /// <remarks>
   /// <para>The AbstractDB service serves as a foundation for DBService to declare
   /// DB connectivity in a generic way</para>
   /// <para>Consider using DBService instead of that in order to hide 
   /// the actual DB connectivity implementation</para>
   /// </remarks>
	public abstract class AbstractDB : ServiceBase, IDB
	{
      /// <summary>
      /// Obtains the database connection object.
      /// </summary>
      public IDbConnection DBConnection
      {
         get
         {
            // The first access opens the connection and, unless nontransacted, begins its
            // transaction.
            CreateConnectionIfNeeded();
            return dbconn;
         }
      }

      /// <summary>
      /// Obtains the current transaction object.
      /// </summary>
      public IDbTransaction DBTransaction
      {
         get
         {
            CreateConnectionIfNeeded();
            return dbtran;
         }
      }

      private int? timeout;
      /// <summary>
      /// Retrieves or optionally modifies the database command timeout.
      /// </summary>
      /// <remarks>
      /// The value is "sticky" for all transactions created since modification.
      /// Setting it to null will restore the default value suggested by DB
      /// service implementation (usually from "Connection.Timeout" settings
      /// key)
      /// </remarks>
      public int? CommandTimeout
      {
         get { return timeout; }
         set { timeout = value; }
      }

      /// <summary>
      /// Returns the database syntax that this DB service provider uses.
      /// </summary>
      public abstract DBSyntax Syntax
      {
         get;
      }

      /// <summary>
      /// Returns true if database service provider requires transactions
      /// in a state that forbids external sensing of record changes.
      /// </summary>
      public abstract bool InstantLocks
      {
         get;
         set;
      }

      /// <summary>
      /// Determines whether DBService provider should prepare (pre-optimize) 
      /// commands.
      /// </summary>
      /// <remarks>
      /// Some DB providers (e.g. Npgsql 0.7.x) have performance penalty in 
      /// effect of <see cref="IDbCommand.Prepare"/> method. In such case, this value
      /// can be overriden.
      /// </remarks>
      protected virtual bool PrepareCommands
      {
         get { return true; }
      }

      /// <summary>
      /// Determines whether DBService provider supports cancellation.
      /// </summary>
      protected virtual bool SupportsCancel
      {
         get { return true; }
      }

      /// <summary>
      /// Provides low-level ADO.NET connection to the database.
      /// </summary>
      protected IDbConnection dbconn;
      /// <summary>
      /// Provides low-level ADO.NET transaction to the database.
      /// </summary>
      protected IDbTransaction dbtran;

      /// <summary>
      /// Obtains a connection string.
      /// </summary>
      /// <remarks>
      /// Connection string is obtained from the "DB" configuration setting.
      /// If the setting cannot be found, the empty string is returned.
      /// If "dbprompt" setting is enabled, user will be prompted to enter
      /// password, which replaces "*" in the connection string.
      /// </remarks>
      protected virtual string ConnectionString
      {
         get
         {
            string connstr = this.Configuration.GetString("DB", "");
            // The prompt happens only with a UI. The answer is cached in a static field and shared
            // by every instance, so the user is asked once per process. If the prompt returns
            // null, the "*" stays in the string.
            if (this.Configuration.GetBool("dbprompt", false) && DorvetecEnv.UIAvailable)
            {
               if (dbpasswd == null)
                  dbpasswd = Services.Get<IGUI>().Prompt(DorvetecLocale.Current.Authentication_DBPassword_Description, DorvetecLocale.Current.Authentication_Password, "", true);
               if (dbpasswd != null)
                  connstr = connstr.Replace("*", dbpasswd);
            }
            return connstr;
         }
      }

      /// <summary>
      /// Registers for commit/rollback events.
      /// </summary>
      /// <param name="tr">Transaction</param>
      /// <param name="configuration">Configuration</param>
      public override void InitializeService(Transaction tr, IConfiguration configuration)
      {
         base.InitializeService(tr, configuration);
         // Commit and rollback of the unit of work end the database transaction and close the
         // connection.
         tr.OnCommit += new TransactionEventHandler(transaction_OnCommit);
         tr.OnRollback += new TransactionEventHandler(transaction_OnRollback);
      }

      /// <summary>
      /// Preload service.
      /// </summary>
      /// <remarks>
      /// This operation opens or creates a new DB on the server.
      /// It may throw a DBError exception in case that the DB cannot
      /// be created or accessed.
      /// </remarks>
      /// <param name="config"></param>
      public override void PreLoad(IConfiguration config)
      {
         base.PreLoad(config);
         try
         {
            Create();
         }
         catch (Exception tre)
         {
            // HandleException may throw a DBError instead. Otherwise the original exception is
            // rethrown.
            HandleException(tre, null);
            throw;
         }
      }

      /// <summary>
      /// Opens or creates the database on the server.
      /// </summary>
      protected abstract void Create();

      //----------------------------------------------------

      /// <summary>
      /// Called on transaction rollback.
      /// </summary>
      /// <remarks>
      /// Attempts to rollback the DBService transaction and closes the objects.
      /// </remarks>
      /// <param name="transaction">Rolled-back transaction</param>
      void transaction_OnRollback(Transaction transaction)
      {
         // While async results are still being read, the rollback is only flagged on them and runs
         // once the last one finishes, so the connection is not closed under an open reader.
         if (TransferTransactionToAsync(false))
            return;
         try
         {
            if (dbtran != null)
               dbtran.Rollback();
         }
         catch (InvalidOperationException)
         {
            // avoid exceptions on rollback
         }
         // Close drops both objects, so the next access through the properties opens a fresh
         // connection and transaction.
         Close();
      }

      void transaction_OnCommit(Transaction transaction)
      {
         // As with rollback, a commit with pending async results is deferred to
         // AsyncResultFinished instead of closing the connection now.
         if (TransferTransactionToAsync(true))
            return;
         // A transaction whose Connection is null is no longer usable, so it is not committed.
         // Close still runs either way.
         if (dbtran != null && dbtran.Connection != null)
            dbtran.Commit();
         Close();
      }

      //----------------------------------------------------

      /// <summary>
      /// Closes the instance of the AbstractDB.
      /// </summary>
      protected virtual void Close()
      {
         // The transaction is disposed before the connection it belongs to.
         if (dbtran != null)
         {
            dbtran.Dispose();
            dbtran = null;
         }
         if (dbconn != null)
         {
            dbconn.Dispose();
            dbconn = null;
         }
      }

      //--------------------------------------------------

      /// <summary>
      /// Creates and returns a connection object.
      /// </summary>
      protected abstract IDbConnection CreateConnection();

      /// <summary>
      /// Creates and returns a connection object if this hasn't done yet.
      /// </summary>
      private void CreateConnectionIfNeeded()
      {
         // The lock keeps two callers from both seeing a null connection and each opening one.
         lock (syncroot)
            if (dbconn == null)
            {
               dbconn = CreateConnection();
               // In nontransacted mode the connection gets no transaction, so commands run with a
               // null transaction.
               if (!nontransacted)
               {
                  dbtran = this.dbconn.BeginTransaction();
               }
               // Every newly created connection resets InstantLocks to false.
               InstantLocks = false;
            }
      }

      //--------------------------------------------------

      private static int nextTraceId = 1;
      private static Stopwatch queryTimer = Stopwatch.StartNew ();
      private static Dictionary <string, int> lastQueries = new Dictionary <string, int>();

      internal struct TraceToken
      {
         public int id;
         public long start;
      }

      internal TraceToken TraceQueryStart (IDbCommand command)
      {
         if (!DorvetecTrace.DB.Switch.ShouldTrace (TraceEventType.Start))
            return new TraceToken();

         // Line breaks are flattened so each query traces on one line. SQL seen before is traced
         // as a reference to its first trace id, for example "<12>".
         string sql = command.CommandText.Replace ('\r', ' ').Replace ('\n', ' ');
         if (lastQueries.ContainsKey (sql))
         {
            var token = TraceQueryStart ("<" + lastQueries[sql] + ">");
            TraceQueryParameters (token, command);
            return token;
         }
         else 
         {
            var token = TraceQueryStart (sql);
            TraceQueryParameters (token, command);
            // Once more than 1000 distinct statements are cached, the whole cache is emptied
            // rather than trimmed.
            if (lastQueries.Count > 1000)
               lastQueries.Clear();
            // An id of 0 means tracing was off, so it is never stored as a reference.
            if (token.id != 0)
               lastQueries [sql] = token.id;
            return token;
         }
      }
      internal void TraceQueryParameters (TraceToken token, IDbCommand command)
      {
         foreach (IDataParameter prm in command.Parameters)
         {
            string v;
            if (prm.Value is string)
               v = "\"" + prm.Value + "\"";
            else if (prm.Value is DBNull || prm.Value == null)
               v = "<NULL>";
            else
               v = prm.Value.ToString ();

            // With no trace id, which is the case when called from HandleException with a default
            // token, parameters are written as errors.
            if (token.id == 0)
               DorvetecTrace.DB.TraceError (prm.ParameterName + "=" + v);
            else
               DorvetecTrace.DB.TraceEvent (TraceEventType.Stop, token.id, prm.ParameterName + "=" + v);
         }
      }

      internal virtual TraceToken TraceQueryStart (string msg)
      {
         if (!DorvetecTrace.DB.Switch.ShouldTrace (TraceEventType.Start))
            return new TraceToken();

         // Ids start at 1 so that 0 can mean "not traced".
         int nextId = nextTraceId;
         nextTraceId++;

         DorvetecTrace.DB.TraceEvent (TraceEventType.Start, nextId, msg);
         return new TraceToken() { id = nextId, start = queryTimer.ElapsedMilliseconds };
      }
      internal void TraceQueryEnd (TraceToken token, int rows)
      {
         if (token.id == 0)
            return;

         // A row count of -1 means unknown, so only the time is logged. Otherwise the output looks
         // like "35ms\t10 rows".
         if (rows == -1)
            DorvetecTrace.DB.TraceEvent (TraceEventType.Stop, token.id, (queryTimer.ElapsedMilliseconds - token.start) + "ms");
         else
            DorvetecTrace.DB.TraceEvent (TraceEventType.Stop, token.id, (queryTimer.ElapsedMilliseconds - token.start) + "ms\t" + rows + " rows");
      }

      //--------------------------------------------------

      /// <summary>
      /// Performs a non-query.
      /// </summary>
      /// <remarks>
      /// Use only for statements that update database.
      /// </remarks>
      /// <param name="command">SQL query to be performed</param>
      /// <returns>Number of rows affected</returns>
      public virtual int ExecuteNonQuery (IDbCommand command)
      {
         var token = TraceQueryStart (command);
         try
         {
            // Execution is serialized on syncroot because all commands share one connection.
            lock (syncroot)
               return command.ExecuteNonQuery();
         }
         catch (Exception e)
         {
            HandleException (e, command);
            throw;
         }
         finally
         {
            TraceQueryEnd (token, -1);
         }
      }

      /// <summary>
      /// Performs a one-shot non-query.
      /// </summary>
      /// <param name="command">SQL query to be performed</param>
      /// <returns>Number of rows affected</returns>
      public int ExecuteNonQuery (string command)
      {
         // A null or empty command returns 0 without opening a connection.
         if (command == null || command == "")
            return 0;
         IDbCommand f = CreateCommand (command);
         try
         {
            return ExecuteNonQuery (f);
         }
         finally
         {
            if (f != null)
               f.Dispose();
         }
      }

      /// <summary>
      /// Performs a one-shot non-query with parameters.
      /// </summary>
      /// <param name="command">SQL query to be performed</param>
      /// <param name="parameters">Parameters to be passed with the query</param>
      /// <returns>Number of rows affected</returns>
      public int ExecuteNonQuery (string command, params object[] parameters)
      {
         if (command == null || command == "")
            return 0;
         IDbCommand f = CreateCommand (command);
         try
         {
            for (int i = 0; i < parameters.Length; i++)
            {
               // Parameters are named by position, @P0, @P1 and so on, and the SQL text must use
               // those names.
               AddParameter(f, "@P" + i, parameters[i]);
            }
            return ExecuteNonQuery (f);
         }
         finally
         {
            if (f != null)
               f.Dispose();
         }
      }

      /// <summary>
      /// Executes an SQL query returning a first result row only.
      /// </summary>
      /// <param name="command">SQL query</param>
      /// <returns>First result row</returns>
      public virtual IRow ExecuteQueryFirst(IDbCommand command)
      {
         IDataReader f; 
         TraceToken token;
         IRow r;

         lock (syncroot)
         {
            f = ExecuteReader(command);
            try
            {
               // This separate token times only the row processing.
               token = TraceQueryStart("<PROCESS-ONE>");
               r = ProcessReaderOne(f);
               // After the first row the command is cancelled so the server stops sending the
               // remaining rows before the reader is disposed.
               if (SupportsCancel) 
                  command.Cancel();
               TraceQueryEnd (token, r == null ? 0 : 1);
               // The cached mapping is dropped because its reader is about to be disposed.
               readerCache = null;
               metaCache = null;
               return r;
            }
            finally
            {
               if (f != null)
                  f.Dispose();
            }

         }
      }

      /// <summary>
      /// Peforms a one-off query returning a first result row only.
      /// </summary>
      /// <param name="command">SQL query</param>
      /// <returns>First result row</returns>
      public IRow ExecuteQueryFirst(string command)
      {
         if (command == null || command == "")
            return null;
         IDbCommand c = null;
         try
         {
            c = CreateCommand(command);
            return ExecuteQueryFirst(c);
         }
         finally
         {
            if (c != null)
               c.Dispose();
         }
      }

      /// <summary>
      /// Executes an IDbCommand query.
      /// </summary>
      /// <remarks>
      /// This method will throw a DBError exception if a low-level exception
      /// is raised.
      /// </remarks>
      /// <param name="command">A command to be executed</param>
      /// <returns>Array of resulting rows.</returns>
      public IRow[] ExecuteQuery(IDbCommand command)
      {
         try
         {
            IDataReader f;
            TraceToken token;
            IRow[] r;
            lock (syncroot)
            {
               f = ExecuteReader(command);
               try
               {
                  token = TraceQueryStart("<PROCESS-ALL>");
                  r = ProcessReader(f, -1);
                  // On abort, ProcessReader has already returned an empty array, and the command
                  // is cancelled so the unread rows are discarded.
                  if (AbortContext.Aborted && SupportsCancel) 
                     command.Cancel();
                  TraceQueryEnd (token, r.Length);
                  return r;
               }
               finally
               {
                  if (f != null)
                     f.Dispose();
               }

            }
         }
         catch (Exception exc)
         {
            HandleException(exc, command);
            throw;
         }
      }

      /// <summary>
      /// Executes an IDbCommand query, returning an IDataReader which
      /// may be used for processing the results up to the level, what
      /// is supported by the implementation.
      /// </summary>
      /// <remarks>
      /// Client needs to carefully close and release the IDataReader
      /// and should not call this method in transaction mode except
      /// as a last resort, because this method is not guaranteed to work
      /// in any particular DB service provider.
      /// </remarks>
      /// <param name="command">A command to be executed</param>
      /// <returns>An unprocessed result.</returns>
      public IDataReader ExecuteReader(IDbCommand command)
      {
         var token = TraceQueryStart (command);
         try
         {
            // A provider may hand out the same reader object again (Npgsql does), so the column
            // map cached for an earlier reader is dropped here.
            readerCache = null;
            // Outside Mono the reader is sequential and single-result, so columns must be read in
            // order. ProcessReaderOne does this through GetValues. The trace here covers only
            // opening the reader, not reading its rows.
            if (DorvetecEnv.Mono)
               return command.ExecuteReader ();
            return command.ExecuteReader (CommandBehavior.SingleResult | CommandBehavior.SequentialAccess);
         }
         catch (Exception e)
         {
            HandleException(e, command);
            throw;
         }
         finally
         {
            TraceQueryEnd (token, -1);
         }
      }

      /// <summary>
      /// Peforms a one-off query with parameters.
      /// </summary>
      /// <param name="command">SQL query to be performed</param>
      /// <param name="parameters">Parameters to be passed with the query</param>
      /// <returns>Result rows</returns>
      public IRow[] ExecuteQuery(string command, params object[] parameters)
      {
         if (command == null || command == "")
            return new IRow[0];
         IDbCommand c = null;
         try
         {
            c = CreateCommand(command);
            for (int i = 0; i < parameters.Length; i++)
            {
               AddParameter(c, "@P" + i, parameters[i]);
            }
            return ExecuteQuery(c);
         }
         finally
         {
            if (c != null)
               c.Dispose();
         }
      }

      /// <summary>
      /// Peforms a one-off query with no parameters.
      /// </summary>
      /// <param name="command">SQL query to be performed</param>
      /// <returns>Result rows</returns>
      public IRow[] ExecuteQuery(string command)
      {
         if (command == null || command == "")
            return new IRow[0];
         IDbCommand c = null;
         try
         {
            c = CreateCommand(command);
            return ExecuteQuery(c);
         }
         finally
         {
            if (c != null)
               c.Dispose();
         }
      }

      /// <summary>
      /// Sends an asynchronous query to the server.
      /// </summary>
      /// <param name="command">SQL query</param>
      /// <param name="parameters">Parameters to be passed with the query</param>
      /// <returns>Enumeration of results</returns>
      public IAsyncEnumerable<IRow> ExecuteAsync(string command, params object[] parameters)
      {
         IDbCommand cmd = CreateCommand(command);

         for (int i = 0; i < parameters.Length; i++)
         {
            AddParameter(cmd, "@P" + i, parameters[i]);
         }
         return ExecuteAsync(cmd);
      }

      /// <summary>
      /// This stays null until the first asynchronous query. It is guarded by lock(this), not
      /// syncroot.
      /// </summary>
      internal List<AsyncResult> pendingAsyncResults; // if not null, asynchronous queries are pending

      /// <summary>
      /// Sends an asynchronous query to the server.
      /// </summary>
      /// <param name="cmd">SQL command to be executed</param>
      /// <returns>Enumeration of results</returns>
      public IAsyncEnumerable<IRow> ExecuteAsync(IDbCommand cmd)
      {
         lock (this)
         {
            if (pendingAsyncResults == null)
               pendingAsyncResults = new List<AsyncResult>();
            var ar = new AsyncResult(this, cmd);
            pendingAsyncResults.Add(ar);
            return ar;
         }
      }

      internal void AsyncResultFinished (AsyncResult asyncResult)
      {
         lock (this)
         {
            // The flags are read before the result is removed from the pending list.
            bool doRollback = asyncResult.RollbackOnFinish;
            bool doCommit = asyncResult.CommitOnFinish;

            pendingAsyncResults.Remove(asyncResult); // we've finished fetching results

            // The deferred commit or rollback runs only when the last pending result finishes.
            // Until then the other results still carry the same flag.
            if (pendingAsyncResults.Count == 0)
            { 
               // pretend we weren't async
               if (doCommit)
                  transaction_OnCommit (this.Transaction);
               if (doRollback)
                  transaction_OnRollback(this.Transaction);
            }

         }
      }

      private bool TransferTransactionToAsync(bool commit)
      {
         lock (this)
         {
            if (pendingAsyncResults == null || pendingAsyncResults.Count == 0)
               return false;
            // Every pending result is flagged, so whichever finishes last performs the commit or
            // rollback.
            foreach (var asyncResult in pendingAsyncResults) // someone forgot to close us
            {
               if (commit) asyncResult.CommitOnFinish = true;
               else asyncResult.RollbackOnFinish = true;
            }
            return true;
         }
      }

      private bool nontransacted;
      /// <summary>
      /// Commits the transaction and switches to transactionless mode
      /// where all operations are immediately committed and the
      /// lockout on the DBService connection is removed.
      /// </summary>
      /// <remarks>
      /// This feature is important when you need to work with large
      /// amount of data and the lockout would be preventing to update
      /// the rows. After switchover, the transaction continues using the
      /// new connection object.
      /// </remarks>
      public void SwitchToNontransacted()
      {
         // Pending work is committed first. If no connection exists yet, none will get a
         // transaction, so later commands run with a null transaction and each one commits on its
         // own.
         if (dbtran != null)
         {
            dbtran.Commit();
            dbtran.Dispose();
            dbtran = null;
         }
         nontransacted = true;
      }

      /// <summary>
      /// Commits the transaction and switches to snapshot mode where
      /// all operations are performed agains a snapshot. This ensures 
      /// database content does not change and allows for fast response
      /// when you need to perform a large number of requests with scrolling
      /// cursors.
      /// </summary>
      /// <remarks>
      /// In this mode, the transaction is started using the new connection
      /// object and the connection object is held until completion.
      /// </remarks>
      public virtual void SwitchToSnapshot()
      {
         if (dbtran != null)
         {
            dbtran.Commit();
            dbtran.Dispose();
            dbtran = null;
         }
         // Setting this first keeps CreateConnectionIfNeeded from beginning a default-level
         // transaction on a new connection. The snapshot transaction is then begun explicitly, and
         // normal transacted mode is restored.
         nontransacted = true;
         CreateConnectionIfNeeded();
         dbtran = this.dbconn.BeginTransaction(IsolationLevel.Snapshot);
         nontransacted = false;
      }

      //--------------------------------------------------

      /// <summary>
      /// Creates a command object and prepares it for immediate execution.
      /// </summary>
      /// <param name="command">SQL command to be executed on the command</param>
      /// <exception cref="DBError">Thrown when an error occurs</exception>
      /// <returns>A command object that can be executed later</returns>
      public virtual IDbCommand CreateCommand(string command)
      {
         // Commands are refused once the unit of work has committed or rolled back. The check runs
         // before any connection could be reopened.
         if (base.Transaction.Finished)
            throw new InvalidOperationException ("Transaction " + base.Transaction + " has already finished.");
         IDbCommand cmd = null;
         try
         {
            this.CreateConnectionIfNeeded();
            cmd = dbconn.CreateCommand();
            // A null timeout leaves the provider default. Commands created earlier keep the
            // timeout they were given.
            if (timeout.HasValue)
               cmd.CommandTimeout = timeout.Value;
            cmd.Connection = dbconn;
            cmd.Transaction = dbtran;
            cmd.CommandText = command;
            if (PrepareCommands)
               cmd.Prepare();
            return cmd;
         }
         catch (Exception tre)
         {
            HandleException(tre, cmd);
            throw;
         }
      }

      /// <summary>
      /// Determines whether a value is NULL from the viewpoint
      /// of the underlying DBService platform.
      /// </summary>
      protected virtual bool IsNull (object val)
      {
         if (val == null)
            return true;
         // A DateTime with zero ticks, which is the default value, is stored as NULL.
         if (val is DateTime && ((DateTime)val).Ticks == 0)
            return true;
         if (val is int?)
            return !((int?)val).HasValue;
         if (val is long?)
            return !((long?)val).HasValue;
         if (val is float?)
            return !((float?)val).HasValue;
         if (val is double?)
            return !((double?)val).HasValue;
         if (val is decimal?)
            return !((decimal?)val).HasValue;
         if (val is bool?)
            return !((bool?)val).HasValue;
         return false;
      }

      /// <summary>
      /// Converts value to database-friendly format.
      /// </summary>
      /// <param name="val">Value to convert</param>
      /// <returns>Converted value</returns>
      public virtual object NativeToSQL(object val)
      {
         if (IsNull (val))
            return DBNull.Value;
         // Unboxing to int works only for enums whose underlying type is int. Any other underlying
         // type throws InvalidCastException.
         if (val is Enum)
            return (int)val;
         // Records are stored as their ID.
         if (val is IRecord)
            return (val as IRecord).ID;
         // Booleans are sent as 1 or 0.
         if (val is bool)
         	return (bool) val ? 1 : 0;
         return val;
      }

      /// <summary>
      /// Creates a command object parameter.
      /// </summary>
      /// <param name="command">Command object</param>
      /// <param name="value">Value to be put into parameter</param>
      /// <returns>A IDbDataParameter object created for the DBService command.</returns>
      protected virtual IDbDataParameter CreateParameter(IDbCommand command, object value)
      {
         IDbDataParameter p = command.CreateParameter();
         // The value is converted before FixParameter so overrides see it in its SQL form.
         p.Value = NativeToSQL (value);
         FixParameter(p);
         return p;
      }

      /// <summary>
      /// Creates a command object parameter.
      /// </summary>
      /// <param name="command">Command object</param>
      /// <param name="name">Parameter name</param>
      /// <param name="value">Value to be put into parameter</param>
      /// <returns>A IDbDataParameter object that was added to the DBService command.</returns>
      public virtual IDbDataParameter AddParameter(IDbCommand command, string name, object value)
      {
         IDbDataParameter p = CreateParameter(command, value);
         p.ParameterName = name;
         command.Parameters.Add(p);
         return p;
      }

      /// <summary>
      /// Allows to fix a command parameter before it is put into a command object.
      /// </summary>
      /// <param name="parameter">Parameter to fix</param>
      protected virtual void FixParameter(IDbDataParameter parameter)
      {
      }

      /// <summary>
      /// Alters the value of a command object parameter and allows parameter fix.
      /// </summary>
      /// <param name="parameter">Parameter to modify</param>
      /// <param name="value">Value to set</param>
      public virtual void SetParameter(IDbDataParameter parameter, object value)
      {
         parameter.Value = NativeToSQL(value);
         FixParameter(parameter);
      }

      /// <summary>
      /// Cleans up all parameters from a command object.
      /// </summary>
      /// <param name="command">Command object of which parameters must be removed</param>
      public void ClearParameters (IDbCommand command)
      {
      	command.Parameters.Clear();
      }

      protected object syncroot = new object ();
      private IDataReader readerCache;
      private Dictionary<string, int> metaCache;

      /// <summary>
      /// Creates metadata dictionary for a IDataReader field mapping.
      /// </summary>
      /// <param name="reader">IDataReader</param>
      /// <returns>Metadata dictionary</returns>
      protected Dictionary<string, int> ProcessReaderMeta(IDataReader reader)
      {
         // The mapping is cached by reader reference, so all rows from one reader share a single
         // dictionary. Lookups ignore case.
         lock (syncroot)
         {
            if (readerCache == reader)
               return metaCache;
            Dictionary<string, int> meta = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            for (int i = 0; i < reader.FieldCount; i++)
            {
               string fld = reader.GetName(i);
               // If two columns share a name, the later index wins.
               meta[fld] = i;
            }
            metaCache = meta;
            readerCache = reader;
            return meta;
         }
      }

      /// <summary>
      /// Processes a single result row from a query.
      /// </summary>
      /// <remarks>
      /// Advances the reader to the next record.
      /// </remarks>
      /// <param name="reader">Reader to be turned into a record or null if no more records</param>
      public IRow ProcessReaderOne(IDataReader reader)
      {
         if (!reader.Read())
            return null;

         object[] values = new object[reader.FieldCount];
         reader.GetValues (values);

         for (int i = 0; i < values.Length; i++)
         {
            // DBNull becomes null so that rows never hold DBNull.
            if (values[i] is DBNull)
               values[i] = null;
         }

         var meta = ProcessReaderMeta(reader);
         return new Row (values, meta);
      }

      /// <summary>
      /// Processes an IDataReader and converts its content to a record.
      /// </summary>
      /// <remarks>
      /// The method always advances the IDataReader to the next record.
      /// </remarks>
      /// <param name="reader">Reader to process.</param>
      /// <param name="limit">Maximum number of records to read; -1 = unlimited</param>
      /// <returns>Array of records that was read from the reader</returns>
      public IRow[] ProcessReader(IDataReader reader, int limit)
      {
      	var abortContext = AbortContext.Exists;

         List<IRow> results = new List<IRow>();
         // A limit of -1 never reaches 0, so reading is unlimited. A limit of 0 reads nothing, and
         // a limit of 2 returns at most 2 rows.
         while (limit != 0)
         {
            IRow r = ProcessReaderOne(reader);
            // An abort discards the rows read so far and returns an empty array, skipping the
            // cache reset below.
            if (abortContext && AbortContext.Aborted) 
               return new IRow[0];
            if (r == null)
            {
               break;
            }
            results.Add(r);
            limit--;
         }
         lock (syncroot)
         {
            readerCache = null;
            metaCache = null;
         }
         return results.ToArray();
      }

      /// <summary>
      /// Handles a low-level exception by rethrowing them as DBError class exceptions.
      /// </summary>
      /// <param name="exc">Exception to be rethrown</param>
      /// <param name="cmd">Command related to the exception</param>
      protected virtual void HandleException(Exception exc, IDbCommand cmd)
      {
         // A DBError has already been traced where it was raised, so it is not logged again.
         if (!(exc is DBError))
         {
            DorvetecTrace.DB.TraceError (exc.GetType ().FullName + ": " + exc.Message);
            if (cmd != null)
            {
               DorvetecTrace.DB.TraceError (cmd.CommandText);
               TraceQueryParameters(default(TraceToken), cmd);
            }
         }

         // DbException and InvalidOperationException are replaced by a DBError. Other exceptions
         // return normally, so the caller's "throw;" rethrows the original.
         if (exc is DbException)
            throw new DBError(DorvetecLocale.Current.DB_Error.F(exc.Message), exc, cmd);
         if (exc is InvalidOperationException)
            throw new DBError(DorvetecLocale.Current.DB_Error.F(exc.Message), exc, cmd);
      }

      /// <summary>
      /// This is static, so it is shared across all AbstractDB instances.
      /// </summary>
      private static string dbpasswd = null;
   }

   internal class AsyncResult : AsyncEnumerable<IRow>
   {
      public AsyncResult(AbstractDB db, IDbCommand cmd)
      {
         this.db = db;
         this.cmd = cmd;
         // The fields are assigned before Start because Read uses them.
         Start();
      }
      IDbCommand cmd;
      AbstractDB db;

      internal bool CommitOnFinish { get; set; }
      internal bool RollbackOnFinish { get; set; }

      protected override void Read()
      {
         // The command is disposed when reading ends, since the caller of ExecuteAsync does not
         // dispose it.
         using (var cmd_ = this.cmd)
         {
            using (IDataReader reader = db.ExecuteReader(cmd))
            {
               int limit = 0;
               var token = db.TraceQueryStart("<PROCESS-ASYNC>");
               // Reading stops early once the enumeration is marked finished.
               while (!finished)
               {
                  IRow r = db.ProcessReaderOne(reader);
                  if (r == null)
                  {
                     break;
                  }
                  AddItem(r);
                  limit++;
               }
               db.TraceQueryEnd(token, limit);
            }
         }
      }

      protected override void Finished ()
      {
          // The database is notified first so that any deferred commit or rollback runs before the
          // base finish.
          db.AsyncResultFinished (this);
          base.Finished ();
      }
   }
}
