/*
 * Identifies a DFU device in one of two ways, over HID by its USB path or over serial by VID, PID
 * and COM port number. Both kinds carry a serial number and a device type. Each constructor fixes
 * the interface type and fills the other interface's fields with -1 or an empty string. The match
 * methods compare the identifier with HID enumeration entries or with entries from the serial JSON
 * list. Equality and hashing rest on interface type, device type and HID path.
 */
using WelraNia.Bridge;
using System.Runtime.Serialization.Json;

namespace WelraNia.Bridge.DFUDevice
{
    public class DFUDeviceIdentifier
    {
        private readonly DFUInterfaceType _interfaceType;
        private readonly DFUDeviceType _deviceType;
        // --- HID ---
        private readonly string _serialNumber;
        private readonly string _hidUsbPath;
        // --- Serial ---
        private readonly int _serialVid;
        private readonly int _serialPid;
        private readonly int _serialComPortNumber;

        // --- Public Accessor ---
        public DFUInterfaceType DFUIfType { get { return _interfaceType; } }
        public DFUDeviceType DFUDevType { get { return _deviceType; } }
        public string SerialNumberString { get { return _serialNumber; } }
        public string HIDUSBPath { get { return _hidUsbPath; } }
        public int SerialVID { get { return _serialVid; } }
        public int SerialPID { get { return _serialPid; } }
        public int SerialCOMPortNumber { get { return _serialComPortNumber; } }

        public DFUDeviceIdentifier(DFUDeviceType deviceType, string serialNumber, string hidUsbPath)
        {
            this._interfaceType = DFUInterfaceType.HID;
            this._deviceType = deviceType;
            this._serialNumber = serialNumber;
            this._hidUsbPath = hidUsbPath;
            this._serialVid = -1;
            this._serialPid = -1;
            this._serialComPortNumber = -1;
        }

        public DFUDeviceIdentifier(DFUDeviceType deviceType, string serialNumber, int vid, int pid, int comPortNumber)
        {
            this._interfaceType = DFUInterfaceType.Serial;
            this._deviceType = deviceType;
            this._serialNumber = serialNumber;
            this._hidUsbPath = string.Empty;
            this._serialVid = vid;
            this._serialPid = pid;
            this._serialComPortNumber = comPortNumber;
        }

        internal bool MatchesHid(HidDeviceLoader.DeviceInfo deviceInfo)
        {
            if (this.DFUIfType == DFUInterfaceType.HID)
            {
                // An HID match compares path and device type only, and the serial number takes no
                // part.
                return deviceInfo.HIDUSBPath == this._hidUsbPath && deviceInfo.DFUDevType == DFUDevType;
            }
            return false;
        }

        internal bool MatchesSerial(DfuDeviceListLoader.DfuDeviceData deviceData)
        {
            if (this.DFUIfType == DFUInterfaceType.Serial)
            {
                // A serial match compares serial number and device type only. VID, PID and port
                // number take no part.
                return deviceData.SerialNumberString == this._serialNumber && deviceData.DFUDevType == DFUDevType;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            DFUDeviceIdentifier deviceIdent = obj as DFUDeviceIdentifier;
            // Equality compares interface type, HID path and device type. Serial number, VID, PID
            // and port number take no part.
            return (deviceIdent != null) && (deviceIdent.DFUIfType == this.DFUIfType) && (deviceIdent.HIDUSBPath == this.HIDUSBPath)
                && (deviceIdent.DFUDevType == DFUDevType);
        }

        public override int GetHashCode() 
        { 
            // This hash uses the same three fields that Equals compares, so equal identifiers hash
            // alike. For serial identifiers HIDUSBPath is empty, so only the two enum values vary.
            return DFUIfType.GetHashCode() ^ DFUDevType.GetHashCode() ^ HIDUSBPath.GetHashCode(); 
        }
    }
}
