using System;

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
        
        internal DfuDeviceItem(DfuDeviceCollection.DfuDeviceRecord record)
        {
            if(!DfuDeviceName.KnownNames.TryGetValue(record.DisplayName, out var name))
                return;

            _dfuName = name;
            _dfuIdentifier = new DfuDeviceIdentifier(record.DeviceType, record.SerialNumberRaw, record.SerialNumber, record.UsbPath);
            _firmwareVersion = new FirmwareVersionInfo( record );
        }

        internal bool HasIdentifier()
        {
            return DfuIdentifier != null;
        }
        internal bool MatchesRecord(DfuDeviceCollection.DfuDeviceRecord record)
        {
            return _dfuIdentifier.MatchesRecord(record);
        }

        public override bool Equals(object obj)
        {
            var b = obj as DfuDeviceItem;

            if(b != null)
                return
                    object.Equals(b.DfuIdentifier, DfuIdentifier);

            return false;
        }

        public override int GetHashCode()
        {
            return DfuIdentifier.GetHashCode();
        }

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
