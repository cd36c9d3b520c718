/*
 * Chooses a writable install directory and then checks, compares and installs a fixed list of file
 * entries there. The constructor builds the entry list, records the executable path and tries
 * candidate directories in a set order, calling ShowErrorAndExit with a numeric code when a step
 * fails. ContainsAllFiles and ResolveInstalledPath pass a boolean for this instance to i.dd.bph,
 * based on whether the entries match and on version, length and time comparisons. InstallFiles
 * writes a stream into an archive file under _installPath, hands it to k.ch.bhi with a working
 * directory, puts each entry in place and then deletes the archive and working directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;

internal class SimulatorInstaller
{
	/// <summary>
	/// Holds one instance, created in the static constructor, whose IsLockedEntry method is stored
	/// in CachedPredicate the first time ResolveInstalledPath runs and is reused after that.
	/// </summary>
	[Serializable]
	private sealed class EntryFilterCache
	{
		public static readonly EntryFilterCache Instance;

		public static Func<FileEntry, bool> CachedPredicate;

		static EntryFilterCache()
		{
			Instance = (EntryFilterCache)k.Encodings.atv();
		}

		/// <summary>
		/// The same i.co.bli test is also called directly in InstallFiles to choose each entry's
		/// source path and to decide whether to skip it.
		/// </summary>
		internal bool IsLockedEntry(FileEntry entry)
		{
			return i.co.bli(entry);
		}
	}

	/// <summary>
	/// Carries the ContainsAllFiles argument into the predicate; when searchName is null,
	/// owner._installPath is read at match time, so the check follows the current install path.
	/// </summary>
	private sealed class PathMatchScope
	{
		public string searchName;

		public SimulatorInstaller owner;

		internal bool MatchesEntry(FileEntry entry)
		{
			return k.bh.bbk(k.bi.bbm(searchName ?? owner._installPath, k.Strings.azo(entry)));
		}
	}

	/// <summary>
	/// IsRequired stays false unless CreateEntry is given true, which happens for one entry in the
	/// constructor's list.
	/// </summary>
	private class FileEntry
	{
		private string _relativePath;

		private bool _isRequired;

		internal string RelativePath
		{
			get
			{
				return _relativePath;
			}
			set
			{
				_relativePath = value;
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

	private const string ProductName = "WelraNia";

	private string _installPath;

	private string _executablePath;

	/// <summary>
	/// Set once by the static constructor from k.cc.UêÚìÀ, the same call the instance constructor
	/// uses when useStartupDirectory is true.
	/// </summary>
	private static string _startupDirectory;

	/// <summary>
	/// Filled once in the constructor with 36 entries, in the order they are later checked and
	/// installed.
	/// </summary>
	private readonly List<FileEntry> _entries;

	internal static string StartupDirectory
	{
		get
		{
			return _startupDirectory;
		}
		private set
		{
			_startupDirectory = value;
		}
	}

	static SimulatorInstaller()
	{
		_startupDirectory = k.cc.UêÚìÀ();
	}

	/// <summary>
	/// Exit codes here are 5 when reading the executable path throws, 4 when the check on it
	/// succeeds, and 3 when no candidate directory passes TryPrepareDirectory; each is followed by
	/// return.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal SimulatorInstaller(bool useStartupDirectory)
	{
		// Both paths are set to string.Empty before any early return, so every exit path leaves
		// them non-null.
		_installPath = string.Empty;
		_executablePath = string.Empty;
		_entries = new List<FileEntry>
		{
			CreateEntry(Module1.rc<string>(-1892011279)),
			CreateEntry(Module1.rk<string>(-1485643404)),
			CreateEntry(Module1.rk<string>(-1485643391)),
			CreateEntry(Module1.qw<string>(-1856658416)),
			CreateEntry(Module1.rk<string>(-1485643362)),
			CreateEntry(Module1.qy<string>(-1265692767)),
			CreateEntry(Module1.qy<string>(1373851709)),
			CreateEntry(Module1.qy<string>(1038201127)),
			CreateEntry(Module1.rc<string>(-1892011394)),
			CreateEntry(Module1.rg<string>(-1378804957)),
			CreateEntry(Module1.rc<string>(-1892011625)),
			CreateEntry(Module1.ra<string>(-2054856396)),
			CreateEntry(Module1.qu<string>(1601522648)),
			CreateEntry(Module1.rg<string>(1732322074)),
			CreateEntry(Module1.rm<string>(-515774563)),
			CreateEntry(Module1.qw<string>(-1345312015)),
			CreateEntry(Module1.rm<string>(1267227639)),
			CreateEntry(Module1.ri<string>(1700280035)),
			CreateEntry(Module1.ri<string>(2016712031)),
			CreateEntry(Module1.rm<string>(-1509261604)),
			CreateEntry(Module1.ri<string>(1164296825)),
			CreateEntry(Module1.qy<string>(-1837658910)),
			CreateEntry(Module1.rm<string>(-1444652049)),
			CreateEntry(Module1.ra<string>(-269709937)),
			CreateEntry(Module1.qy<string>(-2013094231)),
			CreateEntry(Module1.rk<string>(-1485642021)),
			CreateEntry(Module1.qw<string>(-353296760)),
			CreateEntry(Module1.re<string>(-241407084)),
			CreateEntry(Module1.ra<string>(-1071813428)),
			CreateEntry(Module1.ri<string>(560569980)),
			CreateEntry(Module1.qu<string>(1867390875), true),
			CreateEntry(Module1.ra<string>(66596916)),
			CreateEntry(Module1.qu<string>(-1591947564)),
			CreateEntry(Module1.rk<string>(-1485641957)),
			CreateEntry(Module1.rg<string>(-653272503)),
			CreateEntry(Module1.qu<string>(-1773977857))
		};
		try
		{
			_executablePath = k.Strings.ayy(k.Encodings.ass());
		}
		catch
		{
			ShowErrorAndExit(5);
			return;
		}
		if (k.bh.bbh(_executablePath))
		{
			ShowErrorAndExit(4);
			return;
		}
		// The startup-directory path skips the writability probe in TryPrepareDirectory and goes
		// straight to k.be.bax.
		if (useStartupDirectory)
		{
			_installPath = k.cc.UêÚìÀ();
			k.be.bax(_installPath);
			return;
		}
		// Each candidate is built in its own try block, so one failure resets only that candidate
		// to string.Empty and it is still passed to TryPrepareDirectory.
		string appDataPath = string.Empty;
		string commonPath = string.Empty;
		string executableDirectoryPath = string.Empty;
		string fallbackPath = string.Empty;
		try
		{
			// appDataPath and executableDirectoryPath are combined with the same second argument,
			// so they differ only in their base directory.
			appDataPath = hf.ceq((Environment.SpecialFolder)Module1.rm<int>(-473756976));
			appDataPath = k.bi.ÄáºÔØ(appDataPath, Module1.rm<string>(534207461));
		}
		catch
		{
			appDataPath = string.Empty;
		}
		try
		{
			commonPath = k.cc.bfu();
			commonPath = k.bi.ÄáºÔØ(commonPath, Module1.rk<string>(-1485641943));
		}
		catch
		{
			commonPath = string.Empty;
		}
		try
		{
			executableDirectoryPath = k.bd.bas(k.Strings.ayy(k.Encodings.asp()));
			executableDirectoryPath = k.bi.ÄáºÔØ(executableDirectoryPath, Module1.rm<string>(534207461));
		}
		catch
		{
			executableDirectoryPath = string.Empty;
		}
		try
		{
			fallbackPath = k.cc.bfv();
			fallbackPath = k.bi.ÄáºÔØ(fallbackPath, Module1.rc<string>(-1892011858));
		}
		catch
		{
			fallbackPath = string.Empty;
		}
		string resolved = string.Empty;
		// Array order sets priority: if appDataPath fails the probe but commonPath passes,
		// commonPath becomes _installPath and the last two are never tried.
		foreach (string candidate in new[] { appDataPath, commonPath, executableDirectoryPath, fallbackPath })
		{
			if (TryPrepareDirectory(candidate, out resolved))
			{
				_installPath = resolved;
				k.be.bax(_installPath);
				return;
			}
		}
		ShowErrorAndExit(3);
	}

	/// <summary>
	/// Builds the entry through k.Encodings.att and j.ff.bza, sets the flag through i.dd.brg only
	/// when isRequired is true, and casts the result to FileEntry.
	/// </summary>
	private static FileEntry CreateEntry(string relativePath, bool isRequired = false)
	{
		object entry = k.Encodings.att();
		j.ff.bza(entry, relativePath);
		if (isRequired)
		{
			i.dd.brg(entry, true);
		}
		return (FileEntry)entry;
	}

	/// <summary>
	/// Returns true only after the directory, a probe subdirectory and a probe file have all been
	/// handled and a one-byte write and read-back matched; any uncaught exception gives false with
	/// resolvedDirectory empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private bool TryPrepareDirectory(string directory, out string resolvedDirectory)
	{
		try
		{
			resolvedDirectory = string.Empty;
			if (k.bh.bbh(directory))
			{
				return false;
			}
			if (!k.bh.bbj(directory))
			{
				i.da.bob(directory);
			}
			// The probe subdirectory uses the same name key as extractDirectory in InstallFiles;
			// if creating it or the following hh.ces call throws, hh.ces is tried once more and
			// the directory is rejected.
			string probeDirectory = k.bi.ÄáºÔØ(directory, Module1.qu<string>(-1274463608));
			try
			{
				if (!k.bh.bbj(probeDirectory))
				{
					i.da.bob(probeDirectory);
				}
				hh.ces(probeDirectory, true);
			}
			catch
			{
				try
				{
					hh.ces(probeDirectory, true);
				}
				catch
				{
				}
				return false;
			}
			string probeFile = k.bi.ÄáºÔØ(directory, k.cc.íãfÆÅ());
			if (k.bh.bbh(probeFile))
			{
				return false;
			}
			// FileMode.Open throws when the file is absent, which lands in the catch below and
			// rejects the directory.
			k.br.bdk(i.da.boc(probeFile));
			FileStream fileStream = null;
			try
			{
				fileStream = (FileStream)hi.cet(probeFile, FileMode.Open, FileAccess.ReadWrite);
				// Writes one byte from the value that the read-back below compares against.
				hj.ceu(fileStream, (byte)Module1.rm<int>(-532280602));
			}
			catch
			{
				DiscardProbeFile(fileStream, probeFile);
				return false;
			}
			finally
			{
				// This finally runs after the catch too, so the stream is still passed to bdl and
				// bdk; clearing it lets the read phase start with a null stream.
				if (fileStream != null)
				{
					k.br.bdl(fileStream);
					k.br.bdk(fileStream);
				}
				fileStream = null;
			}
			try
			{
				fileStream = (FileStream)hi.cet(probeFile, FileMode.Open, FileAccess.ReadWrite);
				// A mismatch returns false; the finally block still runs on that path.
				if (k.az.axv(fileStream) != Module1.rm<int>(-532280602))
				{
					return false;
				}
			}
			catch
			{
				DiscardProbeFile(fileStream, probeFile);
				return false;
			}
			finally
			{
				if (fileStream != null)
				{
					k.br.bdl(fileStream);
					k.br.bdk(fileStream);
				}
				fileStream = null;
			}
			// The probe file is passed to k.be.baw only after both the write and the read phases
			// succeed.
			k.be.baw(probeFile);
			resolvedDirectory = directory;
			return true;
		}
		catch
		{
			resolvedDirectory = string.Empty;
			return false;
		}
	}

	/// <summary>
	/// Each step has its own try block, so a failure on the stream still lets the probe file be
	/// passed to k.be.baw; all errors are swallowed.
	/// </summary>
	private static void DiscardProbeFile(FileStream fileStream, string probeFile)
	{
		try
		{
			if (fileStream != null)
			{
				k.br.bdk(fileStream);
			}
		}
		catch
		{
		}
		try
		{
			k.be.baw(probeFile);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Puts errorCode between two strings through hk.cfr, shows the result through k.bm.bbx with an
	/// OK button, then calls k.an.asa; codes 1 and 2 come from InstallFiles, 3 to 5 from the
	/// constructor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void ShowErrorAndExit(int errorCode)
	{
		k.bm.bbx(hk.cfr(Module1.ra<string>(-62791039), errorCode.ToString(), Module1.rk<string>(-1485641910)), Module1.ri<string>(-1180673549), MessageBoxButton.OK, (MessageBoxImage)Module1.ri<int>(-1650298595), MessageBoxResult.OK);
		k.an.asa(Module1.rg<int>(-959682430));
	}

	/// <summary>
	/// Enumerable.All stops at the first entry that fails MatchesEntry; i.dd.bph receives false
	/// only when no directory was given and every entry matched.
	/// </summary>
	internal bool ContainsAllFiles(string directory = null)
	{
		PathMatchScope scope = (PathMatchScope)k.Encodings.atu();
		scope.searchName = directory;
		scope.owner = this;
		if (!Enumerable.All(_entries, scope.MatchesEntry))
		{
			return false;
		}
		if (scope.searchName == null)
		{
			i.dd.bph(this, false);
		}
		return true;
	}

	/// <summary>
	/// Returns _installPath combined with the first entry matching IsLockedEntry, passing true to
	/// i.dd.bph except when the installed version is ahead or when equal versions also agree on
	/// length and time.
	/// </summary>
	internal string ResolveInstalledPath()
	{
		string installedFile = string.Empty;
		try
		{
			// First throws when no entry matches; the exception is swallowed and installedFile
			// stays string.Empty.
			FileEntry lockedEntry = _entries.First(EntryFilterCache.CachedPredicate ?? (EntryFilterCache.CachedPredicate = EntryFilterCache.Instance.IsLockedEntry));
			string relativePath;
			if (lockedEntry == null)
			{
				relativePath = null;
			}
			else
			{
				relativePath = k.Strings.bar(lockedEntry);
			}
			installedFile = k.bi.ÄáºÔØ(_installPath, relativePath);
		}
		catch
		{
		}
		if (k.bh.bbh(installedFile))
		{
			i.dd.bph(this, true);
			return installedFile;
		}
		FileVersionInfo installedVersion;
		Version currentVersion;
		try
		{
			// A failure reading either version passes true to i.dd.bph instead of leaving the flag
			// unset.
			installedVersion = (FileVersionInfo)i.da.bod(installedFile);
			currentVersion = (Version)q.ah.akd(q.ah.akc(k.Encodings.asp()));
		}
		catch
		{
			i.dd.bph(this, true);
			return installedFile;
		}
		bool sameMajor = k.az.axr(currentVersion) == k.az.axw(installedVersion);
		// Compares three part pairs in order: first parts 1 and 1, second 3 and 3, third 2 and 1
		// gives isNewer true; any greater earlier part decides it alone.
		bool isNewer = k.az.axr(currentVersion) > k.az.axw(installedVersion)
			|| (sameMajor && k.az.axy(currentVersion) > k.az.axz(installedVersion))
			|| (sameMajor && k.az.axy(currentVersion) == k.az.axz(installedVersion) && k.az.RBÏûè(currentVersion) > k.az.axx(installedVersion));
		if (isNewer)
		{
			i.dd.bph(this, true);
			return installedFile;
		}
		// Reached when the current version is not newer and not equal, e.g. 1.2.0 against an
		// installed 1.3.0; i.dd.bph is not called here.
		if (!sameMajor || k.az.axy(currentVersion) != k.az.axz(installedVersion) || k.az.RBÏûè(currentVersion) != k.az.axx(installedVersion))
		{
			return installedFile;
		}
		// The sentinels -1 and DateTime.MinValue stand for values that could not be read from
		// either file.
		long installedLength = -1L;
		long sourceLength = -1L;
		DateTime installedTime = DateTime.MinValue;
		DateTime sourceTime = DateTime.MinValue;
		try
		{
			FileInfo installedInfo = (FileInfo)i.da.bny(installedFile);
			object sourceInfo = i.da.bny(_executablePath);
			installedLength = gb.caz(installedInfo);
			sourceLength = gb.cbb(sourceInfo);
			installedTime = hl.cfs(installedInfo);
			sourceTime = hl.cgb(sourceInfo);
		}
		catch
		{
			i.dd.bph(this, true);
			return installedFile;
		}
		// Equal lengths with a false hm.cgc result return without calling i.dd.bph; any other
		// outcome passes true.
		if (installedLength != -1L && sourceLength != -1L && installedLength == sourceLength && !hm.cgc(sourceTime, installedTime))
		{
			return installedFile;
		}
		i.dd.bph(this, true);
		return installedFile;
	}

	/// <summary>
	/// Exit code 1 covers the archive stage and code 2 any entry step, each after deleting the
	/// archive and working directory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void InstallFiles(bool includeLockedEntry)
	{
		string archivePath = string.Empty;
		string extractDirectory = string.Empty;
		try
		{
			archivePath = k.bi.ÄáºÔØ(_installPath, Module1.qu<string>(-102720143));
			extractDirectory = k.bi.ÄáºÔØ(_installPath, Module1.qu<string>(-1274463608));
			// A null stream writes nothing, but k.ch.bhi still receives the archive path.
			Stream resourceStream = (Stream)k.ce.bgd(k.Encodings.asp(), Module1.qy<string>(-243116330));
			try
			{
				FileStream archiveStream = (FileStream)i.da.boe(archivePath);
				try
				{
					if (resourceStream != null)
					{
						k.cj.bie(resourceStream, archiveStream);
					}
				}
				finally
				{
					if (archiveStream != null)
					{
						k.br.bcn(archiveStream);
					}
				}
			}
			finally
			{
				if (resourceStream != null)
				{
					k.br.bcn(resourceStream);
				}
			}
			k.ch.bhi(archivePath, extractDirectory);
		}
		catch
		{
			try
			{
				k.be.baw(archivePath);
			}
			catch
			{
			}
			try
			{
				hh.ces(extractDirectory, true);
			}
			catch
			{
			}
			ShowErrorAndExit(1);
			return;
		}
		foreach (FileEntry entry in _entries)
		{
			// With includeLockedEntry false, the entry matching i.co.bli is skipped; otherwise it
			// is taken from _executablePath and placed with k.ch.bhj instead of k.ch.bhk.
			if (!includeLockedEntry && i.co.bli(entry))
			{
				continue;
			}
			string sourcePath = string.Empty;
			string targetPath = string.Empty;
			try
			{
				if (!i.co.bli(entry))
				{
					sourcePath = k.bi.ÄáºÔØ(extractDirectory, k.Strings.azo(entry));
				}
				else
				{
					sourcePath = _executablePath;
				}
				targetPath = k.bi.ÄáºÔØ(_installPath, k.Strings.azo(entry));
				string targetDirectory = k.bd.bas(targetPath);
				// A null parent directory skips the creation step.
				if (targetDirectory != null && !k.bh.bbj(targetDirectory))
				{
					i.da.bob(targetDirectory);
				}
				if (k.bh.bbi(targetPath))
				{
					// An existing target has its attributes set through hn.cgf before it is
					// deleted, so the placement call below never meets an old file.
					hn.cgf(targetPath, (FileAttributes)Module1.ra<int>(-1873967834));
					k.be.baw(targetPath);
				}
				if (!i.co.bli(entry))
				{
					k.ch.bhk(sourcePath, targetPath);
				}
				else
				{
					k.ch.bhj(sourcePath, targetPath);
				}
			}
			catch (Exception)
			{
				// Each cleanup step has its own try block so one failure does not stop the rest.
				try
				{
					k.be.baw(sourcePath);
				}
				catch
				{
				}
				try
				{
					k.be.baw(targetPath);
				}
				catch
				{
				}
				try
				{
					k.be.baw(archivePath);
				}
				catch
				{
				}
				try
				{
					hh.ces(extractDirectory, true);
				}
				catch
				{
				}
				ShowErrorAndExit(2);
				return;
			}
		}
		// Runs after every entry is placed; cleanup errors here are ignored and do not exit.
		try
		{
			k.be.baw(archivePath);
		}
		catch
		{
		}
		try
		{
			hh.ces(extractDirectory, true);
		}
		catch
		{
		}
	}
}
