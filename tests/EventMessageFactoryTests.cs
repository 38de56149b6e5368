/*
 * Tests that EventMessageFactory builds a message from the given arguments, making a new instance
 * on each call and throwing MissingMethodException when no constructor fits; TextMessage copies
 * its one string argument into Message.
 */
using System;
using OpenIdPortableArea.Messages;
using Xunit;

namespace OpenIdPortableArea.Tests
{
	/// <summary>
	/// A message built from a constructor argument.
	/// </summary>
	public class TextMessage : ClaimsResponseMessage
	{
		public TextMessage(string text)
		{
			this.Message = text;
		}
	}

	public class EventMessageFactoryTests
	{
		[Fact]
		public void GetMessage_BuildsANewInstanceFromArgsOnEachRequest()
		{
			EventMessageFactory factory = new EventMessageFactory();

			TextMessage first = factory.GetMessage<TextMessage>("first");
			TextMessage second = factory.GetMessage<TextMessage>("second");

			Assert.Equal("first", first.Message);
			Assert.Equal("second", second.Message);
			Assert.NotSame(first, second);
		}

		[Fact]
		public void GetMessage_ThrowsWhenNoConstructorMatchesArgs()
		{
			// Two int arguments fit no constructor, since TextMessage's only constructor takes one
			// string.
			Assert.Throws<MissingMethodException>(() => new EventMessageFactory().GetMessage<TextMessage>(1, 2));
		}
	}
}
