/*
 * Remote bootstrap calls that return proxy, script and decoder bytes, the script name, a ping, and
 * the current time.
 */
namespace Dorvetec.Terminal
{
    using System;

    public interface IBootstrap : IRemote
    {
        byte[] GetProxy(string type);

        byte[] GetScript();

        byte[] GetDecoders();

        string GetScriptName();

        void Ping();

        DateTime GetCurrentDateTime();
    }
}
