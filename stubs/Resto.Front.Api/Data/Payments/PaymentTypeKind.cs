// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api.Data.Payments
{
    /// <summary>
    /// Neither kind is the default value: Validate.IsPaymentType takes the default as a non-cash kind.
    /// </summary>
    public enum PaymentTypeKind
    {
        Cash = 1,
        BankCard = 2
    }
}
