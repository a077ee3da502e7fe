/*
 * Lists the events of the account that owns the configured access token, fetched once from the
 * Graph API's /me/events, as options for the event-name selector.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using Facebook;

namespace EPiServer.Code.VisitorGroup.Controllers
{
    public class FacebookEventCriterionController : Controller
    {

        public JsonResult GetAllEvents()
        {
            string accessToken = ConfigurationManager.AppSettings["FacebookAccessToken"];
            FacebookClient fb = new FacebookClient(accessToken);
            JsonObject result = (JsonObject)fb.Get("/me/events");
            IList<object> data = (IList<object>)result["data"];
            // Label and value are both the event name, so the stored choice is the name that the
            // criterion later matches exactly.
            return Json(new { id = "id", name = "name", options = data.Cast<IDictionary<string, object>>().Select(e => new { label = e["name"], value = e["name"] }) }, JsonRequestBehavior.AllowGet);
        }
    }
}
