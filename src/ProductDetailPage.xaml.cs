/*
 * Builds the product detail page's view from its markup at runtime, then fetches the named
 * elements into fields so page code can reach them. `__InitComponentRuntime` must run first: each
 * `FindByName` lookup only searches names that `LoadFromXaml` has registered. The nested
 * `CheckboxIconTemplate` builds a checkbox icon by hand: one outer grid holding an unchecked and a
 * checked icon grid, each registered under a name. Every markup extension it resolves gets a
 * service provider from `CreateServiceProvider`, given the chain of objects from the icon outward
 * plus the caller's `parentValues`.
 */
using System;
using System.Reflection;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
namespace lantavik
{
	public partial class ProductDetailPage : ContentPage
	{
		/// <summary>
		/// Loads the page's markup into this instance, then assigns six fields by the `x:Name` each
		/// element carries. The order matters: before the load, the name scope holds none of these
		/// names, so the lookups would find nothing.
		/// </summary>
		private void __InitComponentRuntime ()
		{
#pragma warning disable CS0618
			Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof (ProductDetailPage));
#pragma warning restore CS0618
			// Each lookup casts to the stated type, so an element declared in markup with a
			// different type fails here rather than later in page code.
			scrollView = this.FindByName<Xamarin.Forms.ScrollView> ("scrollView");
			scroll = this.FindByName<UXDivers.Grial.ScrollViewScrollBehavior> ("scroll");
			checkbox = this.FindByName<UXDivers.Grial.Checkbox> ("checkbox");
			Colors = this.FindByName<UXDivers.Grial.Repeater> ("Colors");
			showMore = this.FindByName<UXDivers.Grial.Checkbox> ("showMore");
			AnimatedHeader = this.FindByName<UXDivers.Grial.GrialNavigationBar> ("AnimatedHeader");
		}
		/// <summary>
		/// Caller sets `parentValues` and then calls `LoadDataTemplate`, which returns a fresh grid
		/// tree each time. Because each call makes its own name scope, the names "Unchecked" and
		/// "Checked" never clash between instances.
		/// </summary>
		private sealed class CheckboxIconTemplate
		{
			/// <summary>
			/// Ancestors of the template's root, appended after the template's own objects in every
			/// service provider. It must be non-null before `LoadDataTemplate` runs, since `Concat`
			/// throws on a null sequence.
			/// </summary>
			internal object[] parentValues;
			internal ProductDetailPage root;

