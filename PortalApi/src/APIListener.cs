using System;

namespace Portal.Api
{
    /// <summary>
    /// Told when the connection to the server ends; the caller must connect again to hear more.
    /// </summary>
    public interface APIListener
    {
        void onConnectionLost();
    }

    public interface TransackListener : APIListener
    {
        void onTransackReceived(transack transaction);
    }

    /// <summary>
    /// Receives the status of each command the server pushes, such as door and controller status.
    /// </summary>
    public interface CommandListener : APIListener
    {
        void onCommandReceived(String status);
    }
}
