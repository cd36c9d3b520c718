using WelraNia.Bridge.Messages.FirmwareUpdate;
using WelraNia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelraNia.Bridge.DfuDevice
{
    /// <summary>
    /// The devices in firmware-update mode that the bridge reports while probing
    /// (ToGui_FirmwareUpdate_DfuDeviceProbeResultUpdate). Same steps as DFUDeviceList's scans:
    /// read the list, queue the edits, apply them in one batch on the UI thread, then run
    /// RefreshDelegate when something changed.
    /// </summary>
    public static class DfuDeviceList
    {
        private static readonly ObservableCollectionEx<DfuDeviceItem> _list = new ObservableCollectionEx<DfuDeviceItem>();

        public static ObservableCollectionEx<DfuDeviceItem> List => _list;

        internal static Func<Task> RefreshDelegate { get; set; }

        internal static async Task StatusInput(DfuDeviceProbeResultUpdate result)
        {
            LinkedList<Action> actions = new LinkedList<Action>();
            List<DfuDeviceProbeResultUpdate.DfuDeviceRecord> records = result.Records.ToList();
            foreach (DfuDeviceItem device in List)
            {
                if (records.Any(record => device.MatchesRecord(record)))
                {
                    continue;
                }
                actions.AddLast(delegate
                {
                    List.Remove(device);
                });
            }
            foreach (DfuDeviceProbeResultUpdate.DfuDeviceRecord record in records)
            {
                DfuDeviceItem item = new DfuDeviceItem(record);
                // Items of an unknown kind are never added.
                if (!item.HasIdentifier())
                {
                    continue;
                }
                if (List.Any(existing => existing.MatchesRecord(record)))
                {
                    continue;
                }
                actions.AddLast(delegate
                {
                    List.Add(item);
                });
            }
            await Helpers.DispatcherInvoke(async delegate
            {
                foreach (Action action in actions)
                {
                    action();
                }
                if (actions.Count > 0 && RefreshDelegate != null)
                {
                    await RefreshDelegate();
                }
            });
        }
    }
}
