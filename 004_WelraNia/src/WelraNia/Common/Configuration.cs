/*
 * Keeps the application's settings as an in-memory map of section, key and text value, and
 * persists it to AppConfig.xml under the root directory as plain "[Section]" headers followed by
 * "key=value" lines, despite the .xml name. InitializeCurrent builds the shared instance. The
 * constructor seeds the built-in defaults, then reads the file over them or writes the file from
 * them, and hooks a save on process exit. Built-in settings are also held as typed bool fields,
 * which loading and the setters keep in step with the text. SetValue and GetValue give free-form
 * access to any section, with an "Ext_" prefix for extension sections; those changes stay in
 * memory until the next save.
 */
#region Using

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Text;
using WelraNia.Bridge;

#endregion

namespace WelraNia.Common
{
    /// <summary>
    /// Single shared settings store reached through Config. Each typed setter writes the text
    /// entry, saves the file, raises PropertyChanged and, for most settings, hands a follow-up step
    /// to Sensor.RunOnUdpCommunication.
    /// </summary>
    public class Configuration : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null until InitializeCurrent runs. Each later call replaces it with a new instance.
        /// </summary>
        public static Configuration Config { get; private set; }
        /// <summary>
        /// Assigned by the constructor, so it is null before InitializeCurrent. It lists seven
        /// names and leaves out General. Its order is fixed here and is independent of the order
        /// sections are written to the file.
        /// </summary>
        public static ObservableCollection<string> ConfigurationSections { get; private set; }

        #region Settings entries
        /// <summary>
        /// Typed copies of the built-in text entries. Config_Load fills them through bool.TryParse
        /// out arguments, and each setter updates field and text together.
        /// </summary>
        private bool _General_StartMinimized;
        private bool _PMDG_DoNotSyncBaroMins;
        private bool _PMDG_RotaryMinsBaro;
        private bool _IFLY_DoNotSyncBaroMins;
        private bool _P3D_AutoRestartBridge;
        private bool _P3D_AutoStartBridge;
        private bool _P3D_AutoStopBridge;
        private bool _FSX_AutoStartBridge;
        private bool _FSX_AutoStopBridge;
        private bool _XPlane_AutoStartBridge;
        private bool _XPlane_AutoStopBridge;
        private bool _MSFS2020_AutoStartBridge;
        private bool _MSFS2020_AutoStopBridge;
        private bool _MSFS2024_AutoStartBridge;
        private bool _MSFS2024_AutoStopBridge;
        #endregion
        /// <summary>
        /// Each name is both the header text in the file, for example "[MSFS(2020)]", and the key
        /// into _Sections. Matching uses the default case-sensitive comparer, so a "[pmdg]" header
        /// loads as a separate section and leaves the PMDG settings untouched.
        /// </summary>
        public const string SectionName_General = "General";
        public const string SectionName_PMDG = "PMDG";
        public const string SectionName_IFLY = "iFly";
        public const string SectionName_P3D = "P3D";
        public const string SectionName_FSX = "FSX";
        public const string SectionName_XPlane = "X-Plane";
        public const string SectionName_MSFS2020 = "MSFS(2020)";
        public const string SectionName_MSFS2024 = "MSFS2024";

        /// <summary>
        /// The outer key is the section name and the inner key is the setting name. Values are kept
        /// as the exact text written to the file, and enumeration order decides the order of
        /// sections and lines in the file.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _Sections;
        private readonly string _ConfigFilePath;

        #region Config items
        public bool General_StartMinimized
        {
            get => _General_StartMinimized;
            set
            {
                // Assigning the current value returns here, so no save, no PropertyChanged and no
                // UDP step happen. Every setter and Set_ method below starts with the same check.
                if (_General_StartMinimized == value) return;
                // The outer indexer throws if the section is missing, so this relies on the
                // constructor's defaults having created every built-in section. The text is stored
                // before SaveConfig so the rewritten file holds the new value, and listeners are
                // notified only after the save.
                _Sections[SectionName_General]["StartMinimized"] = value.ToString();
                _General_StartMinimized = value;
                SaveConfig();
                OnPropertyChanged();
            }
        }

