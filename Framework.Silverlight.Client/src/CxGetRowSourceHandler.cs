/*
 * Binds the generic web-service call handler to the app server's GetRowSource operation, with a
 * result handler typed for CxClientRowSource. The completion event is hooked in
 * AddAsyncEventHandler and is unhooked in Detach ahead of the base detach.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public class CxGetRowSourceHandler : CxCallWebserviceHandler<IxAppServerClient, GetRowSourceCompletedEventArgs, CxClientRowSource>
	{
        public CxGetRowSourceHandler(AsyncResultHandler<CxClientRowSource> resultHandler)
            : base(resultHandler)
        { }

        protected override string MethodName
        {
            get { return "GetRowSourceAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.GetRowSourceCompleted += AsyncInvokeCompleted;
        }

        protected override void Detach(Guid marker)
        {
            ServiceClient.GetRowSourceCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
	}
}
