/*
 * Sends each chat model through BinaryFormatter in memory and checks that the fields set
 * beforehand come back unchanged, using RoundTrip as the shared helper. Further tests show that a
 * TransferInfo cannot be serialized while its TransferModel can, and that ChatMessageModel keeps
 * the caller's byte array rather than a copy.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Solredex.CC.ChatModel;
using Xunit;

namespace Solredex.CC.ChatModel.Tests
{
    public class ModelTests
    {
        // Mono's IPAddress.Loopback is a read-only subclass that BinaryFormatter refuses.
        private static readonly IPEndPoint Remote = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9000);

        /// <summary>
        /// A fresh formatter and stream per call keep the tests independent; the stream is rewound
        /// to 0 before reading and disposed afterwards.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void FileTransferModelRoundTripsWhole()
        {
            var sent = new FileTransferModel
            {
                ID = "t1", FileName = "photo", FileSuffix = ".png", FilePath = "/tmp/photo.png",
                FileLength = "2048", FileSumLengh = 2048, CurrentReceiver = 512, IsSend = true, RemotePoint = Remote
            };

            var read = RoundTrip(sent);

            // Expected numbers use the property types, 2048L and 512L, because each pair is
            // compared as boxed objects.
            Assert.Equal(new object[] { "t1", "photo", ".png", "/tmp/photo.png", "2048", 2048L, 512L, true, Remote },
                new object[] { read.ID, read.FileName, read.FileSuffix, read.FilePath, read.FileLength,
                    read.FileSumLengh, read.CurrentReceiver, read.IsSend, read.RemotePoint });
        }

        [Fact]
        public void ImageCacheModelRoundTripsWhole()
        {
            var sent = new ImageCacheModel
            {
                ID = "i1", Extension = ".jpg", Source = new byte[] { 1, 2, 3 }, FileSumLengh = 3, RemotePoint = Remote
            };

            var read = RoundTrip(sent);

            Assert.Equal(new object[] { "i1", ".jpg", 3L, Remote },
                new object[] { read.ID, read.Extension, read.FileSumLengh, read.RemotePoint });
            // Source is checked by content on its own, outside the object array.
            Assert.Equal(sent.Source, read.Source);
        }

        [Fact]
        public void TransferModelRoundTripsWhole()
        {
            var sent = new TransferModel { Id = "t1", FileNumber = 7, FileByte = new byte[] { 9, 8, 7 } };

            var read = RoundTrip(sent);

            Assert.Equal("t1", read.Id);
            Assert.Equal(7L, read.FileNumber);
            Assert.Equal(sent.FileByte, read.FileByte);
        }

        [Fact]
        public void TransferInfoIsRefusedWhileItsTransferRoundTrips()
        {
            var info = new TransferInfo
            {
                RemotePoint = Remote, SendDateTime = DateTime.Now, SendCount = 1,
                Transfer = new TransferModel { Id = "t1", FileNumber = 2, FileByte = new byte[] { 5 } }
            };

            // The wrapper is refused, which is why the example program writes info.Transfer
            // instead of info.
            Assert.Throws<SerializationException>(() => RoundTrip(info));
            // The wrapped chunk still round-trips on its own, keeping FileNumber 2.
            Assert.Equal(2L, RoundTrip(info.Transfer).FileNumber);
        }

        [Fact]
        public void ChatMessageSharesItsMessageArray()
        {
            var text = Encoding.UTF8.GetBytes("hello");
            var message = new ChatMessageModel { ID = 1, Account = "alice", Message = text, SendTime = DateTime.Now };

            // Editing the caller's array after construction shows through the model, turning
            // "hello" into "jello", so the property holds that same array.
            text[0] = (byte)'j';

            Assert.Equal("alice", message.Account);
            Assert.Equal("jello", Encoding.UTF8.GetString(message.Message));
        }
    }
}
