/*
 * Tests the upload service against a temporary folder owned by each test instance. Raw uploads
 * must be stored byte for byte, and image uploads must be re-encoded to JPEG or WebP. Missing
 * files must give null, and oversized images must come back smaller. Png builds test images in
 * memory, File wraps the bytes as a form upload, and Stored maps a returned URL back to its path
 * on disk. Dispose deletes the folder afterwards.
 */
using EvteDex.Application.UploadService.Dtos;
using Microsoft.AspNetCore.Http;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace EvteDex.Tests;

public sealed class UploadTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance keeps parallel tests from writing into the same folder.
    /// </summary>
    readonly string _folder = Path.Combine(Path.GetTempPath(), $"evtedex-uploads-{Guid.NewGuid():N}");

    public void Dispose()
    {
        if (Directory.Exists(_folder))
            Directory.Delete(_folder, true);
    }

    /// <summary>
    /// The form file covers the whole array, from offset 0 to its full length, under the field name
    /// "file".
    /// </summary>
    static IFormFile File(byte[] bytes, string name) => new FormFile(new MemoryStream(bytes), 0, bytes.Length, "file", name);

    static byte[] Png(int width, int height, bool noise = false)
    {
        using var image = new Image<Rgba32>(width, height, new Rgba32(30, 120, 200));
        if (noise)
        {
            // A fixed seed of 1 gives the same noise on every run, so the size checks stay
            // repeatable.
            var random = new Random(1);
            image.ProcessPixelRows(rows =>
            {
                // A random colour per pixel defeats PNG compression; this is what pushes a 700 by
                // 500 image past 1 MB, where a single colour would compress to almost nothing.
                for (var y = 0; y < rows.Height; y++)
                    foreach (ref var pixel in rows.GetRowSpan(y))
                        pixel = new Rgba32((byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256));
            });
        }
        using var stream = new MemoryStream();
        image.SaveAsPng(stream);
        return stream.ToArray();
    }

    // The service returns "/uploads/<year>/<month>/<day>/<name>", stored under the given folder.
    string Stored(string url) => Path.Combine(_folder, url["/uploads/".Length..]);

    [Fact]
    public async Task UploadAsync_stores_the_file_as_it_is_with_its_extension()
    {
        using var site = new Site();
        var bytes = new byte[] { 1, 2, 3, 4 };
        var result = await site.My().FileUploadService.UploadAsync(File(bytes, "Lịch thi Đợt 1.pdf"), _folder, null);

        // Spaces and diacritics are gone, as in "Lịch thi Đợt 1" becoming "LichthiDot1"; the
        // prefix and suffix checks allow for anything the service adds in between.
        Assert.StartsWith("LichthiDot1", result.FileName);
        Assert.EndsWith(".pdf", result.FileName);
        Assert.Equal((".pdf", 4L), (result.FileExtension, result.FileSize));
        Assert.Equal(bytes, await System.IO.File.ReadAllBytesAsync(Stored(result.FilePath)));
    }

    [Fact]
    public async Task Image_uploads_store_jpeg_and_webp()
    {
        using var site = new Site();
        var upload = site.My().FileUploadService;

        var jpeg = await upload.UploadImageAsync(File(Png(40, 30), "Ảnh.png"), _folder, null);
        Assert.Equal("JPEG", Image.DetectFormat(Stored(jpeg.FilePath)).Name);
        Assert.Equal((".jpg", ".jpg"), (jpeg.FileExtension, Path.GetExtension(jpeg.FilePath)));
        var url = await upload.UploadToUrl(File(Png(40, 30), "Ảnh.png"), _folder, null);
        Assert.EndsWith(".webp", url);
        Assert.Equal("Webp", Image.DetectFormat(Stored(url)).Name);
        var webp = await upload.Upload2ConvertToWebp(new FileUploadRequest { File = File(Png(40, 30), "Ảnh.png"), UploadPath = _folder });
        Assert.Equal((".webp", "Webp"), (webp.FileExtension, Image.DetectFormat(Stored(webp.FilePath)).Name));
        // A 40-pixel-wide source keeps its width and is not enlarged.
        Assert.Equal(40, Image.Identify(Stored(webp.FilePath)).Width);
    }

    [Fact]
    public async Task Image_uploads_give_null_without_a_file_and_shrink_large_images()
    {
        using var site = new Site();
        var upload = site.My().FileUploadService;
        Assert.Null(await upload.UploadAsync(null, _folder, null));
        Assert.Null(await upload.UploadImageAsync(null, _folder, null));
        Assert.Null(await upload.UploadToUrl(null, _folder, null));
        Assert.Null(await upload.Upload2ConvertToWebp(new FileUploadRequest { UploadPath = _folder }));

        var large = Png(700, 500, noise: true);
        // This guard confirms the input really exceeds 1048576 bytes, otherwise the shrink
        // assertion below would prove nothing.
        Assert.True(large.Length > 1048576);
        var shrunk = await upload.UploadImageAsync(File(large, "lon.png"), _folder, null);
        Assert.True(new FileInfo(Stored(shrunk.FilePath)).Length <= 1048576);
        // The stored image is 630 of the original 700 pixels wide, a factor of 0.9.
        Assert.Equal(630, Image.Identify(Stored(shrunk.FilePath)).Width);

        var wide = await upload.UploadToUrl(File(Png(4096, 100), "rong.png"), _folder, null);
        // A 4096-pixel-wide image comes back from UploadToUrl at 2048 pixels.
        Assert.Equal(2048, Image.Identify(Stored(wide)).Width);
    }
}
