namespace IxreZa.SQL {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SettingsSQL : global::System.Configuration.ApplicationSettingsBase {
        
        private static SettingsSQL defaultInstance = ((SettingsSQL)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsSQL())));
        
        public static SettingsSQL Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection Stati {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Stati"]));
            }
            set {
                this["Stati"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection TKs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["TKs"]));
            }
            set {
                this["TKs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection Taxa {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Taxa"]));
            }
            set {
                this["Taxa"] = value;
            }
        }
    }
}
