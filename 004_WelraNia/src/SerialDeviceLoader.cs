/*
 * Deserializes a JSON byte array into a list of serial device entries and stores it in
 * SerialCatalog, which is read-only from outside. It follows the same steps as HidDeviceLoader but
 * uses its own root key and entry shape. Each entry carries a device type, vendor and product IDs,
 * a port number, a serial number and a firmware version. LoadSerialCatalog returns the loader, so
 * the call can be chained.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

internal class SerialDeviceLoader
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SerialDeviceList _serialCatalog;
    internal SerialDeviceList SerialCatalog
    {
        get { return _serialCatalog; }
        private set { _serialCatalog = value; }
    }

    internal SerialDeviceLoader LoadSerialCatalog(byte[] data)
    {
        // Passing null for data throws ArgumentNullException here, before the try block, so the
        // caller sees it.
        using (MemoryStream stream = new MemoryStream(data))
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(SerialDeviceList));
            Object result = null;
            try
            {
                result = serializer.ReadObject(stream);
            }
            catch
            {
            }
            // Exceptions from ReadObject are swallowed, which leaves result null; SerialCatalog
            // then keeps its earlier value, or null if no load has succeeded yet.
            SerialDeviceList list = result as SerialDeviceList;
            if (list != null)
                SerialCatalog = list;
        }
        return this;
    }

    [DataContract]
    internal class SerialDeviceEntry
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WelraNia.Bridge.DFUDevice.DFUDeviceType _serialDeviceType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _vendorId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _productId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _portNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _serialNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _firmwareVersion;
        [DataMember(Name = "DFUDevType")]
        internal WelraNia.Bridge.DFUDevice.DFUDeviceType SerialDeviceType
        {
            get { return _serialDeviceType; }
            set { _serialDeviceType = value; }
        }
        /// <summary>
        /// VID, PID and PortNumber are read from JSON numbers into Int32. An entry that lacks any
        /// of them gets 0, which looks the same as an explicit zero.
        /// </summary>
        [DataMember(Name = "VID")]
        internal Int32 VendorId
        {
            get { return _vendorId; }
            set { _vendorId = value; }
        }
        [DataMember(Name = "PID")]
        internal Int32 ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        [DataMember(Name = "PortNumber")]
        internal Int32 PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }
        [DataMember(Name = "SerialNumberString")]
        internal String SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        [DataMember(Name = "FirmwareVersionString")]
        internal String FirmwareVersion
        {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; }
        }
    }

    [DataContract]
    internal class SerialDeviceList
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<SerialDeviceEntry> _serialDevices;
        /// <summary>
        /// When the root object has no DFUDevices_Serial key, the load still counts as a success,
        /// but SerialDevices is null.
        /// </summary>
        [DataMember(Name = "DFUDevices_Serial")]
        internal List<SerialDeviceEntry> SerialDevices
        {
            get { return _serialDevices; }
            set { _serialDevices = value; }
        }
    }
}
