/*
 * Binds the generic web-service call handler to the app server's ExecuteCommand operation, with a
 * result handler typed for CxModel. The completion handler is added to
 * ServiceClient.ExecuteCommandCompleted and is removed again in Detach before the base detach
 * runs.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxExecuteCommandHandler : CxCallWebserviceHandler<IxAppServerClient, ExecuteCommandCompletedEventArgs, CxModel>
    {
        public CxExecuteCommandHandler(AsyncResultHandler<CxModel> resultHandler)
            : base(resultHandler)
        { }

        protected override string MethodName
        {
            get { return "ExecuteCommandAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.ExecuteCommandCompleted += AsyncInvokeCompleted;
        }

        protected override void Detach(Guid marker)
        {
            ServiceClient.ExecuteCommandCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
    }
}
