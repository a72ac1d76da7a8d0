/*
 * Carries an image's ID, extension, raw bytes, a length value and a remote endpoint as plain
 * serializable properties without validation.
 */
using System;
using System.Net;

namespace Solredex.CC.ChatModel
{
    [Serializable]
    public class ImageCacheModel
    {
        private string _ID;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Extension;

        public string Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }


        /// <summary>
        /// Source stores and returns the array reference itself, so this object and its callers
        /// share the same bytes.
        /// </summary>
        private byte[] _Source;

        public byte[] Source
        {
            get { return _Source; }
            set { _Source = value; }
        }



        /// <summary>
        /// FileSumLengh is set independently of Source, so it need not equal Source.Length.
        /// </summary>
        private long fileSumLengh;

        public long FileSumLengh
        {
            get { return fileSumLengh; }
            set { fileSumLengh = value; }
        }

        private IPEndPoint _remotePoint;

        public IPEndPoint RemotePoint
        {
            get { return _remotePoint; }
            set { _remotePoint = value; }
        }
    }
}
