using Xamarin.Forms;

namespace lantavik.Helpers
{
    /// <summary>
    /// Saved sign-in details. They are kept under keys of their own in the application's
    /// properties, so UserProfile.LogOut() leaves them in place.
    /// </summary>
    public static class XmUtil
    {
        const string KeyPrefix = "ShareKey.";

        /// <summary>
        /// The saved value, or null when none was saved.
        /// </summary>
        public static string GetShareKey(string key)
        {
            return Application.Current.Properties.TryGetValue(KeyPrefix + key, out object value) ? value as string : null;
        }

        public static void SetShareKey(string key, string value)
        {
            Application.Current.Properties[KeyPrefix + key] = value;
        }
    }
}
