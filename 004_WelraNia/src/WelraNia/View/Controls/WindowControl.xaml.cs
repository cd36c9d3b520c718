/*
 * Supplies minimize, maximize and close buttons that do not touch any window themselves. Each
 * click handler instead raises a matching bubbling routed event, which travels up the element tree
 * to whatever ancestor handles it. Each of the three events is registered once in a static field
 * and exposed through a CLR event wrapper that attaches handlers in the routed-event system.
 */
namespace WelraNia.View.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WindowControl.xaml
    /// </summary>
    public partial class WindowControl : UserControl
    {
        /// <summary>
        /// Bubble routing makes the event rise from this control through its ancestors, so a host
        /// can handle it without a direct reference to the control.
        /// </summary>
        public static readonly RoutedEvent MinimizeTriggeredRoutedEvent = EventManager.RegisterRoutedEvent(nameof(MinimizeTriggered), RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(WindowControl));

        /// <summary>
        /// Handlers go through AddHandler rather than a delegate field, so code and XAML
        /// subscribers share the one routed event.
        /// </summary>
        public event RoutedEventHandler MinimizeTriggered
        {
            add => AddHandler(MinimizeTriggeredRoutedEvent, value);
            remove => RemoveHandler(MinimizeTriggeredRoutedEvent, value);
        }

        public static readonly RoutedEvent MaximizeTriggeredRoutedEvent = EventManager.RegisterRoutedEvent(nameof(MaximizeTriggered), RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(WindowControl));

        public event RoutedEventHandler MaximizeTriggered
        {
            add => AddHandler(MaximizeTriggeredRoutedEvent, value);
            remove => RemoveHandler(MaximizeTriggeredRoutedEvent, value);
        }
        
        public static readonly RoutedEvent CloseTriggeredRoutedEvent = EventManager.RegisterRoutedEvent(nameof(CloseTriggered), RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(WindowControl));

        public event RoutedEventHandler CloseTriggered
        {
            add => AddHandler(CloseTriggeredRoutedEvent, value);
            remove => RemoveHandler(CloseTriggeredRoutedEvent, value);
        }

        public WindowControl()
        {
            this.InitializeComponent();
        }

        private void WindowMinimizeButton_OnClick(object sender, RoutedEventArgs e)
        {
            // RaiseEvent sets this control as the event source before routing begins.
            RaiseEvent(new RoutedEventArgs(MinimizeTriggeredRoutedEvent));
        }

        private void WindowMaximizeButton_OnClick(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(MaximizeTriggeredRoutedEvent));
        }

        private void WindowCloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CloseTriggeredRoutedEvent));
        }
    }
}
