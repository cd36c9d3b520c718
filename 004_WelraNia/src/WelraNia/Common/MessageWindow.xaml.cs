/*
 * Shows a message window laid over the application's main window. The message is rendered either
 * as plain text or, when it holds `<text>` or `<link>` pairs, as inlines built from the tagged
 * segments. The constructor does all the setup in order: it stores the arguments, sizes against
 * the owner, builds the message content, then picks the visible button areas from the
 * MessageBoxButton value. The click handler turns the pressed button into DialogResult and closes,
 * and the Loaded handler brings the window to the front.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace WelraNia.Common
{
    /// <summary>
    /// MessageWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MessageWindow
    {
        private const string MarkupMarker = "<text>";
        private const string LinkTag = "link";
        private const string BoldTag = "bold";
        private const string TextTag = "text";
        private const string Separator = " ";

        private String _Caption;
        private String _Message;
        private MessageBoxButton Buttons;

        public MessageWindow(String caption, String message, MessageBoxButton buttons)
        {
            InitializeComponent();

            _Message = message;
            _Caption = caption;
            Buttons = buttons;

            TitleText.Text = _Caption;

            // Owner is null when the application has no main window, and then all the sizing below
            // is skipped.
            Owner = Application.Current.MainWindow;
            if (Owner != null)
            {
                Width = Owner.ActualWidth;
                Height = Owner.ActualHeight;
                // The window spans the owner's bounds while the content grid is capped smaller.
                // For example, a 720-high owner gives a grid cap of 600 and, below, a scroller cap
                // of 504, leaving 96 units for the rest of the grid.
                LayoutGrid.MaxHeight = Owner.ActualHeight / 1.2;
                LayoutGrid.MaxWidth = Owner.ActualWidth / 1.5;
                Left = Owner.Left;
                Top = Owner.Top;

                MessageScroller.MaxHeight = LayoutGrid.MaxHeight - 96;
            }

            // Only a `<text>` or `<link>` opening tag selects the markup path, so a message
            // holding only bold pairs is shown verbatim, tags included.
            if (_Message.Contains(MarkupMarker) || _Message.Contains("<" + LinkTag + ">"))
            {
                // Group 1 is the tag name and group 2 is the body up to the first matching closing
                // tag. A nested pair stays literal inside its parent's body, and text outside
                // every pair is not shown.
                var regex = new Regex(@"<(\w+)>(.*?)</\1>");
                MatchCollection mc = regex.Matches(_Message);

                MessageTextBlock.Inlines.Clear();
                for (int i = 0; i < mc.Count; i++)
                {
                    Match m = mc[i];
                    String tag = m.Groups[1].Value;
                    String href = m.Groups[2].Value;
                    String text = href;

                    if (String.Equals(tag, LinkTag, StringComparison.Ordinal))
                    {
                        if (!String.IsNullOrEmpty(href))
                        {
                            if (text.StartsWith("http://"))
                            {
                                text = text.Substring(7);
                            }

                            Hyperlink hyperlink = new Hyperlink();
                            hyperlink.NavigateUri = new Uri(href);
                            hyperlink.Inlines.Add(text);
                            // The href is passed to Process.Start, and marking the event handled
                            // stops any further handling of the navigation.
                            hyperlink.RequestNavigate += (b, d) =>
                                                         {
                                                             System.Diagnostics.Process.Start(href);
                                                             d.Handled = true;
                                                         };
                            MessageTextBlock.Inlines.Add(hyperlink);
                        }
                    }
                    else if (String.Equals(tag, BoldTag, StringComparison.Ordinal))
                    {
                        Run run = new Run(href);
                        run.FontWeight = FontWeights.Bold;
                        MessageTextBlock.Inlines.Add(run);
                    }
                    else if (String.Equals(tag, TextTag, StringComparison.Ordinal))
                    {
                        MessageTextBlock.Inlines.Add(href);
                    }

                    // A single space goes between consecutive matches, even after an unrecognised
                    // tag or an empty link that added nothing. For example,
                    // "<bold>A</bold><text>B</text>" yields a bold A, a space, then B.
                    if (i < mc.Count - 1)
                    {
                        MessageTextBlock.Inlines.Add(Separator);
                    }
                }
            }
            else
            {
                MessageTextBlock.Text = _Message;
            }

            // OK hides the whole footer, and YesNo hides the details area and reveals Yes; any
            // other value leaves these elements as the XAML sets them.
            if (Buttons == MessageBoxButton.OK)
            {
                FooterGrid.Visibility = Visibility.Collapsed;
            }

            if (Buttons == MessageBoxButton.YesNo)
            {
                DetailsGrid.Visibility = Visibility.Collapsed;
                YesButton.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Shared by all four buttons; Yes answers as OK does; Cancel sets no result here before Close.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button == NoButton)
            {
                DialogResult = false;
            }

            if (button == OkButton || button == YesButton)
            {
                DialogResult = true;
            }

            Close();
        }

        private void MessageWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Turning Topmost on and straight off raises the window above others once without
            // leaving it pinned on top.
            Topmost = true;
            Topmost = false;
        }
    }
}
