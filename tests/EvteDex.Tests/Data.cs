/*
 * Extension helpers that build test rows through the same services an admin screen calls, so each
 * row goes through the services' own create logic. Every row is active with Status 1 and gets a
 * fixed upload path, which later tests compare against to check that an update without a new image
 * keeps the old one.
 */
using EvteDex.Application;
using EvteDex.Application.NewsApp.Dtos;
using EvteDex.Application.NewsCategories.Dtos;
using EvteDex.Application.ProductCategories.DTOs;
using EvteDex.Application.Products.DTOs;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Tests;

/// <summary>
/// Test data made through the services, as an admin screen would.
/// </summary>
static class Data
{
    /// <summary>
    /// A parentId of 0 makes a top-level category, which is how the tests' GetAllByParentId(0)
    /// calls pick them out. The home argument is sent as ShowOnHomepage.
    /// </summary>
    public static ProductCategory Category(this IMyServices my, string name, int parentId = 0, int sortOrder = 0, bool home = false)
        => my.CategoryService.Create(new CreateCategoriesRequest
        { Name = name, ParentId = parentId, SortOrder = sortOrder, Status = 1, ShowOnHomepage = home, CreatedBy = "test" }, "/uploads/c.jpg");

    /// <summary>
    /// Price is always 100, so promotionPrice is the only price that differs between products. The
    /// price sort tests depend on that.
    /// </summary>
    public static Product Product(this IMyServices my, string name, int categoryId, decimal? promotionPrice = null)
        => my.ProductService.Create(new CreateProductRequest
        { Name = name, CategoryId = categoryId, Price = 100, PromotionPrice = promotionPrice, Status = 1, CreatedBy = "test" }, "/uploads/p.jpg");

    public static NewsCategory NewsCategory(this IMyServices my, string name, int? sortOrder = null)
        => my.NewsCategoryService.Create(new CreateNewsCategoriesRequest
        { Name = name, SortOrder = sortOrder, Status = 1, HomeFlag = true, CreatedBy = "test" }, "/uploads/nc.jpg");

    /// <summary>
    /// The day becomes the day of the month in a fixed month of DateCreated. Tests create news on
    /// different days so that date order is known and can differ from the order of creation.
    /// </summary>
    public static News News(this IMyServices my, string name, int categoryId, int day, bool homeFlag = true)
        => my.NewsService.Create(new CreateNewsRequest
        {
            Name = name, CategoryId = categoryId, Content = $"<p>Nội dung {name}</p>", DateCreated = new DateTime(2026, 1, day),
            Status = 1, HomeFlag = homeFlag, CreatedBy = "test"
        }, "/uploads/n.jpg");

    /// <summary>Puts a category under a parent; the services create news categories at top level only.</summary>
    public static void SetParent(this Site site, NewsCategory category, int parentId)
    {
        // The category is loaded by Id and its ParentId is changed on the tracked entity.
        // SaveChanges then writes only that change.
        var context = site.Get<EvteDexDataContext>();
        context.NewsCategories.Find(category.Id)!.ParentId = parentId;
        context.SaveChanges();
    }
}
