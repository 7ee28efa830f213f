/*
 * Filters and paging for NewsService.GetByPage, defaulting to page 1 of 10 rows, newest first.
 * GetByPage does not read Id, CategoryHomeFlag or SeoAlias.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.NewsApp.Dtos
{
    public class GetNewsRequest
    {
        public int? Id { get; set; }
        public bool? CategoryHomeFlag {get;set;}

        public string SeoAlias { get; set; }

        public string Keyword { get; set; }

        public int? CategoryId { get; set; }

        public int? Page { get; set; } = 1;

        public int? PageSize { get; set; } = 10;
        public string SortOrder { get; set; } = "DESC";
    }
}
