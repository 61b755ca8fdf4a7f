using System;
using lantavik.Services.Data;
using lantavik.Services.Operation;

namespace lantavik.Main
{
    /// <summary>
    /// Checks sign-in details against the user service. Both checks answer false when the
    /// details are wrong or the service can't be reached.
    /// </summary>
    public class LoginViewModel
    {
        /// <summary>
        /// True when the details belong to a user; the session is left as it is.
        /// </summary>
        public bool IsUserValid(string username, string password)
        {
            return GetUser(username, password) != null;
        }

        /// <summary>
        /// Signs the user in with a new session, which ends the session of any other device, and
        /// records it in UserProfile.
        /// </summary>
        public bool SetLogoutAndLogin(string username, string password)
        {
            var user = GetUser(username, password);

            if (user == null)
            {
                return false;
            }

            try
            {
                Guid trxId = new UserService().SetLogoutAndLogin(user.UserID, user.FullName);
                UserProfile.Login(user.UserID, trxId, username, password, user.FullName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The user of these details, or null.
        /// </summary>
        EUser GetUser(string username, string password)
        {
            try
            {
                var user = new UserService().GetUser(username, password);
                return user != null && user.UserID != Guid.Empty && user.Error_Code == 0 ? user : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
