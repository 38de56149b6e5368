using System;
using MvcContrib;
using OpenIdPortableArea.Areas.OpenId.Services;
using OpenIdPortableArea.Messages;

namespace Example
{
	/// <summary>
	/// A claims response raised for one command-line argument.
	/// </summary>
	public class ArgumentMessage : ClaimsResponseMessage
	{
	}

	/// <summary>
	/// Sends each command-line argument on the shared bus and prints the text of each message received.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			Bus.AddHandler(message => Console.WriteLine(((ClaimsResponseMessage)message).Message));

			IEventMessageBusService service = new EventMessageBusService();
			foreach (string argument in args)
			{
				service.Send<ArgumentMessage>(m => m.Message = argument);
			}
		}
	}
}
