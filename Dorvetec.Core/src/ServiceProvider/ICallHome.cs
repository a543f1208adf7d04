/*
 * Singleton contract for sending information home and checking for updates against a given
 * version, with a settable install Guid.
 */
using System;

namespace Dorvetec.ServiceProvider
{
    [Instantiation(InstantiationModel.Singleton)]
    [Transaction(TransactionModel.AutoReadOnly)]
    public interface ICallHome : IService, IDisposable
    {
        void Send(string info);
        void CheckForUpdates(Version current);
        void CheckForUpdates(Version current, bool quiet);

        Guid InstallID { get; set; }
    }
}
