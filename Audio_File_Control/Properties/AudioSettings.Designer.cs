namespace Audio_File_Control.Properties {
    // The audio panel's user settings: monitoring, mute, span (s), squelch, hold (ms), volume and DC
    // offset of each channel, sync, manual recording, the rewind step (ms) and the scan channel shown.
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class AudioSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static AudioSettings defaultInstance = ((AudioSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AudioSettings())));
        
        public static AudioSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LeftChannelMonitoringEnabled {
            get {
                return ((bool)(this["LeftChannelMonitoringEnabled"]));
            }
            set {
                this["LeftChannelMonitoringEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LeftChannelMuted {
            get {
                return ((bool)(this["LeftChannelMuted"]));
            }
            set {
                this["LeftChannelMuted"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int LeftChannelRange {
            get {
                return ((int)(this["LeftChannelRange"]));
            }
            set {
                this["LeftChannelRange"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int LeftChannelSquelchLevel {
            get {
                return ((int)(this["LeftChannelSquelchLevel"]));
            }
            set {
                this["LeftChannelSquelchLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int LeftChannelStopRecordingDelay {
            get {
                return ((int)(this["LeftChannelStopRecordingDelay"]));
            }
            set {
                this["LeftChannelStopRecordingDelay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public int LeftChannelVolume {
            get {
                return ((int)(this["LeftChannelVolume"]));
            }
            set {
                this["LeftChannelVolume"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public short LeftDcOffset {
            get {
                return ((short)(this["LeftDcOffset"]));
            }
            set {
                this["LeftDcOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightChannelMonitoringEnabled {
            get {
                return ((bool)(this["RightChannelMonitoringEnabled"]));
            }
            set {
                this["RightChannelMonitoringEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RightChannelMuted {
            get {
                return ((bool)(this["RightChannelMuted"]));
            }
            set {
                this["RightChannelMuted"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int RightChannelRange {
            get {
                return ((int)(this["RightChannelRange"]));
            }
            set {
                this["RightChannelRange"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int RightChannelSquelchLevel {
            get {
                return ((int)(this["RightChannelSquelchLevel"]));
            }
            set {
                this["RightChannelSquelchLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int RightChannelStopRecordingDelay {
            get {
                return ((int)(this["RightChannelStopRecordingDelay"]));
            }
            set {
                this["RightChannelStopRecordingDelay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public int RightChannelVolume {
            get {
                return ((int)(this["RightChannelVolume"]));
            }
            set {
                this["RightChannelVolume"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public short RightDcOffset {
            get {
                return ((short)(this["RightDcOffset"]));
            }
            set {
                this["RightDcOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LeftAndRightSync {
            get {
                return ((bool)(this["LeftAndRightSync"]));
            }
            set {
                this["LeftAndRightSync"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ManualRecordingEnabled {
            get {
                return ((bool)(this["ManualRecordingEnabled"]));
            }
            set {
                this["ManualRecordingEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int RewindInterval {
            get {
                return ((int)(this["RewindInterval"]));
            }
            set {
                this["RewindInterval"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightChannelDisplayed {
            get {
                return ((bool)(this["RightChannelDisplayed"]));
            }
            set {
                this["RightChannelDisplayed"] = value;
            }
        }
    }
}
