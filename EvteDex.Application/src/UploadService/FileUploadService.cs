/*
 * Saves uploaded files under a date-based folder and returns their public /uploads/ path. Every
 * method strips special and Vietnamese characters from the original name, appends a yyyyMMddHHmmss
 * stamp, and creates uploadPath/year/month/day if it does not exist. UploadAsync copies the bytes
 * unchanged. The other methods decode the upload with ImageSharp, may shrink it, and re-encode it
 * in memory before writing: JPEG in UploadImageAsync, WebP elsewhere. The 1048576-byte limit
 * drives every shrink decision.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using EvteDex.ViewModels.UploadFiles;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Webp;
using SixLabors.ImageSharp.Processing;

namespace EvteDex.Application.UploadService
{
    public class FileUploadService : IFileUploadService
    {
        /// <summary>
        /// Returns null for a null file. A name such as report.pdf becomes report plus the 14-digit
        /// stamp plus .pdf. Two uploads with the same name in the same second share one path, and
        /// FileMode.Create overwrites the first.
        /// </summary>
        public async Task<FileDetailsViewModel> UploadAsync(IFormFile file, string uploadPath, IConfiguration configuration)
        {
            if (file != null)
            {
                var cleanFileName = Core.Helper.MHelper.RemoveSpecialCharactersAndVietnamese(Path.GetFileNameWithoutExtension(file.FileName));

                cleanFileName = cleanFileName + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(file.FileName);
                // Month and day are not zero padded, so month 3 gives a folder named 3, not 03.
                // The same string also forms the returned URL.
                string folderPath = $"{DateTime.Today.Year}/{DateTime.Today.Month}/{DateTime.Now.Day}";
                uploadPath = $"{uploadPath}/{folderPath}";

                if (!Directory.Exists(uploadPath))
                {
                    Directory.CreateDirectory(uploadPath);
                }

                var fileName = Path.Combine(uploadPath, cleanFileName);
                using (var stream = new FileStream(fileName, FileMode.Create))
                {
                    await file.CopyToAsync(stream);
                }

                return new FileDetailsViewModel()
                {
                    Name = Path.GetFileNameWithoutExtension(cleanFileName),
                    FileExtension = Path.GetExtension(cleanFileName),
                    FilePath = $"/uploads/{folderPath}/{cleanFileName}",
                    FileSize = file.Length,
                    FileName = cleanFileName
                };
            }
            return null;
        }

        /// <summary>
        /// Always writes JPEG whatever the input format, as the fixed extension shows. Input that
        /// ImageSharp cannot decode makes Image.Load throw after the folder has already been
        /// created.
        /// </summary>
        public async Task<FileDetailsViewModel> UploadImageAsync(IFormFile file, string uploadPath, IConfiguration configuration)
        {
            if (file != null)
            {
                // Ảnh luôn lưu dạng JPEG, nên tên và đuôi trả về là .jpg
                var fileExtension = ".jpg";
                var cleanFileName = Core.Helper.MHelper.RemoveSpecialCharactersAndVietnamese(Path.GetFileNameWithoutExtension(file.FileName));
                cleanFileName = cleanFileName + DateTime.Now.ToString("yyyyMMddHHmmss");
                cleanFileName = cleanFileName + fileExtension;
                string folderPath = $"{DateTime.Today.Year}/{DateTime.Today.Month}/{DateTime.Now.Day}";
                uploadPath = uploadPath + "/" + folderPath;

                if (!Directory.Exists(uploadPath))
                {
                    Directory.CreateDirectory(uploadPath);
                }

                var filePath = Path.Combine(uploadPath, cleanFileName);

                using (var fileStream = new MemoryStream())
                {
                    // The upload is buffered in memory and rewound so Image.Load reads from the
                    // start. The same stream then holds the re-encoded output.
                    await file.CopyToAsync(fileStream);
                    fileStream.Position = 0;

                    using (Image image = Image.Load(fileStream))
                    {
                        // The test uses the upload's own byte length, not the decoded image size.
                        if (file.Length > 1048576) // 1MB = 1048576 bytes
                        {
                            // Both sides scale by 0.9 and are truncated: 3000x2001 becomes
                            // 2700x1800.
                            int newWidth = (int)(image.Width * 0.9); // Resize to 90%
                            int newHeight = (int)(image.Height * 0.9);
                            image.Mutate(x => x.Resize(new ResizeOptions
                            {
                                Size = new Size(newWidth, newHeight),
                                Mode = ResizeMode.Max
                            }));

                            // Tries quality 90, 80 and so on down to 10, stopping at the first
                            // encode of at most 1048576 bytes. If quality 10 is still larger,
                            // quality drops to 0, the loop ends, and that last encode is kept.
                            int quality = 90;
                            do
                            {
                                fileStream.SetLength(0); // Clear the stream for re-saving
                                fileStream.Position = 0;
                                image.Save(fileStream, new JpegEncoder { Quality = quality });
                                quality -= 10;
                                if (fileStream.Length <= 1048576)
                                {
                                    break;
                                }
                            } while (quality > 0);
                        }
                        else
                        {
                            fileStream.SetLength(0); // Clear the stream for re-saving
                            fileStream.Position = 0;
                            // Small uploads are still re-encoded at the encoder's default quality,
                            // so a PNG under 1 MB is stored as JPEG.
                            image.Save(fileStream, new JpegEncoder());
                        }

                        // Save the final image to the file path
                        using (var stream = new FileStream(filePath, FileMode.Create))
                        {
                            // Rewinds after encoding; without this, CopyToAsync would start at the
                            // end and write an empty file.
                            fileStream.Position = 0;
                            await fileStream.CopyToAsync(stream);
                        }
                    }
                }

                return new FileDetailsViewModel()
                {
                    Name = Path.GetFileNameWithoutExtension(cleanFileName),
                    FileExtension = fileExtension,
                    FilePath = $"/uploads/{folderPath}/{cleanFileName}",
                    FileSize = file.Length,
                    FileName = cleanFileName
                };
            }
            return null;
        }

        /// <summary>
        /// Returns only the URL path of a WebP file, or null for a null file. The image is shrunk
        /// when the upload exceeds 1 MB or is wider than 2048 pixels. Smaller, narrower images are
        /// only re-encoded at default quality.
        /// </summary>
        public async Task<string> UploadToUrl(IFormFile file, string uploadPath, IConfiguration configuration)
        {           
            if (file != null)
            {
                var cleanFileName = Core.Helper.MHelper.RemoveSpecialCharactersAndVietnamese(Path.GetFileNameWithoutExtension(file.FileName));
                cleanFileName = cleanFileName + DateTime.Now.ToString("yyyyMMddHHmmss");
                cleanFileName = cleanFileName + ".webp";
                string folderPath = $"{DateTime.Today.Year}/{DateTime.Today.Month}/{DateTime.Now.Day}";
                uploadPath = uploadPath + "/"+ folderPath;

                if (!Directory.Exists(uploadPath))
                {
                    Directory.CreateDirectory(uploadPath);
                }

                var filePath = Path.Combine(uploadPath, cleanFileName);

                using (var fileStream = new MemoryStream())
                {
                    await file.CopyToAsync(fileStream);
                    fileStream.Position = 0;

                    using (Image image = Image.Load(fileStream))
                    {
                        if (file.Length > 1048576 || image.Width > 2048) // 1MB = 1048576 bytes
                        {
                            // Check if the width is greater than 2048 and resize if necessary
                            if (image.Width > 2048)
                            {
                                int newWidth = 2048;
                                // Height keeps the aspect ratio: a 4096x3000 image becomes
                                // 2048x1500.
                                int newHeight = (int)(image.Height * (2048.0 / image.Width));
                                image.Mutate(x => x.Resize(new ResizeOptions
                                {
                                    Size = new Size(newWidth, newHeight),
                                    Mode = ResizeMode.Max
                                }));
                            }

                            // Same descent as UploadImageAsync, from 90 down to 10. An image sent
                            // here only because of its width still goes through it and stops at
                            // the first quality whose WebP encode fits in 1 MB.
                            int quality = 90;
                            do
                            {
                                fileStream.SetLength(0); // Clear the stream for re-saving
                                fileStream.Position = 0;
                                image.Save(fileStream, new WebpEncoder { Quality = quality });
                                quality -= 10;
                                if (fileStream.Length <= 1048576)
                                {
                                    break;
                                }
                            } while (quality > 0);
                        }
                        else
                        {
                            fileStream.SetLength(0); // Clear the stream for re-saving
                            fileStream.Position = 0;
                            image.Save(fileStream, new WebpEncoder());
                        }

                        using (var stream = new FileStream(filePath, FileMode.Create))
                        {
                            fileStream.Position = 0;
                            await fileStream.CopyToAsync(stream);
                        }
                    }
                }

                return $"/uploads/{folderPath}/{cleanFileName}";
            }
            return null;
        }

        /// <summary>
        /// Returns null when request.File is null. Names ending in jpg, jpeg, png or webp may first
        /// be shrunk by ReSize. Every decodable image is then written as WebP at default quality,
        /// and the stamped name built with the original extension is replaced by one ending in
        /// .webp.
        /// </summary>
        public async Task<FileDetailsViewModel> Upload2ConvertToWebp(Dtos.FileUploadRequest request)
        {
            if (request.File == null) return null;

            var fileExtension = Path.GetExtension(request.File.FileName);
            var cleanFileName = Core.Helper.MHelper.RemoveSpecialCharactersAndVietnamese(Path.GetFileNameWithoutExtension(request.File.FileName));

            var fileName = cleanFileName + DateTime.Now.ToString("yyyyMMddHHmmss");
            cleanFileName = fileName + fileExtension;
            var folderPath = $"{DateTime.Today.Year}/{DateTime.Today.Month}/{DateTime.Now.Day}";

            var uploadFolder = Path.Combine(request.UploadPath, folderPath);

            if (!Directory.Exists(uploadFolder))
            {
                Directory.CreateDirectory(uploadFolder);
            }

            var filePath = Path.Combine(uploadFolder, cleanFileName);

            using (var fileStream = new MemoryStream())
            {
                await request.File.CopyToAsync(fileStream);
                fileStream.Position = 0;

                using (var image = Image.Load(fileStream))
                {
                    // The comparison is case-sensitive, so an upload named photo.JPG skips ReSize
                    // and is converted at full size.
                    if (fileExtension == ".jpg" || fileExtension == ".jpeg"
                    || fileExtension == ".png" || fileExtension == ".webp")
                    {
                        // ReSize may mutate the image and overwrite the stream with JPEG data. The
                        // next lines clear the stream and encode the mutated image as WebP, so the
                        // stored file has ReSize's dimensions in WebP form.
                        ReSize(fileStream, image, request.Width, request.Height);
                    }
                    fileStream.SetLength(0);
                    fileStream.Position = 0;
                    image.Save(fileStream, new WebpEncoder());
                    cleanFileName = fileName + ".webp";
                    filePath = Path.Combine(uploadFolder, cleanFileName);
                }

                using (var stream = new FileStream(filePath, FileMode.Create))
                {
                    fileStream.Position = 0;
                    await fileStream.CopyToAsync(stream);
                }
            }

            return new FileDetailsViewModel()
            {
                Name = Path.GetFileNameWithoutExtension(cleanFileName),
                FileExtension = ".webp",
                FilePath = $"/uploads/{folderPath}/{cleanFileName}",
                FileSize = request.File.Length,
                FileName = cleanFileName
            };
        }

        /// <summary>
        /// When the bytes in fileStream exceed 1 MB, fits the image within width by height while
        /// keeping its aspect ratio, then re-encodes it as JPEG into the same stream. For example,
        /// 4000x3000 in a 2048x2048 box becomes 2048x1536. fileStream must still hold the original
        /// upload, because its length is the size test.
        /// </summary>
        static void ReSize(MemoryStream fileStream, Image image, int width , int height)
        {
            int size = 1048576;

            // Resize if the file size is larger than 1MB
            if (fileStream.Length > size) // 1MB = 1048576 bytes
            {
                image.Mutate(x => x.Resize(new ResizeOptions
                {
                    Size = new Size(width, height),
                    Mode = ResizeMode.Max
                }));

                // Steps 80, 75 and so on down to 5, at most 16 encodes. If quality 5 still exceeds
                // 1 MB, that encode stays in the stream.
                int quality = 80;
                do
                {
                    fileStream.SetLength(0); // Clear the stream for re-saving
                    fileStream.Position = 0;
                    image.Save(fileStream, new JpegEncoder { Quality = quality });
                    quality -= 5;
                    if (fileStream.Length <= size)
                    {
                        break;
                    }
                } while (quality > 0);
            }
            else
            {
                fileStream.SetLength(0); // Clear the stream for re-saving
                fileStream.Position = 0;
                // Under the limit the image keeps its dimensions and is re-encoded at the default
                // JPEG quality.
                image.Save(fileStream, new JpegEncoder());
            }
        }
    }
}
