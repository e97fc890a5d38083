/*
 * Builds a login request with nested client info, writes it to a memory stream, prints the bytes
 * as hex, then deserializes a fresh stream over those bytes and prints the fields. Each value is
 * set together with its Specified flag, since the tests show an unflagged field is not written.
 */
using System;
using System.IO;

namespace Belbenix.Communication.Example
{
    // Writes a login request with ChatSerializer, prints its bytes in hex, and reads them back.
    public static class Program
    {
        public static void Main()
        {
            ChatSerializer serializer = new ChatSerializer();
            ChatLoginRequest request = new ChatLoginRequest
            {
                userId = "alice", userIdSpecified = true,
                roomId = "lobby", roomIdSpecified = true,
                clientInfo = new ChatClientInfo { deviceId = "phone-1", deviceIdSpecified = true, platformId = 2, platformIdSpecified = true }
            };

            MemoryStream stream = new MemoryStream();
            serializer.Serialize(stream, request);
            // ToArray copies every written byte whatever the stream's Position is, so the stream
            // needs no rewind.
            byte[] bytes = stream.ToArray();
            Console.WriteLine("bytes: " + BitConverter.ToString(bytes).Replace("-", " "));

            // Passing null asks for a new object rather than filling an existing one, and the type
            // argument picks the layout the bytes are read as.
            ChatLoginRequest read = (ChatLoginRequest)serializer.Deserialize(new MemoryStream(bytes), null, typeof(ChatLoginRequest));
            Console.WriteLine("userId: " + read.userId);
            Console.WriteLine("roomId: " + read.roomId);
            Console.WriteLine("clientInfo.deviceId: " + read.clientInfo.deviceId);
            Console.WriteLine("clientInfo.platformId: " + read.clientInfo.platformId);
        }
    }
}
