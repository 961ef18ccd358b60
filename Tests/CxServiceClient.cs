/*
 * Call makes a fresh proxy client with enlarged quotas and hooks the operation's Completed event
 * to a TaskCompletionSource. It copies the CxWebClient's cookies into the outgoing HTTP headers,
 * invokes the matching Async method by reflection and blocks for the answer. SignInNewUser makes
 * the signed-in CxWebClient whose cookie makes the calls authenticated.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using Framework.Silverlight.Client.AppServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Calls the service through the client's generated proxy, as the client does (CxAppContext,
    /// CxCallWebserviceHandler): a fresh IxAppServerClient per call, the *Async method found by name,
    /// with the sign-in cookie of a CxWebClient.
    /// </summary>
    public class CxServiceClient
    {
        public readonly CxWebClient Web;

        public CxServiceClient(CxWebClient web)
        {
            Web = web;
        }

        /// <summary>
        /// A client signed in as a new user made by Login1.aspx.
        /// </summary>
        public static CxServiceClient SignInNewUser()
        {
            var web = new CxWebClient();
            // A random name of t plus eight hex digits gives each test its own user, and the
            // sign-in answers with a redirect (Found).
            Assert.Equal(HttpStatusCode.Found, web.PostBack("Login1.aspx", "UserName", "t" + Guid.NewGuid().ToString("N").Substring(0, 8), "btnLogin", "Sign in").StatusCode);
            return new CxServiceClient(web);
        }

        public T Call<T>(string operation, params object[] args) where T : AsyncCompletedEventArgs
        {
            // BasicHttpBinding's default size quotas are far below messages such as the
            // 102400-byte upload chunks, so every quota is raised.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly)
            {
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var client = new IxAppServerClient(binding, new EndpointAddress(CxWebClient.BaseUrl + "AppServer.svc"));
            var done = new TaskCompletionSource<T>();
            client.GetType().GetEvent(operation + "Completed").AddEventHandler(client, new EventHandler<T>((s, e) => done.TrySetResult(e)));
            using (new OperationContextScope(client.InnerChannel))
            {
                var request = new HttpRequestMessageProperty();
                string cookies = Web == null ? "" : Web.Cookies.GetCookieHeader(new Uri(CxWebClient.BaseUrl));
                if (cookies != "")
                    request.Headers[HttpRequestHeader.Cookie] = cookies;
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = request;
                // The overload is chosen from the runtime types of args, so each argument must be
                // non-null and of the exact parameter type. T must be the operation's own event
                // args type for the handler to attach. The cookie header only travels with a call
                // made inside this scope.
                client.GetType().GetMethod(operation + "Async", args.Select(a => a.GetType()).ToArray()).Invoke(client, args);
            }
            Assert.True(done.Task.Wait(TimeSpan.FromMinutes(5)), operation + " did not answer");
            Assert.Null(done.Task.Result.Error);
            return done.Task.Result;
        }
    }
}
