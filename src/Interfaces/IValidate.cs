/*
 * Checks a sum's fraction, the license, the payment kinds and the configuration, which reports its
 * error.
 */
using System.Collections.Generic;
using Resto.Front.Api.Data.Payments;

namespace Resto.Front.Api.RoundingEEPlugin.Interfaces
{
    internal interface IValidate
    {
        bool HasInexactFraction(decimal sum);
        bool IsLicenseValid();
        bool IsPaymentType(IReadOnlyList<IPaymentItem> payments);
        bool IsValidConfig(out string error);
    }
}
