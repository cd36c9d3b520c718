/*
 * Code-behind for a user control whose only behaviour is loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.Controls
{
    /// <summary>
    /// Interaction logic for EncoderArrowClockwise.xaml
    /// </summary>
    public partial class EncoderArrowClockwise : UserControl
    {
        public EncoderArrowClockwise()
        {
            // Builds the control's child elements from its markup.
            InitializeComponent();
        }
    }
}
