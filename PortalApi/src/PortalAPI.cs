/*
 * Wraps a connection to a Portal server in a client object: connect obtains a socket from one of
 * two factories and stores it, and each later request is built by the IGenerateMessage in jaxb and
 * passed to that socket's sendMessage. Most request methods first check that a socket exists and
 * is still connected. They then read one part of the reply protocol: domain, dbupdate, dbsearch,
 * luceneSearch or command. A "No records found" result gives an empty array, or null for the
 * Lucene search. Listener and status registrations go straight to the current socket, so connect
 * must come first.
 */
using System;
using System.Linq;
using Portal.Api.pvt;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

namespace Portal.Api
{
    /// <summary>
    /// One instance holds at most one socket at a time, and each call to connect replaces it.
    /// </summary>
    public class PortalAPI : ILoggingStream
    {
        /// <summary>
        /// The constructor sets this to a MemoryStream-backed stream when debug is on, or to the
        /// parameterless APIDebugStream otherwise. Methods log through it before any socket check,
        /// so it must stay non-null.
        /// </summary>
        public APIDebugStream debugStream = null;
        public String appname = "";
        /// <summary>
        /// Null until connect has run. If a later connect fails inside the factory, this still
        /// holds the previous socket, which was already disconnected.
        /// </summary>
        public ISocketAPI socket;
        /// <summary>
        /// Builds every outgoing request. The constructor sets it to a GenerateMessage, and it is
        /// public so it can be replaced.
        /// </summary>
        public IGenerateMessage jaxb;

        /// <summary>
        /// Passed to the socket factory on each connect. The constructors without a secure argument
        /// leave it true.
        /// </summary>
        private bool secure = true;

        /// <summary>
        /// Chooses SocketFactory when true and SocketFactoryNonAsync when false.
        /// </summary>
        private bool asynchSupport = false;

        /// <summary>
        /// The constructors chain with these defaults: debug false, secure true, asynchSupport
        /// false. For example, new PortalAPI("x") gives secure true, debug false and no async
        /// support.
        /// </summary>
        public PortalAPI(String appname) :
            this(appname, false) { }

        public PortalAPI(String appname, Boolean debug) :
            this(appname, true, debug) { }

        public PortalAPI(String appname, Boolean secure, Boolean debug) :
            this(appname, secure, debug, false) { }

        /// <summary>
        /// Only stores settings and builds the debug stream and message generator. No connection is
        /// opened until connect is called.
        /// </summary>
        public PortalAPI(String appname, Boolean secure, Boolean debug, Boolean asynchSupport)
        {
            this.debugStream = debug ?
                new APIDebugStream(new MemoryStream(), appname, true) :
                new APIDebugStream();
            this.appname = appname;
            this.secure = secure;
            this.asynchSupport = asynchSupport;
            this.jaxb = new GenerateMessage();
        }

        public bool connect(String host, int port, long timeout)
        {
            // Closes any existing socket before building a new one, so calling connect again does
            // not leave the old connection open.
            if (socket != null) { socket.disconnect(); }
            try
            {
                this.debugStream.writeDebugMessage("Host :: " + host);
                if (asynchSupport)
                {
                    this.socket = SocketFactory.getInstance(port, host, secure, debugStream);
                }
                else
                {

                    this.socket = SocketFactoryNonAsync.getInstance(port, host, secure, debugStream);
                }
                // Applied only after the factory returns. If setTimeout throws, the new socket
                // stays stored in the field but connect still returns false.
                this.socket.setTimeout(timeout);
            }
            catch (Exception e)
            {
                // Any exception from the factory or setTimeout is logged and turned into false, so
                // callers must check the return value instead of catching.
                debugStream.writeDebugMessage("Error connecting to Portal Server :: " + e.ToString());
                return false;
            }
            return true;
        }

        public bool connect(String host, int port)
        {
            // Uses 1500 as the default value handed to setTimeout.
            return connect(host, port, 1500);
        }

        public userLogin login(String username, byte[] pswd)
        {
            debugStream.writeDebugMessage("Attempting to login with :: " + username);
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }
            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            // The login result is taken from the reply's domain.vUserLogin.
            return socket.sendMessage(jaxb.setLogin(appname, username, pswd)).domain.vUserLogin;
        }

