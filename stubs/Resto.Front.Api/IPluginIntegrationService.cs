// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api
{
    public interface IPluginIntegrationService
    {
    }
}
