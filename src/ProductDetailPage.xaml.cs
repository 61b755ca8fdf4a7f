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
		private void __InitComponentRuntime ()
		{
#pragma warning disable CS0618
			// The markup must be loaded before the lookups below. FindByName returns null for a
			// name the loaded markup lacks, so renaming an element there leaves its field null
			// without an error.
			Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof (ProductDetailPage));
#pragma warning restore CS0618
			// Each string has to match an x:Name in the markup exactly, case included. "Colors"
			// and "showMore" differ from their field types only by the cast.
			scrollView = this.FindByName<Xamarin.Forms.ScrollView> ("scrollView");
			scroll = this.FindByName<UXDivers.Grial.ScrollViewScrollBehavior> ("scroll");
			checkbox = this.FindByName<UXDivers.Grial.Checkbox> ("checkbox");
			Colors = this.FindByName<UXDivers.Grial.Repeater> ("Colors");
			showMore = this.FindByName<UXDivers.Grial.Checkbox> ("showMore");
			AnimatedHeader = this.FindByName<UXDivers.Grial.GrialNavigationBar> ("AnimatedHeader");
		}
		/// <summary>
		/// parentValues must be set before LoadDataTemplate runs. Enumerable.Concat throws
		/// ArgumentNullException on a null second sequence, and every resource lookup here goes
		/// through it.
		/// </summary>
		private sealed class dv
		{
			internal object[] parentValues;
			internal ProductDetailPage root;

			/// <summary>
			/// objectAndParents runs innermost first: target, its containers, then parentValues.
			/// The prefix map lets type names in markup resolve against the listed assemblies, and
			/// lineNumber/linePosition travel with the provider so errors point at the markup
			/// position.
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
				serviceProvider.Add (typeof (global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver (namespaceResolver, typeof (ProductDetailPage).GetTypeInfo ().Assembly));
				serviceProvider.Add (typeof (global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider (new global::Xamarin.Forms.Xaml.XmlLineInfo (lineNumber, linePosition)));
				return serviceProvider;
			}

			/// <summary>
			/// Builds a new outer Grid on every call, so each use of the template owns its controls
			/// and name scope. The outer Grid holds two child grids registered as "Unchecked" and
			/// "Checked", each wrapping one centred icon label.
			/// </summary>
			internal object LoadDataTemplate ()
			{
				var __ecommerceFlow_ProductDetailPage_xaml_22_14 = new Xamarin.Forms.Grid ();
				var __ecommerceFlow_ProductDetailPage_xaml_23_18 = new Xamarin.Forms.Grid ();
				var __ecommerceFlow_ProductDetailPage_xaml_25_22 = new Xamarin.Forms.Label ();
				var __ecommerceFlow_ProductDetailPage_xaml_27_7 = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				__ecommerceFlow_ProductDetailPage_xaml_27_7.Key = "FontIcon";
				var __ecommerceFlow_ProductDetailPage_xaml_28_7 = "\uE97D";
				var __ecommerceFlow_ProductDetailPage_xaml_29_7 = new Xamarin.Forms.Xaml.TemplateBindingExtension ();
				var __ecommerceFlow_ProductDetailPage_xaml_30_7 = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				__ecommerceFlow_ProductDetailPage_xaml_30_7.Key = "TagItemBackgroundColor";
				var __ecommerceFlow_ProductDetailPage_xaml_35_18 = new Xamarin.Forms.Grid ();
				var __ecommerceFlow_ProductDetailPage_xaml_37_22 = new Xamarin.Forms.Label ();
				var __ecommerceFlow_ProductDetailPage_xaml_38_7 = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				__ecommerceFlow_ProductDetailPage_xaml_38_7.Key = "FontIconFill";
				var __ecommerceFlow_ProductDetailPage_xaml_39_7 = "\uE97D";
				var __ecommerceFlow_ProductDetailPage_xaml_40_7 = new Xamarin.Forms.Xaml.DynamicResourceExtension ();
				__ecommerceFlow_ProductDetailPage_xaml_40_7.Key = "TagItemBackgroundColor";
				var __ecommerceFlow_ProductDetailPage_xaml_41_7 = new Xamarin.Forms.Xaml.TemplateBindingExtension ();
				// Each call ties an object to its (line, column) in the markup file for visual
				// diagnostics. The pairs match the numbers in the variable names, e.g. 22, 14 for
				// the outer grid.
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_22_14, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 22, 14);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_23_18, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 23, 18);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_25_22, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 25, 22);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_27_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 27, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_28_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 28, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_29_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 29, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_30_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 30, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_35_18, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 35, 18);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_37_22, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 37, 22);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_38_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 38, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_39_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 39, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_40_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 40, 7);
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo (__ecommerceFlow_ProductDetailPage_xaml_41_7, new System.Uri ("Views/EcommerceFlow/ProductDetailPage.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute), 41, 7);
				var _ecommerceFlow_ProductDetailPage_xaml_22_14 = __ecommerceFlow_ProductDetailPage_xaml_22_14;
				var _ecommerceFlow_ProductDetailPage_xaml_23_18 = __ecommerceFlow_ProductDetailPage_xaml_23_18;
				var _ecommerceFlow_ProductDetailPage_xaml_25_22 = __ecommerceFlow_ProductDetailPage_xaml_25_22;
				var _ecommerceFlow_ProductDetailPage_xaml_35_18 = __ecommerceFlow_ProductDetailPage_xaml_35_18;
				var _ecommerceFlow_ProductDetailPage_xaml_37_22 = __ecommerceFlow_ProductDetailPage_xaml_37_22;
				// The scope hangs on the outer Grid rather than the page, so "Unchecked" and
				// "Checked" can repeat across template instances without clashing with the page's
				// own names.
				INameScope nameScope = new NameScope ();
				NameScope.SetNameScope (__ecommerceFlow_ProductDetailPage_xaml_22_14, nameScope);
				nameScope.RegisterName ("Unchecked", __ecommerceFlow_ProductDetailPage_xaml_23_18);
				// An existing StyleId is kept; the registered name only fills it when unset.
				if (__ecommerceFlow_ProductDetailPage_xaml_23_18.StyleId == null)
					__ecommerceFlow_ProductDetailPage_xaml_23_18.StyleId = "Unchecked";
				nameScope.RegisterName ("Checked", __ecommerceFlow_ProductDetailPage_xaml_35_18);
				if (__ecommerceFlow_ProductDetailPage_xaml_35_18.StyleId == null)
					__ecommerceFlow_ProductDetailPage_xaml_35_18.StyleId = "Checked";
				// Opacity is set directly on the label. A local value outranks style setters, so
				// both icons stay at half opacity whatever the "FontIcon" style says. The style
				// itself is attached by resource key, so replacing that resource later restyles
				// the icon.
				__ecommerceFlow_ProductDetailPage_xaml_25_22.SetValue (Xamarin.Forms.Label.OpacityProperty, 0.5);
#pragma warning disable CS0618
				((IDynamicResourceHandler)_ecommerceFlow_ProductDetailPage_xaml_25_22).SetDynamicResource (VisualElement.StyleProperty, ((IMarkupExtension<DynamicResource>)__ecommerceFlow_ProductDetailPage_xaml_27_7).ProvideValue (CreateServiceProvider (new object[]{
							_ecommerceFlow_ProductDetailPage_xaml_25_22,
							_ecommerceFlow_ProductDetailPage_xaml_23_18,
							_ecommerceFlow_ProductDetailPage_xaml_22_14
						}.Concat (parentValues).ToArray(), VisualElement.StyleProperty, nameScope, 27, 7)).Key);
#pragma warning restore CS0618
				// Both states use the same glyph. Only the style key ("FontIcon" vs
				// "FontIconFill") tells the outlined look from the filled one.
				_ecommerceFlow_ProductDetailPage_xaml_25_22.SetValue(Label.TextProperty, __ecommerceFlow_ProductDetailPage_xaml_28_7);
				// A template binding, not an ordinary binding. The size follows the IconFontSize
				// property of the control this tree is templated into and stays unresolved outside
				// such a control. ProvideValue gets null because the extension needs no service
				// provider.
				__ecommerceFlow_ProductDetailPage_xaml_29_7.Path = "IconFontSize";
				_ecommerceFlow_ProductDetailPage_xaml_25_22.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<BindingBase>)__ecommerceFlow_ProductDetailPage_xaml_29_7).ProvideValue(null));
