/*
 * Carries an edited category to NewsCategoryService.Update. Update finds the row by Id, copies
 * Name, Description, SortOrder, HomeFlag, HotFlag and Status onto it, and derives the SEO fields
 * from Name and Description.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.NewsCategories.Dtos
{
    public class UpdateNewsCategoriesRequest
    {
        /// <summary>
        /// Key of the row to change; an id with no row makes Update return null.
        /// </summary>
        public int Id { get; set; }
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
        /// Not stored: the image changes only when a non-empty urlFile comes with the request.
        /// </summary>
        [StringLength(250)]
        public string Image { get; set; }
        /// <summary>
        /// Update does not read ParentId, Level, HomeOrder, Alias, GroupAlias, SeoAlias,
        /// SeoKeywords, CreatedBy or Bstatus, so setting them here changes nothing.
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
