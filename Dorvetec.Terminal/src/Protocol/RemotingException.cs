/*
 * Exception carrying a remote error's type name in Type alongside its message.
 */
using System;

namespace Dorvetec.Terminal.Protocol
{
  public class RemotingException : Exception {

    private string type;

    public string Type {
      get { return type; }
    }

    public RemotingException(string type, string message) : base(message) {
      this.type = type;
    }
  }

}
