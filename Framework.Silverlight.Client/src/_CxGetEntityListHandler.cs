/*
 * Adapts the generic web-service call handler to GetEntityListAsync: it names the method, hooks
 * the client's completion event to the shared AsyncInvokeCompleted handler, and starts the call on
 * a service client from the context.
 */
using System;
using SLServer = Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Provides method handler's for async call: <see cref="SLServer.IxAppServerClient.GetEntityListAsync"/>.
	/// </summary>
	public class _CxGetEntityListHandler : _CxCallWebserviceHandler<SLServer.IxAppServerClient,SLServer.GetEntityListCompletedEventArgs> 
	{
		public _CxGetEntityListHandler(params object[] methodParams)
			: base(methodParams)
		{
		}

		protected override string MethodName
		{
			get { return "GetEntityListAsync"; }
		}

		protected override void AddAsyncEventHandler()
		{
			this.ServiceClient.GetEntityListCompleted += new EventHandler<SLServer.GetEntityListCompletedEventArgs>(this.AsyncInvokeCompleted);
		}

		public override void BeginAsyncOpepation()
		{
			// Each start takes a client from the context and passes a new Guid with it.
			InvokeMethod(this.m_Context.GetServiceClientInstance(), Guid.NewGuid());
		}
	}
}
