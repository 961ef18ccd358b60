/*
 * Event data holding the new and previous page index of a paging change.
 */
using System;

namespace Framework.Silverlight.Client
{
    public class CxPageIndexChangedArgs : EventArgs
    {
        public int CurrentPage { get; set; }
        public int OldPage { get; set; }
    }
}
