/*
 * Binds the generic web-service handler to CalculateExpressionsAsync, forwarding constructor
 * arguments to the base and hooking CalculateExpressionsCompleted. Each BeginAsyncOpepation call
 * invokes the method on a client instance from m_Context with a new Guid.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public class _CxCalculateExpressionsHandler : _CxCallWebserviceHandler<IxAppServerClient, CalculateExpressionsCompletedEventArgs>
	{
		public _CxCalculateExpressionsHandler(params Object[] methodParams) : base(methodParams) { }

		protected override string MethodName
		{
			get { return "CalculateExpressionsAsync"; }
		}

		protected override void AddAsyncEventHandler()
		{
			ServiceClient.CalculateExpressionsCompleted += AsyncInvokeCompleted;
		}
		public override void BeginAsyncOpepation()
		{
			InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
		} 
	}
}
