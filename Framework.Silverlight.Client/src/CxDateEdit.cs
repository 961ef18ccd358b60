/*
 * Date and time editor for a model attribute, built on DatePicker. The details form and the grid
 * editing cell use the same DatePicker, bound through SelectedDate. Plain viewing falls back to
 * the base class defaults. PrepareControlForEdit supplies the starting value when a grid cell
 * enters edit mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Редактор работы с датой и временем.
	/// </summary>
	public class CxDateEdit : CxEditCreator
	{
		/// <summary>
		/// Falls back to the current date and time when the editing element is not a DatePicker.
		/// Otherwise it returns the picker's SelectedDate, which may be null.
		/// </summary>
		public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
		{
			DatePicker edit = editingElement as DatePicker;
			if (edit == null)
			{
				return DateTime.Now;
			}

			KeyEventArgs ev = editingEventArgs as KeyEventArgs;
			// Pressing F2 to start editing opens the calendar drop-down at once.
			if (ev != null && ev.Key == Key.F2)
			{
				edit.Focus();
				edit.IsDropDownOpen = true;
			}

			return edit.SelectedDate;
		}

		protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
		{
			DatePicker editor = new DatePicker();
			// A read-only attribute still gets a picker, but it is disabled rather than omitted.
			editor.IsEnabled = !attribute.AttributeMetadata.ReadOnly;
			editor.SetBinding(DatePicker.SelectedDateProperty, binding);
			return editor;
		}

		protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
		{
			return CreateDefaultViewControl(attribute, binding);
		}

		protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
		{
			return CreateDefaultGridViewControl(attribute, binding);
		}

		protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
		{
			// The grid cell editor is the same control as the details-form editor, so both obey
			// the ReadOnly flag.
			return CreateEditControl(attribute, binding);
		}

		public override FrameworkElement GetFilterControl(CxAttribute attribute, Binding binding)
		{
			// Unlike the edit controls, the filter picker ignores ReadOnly and is always enabled.
			DatePicker editor = new DatePicker();
			editor.SetBinding(DatePicker.SelectedDateProperty, binding);
			return editor;
		}
	}
}
