/*
 * Arguments for Upload2ConvertToWebp: the file, the physical root folder, and the bounding box
 * used when a large image is shrunk.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace EvteDex.Application.UploadService.Dtos
{
    public class FileUploadRequest
    {
        public int Width { get; set; } = 2048;
        public int Height { get; set; } = 2048;
        public bool KeepOriginal { get; set; }
        public IFormFile File { get; set; }
        public string UploadPath { get; set; }
        public IConfiguration Configuration { get; set; }
    }
}