#pragma warning disable CS0618
				((IDynamicResourceHandler)_ecommerceFlow_ProductDetailPage_xaml_25_22).SetDynamicResource (Label.TextColorProperty, ((IMarkupExtension<DynamicResource>)__ecommerceFlow_ProductDetailPage_xaml_30_7).ProvideValue (CreateServiceProvider (new object[]{
							_ecommerceFlow_ProductDetailPage_xaml_25_22,
							_ecommerceFlow_ProductDetailPage_xaml_23_18,
							_ecommerceFlow_ProductDetailPage_xaml_22_14
						}.Concat (parentValues).ToArray(), Label.TextColorProperty, nameScope, 30, 7)).Key);
#pragma warning restore CS0618
				_ecommerceFlow_ProductDetailPage_xaml_25_22.SetValue(Label.HorizontalOptionsProperty, LayoutOptions.Center);
				_ecommerceFlow_ProductDetailPage_xaml_25_22.SetValue(Label.VerticalOptionsProperty, LayoutOptions.Center);
				// The inner grid gets its label before it joins the outer grid, so it is attached
				// complete.
				__ecommerceFlow_ProductDetailPage_xaml_23_18.Children.Add (__ecommerceFlow_ProductDetailPage_xaml_25_22);
				// No rows or columns are defined, so both state grids share cell (0, 0) and
				// overlap. "Checked", added second, is drawn above "Unchecked".
				__ecommerceFlow_ProductDetailPage_xaml_22_14.Children.Add(__ecommerceFlow_ProductDetailPage_xaml_23_18);
				// The checked icon repeats the unchecked setup, except that it uses the
				// "FontIconFill" style. Its resource lookups pass its own container chain, so they
				// resolve through "Checked".
				__ecommerceFlow_ProductDetailPage_xaml_37_22.SetValue (Xamarin.Forms.Label.OpacityProperty, 0.5);
