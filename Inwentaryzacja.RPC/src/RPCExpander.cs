/*
 * Sets up the RPC transport at startup and hooks the terminal handlers onto it. Any exception from
 * registration or handler setup is passed to ServicesHelper.Handle.
 */
namespace Inwentaryzacja.RPC
{
    using Dorvetec.ServiceProvider;
    using Dorvetec.RPC;
    using Inwentaryzacja.Terminal;

    public class RPCExpander : IExpander
    {
        public void Run()
        {
            try
            {
                Services.Register<SocketRPC>();

                // SocketRPC must be registered before IRPC is requested, so the handlers are
                // attached to that socket transport.
                AddHandlers(Services.Get<IRPC>());
            }
            catch (System.Exception ex)
            {
                ServicesHelper.Handle(ex, true);
            }
        }

        /// <summary>
        /// The terminals' script and the four handlers they call, on the given transport.
        /// </summary>
        public static void AddHandlers(IRPC rpc)
        {
            rpc.Script = typeof(Glowny).Assembly;
            rpc.AddHandler<InwentaryzacjaImpl>();
            rpc.AddHandler<SrodkiTrwaleImpl>();
            rpc.AddHandler<LokalizacjeImpl>();
            rpc.AddHandler<FilieImpl>();
        }
    }
}
