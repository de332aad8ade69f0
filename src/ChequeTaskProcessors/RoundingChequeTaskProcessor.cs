/*
 * Vetoes a cheque before it prints when any cash payment fails IValidate.HasInexactFraction. The
 * message for the cashier depends on whether a bank-card payment is also present, and the refusal
 * is logged.
 */
using System.Linq;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.Devices;
using Resto.Front.Api.RoundingEEPlugin.Extensions;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;

namespace Resto.Front.Api.RoundingEEPlugin.ChequeTaskProcessors
{
    internal class RoundingChequeTaskProcessor : IChequeTaskProcessor
    {
        private readonly IValidate _validate;
        private readonly ILog _log;

        public RoundingChequeTaskProcessor(IValidate validate, IPluginContextWrapper pluginContextWrapper)
        {
            _validate = validate;
            // Only the log is kept from the wrapper; the other services are not needed here.
            _log = pluginContextWrapper.Log;
        }

        /// <summary>
        /// Cancels printing while a cash payment is not a whole 5-cent step, which
        /// PaymentScreenUpdated only warns about, with the same message for the cashier.
        /// </summary>
        public BeforeDoCheckActionResult BeforeDoCheckAction(ChequeTask chequeTask)
        {
            // A cheque with no cash, or only cash on a whole step, prints. For example, cash 12.45
            // passes and cash 12.47 is refused, as the tests show.
            if (!chequeTask.Payments.Any(paymentItem => paymentItem.Type.Kind == PaymentTypeKind.Cash && _validate.HasInexactFraction(paymentItem.Sum)))
            {
                return new BeforeDoCheckActionResult { CancelOperation = false };
            }

            // If a bank-card payment is also in the cheque, the cashier is told to finish with the
            // card rather than change the cash.
            var text = chequeTask.Payments.Any(paymentItem => paymentItem.Type.Kind == PaymentTypeKind.BankCard)
                ? Resource.Resource.PleaseCompleteThisOrderUsingTheBankCard
                : Resource.Resource.PleaseAdjustTheCashPayment;
            _log.DebugWarn($"Cheque cancelled: {text}");
            return new BeforeDoCheckActionResult { CancelOperation = true, Message = text };
        }
    }
}
