/*
 * Dispatches encoded RPC requests to handler objects by method name and argument count. AddHandler
 * registers each public method of a handler under a "Name/argcount" tag, and also under that tag
 * prefixed by each interface the handler type implements. Handler decrypts and decodes the command
 * with the optional pre-shared key, then invokes the matching method between Prepare/PreInvoke and
 * PostInvoke/Cleanup. It encodes the result, or an exception object, back into the request's
 * ResponseData, and traces both directions. InitializeService must run before AddHandler because
 * it creates the collections.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Dorvetec.Terminal.Protocol;
using Dorvetec.ServiceProvider;
using System.Reflection;
using System.Reflection.Emit;
using Dorvetec.Terminal;
using Decoder = Dorvetec.Terminal.Protocol.Decoder;
using Encoder = Dorvetec.Terminal.Protocol.Encoder;

namespace Dorvetec.RPC {
	/// <summary>
	/// Klasa abstrakcyjna zawierają metody dostępu do wszystkich obsługiwanych metod.
	/// </summary>
	public class AbstractRPC : ServiceBase, IRPC {
		internal List<IRPCHandler> handlers;
		/// <summary>
		/// Keys are tags such as "Foo/2" or "IBar.Foo/2". A later registration with the same tag
		/// replaces the earlier one, so among overloads of equal arity the last one reflected wins.
		/// </summary>
		private Dictionary<string, HandlerInfo> methods;

		/// <summary>
		/// Pobierz lub ustaw skrypt (kod).
		/// </summary>
		public Assembly Script {
			get {
				return script;
			}
			set {
				script = value;
			}
		}

		private Assembly script;

		private ILogContext logcontext;

		public ILogContext LogContext {
			get {
				return logcontext;
			}
			set {
				logcontext = value;
			}
		}

		/// <summary>
		/// Remains null when the "rpc-psk" setting is empty, and is handed to Crypto as is.
		/// </summary>
		private byte[] psk;

		public override void InitializeService(Transaction tr, IConfiguration configuration) {
			base.InitializeService(tr, configuration);

			this.handlers = new List<IRPCHandler>();
			this.methods = new Dictionary<string, HandlerInfo>();

			// PSK (pre-shared key)
			string psk = configuration.GetString("rpc-psk", "");
			if (!string.IsNullOrEmpty(psk))
				this.psk = Dorvetec.Terminal.Protocol.Crypto.CreatePSK(psk);

			this.AddHandler<BootstrapImpl>();
		}

		public override void Release() {
			foreach (var x in this.handlers)
				x.Dispose();
			base.Release();
		}

		public void AddHandler<T>() where T : IRPCHandler {
			IRPCHandler h = (IRPCHandler)ServicesHelper.Create<T>();
			this.handlers.Add(h);

			// GetMethods also returns inherited public methods such as ToString, so those become
			// callable tags too. Every method is registered under every interface name of the
			// handler type, whether or not that interface declares it.
			foreach (MethodInfo mi in h.GetType().GetMethods()) {
				HandlerInfo info = new HandlerInfo();
				info.handler = h;
				info.method = mi;

				string tag = mi.Name + "/" + mi.GetParameters().Length;

				this.methods[tag] = info;

				foreach (var x in h.GetType().GetInterfaces())
					this.methods[x.Name + "." + tag] = info;
			}
		}

		/// <summary>
		/// Returns the first interface Type, among all registered handlers, whose full name
		/// matches; otherwise null.
		/// </summary>
		internal Type GetHandler(string typename) {
			foreach (var h in this.handlers) {
				Type t = h.GetType();
				Type[] ifaces = t.GetInterfaces();
				foreach (Type i in ifaces) {
					if (i.FullName == typename)
						return i;
				}
			}
			return null;
		}

		internal void HandlerWithTrace(Request request) {
			if (this.LogContext != null)
				this.LogContext.Activate();
			try {
				this.HandlerWithErrorHandler(request);
			} finally {
				if (this.LogContext != null)
					this.LogContext.Dispose();
			}
		}

		internal void HandlerWithErrorHandler(Request request) {
			try {
				this.Handler(request);
			} catch (Exception x) {
				// Any exception escaping Handler ends here. The request's ResponseData is then
				// left as Handler last set it, or unset.
				ServicesHelper.Handle(x, true);
			}
		}

		/// <summary>
		/// Strings are quoted, with CR removed and LF turned into a space. Collections other than
		/// byte[] are formatted recursively, so a list of 1 and "x" gives { 1, "x" }.
		/// </summary>
		string FormatValue(object val) {
			if (val == null)
				return "null";
			else if (val is string)
				return "\"" + val.ToString().Replace("\r", "").Replace("\n", " ") + "\"";
			else if (val is System.Collections.IEnumerable && !(val is byte[])) {
				StringBuilder bld = new StringBuilder();
				bld.Append("{ ");
				System.Collections.IEnumerable e = (System.Collections.IEnumerable)val;
				System.Collections.IEnumerator enm = e.GetEnumerator();
				bool first = true;
				while (enm.MoveNext()) {
					if (first)
						first = false;
					else
						bld.Append(", ");
					bld.Append(FormatValue(enm.Current));
				}
				bld.Append(" }");
				return bld.ToString();
			} else
				return val.ToString();
		}

		void Handler(Request request) {
			int start = Environment.TickCount;

			string trace = request.Client + "\t" + request.Id + "\tInvoke\t";

			// Odczyt polecenia
			string cmd;
			object[] args;

			using (Stream r = Crypto.CreateDecoder(new MemoryStream(request.RequestData), this.psk)) {
				Decoder d = new Decoder(r);
				cmd = d.Decode() as string;
				trace += cmd + "(";
				int count = (int)d.Decode();
				// A count that is negative or larger than the request's byte length is rejected
				// before the argument array is allocated.
				if (count < 0 || count > request.RequestData.Length)
					throw new InvalidDataException("Invalid argument count: " + count);
				cmd = cmd + "/" + count;
				args = new object[count];
				for (int i = 0; i < count; i++) {
					args[i] = d.Decode();
					if (i > 0)
						trace += ", ";

					// Because cmd already carries the count, this matches interface-qualified
					// two-argument Login calls, and masks every argument after the first in the
					// trace.
					if (cmd.Contains(".Login/2") && i > 0) {
						trace += "***";
					} else
						trace += FormatValue(args[i]);
				}
				trace += ") (len:" + request.RequestData.Length + ")";
			}

			DorvetecTrace.RPC.TraceInformation(trace);

			// Uruchom polecenie
			object result = null;
			// An unknown tag is not thrown. An ArgumentException object is encoded as the result
			// instead.
			if (this.methods.ContainsKey(cmd)) {
				var info = this.methods[cmd];
				info.handler.Prepare(request.Client);
				IRPCInvokeHandler h = info.handler as IRPCInvokeHandler;
				try {
					if (h != null)
						h.PreInvoke(request.Client, cmd, args);

					result = info.method.Invoke(info.handler, args);
				} catch (TargetInvocationException x) {
					// Only exceptions thrown inside the invoked method arrive here. One thrown by
					// PreInvoke, or Invoke's own argument-type ArgumentException, leaves Handler,
					// though PostInvoke and Cleanup still run.
					Exception ix = x.InnerException;

					// Handle dodatkowy
					ix = info.handler.HandleException(ix);
					
					// Zamiana wyjątków
					if (ix is Dorvetec.Terminal.RPCException) {
						DorvetecTrace.RPC.TraceWarning("RPCException\t" + ix.Message);
						result = ix;
					} else {
						DorvetecTrace.RPC.TraceWarning("Exception\t" + ix.GetType().FullName + "\t" + ix.Message);
						// Exceptions other than RPCException are reported to the error handler.
						// The client receives an RPCException carrying the localized message with
						// the type name and message.
						result = new RPCException(Expanders.F(DorvetecLocale.Current.RPC_Error, ix.GetType().Name, ix.Message));
						Services.Get<IErrorHandler>().Handle(ix, false, false);
					}
				} finally {
					if (h != null)
						h.PostInvoke(request.Client, cmd, args, result);
					info.handler.Cleanup();
				}

			} else {
				result = new ArgumentException("No handler for " + cmd);
			}

			// Zapisz wynik

			MemoryStream w = new MemoryStream();
			// The encoder is disposed before ToArray, so output it holds until closing is included
			// in the response.
			using (Stream s = Crypto.CreateEncoder(w, psk)) {
				Encoder e = new Encoder(s);
				e.Encode(result);
			}
			byte[] data = w.ToArray();

			DorvetecTrace.RPC.TraceInformation(request.Client + "\t" + request.Id + "\tResult\t" +
				(Environment.TickCount - start) + " ms\t" +
				FormatValue(result) + " (len: " + data.Length + ")");

			request.ResponseData = data;
		}
	}
}
