/*
 * Declares a rounding-precision enum whose only member is Wholly.
 */
namespace Resto.Front.Api.RoundingEEPlugin.Enums
{
    internal enum RoundingPrecision
    {
        Wholly
    }
}
