// Stand-in for the POS front's plug-in API: an order as the stand-in host builds it. It is also the
// context of the payment screen, which shows the payments of one order.
using System;
using System.Collections.Generic;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.OperationContexts;

namespace Resto.Front.Api.Data.Orders
{
    public class Order : IOrder, IPaymentScreenUpdatedContext
    {
        public Order(int number, decimal resultSum, IReadOnlyList<IPaymentItem> payments)
        {
            Number = number;
            ResultSum = resultSum;
            Payments = payments;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public int Number { get; }
        public decimal ResultSum { get; }
        public IReadOnlyList<IPaymentItem> Payments { get; }
    }
}
