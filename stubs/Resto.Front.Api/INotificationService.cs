// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
using System;
using Resto.Front.Api.OperationContexts;
using Resto.Front.Api.UI;

namespace Resto.Front.Api
{
    public interface INotificationService
    {
        IObservable<(IPaymentScreenUpdatedContext context, IViewManager vm)> PaymentScreenUpdated { get; }
    }
}
