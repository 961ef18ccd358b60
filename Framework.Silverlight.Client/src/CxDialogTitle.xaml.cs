/*
 * Title bar of a dialog showing caption text. TextChganged is raised only when the assigned text
 * differs from the current one. ShowCloseButton is a plain stored flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
	public partial class CxDialogTitle : Grid
	{
		public CxDialogTitle()
		{
			// Required to initialize variables
			InitializeComponent();
		}

		public String Text
		{
			get { return m_txtCaption.Text; }
			set
			{
				if (m_txtCaption.Text != value)
				{
					this.m_txtCaption.Text = value;
					if (TextChganged != null)
					{
						TextChganged(this, EventArgs.Empty);
					}
				}
			}
		}

		public event EventHandler TextChganged;

		private bool m_ShowCloseButton = false;
		public bool ShowCloseButton
		{
			get { return m_ShowCloseButton; }
			set { m_ShowCloseButton = value; }
		}



	}
}
