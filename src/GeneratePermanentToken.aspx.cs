using System;
using System.Collections.Generic;
using System.Text;
using Facebook;

namespace EPiServer.Code.VisitorGroup
{
    public partial class GeneratePermanentToken : System.Web.UI.Page
    {
        /// <summary>
        /// Prints the access token on the page so it can be copied into the FacebookAccessToken app
        /// setting that the controller reads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["error_reason"]))
            {
                // user denied
                litMessage.Text = Server.HtmlEncode(Request["error_reason"] + " / " + Request["error"]
                    + " / " + Request["error_description"]);
            }
            else if (!string.IsNullOrEmpty(Request["access_token"]))
            {
                // handle response from OAuth login
                litMessage.Text = Server.HtmlEncode("Access Token (expires in " + Request["expires_in"] + "): " + Request["access_token"]);
            }
            else if (string.IsNullOrEmpty(Request["token"]))
            {
                   // offline access
                string[] arrPermissions = new string[] { "offline_access", "user_events"};

                // generate token
                FacebookOAuthClient fbLogin = new FacebookOAuthClient();
                fbLogin.AppId = "YOUR_APP_ID";      // YOUR APP ID
                // The login dialog only accepts a redirect address registered for the app whose ID
                // is set above. It returns to this page with "?token=true", where the page's script
                // moves the token from after "#", which the server never sees, into the query.
                fbLogin.RedirectUri = new Uri("http://cp.example/GeneratePermanentToken.aspx?token=true");

                var parameters = new Dictionary<string, object>
            {
                { "response_type", "token" }                
            };

                if (arrPermissions != null && arrPermissions.Length > 0)
                {
                    StringBuilder extendedPermissions = new StringBuilder();
                    extendedPermissions.Append(String.Join(",", arrPermissions));
                    parameters["scope"] = extendedPermissions.ToString();
                }

                Response.Redirect(fbLogin.GetLoginUrl(parameters).ToString());
            }
        }
    }
}
