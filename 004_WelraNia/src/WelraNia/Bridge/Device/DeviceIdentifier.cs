/*
 * Holds a device's type, sub-type, DFU type and serial string as one value, and tests that value
 * against a raw update record, a device entry list entry, or another identifier. All three tests
 * check the same four parts in the same order. The serial is compared through
 * Flags.Group64.SerialsEqual rather than ==. GetHashCode is built from those same four parts.
 */
namespace WelraNia.Bridge.Device {
  public class DeviceIdentifier {
    private readonly DeviceType devType;
    private readonly uint devSubType;
    private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType
      dfuDevType;
    /// <summary>
    /// Holds the serial after Flags.Group77.TrimSerial has been applied in the constructor; the
    /// record and entry checks below pass the other side's serial as they read it.
    /// </summary>
    private readonly string serialNumberString;
    public DeviceType DevType {
      get {
        return this.devType;
      }
    }
    public uint DevSubType {
      get {
        return this.devSubType;
      }
    }
    public WelraNia.Bridge.DfuDevice.DfuDeviceType DFUDevType {
      get {
        return this.dfuDevType;
      }
    }
    public string SerialNumberString {
      get {
        return this.serialNumberString;
      }
    }
    public DeviceIdentifier(
      DeviceType devType,
      uint devSubType,
      WelraNia.Bridge.DfuDevice.DfuDeviceType dfuDevType,
      string serialNumber
    ) {
      this.devType = devType;
      this.devSubType = devSubType;
      this.dfuDevType = dfuDevType;
      this.serialNumberString = Flags.Group77.TrimSerial.Invoke(serialNumber);
    }

    /// <summary>
    /// &amp;&amp; stops at the first part that differs, so the serial call runs only when type,
    /// sub-type and DFU type all match.
    /// </summary>
    internal bool MatchesRawInfo(
      WelraNia.Bridge.Messages.DeviceUpdate.Device info
    ) {
      return
        Codes2.Holder53.DeviceTypeOfRecord.Invoke(info) == this.DevType &&
        SubTypeAccess.OfInfo.Invoke(info) == this.DevSubType &&
        Sequencer.DfuTypeOfInfo.Invoke(info) == this.DFUDevType &&
        Flags.Group64.SerialsEqual.Invoke(
          Flags.Group77.RecordSerialNumber.Invoke(info),
          this.SerialNumberString
        );
    }

    /// <summary>
    /// Runs the same four-part test as MatchesRawInfo, but reads each field from a device entry
    /// list entry rather than from an update record.
    /// </summary>
    internal bool MatchesDescriptor(
      DeviceEntryList.DeviceEntry entry
    ) {
      return
        Codes2.Holder53.DeviceTypeOfEntry.Invoke(entry) == this.DevType &&
        SubTypeAccess.OfEntry.Invoke(entry) == this.DevSubType &&
        Sequencer.DfuTypeOfEntry.Invoke(entry) == this.DFUDevType &&
        Flags.Group64.SerialsEqual.Invoke(
          Flags.Group77.EntrySerialNumber.Invoke(entry),
          this.SerialNumberString
        );
    }

    /// <summary>
    /// The as-cast yields null for null or for any other type, so both of those cases return false
    /// before any field is read.
    /// </summary>
    public override bool Equals(object obj) {
      DeviceIdentifier other = obj as DeviceIdentifier;
      if (other == null) {
        return false;
      }
      return
        other.DevType == this.DevType &&
        other.DevSubType == this.DevSubType &&
        other.DFUDevType == this.DFUDevType &&
        Flags.Group64.SerialsEqual.Invoke(other.SerialNumberString,
        this.SerialNumberString);
    }

    /// <summary>
    /// XORs the four parts, so any part added to or dropped from Equals must change here in the
    /// same way.
    /// </summary>
    public override int GetHashCode() {
      return
      this.DevType.GetHashCode() ^
      this.DevSubType.GetHashCode() ^
      this.DFUDevType.GetHashCode() ^
      Flags.Holder12.HashOf.Invoke(
        this.SerialNumberString
      );
    }
  }
}