        public bool PMDG_DoNotSyncBaroMins
        {
            get => _PMDG_DoNotSyncBaroMins;
            set
            {
                if (_PMDG_DoNotSyncBaroMins == value) return;
                _Sections[SectionName_PMDG]["DoNotSyncBaroMins"] = value.ToString();
                _PMDG_DoNotSyncBaroMins = value;
                SaveConfig();
                OnPropertyChanged();
                // PMDG_SyncBaro sends the configuration and then runs AutoConfigurator for
                // Msfs2024.
                Sensor.RunOnUdpCommunication(PMDG_SyncBaro);
            }
        }

        public bool PMDG_RotaryMinsBaro
        {
            get => _PMDG_RotaryMinsBaro;
            set
            {
                if (_PMDG_RotaryMinsBaro == value) return;
                _Sections[SectionName_PMDG]["RotaryMinsBaro"] = value.ToString();
                _PMDG_RotaryMinsBaro = value;
                SaveConfig();
                OnPropertyChanged();
                // PMDG_SyncRotaryMinsBaro sends the configuration and then runs AutoConfigurator
                // for Msfs2024.
                Sensor.RunOnUdpCommunication(PMDG_SyncRotaryMinsBaro);
            }
        }

        public bool IFLY_DoNotSyncBaroMins
        {
            get => _IFLY_DoNotSyncBaroMins;
            set
            {
                if (_IFLY_DoNotSyncBaroMins == value) return;
                _Sections[SectionName_IFLY]["DoNotSyncBaroMins"] = value.ToString();
                _IFLY_DoNotSyncBaroMins = value;
                SaveConfig();
                OnPropertyChanged();
                // IFLY_SyncBaro sends the configuration and then runs AutoConfigurator for
                // Msfs2020.
                Sensor.RunOnUdpCommunication(IFLY_SyncBaro);
            }
        }

        public bool P3D_AutoRestartBridge
        {
            get => _P3D_AutoRestartBridge;
            set
            {
                if (_P3D_AutoRestartBridge == value) return;
                _Sections[SectionName_P3D]["AutoRestartBridge"] = value.ToString();
                _P3D_AutoRestartBridge = value;
                SaveConfig();
                OnPropertyChanged();
                // This toggle step only sends the configuration through Flags.Holder13; it runs no
                // AutoConfigurator.
                Sensor.RunOnUdpCommunication(P3D_AutoRestartBridge_Toggle);
            }
        }

        /// <summary>
        /// Unlike AutoRestart and AutoStop, this setter hands nothing to Sensor.RunOnUdpCommunication.
        /// </summary>
        public bool P3D_AutoStartBridge
        {
            get => _P3D_AutoStartBridge;
            set
            {
                if (_P3D_AutoStartBridge == value) return;
                _Sections[SectionName_P3D]["AutoStartBridge"] = value.ToString();
                _P3D_AutoStartBridge = value;
                SaveConfig();
                OnPropertyChanged();
            }
        }

        public bool P3D_AutoStopBridge
        {
            get => _P3D_AutoStopBridge;
            set
            {
                if (_P3D_AutoStopBridge == value) return;
                _Sections[SectionName_P3D]["AutoStopBridge"] = value.ToString();
                _P3D_AutoStopBridge = value;
                SaveConfig();
                OnPropertyChanged();
                Sensor.RunOnUdpCommunication(P3D_AutoStopBridge_Toggle);
            }
        }

        public bool FSX_AutoStartBridge
        {
            get => _FSX_AutoStartBridge;
            set
            {
                if (_FSX_AutoStartBridge == value) return;
                _Sections[SectionName_FSX]["AutoStartBridge"] = value.ToString();
                _FSX_AutoStartBridge = value;
                SaveConfig();
                OnPropertyChanged();
            }
        }

        public bool FSX_AutoStopBridge
        {
            get => _FSX_AutoStopBridge;
            set
            {
                if (_FSX_AutoStopBridge == value) return;
                _Sections[SectionName_FSX]["AutoStopBridge"] = value.ToString();
                _FSX_AutoStopBridge = value;
                SaveConfig();
                OnPropertyChanged();
                Sensor.RunOnUdpCommunication(FSX_AutoStopBridge_Toggle);
            }
        }

