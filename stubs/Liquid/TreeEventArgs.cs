// Stand-in for the Liquid control library, which cannot be had here, written from the client's
// calls.
using System;

namespace Liquid
{
    public class TreeEventArgs : EventArgs
    {
        public TreeEventArgs(Node target)
        {
            Target = target;
        }

        /// <summary>
        /// The node the event is about; null when the selection was cleared.
        /// </summary>
        public Node Target { get; private set; }
    }
}
