namespace EPiServer.Code.VisitorGroup
{
    public partial class GeneratePermanentToken
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal litMessage;
    }
}
