namespace Resto.Front.Api.RoundingEEPlugin.Properties
{
    /// <summary>
    /// Application settings as a settings designer generates them, read from the running program's
    /// configuration file (see App.config).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CashOnly {
            get {
                return ((bool)(this["CashOnly"]));
            }
        }
    }
}
