namespace LordeTro.SimplyPSO.Properties
{
    /// <summary>
    /// Application settings, read from the host program's configuration file.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Turns on the debug log file that WriteToLogFile writes.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool debugOn
        {
            get { return ((bool)(this["debugOn"])); }
        }

        /// <summary>
        /// The directory server put before a distinguished name in an LDAP path. Empty binds
        /// serverless, to the domain of the signed-on user.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ldapServer
        {
            get { return ((string)(this["ldapServer"])); }
        }
    }
}
