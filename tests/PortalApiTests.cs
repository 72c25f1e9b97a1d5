/*
 * Drives PortalAPI end to end against the in-memory PortalServer. xUnit builds a new instance per
 * test, so each test gets a fresh server with empty tables on a free port, and Dispose stops it.
 * Most tests log in through open() and then check saves, deletes, searches, commands, and the
 * listener callbacks that arrive on other threads.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Portal.Api;
using Portal.Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test talks to its own stand-in server on a free loopback port.
    /// </summary>
    public class PortalApiTests : IDisposable
    {
        /// <summary>
        /// Port 0 takes a free port, and login ids follow list order, so admin gets id "1" and
        /// guard gets "2".
        /// </summary>
        private readonly PortalServer server = new PortalServer(0, new[] { "admin:secret", "guard:door" });

        public PortalApiTests()
        {
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private PortalAPI open(Boolean secure = true)
        {
            PortalAPI api = new PortalAPI("Tests", secure, false);
            Assert.True(api.connect("127.0.0.1", server.Port));
            api.login("admin", Encoding.UTF8.GetBytes("secret"));
            return api;
        }

        private class Listener : TransackListener, CommandListener
        {
            /// <summary>
            /// Callbacks come on the API's threads, so the blocking collection hands them to the
            /// test thread, and next() fails after waiting 5000 ms.
            /// </summary>
            public readonly BlockingCollection<String> heard = new BlockingCollection<String>();
            public void onConnectionLost() { heard.Add("lost"); }
            public void onTransackReceived(transack t) { heard.Add("transack " + t.trzonename); }
            public void onCommandReceived(String status) { heard.Add(status); }

            public String next()
            {
                String s;
                Assert.True(heard.TryTake(out s, 5000), "nothing heard");
                return s;
            }
        }

        [Fact]
        public void ConnectAnswersWhetherAServerListens()
        {
            // Binding to port 0 and stopping at once yields a port with no listener, so connect
            // must return false rather than throw.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int closedPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            Assert.True(new PortalAPI("Tests").connect("127.0.0.1", server.Port));
            Assert.False(new PortalAPI("Tests").connect("127.0.0.1", closedPort));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LoginOverSecureAndPlainConnections(Boolean secure)
        {
            PortalAPI api = new PortalAPI("Tests", secure, false);
            Assert.True(api.connect("127.0.0.1", server.Port));

            Assert.Equal("2", api.login("guard", Encoding.UTF8.GetBytes("door")).id);
            // The server answers a wrong password with an error, which login raises as an
            // Exception carrying its text.
            Exception e = Assert.Throws<Exception>(() => api.login("guard", Encoding.UTF8.GetBytes("wrong")));
            Assert.Equal("Invalid username or password", e.Message);

            // both replies were read, so neither id is still awaited //
            FieldInfo expected = typeof(Portal.Api.pvt.APISocket).GetField("expectedProtocolIds", BindingFlags.NonPublic | BindingFlags.Instance);
            // This reads a private field by reflection, so renaming expectedProtocolIds in
            // APISocket breaks this test.
            Assert.Empty((System.Collections.IList)expected.GetValue(api.socket));
        }

        [Fact]
        public void LoginBeforeConnectThrows()
        {
            Exception e = Assert.Throws<Exception>(() => new PortalAPI("Tests").login("admin", new byte[0]));
            Assert.StartsWith("Connection to Portal not established", e.Message);
        }

        [Fact]
        public void SaveGivesANewIdAndUpdateKeepsIt()
        {
            PortalAPI api = open();
            zone saved = api.saveOrUpdate(new zone { name = "Lobby" });
            // The zone table starts empty, so the first insert takes id 0 + 1 = 1; saving again
            // with id "1" replaces that row instead of adding one.
            Assert.Equal("1", saved.id);

            saved.name = "Hall";
            Assert.Equal("1", api.saveOrUpdate(saved).id);
            Assert.Equal("Hall", ((zone)api.findById("zone", 1)[0]).name);
        }

        [Fact]
        public void DeleteRemovesTheRecord()
        {
            PortalAPI api = open();
            zone saved = api.saveOrUpdate(new zone { name = "Lobby" });

            api.delete(saved);
            Assert.Empty(api.findAll("zone"));
            Exception e = Assert.Throws<Exception>(() => api.delete(new zone()));
            Assert.Equal("Cannot identify Model without an id", e.Message);
        }

        [Fact]
        public void FindReturnsRecordsOfTheirOwnTypes()
        {
            PortalAPI api = open();
            api.saveOrUpdate(new zone { name = "Lobby", no = "1" });
            api.saveOrUpdate(new zone { name = "Roof", no = "2" });
            // Ids count per table, so this transack gets id 1 in its own table and does not appear
            // in the zone results.
            api.saveOrUpdate(new transack { trzonename = "Roof" });

            // Rows come back in id order: Lobby is 1 and Roof is 2.
            Assert.Equal(new[] { "Lobby", "Roof" }, api.findAll("zone").Cast<zone>().Select(z => z.name));
            Assert.Equal("Roof", ((zone)api.findById("zone", 2).Single()).name);
            Assert.Equal("Roof", Assert.IsType<transack>(api.findByHsql("from transack where trzonename = 'Roof'").Single()).trzonename);
            // A row count of 1 limits the two stored zones to one.
            Assert.Single(api.findByHsql("from zone", 1));
            Assert.Empty(api.findById("zone", 9));
            // An unknown table is created empty on first use, so the search finds nothing instead
            // of failing.
            Assert.Empty(api.findAll("site"));
            Assert.Empty(api.findByHsql("from zone where name = 'Cellar'"));
        }

        [Fact]
        public void FindByLuceneGivesAPageAndTheTotal()
        {
            PortalAPI api = open();
            foreach (String name in new[] { "North gate", "South gate", "Lobby", "East GATE" })
                api.saveOrUpdate(new zone { name = name });

            // North gate, South gate and East GATE match without regard to case, so the total is
            // 3; starting at index 1 with one result leaves only South gate.
            luceneSearchResult page = api.findByLucene("zone", "gate", null, null, 1, 1, null);
            Assert.Equal(3, page.total);
            Assert.Equal("South gate", ((zone)page.record.Single()).name);
            // With nothing found, the call is expected to give null, not an empty page.
            Assert.Null(api.findByLucene("zone", "cellar", null, null, 0, 10, null));
        }

        [Fact]
        public void SendCommandReturnsTheServersCommandUnlessIgnored()
        {
            PortalAPI api = open();
            command reply = api.sendCommand("4", "3", "mode", "locked", false);
            Assert.Equal(new[] { "4", "mode", "locked" }, new[] { reply.id, reply.key, reply.value });
            Assert.Equal(3, reply.type);
            Assert.Equal("Set mode to locked on 4", reply.status);
            // With the last argument true, the call is expected to return null.
            Assert.Null(api.sendCommand("4", "3", "mode", "open", true));
        }

        [Fact]
        public void ListenersHearTransactionsAndTheLostConnection()
        {
            PortalAPI api = open();
            Listener listener = new Listener();
            api.registerListener(listener);

            // Saving a transack makes the server push it, under protocol id 0, to every connection
            // that has sent a message, so this connection hears it.
            api.saveOrUpdate(new transack { trzonename = "Lobby" });
            Assert.Equal("transack Lobby", listener.next());
            // Stopping the server closes the connection, which should reach onConnectionLost.
            server.Stop();
            Assert.Equal("lost", listener.next());
        }

        [Fact]
        public void StatusListenersHearEngineCommands()
        {
            PortalAPI api = open();
            Listener listener = new Listener();
            // The server sends engine status only to connections that sent a command of type 20 or
            // 21, so the status is heard only if registration sent one.
            api.registerDoorStatus(listener);
            api.registerControllerStatus(listener, null);

            api.sendEngineCommand("unlock", "0A1B", "open");
            // The status is built as "Device " + fixedadd + " " + command + ": " + state.
            Assert.Equal("Device 0A1B unlock: open", listener.next());
        }

        [Fact]
        public void CallsAfterDisconnectThrow()
        {
            PortalAPI api = open();
            api.disconnect();
            Exception e = Assert.Throws<Exception>(() => api.findAll("zone"));
            Assert.Equal("Portal connection has been disconnected.", e.Message);
        }

        [Fact]
        public void DebugModeKeepsTheLog()
        {
            PortalAPI api = new PortalAPI("Tests", true);
            Assert.True(api.connect("127.0.0.1", server.Port));
            api.login("admin", Encoding.UTF8.GetBytes("secret"));

            // The cast throws unless the debug stream in this mode writes to memory.
            String log = Encoding.UTF8.GetString(((MemoryStream)api.getDebugStream().BaseStream).ToArray());
            Assert.Contains("Attempting to login with :: admin", log);
        }
    }
}
