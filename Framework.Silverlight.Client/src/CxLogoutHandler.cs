using System;
using System.Windows;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Обработчик логаута из приложения.
	/// </summary>
	/// <remarks>
	/// Работает по модели - инициализировал запрос, 
	/// получил результат, выволнил действие установл. в AsyncResultHandler.
	/// </remarks>
	public class CxLogoutHandler :
		CxCallWebserviceHandler<IxAppServerClient, LogoutCompletedEventArgs, CxModel>
	{
		/// <summary>
		/// Создает обработчкик.
		/// </summary>
		public CxLogoutHandler(AsyncResultHandler<CxModel> resultHandler)
			: base(resultHandler)
		{}

		#region Overrides

		/// <summary>
		/// Name of the proxy's async logout method.
		/// </summary>
		protected override string MethodName
		{
			get
			{
				return "LogoutAsync";
			}
		}

		protected override void AddAsyncEventHandler()
		{
			ServiceClient.LogoutCompleted += new EventHandler<LogoutCompletedEventArgs>(AsyncInvokeCompleted);
		}

		/// <summary>
		/// Removes the handler that AddAsyncEventHandler attached before the base detach runs, so a
		/// reused client does not deliver a stale completion here.
		/// </summary>
		protected override void Detach(Guid marker)
		{
			ServiceClient.LogoutCompleted -= new EventHandler<LogoutCompletedEventArgs>(AsyncInvokeCompleted);
			base.Detach(marker);
		}

		#endregion
	}
}
