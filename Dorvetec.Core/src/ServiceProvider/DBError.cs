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

  /// <summary>
  /// The record is locked by another user.
  /// </summary>
  public class DBLockError : DBError {
    public DBLockError(string msg, Exception inner, IDbCommand cmd)
      : base(msg, inner, cmd) {
    }
  }

  /// <summary>
  /// Optimistic concurrency: the record was changed or deleted by someone else since it was read.
  /// </summary>
  public class DBModifiedError : DBError {
    public DBModifiedError()
      : base("Rekord został zmieniony lub usunięty przez innego użytkownika. Odśwież dane i spróbuj ponownie.", null) {
    }
  }

  /// <summary>
  /// The database structure does not match the command (missing or existing table, column, index).
  /// </summary>
  public class DBStructureError : DBError {
    public DBStructureError(string msg, Exception inner, IDbCommand cmd)
      : base(msg, inner, cmd) {
    }
  }

  /// <summary>
  /// A text is longer than its column.
  /// </summary>
  public class DBDataLengthError : DBError {
    public DBDataLengthError(IDbCommand cmd, string field, int length, string value)
      : base("Wartość pola " + field + " jest za długa (" + value.Length + " znaków, dozwolone " + length + "): " + value, null, cmd) {
    }
  }

  /// <summary>
  /// The error handler shows this exception's own message instead of unwrapping its inner ones.
  /// </summary>
  public interface IHideInnerException {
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
