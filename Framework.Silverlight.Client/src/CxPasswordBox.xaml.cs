using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
	public partial class CxPasswordBox : UserControl
	{
		public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(CxPasswordBox), new PropertyMetadata(OnPasswordPropertyChanged));

		/// <summary>
		/// A value set on the dependency property, by a binding too, is shown in the inner box.
		/// </summary>
		private static void OnPasswordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CxPasswordBox box = (CxPasswordBox)d;
			if (box.pbMain.Password != Convert.ToString(e.NewValue))
				box.pbMain.Password = Convert.ToString(e.NewValue);
		}


		public string DinamicPropertyName { get; set; }

		public string Password {
			get { return Convert.ToString(GetValue(PasswordProperty)); }
			set { 
				// Stores the value in the dependency property first, then pushes it into the inner
				// box; the inner box's PasswordChanged then finds the same value and writes nothing.
				SetValue(PasswordProperty, value);
				pbMain.Password = value;
			}
		}

		public CxPasswordBox()
		{
			InitializeComponent();
		}

        private void pbMain_PasswordChanged(object sender, RoutedEventArgs e)
        {
			// Copies each edit from the inner box back into the dependency property so that
			// bindings on Password see what the user typed; a value that came from the property
			// is not written back.
			if (Password != pbMain.Password)
				SetValue(PasswordProperty, pbMain.Password);
        }
	}
}
