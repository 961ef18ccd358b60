/*
 * Handler for GetAssemblyAsync: the call parameters come in through the constructor, and the
 * completion event is hooked to the base AsyncInvokeCompleted. BeginAsyncOpepation starts the call
 * with the service client from m_Context and a newly generated Guid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class _CxGetAssemblyHandler : _CxCallWebserviceHandler<IxAppServerClient, GetAssemblyCompletedEventArgs>
  {

    #region Constructors
    public _CxGetAssemblyHandler(params object[] methodParams)
      : base(methodParams) { }

    #endregion

    #region Attributes
    protected override string MethodName
    {
      get { return "GetAssemblyAsync"; }
    }
    #endregion

    protected override void AddAsyncEventHandler()
    {
      this.ServiceClient.GetAssemblyCompleted += new EventHandler<GetAssemblyCompletedEventArgs>(AsyncInvokeCompleted);
    }

    public override void BeginAsyncOpepation()
    {
      InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
    }

  }
}
