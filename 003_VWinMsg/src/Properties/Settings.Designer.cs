namespace VWinMsg.Properties
{
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("8123")]
        public int ListenPort
        {
            get { return ((int)(this["ListenPort"])); }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VisibleIcon
        {
            get { return ((bool)(this["VisibleIcon"])); }
        }
    }
}
