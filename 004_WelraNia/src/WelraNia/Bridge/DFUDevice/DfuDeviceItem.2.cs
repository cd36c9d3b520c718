/*
 * Wraps a probe record as a bindable device item. The constructor looks up the record's display
 * name in DfuDeviceName.KnownNames. If the name is unknown, it returns early and leaves the name,
 * identifier and version null, which HasIdentifier reports. Equality and hashing are delegated to
 * the identifier, so items match by device type and USB path. OnPropertyChanged raises
 * PropertyChanged for the calling member.
 */
using System;
using WelraNia.Bridge.Messages.FirmwareUpdate;

namespace WelraNia.Bridge.DfuDevice
{
    public class DfuDeviceItem : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private readonly DfuDeviceName _dfuName;
        
        public DfuDeviceName DfuName
        {
            get { return _dfuName; }
        }
        private readonly DfuDeviceIdentifier _dfuIdentifier;
        
        public DfuDeviceIdentifier DfuIdentifier
        {
            get { return _dfuIdentifier; }
        }
        private readonly FirmwareVersionInfo _firmwareVersion;
        
        public FirmwareVersionInfo FirmwareVersion
        {
            get { return _firmwareVersion; }
        }
        
        internal DfuDeviceItem(DfuDeviceProbeResultUpdate.DfuDeviceRecord record)
        {
            // The lookup key is the null-trimmed display name, so it must match a known name
            // exactly.
            if(!DfuDeviceName.KnownNames.TryGetValue(record.DisplayName, out var name))
                return;

            _dfuName = name;
            _dfuIdentifier = new DfuDeviceIdentifier(record.DeviceType, record.SerialNumberRaw, record.SerialNumber, record.UsbPath);
            // The probe record carries no version: the installed version of a device in update mode is
            // unknown, shown as "0".
            _firmwareVersion = new FirmwareVersionInfo(true);
        }

        /// <summary>
        /// Callers need this check before MatchesRecord or GetHashCode, because both dereference
        /// the identifier.
        /// </summary>
        internal bool HasIdentifier()
        {
            return DfuIdentifier != null;
        }
        internal bool MatchesRecord(DfuDeviceProbeResultUpdate.DfuDeviceRecord record)
        {
            return _dfuIdentifier.MatchesRecord(record);
        }

        public override bool Equals(object obj)
        {
            var b = obj as DfuDeviceItem;

            // object.Equals treats two null identifiers as equal, so any two items built from
            // unknown names compare equal.
            if(b != null)
                return
                    object.Equals(b.DfuIdentifier, DfuIdentifier);

            return false;
        }

        public override int GetHashCode()
        {
            return DfuIdentifier.GetHashCode();
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name when no argument is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
