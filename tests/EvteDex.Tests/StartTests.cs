/*
 * Checks that starting the site creates its database and seeds a fixed set of role names exactly
 * once, and that the news detail page renders a stored article and answers 404 for an id with no
 * article.
 */
using System.Net;
using EvteDex.Migrations.Entities;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Tests;

public class StartTests
{
    [Fact]
    public async Task Start_creates_the_database_and_seeds_the_roles_once()
    {
        using var site = new Site();
        site.CreateClient();
        // Kept in sorted order because each query result is passed through Order() before
        // comparing, so the order in which roles are stored does not matter.
        var expected = new[] { "Admin", "Leader", "Manager", "Member", "Saler", "Staff", "SuperAdmin", "Unconfirmed" };
        Assert.Equal(expected, (await site.Get<RoleManager<AppRole>>().Roles.Select(r => r.Name).ToListAsync()).Order());

        // A second start on the same database adds nothing twice.
        using var again = new Site();
        // Pointing the second site at the first site's database file makes it start against
        // already seeded data, so any repeated seeding would show up as duplicate names and fail
        // the equality.
        again.Settings["ConnectionStrings:DefaultConnection"] = $"Data Source={site.DbFile}";
        again.CreateClient();
        Assert.Equal(expected, (await again.Get<RoleManager<AppRole>>().Roles.Select(r => r.Name).ToListAsync()).Order());
    }

    [Fact]
    public async Task News_page_shows_the_article_and_404s_an_unknown_id()
    {
        using var site = new Site();
        var client = site.CreateClient();
        var category = site.My().NewsCategory("Tin tuyển sinh");
        var news = site.My().News("Thông báo tuyển sinh 2026", category.Id, 5);

        // Decoding first lets the asserts match the Vietnamese text even if the page encodes its
        // non-ASCII letters as entities.
        var html = WebUtility.HtmlDecode(await client.GetStringAsync($"/News/Detail/{news.Id}"));
        Assert.Contains("Thông báo tuyển sinh 2026", html);
        Assert.Contains("Tin tuyển sinh", html);
        Assert.Contains("<p>Nội dung Thông báo tuyển sinh 2026</p>", html);
        // Only one article exists in this fresh database, so the next id has nothing behind it.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/News/Detail/{news.Id + 1}")).StatusCode);
    }
}
