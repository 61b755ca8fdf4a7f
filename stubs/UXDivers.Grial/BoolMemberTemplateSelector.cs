// Stand-in for the UI kit's BoolMemberTemplateSelector: it picks TrueDataTemplate for an item
// whose bool member named MemberName is true, else FalseDataTemplate.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class BoolMemberTemplateSelector : DataTemplateSelector
    {
        public string MemberName { get; set; }

        public DataTemplate TrueDataTemplate { get; set; }

        public DataTemplate FalseDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item?.GetType().GetProperty(MemberName)?.GetValue(item) is true ? TrueDataTemplate : FalseDataTemplate;
        }
    }
}
