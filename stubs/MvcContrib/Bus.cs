// Stand-in for MvcContrib's portable-area application bus, which no registry here serves: only
// the members the library calls, plus Bus.AddHandler so that sent messages can be received.
using System;
using System.Collections.Generic;
using MvcContrib.PortableAreas;

namespace MvcContrib.PortableAreas
{
	/// <summary>
	/// Marks a class as a message that can be sent on the application bus.
	/// </summary>
	public interface IEventMessage
	{
	}

	/// <summary>
	/// Delivers event messages to the handlers added to it.
	/// </summary>
	public interface IApplicationBus
	{
		void Send(IEventMessage message);
	}
}

namespace MvcContrib
{
	/// <summary>
	/// Holds the application bus that the whole program shares.
	/// </summary>
	public static class Bus
	{
		#region "Variables"

		/// <summary>
		/// Handlers of the shared bus, in the order they were added.
		/// </summary>
		private static List<Action<IEventMessage>> _handlers = new List<Action<IEventMessage>>();

		#endregion

		/// <summary>
		/// The shared application bus.
		/// </summary>
		public static IApplicationBus Instance { get; } = new SharedBus();

		/// <summary>
		/// Adds a handler that receives every message later sent on the shared bus.
		/// </summary>
		/// <param name="handler">Callback run with each message sent.</param>
		public static void AddHandler(Action<IEventMessage> handler)
		{
			_handlers.Add(handler);
		}

		/// <summary>
		/// Hands each message to every handler of the shared bus, in the order they were added.
		/// </summary>
		private class SharedBus : IApplicationBus
		{
			public void Send(IEventMessage message)
			{
				foreach (Action<IEventMessage> handler in _handlers)
				{
					handler(message);
				}
			}
		}
	}
}
