namespace RedBoxControl.Properties
{
    /// <summary>
    /// The user's settings, kept by the settings provider in the user's profile: the meters' clip
    /// and peak hold lengths in seconds (0 to 5), passed to the daemon as preferences 0 and 1, and
    /// whether the USB bus power notice is hidden.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MeterClip
        {
            get { return ((int)(this["MeterClip"])); }
            set { this["MeterClip"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MeterPeak
        {
            get { return ((int)(this["MeterPeak"])); }
            set { this["MeterPeak"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HideBusNotify
        {
            get { return ((bool)(this["HideBusNotify"])); }
            set { this["HideBusNotify"] = value; }
        }
    }
}
