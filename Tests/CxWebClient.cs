/*
 * The class talks to the running web application as a browser would: one HttpClient per instance
 * shares a CookieContainer, so the cookie set by a sign-in is sent with later requests and read by
 * CxServiceClient. Paths and the base address come from the server project's folder and
 * Web.config, and OpenDb opens that project's database file for direct checks. The assembly
 * attribute keeps the tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Framework.Db;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Browser-like client of the started application: keeps cookies and posts Web Forms back.
    /// </summary>
    public class CxWebClient : IDisposable
    {
        public static readonly string WebRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "App.Silverlight.Server", "src"));

        /// <summary>
        /// Only the scheme, host and port of the AppServerUrl setting are kept, with a trailing
        /// slash, and only an http address matches.
        /// </summary>
        public static readonly string BaseUrl = Regex.Match(File.ReadAllText(Path.Combine(WebRoot, "Web.config")), @"key=""AppServerUrl"" value=""(http://[^/]+/)").Groups[1].Value;

        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Http;

        public CxWebClient()
        {
            // Redirects are not followed, so a sign-in's Found answer reaches the caller, and
            // IsSignedIn counts any status but OK as signed out.
            Http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(BaseUrl) };
        }

        public static CxDbConnection OpenDb()
        {
            return new CxDbConnection("Data Source=" + Path.Combine(WebRoot, "App_Data", "App.db") + ";Default Timeout=30;Enlist=N", "Stubs.SqlServer");
        }

        public HttpResponseMessage Get(string url)
        {
            return Http.GetAsync(url).Result;
        }

        public string GetText(string url)
        {
            return Get(url).Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Posts the page's form back with its hidden fields and the given values.
        /// </summary>
        public HttpResponseMessage PostBack(string url, params string[] nameValues)
        {
            var fields = new Dictionary<string, string>();
            // The pattern needs type, name, id and value in exactly this order, and the values are
            // HTML-decoded before they are posted again.
            foreach (Match m in Regex.Matches(GetText(url), @"<input type=""hidden"" name=""([^""]*)"" id=""[^""]*"" value=""([^""]*)"""))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            // nameValues are name and value pairs that add to or replace hidden fields; an odd
            // count fails on the last name.
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[nameValues[i]] = nameValues[i + 1];
            return Http.PostAsync(url, new FormUrlEncodedContent(fields)).Result;
        }

        public bool IsSignedIn
        {
            get { return Get("Default.aspx").StatusCode == HttpStatusCode.OK; }
        }

        public void SignIn(string login = "admin", string password = "admin")
        {
            var response = PostBack("Login.aspx", "UserName", login, "Password", password, "btnLogin", "Sign in");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        }

        public void Dispose()
        {
            Http.Dispose();
        }
    }
}
