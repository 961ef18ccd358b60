/*
 * Handles the add-to-bookmarks service call and returns a CxModel through the result handler. It
 * names the async method, subscribes AsyncInvokeCompleted to the client's AddToBookmarksCompleted
 * event, and removes that subscription on Detach before the base detach runs.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxAddToBookmarksHandler : CxCallWebserviceHandler<IxAppServerClient, AddToBookmarksCompletedEventArgs, CxModel>
    {
        public CxAddToBookmarksHandler(AsyncResultHandler<CxModel> resultHandler)
            : base(resultHandler)
        {

        }

        #region CxCallWebserviceHandler<IxAppServerClient,AddToBookmarksResult> Members

        protected override string MethodName
        {
            get { return "AddToBookmarksAsync"; }
        }

        #endregion

        #region CxCallWebserviceHandler<IxAppServerClient,AddToBookmarksResult> Members

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.AddToBookmarksCompleted += new EventHandler<AddToBookmarksCompletedEventArgs>(AsyncInvokeCompleted);
        }

        protected override void Detach(Guid marker)
        {
            // A new delegate instance still unsubscribes, because delegates compare equal by
            // target and method.
            ServiceClient.AddToBookmarksCompleted -= new EventHandler<AddToBookmarksCompletedEventArgs>(AsyncInvokeCompleted);
            base.Detach(marker);
        }

        #endregion
    }
}
