/*
 * Turns a JSON byte array into a DfuDeviceList with DataContractJsonSerializer. Each JSON key is
 * matched by its DataMember name. Every entry describes one serial-attached DFU device, and
 * DFUDeviceIdentifier.MatchesSerial compares an entry's serial number and type with an identifier.
 * Deserialize returns the loader itself so the caller can read DeviceList straight after. Input
 * that fails to parse leaves DeviceList as it was.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using WelraNia.Bridge.DFUDevice;
using System.Xml.XPath;
using System.Windows;
using System.Windows.Media.Animation;

internal class DfuDeviceListLoader
{
    [System.Runtime.Serialization.DataContract]
    internal class DfuDeviceData
    {
        [System.Runtime.Serialization.DataMember(Name = "DFUDevType")]
        internal DFUDeviceType DFUDevType { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "VID")]
        internal int VID { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "PID")]
        internal int PID { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "PortNumber")]
        internal int PortNumber { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "SerialNumberString")]
        internal string SerialNumberString { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "FirmwareVersionString")]
        internal string FirmwareVersionString { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    internal class DfuDeviceList
    {
        /// <summary>
        /// A document without this key still parses, but this list is then null.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DFUDevices_Serial")]
        internal List<DfuDeviceData> DFUDevices_Serial { get; set; }
    }

    /// <summary>
    /// Stays null until a Deserialize call parses successfully.
    /// </summary>
    private DfuDeviceList _deviceList;
    internal DfuDeviceList DeviceList { get { return this._deviceList; } private set { this._deviceList = value; } }

    internal DfuDeviceListLoader Deserialize(byte[] data)
    {
        using (MemoryStream stream = new MemoryStream(data))
        {
            System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DfuDeviceList));
            object collectionObj = null;
            // Any exception from ReadObject, such as one from malformed JSON, is swallowed here,
            // and collectionObj then stays null.
            try
            {
                collectionObj = jsonSer.ReadObject(stream);
            }
            catch { }
            DfuDeviceList dFUDevices_Serial = collectionObj as DfuDeviceList;
            // Only a successful parse replaces DeviceList, so a failed call keeps the list from an
            // earlier call.
            if (dFUDevices_Serial != null) { this.DeviceList = dFUDevices_Serial; }
        }
        return this;
    }
}
