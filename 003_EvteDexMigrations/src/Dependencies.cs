using Ardalis.Specification.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using EvteDex.Migrations.DataAccess;
using EvteDex.Migrations.Entities;


namespace EvteDex.Migrations
{
    /// <summary>
    /// Service-registration entry point for this assembly.
    /// </summary>
    public static class Dependencies
    {
        /// <summary>
        /// Currently registers nothing, so calling it leaves the collection unchanged.
        /// </summary>
        public static void ConfigureServices(IConfiguration configuration, IServiceCollection services)
        {
        }
    }
}
