/*
 * Query options for CategorieService.GetByPage, which reads Keyword, ParentId, Page, PageSize and
 * SortOrder. The defaults give page 1 of 20, newest first.
 */
namespace EvteDex.Application.ProductCategories.DTOs
{
    public class GetCategoriesRequest
    {
        public int? Id { get; set; }
        public bool? CategoryHomeFlag { get; set; }
        public string SeoAlias { get; set; }
        public string Keyword { get; set; }
        public int? CategoryId { get; set; }
        public int? ParentId { get; set; }
        public int? Page { get; set; } = 1;
        public int? PageSize { get; set; } = 20;
        public string SortOrder { get; set; } = "DESC";
    }
}
