/*
 * Abstract base for a connection to one server: subclasses supply the transport, the request call
 * and disposal. The delay, resend, request and progress counters are static, so every session
 * shares them, and syncroot is a lock object for subclasses.
 */
using System;
using System.Net;

namespace Dorvetec.Terminal.Protocol {
  public abstract class Session : IDisposable {

    protected static int lastReqDelay, avgReqDelay, resents, requests, progress;

    public static int LastReqDelay {
      get { return lastReqDelay; }
    }

    public static int AvgReqDelay {
      get { return avgReqDelay; }
    }

    public static int Resents {
      get { return resents; }
    }

    public static int Requests {
      get { return requests; }
    }

    public static int Progress {
      get { return progress; }
    }

    public bool IsActive {
      get { return Transport.IsActive; }
    }

    internal abstract Transport Transport { get; }
    public abstract byte[] Request(byte[] args);
    public abstract void Dispose();

    protected IPAddress server;
    public IPAddress Server {
      get { return server; }
    }

    internal object syncroot = new object();
  }
  
}
