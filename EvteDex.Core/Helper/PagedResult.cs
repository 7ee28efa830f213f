using System.Collections.Generic;

namespace EvteDex.Core.Helper
{
    /// <summary>
    /// One page of results; RowCount is the number of matches before paging.
    /// </summary>
    public class PagedResult<T>
    {
        public List<T> Results { get; set; }
        public int CurrentPage { get; set; }
        public int RowCount { get; set; }
        public int PageSize { get; set; }
    }
}
