namespace ToshibaSalesExternal.Properties
{
    /// <summary>
    /// The settings of the settings file "config". App.config holds their values; the defaults
    /// below are used when it does not.
    /// </summary>
    internal sealed partial class config : global::System.Configuration.ApplicationSettingsBase
    {
        private static config defaultInstance = ((config)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new config())));

        public static config Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:9080/")]
        public string iikoHost
        {
            get { return ((string)(this["iikoHost"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:9090/")]
        public string toshibaHost
        {
            get { return ((string)(this["toshibaHost"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("admin")]
        public string iikoLogin
        {
            get { return ((string)(this["iikoLogin"])); }
        }

        /// <summary>
        /// The SHA-1 of the password, in hex, as the iiko server asks for it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c2512df8a1f7e29556f3fc5398790151028ee72f")]
        public string iikoPassword
        {
            get { return ((string)(this["iikoPassword"])); }
        }

        /// <summary>
        /// Base64 of "user:password", sent as it is after "Basic ".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ZWZvb2Q6ZWZvb2Qtc3R1Yg==")]
        public string toshibaCredentials
        {
            get { return ((string)(this["toshibaCredentials"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("manual-export")]
        public string userName
        {
            get { return ((string)(this["userName"])); }
        }
    }
}
