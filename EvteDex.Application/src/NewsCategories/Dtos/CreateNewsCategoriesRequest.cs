/*
 * Carries the form for a new category to NewsCategoryService.Create. The StringLength attributes
 * cap each text field for model validation, such as Description at 500 characters and CreatedBy at
 * 50.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.NewsCategories.Dtos
{
    public class CreateNewsCategoriesRequest
    {
        /// <summary>
        /// Create does not read Alias, GroupAlias, HomeOrder, SeoAlias, SeoKeywords, Bstatus or
        /// Level.
        /// </summary>
        [StringLength(250)]
        public string Alias { get; set; }
        [StringLength(250)]
        public string Name { get; set; }
        [StringLength(50)]
        public string CreatedBy { get; set; }
        [StringLength(500)]
        public string Description { get; set; }
        public bool HomeFlag { get; set; }
        public int? HomeOrder { get; set; }
        public bool HotFlag { get; set; }
        /// <summary>
        /// Create stores its urlFile argument, not this value.
        /// </summary>
        [StringLength(250)]
        public string Image { get; set; }
        /// <summary>
        /// Create ignores this value and always stores ParentId 0 and Level 1.
        /// </summary>
        public int? ParentId { get; set; }
        [StringLength(250)]
        public string SeoAlias { get; set; }
        [StringLength(250)]
        public string SeoDescription { get; set; }
        [StringLength(250)]
        public string SeoKeywords { get; set; }
        [StringLength(250)]
        public string SeoPageTitle { get; set; }

        public int? SortOrder { get; set; }

        public int Status { get; set; }
        public bool Bstatus { get; set; }
        public int? Level { get; set; }

        [StringLength(250)]
        public string GroupAlias { get; set; }

        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
    }
}
