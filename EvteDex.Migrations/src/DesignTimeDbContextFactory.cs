/*
 * Builds the data context for design-time tooling, using the SQL Server connection string from the
 * web app project's appsettings.json.
 */
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;

namespace EvteDex.Migrations
{
    public class DesignTimeDbContextFactory : IDesignTimeDbContextFactory<EvteDexDataContext>
    {
        /// <summary>
        /// The base path is relative to the working directory, so the tools must run from a folder
        /// beside EvteDex.WebApp, or Build throws because the file is required.
        /// </summary>
        public EvteDexDataContext CreateDbContext(string[] args)
        {
            // Load configuration from the web app project
            var configuration = new ConfigurationBuilder()
                .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../EvteDex.WebApp"))
                .AddJsonFile("appsettings.json")
                .Build();

            var optionsBuilder = new DbContextOptionsBuilder<EvteDexDataContext>();
            // Reads ConnectionStrings:DefaultConnection, which is null when the entry is absent.
            var connectionString = configuration.GetConnectionString("DefaultConnection");
            optionsBuilder.UseSqlServer(connectionString);

            return new EvteDexDataContext(optionsBuilder.Options);
        }
    }
}
