/*
 * Web-service call handler for GetFilterFormRowSourcesAsync, which passes the resulting CxModel to
 * the result callback. It subscribes the base completion handler to
 * GetFilterFormRowSourcesCompleted and unsubscribes it in Detach, before the base Detach runs.
 */
using System;
using System.Windows;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public class CxGetFilterFormRowSourcesHandler
        : CxCallWebserviceHandler<IxAppServerClient, GetFilterFormRowSourcesCompletedEventArgs, CxModel> {
        public CxGetFilterFormRowSourcesHandler(AsyncResultHandler<CxModel> resultHandler)
            : base(resultHandler) {
        }

        protected override string MethodName {
            get { return "GetFilterFormRowSourcesAsync"; }
        }

        protected override void AddAsyncEventHandler() {
            ServiceClient.GetFilterFormRowSourcesCompleted += AsyncInvokeCompleted;
        }

        protected override void Detach(Guid marker) {
            ServiceClient.GetFilterFormRowSourcesCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
    }
}
