namespace EvteDex.Application.Products.DTOs
{
    /// <summary>
    /// Filter, paging and sort options read by ProductService's listing methods.
    /// </summary>
    public class GetProductRequest
    {
        public int? Id { get; set; }
        public bool? CategoryHomeFlag { get; set; }
        public string? SeoAlias { get; set; }
        public string? Keyword { get; set; }
        public int? CategoryId { get; set; }
        public int? Page { get; set; } = 1;
        /// <summary>
        /// These defaults apply only when the field is never bound. An explicit null PageSize
        /// becomes 10 in GetByPage.
        /// </summary>
        public int? PageSize { get; set; } = 20;
        /// <summary>
        /// GetByPage reads this value, and the default DESC sorts by PromotionPrice from highest to
        /// lowest.
        /// </summary>
        public string SortOrder { get; set; } = "DESC";
    }
}
