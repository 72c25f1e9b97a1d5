/*
 * Each builder returns a protocol holding one section; the shorter overloads, as GenerateMessage
 * implements them, fill in defaults.
 */
using System;

namespace Portal.Api.pvt
{
    /// <summary>
    /// Builds each request that PortalAPI sends, every one under a new protocol id.
    /// </summary>
    public interface IGenerateMessage
    {
        protocol setLogin(String appname, String username, byte[] pswd);
        protocol setLogin(String appname, String username, byte[] pswd, Boolean logout);
        protocol setDomain(baseDomain m, String[] withClause);
        protocol searchTable(String tableName, SEARCH type, String value, int rowCount, String[] withClause);
        /// <summary>
        /// In GenerateMessage this sends rowCount 0, which asks for every row, and no withClause.
        /// </summary>
        protocol searchTable(String tableName, SEARCH type, String value);
        protocol luceneSearch(String tableName, String searchTerm, String whereClause, String orderBy,
            int startIndex, int maxExpectedResults, String[] withClause);
        protocol setCommand(String id, String type, String key, String value, String[] withClause);
    }
}
