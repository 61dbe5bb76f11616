namespace QuadeTia.Vocab.UI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class MemorizerUIStates : global::System.Configuration.ApplicationSettingsBase {
        
        private static MemorizerUIStates defaultInstance = ((MemorizerUIStates)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MemorizerUIStates())));
        
        public static MemorizerUIStates Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int voiceSpeed {
            get {
                return ((int)(this["voiceSpeed"]));
            }
            set {
                this["voiceSpeed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string voiceName {
            get {
                return ((string)(this["voiceName"]));
            }
            set {
                this["voiceName"] = value;
            }
        }
    }
}
