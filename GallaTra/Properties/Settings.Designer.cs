namespace GallaTra.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Mono saves a setting still at its default as an empty value, which reads back as ""
        /// (no valid MapGUID): every value is marked changed before a save.
        /// </summary>
        public Settings() {
            SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues) {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeSettings {
            get {
                return ((bool)(this["UpgradeSettings"]));
            }
            set {
                this["UpgradeSettings"] = value;
            }
        }
        
        /// <summary>
        /// The map provider shown at start: OpenStreetMap.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6f76b28c-00da-478a-9492-8ccd250a1232")]
        public string MapGUID {
            get {
                return ((string)(this["MapGUID"]));
            }
            set {
                this["MapGUID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public double ZoomLevel {
            get {
                return ((double)(this["ZoomLevel"]));
            }
            set {
                this["ZoomLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MapCenterLat {
            get {
                return ((double)(this["MapCenterLat"]));
            }
            set {
                this["MapCenterLat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MapCenterLng {
            get {
                return ((double)(this["MapCenterLng"]));
            }
            set {
                this["MapCenterLng"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPlacemarks {
            get {
                return ((bool)(this["ShowPlacemarks"]));
            }
            set {
                this["ShowPlacemarks"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InitialDirectory {
            get {
                return ((string)(this["InitialDirectory"]));
            }
            set {
                this["InitialDirectory"] = value;
            }
        }
    }
}
