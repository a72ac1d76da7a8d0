/*
 * Describes a file transfer: identity, name, suffix, path, two length values, a progress counter,
 * a send flag and the remote endpoint. Every property is a plain backing-field accessor with no
 * checks, so any consistency between them is left to callers.
 */
using System;
using System.Net;

namespace Solredex.CC.ChatModel
{
    /// <summary>
    /// The Serializable attribute lets serializers that honour it include this class's fields.
    /// </summary>
    [Serializable]
    public class FileTransferModel
    {
        private string m_ID;

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_FileName;

        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        private string fileSuffix;

        public string FileSuffix
        {
            get { return fileSuffix; }
            set { fileSuffix = value; }
        }

        private string m_FilePath;

        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }

        /// <summary>
        /// FileLength is kept as a string, apart from the numeric FileSumLengh, and nothing here
        /// keeps the two in agreement.
        /// </summary>
        private string m_FileLength;

        public string FileLength
        {
            get { return m_FileLength; }
            set { m_FileLength = value; }
        }

        private long fileSumLengh;

        public long FileSumLengh
        {
            get { return fileSumLengh; }
            set { fileSumLengh = value; }
        }

        /// <summary>
        /// No bound against FileSumLengh is enforced on this counter here.
        /// </summary>
        private long _CurrentReceiver;

        public long CurrentReceiver
        {
            get { return _CurrentReceiver; }
            set { _CurrentReceiver = value; }
        }

        private bool _IsSend;

        public bool IsSend
        {
            get { return _IsSend; }
            set { _IsSend = value; }
        }

        private IPEndPoint _remotePoint;

        public IPEndPoint RemotePoint
        {
            get { return _remotePoint; }
            set { _remotePoint = value; }
        }

    }
}
