/*
 * Keeps the signed-in user's session details (two Guids and three strings) in the application-wide
 * Xamarin.Forms Properties dictionary, so any code can read them through static properties. Login
 * writes all five keys through the property setters, and LogOut removes them. Each getter reads
 * its value back by calling ToString on the stored object; the Guid getters then parse that text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace lantavik
{
    public class UserProfile
    {
        /// <summary>
        /// Only this getter checks for its key first, returning Guid.Empty when it is missing, so
        /// callers can test for a session before reading the other values.
        /// </summary>
        public static Guid UserID
        {
            get {
                if (!Application.Current.Properties.Keys.Contains("UserID")) {
                    return Guid.Empty;
                }

                return new Guid(Application.Current.Properties["UserID"].ToString());
            }
            set
            {
                // Each setter follows the same add-or-replace pattern so that repeated writes
                // overwrite the key instead of failing on a duplicate Add.
                if (!Application.Current.Properties.Keys.Contains("UserID"))
                {
                    Application.Current.Properties.Add("UserID", value);
                }
                else
                {
                    Application.Current.Properties["UserID"] = value;
                }
            }
        }
        public static Guid TrxID
        {
            // There is no key check here, so reading before Login or after LogOut throws
            // KeyNotFoundException; the same holds for the three string getters below.
            get { return new Guid(Application.Current.Properties["TrxID"].ToString()); }
            set
            {
                if (!Application.Current.Properties.Keys.Contains("TrxID"))
                {
                    Application.Current.Properties.Add("TrxID", value);
                }
                else
                {
                    Application.Current.Properties["TrxID"] = value;
                }
            }
        }
        public static String UserName
        {
            // If null was stored, this ToString call throws NullReferenceException rather than
            // returning null.
            get { return Application.Current.Properties["UserName"].ToString(); }
            set
            {
                if (!Application.Current.Properties.Keys.Contains("UserName"))
                {
                    Application.Current.Properties.Add("UserName", value);
                }
                else
                {
                    Application.Current.Properties["UserName"] = value;
                }
            }
        }
        public static String Password {
            get { return Application.Current.Properties["Password"].ToString(); }
            set
            {
                if (!Application.Current.Properties.Keys.Contains("Password"))
                {
                    Application.Current.Properties.Add("Password", value);
                }
                else
                {
                    Application.Current.Properties["Password"] = value;
                }
            } 
        }
        public static String FullName {
            get { return Application.Current.Properties["FullName"].ToString(); }
            set
            {
                if (!Application.Current.Properties.Keys.Contains("FullName"))
                {
                    Application.Current.Properties.Add("FullName", value);
                }
                else
                {
                    Application.Current.Properties["FullName"] = value;
                }
            } 
        }

        /// <summary>
        /// Remove returns false for an absent key instead of throwing, so calling LogOut twice is
        /// harmless; afterwards UserID reads Guid.Empty.
        /// </summary>
        public static void LogOut() {
            Application.Current.Properties.Remove("UserID");
            Application.Current.Properties.Remove("TrxID");
            Application.Current.Properties.Remove("UserName");
            Application.Current.Properties.Remove("Password");
            Application.Current.Properties.Remove("FullName");
        }
        /// <summary>
        /// Writes all five keys, replacing any values left from an earlier session.
        /// </summary>
        public static void Login(Guid UserID,Guid TrxID, String UserName, String Password, String FullName) {
            UserProfile.UserID = UserID;
            UserProfile.TrxID = TrxID;
            UserProfile.UserName = UserName;
            UserProfile.Password = Password;
            UserProfile.FullName = FullName;
        }
    }
}
