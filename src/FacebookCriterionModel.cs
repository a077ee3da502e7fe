/*
 * Holds the event criterion's one setting, the required event name, which is edited through a
 * filtering select widget.
 */
using System.ComponentModel.DataAnnotations;
using EPiServer.Personalization.VisitorGroups;

namespace EPiServer.Code.VisitorGroup
{
    public class FacebookCriterionModel : CriterionModelBase
    {
        private string _eventName;

        [Required]
        [DojoWidget(WidgetType = "dijit.form.FilteringSelect", AdditionalOptions = "{selectonclick : true}", LabelTranslationKey = "/shell/cms/visitorgroups/criteria/facebook/event/eventname")]
        public string EventName
        {
            get { return _eventName; }
            set { _eventName = value; }
        }

        public override ICriterionModel Copy()
        {
            // A shallow copy is enough for the field declared here, since it is only a string.
            return ShallowCopy();
        }
    }
}
