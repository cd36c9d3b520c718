using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.MemoryMappedFiles;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using WelraNia.View.Controls;

namespace WelraNia.View;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window, INotifyPropertyChanged
{
    internal const int MenuCapacity = 114514;

    readonly Dictionary<PageKind, IMenuPage> _tabMapping;

    public event PropertyChangedEventHandler? PropertyChanged;

    public Page? CurrentPage { get; private set; }

    public Page? CurrentPage_NoMenu { get; private set; }

    public Page? CurrentMenu { get; private set; }

    internal MainTab MainTab => mainTab;

    PageKind _previousTab;

    public MainWindow()
    {
        _tabMapping = new Dictionary<PageKind, IMenuPage>
        {
            {
                PageKind.Status2,
                (IMenuPage)Flags.Holder13.PairStatusPages(Flags.Holder01.NewStatusMenu(), Flags.Holder01.NewStatusContent())
            },
            {
                PageKind.DeviceTest2,
                (IMenuPage)Flags.Holder13.PairDeviceTestPages(Flags.Holder01.NewDeviceTestMenu(), Flags.Holder01.NewDeviceTestContent())
            },
            {
                PageKind.FirmwareUpdate2,
                (IMenuPage)Flags.Holder13.PairFirmwareUpdatePages(Flags.Holder01.NewFirmwareUpdateMenu(), Flags.Holder01.NewFirmwareUpdateContent())
            },
            {
                PageKind.Config2,
                (IMenuPage)Flags.Holder13.PairConfigPages(Flags.Holder01.NewConfigMenu(), Flags.Holder01.NewConfigContent())
            }
        };
        InitializeComponent();
        DataContext = this;
    }

    IntPtr StateChanged(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg == NativeWindowMethods.RegisteredMessageId)
        {
            // The hook must return at once, so the task is discarded rather than awaited.
            _ = ShowWindowAsync();
        }
        else if (msg == NativeEnums.WM_QUERYENDSESSION)
        {
            // Session end goes through the same close path as the menu item, including its guard.
            OnMenuItemClick(this, null!);
            handled = true;
        }
        else if (msg == 0x0112 && wParam.ToInt32() == MenuCapacity)
        {
            handled = true;
            var dialog = (Window)Flags.Holder01.NewAboutWindow();
            dialog.Owner = this;
            dialog.ShowDialog();
        }

