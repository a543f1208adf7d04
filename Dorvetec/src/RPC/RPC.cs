using System;

namespace Dorvetec.RPC
{
    /// <summary>
    ///  Wrapper delegated method call
    /// </summary>
    delegate void RequestDelegate(Request request);

    /// <summary>
    /// Disposing the queue ends its use; Enqueue hands a request over for later execution.
    /// </summary>
    interface IRequestQueue : IDisposable
    {
        void Enqueue(Request request);
    }
}
