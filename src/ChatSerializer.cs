/*
 * Encodes and decodes the chat message types of Belbenix.Communication in the protocol buffers
 * wire format by subclassing protobuf-net's TypeModel. GetKeyImpl turns a runtime type into its
 * index in knownTypes, and Serialize or Deserialize switches on that index to reach the matching
 * static Write or Read overload. Each Write emits scalar and string fields only when their
 * Specified flag is set and the value is non-null, writes nested messages and lists whenever they
 * are non-null, and finally appends any stored extension data. Each Read loops over field headers
 * until the message ends, sets values together with their Specified flags, keeps unrecognised
 * fields as extension data and returns a non-null instance. The order of knownTypes and the case
 * numbers in both switches must stay aligned.
 */
using Belbenix.Communication;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed class ChatSerializer : TypeModel
{
    #region Belbenix.Communication.ChatClientInfo

    /// <summary>
    /// Emits the ChatClientInfo fields in ascending field-number order, 1 to 5. The message must be
    /// non-null, because GetType() is called on it before anything else. Only fields whose
    /// Specified flag is true are written, so an int field holding 0 with its flag false leaves no
    /// bytes at all, while the same 0 with the flag true is written explicitly.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatClientInfo message, ProtoWriter writer)
    {
        // Rejects subclasses of ChatClientInfo, since this writer knows only the base fields and
        // would silently drop anything a derived type adds.
        if (message.GetType() != typeof(Belbenix.Communication.ChatClientInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatClientInfo), message.GetType());
        // The flag and the null check must both pass. A deviceId of "" with its flag set is still
        // written as tag byte 0x0A (field 1 shifted left by three, OR wire type 2) followed by a
        // zero length, so an empty string survives a round trip as present.
        if (message.deviceIdSpecified)
        {
            string value = message.deviceId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.platformIdSpecified)
        {
            // The tag for field 2 as a varint is (2 << 3) | 0 = 0x10. WriteInt32 encodes negative
            // numbers as ten-byte varints, so a negative platformId costs ten bytes plus the tag.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.platformId, writer);
        }
        if (message.languageIdSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.languageId, writer);
        }
        if (message.applicationVersionSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.applicationVersion, writer);
        }
        if (message.deviceTokenSpecified)
        {
            string value = message.deviceToken;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        // Writes back the raw bytes of any fields that Read could not match to a case and stored
        // on the message, so unrecognised fields pass through a read followed by a write
        // unchanged.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fills message in place when an existing instance is passed in, overwriting only the fields
    /// present in the input and leaving the others untouched, or creates a new instance on the
    /// first field when message is null. The same object is returned, so the caller can reassign it
    /// either way.
    /// </summary>
    private static Belbenix.Communication.ChatClientInfo Read(Belbenix.Communication.ChatClientInfo message, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item runs out of bytes, which
        // ends the loop; inside a nested message that limit is the length prefix set up by
        // StartSubItem.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only when a field arrives, and NoteObject registers
                    // it with the reader before its fields are set, so the reader can track this
                    // object while its contents are still being read.
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.deviceId = value;
                        }
                        // The flag is set on every occurrence, so a field that arrives with an
                        // empty string is marked present and Write will emit it again; a repeated
                        // occurrence of field 1 simply overwrites the earlier value.
                        message.deviceIdSpecified = true;
                    }

                    continue;
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
                    {
                        // Each int field read sets its value and flag together, so a value of 0
                        // read from the wire still counts as present.
                        message.platformId = reader.ReadInt32();
                        message.platformIdSpecified = true;
                    }
                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
                    {
                        message.languageId = reader.ReadInt32();
                        message.languageIdSpecified = true;
                    }
                    continue;
                case 4:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
                    {
                        message.applicationVersion = reader.ReadInt32();
                        message.applicationVersionSpecified = true;
                    }
                    continue;
                case 5:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.deviceToken = value;
                        }
                        message.deviceTokenSpecified = true;
                    }

                    continue;
            }
            // Only field numbers without a case reach this point, because every case ends with
            // continue. A field 6 arriving in a ChatClientInfo, for example, is copied whole into
            // the message's extension data for Write to append later.
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
            reader.AppendExtensionData(message);
        }

        // An empty input, with zero fields, still produces a fresh ChatClientInfo with every
        // Specified flag false rather than returning null.
        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatClientInfo(), reader);
        return message;
    }

    #endregion Belbenix.Communication.ChatClientInfo

    #region Belbenix.Communication.ChatHistory

    /// <summary>
    /// Writes msgs as field 1, roomId as field 2 and participants as field 3. The two lists carry
    /// no Specified flag: they are written whenever they are non-null, so an empty list and a null
    /// list both leave nothing on the wire.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatHistory message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.ChatHistory)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatHistory), message.GetType());
        {// msgs
            List<Belbenix.Communication.ChatMessage> list = message.msgs;
            if (list != null)
            {
                foreach (Belbenix.Communication.ChatMessage item in list)
                {
                    // Each element becomes its own field-1 entry rather than one packed block.
                    // Three messages therefore produce three separate entries, each made of tag
                    // 0x0A, a length and the nested bytes.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // once the nested bytes are known, so every StartSubItem must be paired with
                    // an EndSubItem on the same writer.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    // Overload resolution on the static type of item picks the ChatMessage writer,
                    // which repeats the exact-type check for every element.
                    ChatSerializer.Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        // roomId sits between the two lists in field order, so the writer emits it after all msgs
        // entries and before any participants entry.
        if (message.roomIdSpecified)
        {
            string value = message.roomId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {// participants
            List<Belbenix.Communication.Participant> list = message.participants;
            if (list != null)
            {
                foreach (Belbenix.Communication.Participant item in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    // Each participant is written through the Participant overload, which maps its
                    // status to the wire values 1 to 3.
                    ChatSerializer.Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a ChatHistory, appending repeated messages and participants and overwriting roomId on
    /// each occurrence.
    /// </summary>
    private static Belbenix.Communication.ChatHistory Read(Belbenix.Communication.ChatHistory message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatHistory(), reader);
                    {// msgs
                        List<Belbenix.Communication.ChatMessage> list = message.msgs;
                        // ChatHistory creates its own list, so the messages are added to
                        // message.msgs.
                        if (list == null) list = new List<Belbenix.Communication.ChatMessage>();
                        // A do-while is used because ReadFieldHeader has already consumed the
                        // header of the first element. TryReadFieldHeader consumes the next header
                        // only when it carries the same field number, so a consecutive run of
                        // entries is read in one pass. An entry of this field that appears after
                        // some other field re-enters this case later.
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes each element a new ChatMessage, instead of
                            // merging every entry into the previous one.
                            Belbenix.Communication.ChatMessage item = ChatSerializer.Read((Belbenix.Communication.ChatMessage)null, reader);
                            // EndSubItem checks that the nested read stopped exactly at the end of
                            // the length-prefixed block and restores the outer message's limit.
                            ProtoReader.EndSubItem(token, reader);
                            // When message.msgs already holds a list, new elements are appended
                            // after the existing ones rather than replacing them.
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        // The continue inside the block skips the extension-data step below, just
                        // as the other cases do.
                        continue;
                    }
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatHistory(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.roomId = value;
                        }
                        // roomId follows the same pattern as the other strings: the last
                        // occurrence wins and the flag marks it present.
                        message.roomIdSpecified = true;
                    }
                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatHistory(), reader);
                    {// participants
                        List<Belbenix.Communication.Participant> list = message.participants;
                        // As with msgs, ChatHistory creates its own list of participants.
                        if (list == null) list = new List<Belbenix.Communication.Participant>();
                        // Participants are read in consecutive runs the same way as the messages,
                        // each element being a fresh Participant read from its own length-prefixed
                        // block.
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belbenix.Communication.Participant item = ChatSerializer.Read((Belbenix.Communication.Participant)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatHistory(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatHistory(), reader);
        return message;
    }

    #endregion Belbenix.Communication.ChatHistory

    #region Belbenix.Communication.ChatLoginRequest

    /// <summary>
    /// Writes userId, pass and roomId as fields 1 to 3, clientInfo as nested field 4, and
    /// chatNodeAddress and alias as fields 5 and 6, in that order.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatLoginRequest message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.ChatLoginRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatLoginRequest), message.GetType());
        if (message.userIdSpecified)
        {
            string value = message.userId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.passSpecified)
        {
            string value = message.pass;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.roomIdSpecified)
        {
            string value = message.roomId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {// clientInfo
            // clientInfo has no Specified flag, so its presence is expressed only by being
            // non-null; when it is null, field 4 is omitted entirely.
            Belbenix.Communication.ChatClientInfo value = message.clientInfo;
            if (value != null)
            {
                // A nested message uses wire type 2, so its tag is (4 << 3) | 2 = 0x22, followed
                // by the length that EndSubItem fills in.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                ChatSerializer.Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (message.chatNodeAddressSpecified)
        {
            string value = message.chatNodeAddress;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.aliasSpecified)
        {
            string value = message.alias;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a ChatLoginRequest, merging into message when one is supplied.
    /// </summary>
    private static Belbenix.Communication.ChatLoginRequest Read(Belbenix.Communication.ChatLoginRequest message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.userId = value;
                        }
                        message.userIdSpecified = true;
                    }

                    continue;
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.pass = value;
                        }
                        message.passSpecified = true;
                    }

                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.roomId = value;
                        }
                        message.roomIdSpecified = true;
                    }

                    continue;
                case 4:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
                    {// clientInfo
                        // The existing clientInfo is handed to the nested reader, so several
                        // field-4 entries, or a request being merged into, all update the same
                        // object field by field, in line with the protocol buffers merge rule for
                        // singular embedded messages.
                        Belbenix.Communication.ChatClientInfo value = message.clientInfo;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value = ChatSerializer.Read(value, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (value != null)
                        {
                            // Assigning the result back puts a newly created ChatClientInfo on the
                            // message when clientInfo started out null.
                            message.clientInfo = value;
                        }
                        continue;
                    }
                case 5:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.chatNodeAddress = value;
                        }
                        message.chatNodeAddressSpecified = true;
                    }

                    continue;
                case 6:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.alias = value;
                        }
                        message.aliasSpecified = true;
                    }

                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
            reader.AppendExtensionData(message);
        }

        // As with the other readers, a request with no fields still comes back as an instance
        // whose flags are all false.
        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginRequest(), reader);
        return message;
    }

    #endregion Belbenix.Communication.ChatLoginRequest

    #region Belbenix.Communication.ChatLoginResponse

    /// <summary>
    /// Writes history and settings as nested fields 1 and 2, each present whenever it is non-null,
    /// and serverTime as a varint field 3 under its flag.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatLoginResponse message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.ChatLoginResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatLoginResponse), message.GetType());
        {// history
            Belbenix.Communication.ChatHistory value = message.history;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // History is written through the ChatHistory overload, so its own lists nest one
                // level deeper inside this length-prefixed block.
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                ChatSerializer.Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        {// settings
            Belbenix.Communication.ChatSettings value = message.settings;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                ChatSerializer.Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (message.serverTimeSpecified)
        {
            // serverTime is a 64-bit signed varint, so a negative value takes ten bytes while
            // small positive values take one or two.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(message.serverTime, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a ChatLoginResponse; both nested fields merge into any existing history or settings
    /// object.
    /// </summary>
    private static Belbenix.Communication.ChatLoginResponse Read(Belbenix.Communication.ChatLoginResponse message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginResponse(), reader);
                    {// history
                        // Passing the current history lets repeated field-1 entries combine:
                        // messages are appended to its list and roomId is overwritten.
                        Belbenix.Communication.ChatHistory value = message.history;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value = ChatSerializer.Read(value, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (value != null)
                        {
                            message.history = value;
                        }
                        continue;
                    }
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginResponse(), reader);
                    {// settings
                        Belbenix.Communication.ChatSettings value = message.settings;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value = ChatSerializer.Read(value, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (value != null)
                        {
                            message.settings = value;
                        }
                        continue;
                    }
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginResponse(), reader);
                    {
                        // serverTime is read as a signed 64-bit value, mirroring the WriteInt64
                        // used on output.
                        message.serverTime = reader.ReadInt64();
                        message.serverTimeSpecified = true;
                    }
                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginResponse(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatLoginResponse(), reader);
        return message;
    }

    #endregion Belbenix.Communication.ChatLoginResponse

    #region Belbenix.Communication.ChatMessage

    /// <summary>
    /// Writes msg and senderId as strings 1 and 2, time as an unsigned varint 3, type as a signed
    /// varint 4, and parameters as repeated strings 5.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatMessage message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.ChatMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatMessage), message.GetType());
        if (message.msgSpecified)
        {
            string value = message.msg;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.senderIdSpecified)
        {
            string value = message.senderId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.timeSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // time is written as an unsigned 64-bit varint; the value 300, for example, is encoded
            // as tag 0x18 followed by the two bytes 0xAC 0x02.
            ProtoWriter.WriteUInt64(message.time, writer);
        }
        if (message.typeSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.type, writer);
        }
        {// parameters
            // parameters has no flag; each string becomes its own field-5 entry, so a list ["a",
            // "b"] yields two entries, each made of tag 0x2A, a length of 1 and the character.
            List<string> list = message.parameters;
            if (list != null)
            {
                foreach (string item in list)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a ChatMessage, appending parameters and overwriting the other fields on each
    /// occurrence.
    /// </summary>
    private static Belbenix.Communication.ChatMessage Read(Belbenix.Communication.ChatMessage message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.msg = value;
                        }
                        message.msgSpecified = true;
                    }

                    continue;
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.senderId = value;
                        }
                        message.senderIdSpecified = true;
                    }

                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
                    {
                        // Reading time as unsigned keeps values above long.MaxValue intact,
                        // matching WriteUInt64.
                        message.time = reader.ReadUInt64();
                        message.timeSpecified = true;
                    }
                    continue;
                case 4:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
                    {
                        message.type = reader.ReadInt32();
                        message.typeSpecified = true;
                    }
                    continue;
                case 5:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
                    {// parameters
                        List<string> list = message.parameters;
                        // ChatMessage creates its own list, so the parameters are added to it.
                        if (list == null) list = new List<string>();
                        // The header of the first parameter has already been consumed, so the loop
                        // reads its string first and then keeps going while the next header is
                        // field 5 again.
                        do
                        {
                            list.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatMessage(), reader);
        return message;
    }

    #endregion Belbenix.Communication.ChatMessage

    #region Belbenix.Communication.ChatSettings

    /// <summary>
    /// Writes four numeric settings as varint fields 1 to 4, each only when its flag is set;
    /// reconnectIntervalMillis is 64-bit and the rest are 32-bit.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatSettings message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.ChatSettings)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatSettings), message.GetType());
        if (message.maxProtoSizeKBsSpecified)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.maxProtoSizeKBs, writer);
        }
        if (message.maxMsgLengthCharsSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.maxMsgLengthChars, writer);
        }
        if (message.maxParamsSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.maxParams, writer);
        }
        if (message.reconnectIntervalMillisSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(message.reconnectIntervalMillis, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads ChatSettings; each field, when present, overwrites the previous value and sets its
    /// flag.
    /// </summary>
    private static Belbenix.Communication.ChatSettings Read(Belbenix.Communication.ChatSettings message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatSettings(), reader);
                    {
                        message.maxProtoSizeKBs = reader.ReadInt32();
                        message.maxProtoSizeKBsSpecified = true;
                    }
                    continue;
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatSettings(), reader);
                    {
                        message.maxMsgLengthChars = reader.ReadInt32();
                        message.maxMsgLengthCharsSpecified = true;
                    }
                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatSettings(), reader);
                    {
                        message.maxParams = reader.ReadInt32();
                        message.maxParamsSpecified = true;
                    }
                    continue;
                case 4:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatSettings(), reader);
                    {
                        message.reconnectIntervalMillis = reader.ReadInt64();
                        message.reconnectIntervalMillisSpecified = true;
                    }
                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatSettings(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.ChatSettings(), reader);
        return message;
    }

    #endregion Belbenix.Communication.ChatSettings

    #region Belbenix.Communication.NewMessageBroadcast

    /// <summary>
    /// Writes the broadcast's msg as nested field 1 whenever it is non-null and roomId as field 2
    /// under its flag.
    /// </summary>
    private static void Write(Belbenix.Communication.NewMessageBroadcast message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.NewMessageBroadcast)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.NewMessageBroadcast), message.GetType());
        {// msg
            Belbenix.Communication.ChatMessage value = message.msg;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                ChatSerializer.Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (message.roomIdSpecified)
        {
            string value = message.roomId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a NewMessageBroadcast, merging repeated field-1 entries into one ChatMessage.
    /// </summary>
    private static Belbenix.Communication.NewMessageBroadcast Read(Belbenix.Communication.NewMessageBroadcast message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.NewMessageBroadcast(), reader);
                    {// msg
                        // The current msg is passed to the nested reader, so a second field-1
                        // entry adds parameters to it and overwrites its scalar fields instead of
                        // starting afresh.
                        Belbenix.Communication.ChatMessage value = message.msg;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value = ChatSerializer.Read(value, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (value != null)
                        {
                            message.msg = value;
                        }
                        continue;
                    }
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.NewMessageBroadcast(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.roomId = value;
                        }
                        message.roomIdSpecified = true;
                    }

                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.NewMessageBroadcast(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.NewMessageBroadcast(), reader);
        return message;
    }

    #endregion Belbenix.Communication.NewMessageBroadcast

    #region Belbenix.Communication.Participant

    /// <summary>
    /// Writes userId as field 1, status as an enum varint field 2 and alias as field 3, each under
    /// its own Specified flag.
    /// </summary>
    private static void Write(Belbenix.Communication.Participant message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.Participant)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.Participant), message.GetType());
        if (message.userIdSpecified)
        {
            string value = message.userId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.statusSpecified)
        {
            // The status is translated by name: AVAILABLE becomes 1, AWAY 2 and OFFLINE 3,
            // independently of the enum's own numeric values. Any other value reaches
            // ThrowEnumException, so only the three named members can be serialized.
            Belbenix.Communication.PresenceStatus value = message.status;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value)
            {
                case Belbenix.Communication.PresenceStatus.AVAILABLE:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Belbenix.Communication.PresenceStatus.AWAY:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Belbenix.Communication.PresenceStatus.OFFLINE:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        if (message.aliasSpecified)
        {
            string value = message.alias;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a Participant, setting each field and its flag as it arrives.
    /// </summary>
    private static Belbenix.Communication.Participant Read(Belbenix.Communication.Participant message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.Participant(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.userId = value;
                        }
                        message.userIdSpecified = true;
                    }

                    continue;
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.Participant(), reader);
                    {
                        Belbenix.Communication.PresenceStatus value;
                        // This is the inverse of the mapping in Write: 1, 2 and 3 become
                        // AVAILABLE, AWAY and OFFLINE, and every other number also becomes
                        // AVAILABLE, so the status flag is set even for an unrecognised wire
                        // value.
                        switch (reader.ReadInt32())
                        {
                            case 1: value = Belbenix.Communication.PresenceStatus.AVAILABLE; break;
                            case 2: value = Belbenix.Communication.PresenceStatus.AWAY; break;
                            case 3: value = Belbenix.Communication.PresenceStatus.OFFLINE; break;
                            default: value = Belbenix.Communication.PresenceStatus.AVAILABLE; break;
                        }
                        message.status = value;
                        message.statusSpecified = true;
                    }
                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.Participant(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.alias = value;
                        }
                        message.aliasSpecified = true;
                    }

                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.Participant(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.Participant(), reader);
        return message;
    }

    #endregion Belbenix.Communication.Participant

    #region Belbenix.Communication.PresenceStatus

    /// <summary>
    /// Writes a standalone PresenceStatus as a single varint field 1, using the same 1/2/3 mapping
    /// as Participant and throwing for any other enum value.
    /// </summary>
    private static void Write(Belbenix.Communication.PresenceStatus value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case Belbenix.Communication.PresenceStatus.AVAILABLE:
                ProtoWriter.WriteInt32(1, writer);
                break;

            case Belbenix.Communication.PresenceStatus.AWAY:
                ProtoWriter.WriteInt32(2, writer);
                break;

            case Belbenix.Communication.PresenceStatus.OFFLINE:
                ProtoWriter.WriteInt32(3, writer);
                break;

            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads only the varint value and consumes no field header, so the reader must already be
    /// positioned on the number itself when this is called.
    /// </summary>
    private static Belbenix.Communication.PresenceStatus Read(Belbenix.Communication.PresenceStatus value, ProtoReader reader)
    {
        switch (reader.ReadInt32())
        {
            case 1: return Belbenix.Communication.PresenceStatus.AVAILABLE;
            case 2: return Belbenix.Communication.PresenceStatus.AWAY;
            case 3: return Belbenix.Communication.PresenceStatus.OFFLINE;
            // Unknown wire values, including 0, fall back to AVAILABLE, matching the Participant
            // reader; the incoming value is ignored.
            default: return Belbenix.Communication.PresenceStatus.AVAILABLE;
        }
    }

    /// <summary>
    /// Accepts and returns object so that Deserialize can pass a possibly-null boxed enum and
    /// receive a boxed PresenceStatus back; a non-null value is unboxed before the typed reader is
    /// called.
    /// </summary>
    internal static object ReadPresenceStatus(object value, ProtoReader reader)
    {
        if (value != null) return ChatSerializer.Read((Belbenix.Communication.PresenceStatus)value, reader);
        return ChatSerializer.Read(default(Belbenix.Communication.PresenceStatus), reader);
    }

    #endregion Belbenix.Communication.PresenceStatus

    #region Belbenix.Communication.SendMessageRequest

    /// <summary>
    /// Writes the nested msg as field 1 whenever it is non-null, roomId as field 2 and originGwId
    /// as a varint field 3, the last two under their flags.
    /// </summary>
    private static void Write(Belbenix.Communication.SendMessageRequest message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.SendMessageRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.SendMessageRequest), message.GetType());
        {// msg
            Belbenix.Communication.ChatMessage value = message.msg;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                ChatSerializer.Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (message.roomIdSpecified)
        {
            string value = message.roomId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (message.originGwIdSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(message.originGwId, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a SendMessageRequest; field 1 merges into the existing msg and fields 2 and 3
    /// overwrite their values and set their flags.
    /// </summary>
    private static Belbenix.Communication.SendMessageRequest Read(Belbenix.Communication.SendMessageRequest message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.SendMessageRequest(), reader);
                    {// msg
                        Belbenix.Communication.ChatMessage value = message.msg;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value = ChatSerializer.Read(value, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (value != null)
                        {
                            message.msg = value;
                        }
                        continue;
                    }
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.SendMessageRequest(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.roomId = value;
                        }
                        message.roomIdSpecified = true;
                    }

                    continue;
                case 3:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.SendMessageRequest(), reader);
                    {
                        // originGwId is read as a signed 32-bit value, matching WriteInt32 on
                        // output.
                        message.originGwId = reader.ReadInt32();
                        message.originGwIdSpecified = true;
                    }
                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.SendMessageRequest(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.SendMessageRequest(), reader);
        return message;
    }

    #endregion Belbenix.Communication.SendMessageRequest

    #region Belbenix.Communication.UserPresenceBroadcast

    /// <summary>
    /// Writes the nested Participant user as field 1 whenever it is non-null and roomId as field 2
    /// under its flag.
    /// </summary>
    private static void Write(Belbenix.Communication.UserPresenceBroadcast message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Belbenix.Communication.UserPresenceBroadcast)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.UserPresenceBroadcast), message.GetType());
        {// user
            Belbenix.Communication.Participant value = message.user;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value, writer);
                ChatSerializer.Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (message.roomIdSpecified)
        {
            string value = message.roomId;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a UserPresenceBroadcast; repeated field-1 entries update one Participant rather than
    /// replacing it.
    /// </summary>
    private static Belbenix.Communication.UserPresenceBroadcast Read(Belbenix.Communication.UserPresenceBroadcast message, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.UserPresenceBroadcast(), reader);
                    {// user
                        // Merging into the current user means a later entry that carries only a
                        // status keeps the userId and alias read earlier.
                        Belbenix.Communication.Participant value = message.user;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value = ChatSerializer.Read(value, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (value != null)
                        {
                            message.user = value;
                        }
                        continue;
                    }
                case 2:
                    if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.UserPresenceBroadcast(), reader);
                    {
                        string value;
                        if ((value = reader.ReadString()) != null)
                        {
                            message.roomId = value;
                        }
                        message.roomIdSpecified = true;
                    }

                    continue;
            }
            if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.UserPresenceBroadcast(), reader);
            reader.AppendExtensionData(message);
        }

        if (message == null) ProtoReader.NoteObject(message = new Belbenix.Communication.UserPresenceBroadcast(), reader);
        return message;
    }

    #endregion

    /// <summary>
    /// The position of each type in this array is its key: ChatClientInfo is 0, ChatMessage is 4
    /// and UserPresenceBroadcast is 10. Serialize and Deserialize switch on those same numbers, so
    /// inserting or reordering an entry means renumbering both switches to match.
    /// </summary>
    private static readonly Type[] knownTypes = new Type[]{
        typeof(Belbenix.Communication.ChatClientInfo),
        typeof(Belbenix.Communication.ChatHistory),
        typeof(Belbenix.Communication.ChatLoginRequest),
        typeof(Belbenix.Communication.ChatLoginResponse),
        typeof(Belbenix.Communication.ChatMessage),
        typeof(Belbenix.Communication.ChatSettings),
        typeof(Belbenix.Communication.NewMessageBroadcast),
        typeof(Belbenix.Communication.Participant),
        typeof(Belbenix.Communication.PresenceStatus),
        typeof(Belbenix.Communication.SendMessageRequest),
        typeof(Belbenix.Communication.UserPresenceBroadcast)};

    /// <summary>
    /// Array.IndexOf returns -1 for any type not in knownTypes, and -1 matches none of the numbered
    /// cases in Serialize or Deserialize.
    /// </summary>
    protected override int GetKeyImpl(Type type) => System.Array.IndexOf(ChatSerializer.knownTypes, type);
    /// <summary>
    /// Returning false tells the base TypeModel not to record DateTimeKind when serializing
    /// DateTime values.
    /// </summary>
    protected override bool SerializeDateTimeKind() => false;

    /// <summary>
    /// Dispatches a key from GetKeyImpl to the typed writer by casting value to the type at that
    /// index; a key outside 0 to 10 falls into the default branch and writes nothing.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter writer)
    {
        switch (key)
        {
            default: break;
            case 0: ChatSerializer.Write((Belbenix.Communication.ChatClientInfo)value, writer); break;
            case 1: ChatSerializer.Write((Belbenix.Communication.ChatHistory)value, writer); break;
            case 2: ChatSerializer.Write((Belbenix.Communication.ChatLoginRequest)value, writer); break;
            case 3: ChatSerializer.Write((Belbenix.Communication.ChatLoginResponse)value, writer); break;
            case 4: ChatSerializer.Write((Belbenix.Communication.ChatMessage)value, writer); break;
            case 5: ChatSerializer.Write((Belbenix.Communication.ChatSettings)value, writer); break;
            case 6: ChatSerializer.Write((Belbenix.Communication.NewMessageBroadcast)value, writer); break;
            case 7: ChatSerializer.Write((Belbenix.Communication.Participant)value, writer); break;
            case 8: ChatSerializer.Write((Belbenix.Communication.PresenceStatus)value, writer); break;
            case 9: ChatSerializer.Write((Belbenix.Communication.SendMessageRequest)value, writer); break;
            case 10: ChatSerializer.Write((Belbenix.Communication.UserPresenceBroadcast)value, writer); break;
        }
    }

    /// <summary>
    /// Dispatches to the typed reader for the key. value is either an existing instance to merge
    /// into or null, in which case the reader creates one; the result comes back as object, and any
    /// key outside 0 to 10 returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader reader)
    {
        switch (key)
        {
            default: return null;
            case 0: return ChatSerializer.Read((Belbenix.Communication.ChatClientInfo)value, reader);
            case 1: return ChatSerializer.Read((Belbenix.Communication.ChatHistory)value, reader);
            case 2: return ChatSerializer.Read((Belbenix.Communication.ChatLoginRequest)value, reader);
            case 3: return ChatSerializer.Read((Belbenix.Communication.ChatLoginResponse)value, reader);
            case 4: return ChatSerializer.Read((Belbenix.Communication.ChatMessage)value, reader);
            case 5: return ChatSerializer.Read((Belbenix.Communication.ChatSettings)value, reader);
            case 6: return ChatSerializer.Read((Belbenix.Communication.NewMessageBroadcast)value, reader);
            case 7: return ChatSerializer.Read((Belbenix.Communication.Participant)value, reader);
            // PresenceStatus goes through the boxed helper because value may be null and an enum
            // cannot be cast from a null object.
            case 8: return ChatSerializer.ReadPresenceStatus(value, reader);
            case 9: return ChatSerializer.Read((Belbenix.Communication.SendMessageRequest)value, reader);
            case 10: return ChatSerializer.Read((Belbenix.Communication.UserPresenceBroadcast)value, reader);
        }
    }
}
