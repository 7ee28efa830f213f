/*
 * Carries one news article with its category flattened into plain properties (CategoryName,
 * CategoryNameSeoAlias, CategoryParentId, CategoryHomeFlag), so a view can show both from a single
 * object. StringLength caps apply to the text, author and SEO fields, but Content, ModifiedBy and
 * the category fields have no limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.ViewModels.News
{
    public class NewsViewModel
    {
        public int Id { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string CategoryNameSeoAlias { get; set; }
        /// <summary>
        /// Unlike the nullable ParentId in NewsCategoriesViewModel, this is a non-nullable int, so
        /// it reads as 0 when never set.
        /// </summary>
        public int CategoryParentId { get; set; }
        /// <summary>
        /// Initializing to false matches the default for bool, so it does not change the starting
        /// value.
        /// </summary>
        public bool CategoryHomeFlag { get; set; } = false;
        public string Content { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

        [StringLength(500)]
        public string Description { get; set; }

        public bool HomeFlag { get; set; }

        public bool HotFlag { get; set; }

        [StringLength(250)]
        public string Image { get; set; }

        public string ModifiedBy { get; set; }

        [StringLength(250)]
        public string Name { get; set; }

        [StringLength(250)]
        public string SeoAlias { get; set; }

        [StringLength(250)]
        public string SeoDescription { get; set; }

        [StringLength(250)]
        public string SeoKeywords { get; set; }

        [StringLength(250)]
        public string SeoPageTitle { get; set; }

        /// <summary>
        /// Status is a plain int with no range check here, so any value passes validation.
        /// </summary>
        public int Status { get; set; }

        public int ViewCount { get; set; }

        public bool ShowOnHomepage { get; set; }
        public bool IsDeleted { get; set; }
        public bool AllowComments { get; set; }
    }
}