        return IntPtr.Zero;
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);

        // The HwndSource exists only from OnSourceInitialized on, so the hook cannot be added
        // earlier.
        if (PresentationSource.FromVisual(this) is HwndSource source)
            source.AddHook(StateChanged);
    }

    async void OnLoaded(object sender, RoutedEventArgs e)
    {
        var handle = new WindowInteropHelper(this).Handle;
        MainWindowHandle.Attach(handle);

        // Failures here are swallowed so loading goes on, but then no other copy can find this
        // window.
        try
        {
            // The 8-byte layout is the window handle as a 32-bit value at offset 0 and the
            // registered message id at offset 4.
            SharedMemoryKeeper.Keep(MemoryMappedFile.CreateOrOpen(Strings.SharedMmf, 8L, MemoryMappedFileAccess.ReadWrite));
            if (Flags.Holder01.SharedMemory() != null)
            {
                using (var accessor = Flags.Holder01.SharedMemory().CreateViewAccessor(0L, 8L))
                {
                    var handleValue = handle.ToInt32();
                    var messageId = NativeWindowMethods.RegisteredMessageId;
                    // A filter action of 1 adds the registered message to this window's allowed
                    // list, so a copy running at lower integrity can still post it.
                    NativeWindowMethods.ChangeWindowMessageFilter((uint)messageId, 1u);
                    accessor.Write(0L, handleValue);
                    accessor.Write(4L, messageId);
                }
            }
        }
        catch
        {
            /*ignored*/
        }

        await _InvokeTask(PageKind.Status2);

        var systemMenu = NativeWindowMethods.GetSystemMenu(handle, false);
        NativeWindowMethods.InsertMenu(systemMenu, -1, NativeWindowMethods.MF_SEPARATOR, 0, string.Empty);
        NativeWindowMethods.InsertMenu(systemMenu, -1, NativeWindowMethods.MF_STRING, MenuCapacity, Strings.AboutMenu);

        Tiller.OnFirstPing += async () =>
        {
            if (!Codes.Group10.IsBridgeRestarted())
                await AutoConfigurator.Run(ConfiguratorMode.Default);

            await Sensor.RunOnUdp(async workflow => await Registry.SlotTable.InitUdp(workflow));
        };

        Tiller.OnUpdateAvailable += async () =>
        {
            var result = await MessageBoxes.ShowTitledMessage(Strings.NewVersionAvailable,
                string.Format(Strings.VersionFormat, Flags.Group78.LatestVersion(), Strings.VersionSuffix),
                MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
                await Updater.RunAsync(false);
            else
                Flags.Holder08.TraceDeclinedUpdate(0);
        };

        await Updater.RunAsync(false);

        taskbarIcon.Visibility = Visibility.Visible;
        if (Codes.Group43.StartMinimized(Flags.Holder01.Configuration()))
        {
            // The minimize runs after App.StartupDelay on a background thread and is passed
            // through UiThread.Run rather than run on that thread.
            Thread delayed = new(() =>
            {
                Thread.Sleep(App.StartupDelay);
                UiThread.Run(() => Minimize_Click(sender, e));
            });
            delayed.IsBackground = true;
            delayed.Start();
        }

        // The lambda is async void, so the thread ends at the first await that does not complete
        // synchronously.
        Thread worker = new(async () =>
        {
            Rail.Track += async (name, _, expires, detail) =>
                await MessageBoxes.ShowAsync(Strings.Both,
                    string.Concat(new[]
                    {
                        Strings.Expires, expires, Strings.ExpiresFor, name, Strings.Details, detail
                    }), MessageBoxButton.OK);

            await Flags.Holder01.Member48();
        });
        worker.IsBackground = true;
        worker.Start();
    }

    async void MainTab_OnSelectionChanged(object sender, RoutedEventArgs args)
    {
        if (Registry.SlotTable.OriginalSource(args) is not PageKind page)
            return;

        args.Handled = true;
        await _InvokeTask(page);
    }

    async Task _InvokeTask(PageKind v)
    {
        // Picking the tab already shown does nothing, so its page is not set up again.
        if (_previousTab == v)
            return;

        // Every page other than the target is cleaned up, even if it was not active, and only the
        // target is set up.
        foreach (var entry in _tabMapping)
        {
            var content = entry.Value as ITabContent;

            if (entry.Key != v)
            {
                if (content != null)
                    await content.OnHidden();
                continue;
            }

            var page = Registry.SlotTable.ContentPageOf(entry.Value) as Page;
            if (Codes.Group43.HasNoMenu(entry.Value))
            {
                CurrentPage = null;
                CurrentPage_NoMenu = null;
                CurrentMenu = page;
            }
            else
            {
                CurrentMenu = null;
                CurrentPage_NoMenu = page;
            }

            // These names are passed as strings, so they must match the bound property names.
            OnPropertyChanged(Strings.Establishing458);
            OnPropertyChanged(Strings.Mono458Connection);

            if (content == null)
                continue;

            CurrentPage = content as Page;
            OnPropertyChanged(Strings.IsActive);
            await content.OnShown();
        }

        // This is set only after every await finishes, so a second selection made during them is
        // not stopped by the check above.
        _previousTab = v;
    }

    void Exit_Click(object sender, RoutedEventArgs e)
    {
        if (Codes.Group10.IsFirmwareUpdating())
            return;

        Flags.Holder07.TraceExitCommand(Flags.Group77.MainWindow(Flags.Holder01.Current()), Strings.ExitCommand);
        Close();
    }

    void Minimize_Click(object sender, RoutedEventArgs e)
    {
        if (Codes.Group10.IsFirmwareUpdating())
            return;

        if (WindowState != WindowState.Minimized)
        {
            WindowState = WindowState.Minimized;
            // Without a tray icon the window stays minimized in the taskbar on the first call
            // instead of being hidden.
            if (taskbarIcon == null)
                return;
        }

        Visibility = Visibility.Hidden;
        Hide();
    }

    void Maximize_Click(object sender, RoutedEventArgs e)
    {
        if (Codes.Group10.IsFirmwareUpdating())
            return;

        WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
    }

    internal void OnMenuItemClick(object sender, RoutedEventArgs e)
    {
        if (Codes.Group10.IsFirmwareUpdating())
            return;

        Close();
    }

    async Task ShowWindowAsync()
    {
        await UiThread.Dispatch(BringToFront);
    }

    void BringToFront()
    {
        Show();
        WindowState = WindowState.Normal;
        Visibility = Visibility.Visible;
        // Setting Topmost and clearing it raises the window above others without keeping it pinned
        // there.
        Topmost = true;
        Topmost = false;
        Activate();
    }

    void OnClosing(object? sender, CancelEventArgs args)
    {
        // Closing is cancelled under the same condition that blocks the exit, minimize and
        // maximize handlers.
        if (Codes.Group10.IsFirmwareUpdating())
        {
            args.Cancel = true;
            return;
        }

        Flags.Group70.SetShuttingDown(true);
        Flags.Group70.SetProgramEnding(true);
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    async void TrayMenu_ShowMainWin_Click(object sender, RoutedEventArgs e)
    {
        await ShowWindowAsync();
    }
}
