using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

/// <summary>
/// Picks the first of four base folders that passes TryUseFolder and keeps it as installFolder. If
/// none passes, the constructor ends in ShowFolderErrorAndExit.
/// </summary>
internal class PathResolver
{
	private class PathCandidate
	{
		private string location;

		private bool isValid;

		internal string Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}

		internal bool IsValid
		{
			get
			{
				return isValid;
			}
			set
			{
				isValid = value;
			}
		}
	}

	private const string ApplicationName = "WelraNia";

	private string installFolder;

	private string executablePath;

	private static string defaultFolder;

	private List<PathCandidate> candidates;

	internal static string DefaultFolder
	{
		get
		{
			return defaultFolder;
		}
		private set
		{
			defaultFolder = value;
		}
	}

	static PathResolver()
	{
		defaultFolder = o.bx.aye.Invoke();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal PathResolver()
	{
		installFolder = string.Empty;
		executablePath = string.Empty;
		List<PathCandidate> list = new List<PathCandidate>();
		list.Add(new PathCandidate { Location = Module1.px<string>(-103166888) });
		list.Add(new PathCandidate { Location = Module1.qj<string>(815175938) });
		list.Add(new PathCandidate { Location = Module1.ql<string>(2118769501) });
		// This is the only entry with IsValid set. ResolveExecutable and InstallFiles treat the
		// first flagged entry as the executable, which is taken from executablePath rather than
		// from the extracted archive.
		list.Add(new PathCandidate { Location = Module1.pv<string>(-1408736185), IsValid = true });
		list.Add(new PathCandidate { Location = Module1.qh<string>(47361574) });
		list.Add(new PathCandidate { Location = Module1.ql<string>(2118769473) });
		list.Add(new PathCandidate { Location = Module1.px<string>(681123253) });
		list.Add(new PathCandidate { Location = Module1.pz<string>(1545865554) });
		list.Add(new PathCandidate { Location = Module1.pt<string>(-1650702459) });
		candidates = list;

		// If executablePath cannot be obtained, the constructor stops here and installFolder stays
		// empty.
		try
		{
			executablePath = o.ax.aqx.Invoke(o.aw.amw.Invoke());
		}
		catch
		{
			ShowFolderErrorAndExit();
			return;
		}
		if (o.ba.aso.Invoke(executablePath))
		{
			ShowFolderErrorAndExit();
			return;
		}

		string specialFolderPath = string.Empty;
		string firstEnvironmentPath = string.Empty;
		string assemblyFolderPath = string.Empty;
		string secondEnvironmentPath = string.Empty;
		// Each base folder is built in its own try, so a failure leaves only that one empty and
		// the remaining folders are still tried.
		try
		{
			specialFolderPath = kn.cam.Invoke((Environment.SpecialFolder)Module1.pv<int>(1724192026));
			specialFolderPath = o.bc.asu.Invoke(specialFolderPath, Module1.px<string>(1309079635));
		}
		catch
		{
			specialFolderPath = string.Empty;
		}
		try
		{
			firstEnvironmentPath = o.bx.ayi.Invoke();
			firstEnvironmentPath = o.bc.asu.Invoke(firstEnvironmentPath, Module1.qb<string>(2130559786));
		}
		catch
		{
			firstEnvironmentPath = string.Empty;
		}
		try
		{
			assemblyFolderPath = o.az.asm.Invoke(o.ax.aqx.Invoke(o.aw.amr.Invoke()));
			assemblyFolderPath = o.bc.asu.Invoke(assemblyFolderPath, Module1.ql<string>(2118769450));
		}
		catch
		{
			assemblyFolderPath = string.Empty;
		}
		try
		{
			secondEnvironmentPath = o.bx.ayj.Invoke();
			secondEnvironmentPath = o.bc.asu.Invoke(secondEnvironmentPath, Module1.ql<string>(2118769450));
		}
		catch
		{
			secondEnvironmentPath = string.Empty;
		}

		// The try order is fixed: special folder, first environment path, assembly folder, second
		// environment path. The first one that passes wins, and the later ones are never probed.
		string usableFolder = string.Empty;
		if (TryUseFolder(specialFolderPath, out usableFolder))
		{
			installFolder = usableFolder;
			o.bk.aut.Invoke(installFolder);
			return;
		}
		if (TryUseFolder(firstEnvironmentPath, out usableFolder))
		{
			installFolder = usableFolder;
			o.bk.aut.Invoke(installFolder);
			return;
		}
		if (TryUseFolder(assemblyFolderPath, out usableFolder))
		{
			installFolder = usableFolder;
			o.bk.aut.Invoke(installFolder);
			return;
		}
		if (TryUseFolder(secondEnvironmentPath, out usableFolder))
		{
			installFolder = usableFolder;
			o.bk.aut.Invoke(installFolder);
			return;
		}
		ShowFolderErrorAndExit();
	}

	/// <summary>
	/// Returns true only after a test subfolder and a test file have both been handled without
	/// error under the folder. On every false return, usableFolder is left empty.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool TryUseFolder(string folder, out string usableFolder)
	{
		try
		{
			usableFolder = string.Empty;
			if (o.ba.aso.Invoke(folder))
			{
				return false;
			}
			if (!o.ba.asq.Invoke(folder))
			{
				m.da.bhm.Invoke(folder);
			}

			string testFolder = o.bc.asu.Invoke(folder, Module1.qh<string>(47361541));
			try
			{
				if (!o.ba.asq.Invoke(testFolder))
				{
					m.da.bhm.Invoke(testFolder);
				}
				kp.cao.Invoke(testFolder, true);
			}
			catch
			{
				// The subfolder is handled a second time here, so a partly created one is not left
				// behind when the first attempt fails.
				try
				{
					kp.cao.Invoke(testFolder, true);
				}
				catch
				{
				}
				return false;
			}

			string testFile = o.bc.asu.Invoke(folder, o.bx.ayk.Invoke());
			if (o.ba.aso.Invoke(testFile))
			{
				return false;
			}
			o.bp.axm.Invoke(m.da.bhn.Invoke(testFile));

			FileStream stream = null;
			try
			{
				try
				{
					stream = (FileStream)kq.cap.Invoke(testFile, FileMode.Open, FileAccess.ReadWrite);
					// The same constant is compared at the read-back below, and the folder is
					// accepted only if the two match.
					j.fp.brs.Invoke(stream, (byte)Module1.qh<int>(1121105807));
				}
				catch
				{
					try
					{
						if (stream != null)
						{
							o.bp.axm.Invoke(stream);
						}
					}
					catch
					{
					}
					try
					{
						o.bk.rzVAv.Invoke(testFile);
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
					o.bp.axn.Invoke(stream);
					o.bp.axm.Invoke(stream);
					stream = null;
				}
			}

			try
			{
				try
				{
					stream = (FileStream)kq.cap.Invoke(testFile, FileMode.Open, FileAccess.ReadWrite);
					int value = o.bi.atx.Invoke(stream);
					if (value != Module1.qh<int>(1121105807))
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
							o.bp.axm.Invoke(stream);
						}
					}
					catch
					{
					}
					try
					{
						o.bk.rzVAv.Invoke(testFile);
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
					o.bp.axn.Invoke(stream);
					o.bp.axm.Invoke(stream);
					stream = null;
				}
			}

			o.bk.rzVAv.Invoke(testFile);
			usableFolder = folder;
			return true;
		}
		catch
		{
			usableFolder = string.Empty;
			return false;
		}
	}

	/// <summary>
	/// Every caller returns immediately after this call.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowFolderErrorAndExit()
	{
		o.bf.atc.Invoke(Module1.px<string>(837457012), Module1.ql<string>(2118769652), MessageBoxButton.OK, (MessageBoxImage)Module1.qf<int>(1534395946), MessageBoxResult.OK);
		o.ao.amf.Invoke(Module1.qh<int>(1121103309));
	}

	/// <summary>
	/// With a path, this only checks every candidate location under that path and installs nothing.
	/// Without a path, it checks under installFolder, then installs everything except the flagged
	/// executable. It returns false as soon as one check fails.
	/// </summary>
	internal bool ApplyCandidate(string path = null)
	{
		if (!candidates.All(candidate => o.ba.asr(o.bc.asw(path ?? installFolder, candidate.Location))))
		{
			return false;
		}
		if (path != null)
		{
			return true;
		}
		InstallFiles(false);
		return true;
	}

	/// <summary>
	/// Compares three version fields in order. For example, running 2.3.5 against installed 2.3.4
	/// reinstalls, while running 2.2.9 against installed 2.3.0 keeps the installed copy. When all
	/// three fields are equal, the size and time checks decide.
	/// </summary>
	internal string ResolveExecutable()
	{
		string targetPath = string.Empty;
		try
		{
			// If no entry is flagged, First throws, and targetPath stays empty.
			PathCandidate executable = candidates.First(candidate => candidate.IsValid);
			string location = executable == null ? null : executable.Location;
			targetPath = o.bc.asu.Invoke(installFolder, location);
		}
		catch
		{
		}

		if (o.ba.aso.Invoke(targetPath))
		{
			InstallFiles(true);
			return targetPath;
		}

		FileVersionInfo installedVersion;
		Version runningVersion = null;
		try
		{
			installedVersion = (FileVersionInfo)m.da.bho.Invoke(targetPath);
			runningVersion = (Version)f.ai.afy.Invoke(f.ai.afx.Invoke(o.aw.amr.Invoke()));
		}
		catch
		{
			InstallFiles(true);
			return targetPath;
		}

		if (o.bi.atl.Invoke(runningVersion) <= o.bi.aty.Invoke(installedVersion))
		{
			if (o.bi.atl.Invoke(runningVersion) == o.bi.aty.Invoke(installedVersion))
			{
				if (o.bi.atm.Invoke(runningVersion) > o.bi.atz.Invoke(installedVersion))
				{
					InstallFiles(true);
					return targetPath;
				}
				if (o.bi.atm.Invoke(runningVersion) == o.bi.atz.Invoke(installedVersion) && o.bi.atn.Invoke(runningVersion) > o.bi.aua.Invoke(installedVersion))
				{
					InstallFiles(true);
					return targetPath;
				}
			}

			// -1 marks a size that was not read. A target size still at -1 skips the block below
			// and falls through to a reinstall.
			long targetSize = -1L;
			long sourceSize = -1L;
			DateTime targetTime = DateTime.MinValue;
			DateTime sourceTime = DateTime.MinValue;
			try
			{
				FileInfo targetInfo = (FileInfo)m.da.bhk.Invoke(targetPath);
				object sourceInfo = m.da.bhk.Invoke(executablePath);
				targetSize = ju.bzo.Invoke(targetInfo);
				sourceSize = ju.bzp(sourceInfo);
				targetTime = g.gu.bun.Invoke(targetInfo);
				sourceTime = g.gu.bup(sourceInfo);
			}
			catch
			{
				InstallFiles(true);
				return targetPath;
			}

			if (targetSize != -1L)
			{
				if (o.bi.atl.Invoke(runningVersion) == o.bi.aty.Invoke(installedVersion) && o.bi.atm.Invoke(runningVersion) == o.bi.atz.Invoke(installedVersion) && o.bi.atn.Invoke(runningVersion) == o.bi.aua.Invoke(installedVersion))
				{
					// If the source size is unknown, the installed copy is kept.
					if (sourceSize == -1L)
					{
						return targetPath;
					}
					// With an equal version, the installed copy is kept only when the sizes match
					// and the time comparison is false.
					if (targetSize == sourceSize && !g.gs.bug.Invoke(sourceTime, targetTime))
					{
						return targetPath;
					}
					InstallFiles(true);
					return targetPath;
				}
				return targetPath;
			}
		}

		InstallFiles(true);
		return targetPath;
	}

	/// <summary>
	/// Unpacks the embedded archive next to installFolder, then places each candidate file. Any
	/// failure removes the archive and the extract folder and ends in ShowFolderErrorAndExit. Both
	/// are also removed after a full run.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InstallFiles(bool includeExecutable)
	{
		string archivePath = string.Empty;
		string extractFolder = string.Empty;
		try
		{
			archivePath = o.bc.asu.Invoke(installFolder, Module1.qj<string>(1810816744));
			extractFolder = o.bc.asu.Invoke(installFolder, Module1.pz<string>(1545865571));
			Stream resource = (Stream)o.cb.ayu.Invoke(o.aw.amr.Invoke(), Module1.px<string>(887820701));
			try
			{
				FileStream archive = (FileStream)m.da.bhp.Invoke(archivePath);
				try
				{
					if (resource != null)
					{
						o.ci.bcb.Invoke(resource, archive);
					}
				}
				finally
				{
					if (archive != null)
					{
						o.bp.avj.Invoke(archive);
					}
				}
			}
			finally
			{
				if (resource != null)
				{
					o.bp.avj.Invoke(resource);
				}
			}
			o.cg.azx.Invoke(archivePath, extractFolder);
		}
		catch
		{
			try
			{
				o.bk.rzVAv.Invoke(archivePath);
			}
			catch
			{
			}
			try
			{
				kp.cao.Invoke(extractFolder, true);
			}
			catch
			{
			}
			ShowFolderErrorAndExit();
			return;
		}

		foreach (PathCandidate candidate in candidates)
		{
			// When includeExecutable is false, the flagged entry is skipped, so the executable is
			// left as it is.
			if (!includeExecutable && candidate.IsValid)
			{
				continue;
			}

			string sourcePath = string.Empty;
			string targetPath = string.Empty;
			try
			{
				if (candidate.IsValid)
				{
					sourcePath = executablePath;
				}
				else
				{
					sourcePath = o.bc.asu.Invoke(extractFolder, o.ax.arz.Invoke(candidate));
				}
				targetPath = o.bc.asu.Invoke(installFolder, candidate.Location);
				o.bk.rzVAv.Invoke(targetPath);
				if (!candidate.IsValid)
				{
					o.cg.azy.Invoke(sourcePath, targetPath);
				}
				else
				{
					o.cg.azz.Invoke(sourcePath, targetPath);
				}
			}
			catch
			{
				try
				{
					o.bk.rzVAv.Invoke(sourcePath);
				}
				catch
				{
				}
				try
				{
					o.bk.rzVAv.Invoke(targetPath);
				}
				catch
				{
				}
				try
				{
					o.bk.rzVAv.Invoke(archivePath);
				}
				catch
				{
				}
				try
				{
					kp.cao.Invoke(extractFolder, true);
				}
				catch
				{
				}
				ShowFolderErrorAndExit();
				return;
			}
		}

		try
		{
			o.bk.rzVAv.Invoke(archivePath);
		}
		catch
		{
		}
		try
		{
			kp.cao.Invoke(extractFolder, true);
		}
		catch
		{
		}
	}
}
