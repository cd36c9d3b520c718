using System;
using System.IO.MemoryMappedFiles;
using System.Threading.Tasks;
using System.Windows;
using WelraNia.Bridge;
using WelraNia.Common;
using WelraNia.Network;
using WelraNia.View;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WelraNia.Tests")]

namespace WelraNia
{
    /// <summary>
    /// The program's start: sets up the runtime folder, the settings, the main window and the
    /// bridge, and stops the bridge on exit.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Folder of the bridge executables and runtime files; the install step may move it.
        /// </summary>
        internal static string ProgramDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Suffix of the image names for the screen scale ("" at 100 %).
        /// </summary>
        internal static string DpiString { get; set; } = string.Empty;

        internal static Window MainWindowInstance { get; set; }

        /// <summary>
        /// Milliseconds the main window waits before minimizing itself at start.
        /// </summary>
        internal static int StartupDelay { get; set; } = 500;

        internal static bool IsShuttingDown { get; set; }

        /// <summary>
        /// The bridge build in use; the bridge asks for the other one through ArchChangeRequired.
        /// </summary>
        private static ArchChangeTo s_Arch = ArchChangeTo.X64;

        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (ShowFirstInstance())
            {
                Shutdown();
                return;
            }

            // Runtime files (bridge executables, libraries, plug-in) go to a writable folder, which
            // becomes the program folder and the folder of the settings file.
            var installer = new Installer();
            installer.Install();
            installer.CheckInstall();
            ProgramDirectory = Installer.InstallDir;
            Modules.Constants.Diectories.RootDirectory = Installer.InstallDir;
            Configuration.InitializeCurrent();

            var window = new MainWindow();
            MainWindowInstance = window;
            MainWindow = window;
            window.Show();

            // The window's OnLoaded answers the bridge's first ping (configurator, Init); the pages
            // subscribe to the status, device, test and firmware callbacks themselves.
            UdpCommunication.OnArchChangeRequired = async change =>
            {
                s_Arch = change.ChangeTo;
                await StartBridge();
            };
            BridgeProcess.OnBridgeProcessCrashed = StartBridge;
            await StartBridge();
            await FirmwareFetcher.Fetch();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            IsShuttingDown = true;
            Task.Run(() => BridgeProcess.Stop()).Wait();
            base.OnExit(e);
        }

        private static Task StartBridge() => s_Arch == ArchChangeTo.X86 ? BridgeProcess.StartX86() : BridgeProcess.StartX64();

        /// <summary>
        /// A running copy has written its window handle and message id into the shared memory
        /// block: that window is asked to show itself and this copy ends.
        /// </summary>
        private static bool ShowFirstInstance()
        {
            try
            {
                using (var mmf = MemoryMappedFile.OpenExisting(Strings.SharedMmf))
                using (var accessor = mmf.CreateViewAccessor(0L, 8L))
                {
                    var hwnd = new IntPtr(accessor.ReadInt32(0L));
                    int messageId = accessor.ReadInt32(4L);
                    NativeWindowMethods.PostMessage(hwnd, messageId, IntPtr.Zero, IntPtr.Zero);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
