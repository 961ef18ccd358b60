/*
 * Handler for the execute-command service call that can be started as an asynchronous operation.
 * It names ExecuteCommandAsync, routes ExecuteCommandCompleted to AsyncInvokeCompleted, and starts
 * with arguments fixed at construction.
 */
using System;

namespace Framework.Silverlight.Client
{
    public class _CxExecuteCommandHandler :
        _CxCallWebserviceHandler<Framework.Silverlight.Client.AppServer.IxAppServerClient, Framework.Silverlight.Client.AppServer.ExecuteCommandCompletedEventArgs>
    {

        /// <summary>
        /// The command arguments are handed to the base at construction, not at invocation.
        /// </summary>
        public _CxExecuteCommandHandler(params object[] methodParams)
            : base(methodParams)
        {

        }

        protected override string MethodName
        {
            get { return "ExecuteCommandAsync"; }
        }


        protected override void AddAsyncEventHandler()
        {
            ServiceClient.ExecuteCommandCompleted += new EventHandler<Framework.Silverlight.Client.AppServer.ExecuteCommandCompletedEventArgs>(AsyncInvokeCompleted);

        }


        /// <summary>
        /// Each start uses m_Context's service client and a new Guid, so repeated starts get
        /// distinct context ids.
        /// </summary>
        public override void BeginAsyncOpepation()
        {
            InvokeMethod(m_Context.GetServiceClientInstance() , Guid.NewGuid());
        }


    }
}
