/*
 * Gives the program its application-scoped connection string through one shared settings instance.
 * When the config file holds no value, the default in the attribute applies.
 */
namespace CrmDemo.Properties {

    /// <summary>
    /// The program's settings; crm_demoConnectionString is read from CrmDemo.exe.config.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance, so threads that read it through Default are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Host=127.0.0.1;Port=5432;User Id=postgres;Database=testdb;Schema=test")]
        public string crm_demoConnectionString {
            get {
                // Application scope makes the setting read-only at run time, and the property has
                // no setter; the indexer returns the configured value, or the default given above.
                return ((string)(this["crm_demoConnectionString"]));
            }
        }
    }
}
