/*
 * Carries the fields for a new product, with length limits and a required Name checked by
 * data-annotation validation. ProductService.Create copies a subset of them onto a new Product
 * entity. It takes the image path from a separate urlfile argument and derives the SEO alias and
 * title from Name.
 */
using Microsoft.AspNetCore.Http;
using EvteDex.Migrations.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Application.Products.DTOs
{
    public class CreateProductRequest
    {
        [StringLength(100)]
        public string? Code { get; set; }
        /// <summary>
        /// Name also becomes the product's SeoPageTitle, and ProductService.Create passes it
        /// through MHelper.ConvertStringToUrl to make SeoAlias.
        /// </summary>
        [Required]
        [StringLength(255)]
        public string Name { get; set; } = null!;
        public int CategoryId { get; set; }
        public int? CategoryParentId { get; set; }
        [StringLength(255)]
        public string? Image { get; set; }

        [Column(TypeName = "decimal(18, 2)")]
        public decimal Price { get; set; }

        /// <summary>
        /// When this is null, ProductService.Create stores 0 as the promotion price.
        /// </summary>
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
        /// Required by the non-null declaration, and copied unchanged to the entity's CreatedBy.
        /// </summary>
        [StringLength(150)]
        public string CreatedBy { get; set; } = null!;

        public DateTime DateCreated { get; set; }

        public int Status { get; set; }
        public bool ShowOnHomepage { get; set; }
        public bool Bstatus { get; set; }

        /// <summary>
        /// The uploaded file bound from the form; the service methods receive the image path as
        /// their own urlfile string.
        /// </summary>
        [Display(Name = "File")]
        public IFormFile? FormFile { get; set; }
    }
}
