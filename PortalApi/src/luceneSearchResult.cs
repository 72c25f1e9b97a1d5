using System;

namespace Portal.Api
{
    /// <summary>
    /// One page of a lucene search: its records, and the total number of matches before paging.
    /// </summary>
    public class luceneSearchResult
    {
        public baseDomain[] record;
        public int total;

        public luceneSearchResult(luceneSearch search)
        {
            this.record = search.record;
            this.total = search.total;
        }
    }
}
