/*
 * Carries the edited fields of an existing product, with the same validation limits as the create
 * request plus the product Id. ProductService.Update loads the product by Id and overwrites most
 * of its fields from this request. It keeps the stored image when no new file path is given, and
 * it rebuilds the SEO alias, title and description from Name and Description.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Application.Products.DTOs
{
    public class UpdateProductRequest
    {
        /// <summary>
        /// Selects the row to change; if no product has this id, ProductService.Update returns null
        /// and saves nothing.
        /// </summary>
        public int Id { get; set; }

        [StringLength(100)]
        public string? Code { get; set; }
        [Required]
        [StringLength(255)]
        public string Name { get; set; } = null!;
        public int CategoryId { get; set; }
        public int? CategoryParentId { get; set; }
        [StringLength(255)]
        public string? Image { get; set; }

        [Column(TypeName = "decimal(18, 2)")]
        public decimal Price { get; set; }

        [Column(TypeName = "decimal(18, 2)")]
        public decimal? PromotionPrice { get; set; }

        public string? Description { get; set; }

        public string? Content { get; set; }

        public bool HotFlag { get; set; }

        public int? ViewCount { get; set; }

        [StringLength(400)]
        public string? Tags { get; set; }

        [StringLength(255)]
        public string? Unit { get; set; }

        [StringLength(255)]
        public string? SeoPageTitle { get; set; }

        [StringLength(255)]
        public string? SeoAlias { get; set; }

        [StringLength(255)]
        public string? SeoKeywords { get; set; }

        [StringLength(400)]
        public string? SeoDescription { get; set; }

        /// <summary>
        /// ProductService.Update does not copy CreatedBy or DateCreated, so the original creation
        /// data stays on the entity.
        /// </summary>
        [StringLength(150)]
        public string CreatedBy { get; set; } = null!;

        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Copied straight onto the entity. Listings that show only active products keep rows whose
        /// Status is 1.
        /// </summary>
        public int Status { get; set; }
        public bool ShowOnHomepage { get; set; }
        public bool Bstatus { get; set; }

        [Display(Name = "File")]
        public IFormFile? FormFile { get; set; }
    }
}
