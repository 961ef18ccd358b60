/*
 * Web-service call handler for the ExportToCsvAsync operation, which hands a CxExportToCsvInfo to
 * the result callback. AddAsyncEventHandler hooks the client's ExportToCsvCompleted event to the
 * base completion handler. Detach unhooks that event before the base cleanup runs.
 */
using System;
using System.Windows;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public class CxExportToCsvHandler
        : CxCallWebserviceHandler<IxAppServerClient, ExportToCsvCompletedEventArgs, CxExportToCsvInfo> {
        public CxExportToCsvHandler(AsyncResultHandler<CxExportToCsvInfo> resultHandler)
            : base(resultHandler) {
        }

        protected override string MethodName {
            get { return "ExportToCsvAsync"; }
        }

        protected override void AddAsyncEventHandler() {
            ServiceClient.ExportToCsvCompleted += AsyncInvokeCompleted;
        }

        protected override void Detach(Guid marker) {
            ServiceClient.ExportToCsvCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
    }
}
