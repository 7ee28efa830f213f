/*
 * Keyword and paging for NewsCategoryService.GetByPage, defaulting to page 1 of 10 rows, newest
 * first. CategoryId is not read there.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.NewsCategories.Dtos
{
    public class GetNewsCategoriesRequest
    {
        public string Keyword { get; set; }
        public int? CategoryId { get; set; }
        public int? Page { get; set; } = 1;
        public int? PageSize { get; set; } = 10;
        public string SortOrder { get; set; } = "DESC";
    }
}
