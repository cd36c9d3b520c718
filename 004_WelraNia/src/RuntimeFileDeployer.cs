using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

internal class RuntimeFileDeployer
{
	private class FileEntry
	{
		private string _fileName;

		private bool _isReadOnly;

		internal string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		internal bool IsReadOnly
		{
			get
			{
				return _isReadOnly;
			}
			set
			{
				_isReadOnly = value;
			}
		}
	}

	[Serializable]
	private sealed class PredicateCache
	{
		public static readonly PredicateCache Instance = new PredicateCache();

		public static Func<FileEntry, bool> Predicate;

		internal bool TestEntry(FileEntry entry)
		{
			return entry.IsReadOnly;
		}
	}

	private sealed class PathMatchContext
	{
		public string overrideName;

		public RuntimeFileDeployer owner;

		internal bool MatchesOwnerEntry(FileEntry entry)
		{
			// A given directory overrides the chosen target directory.
			return File.Exists(Path.Combine(overrideName ?? owner._targetDirectory, entry.FileName));
		}
	}

	private string _targetDirectory;

	private string _executablePath;

	private readonly List<FileEntry> _entries;

	private const string AppFolderName = "WelraNia";

	private static string _defaultDirectory;

	internal static string DefaultDirectory
	{
		get
		{
			return _defaultDirectory;
		}
		private set
		{
			_defaultDirectory = value;
		}
	}

