/*
 * Input for CategorieService.Create. It sets length limits of 100 characters for Code, 150 for the
 * required Name and 255 for Image. Create takes the image from a separate URL argument and derives
 * SEO fields from Name and Description.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.ProductCategories.DTOs
{
    public class CreateCategoriesRequest
    {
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
        public bool ShowOnHomepage { get; set; }
        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
    }
}
