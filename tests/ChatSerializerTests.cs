/*
 * Checks ChatSerializer against the message types through three helpers: Write serializes to a
 * memory stream and returns its bytes, Read deserializes a fresh stream, optionally into an
 * existing object, and RoundTrip chains the two. Most tests build a message, round trip it and
 * compare both values and Specified flags. Others pin exact bytes, keep unknown fields through a
 * read and write, check that unflagged fields are omitted and that reading merges into a passed
 * object, and cover out-of-range enums and subclassed nested messages.
 */
using ProtoBuf;
using System;
using System.IO;
using Xunit;

namespace Belbenix.Communication.Tests
{
    public class ChatSerializerTests
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own serializer.
        /// </summary>
        private readonly ChatSerializer serializer = new ChatSerializer();

        private byte[] Write(object value)
        {
            MemoryStream stream = new MemoryStream();
            serializer.Serialize(stream, value);
            return stream.ToArray();
        }

        /// <summary>
        /// default(T) is null for class types, so Read builds a new object unless a target is
        /// passed; when one is passed, the merge test shows that same object is filled and
        /// returned.
        /// </summary>
        private T Read<T>(byte[] bytes, T into = default(T))
        {
            return (T)serializer.Deserialize(new MemoryStream(bytes), into, typeof(T));
        }

        private T RoundTrip<T>(T value) => Read<T>(Write(value));

        /// <summary>
        /// Sender, time and type are fixed so AssertMessage can check all four fields given only
        /// the text.
        /// </summary>
        private static ChatMessage Message(string msg) => new ChatMessage
        {
            msg = msg, msgSpecified = true, senderId = "u1", senderIdSpecified = true,
            time = 1700000000123UL, timeSpecified = true, type = 2, typeSpecified = true
        };

        private static void AssertMessage(string msg, ChatMessage m)
        {
            // Flags are asserted separately because reading must set them, not just restore the
            // values.
            Assert.True(m.msgSpecified && m.senderIdSpecified && m.timeSpecified && m.typeSpecified);
            Assert.Equal((msg, "u1", 1700000000123UL, 2), (m.msg, m.senderId, m.time, m.type));
        }

        [Fact]
        public void LoginRequestComesBackWhole()
        {
            ChatLoginRequest r = RoundTrip(new ChatLoginRequest
            {
                userId = "u1", userIdSpecified = true, pass = "secret", passSpecified = true,
                roomId = "room", roomIdSpecified = true, chatNodeAddress = "node:1", chatNodeAddressSpecified = true,
                alias = "Ann", aliasSpecified = true,
                clientInfo = new ChatClientInfo
                {
                    deviceId = "dev", deviceIdSpecified = true, platformId = 3, platformIdSpecified = true,
                    languageId = 44, languageIdSpecified = true, applicationVersion = 120, applicationVersionSpecified = true,
                    deviceToken = "tok", deviceTokenSpecified = true
                }
            });
            Assert.True(r.userIdSpecified && r.passSpecified && r.roomIdSpecified && r.chatNodeAddressSpecified && r.aliasSpecified);
            Assert.Equal(("u1", "secret", "room", "node:1", "Ann"), (r.userId, r.pass, r.roomId, r.chatNodeAddress, r.alias));
            ChatClientInfo c = r.clientInfo;
            Assert.True(c.deviceIdSpecified && c.platformIdSpecified && c.languageIdSpecified && c.applicationVersionSpecified && c.deviceTokenSpecified);
            Assert.Equal(("dev", 3, 44, 120, "tok"), (c.deviceId, c.platformId, c.languageId, c.applicationVersion, c.deviceToken));
        }

        [Fact]
        public void LoginResponseComesBackWhole()
        {
            ChatHistory history = new ChatHistory { roomId = "room", roomIdSpecified = true };
            history.msgs.Add(Message("first"));
            history.msgs.Add(Message("second"));
            // The first participant has a status but no alias and the second the reverse, so the
            // test checks that unset fields stay unflagged per element.
            history.participants.Add(new Participant { userId = "u1", userIdSpecified = true, status = PresenceStatus.AWAY, statusSpecified = true });
            history.participants.Add(new Participant { userId = "u2", userIdSpecified = true, alias = "Bo", aliasSpecified = true });
            ChatLoginResponse r = RoundTrip(new ChatLoginResponse
            {
                history = history, serverTime = -5, serverTimeSpecified = true,
                settings = new ChatSettings
                {
                    maxProtoSizeKBs = 64, maxProtoSizeKBsSpecified = true, maxMsgLengthChars = 500, maxMsgLengthCharsSpecified = true,
                    maxParams = 8, maxParamsSpecified = true, reconnectIntervalMillis = 5000000000L, reconnectIntervalMillisSpecified = true
                }
            });
            Assert.True(r.serverTimeSpecified);
            Assert.Equal(-5L, r.serverTime);
            Assert.Equal(("room", true), (r.history.roomId, r.history.roomIdSpecified));
            Assert.Equal(2, r.history.msgs.Count);
            AssertMessage("first", r.history.msgs[0]);
            AssertMessage("second", r.history.msgs[1]);
            Participant p1 = r.history.participants[0], p2 = r.history.participants[1];
            Assert.Equal(2, r.history.participants.Count);
            Assert.Equal(("u1", PresenceStatus.AWAY, true, false), (p1.userId, p1.status, p1.statusSpecified, p1.aliasSpecified));
            Assert.Equal(("u2", "Bo", false), (p2.userId, p2.alias, p2.statusSpecified));
            ChatSettings s = r.settings;
            Assert.True(s.maxProtoSizeKBsSpecified && s.maxMsgLengthCharsSpecified && s.maxParamsSpecified && s.reconnectIntervalMillisSpecified);
            Assert.Equal((64, 500, 8, 5000000000L), (s.maxProtoSizeKBs, s.maxMsgLengthChars, s.maxParams, s.reconnectIntervalMillis));
        }

