// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
using System.Collections.Generic;
using Resto.Front.Api.Data.Payments;

namespace Resto.Front.Api.OperationContexts
{
    public interface IPaymentScreenUpdatedContext
    {
        IReadOnlyList<IPaymentItem> Payments { get; }
    }
}
