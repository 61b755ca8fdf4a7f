// Stand-in for the UI kit's WrapPanel: a row that wraps, holding its own children, then one view
// per item of ItemsSource made from ItemTemplate with the item as its binding context, with a view
// from ItemSeparatorTemplate between two items.
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class WrapPanel : FlexLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = Create(nameof(ItemsSource), typeof(IEnumerable));

        public static readonly BindableProperty ItemTemplateProperty = Create(nameof(ItemTemplate), typeof(DataTemplate));

        public static readonly BindableProperty ItemSeparatorTemplateProperty = Create(nameof(ItemSeparatorTemplate), typeof(DataTemplate));

        readonly List<View> itemViews = new List<View>();

        public WrapPanel()
        {
            Wrap = FlexWrap.Wrap;
            AlignItems = FlexAlignItems.Center;
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate ItemSeparatorTemplate
        {
            get => (DataTemplate)GetValue(ItemSeparatorTemplateProperty);
            set => SetValue(ItemSeparatorTemplateProperty, value);
        }

        static BindableProperty Create(string name, Type type) =>
            BindableProperty.Create(name, type, typeof(WrapPanel), null, propertyChanged: (bindable, oldValue, newValue) => ((WrapPanel)bindable).Build());

        void Build()
        {
            itemViews.ForEach(view => Children.Remove(view));
            itemViews.Clear();
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                if (itemViews.Count > 0 && ItemSeparatorTemplate != null)
                {
                    Add((View)ItemSeparatorTemplate.CreateContent());
                }

                var view = (View)ItemTemplate.CreateContent();
                view.BindingContext = item;
                Add(view);
            }
        }

        void Add(View view)
        {
            itemViews.Add(view);
            Children.Add(view);
        }
    }
}
