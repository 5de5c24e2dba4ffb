/*
 * Holds the program's per-user settings as typed properties over the string-keyed store of
 * ApplicationSettingsBase. Each property reads and writes the entry under its own name and falls
 * back to the default in its attribute. One synchronized instance is shared through Default. Save
 * rewrites every property before persisting, so each is written out with its current or default
 * value.
 */
namespace StickLogPro.Properties
{
    /// <summary>
    /// The user settings the program reads, with their defaults (App.config holds none: Mono saved them empty).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized; every caller shares this one object.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        /// <summary>
        /// Always returns the same instance, so a value set anywhere is seen everywhere before Save
        /// is called.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Reading a property loads its default, and writing it back marks it as set, so the save
        /// loop covers settings no code touched in this session.
        /// </summary>
        public override void Save()
        {
            // Mono saves a setting that was never read or set as empty: touch each one first.
            foreach (global::System.Configuration.SettingsProperty p in Properties) this[p.Name] = this[p.Name];
            // Runs after the loop so that every property has a value when it is written.
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public string Language
        {
            // The casts in the getters rely on the store converting each string default, such as
            // "False" or "0", to the declared property type.
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// An empty path default means no folder has been chosen yet; each of the path settings
        /// starts that way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataPath
        {
            get { return ((string)(this["DataPath"])); }
            set { this["DataPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportPath
        {
            get { return ((string)(this["ExportPath"])); }
            set { this["ExportPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProfilePath
        {
            get { return ((string)(this["ProfilePath"])); }
            set { this["ProfilePath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SettingsPath
        {
            get { return ((string)(this["SettingsPath"])); }
            set { this["SettingsPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OptionalDataPath
        {
            get { return ((string)(this["OptionalDataPath"])); }
            set { this["OptionalDataPath"] = value; }
        }

        /// <summary>
        /// Starts False, so OptionalDataPath only matters once this is switched on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OptDataPathEnabled
        {
            get { return ((bool)(this["OptDataPathEnabled"])); }
            set { this["OptDataPathEnabled"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StopOnDownload
        {
            get { return ((bool)(this["StopOnDownload"])); }
            set { this["StopOnDownload"] = value; }
        }

        /// <summary>
        /// Stored as an int with 0 as its starting value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AuthorizationCode
        {
            get { return ((int)(this["AuthorizationCode"])); }
            set { this["AuthorizationCode"] = value; }
        }

        /// <summary>
        /// The only boolean here that starts True; it stays so until code sets it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShouldUpgrade
        {
            get { return ((bool)(this["ShouldUpgrade"])); }
            set { this["ShouldUpgrade"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string logoFilename
        {
            get { return ((string)(this["logoFilename"])); }
            set { this["logoFilename"] = value; }
        }

        /// <summary>
        /// Starts False, with logoFilename empty, so no logo is used until both are set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool logoEnabled
        {
            get { return ((bool)(this["logoEnabled"])); }
            set { this["logoEnabled"] = value; }
        }

        /// <summary>
        /// fEditThresholds appends this text to its labels, while it picks its numeric ranges from
        /// UnitsCelsius. Nothing here keeps the two in step, so changing one without the other
        /// leaves labels and ranges disagreeing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("°C")]
        public string TempUnits
        {
            get { return ((string)(this["TempUnits"])); }
            set { this["TempUnits"] = value; }
        }

        /// <summary>
        /// The humidity unit text, "%RH" unless changed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%RH")]
        public string HumiUnits
        {
            get { return ((string)(this["HumiUnits"])); }
            set { this["HumiUnits"] = value; }
        }

        /// <summary>
        /// True selects the Celsius range of -50 to 205 in fEditThresholds; False selects the
        /// Fahrenheit range of -58 to 392.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UnitsCelsius
        {
            get { return ((bool)(this["UnitsCelsius"])); }
            set { this["UnitsCelsius"] = value; }
        }

        /// <summary>
        /// The company, address, department and sender fields all start empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CompanyName
        {
            get { return ((string)(this["CompanyName"])); }
            set { this["CompanyName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CompanyAddress
        {
            get { return ((string)(this["CompanyAddress"])); }
            set { this["CompanyAddress"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Department
        {
            get { return ((string)(this["Department"])); }
            set { this["Department"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Sender
        {
            get { return ((string)(this["Sender"])); }
            set { this["Sender"] = value; }
        }
    }
}
