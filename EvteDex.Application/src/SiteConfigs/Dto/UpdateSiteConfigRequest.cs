/*
 * Carries an edited site configuration entry from a form, with lengths checked by model
 * validation. Name is required and limited to 150 characters, Value is unbounded, and Value1 to
 * Value5 allow 150, 250, 250, 500 and 1000 characters. An optional uploaded file travels with
 * DomainUpload.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.SiteConfigs.Dto
{
    public class UpdateSiteConfigRequest
    {
        public string Id { get; set; }
        [Required]
        [StringLength(150)]
        public string Name { get; set; }
        public string Value { get; set; }
        [StringLength(150)]
        public string Value1 { get; set; }
        [StringLength(250)]
        public string Value2 { get; set; }
        [StringLength(250)]
        public string Value3 { get; set; }
        [StringLength(500)]
        public string Value4 { get; set; }
        [StringLength(1000)]
        public string Value5 { get; set; }

        [Display(Name = "File")]
        public IFormFile FormFile { get; set; }
        public string DomainUpload { get; set; }
    }
}
