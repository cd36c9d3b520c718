/*
 * Identifies a DFU device by type, serial and USB path, with two different notions of identity.
 * MatchesRecord pairs it with a probe record by type and formatted serial string. Equals and
 * GetHashCode use type and USB path only, so two identifiers on the same path with different
 * serials count as equal.
 */
using WelraNia.Bridge.Messages.FirmwareUpdate;

namespace WelraNia.Bridge.DfuDevice
{
    public class DfuDeviceIdentifier
    {
        private readonly DfuDeviceType _dfuType;

        public DfuDeviceType DfuType
        {
            get { return _dfuType; }
        }

        private readonly byte[] _serialNumberRaw;

        public byte[] SerialNumberRaw
        {
            get { return _serialNumberRaw; }
        }

        private readonly string _serialNumber;

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        private readonly string _usbPath;

        public string UsbPath
        {
            get { return _usbPath; }
        }

        public DfuDeviceIdentifier(DfuDeviceType dfuType, byte[] serialNumberRaw, string serialNumber, string usbPath)
        {
            _dfuType = dfuType;
            _serialNumberRaw = serialNumberRaw;
            _serialNumber = serialNumber;
            _usbPath = usbPath;
        }

        /// <summary>
        /// A type mismatch returns false before the serials are compared; the serial is compared as
        /// the hex string, not as raw bytes.
        /// </summary>
        internal bool MatchesRecord(DfuDeviceProbeResultUpdate.DfuDeviceRecord record)
        {
            if(record.DeviceType == _dfuType)
                return record.SerialNumber == _serialNumber;

            return false;
        }
        public override bool Equals(object obj)
        {
            var b = obj as DfuDeviceIdentifier;

            if(b != null)
                return
                    b.DfuType == DfuType
                    && b.UsbPath == UsbPath;

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, so equal identifiers always produce
            // equal hashes.
            return DfuType.GetHashCode() ^ UsbPath.GetHashCode();
        }
    }
}
