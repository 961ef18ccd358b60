/*
 * Runs one asynchronous web service call through reflection and routes its result back to a
 * callback. InvokeMethod adds the call's id to the shared RunningWebserviceCalls set, showing the
 * spinner for the first one, and subscribes to the spinner's cancel event. It then lets the
 * subclass hook the client's completed event and invokes the method named MethodName with the
 * given parameters plus the id. AsyncInvokeCompleted reads Result by reflection, turns a server
 * error into an ExWebServiceException, saves ApplicationValues, calls the result handler and then
 * detaches. Detach closes the client, unregisters the id and hides the spinner once no calls
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Represents a context of the webservice call.
    /// </summary>
    /// <typeparam name="ServiceClientType">Type of source service data.</typeparam>
    /// <typeparam name="ResultDataType">Type of result data.</typeparam>
    public abstract class CxCallWebserviceHandler<ServiceClientType, AsyncArgsType, ResultDataType>
    {
        #region Fields

        /// <summary>
        /// Shared singleton: its RunningWebserviceCalls collection is read and changed by every
        /// running handler, which is why it is also used as the lock object.
        /// </summary>
        private readonly CxAppContext m_Context = CxAppContext.Instance;
        private readonly ManualResetEvent m_ResetEvent = new ManualResetEvent(false);
    

        /// <summary>
        /// Assigned in InvokeMethod before AddAsyncEventHandler runs, so subclasses can subscribe
        /// on it there.
        /// </summary>
        private ServiceClientType _ServiceClient;
 

        /// <summary>
        /// Marker of this call in RunningWebserviceCalls; it is also passed to the result handler
        /// and appended as the last argument of the invoked method.
        /// </summary>
        private Guid m_ContextId;
        /// <summary>
        /// Cleared by Detach, so the callback is not referenced after the call ends.
        /// </summary>
        private AsyncResultHandler<ResultDataType> m_ResultHandler;
        /// <summary>
        /// Set by a spinner cancel or by a server error; once true, later completions are ignored.
        /// </summary>
        private bool m_IsCancelled;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="resultHandler">Handler to process result of the webservice call.</param>
        protected CxCallWebserviceHandler(AsyncResultHandler<ResultDataType> resultHandler)
        {
            m_ResultHandler = resultHandler;
        }

        #endregion

        #region Public Properties

        protected ServiceClientType ServiceClient
        {
            get { return _ServiceClient; }
            private set { _ServiceClient = value; }
        }
        
 
        
        public ManualResetEvent ManualResetEvent
        {
            get { return m_ResetEvent; }
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// Name of the client's async method looked up by reflection, e.g. "GetAssemblyAsync".
        /// </summary>
        protected abstract string MethodName { get; }

        /// <summary>
        /// Subclasses subscribe AsyncInvokeCompleted to the client's completed event here; called
        /// after ServiceClient is set.
        /// </summary>
        protected abstract void AddAsyncEventHandler();

        #endregion

        #region Protected Methods
        /// <summary>
        /// This method will be called automatically when asynchronous processes is completed.
        /// </summary>
        protected virtual void AsyncInvokeCompleted(Object sender, AsyncArgsType e)
        {
            // A cancelled call has already been detached by the cancel handler, so nothing more
            // runs here.
            if (!m_IsCancelled)
            {
                try
                {
                    // AsyncArgsType has no constraint, so Result is found by reflection; if it is
                    // missing, neither the handler nor Detach runs.
                    PropertyInfo resInf = e.GetType().GetProperty("Result");
                    // if property exists => check it
                    if (resInf != null)
                    {
                        var res = resInf.GetValue(e, null);
                        if (res != null)
                        {
                            PropertyInfo errInf = res.GetType().GetProperty("Error");
                            if (errInf != null)
                            {
                                var err = errInf.GetValue(res, null);
                                var errorDetails = err as Framework.Silverlight.Client.AppServer.CxExceptionDetails;
                                if (errorDetails != null)
                                {
                                    // Flag is set before throwing so any later completion for this
                                    // handler is skipped; the catch below detaches.
                                    m_IsCancelled = true;
                                    throw new ExWebServiceException(errorDetails.Message)
                                    {
                                        ErrorContainer = errorDetails
                                    };
                                }
                            }
                            PropertyInfo appValuesInf = res.GetType().GetProperty("ApplicationValues");
                            Dictionary<string, object> appValues;
                            if (appValuesInf != null)
                            {
                                // ApplicationValues must be a Dictionary<string, object>, or the
                                // cast throws and the call is detached through the catch.
                                appValues = (Dictionary<string, object>)appValuesInf.GetValue(res, null);

                                m_Context.SaveAppValues(appValues);
                            }
                        }

                        // Reads Result again and casts it to ResultDataType, so that type must
                        // match the generated Result type. A null Result reaches the handler too.
                        ResultDataType resultData = (ResultDataType)e.GetType().GetProperty("Result").GetValue(e, null);
                        // Handler runs before Detach, because Detach sets m_ResultHandler to null.
                        m_ResultHandler(resultData, m_ContextId);
                        Detach(m_ContextId);
                    }
                }
                catch (Exception)
                {
                    // Any failure, including one from the result handler, still unregisters the
                    // call before the exception reaches the completed-event raiser.
                    Detach(m_ContextId);
                    throw;
                }
            }
        }

        #endregion

        #region Public Methods

        public void InvokeMethod(ServiceClientType serviceClient, Guid contextId)
        {
            // With no parameters the lookup is MethodName(object), the slot that receives the
            // context id.
            InvokeMethod(serviceClient, new List<object>(0), contextId);
        }

        public virtual void InvokeMethod(ServiceClientType serviceClient, List<object> prms, Guid contextId)
        {
            // Locked because other handlers add to and remove from the same collection.
            lock (m_Context.RunningWebserviceCalls)
            {
                // Only the first running call shows the spinner: with 0 entries it is shown, with
                // 1 or more it is already visible.
                if (m_Context.RunningWebserviceCalls.Count == 0)
                {
                    // show waiting spinner
                    m_Context.RootWaitingControl.ShowWaitingControl();
                }
                m_Context.RunningWebserviceCalls.Add(contextId);
            }
            // subscribe for cancel spinner click  
            m_Context.RootWaitingControl.CancelWaiting += RootWaitingControl_CancelWaiting;
            m_ContextId = contextId;
            ServiceClient = serviceClient;
            // The static type parameter is searched, not the client's runtime type, so the method
            // must be declared on ServiceClientType itself.
            Type t = typeof(ServiceClientType);
            AddAsyncEventHandler();
            List<Type> prmTypes = new List<Type>();
            foreach (object currParam in prms)
            {
                // Overloads are chosen by runtime types, e.g. prms {"abc", 5} yields (string, int,
                // object); a null entry throws here.
                prmTypes.Add (currParam.GetType());
            }
            prmTypes.Add(typeof(object));
            MethodInfo mi = t.GetMethod(MethodName, prmTypes.ToArray());
            if (mi == null)
            {
                // Thrown when no overload matches those exact parameter types.
                throw new ExApplicationException(
                    "Method with name '{0}' does not exist in class '{1}'.",
                    MethodName, typeof(ServiceClientType).Name);
            }
            // add contextId param to the end
            prms.Add(contextId);
            // The caller's prms list now ends with contextId, which the service passes back as
            // user state.
            mi.Invoke(ServiceClient, prms.ToArray());
        }
         
        #endregion

        /// <summary>
        /// The spinner is shared, so one cancel click reaches every handler subscribed at that
        /// moment.
        /// </summary>
        private void RootWaitingControl_CancelWaiting(object sender, EventArgs e)
        {
            lock (this)
            {
                m_IsCancelled = true;

                Detach(m_ContextId);
            }
        }

        #region Protected methods

        /// <summary>
        /// Detach from events.
        /// </summary>
        /// <param name="marker">Context id.</param>
        protected virtual void Detach(Guid marker)
        {
            // CloseAsync is looked up by reflection as a parameterless method and called on each
            // detach.
            ServiceClient.GetType().GetMethod("CloseAsync", new Type[] {}).Invoke(ServiceClient, null);

            lock (m_Context.RunningWebserviceCalls)
            {
                m_Context.RunningWebserviceCalls.Remove(marker);
                // unsubscribe from the cancel spinner event to avoid memory leak
                m_Context.RootWaitingControl.CancelWaiting -= RootWaitingControl_CancelWaiting;
                // hide spinner if all webservice calls are finished
                if ((m_Context.RunningWebserviceCalls.Count == 0))
                {
                    m_Context.RootWaitingControl.HideWaitingControl();
                }
            }
            m_ResultHandler = null;
        }
        #endregion
    }
}
