/*
 * Tests the news service: update with SeoAlias and image kept, hard delete together with the rows
 * that point to the news item, soft delete, keyword search, newest-first lists, the home-flag
 * filter for the top lists, category details and paging. Each news item is dated by its day
 * argument, so the tests can create items out of date order and then check the order the service
 * returns them in.
 */
using EvteDex.Application.NewsApp.Dtos;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Tests;

public class NewsTests
{
    [Fact]
    public async Task News_add_edit_delete_with_comments_files_tags_soft_delete_and_fetch()
    {
        using var site = new Site();
        var category = site.My().NewsCategory("Tin tức");
        var first = site.My().News("Khai giảng", category.Id, 1);
        var second = site.My().News("Tốt nghiệp", category.Id, 2);
        var context = site.Get<EvteDexDataContext>();
        // Only the second news item gets a comment, a file and a tag link. The tag link also
        // brings a new Tag with it.
        context.NewsComments.Add(new NewsComment { NewsId = second.Id, CommentTitle = "Hay" });
        context.NewsFiles.Add(new NewsFile { Id = Guid.NewGuid(), NewsId = second.Id, Name = "lich", FileExtension = ".pdf", Url = "/lich.pdf", CreatedBy = "admin", Description = "Lịch", FilePath = "/lich.pdf" });
        context.NewsTags.Add(new NewsTag { NewstId = second.Id, Tag = new Tag { Id = "sukien", Name = "Sự kiện", Type = "news" } });
        context.SaveChanges();

        // An empty image string keeps "/uploads/n.jpg". The SeoAlias is made from the new name, so
        // "Lễ khai giảng" becomes "le-khai-giang".
        await site.My().NewsService.Update(new UpdateNewsRequest
        { Id = first.Id, CategoryId = category.Id, Name = "Lễ khai giảng", Content = "<p>Mới</p>", Status = 1, DateCreated = new DateTime(2026, 1, 3) }, "");
        var edited = site.My().NewsService.GetById(first.Id);
        Assert.Equal(("le-khai-giang", "<p>Mới</p>", "/uploads/n.jpg"), (edited.SeoAlias, edited.Content, edited.Image));

        // 4 is the news row plus the comment, file and tag link rows, which the next asserts show
        // are all gone.
        Assert.Equal(4, await site.My().NewsService.Delete(second.Id));
        Assert.Null(site.My().NewsService.GetById(second.Id));
        var after = site.Get<EvteDexDataContext>();
        Assert.Empty(after.NewsComments);
        Assert.Empty(after.NewsFiles);
        Assert.Empty(after.NewsTags);

        // A soft delete keeps the row and sets Status to -1.
        await site.My().NewsService.SetIsDelete(first.Id);
        Assert.Equal(-1, site.My().NewsService.GetById(first.Id).Status);
    }

    [Fact]
    public async Task News_lists_search_all_top_and_detail()
    {
        using var site = new Site();
        var category = site.My().NewsCategory("Tuyển sinh");
        site.My().News("Điểm chuẩn", category.Id, 1);
        // This item has the newest date, day 3, but is not flagged for the home page.
        var notHome = site.My().News("Lịch thi", category.Id, 3, homeFlag: false);
        var latest = site.My().News("Học bổng", category.Id, 2);
        var news = site.My().NewsService;

        var search = await news.GetByPage(new GetNewsRequest { Keyword = "chuẩn" });
        Assert.Equal(("Điểm chuẩn", 1), (search.Results.Single().Name, search.RowCount));
        // GetAll sorts newest first (days 3, 2, 1) and includes the item that isn't on the home
        // page.
        Assert.Equal(new[] { "Lịch thi", "Học bổng", "Điểm chuẩn" }, (await news.GetAll()).Select(n => n.Name));
        // GetTopNews leaves out the item with HomeFlag false, then takes the two newest of the
        // rest.
        Assert.Equal(new[] { "Học bổng", "Điểm chuẩn" }, (await news.GetTopNews(2)).Select(n => n.Name));
        // The newest home item comes back together with the name of its category.
        var forOption = await news.GetTopNewsForOption(1);
        Assert.Equal(("Học bổng", "Tuyển sinh"), (forOption.Single().Name, forOption.Single().CategoryName));
        // The detail lookup also returns items not flagged for the home page, together with the
        // category name and the category's SeoAlias.
        var detail = news.GetByIdDetail(notHome.Id);
        Assert.Equal(("Lịch thi", "Tuyển sinh", "tuyen-sinh"), (detail.Name, detail.CategoryName, detail.CategoryNameSeoAlias));
    }

    [Fact]
    public async Task News_paging_counts_all_matches_and_falls_back_to_page_1_of_10()
    {
        using var site = new Site();
        var category = site.My().NewsCategory("Thông báo");
        // The dates follow the numbers in the names, so date order and name order agree.
        for (var day = 1; day <= 12; day++)
            site.My().News($"Thông báo {day:00}", category.Id, day);

        // A null Page and PageSize fall back to page 1 with size 10, and RowCount still counts all
        // 12.
        var first = await site.My().NewsService.GetByPage(new GetNewsRequest { Page = null, PageSize = null, SortOrder = "ASC" });
        Assert.Equal((10, 12, 1, 10, "Thông báo 01"), (first.Results.Count, first.RowCount, first.CurrentPage, first.PageSize, first.Results[0].Name));
        var second = await site.My().NewsService.GetByPage(new GetNewsRequest { Page = 2, SortOrder = "ASC" });
        Assert.Equal(new[] { "Thông báo 11", "Thông báo 12" }, second.Results.Select(n => n.Name));
    }

    /// <summary>
    /// The items are created in order B, A, C but dated on days 2, 1, 3, so the results show the
    /// sort is by date. ASC gives A B C. DESC, and any key the service doesn't know, gives newest
    /// first: C B A.
    /// </summary>
    [Theory]
    [InlineData("DESC", "C B A")]
    [InlineData("ASC", "A B C")]
    [InlineData("khác", "C B A")]
    public async Task News_sort_keys(string sortOrder, string expected)
    {
        using var site = new Site();
        var category = site.My().NewsCategory("Tin");
        site.My().News("B", category.Id, 2);
        site.My().News("A", category.Id, 1);
        site.My().News("C", category.Id, 3);

        var page = await site.My().NewsService.GetByPage(new GetNewsRequest { SortOrder = sortOrder });
        Assert.Equal(expected, string.Join(" ", page.Results.Select(n => n.Name)));
    }

    [Fact]
    public async Task Soft_deleted_news_leaves_the_top_and_paged_lists()
    {
        using var site = new Site();
        var category = site.My().NewsCategory("Tin");
        var kept = site.My().News("Giữ", category.Id, 1);
        var removed = site.My().News("Xoá", category.Id, 2);

        // After the soft delete, the top list, the option list and the paged list all return only
        // kept, and RowCount drops to 1.
        await site.My().NewsService.SetIsDelete(removed.Id);
        var news = site.My().NewsService;
        Assert.Equal(kept.Id, (await news.GetTopNews(10)).Single().Id);
        Assert.Equal(kept.Id, (await news.GetTopNewsForOption(10)).Single().Id);
        var page = await news.GetByPage(new GetNewsRequest());
        Assert.Equal((kept.Id, 1), (page.Results.Single().Id, page.RowCount));
    }
}
