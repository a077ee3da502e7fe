/*
 * Drives a Graph login round trip. A plain visit redirects to the login dialog, asking for
 * user_events and a token response, with the return address set to the configured page address
 * plus token=true. A request that carries token is sent on to the configured app address. A denial
 * is shown, HTML-encoded, in the page's literal.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web.UI;
using Facebook;

namespace EPiServer.Code.VisitorGroup
{
    public partial class Facebook : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["error_reason"]))
            {
                // user denied
                litMessage.Text = Server.HtmlEncode(Request["error_reason"] + " / " + Request["error"]
                    + " / " + Request["error_description"]);
            }
            else if (!string.IsNullOrEmpty(Request["token"]))
            {
                Response.Redirect(ConfigurationManager.AppSettings["FacebookAppUrl"]);
            }
            else
            {
                string[] arrPermissions = new string[] { "user_events"};

                // generate token
                FacebookOAuthClient fbLogin = new FacebookOAuthClient();
                fbLogin.AppId = global::Facebook.FacebookApplication.Current.AppId;
                // The token=true marker on the return address steers the returning request into
                // the redirect branch rather than starting another login.
                fbLogin.RedirectUri = new Uri(ConfigurationManager.AppSettings["FacebookPageUrl"] + "?token=true");

                // A token response type asks the dialog for an access token directly, not for a
                // code to exchange.
                var parameters = new Dictionary<string, object> { 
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
