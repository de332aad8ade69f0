/*
 * Connects the plugin's handlers to the front. Payment-screen notifications go to the popup check,
 * custom rounding requests go to the rounding handler, and cheque tasks go to the cheque
 * processor. Each registration's IDisposable is pushed onto a stack that is returned to the
 * caller, who is responsible for disposing them.
 */
using Resto.Front.Api.RoundingEEPlugin.Interfaces;
using System;
using System.Collections.Generic;
using Resto.Front.Api.Devices;
using Resto.Front.Api.RoundingEEPlugin.Extensions;

namespace Resto.Front.Api.RoundingEEPlugin.Subscriptions
{
    internal class Subscription : ISubscription
    {
        private readonly INotificationService _notificationService;
        private readonly IRegisterCustomRoundingHandler _registerCustomRoundingHandler;
        private readonly IOperationService _operationService;
        private readonly IPaymentScreenUpdated _paymentScreenUpdated;
        private readonly IChequeTaskProcessor _chequeTaskProcessor;
        /// <summary>
        /// A Stack enumerates newest first, so disposing in enumeration order undoes the
        /// registrations in reverse order. Each GetSubscriptions call pushes three more
        /// registrations onto this same stack.
        /// </summary>
        private readonly Stack<IDisposable> _subscriptions = new Stack<IDisposable>();
        private readonly ILog _log;

        public Subscription(IPluginContextWrapper pluginContextWrapper, IChequeTaskProcessor chequeTaskProcessor, IRegisterCustomRoundingHandler roundingHandler, IPaymentScreenUpdated paymentScreenUpdated)
        {
            _notificationService = pluginContextWrapper.NotificationService;
            _registerCustomRoundingHandler = roundingHandler;
            _operationService = pluginContextWrapper.OperationService;
            _paymentScreenUpdated = paymentScreenUpdated;
            _chequeTaskProcessor = chequeTaskProcessor;
            _log = pluginContextWrapper.Log;
        }

        public IEnumerable<IDisposable> GetSubscriptions()
        {
            _log.DebugInfo("Start");

            // Item1 carries the screen context and Item2 the view manager, so they are swapped to
            // match Invoke's parameter order.
            _subscriptions.Push(_notificationService.PaymentScreenUpdated.Subscribe(x => _paymentScreenUpdated.Invoke(x.Item2,x.Item1)));
            // The handler's Invoke is passed as the rounding callback; its return value is the
            // signed adjustment for the order.
            _subscriptions.Push(_operationService.RegisterCustomRoundingHandler(_registerCustomRoundingHandler.Invoke));
            _subscriptions.Push(_operationService.RegisterChequeTaskProcessor(_chequeTaskProcessor));

            _log.DebugInfo("Finished");
            return _subscriptions;
        }
    }
}
