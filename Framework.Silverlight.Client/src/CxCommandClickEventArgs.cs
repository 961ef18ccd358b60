namespace Framework.Silverlight.Client {
    using System;

    /// <summary>
    /// Sends notification about command click in the top menu
    /// </summary>
    /* ======================================================================== */
    public class CxCommandClickEventArgs : EventArgs {
        /// <summary>
        /// The protected setter lets derived args change the id; other code can only read it.
        /// </summary>
        public string CommandId { get; protected set; }
        public CxCommandClickEventArgs(string commandId) {
            this.CommandId = commandId;
        }
    }
}
