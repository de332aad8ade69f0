/*
 * Plugin entry point. The constructor builds the service provider, resolves the validator and the
 * subscription set, checks the license and configuration, and only then registers the handlers;
 * Dispose releases those registrations. Any exception during start-up, including the
 * PluginSettingsException thrown by a failed check, is caught, shown to the front as an error
 * message, logged, and followed by PluginContext.Shutdown.
 */
using System;
using System.Collections.Generic;
using Resto.Front.Api.Exceptions;
using Resto.Front.Api.RoundingEEPlugin.Extensions;
using Resto.Front.Api.RoundingEEPlugin.Helper;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Resto.Front.Api.Attributes;

namespace Resto.Front.Api.RoundingEEPlugin
{
    [PluginLicenseModuleId(21079801)]
    public class RoundingEEPlugin : IFrontPlugin
	{
		private readonly IServiceProvider _serviceProvider;
		private readonly IServiceCollection _services;
		/// <summary>
		/// Starts as an empty array so Dispose has nothing to release if start-up fails before the
		/// subscriptions are assigned.
		/// </summary>
		private readonly IEnumerable<IDisposable> _subscriptions = Array.Empty<IDisposable>();
        private readonly ISubscription _subscription;
        private readonly IValidate _validate;

        public RoundingEEPlugin()
		{
			PluginContext.Log.DebugInfo("Start RoundingEEPlugin");

            try
            {
                _services = DependencyInjection.ConfigureService();
                _serviceProvider = _services.BuildServiceProvider();
                _validate = _serviceProvider.GetRequiredService<IValidate>();
                _subscription = _serviceProvider.GetRequiredService<ISubscription>();
                
                if (!_validate.IsLicenseValid())
                {
                    throw new PluginSettingsException(Resource.Resource.DeveloperLicenseIsNotSupported);
                }

                // error holds the setting name or the exception text produced by IsValidConfig.
                if (!_validate.IsValidConfig(out var error))
                {
                    throw new PluginSettingsException($"{Resource.Resource.CheckConfigurationFile}:{error}.");
                }

                // Handlers are registered only after both checks pass, so a failed check leaves
                // nothing to dispose.
                _subscriptions = _subscription.GetSubscriptions();

                PluginContext.Operations.AddNotificationMessage(string.Format(Resource.Resource.PluginStartedSuccessfully, nameof(RoundingEEPlugin)), nameof(RoundingEEPlugin));
                PluginContext.Log.DebugInfo($"Plugin {nameof(RoundingEEPlugin)} started successfully");
            }
            catch (Exception ex)
            {
                PluginContext.Operations.AddErrorMessage(string.Format(Resource.Resource.PluginFailedToStart, nameof(RoundingEEPlugin)), nameof(RoundingEEPlugin));
                PluginContext.Log.DebugError("Plugin not started  ERROR", ex);
                PluginContext.Shutdown();
            }
		}

		/// <summary>
		/// Releases the subscriptions in the order the enumerable yields them; for the Stack
		/// returned by Subscription that is newest first.
		/// </summary>
		public void Dispose()
        {            
            foreach (var subscription in _subscriptions)
            {
                subscription.Dispose();   
            }
        }
    }
}
