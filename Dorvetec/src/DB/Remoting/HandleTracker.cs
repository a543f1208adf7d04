using System;
using System.Collections.Generic;
using System.Data;

namespace Dorvetec.DB.Remoting
{
	/// <summary>
	/// Forwards every call to the remote database and remembers which connections, transactions
	/// and commands each client opened, so that DisposeClient first disposes what the client left
	/// open on the server.
	/// </summary>
	class HandleTracker : IRemoteDB
	{
		readonly IRemoteDB inner;
		readonly Dictionary<int, List<int>> connectionsOf = new Dictionary<int, List<int>>();
		readonly Dictionary<int, List<int>> transactionsOf = new Dictionary<int, List<int>>();
		readonly Dictionary<int, List<int>> commandsOf = new Dictionary<int, List<int>>();

		public HandleTracker(IRemoteDB inner)
		{
			this.inner = inner;
		}

		static void Add(Dictionary<int, List<int>> map, int owner, int handle)
		{
			lock (map)
			{
				List<int> list;
				if (!map.TryGetValue(owner, out list))
					map[owner] = list = new List<int>();
				list.Add(handle);
			}
		}

		static void Remove(Dictionary<int, List<int>> map, int handle)
		{
			lock (map)
				foreach (List<int> list in map.Values)
					list.Remove(handle);
		}

		static List<int> Take(Dictionary<int, List<int>> map, int owner)
		{
			lock (map)
			{
				List<int> list;
				if (!map.TryGetValue(owner, out list))
					return new List<int>();
				map.Remove(owner);
				return list;
			}
		}

		public TimeSpan GetRenewPeriod() { return inner.GetRenewPeriod(); }
		public int CreateClient() { return inner.CreateClient(); }
		public void Renew(int client) { inner.Renew(client); }

		public void DisposeClient(int client)
		{
			foreach (int connection in Take(connectionsOf, client))
			{
				foreach (int command in Take(commandsOf, connection))
					try { inner.DisposeCommand(command); } catch (Exception) { }
				foreach (int transaction in Take(transactionsOf, connection))
					try { inner.DisposeTransaction(transaction); } catch (Exception) { }
				try { inner.DisposeConnection(connection); } catch (Exception) { }
			}
			inner.DisposeClient(client);
		}

		public int CreateConnection(int client, string connectionstring)
		{
			int connection = inner.CreateConnection(client, connectionstring);
			Add(connectionsOf, client, connection);
			return connection;
		}

		public int BeginTransaction(int connection, IsolationLevel il)
		{
			int transaction = inner.BeginTransaction(connection, il);
			Add(transactionsOf, connection, transaction);
			return transaction;
		}

		public void DisposeConnection(int connection)
		{
			inner.DisposeConnection(connection);
			Remove(connectionsOf, connection);
			Take(transactionsOf, connection);
			Take(commandsOf, connection);
		}

		public void Commit(int transaction) { inner.Commit(transaction); }
		public void Rollback(int transaction) { inner.Rollback(transaction); }

		public void DisposeTransaction(int transaction)
		{
			inner.DisposeTransaction(transaction);
			Remove(transactionsOf, transaction);
		}

		public int CreateCommand(int connection, int transaction, string text, int timeout)
		{
			int command = inner.CreateCommand(connection, transaction, text, timeout);
			Add(commandsOf, connection, command);
			return command;
		}

		public void Cancel(int command) { inner.Cancel(command); }
		public int CreateParameter(int command, string name, object value) { return inner.CreateParameter(command, name, value); }
		public void RemoveParameter(int command, int parameter) { inner.RemoveParameter(command, parameter); }
		public void ClearParameters(int command) { inner.ClearParameters(command); }
		public int ExecuteNonQuery(int command) { return inner.ExecuteNonQuery(command); }
		public ReaderResult ExecuteReader(int command, CommandBehavior behavior) { return inner.ExecuteReader(command, behavior); }
		public object ExecuteScalar(int command) { return inner.ExecuteScalar(command); }

		public void DisposeCommand(int command)
		{
			inner.DisposeCommand(command);
			Remove(commandsOf, command);
		}
	}
}
