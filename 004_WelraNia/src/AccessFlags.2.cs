using System;
[Flags]
internal enum AccessFlags : uint {
  /// <summary>
  /// Bit 0 has no name.
  /// </summary>
  Read = 2u,
  Write = 4u,
  Execute = 8u,
  Append = 16u,
  Delete = 32u,
  Admin = 64u,
  Hidden = 128u,
  /// <summary>
  /// Sets all 32 bits, including unnamed ones.
  /// </summary>
  All = 4294967295u,
}
