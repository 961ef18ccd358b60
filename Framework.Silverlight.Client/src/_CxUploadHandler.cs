/*
 * Sends a file upload through the app server client's UploadAsync method, using the base handler's
 * reflective call, completion and detach logic, without showing the spinner.
 */
using System;
using Framework.Silverlight.Client.AppServer;


namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Represents a context of the webservice call UploadAsync.
    /// </summary>
    public class _CxUploadHandler:_CxCallWebserviceHandler<IxAppServerClient, UploadCompletedEventArgs>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="methodParams">Method params.</param>
        public _CxUploadHandler(params object[] methodParams): base(methodParams)
        {
            // Read by the base InvokeMethod, so uploads never show the spinner.
            m_ShowSpinner = false;
        }

        protected override string MethodName
        {
            get { return "UploadAsync"; }
        }

        protected override void  AddAsyncEventHandler()
        {
            ServiceClient.UploadCompleted += new EventHandler<UploadCompletedEventArgs>(AsyncInvokeCompleted); 
        }
	
        public override void BeginAsyncOpepation()
        {
            // A new client and a fresh Guid are used per call; the constructor's parameters
            // precede that id.
            InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
        }
    }
}
