/*
 * Tests the product service: update with SeoAlias and promotion price handling, hard delete
 * together with the product's images, soft delete, keyword search with the category name,
 * newest-first paging by category, the top list, the home list and sort keys. Products are created
 * one after another, so the order they were created in decides which is newest.
 */
using EvteDex.Application.Products.DTOs;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Tests;

public class ProductTests
{
    [Fact]
    public async Task Products_add_edit_delete_with_images_soft_delete_and_fetch()
    {
        using var site = new Site();
        var category = site.My().Category("Điện lạnh");
        // Only first gets a promotion price, 50. The update below clears it.
        var first = site.My().Product("Máy lạnh", category.Id, 50);
        var second = site.My().Product("Tủ lạnh", category.Id);
        var context = site.Get<EvteDexDataContext>();
        context.ProductImages.AddRange(new ProductImage { ProductId = second.Id, Path = "/1.jpg" }, new ProductImage { ProductId = second.Id, Path = "/2.jpg" });
        context.SaveChanges();

        await site.My().ProductService.Update(new UpdateProductRequest
        { Id = first.Id, Name = "Máy lạnh Đời mới", CategoryId = category.Id, Price = 120, PromotionPrice = null, Status = 1 }, "");
        var edited = site.My().ProductService.GetById(first.Id);
        // A null PromotionPrice is read back as 0, both after this update and for second, which
        // was created with none. The name "Máy lạnh Đời mới" gives "may-lanh-doi-moi", with đ
        // turned into d.
        Assert.Equal(("Máy lạnh Đời mới", "may-lanh-doi-moi", 0m, "/uploads/p.jpg"), (edited.Name, edited.SeoAlias, edited.PromotionPrice!.Value, edited.Image));
        Assert.Equal(0m, site.My().ProductService.GetById(second.Id).PromotionPrice);

        // 3 is the product row plus its two images, which the next asserts show are gone.
        Assert.Equal(3, await site.My().ProductService.Delete(second.Id));
        Assert.Null(site.My().ProductService.GetById(second.Id));
        Assert.Empty(site.Get<EvteDexDataContext>().ProductImages);

        // A soft delete sets Status to -1 and IsDeleted to true.
        await site.My().ProductService.SetIsDelete(first.Id);
        var deleted = site.My().ProductService.GetById(first.Id);
        Assert.Equal((-1, true), (deleted.Status, deleted.IsDeleted));
    }

    [Fact]
    public async Task Product_lists_search_page_latest_by_category_and_home()
    {
        using var site = new Site();
        var parent = site.My().Category("Gia dụng");
        // Only the child category is created with home set. Products are created in order Nồi cơm,
        // Quạt đứng, Quạt trần, Quạt hộp.
        var child = site.My().Category("Quạt", parent.Id, home: true);
        site.My().Product("Nồi cơm", parent.Id);
        foreach (var name in new[] { "Quạt đứng", "Quạt trần", "Quạt hộp" })
            site.My().Product(name, child.Id);
        var products = site.My().ProductService;

        var search = await products.GetByPage(new GetProductRequest { Keyword = "trần" });
        // The search result carries the name of the product's category.
        Assert.Equal(("Quạt trần", "Quạt", 1), (search.Results.Single().Name, search.Results.Single().CategoryName, search.RowCount));
        // Page 1 with size 2 of the child category, newest first, returns the two most recent
        // fans.
        var all = await products.GetAll(new GetProductRequest { CategoryId = child.Id }, 1, 2);
        Assert.Equal(new[] { "Quạt hộp", "Quạt trần" }, all.Select(p => p.Name));
        // Page 2 with size 2 holds the oldest of the three fans, and RowCount is 3.
        var paging = await products.GetAllPaging(new GetProductRequest { CategoryId = child.Id }, 2, 2);
        Assert.Equal(("Quạt đứng", 3, 2), (paging.Results.Single().Name, paging.RowCount, paging.CurrentPage));
        // The top list takes the newest products across all categories, so Nồi cơm, the oldest, is
        // left out.
        Assert.Equal(new[] { "Quạt hộp", "Quạt trần" }, (await products.GetTopProduct(2)).Select(p => p.Name));
        Assert.Equal(3, (await products.GetByCategory(child.Id, 10)).Count);
        // The home list has only the category created with home set, and its two newest products.
        var home = await products.ProductListHome(2);
        Assert.Equal("Quạt", home.ProductCategories.Single().Name);
        Assert.Equal(new[] { "Quạt hộp", "Quạt trần" }, home.Products.Select(p => p.Name));
    }

    [Fact]
    public async Task Product_paging_counts_all_matches_and_falls_back_to_page_1_of_10()
    {
        using var site = new Site();
        var category = site.My().Category("Đèn");
        for (var i = 1; i <= 12; i++)
            site.My().Product($"Đèn {i:00}", category.Id);

        // DATE-ASC sorts oldest first. The null paging values fall back to page 1 with size 10.
        var first = await site.My().ProductService.GetByPage(new GetProductRequest { Page = null, PageSize = null, SortOrder = "DATE-ASC" });
        Assert.Equal((10, 12, 1, 10, "Đèn 01"), (first.Results.Count, first.RowCount, first.CurrentPage, first.PageSize, first.Results[0].Name));
        var second = await site.My().ProductService.GetByPage(new GetProductRequest { Page = 2, PageSize = 10, SortOrder = "DATE-ASC" });
        Assert.Equal(new[] { "Đèn 11", "Đèn 12" }, second.Results.Select(p => p.Name));
        // "Đèn 1" matches Đèn 10, 11 and 12 but not Đèn 01, so there are 3 matches. Page 2 with
        // size 2 therefore holds 1.
        var filtered = await site.My().ProductService.GetAllPaging(new GetProductRequest { Keyword = "Đèn 1" }, 2, 2);
        Assert.Equal((1, 3), (filtered.Results.Count, filtered.RowCount));
    }

    [Theory]
    [InlineData("DATE-DESC", "C B A")]
    [InlineData("DATE-ASC", "A B C")]
    [InlineData("ASC", "B C A")]
    [InlineData("DESC", "A C B")]
    public async Task Product_sort_keys(string sortOrder, string expected)
    {
        using var site = new Site();
        var category = site.My().Category("Bếp");
        site.My().Product("A", category.Id, 30);
        site.My().Product("B", category.Id);
        site.My().Product("C", category.Id, 20);

        var page = await site.My().ProductService.GetByPage(new GetProductRequest { SortOrder = sortOrder });
        Assert.Equal(expected, string.Join(" ", page.Results.Select(p => p.Name)));
    }

    [Fact]
    public async Task Soft_deleted_product_leaves_the_active_lists()
    {
        using var site = new Site();
        var parent = site.My().Category("Gia dụng");
        var child = site.My().Category("Quạt", parent.Id, home: true);
        var kept = site.My().Product("Quạt đứng", child.Id);
        var removed = site.My().Product("Quạt trần", child.Id);

        // After the soft delete, the top, by-category and home lists return only kept.
        await site.My().ProductService.SetIsDelete(removed.Id);
        var products = site.My().ProductService;
        Assert.Equal(kept.Id, (await products.GetTopProduct(10)).Single().Id);
        Assert.Equal(kept.Id, (await products.GetByCategory(child.Id, 10)).Single().Id);
        Assert.Equal(kept.Id, (await products.ProductListHome(10)).Products.Single().Id);
    }
}