			/// <summary>
			/// Packs what a markup extension can ask for: the target object and property, name
			/// lookup, a prefix-to-namespace map for type names, and the markup position for error
			/// messages. One `SimpleValueTargetProvider` answers both target and reference queries,
			/// so both see the same object chain.
			/// </summary>
			static global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider CreateServiceProvider (object[] objectAndParents, BindableProperty targetProperty, INameScope nameScope, int lineNumber, int linePosition)
			{
				var serviceProvider = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider ();
				var valueTargetProvider = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider (objectAndParents, targetProperty, nameScope);
				serviceProvider.Add (typeof (global::Xamarin.Forms.Xaml.IProvideValueTarget), valueTargetProvider);
				serviceProvider.Add (typeof (global::Xamarin.Forms.Xaml.IReferenceProvider), valueTargetProvider);
				var namespaceResolver = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver ();
				namespaceResolver.Add ("", "http://xamarin.com/schemas/2014/forms");
				namespaceResolver.Add ("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				namespaceResolver.Add ("local", "clr-namespace:lantavik");
				namespaceResolver.Add ("grial", "clr-namespace:UXDivers.Grial;assembly=UXDivers.Grial");
				namespaceResolver.Add ("cv", "clr-namespace:CarouselView.FormsPlugin.Abstractions;assembly=CarouselView.FormsPlugin.Abstractions");
				namespaceResolver.Add ("ffimageloading", "clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms");
				namespaceResolver.Add ("xamanimation", "clr-namespace:Xamanimation;assembly=Xamanimation");
				// Unprefixed and `local:` type names resolve against the assembly that holds
				// `ProductDetailPage`.
				serviceProvider.Add (typeof (global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver (namespaceResolver, typeof (ProductDetailPage).GetTypeInfo ().Assembly));
				serviceProvider.Add (typeof (global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider (new global::Xamarin.Forms.Xaml.XmlLineInfo (lineNumber, linePosition)));
				return serviceProvider;
			}

			/// <summary>
			/// Both icon labels share one glyph and one colour key; they differ only in the style
			/// key, "FontIcon" for unchecked and "FontIconFill" for checked.
			/// </summary>
			internal object LoadDataTemplate ()
			{
				var outerGrid = new Xamarin.Forms.Grid ();
				var uncheckedGrid = new Xamarin.Forms.Grid ();
				var uncheckedIcon = new Xamarin.Forms.Label ();
				var uncheckedStyle = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				uncheckedStyle.Key = "FontIcon";
				var uncheckedGlyph = "\uE97D";
				var uncheckedFontSize = new Xamarin.Forms.Xaml.TemplateBindingExtension ();
				var uncheckedColor = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				uncheckedColor.Key = "TagItemBackgroundColor";
				var checkedGrid = new Xamarin.Forms.Grid ();
				var checkedIcon = new Xamarin.Forms.Label ();
				var checkedStyle = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				checkedStyle.Key = "FontIconFill";
				var checkedGlyph = "\uE97D";
				var checkedColor = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				checkedColor.Key = "TagItemBackgroundColor";
				var checkedFontSize = new Xamarin.Forms.Xaml.TemplateBindingExtension ();
				// Each call ties an object to its (line, column) in the markup file for visual
				// diagnostics, e.g. 22, 14 for the outer grid.
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (outerGrid, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 22, 14);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (uncheckedGrid, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 23, 18);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (uncheckedIcon, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 25, 22);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (uncheckedStyle, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 27, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (uncheckedGlyph, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 28, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (uncheckedFontSize, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 29, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (uncheckedColor, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 30, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (checkedGrid, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 35, 18);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (checkedIcon, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 37, 22);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (checkedStyle, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 38, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (checkedGlyph, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 39, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (checkedColor, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 40, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (checkedFontSize, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 41, 7);
				// The scope is attached to the outer grid, so the two named grids can be found
				// from the template root. `RegisterName` rejects a name already present, which
				// cannot happen here because the scope is new.
				INameScope nameScope = new NameScope ();
				NameScope.SetNameScope (outerGrid, nameScope);
				nameScope.RegisterName ("Unchecked", uncheckedGrid);
				// A `StyleId` that is already set is kept; only a null one takes the registered
				// name.
				if (uncheckedGrid.StyleId == null)
					uncheckedGrid.StyleId = "Unchecked";
				nameScope.RegisterName ("Checked", checkedGrid);
				if (checkedGrid.StyleId == null)
					checkedGrid.StyleId = "Checked";
				// Opacity is fixed at 0.5. The style that follows is set as a dynamic resource by
				// key, so a later change to "FontIcon" in the resources restyles the label. Its
				// object chain runs innermost first: label, its grid, outer grid, then
				// `parentValues`.
				uncheckedIcon.SetValue (Xamarin.Forms.Label.OpacityProperty, 0.5);
#pragma warning disable CS0618
				((IDynamicResourceHandler)uncheckedIcon).SetDynamicResource (VisualElement.StyleProperty, ((IMarkupExtension<DynamicResource>)uncheckedStyle).ProvideValue (CreateServiceProvider (new object[]{
							uncheckedIcon,
							uncheckedGrid,
							outerGrid
						}.Concat (parentValues).ToArray(), VisualElement.StyleProperty, nameScope, 27, 7)).Key);
#pragma warning restore CS0618
				uncheckedIcon.SetValue(Label.TextProperty, uncheckedGlyph);
				// A template binding reads `IconFontSize` from the control this template is
				// applied to, not from the binding context. `ProvideValue` is given null because
				// this extension needs no service provider.
				uncheckedFontSize.Path = "IconFontSize";
				uncheckedIcon.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<BindingBase>)uncheckedFontSize).ProvideValue(null));
#pragma warning disable CS0618
				((IDynamicResourceHandler)uncheckedIcon).SetDynamicResource (Label.TextColorProperty, ((IMarkupExtension<DynamicResource>)uncheckedColor).ProvideValue (CreateServiceProvider (new object[]{
							uncheckedIcon,
							uncheckedGrid,
							outerGrid
						}.Concat (parentValues).ToArray(), Label.TextColorProperty, nameScope, 30, 7)).Key);
#pragma warning restore CS0618
				uncheckedIcon.SetValue(Label.HorizontalOptionsProperty, LayoutOptions.Center);
				uncheckedIcon.SetValue(Label.VerticalOptionsProperty, LayoutOptions.Center);
				// No row or column is set, so this grid sits in cell 0,0 of the outer grid, as
				// does the checked grid added later.
				uncheckedGrid.Children.Add (uncheckedIcon);
				outerGrid.Children.Add(uncheckedGrid);
				// Same 0.5 opacity as the unchecked label. The object chain for this state starts
				// from `checkedIcon` and `checkedGrid`.
				checkedIcon.SetValue (Xamarin.Forms.Label.OpacityProperty, 0.5);
#pragma warning disable CS0618
				((IDynamicResourceHandler)checkedIcon).SetDynamicResource (VisualElement.StyleProperty, ((IMarkupExtension<DynamicResource>)checkedStyle).ProvideValue (CreateServiceProvider (new object[]{
							checkedIcon,
							checkedGrid,
							outerGrid
						}.Concat (parentValues).ToArray(), VisualElement.StyleProperty, nameScope, 38, 7)).Key);
#pragma warning restore CS0618
				checkedIcon.SetValue(Label.TextProperty, checkedGlyph);
#pragma warning disable CS0618
				((IDynamicResourceHandler)checkedIcon).SetDynamicResource (Label.TextColorProperty, ((IMarkupExtension<DynamicResource>)checkedColor).ProvideValue (CreateServiceProvider (new object[]{
							checkedIcon,
							checkedGrid,
							outerGrid
						}.Concat (parentValues).ToArray(), Label.TextColorProperty, nameScope, 40, 7)).Key);
#pragma warning restore CS0618
				// Colour is set before font size here, the reverse of the unchecked branch. The
				// two properties are independent, so the result is the same.
				checkedFontSize.Path = "IconFontSize";
				checkedIcon.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<BindingBase>)checkedFontSize).ProvideValue(null));
				checkedIcon.SetValue(Label.HorizontalOptionsProperty, LayoutOptions.Center);
				checkedIcon.SetValue(Label.VerticalOptionsProperty, LayoutOptions.Center);
				checkedGrid.Children.Add (checkedIcon);
				// Added second into the same cell, so the checked grid is drawn over the unchecked
				// one when both are visible.
				outerGrid.Children.Add(checkedGrid);
				return outerGrid;
			}
		}
		private sealed partial class NextItemTemplate
		{
			internal object[] parentValues;
			internal ProductDetailPage root;
		}
	}
}
