using System.Web;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Program users and roles (as Authentication) for ASP.NET hosting: the logged-in user is kept
    /// in the session, because the thread's principal does not last between requests. Outside a
    /// request it behaves as Authentication.
    /// </summary>
    public class WebAuthentication : Authentication
    {
        const string SESSION_KEY = "Dorvetec.Authentication.User";

        static System.Web.SessionState.HttpSessionState Session
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Session; }
        }

        public override IUser Login(string login, string password)
        {
            IUser user = base.Login(login, password);
            if (Session != null)
                Session[SESSION_KEY] = user;
            return user;
        }

        public override void Logout()
        {
            base.Logout();
            if (Session != null)
                Session.Remove(SESSION_KEY);
        }

        public override IUser CurrentUser
        {
            get { return Session != null ? Session[SESSION_KEY] as IUser : base.CurrentUser; }
        }

        /// <summary>
        /// There is no login window on a server: users log in through Login(login, password).
        /// </summary>
        public override bool Login()
        {
            return true;
        }
    }
}
