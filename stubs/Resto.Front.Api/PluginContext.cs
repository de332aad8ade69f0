// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api
{
    /// <summary>
    /// The host fills this before it constructs the plug-in.
    /// </summary>
    public static class PluginContext
    {
        internal static FrontHost Host;

        public static ILog Log => Host;
        public static IOperationService Operations => Host;
        public static IPluginIntegrationService Integration => Host;
        public static INotificationService Notifications => Host;

        public static void Shutdown() => Host.Shutdown();
    }
}
