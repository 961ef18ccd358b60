/*
 * Sign-in page that registers the entered name as a new user instead of checking a password. It
 * finds a free login, inserts a user row with a random password, adds one role row, commits, and
 * then authenticates with that login and password. The lookup and both inserts run on one
 * connection inside one transaction, so a failure in any of them rolls all of them back. Titles
 * come from app settings as on the Login page.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using Framework.Db;
using Framework.Remote;
using Framework.Utils;

namespace App.Silverlight.Server
{
    public partial class Login1 : CxBaseLoginPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            new OnAppStartErrorsChecker().CheckErrors();

            var pageTitle = ConfigurationManager.AppSettings["SlPageTitle"];
            if (!string.IsNullOrEmpty(pageTitle))
                head.Title = pageTitle;

            var appTitleString = ConfigurationManager.AppSettings["SlAppTitle"];
            if (!string.IsNullOrEmpty(appTitleString))
                appTitle.InnerText = appTitleString;
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            Page.Validate();
            if (!Page.IsValid)
                return;
            try
            {
                using (var conn = CxDbConnections.CreateEntityConnection())
                {
                    var uniqueLogin =  string.Empty;
                    int newUserId = 0;
                    // 16 random bytes from a cryptographic generator become a 24-character Base64
                    // password. Only its hash is stored, and the plain value is used once to sign
                    // in.
                    var passwordBytes = new byte[16];
                    using (var random = RandomNumberGenerator.Create())
                        random.GetBytes(passwordBytes);
                    var password = Convert.ToBase64String(passwordBytes);
                    try
                    {
                        conn.BeginTransaction();

                        // The uniqueness query runs on the same connection, inside the open
                        // transaction.
                        uniqueLogin = GetUniqueLogin(conn, UserName.Value);
                        newUserId = CreateUser(conn, uniqueLogin, UserName.Value, password);

                        AssignRole(conn, newUserId);

                        conn.Commit();

                        lblBadLogin.Visible = true;
                        // Sign-in happens only after the commit, with the remember flag set.
                        Authenticate(uniqueLogin, password, true);
                    }
                    catch (Exception e1)
                    {
                        // Any exception in the block is rolled back and shows the bad-login label;
                        // it is not rethrown.
                        conn.Rollback();
                        lblBadLogin.Visible = true;
                    }
                    
                }
            }
            catch (ExValidationException ex)
            {
            }
        }

        /// <summary>
        /// Tries the proposed login, then suffixes (1) through (99), and returns the first name
        /// with no Framework_Users row. For example, if ann and ann(1) both exist it returns
        /// ann(2). After 100 taken names it falls back to the name, an underscore and a new GUID.
        /// </summary>
        private string GetUniqueLogin(CxDbConnection conn, string proposedLogin)
        {
            var tempLogin = proposedLogin;
            int i = 0;
            object scalarRes;
            do
            {
                scalarRes = conn.ExecuteScalar("select top 1 [Login] from Framework_Users where [Login] = :proposedLogin", tempLogin);

                if (scalarRes == null || scalarRes is DBNull) //such login is not present in DB
                    return tempLogin;

                i++;
                tempLogin = proposedLogin + "(" + i + ")";
            } while (i < 100); // don't want to loop infinitely, so put a reasonable limit

            return proposedLogin + '_' + Guid.NewGuid();//if we reach this line, something is wrong with database... just return a new guid as unique login
        }

        /// <summary>
        /// Takes the id from GetNextId and stores the entered name as FullName and the unique login
        /// as Login. Stores HashPassword of the password rather than the plain text, with
        /// IsDeactivated 0. Returns the id for AssignRole.
        /// </summary>
        private int CreateUser(CxDbConnection conn, string uniqueLogin, string proposedLogin, string password)
        {
            var newId = conn.GetNextId();

            conn.ExecuteCommand(
   @"
        INSERT INTO [Framework_Users]
           ([UserId]
           ,[Login]
           ,[FullName]
           ,[Password]
           ,[IsDeactivated] 
           ,[DefaultWorkspaceId]
          )
     VALUES
           (:UserId
           ,:UniqueLogin
           ,:ProposedLogin
           ,:Password
           ,0
           ,1)"
          , newId, uniqueLogin, proposedLogin, HashPassword(password));

            return newId;

        }

        /// <summary>
        /// Inserts one Framework_UserRoles row that links the new user to a fixed role id, inside
        /// the caller's transaction.
        /// </summary>
        private void AssignRole(CxDbConnection conn, int userId)
        {
            conn.ExecuteCommand(
   @"
        INSERT INTO [Framework_UserRoles]
           ([RoleId]
           ,[UserId])
      VALUES
           (4
           ,:UserId)"
          , userId);
        }
    }
}
