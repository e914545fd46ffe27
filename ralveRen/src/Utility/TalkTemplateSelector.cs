/*
 * Picks a template for each Message: messages sent by the logged-in user get SelfTemplate, and
 * everyone else's get OtherTemplate.
 */
using System;
using ralveRen.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    public class TalkTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SelfTemplate { get; set; }
        public DataTemplate OtherTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
	        // The application property "userId" must exist and parse as a Guid, or this throws.
	        var loginUserId = Guid.Parse(Application.Current.Properties["userId"].ToString());
	        if ((item as Message).FromId != loginUserId)
	        {
                return OtherTemplate;
	        }
	        return SelfTemplate;
        }
    }
}
