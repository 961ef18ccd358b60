// Stand-in for the Liquid control library, which cannot be had here, written from the client's
// calls.
using System;

namespace Liquid
{
    public class LiquidEventArgs : EventArgs
    {
        public LiquidEventArgs(object tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// The Tag of the menu item that was chosen.
        /// </summary>
        public object Tag { get; private set; }
    }
}
