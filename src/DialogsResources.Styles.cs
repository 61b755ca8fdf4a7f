/*
 * Builds, in code, a resource dictionary of sizes, positions and styles for dialogs, notifications
 * and a custom action sheet. Later styles read earlier values back by key, while colors, gradients
 * and button dimensions stay dynamic resources resolved at runtime.
 */
using grial = UXDivers.Grial;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace lantavik {
    public partial class DialogsResources : ResourceDictionary {
        /// <summary>
        /// Order matters: the fixed values must be added before the styles that fetch them through
        /// GetStaticResource.
        /// </summary>
        private void InitializeComponent() {
            Add("DialogsCloseWhenBackgroundIsClicked", false);
            Add("DialogsIconsSize", 22d);
            Add("CustomActionSheetPositioning", LayoutOptions.End);
            Add("CustomActionSheetFontSize", 16d);
            Add("DialogsVerticalPositioning", LayoutOptions.Center);
            Add("DialogsIsSeparatorVisible", true);
            Add("DialogsTitleFontSize", 16d);
            Add("DialogsBodyFontSize", 16d);
            Add("NotificationsVerticalPositioning", LayoutOptions.Start);
            Add("NotificationsFontSize", 14d);
            Add("NotificationsIconSize", 40d);
            Add("NotificationsPadding", new Thickness(20d));

            var actionSheetStyle = new Style(typeof(VisualElement));
            actionSheetStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("CustomActionSheetBackgroundColor") });
            actionSheetStyle.Setters.Add(new Setter { Property = grial.Effects.BackgroundGradientProperty, Value = new DynamicResource("CustomActionSheetGradient") });
            Add("CustomActionSheetStyle", actionSheetStyle);

            var listViewStyle = new Style(typeof(ListView));
            listViewStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            listViewStyle.Setters.Add(new Setter { Property = ListView.SeparatorVisibilityProperty, Value = SeparatorVisibility.None });
            listViewStyle.Setters.Add(new Setter { Property = ListView.RowHeightProperty, Value = 55 });
            Add("CustomActionSheetListViewStyle", listViewStyle);

            var titleStyle = new Style(typeof(Label));
            titleStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("CustomActionSheetTextColor") });
            titleStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            titleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("CustomActionSheetFontSize") });
            titleStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            titleStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetStaticResource("AppBoldFontFamily") });
            titleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Add("CustomActionSheetTitleStyle", titleStyle);

            var labelStyle = new Style(typeof(Label));
            labelStyle.BasedOn = (Style)GetStaticResource("LabelBoldStyle");
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("CustomActionSheetTextColor") });
            labelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("CustomActionSheetFontSize") });
            labelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
            labelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            labelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            Add("CustomActionSheetLabelStyle", labelStyle);

            var iconStyle = new Style(typeof(Label));
            iconStyle.BasedOn = (Style)GetStaticResource("FontIcon");
            iconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("CustomActionSheetFontSize") });
            iconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("CustomActionSheetTextColor") });
            Add("CustomActionSheetIconStyle", iconStyle);

            var primaryActionButtonStyle = CreateDialogButtonStyle("PrimaryActionButtonStyle");
            primaryActionButtonStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new DynamicResource("DialogsButtonMargin") });
            Add("DialogPrimaryActionButtonStyle", primaryActionButtonStyle);

            Add("DialogSecondaryActionButtonStyle", CreateDialogButtonStyle("SecondaryActionButtonStyle"));
            Add("DialogSaveButtonStyle", CreateDialogButtonStyle("SaveButtonStyle"));
            Add("DialogDeleteButtonStyle", CreateDialogButtonStyle("DeleteButtonStyle"));
            Add("DialogOutlineInverseButtonStyle", CreateDialogButtonStyle("OutlineInverseButtonStyle"));
            Add("DialogOutlineButtonStyle", CreateDialogButtonStyle("OutlineButtonStyle"));
            Add("DialogPrimaryActionOutlineButtonStyle", CreateDialogButtonStyle("PrimaryActionOutlineButtonStyle"));
            Add("DialogSecondaryActionOutlineButtonStyle", CreateDialogButtonStyle("SecondaryActionOutlineButtonStyle"));
            Add("DialogSaveOutlineButtonStyle", CreateDialogButtonStyle("SaveOutlineButtonStyle"));
            Add("DialogDeleteOutlineButtonStyle", CreateDialogButtonStyle("DeleteOutlineButtonStyle"));
        }

        private Style CreateDialogButtonStyle(string basedOnKey) {
            var style = new Style(typeof(Button));
            style.BasedOn = (Style)GetStaticResource(basedOnKey);
            style.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = new DynamicResource("DialogsButtonHeightRequest") });
            style.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = new DynamicResource("DialogsButtonCornerRadius") });
            style.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = new DynamicResource("DialogsButtonWidthRequest") });
            return style;
        }

        /// <summary>
        /// Checks this dictionary, then the application's resources, and throws if neither holds
        /// the key.
        /// </summary>
        private object GetStaticResource(string key) {
            if (TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
