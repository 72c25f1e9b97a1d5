/*
 * Builds each request by filling a new section from the arguments and wrapping it in a protocol.
 * The protocol's id comes from a counter held per instance, so two GenerateMessage objects hand
 * out overlapping ids. Only setDomain goes further: it copies the id into the dbupdate and
 * serializes the finished protocol into that dbupdate's xml.
 */
using System;
using System.Threading;

namespace Portal.Api.pvt
{
    class GenerateMessage : IGenerateMessage
    {
        private long protocolId = 0;

        private protocol newProtocol(Object section)
        {
            // Interlocked.Increment returns the new value atomically, so concurrent callers get
            // distinct ids starting at 1, never the 0 of pushed messages.
            return new protocol(Interlocked.Increment(ref protocolId), section);
        }

        public protocol setLogin(String appname, String username, byte[] pswd)
        {
            return setLogin(appname, username, pswd, false);
        }

        public protocol setLogin(String appname, String username, byte[] pswd, Boolean logout)
        {
            apilogin login = new apilogin();
            login.appname = appname;
            login.username = username;
            login.pswd = pswd;
            login.logout = logout;
            return newProtocol(login);
        }

        // the request is serialized now, so APISocket sends the model as it stands here //
        public protocol setDomain(baseDomain m, String[] withClause)
        {
            dbupdate update = new dbupdate();
            update.savedModel = m;
            update.withClause = withClause;
            protocol p = newProtocol(update);
            // Copied before serializing because protocolIdField is not serialized, so the id
            // survives only on this object.
            update.protocolIdField = p.id;
            update.xml = p.SerializeObject();
            return p;
        }

        public protocol searchTable(String tableName, SEARCH type, String value, int rowCount, String[] withClause)
        {
            dbsearch search = new dbsearch();
            search.tablename = tableName;
            search.type = type;
            search.value = value;
            search.rowcount = rowCount;
            search.withClause = withClause;
            return newProtocol(search);
        }

        public protocol searchTable(String tableName, SEARCH type, String value)
        {
            return searchTable(tableName, type, value, 0, null);
        }

        public protocol luceneSearch(String tableName, String searchTerm, String whereClause, String orderBy,
            int startIndex, int maxExpectedResults, String[] withClause)
        {
            luceneSearch search = new luceneSearch();
            search.tablename = tableName;
            search.searchTerm = searchTerm;
            search.whereClause = whereClause;
            search.orderBy = orderBy;
            search.startIndex = startIndex;
            search.maxExpectedResults = maxExpectedResults;
            search.withClause = withClause;
            return newProtocol(search);
        }

        public protocol setCommand(String id, String type, String key, String value, String[] withClause)
        {
            command cm = new command();
            cm.id = id;
            // Int32.Parse throws on null or non-numeric text such as "door" before newProtocol
            // runs, so a bad type uses up no id.
            cm.type = Int32.Parse(type);
            cm.key = key;
            cm.value = value;
            cm.withClause = withClause;
            return newProtocol(cm);
        }
    }
}
