/*
 * Declares file uploads for an IFormFile, a target path and configuration. Three methods return a
 * FileDetailsViewModel, while UploadToUrl returns only a string, and Upload2ConvertToWebp takes
 * all its input through one FileUploadRequest.
 */
using EvteDex.ViewModels.UploadFiles;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System.Threading.Tasks;
using EvteDex.Application.UploadService.Dtos;

namespace EvteDex.Application.UploadService;

public interface IFileUploadService
{
    Task<FileDetailsViewModel> UploadAsync(IFormFile file, string uploadPath, IConfiguration configuration);
    Task<FileDetailsViewModel> UploadImageAsync(IFormFile file, string uploadPath, IConfiguration configuration);
    Task<string> UploadToUrl(IFormFile file, string uploadPath, IConfiguration configuration);
    Task<FileDetailsViewModel> Upload2ConvertToWebp(FileUploadRequest request);
}
