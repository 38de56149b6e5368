using System;
using System.Collections.Generic;
using MvcContrib;
using MvcContrib.PortableAreas;
using OpenIdPortableArea.Areas.OpenId.Services;
using OpenIdPortableArea.Messages;
using Xunit;

namespace OpenIdPortableArea.Tests
{
	/// <summary>
	/// A message filled in by the caller before it is sent.
	/// </summary>
	public class FilledMessage : ClaimsResponseMessage
	{
	}

	/// <summary>
	/// Sends through the default constructor, so on the shared Bus.Instance. The tests of this class run
	/// one at a time and each one's handler keeps only what is sent while it runs, with its text on arrival.
	/// </summary>
	public class EventMessageBusServiceTests
	{
		private List<IEventMessage> _received = new List<IEventMessage>();

		private List<string> _texts = new List<string>();

		public EventMessageBusServiceTests()
		{
			Bus.AddHandler(message =>
			{
				this._received.Add(message);
				this._texts.Add(((ClaimsResponseMessage)message).Message);
			});
		}

		[Fact]
		public void Send_DeliversTheMessageFilledInByBeforeSendAndReturnsIt()
		{
			FilledMessage sent = new EventMessageBusService().Send<FilledMessage>(m => m.Message = "signed in");

			Assert.Equal("signed in", Assert.Single(this._texts));
			Assert.Same(sent, Assert.Single(this._received));
		}

		[Fact]
		public void Send_WithNullBeforeSendThrowsBeforeAnythingReachesTheBus()
		{
			Assert.Throws<NullReferenceException>(() => new EventMessageBusService().Send<FilledMessage>((Action<FilledMessage>)null));
			Assert.Empty(this._received);
		}

		[Fact]
		public void Send_DeliversTheMessageBuiltFromArgsAndReturnsIt()
		{
			EventMessageBusService service = new EventMessageBusService();
			TextMessage sent = service.Send<TextMessage>("from args");
			TextMessage again = service.Send<TextMessage>("again");

			Assert.Equal(new IEventMessage[] { sent, again }, this._received);
			Assert.Equal(new[] { "from args", "again" }, this._texts);
		}
	}
}
