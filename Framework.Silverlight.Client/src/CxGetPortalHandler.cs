/*
 * Binds the generic web-service call handler to the app server's GetPortalMetadata operation, with
 * a result handler typed for CxClientPortalMetadata. AsyncInvokeCompleted is subscribed to
 * GetPortalMetadataCompleted and is unsubscribed in Detach before the base class detaches.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxGetPortalHandler : CxCallWebserviceHandler<IxAppServerClient, GetPortalMetadataCompletedEventArgs, CxClientPortalMetadata>
    {
        public CxGetPortalHandler(AsyncResultHandler<CxClientPortalMetadata> resultHandler)
            : base(resultHandler)
        { }

        protected override string MethodName
        {
            get { return "GetPortalMetadataAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.GetPortalMetadataCompleted += AsyncInvokeCompleted;
        }

        protected override void Detach(Guid marker)
        {
            ServiceClient.GetPortalMetadataCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
    }
}
