/*
 * Exposes one synchronized Settings instance whose single application-scoped value is the database
 * connection string. When the configuration supplies none, the default Data Source is AppDbCE.sdf.
 */
namespace TorveDex.Properties
{
    /// <summary>
    /// The library's settings: the connection string GalvoTixDataContext's parameterless
    /// constructor uses.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=AppDbCE.sdf")]
        public string GalvoTixDBConnectionString
        {
            get { return ((string)(this["GalvoTixDBConnectionString"])); }
        }
    }
}
