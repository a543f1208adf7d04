/*
 * Exposes SQL Server connections, transactions, commands and parameters to remote callers as
 * integer handles, while the real ADO.NET objects stay in dictionaries on the server. A caller
 * first creates a client and then connections under it. It creates transactions and commands on a
 * connection and parameters on a command, and later calls pass these handles back in. Clients must
 * call Renew within the LIFETIME window, or a timer that fires every second disposes them along
 * with their connections. Disposing a connection in turn disposes its transactions and commands.
 * Reader results are copied into plain arrays, and the reader is closed before the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB.Remoting
{
	class ServerSide : MarshalByRefObject, IRemoteDB, System.Runtime.Remoting.Lifetime.ISponsor
	{
		/// <summary>
		/// Window in milliseconds (30000, or 30 s), used both for the remoting lease times and for
		/// each client's expiration.
		/// </summary>
		const int LIFETIME = 30 * 1000;

		/// <summary>
		/// Next handle to hand out; because it starts at 1, the first handle issued is 1.
		/// </summary>
		private int handle;
		/// <summary>
		/// Clients keyed by handle. Locking this map serializes the janitor with CreateClient,
		/// Renew and DisposeClient.
		/// </summary>
		private Dictionary<int, ClientInfo> clients;

		private Dictionary<int, System.Data.SqlClient.SqlConnection> connections;
		private Dictionary<int, System.Data.SqlClient.SqlTransaction> transactions;
		private Dictionary<int, CommandInfo> commands;
		// Guards only the map, so Cancel can find a command that is still running under lock (commands).
		private readonly object commandMap = new object();
		private Dictionary<int, System.Data.SqlClient.SqlParameter> parameters;

		/// <summary>
		/// Raises Elapsed every 1000 ms on a thread-pool thread, so the sweep runs alongside remote
		/// calls.
		/// </summary>
		System.Timers.Timer janitor;
		
		public ServerSide()
		{
			System.Diagnostics.Trace.WriteLine("Instance created");
			this.handle = 1;
			this.clients = new Dictionary<int, ClientInfo>();
			this.connections = new Dictionary<int, System.Data.SqlClient.SqlConnection>();
			this.transactions = new Dictionary<int, System.Data.SqlClient.SqlTransaction>();
			this.commands = new Dictionary<int, CommandInfo>();
			this.parameters = new Dictionary<int, System.Data.SqlClient.SqlParameter>();

			this.janitor = new System.Timers.Timer(1000);
			this.janitor.Elapsed += janitor_Elapsed;
			this.janitor.Enabled = true;
		}


		#region ISponsor Members

		/// <summary>
		/// Called when the lease is about to expire; returning zero grants no extension, so the
		/// object is released once it has gone 30 s without calls.
		/// </summary>
		public TimeSpan Renewal(System.Runtime.Remoting.Lifetime.ILease lease)
		{
			System.Diagnostics.Trace.WriteLine("Cli: " + this.clients.Count + "\tConn: " + this.connections.Count + "\tComm: " + this.commands.Count + "\tParam: " + this.parameters.Count);
			System.Diagnostics.Trace.WriteLine("Instance destroyed");
			return TimeSpan.Zero;
		}
	
		#endregion

		/// <summary>
		/// Sets the lease to 30 s and makes each incoming call renew it to at least 30 s.
		/// Registering this object as sponsor routes expiry through Renewal above.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
			lease.InitialLeaseTime = TimeSpan.FromMilliseconds(LIFETIME);
			lease.RenewOnCallTime = TimeSpan.FromMilliseconds(LIFETIME);
			lease.Register(this);
			return lease;
		}

		/// <summary>
		/// Expired clients are gathered first because DisposeClient removes entries from clients,
		/// and removing while enumerating Values would throw. The nested lock taken inside
		/// DisposeClient is fine, since Monitor locks are reentrant for the same thread.
		/// </summary>
		void janitor_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			lock (this.clients)
			{
				List<ClientInfo> remove = new List<ClientInfo>();
				foreach (ClientInfo ci in this.clients.Values)
				{
					if (ci.expiration < DateTime.Now)
						remove.Add(ci);
				}
				foreach (ClientInfo ci in remove)
				{
					System.Diagnostics.Trace.WriteLine("Disposing inactive client " + ci.handle);
					DisposeClient(ci.handle);
				}
			}
		}

		/// <summary>
		/// Lets callers learn how often they must call Renew to keep their client alive.
		/// </summary>
		public TimeSpan GetRenewPeriod()
		{
			return TimeSpan.FromMilliseconds(LIFETIME);
		}

		/// <summary>
		/// Calling Renew while this lock is held works because the lock is reentrant; the new
		/// client gets an expiration 30 s from now.
		/// </summary>
		public int CreateClient()
		{
			lock (this.clients)
			{
				System.Diagnostics.Trace.WriteLine("CreateClient()");
				ClientInfo client = new ClientInfo();
				client.handle = NextHandle();
				client.connections = new List<int>();
				this.clients[client.handle] = client;
				Renew(client.handle);
				System.Diagnostics.Trace.WriteLine("CreateClient() = " + client.handle);
				return client.handle;
			}
		}

		/// <summary>
		/// Pushes expiration 30 s ahead; an unknown or already disposed handle makes the dictionary
		/// indexer throw KeyNotFoundException.
		/// </summary>
		public void Renew(int client)
		{
			lock (this.clients)
			{
				this.clients[client].expiration = DateTime.Now.AddMilliseconds(LIFETIME);
			}
		}

		/// <summary>
		/// Locks clients and then, through DisposeConnection, connections, the same order
		/// CreateConnection uses. The ContainsKey check skips connections the caller already
		/// disposed, whose handles are still in the client's list.
		/// </summary>
		public void DisposeClient(int client)
		{
			lock (this.clients)
			{
				ClientInfo clientinfo = this.clients[client];
				this.clients.Remove(client);
				foreach (int connection in clientinfo.connections)
				{
					if (this.connections.ContainsKey(connection))
					{
						DisposeConnection(connection);
					}
				}
			}
		}

		/// <summary>
		/// The connection is opened and its session options are set before any handle is issued, so
		/// an exception from Open or a SET leaves nothing registered. SNAPSHOT becomes the
		/// session's default isolation level, and LOCK_TIMEOUT 1000 makes lock waits fail after one
		/// second.
		/// </summary>
		public int CreateConnection(int client, string connectionstring)
		{
			lock (this.clients)
			{
				lock (this.connections)
				{
					System.Diagnostics.Trace.WriteLine("CreateConnection(" + client + ",...)");
					System.Data.SqlClient.SqlConnection sqlconn = new System.Data.SqlClient.SqlConnection();
					sqlconn.ConnectionString = connectionstring;
                    sqlconn.Open();

                    using (System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("SET TRANSACTION ISOLATION LEVEL SNAPSHOT", sqlconn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }

                    using (System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("SET LOCK_TIMEOUT 1000", sqlconn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }
					int connection = NextHandle();
					this.connections[connection] = sqlconn;
					this.clients[client].connections.Add(connection);
					System.Diagnostics.Trace.WriteLine("CreateConnection() = " + connection);
					return connection;
				}
			}
		}

		/// <summary>
		/// The level passed in applies to this transaction, not to the session default set at
		/// connection time.
		/// </summary>
		public int BeginTransaction(int connection, System.Data.IsolationLevel il)
		{
			lock (this.transactions)
			{
				System.Diagnostics.Trace.WriteLine("BeginTransaction(" + connection + ")");
				int transaction = NextHandle();
				this.transactions[transaction] = this.connections[connection].BeginTransaction(il);
				System.Diagnostics.Trace.WriteLine("BeginTransaction() = " + transaction);
				return transaction;
			}
		}

		public void DisposeConnection(int connection)
		{
			lock (this.connections)
			{
				System.Diagnostics.Trace.WriteLine("DisposeConnection(" + connection + ")");
				// the connection's open transactions and its commands go with it
				System.Data.SqlClient.SqlConnection sqlconn = this.connections[connection];
				// The keys are copied to lists because DisposeTransaction and DisposeCommand
				// remove entries during the loop. Ownership is found by comparing the
				// SqlConnection reference, and both kinds are disposed before the connection
				// itself.
				lock (this.transactions)
					foreach (int transaction in new List<int>(this.transactions.Keys))
						if (this.transactions[transaction].Connection == sqlconn) DisposeTransaction(transaction);
				lock (this.commands)
					foreach (int command in new List<int>(this.commands.Keys))
						if (this.commands[command].command.Connection == sqlconn) DisposeCommand(command);
				sqlconn.Dispose();
				this.connections.Remove(connection);
				System.Diagnostics.Trace.WriteLine("DisposeConnection() = Void");
			}
		}
		/// <summary>
		/// The transaction stays in the map after commit until DisposeTransaction removes it.
		/// </summary>
		public void Commit(int transaction)
		{
			lock (this.transactions)
			{
				System.Diagnostics.Trace.WriteLine("Commit(" + transaction + ")");
				this.transactions[transaction].Commit();
				System.Diagnostics.Trace.WriteLine("Commit() = Void");
			}
		}
		public void Rollback(int transaction)
		{
			lock (this.transactions)
			{
				System.Diagnostics.Trace.WriteLine("Rollback(" + transaction + ")");
				this.transactions[transaction].Rollback();
				System.Diagnostics.Trace.WriteLine("Rollback() = Void");
			}
		}
		/// <summary>
		/// A handle that is unknown or already disposed throws before anything is removed.
		/// </summary>
		public void DisposeTransaction(int transaction)
		{
			lock (this.transactions)
			{
				System.Diagnostics.Trace.WriteLine("DisposeTransaction(" + transaction + ")");
				this.transactions[transaction].Dispose();
				this.transactions.Remove(transaction);
				System.Diagnostics.Trace.WriteLine("DisposeTransaction() = Void");
			}
		}

		/// <summary>
		/// Locks connections, transactions, commands and then commandMap, the same nesting
		/// DisposeConnection uses. The transaction handle is looked up, so it must be a live
		/// handle. The value in connectionHandle is the new command's handle.
		/// </summary>
		public int CreateCommand(int connection, int transaction, string text, int timeout)
		{
			lock (this.connections)
			{
				lock (this.transactions)
				{
					lock (this.commands)
					{
						System.Diagnostics.Trace.WriteLine("CreateCommand(" + connection + "," + transaction + ",\"" + text + "\"," + timeout + ")");
						System.Data.SqlClient.SqlCommand sqlcmd;
						sqlcmd = this.connections[connection].CreateCommand();
						sqlcmd.Transaction = this.transactions[transaction];
						sqlcmd.CommandText = text;
						sqlcmd.CommandTimeout = timeout;

						int connectionHandle = NextHandle();
						lock (this.commandMap)
							this.commands[connectionHandle] = new CommandInfo(sqlcmd);
						System.Diagnostics.Trace.WriteLine("CreateCommand() = " + connectionHandle);
						return connectionHandle;
					}
				}
			}
		}

		// Handles of clients, connections, transactions, commands and parameters come from one
		// counter, taken atomically because each kind is created under a different lock.
		private int NextHandle()
		{
			// Increment returns the new value, so subtracting one yields the old one: with handle
			// at 5, this returns 5 and leaves 6 for the next call.
			return System.Threading.Interlocked.Increment(ref this.handle) - 1;
		}

		/// <summary>
		/// Only the lookup takes a lock, and Cancel itself runs outside any lock. This lets it
		/// reach a command while another thread is executing under lock (commands).
		/// </summary>
		public void Cancel(int command)
		{
			System.Diagnostics.Trace.WriteLine("Cancel(" + command + ")");
			CommandInfo info;
			lock (this.commandMap)
				info = this.commands[command];
			info.command.Cancel();
			System.Diagnostics.Trace.WriteLine("Cancel() = Void");
		}

		/// <summary>
		/// The parameter's handle is also recorded in CommandInfo.parameters so that
		/// ClearParameters, RemoveParameter and DisposeCommand can drop it from the shared map.
		/// </summary>
		public int CreateParameter(int command, string name, object value)
		{
			lock (this.commands)
			{
				lock (this.parameters)
				{
					System.Diagnostics.Trace.WriteLine("CreateParameter(" + command + ",\"" + name + "\",[" + value + "])");
					CommandInfo cmdinfo = this.commands[command];
					System.Data.SqlClient.SqlCommand sqlcmd = cmdinfo.command;
					System.Data.SqlClient.SqlParameter sqlpar;
					sqlpar = sqlcmd.CreateParameter();
					sqlpar.ParameterName = name;
					sqlpar.Value = value;
					int parameter = NextHandle();
					this.parameters[parameter] = sqlpar;
					sqlcmd.Parameters.Add(sqlpar);
					cmdinfo.parameters.Add(parameter);
					System.Diagnostics.Trace.WriteLine("CreateParameter() = " + parameter);
					return parameter;
				}
			}
		}

		/// <summary>
		/// Empties the three places a parameter lives: the SqlCommand collection, the shared map
		/// and the command's handle list.
		/// </summary>
		public void ClearParameters(int command)
		{
			lock (this.commands)
			{
				lock (this.parameters)
				{
					System.Diagnostics.Trace.WriteLine("ClearParameters(" + command + ")");
					this.commands[command].command.Parameters.Clear();
					foreach (int parameter in this.commands[command].parameters)
					{
						this.parameters.Remove(parameter);
					}
					this.commands[command].parameters.Clear();
					System.Diagnostics.Trace.WriteLine("ClearParameters() = Void");
				}
			}
		}

		/// <summary>
		/// The parameter is found by its own handle, then removed from the command's collection,
		/// the command's list and the shared map.
		/// </summary>
		public void RemoveParameter(int command, int parameter)
		{
			lock (this.commands)
			{
				lock (this.parameters)
				{
					System.Diagnostics.Trace.WriteLine("RemoveParameter(" + command + "," + parameter + ")");
					System.Data.SqlClient.SqlParameter sqlpar = this.parameters[parameter];
					this.commands[command].command.Parameters.Remove(sqlpar);
					this.commands[command].parameters.Remove(parameter);
					this.parameters.Remove(parameter);
					System.Diagnostics.Trace.WriteLine("RemoveParameter() = Void");
				}
			}
		}

		/// <summary>
		/// The commands lock is held for the whole execution, so executions and other command calls
		/// on this instance wait on each other; Cancel avoids this lock.
		/// </summary>
		public int ExecuteNonQuery(int command)
		{
			lock (this.commands)
			{
				System.Diagnostics.Trace.WriteLine("ExecuteNonQuery(" + command + ")");
				int result = this.commands[command].command.ExecuteNonQuery();
				System.Diagnostics.Trace.WriteLine("ExecuteNonQuery() = " + result);
				return result;
			}
		}

		/// <summary>
		/// Rows go first into a list because the row count is unknown until the reader ends, then
		/// into a [row, column] matrix. For example, 2 rows of 3 columns give names of length 3 and
		/// values of size [2,3], which the trace prints as 3x2. The finally block closes the reader
		/// even if a Read throws.
		/// </summary>
		public ReaderResult ExecuteReader(int command, System.Data.CommandBehavior behavior)
		{
			lock (this.commands)
			{
				System.Diagnostics.Trace.WriteLine("ExecuteReader(" + command + ")");
				System.Data.SqlClient.SqlDataReader reader = this.commands[command].command.ExecuteReader(behavior);
				string[] namelist;
				List<object[]> rl = new List<object[]>();
				try
				{
					namelist = new string[reader.FieldCount];
					for (int i = 0; i < reader.FieldCount; ++i)
					{
						namelist[i] = reader.GetName(i);
					}
					while (reader.Read())
					{
						object[] values = new object[namelist.Length];
						for (int i = 0; i < values.Length; ++i)
							values[i] = reader.GetValue(i);
						rl.Add(values);
					}
				}
				finally
				{
					reader.Dispose();
				}
				object[,] valuematrix = new object[rl.Count, namelist.Length];
				for (int j = 0; j < rl.Count; ++j)
				{
					for (int i = 0; i < namelist.Length; ++i)
						valuematrix[j, i] = rl[j][i];
				}
				ReaderResult result;
				result.names = namelist;
				result.values = valuematrix;
				System.Diagnostics.Trace.WriteLine("ExecuteReader() = (" + namelist.Length + "x" + rl.Count + ")");
				return result;
			}
		}

		/// <summary>
		/// Holds the commands lock across execution, the same as the other Execute methods.
		/// </summary>
		public object ExecuteScalar(int command)
		{
			lock (this.commands)
			{
				System.Diagnostics.Trace.WriteLine("ExecuteScalar(" + command + ")");
				object result = this.commands[command].command.ExecuteScalar();
				System.Diagnostics.Trace.WriteLine("ExecuteScalar() = [" + result + "]");
				return result;
			}
		}

		/// <summary>
		/// The SqlCommand is disposed and its parameter handles are dropped from the shared map.
		/// The entry is removed under commandMap so Cancel never sees a command that is half
		/// removed.
		/// </summary>
		public void DisposeCommand(int command)
		{
			lock (this.commands)
			{
				lock (this.parameters)
				{
					System.Diagnostics.Trace.WriteLine("DisposeCommand(" + command + ")");
					CommandInfo cmdinfo = this.commands[command];
					cmdinfo.command.Dispose();
					foreach (int parameter in cmdinfo.parameters)
					{
						this.parameters.Remove(parameter);
					}
					lock (this.commandMap)
						this.commands.Remove(command);
					System.Diagnostics.Trace.WriteLine("DisposeCommand() = Void");
				}
			}
		}
	}
	/// <summary>
	/// Per-client state. Renew sets expiration, and connections holds handles that may already have
	/// been disposed individually.
	/// </summary>
	class ClientInfo
	{
		public int handle;
		public DateTime expiration;
		public List<int> connections;
	}
	/// <summary>
	/// Pairs a command with the handles of the parameters created on it, so they can be removed
	/// together.
	/// </summary>
	class CommandInfo
	{
		public System.Data.SqlClient.SqlCommand command;
		public List<int> parameters;
		public CommandInfo(System.Data.SqlClient.SqlCommand sqlcmd)
		{
			this.command = sqlcmd;
			this.parameters = new List<int>();
		}
	}
}
