// Stand-in for the UI kit's IntMemberTemplateSelector: it picks the template of the item in Items
// whose Value equals the item's int member named MemberName; none when no Value matches.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class IntMemberTemplateSelector : DataTemplateSelector
    {
        public string MemberName { get; set; }

        public IList<IntMemberTemplateSelectorItem> Items { get; } = new List<IntMemberTemplateSelectorItem>();

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var value = item?.GetType().GetProperty(MemberName)?.GetValue(item);
            return Items.FirstOrDefault(choice => value is int number && choice.Value == number)?.DataTemplate;
        }
    }

    public class IntMemberTemplateSelectorItem
    {
        public int Value { get; set; }

        public DataTemplate DataTemplate { get; set; }
    }
}