        [Fact]
        public void SendMessageKeepsParametersInOrder()
        {
            ChatMessage message = Message("hello");
            // The empty string and repeated "a" check that entries are neither dropped nor
            // collapsed and stay in order.
            message.parameters.AddRange(new[] { "a", "", "a" });
            SendMessageRequest r = RoundTrip(new SendMessageRequest
            {
                msg = message, roomId = "room", roomIdSpecified = true, originGwId = 17, originGwIdSpecified = true
            });
            AssertMessage("hello", r.msg);
            Assert.Equal(new[] { "a", "", "a" }, r.msg.parameters);
            Assert.Equal(("room", true, 17, true), (r.roomId, r.roomIdSpecified, r.originGwId, r.originGwIdSpecified));
        }

        [Fact]
        public void NewMessageBroadcastComesBackWhole()
        {
            NewMessageBroadcast r = RoundTrip(new NewMessageBroadcast { msg = Message("hi"), roomId = "room", roomIdSpecified = true });
            AssertMessage("hi", r.msg);
            Assert.Equal(("room", true), (r.roomId, r.roomIdSpecified));
        }

        [Fact]
        public void UserPresenceBroadcastComesBackAndMergesStatus()
        {
            UserPresenceBroadcast r = RoundTrip(new UserPresenceBroadcast
            {
                user = new Participant { userId = "u1", userIdSpecified = true, status = PresenceStatus.AWAY, statusSpecified = true },
                roomId = "room", roomIdSpecified = true
            });
            Assert.Equal(("u1", PresenceStatus.AWAY, "room"), (r.user.userId, r.user.status, r.roomId));

            // This payload carries only a status, with no userId or roomId.
            byte[] offline = Write(new UserPresenceBroadcast { user = new Participant { status = PresenceStatus.OFFLINE, statusSpecified = true } });
            // Reading into r merges: the same object comes back, userId and roomId remain from the
            // first read, and only the status changes.
            UserPresenceBroadcast merged = Read(offline, r);
            Assert.Same(r, merged);
            Assert.Equal(("u1", PresenceStatus.OFFLINE, "room"), (merged.user.userId, merged.user.status, merged.roomId));
        }

        [Fact]
        public void BarePresenceStatusIsFieldOne()
        {
            // An enum written as a top-level value is wrapped as field one, and the expected bytes
            // pin its wire form.
            byte[] bytes = Write(PresenceStatus.OFFLINE);
            Assert.Equal(new byte[] { 0x08, 0x03 }, bytes);
            Assert.Equal(PresenceStatus.OFFLINE, Read<PresenceStatus>(bytes));
        }

        [Fact]
        public void UnknownFieldsSurviveReadAndWrite()
        {
            // deviceId "d", platformId 7, then field 9 (varint 5) and field 10 (string "hi").
            byte[] bytes = { 0x0A, 0x01, 0x64, 0x10, 0x07, 0x48, 0x05, 0x52, 0x02, 0x68, 0x69 };
            ChatClientInfo c = Read<ChatClientInfo>(bytes);
            Assert.Equal(("d", 7), (c.deviceId, c.platformId));
            // Byte equality shows that fields 9 and 10 are written back after the known fields, in
            // their original order and encoding.
            Assert.Equal(bytes, Write(c));
        }

        [Fact]
        public void UnspecifiedFieldsAreNotWrittenAndEmptyPayloadReadsAsNewObject()
        {
            // The values are non-default, but their flags are false, so nothing is written.
            Assert.Empty(Write(new ChatClientInfo { deviceId = "dev", platformId = 3 }));
            Assert.Empty(Write(new ChatSettings { maxParams = 8, reconnectIntervalMillis = 9 }));

            // An empty payload still yields a new object, with every flag false.
            ChatClientInfo c = Read<ChatClientInfo>(new byte[0]);
            Assert.NotNull(c);
            Assert.False(c.deviceIdSpecified || c.platformIdSpecified || c.languageIdSpecified || c.applicationVersionSpecified || c.deviceTokenSpecified);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(9)]
        public void ParticipantStatusOutsideTheThreeReadsAsAvailable(byte wire)
        {
            // Both zero and nine read as AVAILABLE with the flag set, so zero is not treated as an
            // absent field.
            Participant p = Read<Participant>(new byte[] { 0x10, wire });
            Assert.Equal((PresenceStatus.AVAILABLE, true), (p.status, p.statusSpecified));
        }

        [Fact]
        public void WritingUnknownParticipantStatusThrows()
        {
            Participant p = new Participant { status = (PresenceStatus)7, statusSpecified = true };
            // Unlike reading, which maps unknown statuses to AVAILABLE, writing one fails.
            Assert.Throws<ProtoException>(() => Write(p));
        }

        /// <summary>
        /// This empty subclass exists only to give clientInfo a runtime type other than
        /// ChatClientInfo.
        /// </summary>
        private class DerivedClientInfo : ChatClientInfo
        {
        }

        [Fact]
        public void NestedSubclassThrowsOnSerialize()
        {
            ChatLoginRequest r = new ChatLoginRequest { clientInfo = new DerivedClientInfo() };
            // The failure is an InvalidOperationException, not the ProtoException thrown for a bad
            // enum value.
            Assert.Throws<InvalidOperationException>(() => Write(r));
        }
    }
}
