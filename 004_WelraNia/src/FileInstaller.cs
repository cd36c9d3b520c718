using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

internal class FileInstaller
{
    private const string ApplicationName = "WelraNia";

    private string installDirectory;

    private string executablePath;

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

    private static string _baseDirectory = c.cc.ayw();

    private List<FileEntry> entries;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal FileInstaller()
    {
        installDirectory = string.Empty;
        executablePath = string.Empty;
        entries = new List<FileEntry>
        {
            new FileEntry { Name = Module1.pv<string>(1829319860) },
            new FileEntry { Name = Module1.pz<string>(-1845498532) },
            new FileEntry { Name = Module1.qh<string>(-985045163) },
            new FileEntry { Name = Module1.qh<string>(-131905664), IsEnabled = true },
            new FileEntry { Name = Module1.qb<string>(-764685146) },
            new FileEntry { Name = Module1.px<string>(816218691) },
            new FileEntry { Name = Module1.pv<string>(1248347757) },
            new FileEntry { Name = Module1.pv<string>(-1829206929) },
            new FileEntry { Name = Module1.pz<string>(-1845498610) },
        };
        try
        {
            executablePath = c.ay.arh(c.ax.ani());
        }
        catch
        {
            ShowErrorAndExit(5);
            return;
        }

        if (c.bb.asz(executablePath))
        {
            ShowErrorAndExit(4);
            return;
        }

        string text = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        string text4 = string.Empty;
        try
        {
            text = ko.cax((Environment.SpecialFolder)Module1.pz<int>(1375719541));
            text = c.bd.atf(text, Module1.pz<string>(-1845498616));
        }
        catch
        {
            text = string.Empty;
        }

        try
        {
            text2 = c.cc.aza();
            text2 = c.bd.atf(text2, Module1.ql<string>(-2054397600));
        }
        catch
        {
            text2 = string.Empty;
        }

        try
        {
            text3 = c.ba.òEøîN(c.ay.arh(c.ax.anc()));
            text3 = c.bd.atf(text3, Module1.px<string>(1900507134));
        }
        catch
        {
            text3 = string.Empty;
        }

        try
        {
            text4 = c.cc.azb();
            text4 = c.bd.atf(text4, Module1.qh<string>(227754246));
        }
        catch
        {
            text4 = string.Empty;
        }

        if (TryPrepareDirectory(text, out string text5))
        {
            installDirectory = text5;
            c.bk.ave(installDirectory);
        }
        else if (TryPrepareDirectory(text2, out text5))
        {
            installDirectory = text5;
            c.bk.ave(installDirectory);
        }
        else if (TryPrepareDirectory(text3, out text5))
        {
            installDirectory = text5;
            c.bk.ave(installDirectory);
        }
        else if (TryPrepareDirectory(text4, out text5))
        {
            installDirectory = text5;
            c.bk.ave(installDirectory);
        }
        else
        {
            ShowErrorAndExit(3);
        }
    }

    private bool TryPrepareDirectory(string directory, out string preparedDirectory)
    {
        try
        {
            preparedDirectory = string.Empty;
            if (c.bb.asz(directory))
            {
                return false;
            }

            if (!c.bb.atb(directory))
            {
                g.db.bhz(directory);
            }

            string probeDirectory = c.bd.atf(directory, Module1.ql<string>(-2054397605));
            try
            {
                if (!c.bb.atb(probeDirectory))
                {
                    g.db.bhz(probeDirectory);
                }

                kq.caz(probeDirectory, true);
            }
            catch
            {
                try
                {
                    kq.caz(probeDirectory, true);
                }
                catch
                {
                }

                return false;
            }

            string probeFile = c.bd.atf(directory, c.cc.azc());
            if (c.bb.asz(probeFile))
            {
                return false;
            }

            c.br.ayb(g.db.bia(probeFile));

            FileStream stream = null;
            try
            {
                stream = (FileStream)kr.cba(probeFile, FileMode.Open, FileAccess.ReadWrite);
                q.fq.bse(stream, (byte)Module1.ql<int>(93088502));
            }
            catch
            {
                try
                {
                    if (stream != null)
                    {
                        c.br.ayb(stream);
                    }
                }
                catch
                {
                }

                try
                {
                    c.bk.avd(probeFile);
                }
                catch
                {
                }

                return false;
            }
            finally
            {
                if (stream != null)
                {
                    c.br.ayc(stream);
                    c.br.ayb(stream);
                    stream = null;
                }
            }

            try
            {
                stream = (FileStream)kr.cba(probeFile, FileMode.Open, FileAccess.ReadWrite);
                if (c.bi.auh(stream) != Module1.qn<int>(678961656))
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
                        c.br.ayb(stream);
                    }
                }
                catch
                {
                }

                try
                {
                    c.bk.avd(probeFile);
                }
                catch
                {
                }

                return false;
            }
            finally
            {
                if (stream != null)
                {
                    c.br.ayc(stream);
                    c.br.ayb(stream);
                    stream = null;
                }
            }

