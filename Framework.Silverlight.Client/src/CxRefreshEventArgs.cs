/*
 * Event arguments carrying the sort descriptions for a refresh. The field stays null until a
 * caller sets it.
 */
using System;
using System.ComponentModel;

namespace Framework.Silverlight.Client
{
  public class CxRefreshEventArgs : EventArgs
  {
    public SortDescriptionCollection SortDescriptions;
  }
}
