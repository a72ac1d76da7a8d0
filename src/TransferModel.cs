/*
 * Groups a string Id, a long FileNumber and a byte array as one serializable unit, with no checks
 * between the fields.
 */
using System;

namespace Solredex.CC.ChatModel
{
    [Serializable]
    public class TransferModel
    {
        private string _Id;

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private long _FileNumber;

        public long FileNumber
        {
            get { return _FileNumber; }
            set { _FileNumber = value; }
        }

        /// <summary>
        /// FileByte starts as null and is shared by reference when it is set.
        /// </summary>
        private byte[] fileByte;

        public byte[] FileByte
        {
            get { return fileByte; }
            set { fileByte = value; }
        }        
    }
}
