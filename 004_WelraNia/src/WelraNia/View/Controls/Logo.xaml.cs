using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace WelraNia.View.Controls
{
    /// <summary>
    /// Interaction logic for Logo.xaml
    /// </summary>
    public partial class Logo : UserControl
    {
        #region Properties
        /// <summary>
        /// Gets or sets the Bitmap Image
        /// </summary>
        public BitmapImage LogoImage { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public Logo()
        {
            // Use the splash image
            LogoImage = AppImages.SplashImage;

            // Initialise components
            InitializeComponent();
        }
        #endregion
    }
}
