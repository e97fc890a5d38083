/*
 * Defines the message shapes as public fields: optional scalars each have a bool Specified
 * companion, nested messages are plain references, and repeated values are get-only lists created
 * with the object. The classes carry no wire layout here, so ChatSerializer alone decides how they
 * map to bytes. The tests fix this behaviour: flags decide what is written, reading sets them, and
 * reading into an existing instance merges into it.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Belbenix.Communication
{
    // The messages that ChatSerializer writes and reads. Each optional field has a Specified flag
    // beside it; fields a type does not know are kept by the Extensible base class.

    public enum PresenceStatus
    {
        /// <summary>
        /// The tests show that a status read from the wire outside the three known ones, zero
        /// included, becomes AVAILABLE with statusSpecified set.
        /// </summary>
        AVAILABLE,
        AWAY,
        OFFLINE
    }

    /// <summary>
    /// Fields read from bytes that this type does not know stay in the Extensible base and are
    /// written back, so in the tested case the output equals the input byte for byte.
    /// </summary>
    public class ChatClientInfo : Extensible
    {
        public string deviceId;
        /// <summary>
        /// The flag, not the value, decides whether deviceId is written: a non-null deviceId with
        /// this flag false produces no bytes.
        /// </summary>
        public bool deviceIdSpecified;
        public int platformId;
        public bool platformIdSpecified;
        public int languageId;
        public bool languageIdSpecified;
        public int applicationVersion;
        public bool applicationVersionSpecified;
        public string deviceToken;
        public bool deviceTokenSpecified;
    }

    public class ChatHistory : Extensible
    {
        /// <summary>
        /// The list cannot be replaced, so callers add to it; entries keep their order through a
        /// round trip.
        /// </summary>
        public List<ChatMessage> msgs { get; } = new List<ChatMessage>();
        public string roomId;
        public bool roomIdSpecified;
        public List<Participant> participants { get; } = new List<Participant>();
    }

    public class ChatLoginRequest : Extensible
    {
        public string userId;
        public bool userIdSpecified;
        public string pass;
        public bool passSpecified;
        public string roomId;
        public bool roomIdSpecified;
        /// <summary>
        /// Assigning a subclass of ChatClientInfo here makes serializing the request throw
        /// InvalidOperationException, so only the exact type can be used.
        /// </summary>
        public ChatClientInfo clientInfo;
        public string chatNodeAddress;
        public bool chatNodeAddressSpecified;
        public string alias;
        public bool aliasSpecified;
    }

    public class ChatLoginResponse : Extensible
    {
        public ChatHistory history;
        public ChatSettings settings;
        /// <summary>
        /// Negative values survive a round trip; the tests use -5.
        /// </summary>
        public long serverTime;
        public bool serverTimeSpecified;
    }

    public class ChatMessage : Extensible
    {
        public string msg;
        public bool msgSpecified;
        public string senderId;
        public bool senderIdSpecified;
        /// <summary>
        /// Values past 32 bits round trip; the tests use 1700000000123.
        /// </summary>
        public ulong time;
        public bool timeSpecified;
        public int type;
        public bool typeSpecified;
        /// <summary>
        /// Order, duplicates and empty strings are all kept through a round trip.
        /// </summary>
        public List<string> parameters { get; } = new List<string>();
    }

    public class ChatSettings : Extensible
    {
        public int maxProtoSizeKBs;
        public bool maxProtoSizeKBsSpecified;
        public int maxMsgLengthChars;
        public bool maxMsgLengthCharsSpecified;
        public int maxParams;
        public bool maxParamsSpecified;
        /// <summary>
        /// Values outside int range, such as 5000000000, round trip.
        /// </summary>
        public long reconnectIntervalMillis;
        public bool reconnectIntervalMillisSpecified;
    }

    public class NewMessageBroadcast : Extensible
    {
        public ChatMessage msg;
        public string roomId;
        public bool roomIdSpecified;
    }

    public class Participant : Extensible
    {
        public string userId;
        public bool userIdSpecified;
        /// <summary>
        /// Writing a value outside the three members throws ProtoException, while reading one
        /// yields AVAILABLE.
        /// </summary>
        public PresenceStatus status;
        public bool statusSpecified;
        public string alias;
        public bool aliasSpecified;
    }

    public class SendMessageRequest : Extensible
    {
        public ChatMessage msg;
        public string roomId;
        public bool roomIdSpecified;
        public int originGwId;
        public bool originGwIdSpecified;
    }

    public class UserPresenceBroadcast : Extensible
    {
        /// <summary>
        /// When bytes are read into an existing broadcast, they merge into this Participant: fields
        /// absent from the input, such as userId, keep their old values.
        /// </summary>
        public Participant user;
        public string roomId;
        public bool roomIdSpecified;
    }
}
