/*
 * An immutable pair of the rounded sum and the signed adjustment; CreateNew derives the adjustment
 * as rounded minus original, so 10.50 and 10.48 give Result 0.02.
 */
namespace Resto.Front.Api.RoundingEEPlugin.Model
{
    internal struct RoundingResult
    {
        internal decimal Result { get; private set; }
        internal decimal Rounded { get; private set; }

        // keep it private to avoid incorrect construction
        private RoundingResult(decimal result, decimal rounded)
        {
            Result = result;
            Rounded = rounded;
        }

        internal static RoundingResult CreateNew(decimal rounded, decimal orderResultSum)
        {
            return new RoundingResult(rounded - orderResultSum, rounded);
        }
    }
}
