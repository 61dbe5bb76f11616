namespace QuadeTia.Vocab.UI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string emailAddress {
            get {
                return ((string)(this["emailAddress"]));
            }
            set {
                this["emailAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string name {
            get {
                return ((string)(this["name"]));
            }
            set {
                this["name"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool updateAsLearnedIfCorrected {
            get {
                return ((bool)(this["updateAsLearnedIfCorrected"]));
            }
            set {
                this["updateAsLearnedIfCorrected"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dictionary.com")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string dictionaryOnlineSource {
            get {
                return ((string)(this["dictionaryOnlineSource"]));
            }
            set {
                this["dictionaryOnlineSource"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string firstLoadingWindow {
            get {
                return ((string)(this["firstLoadingWindow"]));
            }
            set {
                this["firstLoadingWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SampleTTSVoice")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ignoringVoices {
            get {
                return ((string)(this["ignoringVoices"]));
            }
            set {
                this["ignoringVoices"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string testedVoices {
            get {
                return ((string)(this["testedVoices"]));
            }
            set {
                this["testedVoices"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("228, 245, 226")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color LoadedTabColor {
            get {
                return ((global::System.Drawing.Color)(this["LoadedTabColor"]));
            }
            set {
                this["LoadedTabColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SetupCompleted {
            get {
                return ((bool)(this["SetupCompleted"]));
            }
            set {
                this["SetupCompleted"] = value;
            }
        }
    }
}
