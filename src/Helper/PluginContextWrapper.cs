/*
 * Exposes the static PluginContext's log, operations, integration and notification services
 * through an interface, so consumers receive them by injection; each property reads PluginContext
 * on every access.
 */
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    class PluginContextWrapper : IPluginContextWrapper
    {
        public virtual ILog Log => PluginContext.Log;
        public virtual IOperationService OperationService => PluginContext.Operations;
        public virtual IPluginIntegrationService PluginIntegrationService => PluginContext.Integration;
        public virtual INotificationService NotificationService => PluginContext.Notifications;
    }
}
