//------------------------------------------------------------------------------
// Settings of ExamPlace2, as the settings designer generates them (user scope).
//------------------------------------------------------------------------------

namespace ExamPlace2.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// b is user-scoped and False until a saved per-user value exists; the
        /// ApplicationSettingsBase indexer loads it on first read, and changes persist only after
        /// Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool b {
            get {
                return ((bool)(this["b"]));
            }
            set {
                this["b"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int tnb {
            // The stored value is unboxed straight to int, so it must be an int, 5 by default.
            get {
                return ((int)(this["tnb"]));
            }
            set {
                this["tnb"] = value;
            }
        }
        
        /// <summary>
        /// tb is a WPF Duration; the default string 0:0:1 parses as a time span of one second.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0:0:1")]
        public global::System.Windows.Duration tb {
            get {
                return ((global::System.Windows.Duration)(this["tb"]));
            }
            set {
                // Assigning through the base indexer raises PropertyChanged, so bindings on the
                // settings object see the new value at once.
                this["tb"] = value;
            }
        }
    }
}
