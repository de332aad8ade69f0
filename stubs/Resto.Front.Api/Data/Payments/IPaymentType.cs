// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api.Data.Payments
{
    public interface IPaymentType
    {
        PaymentTypeKind Kind { get; }
    }
}
