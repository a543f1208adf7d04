/*
 * Base control for login screens: subclasses call RaiseLoginSuccessEvent to notify any
 * LoginSuccess subscribers.
 */
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider {
  public class LoginPanel : UserControl {
    public event EmptyDelegate LoginSuccess;

    protected void RaiseLoginSuccessEvent() {
      if(LoginSuccess != null) LoginSuccess();
    }
  }
}
