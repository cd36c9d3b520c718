/*
 * Wraps a DFU device found either by HID enumeration or in a DFU device list record. It looks up
 * the display name in DFUDeviceName.NamesByType and builds an identifier and firmware version from
 * the source fields. Equality and hashing rest only on DFUIdentifier. The Matches methods build a
 * temporary item from another source object and compare identifiers, so a caller can tell whether
 * a device is one it already holds. An item whose identifier was never set counts as unrecognized.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WelraNia.Bridge.DFUDevice
{
    /// <summary>
    /// 对DFU设备的不可变表示。
    /// </summary>
    public class DFUDeviceItem : INotifyPropertyChanged
    {
        /// <summary>
        /// DFU设备名称。
        /// </summary>
        public DFUDeviceName DFUName { get; }

        /// <summary>
        /// DFU设备标识符。
        /// </summary>
        public DFUDeviceIdentifier DFUIdentifier { get; }

        /// <summary>
        /// DFU固件版本。
        /// </summary>
        public FirmwareVersionInfo FirmwareVersion { get; }

        /// <summary>
        /// 从HID设备信息初始化<see cref="DFUDeviceItem"/>类的新实例。
        /// </summary>
        internal DFUDeviceItem(HidDeviceLoader.DeviceInfo DFUDevice)
        {
            // An unknown product name leaves DFUName at its default, but unlike the record
            // constructor this one still fills the identifier and firmware version, so items built
            // here pass IsRecognized.
            if (DFUDeviceName.NamesByType.TryGetValue(DFUDevice.ProductName, out var deviceName))
            {
                DFUName = deviceName;
            }
            DFUIdentifier = new DFUDeviceIdentifier(DFUDevice.ProductName, DFUDevice.VendorId, DFUDevice.ProductId);
            FirmwareVersion = new FirmwareVersionInfo(DFUDevice.FirmwareVersion);
        }

        /// <summary>
        /// 从DFU设备列表记录初始化<see cref="DFUDeviceItem"/>类的新实例。
        /// </summary>
        internal DFUDeviceItem(DfuDeviceListLoader.DeviceRecord DFUDevice)
        {
            // Here an unknown product name returns early, leaving DFUIdentifier and
            // FirmwareVersion unset, so IsRecognized returns false.
            if (!DFUDeviceName.NamesByType.TryGetValue(DFUDevice.ProductName,
                out var deviceName)) { return; }
            DFUName = deviceName;
            // The record path adds device version and serial number to the identifier, which the
            // HID path does not supply.
            DFUIdentifier = new DFUDeviceIdentifier(DFUDevice.ProductName, DFUDevice.VendorId, DFUDevice.ProductId, DFUDevice.DeviceVersion, DFUDevice.SerialNumber);
            FirmwareVersion = new FirmwareVersionInfo(DFUDevice.FirmwareVersion);
        }

        internal bool IsRecognized() => DFUIdentifier != null;

        /// <summary>
        /// Only the identifiers are compared, using Equals; name and firmware version play no part.
        /// </summary>
        internal bool MatchesDescriptor(HidDeviceLoader.DeviceInfo DFUDevice) => DFUIdentifier.Equals(new DFUDeviceItem(DFUDevice).DFUIdentifier);

        internal bool MatchesRecord(DfuDeviceListLoader.DeviceRecord DFUDevice) => DFUIdentifier.Equals(new DFUDeviceItem(DFUDevice).DFUIdentifier);

        /// <summary>
        /// 确定指定的DFU设备结构对象是否等于当前对象
        /// </summary>
        public override bool Equals(object obj)
        {
            // Two items are equal when their identifiers compare equal with ==, ignoring name and
            // firmware version.
            return obj is DFUDeviceItem other && other?.DFUIdentifier == DFUIdentifier;
        }

        /// <summary>
        /// 计算此对象内部存储的DFU设备的DFUIdentifier属性的哈希码。
        /// </summary>
        public override int GetHashCode() => DFUIdentifier?.GetHashCode() ?? 0;

        /// <summary>
        /// 在属性值更改时发生。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 引发<see cref="E:System.ComponentModel.INotifyPropertyChanged.PropertyChanged"/>事件。
        /// </summary>
        /// <param name="propertyName">调用成员的名称。</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional invoke does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
