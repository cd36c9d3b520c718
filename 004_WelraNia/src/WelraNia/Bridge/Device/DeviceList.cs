/*
 * Keeps one shared, observable device list in step with the bridge's device updates, then
 * refreshes each item's firmware marks. SynchronizeAsync compares the current list with the
 * update's USB devices and entries and queues removals and additions. It applies those changes on
 * a worker task. It then calls StartupFunc when anything changed, or when auto-start is on and an
 * item is enabled.
 */
using WelraNia.Bridge.Messages;
using WelraNia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelraNia.Bridge.Device
{
    public static class DeviceList
    {
        private static readonly ObservableCollectionEx<DeviceItem> _List = new ObservableCollectionEx<DeviceItem>();
        public static ObservableCollectionEx<DeviceItem> List => _List;

        /// <summary>
        /// Callback awaited at the end of SynchronizeAsync; when null it is skipped.
        /// </summary>
        static private Func<Task> _onDeviceListUpdated;

        internal static Func<Task> StartupFunc
        {
            get { return _onDeviceListUpdated; }
            set { _onDeviceListUpdated = value; }
        }

        /// <summary>
        /// The bridge's device list (UdpCommunication): it carries the USB devices only, so no
        /// entry list comes with it. The firmware marks are refreshed after each list.
        /// </summary>
        internal static async Task DeviceInput(DeviceUpdate update)
        {
            // With an empty entry list, every item matching no USB device in this update is
            // removed, including items first added from entries.
            await SynchronizeAsync(update, new DeviceEntryList());
            await LoadFirmwareInfo();
        }

        /// <summary>
        /// Sets each listed device's new-firmware mark and changelog from the firmware list; also
        /// run when the firmware list has been fetched.
        /// </summary>
        internal static Task LoadFirmwareInfo()
        {
            // Walks a copy, so the live list is not enumerated while each item updates.
            foreach (var item in List.ToList())
                item.TryLoadFirmwareInfo();
            return Task.CompletedTask;
        }

        internal static async Task SynchronizeAsync(DeviceUpdate info_list, DeviceEntryList entry_list)
        {
            // Changes are queued so that List is not modified while it is being enumerated; they
            // run in queue order: removals, then USB additions, then entry additions.
            var cleanupActions = new LinkedList<Action>();

            foreach (var item in List)
            {
                // An item is kept if it matches any USB device or any entry.
                if (info_list.UsbDevices.Any(d => item.MatchesRawDevice(d)))
                    continue;

                if (entry_list.Entries.Any(e => item.MatchesDeviceEntry(e)))
                    continue;

                cleanupActions.AddLast(() => List.Remove(item));
            }

            foreach (var info in info_list.UsbDevices)
            {
                // Checks List as it stood before any queued change has run.
                if (List.Any(l => l.MatchesRawDevice(info)))
                    continue;

                var device = new DeviceItem(info);
                // Invalid items are dropped without being queued.
                if (device.IsValid)
                    cleanupActions.AddLast(() => List.Add(device));
            }

            foreach (var entry in entry_list.Entries)
            {
                if (List.Any(l => l.MatchesDeviceEntry(entry)))
                    continue;

                var device = new DeviceItem(entry);
                if (device.IsValid)
                    cleanupActions.AddLast(() => List.Add(device));
            }

            await Task.Run(async () =>
            {
                foreach (var action in cleanupActions)
                    action();

                // For example, with nothing queued, AutoStart on and one enabled item, StartupFunc
                // is still awaited.
                bool changed = false;
                if (AppSettings.AutoStart)
                {
                    foreach (var item in List)
                    {
                        if (item.IsEnabled)
                            changed = true;
                    }
                }

                if ((changed || cleanupActions.Count > 0) && StartupFunc != null)
                    await StartupFunc();
            });
        }
    }
}
