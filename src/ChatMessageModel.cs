/*
 * Holds one chat message as plain mutable properties with no validation: an integer ID, an account
 * string, the message body as raw bytes, a send time and an integer SunCount.
 */
using System;

namespace Solredex.CC.ChatModel
{
    public class ChatMessageModel
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Account;
        public string Account
        {
            get { return m_Account; }
            set { m_Account = value; }
        }

        private byte[] m_Message;

        /// <summary>
        /// The getter returns the stored array itself, so changes a caller makes to its elements
        /// show up in this object too.
        /// </summary>
        public byte[] Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }

        private DateTime m_SendTime;

        public DateTime SendTime
        {
            get { return m_SendTime; }
            set { m_SendTime = value; }
        }

        private int sunCount;

        public int SunCount
        {
            get { return sunCount; }
            set { sunCount = value; }
        }

    }
}
