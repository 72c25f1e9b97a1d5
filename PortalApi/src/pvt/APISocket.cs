using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.Xml.Serialization;
using System.IO;

using Crypt;

namespace Portal.Api.pvt
{
    class APISocket : SyncedSocketClient, ISocketAPI
    {
        /// <summary>
        /// Default reply wait in milliseconds, used by sendMessage and by readNext().
        /// </summary>
        private long timeout = 1500; // how long is a reasonable time for a message to be rx'ed

        private List<TransackListener> listeners = new List<TransackListener>();
        private List<CommandListener> cmdlisteners = new List<CommandListener>();
        /// <summary>
        /// Bytes of a message whose 0 terminator has not arrived yet. Only the receive thread
        /// touches it.
        /// </summary>
        MemoryStream messageStream = new MemoryStream();  // used to accumulate the response from the socket until a terminator is detected
        /// <summary>
        /// Replies waiting to be collected, keyed by protocol id. Only ids listed in
        /// expectedProtocolIds are stored.
        /// </summary>
        private Dictionary<long, RxMessage> other = new Dictionary<long,RxMessage>(200);
        private List<Int64> expectedProtocolIds = new List<long>();

        private Boolean connected = false; // socket connection
        private CryptDriverInterface crypt;

        public APISocket(string ip, int port, Boolean secure)
            : this(ip, port, secure, null)
        {
        }

        public APISocket(string ip, int port, Boolean secure, APIDebugStream debug)
            : base(ip, port, debug)
        {
            // Replies are decrypted with this same instance in deserializeObject.
            crypt = new Crypt.Crypt(secure);
            connected = true;

            // start a new thread to listen for messages async //
            Thread procMsg = new Thread(new ThreadStart(processRxBuffer));
            procMsg.Name = "processMsgThread";
            procMsg.Start();
        }

        public void connectionReset()
        {
            connected = true;
        }

        public Boolean autoReconnect()
        {
            return true;
        }

        public Boolean isConnected()
        {
            return this.connected;
        }

        public void disconnect()
        {
            close();
        }

        public void setMessageRxTimeOut(long timeout)
        {
            debug.writeDebugMessage("set Received message timeout :: " + timeout);

            this.timeout = timeout; // milliseconds
        }

        public protocol sendMessage(protocol p)
        {
            return sendMessage(p, false);
        }

        // sends a message and, unless the reply is ignored, waits for the reply with the same protocol id //

        public protocol sendMessage(protocol objectToSend, Boolean ignoreReply)
        {
            debug.writeDebugMessage("APISocket::Sending a message:");

            long protocolId = objectToSend.id;
            byte[] toBytes = null;

            byte[] bMessage = null;

            // A dbupdate message is sent as its own prepared XML, and its reply is matched by
            // the dbupdate's protocol id rather than objectToSend.id.
            if (objectToSend.dbupdate != null)
            {
                protocolId = objectToSend.dbupdate.getProtocolId();
                toBytes = Encoding.UTF8.GetBytes(objectToSend.dbupdate.xml);
            }
            else
            {
                toBytes = Encoding.UTF8.GetBytes(objectToSend.SerializeObject());
            }

            debug.writeDebugMessage("Sending message :: " + Encoding.UTF8.GetString(toBytes));

            // The 0 terminator is added after encryption, and the receiver splits on 0 before
            // decrypting.
            toBytes = crypt.Encrypt(toBytes);

            bMessage = new byte[toBytes.Length + 1];
            for (int i = 0; i < toBytes.Length; i++)
                bMessage[i] = toBytes[i];
            bMessage[bMessage.Length - 1] = 0;


            // add this protocol id to a list to denote we will be expecting a response to it
            lock (expectedProtocolIds)
            {
                expectedProtocolIds.Add(protocolId);
            }

            sendMessage(bMessage);

            // With ignoreReply the id stays registered, so a later reply with that id is still
            // stored in other.
            if (ignoreReply)
                return null;

            // uses the default timeout //
            return (protocol)readNext(timeout, protocolId);
        }

        // function to continuously run and process incoming messages //

