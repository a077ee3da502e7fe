// Stand-in for the EPiServer CMS visitor-group types that this plug-in builds on. EPiServer is the
// host that loads the criterion and is not rebuilt here: only the members the project uses.
using System;
using System.Security.Principal;
using System.Web;

namespace EPiServer.Personalization.VisitorGroups
{
    public interface ICriterionModel
    {
        ICriterionModel Copy();
    }

    public abstract class CriterionModelBase : ICriterionModel
    {
        public abstract ICriterionModel Copy();

        protected ICriterionModel ShallowCopy()
        {
            return (ICriterionModel)MemberwiseClone();
        }
    }

    public abstract class CriterionBase<TModel> where TModel : ICriterionModel
    {
        public TModel Model { get; set; }

        public abstract bool IsMatch(IPrincipal principal, HttpContextBase httpContext);
    }

    public class VisitorGroupCriterionAttribute : Attribute
    {
        public string Category { get; set; }
        public string DisplayName { get; set; }
        public string ScriptUrl { get; set; }
        public string Description { get; set; }
        public string LanguagePath { get; set; }
    }

    public class DojoWidgetAttribute : Attribute
    {
        public string WidgetType { get; set; }
        public string AdditionalOptions { get; set; }
        public string LabelTranslationKey { get; set; }
    }
}
