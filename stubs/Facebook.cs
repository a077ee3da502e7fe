// Stand-in for the Facebook C# SDK: the members this project calls, working against the Graph API
// and login dialog whose addresses appSettings give (FacebookGraphUrl, FacebookDialogUrl).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Facebook
{
    public class JsonObject : Dictionary<string, object>
    {
        public JsonObject(IDictionary<string, object> values) : base(values) { }
    }

    public class FacebookClient
    {
        private readonly string _accessToken;

        public FacebookClient(string accessToken)
        {
            _accessToken = accessToken;
        }

        // An error status from the Graph throws a WebException.
        public object Get(string path)
        {
            // Graph error statuses surface here as WebClient's WebException, whereas the real SDK
            // throws its own FacebookApiException types.
            string url = ConfigurationManager.AppSettings["FacebookGraphUrl"] + path.TrimStart('/')
                + "?access_token=" + Uri.EscapeDataString(_accessToken ?? "");
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                return new JsonObject((IDictionary<string, object>)new JavaScriptSerializer().DeserializeObject(client.DownloadString(url)));
        }
    }

    public class FacebookOAuthClient
    {
        public string AppId { get; set; }
        public Uri RedirectUri { get; set; }

        public Uri GetLoginUrl(IDictionary<string, object> parameters)
        {
            string url = ConfigurationManager.AppSettings["FacebookDialogUrl"] + "?client_id=" + Uri.EscapeDataString(AppId)
                + "&redirect_uri=" + Uri.EscapeDataString(RedirectUri.ToString());
            foreach (KeyValuePair<string, object> parameter in parameters)
                url += "&" + parameter.Key + "=" + Uri.EscapeDataString(parameter.Value.ToString());
            return new Uri(url);
        }
    }

    public class FacebookApplication
    {
        public static readonly FacebookApplication Current = new FacebookApplication();

        public string AppId
        {
            // This stub reads the app id from appSettings, whereas the real SDK takes it from its
            // own facebookSettings configuration section.
            get { return ConfigurationManager.AppSettings["FacebookAppId"]; }
        }
    }
}

namespace Facebook.Web
{
    public class FacebookWebContext
    {
        // The oauth_token of the request's signed_request ("signature.payload", both base64url),
        // or null when there is none or its HMAC-SHA256 under FacebookAppSecret does not match.
        public string AccessToken
        {
            get
            {
                string[] parts = (HttpContext.Current.Request["signed_request"] ?? "").Split('.');
                if (parts.Length != 2)
                    return null;
                byte[] secret = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["FacebookAppSecret"]);
                string signature = Convert.ToBase64String(new HMACSHA256(secret).ComputeHash(Encoding.ASCII.GetBytes(parts[1])));
                if (signature.TrimEnd('=').Replace('+', '-').Replace('/', '_') != parts[0])
                    return null;
                string payload = parts[1].Replace('-', '+').Replace('_', '/').PadRight((parts[1].Length + 3) / 4 * 4, '=');
                object token;
                ((IDictionary<string, object>)new JavaScriptSerializer().DeserializeObject(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))).TryGetValue("oauth_token", out token);
                return token as string;
            }
        }
    }
}
