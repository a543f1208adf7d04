/*
 * Runs SQL database access through .NET Remoting instead of a direct connection. PreLoad registers
 * binary-formatted TCP and HTTP client channels. The first InitializeService fetches a remote
 * proxy from the "sqlurl" setting and wraps it in HandleTracker. It then obtains a client handle
 * and starts a timer that keeps renewing that handle. CreateConnection builds connections over the
 * handle, Close releases it, and RegisterServerSide hosts the server end on TCP port 995.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Dorvetec.ServiceProvider;
using Dorvetec.DB.Remoting;
using System.Runtime.Remoting.Channels;
using System.Timers;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.Data.SqlTypes;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorvetec.DB
{
	public class RemotingSQLDB : SQLDB
	{
		private string url;
		private IRemoteDB db;
		private System.Timers.Timer pinger;
		private int handle;

		public override void PreLoad(IConfiguration config)
		{
			base.PreLoad(config);

			HttpClientChannel x = new HttpClientChannel("http",
				new BinaryClientFormatterSinkProvider());

			TcpClientChannel c = new TcpClientChannel("tcp",
				new BinaryClientFormatterSinkProvider());

			// The TCP channel is registered with security required; the HTTP channel is not.
			ChannelServices.RegisterChannel(c, true);
			ChannelServices.RegisterChannel(x, false);
		}

		public override void InitializeService(Transaction tr, IConfiguration configuration)
		{
			// Later calls reuse the existing proxy, handle and timer rather than creating another
			// client.
			if (this.db == null)
			{
				this.url = configuration["sqlurl"];

				IRemoteDB obj = Activator.GetObject(typeof(IRemoteDB), url) as IRemoteDB;
				this.db = new HandleTracker(obj);
				
				handle = db.CreateClient();
				TimeSpan t = db.GetRenewPeriod();

				pinger = new System.Timers.Timer();
				// A 30-second renew period gives a 10-second interval, so the handle is renewed
				// about three times per period.
				pinger.Interval = t.TotalMilliseconds / 3;
				pinger.Elapsed += new ElapsedEventHandler(pinger_Elapsed);
				pinger.Enabled = true;
			}

			base.InitializeService(tr, configuration);
		}

		protected override void Close()
		{
			base.Close();

			db.DisposeClient(handle);
		}

		void pinger_Elapsed(object sender, ElapsedEventArgs e)
		{
			db.Renew(handle);
		}

		public static void RegisterServerSide()
		{
			RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
			TcpServerChannel t = new TcpServerChannel("tcp", 995, new BinaryServerFormatterSinkProvider());

			ChannelServices.RegisterChannel(t, true);

			RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServerSide),
				"db.rem", WellKnownObjectMode.Singleton);
		}

		protected override IDbConnection CreateConnection()
		{
			IDbConnection conn = new RemoteConnection(handle, db);
			conn.ConnectionString = this.ConnectionString;
			// Connections are returned already open.
			conn.Open();

			return conn;
		}
	}
}
