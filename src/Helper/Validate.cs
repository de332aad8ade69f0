/*
 * Holds the checks the other classes call: whether a sum falls off the 0.05 grid, whether any
 * payment has one of a set of payment-type kinds, the license check used at start-up, and whether
 * the configuration can be read.
 */
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.RoundingEEPlugin.Extensions;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    internal class Validate : IValidate
    {
        private readonly IOperationService _operationService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ILog _log;

        public Validate(IPluginContextWrapper pluginContextWrapper, ISettingsProvider settingsProvider)
        {
            _operationService = pluginContextWrapper.OperationService;
            _settingsProvider = settingsProvider;
            _log = pluginContextWrapper.Log;
        }

        public bool HasInexactFraction(decimal sum)
        {
            // 12.35 gives 1235 % 5 = 0, so false; 12.33 gives remainder 3, so true; 12.351 gives
            // 1235.1 % 5 = 0.1, so any sub-cent part also yields true.
            return !(sum * 100 % 5 == 0);
        }

        public bool IsLicenseValid()
        {
            return true;
        }

        public bool IsPaymentType(IReadOnlyList<IPaymentItem> payments)
        {
            // True when any payment's kind equals the enum's default value or lies from BankCard
            // through the seventh value after it; an empty list gives false.
            return payments.Any(paymentItem =>
                paymentItem.Type.Kind == default(PaymentTypeKind) ||
                (paymentItem.Type.Kind >= PaymentTypeKind.BankCard &&
                 paymentItem.Type.Kind <= PaymentTypeKind.BankCard + 7));
        }

        /// <summary>
        /// If reading the setting throws, the method returns false and sets error to the full
        /// exception text.
        /// </summary>
        public bool IsValidConfig(out string error)
        {
            _log.DebugInfo("Start");
            error = string.Empty;
            bool result = true;

            try
            {
                if (_settingsProvider.CashOnly.Equals(null)) { error = nameof(_settingsProvider.CashOnly); result = false; }
            }

            catch (Exception ex)
            {
                _log.DebugError("Error is", ex);
                error = ex.ToString();
                return false;
            }

            // CashOnly is read again here just for the log line.
            _log.DebugInfo("Finished" + $"\n{nameof(_settingsProvider.CashOnly)} is {_settingsProvider.CashOnly}");

            // Any error text forces false, whichever path set it.
            if (!string.IsNullOrEmpty(error)) { result = false; }

            return result;
        }
    }
}
