/*
 * Per-instance collector contract: Start begins work, DataPulled and DataPushed carry string-array
 * rows, two text events report errors and state.
 */
using System;
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider
{
    [Transaction(TransactionModel.AutoReadOnly)]
    [Instantiation(InstantiationModel.Instanced)]
    public interface ICollector : IService, IDisposable
    {
        event DataPulledEvent DataPulled;
        event DataPushedEvent DataPushed;

        event TextDelegate DataError;
        event TextDelegate StateUpdate;

        Control ConfigPanel { get; }
        void Start();
        bool HasConfig { get; }
    }
}
