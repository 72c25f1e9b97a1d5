// A stand-in for the access-control server, which commands door controllers and can't be had here.
// It speaks PortalAPI's framing and encryption on 127.0.0.1, keeps its tables in memory and
// computes every reply from the request.
// Start: dotnet run --project stubs/Server -- PORT USER:PASSWORD [USER:PASSWORD ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Portal.Api;

namespace Portal.Server
{
    public class PortalServer
    {
        private static readonly Regex Hql = new Regex(@"^\s*from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);

        private readonly String[] users;
        private readonly TcpListener listener;
        private readonly List<Connection> connections = new List<Connection>();
        private readonly Dictionary<String, SortedDictionary<int, baseDomain>> tables = new Dictionary<String, SortedDictionary<int, baseDomain>>();
        private readonly Dictionary<String, int> lastIds = new Dictionary<String, int>();

        /// <summary>
        /// Each user is given as USER:PASSWORD; port 0 takes a free port.
        /// </summary>
        public PortalServer(int port, String[] users)
        {
            this.users = users;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static void Main(String[] args)
        {
            PortalServer server = new PortalServer(Int32.Parse(args[0]), args.Skip(1).ToArray());
            server.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening and closes every connection.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            lock (connections)
            {
                foreach (Connection c in connections)
                    c.client.Close();
            }
        }

        private void accept()
        {
            try
            {
                while (true)
                {
                    Connection c = new Connection(listener.AcceptTcpClient());
                    lock (connections)
                        connections.Add(c);
                    new Thread(() => serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // stopped //
            }
        }

        // each message is ended by a 0 byte //
        private void serve(Connection c)
        {
            MemoryStream message = new MemoryStream();
            byte[] buffer = new byte[8192];
            try
            {
                int read;
                while ((read = c.stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                    {
                        if (buffer[i] != 0)
                            message.WriteByte(buffer[i]);
                        else
                        {
                            handle(c, message.ToArray());
                            message.SetLength(0);
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (connections)
                connections.Remove(c);
            c.client.Close();
        }

        private void handle(Connection c, byte[] bytes)
        {
            String text;
            lock (c)
            {
                // the first message tells whether this connection is secure //
                if (c.crypt == null)
                    c.crypt = new Crypt.Crypt(bytes.Length > 0 && bytes[0] != '<');
                text = Encoding.UTF8.GetString(c.crypt.Decrypt(bytes));
            }
            if (text.StartsWith("@Pi"))
                text = text.Substring(3);
            protocol request = SerializerExtensions.DeserializeObject(text);
            Object reply = answer(c, request);
            if (reply != null)
                c.send(new protocol(request.id, reply));
        }

        private Object answer(Connection c, protocol p)
        {
            if (p.apilogin != null) return login(p.apilogin);
            if (p.dbupdate != null) return update(p.dbupdate);
            if (p.dbsearch != null) return search(p.dbsearch);
            if (p.luceneSearch != null) return textSearch(p.luceneSearch);
            if (p.command != null) return command(c, p.command);
            if (p.iprxMessage != null)
            {
                engineCommand(p.iprxMessage);
                return null;
            }
            return new error { desc = "Unsupported message" };
        }

        private Object login(apilogin request)
        {
            int place = Array.IndexOf(users, request.username + ":" + Encoding.UTF8.GetString(request.pswd ?? new byte[0]));
            if (place < 0)
                return new apilogin { error = new error { desc = "Invalid username or password" } };
            domain reply = new domain();
            if (!request.logout)
                reply.vUserLogin = new userLogin { id = (place + 1) + "" };
            return reply;
        }

        // id 0 inserts, a positive id replaces and a negative id removes //
        private Object update(dbupdate request)
        {
            baseDomain model = request.savedModel;
            String name = model.GetType().Name;
            dbupdate reply = new dbupdate();
            lock (tables)
            {
                SortedDictionary<int, baseDomain> table = tableOf(name);
                int id;
                if (!Int32.TryParse(model.id, out id) || (id != 0 && !table.ContainsKey(Math.Abs(id))))
                {
                    reply.error = new error { desc = "No " + name + " with id " + model.id };
                    return reply;
                }
                if (id < 0)
                {
                    reply.savedModel = table[-id];
                    table.Remove(-id);
                    reply.result = "Deleted " + name + " " + (-id);
                    return reply;
                }
                if (id == 0)
                {
                    lastIds.TryGetValue(name, out id);
                    lastIds[name] = ++id;
                    model.id = id + "";
                }
                table[id] = model;
                reply.savedModel = model;
                reply.result = "Saved " + name + " " + id;
            }
            if (model is transack)
                send(new protocol(0, model), false);
            return reply;
        }

        private Object search(dbsearch request)
        {
            dbsearch reply = new dbsearch();
            lock (tables)
            {
                IEnumerable<baseDomain> rows;
                if (request.type == SEARCH.SEARCH_TYPE_BY_HQL)
                {
                    Match query = Hql.Match(request.value ?? "");
                    if (!query.Success)
                    {
                        reply.error = new error { desc = "Unsupported query: " + request.value };
                        return reply;
                    }
                    rows = tableOf(query.Groups[1].Value).Values.Where(r => !query.Groups[2].Success ||
                        Convert.ToString(r.GetType().GetProperty(query.Groups[2].Value)?.GetValue(r)) == query.Groups[3].Value);
                }
                else
                {
                    rows = tableOf(request.tablename).Values;
                    if (request.type == SEARCH.SEARCH_TYPE_BY_ID)
                        rows = rows.Where(r => r.id == request.value);
                }
                if (request.rowcount > 0)
                    rows = rows.Take(request.rowcount);
                reply.record = rows.ToArray();
            }
            reply.result = found(reply.record.Length);
            return reply;
        }

        // records with any text containing the term, ignoring case, paged in id order //
        private Object textSearch(luceneSearch request)
        {
            luceneSearch reply = new luceneSearch();
            lock (tables)
            {
                baseDomain[] matches = tableOf(request.tablename).Values.Where(r => r.GetType().GetProperties().Any(p =>
                    p.PropertyType == typeof(String) &&
                    ((String)p.GetValue(r) ?? "").IndexOf(request.searchTerm ?? "", StringComparison.OrdinalIgnoreCase) >= 0)).ToArray();
                reply.total = matches.Length;
                reply.record = matches.Skip(request.startIndex).Take(request.maxExpectedResults).ToArray();
            }
            reply.result = found(reply.total);
            return reply;
        }

        // types 20 and 21 subscribe this connection to status //
        private Object command(Connection c, command request)
        {
            if (request.type == 20 || request.type == 21)
            {
                c.receivesStatus = true;
                return null;
            }
            return new command
            {
                id = request.id, type = request.type, key = request.key, value = request.value,
                status = "Set " + request.key + " to " + request.value + " on " + request.id
            };
        }

        private void engineCommand(iprxMessage request)
        {
            command status = new command { status = "Device " + request.fixedadd + " " + request.command + ": " + request.state };
            send(new protocol(0, status), true);
        }

        private void send(protocol message, Boolean onlyStatus)
        {
            Connection[] all;
            lock (connections)
                all = connections.Where(c => c.crypt != null && (c.receivesStatus || !onlyStatus)).ToArray();
            foreach (Connection c in all)
            {
                try
                {
                    c.send(message);
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private SortedDictionary<int, baseDomain> tableOf(String name)
        {
            SortedDictionary<int, baseDomain> table;
            if (!tables.TryGetValue(name ?? "", out table))
                tables[name ?? ""] = table = new SortedDictionary<int, baseDomain>();
            return table;
        }

        private static String found(int count)
        {
            return count == 0 ? "No records found" : count + " records found";
        }

        private class Connection
        {
            public readonly TcpClient client;
            public readonly NetworkStream stream;
            public Crypt.Crypt crypt;
            public volatile Boolean receivesStatus;

            public Connection(TcpClient client)
            {
                this.client = client;
                stream = client.GetStream();
            }

            public void send(protocol message)
            {
                lock (this)
                {
                    byte[] bytes = crypt.Encrypt(Encoding.UTF8.GetBytes(message.SerializeObject()));
                    stream.Write(bytes, 0, bytes.Length);
                    stream.WriteByte(0);
                }
            }
        }
    }
}
