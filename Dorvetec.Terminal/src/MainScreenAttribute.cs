/*
 * Assembly-level attribute that carries one screen type, read back through its Type property.
 */
using System;

namespace Dorvetec.Terminal {
  [AttributeUsage(AttributeTargets.Assembly)]
  public sealed class MainScreenAttribute : Attribute {
    private readonly Type screen;

    public MainScreenAttribute(Type screen) {
      this.screen = screen;
    }

    public Type Type { get { return this.screen; } }
  }
}
