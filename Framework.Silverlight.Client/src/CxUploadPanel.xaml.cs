/*
 * Upload progress panel. Each property reads and writes one inner control directly (percent text,
 * progress bar, byte count, speed), so the panel keeps no state of its own.
 */
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
	public partial class CxUploadPanel : UserControl
	{
		public CxUploadPanel()
		{
			InitializeComponent();
		}

		#region Properties

		/// <summary>
		/// Процент загрузки.
		/// </summary>
		public string PersentText
		{
			get
			{
				return txtPercent.Text;
			}
			set
			{
				this.txtPercent.Text = value;
			}
		}

		/// <summary>
		/// Значение прогрессбара.
		/// </summary>
		public double PersentValue
		{
			get
			{
				return pbBar.Value;
			}
			set
			{
				// Values outside the bar's Minimum and Maximum are clamped by the ProgressBar.
				pbBar.Value = value;
			}
		}

		/// <summary>
		/// Объем загруженных данных.
		/// </summary>
		public string UploadedBytesText
		{
			get
			{
				return this.txtBytes.Text;
			}
			set
			{
				this.txtBytes.Text = value;
			}
		}

		/// <summary>
		/// Скорость загрузки.
		/// </summary>
		public string UpoadSpeedText
		{
			get
			{
				return this.txtSpeed.Text;
			}
			set
			{
				this.txtSpeed.Text = value;
			}
		}

		#endregion
	}
}
