namespace IxreZa.Wartung {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class WartungSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static WartungSettings defaultInstance = ((WartungSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new WartungSettings())));
        
        public static WartungSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection ProjekteAusgeschlossen {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ProjekteAusgeschlossen"]));
            }
            set {
                this["ProjekteAusgeschlossen"] = value;
            }
        }
    }
}
