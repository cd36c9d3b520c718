/*
 * Describes one firmware image, either parsed from a block of the downloaded release list or
 * pointing at a local file. Valid decides whether the image is usable. A parse that stops early
 * leaves the URL or size at its default, so Valid rejects it.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using WelraNia.Bridge;
namespace WelraNia.Network
{
    internal class FirmwareInfo
    {
        internal Bridge.DfuDevice.DfuDeviceType DfuType { get; }
        internal string Url { get; } = string.Empty;
        internal FirmwareVersionInfo? Version { get; }
        internal string ReleaseDate { get; } = string.Empty;
        internal int Size { get; } = -1;
        internal string Notes { get; } = string.Empty;
        internal bool IsLocal { get; }
        internal FirmwareInfo(string[] text, int begin, int end)
        {
            // At least five lines must lie between the markers: type, URL, version, release date
            // and size, with any later lines becoming notes. For example, begin 0 and end 7 give
            // the five fields plus one note line.
            if (end - begin < 6 || text.Length < end)
                return;
            LinkedList<string> notes = new LinkedList<string>();
            for (int i = begin + 1, j = 0; i < end; i++, j++)
            {
                string content = text[i].Trim();
                switch (j)
                {
                    case 0:
                        // The type name is matched ignoring case, and an unknown name stops the
                        // parse.
                        if (System.Enum.TryParse<Bridge.DfuDevice.DfuDeviceType>(content, true, out Bridge.DfuDevice.DfuDeviceType dfuType) == false)
                            return;
                        this.DfuType = dfuType;
                        break;
                    case 1:
                        this.Url = content;
                        break;
                    case 2:
                        this.Version = new FirmwareVersionInfo(content);
                        break;
                    case 3:
                        this.ReleaseDate = content;
                        break;
                    case 4:
                        if (int.TryParse(content, out int size) == false)
                            return;
                        this.Size = size;
                        break;
                    default:
                        notes.AddLast(content);
                        break;
                }
            }
            if (notes.Count > 0)
                this.Notes = string.Join("\r\n", notes);
        }
        /// <summary>
        /// For a local image, Url holds a file path and the other fields keep their defaults.
        /// </summary>
        internal FirmwareInfo(Bridge.DfuDevice.DfuDeviceType dfuType, string path)
        {
            this.DfuType = dfuType;
            this.Url = path;
            this.IsLocal = true;
        }
        internal bool Valid()
        {
            if (this.IsLocal == true)
            {
                return this.DfuType != Bridge.DfuDevice.DfuDeviceType.UNDEFINED && File.Exists(this.Url);
            }
            else
            {
                // A remote entry needs every field, including at least one note line. A local
                // entry needs only a known type and an existing file.
                return this.DfuType != Bridge.DfuDevice.DfuDeviceType.UNDEFINED && !string.IsNullOrEmpty(this.Url) && this.Version != null && !string.IsNullOrEmpty(this.ReleaseDate) && this.Size != -1 && !string.IsNullOrEmpty(this.Notes);
            }
        }
    }
}
