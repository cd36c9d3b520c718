/*
 * Raises, subscribes or unsubscribes routed events on a DependencyObject by trying UIElement
 * first, then ContentElement. A target of any other type, or null, is ignored without error.
 */
using System;
using System.Windows;

internal static class RoutedEventBridge
{
	internal static void ForwardRoutedEvent(DependencyObject target, RoutedEventArgs args)
	{
		UIElement uIElement = target as UIElement;
		if (uIElement != null)
		{
			uIElement.RaiseEvent(args);
			// Returning here skips the ContentElement test once the UIElement call has run.
			return;
		}
		ContentElement contentElement = target as ContentElement;
		if (contentElement != null)
		{
			contentElement.RaiseEvent(args);
		}
	}

	/// <summary>
	/// The handler's delegate type must suit routedEvent, and RemoveRoutedHandler needs an equal
	/// delegate to detach it.
	/// </summary>
	internal static void AddRoutedHandler(DependencyObject target, RoutedEvent routedEvent, Delegate handler)
	{
		UIElement uIElement = target as UIElement;
		if (uIElement != null)
		{
			uIElement.AddHandler(routedEvent, handler);
			return;
		}
		ContentElement contentElement = target as ContentElement;
		if (contentElement != null)
		{
			contentElement.AddHandler(routedEvent, handler);
		}
	}

	internal static void RemoveRoutedHandler(DependencyObject target, RoutedEvent routedEvent, Delegate handler)
	{
		UIElement uIElement = target as UIElement;
		if (uIElement != null)
		{
			uIElement.RemoveHandler(routedEvent, handler);
			return;
		}
		ContentElement contentElement = target as ContentElement;
		if (contentElement != null)
		{
			contentElement.RemoveHandler(routedEvent, handler);
		}
	}
}