        public userLogin login(String username, byte[] pswd, bool logout)
        {
            debugStream.writeDebugMessage("Attempting to login with :: " + username);
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            // Same as the two-argument login, except the logout flag is passed on to setLogin.
            return socket.sendMessage(jaxb.setLogin(appname, username, pswd, logout)).domain.vUserLogin;
        }

        public M saveOrUpdate<M>(M m, String[] withClause) where M : baseDomain
        {
            debugStream.writeDebugMessage("Attempting to insert or update..");
            // A null id is sent as "0". The caller's object is changed in place.
            if (m.id == null) { m.id = "0"; }
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            // Throws InvalidCastException at run time if the saved model is not an M.
            return (M)socket.sendMessage(jaxb.setDomain(m, withClause)).dbupdate.savedModel;
        }

        public M saveOrUpdate<M>(M m) where M : baseDomain
        {
            return saveOrUpdate<M>(m, null);
        }

        public String delete<M>(M m) where M : baseDomain
        {
            debugStream.writeDebugMessage("Attempting to delete..");
            Int32 id = 0;
            // Int32.Parse throws FormatException for a non-numeric id and OverflowException
            // outside the Int32 range.
            if (m.id != null) { id = Int32.Parse(m.id); }
            if (id == 0)
            {
                throw new Exception("Cannot identify Model without an id");
            }
            // Turns a positive id negative, so "42" becomes "-42", and sends a negative id
            // unchanged. saveOrUpdate sends the same setDomain message, so the sign of the id is
            // what sets a delete apart here. The caller's model keeps the negated id afterwards.
            if (id > 0) { m.id = (0 - id) + ""; }
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            // Returns the server's dbupdate.result text rather than a model.
            return socket.sendMessage(jaxb.setDomain(m, null)).dbupdate.result;
        }

        public baseDomain[] findById(String tableName, int id)
        {
            return findById(tableName, id, null);
        }

        public baseDomain[] findById(String tableName, int id, String[] withClause)
        {
            debugStream.writeDebugMessage("Attempting to search table by id :: " + tableName + "[" + id + "]");
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            // The numeric id is sent as text, with a fixed row limit of 100.
            protocol p = socket.sendMessage(jaxb.searchTable(tableName, SEARCH.SEARCH_TYPE_BY_ID, id + "", 100, withClause));

            // Only the result text is inspected. A match returns an empty array, not null.
            if (p.dbsearch.result.Contains("No records found")) { debugStream.writeDebugMessage("no records found!"); return new baseDomain[0]; }

            return p.dbsearch.record;
        }

        public luceneSearchResult findByLucene(String tablename, String searchTerm,
            String whereClause, String orderBy, int startIndex, int maxExpectedResults, String[] withClause)
        {
            debugStream.writeDebugMessage("Attempting to lucene search table :: " + tablename + "[" + searchTerm + "]");
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            protocol p = socket.sendMessage(jaxb.luceneSearch(tablename, searchTerm, whereClause, orderBy, startIndex, maxExpectedResults, withClause));

            // Unlike the table searches, an empty result here returns null, so callers must test
            // for it.
            if (p.luceneSearch.result.Contains("No records found")) { debugStream.writeDebugMessage("no records found!"); return null; }

            return new luceneSearchResult(p.luceneSearch);
        }

        /// <summary>
        /// Skips the socket checks used elsewhere, so calling it before connect throws
        /// NullReferenceException. The second sendMessage argument is true, and the reply is not
        /// read.
        /// </summary>
        public void sendEngineCommand(String command, String fixedaddress, string state)
        {
            iprxMessage protocolClass = new iprxMessage();
            protocolClass.fixedadd = fixedaddress;
            protocolClass.state = state;
            protocolClass.command = command;
            protocol request = new protocol(1, protocolClass);
            socket.sendMessage(request, true);
        }

        public baseDomain[] findByHsql(String query)
        {
            // Defaults to 10 rows and an empty with-clause array, whereas findById passes null.
            return findByHsql(query, 10, new string[] { });
        }

        public baseDomain[] findByHsql(String query, int rowCount)
        {
            return findByHsql(query, rowCount, new String[] { });
        }

