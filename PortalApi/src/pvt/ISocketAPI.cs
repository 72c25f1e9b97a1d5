/*
 * Connection contract: sendMessage takes a request protocol and returns a protocol, optionally
 * ignoring the reply; listeners receive pushed traffic.
 */
using System;

namespace Portal.Api.pvt
{
    public interface ISocketAPI
    {
        void disconnect();
        void setTimeout(long timeout);
        Boolean isConnected();
        protocol sendMessage(protocol p);
        protocol sendMessage(protocol p, Boolean ignoreReply);
        void registerListener(TransackListener listener);
        void registerCommandListener(CommandListener listener);
    }
}
