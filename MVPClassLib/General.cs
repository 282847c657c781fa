/*
 * Web helpers for text-to-bool parsing, session-backed state and the logged-in user ID kept there;
 * the session calls need a current HTTP request.
 */
using System;
using System.Web;

namespace MVPClassLib.General
{
    public class Message
    {
    }

    public static class Util
    {
        public static bool String2Bool(string value)
        {
            // A case-insensitive "true" or exactly "1" gives true; anything else, including null
            // or "yes", gives false.
            return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase) || value == "1";
        }
    }

    public static class StateManager
    {
        public static void SaveState(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }

        public static T GetState<T>(string key)
        {
            return (T)HttpContext.Current.Session[key];
        }
    }

    public static class CurrentUser
    {
        // Kept in the session; 0 while no user is set.
        public static int LoggedInUserId
        {
            get
            {
                // The value is read as int? because casting a missing session value to a plain int
                // would throw.
                return StateManager.GetState<int?>("LoggedInUserId") ?? 0;
            }
            set
            {
                StateManager.SaveState("LoggedInUserId", value);
            }
        }
    }
}
