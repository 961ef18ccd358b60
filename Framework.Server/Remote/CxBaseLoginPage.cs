using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using Framework.Db;
using Framework.Utils;

namespace Framework.Remote
{
    /// <summary>
    /// Sign-in page: checks the user's login and password against Framework_Users.
    /// </summary>
    public class CxBaseLoginPage : Page
    {
        /// <summary>
        /// The password as stored: Base64 of the MD5 hash of its UTF-8 bytes.
        /// </summary>
        public static string HashPassword(string password)
        {
            using (var md5 = MD5.Create())
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)));
        }

        /// <summary>
        /// Signs the user in and sends the request on to the page asked for;
        /// throws ExValidationException when the login or password is wrong or the user is deactivated.
        /// </summary>
        protected void Authenticate(string login, string password, bool persistent)
        {
            object userId;
            using (var conn = CxDbConnections.CreateEntityConnection())
                userId = conn.ExecuteScalar(
                    "select UserId from Framework_Users where [Login] = :Login and Password = :Password and IsDeactivated = 0",
                    login, HashPassword(password));
            if (userId == null || userId is DBNull)
                throw new ExValidationException("Invalid login or password.");
            FormsAuthentication.RedirectFromLoginPage(login, persistent);
        }
    }
}
