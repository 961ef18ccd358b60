using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Threading;


namespace Framework.Silverlight.Client
{ 
    /// <summary>
    /// Represents context of webservice call.
    /// The class use to invoke asynchronous operations.
    /// </summary>
    /// <typeparam name="ServiceClientType">Type of source service data.</typeparam>
    /// <typeparam name="AsyncResultData">Type of result data.</typeparam>
    public abstract class _CxCallWebserviceHandler<ServiceClientType, AsyncResultData> : IxAsyncOperationObject<AsyncResultData>
    {
        #region constants

        /// <summary>
        /// Reported through TimeoutMessage alongside Timeout.
        /// </summary>
        private const string m_TimeoutMessage = "The server has not answered during of established time.";
        #endregion constants

        #region Private Fields

        protected CxAppContext m_Context = CxAppContext.Instance;
        private readonly ManualResetEvent m_ResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Configured in milliseconds by the constructor.
        /// </summary>
        private readonly int m_Timeout = -1;
        protected Guid m_ContextId;
        private DxAsyncOperationComplete<AsyncResultData> m_AsyncOperationComplete;
        private bool m_IsCancelled;
        private readonly List<object> m_Params = new List<object>();
        private ServiceClientType m_ServiceClient;
        /// <summary>
        /// When false, the call is still tracked but does not show the waiting spinner.
        /// </summary>
        protected bool m_ShowSpinner = true;
        #endregion Private Fields

