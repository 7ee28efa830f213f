/*
 * Describes a product category with hierarchy, display, SEO and audit fields. Name and CreatedBy
 * are required and capped at 150 characters, and SeoKeywords and SeoDescription allow 400, more
 * than the 255 given to the other SEO fields. SortOrder, Status and HomeOrder are non-nullable
 * ints, so an unset value reads as 0.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.ViewModels.ProductCategories
{
    public class CategoryProductViewModel
    {
        public int Id { set; get; }

        [StringLength(100)]
        public string Code { set; get; }

        [Required, StringLength(150)]
        public string Name { set; get; }

        public string Description { set; get; }

        public int? ParentId { set; get; }

        public string ParentName { set; get; }

        public int? Level { set; get; }

        [StringLength(255)]
        public string Image { set; get; }
        public int SortOrder { set; get; }
        public int Status { set; get; }

        [StringLength(255)]
        public string SeoPageTitle { set; get; }

        [StringLength(255)]
        public string SeoAlias { set; get; }

        [StringLength(400)]
        public string SeoKeywords { set; get; }

        [StringLength(400)]
        public string SeoDescription { set; get; }

        [Required, StringLength(150)]
        public string CreatedBy { set; get; }

        public DateTime DateCreated { set; get; }

        [StringLength(150)]
        public string ModifiedBy { set; get; }

        /// <summary>
        /// DateModified is nullable, unlike DateCreated, so a category that was never modified can
        /// hold null.
        /// </summary>
        public DateTime? DateModified { set; get; }

        /// <summary>
        /// Required on a nullable bool fails validation only when no value is bound; both false and
        /// true pass.
        /// </summary>
        [Required]
        public bool? ShowOnHomepage { set; get; }
        public bool HomeFlag { set; get; }
        public int HomeOrder { set; get; }
        public bool IsDeleted { set; get; }
    }
}
