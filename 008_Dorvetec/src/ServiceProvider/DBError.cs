using System;
using System.Data;

namespace Dorvetec.ServiceProvider {
  public class DBError : Exception, IHideInnerException {
    IDbCommand cmd;
    string umsg;

    public IDbCommand Command {
      get { return cmd; }
    }

    public string UserMessage {
      get { return umsg; }
    }

    /// <summary>
    /// Details are offered only when a failing command was supplied.
    /// </summary>
    public virtual bool ShowDetails {
      get { return cmd != null; }
    }

    public DBError(string msg, Exception inner)
      : base(msg, inner) {
      umsg = msg;
    }

    public DBError(string msg, Exception inner, IDbCommand cmd)
      : base(msg + (cmd == null ? "" : "\n\n" + cmd.CommandText), inner) {
      this.cmd = cmd;
      umsg = msg;
    }
  }

  public class DBConnectionError : DBError {
    public DBConnectionError(Exception inner)
      : base("Wystąpił problem z połączeniem z bazą danych. " + inner.Message, inner) {
    }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public class RequiredAttribute : Attribute {
    bool required;

    public bool Required {
      get {
        return required;
      }
    }

    /// <summary>
    /// Without an argument the property counts as required.
    /// </summary>
    public RequiredAttribute() { required = true; }
    public RequiredAttribute(bool required) { this.required = required; }
  }

  public class ExpanderAttribute : Attribute {
    Type target;

    public ExpanderAttribute(Type target) { this.target = target; }

    public Type Target {
      get {
        return target;
      }
    }
  }
}