#pragma warning disable CS0618
				((IDynamicResourceHandler)_ecommerceFlow_ProductDetailPage_xaml_37_22).SetDynamicResource (VisualElement.StyleProperty, ((IMarkupExtension<DynamicResource>)__ecommerceFlow_ProductDetailPage_xaml_38_7).ProvideValue (CreateServiceProvider (new object[]{
							_ecommerceFlow_ProductDetailPage_xaml_37_22,
							_ecommerceFlow_ProductDetailPage_xaml_35_18,
							_ecommerceFlow_ProductDetailPage_xaml_22_14
						}.Concat (parentValues).ToArray(), VisualElement.StyleProperty, nameScope, 38, 7)).Key);
#pragma warning restore CS0618
				_ecommerceFlow_ProductDetailPage_xaml_37_22.SetValue(Label.TextProperty, __ecommerceFlow_ProductDetailPage_xaml_39_7);
#pragma warning disable CS0618
				((IDynamicResourceHandler)_ecommerceFlow_ProductDetailPage_xaml_37_22).SetDynamicResource (Label.TextColorProperty, ((IMarkupExtension<DynamicResource>)__ecommerceFlow_ProductDetailPage_xaml_40_7).ProvideValue (CreateServiceProvider (new object[]{
							_ecommerceFlow_ProductDetailPage_xaml_37_22,
							_ecommerceFlow_ProductDetailPage_xaml_35_18,
							_ecommerceFlow_ProductDetailPage_xaml_22_14
						}.Concat (parentValues).ToArray(), Label.TextColorProperty, nameScope, 40, 7)).Key);
#pragma warning restore CS0618
				// The same IconFontSize path as the unchecked icon keeps the two states the same
				// size.
				__ecommerceFlow_ProductDetailPage_xaml_41_7.Path = "IconFontSize";
				_ecommerceFlow_ProductDetailPage_xaml_37_22.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<BindingBase>)__ecommerceFlow_ProductDetailPage_xaml_41_7).ProvideValue(null));
				_ecommerceFlow_ProductDetailPage_xaml_37_22.SetValue(Label.HorizontalOptionsProperty, LayoutOptions.Center);
				_ecommerceFlow_ProductDetailPage_xaml_37_22.SetValue(Label.VerticalOptionsProperty, LayoutOptions.Center);
				__ecommerceFlow_ProductDetailPage_xaml_35_18.Children.Add (__ecommerceFlow_ProductDetailPage_xaml_37_22);
				__ecommerceFlow_ProductDetailPage_xaml_22_14.Children.Add(__ecommerceFlow_ProductDetailPage_xaml_35_18);
				// Returns the outer Grid only. Callers reach the state grids through the name
				// scope attached above.
				return __ecommerceFlow_ProductDetailPage_xaml_22_14;
			}
		}
		private sealed partial class dw
		{
			internal object[] parentValues;
			internal ProductDetailPage root;
		}
	}
}
