/*
 * Exposes one shared, synchronized settings object through Default, whose typed properties each
 * read and write a named entry of the ApplicationSettingsBase indexer. A property gives its
 * DefaultSettingValue text until the user stores a value, and user scope lets the setters change
 * it for Save to keep per user.
 */
namespace PIMdeV5.Properties {
    /// <summary>
    ///   The user's settings: the Outlook data file and folders the PIM records are mirrored in, and
    ///   the ';'-separated scheduler reasons and statuses. Saved by the add-in when it shuts down.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once when the type initializes and wrapped by Synchronized so that access from
        /// several threads is serialized. The add-in, the repositories and the settings window all
        /// share this one instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// A bare file name that Startup joins to Documents\PIM, so the default attaches
        /// Documents\PIM\PIM.pst.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PIM.pst")]
        public string pstFile {
            get {
                return ((string)(this["pstFile"]));
            }
            set {
                this["pstFile"] = value;
            }
        }
        
        /// <summary>
        /// Looked up by name among the MAPI root folders after the store is attached; Startup makes
        /// the patient and scheduler folders under it when they are missing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PIM")]
        public string rootFolder {
            get {
                return ((string)(this["rootFolder"]));
            }
            set {
                this["rootFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Patients")]
        public string patientFolder {
            get {
                return ((string)(this["patientFolder"]));
            }
            set {
                this["patientFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Scheduler")]
        public string schedulerFolder {
            get {
                return ((string)(this["schedulerFolder"]));
            }
            set {
                this["schedulerFolder"] = value;
            }
        }
        
        /// <summary>
        /// Split at ';', the default gives four reasons; the status default below gives five.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Checkup;Follow-up;Consultation;Vaccination")]
        public string schedulerReasons {
            get {
                return ((string)(this["schedulerReasons"]));
            }
            set {
                this["schedulerReasons"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Booked;Confirmed;Arrived;Completed;Cancelled")]
        public string schedulerStatus {
            get {
                return ((string)(this["schedulerStatus"]));
            }
            set {
                this["schedulerStatus"] = value;
            }
        }
    }
}
