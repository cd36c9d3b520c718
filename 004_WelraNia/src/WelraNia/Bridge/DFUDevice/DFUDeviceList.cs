/*
 * Reconciles a collection of device items with a freshly loaded list of HID or serial devices.
 * Each refresh method first gathers pending changes: it removes existing items of its own
 * interface type that match no loaded device, and adds new items that pass a check and match no
 * existing item. It then applies all of them in one batch, inside the delegate passed to
 * PanelPageCalls.TextToken.TextSecondary. If anything changed, an optional callback is awaited.
 */
using WelraNia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelraNia.Bridge.DFUDevice
{
    // Currently unified list of connected Serial/HID devices
    public static class DFUDeviceList
    {
        private static Func<Task> _refreshDelegate;
        /// <summary>
        /// One static collection shared by both refresh paths; readonly, so only its contents
        /// change, never the reference.
        /// </summary>
        private static readonly ObservableCollectionEx<DFUDeviceItem> _list = new ObservableCollectionEx<DFUDeviceItem>();

        public static ObservableCollectionEx<DFUDeviceItem> List => _list;

        /// <summary>
        /// Only stores and returns the delegate; nothing in this class calls it.
        /// </summary>
        internal static Func<Task> RefreshDelegate
        {
            get => _refreshDelegate;
            set => _refreshDelegate = value;
        }

        internal static async Task RefreshHidDevicesAsync(HidDeviceLoader hidSource)
        {
            // Changes are queued rather than made inside the loops, so the collection is not
            // modified while it is being enumerated. Removals are queued before additions.
            LinkedList<Action> actions = new LinkedList<Action>();
            List<HidDeviceLoader.DeviceInfo> devices = Grip.Handle.Invoke(Registry.SlotTable.Slot197.Invoke(hidSource));
            foreach (DFUDeviceItem device in Fitting.Collar.Invoke())
            {
                // An item that matches any loaded device by this comparison is kept as is.
                if (devices.Any((HidDeviceLoader.DeviceInfo info) => Codes.Group45.Item12.Invoke(device, info)))
                {
                    continue;
                }
                // Only HID items are dropped here, so serial items survive a HID refresh.
                if (DfuInterface.TypeOf.Invoke(Registry.SlotTable.Slot077.Invoke(device)) == DFUInterfaceType.HID)
                {
                    actions.AddLast(delegate
                    {
                        Fitting.Collar.Invoke().Remove(device);
                    });
                }
            }
            foreach (HidDeviceLoader.DeviceInfo info in devices)
            {
                DFUDeviceItem item = (DFUDeviceItem)Registry.SlotTable.Slot198.Invoke(info);
                // Items that fail this check are never added.
                if (!Codes.Group43.Item66.Invoke(item))
                {
                    continue;
                }
                // Skips devices that already have a matching item, so repeated refreshes add no
                // duplicates.
                if (Fitting.Collar.Invoke().Any((DFUDeviceItem existing) => Codes.Group45.Item12.Invoke(existing, info)))
                {
                    continue;
                }
                actions.AddLast(delegate
                {
                    Fitting.Collar.Invoke().Add(item);
                });
            }
            await PanelPageCalls.TextToken.TextSecondary.Invoke(async delegate
            {
                foreach (Action action in actions)
                {
                    action();
                }
                // An empty batch, meaning nothing was added or removed, skips the callback
                // entirely. The callback is fetched again after the null test.
                if (actions.Count > 0)
                {
                    if (Tiller.Pulley.Invoke() != null)
                    {
                        await Tiller.Pulley.Invoke().Invoke();
                    }
                }
            });
        }

        /// <summary>
        /// Serial mirror of the HID refresh: it matches with Item13 and removes only Serial-type
        /// items, leaving HID entries alone.
        /// </summary>
        internal static async Task RefreshSerialDevicesAsync(DfuDeviceListLoader serialSource)
        {
            LinkedList<Action> actions = new LinkedList<Action>();
            List<DfuDeviceListLoader.DeviceInfo> devices = Dome.Cap.Invoke(Registry.SlotTable.Slot199.Invoke(serialSource));
            foreach (DFUDeviceItem device in Fitting.Collar.Invoke())
            {
                if (devices.Any((DfuDeviceListLoader.DeviceInfo info) => Codes.Group45.Item13.Invoke(device, info)))
                {
                    continue;
                }
                if (DfuInterface.TypeOf.Invoke(Registry.SlotTable.Slot077.Invoke(device)) == DFUInterfaceType.Serial)
                {
                    actions.AddLast(delegate
                    {
                        Fitting.Collar.Invoke().Remove(device);
                    });
                }
            }
            foreach (DfuDeviceListLoader.DeviceInfo info in devices)
            {
                DFUDeviceItem item = (DFUDeviceItem)Registry.SlotTable.Slot200.Invoke(info);
                if (!Codes.Group43.Item66.Invoke(item))
                {
                    continue;
                }
                if (Fitting.Collar.Invoke().Any((DFUDeviceItem existing) => Codes.Group45.Item13.Invoke(existing, info)))
                {
                    continue;
                }
                actions.AddLast(delegate
                {
                    Fitting.Collar.Invoke().Add(item);
                });
            }
            await PanelPageCalls.TextToken.TextSecondary.Invoke(async delegate
            {
                foreach (Action action in actions)
                {
                    action();
                }
                if (actions.Count > 0)
                {
                    if (Tiller.Pulley.Invoke() != null)
                    {
                        await Tiller.Pulley.Invoke().Invoke();
                    }
                }
            });
        }
    }
}
