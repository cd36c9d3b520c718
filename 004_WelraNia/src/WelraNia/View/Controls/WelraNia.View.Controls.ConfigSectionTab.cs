/*
 * Makes a WPF user control that acts as one selectable tab among configuration sections. Sibling
 * tabs share one string-to-bool dictionary of selection flags through IsSelectedCollection. A
 * click on the grid or Return on the label calls Select. Select clears every other key, sets this
 * section's key true and raises a bubbling SelectionChanged routed event. On load the tab hooks
 * the dictionary's OnValueChanged callback, so a change to its own key raises PropertyChanged and
 * bindings refresh. IsSelectedCollection and ConfigSectionName must be set before the control
 * loads, because the load handler indexes the dictionary by the name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelraNia.Common;

namespace WelraNia.View.Controls;

public partial class ConfigSectionTab : UserControl, INotifyPropertyChanged
{
	public static readonly DependencyProperty ConfigSectionNameProperty;

	public static readonly DependencyProperty IsSelectedCollectionProperty;

	public static readonly RoutedEvent SelectionChangedRoutedEvent;

	public event PropertyChangedEventHandler PropertyChanged;

	public DictionaryEx<string, bool> IsSelectedCollection
	{
		get
		{
			return (DictionaryEx<string, bool>)GetValue(IsSelectedCollectionProperty);
		}
		set
		{
			SetValue(IsSelectedCollectionProperty, value);
		}
	}

	public string ConfigSectionName
	{
		get
		{
			return (string)GetValue(ConfigSectionNameProperty);
		}
		set
		{
			SetValue(ConfigSectionNameProperty, value);
		}
	}

	public event RoutedEventHandler SelectionChanged
	{
		add
		{
			AddHandler(SelectionChangedRoutedEvent, value);
		}
		remove
		{
			RemoveHandler(SelectionChangedRoutedEvent, value);
		}
	}

	public bool IsSelected
	{
		get
		{
			if (IsSelectedCollection != null)
			{
				// Reads this section's flag; false is returned without a lookup only when no
				// collection is bound.
				return IsSelectedCollection[ConfigSectionName];
			}
			return false;
		}
	}

	public ConfigSectionTab()
	{
		InitializeComponent();
	}

	private void OnRootLoaded(object sender, RoutedEventArgs e)
	{
		if (IsSelectedCollection[ConfigSectionName])
		{
			// Notifies bindings at once when the tab starts out selected, since no value change
			// will fire for it.
			OnPropertyChanged(Module1.rz<string>(-480337089));
		}
		DictionaryEx<string, bool> collection = IsSelectedCollection;
		// Delegate.Combine appends to the callback chain, so every tab sharing the dictionary
		// keeps its own subscription.
		collection.OnValueChanged = (Action<string>)Delegate.Combine(collection.OnValueChanged, new Action<string>(OnSelectionValueChanged));
	}

	private void Select()
	{
		// An already selected tab does nothing, so clicking it again raises no event.
		if (!IsSelected)
		{
			SetAllSelected(true);
			// The event's original source is the section name; RaiseEvent sets Source to this control.
			RoutedEventArgs args = new RoutedEventArgs(SelectionChangedRoutedEvent, ConfigSectionName);
			RaiseEvent(args);
		}
	}

	private void OnGridMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		if (sender is Grid)
		{
			Select();
		}
		// Marks the click handled even when the sender is not a grid.
		e.Handled = true;
	}

	private void OnLabelKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return && sender is Label)
		{
			Select();
			e.Handled = true;
		}
	}

	internal void SetAllSelected(bool selected = true)
	{
		// With true, all other keys are cleared first, leaving this section as the single true
		// entry; with false, only this key changes.
		if (selected)
		{
			foreach (string key in IsSelectedCollection.Keys)
			{
				if (key != ConfigSectionName)
				{
					IsSelectedCollection[key] = false;
				}
			}
		}
		IsSelectedCollection[ConfigSectionName] = selected;
	}

	protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	static ConfigSectionTab()
	{
		ConfigSectionNameProperty = DependencyProperty.Register(Module1.sb<string>(1067566082), typeof(string), typeof(ConfigSectionTab));
		IsSelectedCollectionProperty = DependencyProperty.Register(Module1.rx<string>(1201525347), typeof(DictionaryEx<string, bool>), typeof(ConfigSectionTab));
		SelectionChangedRoutedEvent = EventManager.RegisterRoutedEvent(Module1.sb<string>(-1785316212), RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(ConfigSectionTab));
	}

	private void OnSelectionValueChanged(string key)
	{
		// Changes to other sections' keys are ignored.
		if (key == ConfigSectionName)
		{
			OnPropertyChanged(Module1.rz<string>(-480337089));
		}
	}
}
