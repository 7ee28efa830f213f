/*
 * Carries a page's editable fields plus an optional upload. Name and Alias are required and capped
 * at 256 characters, and RouterUrl at 150. PageService.Update takes the photo URL from a separate
 * argument, not from Photo.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.Pages.Dtos
{
    public class UpdatePageRequest
    {
        public int Id { get; set; }
        [Required, StringLength(256)]
        public string Name { get; set; }

        [StringLength(256)]
        public string Photo { get; set; }

        [Required, StringLength(256)]
        public string Alias { get; set; }
        public string Description { get; set; }
        public string Content { get; set; }

        [StringLength(150)]
        public string RouterUrl { get; set; }

        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
    }
}
