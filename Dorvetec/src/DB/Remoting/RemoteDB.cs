/*
 * Defines the remoting contract for database work addressed by integer handles. A client id owns
 * connections, a connection id begins transactions, and a command is created against a connection
 * id and a transaction id. Each Create or Begin call has a matching Dispose call for its handle.
 * ExecuteReader hands back a ReaderResult value instead of a live reader.
 */
using System;
using System.Runtime.CompilerServices;
using Dorvetec.ServiceProvider;
using System.Data;
using Dorvetec.DB;
using Dorvetec.FileSystem;

namespace Dorvetec.DB.Remoting
{
    ///---------------------------------
    /// Interfaces remotes du RemoteDB
    ///---------------------------------
    #region IRemoteDB Interface

    interface IRemoteDB
    {
        // service de gestion de la durée de vie du serveur 
        // ---------------------------
        TimeSpan GetRenewPeriod();

        // Client
        int CreateClient();
        void Renew(int client);
        void DisposeClient(int client);

        // Connection
        int CreateConnection(int client, string connectionstring);
        int BeginTransaction(int connection, IsolationLevel il);
        void DisposeConnection(int connection);

        // transaction
        void Commit(int transaction);
        void Rollback(int transaction);
        void DisposeTransaction(int transaction);
        
        // Command
        int CreateCommand(int connection, int transaction, string text, int timeout);
        void Cancel(int command);        
        /// <summary>
        /// Returns a parameter id that RemoveParameter later takes together with the same command
        /// id.
        /// </summary>
        int CreateParameter(int command, string name, object value);
        void RemoveParameter(int command, int parameter);
        void ClearParameters(int command);
        int ExecuteNonQuery(int command);
        ReaderResult ExecuteReader(int command, CommandBehavior behavior);
        object ExecuteScalar(int command);
        void DisposeCommand(int command);
    }

    /// <summary>
    /// Marked serializable so the whole result travels to the caller by value across the remoting
    /// boundary.
    /// </summary>
    [Serializable]
    struct ReaderResult 
    {
        public String[] names;
        /// <summary>
        /// Cell values in a two-dimensional array, described by the column names in names.
        /// </summary>
        public object[,] values;
    }

    #endregion
}
