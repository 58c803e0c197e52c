/*
 * Carries one calculation message with an id, text, action and type. The public constructor sets
 * these once, while subclasses may use the protected constructor and setters.
 */
namespace AirCon.Data
{
    public class CalculationMessage
    {
        public string Id { get; protected set; }
        public string Message { get; protected set; }
        public string Action { get; protected set; }
        public CalculationMessageType MessageType { get; protected set; }
        protected CalculationMessage() { }
        public CalculationMessage(string id, string message, string action, CalculationMessageType messageType)
        {
            Id = id;
            Message = message;
            Action = action;
            MessageType = messageType;
        }
    }
}
