/*
 * Abstract event-message base whose subclasses carry a settable text Message.
 */
namespace OpenIdPortableArea.Messages {
    public abstract class ClaimsResponseMessage : MvcContrib.PortableAreas.IEventMessage {
        public string Message { get; set; }

        protected ClaimsResponseMessage() {}
    }
}
