/*
 * Code-behind for a user control that does nothing beyond loading its markup at construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.Controls
{
    /// <summary>
    /// Interaction logic for EncoderArrowCounterClockwise.xaml
    /// </summary>
    public partial class EncoderArrowCounterClockwise : UserControl
    {
        public EncoderArrowCounterClockwise()
        {
            // Creates the elements declared in the markup.
            InitializeComponent();
        }
    }
}
