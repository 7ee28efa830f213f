/*
 * Input for CategorieService.Update: the create request's fields plus Id, under the same length
 * limits.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.ProductCategories.DTOs
{
    public class UpdateCategoriesRequest
    {
        /// <summary>
        /// Selects the row to change and is never copied onto the entity.
        /// </summary>
        public int Id { get; set; }

        [StringLength(100)]
        public string Code { get; set; }

        [Required]
        [StringLength(150)]
        public string Name { get; set; }

        public string Description { get; set; }

        [StringLength(255)]
        public string Image { get; set; }
        public int? ParentId { get; set; }
        public int? Level { get; set; }
        public int SortOrder { get; set; }
        public bool Bstatus { get; set; }
        public int Status { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Update copies this into both ShowOnHomepage and HomeFlag.
        /// </summary>
        public bool ShowOnHomepage { get; set; }
        /// <summary>
        /// Optional: Update keeps the old image when no file URL is given.
        /// </summary>
        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
    }
}
