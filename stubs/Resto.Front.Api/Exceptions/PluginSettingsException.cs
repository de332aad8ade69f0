// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
using System;

namespace Resto.Front.Api.Exceptions
{
    public class PluginSettingsException : Exception
    {
        public PluginSettingsException(string message) : base(message)
        {
        }
    }
}