        public bool XPlane_AutoStartBridge
        {
            get => _XPlane_AutoStartBridge;
            set
            {
                if (_XPlane_AutoStartBridge == value) return;
                _Sections[SectionName_XPlane]["AutoStartBridge"] = value.ToString();
                _XPlane_AutoStartBridge = value;
                SaveConfig();
                OnPropertyChanged();
            }
        }

        public bool XPlane_AutoStopBridge
        {
            get => _XPlane_AutoStopBridge;
            set
            {
                if (_XPlane_AutoStopBridge == value) return;
                _Sections[SectionName_XPlane]["AutoStopBridge"] = value.ToString();
                _XPlane_AutoStopBridge = value;
                SaveConfig();
                OnPropertyChanged();
                Sensor.RunOnUdpCommunication(XPlane_AutoStopBridge_Toggle);
            }
        }

        /// <summary>
        /// Passing runConfigurator as false saves and runs the Holder13 step but skips
        /// AutoConfigurator.Run. The property setter always passes true.
        /// </summary>
        public void Set_MSFS2020_AutoStartBridge(bool val, bool runConfigurator = true)
        {
            if (_MSFS2020_AutoStartBridge == val) return;
            _Sections[SectionName_MSFS2020]["AutoStartBridge"] = val.ToString();
            _MSFS2020_AutoStartBridge = val;
            SaveConfig();
            // The property name is passed explicitly because CallerMemberName would otherwise
            // report "Set_MSFS2020_AutoStartBridge".
            OnPropertyChanged(nameof(MSFS2020_AutoStartBridge));
            // The lambda captures val and runConfigurator, so the queued step uses the values of
            // this call.
            Sensor.RunOnUdpCommunication(async context =>
            {
                await Flags.Holder13.SendConfiguration(context, this);
                if (runConfigurator)
                {
                    // True selects Msfs2020 and false selects Msfs2024.
                    await AutoConfigurator.Run(val ? SimName.Msfs2020 : SimName.Msfs2024);
                }
            });
        }

        public bool MSFS2020_AutoStartBridge
        {
            get => _MSFS2020_AutoStartBridge;
            // Routing through the Set_ method keeps a single code path for the check, the save,
            // the notification and the UDP step.
            set => Set_MSFS2020_AutoStartBridge(value, true);
        }

        public bool MSFS2020_AutoStopBridge
        {
            get => _MSFS2020_AutoStopBridge;
            set
            {
                if (_MSFS2020_AutoStopBridge == value) return;
                _Sections[SectionName_MSFS2020]["AutoStopBridge"] = value.ToString();
                _MSFS2020_AutoStopBridge = value;
                SaveConfig();
                OnPropertyChanged();
                Sensor.RunOnUdpCommunication(MSFS2020_AutoStopBridge_Toggle);
            }
        }

        /// <summary>
        /// Mirrors Set_MSFS2020_AutoStartBridge with the simulators swapped. Passing
        /// runConfigurator as false still saves and sends through Holder13, but skips
        /// AutoConfigurator.Run.
        /// </summary>
        public void Set_MSFS2024_AutoStartBridge(bool val, bool runConfigurator = true)
        {
            if (_MSFS2024_AutoStartBridge == val) return;
            _Sections[SectionName_MSFS2024]["AutoStartBridge"] = val.ToString();
            _MSFS2024_AutoStartBridge = val;
            SaveConfig();
            OnPropertyChanged(nameof(MSFS2024_AutoStartBridge));
            Sensor.RunOnUdpCommunication(async context =>
            {
                await Flags.Holder13.SendConfiguration(context, this);
                if (runConfigurator)
                {
                    // True selects Msfs2024 and false selects Msfs2020.
                    await AutoConfigurator.Run(val ? SimName.Msfs2024 : SimName.Msfs2020);
                }
            });
        }

        public bool MSFS2024_AutoStartBridge
        {
            get => _MSFS2024_AutoStartBridge;
            set => Set_MSFS2024_AutoStartBridge(value, true);
        }

