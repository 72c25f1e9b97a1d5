/*
 * Round-trips a protocol that carries a dbsearch with mixed record types, checking that each
 * record is rebuilt as its own subclass with its values and the message id kept.
 */
using Portal.Api;
using Xunit;

namespace Tests
{
    public class SerializerTests
    {
        [Fact]
        public void RecordsKeepTheirTypesAndValues()
        {
            zone gate = new zone { id = "3", name = "Gate", no = "7" };
            // The transack carries a zone inside it, so the check also covers a record nested in
            // another record.
            transack entry = new transack { id = "9", trzonename = "Gate", zone = new zone { id = "3", name = "Gate" } };
            dbsearch search = new dbsearch { result = "2 records found", record = new baseDomain[] { gate, entry } };

            protocol p = SerializerExtensions.DeserializeObject(new protocol(42, search).SerializeObject());

            Assert.Equal(42, p.id);
            zone z = Assert.IsType<zone>(p.dbsearch.record[0]);
            Assert.Equal(new[] { "3", "Gate", "7" }, new[] { z.id, z.name, z.no });
            transack t = Assert.IsType<transack>(p.dbsearch.record[1]);
            Assert.Equal(new[] { "9", "Gate", "3", "Gate" }, new[] { t.id, t.trzonename, t.zone.id, t.zone.name });
            Assert.Equal("2 records found", p.dbsearch.result);
        }
    }
}
