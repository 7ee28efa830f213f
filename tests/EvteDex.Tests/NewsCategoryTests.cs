/*
 * Tests the news category service. The services create every category at top level, and SetParent
 * then builds the tree. The tests cover updates that derive a SeoAlias, checks for children,
 * parents and news, soft and hard delete, and list sorting and paging, including the fallback to
 * page 1 with a page size of 10.
 */
using EvteDex.Application.NewsCategories.Dtos;

namespace EvteDex.Tests;

public class NewsCategoryTests
{
    [Fact]
    public async Task News_categories_add_edit_delete_soft_delete_fetch_and_checks()
    {
        using var site = new Site();
        var parent = site.My().NewsCategory("Đào tạo");
        var child = site.My().NewsCategory("Lịch học");
        var leaf = site.My().NewsCategory("Thư viện");
        // All three categories start at top level. Only child is moved under parent.
        site.SetParent(child, parent.Id);
        // A news item in child makes CheckNewsForCategory true for child alone.
        site.My().News("Lịch học kỳ 1", child.Id, 1);
        Assert.Equal("/uploads/nc.jpg", site.My().NewsCategoryService.GetById(leaf.Id).Image);

        // The first update sets a new image. The second passes an empty string, and the test
        // expects the earlier image to remain.
        await site.My().NewsCategoryService.Update(new UpdateNewsCategoriesRequest { Id = leaf.Id, Name = "Thư viện số", Status = 1 }, "/uploads/moi.jpg");
        await site.My().NewsCategoryService.Update(new UpdateNewsCategoriesRequest { Id = leaf.Id, Name = "Thư viện số", Status = 1 }, "");
        var edited = site.My().NewsCategoryService.GetById(leaf.Id);
        // The SeoAlias comes from the name: "Thư viện số" loses its accents, is lowercased and has
        // hyphens for spaces, giving "thu-vien-so".
        Assert.Equal(("thu-vien-so", "/uploads/moi.jpg"), (edited.SeoAlias, edited.Image));

        var categories = site.My().NewsCategoryService;
        Assert.Equal((true, false, false), (categories.CheckSubForCategory(parent.Id), categories.CheckSubForCategory(child.Id), categories.CheckSubForCategory(leaf.Id)));
        // leaf stays at top level, so only child counts as a subcategory.
        Assert.Equal((false, true, false), (categories.CheckIsSubCategory(parent.Id), categories.CheckIsSubCategory(child.Id), categories.CheckIsSubCategory(leaf.Id)));
        Assert.Equal((false, true), (categories.CheckNewsForCategory(parent.Id), categories.CheckNewsForCategory(child.Id)));

        // A soft delete sets Status to -1. GetDanhmucCon then leaves child out, and since it was
        // the only child the list is empty.
        await site.My().NewsCategoryService.SetIsDelete(child.Id);
        Assert.Equal(-1, site.My().NewsCategoryService.GetById(child.Id).Status);
        Assert.Empty(await site.My().NewsCategoryService.GetDanhmucCon(parent.Id));
        // A hard delete returns 1 and removes the row.
        Assert.Equal(1, await site.My().NewsCategoryService.Delete(leaf.Id));
        Assert.Null(site.My().NewsCategoryService.GetById(leaf.Id));
    }

    [Fact]
    public async Task News_category_lists_all_by_parent_active_children_and_paged()
    {
        using var site = new Site();
        var parent = site.My().NewsCategory("Đào tạo", 2);
        var first = site.My().NewsCategory("Lịch thi", 3);
        var second = site.My().NewsCategory("Lịch học", 1);
        site.SetParent(first, parent.Id);
        site.SetParent(second, parent.Id);
        var categories = site.My().NewsCategoryService;

        // GetAll sorts every category by SortOrder: Lịch học 1, Đào tạo 2, Lịch thi 3.
        Assert.Equal(new[] { "Lịch học", "Đào tạo", "Lịch thi" }, (await categories.GetAll()).Select(c => c.Name));
        Assert.Equal(2, (await categories.GetAllByParentId(parent.Id)).Count);
        Assert.Equal(new[] { "Lịch học", "Lịch thi" }, (await categories.GetDanhmucCon(parent.Id)).Select(c => c.Name));
        // The keyword matches both names that contain "Lịch", so RowCount is 2.
        var search = await categories.GetByPage(new GetNewsCategoriesRequest { Keyword = "Lịch" });
        Assert.Equal(2, search.RowCount);
    }

    [Fact]
    public async Task News_category_paging_counts_all_matches_and_falls_back_to_page_1_of_10()
    {
        using var site = new Site();
        // The numbers are zero-padded, so sorting by name follows the numbers and "Mục 10" comes
        // after "Mục 09".
        for (var i = 1; i <= 12; i++)
            site.My().NewsCategory($"Mục {i:00}");

        // A null Page and PageSize fall back to page 1 with size 10. RowCount still counts all 12
        // matches.
        var first = await site.My().NewsCategoryService.GetByPage(new GetNewsCategoriesRequest { Page = null, PageSize = null, SortOrder = "ASC" });
        Assert.Equal((10, 12, 1, 10, "Mục 01"), (first.Results.Count, first.RowCount, first.CurrentPage, first.PageSize, first.Results[0].Name));
        // Page 2 holds the two that were left over.
        var second = await site.My().NewsCategoryService.GetByPage(new GetNewsCategoriesRequest { Page = 2, SortOrder = "ASC" });
        Assert.Equal(new[] { "Mục 11", "Mục 12" }, second.Results.Select(c => c.Name));
    }

    [Theory]
    [InlineData("DESC", "C B A")]
    [InlineData("ASC", "A B C")]
    public async Task News_category_sort_keys(string sortOrder, string expected)
    {
        using var site = new Site();
        foreach (var name in new[] { "A", "B", "C" })
            site.My().NewsCategory(name);

        // The categories are created in order A, B, C. ASC gives that order and DESC gives the
        // reverse.
        var page = await site.My().NewsCategoryService.GetByPage(new GetNewsCategoriesRequest { SortOrder = sortOrder });
        Assert.Equal(expected, string.Join(" ", page.Results.Select(c => c.Name)));
    }
}
