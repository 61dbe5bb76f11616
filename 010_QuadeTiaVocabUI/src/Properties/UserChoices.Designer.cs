namespace QuadeTia.Vocab.UI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class UserChoices : global::System.Configuration.ApplicationSettingsBase {
        
        private static UserChoices defaultInstance = ((UserChoices)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UserChoices())));
        
        public static UserChoices Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool warnWordDeletion {
            get {
                return ((bool)(this["warnWordDeletion"]));
            }
            set {
                this["warnWordDeletion"] = value;
            }
        }
    }
}
