// Stand-in for the POS front's plug-in API: a payment as the stand-in host builds it. It is its own
// payment type, since only the type's kind is read.
namespace Resto.Front.Api.Data.Payments
{
    public class PaymentItem : IPaymentItem, IPaymentType
    {
        public PaymentItem(PaymentTypeKind kind, decimal sum)
        {
            Kind = kind;
            Sum = sum;
        }

        public decimal Sum { get; }
        public PaymentTypeKind Kind { get; }
        public IPaymentType Type => this;
    }
}
