/*
 * Declares one read-only ItemType property through which an implementing object exposes a
 * System.Type.
 */
using System;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using Dorvetec.ServiceProvider;
using Dorvetec.RPC;

namespace Dorvetec.RPCService
{
    interface IRemoteDatabaseItemTypeAccess
    {
        Type ItemType { get; }
    }
}
