/*
 * Holds an uploaded file as an IFormFile together with its saved metadata: name, an extension of
 * up to 10 characters, path, size and creator. FormFile is required and is labelled "File" for
 * display. ReSize starts as false unless a bound value sets it.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.ViewModels.UploadFiles
{
    public class FileDetailsViewModel
    {
        public string Name { set; get; }

        [StringLength(10)]
        public string FileExtension { set; get; }

        [StringLength(250)]
        public string FilePath { set; get; }

        public long FileSize { set; get; }

        [StringLength(250)]
        public string FileName { set; get; }

        [StringLength(150)]
        public string CreatedBy { set; get; }

        public DateTime DateCreated { set; get; }

        /// <summary>
        /// Thongbao has no length limit or validation attribute.
        /// </summary>
        public string Thongbao { set; get; }

        [Required]
        [Display(Name = "File")]
        public IFormFile FormFile { set; get; }
        public string DomainUpload { set; get; }
        public bool ReSize { get; set; } = false;
    }
}
