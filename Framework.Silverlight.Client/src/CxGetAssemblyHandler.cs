using System;
using Framework.Silverlight.Client.AppServer;


namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Represents a context of the webservice call GetAssembly.
    /// </summary>
    public class CxGetAssemblyHandler : CxCallWebserviceHandler<IxAppServerClient, GetAssemblyCompletedEventArgs, CxAssemblyContainer>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resultHandler">Handler to process result of the webservice call.</param>
        public CxGetAssemblyHandler(AsyncResultHandler<CxAssemblyContainer> resultHandler)
            : base(resultHandler)
        {
        }

        protected override string MethodName
        {
            get { return "GetAssemblyAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.GetAssemblyCompleted += AsyncInvokeCompleted;
        }

        /// <summary>
        /// Unsubscribes from the typed event before the base closes the client and releases the
        /// call.
        /// </summary>
        protected override void  Detach(Guid marker)
        {
            ServiceClient.GetAssemblyCompleted -= AsyncInvokeCompleted;
            base.Detach(marker);
        }
    }
}
