/*
 * Tracks which of four page tabs is selected and tells the surrounding UI when the user picks one.
 * TabState owns one Tab per page, and each Tab carries a PageKind id, a label brush and a marker
 * visibility. SelectTab turns every other Tab off before turning the chosen one on. A mouse-up, or
 * a Space or Return key-up, on a Grid whose DataContext is a Tab goes through RaiseTabSelected,
 * which updates the highlight and then bubbles the TabChanged routed event. The constructor
 * selects the status tab before InitializeComponent, so the markup loads with that tab already
 * highlighted.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WelraNia.View.Controls
{
	public partial class MainTab : UserControl, INotifyPropertyChanged
	{
		public class TabState
		{
			public class Tab : INotifyPropertyChanged
			{
				public event PropertyChangedEventHandler PropertyChanged;

				private SolidColorBrush _labelForeground;

				private Visibility _rectVisibility;

				internal PageKind TabId { get; set; }

				/// <summary>
				/// The plain setters raise no PropertyChanged. SetActive assigns both values and
				/// then notifies for both, so bound views refresh only through SetActive.
				/// </summary>
				public SolidColorBrush LabelForeground
				{
					get
					{
						return _labelForeground;
					}
					set
					{
						_labelForeground = value;
					}
				}

				public Visibility RectVisibility
				{
					get
					{
						return _rectVisibility;
					}
					set
					{
						_rectVisibility = value;
					}
				}

				/// <summary>
				/// A new Tab starts inactive, with a gray label and a hidden marker, until
				/// SelectTab activates it.
				/// </summary>
				internal Tab(PageKind tabId)
				{
					_labelForeground = new SolidColorBrush(_inactiveColor);
					_rectVisibility = Visibility.Hidden;
					TabId = tabId;
				}

				internal void SetActive(bool active)
				{
					// A fresh brush is assigned on every call rather than recolouring the existing
					// one.
					LabelForeground = new SolidColorBrush(active ? _activeColor : _inactiveColor);
					RectVisibility = active ? Visibility.Visible : Visibility.Hidden;
					// The handler is copied to a local so that a subscriber removed between the
					// null check and the call cannot cause a null invocation.
					PropertyChangedEventHandler handler = PropertyChanged;
					if (handler != null)
					{
						handler(this, new PropertyChangedEventArgs("LabelForeground"));
						handler(this, new PropertyChangedEventArgs("RectVisibility"));
					}
				}
			}

			private Tab _statusTab;

			private Tab _deviceTestTab;

			private Tab _firmwareUpdateTab;

			private Tab _configTab;

			public Tab StatusTab
			{
				get
				{
					return _statusTab;
				}
				set
				{
					_statusTab = value;
				}
			}

			public Tab DeviceTestTab
			{
				get
				{
					return _deviceTestTab;
				}
				set
				{
					_deviceTestTab = value;
				}
			}

			public Tab FirmwareUpdateTab
			{
				get
				{
					return _firmwareUpdateTab;
				}
				set
				{
					_firmwareUpdateTab = value;
				}
			}

			public Tab ConfigTab
			{
				get
				{
					return _configTab;
				}
				set
				{
					_configTab = value;
				}
			}

			/// <summary>
			/// Tabs are matched by reference. The argument must not be null, since
			/// tab.SetActive(true) would then throw. A Tab that is not one of the four leaves all
			/// four inactive and only that Tab active.
			/// </summary>
			internal void SelectTab(Tab tab)
			{
				if (StatusTab != tab)
				{
					StatusTab.SetActive(false);
				}
				if (DeviceTestTab != tab)
				{
					DeviceTestTab.SetActive(false);
				}
				if (FirmwareUpdateTab != tab)
				{
					FirmwareUpdateTab.SetActive(false);
				}
				if (ConfigTab != tab)
				{
					ConfigTab.SetActive(false);
				}
				tab.SetActive(true);
			}

			public TabState()
			{
				_statusTab = new Tab(PageKind.Status2);
				_deviceTestTab = new Tab(PageKind.DeviceTest2);
				_firmwareUpdateTab = new Tab(PageKind.FirmwareUpdate2);
				_configTab = new Tab(PageKind.Config2);
			}
		}

		public static readonly RoutedEvent TabChangedRoutedEvent;

		private static readonly Color _activeColor;

		private static readonly Color _inactiveColor;

		private TabState _tabs;

		public event PropertyChangedEventHandler PropertyChanged;

		public event RoutedEventHandler TabChanged
		{
			add
			{
				AddHandler(TabChangedRoutedEvent, value);
			}
			remove
			{
				RemoveHandler(TabChangedRoutedEvent, value);
			}
		}

		public TabState Tabs
		{
			get
			{
				return _tabs;
			}
			set
			{
				_tabs = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainTab()
		{
			// The event is registered as bubbling, so any ancestor element of this control can
			// handle TabChanged.
			TabChangedRoutedEvent = EventManager.RegisterRoutedEvent("TabChanged", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(MainTab));
			_activeColor = Color.FromArgb(255, 0, 122, 204);
			// Both colours are static, so the Tabs of every MainTab share them. The nested Tab
			// constructor reads them, which runs this static constructor first.
			_inactiveColor = Colors.Gray;
		}

		public MainTab()
		{
			_tabs = new TabState();
			Tabs.SelectTab(Tabs.StatusTab);
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RaiseTabSelected(TabState.Tab tab)
		{
			Tabs.SelectTab(tab);
			// The highlight is updated before the event is raised. The tab's TabId is passed as
			// the event's original source (RaiseEvent sets Source to this control).
			RaiseEvent(new RoutedEventArgs(TabChangedRoutedEvent, tab.TabId));
		}

		private void OnTabMouseUp(object sender, MouseButtonEventArgs e)
		{
			Grid grid = sender as Grid;
			if (grid != null)
			{
				TabState.Tab tab = grid.DataContext as TabState.Tab;
				if (tab != null)
				{
					RaiseTabSelected(tab);
				}
			}
			// The event is marked handled even when the sender is not a Grid or carries no Tab, so
			// the mouse-up stops bubbling here either way.
			e.Handled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTabKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Space || e.Key == Key.Return)
			{
				Grid grid = sender as Grid;
				if (grid != null)
				{
					TabState.Tab tab = grid.DataContext as TabState.Tab;
					if (tab != null)
					{
						RaiseTabSelected(tab);
					}
				}
			}
			// Every key-up that reaches this handler is marked handled, including keys other than
			// Space and Return.
			e.Handled = true;
		}

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// When propertyName is omitted, CallerMemberName fills in the calling member's name.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
