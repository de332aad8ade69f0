// Stand-in for the POS front, the host program that loads a plug-in and drives it. What the plug-in
// logs, posts and pops up goes to the console and into Lines. No licensing, persistence or UI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Devices;
using Resto.Front.Api.OperationContexts;
using Resto.Front.Api.UI;

namespace Resto.Front.Api
{
    public class FrontHost : ILog, IOperationService, INotificationService, IPluginIntegrationService, IViewManager
    {
        private readonly Subject<(IPaymentScreenUpdatedContext context, IViewManager vm)> _paymentScreenUpdated = new Subject<(IPaymentScreenUpdatedContext context, IViewManager vm)>();

        public FrontHost()
        {
            PluginContext.Host = this;
        }

        public List<string> Lines { get; } = new List<string>();
        public List<Func<IOrder, decimal>> RoundingHandlers { get; } = new List<Func<IOrder, decimal>>();
        public List<IChequeTaskProcessor> ChequeTaskProcessors { get; } = new List<IChequeTaskProcessor>();
        public bool ShutdownRequested { get; private set; }
        public IObservable<(IPaymentScreenUpdatedContext context, IViewManager vm)> PaymentScreenUpdated => _paymentScreenUpdated;

        public T Load<T>() where T : IFrontPlugin, new() => new T();

        /// <summary>
        /// What the host adds to the order's total.
        /// </summary>
        public decimal GetRounding(IOrder order) => RoundingHandlers.Sum(handler => handler(order));

        public void UpdatePaymentScreen(IPaymentScreenUpdatedContext context) => _paymentScreenUpdated.OnNext((context, this));

        public bool PrintCheque(ChequeTask chequeTask, out string reason)
        {
            var refusal = ChequeTaskProcessors.Select(processor => processor.BeforeDoCheckAction(chequeTask)).FirstOrDefault(result => result.CancelOperation);
            reason = refusal?.Message;
            return refusal == null;
        }

        public void Info(string message) => Write("INFO", message);
        public void Warn(string message) => Write("WARN", message);
        public void Error(string message) => Write("ERROR", message);
        public void AddNotificationMessage(string message, string source) => Write("NOTIFICATION", message);
        public void AddErrorMessage(string message, string source) => Write("ERROR MESSAGE", message);
        public void ShowErrorPopup(string message) => Write("POPUP", message);

        public IDisposable RegisterCustomRoundingHandler(Func<IOrder, decimal> handler) => Register(RoundingHandlers, handler);
        public IDisposable RegisterChequeTaskProcessor(IChequeTaskProcessor chequeTaskProcessor) => Register(ChequeTaskProcessors, chequeTaskProcessor);

        internal void Shutdown()
        {
            ShutdownRequested = true;
            Write("SHUTDOWN", "the plug-in asked to be shut down");
        }

        private static IDisposable Register<T>(List<T> registered, T item)
        {
            registered.Add(item);
            return Disposable.Create(() => registered.Remove(item));
        }

        private void Write(string kind, string text)
        {
            Lines.Add(kind + ": " + text);
            Console.WriteLine(kind + ": " + text);
        }
    }
}
