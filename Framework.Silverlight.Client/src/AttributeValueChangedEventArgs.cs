/*
 * Event data carrying an attribute's new value, which is set once in the constructor and is
 * read-only afterwards.
 */
using System;

namespace Framework.Silverlight.Client
{
  public class AttributeValueChangedEventArgs : EventArgs
  {
    private Object newValue;

    public AttributeValueChangedEventArgs(Object newValue)
    {
      NewValue = newValue;
    }

    public Object NewValue
    {
      get => newValue;
      private set => newValue = value;
    }
    
  }
}
