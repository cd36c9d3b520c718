/*
 * Builds a bindable view of one device from either a raw update record or a device entry list
 * entry. Both constructors look up the display name by device type and then by sub-type. If either
 * lookup fails, the constructor returns early with a null identifier, which IsValid reports. One
 * device type is marked unknown and collapsed, and its firmware version comes from
 * FirmwareVersionFactory instead of the record. TryLoadFirmwareInfo later sets
 * NewFirmwareAvailable and FirmwareChangelog from a firmware descriptor; both setters notify
 * listeners only on change. Equality and hashing rest on the identifier alone.
 */
namespace WelraNia.Bridge.Device {
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Windows;

  public class DeviceItem : INotifyPropertyChanged {
    public event PropertyChangedEventHandler PropertyChanged;

    private bool newFirmwareAvailable;
    private string firmwareChangelog;
    private readonly DeviceName name;
    private readonly Visibility visibility;
    private readonly DeviceIdentifier identifier;
    private readonly FirmwareVersionInfo firmwareVersion;
    private readonly bool skipped;
    private readonly string serialNumberString;
    private readonly bool unknownDevice;

    public DeviceName Name {
      get {
        return this.name;
      }
    }

    public Visibility Visibility {
      get {
        return this.visibility;
      }
    }

    public DeviceIdentifier Identifier {
      get {
        return this.identifier;
      }
    }

    public FirmwareVersionInfo FirmwareVersion {
      get {
        return this.firmwareVersion;
      }
    }

