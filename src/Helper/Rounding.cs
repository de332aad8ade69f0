/*
 * Rounds an order sum to the nearest 0.05 using the last cent digit, and returns both the rounded
 * value and the difference as a RoundingResult.
 */
using System;
using Resto.Front.Api.RoundingEEPlugin.Enums;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Resto.Front.Api.RoundingEEPlugin.Model;

namespace Resto.Front.Api.RoundingEEPlugin.Helper
{
    internal class Rounding : IRounding
    {
        private static readonly decimal TO_CENTS = 100M;

        /// <summary>
        /// Only Wholly is handled; any other value makes GetRounding throw
        /// InvalidOperationException.
        /// </summary>
        private readonly RoundingPrecision _roundingPrecision;

        public RoundingResult GetRounding(decimal orderResultSum)
        {
            RoundingResult result;

            if(_roundingPrecision == RoundingPrecision.Wholly)
            {
                result = RoundToWhole(orderResultSum);
            }
            else
            {
                throw new System.InvalidOperationException("Unknown rounding precision type.");
            }

            return result;
        }

        private RoundingResult RoundToWhole(decimal orderResultSum)
        {
            // The cast truncates anything below a cent, so 12.349 becomes 1234.
            int cents = (int)(orderResultSum * TO_CENTS);

            int lastDigit = cents % 10;
            int rounding = 0;

            // Digits 0–2 round down to 0, 3–7 go to 5, and 8–9 go up to the next ten: 1232 becomes
            // 1230, 1233 becomes 1235, and 1238 becomes 1240.
            if (lastDigit >= 0 && lastDigit <= 2)
                rounding = -lastDigit;
            else if (lastDigit >= 3 && lastDigit <= 7)
                rounding = (5 - lastDigit);
            else
                rounding = (10 - lastDigit);

            // Dividing by the decimal 100 turns cents back into currency, so 1235 gives 12.35.
            return RoundingResult.CreateNew((cents + rounding) / TO_CENTS, orderResultSum);
        }
    }
}
