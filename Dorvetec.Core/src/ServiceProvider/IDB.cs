/*
 * Defines the database access contract and the SQL dialects it can target. IDB exposes a
 * connection and transaction and runs commands as non-queries, first rows, row arrays, readers or
 * async row streams. It also creates commands and manages their parameters. It is marked as a
 * transactional singleton that requires a transaction.
 */
using System;
using System.Data;

namespace Dorvetec.ServiceProvider
{
    public enum DBSyntax
    {
        ANSI_92,
        MSSQL,
        Access,
        SQLCE,
        Oracle,
        Firebird,
        SQLite,
        PGSQL
    }

    [Instantiation(InstantiationModel.TransactionalSingleton)]
    [Transaction(TransactionModel.Required)]
    public interface IDB : IService, IDisposable
    {
        bool InstantLocks { get; set; }

        DBSyntax Syntax { get; }

        IDbConnection DBConnection { get; }
        IDbTransaction DBTransaction { get; }

        int? CommandTimeout { get; set; }

        int ExecuteNonQuery(IDbCommand command);
        int ExecuteNonQuery(string command);
        /// <summary>
        /// The params overloads take parameter values after the command text.
        /// </summary>
        int ExecuteNonQuery(string command, params object[] parameters);

        /// <summary>
        /// Returns a single IRow rather than an array.
        /// </summary>
        IRow ExecuteQueryFirst(IDbCommand command);
        IRow ExecuteQueryFirst(string command);

        IRow[] ExecuteQuery(IDbCommand command);
        IRow[] ExecuteQuery(string command);
        IRow[] ExecuteQuery(string command, params object[] parameters);

        IDbCommand CreateCommand(string command);
        IRow ProcessReaderOne(IDataReader reader);
        IDataReader ExecuteReader(IDbCommand command);

        IDbDataParameter AddParameter(IDbCommand command, string name, object value);
        void SetParameter(IDbDataParameter parameter, object value);
        void ClearParameters(IDbCommand command);

        /// <summary>
        /// Async counterparts yield IRow items one at a time through IAsyncEnumerable.
        /// </summary>
        IAsyncEnumerable<IRow> ExecuteAsync(string command, params object[] parameters);
        IAsyncEnumerable<IRow> ExecuteAsync(IDbCommand command);
        object NativeToSQL(object val);

        void SwitchToNontransacted();
        void SwitchToSnapshot();
    }
}
