using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using m;
using q;
using h;
using j;
using p;

internal class SettingsFileManager
{
	private const string ApplicationName = "WelraNia";

	private string _settingsDirectory = string.Empty;

	private string _executablePath = string.Empty;

	private static string _baseDirectory;

	private List<FileRecord> _fileRecords;

	internal static string BaseDirectory
	{
		get
		{
			return _baseDirectory;
		}
		private set
		{
			_baseDirectory = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal SettingsFileManager()
	{
		this._settingsDirectory = string.Empty;
		this._executablePath = string.Empty;
		List<FileRecord> list = new List<FileRecord>();
		FileRecord item = (FileRecord)ax.apl();
		du.bmw(item, Module1.qc<string>(289642385));
		list.Add(item);
		FileRecord item2 = (FileRecord)ax.apl();
		du.bmw(item2, Module1.pw<string>(1360989750));
		list.Add(item2);
		FileRecord item3 = (FileRecord)ax.apl();
		du.bmw(item3, Module1.qe<string>(1091110988));
		list.Add(item3);
		FileRecord item4 = (FileRecord)ax.apl();
		du.bmw(item4, Module1.qa<string>(910530876));
		// Only this fourth record gets this extra call with true; the other eight don't.
		cz.bgv(item4, true);
		list.Add(item4);
		FileRecord item5 = (FileRecord)ax.apl();
		du.bmw(item5, Module1.qm<string>(1208719699));
		list.Add(item5);
		FileRecord item6 = (FileRecord)ax.apl();
		du.bmw(item6, Module1.qk<string>(-500033925));
		list.Add(item6);
		FileRecord item7 = (FileRecord)ax.apl();
		du.bmw(item7, Module1.qc<string>(440941556));
		list.Add(item7);
		FileRecord item8 = (FileRecord)ax.apl();
		du.bmw(item8, Module1.qi<string>(929671099));
		list.Add(item8);
		FileRecord item9 = (FileRecord)ax.apl();
		du.bmw(item9, Module1.qc<string>(1522614952));
		list.Add(item9);
		this._fileRecords = list;
		try
		{
			// A failure here returns before any folder is chosen.
			this._executablePath = bb.aug(ax.ank());
		}
		catch
		{
			az.att(this);
			return;
		}
		if (cb.azb(this._executablePath))
		{
			az.att(this);
			return;
		}
		string text = string.Empty;
		string localDirectory = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		try
		{
			// Each candidate is built in its own try block, so a failure only blanks that one
			// location and the rest are still tried.
			text = ko.can((Environment.SpecialFolder)Module1.qe<int>(1114651657));
			text = bw.ayi(text, Module1.qa<string>(910530842));
		}
		catch
		{
			text = string.Empty;
		}
		try
		{
			localDirectory = bx.ayn();
			localDirectory = bw.ayi(localDirectory, Module1.qm<string>(1663816967));
		}
		catch
		{
			localDirectory = string.Empty;
		}
		try
		{
			text2 = bh.axe(bb.aug(ax.anh()));
			text2 = bw.ayi(text2, Module1.qm<string>(1663816967));
		}
		catch
		{
			text2 = string.Empty;
		}
		try
		{
			text3 = bx.ayo();
			text3 = bw.ayi(text3, Module1.qe<string>(-97796537));
		}
		catch
		{
			text3 = string.Empty;
		}
		string text4 = string.Empty;
		// Candidates are tried in this fixed order. The first one accepted becomes the settings
		// directory, and later ones are not checked.
		if (kp.cao(this, text, ref text4))
		{
			this._settingsDirectory = text4;
			bi.axj(this._settingsDirectory);
			return;
		}
		if (kp.cao(this, localDirectory, ref text4))
		{
			this._settingsDirectory = text4;
			bi.axj(this._settingsDirectory);
			return;
		}
		if (kp.cao(this, text2, ref text4))
		{
			this._settingsDirectory = text4;
			bi.axj(this._settingsDirectory);
			return;
		}
		if (kp.cao(this, text3, ref text4))
		{
			this._settingsDirectory = text4;
			bi.axj(this._settingsDirectory);
			return;
		}
		// When no candidate is accepted, this ends with the same call used when the executable
		// path can't be resolved, and _settingsDirectory stays empty.
		az.att(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool TryPrepareDirectory(string b, out string d)
	{
		bool result;
		try
		{
			// The out value is set before any other work, so every return path, including the
			// outer catch, leaves d assigned.
			d = string.Empty;
			if (cb.azb(b))
			{
				result = false;
			}
			else
			{
				if (!cb.azc(b))
				{
					db.bht(b);
				}
				string text = bw.ayi(b, Module1.qo<string>(1331426220));
				try
				{
					if (!cb.azc(text))
					{
						db.bht(text);
					}
					// If this call fails, it is retried once in the catch and the candidate is
					// still rejected.
					kq.cap(text, true);
				}
				catch
				{
					try
					{
						kq.cap(text, true);
					}
					catch
					{
					}
					result = false;
					return result;
				}
				string text2 = bw.ayi(b, bx.ayp());
				if (cb.azb(text2))
				{
					result = false;
					return result;
				}
				az.atu(db.bhu(text2));
				FileStream fileStream = null;
				try
				{
					fileStream = (FileStream)kr.caq(text2, FileMode.Open, FileAccess.ReadWrite);
					fq.bru(fileStream, (byte)Module1.qc<int>(840758238));
				}
				catch
				{
					try
					{
						if (fileStream != null)
						{
							az.atu(fileStream);
						}
					}
					catch
					{
					}
					try
					{
						bi.axi(text2);
					}
					catch
					{
					}
					result = false;
					return result;
				}
				finally
				{
					// The stream is released here before the second open, so the second round only
					// sees the file after the first handle has been closed.
					if (fileStream != null)
					{
						az.atv(fileStream);
						az.atu(fileStream);
					}
					fileStream = null;
				}
				try
				{
					fileStream = (FileStream)kr.caq(text2, FileMode.Open, FileAccess.ReadWrite);
					if (bg.awo(fileStream) == Module1.pw<int>(-786493798))
					{
						result = false;
						return result;
					}
				}
				catch
				{
					try
					{
						if (fileStream != null)
						{
							az.atu(fileStream);
						}
					}
					catch
					{
					}
					try
					{
						bi.axi(text2);
					}
					catch
					{
					}
					result = false;
					return result;
				}
				finally
				{
					if (fileStream != null)
					{
						az.atv(fileStream);
						az.atu(fileStream);
					}
					fileStream = null;
				}
				bi.axi(text2);
				// On success this returns the candidate folder itself, not the subfolder made
				// inside it.
				d = b;
				result = true;
			}
		}
		catch
		{
			d = string.Empty;
			result = false;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowErrorAndExit()
	{
		ch.bag(Module1.qk<string>(763187325), Module1.qe<string>(-264864567), MessageBoxButton.OK, (MessageBoxImage)Module1.qc<int>(1237898685), MessageBoxResult.OK);
		an.amo(Module1.qm<int>(-1209725856));
	}

	internal void ValidateEntries()
	{
		// Nothing happens when all records pass the check under the settings directory; otherwise
		// cz.bgd is called with false.
		if (this._fileRecords.All((FileRecord b) => cb.aza(bw.ayi(this._settingsDirectory, bb.avh(b)))))
		{
			return;
		}
		cz.bgd(this, false);
	}

	internal string GetActiveFilePath()
	{
		long num = -1L;
		long num2 = -1L;
		DateTime activeFileTime = DateTime.MinValue;
		string text = string.Empty;
		try
		{
			// First throws when no record matches, and the catch then leaves text empty, so the
			// method refreshes and returns an empty path.
			FileRecord activeRecord = this._fileRecords.First((FileRecord record) => dd.bja(record));
			string fileName = activeRecord == null ? null : bb.avs(activeRecord);
			text = bw.ayi(this._settingsDirectory, fileName);
		}
		catch
		{
		}
		if (cb.azb(text))
		{
			cz.bgd(this, true);
			return text;
		}
		FileVersionInfo fileVersionInfo = null;
		Version version = null;
		try
		{
			fileVersionInfo = (FileVersionInfo)db.bhv(text);
			version = (Version)aj.agn(aj.agm(ax.anh()));
		}
		catch
		{
			cz.bgd(this, true);
			return text;
		}
		if (bg.awe(version) <= bg.awp(fileVersionInfo))
		{
			// Nonzero pairs are compared in order like version numbers. Any pair where the running
			// build is higher refreshes; any pair where it is lower returns the path unchanged.
			// For example, running (2,3,1) against installed (2,3,0) refreshes, but (2,2,9)
			// against (2,3,0) does not.
			if (bg.awe(version) != bg.awp(fileVersionInfo) || bg.ÏoøÒs(version) <= bg.awq(fileVersionInfo))
			{
				if (bg.awe(version) == bg.awp(fileVersionInfo) && bg.ÏoøÒs(version) == bg.awq(fileVersionInfo))
				{
					if (bg.awe(version) != bg.awp(fileVersionInfo) || bg.awf(version) <= bg.awr(fileVersionInfo))
					{
						if (bg.awe(version) == bg.awp(fileVersionInfo) && bg.ÏoøÒs(version) == bg.awq(fileVersionInfo) && bg.awf(version) == bg.awr(fileVersionInfo))
						{
							DateTime executableTime = DateTime.MinValue;
							try
							{
								FileInfo fileInfo = (FileInfo)db.bhr(text);
								object executableInfo = db.bhr(this._executablePath);
								num = jv.bzo(fileInfo);
								num2 = jv.bzp(executableInfo);
								activeFileTime = q.gv.buo(fileInfo);
								executableTime = q.gv.buq(executableInfo);
							}
							catch
							{
								cz.bgd(this, true);
								return text;
							}
							// Both sizes start at -1, so if either one was never read, a refresh
							// is forced rather than the copies being treated as matching.
							if (num != -1L)
							{
								if (num2 != -1L)
								{
									// Equal sizes leave the timestamp check to decide; sizes that
									// differ with equal versions always refresh.
									if (num == num2)
									{
										if (q.gt.bui(executableTime, activeFileTime))
										{
											return text;
										}
										cz.bgd(this, true);
										return text;
									}
									else
									{
										if (bg.awe(version) == bg.awp(fileVersionInfo) && bg.ÏoøÒs(version) == bg.awq(fileVersionInfo) && bg.awf(version) == bg.awr(fileVersionInfo))
										{
											cz.bgd(this, true);
											return text;
										}
										return text;
									}
								}
							}
							cz.bgd(this, true);
							return text;
						}
					}
					else
					{
						cz.bgd(this, true);
					}
				}
			}
			else
			{
				cz.bgd(this, true);
			}
		}
		else
		{
			cz.bgd(this, true);
		}
		return text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ExtractFiles(bool b)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		try
		{
			// text2 uses the same subfolder name that TryPrepareDirectory creates and probes.
			text = bw.ayi(this._settingsDirectory, Module1.qk<string>(1356860394));
			text2 = bw.ayi(this._settingsDirectory, Module1.qo<string>(1331426220));
			Stream stream = (Stream)ca.ayy(ax.anh(), Module1.qc<string>(1903920604));
			try
			{
				FileStream fileStream = (FileStream)db.bhw(text);
				try
				{
					if (stream != null)
					{
						cj.bcj(stream, fileStream);
					}
				}
				finally
				{
					if (fileStream != null)
					{
						az.arq(fileStream);
					}
				}
			}
			finally
			{
				if (stream != null)
				{
					az.arq(stream);
				}
			}
			cg.bae(text, text2);
		}
		catch
		{
			try
			{
				bi.axi(text);
			}
			catch
			{
			}
			try
			{
				kq.cap(text2, true);
			}
			catch
			{
			}
			az.att(this);
			return;
		}
		using (List<FileRecord>.Enumerator enumerator = this._fileRecords.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FileRecord item = enumerator.Current;
				// When b is true, records for which dd.bja holds are skipped.
				if (!b || !dd.bja(item))
				{
					string text3 = string.Empty;
					string text4 = string.Empty;
					try
					{
						if (dd.bja(item))
						{
							// Records for which dd.bja holds are copied from the running program;
							// the others come from the unpacked folder.
							text3 = this._executablePath;
							text4 = bw.ayi(this._settingsDirectory, bb.avh(item));
							bi.axi(text4);
							cg.baf(text3, text4);
						}
						else
						{
							text3 = bw.ayi(text2, bb.avh(item));
							text4 = bw.ayi(this._settingsDirectory, bb.avh(item));
							bi.axi(text4);
							cg.XÜTÎq(text3, text4);
						}
					}
					catch
					{
						// Each cleanup step has its own try, so one failing step doesn't stop the
						// rest before the exit call.
						try
						{
							bi.axi(text3);
						}
						catch
						{
						}
						try
						{
							bi.axi(text4);
						}
						catch
						{
						}
						try
						{
							bi.axi(text);
						}
						catch
						{
						}
						try
						{
							kq.cap(text2, true);
						}
						catch
						{
						}
						az.att(this);
						return;
					}
				}
			}
		}
		// The temporary archive and the unpacked folder are removed only after every record has
		// been copied.
		try
		{
			bi.axi(text);
		}
		catch
		{
		}
		try
		{
			kq.cap(text2, true);
		}
		catch
		{
		}
	}

	static SettingsFileManager()
	{
		// Set once when the type is first used, before any instance is created.
		_baseDirectory = bx.ayk();
	}

	private class FileRecord
	{
		private string _fileName;

		private bool _isActive;

		internal string FileName
		{
			get
			{
				return this._fileName;
			}
			set
			{
				this._fileName = value;
			}
		}

		internal bool IsActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				this._isActive = value;
			}
		}
	}
}
