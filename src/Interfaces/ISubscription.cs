/*
 * Contract for a component that returns its subscriptions as IDisposable handles.
 */
using System;
using System.Collections.Generic;

namespace Resto.Front.Api.RoundingEEPlugin.Interfaces
{
    internal interface ISubscription
    {
        IEnumerable<IDisposable> GetSubscriptions();
    }
}
