/*
 * Reads one update progress report. After a 4-byte header it copies 6 image bytes into Image and
 * turns them into Label, then reads a 32-bit status and a float version. Until Input runs, Status
 * stays Unknown and Version is -1.
 */
using System;
using WelraNia.Common;

namespace WelraNia.Bridge.Messages.FirmwareUpdate;

/// <summary>
/// ответ устройства о состоянии обновления
/// </summary>
internal class ProgressUpdate
{
    private const int HeaderSize = 4;
    private const int ImageSize = 6;
    private const int StatusSize = 4;

    internal byte[] Image { get; private set; } = new byte[ImageSize];
    internal string Label { get; private set; } = string.Empty;
    internal FirmwareUpdateStep Status { get; private set; } = FirmwareUpdateStep.Unknown;
    internal float Version { get; private set; } = -1f;

    internal ProgressUpdate Input(byte[] data)
    {
        int offset = HeaderSize;
        Array.Copy(data, offset, Image, 0, ImageSize);
        Label = Helpers.ByteArrayToString(Image, 0, -1);
        offset += ImageSize;
        // The cast keeps values that match no named FirmwareUpdateStep.
        Status = (FirmwareUpdateStep)BitConverter.ToInt32(data, offset);
        offset += StatusSize;
        // The version sits at bytes 14 to 17, so the buffer must hold at least 18 bytes.
        Version = BitConverter.ToSingle(data, offset);
        return this;
    }
}
