/*
 * Raises, adds or removes WPF routed event handlers on any DependencyObject by dispatching to the
 * UIElement or ContentElement member, since both define RaiseEvent, AddHandler and RemoveHandler
 * without a shared base for them.
 */
using System;
using System.Windows;

internal static class RoutedEventHelper
{
    internal static void RaiseRoutedEvent(DependencyObject element, RoutedEventArgs args)
    {
        if (element is UIElement uiElement)
        {
            uiElement.RaiseEvent(args);
            return;
        }

        if (element is ContentElement contentElement)
        {
            contentElement.RaiseEvent(args);
        }
    }

    internal static void AddRoutedEventHandler(DependencyObject element, RoutedEvent routedEvent, Delegate handler)
    {
        // Anything other than a UIElement goes to the ContentElement check, and anything else,
        // including null, is ignored without error.
        if (!(element is UIElement uiElement))
        {
            if (element is ContentElement contentElement)
            {
                contentElement.AddHandler(routedEvent, handler);
            }

            return;
        }

        uiElement.AddHandler(routedEvent, handler);
    }

    internal static void RemoveRoutedEventHandler(DependencyObject element, RoutedEvent routedEvent, Delegate handler)
    {
        if (!(element is UIElement uiElement))
        {
            if (element is ContentElement contentElement)
            {
                contentElement.RemoveHandler(routedEvent, handler);
            }

            return;
        }

        uiElement.RemoveHandler(routedEvent, handler);
    }
}
