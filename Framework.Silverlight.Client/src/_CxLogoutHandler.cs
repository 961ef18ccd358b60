/*
 * Wraps the asynchronous Logout web-service call. The constructor passes the call parameters to
 * the base class, and the completed event is routed to the base's AsyncInvokeCompleted.
 * BeginAsyncOpepation starts the call on a service client taken from the context, tagging it with
 * a fresh Guid marker.
 */
#pragma warning disable 1591

using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class _CxLogoutHandler : Framework.Silverlight.Client._CxCallWebserviceHandler<Framework.Silverlight.Client.AppServer.IxAppServerClient, Framework.Silverlight.Client.AppServer.LogoutCompletedEventArgs>
    {
        public _CxLogoutHandler(params object[] methodParams) : base(methodParams)
        {
        }

		protected override string MethodName
        {
            get
            {
                return "LogoutAsync";
            }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.LogoutCompleted += new EventHandler<LogoutCompletedEventArgs>(AsyncInvokeCompleted);
        }

		public override void BeginAsyncOpepation()
		{
			InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
		}
	}

}
#pragma warning restore 1591
