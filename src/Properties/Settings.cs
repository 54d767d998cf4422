/*
 * User-scoped settings that steer FileBreaker: which extensions get the full overwrite, whether
 * every file does, and the size of the zero buffer.
 */
using System.Configuration;
using System.Runtime.CompilerServices;
namespace CompleteEraser.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0" +
        ".0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The settings are read from worker tasks, and every read goes through this one
        /// Synchronized wrapper.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Semicolon-separated extensions with their dots, searched with IndexOf for a file's
        /// extension, so a match anywhere in the string counts.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".txt;.html;.htm;.xml;.ini;")]
        public string SlowSpeedExt {
            get {
                return ((string)(this["SlowSpeedExt"]));
            }
            set {
                this["SlowSpeedExt"] = value;
            }
        }
        
        /// <summary>
        /// When true, every main stream gets the full overwrite whatever its extension.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysSlowSpeed {
            get {
                return ((bool)(this["AlwaysSlowSpeed"]));
            }
            set {
                this["AlwaysSlowSpeed"] = value;
            }
        }
        
        /// <summary>
        /// Size in bytes of the zero buffer in both modes; with 4096, the fast mode writes two
        /// 4096-byte blocks, one at each end.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4096")]
        public int FillLengthAtHiSpeed {
            get {
                return ((int)(this["FillLengthAtHiSpeed"]));
            }
            set {
                this["FillLengthAtHiSpeed"] = value;
            }
        }
    }
}
