using Belbenix.Communication;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed class ChatSerializer : TypeModel
{
    #region Belbenix.Communication.ChatClientInfo

    private static void Write(Belbenix.Communication.ChatClientInfo a, ProtoWriter b)
    {
        // Only the exact type is accepted; a subclass would throw here, because this writer knows
        // only the fields of ChatClientInfo and would drop any others.
        if (a.GetType() != typeof(Belbenix.Communication.ChatClientInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatClientInfo), a.GetType());
        // Each optional field is written only when its Specified flag is set, so a field left at
        // its default is absent on the wire and the reader leaves its Specified flag false. A
        // Specified string that is null is also skipped.
        if (a.deviceIdSpecified)
        {
            string c = a.deviceId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.platformIdSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.platformId, b);
        }
        if (a.languageIdSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.languageId, b);
        }
        if (a.applicationVersionSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.applicationVersion, b);
        }
        if (a.deviceTokenSpecified)
        {
            string c = a.deviceToken;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        // Unknown fields kept from an earlier read are written back after the known ones, so a
        // message passed through this code keeps fields it does not understand.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads fields until the end of the current message or sub-item. The target object is created
    /// lazily on the first field, so an empty message still returns a new instance from the final
    /// check, never null.
    /// </summary>
    private static Belbenix.Communication.ChatClientInfo Read(Belbenix.Communication.ChatClientInfo a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    // NoteObject registers the new instance with the reader before its fields are
                    // filled; every case repeats this because any field may arrive first.
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
                    {
                        string c;
                        // A null string leaves the previous value in place, but the field still
                        // counts as present.
                        if ((c = b.ReadString()) != null)
                        {
                            a.deviceId = c;
                        }
                        a.deviceIdSpecified = true;
                    }

                    continue;
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
                    {
                        a.platformId = b.ReadInt32();
                        a.platformIdSpecified = true;
                    }
                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
                    {
                        a.languageId = b.ReadInt32();
                        a.languageIdSpecified = true;
                    }
                    continue;
                case 4:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
                    {
                        a.applicationVersion = b.ReadInt32();
                        a.applicationVersionSpecified = true;
                    }
                    continue;
                case 5:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.deviceToken = c;
                        }
                        a.deviceTokenSpecified = true;
                    }

                    continue;
            }
            // Fields with numbers not handled above are kept as extension data instead of being
            // discarded, so they can be written back later by AppendExtensionData.
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatClientInfo(), b);
        return a;
    }

    #endregion Belbenix.Communication.ChatClientInfo

    #region Belbenix.Communication.ChatHistory

    /// <summary>
    /// Writes each list element as its own length-prefixed field 1 or 3 entry rather than one
    /// packed block; an empty or null list writes nothing, so the reader cannot tell the two apart.
    /// </summary>
    private static void Write(Belbenix.Communication.ChatHistory a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.ChatHistory)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatHistory), a.GetType());
        {// msgs
            List<Belbenix.Communication.ChatMessage> c = a.msgs;
            if (c != null)
            {
                foreach (Belbenix.Communication.ChatMessage e in c)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    SubItemToken u = ProtoWriter.StartSubItem(e, b);
                    ChatSerializer.Write(e, b);
                    ProtoWriter.EndSubItem(u, b);
                }
            }
        }

        if (a.roomIdSpecified)
        {
            string c = a.roomId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        {// participants
            List<Belbenix.Communication.Participant> c = a.participants;
            if (c != null)
            {
                foreach (Belbenix.Communication.Participant e in c)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    SubItemToken u = ProtoWriter.StartSubItem(e, b);
                    ChatSerializer.Write(e, b);
                    ProtoWriter.EndSubItem(u, b);
                }
            }
        }

        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.ChatHistory Read(Belbenix.Communication.ChatHistory a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatHistory(), b);
                    {// msgs
                        List<Belbenix.Communication.ChatMessage> c = a.msgs;
                        // ChatHistory creates its own list, so the messages are added to a.msgs.
                        if (c == null) c = new List<Belbenix.Communication.ChatMessage>();
                        // Consecutive entries with the same field number are read in one pass;
                        // TryReadFieldHeader consumes the next header only when it matches,
                        // otherwise the outer loop handles it.
                        do
                        {
                            // Each element is read into a new ChatMessage (null target), so
                            // elements are never merged into existing list entries; repeated data
                            // appends to the list.
                            SubItemToken u = ProtoReader.StartSubItem(b);
                            Belbenix.Communication.ChatMessage g = ChatSerializer.Read((Belbenix.Communication.ChatMessage)null, b);
                            ProtoReader.EndSubItem(u, b);
                            c.Add(g);
                        }
                        while (b.TryReadFieldHeader(i));
                        continue;
                    }
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatHistory(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.roomId = c;
                        }
                        a.roomIdSpecified = true;
                    }
                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatHistory(), b);
                    {// participants
                        List<Belbenix.Communication.Participant> c = a.participants;
                        // As with msgs, ChatHistory creates its own list of participants.
                        if (c == null) c = new List<Belbenix.Communication.Participant>();
                        do
                        {
                            SubItemToken u = ProtoReader.StartSubItem(b);
                            Belbenix.Communication.Participant g = ChatSerializer.Read((Belbenix.Communication.Participant)null, b);
                            ProtoReader.EndSubItem(u, b);
                            c.Add(g);
                        }
                        while (b.TryReadFieldHeader(i));
                        continue;
                    }
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatHistory(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatHistory(), b);
        return a;
    }

    #endregion Belbenix.Communication.ChatHistory

    #region Belbenix.Communication.ChatLoginRequest

    private static void Write(Belbenix.Communication.ChatLoginRequest a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.ChatLoginRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatLoginRequest), a.GetType());
        if (a.userIdSpecified)
        {
            string c = a.userId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.passSpecified)
        {
            string c = a.pass;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.roomIdSpecified)
        {
            string c = a.roomId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        {// clientInfo
            // clientInfo has no Specified flag; it is written whenever it is not null, as a
            // length-prefixed sub-message in field 4.
            Belbenix.Communication.ChatClientInfo c = a.clientInfo;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                SubItemToken u = ProtoWriter.StartSubItem(c, b);
                ChatSerializer.Write(c, b);
                ProtoWriter.EndSubItem(u, b);
            }
        }

        if (a.chatNodeAddressSpecified)
        {
            string c = a.chatNodeAddress;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.aliasSpecified)
        {
            string c = a.alias;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.ChatLoginRequest Read(Belbenix.Communication.ChatLoginRequest a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.userId = c;
                        }
                        a.userIdSpecified = true;
                    }

                    continue;
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.pass = c;
                        }
                        a.passSpecified = true;
                    }

                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.roomId = c;
                        }
                        a.roomIdSpecified = true;
                    }

                    continue;
                case 4:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
                    {// clientInfo
                        // The existing clientInfo is passed in, so a second occurrence of field 4
                        // merges into the same object instead of replacing it, as protobuf merge
                        // rules expect for embedded messages.
                        Belbenix.Communication.ChatClientInfo c = a.clientInfo;
                        SubItemToken u = ProtoReader.StartSubItem(b);
                        c = ChatSerializer.Read(c, b);
                        ProtoReader.EndSubItem(u, b);
                        // The nested Read always returns an object, so this assignment only
                        // matters when clientInfo was null before.
                        if (c != null)
                        {
                            a.clientInfo = c;
                        }
                        continue;
                    }
                case 5:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.chatNodeAddress = c;
                        }
                        a.chatNodeAddressSpecified = true;
                    }

                    continue;
                case 6:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.alias = c;
                        }
                        a.aliasSpecified = true;
                    }

                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginRequest(), b);
        return a;
    }

    #endregion Belbenix.Communication.ChatLoginRequest

    #region Belbenix.Communication.ChatLoginResponse

    private static void Write(Belbenix.Communication.ChatLoginResponse a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.ChatLoginResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatLoginResponse), a.GetType());
        {// history
            Belbenix.Communication.ChatHistory c = a.history;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken u = ProtoWriter.StartSubItem(c, b);
                ChatSerializer.Write(c, b);
                ProtoWriter.EndSubItem(u, b);
            }
        }

        {// settings
            Belbenix.Communication.ChatSettings c = a.settings;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken u = ProtoWriter.StartSubItem(c, b);
                ChatSerializer.Write(c, b);
                ProtoWriter.EndSubItem(u, b);
            }
        }

        // serverTime is a signed 64-bit varint; a negative value takes the full ten bytes on the
        // wire.
        if (a.serverTimeSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt64(a.serverTime, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.ChatLoginResponse Read(Belbenix.Communication.ChatLoginResponse a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginResponse(), b);
                    {// history
                        // History and settings merge into any objects already present, so reading
                        // into an existing response combines rather than replaces them.
                        Belbenix.Communication.ChatHistory c = a.history;
                        SubItemToken u = ProtoReader.StartSubItem(b);
                        c = ChatSerializer.Read(c, b);
                        ProtoReader.EndSubItem(u, b);
                        if (c != null)
                        {
                            a.history = c;
                        }
                        continue;
                    }
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginResponse(), b);
                    {// settings
                        Belbenix.Communication.ChatSettings c = a.settings;
                        SubItemToken u = ProtoReader.StartSubItem(b);
                        c = ChatSerializer.Read(c, b);
                        ProtoReader.EndSubItem(u, b);
                        if (c != null)
                        {
                            a.settings = c;
                        }
                        continue;
                    }
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginResponse(), b);
                    {
                        a.serverTime = b.ReadInt64();
                        a.serverTimeSpecified = true;
                    }
                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginResponse(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatLoginResponse(), b);
        return a;
    }

    #endregion Belbenix.Communication.ChatLoginResponse

    #region Belbenix.Communication.ChatMessage

    private static void Write(Belbenix.Communication.ChatMessage a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.ChatMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatMessage), a.GetType());
        if (a.msgSpecified)
        {
            string c = a.msg;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.senderIdSpecified)
        {
            string c = a.senderId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.timeSpecified)
        {
            // time is unsigned here while serverTime in ChatLoginResponse is signed; both use the
            // varint wire type, so the same bits decode to the same value only for values below
            // 2^63.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt64(a.time, b);
        }
        if (a.typeSpecified)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.type, b);
        }
        {// parameters
            // Each parameter is its own field 5 entry, in list order; an empty list writes
            // nothing.
            List<string> c = a.parameters;
            if (c != null)
            {
                foreach (string e in c)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                    ProtoWriter.WriteString(e, b);
                }
            }
        }

        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.ChatMessage Read(Belbenix.Communication.ChatMessage a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.msg = c;
                        }
                        a.msgSpecified = true;
                    }

                    continue;
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.senderId = c;
                        }
                        a.senderIdSpecified = true;
                    }

                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
                    {
                        a.time = b.ReadUInt64();
                        a.timeSpecified = true;
                    }
                    continue;
                case 4:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
                    {
                        a.type = b.ReadInt32();
                        a.typeSpecified = true;
                    }
                    continue;
                case 5:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
                    {// parameters
                        List<string> c = a.parameters;
                        // ChatMessage creates its own list, so the parameters are added to it.
                        if (c == null) c = new List<string>();
                        do
                        {
                            // Strings are added as read, so duplicates and empty strings are
                            // preserved in order.
                            c.Add(b.ReadString());
                        }
                        while (b.TryReadFieldHeader(i));
                        continue;
                    }
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatMessage(), b);
        return a;
    }

    #endregion Belbenix.Communication.ChatMessage

    #region Belbenix.Communication.ChatSettings

    private static void Write(Belbenix.Communication.ChatSettings a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.ChatSettings)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.ChatSettings), a.GetType());
        // All four limits are optional; a reader sees Specified false for any that were not sent
        // and must choose its own default.
        if (a.maxProtoSizeKBsSpecified)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.maxProtoSizeKBs, b);
        }
        if (a.maxMsgLengthCharsSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.maxMsgLengthChars, b);
        }
        if (a.maxParamsSpecified)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.maxParams, b);
        }
        if (a.reconnectIntervalMillisSpecified)
        {
            // reconnectIntervalMillis is 64-bit, so intervals beyond int range are kept;
            // maxProtoSizeKBs, maxMsgLengthChars and maxParams are 32-bit.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt64(a.reconnectIntervalMillis, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.ChatSettings Read(Belbenix.Communication.ChatSettings a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatSettings(), b);
                    {
                        a.maxProtoSizeKBs = b.ReadInt32();
                        a.maxProtoSizeKBsSpecified = true;
                    }
                    continue;
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatSettings(), b);
                    {
                        a.maxMsgLengthChars = b.ReadInt32();
                        a.maxMsgLengthCharsSpecified = true;
                    }
                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatSettings(), b);
                    {
                        a.maxParams = b.ReadInt32();
                        a.maxParamsSpecified = true;
                    }
                    continue;
                case 4:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatSettings(), b);
                    {
                        a.reconnectIntervalMillis = b.ReadInt64();
                        a.reconnectIntervalMillisSpecified = true;
                    }
                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatSettings(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.ChatSettings(), b);
        return a;
    }

    #endregion Belbenix.Communication.ChatSettings

    #region Belbenix.Communication.NewMessageBroadcast

    private static void Write(Belbenix.Communication.NewMessageBroadcast a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.NewMessageBroadcast)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.NewMessageBroadcast), a.GetType());
        {// msg
            // msg is written only when not null; NewMessageBroadcast and SendMessageRequest both
            // carry it as field 1, so the same nested layout is shared.
            Belbenix.Communication.ChatMessage c = a.msg;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken u = ProtoWriter.StartSubItem(c, b);
                ChatSerializer.Write(c, b);
                ProtoWriter.EndSubItem(u, b);
            }
        }

        if (a.roomIdSpecified)
        {
            string c = a.roomId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.NewMessageBroadcast Read(Belbenix.Communication.NewMessageBroadcast a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.NewMessageBroadcast(), b);
                    {// msg
                        // Reading merges into any existing msg, so a repeated field 1 combines
                        // into one message instead of keeping the last.
                        Belbenix.Communication.ChatMessage c = a.msg;
                        SubItemToken u = ProtoReader.StartSubItem(b);
                        c = ChatSerializer.Read(c, b);
                        ProtoReader.EndSubItem(u, b);
                        if (c != null)
                        {
                            a.msg = c;
                        }
                        continue;
                    }
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.NewMessageBroadcast(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.roomId = c;
                        }
                        a.roomIdSpecified = true;
                    }

                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.NewMessageBroadcast(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.NewMessageBroadcast(), b);
        return a;
    }

    #endregion Belbenix.Communication.NewMessageBroadcast

    #region Belbenix.Communication.Participant

    private static void Write(Belbenix.Communication.Participant a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.Participant)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.Participant), a.GetType());
        if (a.userIdSpecified)
        {
            string c = a.userId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.statusSpecified)
        {
            Belbenix.Communication.PresenceStatus c = a.status;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            // The enum is written as fixed wire numbers 1 to 3, not as its underlying C# value, so
            // renumbering the C# enum does not change the format, but reordering these cases does.
            switch (c)
            {
                case Belbenix.Communication.PresenceStatus.AVAILABLE:
                    ProtoWriter.WriteInt32(1, b);
                    break;

                case Belbenix.Communication.PresenceStatus.AWAY:
                    ProtoWriter.WriteInt32(2, b);
                    break;

                case Belbenix.Communication.PresenceStatus.OFFLINE:
                    ProtoWriter.WriteInt32(3, b);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(b, c);
                    break;
            }
        }
        if (a.aliasSpecified)
        {
            string c = a.alias;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.Participant Read(Belbenix.Communication.Participant a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.Participant(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.userId = c;
                        }
                        a.userIdSpecified = true;
                    }

                    continue;
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.Participant(), b);
                    {
                        Belbenix.Communication.PresenceStatus c;
                        switch (b.ReadInt32())
                        {
                            case 1: c = Belbenix.Communication.PresenceStatus.AVAILABLE; break;
                            case 2: c = Belbenix.Communication.PresenceStatus.AWAY; break;
                            case 3: c = Belbenix.Communication.PresenceStatus.OFFLINE; break;
                            // Any wire value other than 1, 2 or 3, including 0, is read as
                            // AVAILABLE rather than rejected, so a newer status value sent by a
                            // peer shows up here as AVAILABLE. The writer is stricter and throws
                            // for values it does not map.
                            default: c = Belbenix.Communication.PresenceStatus.AVAILABLE; break;
                        }
                        a.status = c;
                        a.statusSpecified = true;
                    }
                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.Participant(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.alias = c;
                        }
                        a.aliasSpecified = true;
                    }

                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.Participant(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.Participant(), b);
        return a;
    }

    #endregion Belbenix.Communication.Participant

    #region Belbenix.Communication.PresenceStatus

    /// <summary>
    /// Writes a bare PresenceStatus as field 1 holding the mapped wire number. A value outside the
    /// three known members throws instead of being written.
    /// </summary>
    private static void Write(Belbenix.Communication.PresenceStatus a, ProtoWriter b)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        switch (a)
        {
            case Belbenix.Communication.PresenceStatus.AVAILABLE:
                ProtoWriter.WriteInt32(1, b);
                break;

            case Belbenix.Communication.PresenceStatus.AWAY:
                ProtoWriter.WriteInt32(2, b);
                break;

            case Belbenix.Communication.PresenceStatus.OFFLINE:
                ProtoWriter.WriteInt32(3, b);
                break;

            default:
                ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }

    private static Belbenix.Communication.PresenceStatus Read(Belbenix.Communication.PresenceStatus a, ProtoReader b)
    {
        switch (b.ReadInt32())
        {
            case 1: return Belbenix.Communication.PresenceStatus.AVAILABLE;
            case 2: return Belbenix.Communication.PresenceStatus.AWAY;
            case 3: return Belbenix.Communication.PresenceStatus.OFFLINE;
            // Unknown wire values, including 0, fall back to AVAILABLE, matching the Participant
            // reader; the incoming value a is ignored.
            default: return Belbenix.Communication.PresenceStatus.AVAILABLE;
        }
    }

    /// <summary>
    /// Boxed entry point used by Deserialize for key 8: a null box is treated as the default enum
    /// value, and the result is returned boxed.
    /// </summary>
    internal static object ReadPresenceStatus(object a, ProtoReader b)
    {
        if (a != null) return ChatSerializer.Read((Belbenix.Communication.PresenceStatus)a, b);
        return ChatSerializer.Read(default(Belbenix.Communication.PresenceStatus), b);
    }

    #endregion Belbenix.Communication.PresenceStatus

    #region Belbenix.Communication.SendMessageRequest

    private static void Write(Belbenix.Communication.SendMessageRequest a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.SendMessageRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.SendMessageRequest), a.GetType());
        {// msg
            Belbenix.Communication.ChatMessage c = a.msg;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken u = ProtoWriter.StartSubItem(c, b);
                ChatSerializer.Write(c, b);
                ProtoWriter.EndSubItem(u, b);
            }
        }

        if (a.roomIdSpecified)
        {
            string c = a.roomId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        if (a.originGwIdSpecified)
        {
            // originGwId is written as a plain int32 varint, so a negative id takes ten bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(a.originGwId, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.SendMessageRequest Read(Belbenix.Communication.SendMessageRequest a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.SendMessageRequest(), b);
                    {// msg
                        Belbenix.Communication.ChatMessage c = a.msg;
                        SubItemToken u = ProtoReader.StartSubItem(b);
                        c = ChatSerializer.Read(c, b);
                        ProtoReader.EndSubItem(u, b);
                        if (c != null)
                        {
                            a.msg = c;
                        }
                        continue;
                    }
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.SendMessageRequest(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.roomId = c;
                        }
                        a.roomIdSpecified = true;
                    }

                    continue;
                case 3:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.SendMessageRequest(), b);
                    {
                        a.originGwId = b.ReadInt32();
                        a.originGwIdSpecified = true;
                    }
                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.SendMessageRequest(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.SendMessageRequest(), b);
        return a;
    }

    #endregion Belbenix.Communication.SendMessageRequest

    #region Belbenix.Communication.UserPresenceBroadcast

    private static void Write(Belbenix.Communication.UserPresenceBroadcast a, ProtoWriter b)
    {
        if (a.GetType() != typeof(Belbenix.Communication.UserPresenceBroadcast)) TypeModel.ThrowUnexpectedSubtype(typeof(Belbenix.Communication.UserPresenceBroadcast), a.GetType());
        {// user
            Belbenix.Communication.Participant c = a.user;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken u = ProtoWriter.StartSubItem(c, b);
                ChatSerializer.Write(c, b);
                ProtoWriter.EndSubItem(u, b);
            }
        }

        if (a.roomIdSpecified)
        {
            string c = a.roomId;
            if (c != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Belbenix.Communication.UserPresenceBroadcast Read(Belbenix.Communication.UserPresenceBroadcast a, ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.UserPresenceBroadcast(), b);
                    {// user
                        // The user entry merges into an existing Participant, so a status sent
                        // alone updates only the status of that object.
                        Belbenix.Communication.Participant c = a.user;
                        SubItemToken u = ProtoReader.StartSubItem(b);
                        c = ChatSerializer.Read(c, b);
                        ProtoReader.EndSubItem(u, b);
                        if (c != null)
                        {
                            a.user = c;
                        }
                        continue;
                    }
                case 2:
                    if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.UserPresenceBroadcast(), b);
                    {
                        string c;
                        if ((c = b.ReadString()) != null)
                        {
                            a.roomId = c;
                        }
                        a.roomIdSpecified = true;
                    }

                    continue;
            }
            if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.UserPresenceBroadcast(), b);
            b.AppendExtensionData(a);
        }

        if (a == null) ProtoReader.NoteObject(a = new Belbenix.Communication.UserPresenceBroadcast(), b);
        return a;
    }

    #endregion

    /// <summary>
    /// The order of this array is the contract for type keys: ChatClientInfo is key 0 and
    /// UserPresenceBroadcast is key 10. Append new types at the end so existing keys keep their
    /// meaning.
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
    /// The key of a type is its position in knownTypes, and Serialize and Deserialize switch on
    /// that same position, so adding, removing or reordering an entry here must be matched by the
    /// case numbers below. A type not in the array gives -1, which falls to the default branch of
    /// both switches.
    /// </summary>
    protected override int GetKeyImpl(Type a) => System.Array.IndexOf(ChatSerializer.knownTypes, a);
    /// <summary>
    /// DateTime kind is not written, so any DateTime values lose their Kind when they pass through
    /// this model.
    /// </summary>
    protected override bool SerializeDateTimeKind() => false;

    protected override void Serialize(int a, object b, ProtoBuf.ProtoWriter c)
    {
        switch (a)
        {
            // An unknown key writes nothing at all, so an unregistered type serializes to an empty
            // payload without error.
            default: break;
            case 0: ChatSerializer.Write((Belbenix.Communication.ChatClientInfo)b, c); break;
            case 1: ChatSerializer.Write((Belbenix.Communication.ChatHistory)b, c); break;
            case 2: ChatSerializer.Write((Belbenix.Communication.ChatLoginRequest)b, c); break;
            case 3: ChatSerializer.Write((Belbenix.Communication.ChatLoginResponse)b, c); break;
            case 4: ChatSerializer.Write((Belbenix.Communication.ChatMessage)b, c); break;
            case 5: ChatSerializer.Write((Belbenix.Communication.ChatSettings)b, c); break;
            case 6: ChatSerializer.Write((Belbenix.Communication.NewMessageBroadcast)b, c); break;
            case 7: ChatSerializer.Write((Belbenix.Communication.Participant)b, c); break;
            case 8: ChatSerializer.Write((Belbenix.Communication.PresenceStatus)b, c); break;
            case 9: ChatSerializer.Write((Belbenix.Communication.SendMessageRequest)b, c); break;
            case 10: ChatSerializer.Write((Belbenix.Communication.UserPresenceBroadcast)b, c); break;
        }
    }

    protected override object Deserialize(int a, object b, ProtoBuf.ProtoReader c)
    {
        switch (a)
        {
            // An unknown key yields null rather than an exception, so a caller passing a type
            // outside knownTypes gets no object back.
            default: return null;
            case 0: return ChatSerializer.Read((Belbenix.Communication.ChatClientInfo)b, c);
            case 1: return ChatSerializer.Read((Belbenix.Communication.ChatHistory)b, c);
            case 2: return ChatSerializer.Read((Belbenix.Communication.ChatLoginRequest)b, c);
            case 3: return ChatSerializer.Read((Belbenix.Communication.ChatLoginResponse)b, c);
            case 4: return ChatSerializer.Read((Belbenix.Communication.ChatMessage)b, c);
            case 5: return ChatSerializer.Read((Belbenix.Communication.ChatSettings)b, c);
            case 6: return ChatSerializer.Read((Belbenix.Communication.NewMessageBroadcast)b, c);
            case 7: return ChatSerializer.Read((Belbenix.Communication.Participant)b, c);
            // PresenceStatus goes through the boxed helper because b may be null and an enum
            // cannot be cast from a null object.
            case 8: return ChatSerializer.ReadPresenceStatus(b, c);
            case 9: return ChatSerializer.Read((Belbenix.Communication.SendMessageRequest)b, c);
            case 10: return ChatSerializer.Read((Belbenix.Communication.UserPresenceBroadcast)b, c);
        }
    }
}
