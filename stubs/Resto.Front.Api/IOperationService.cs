// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
using System;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Devices;

namespace Resto.Front.Api
{
    public interface IOperationService
    {
        void AddNotificationMessage(string message, string source);
        void AddErrorMessage(string message, string source);
        IDisposable RegisterCustomRoundingHandler(Func<IOrder, decimal> handler);
        IDisposable RegisterChequeTaskProcessor(IChequeTaskProcessor chequeTaskProcessor);
    }
}
