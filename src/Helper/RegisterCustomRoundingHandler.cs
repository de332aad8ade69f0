/*
 * Supplies the rounding adjustment for an order's result sum: the signed difference between the
 * rounded sum and the original. When CashOnly is off, every order is rounded. When it is on,
 * rounding happens only if IsPaymentType finds no matching payment and at least one payment is
 * cash; otherwise the result stays zero and the reason is logged.
 */
using System;
using System.Linq;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.RoundingEEPlugin.Extensions;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Resto.Front.Api.RoundingEEPlugin.Model;


namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    internal class RegisterCustomRoundingHandler : IRegisterCustomRoundingHandler
    {
        private readonly ISettingsProvider _settingsProvider;        
        private readonly ILog _log;
        private readonly IValidate _validate;
        private readonly IRounding _rounding;

        public RegisterCustomRoundingHandler(ISettingsProvider settingsProvider,
                                                    IValidate validate, 
                                                        IRounding rounding,
                                                            IPluginContextWrapper pluginContextWrapper)
        {
            _settingsProvider = settingsProvider;
            _log = pluginContextWrapper.Log;
            _validate = validate;
            _rounding = rounding;
        }

        public decimal Invoke(IOrder order)
        {
            // A zero default means every branch that skips rounding returns no adjustment.
            RoundingResult roundingResult = RoundingResult.CreateNew(0, 0);

            if(_settingsProvider.CashOnly)
            {
                if (!_validate.IsPaymentType(order.Payments))
                {
                    if (order.Payments.Any(paymentItem => paymentItem.Type.Kind == PaymentTypeKind.Cash))
                    {
                        // For ResultSum 10.48 this gives Rounded 10.50 and Result 0.02.
                        roundingResult = _rounding.GetRounding(order.ResultSum);

                        _log.DebugInfo($"(Cash only) :: Order No. {order.Number} ({order.Id}) ResultSum: {order.ResultSum} / ResultSum after rounding: {roundingResult.Rounded} / Difference : {roundingResult.Result} .");
                    }
                    else
                    {
                        _log.DebugInfo($" (Cash only) :: Order No. {order.Number} ({order.Id}) ResultSum: {order.ResultSum}. Disable rounding. No cash or mixed payment.");
                    }
                }
                else
                {
                    // This branch is reached when IsPaymentType matches any payment, and it logs
                    // the same text as the no-cash case.
                    _log.DebugInfo($" (Cash only) :: Order No. {order.Number} ({order.Id}) ResultSum: {order.ResultSum}. Disable rounding. No cash or mixed payment.");
                }
            }
            else
            {
                // With CashOnly off, no payment kinds are checked and nothing is logged.
                roundingResult = _rounding.GetRounding(order.ResultSum);
            }
            // The difference is returned, not the rounded sum; 10.22 becomes 10.20 and returns
            // -0.02.
            return roundingResult.Result;            
        }
    }
}
