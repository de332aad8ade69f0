/*
 * Contract for the custom rounding handler, which returns the amount added to an order.
 */
using Resto.Front.Api.Data.Orders;

namespace Resto.Front.Api.RoundingEEPlugin.Interfaces
{
    internal interface IRegisterCustomRoundingHandler
    {
        decimal Invoke(IOrder order);
    }
}
