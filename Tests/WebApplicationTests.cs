using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web application's pages and download handler, over HTTP against the started application.
    /// </summary>
    public class WebApplicationTests
    {
        [Fact]
        public void SignInWithGoodPasswordGoesOnToDefault()
        {
            using (var client = new CxWebClient())
            {
                Assert.False(client.IsSignedIn);
                var response = client.PostBack("Login.aspx", "UserName", "admin", "Password", "admin", "btnLogin", "Sign in");
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("Default.aspx", response.Headers.Location.OriginalString);
                Assert.True(client.IsSignedIn);
            }
        }

        [Fact]
        public void SignInWithWrongPasswordOrEmptyFieldIsRefused()
        {
            using (var client = new CxWebClient())
            {
                var text = client.PostBack("Login.aspx", "UserName", "admin", "Password", "wrong", "btnLogin", "Sign in").Content.ReadAsStringAsync().Result;
                Assert.Contains("id=\"lblBadLogin\"", text);
                Assert.False(client.IsSignedIn);

                text = client.PostBack("Login.aspx", "UserName", "admin", "Password", "", "btnLogin", "Sign in").Content.ReadAsStringAsync().Result;
                Assert.DoesNotContain("id=\"lblBadLogin\"", text);
                Assert.False(client.IsSignedIn);
            }
        }

        [Fact]
        public void Login1CreatesUniqueUsersWithRoleAndSignsIn()
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = CxWebClient.OpenDb())
            using (var client = new CxWebClient())
            {
                object users = conn.ExecuteScalar("select count(*) from Framework_Users");
                Assert.Equal(HttpStatusCode.OK, client.PostBack("Login1.aspx", "UserName", "", "btnLogin", "Sign in").StatusCode);
                Assert.False(client.IsSignedIn);
                Assert.Equal(users, conn.ExecuteScalar("select count(*) from Framework_Users"));
            }
            using (var client = new CxWebClient())
            {
                Assert.Equal(HttpStatusCode.Found, client.PostBack("Login1.aspx", "UserName", name, "btnLogin", "Sign in").StatusCode);
                Assert.True(client.IsSignedIn);
            }
            using (var client = new CxWebClient())
            {
                client.PostBack("Login.aspx", "UserName", name, "Password", "qwerty", "btnLogin", "Sign in");
                Assert.False(client.IsSignedIn);
                Assert.Equal(HttpStatusCode.Found, client.PostBack("Login1.aspx", "UserName", name, "btnLogin", "Sign in").StatusCode);
                Assert.True(client.IsSignedIn);
            }
            using (var conn = CxWebClient.OpenDb())
            {
                foreach (var login in new[] { name, name + "(1)" })
                    Assert.Equal(4L, Convert.ToInt64(conn.ExecuteScalar(
                        "select r.RoleId from Framework_UserRoles r join Framework_Users u on u.UserId = r.UserId where u.[Login] = :Login", login)));
            }
        }

        [Fact]
        public void DefaultHandsOutSettingsAndPostsPingErrors()
        {
            using (var client = new CxWebClient())
            {
                client.SignIn();
                var page = client.GetText("Default.aspx");
                var config = Regex.Match(page, @"<input[^>]*id=""config""[^>]*>").Value;
                var value = Regex.Match(config, @"value=""([^""]*)""").Groups[1].Value;
                var settings = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(value)));
                Assert.Equal(CxWebClient.BaseUrl + "AppServer.svc",
                    settings.Elements("add").Single(e => (string)e.Attribute("key") == "AppServerUrl").Attribute("value").Value);

                var message = Convert.ToBase64String(Encoding.UTF8.GetBytes("The service <is> down"));
                var text = client.PostBack("Default.aspx", "pingErrorMessage", message, "pingErrorStackTrace", Convert.ToBase64String(Encoding.UTF8.GetBytes("at Ping()")))
                    .Content.ReadAsStringAsync().Result;
                Assert.Contains("The service &lt;is&gt; down", text);
                Assert.Contains("at Ping()", text);
            }
        }

        static string DownloadParams(string primaryKeys)
        {
            var xml = "<DownloadParams><EntityUsageId>Itr_Issue</EntityUsageId><AttributeId>ATTACHMENT</AttributeId>" + primaryKeys + "</DownloadParams>";
            return "Download.ashx?cmd=download&params=" + HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
        }

        [Fact]
        public void DownloadStreamsStoredBlobUnderItsFileName()
        {
            var bytes = Enumerable.Range(0, 250000).Select(i => (byte)(i * 7)).ToArray();
            using (var conn = CxWebClient.OpenDb())
                conn.ExecuteCommand("update Itr_Issue set ATTACHMENT = :data, ATTACHMENTNAME = :name where ISSUEID = 3", bytes, "notes.bin");
            using (var client = new CxWebClient())
            {
                client.SignIn();
                var response = client.Get(DownloadParams("<PrimaryKeys><PK name=\"ISSUEID\" value=\"3\" type=\"int\" /></PrimaryKeys>"));
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Contains("filename=\"notes.bin\"", response.Content.Headers.GetValues("Content-Disposition").Single());
                Assert.Equal(bytes, response.Content.ReadAsByteArrayAsync().Result);

                var error = client.Get(DownloadParams(""));
                Assert.Equal(HttpStatusCode.InternalServerError, error.StatusCode);
                Assert.Contains("Invalid download parameters.", error.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void MissingDatabaseSendsToDbConnectionError()
        {
            var db = Path.Combine(CxWebClient.WebRoot, "App_Data", "App.db");
            File.Move(db, db + ".moved");
            try
            {
                using (var client = new CxWebClient())
                    Assert.Contains("The database cannot be opened", client.GetText("Login.aspx"));
            }
            finally
            {
                File.Move(db + ".moved", db);
            }
        }
    }
}
