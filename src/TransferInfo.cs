/*
 * Pairs a TransferModel with a remote endpoint, a send time and a send count, all as plain
 * settable properties.
 */
using System;
using System.Net;

namespace Solredex.CC.ChatModel
{
   public class TransferInfo
    {
       private IPEndPoint _remotePoint;

       public IPEndPoint RemotePoint
       {
           get { return _remotePoint; }
           set { _remotePoint = value; }
       }

       private DateTime _sendDateTime;

       public DateTime SendDateTime
       {
           get { return _sendDateTime; }
           set { _sendDateTime = value; }
       }

       private int _SendCount;

       public int SendCount
       {
           get { return _SendCount; }
           set { _SendCount = value; }
       }

       /// <summary>
       /// Transfer holds a reference to the model, so edits to that TransferModel are seen through
       /// every TransferInfo that points at it.
       /// </summary>
       private TransferModel _Transfer;

       public TransferModel Transfer
       {
           get { return _Transfer; }
           set { _Transfer = value; }
       }
    }
}
