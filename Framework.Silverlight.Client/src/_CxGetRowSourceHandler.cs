/*
 * Binds the generic web-service handler to GetRowSourceAsync, forwarding constructor arguments to
 * the base and hooking GetRowSourceCompleted. Each BeginAsyncOpepation call invokes it on a client
 * from m_Context with a new Guid.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public class _CxGetRowSourceHandler : _CxCallWebserviceHandler<IxAppServerClient, GetRowSourceCompletedEventArgs>
	{
		public _CxGetRowSourceHandler(params Object[] methodParams) : base(methodParams) { }

		protected override string MethodName
		{
			get { return "GetRowSourceAsync"; }
		}

		protected override void AddAsyncEventHandler()
		{
			ServiceClient.GetRowSourceCompleted += AsyncInvokeCompleted;
		}

		public override void BeginAsyncOpepation()
		{
			InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
		} 
	}
}
