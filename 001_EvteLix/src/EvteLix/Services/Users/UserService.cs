/*
 * Tracks which stored user is active and which logged in last, and finds users by user name with
 * case and surrounding spaces ignored. Switching or logging off a user also resets the
 * impersonation entries in SharedPrefs.
 */
using EvteLix.Contexts;
using EvteLix.Model;
using EvteLix.Tools;
using System.Linq;

namespace EvteLix.Services.Users
{
    public class UserService : PortusAndroidContext
    {
        public User GetActiveUser()
        {
            lock (databaseLock)
            {
                return Context.Table<User>().FirstOrDefault(usr => usr.IsActive);
            }
        }

        public User GetLastLoggedInUser()
        {
            // Newest LastLoggedIn comes first; the result is null when no users are stored.
            return Context.Table<User>().OrderByDescending(u => u.LastLoggedIn).FirstOrDefault();
        }

        /// <summary>
        /// The local match is found before the active user is deactivated, so when both are the
        /// same row, the second Update with IsActive true wins. A matched row is overwritten by the
        /// incoming user under its local Id. An unmatched user is inserted as given, with IsActive
        /// left as it came.
        /// </summary>
        public void SetCurrentUser(User user)
        {
            lock (databaseLock)
            {
                SharedPrefs.PutInt(SharedPrefsKeys.ImpersonateAsUserId, 0);
                SharedPrefs.PutString(SharedPrefsKeys.ImpersonateAsUserName, string.Empty);

                // All users are loaded first so that the trimmed, lower-case comparison runs in
                // memory; the license key must match exactly.
                var userLocal = Context.Table<User>().ToList().FirstOrDefault(u => u.UserName.Trim().ToLower() == user.UserName.Trim().ToLower() && u.LicenseKey == user.LicenseKey);
                var activeUser = Context.Table<User>().FirstOrDefault(usr => usr.IsActive);
                if (activeUser != null)
                {
                    activeUser.IsActive = false;
                    Update(activeUser);
                }

                if (userLocal != null)
                {
                    int id = userLocal.Id;
                    userLocal = user;
                    userLocal.Id = id;
                    userLocal.IsActive = true;
                    Update(userLocal);
                }
                else
                {
                    Insert(user);
                }
            }
        }

        public User GetUserByUserName(string username)
        {
            lock (databaseLock)
            {
                if (string.IsNullOrEmpty(username))
                {
                    return null;
                }

                var user = Context.Table<User>().ToList()
                    .FirstOrDefault(u => u.UserName.Trim().ToLower() == username.Trim().ToLower());
                if (user != null)
                {
                    return user;
                }

                return null;
            }
        }

        public void LogOffUser(User user)
        {
            lock (databaseLock)
            {
                SharedPrefs.PutInt(SharedPrefsKeys.ImpersonateAsUserId, 0);
                SharedPrefs.PutString(SharedPrefsKeys.ImpersonateAsUserName, string.Empty);

                user.IsActive = false;
                Update(user);
            }
        }
    }
}
