using System;
using System.IO;

namespace Portal.Api
{
    /// <summary>
    /// Debug log of a PortalAPI. The parameterless form writes nowhere; otherwise each message is
    /// one line, led by the application's name, in the given stream (read it through BaseStream).
    /// </summary>
    public class APIDebugStream : StreamWriter
    {
        private String appname = "";

        public APIDebugStream() : base(Stream.Null)
        {
        }

        public APIDebugStream(Stream stream, String appname, Boolean autoFlush) : base(stream)
        {
            this.appname = appname;
            this.AutoFlush = autoFlush;
        }

        public void writeDebugMessage(String message)
        {
            lock (this)
            {
                WriteLine(appname + " " + message);
            }
        }
    }
}
