/*
 * Tests the rules on the plug-in's own classes without loading it: 5-cent rounding, the rounding
 * handler with CashOnly off, and IsValidConfig when reading a setting throws. Private
 * ISettingsProvider fakes supply the settings.
 */
using System;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.RoundingEEPlugin.Helper;
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using Xunit;

namespace Resto.Front.Api.RoundingEEPlugin.Tests
{
    /// <summary>
    /// The rules the jobs rest on, through the plug-in's own classes. PluginContextWrapper reads
    /// the static PluginContext, hence the collection.
    /// </summary>
    [Collection(nameof(PluginContext))]
    public class RuleTests
    {
        /// <summary>
        /// The cases are 12.42 to 12.40 (-0.02), 12.43 to 12.45 (+0.02), 12.47 to 12.45 (-0.02) and
        /// 12.48 to 12.50 (+0.02). They are doubles because attribute arguments cannot be decimal.
        /// </summary>
        [Theory]
        [InlineData(12.42, 12.40)]
        [InlineData(12.43, 12.45)]
        [InlineData(12.47, 12.45)]
        [InlineData(12.48, 12.50)]
        public void GetRounding_GoesToTheNearestFiveCentStep(double original, double rounded)
        {
            var result = new Rounding().GetRounding((decimal)original);

            Assert.Equal((decimal)rounded, result.Rounded);
            // Result is the signed difference: the rounded sum minus the original.
            Assert.Equal((decimal)rounded - (decimal)original, result.Result);
        }

        [Fact]
        public void RoundingHandler_WithCashOnlyOff_RoundsBankCardOrders()
        {
            var settings = new CashOnlyOff();
            var wrapper = new PluginContextWrapper();
            var handler = new RegisterCustomRoundingHandler(settings, new Validate(wrapper, settings), new Rounding(), wrapper);

            var bankCard = new Order(1, 12.47m, new[] { new PaymentItem(PaymentTypeKind.BankCard, 12.47m) });

            Assert.Equal(-0.02m, handler.Invoke(bankCard));
        }

        [Fact]
        public void IsValidConfig_WhenTheSettingThrows_ReturnsFalseWithTheError()
        {
            // The host is built only so that its constructor sets PluginContext.Host before the
            // wrapper is made.
            new FrontHost();
            var validate = new Validate(new PluginContextWrapper(), new UnreadableSettings());

            Assert.False(validate.IsValidConfig(out var error));
            // The exception's message comes back through error instead of propagating.
            Assert.Contains("CashOnly is unreadable", error);
        }

        private class CashOnlyOff : ISettingsProvider
        {
            public bool CashOnly => false;
        }

        private class UnreadableSettings : ISettingsProvider
        {
            public bool CashOnly => throw new InvalidOperationException("CashOnly is unreadable");
        }
    }
}
