/*
 * Finds a writable folder for the program's supporting files and keeps them there, unpacking them
 * from an archive embedded in the running assembly. The constructor tries four candidate folders
 * in order and keeps the first that passes TestDirectory, publishing it through the static
 * InstallDir. If none passes, or the running program's location is unknown, it shows an error and
 * exits. CheckInstall makes sure every listed file is present, and Install uses version, size and
 * write time to decide whether the installed main program must be replaced. Both call ExtractZip
 * to refill the folder, and every failure ends in ShowFailedMessage, which terminates the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace WelraNia.Common
{
    // The global proxy holders Directory and Assembly would hide these framework types here.
    using Assembly = System.Reflection.Assembly;
    using Directory = System.IO.Directory;

    internal class Installer
    {
        /// <summary>
        /// Starts as App.ProgramDirectory and is replaced with the tested folder once an Installer
        /// is constructed successfully.
        /// </summary>
        internal static string InstallDir { get; private set; } = App.ProgramDirectory;

        /// <summary>
        /// Folder name appended to each candidate base path.
        /// </summary>
        private const string DIR_NAME = "WelraNia";
        /// <summary>
        /// Empty until the constructor picks a folder; every path in CheckInstall, Install and
        /// ExtractZip is built from it.
        /// </summary>
        private string m_InstallDir = string.Empty;
        /// <summary>
        /// Full path of the running main program's file; ExtractZip copies it, and Install compares
        /// its size and write time with the installed copy.
        /// </summary>
        private string m_MainProgramFile = string.Empty;
        /// <summary>
        /// Every file the install folder must contain, named as they appear at the archive root.
        /// Exactly one entry is marked IsMainProgram, and that file comes from the running program
        /// instead of the archive.
        /// </summary>
        private List<SoftwareFileInfo> m_SoftwareFiles = new List<SoftwareFileInfo>()
        {
            new SoftwareFileInfo(){ Name = "WelraNiaXPlanePlugin.xpl" },
            new SoftwareFileInfo(){ Name = "WelraNia.Bridge.x64.exe" },
            new SoftwareFileInfo(){ Name = "WelraNia.Bridge.x86.exe" },
            new SoftwareFileInfo(){ Name = "WelraNia.exe", IsMainProgram = true },
            new SoftwareFileInfo(){ Name = "hidapi.x64.dll" },
            new SoftwareFileInfo(){ Name = "hidapi.x86.dll" },
            new SoftwareFileInfo(){ Name = "SimConnect.FSX.dll" },
            new SoftwareFileInfo(){ Name = "SimConnect.P3Dv4.dll" },
            new SoftwareFileInfo(){ Name = "SimConnect.MSFS.dll" }
        };

        internal Installer()
        {
            try
            {
                // If the location cannot be read or is empty, the program stops here, since there
                // would be no main program file to copy.
                m_MainProgramFile = Application.ResourceAssembly.Location;
            }
            catch
            {
                ShowFailedMessage();
                return;
            }
            if (string.IsNullOrEmpty(m_MainProgramFile))
            {
                ShowFailedMessage();
                return;
            }

            // Check privileges
            string dir1 = string.Empty; // %localappdata%\{DIR_NAME}
            string dir2 = string.Empty; // %temp%\{DIR_NAME}
            string dir3 = string.Empty; // {WelraNia.exe Dir}\{DIR_NAME}
            string dir4 = string.Empty; // .\{DIR_NAME}
            try
            {
                dir1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                dir1 = Path.Combine(dir1, DIR_NAME);
            }
            catch
            {
                dir1 = string.Empty;
            }
            try
            {
                dir2 = Path.GetTempPath();
                dir2 = Path.Combine(dir2, DIR_NAME);
            }
            catch
            {
                dir2 = string.Empty;
            }
            try
            {
                dir3 = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                dir3 = Path.Combine(dir3, DIR_NAME);
            }
            catch
            {
                dir3 = string.Empty;
            }
            try
            {
                dir4 = Environment.CurrentDirectory;
                dir4 = Path.Combine(dir4, DIR_NAME);
            }
            catch
            {
                dir4 = string.Empty;
            }

            // Candidates in priority order are local application data, the temp folder, the folder
            // of the executing assembly, and then the current directory. A candidate whose base
            // path could not be read is empty and fails TestDirectory at once.
            string dir = string.Empty;
            if(TestDirectory(dir1, out dir) == true)
            {
                m_InstallDir = dir;
                Installer.InstallDir = m_InstallDir;
                return;
            }
            if (TestDirectory(dir2, out dir) == true)
            {
                m_InstallDir = dir;
                Installer.InstallDir = m_InstallDir;
                return;
            }
            if (TestDirectory(dir3, out dir) == true)
            {
                m_InstallDir = dir;
                Installer.InstallDir = m_InstallDir;
                return;
            }
            if (TestDirectory(dir4, out dir) == true)
            {
                m_InstallDir = dir;
                Installer.InstallDir = m_InstallDir;
                return;
            }
            // Reached only when all four candidates failed.
            ShowFailedMessage();
            return;
        }

        /// <summary>
        /// Returns true, with directory set to path, only after the folder exists and passes four
        /// tests: create and delete a temp subfolder, create a randomly named file, write the byte
        /// 123 to it, and read the same byte back. Any exception outside the inner handlers returns
        /// false with directory empty.
        /// </summary>
        private bool TestDirectory(string path, out string directory)
        {
            // Return directory path if testing successed
            directory = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(path) == false)
                {
                    if (Directory.Exists(path) == false)
                    {
                        // Creating the candidate folder is part of the test; a failure here lands
                        // in the outer catch.
                        Directory.CreateDirectory(path);
                    }
                    // This is the same temp subfolder ExtractZip extracts into, and the recursive
                    // delete also clears anything left in it. That matters because
                    // ZipFile.ExtractToDirectory throws when a target file already exists.
                    string dirTempPath = Path.Combine(path, "temp");
                    try
                    {
                        // Test 1:
                        // Can create
                        // Should not fail (but can fail 'temp' already exists)
                        if (Directory.Exists(dirTempPath) == false)
                        {
                            Directory.CreateDirectory(dirTempPath);
                        }

                        // Test 2:
                        // Can delete
                        // Should not fail
                        Directory.Delete(dirTempPath, true);
                    }
                    catch
                    {
                        try
                        {
                            // Reset
                            // Try delete directory first (may have remaining)
                            // Ignore errors
                            Directory.Delete(dirTempPath, true);
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    // A name from Path.GetRandomFileName avoids colliding with existing files in
                    // the folder.
                    string dirTempFilePath = Path.Combine(path, Path.GetRandomFileName());
                    if (string.IsNullOrEmpty(dirTempFilePath) == false)
                    {
                        // The file is created and closed at once, so the open below tests
                        // FileAccess.ReadWrite on an existing file.
                        File.Create(dirTempFilePath).Close();
                        FileStream fs = null;
                        try
                        {
                            try
                            {
                                // Test 3:
                                // Can acquire FileAccess.ReadWrite
                                // Should not fail (file will be removed)
                                fs = File.Open(dirTempFilePath, FileMode.Open, FileAccess.ReadWrite);
                                // The byte 123 is written so the next open can check that it was
                                // actually stored.
                                fs.WriteByte(123);
                            }
                            catch
                            {
                                try
                                {
                                    if (fs != null)
                                    {
                                        fs.Close();
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // Clean up
                                    File.Delete(dirTempFilePath);
                                }
                                catch
                                {
                                }
                                return false;
                            }
                        }
                        finally
                        {
                            // The handle is released here so the read test can open the same file
                            // again.
                            if (fs != null)
                            {
                                fs.Close();
                            }
                            fs?.Dispose();
                            fs = null;
                        }
                        try
                        {
                            try
                            {
                                // Test 4:
                                // Can read
                                // Must read back 123
                                fs = File.Open(dirTempFilePath, FileMode.Open, FileAccess.ReadWrite);
                                // ReadByte returns -1 at end of file, so an empty file also fails
                                // the comparison.
                                int readByte = fs.ReadByte();
                                if (readByte != 123)
                                {
                                    return false;
                                }
                            }
                            catch
                            {
                                try
                                {
                                    if (fs != null)
                                    {
                                        fs.Close();
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // Clean up
                                    File.Delete(dirTempFilePath);
                                }
                                catch
                                {
                                }
                                return false;
                            }
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                            fs?.Dispose();
                            fs = null;
                        }
                        // To here pass all tests
                        // Remove temp file
                        File.Delete(dirTempFilePath);
                        // Reached only after the test file was deleted without an exception.
                        directory = path;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                directory = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// MessageBox.Show blocks until the user clicks OK. Environment.Exit(-1000) then ends the
        /// process and does not return, so the return statements after calls to this method are not
        /// reached.
        /// </summary>
        private void ShowFailedMessage()
        {
            MessageBox.Show("WelraNia Bridge could not start\r\nbecause library files extraction failed.\r\n\r\nTry restart WelraNia Bridge\r\nwith administrator privileges,\r\n\r\nOr check your antivirus software settings.", "Error", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
            Environment.Exit(-1000);
        }

        /// <summary>
        /// With dir null it checks the chosen install folder, and a missing file triggers
        /// ExtractZip without replacing the main program. With dir given it only reports, returning
        /// false for a missing file. Example: if only hidapi.x86.dll is missing, All returns false
        /// and every non-main file is extracted again.
        /// </summary>
        internal bool CheckInstall(string dir = null)
        {
            // Returns false if initialization failed

            // Check all files exist
            bool isInstalled = m_SoftwareFiles.All((file) => { return File.Exists(Path.Combine((dir == null) ? m_InstallDir : dir, file.Name)); });
            if (isInstalled == true)
            {
                return true;
            }
            if (dir != null)
            {
                // Only a specified directory should be checked
                return false;
            }

            // If not all of files install found,
            // Reinstall all
            ExtractZip(overwriteMainProgram: false);

            // Normally exit any Installer.ShowFailedMessage() (not including Installer.ShowFailedMessage() in statement)
            return true;
        }

        /// <summary>
        /// Returns the path of the installed main program, or an empty string if no entry is marked
        /// IsMainProgram. When the installed copy looks older, differs, or cannot be read, it first
        /// runs ExtractZip with the main program included.
        /// </summary>
        internal string Install()
        {
            // Check main program version
            string mainProgramFilePath = string.Empty;
            try
            {
                string mainProgramName = m_SoftwareFiles.FirstOrDefault((info) => { return info.IsMainProgram; })?.Name;
                // If no entry were marked IsMainProgram, the null name would make Path.Combine
                // throw and the path would stay empty.
                mainProgramFilePath = Path.Combine(m_InstallDir, mainProgramName);
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(mainProgramFilePath) == true)
            {
                // Should not happen
                // Some errors
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }
            FileVersionInfo installedFileVersion = null;
            Version runningProgramVersion = null;
            try
            {
                // GetVersionInfo throws FileNotFoundException when the installed copy is missing,
                // which lands in the catch and triggers a full extraction.
                installedFileVersion = FileVersionInfo.GetVersionInfo(mainProgramFilePath);
                runningProgramVersion = Assembly.GetExecutingAssembly().GetName().Version;
            }
            catch
            {
                // Should not happen
                // Some errors
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }
            // Compares Major, Minor and Build in order; Revision is ignored. Example: running
            // 2.1.5 against installed 2.1.3 extracts because Build 5 is greater than 3, while
            // running 2.1.5 against installed 2.2.0 does not.
            if (runningProgramVersion.Major > installedFileVersion.FileMajorPart
                || (runningProgramVersion.Major == installedFileVersion.FileMajorPart
                    && runningProgramVersion.Minor > installedFileVersion.FileMinorPart)
                || (runningProgramVersion.Major == installedFileVersion.FileMajorPart
                    && runningProgramVersion.Minor == installedFileVersion.FileMinorPart
                    && runningProgramVersion.Build > installedFileVersion.FileBuildPart))
            {
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }

            // Action in only runningProgramVersion <= installedFileVersion
            long length1 = -1;
            long length2 = -1;
            DateTime lastWriteTime1 = DateTime.MinValue;
            DateTime lastWriteTime2 = DateTime.MinValue;

            try
            {
                // Get file lengthes
                FileInfo fileInfo1 = new FileInfo(mainProgramFilePath);
                FileInfo fileInfo2 = new FileInfo(m_MainProgramFile);
                length1 = fileInfo1.Length;
                length2 = fileInfo2.Length;

                // Get times
                lastWriteTime1 = fileInfo1.LastWriteTime;
                lastWriteTime2 = fileInfo2.LastWriteTime;
            }
            catch
            {
                // Should not happen
                // Some errors
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }
            if (length1 == -1 || length2 == -1)
            {
                // Should not happen
                // Some errors
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }
            // A same or older version with a different size means the installed file differs from
            // the running one, so it is replaced.
            if (length1 != length2)
            {
                // Should not happen
                // Some errors
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }
            // Equal size and equal Major, Minor and Build still trigger a replacement when the
            // running file was written later than the installed copy.
            if (lastWriteTime2 > lastWriteTime1
                && runningProgramVersion.Major == installedFileVersion.FileMajorPart
                && runningProgramVersion.Minor == installedFileVersion.FileMinorPart
                && runningProgramVersion.Build == installedFileVersion.FileBuildPart)
            {
                // Need to update
                ExtractZip(overwriteMainProgram: true);
                return mainProgramFilePath;
            }
            return mainProgramFilePath;
        }

        /// <summary>
        /// Writes the embedded archive to WelraNia.libs.zip, extracts it into the "temp"
        /// subfolder and moves each listed file into the install folder. The main program is copied
        /// only when overwriteMainProgram is true. Any failure removes the archive and temp folder,
        /// then exits through ShowFailedMessage.
        /// </summary>
        private void ExtractZip(bool overwriteMainProgram)
        {
            // Both paths start empty so the cleanup in the catch can run even if building a path
            // failed; deleting an empty path throws, and that error is swallowed.
            string zipFileName = string.Empty;
            string tempDir = string.Empty;
            try
            {
                // Extract zip file
                zipFileName = Path.Combine(m_InstallDir, "WelraNia.libs.zip");
                tempDir = Path.Combine(m_InstallDir, "temp");
                // A missing resource gives a null stream and leaves an empty archive file, which
                // ExtractToDirectory rejects, so the catch path runs.
                using (Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("WelraNia.Resources.libs.zip"))
                {
                    using (FileStream file = File.OpenWrite(zipFileName))
                    {
                        resource?.CopyTo(file);
                    }
                }
                ZipFile.ExtractToDirectory(zipFileName, tempDir);
            }
            catch
            {
                try
                {
                    File.Delete(zipFileName);
                }
                catch
                {
                }
                try
                {
                    Directory.Delete(tempDir, true);
                }
                catch
                {
                }
                ShowFailedMessage();
                return;
            }

            // Move files to corrent place
            foreach (SoftwareFileInfo info in m_SoftwareFiles)
            {
                // When overwriteMainProgram is false, the main program entry is skipped and any
                // installed copy is left untouched.
                if (overwriteMainProgram == false)
                {
                    // Not overwriting main program
                    if (info.IsMainProgram == true)
                    {
                        // This is main program
                        // Not move
                        continue;
                    }
                }
                string from = string.Empty;
                string to = string.Empty;
                try
                {
                    if (info.IsMainProgram == true)
                    {
                        // The main program comes from the running file rather than the archive,
                        // and it is copied so the running file stays in place.
                        from = m_MainProgramFile;
                    }
                    else
                    {
                        from = Path.Combine(tempDir, info.Name);
                    }
                    to = Path.Combine(m_InstallDir, info.Name);
                    // The destination is deleted first because File.Move, and File.Copy without
                    // overwrite, throw when it exists; deleting a missing file is not an error.
                    File.Delete(to);

                    if (info.IsMainProgram == true)
                    {
                        // Copy main program
                        File.Copy(from, to);
                    }
                    else
                    {
                        // Move file to installation directory
                        File.Move(from, to);
                    }
                }
                catch
                {
                    try
                    {
                        File.Delete(from);
                    }
                    catch
                    {
                    }
                    try
                    {
                        File.Delete(to);
                    }
                    catch
                    {
                    }
                    try
                    {
                        File.Delete(zipFileName);
                    }
                    catch
                    {
                    }
                    try
                    {
                        Directory.Delete(tempDir, true);
                    }
                    catch
                    {
                    }
                    ShowFailedMessage();
                    return;
                }
            }
            // Remove remaining files
            try
            {
                // Only the listed files were moved out, so deleting the temp folder also drops any
                // other archive entries; cleanup errors are ignored here.
                File.Delete(zipFileName);
            }
            catch
            {
            }
            try
            {
                Directory.Delete(tempDir, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// One entry of m_SoftwareFiles: a file name relative to both the install folder and the
        /// archive root, plus whether it is the main program.
        /// </summary>
        private class SoftwareFileInfo
        {
            internal string Name { get; set; }
            internal bool IsMainProgram { get; set; }
        }
    }
}
