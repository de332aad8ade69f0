using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Payments;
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
        [Fact]
        public void Rounding_CashOrder_IsRoundedToFiveCents()
        {
            var host = new FrontHost();
            host.Load<RoundingEEPlugin>();

            var cash = new Order(1, 12.47m, new[] { new PaymentItem(PaymentTypeKind.Cash, 12.47m) });

            Assert.Equal(-0.02m, host.GetRounding(cash));
        }
    }
}
