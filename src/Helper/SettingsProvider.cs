/*
 * Reads the CashOnly flag from the application's default settings on every access.
 */
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Resto.Front.Api.RoundingEEPlugin.Properties;

namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    internal class SettingsProvider : ISettingsProvider
    {
        public bool CashOnly => Settings.Default.CashOnly;
    }
}