	static RuntimeFileDeployer()
	{
		_defaultDirectory = Path.GetTempPath();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal RuntimeFileDeployer(bool useDefaultDirectory)
	{
		_targetDirectory = string.Empty;
		_executablePath = string.Empty;
		List<FileEntry> list = new List<FileEntry>();
		list.Add(new FileEntry { FileName = Module1.rg<string>(139754) });
		list.Add(new FileEntry { FileName = Module1.qs<string>(-1687428708) });
		list.Add(new FileEntry { FileName = Module1.ra<string>(-453536932) });
		list.Add(new FileEntry { FileName = Module1.rk<string>(773374474) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(1077445475) });
		list.Add(new FileEntry { FileName = Module1.rk<string>(1872856173) });
		list.Add(new FileEntry { FileName = Module1.ra<string>(-453536983) });
		list.Add(new FileEntry { FileName = Module1.ri<string>(-1636046618) });
		list.Add(new FileEntry { FileName = Module1.qw<string>(-1817334453) });
		list.Add(new FileEntry { FileName = Module1.re<string>(-417630481) });
		list.Add(new FileEntry { FileName = Module1.ra<string>(-453537055) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(-1323354830) });
		list.Add(new FileEntry { FileName = Module1.qu<string>(964452098) });
		list.Add(new FileEntry { FileName = Module1.rk<string>(888998837) });
		list.Add(new FileEntry { FileName = Module1.ri<string>(-1774215239) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(1531132283) });
		list.Add(new FileEntry { FileName = Module1.qu<string>(964452167) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(-1813873990) });
		list.Add(new FileEntry { FileName = Module1.qy<string>(421945582) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(2000933245) });
		list.Add(new FileEntry { FileName = Module1.re<string>(-417630785) });
		list.Add(new FileEntry { FileName = Module1.ra<string>(-453537232) });
		list.Add(new FileEntry { FileName = Module1.qy<string>(296469775) });
		list.Add(new FileEntry { FileName = Module1.ri<string>(-896572169) });
		// This is the only read-only entry. It is copied from the running executable rather than
		// taken from the archive, and ExtractFiles(false) skips it.
		list.Add(new FileEntry { FileName = Module1.rk<string>(-715896691), IsReadOnly = true });
		list.Add(new FileEntry { FileName = Module1.qs<string>(-1272604718) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(-1348677072) });
		list.Add(new FileEntry { FileName = Module1.rc<string>(-1826535111) });
		list.Add(new FileEntry { FileName = Module1.rk<string>(-1569824205) });
		list.Add(new FileEntry { FileName = Module1.ri<string>(-1088136876) });
		_entries = list;
		try
		{
			_executablePath = Assembly.GetEntryAssembly().Location;
		}
		catch
		{
			// Error 5 means the entry assembly or its location could not be read. Error 4 means
			// the location is empty.
			ReportError(5);
			return;
		}
		if (string.IsNullOrEmpty(_executablePath))
		{
			ReportError(4);
		}
		else
		{
			// The default directory is used without the write probe.
			if (useDefaultDirectory)
			{
				_targetDirectory = _defaultDirectory;
				Directory.CreateDirectory(_targetDirectory);
				return;
			}
			string text = string.Empty;
			string text2 = string.Empty;
			string directoryName = string.Empty;
			string text3 = string.Empty;
			try
			{
				text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				text = Path.Combine(text, AppFolderName);
			}
			catch
			{
				text = string.Empty;
			}
			try
			{
				text2 = Path.GetTempPath();
				text2 = Path.Combine(text2, AppFolderName);
			}
			catch
			{
				text2 = string.Empty;
			}
			try
			{
				directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				directoryName = Path.Combine(directoryName, AppFolderName);
			}
			catch
			{
				directoryName = string.Empty;
			}
			try
			{
				text3 = Environment.CurrentDirectory;
				text3 = Path.Combine(text3, "WelraNia");
			}
			catch
			{
				text3 = string.Empty;
			}
			string text4 = string.Empty;
			// Candidates are tried in this order: application data, temp, the executable's folder,
			// then the current directory. The first one that passes the write and read probe is
			// used.
			if (TryPrepareDirectory(text, out text4))
			{
				_targetDirectory = text4;
				Directory.CreateDirectory(_targetDirectory);
			}
			else if (TryPrepareDirectory(text2, out text4))
			{
				_targetDirectory = text4;
				Directory.CreateDirectory(_targetDirectory);
			}
			else if (TryPrepareDirectory(directoryName, out text4))
			{
				_targetDirectory = text4;
				Directory.CreateDirectory(_targetDirectory);
			}
			else if (TryPrepareDirectory(text3, out text4))
			{
				_targetDirectory = text4;
				Directory.CreateDirectory(_targetDirectory);
			}
			else
			{
				ReportError(3);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool TryPrepareDirectory(string basePath, out string preparedPath)
	{
		try
		{
			preparedPath = string.Empty;
			if (string.IsNullOrEmpty(basePath))
			{
				return false;
			}
			if (!Directory.Exists(basePath))
			{
				Directory.CreateDirectory(basePath);
			}
			string text = Path.Combine(basePath, "WelraNia");
			try
			{
				if (!Directory.Exists(text))
				{
					Directory.CreateDirectory(text);
				}
				// A subfolder is created and deleted to prove that folders can be made under
				// basePath.
				Directory.Delete(text, true);
			}
			catch
			{
				try
				{
					Directory.Delete(text, true);
				}
				catch
				{
				}
				return false;
			}
			// A random file name is used so an existing file is never overwritten.
			string text2 = Path.Combine(basePath, Path.GetRandomFileName());
			if (string.IsNullOrEmpty(text2))
			{
				return false;
			}
			File.Create(text2).Dispose();
			FileStream fileStream = null;
			try
			{
				fileStream = File.Open(text2, FileMode.Open, FileAccess.ReadWrite);
				// The byte is written, then the file is reopened and read back, proving both write
				// and read access.
				fileStream.WriteByte(244);
			}
			catch
			{
				try
				{
					if (fileStream != null)
					{
						fileStream.Dispose();
					}
				}
				catch
				{
				}
				try
				{
					File.Delete(text2);
				}
				catch
				{
				}
				return false;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
					fileStream.Close();
				}
				fileStream = null;
			}
			try
			{
				fileStream = File.Open(text2, FileMode.Open, FileAccess.ReadWrite);
				if (fileStream.ReadByte() != 244)
				{
					return false;
				}
			}
			catch
			{
				try
				{
					if (fileStream != null)
					{
						fileStream.Dispose();
					}
				}
				catch
				{
				}
				try
				{
					File.Delete(text2);
				}
				catch
				{
				}
				return false;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
					fileStream.Close();
				}
				fileStream = null;
			}
			File.Delete(text2);
			preparedPath = basePath;
			return true;
		}
		catch
		{
			preparedPath = string.Empty;
			return false;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ReportError(int code)
	{
		MessageBox.Show("Error " + code.ToString() + " - Please report this issue at https://support.example/", "WelraNia Kit", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
		// Environment.Exit does not return, so the returns that follow ReportError calls are never
		// reached.
		Environment.Exit(363587073);
	}

	internal bool ValidateEntries(string directory = null)
	{
		PathMatchContext d = new PathMatchContext();
		d.overrideName = directory;
		d.owner = this;
		if (_entries.All(d.MatchesOwnerEntry))
		{
			return true;
		}
		if (d.overrideName != null)
		{
			return false;
		}
		// With no directory given, any missing file triggers extraction of everything except the
		// executable copy, and true is still returned. With a directory given, the result is only
		// reported.
		ExtractFiles(false);
		return true;
	}

	internal string FindNewestFilePath()
	{
		string path = string.Empty;
		try
		{
			// First throws when no entry is read-only. The catch then leaves path empty, and
			// everything including the executable copy is extracted.
			FileEntry obj = _entries.First(PredicateCache.Predicate ?? (PredicateCache.Predicate = PredicateCache.Instance.TestEntry));
			string text;
			if (obj == null)
			{
				text = null;
			}
			else
			{
				text = obj.FileName;
			}
			string text2 = text;
			path = Path.Combine(_targetDirectory, text2);
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(path))
		{
			// In this case the returned path is empty.
			ExtractFiles(true);
			return path;
		}
		FileVersionInfo fileVersion;
		Version version;
		try
		{
			fileVersion = FileVersionInfo.GetVersionInfo(path);
			version = Assembly.GetExecutingAssembly().GetName().Version;
		}
		catch
		{
			ExtractFiles(true);
			return path;
		}
		// Only major, minor and build are compared; revision is ignored. A program at 2.3.5 over a
		// file at 2.3.4 re-extracts everything, while a program at 2.3.4 over a file at 2.4.0
		// keeps the files.
		if (version.Major > fileVersion.FileMajorPart
			|| (version.Major == fileVersion.FileMajorPart && version.Minor > fileVersion.FileMinorPart)
			|| (version.Major == fileVersion.FileMajorPart && version.Minor == fileVersion.FileMinorPart && version.Build > fileVersion.FileBuildPart))
		{
			ExtractFiles(true);
			return path;
		}
		// The versions differ but the program is not newer, so the deployed files are kept as they
		// are.
		if (version.Major != fileVersion.FileMajorPart || version.Minor != fileVersion.FileMinorPart || version.Build != fileVersion.FileBuildPart)
		{
			return path;
		}
		long length = -1L;
		long length2 = -1L;
		DateTime lastWriteTime = DateTime.MinValue;
		DateTime lastWriteTime2 = DateTime.MinValue;
		try
		{
			FileInfo info = new FileInfo(path);
			FileInfo executableInfo = new FileInfo(_executablePath);
			length = info.Length;
			length2 = executableInfo.Length;
			lastWriteTime = info.LastWriteTime;
			lastWriteTime2 = executableInfo.LastWriteTime;
		}
		catch
		{
			// If sizes or times cannot be read, the files are re-extracted.
			ExtractFiles(true);
			return path;
		}
		if (length == -1)
		{
			ExtractFiles(true);
			return path;
		}
		if (length2 == -1)
		{
			ExtractFiles(true);
			return path;
		}
		// When the versions match, the deployed copy must also match the running executable in
		// size and last write time, since that entry is copied from it. Any difference triggers a
		// full re-extract.
		if (length != length2)
		{
			ExtractFiles(true);
			return path;
		}
		if (lastWriteTime != lastWriteTime2)
		{
			ExtractFiles(true);
			return path;
		}
		return path;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ExtractFiles(bool includeExecutable)
	{
		string text2 = string.Empty;
		string text3 = string.Empty;
		try
		{
			text2 = Path.Combine(_targetDirectory, "Version.zip");
			text3 = Path.Combine(_targetDirectory, "Version.dat");
			// If the resource is null, an empty Version.zip is written, extraction then throws,
			// and error 1 is reported.
			Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("WelraNia.EX.zip");
			try
			{
				FileStream fileStream = File.OpenWrite(text2);
				try
				{
					if (resource != null)
					{
						resource.CopyTo(fileStream);
					}
				}
				finally
				{
					if (fileStream != null)
					{
						fileStream.Dispose();
					}
				}
			}
			finally
			{
				if (resource != null)
				{
					resource.Dispose();
				}
			}
			// Extraction throws if a destination file already exists, so Version.dat is removed
			// both after success and on failure.
			ZipFile.ExtractToDirectory(text2, text3);
		}
		catch
		{
			try
			{
				File.Delete(text2);
			}
			catch
			{
			}
			try
			{
				Directory.Delete(text3, true);
			}
			catch
			{
			}
			ReportError(1);
			return;
		}
		// If any entry fails, that entry's source and target are deleted along with the temporary
		// archive and folder, then error 2 ends the process.
		foreach (FileEntry entry in _entries)
		{
			if (!includeExecutable && entry.IsReadOnly)
			{
				continue;
			}
			string sourcePath = string.Empty;
			string targetPath = string.Empty;
			try
			{
				if (entry.IsReadOnly)
				{
					sourcePath = _executablePath;
				}
				else
				{
					sourcePath = Path.Combine(text3, entry.FileName);
				}
				targetPath = Path.Combine(_targetDirectory, entry.FileName);
				string targetFolder = Path.GetDirectoryName(targetPath);
				if (targetFolder != null && !Directory.Exists(targetFolder))
				{
					Directory.CreateDirectory(targetFolder);
				}
				if (File.Exists(targetPath))
				{
					// Setting Hidden replaces all attributes, which clears ReadOnly. File.Delete
					// throws on read-only files.
					File.SetAttributes(targetPath, FileAttributes.Hidden);
					File.Delete(targetPath);
				}
				if (entry.IsReadOnly)
				{
					File.Copy(sourcePath, targetPath);
				}
				else
				{
					// Archive files are moved out of the temporary folder. The executable is
					// copied because it stays in use while running.
					File.Move(sourcePath, targetPath);
				}
			}
			catch (Exception)
			{
				try
				{
					File.Delete(sourcePath);
				}
				catch
				{
				}
				try
				{
					File.Delete(targetPath);
				}
				catch
				{
				}
				try
				{
					File.Delete(text2);
				}
				catch
				{
				}
				try
				{
					Directory.Delete(text3, true);
				}
				catch
				{
				}
				ReportError(2);
				return;
			}
		}
		try
		{
			File.Delete(text2);
		}
		catch
		{
		}
		try
		{
			Directory.Delete(text3, true);
		}
		catch
		{
		}
	}
}
