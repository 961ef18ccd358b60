using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Web service method handler for GetFilterFormRowSourcesAsync method call
    /// Resultobject - xml rowsources for web client filter form
    /// </summary>
    public class _CxGetRowSourcesHandler : _CxCallWebserviceHandler<IxAppServerClient, GetFilterFormRowSourcesCompletedEventArgs>
    {
        /// <summary>
        /// Parameters are passed on to the web method call in the given order.
        /// </summary>
        public _CxGetRowSourcesHandler(params object[] methodParams) : base(methodParams)
        {
        }

        protected override string MethodName
        {
            // The name must match the async method on the generated service client.
            get { return "GetFilterFormRowSourcesAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            // Completion is routed to the shared base handler; each handler subscribes to its own
            // completed event.
            ServiceClient.GetFilterFormRowSourcesCompleted += AsyncInvokeCompleted;
        }

        public override void BeginAsyncOpepation()
        {
            // A new Guid marks each call so its completion can be told apart from other calls on
            // the same client.
            InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
        }
    }

    /// <summary>
    /// Web service method handler for GetEntityMetadataAsync method call
    /// </summary>
    public class _CxGetEntityMetadataHandler : _CxCallWebserviceHandler<IxAppServerClient, GetEntityMetadataCompletedEventArgs>
    {
        public _CxGetEntityMetadataHandler(params object[] methodParams) : base(methodParams)
        {
        }

        protected override string MethodName
        {
            get { return "GetEntityMetadataAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.GetEntityMetadataCompleted += AsyncInvokeCompleted;
        }

        public override void BeginAsyncOpepation()
        {
            InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
        }
    }

    /// <summary>
    /// Web service method handler for F1Async method call
    /// Resultobject - string, xml representation of F1Message
    /// </summary>
    public class CxF1Handler : CxCallWebserviceHandler<IxAppServerClient, F1CompletedEventArgs, string>
    {
        #region ctor

        public CxF1Handler(AsyncResultHandler<string> resultHandler) : base(resultHandler)
        { }

        #endregion

        #region abstract memners implement

        protected override string MethodName
        {
            get { return "F1Async"; }
        }

        /// <summary>
        /// Method for adding AsyncCompleted handler
        /// </summary>
        protected override void AddAsyncEventHandler()
        {
            ServiceClient.F1Completed += AsyncInvokeCompleted;
        }

        /// <summary>
        /// Detach event handlerfrom client
        /// </summary>
        /// <param name="marker"></param>
        protected override void Detach(Guid marker)
        {
            // Unsubscribing before the base detach stops later F1 completions on the shared client
            // from reaching this handler again.
            ServiceClient.F1Completed -= AsyncInvokeCompleted;
            base.Detach(marker);
        }

        #endregion
    }

}
