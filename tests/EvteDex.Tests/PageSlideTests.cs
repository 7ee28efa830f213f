/*
 * Tests the page and slide services. Pages are added straight into the data context and then read
 * and updated through PageService. Slides go through the full SlideService cycle: create with
 * defaults, update, group and creator filters, the effect of Status on the active list, and
 * delete, including deleting one that no longer exists.
 */
using EvteDex.Application.Pages.Dtos;
using EvteDex.Application.SlideApp.Dtos;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Tests;

public class PageSlideTests
{
    [Fact]
    public async Task Pages_list_fetch_by_id_and_name_and_edit()
    {
        using var site = new Site();
        var context = site.Get<EvteDexDataContext>();
        var about = new Page { Name = "GioiThieu", Alias = "gioi-thieu", Description = "", Content = "", Photo = "/a.jpg" };
        context.Pages.AddRange(about, new Page { Name = "LienHe", Alias = "lien-he", Description = "", Content = "" });
        context.SaveChanges();

        // GetAll returns the page added second first.
        Assert.Equal(new[] { "LienHe", "GioiThieu" }, (await site.My().PageService.GetAll()).Select(p => p.Name));
        Assert.Equal("gioi-thieu", site.My().PageService.GetByName("GioiThieu").Alias);
        // The test expects the update to keep Name. RouterUrl "Về Chúng Tôi" is turned into
        // "ve-chung-toi", and an empty image string keeps Photo as "/a.jpg".
        await site.My().PageService.Update(new UpdatePageRequest
        { Id = about.Id, Name = "khác", Alias = "ve-chung-toi", Description = "Mô tả", Content = "<p>Trường</p>", RouterUrl = "Về Chúng Tôi" }, "");
        var edited = site.My().PageService.GetById(about.Id);
        Assert.Equal(("GioiThieu", "ve-chung-toi", "<p>Trường</p>", "ve-chung-toi", "/a.jpg"), (edited.Name, edited.Alias, edited.Content, edited.RouterUrl, edited.Photo));

        // With RouterUrl left out of the request, the stored RouterUrl becomes null.
        await site.My().PageService.Update(new UpdatePageRequest { Id = about.Id, Alias = "gioi-thieu", Description = "", Content = "" }, "");
        Assert.Null(site.My().PageService.GetById(about.Id).RouterUrl);
        // An Id that doesn't exist makes Update return null instead of throwing.
        Assert.Null(await site.My().PageService.Update(new UpdatePageRequest { Id = 999, RouterUrl = "x" }, ""));
    }

    [Fact]
    public async Task Slides_add_edit_delete_fetch_list_and_active_of_a_group()
    {
        using var site = new Site();
        var home = site.My().SlideService.Create(new CreateSlideRequest { Description = "Trang chủ" }, "/uploads/s1.jpg");
        // A slide created with no values gets Name "", DisplayOrder 1, GroupAlias "HOME" and
        // Status true.
        Assert.Equal(("", 1, "HOME", true), (home.Name, home.DisplayOrder!.Value, home.GroupAlias, home.Status));
        var news = site.My().SlideService.Create(new CreateSlideRequest { Name = "Tin", GroupAlias = "NEWS", DisplayOrder = 2 }, "/uploads/s2.jpg");
        // No GroupAlias is given, so this slide also lands in the HOME group.
        var second = site.My().SlideService.Create(new CreateSlideRequest { Name = "Hai", DisplayOrder = 3, CreatedBy = "admin" }, "/uploads/s3.jpg");

        // An empty image string keeps the old image, while the name and DisplayOrder change.
        await site.My().SlideService.Update(new UpdateSlideRequest { Id = news.Id, Name = "Tin mới", GroupAlias = "NEWS", DisplayOrder = 5 }, "");
        var edited = site.My().SlideService.GetById(news.Id);
        Assert.Equal(("Tin mới", 5, "/uploads/s2.jpg"), (edited.Name, edited.DisplayOrder!.Value, edited.Image));
        // GetAll sorts by DisplayOrder: home 1, second 3, news 5.
        Assert.Equal(new[] { home.Id, second.Id, news.Id }, (await site.My().SlideService.GetAll()).Select(s => s.Id));
        Assert.Equal(new[] { home.Id, second.Id }, (await site.My().SlideService.GetSlide(new CreateSlideRequest { GroupAlias = "HOME" })).Select(s => s.Id));
        // "adm" still finds the slide created by "admin", so the CreatedBy filter matches on part
        // of the value.
        Assert.Equal(second.Id, (await site.My().SlideService.GetSlide(new CreateSlideRequest { CreatedBy = "adm" })).Single().Id);

        var context = site.Get<EvteDexDataContext>();
        // Setting Status to false removes second from the active HOME list.
        context.Slides.Find(second.Id)!.Status = false;
        context.SaveChanges();
        Assert.Equal(home.Id, (await site.My().SlideService.GetSlide(new CreateSlideRequest { GroupAlias = "HOME" })).Single().Id);

        Assert.Equal(1, await site.My().SlideService.Delete(home.Id));
        Assert.Null(site.My().SlideService.GetById(home.Id));
        // Deleting a slide that is already gone throws a plain Exception with a fixed message.
        var error = await Assert.ThrowsAsync<Exception>(() => site.My().SlideService.Delete(home.Id));
        Assert.Equal("Cannot find a slide", error.Message);
    }
}
