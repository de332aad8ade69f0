// Stand-in for the POS front's plug-in API: a cheque as the stand-in host builds it before printing.
using System.Collections.Generic;
using Resto.Front.Api.Data.Payments;

namespace Resto.Front.Api.Devices
{
    public class ChequeTask
    {
        public ChequeTask(IReadOnlyList<IPaymentItem> payments)
        {
            Payments = payments;
        }

        public IReadOnlyList<IPaymentItem> Payments { get; }
    }
}
