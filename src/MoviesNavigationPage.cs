using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The navigation that the movies screen opens its featured movies in.
    /// </summary>
    public class MoviesNavigationPage : NavigationPage
    {
        public MoviesNavigationPage(Page root) : base(root)
        {
        }
    }
}