        public bool MSFS2024_AutoStopBridge
        {
            get => _MSFS2024_AutoStopBridge;
            set
            {
                if (_MSFS2024_AutoStopBridge == value) return;
                _Sections[SectionName_MSFS2024]["AutoStopBridge"] = value.ToString();
                _MSFS2024_AutoStopBridge = value;
                SaveConfig();
                OnPropertyChanged();
                Sensor.RunOnUdpCommunication(MSFS2024_AutoStopBridge_Toggle);
            }
        }
        #endregion

        /// <summary>
        /// Private, so instances only come from InitializeCurrent. The path and defaults must be
        /// set before Config_LoadOrCreate, which reads into them.
        /// </summary>
        private Configuration()
        {
            _ConfigFilePath = Path.Combine(Modules.Constants.Diectories.RootDirectory, "AppConfig.xml");

            #region Defaults
            // Every built-in key starts as "False", the text bool.ToString() gives. Loading keeps
            // these sections and overwrites only the keys it finds, so a file missing a key still
            // leaves the default entry in place.
            _Sections = new Dictionary<string, Dictionary<string, string>>()
            {
                { 
                    SectionName_General,
                    new Dictionary<string, string>()
                    {
                        {"StartMinimized", false.ToString()}
                    }
                },
                {
                    SectionName_PMDG,
                    new Dictionary<string, string>()
                    {
                        {"DoNotSyncBaroMins", false.ToString()},
                        {"RotaryMinsBaro", false.ToString()}
                    }
                },
                {
                    SectionName_IFLY,
                    new Dictionary<string, string>()
                    {
                        {"DoNotSyncBaroMins", false.ToString()}
                    }
                },
                {
                    SectionName_P3D,
                    new Dictionary<string, string>()
                    {
                        { "AutoRestartBridge", false.ToString()},
                        { "AutoStartBridge", false.ToString()},
                        { "AutoStopBridge", false.ToString()}
                    }
                },
                {
                    SectionName_FSX,
                    new Dictionary<string, string>()
                    {
                        { "AutoStartBridge", false.ToString()},
                        { "AutoStopBridge", false.ToString()}
                    }
                },
                {
                    SectionName_XPlane,
                    new Dictionary<string, string>()
                    {
                        { "AutoStartBridge", false.ToString()},
                        { "AutoStopBridge", false.ToString()}
                    }
                },
                {
                    SectionName_MSFS2020,
                    new Dictionary<string, string>()
                    {
                        { "AutoStartBridge", false.ToString()},
                        { "AutoStopBridge", false.ToString()}
                    }
                },
                {
                    SectionName_MSFS2024,
                    new Dictionary<string, string>()
                    {
                        { "AutoStartBridge", false.ToString()},
                        { "AutoStopBridge", false.ToString()}
                    }
                }
            };
            #endregion

            ConfigurationSections = new ObservableCollection<string>
            {
                SectionName_IFLY,
                SectionName_PMDG,
                SectionName_P3D,
                SectionName_FSX,
                SectionName_XPlane,
                SectionName_MSFS2020,
                SectionName_MSFS2024
            };

            //Load the existing configuration file or create it from the defaults
            Config_LoadOrCreate();
            //Save configuration to file when the process exits
            AppDomain.CurrentDomain.ProcessExit += Configuration_ProcessExit;
        }

        /// <summary>
        /// Each call builds a fresh instance, which re-reads the file, resets ConfigurationSections
        /// and subscribes one more ProcessExit handler. Earlier instances stay subscribed and also
        /// save on exit.
        /// </summary>
        internal static void InitializeCurrent()
        {
            Config = new Configuration();
        }

        /// <summary>
        /// An existing file is only read, not rewritten. A missing file is written from the
        /// defaults, so the file exists after the first start.
        /// </summary>
        private void Config_LoadOrCreate()
        {
            if (File.Exists(_ConfigFilePath))
            {
                Config_Load();
                return;
            }
            Config_Create();
        }

        /// <summary>
        /// Always rewrites the whole file from _Sections. No partial update is done.
        /// </summary>
        internal void SaveConfig()
        {
            Config_Create();
        }

