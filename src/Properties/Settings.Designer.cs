namespace SolbeRex.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.5.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings() {
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint baudrate {
            get {
                return ((uint)(this["baudrate"]));
            }
            set {
                this["baudrate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4294967295")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint errorViewCols {
            get {
                return ((uint)(this["errorViewCols"]));
            }
            set {
                this["errorViewCols"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PcanAutoConnect {
            get {
                return ((bool)(this["PcanAutoConnect"]));
            }
            set {
                this["PcanAutoConnect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint PcanAutoConnMaxRetries {
            get {
                return ((uint)(this["PcanAutoConnMaxRetries"]));
            }
            set {
                this["PcanAutoConnMaxRetries"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("512")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint errorViewHiddenColumnsMask {
            get {
                return ((uint)(this["errorViewHiddenColumnsMask"]));
            }
            set {
                this["errorViewHiddenColumnsMask"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Language {
            get {
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint LogLevel {
            get {
                return ((uint)(this["LogLevel"]));
            }
            set {
                this["LogLevel"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/servicetool_version/")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UpdateUrl {
            get {
                return ((string)(this["UpdateUrl"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::SolbeRex.Enumerations.ConnectedDevice putBackOrRestoreLastConnectedDevice {
            get {
                return ((global::SolbeRex.Enumerations.ConnectedDevice)(this["putBackOrRestoreLastConnectedDevice"]));
            }
            set {
                this["putBackOrRestoreLastConnectedDevice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int uom {
            get {
                return ((int)(this["uom"]));
            }
            set {
                this["uom"] = value;
            }
        }
    }
}
