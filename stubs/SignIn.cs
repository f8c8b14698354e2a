// Stand-in for the framework's sign-in service: the user name of an HTTP Basic Authorization header, no password store.
namespace Microsoft.LightSwitch.Security.Server
{
    using System;
    using System.Security.Principal;
    using System.Text;
    using System.Web;

    public class BasicSignInModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += (sender, e) =>
            {
                string header = application.Request.Headers["Authorization"];
                if (header != null && header.StartsWith("Basic "))
                {
                    string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6)));
                    application.Context.User = new GenericPrincipal(new GenericIdentity(credentials.Split(':')[0]), null);
                }
            };
        }

        public void Dispose()
        {
        }
    }
}
