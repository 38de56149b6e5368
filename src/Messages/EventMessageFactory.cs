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
			
			IEventMessage message;
			// The first request for a type builds it from args; later requests return that same
			// instance and ignore args.
			if(!this._messages.ContainsKey(messageType))
			{
				// Throws if no constructor of T matches args.
				message = (IEventMessage)Activator.CreateInstance(typeof(T), args);
				this._messages.Add(messageType, message);
				return (T)message;
			}
			else
			{
				this._messages.TryGetValue(messageType, out message);
			}
			return (T)message;
        }       
    }
	
}
