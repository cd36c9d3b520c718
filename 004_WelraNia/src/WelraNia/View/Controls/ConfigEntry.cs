using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
namespace WelraNia.View.Controls {
    public class ConfigEntry : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged, System.Windows.Markup.IComponentConnector {
        public static readonly System.Windows.DependencyProperty CheckedProperty = null;

        public static readonly System.Windows.DependencyProperty ConfigEntryNameProperty = null;

        public static readonly System.Windows.DependencyProperty ConfigEntryDescriptionProperty = null;

        internal WelraNia.View.Controls.ConfigEntry RootElement;

        private bool _contentLoaded;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public bool Checked {
            get {
                return ((bool)(this.GetValue(CheckedProperty)));
            }
            set {
                this.SetValue(CheckedProperty, value);
            }
        }

        public string ConfigEntryName {
            get {
                return ((string)(this.GetValue(ConfigEntryNameProperty)));
            }
            set {
                this.SetValue(ConfigEntryNameProperty, value);
            }
        }

        public string ConfigEntryDescription {
            get {
                return ((string)(this.GetValue(ConfigEntryDescriptionProperty)));
            }
            set {
                this.SetValue(ConfigEntryDescriptionProperty, value);
            }
        }

        public ConfigEntry() {
            this.InitializeComponent();
        }

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName()] string propertyName = null) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void InitializeComponent() {
            if (this._contentLoaded) {
                return;
            }
            this._contentLoaded = true;
            System.Uri resourceLocator = new System.Uri("/WelraNia;component/view/controls/configentry.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\View\Controls\ConfigEntry.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocator);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            if ((connectionId == 1)) {
                this.RootElement = ((WelraNia.View.Controls.ConfigEntry)(target));
                return;
            }
            this._contentLoaded = true;
        }

        static ConfigEntry() {
            CheckedProperty = System.Windows.DependencyProperty.Register("Checked", typeof(bool), typeof(ConfigEntry));
            ConfigEntryNameProperty = System.Windows.DependencyProperty.Register("ConfigEntryName", typeof(string), typeof(ConfigEntry));
            ConfigEntryDescriptionProperty = System.Windows.DependencyProperty.Register("ConfigEntryDescription", typeof(string), typeof(ConfigEntry), new System.Windows.PropertyMetadata(""));
        }
    }
}
