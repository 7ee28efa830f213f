/*
 * Carries one product with its category flattened into CategoryName, CategorySeoAlias and
 * CategoryParentId, plus pricing, SEO and audit fields. Name and CreatedBy are required, and text
 * fields are capped between 255 and 400 characters while Content has no limit. ShowOnHomepage is a
 * required nullable bool, so validation fails only when it is missing and accepts both false and
 * true. TotalRecords sits on each item rather than on a list wrapper, so every product in a result
 * set carries the same count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.ViewModels.Products
{
    public class ProductViewModel
    {
        public int Id { set; get; }

        [StringLength(100)]
        public string Code { set; get; }

        [Required, StringLength(255)]
        public string Name { set; get; }

        public int CategoryId { set; get; }
        public string CategoryName { set; get; }
        public string CategorySeoAlias { set; get; }
        public int CategoryParentId { set; get; }

        [StringLength(255)]
        public string Image { set; get; }

        /// <summary>
        /// The Column attribute only affects how a database mapping stores the value: decimal(18,
        /// 2) holds at most 18 digits, 2 after the point, so 9999999999999999.99 is the largest
        /// value.
        /// </summary>
        [Column(TypeName = "decimal(18, 2)")]
        public decimal Price { set; get; }

        /// <summary>
        /// PromotionPrice is nullable, so a product may have no promotion price, while Price always
        /// holds a value and reads as 0 if unset.
        /// </summary>
        [Column(TypeName = "decimal(18, 2)")]
        public decimal? PromotionPrice { set; get; }

        [StringLength(400)]
        public string Description { set; get; }

        public string Content { set; get; }

        public bool HotFlag { set; get; }
        /// <summary>
        /// ViewCount is nullable here, unlike the non-nullable int ViewCount in NewsViewModel.
        /// </summary>
        public int? ViewCount { set; get; }

        [StringLength(400)]
        public string Tags { set; get; }

        [StringLength(255)]
        public string Unit { set; get; }

        [StringLength(255)]
        public string SeoPageTitle { set; get; }

        [StringLength(255)]
        public string SeoAlias { set; get; }

        [StringLength(255)]
        public string SeoKeywords { set; get; }

        [StringLength(400)]
        public string SeoDescription { set; get; }

        [StringLength(150), Required]
        public string CreatedBy { set; get; }

        public DateTime DateCreated { set; get; }

        [StringLength(150)]
        public string ModifiedBy { set; get; }

        public DateTime? DateModified { set; get; }
        public int Status { set; get; }

        [Required]
        public bool? ShowOnHomepage { set; get; }
        public bool IsDeleted { get; set; }

        // Lưu trữ tổng số bản ghi trong DB
        public int TotalRecords { get; set; }
    }
}
