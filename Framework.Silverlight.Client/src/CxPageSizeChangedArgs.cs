/*
 * Event arguments carrying a page size before and after a change. Both are plain integers with no
 * checks, so zero or negative sizes pass through unchanged.
 */
using System;

namespace Framework.Silverlight.Client
{
  public class CxPageSizeChangedArgs : EventArgs
  {
    private int m_oldPageSize;
    private int m_newPageSize;

    public int OldPageSize
    {
      get
      {
        return this.m_oldPageSize;
      }
      set
      {
        this.m_oldPageSize = value;
      }
    }

    public int NewPageSize
    {
      get
      {
        return this.m_newPageSize;
      }
      set
      {
        this.m_newPageSize = value;
      }
    }
  }
}
