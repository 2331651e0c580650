namespace Image_Converter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Byte")]
        public string bit8_type {
            get {
                return ((string)(this["bit8_type"]));
            }
            set {
                this["bit8_type"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Word")]
        public string bit16_type {
            get {
                return ((string)(this["bit16_type"]));
            }
            set {
                this["bit16_type"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("System.Environment.CurrentDirectory;")]
        public string image_path {
            get {
                return ((string)(this["image_path"]));
            }
            set {
                this["image_path"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("System.Environment.CurrentDirectory;")]
        public string cFile_path {
            get {
                return ((string)(this["cFile_path"]));
            }
            set {
                this["cFile_path"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("System.Environment.CurrentDirectory;")]
        public string hFile_path {
            get {
                return ((string)(this["hFile_path"]));
            }
            set {
                this["hFile_path"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Byte")]
        public string bit8_type_font {
            get {
                return ((string)(this["bit8_type_font"]));
            }
            set {
                this["bit8_type_font"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Word")]
        public string bit16_type_font {
            get {
                return ((string)(this["bit16_type_font"]));
            }
            set {
                this["bit16_type_font"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font lastChoosenfont {
            get {
                return ((global::System.Drawing.Font)(this["lastChoosenfont"]));
            }
            set {
                this["lastChoosenfont"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("System.Environment.CurrentDirectory;")]
        public string string_table_path {
            get {
                return ((string)(this["string_table_path"]));
            }
            set {
                this["string_table_path"] = value;
            }
        }
    }
}
