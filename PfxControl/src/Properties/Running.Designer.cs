namespace PfxControl.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Running : global::System.Configuration.ApplicationSettingsBase {
        
        private static Running defaultInstance = ((Running)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Running())));
        
        public static Running Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <" +
            "string>false</string>\r\n  <string>false</string>\r\n  <string>false</string>\r\n  <s" +
            "tring>false</string>\r\n  <string>false</string>\r\n  <string>false</string>\r\n  <s" +
            "tring>false</string>\r\n  <string>false</string>\r\n  <string>false</string>\r\n  <s" +
            "tring>false</string>\r\n  <string>false</string>\r\n  <string>false</string>\r\n  <s" +
            "tring>false</string>\r\n  <string>false</string>\r\n  <string>false</string>\r\n</Arr" +
            "ayOfString>")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection RunSts {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RunSts"]));
            }
            set {
                this["RunSts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <" +
            "string>Temp</string>\r\n  <string>Temp</string>\r\n  <string>Temp</string>\r\n  <stri" +
            "ng>Temp</string>\r\n  <string>Temp</string>\r\n  <string>Temp</string>\r\n  <string>T" +
            "emp</string>\r\n  <string>Temp</string>\r\n  <string>Temp</string>\r\n  <string>Temp<" +
            "/string>\r\n  <string>Temp</string>\r\n  <string>Temp</string>\r\n  <string>Temp</str" +
            "ing>\r\n  <string>Temp</string>\r\n  <string>Temp</string>\r\n</ArrayOfString>")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection FileName {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["FileName"]));
            }
            set {
                this["FileName"] = value;
            }
        }
    }
}
