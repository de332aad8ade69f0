/*
 * Drives the loaded plug-in through a fresh FrontHost in each test and asserts on what reaches the
 * host: the start notification, rounding by payment kind, payment-screen popups, cheque refusal,
 * and the release of every registration on Dispose. Each new host also repoints the static
 * PluginContext.
 */
using System.Linq;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.Devices;
using Xunit;

namespace Resto.Front.Api.RoundingEEPlugin.Tests
{
    /// <summary>
    /// The jobs, through the plug-in as the stand-in host loads it. PluginContext is static, so
    /// every test that fills it runs in this one collection.
    /// </summary>
    [Collection(nameof(PluginContext))]
    public class PluginJobTests
    {
        /// <summary>
        /// 12.47 lies off the 5-cent step and 12.45 lies on it. PaymentItem has only getters, so
        /// the tests can share these arrays.
        /// </summary>
        private static readonly IPaymentItem[] Cash1247 = { new PaymentItem(PaymentTypeKind.Cash, 12.47m) };
        private static readonly IPaymentItem[] Cash1245 = { new PaymentItem(PaymentTypeKind.Cash, 12.45m) };

        [Fact]
        public void Start_PostsStartedNotification()
        {
            var host = new FrontHost();
            host.Load<RoundingEEPlugin>();

            Assert.Contains("NOTIFICATION: Plugin RoundingEEPlugin started successfully", host.Lines);
            Assert.False(host.ShutdownRequested);
        }

        [Fact]
        public void Rounding_RoundsCashOrdersOnly()
        {
            var host = new FrontHost();
            host.Load<RoundingEEPlugin>();

            var cash = new Order(1, 12.47m, Cash1247);
            var bankCard = new Order(2, 12.47m, new[] { new PaymentItem(PaymentTypeKind.BankCard, 12.47m) });

            // 12.47 rounds down to 12.45, so the handler adds -0.02. With the plug-in's own
            // settings the bank-card order stays at 0.
            Assert.Equal(-0.02m, host.GetRounding(cash));
            Assert.Equal(0m, host.GetRounding(bankCard));
        }

        [Fact]
        public void PaymentScreen_PopsUpForInexactCash()
        {
            var host = new FrontHost();
            host.Load<RoundingEEPlugin>();

            host.UpdatePaymentScreen(new Order(1, 12.47m, Cash1247));
            host.UpdatePaymentScreen(new Order(2, 12.47m, new[] { new PaymentItem(PaymentTypeKind.Cash, 7.47m), new PaymentItem(PaymentTypeKind.BankCard, 5.00m) }));
            host.UpdatePaymentScreen(new Order(3, 12.45m, Cash1245));

            var popups = host.Lines.Where(line => line.StartsWith("POPUP: "));
            // Order 1 gives the adjust-cash popup, the mixed order gives the bank-card popup, and
            // 12.45 gives none, so there are exactly two popups in this order.
            Assert.Equal(new[] { "POPUP: " + Resource.Resource.PleaseAdjustTheCashPayment, "POPUP: " + Resource.Resource.PleaseCompleteThisOrderUsingTheBankCard }, popups);
        }

        [Fact]
        public void ChequeCheck_RefusesInexactCash()
        {
            var host = new FrontHost();
            host.Load<RoundingEEPlugin>();

            Assert.False(host.PrintCheque(new ChequeTask(Cash1247), out var reason));
            Assert.Equal(Resource.Resource.PleaseAdjustTheCashPayment, reason);
            Assert.True(host.PrintCheque(new ChequeTask(Cash1245), out _));
        }

        [Fact]
        public void Stop_ReleasesEverySubscription()
        {
            var host = new FrontHost();
            // Disposing right after Load must remove both registrations and end the payment-screen
            // subscription, so the update below pops nothing up.
            host.Load<RoundingEEPlugin>().Dispose();

            host.UpdatePaymentScreen(new Order(1, 12.47m, Cash1247));

            Assert.Empty(host.RoundingHandlers);
            Assert.Empty(host.ChequeTaskProcessors);
            Assert.DoesNotContain(host.Lines, line => line.StartsWith("POPUP: "));
        }
    }
}
