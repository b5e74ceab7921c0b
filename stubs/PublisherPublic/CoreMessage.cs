// Replacement of the maker's PublisherPublic library: one message line between PubCore and its client.
using System;

namespace pellenix.publisher.system
{
    public enum CoreMessageType { ASK, REPLY, PROCESS, MESSAGE, EOJ, PROGRESS }

    public enum CoreMessageVerbs { YES, NO, ON }

    /// <summary>
    /// A message is one line: "TYPE VERB parameters", or "TYPE:queryId VERB parameters" for a query and its reply.
    /// </summary>
    public class CoreMessage
    {
        public CoreMessage(CoreMessageType messageType, int queryId, CoreMessageVerbs verb, string parameters)
        {
            MessageType = messageType;
            QueryId = queryId;
            Verb = verb;
            Parameters = parameters ?? string.Empty;
        }

        public CoreMessageType MessageType { get; private set; }
        public int QueryId { get; private set; }
        public CoreMessageVerbs Verb { get; private set; }
        public string Parameters { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}{1} {2} {3}", MessageType, QueryId != 0 ? ":" + QueryId : string.Empty, Verb, Parameters).TrimEnd();
        }

        /// <summary>
        /// Reads a message line; null where the line is no message.
        /// </summary>
        public static CoreMessage Parse(string line)
        {
            string[] parts = (line ?? string.Empty).Trim().Split(new[] { ' ' }, 3);
            string[] head = parts[0].Split(':');
            CoreMessageType type;
            CoreMessageVerbs verb;
            int queryId = 0;
            if (parts.Length < 2 || !Enum.TryParse(head[0], false, out type) || !Enum.TryParse(parts[1], false, out verb) ||
                (head.Length > 1 && !int.TryParse(head[1], out queryId)))
            {
                return null;
            }
            return new CoreMessage(type, queryId, verb, parts.Length > 2 ? parts[2] : string.Empty);
        }
    }
}
