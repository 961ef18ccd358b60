/*
 * Lays out a message box body as an icon next to text. Text and ImageSource pass straight through
 * to the named elements. MessageBoxIcon stores the icon kind and loads the matching picture,
 * taking the Source of an Image held in the control's resources.
 */
namespace Framework.Silverlight.Client {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class CxMessageBoxText : UserControl {
        public CxMessageBoxText() {
            InitializeComponent();
        }

        #region Public Members

        /// <summary>
        /// Setting this directly does not update MessageBoxIcon, so the two can disagree.
        /// </summary>
        public ImageSource ImageSource {
            get {
                return m_img.Source;
            }
            set {
                m_img.Source = value;
            }
        }

        public string Text {
            get {
                return m_text.Text;
            }
            set {
                m_text.Text = value;
            }
        }

        #endregion Public Members

        #region Private Members

        /// <summary>
        /// Holds the enum's zero value until MessageBoxIcon is set. The constructor does not set an
        /// image from it.
        /// </summary>
        private NxMessageBoxIcon m_icon;

        /// <summary>
        /// None clears the image; values with no case here leave the current image unchanged.
        /// </summary>
        private void InitImageByType(NxMessageBoxIcon imgType) {
            switch (imgType) {
            case NxMessageBoxIcon.None:
                m_img.Source = null;
                break;
            case NxMessageBoxIcon.Error:
                m_img.Source = ((Image)Resources["error_icon"]).Source;
                break;
            case NxMessageBoxIcon.Information:
                m_img.Source = ((Image)Resources["info_icon"]).Source;
                break;
            case NxMessageBoxIcon.Question:
                m_img.Source = ((Image)Resources["question_icon"]).Source;
                break;
            case NxMessageBoxIcon.Warning:
                m_img.Source = ((Image)Resources["warning_icon"]).Source;
                break;
            }
        }

        #endregion Private Members

        #region Public Properties

        public NxMessageBoxIcon MessageBoxIcon {
            get {
                return m_icon;
            }
            // The image is reapplied on every set, even when the value is unchanged.
            set {
                m_icon = value;

                InitImageByType(m_icon);
            }
        }

        #endregion Public Properties
    }
}