        /// <summary>
        /// Parses the file line by line into _Sections and the typed fields. It raises no
        /// PropertyChanged and calls no setters, so no UDP steps run while loading.
        /// </summary>
        private void Config_Load()
        {
            string[] lines;
            try
            {
                // If the read fails, the method returns and the defaults stay in effect.
                lines = File.ReadAllLines(_ConfigFilePath, Encoding.UTF8);
            }
            catch { return; }

            // Pair lines before the first header are skipped, because no "" section exists at that
            // point.
            string currentSection = string.Empty;

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i].Trim();
                if (string.IsNullOrWhiteSpace(line)) continue;

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // "[P3D]" gives "P3D"; "[]" gives an empty section name, which is then added
                    // like any unknown section.
                    currentSection = line.Substring(1, line.Length - 2);
                    // Sections that exist in the defaults keep their default settings
                    if (!_Sections.ContainsKey(currentSection))
                        _Sections.Add(currentSection, new Dictionary<string, string>());
                    continue;
                }

                // Lines without '=', or starting with '=', give null and are ignored.
                var p = LoadPair(line);
                if (p == null) continue;
                // Guards against pair lines that appear before any header.
                if (!_Sections.ContainsKey(currentSection)) continue;

                string key = p.Item1;
                string val = p.Item2;
                bool valid = true;

                // Known keys in known sections must parse as bool. bool.TryParse ignores case and
                // surrounding whitespace, so "StartMinimized=TRUE" sets the field true. On failure
                // it sets the field false and valid becomes false, so the text entry keeps its
                // earlier value. Unknown sections and keys skip the switch and are kept as text.
                switch (currentSection)
                {
                    case SectionName_General:
                        if (key == "StartMinimized") valid = bool.TryParse(val, out _General_StartMinimized);
                        break;
                    case SectionName_PMDG:
                        if (key == "DoNotSyncBaroMins") valid = bool.TryParse(val, out _PMDG_DoNotSyncBaroMins);
                        else if (key == "RotaryMinsBaro") valid = bool.TryParse(val, out _PMDG_RotaryMinsBaro);
                        break;
                    case SectionName_IFLY:
                        if (key == "DoNotSyncBaroMins") valid = bool.TryParse(val, out _IFLY_DoNotSyncBaroMins);
                        break;
                    case SectionName_P3D:
                        if (key == "AutoRestartBridge") valid = bool.TryParse(val, out _P3D_AutoRestartBridge);
                        else if (key == "AutoStartBridge") valid = bool.TryParse(val, out _P3D_AutoStartBridge);
                        else if (key == "AutoStopBridge") valid = bool.TryParse(val, out _P3D_AutoStopBridge);
                        break;
                    case SectionName_FSX:
                        if (key == "AutoStartBridge") valid = bool.TryParse(val, out _FSX_AutoStartBridge);
                        else if (key == "AutoStopBridge") valid = bool.TryParse(val, out _FSX_AutoStopBridge);
                        break;
                    case SectionName_XPlane:
                        if (key == "AutoStartBridge") valid = bool.TryParse(val, out _XPlane_AutoStartBridge);
                        else if (key == "AutoStopBridge") valid = bool.TryParse(val, out _XPlane_AutoStopBridge);
                        break;
                    case SectionName_MSFS2020:
                        if (key == "AutoStartBridge") valid = bool.TryParse(val, out _MSFS2020_AutoStartBridge);
                        else if (key == "AutoStopBridge") valid = bool.TryParse(val, out _MSFS2020_AutoStopBridge);
                        break;
                    case SectionName_MSFS2024:
                        if (key == "AutoStartBridge") valid = bool.TryParse(val, out _MSFS2024_AutoStartBridge);
                        else if (key == "AutoStopBridge") valid = bool.TryParse(val, out _MSFS2024_AutoStopBridge);
                        break;
                }

                // The original text is stored, for example "TRUE" rather than "True", and it is
                // written back unchanged on the next save.
                if (valid)
                    _Sections[currentSection][key] = val;
            }
        }

        /// <summary>
        /// Splits at the first '='. "A=b=c" gives ("A", "b=c"). Key and value are not trimmed
        /// separately, so "Key = True" yields the key "Key ", which matches no built-in key and is
        /// stored as-is.
        /// </summary>
        private Tuple<string, string> LoadPair(string line)
        {
            int idx = line.IndexOf('=');
            if (idx <= 0) return null;
            var left = line.Substring(0, idx);
            var right = line.Substring(idx + 1);
            return Tuple.Create(left, right);
        }

        /// <summary>
        /// Writes each section as a "[name]" header, then its "key=value" lines, then a blank line,
        /// in dictionary order, encoded as UTF-8. A write error is swallowed, so the file keeps
        /// whatever it held before.
        /// </summary>
        private void Config_Create()
        {
            StringBuilder SB = new StringBuilder();

            foreach (var item in _Sections)
            {
                SB.AppendLine("[" + item.Key + "]");

                foreach (var entry in item.Value)
                {
                    SB.AppendLine(entry.Key + "=" + entry.Value);
                }
                SB.AppendLine();
            }

            try
            {
                File.WriteAllText(_ConfigFilePath, SB.ToString(), Encoding.UTF8);
            }
            catch { }
        }

        /// <summary>
        /// Changes memory only. The entry reaches the file on the next SaveConfig, from any setter
        /// or at process exit. With isExtension, "Foo" becomes the section "Ext_Foo", so extension
        /// sections stay apart from built-in ones. Writing a built-in key here changes only its
        /// text, not the typed field, and raises no PropertyChanged.
        /// </summary>
        internal void SetValue(bool isExtension, string section, string key, string value)
        {
            if (isExtension)
                section = "Ext_" + section;

            Dictionary<string, string> entries;
            if (_Sections.TryGetValue(section, out entries))
                entries[key] = value;
            else
                _Sections.Add(section, new Dictionary<string, string>() { { key, value } });
        }

        /// <summary>
        /// Returns an empty string when the section or key is absent, so a missing entry reads the
        /// same as one stored as an empty value.
        /// </summary>
        internal string GetValue(bool isExtension, string section, string key)
        {
            Dictionary<string, string> entries;
            string value;
            if (_Sections.TryGetValue(isExtension ? "Ext_" + section : section, out entries) && entries.TryGetValue(key, out value))
                return value;
            return string.Empty;
        }

        /// <summary>
        /// When called from a property setter, CallerMemberName fills in that property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) 
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #region Special sauce
        /// <summary>
        /// Each step below first sends the configuration through Flags.Holder13.SendConfiguration
        /// with the UDP context, then in some cases awaits AutoConfigurator.Run for a fixed
        /// simulator.
        /// </summary>
        private async Task PMDG_SyncBaro(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
            await AutoConfigurator.Run(SimName.Msfs2024);
        }

        private async Task PMDG_SyncRotaryMinsBaro(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
            await AutoConfigurator.Run(SimName.Msfs2024);
        }

        private async Task IFLY_SyncBaro(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
            await AutoConfigurator.Run(SimName.Msfs2020);
        }

        private async Task P3D_AutoRestartBridge_Toggle(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
        }

        private async Task P3D_AutoStopBridge_Toggle(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
        }

        private async Task FSX_AutoStopBridge_Toggle(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
        }

        private async Task XPlane_AutoStopBridge_Toggle(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
        }

        private async Task MSFS2020_AutoStopBridge_Toggle(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
        }

        private async Task MSFS2024_AutoStopBridge_Toggle(UdpCommunication context)
        {
            await Flags.Holder13.SendConfiguration(context, this);
        }
        #endregion

        /// <summary>
        /// Saving here also writes any SetValue changes that no setter has saved since.
        /// </summary>
        private void Configuration_ProcessExit(object sender, EventArgs e)
        {
            SaveConfig();
        }

        /// <summary>
        /// Groups a setting's key, value and description text with a parameterless Set action and a
        /// Func&lt;bool&gt; Get.
        /// </summary>
        public class ConfigurationEntry
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public string Description { get; set; }
            public Action Set { get; set; }
            public Func<bool> Get { get; set; }
        }
    }
}