            c.bk.avd(probeFile);
            preparedDirectory = directory;
            return true;
        }
        catch
        {
            preparedDirectory = string.Empty;
            return false;
        }
    }

    private void ShowErrorAndExit(int errorCode)
    {
        c.bf.atm(dj.bkn(Module1.qb<string>(-764685111), errorCode.ToString(), Module1.px<string>(-1950920569)), Module1.qj<string>(-1814658727), MessageBoxButton.OK, (MessageBoxImage)Module1.qd<int>(-2016502785), MessageBoxResult.OK);
        c.ao.amo(Module1.px<int>(-657357891));
    }

    internal bool CheckEntries(string targetPath = null)
    {
        if (entries.All(entry => c.bb.atc(c.bd.ath(targetPath ?? installDirectory, entry.Name))))
        {
            return true;
        }

        if (targetPath != null)
        {
            return false;
        }

        CopyFiles(false);
        return true;
    }

    internal string ResolveInstallPath()
    {
        string path = string.Empty;
        try
        {
            FileEntry entry = entries.First(e => e.IsEnabled);
            path = c.bd.atf(installDirectory, entry?.Name);
        }
        catch
        {
        }

        if (c.bb.asz(path))
        {
            CopyFiles(true);
            return path;
        }

        FileVersionInfo installedVersion;
        Version currentVersion;
        try
        {
            installedVersion = (FileVersionInfo)g.db.bib(path);
            currentVersion = (Version)m.aj.agj(m.aj.agi(c.ax.anc()));
        }
        catch
        {
            CopyFiles(true);
            return path;
        }

        bool sameMajor = c.bi.atv(currentVersion) == c.bi.aui(installedVersion);
        bool sameMinor = c.bi.atw(currentVersion) == c.bi.auj(installedVersion);
        bool sameBuild = c.bi.atx(currentVersion) == c.bi.auk(installedVersion);
        if (c.bi.atv(currentVersion) > c.bi.aui(installedVersion)
            || (sameMajor && c.bi.atw(currentVersion) > c.bi.auj(installedVersion))
            || (sameMajor && sameMinor && c.bi.atx(currentVersion) > c.bi.auk(installedVersion)))
        {
            CopyFiles(true);
            return path;
        }

        if (!sameMajor || !sameMinor || !sameBuild)
        {
            return path;
        }

        long installedLength = -1L;
        long currentLength = -1L;
        DateTime installedWriteTime = DateTime.MinValue;
        DateTime currentWriteTime = DateTime.MinValue;
        try
        {
            FileInfo installedFile = (FileInfo)g.db.bhx(path);
            object currentFile = g.db.bhx(executablePath);
            installedLength = jv.bzy(installedFile);
            currentLength = jv.bzz(currentFile);
            installedWriteTime = n.gv.buz(installedFile);
            currentWriteTime = n.gv.bvb(currentFile);
        }
        catch
        {
            CopyFiles(true);
            return path;
        }

        if (installedLength != -1L && currentLength != -1L && installedLength == currentLength && !n.gt.bus(currentWriteTime, installedWriteTime))
        {
            return path;
        }

        CopyFiles(true);
        return path;
    }

    private void CopyFiles(bool includeEnabledEntries)
    {
        string archivePath = string.Empty;
        string extractDirectory = string.Empty;
        try
        {
            archivePath = c.bd.atf(installDirectory, Module1.px<string>(787991614));
            extractDirectory = c.bd.atf(installDirectory, Module1.qj<string>(983417460));
            Stream resource = (Stream)c.ce.azl(c.ax.anc(), Module1.px<string>(-1611083738));
            try
            {
                FileStream archive = (FileStream)g.db.bic(archivePath);
                try
                {
                    if (resource != null)
                    {
                        c.cj.bco(resource, archive);
                    }
                }
                finally
                {
                    if (archive != null)
                    {
                        c.br.avx(archive);
                    }
                }
            }
            finally
            {
                if (resource != null)
                {
                    c.br.avx(resource);
                }
            }

            c.ch.baj(archivePath, extractDirectory);
        }
        catch
        {
            try
            {
                c.bk.avd(archivePath);
            }
            catch
            {
            }

            try
            {
                kq.caz(extractDirectory, true);
            }
            catch
            {
            }

            ShowErrorAndExit(1);
            return;
        }

        foreach (FileEntry entry in entries)
        {
            if (!includeEnabledEntries && entry.IsEnabled)
            {
                continue;
            }

            string source = string.Empty;
            string target = string.Empty;
            try
            {
                if (entry.IsEnabled)
                {
                    source = executablePath;
                }
                else
                {
                    source = c.bd.atf(extractDirectory, entry.Name);
                }

                target = c.bd.atf(installDirectory, entry.Name);
                if (c.bb.ata(target))
                {
                    ks.cbb(target, (FileAttributes)Module1.pv<int>(387455268));
                    c.bk.avd(target);
                }

                if (entry.IsEnabled)
                {
                    c.ch.bak(source, target);
                }
                else
                {
                    c.ch.bal(source, target);
                }
            }
            catch
            {
                try
                {
                    c.bk.avd(source);
                }
                catch
                {
                }

                try
                {
                    c.bk.avd(target);
                }
                catch
                {
                }

                try
                {
                    c.bk.avd(archivePath);
                }
                catch
                {
                }

                try
                {
                    kq.caz(extractDirectory, true);
                }
                catch
                {
                }

                ShowErrorAndExit(2);
                return;
            }
        }

        try
        {
            c.bk.avd(archivePath);
        }
        catch
        {
        }

        try
        {
            kq.caz(extractDirectory, true);
        }
        catch
        {
        }
    }

    private class FileEntry
    {
        internal string Name { get; set; }

        internal bool IsEnabled { get; set; }
    }
}
