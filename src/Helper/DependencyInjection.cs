/*
 * Builds the service collection the plugin resolves its objects from: eight
 * interface-to-implementation pairs, all singletons, so every consumer shares one instance per
 * built provider. Constructor parameters of each implementation are filled from these same
 * registrations, so any new dependency has to be registered here. The caller builds the provider
 * from the returned collection.
 */
using Microsoft.Extensions.DependencyInjection;
using Resto.Front.Api.Devices;
using Resto.Front.Api.RoundingEEPlugin.ChequeTaskProcessors;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Resto.Front.Api.RoundingEEPlugin.Subscriptions;

namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    internal class DependencyInjection
    {
        internal static IServiceCollection ConfigureService()
        {
            var services = new ServiceCollection();

            services.AddSingleton<IRegisterCustomRoundingHandler, RegisterCustomRoundingHandler>();
            services.AddSingleton<IChequeTaskProcessor, RoundingChequeTaskProcessor>();
            services.AddSingleton<IPluginContextWrapper, PluginContextWrapper>();
            services.AddSingleton<IPaymentScreenUpdated, PaymentScreenUpdated>();
            services.AddSingleton<ISettingsProvider, SettingsProvider>();
            services.AddSingleton<ISubscription, Subscription>();
            services.AddSingleton<IValidate, Validate>();
            services.AddSingleton<IRounding, Rounding>();

            return services;
        }
    }
}
