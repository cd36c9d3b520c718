/*
 * Turns a JSON byte array into a list of HID device entries, each with a USB path, device type,
 * serial number and firmware version, and keeps that list in HidCatalog. LoadHidCatalog creates a
 * new stream and serializer on each call. The nested data-contract classes decide which JSON keys
 * map to which properties. The method returns the loader itself, so a load can be chained with a
 * read of HidCatalog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

internal class HidDeviceLoader
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private HidDeviceList _hidCatalog;
    internal HidDeviceList HidCatalog
    {
        get { return _hidCatalog; }
        private set { _hidCatalog = value; }
    }

    internal HidDeviceLoader LoadHidCatalog(byte[] data)
    {
        // A null data array makes the MemoryStream constructor throw ArgumentNullException, which
        // is outside the try block and so reaches the caller.
        using (MemoryStream stream = new MemoryStream(data))
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(HidDeviceList));
            Object result = null;
            try
            {
                result = serializer.ReadObject(stream);
            }
            catch
            {
            }
            // Any deserialization error leaves result null, and the catalog is replaced only on
            // success, so a failed load keeps the previous list, or null if nothing was ever
            // loaded.
            HidDeviceList list = result as HidDeviceList;
            if (list != null)
                HidCatalog = list;
        }
        return this;
    }

    [DataContract]
    internal class HidDeviceEntry
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _usbPath;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WelraNia.Bridge.DFUDevice.DFUDeviceType _hidDeviceType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _hidSerialNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _hidFirmwareVersion;
        [DataMember(Name = "USBPath")]
        internal String UsbPath
        {
            get { return _usbPath; }
            set { _usbPath = value; }
        }
        /// <summary>
        /// Keys missing from an entry leave the matching property at its default, such as null for
        /// the strings.
        /// </summary>
        [DataMember(Name = "DFUDevType")]
        internal WelraNia.Bridge.DFUDevice.DFUDeviceType HidDeviceType
        {
            get { return _hidDeviceType; }
            set { _hidDeviceType = value; }
        }
        [DataMember(Name = "SerialNumberString")]
        internal String HidSerialNumber
        {
            get { return _hidSerialNumber; }
            set { _hidSerialNumber = value; }
        }
        [DataMember(Name = "FirmwareVersionString")]
        internal String HidFirmwareVersion
        {
            get { return _hidFirmwareVersion; }
            set { _hidFirmwareVersion = value; }
        }
    }

    [DataContract]
    internal class HidDeviceList
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<HidDeviceEntry> _hidDevices;
        /// <summary>
        /// If the JSON lacks this key, HidDevices stays null even though the load succeeded and
        /// HidCatalog was replaced.
        /// </summary>
        [DataMember(Name = "DFUDevices_HID")]
        internal List<HidDeviceEntry> HidDevices
        {
            get { return _hidDevices; }
            set { _hidDevices = value; }
        }
    }
}
