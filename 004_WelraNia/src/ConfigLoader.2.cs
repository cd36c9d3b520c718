using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

internal class ConfigLoader
{
    private const string ApplicationName = "WelraNia";

    private string _dataDirectory;

    private string _executablePath;

    private static string _rootDirectory;

    private readonly List<FileEntry> _entries;

    internal static string RootDirectory
    {
        get
        {
            return _rootDirectory;
        }

        private set
        {
            _rootDirectory = value;
        }
    }

    /// <summary>
    /// RootDirectory holds the default path until an instance picks a data directory and replaces
    /// it.
    /// </summary>
    static ConfigLoader()
    {
        _rootDirectory = AppPaths.Default();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ConfigLoader(bool useDefaultDirectory)
    {
        _dataDirectory = string.Empty;
        _executablePath = string.Empty;
        // Paths are relative to the data directory. Exactly one entry is marked required, and
        // GetRequiredFilePath depends on finding it.
        _entries = new List<FileEntry>
        {
            new FileEntry { FilePath = Module1.rr<string>(-1432935494) },
            new FileEntry { FilePath = Module1.rn<string>(-1909765447) },
            new FileEntry { FilePath = Module1.rd<string>(-108319161) },
            new FileEntry { FilePath = Module1.rb<string>(1142361895) },
            new FileEntry { FilePath = Module1.rr<string>(-1432935438) },
            new FileEntry { FilePath = Module1.rn<string>(1986526997) },
            new FileEntry { FilePath = Module1.rd<string>(-108319110) },
            new FileEntry { FilePath = Module1.rb<string>(1142361952) },
            new FileEntry { FilePath = Module1.rj<string>(-230699404) },
            new FileEntry { FilePath = Module1.rf<string>(384517387) },
            new FileEntry { FilePath = Module1.rj<string>(-230699503) },
            new FileEntry { FilePath = Module1.qz<string>(661997509) },
            new FileEntry { FilePath = Module1.rd<string>(-108318996) },
            new FileEntry { FilePath = Module1.rd<string>(-108321026) },
            new FileEntry { FilePath = Module1.rd<string>(-108321017) },
            new FileEntry { FilePath = Module1.rd<string>(-108321000) },
            new FileEntry { FilePath = Module1.rn<string>(-232766308) },
            new FileEntry { FilePath = Module1.rl<string>(1173669542) },
            new FileEntry { FilePath = Module1.rf<string>(384517237) },
            new FileEntry { FilePath = Module1.rf<string>(384517226) },
            new FileEntry { FilePath = Module1.rr<string>(-1432935181) },
            new FileEntry { FilePath = Module1.qz<string>(661997157) },
            new FileEntry { FilePath = Module1.rb<string>(1142362197) },
            new FileEntry { FilePath = Module1.rd<string>(-108320888) },
            new FileEntry { FilePath = Module1.qz<string>(661997184) },
            new FileEntry { FilePath = Module1.rd<string>(-108320843) },
            new FileEntry { FilePath = Module1.rp<string>(-269937741) },
            new FileEntry { FilePath = Module1.rh<string>(1617914630) },
            new FileEntry { FilePath = Module1.rr<string>(-1432935091) },
            new FileEntry { FilePath = Module1.qz<string>(661997238) },
            new FileEntry { FilePath = Module1.rj<string>(-230700762), IsRequired = true },
            new FileEntry { FilePath = Module1.qz<string>(661997253) },
            new FileEntry { FilePath = Module1.rf<string>(384517092) },
            new FileEntry { FilePath = Module1.rp<string>(-269937691) },
            new FileEntry { FilePath = Module1.rn<string>(-572283594) },
            new FileEntry { FilePath = Module1.rl<string>(-679076224) },
        };
        // GetEntryAssembly can return null when not started as a managed executable. The resulting
        // exception maps to error code 5.
        try
        {
            _executablePath = Assembly.GetEntryAssembly().Location;
        }
        catch
        {
            ShowErrorAndExit(5);
            return;
        }

        if (FileChecks.IsEmpty(_executablePath))
        {
            ShowErrorAndExit(4);
            return;
        }

        // The default directory is used as is, without the writability probe that the other
        // candidates go through.
        if (useDefaultDirectory)
        {
            _dataDirectory = AppPaths.Default();
            RootDirectory = _dataDirectory;
            return;
        }

        var folderCandidate = string.Empty;
        var alternateCandidate = string.Empty;
        var applicationCandidate = string.Empty;
        var fallbackCandidate = string.Empty;
        // Each candidate is built in its own try, so one failing lookup only blanks that candidate
        // and does not stop the others.
        try
        {
            folderCandidate = Environment.GetFolderPath((Environment.SpecialFolder)Module1.rp<int>(803805125));
            folderCandidate = PathOps.Combine(folderCandidate, Module1.rl<string>(-2075884894));
        }
        catch
        {
            folderCandidate = string.Empty;
        }

        try
        {
            alternateCandidate = AppPaths.Alternate();
            alternateCandidate = PathOps.Combine(alternateCandidate, Module1.qz<string>(661997273));
        }
        catch
        {
            alternateCandidate = string.Empty;
        }

        try
        {
            applicationCandidate = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            applicationCandidate = PathOps.Combine(applicationCandidate, Module1.rl<string>(-2075884894));
        }
        catch
        {
            applicationCandidate = string.Empty;
        }

        try
        {
            fallbackCandidate = AppPaths.Fallback();
            fallbackCandidate = PathOps.Combine(fallbackCandidate, Module1.rd<string>(-108320769));
        }
        catch
        {
            fallbackCandidate = string.Empty;
        }

        // Candidates are tried in a fixed order and the first usable one wins: special folder,
        // alternate, application folder, fallback. An empty candidate is rejected by
        // TryUseDirectory.
        string usable = string.Empty;
        if (TryUseDirectory(folderCandidate, out usable))
        {
            _dataDirectory = usable;
            RootDirectory = _dataDirectory;
            return;
        }

        if (TryUseDirectory(alternateCandidate, out usable))
        {
            _dataDirectory = usable;
            RootDirectory = _dataDirectory;
            return;
        }

        if (TryUseDirectory(applicationCandidate, out usable))
        {
            _dataDirectory = usable;
            RootDirectory = _dataDirectory;
            return;
        }

        if (TryUseDirectory(fallbackCandidate, out usable))
        {
            _dataDirectory = usable;
            RootDirectory = _dataDirectory;
            return;
        }

        // Code 3 means no candidate passed the probe. Codes used in this class: 5 no entry
        // assembly, 4 empty executable path, 3 no usable folder, 1 archive unpacking failed, 2
        // copying a file failed.
        ShowErrorAndExit(3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool TryUseDirectory(string directory, out string result)
    {
        try
        {
            result = string.Empty;
            if (FileChecks.IsEmpty(directory))
            {
                return false;
            }

            // A missing candidate folder is created here and stays in place even if later checks
            // reject it.
            if (!FileChecks.DirectoryExists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // A subdirectory is created and removed first to prove this folder allows nested
            // folders to be made and deleted. ExtractFiles later needs both for the extract
            // directory and the targets' parent folders.
            var testDirectory = PathOps.Combine(directory, Module1.rh<string>(1617914448));
            try
            {
                if (!FileChecks.DirectoryExists(testDirectory))
                {
                    Directory.CreateDirectory(testDirectory);
                }

                Directory.Delete(testDirectory, true);
            }
            catch
            {
                try
                {
                    Directory.Delete(testDirectory, true);
                }
                catch
                {
                }

                return false;
            }

            // The probe file checks that a file can be created, written, reopened and read back.
            // The folder is accepted only if every step succeeds.
            var probeFile = PathOps.Combine(directory, AppPaths.ProbeFileName());
            if (FileChecks.IsEmpty(probeFile))
            {
                return false;
            }

            // The file is created empty and closed at once, so the FileMode.Open calls below find
            // it. File.Create truncates any leftover probe file.
            ResourceDisposer.Close(File.Create(probeFile));
            FileStream stream = null;
            try
            {
                try
                {
                    stream = File.Open(probeFile, FileMode.Open, FileAccess.ReadWrite);
                    stream.WriteByte((byte)Module1.rj<int>(-1304441368));
                }
                catch
                {
                    try
                    {
                        if (stream != null)
                        {
                            ResourceDisposer.Close(stream);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        File.Delete(probeFile);
                    }
                    catch
                    {
                    }

                    return false;
                }
            }
            finally
            {
                if (stream != null)
                {
                    ResourceDisposer.Close(stream);
                    ResourceDisposer.Dispose(stream);
                    stream = null;
                }
            }

            try
            {
                try
                {
                    stream = File.Open(probeFile, FileMode.Open, FileAccess.ReadWrite);
                    // The byte read back must equal the expected value, otherwise the folder is
                    // rejected.
                    if (stream.ReadByte() != Module1.rd<int>(965421859))
                    {
                        return false;
                    }
                }
                catch
                {
                    try
                    {
                        if (stream != null)
                        {
                            ResourceDisposer.Close(stream);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        File.Delete(probeFile);
                    }
                    catch
                    {
                    }

                    return false;
                }
            }
            finally
            {
                if (stream != null)
                {
                    ResourceDisposer.Dispose(stream);
                    ResourceDisposer.Close(stream);
                }

                stream = null;
            }

            File.Delete(probeFile);
            result = directory;
            return true;
        }
        catch
        {
            result = string.Empty;
            return false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowErrorAndExit(int code)
    {
        MessageBox.Show
        (
            string.Concat(Module1.rr<string>(-1432935032), code.ToString(), Module1.rp<string>(-269937708)),
            Module1.rl<string>(1135897590),
            MessageBoxButton.OK,
            (MessageBoxImage)Module1.rr<int>(-359194497),
            MessageBoxResult.OK
        );
        // The process ends here, so the return statements after calls to this method are never
        // reached.
        Environment.Exit(Module1.rr<int>(-359193152));
    }

    internal bool HasAllFiles(string directory = null)
    {
        // With a directory given, this only checks the files. Without one, missing files are
        // extracted into the data directory (skipping the required entry) and true is returned,
        // because a failed extraction ends the process.
        if (_entries.All(entry => FileChecks.PathExists(PathOps.Join(directory ?? _dataDirectory, entry.FilePath))))
        {
            return true;
        }

        if (directory != null)
        {
            return false;
        }

        ExtractFiles(false);
        return true;
    }

    internal string GetRequiredFilePath()
    {
        var path = string.Empty;
        try
        {
            // First throws when no entry is required. The catch leaves path empty, which forces a
            // full extraction and an empty return value.
            var required = _entries.First(entry => entry.IsRequired);
            var relativePath = required == null ? null : required.FilePath;
            path = PathOps.Combine(_dataDirectory, relativePath);
        }
        catch
        {
        }

        if (FileChecks.IsEmpty(path))
        {
            ExtractFiles(true);
            return path;
        }

        FileVersionInfo fileVersion;
        Version appVersion;
        try
        {
            fileVersion = FileVersionInfo.GetVersionInfo(path);
            appVersion = Assembly.GetExecutingAssembly().GetName().Version;
        }
        catch
        {
            ExtractFiles(true);
            return path;
        }

        // The copy is refreshed when this assembly's Major.Minor.Build is newer than the copy's
        // file version; Revision is ignored. For example, app 2.3.1 against file 2.3.0 refreshes,
        // while app 2.3.1 against file 2.4.0 passes on to the size check.
        if (appVersion.Major > fileVersion.FileMajorPart
            || (appVersion.Major == fileVersion.FileMajorPart && appVersion.Minor > fileVersion.FileMinorPart)
            || (appVersion.Major == fileVersion.FileMajorPart && appVersion.Minor == fileVersion.FileMinorPart && appVersion.Build > fileVersion.FileBuildPart))
        {
            ExtractFiles(true);
            return path;
        }

        long copyLength = -1;
        long executableLength = -1;
        var copyTime = DateTime.MinValue;
        var executableTime = DateTime.MinValue;
        try
        {
            var copyInfo = new FileInfo(path);
            var executableInfo = new FileInfo(_executablePath);
            copyLength = copyInfo.Length;
            executableLength = executableInfo.Length;
            copyTime = copyInfo.LastWriteTime;
            executableTime = executableInfo.LastWriteTime;
        }
        catch
        {
            ExtractFiles(true);
            return path;
        }

        // The copy is kept only if it has the same length as the executable and was not written
        // before it. For example, 120000 bytes each, with the copy written after the executable,
        // keeps the copy; any length difference re-extracts.
        if (copyLength != -1 && executableLength != -1 && copyLength == executableLength && !(executableTime > copyTime))
        {
            return path;
        }

        ExtractFiles(true);
        return path;
    }

    /// <summary>
    /// includeRequired false leaves the required entry untouched, which is what HasAllFiles wants.
    /// The archive and extract directory are written inside the data directory and removed
    /// afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExtractFiles(bool includeRequired)
    {
        string source = string.Empty;
        var archivePath = string.Empty;
        var extractDirectory = string.Empty;
        try
        {
            archivePath = PathOps.Combine(_dataDirectory, Module1.rb<string>(1142362371));
            extractDirectory = PathOps.Combine(_dataDirectory, Module1.rl<string>(-1092408471));
            var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(Module1.rh<string>(1617914507));
            try
            {
                var file = File.Create(archivePath);
                try
                {
                    if (resource != null)
                    {
                        resource.CopyTo(file);
                    }
                }
                finally
                {
                    if (file != null)
                    {
                        ResourceDisposer.Release(file);
                    }
                }
            }
            finally
            {
                if (resource != null)
                {
                    ResourceDisposer.Release(resource);
                }
            }

            // ExtractToDirectory throws if a file it would write already exists, so leftover
            // content in the extract directory fails with code 1. A missing resource leaves an
            // empty archive file, which also fails here.
            ZipFile.ExtractToDirectory(archivePath, extractDirectory);
        }
        catch
        {
            try
            {
                File.Delete(archivePath);
            }
            catch
            {
            }

            try
            {
                Directory.Delete(extractDirectory, true);
            }
            catch
            {
            }

            ShowErrorAndExit(1);
            return;
        }

        foreach (var entry in _entries)
        {
            if (!includeRequired && entry.IsRequired)
            {
                continue;
            }

            source = string.Empty;
            var target = string.Empty;
            try
            {
                // The required entry is never taken from the archive. It is a copy of the running
                // executable itself, which is why GetRequiredFilePath compares its version, size
                // and time with this executable.
                source = entry.IsRequired
                    ? _executablePath
                    : PathOps.Combine(extractDirectory, entry.FilePath);
                target = PathOps.Combine(_dataDirectory, entry.FilePath);
                var targetDirectory = Path.GetDirectoryName(target);
                if (targetDirectory != null && !FileChecks.DirectoryExists(targetDirectory))
                {
                    Directory.CreateDirectory(targetDirectory);
                }

                // File.Copy below does not overwrite, so an existing target must be removed first.
                // Its attributes are replaced beforehand because File.Delete refuses read-only
                // files.
                if (FileChecks.FileExists(target))
                {
                    File.SetAttributes(target, (FileAttributes)Module1.rn<int>(-143280668));
                    File.Delete(target);
                }

                File.Copy(source, target);
            }
            catch
            {
                try
                {
                    File.Delete(source);
                }
                catch
                {
                }

                try
                {
                    File.Delete(target);
                }
                catch
                {
                }

                try
                {
                    File.Delete(archivePath);
                }
                catch
                {
                }

                try
                {
                    Directory.Delete(extractDirectory, true);
                }
                catch
                {
                }

                ShowErrorAndExit(2);
                return;
            }
        }

        // Cleanup failures are ignored, since the copied files are already in place.
        try
        {
            File.Delete(archivePath);
        }
        catch
        {
        }

        try
        {
            Directory.Delete(extractDirectory, true);
        }
        catch
        {
        }
    }

    /// <summary>
    /// One support file: its path relative to the data directory, and whether it is the executable
    /// copy that GetRequiredFilePath checks.
    /// </summary>
    private class FileEntry
    {
        private string _filePath;

        private bool _isRequired;

        internal string FilePath
        {
            get
            {
                return _filePath;
            }

            set
            {
                _filePath = value;
            }
        }

        internal bool IsRequired
        {
            get
            {
                return _isRequired;
            }

            set
            {
                _isRequired = value;
            }
        }
    }
}
