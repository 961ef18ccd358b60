/*
 * Wraps the asynchronous GetEntityMetadata web-service call so the resulting
 * CxClientEntityMetadata reaches the supplied result handler. It names the async method for the
 * base class and subscribes the base's AsyncInvokeCompleted to the client's completed event.
 * Detach removes that same subscription before base cleanup, so repeated calls do not pile up
 * handlers.
 */
#pragma warning disable 1591

using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxGetEntityMetadataHandler : CxCallWebserviceHandler<Framework.Silverlight.Client.AppServer.IxAppServerClient, Framework.Silverlight.Client.AppServer.GetEntityMetadataCompletedEventArgs, Framework.Silverlight.Client.AppServer.CxClientEntityMetadata>
    {
        public CxGetEntityMetadataHandler(AsyncResultHandler<Framework.Silverlight.Client.AppServer.CxClientEntityMetadata> resultHandler) : base(resultHandler)
        {
        }

		protected override string MethodName
        {
            get
            {
                return "GetEntityMetadataAsync";
            }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.GetEntityMetadataCompleted += new EventHandler<GetEntityMetadataCompletedEventArgs>(AsyncInvokeCompleted);
        }

        protected override void Detach(Guid marker)
        {
            // A new delegate for the same instance and method compares equal, so this removes the
            // earlier subscription.
            ServiceClient.GetEntityMetadataCompleted -= new EventHandler<GetEntityMetadataCompletedEventArgs>(AsyncInvokeCompleted);
            base.Detach(marker);
        }
	}

}
#pragma warning restore 1591
