using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Dorvetec.ServiceProvider;
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;
using Inwentaryzacja.Terminal;
using Xunit;
using DB = Inwentaryzacja.DB;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// The desktop side as the program's own start (ProgramStart) leaves it: RPCExpander has registered SocketRPC
	/// and the handlers on TCP port ProgramStart.RpcPort with a pre-shared key, its texts in en_GB; the terminal side is
	/// the script's precompiled proxies through Context.Invoke, connected by the forced hint "!tcp:127.0.0.1:PORT".
	/// </summary>
	public class TerminalRpcFixture
	{
		internal static readonly int Port = ProgramStart.RpcPort;
		internal const int Assets = 300;
		internal const string Haslo = ProgramStart.RpcPsk;

		public TerminalRpcFixture()
		{
			ProgramStart.Start();
			// the data: 2 branches, 2 locations, Assets assets
			using (Transaction t = Services.BeginTransaction())
			{
				var p = t.Get<IPersistence>();
				p.Delete<DB.SrodekTrwaly>(); p.Delete<DB.Lokalizacja>(); p.Delete<DB.Filia>();
				var filia = p.New<DB.Filia>(); filia.Nazwa = "Centrala"; p.Insert(filia);
				var lok = p.New<DB.Lokalizacja>(); lok.Nazwa = "Pokój 12"; lok.Symbol = "P12"; lok.Filia = filia; p.Insert(lok);
				var lok2 = p.New<DB.Lokalizacja>(); lok2.Nazwa = "Magazyn"; lok2.Symbol = "MAG"; p.Insert(lok2);
				for (int i = 1; i <= Assets; i++)
				{
					var st = p.New<DB.SrodekTrwaly>(); st.Kod = "ST/" + i; st.Nazwa = "Biurko " + i; st.Ilosc = 1;
					st.Lokalizacja = lok; st.Filia = filia; st.Wlasne2 = i % 2 == 0 ? "parzysty" : "nieparzysty"; p.Insert(st);
				}
				t.Commit();
			}

			// the terminal: its files in a folder of its own, the key in psk.txt as on the handheld
			Context.Dir = Path.Combine(Path.GetTempPath(), "inw_term_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Context.Dir);
			File.WriteAllText(Context.Dir + "psk.txt", Haslo);
			Precompiled.Run();
			Context.Network.ParseHint("!tcp:127.0.0.1:" + Port);
		}

		internal static T Db<T>(Func<IPersistence, T> query)
		{
			using (Transaction t = Services.BeginTransaction())
				return query(t.Get<IPersistence>());
		}
	}

	public class TerminalRpcTests : IClassFixture<TerminalRpcFixture>
	{
		[Fact]
		public void ServerTextsAndOptions()
		{
			var inw = Context.Invoke<IInwentaryzacja>();
			Locale locale = inw.PobierzLocale();
			Assert.Equal("Dorvetec Stock Management", locale.Main_Title); // en_GB, not the script's built-in Polish
			Assert.Equal(DB.Modules.Current.Filie, inw.PobierzOpcje().filie);
			Assert.Equal(new[] { "nieparzysty", "parzysty" }, inw.PobierzSufflery()[1]);
			Assert.Empty(inw.PobierzSufflery()[0]);
			Assert.Equal("script.dll", Context.Invoke<IBootstrap>().GetScriptName());
			Assert.Equal(File.ReadAllBytes(typeof(Glowny).Assembly.Location), Context.Invoke<IBootstrap>().GetScript());
		}

		[Fact]
		public void FindsAssetsLocationsAndBranchesByKey()
		{
			var st = Context.Invoke<ISrodkiTrwaleRemoteDatabase>();
			SrodekTrwaly a = st.ZnajdzPoKodzie("ST/7");
			Assert.Equal("Biurko 7", a.nazwa);
			Assert.Equal("P12", a.lokalizacja.symbol);
			Assert.Equal("Centrala", a.lokalizacja.filia.text);
			Assert.True(a.dostepny);
			Assert.Equal(a.id, st.GetByKey("ST/7").id);
			Assert.Null(st.ZnajdzPoKodzie("ST/9999"));
			Assert.Equal("Magazyn", Context.Invoke<ILokalizacjeRemoteDatabase>().GetByKey("MAG").text);
			Assert.Equal(a.filia.id, Context.Invoke<IFilieRemoteDatabase>().GetByKey("Centrala").id);
		}

		[Fact]
		public void ScanWritesTheReadingAndMovesTheAsset()
		{
			// what Skanowanie does online: odczyt{N} + 1, the location typed in the box, Modify
			var st = Context.Invoke<ISrodkiTrwaleRemoteDatabase>();
			SrodekTrwaly a = st.ZnajdzPoKodzie("ST/3");
			a.odczyt2 += 1;
			a.lokalizacja = Context.Invoke<ILokalizacjeRemoteDatabase>().GetByKey("MAG");
			st.Modify(a);

			var row = TerminalRpcFixture.Db(p => p.GetFirstBy<DB.SrodekTrwaly>("Kod", "ST/3"));
			Assert.Equal(1, row.Odczyt2);
			Assert.Null(row.Odczyt1);
			Assert.Equal("MAG", TerminalRpcFixture.Db(p => p.GetFirstBy<DB.SrodekTrwaly>("Kod", "ST/3").Lokalizacja.Symbol));
			Assert.Equal("MAG", st.GetByKey("ST/3").lokalizacja.symbol);
		}

		[Fact]
		public void OfflineChangesUploadAndAllDataDownloadsInBlocks()
		{
			// offline: a scan and 20 new assets go to SrodekTrwaly.xdb (21 changes = 2 upload blocks of 16)
			SrodekTrwaly a = Context.Invoke<ISrodkiTrwaleRemoteDatabase>().GetByKey("ST/5");
			Context.Offline = true;
			try
			{
				Assert.Same(SrodkiTrwale.Instance, Baza.SrodkiTrwale);
				a.odczyt1 += 1;
				Baza.SrodkiTrwale.Modify(a);
				for (int i = 0; i < 20; i++)
					Baza.SrodkiTrwale.Add(new SrodekTrwaly { kod = "NOWY/" + i, nazwa = "Nowy " + i, ilosc = 1, dostepny = true });
				Assert.True(File.Exists(Context.Dir + "SrodekTrwaly.xdb"));
			}
			finally
			{
				Context.Offline = false;
			}
			SrodkiTrwale.Instance.UploadChanges(null);

			Assert.Equal(1, TerminalRpcFixture.Db(p => p.GetFirstBy<DB.SrodekTrwaly>("Kod", "ST/5")).Odczyt1);
			Assert.Equal("Nowy 19", TerminalRpcFixture.Db(p => p.GetFirstBy<DB.SrodekTrwaly>("Kod", "NOWY/19")).Nazwa);
			int total = TerminalRpcFixture.Db(p => p.GetAll<DB.SrodekTrwaly>().Length);
			Assert.Equal(TerminalRpcFixture.Assets + 20, total);

			// the remote blocks: 128 each, then an empty one
			var st = Context.Invoke<ISrodkiTrwaleRemoteDatabase>();
			Assert.Equal(new[] { 128, 128, total - 256, 0 }, new[] { 0, 1, 2, 3 }.Select(n => st.DownloadBlock(n).Length).ToArray());

			// the terminal's sync download: the whole table into SrodekTrwaly.db, readable offline
			SrodkiTrwale.Instance.DownloadData(null);
			Assert.Equal(total, SrodkiTrwale.Instance.GetAll().Length);
			Assert.Equal(1, SrodkiTrwale.Instance.GetByKey("ST/5").odczyt1);
			Assert.Equal("Nowy 0", SrodkiTrwale.Instance.GetByKey("NOWY/0").nazwa);

			// changed offline after the download: each code still finds its own asset, and a deleted one is gone
			SrodekTrwaly[] pobrane = SrodkiTrwale.Instance.GetAll();
			SrodekTrwaly zmieniony = SrodkiTrwale.Instance.GetByKey("NOWY/1");
			zmieniony.odczyt2 += 1;
			SrodkiTrwale.Instance.Modify(zmieniony);
			foreach (SrodekTrwaly s in pobrane)
				Assert.Equal(s.kod, SrodkiTrwale.Instance.GetByKey(s.kod).kod);
			SrodekTrwaly usuniety = SrodkiTrwale.Instance.GetByKey("NOWY/2");
			usuniety.odczyt2 += 1;
			SrodkiTrwale.Instance.Modify(usuniety);
			SrodkiTrwale.Instance.Delete(usuniety);
			Assert.DoesNotContain(SrodkiTrwale.Instance.GetAll(), x => x.kod == "NOWY/2");
			Assert.Null(SrodkiTrwale.Instance.GetByKey("NOWY/2"));
			Assert.Null(SrodkiTrwale.Instance.GetByID(usuniety.id));
			SrodkiTrwale.Instance.UploadChanges(null);
		}

		[Fact]
		public void TrafficIsEncryptedWithThePreSharedKey()
		{
			byte[] key = Crypto.CreatePSK(TerminalRpcFixture.Haslo);
			Assert.Equal(key, Context.PSK); // read from psk.txt; every proxy call above went through it

			// the same request by hand on a raw TCP frame: the answer opens only with the key
			byte[] data = Zadanie("IInwentaryzacja.PobierzLocale");
			byte[] resp;
			using (var tcp = new TcpClient("127.0.0.1", TerminalRpcFixture.Port))
			{
				var ns = tcp.GetStream();
				Assert.Equal(0, BitConverter.ToInt32(Read(ns, 4), 0)); // greeting
				ns.Write(BitConverter.GetBytes(data.Length), 0, 4);
				ns.Write(data, 0, data.Length);
				resp = Read(ns, BitConverter.ToInt32(Read(ns, 4), 0));
			}
			Assert.IsNotType<Locale>(Decode(new MemoryStream(resp)));
			Assert.Equal("Dorvetec Stock Management", Assert.IsType<Locale>(Decode(Crypto.CreateDecoder(new MemoryStream(resp), key))).Main_Title);
		}

		/// <summary>
		/// The web server's stand-in (examples/WebServer) on the program as started here: WebRPC in SocketRPC's place,
		/// each request of its HttpListener to WebRPCHandler (here straight, not through ASP.NET's web.config, which
		/// maps it in the example's own domain); a scan's request over HTTP gets the bytes SocketRPC answers.
		/// </summary>
		[Fact]
		public void WebRpcAnswersAsSocketRpc()
		{
			byte[] req = Zadanie("ISrodkiTrwaleRemoteDatabase.ZnajdzPoKodzie", "ST/7");
			byte[] socket;
			using (Session tcp = TcpSession.Create(IPAddress.Loopback, TerminalRpcFixture.Port, false))
				socket = tcp.Request(req);
			int port = TerminalRpcFixture.Port + 1000;
			HttpListener listener = InwentaryzacjaWebServer.WebApplication.Listen(port);
			InwentaryzacjaWebServer.WebApplication.RegisterWebRPC();
			new System.Threading.Thread(delegate()
			{
				try
				{
					while (true)
					{
						var w = new InwentaryzacjaWebServer.ListenerWorkerRequest(listener.GetContext());
						new Dorvetec.RPC.WebRPCHandler().ProcessRequest(new System.Web.HttpContext(w));
						w.EndOfRequest();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
			try
			{
				// the terminal's transport asks again after every error: a broken answer leaves it asking
				byte[] answer = null;
				var terminal = new System.Threading.Thread(delegate()
				{
					using (Session web = WebSession.Create("http://127.0.0.1:" + port + "/WebRPC.ashx"))
						answer = web.Request(req);
				}) { IsBackground = true };
				terminal.Start();
				Assert.True(terminal.Join(30000));
				Assert.Equal(socket, answer);
			}
			finally
			{
				listener.Close();
				Services.Unregister<IRPC>();
				new Inwentaryzacja.RPC.RPCExpander().Run();
			}
		}

		/// <summary>A terminal's request as its proxies encode it, with the pre-shared key.</summary>
		internal static byte[] Zadanie(string metoda, params object[] args)
		{
			var req = new MemoryStream();
			using (Stream s = Crypto.CreateEncoder(req, Crypto.CreatePSK(TerminalRpcFixture.Haslo)))
			{
				var e = new Encoder(s);
				e.Encode(metoda);
				e.Encode(args.Length);
				foreach (object a in args)
					e.Encode(a);
			}
			return req.ToArray();
		}

		static object Decode(Stream s)
		{
			try { return new Decoder(s).Decode(); }
			catch (Exception x) { return x; }
		}

		static byte[] Read(Stream s, int len)
		{
			byte[] b = new byte[len];
			for (int n = 0; n < len; )
				n += s.Read(b, n, len - n);
			return b;
		}
	}
}
