/*
 * Contract for building an event message from constructor args, sending it, and returning it.
 */
using System;
using MvcContrib.PortableAreas;

namespace OpenIdPortableArea.Areas.OpenId.Services
{
    public interface IEventMessageBusService
    {
        T Send<T>(Action<T> beforeSend, params object[] args) where T : IEventMessage;
        T Send<T>(params object[] args) where T : IEventMessage;
    }
}
