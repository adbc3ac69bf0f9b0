// Stand-in for the web server's sign-in: in a real deployment the web server's Basic or Windows
// authentication signs the user in before the application runs, and the directory mode reads the
// user from User.Identity. Registered only in the directory-mode configuration (site/web.AD.config).
//
// It takes the user name from a Basic "Authorization" header and makes it the request's user
// (a GenericIdentity of authentication type "Basic"). It checks no password: that is the web
// server's job. A request without the header gets 401 with a Basic challenge.
using System;
using System.Security.Principal;
using System.Text;
using System.Web;

namespace Stubs
{
    public class BasicAuthenticationModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += OnAuthenticateRequest;
        }

        void OnAuthenticateRequest(object sender, EventArgs e)
        {
            HttpApplication application = (HttpApplication)sender;
            string header = application.Request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                application.Response.StatusCode = 401;
                application.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Directory\"");
                application.CompleteRequest();
                return;
            }
            string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            string name = credentials.Split(':')[0];
            application.Context.User = new GenericPrincipal(new GenericIdentity(name, "Basic"), new string[0]);
        }

        public void Dispose() { }
    }
}
