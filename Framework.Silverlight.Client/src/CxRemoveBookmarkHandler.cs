/*
 * Handles the remove-bookmark service call and returns a CxModel through the result handler. It
 * names the async method and ties AsyncInvokeCompleted to RemoveBookmarkCompleted. Detach removes
 * that subscription before the base detach.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxRemoveBookmarkHandler : CxCallWebserviceHandler<IxAppServerClient, RemoveBookmarkCompletedEventArgs, CxModel>
    {
        public CxRemoveBookmarkHandler(AsyncResultHandler<CxModel> resultHandler)
            : base(resultHandler)
        {
        }

        #region CxCallWebserviceHandler<IxAppServerClient,RemoveBookmarkResult> Members

        protected override string MethodName
        {
            get { return "RemoveBookmarkAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.RemoveBookmarkCompleted += new EventHandler<RemoveBookmarkCompletedEventArgs>(AsyncInvokeCompleted);
        }

        protected override void Detach(Guid marker)
        {
            ServiceClient.RemoveBookmarkCompleted -= new EventHandler<RemoveBookmarkCompletedEventArgs>(AsyncInvokeCompleted);
            base.Detach(marker);
        }

        #endregion
    }
}
