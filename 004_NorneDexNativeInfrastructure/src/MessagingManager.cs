/*
 * Keeps a list of subscriptions, each holding a token, the subscribed message type and a callback,
 * guarded by one lock. Subscribe returns the token, and Unsubscribe needs that token together with
 * the same message type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The app's message bus. A message reaches, on the sender's thread, every subscriber to its type or to one of its
    /// base types.
    /// </summary>
    internal class MessagingManager : IMessagingManager
    {
        private readonly object _gate = new object();
        private readonly List<(Guid Token, Type MessageType, Action<object> Callback)> _subscriptions = new List<(Guid, Type, Action<object>)>();

        public Guid Subscribe<TMessage>(object subscriber, Action<TMessage> callback)
        {
            if (subscriber == null)
            {
                throw new ArgumentNullException(nameof(subscriber));
            }

            if (callback == null)
            {
                throw new ArgumentNullException(nameof(callback));
            }

            // The subscriber object is checked but not stored; only the token identifies the
            // subscription.
            var token = Guid.NewGuid();
            lock (_gate)
            {
                _subscriptions.Add((token, typeof(TMessage), message => callback((TMessage)message)));
            }

            return token;
        }

        public void Unsubscribe<TMessage>(Guid subscriptionToken)
        {
            lock (_gate)
            {
                // Removes nothing if TMessage differs from the type used when subscribing.
                _subscriptions.RemoveAll(x => x.Token == subscriptionToken && x.MessageType == typeof(TMessage));
            }
        }

        public void UnsubscribeAll()
        {
            lock (_gate)
            {
                _subscriptions.Clear();
            }
        }

        public void Send<TMessage>(TMessage message)
        {
            List<Action<object>> callbacks;
            lock (_gate)
            {
                // Matching callbacks are copied under the lock and run after it is released, so a
                // callback may subscribe or unsubscribe without changing the list being read. A
                // callback unsubscribed mid-send still gets this message. A null message matches
                // no type and reaches nobody.
                callbacks = _subscriptions.Where(x => x.MessageType.IsInstanceOfType(message)).Select(x => x.Callback).ToList();
            }

            foreach (var callback in callbacks)
            {
                // An exception from a callback reaches the sender and skips the remaining
                // callbacks.
                callback(message);
            }
        }
    }
}
