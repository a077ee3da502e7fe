/*
 * Decides group membership by asking the Graph API for the visitor's own events, using the access
 * token from the current request's Facebook context, and checking whether any event has exactly
 * the name stored in the model. A visitor without a token never matches, and no API call is made
 * for them.
 */
namespace EPiServer.Code.VisitorGroup
{
    using EPiServer.Personalization.VisitorGroups;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Principal;
    using System.Web;
    using global::Facebook;
    using global::Facebook.Web;

    [VisitorGroupCriterion(Category = "Custom Criteria", DisplayName = "Facebook event Criterion", ScriptUrl = "Scripts/FacebookEventCriterion.js",
            Description = "Check if the visitor has registered the selected facebook event", LanguagePath = "/shell/cms/visitorgroups/criteria/facebook/event")]
    public class FacebookEventCriterion : CriterionBase<FacebookCriterionModel>
    {
        public override bool IsMatch(IPrincipal principal, HttpContextBase httpContext)
        {
            try
            {
                FacebookWebContext context = new FacebookWebContext();
                if (context.AccessToken == null)
                    return false;

                return AmIAttendingEvent(context.AccessToken, Model.EventName);
            }
            catch (Exception ex) { throw ex; }
        }

        private bool AmIAttendingEvent(string accessToken, string eventName)
        {
            FacebookClient fb = new FacebookClient(accessToken);
            JsonObject result = (JsonObject)fb.Get("/me/events");
            IList<object> data = (IList<object>)result["data"];
            // The comparison is ordinal and case-sensitive on the name alone. Any event with that
            // name counts, so "Launch" does not match "launch", and two events both named "Launch"
            // each satisfy it.
            var matchingEvents = data.Cast<IDictionary<string, object>>().Where(e => e["name"].ToString() == eventName);
            return (matchingEvents != null && matchingEvents.Count() > 0);
        }
    }
}
