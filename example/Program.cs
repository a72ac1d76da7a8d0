/*
 * Reads the file named on the command line and writes a transfer header, the file cut into
 * 1024-byte chunks, and a whole-file image record into one BinaryFormatter stream. It then rewinds
 * the stream and reads the three kinds of record back in the same order, rejoining the chunks
 * until the byte count reaches the header's length. The chat message is only printed and is never
 * serialized.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Solredex.CC.ChatModel.Example
{
    /// <summary>
    /// ACCOUNT sends FILE: the sender writes the models with BinaryFormatter into one stream, which
    /// stands in for the network, and the receiver reads them back in the same order.
    /// </summary>
    public static class Program
    {
        private const int ChunkSize = 1024;

        public static int Main(string[] args)
        {
            // Both FILE and ACCOUNT are required; with fewer arguments it prints usage and exits
            // with code 1 before reading any file.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example FILE ACCOUNT");
                return 1;
            }

            byte[] file = File.ReadAllBytes(args[0]);
            string fileName = Path.GetFileName(args[0]);
            IPEndPoint remotePoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9000);

            ChatMessageModel message = new ChatMessageModel();
            message.Account = args[1];
            message.Message = Encoding.UTF8.GetBytes("sends the file " + fileName);
            message.SendTime = DateTime.Now;

            FileTransferModel sending = new FileTransferModel();
            sending.ID = Guid.NewGuid().ToString();
            sending.FileName = fileName;
            sending.FileSuffix = Path.GetExtension(fileName);
            sending.FilePath = Path.GetFullPath(args[0]);
            sending.FileLength = file.Length.ToString();
            // FileLength carries the size as text, while FileSumLengh is the number the receiving
            // loop compares against.
            sending.FileSumLengh = file.Length;
            sending.IsSend = true;
            sending.RemotePoint = remotePoint;

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream wire = new MemoryStream();
            formatter.Serialize(wire, sending);
            for (int offset = 0; offset < file.Length; offset += ChunkSize)
            {
                TransferModel chunk = new TransferModel();
                chunk.Id = sending.ID;
                // Chunk indexes count from zero: for a 2500-byte file, offsets 0, 1024 and 2048
                // give FileNumber 0, 1 and 2.
                chunk.FileNumber = offset / ChunkSize;
                // The last chunk holds only what remains, 2500 - 2048 = 452 bytes in that example.
                chunk.FileByte = new byte[Math.Min(ChunkSize, file.Length - offset)];
                Array.Copy(file, offset, chunk.FileByte, 0, chunk.FileByte.Length);

                TransferInfo info = new TransferInfo();
                info.RemotePoint = remotePoint;
                info.SendDateTime = DateTime.Now;
                info.SendCount = 1;
                info.Transfer = chunk;
                // Only the TransferModel is written, because BinaryFormatter refuses a
                // TransferInfo with a SerializationException, as the tests show.
                formatter.Serialize(wire, info.Transfer);
            }

            ImageCacheModel image = new ImageCacheModel();
            image.ID = sending.ID;
            image.Extension = sending.FileSuffix;
            image.Source = file;
            image.FileSumLengh = file.Length;
            image.RemotePoint = remotePoint;
            formatter.Serialize(wire, image);

            // Without rewinding, Deserialize would start after the last record written.
            wire.Position = 0;
            FileTransferModel receiving = (FileTransferModel)formatter.Deserialize(wire);
            MemoryStream rejoined = new MemoryStream();
            int chunks = 0;
            // Each pass adds one chunk's length, so for 2500 bytes CurrentReceiver grows by 1024,
            // 1024 and 452, and the loop stops after three reads with the image record next in the
            // stream.
            while (receiving.CurrentReceiver < receiving.FileSumLengh)
            {
                TransferModel chunk = (TransferModel)formatter.Deserialize(wire);
                rejoined.Write(chunk.FileByte, 0, chunk.FileByte.Length);
                receiving.CurrentReceiver += chunk.FileByte.Length;
                chunks++;
            }
            // The formatter returns records strictly in write order, so the image record can only
            // be read after every chunk.
            ImageCacheModel cached = (ImageCacheModel)formatter.Deserialize(wire);

            Console.WriteLine("{0} at {1}: {2}", message.Account, message.SendTime, Encoding.UTF8.GetString(message.Message));
            Console.WriteLine("received {0} of {1} bytes in {2} chunks", receiving.CurrentReceiver, receiving.FileSumLengh, chunks);
            Console.WriteLine("rejoined bytes equal the file: {0}", rejoined.ToArray().SequenceEqual(file));
            Console.WriteLine("cached image {0}, extension {1}, {2} bytes", cached.ID, cached.Extension, cached.Source.Length);
            return 0;
        }
    }
}
