/*
 * Plug-in settings; when CashOnly is on, only cash orders are rounded.
 */
namespace Resto.Front.Api.RoundingEEPlugin.Interfaces
{
    internal interface ISettingsProvider
    {
        bool CashOnly { get; }
    }
}