        #region Abstract method
        protected abstract string MethodName { get; }
        public abstract void BeginAsyncOpepation();
        protected abstract void AddAsyncEventHandler();
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="methodParams">Method params.</param>
        protected _CxCallWebserviceHandler(params object[] methodParams)
        {
            // Parameters are kept in call order; the context id is appended after them when the
            // method is invoked.
            m_Params.AddRange(methodParams);
            // WebServiceTimeout is in milliseconds, as for the binding in CxAppContext; a missing
            // or non-numeric value falls back to 30000 ms.
            if (!int.TryParse(CxConfig.Instance["WebServiceTimeout"], out m_Timeout))
                m_Timeout = 30000;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets service client.
        /// </summary>
        public ServiceClientType ServiceClient
        {
            get { return m_ServiceClient; }
        }

        #endregion Public Properties
        #region IxAsyncOperationObject Members

        /// <summary>
        /// Occurs when asynchronous operation is complete.
        /// </summary>
        public event DxAsyncOperationComplete<AsyncResultData> AsyncOperationComplete
        {
            add { m_AsyncOperationComplete += value; }
            remove { m_AsyncOperationComplete -= value; }
        }

        /// <summary>
        /// Allows controls communication between contained threads through signaling.
        /// </summary>
        public ManualResetEvent ManualResetEvent
        {
            get { return m_ResetEvent; }
        }

        #endregion IxAsyncOperationObject Members

        #region Public Methods

        /// <summary>
        /// Invokes asynchronous method.
        /// </summary>
        /// <param name="serviceClient"> ServiceClient.</param>
        /// <param name="contextId">id of the webservice call.</param>
        public virtual void InvokeMethod(ServiceClientType serviceClient, Guid contextId)
        {
            lock (m_Context.RunningWebserviceCalls)
            {
                // if there are no running webservice calls -> show the waiting spinner
                if ((m_Context.RunningWebserviceCalls.Count == 0) && m_ShowSpinner)
                {
                    // Dispatched because this method may run off the UI thread.
                    m_Context.UiThreadDispatcher.BeginInvoke(() =>
                    {
                        m_Context.RootWaitingControl.ShowWaitingControl();
                    });
                }
                m_Context.RunningWebserviceCalls.Add(contextId);
            }
            // subscribe for cancel click event
            m_Context.RootWaitingControl.CancelWaiting += RootWaitingControl_CancelWaiting;
            m_ContextId = contextId;
            m_ServiceClient = serviceClient;
            // find method
            Type t = serviceClient.GetType();
            // Subscribes to the completed event before invoking so the completion cannot be
            // missed.
            AddAsyncEventHandler();
            List<Type> prmTypes = new List<Type>();
            foreach (object currParam in m_Params)
            {
                // A null parameter throws here, since its type cannot be read.
                prmTypes.Add(currParam.GetType());
            }
            // The trailing object matches the user-state parameter that carries the context id.
            prmTypes.Add(typeof(object));
            MethodInfo mi = t.GetMethod(MethodName, prmTypes.ToArray());
            if (mi == null)
            {
                throw new ExApplicationException(
                    "Method with name '{0}' does not exist in class '{1}'.",
                    MethodName, serviceClient.GetType().Name);
            }
            // add _ContextId param to the end
            m_Params.Add(m_ContextId);
            // invoke method
            mi.Invoke(serviceClient, m_Params.ToArray());
        }

        #endregion

        /// <summary>
        /// Cancel from the spinner marks this call cancelled so a late completion is ignored, then
        /// closes the client.
        /// </summary>
        private void RootWaitingControl_CancelWaiting(object sender, EventArgs e)
        {
            lock (this)
            {
                m_IsCancelled = true;

                // detach from events
                Detach(m_ContextId);
            }
        }

        private void CancelWaiting(object sender, EventArgs e)
        {
            lock (this)
            {
                m_IsCancelled = true;

                // detach from events
                m_Context.UiThreadDispatcher.BeginInvoke(new DetachDelegate(Detach), new Object[] { m_ContextId });
            }
        }

        #region Protected Methods

        /// <summary>
        /// This method will be called automatically when asynchronous processes is completed.
        /// </summary>
        protected virtual void AsyncInvokeCompleted(object sender, AsyncResultData e)
        {
            // if _IsCancelled an exception has occurred from the communications stack or was handled this should
            // only happen if the user hits the Cancel-button on the waiting spinner
            if (!m_IsCancelled)
            {
                try
                {
                    // Result is read by reflection because the generated event-argument types
                    // share no common base with it.
                    PropertyInfo resInf = e.GetType().GetProperty("Result");
                    // if property exists => check it
                    if (resInf != null)
                    {
                        Object res = resInf.GetValue(e, null);
                        if (res != null)
                        {
                            PropertyInfo errInf = res.GetType().GetProperty("Error");
                            // Assumes every Result type has an Error property of type
                            // CxExceptionDetails; otherwise this throws.
                            Framework.Silverlight.Client.AppServer.CxExceptionDetails err =
                                (Framework.Silverlight.Client.AppServer.CxExceptionDetails)errInf.GetValue(res, null);
                            if (err != null)
                            {
                                // Set before throwing so any later completion for this call is
                                // ignored.
                                m_IsCancelled = true;
                                throw new ExWebServiceException(err.Message)
                                {
                                    ErrorContainer = err
                                };
                            }
                            PropertyInfo appValuesInf = res.GetType().GetProperty("ApplicationValues");
                            Dictionary<string, object> appValues = new Dictionary<string, object>();
                            if (appValuesInf != null)
                            {
                                // A Result without ApplicationValues saves an empty dictionary
                                // instead.
                                appValues = (Dictionary<string, object>)appValuesInf.GetValue(res, null);
                            }
                            m_Context.SaveAppValues(appValues);

                            if (m_AsyncOperationComplete != null)
                            {
                                m_AsyncOperationComplete(this, new AsyncOperationCompleteEventArgs<AsyncResultData>(e));
                            }
                            lock (m_Context.UiThreadDispatcher)
                            {
                                // Detach runs on the UI thread because it touches the spinner
                                // control.
                                m_Context.UiThreadDispatcher.BeginInvoke(new DetachDelegate(Detach), new object[] {m_ContextId});
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    lock (m_Context.UiThreadDispatcher)
                    {
                        m_Context.UiThreadDispatcher.BeginInvoke(new DetachDelegate(Detach), new object[] {m_ContextId});
                    }
                    throw;
                }
            }
        }
        #endregion

        #region IxAsyncOperationObject Members

        /// <summary>
        /// Cancels without waiting for completion; Detach is queued to the UI thread.
        /// </summary>
        public virtual void CancelAsyncOpepation()
        {
            m_IsCancelled = true;
            m_Context.UiThreadDispatcher.BeginInvoke(new DetachDelegate(Detach), new Object[] { m_ContextId });
        }

        public virtual int Timeout
        {
            get { return m_Timeout; }
        }

        public virtual string TimeoutMessage
        {
            get { return m_TimeoutMessage; }
        }

        public virtual object GetAsyncOpepationProgress()
        {
            return null;
        }

        #endregion

        #region Protected Methods

        #region Detach

        /// <summary>
        /// Detach from events.
        /// </summary>
        /// <param name="marker">Context id.</param>
        protected virtual void  Detach(Guid marker)
        {
            // Closes the client by reflection because ServiceClientType has no constraint exposing
            // CloseAsync.
            ServiceClient.GetType().GetMethod("CloseAsync", new Type[] { }).Invoke(ServiceClient, null);
            lock (m_Context.RunningWebserviceCalls)
            {
                // Removing the id and checking the count under one lock keeps the spinner visible
                // until the last running call ends.
                m_Context.RunningWebserviceCalls.Remove(marker);
                // unsubscribe from the cancel spinner event to avoid memory leak
                m_Context.RootWaitingControl.CancelWaiting -= RootWaitingControl_CancelWaiting;
                // hide spinner if all webcalls are finished
                if ((m_Context.RunningWebserviceCalls.Count == 0) )
                {
                    // hide spinner
                    m_Context.RootWaitingControl.HideWaitingControl();
                }
            }
        }

        /// <summary>
        /// Detach from events delegate.
        /// </summary>
        /// <param name="contextId"></param>
        private delegate void DetachDelegate(Guid contextId);

        #endregion

        #endregion
    }
}
