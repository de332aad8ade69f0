/*
 * Handles payment-screen updates by testing each cash payment's sum and showing an error popup
 * when it is not a multiple of 0.05. The popup asks to finish with a bank card if any bank card
 * payment exists, and otherwise to adjust the cash amount.
 */
using System.Linq;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.OperationContexts;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Resto.Front.Api.RoundingEEPlugin.Resource;
using Resto.Front.Api.UI;

namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    class PaymentScreenUpdated : IPaymentScreenUpdated
    {
        private readonly IValidate _validate;

        public PaymentScreenUpdated(IValidate validate)
        {
            _validate = validate;
        }

        public void Invoke(IViewManager vm, IPaymentScreenUpdatedContext context)
        {
            foreach (var paymentItem in context.Payments.Where(paymentItem => paymentItem.Type.Kind == PaymentTypeKind.Cash))
            {
                // For 12.33 the check is true and a popup appears; 12.35 passes. Each offending
                // cash payment shows its own popup.
                if (_validate.HasInexactFraction(paymentItem.Sum))
                {
                    var text =  context.Payments.Where(x => x.Type.Kind == PaymentTypeKind.BankCard).Count() > 0 
                        ? Resource.Resource.PleaseCompleteThisOrderUsingTheBankCard
                        : Resource.Resource.PleaseAdjustTheCashPayment;
                    vm.ShowErrorPopup(text);  
                }
            }
        }
    }
}
