using System;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Very simple messaging service in which subscribers can listen/register to 
    /// messages. The publishers will then call Send with an object, that will be
    /// delivered to those listening.
    /// </summary>
    public interface IMessagingManager
    {
        /// <summary>
        /// Subscribes an object to a message type. The action will run when the message
        /// type is sent.
        /// </summary>
        /// <typeparam name="TMessage">Message to subscribe to/listen for.</typeparam>
        /// <param name="subscriber">Who subscribes to the message.</param>
        /// <param name="callback">How to notify when the message is sent.</param>
        /// <returns>Subscription Id on Main Thread</returns>
        Guid Subscribe<TMessage>(object subscriber, Action<TMessage> callback);

        /// <summary>
        /// Unsubscribes from a message.
        /// </summary>
        /// <typeparam name="TMessage">Type of message to unsubscribe from.</typeparam>
        /// <param name="subscriptionToken">Subscription token to unsubscribe from.</param>
        void Unsubscribe<TMessage>(Guid subscriptionToken);

        /// <summary>
        /// Unsubscribe all subscriptions of current object
        /// </summary>
        void UnsubscribeAll();

        /// <summary>
        /// Sends a message to all subscribers.
        /// </summary>
        /// <param name="message">Message to send to all subscribers waiting for this message.</param>
        void Send<TMessage>(TMessage message);
    }
}
