/*
 * Carries the form fields for a new article to NewsService.Create, which copies some of them onto
 * a News entity. The StringLength attributes cap text lengths for model validation, for example
 * Description at 500 characters and CreatedBy at 50.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.NewsApp.Dtos
{
    public class CreateNewsRequest
    {
        public int CategoryId { get; set; }

        public string Content { get; set; }

        [StringLength(500)]
        public string Description { get; set; }
        public bool HomeFlag { get; set; }

        public bool HotFlag { get; set; }

        public string ModifiedBy { get; set; }
        [StringLength(50)]
        public string CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime? DateModified { get; set; }

        [StringLength(250)]
        public string Name { get; set; }
        /// <summary>
        /// Create ignores this value and derives the alias from Name. It also does not read
        /// ModifiedBy, SeoKeywords, Bstatus, ShowOnHomepage or AllowComments.
        /// </summary>
        [StringLength(250)]
        public string SeoAlias { get; set; }

        [StringLength(250)]
        public string SeoDescription { get; set; }

        [StringLength(250)]
        public string SeoKeywords { get; set; }

        [StringLength(250)]
        public string SeoPageTitle { get; set; }

        public bool Bstatus { get; set; }
        /// <summary>
        /// NewsService lists only Status 1 publicly, and SetIsDelete stores -1.
        /// </summary>
        public int Status { get; set; }
        public bool? ShowOnHomepage { get; set; }
        public bool? AllowComments { get; set; }
         
        
        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
    }
}
