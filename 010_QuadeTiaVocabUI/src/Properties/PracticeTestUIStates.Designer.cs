namespace QuadeTia.Vocab.UI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class PracticeTestUIStates : global::System.Configuration.ApplicationSettingsBase {
        
        private static PracticeTestUIStates defaultInstance = ((PracticeTestUIStates)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new PracticeTestUIStates())));
        
        public static PracticeTestUIStates Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool isQuestionNonLearnedOnly {
            get {
                return ((bool)(this["isQuestionNonLearnedOnly"]));
            }
            set {
                this["isQuestionNonLearnedOnly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool isHideAllignored {
            get {
                return ((bool)(this["isHideAllignored"]));
            }
            set {
                this["isHideAllignored"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public decimal totalNumberQuestion {
            get {
                return ((decimal)(this["totalNumberQuestion"]));
            }
            set {
                this["totalNumberQuestion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool dontRepeatPreviousQuestion {
            get {
                return ((bool)(this["dontRepeatPreviousQuestion"]));
            }
            set {
                this["dontRepeatPreviousQuestion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool questionFromFavouritesOnly {
            get {
                return ((bool)(this["questionFromFavouritesOnly"]));
            }
            set {
                this["questionFromFavouritesOnly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool questionRandonFromDictionary {
            get {
                return ((bool)(this["questionRandonFromDictionary"]));
            }
            set {
                this["questionRandonFromDictionary"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool isExamEndsinMinuite {
            get {
                return ((bool)(this["isExamEndsinMinuite"]));
            }
            set {
                this["isExamEndsinMinuite"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public decimal examEndsInWhatMinute {
            get {
                return ((decimal)(this["examEndsInWhatMinute"]));
            }
            set {
                this["examEndsInWhatMinute"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool isQuestionEndsInSecs {
            get {
                return ((bool)(this["isQuestionEndsInSecs"]));
            }
            set {
                this["isQuestionEndsInSecs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public decimal questionExpiresInWhatSec {
            get {
                return ((decimal)(this["questionExpiresInWhatSec"]));
            }
            set {
                this["questionExpiresInWhatSec"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool isNegativeMarkWrongAnswer {
            get {
                return ((bool)(this["isNegativeMarkWrongAnswer"]));
            }
            set {
                this["isNegativeMarkWrongAnswer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public decimal NegativeMarkHowMuchForWrongAnswer {
            get {
                return ((decimal)(this["NegativeMarkHowMuchForWrongAnswer"]));
            }
            set {
                this["NegativeMarkHowMuchForWrongAnswer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool specificAlphabetChecked {
            get {
                return ((bool)(this["specificAlphabetChecked"]));
            }
            set {
                this["specificAlphabetChecked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int specificAlphabetIndex {
            get {
                return ((int)(this["specificAlphabetIndex"]));
            }
            set {
                this["specificAlphabetIndex"] = value;
            }
        }
    }
}