        private void processRxBuffer()
        {
            // Polls every 5 ms when nothing is queued, and handles one received chunk per pass.
            while (!stop)
            {
                byte[] b;

                if ((b = (byte[])popMessage(rxList)) != null)
                {
                    procReply(b);
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
        }


        // function to notify listeners a connection has been lost //
        // the calling instance needs to attempt to reconnect if // 
        // it wants to recieve messages again //
        public override void connectionLost()
        {
            connected = false;

            // say bye bye to the registered listeners //
            foreach (APIListener l in listeners)
            {
                l.onConnectionLost();
            }

            // say bye bye to the registered listeners //
            foreach (APIListener l in cmdlisteners)
            {
                l.onConnectionLost();
            }
        }

        // function that takes a byte stream and creates our domain objects from it //
        // each message must end with a 0 to denote the end // 
        private void procReply(byte[] rawbytes)
        {
            // since multiple messages can be in the same record //
            // we need to loop over then and send each to the //
            // deserializer //
            int lastStart = 0;

            // since this is a stream, we need to add them together to get the correct //
            // full stream length //
            for (int i = 0; i < rawbytes.Length; i++)
            {
                if (rawbytes[i] == 0x00)
                {
                    // we got our termination character, lets begin reconstruction //

                    messageStream.Write(rawbytes, lastStart, (i - lastStart));

                    // pass it off to the reconstructor //
                    deserializeObject(messageStream.ToArray());

                    // reset the accumulator //
                    messageStream.Dispose();
                    messageStream.Close();
                    messageStream = new MemoryStream();
                    lastStart = i + 1;
                }
            }

            // if we didnt use the whole thing above, we need to add it to the buffer for next time //
            if (lastStart != rawbytes.Length)
                messageStream.Write(rawbytes, lastStart, (rawbytes.Length - lastStart));
        }

        public void setTimeout(long timeout)
        {
            this.timeout = timeout;
        }

        // functions to deserialize a message and send it back to where it need to go //

        private void deserializeObject(byte[] b)
        {
            debug.writeDebugMessage("APISocket::Starting to deserialize an object");

            try
            {
                if (crypt != null)
                {
                    b = crypt.Decrypt(b);
                }

                // strip a leading '@Pi' //
                String tmpReply = Encoding.UTF8.GetString(b);
                // The 3-character "@Pi" prefix is removed before the XML is parsed.
                if (tmpReply.StartsWith("@Pi"))
                {
                    tmpReply = tmpReply.Substring(3);
                }

                debug.writeDebugMessage("Received Message :: " + tmpReply);

                // Any reply whose text lacks "protocol" is dropped without notifying anyone.
                if (!tmpReply.Contains("protocol"))
                {
                    debug.writeDebugMessage("APISocket::Invalid message type");
                    // these are transaction messages we can ignore //
                    return;
                }

                RxMessage reply = new RxMessage(SerializerExtensions.DeserializeObject(tmpReply));

                debug.writeDebugMessage("Message type :: " + reply.type);

                if (reply.type == MESSTYPE.P_TRANSACK)
                {
                    foreach (TransackListener l in listeners)
                    {
                        l.onTransackReceived(reply.obj.transaction);
                    }
                }
                else if (reply.type == MESSTYPE.P_COMMAND)
                {
                    // A command goes to the command listeners when any are registered. Otherwise
                    // it is treated as the reply to a waiting sendMessage.
                    if (cmdlisteners.Count > 0)
                    {
                        foreach (CommandListener l in cmdlisteners)
                        {
                            l.onCommandReceived(reply.obj.command.status);
                        }
                    }
                    else
                    {
                        debug.writeDebugMessage("APISocket::deserializeObject().  2. Adding rxMess to other");
                        AddResponseMessageToCollection(reply);
                    }
                }
                else
                {
                    debug.writeDebugMessage("APISocket::deserializeObject().  1. Adding rxMess to other");
                    AddResponseMessageToCollection(reply);
                }
            }
            catch (Exception e)
            {

                debug.writeDebugMessage("APISocket::Received Message Error :: " + e.ToString());
                Console.WriteLine("Received message error : " + e);
            }
        }

        public override Object readNext()
        {
            return readNext(timeout, 0);
        }

        public Object readNext(long ms, long protocolId) //timeout is in milliseconds
        {
            debug.writeDebugMessage("APISocket::readNext Starting to read from other with timeout (" + ms + ").");

            // set timeout //
            DateTime timeout = DateTime.Now.AddMilliseconds(ms);


            // Checks every 5 ms until the deadline, so the actual wait can run a few ms past ms.
            do
            {
                Thread.Sleep(5);

                // if there is potentially one there, get it //
                // If present, we need an object from the list //
                // and clear this class member for future results //
                lock (expectedProtocolIds)
                {
                    if (!other.ContainsKey(protocolId))
                        continue;

                    expectedProtocolIds.Remove(protocolId);
                    return GetItem(protocolId).obj;
                }
            }
            while (timeout > DateTime.Now);

            // The final check is made under the same lock that guards storing. A reply stored just
            // before the id is removed is still returned, and one arriving afterwards is refused.
            lock (expectedProtocolIds)
            {
                expectedProtocolIds.Remove(protocolId);

                if (other.ContainsKey(protocolId))
                    return GetItem(protocolId).obj;
            }

            throw new TimeoutException("Timed out waiting for message : [" + ms + "ms, " + protocolId + " id]");
        }

        /// <summary>
        /// Removes the entry even when it carries an error, and then throws that error's desc.
        /// </summary>
        private RxMessage GetItem(long protocolId)
        {
            RxMessage rtn = null;
            other.TryGetValue(protocolId, out rtn);

            other.Remove(protocolId);

            if (rtn.err != null)
            {
                throw new Exception(rtn.err.desc);
            }

            return rtn;
        }

        private void AddResponseMessageToCollection(RxMessage rxMessage)
        {
            long rxProtocolId = rxMessage.obj.id;
            lock (expectedProtocolIds)
            {
                // Replies nobody is waiting for are dropped. Dictionary.Add throws if the id is
                // already present.
                if (expectedProtocolIds.Contains(rxProtocolId))
                    other.Add(rxProtocolId, rxMessage);
            }
        }

        // function that allows an instance to bind a listener //
        // to the API, making it reactive to transactions //

        public void registerListener(TransackListener listener)
        {
            // Each listener is added only once. Notifications go out in registration order.
            // A new list replaces the old, so a notification under way is not disturbed.
            if (!listeners.Contains(listener))
            {
                listeners = new List<TransackListener>(listeners) { listener };
            }
        }

        public void registerCommandListener(CommandListener listener)
        {
            if (!(cmdlisteners.Contains(listener)))
            {
                cmdlisteners = new List<CommandListener>(cmdlisteners) { listener };
            }
        }


    }
}
