/*
 * Contract that rounds an order's result sum into a RoundingResult.
 */
using Resto.Front.Api.RoundingEEPlugin.Model;

namespace Resto.Front.Api.RoundingEEPlugin.Interfaces
{
    internal interface IRounding
    {
        RoundingResult GetRounding(decimal orderResultSum);
    }
}
