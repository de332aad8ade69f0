/*
 * Contract for a payment-screen handler, given the view manager and the screen's context.
 */
using Resto.Front.Api.OperationContexts;
using Resto.Front.Api.UI;

namespace Resto.Front.Api.RoundingEEPlugin.Interfaces
{
    internal interface IPaymentScreenUpdated
    {
        void Invoke(IViewManager vm, IPaymentScreenUpdatedContext context);
    }
}
