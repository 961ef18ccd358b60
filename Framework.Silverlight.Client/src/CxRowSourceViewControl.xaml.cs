/*
 * Shows the caption and optional image of the row source item whose value matches the text in
 * internalTextBox. Text changes and the Loaded event both go through SelectRsItemByValue, and
 * empty text only clears the display. GrigMode chooses which text block is visible: rsGridText in
 * grid mode, rsText otherwise. Attribute must be set before any non-empty text arrives, because
 * the lookup reads its RowSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Media.Imaging;

namespace Framework.Silverlight.Client
{
	public partial class CxRowSourceViewControl : UserControl
	{
		private CxAttribute m_Attribute;
		private bool m_GrigMode;
		public CxRowSourceViewControl()
		{
			InitializeComponent();
		}


		#region Private functions

		private void SelectRsItemByValue(object selectedValue)
		{
			// The previous text and image go first, so a value that matches no item shows none.
			rsText.Text = "";
			rsGridText.Text = "";
			rsImage.Source = null;
			// Values are compared by their string forms, so an int 5 matches an item value of "5".
			// A null on either side never matches. Only a match that has an image ends the loop,
			// so a later match without an image can overwrite the text.
			foreach (CxClientRowSourceItem item in m_Attribute.RowSource.RowSourceData)
			{
				if (item.Value != null && selectedValue != null)
				{
					string rsValue = item.Value.ToString();
					string selectedString = selectedValue.ToString();
					if (rsValue == selectedString)
					{
						rsText.Text = item.Text;
						rsGridText.Text = item.Text;
						rsImage.Source = null;
						if (!string.IsNullOrEmpty(item.ImageId))
						{
							// Image ids are upper-cased before the lookup, and an id missing from
							// the metadata throws.
							string imageId = item.ImageId.ToUpper();
							CxClientImageMetadata imageMetadata;
							if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(imageId, out imageMetadata))
								throw new ExApplicationException(string.Format("Image <{0}> was not present in the images metadata", imageId));

							IxImageProvider provider = (IxImageProvider)CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);
							rsImage.Source = new BitmapImage(new Uri(provider[imageMetadata.ImageIndex], UriKind.Relative));
							rsImage.Visibility = Visibility.Visible;
							// Both text blocks are indented when an image is shown.
							rsGridText.Margin = new Thickness(10, 0, 5, 0);
							rsText.Padding = new Thickness(23, 2, 4, 2);
							return;
						}
					}
				}
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the attribute.
		/// </summary>
		public CxAttribute Attribute
		{
			get { return m_Attribute; }
			set { m_Attribute = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [grig mode].
		/// </summary>
		/// <value><c>true</c> if [grig mode]; otherwise, <c>false</c>.</value>
		public bool GrigMode
		{
			get { return m_GrigMode; }
			// Switching the mode changes the visible text block at once.
			set { m_GrigMode = value;
			if(value)
			{
				rsText.Visibility = Visibility.Collapsed;
				rsGridText.Visibility = Visibility.Visible;

			}
			else
			{
				rsText.Visibility = Visibility.Visible;
				rsGridText.Visibility = Visibility.Collapsed;
			}
			}
		}
		#endregion

		#region Event handlers

		private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(internalTextBox.Text))
			{
				rsText.Text = "";
				rsGridText.Text = "";
				rsImage.Source = null;
			}
			else
			{
				// On load the raw string is matched, so "007" would not match an item valued 7.
				SelectRsItemByValue(internalTextBox.Text);
			}
		}

		private void internalTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (string.IsNullOrEmpty(internalTextBox.Text))
			{
				rsText.Text = "";
				rsGridText.Text = "";
				rsImage.Source = null;
			}
			else
			{
				int numericValue;
				// Numeric text is parsed first, so "007" becomes 7 and matches an item whose value
				// prints as "7".
				if (int.TryParse(internalTextBox.Text, out numericValue))
				{
					SelectRsItemByValue(numericValue);
				}
				else
				{
					SelectRsItemByValue(internalTextBox.Text);
				}
			}
		}

		#endregion

	}
}
