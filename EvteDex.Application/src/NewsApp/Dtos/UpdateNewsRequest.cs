/*
 * Carries the edited fields of a news item, with an optional uploaded file. The data annotations
 * limit Name, SeoAlias and the SEO fields to 250 characters, Description to 500 and CreatedBy to
 * 50.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.NewsApp.Dtos
{
    public class UpdateNewsRequest
    {
        /// <summary>
        /// The Id identifies the news item being updated.
        /// </summary>
        public int Id { get; set; }
        public int CategoryId { get; set; }
        public string Content { get; set; }
        [StringLength(50)]
        public string? CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }
        public bool HomeFlag { get; set; }
        public bool HotFlag { get; set; }
        public string? ModifiedBy { get; set; }
        [StringLength(250)]
        public string Name { get; set; }
        [StringLength(250)]
        public string SeoAlias { get; set; }
        [StringLength(250)]
        public string? SeoDescription { get; set; }
        [StringLength(250)]
        public string? SeoKeywords { get; set; }
        [StringLength(250)]
        public string? SeoPageTitle { get; set; }
        /// <summary>
        /// Bstatus and Status are separate fields: one is a bool and the other an int.
        /// </summary>
        public bool Bstatus { get; set; }
        public int Status { get; set; }
        public bool? ShowOnHomepage { get; set; }
        public bool? AllowComments { get; set; }
        [Display(Name = "File")]
        public IFormFile? FormFile { get; set; }
    }
}
