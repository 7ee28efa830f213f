/*
 * Tests the product category service: create and update with SeoAlias, the home flag and image
 * handling, checks for children, parents and products, soft and hard delete, list queries by
 * parent, and paging and sort keys. Categories are placed in a tree with the helper's parentId,
 * and a product is added so the product check has something to find. Several lists depend on
 * SortOrder rather than on when a row was created.
 */
using System.ComponentModel.DataAnnotations;
using EvteDex.Application.ProductCategories.DTOs;

namespace EvteDex.Tests;

public class ProductCategoryTests
{
    [Fact]
    public async Task Categories_add_edit_delete_soft_delete_fetch_and_checks()
    {
        using var site = new Site();
        var parent = site.My().Category("Điện tử");
        var child = site.My().Category("Tivi", parent.Id);
        var leaf = site.My().Category("Loa");
        site.My().Product("Tivi 55 inch", child.Id);
        // The helper passed ShowOnHomepage false, yet Create leaves HomeFlag true. The update
        // below is what clears it.
        Assert.True(site.My().CategoryService.GetById(parent.Id).HomeFlag);

        var edit = new UpdateCategoriesRequest { Id = leaf.Id, Name = "Loa Bluetooth", ParentId = 0, Status = 1, ShowOnHomepage = false };
        // The last argument makes the validator check every property of the update request, not
        // only the required ones.
        Assert.True(Validator.TryValidateObject(edit, new ValidationContext(edit), null, true));
        // A null image keeps "/uploads/c.jpg". The name "Loa Bluetooth" gives the SeoAlias
        // "loa-bluetooth".
        await site.My().CategoryService.Update(edit, null);
        var edited = site.My().CategoryService.GetById(leaf.Id);
        Assert.Equal(("loa-bluetooth", "/uploads/c.jpg", false), (edited.SeoAlias, edited.Image, edited.HomeFlag));

        var categories = site.My().CategoryService;
        // Only parent has a child, only child has a parent, and only child holds a product.
        Assert.Equal((true, false, false), (await categories.CheckSubForCategory(parent.Id), await categories.CheckSubForCategory(child.Id), await categories.CheckSubForCategory(leaf.Id)));
        Assert.Equal((false, true, false), (await categories.CheckIsSubCategory(parent.Id), await categories.CheckIsSubCategory(child.Id), await categories.CheckIsSubCategory(leaf.Id)));
        Assert.Equal((false, true), (await categories.CheckProductForCategory(parent.Id), await categories.CheckProductForCategory(child.Id)));

        // A soft delete sets Status to -1 and IsDeleted to true, and the row stays readable by Id.
        await site.My().CategoryService.SetIsDelete(child.Id);
        Assert.Equal((-1, true), (site.My().CategoryService.GetById(child.Id).Status, site.My().CategoryService.GetById(child.Id).IsDeleted));
        await site.My().CategoryService.Delete(leaf.Id);
        Assert.Null(site.My().CategoryService.GetById(leaf.Id));
    }

    [Fact]
    public async Task Category_lists_active_parent_children_and_paged()
    {
        using var site = new Site();
        var parent = site.My().Category("Điện tử", sortOrder: 3);
        var other = site.My().Category("Gia dụng", sortOrder: 1);
        site.My().Category("Quạt", other.Id, sortOrder: 4);
        site.My().Category("Tivi", parent.Id, sortOrder: 2);
        var categories = site.My().CategoryService;

        // GetAll sorts across all levels by SortOrder: Gia dụng 1, Tivi 2, Điện tử 3, Quạt 4.
        Assert.Equal(new[] { "Gia dụng", "Tivi", "Điện tử", "Quạt" }, (await categories.GetAll()).Select(c => c.Name));
        Assert.Equal(new[] { "Gia dụng", "Điện tử" }, (await categories.GetAllByParentId(0)).Select(c => c.Name));
        // A parent Id of -1 returns every category that is not at top level, sorted by SortOrder.
        Assert.Equal(new[] { "Tivi", "Quạt" }, (await categories.GetAllByParentId(-1)).Select(c => c.Name));
        // Passing a real parent Id here returns nothing. GetDanhmucCon is what lists that parent's
        // children.
        Assert.Empty(await categories.GetAllByParentId(parent.Id));
        Assert.Equal("Tivi", (await categories.GetDanhmucCon(parent.Id)).Single().Name);
        var byParent = await categories.GetByPage(new GetCategoriesRequest { ParentId = other.Id });
        Assert.Equal(("Quạt", 1), (byParent.Results.Single().Name, byParent.RowCount));
        // Page 2 with page size 2, in SortOrder order, holds the third and fourth categories.
        // RowCount still reports all 4.
        var paging = await categories.GetAllPaging(new GetCategoriesProductRequest(), 2, 2);
        Assert.Equal(new[] { "Điện tử", "Quạt" }, paging.Results.Select(c => c.Name));
        Assert.Equal(4, paging.RowCount);

        // Soft-deleting a parent removes it from GetAll and from the top-level list. Its child
        // Quạt stays listed.
        await site.My().CategoryService.SetIsDelete(other.Id);
        Assert.Equal(new[] { "Tivi", "Điện tử", "Quạt" }, (await site.My().CategoryService.GetAll()).Select(c => c.Name));
        Assert.Equal("Điện tử", (await site.My().CategoryService.GetAllByParentId(0)).Single().Name);
    }

    [Fact]
    public async Task Category_paging_counts_all_matches_and_falls_back_to_page_1_of_10()
    {
        using var site = new Site();
        for (var i = 1; i <= 12; i++)
            site.My().Category($"Nhóm {i:00}", sortOrder: i);

        // The SortOrder-ASC key sorts by SortOrder. A null Page and PageSize fall back to page 1
        // with size 10.
        var first = await site.My().CategoryService.GetByPage(new GetCategoriesRequest { Page = null, PageSize = null, SortOrder = "SortOrder-ASC" });
        Assert.Equal((10, 12, 1, 10), (first.Results.Count, first.RowCount, first.CurrentPage, first.PageSize));
        var second = await site.My().CategoryService.GetByPage(new GetCategoriesRequest { Page = 2, PageSize = 10, SortOrder = "SortOrder-ASC" });
        Assert.Equal(new[] { "Nhóm 11", "Nhóm 12" }, second.Results.Select(c => c.Name));
    }

    [Theory]
    [InlineData("ASC", "A B C")]
    [InlineData("DESC", "C B A")]
    [InlineData("SortOrder-ASC", "B C A")]
    [InlineData("SortOrder-DESC", "A C B")]
    [InlineData("khác", "C B A")]
    public async Task Category_sort_keys(string sortOrder, string expected)
    {
        using var site = new Site();
        site.My().Category("A", sortOrder: 3);
        site.My().Category("B", sortOrder: 1);
        site.My().Category("C", sortOrder: 2);

        var page = await site.My().CategoryService.GetByPage(new GetCategoriesRequest { SortOrder = sortOrder });
        Assert.Equal(expected, string.Join(" ", page.Results.Select(c => c.Name)));
    }
}
