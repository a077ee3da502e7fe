<%@ WebHandler Language="C#" Class="FacebookEventCriterionExample" %>
// Does EPiServer's part for one visitor: evaluates the criterion for the event named in "event".
using System.Web;
using EPiServer.Code.VisitorGroup;

public class FacebookEventCriterionExample : IHttpHandler
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        FacebookEventCriterion criterion = new FacebookEventCriterion();
        criterion.Model = new FacebookCriterionModel { EventName = context.Request["event"] };
        context.Response.Write(criterion.IsMatch(context.User, new HttpContextWrapper(context)));
    }
}
