/*
 * Error handler contract: logs messages and handles exceptions, with flags for UI availability and
 * sending.
 */
using System;

namespace Dorvetec.ServiceProvider
{
    public interface IErrorHandler : IService, IDisposable
    {
        void Log(string message);
        void Handle(Exception exc, bool uiAvailable);
        void Handle(Exception exc, bool uiAvailable, bool send);
    }
}
