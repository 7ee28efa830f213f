/*
 * Form model for a new slide, validated by data annotations. SlideService.Create ignores Status
 * and DateCreated: it always marks the slide active, stamps the current time, and takes the image
 * path from its urlFile argument.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.SlideApp.Dtos
{
    public class CreateSlideRequest
    {
        public string Name { get; set; }

        [StringLength(250)]
        public string Description { get; set; }

        [Required]
        [StringLength(250)]
        public string Image { get; set; }

        [StringLength(250)]
        public string Url { get; set; }

        /// <summary>
        /// Create turns null into 1.
        /// </summary>
        public int? DisplayOrder { get; set; }

        public bool Status { get; set; }

        [StringLength(250)]
        public string Content { get; set; }

        [StringLength(250)]
        public string IconCss { get; set; }

        [Required]
        [StringLength(25)]
        public string GroupAlias { get; set; }

        [StringLength(150)]
        public string CreatedBy { get; set; }

        public DateTime? DateCreated { get; set; }

        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
    }
}
