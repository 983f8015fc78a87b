namespace TargetTrack.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double LastFrequency {
            get { return ((double)(this["LastFrequency"])); }
            set { this["LastFrequency"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("162.55")]
        public double LastScanFrequency {
            get { return ((double)(this["LastScanFrequency"])); }
            set { this["LastScanFrequency"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0125")]
        public double ScanIncrementSetting {
            get { return ((double)(this["ScanIncrementSetting"])); }
            set { this["ScanIncrementSetting"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int ScanReceiverSquelch {
            get { return ((int)(this["ScanReceiverSquelch"])); }
            set { this["ScanReceiverSquelch"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public int ScanReceiverVolume {
            get { return ((int)(this["ScanReceiverVolume"])); }
            set { this["ScanReceiverVolume"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int DFSquelchSetting {
            get { return ((int)(this["DFSquelchSetting"])); }
            set { this["DFSquelchSetting"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public int DFVolumeSetting {
            get { return ((int)(this["DFVolumeSetting"])); }
            set { this["DFVolumeSetting"] = value; }
        }
    }
}
