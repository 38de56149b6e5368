using System;
using OpenIdPortableArea.Messages;
using MvcContrib.PortableAreas;
using MvcContrib;

namespace OpenIdPortableArea.Areas.OpenId.Services
{
    /// <summary>
    /// Creates event messages and sends them over the portable areas application bus.
    /// </summary>
    public class EventMessageBusService : IEventMessageBusService
    {
        #region Constructor

        /// <summary>
        /// Uses the shared application bus and a new factory, so each service instance has its own
        /// message cache.
        /// </summary>
        public EventMessageBusService()
        {
            this._bus = Bus.Instance;
            this._eventMessageFactory = new EventMessageFactory();
        }

        /// <summary>
        /// Lets callers supply their own bus and factory in place of the shared defaults.
        /// </summary>
        public EventMessageBusService(IApplicationBus bus, IEventMessageFactory eventMessageFactory)
        {
            this._bus = bus;
            this._eventMessageFactory = eventMessageFactory;
        }

        #endregion

        #region IEventMessageBusService interface implementations
        
        /// <summary>
        /// Creates and sends a message with the specified attributes.
        /// </summary>
        /// <typeparam name="T">Type of message to create and send.</typeparam>
        /// <param name="beforeSend">Callback to send message arguments declaration method.</param>
        /// <param name="args">Optional constructor arguments for the message factory.</param>
        /// <returns>Instance of fully initialized message sent.</returns>
        public T Send<T>(Action<T> beforeSend, params object[] args) where T : IEventMessage
        {
            // The factory builds a new instance from args on every send.
            T message = this._eventMessageFactory.GetMessage<T>(args);
            
            // Runs before sending so handlers receive the filled-in values; a null callback throws
            // before anything reaches the bus.
            beforeSend(message);
            
            this._bus.Send(message);
            
            // Returns the object that was sent.
            return message;
        }

        /// <summary>
        /// Creates and sends a message with the specified attributes and optional constructor arguments.
        /// </summary>
        /// <typeparam name="T">Type of message to create and send.</typeparam>
        /// <param name="args">Optional constructor arguments for the message factory.</param>
        /// <returns>Instance of fully initialized message sent.</returns>
        public T Send<T>(params object[] args) where T : IEventMessage
        {
            // Sends the message as the factory returns it, with no chance to fill it in first.
            T message = this._eventMessageFactory.GetMessage<T>(args);
            
            this._bus.Send(message);
            
            return message;
        }
        
        #endregion

        #region "Variables"

        /// <summary>
        /// Portable Areas event bus implementation reference.
        /// </summary>
        private IApplicationBus _bus;
        
        /// <summary>
        /// Event message factory service implementation reference.
        /// </summary>
        private IEventMessageFactory _eventMessageFactory;
        
        #endregion
    }
}
