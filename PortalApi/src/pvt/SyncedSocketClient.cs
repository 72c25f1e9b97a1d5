/*
 * Connects in the constructor, which blocks until the TCP connection is made and throws if it
 * cannot, then starts a background reader that does not keep the process alive. Subclasses supply
 * readNext and connectionLost, and take queued bytes through popMessage, which locks the same
 * queue the reader locks. Chunks are raw reads, so one may hold part of a message or several
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Portal.Api.pvt
{
    /// <summary>
    /// A TCP connection to the server. A background thread queues each received chunk in rxList;
    /// sends go out one at a time. When the connection ends, by the server or by close(),
    /// connectionLost() is called once and stop is set.
    /// </summary>
    abstract class SyncedSocketClient
    {
        protected APIDebugStream debug;
        protected volatile Boolean stop = false;
        protected Queue<byte[]> rxList = new Queue<byte[]>();

        private TcpClient client;
        private NetworkStream stream;
        private Object sendLock = new Object();
        /// <summary>
        /// 0 while open and 1 once close() has begun; it is changed only through
        /// Interlocked.Exchange, so close() runs its body once even when the reader and a caller
        /// race.
        /// </summary>
        private int ended = 0;

        public SyncedSocketClient(String ip, int port, APIDebugStream debug)
        {
            this.debug = debug;
            client = new TcpClient(ip, port);
            stream = client.GetStream();

            Thread receiver = new Thread(new ThreadStart(receive));
            receiver.Name = "receiveThread";
            receiver.IsBackground = true;
            receiver.Start();
        }

        public abstract void connectionLost();

        public abstract Object readNext();

        protected Object popMessage(Queue<byte[]> list)
        {
            lock (list)
            {
                return list.Count > 0 ? list.Dequeue() : null;
            }
        }

        public void sendMessage(byte[] message)
        {
            // Writers on different threads are serialised so the bytes of two messages never
            // interleave on the stream.
            lock (sendLock)
            {
                stream.Write(message, 0, message.Length);
            }
        }

        public void close()
        {
            if (Interlocked.Exchange(ref ended, 1) == 1)
                return;
            // Closing the client first makes the reader's blocked Read end; stop is set only after
            // connectionLost has returned.
            client.Close();
            connectionLost();
            stop = true;
        }

        private void receive()
        {
            byte[] buffer = new byte[8192];
            try
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] chunk = new byte[read];
                    // The buffer is reused by the next Read, so each chunk is copied at its exact
                    // length: 300 bytes read gives a 300-byte array.
                    Array.Copy(buffer, chunk, read);
                    lock (rxList)
                    {
                        rxList.Enqueue(chunk);
                    }
                }
            }
            catch (Exception e)
            {
                debug.writeDebugMessage("SyncedSocketClient::receive ended :: " + e.Message);
            }
            // Reached when the server ends the stream, since Read returns 0, or after a read error
            // such as the one close() itself causes.
            close();
        }
    }
}
