namespace Dorvetec.Terminal
{
    /// <summary>
    /// An RPC interface that the terminal may call on the server.
    /// </summary>
    public interface IRemote
    {
    }

    /// <summary>
    /// A proxy compiled into the script (registered by its Precompiled.Run); it keeps its type and only gets a new session.
    /// </summary>
    public interface ICompiledProxy
    {
    }
}
