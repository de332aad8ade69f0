using System;
using System.Globalization;
using System.Linq;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Payments;
using Resto.Front.Api.Devices;

namespace Resto.Front.Api.RoundingEEPlugin.Example
{
    /// <summary>
    /// Does the host's part for one order: Example 12.47 Cash:7.47 BankCard:5.00 takes the order's
    /// total, then its payments as Kind:Sum.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With invariant culture, decimal.Parse reads the dot as the decimal separator, so
            // 12.47 parses the same on every machine.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Each argument after the total is split at ':'. An unknown kind makes Enum.Parse
            // throw, and an argument without a colon makes pair[1] throw.
            var payments = args.Skip(1)
                .Select(arg => arg.Split(':'))
                .Select(pair => (IPaymentItem)new PaymentItem((PaymentTypeKind)Enum.Parse(typeof(PaymentTypeKind), pair[0]), decimal.Parse(pair[1])))
                .ToList();
            var order = new Order(1, decimal.Parse(args[0]), payments);

            // The host must exist before Load, because its constructor fills PluginContext.Host,
            // which loading the plug-in already uses.
            var host = new FrontHost();
            var plugin = host.Load<RoundingEEPlugin>();
            // The program exits with 1 when the plug-in asked to stop while loading, and with 0
            // otherwise.
            if (host.ShutdownRequested)
            {
                Console.WriteLine("The plug-in asked for shutdown; stopping.");
                return 1;
            }

            var rounding = host.GetRounding(order);
            Console.WriteLine($"Total: {order.ResultSum}, rounding: {rounding}, to pay: {order.ResultSum + rounding}");
            host.UpdatePaymentScreen(order);
            Console.WriteLine(host.PrintCheque(new ChequeTask(payments), out var reason) ? "Cheque printed." : $"Cheque not printed: {reason}");
            plugin.Dispose();
            return 0;
        }
    }
}
