/*
 * Registers the app's services, prepares the database, seeds identity roles and accounts, then
 * maps conventional routing and starts serving. Every service must be registered before Build. The
 * database work finishes before Run, so the first request already sees a ready, seeded schema.
 */
using EvteDex.Application;
using EvteDex.Application.Account;
using EvteDex.Application.Menus;
using EvteDex.Application.NewsApp;
using EvteDex.Application.NewsCategories;
using EvteDex.Application.Pages;
using EvteDex.Application.ProductCategories;
using EvteDex.Application.Products;
using EvteDex.Application.SendMail;
using EvteDex.Application.SlideApp;
using EvteDex.Application.UploadService;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);

Dependencies.ConfigureServices(builder.Configuration, builder.Services);
builder.Services.AddScoped<IProductService, ProductService>();
builder.Services.AddScoped<ICategorieService, CategorieService>();
builder.Services.AddScoped<INewsCategoryService, NewsCategoryService>();
builder.Services.AddScoped<INewsService, NewsService>();
builder.Services.AddScoped<IFileUploadService, FileUploadService>();
builder.Services.AddScoped<IPageService, PageService>();
builder.Services.AddScoped<IMenuService, MenuService>();
builder.Services.AddScoped<ISlideService, SlideService>();
// Controllers such as NewsController take this aggregate instead of the individual services.
builder.Services.AddScoped<IMyServices, MyServices>();
builder.Services.AddScoped<IAccountPublicService, AccountPublicService>();
builder.Services.AddScoped<IMailService, MailService>();
builder.Services.AddControllersWithViews();

var app = builder.Build();

// Tạo database (SQLite stand-in: EnsureCreated, SQL Server: Migrate) rồi seed role và tài khoản
using (var scope = app.Services.CreateScope())
{
    // The context and identity managers are scoped services, so they are resolved inside this
    // explicit scope, which is disposed once seeding ends.
    var context = scope.ServiceProvider.GetRequiredService<EvteDexDataContext>();
    // A missing setting reads as false, so applying migrations is the default path.
    if (app.Configuration.GetValue<bool>("UseSqlite"))
        context.Database.EnsureCreated();
    else
        context.Database.Migrate();
    await DataSeedingInitializer.UserAddRolesSeedAsync(
        scope.ServiceProvider.GetRequiredService<UserManager<AppUser>>(),
        scope.ServiceProvider.GetRequiredService<RoleManager<AppRole>>());
}

// A path like /News/Detail/5 binds id to 5, and an empty path falls through to Home/Index.
app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Home}/{action=Index}/{id?}");

app.Run();
