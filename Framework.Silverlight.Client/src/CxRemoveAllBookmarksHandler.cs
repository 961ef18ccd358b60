/*
 * Binds the generic web-service call handler to the RemoveAllBookmarksAsync method. Its completion
 * event is hooked in AddAsyncEventHandler and unhooked in Detach.
 */
using Framework.Silverlight.Client.AppServer;
using System;

namespace Framework.Silverlight.Client
{
    public class CxRemoveAllBookmarksHandler : CxCallWebserviceHandler<IxAppServerClient, RemoveAllBookmarksCompletedEventArgs, CxModel>
    {
        public CxRemoveAllBookmarksHandler(AsyncResultHandler<CxModel> resultHandler) : base(resultHandler) { }

        protected override string MethodName
        {
            get { return "RemoveAllBookmarksAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            this.ServiceClient.RemoveAllBookmarksCompleted += AsyncInvokeCompleted;
        }

        protected override void Detach(Guid marker)
        {
            // Unhooked before the base Detach, so this handler stops receiving completions raised
            // by the same client.
            this.ServiceClient.RemoveAllBookmarksCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
    }

}
