/*
 * Defines the EF Core context that the initial migration is built from. The Identity base class
 * supplies users, roles, claims, logins and tokens keyed by Guid. The sets below add the site's
 * products, news, pages, menus, slides and settings.
 */
using EvteDex.Migrations.Entities;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations
{
    /// <summary>
    /// Data context of the site: the Identity tables with Guid keys plus the sets the services use.
    /// </summary>
    public class EvteDexDataContext : IdentityDbContext<AppUser, AppRole, Guid>
    {
        /// <summary>
        /// Takes its provider and connection settings only from the injected options and adds no
        /// configuration of its own.
        /// </summary>
        public EvteDexDataContext(DbContextOptions<EvteDexDataContext> options) : base(options)
        {
        }

        public DbSet<Product> Products { get; set; }
        public DbSet<ProductCategory> ProductCategories { get; set; }
        public DbSet<ProductImage> ProductImages { get; set; }
        public DbSet<News> News { get; set; }
        public DbSet<NewsCategory> NewsCategories { get; set; }
        public DbSet<NewsComment> NewsComments { get; set; }
        public DbSet<NewsFile> NewsFiles { get; set; }
        public DbSet<NewsTag> NewsTags { get; set; }
        public DbSet<Page> Pages { get; set; }
        public DbSet<Menu> Menus { get; set; }
        public DbSet<Slide> Slides { get; set; }
        public DbSet<SiteConfig> SiteConfigs { get; set; }
        /// <summary>
        /// AppUsers and AppRoles hold the same entity types the Identity base already maps, so they
        /// read and write the AspNetUsers and AspNetRoles tables rather than new ones.
        /// </summary>
        public DbSet<AppUser> AppUsers { get; set; }
        public DbSet<AppRole> AppRoles { get; set; }
        // Các dòng user-role của Identity
        public DbSet<IdentityUserRole<Guid>> AppUserRoles { get; set; }
    }
}
