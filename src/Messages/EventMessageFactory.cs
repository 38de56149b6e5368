using System;
using System.Collections.Generic;
using MvcContrib;
using MvcContrib.PortableAreas;

namespace OpenIdPortableArea.Messages
{
	public class EventMessageFactory : IEventMessageFactory
	{
		/// <summary>
		/// In memory cache of event messages created.
		/// </summary>
		private Dictionary<Type, IEventMessage> _messages = new Dictionary<Type, IEventMessage>();

		/// <summary>
		/// Finds and then constructs an instance of the requested message type. All constructors are supported;
		/// leveraging <see cref="System.Activator.CreateInstance(Type, Object[])"/>.
		/// </summary>
		/// <typeparam name="T">Type of event message to create.</typeparam>
		/// <param name="args">Optional constructor arguments of the message.</param>
		/// <returns>An instance of the requested registered event message type.</returns>
		public T GetMessage<T>(params object[] args) where T : IEventMessage
		{
            // Instances are cached by the exact requested type.
            Type messageType = typeof(T);
			
			// Every request builds a new instance from args, so no message returned earlier changes;
			// the cache keeps the latest one built of each type.
			// Throws if no constructor of T matches args.
			IEventMessage message = (IEventMessage)Activator.CreateInstance(typeof(T), args);
			this._messages[messageType] = message;
			return (T)message;
        }       
    }
	
}