        public baseDomain[] findByHsql(String query, int rowCount, String[] withClause)
        {
            debugStream.writeDebugMessage("Attempting to run search query :: " + query);
            // Both a missing and a disconnected socket raise the same "not established" message
            // here.
            if (socket == null || !this.socket.isConnected())
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }
            protocol p = socket.sendMessage(jaxb.searchTable(null, SEARCH.SEARCH_TYPE_BY_HQL, query, rowCount, withClause));

            // A null reply is reported as an error instead of being read.
            if (p == null) { throw new Exception("Server hasn't replied yet."); }

            // A reply without a dbsearch section is also treated as empty.
            if (p.dbsearch == null || p.dbsearch.result.Contains("No records found")) { debugStream.writeDebugMessage("no records found!"); return new baseDomain[0]; }

            return p.dbsearch.record;
        }

        /// <summary>
        /// These two overloads always pass ignorereply true, so they send the command and return
        /// nothing.
        /// </summary>
        public void sendCommand(String id, String type, String key, String value, String[] withClause)
        {
            sendCommand(id, type, key, value, true, withClause);
        }

        public void sendCommand(String id, String type, String key, String value)
        {
            sendCommand(id, type, key, value, true, null);
        }

        public command sendCommand(String id, String type, String key, String value, bool ignorereply)
        {
            return sendCommand(id, type, key, value, ignorereply, null);
        }

        public command sendCommand(String id, String type, String key, String value, bool ignorereply, String[] withClause)
        {
            debugStream.writeDebugMessage("Attempting to send command type :: " + type);
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }
            // With ignorereply true the reply is discarded and null is returned. Otherwise the
            // reply's command section is returned.
            if (ignorereply)
            {
                socket.sendMessage(jaxb.setCommand(id, type, key, value, withClause), ignorereply);
                return null;
            } 
            else
            {
                return socket.sendMessage(jaxb.setCommand(id, type, key, value, withClause), ignorereply).command;
            }
        }

        public APIDebugStream getDebugStream()
        {
            return debugStream;
        }

        public void disconnect()
        {
            debugStream.writeDebugMessage("Closing socket API connection..");
            // Throws NullReferenceException if connect has never been called.
            socket.disconnect();
        }

        public baseDomain[] findAll(String tableName)
        {
            debugStream.writeDebugMessage("Searching for all records on table :: " + tableName);
            if (socket == null)
            {
                throw new Exception("Connection to Portal not established. Call connect() before logging in.");
            }

            if (!this.socket.isConnected())
            {
                throw new Exception("Portal connection has been disconnected.");
            }

            // Uses the three-argument searchTable, which carries no id, row count or with-clause.
            protocol p = socket.sendMessage(jaxb.searchTable(tableName, SEARCH.SEARCH_TYPE_ALL, null));

            if (p.dbsearch.result.Contains("No records found")) { debugStream.writeDebugMessage("no records found!"); return new baseDomain[0]; }

            return p.dbsearch.record;
        }

        public void registerListener(TransackListener listener)
        {
            // Forwards to the current socket. A listener registered here stays with that socket
            // object, not with this class.
            socket.registerListener(listener);
        }

        public void registerCommandListener(CommandListener listener)
        {
            socket.registerCommandListener(listener);
        }

        public void registerDoorStatus(CommandListener listener)
        {
            // Passes null for the controller ids.
            registerDoorStatus(listener, null);
        }

        /// <summary>
        /// Sends a command of type 20 without reading a reply, then adds the listener through
        /// registerCommandListener.
        /// </summary>
        public void registerDoorStatus(CommandListener listener, int[] controllerids)
        {
            command cm = new command();
            cm.type = 20;
            socket.sendMessage(new protocol(1, cm), true);
            registerCommandListener(listener);
        }
        
        public void registerAllControllerStatus(CommandListener listener)
        {
            // Passes null for the controller ids.
            registerControllerStatus(listener, null);
        }
        
        /// <summary>
        /// Same pattern as registerDoorStatus, but the command type is 21.
        /// </summary>
        public void registerControllerStatus(CommandListener listener, int[] controllerids)
        {
            command cm = new command();
            cm.type = 21;
            socket.sendMessage(new protocol(1, cm), true);
            registerCommandListener(listener);
        }
    }

}
