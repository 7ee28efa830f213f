using EvteDex.Application;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace EvteDex.Tests;

/// <summary>
/// The site as Program.cs builds it, on its own SQLite stand-in database file.
/// </summary>
public sealed class Site : WebApplicationFactory<Program>
{
    public string DbFile { get; } = Path.Combine(Path.GetTempPath(), $"evtedex-{Guid.NewGuid():N}.db");
    public Dictionary<string, string> Settings { get; } = new();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("UseSqlite", "true");
        builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={DbFile}");
        foreach (var (key, value) in Settings)
            builder.UseSetting(key, value);
    }

    /// <summary>A service from a new scope, so each call reads what was saved.</summary>
    public T Get<T>() where T : notnull => Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    public IMyServices My() => Get<IMyServices>();

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        SqliteConnection.ClearAllPools();
        File.Delete(DbFile);
    }
}
