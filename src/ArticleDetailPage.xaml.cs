/*
 * Shows one article's details, bound to a ComplexArticleDetailViewModel built from the given
 * article, and lists its comments through a cell template built in code. Each comment row gets two
 * context actions: one shows an alert, the other removes that row's comment from the view model's
 * Comments collection.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;
using lantavik.Resx;

namespace lantavik
{
	public partial class ArticleDetailPage : ContentPage
	{
		readonly ComplexArticleDetailViewModel viewModel;

		public ArticleDetailPage (ArticleData article)
		{
			InitializeComponent ();

			comments.ItemTemplate = CreateCommentItemTemplate ();
			BindingContext = viewModel = new ComplexArticleDetailViewModel (article);
		}

		void OnMore (object sender, EventArgs e)
		{
			DisplayAlert (AppResources.StringButtonTapped, AppResources.ButtonMore, AppResources.StringOK);
		}

		/// <summary>
		/// Removes the comment whose row the menu belongs to.
		/// </summary>
		void OnDelete (object sender, EventArgs e)
		{
			// The menu item takes its BindingContext from its cell, which holds that row's
			// comment, so the cast fails if a row is bound to anything other than CommentData.
			viewModel.Comments.Remove ((CommentData)((MenuItem)sender).BindingContext);
		}

		private DataTemplate CreateCommentItemTemplate ()
		{
			return new DataTemplate (() => {
				var cell = new ViewCell ();

				var moreItem = new MenuItem ();
				moreItem.Clicked += OnMore;
				moreItem.SetBinding (MenuItem.TextProperty, CreateTranslateBinding ("ButtonMore"));
				cell.ContextActions.Add (moreItem);

				var deleteItem = new MenuItem ();
				deleteItem.Clicked += OnDelete;
				deleteItem.SetBinding (MenuItem.TextProperty, CreateTranslateBinding ("ButtonDelete"));
				deleteItem.IsDestructive = true;
				cell.ContextActions.Add (deleteItem);

				var commentView = new ArticleCommentItemTemplate ();
				commentView.SetValue (UXDivers.Grial.Effects.ApplyIOSSafeAreaAsPaddingProperty, IOSSafeArea.Left | IOSSafeArea.Right);
				cell.View = commentView;

				return cell;
			});
		}

		private static BindingBase CreateTranslateBinding (string key)
		{
			var translate = new TranslateExtension {
				Key = key,
				Mode = TranslateExtensionMode.Binding
			};
			// With Mode set to Binding, ProvideValue is called without a service provider and
			// returns a binding, which the caller applies through SetBinding.
			return translate.ProvideValue (null);
		}
	}
}
