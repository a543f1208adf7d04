using System;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// A login name or password was not accepted; the message is meant for the user.
    /// </summary>
    public class LoginException : ApplicationException
    {
        public LoginException(string message)
            : base(message)
        {
        }
    }
}
