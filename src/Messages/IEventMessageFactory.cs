/*
 * Contract for constructing event messages of a requested type from constructor arguments.
 */
using MvcContrib;
using MvcContrib.PortableAreas;

namespace OpenIdPortableArea.Messages
{
	public interface IEventMessageFactory
	{
		T GetMessage<T>(params object[] args ) where T : IEventMessage;
    }
}
