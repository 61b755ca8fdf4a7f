// Stand-in for the UI kit's BoolMemberTemplateSelector: the template for an item by the value of
// its bool member MemberName.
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