    public bool NewFirmwareAvailable {
      get {
        return this.newFirmwareAvailable;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal set {
        // Skipping equal values means repeated assignments, such as each call to
        // TryLoadFirmwareInfo, notify bindings only when the flag really flips.
        if (value != this.newFirmwareAvailable) {
          this.newFirmwareAvailable = value;
          Tags.Holder22.RaiseDeviceItemPropertyChanged.Invoke(this, Module1.rx<string>(1201525353));
        }
      }
    }

    public bool Skipped {
      get {
        return this.skipped;
      }
    }

    public string SerialNumberString {
      get {
        return this.serialNumberString;
      }
    }

    public string FirmwareChangelog {
      get {
        return this.firmwareChangelog;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal set {
        // The change test goes through Flags.Group64.TextDiffers rather than !=, so notification
        // follows whatever that call counts as different.
        if (
          Flags.Group64.TextDiffers.Invoke(
            value,
            this.firmwareChangelog
          )
        ) {
          this.firmwareChangelog = value;
          Tags.Holder22.RaiseDeviceItemPropertyChanged.Invoke(
            this,
            Module1.sb<string>(-530957470)
          );
        }
      }
    }

    public bool UnknownDevice {
      get {
        return this.unknownDevice;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeviceItem(
      WelraNia.Bridge.Messages.DeviceUpdate.Device info
    ) {
      // Set before either early return, so the changelog starts as an empty string even on items
      // whose name lookup fails.
      this.firmwareChangelog = string.Empty;
      Dictionary<uint, DeviceName> subTypeNames;
      // If the device type has no entry, the constructor stops here: name, identifier and
      // firmwareVersion stay null, both flags stay false and visibility keeps its default,
      // Visible.
      if (
        !DeviceName.DeviceNames.TryGetValue(Codes2.Holder53.DeviceTypeOfRecord.Invoke(
          info
        ), out subTypeNames)
      ) {
        return;
      }
      DeviceName deviceName;
      // Second-level lookup by sub-type within that type's dictionary; a miss leaves the item in
      // the same partial state as above.
      if (
        !subTypeNames.TryGetValue(SubTypeAccess.OfInfo.Invoke(
          info
        ), out deviceName)
      ) {
        return;
      }
      this.name = deviceName;
      // Built from the same four fields that DeviceIdentifier compares, with the record's serial
      // passed as read.
      this.identifier =
      (DeviceIdentifier)
      IdentifierFactory.Device.Create.Invoke(
        Codes2.Holder53.DeviceTypeOfRecord.Invoke(info),
        SubTypeAccess.OfInfo.Invoke(info),
        Sequencer.DfuTypeOfInfo.Invoke(info),
        Flags.Group77.RecordSerialNumber.Invoke(info)
      );
      this.skipped =
      Codes.Group43.IsRecordSkipped.Invoke(
        info
      );
      this.serialNumberString =
      Flags.Group77.TrimSerial.Invoke(
        Flags.Group77.RecordSerialNumber.Invoke(info)
      );
      // This single type, compared as int against a Module1 value, is hidden and flagged unknown;
      // the return skips reading a firmware version from the record.
      if (
        (int)
        Codes2.Holder53.DeviceTypeOfRecord.Invoke(info) == Module1.rr<int>(543159450)
      ) {
        this.firmwareVersion =
        (FirmwareVersionInfo)
        FirmwareVersionFactory.Create.Invoke(true);
        this.visibility =
        Visibility.Collapsed;
        this.unknownDevice =
        true;
        return;
      }
      // Every other named device takes its firmware version from the record's own firmware field.
      this.firmwareVersion =
      (FirmwareVersionInfo)
      Codes.Group09.NewFirmwareVersion.Invoke(
        Flags.Group77.RecordFirmwareVersion.Invoke(
          info
        )
      );
    }

    /// <summary>
    /// Mirrors the record constructor step for step for device entries; a change to one path
    /// usually needs the same change in the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeviceItem(
      DeviceEntryList.DeviceEntry entry
    ) {
      this.firmwareChangelog = string.Empty;
      Dictionary<uint, DeviceName> subTypeNames;
      if (
        !DeviceName.DeviceNames.TryGetValue(Codes2.Holder53.DeviceTypeOfEntry.Invoke(
          entry
        ), out subTypeNames)
      ) {
        return;
      }
      DeviceName deviceName;
      if (
        !subTypeNames.TryGetValue(SubTypeAccess.OfEntry.Invoke(
          entry
        ), out deviceName)
      ) {
        return;
      }
      this.name = deviceName;
      this.identifier =
      (DeviceIdentifier)
      IdentifierFactory.Device.Create.Invoke(
        Codes2.Holder53.DeviceTypeOfEntry.Invoke(entry),
        SubTypeAccess.OfEntry.Invoke(entry),
        Sequencer.DfuTypeOfEntry.Invoke(entry),
        Flags.Group77.EntrySerialNumber.Invoke(entry)
      );
      this.skipped =
      Codes.Group43.IsEntrySkipped.Invoke(
        entry
      );
      this.serialNumberString =
      Flags.Group77.TrimSerial.Invoke(
        Flags.Group77.EntrySerialNumber.Invoke(
          entry
        )
      );
      // The unknown-type value here comes from a different Module1 call than the one in the record
      // constructor.
      if (
        (int)
        Codes2.Holder53.DeviceTypeOfEntry.Invoke(entry) ==
        Module1.sd<int>(-1654717908)
      ) {
        this.firmwareVersion =
        (FirmwareVersionInfo)
        FirmwareVersionFactory.Create.Invoke(true);
        this.visibility =
        Visibility.Collapsed;
        this.unknownDevice =
        true;
        return;
      }
      this.firmwareVersion =
      (FirmwareVersionInfo)
      Codes.Group09.NewFirmwareVersion.Invoke(
        Flags.Group77.EntryFirmwareVersion.Invoke(
          entry
        )
      );
    }

    /// <summary>
    /// Returns true with the flag cleared when there is no firmware version, and false with the
    /// flag cleared when no descriptor exists for the identifier's DFU type. Otherwise it sets the
    /// flag from Codes.Group45.IsNewerOffered and rebuilds the changelog. Only that last path
    /// touches the changelog, so the two early exits keep the previous text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool TryLoadFirmwareInfo() {
      if (
        Registry.SlotTable.FirmwareVersion.Invoke(this) == null
      ) {
        Flags.Group69.SetNewFirmwareAvailable.Invoke(this, false);
        return true;
      }
      WelraNia.Network.FirmwareInfo descriptor =
      (WelraNia.Network.FirmwareInfo)
      Markers.Group47.FirmwareForDfuType.Invoke(
        Sequencer.DfuTypeOfIdentifier.Invoke(
          Registry.SlotTable.Identifier.Invoke(this)
        )
      );
      if (
        descriptor == null
      ) {
        Flags.Group69.SetNewFirmwareAvailable.Invoke(this, false);
        return false;
      }
      Flags.Group69.SetNewFirmwareAvailable.Invoke(
        this,
        Codes.Group45.IsNewerOffered.Invoke(
          Registry.SlotTable.FirmwareVersion.Invoke(this),
          Registry.SlotTable.FirmwareInfoVersion.Invoke(
            descriptor
          )
        )
      );
      // Header: the descriptor version with a Module1 prefix, then the release date, joined with
      // Module1 separators.
      string changelog =
      UriComposer.Join.Invoke(
        Codes.Group11.Concat.Invoke(
          Module1.rn<string>(-1999708258),
          Registry.SlotTable.FirmwareInfoVersion.Invoke(
            descriptor
          )
        ),
        Module1.rr<string>(-530586138),
        Flags.Group77.ReleaseDate.Invoke(
          descriptor
        ),
        Module1.sd<string>(
          1566501863
        )
      );
      // The release notes are split on one separator character, so each resulting piece becomes
      // its own changelog line.
      string[] lines =
      Tray.Split(
        Flags.Group77.ReleaseNotes.Invoke(
          descriptor
        ),
        new char[] {
          (char)
          Module1.rp<int>(-1065213842)
        }
      );
      // Each note is wrapped between the same two Module1 strings and appended in order; three
      // notes give the header plus three wrapped segments.
      for (int index = 0; index < lines.Length; index++) {
        changelog =
        UriComposer.Join.Invoke(
          changelog,
          Module1.rx<string>(1201524479),
          lines[index],
          Module1.rx<string>(
            1201524496
          )
        );
      }
      Tags.Holder22.SetFirmwareChangelog.Invoke(this, changelog);
      return true;
    }

    /// <summary>
    /// True whenever a current firmware version is present, without checking whether a newer one is
    /// offered.
    /// </summary>
    internal bool HasFirmware() {
      return Registry.SlotTable.CurrentFirmwareVersion.Invoke(this) != null;
    }

    /// <summary>
    /// Delegates to the identifier's own four-part test, so the name, firmware and skip state play
    /// no part in the match.
    /// </summary>
    internal bool MatchesRawDevice(
      WelraNia.Bridge.Messages.DeviceUpdate.Device info
    ) {
      return
      Codes.Group45.MatchesRecord.Invoke(
        Registry.SlotTable.Identifier.Invoke(this),
        info
      );
    }

    internal bool MatchesDeviceEntry(
      DeviceEntryList.DeviceEntry entry
    ) {
      return
      Codes.Group45.MatchesEntry.Invoke(
        Registry.SlotTable.Identifier.Invoke(this),
        entry
      );
    }

    /// <summary>
    /// False when the type or sub-type has no name entry and construction stopped early.
    /// </summary>
    internal bool IsValid {
      get {
        return this.identifier != null;
      }
    }

    /// <summary>
    /// Simply the inverse of the skip state read in the constructor; it does not depend on IsValid.
    /// </summary>
    internal bool IsEnabled {
      get {
        return !this.skipped;
      }
    }

    /// <summary>
    /// Two items count as equal when their identifiers match, even if their firmware, changelog or
    /// skip state differ.
    /// </summary>
    public override bool Equals(object obj) {
      DeviceItem other = obj as DeviceItem;
      if (
        other == null
      ) {
        return false;
      }
      return
      Codes.Group45.IdentifiersEqual.Invoke(
        Registry.SlotTable.OtherIdentifier.Invoke(
          other
        ),
        Registry.SlotTable.Identifier.Invoke(this)
      );
    }

    /// <summary>
    /// Hashes the same Identifier value that Equals compares, so equal items share a hash. Keep both
    /// in step.
    /// </summary>
    public override int GetHashCode() {
      return
      Flags.Holder12.HashOf.Invoke(
        Registry.SlotTable.Identifier.Invoke(this)
      );
    }

    /// <summary>
    /// CallerMemberName supplies the calling member's name when no argument is given, and ?. keeps
    /// the call from throwing when there are no subscribers.
    /// </summary>
    protected internal virtual void OnPropertyChanged(
      [CallerMemberName] string propertyName = null
    ) {
      this.PropertyChanged?.Invoke(this,
        (PropertyChangedEventArgs)
        Codes.Group09.NewPropertyChangedArgs.Invoke(
          propertyName
        ));
    }
  }
}
