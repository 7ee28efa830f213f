using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using EvteDex.Migrations.Entities;


namespace EvteDex.Migrations
{
    /// <summary>
    /// Service-registration entry point for this assembly.
    /// </summary>
    public static class Dependencies
    {
        /// <summary>
        /// Registers the data context on ConnectionStrings:DefaultConnection and Identity for
        /// AppUser/AppRole on it. The setting UseSqlite selects SQLite as the stand-in for SQL Server.
        /// </summary>
        public static void ConfigureServices(IConfiguration configuration, IServiceCollection services)
        {
            services.AddDbContext<EvteDexDataContext>(options =>
            {
                var connectionString = configuration.GetConnectionString("DefaultConnection");
                if (configuration.GetValue<bool>("UseSqlite"))
                    options.UseSqlite(connectionString);
                else
                    options.UseSqlServer(connectionString);
            });
            services.AddIdentityCore<AppUser>()
                .AddRoles<AppRole>()
                .AddEntityFrameworkStores<EvteDexDataContext>();
        }
    }
}
