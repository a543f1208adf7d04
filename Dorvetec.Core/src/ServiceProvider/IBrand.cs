/*
 * Singleton branding contract exposing product name, icon, logo, program kind, and the call-home
 * and update URIs.
 */
using System;
using System.Drawing;

namespace Dorvetec.ServiceProvider
{
    [Instantiation(InstantiationModel.Singleton)]
    public interface IBrand : IService, IDisposable
    {
        string PrimaryName { get; }
        Icon Icon { get; }
        Uri CallHomeURL { get; }
        Uri UpdateURL { get; }
        ProgramKind Program { get; }
        Image Logo { get; }
    }
}
