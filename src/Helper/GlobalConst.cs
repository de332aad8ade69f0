/*
 * Holds the plugin's name as a compile-time constant.
 */
namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    class GlobalConst
    {
        public const string PLUGIN_NAME = "RoundingEEPlugin";
    }
}
