/*
 * Tests the menu service: create, update, parent and child checks, soft and hard delete, and the
 * order of its lists. The Menu helper creates an active menu in the MAIN group and returns only
 * its Id.
 */
using EvteDex.Application.Menus.Dtos;

namespace EvteDex.Tests;

public class MenuTests
{
    static int Menu(Site site, string name, int parentId, int sortOrder)
        => site.My().MenuService.Create(new CreateMenuRequest
        { Name = name, ParentId = parentId, SortOrder = sortOrder, Status = true, GroupAlias = "MAIN", Url = "/" }, "/uploads/m.png").Id;

    [Fact]
    public async Task Menus_add_edit_delete_soft_delete_fetch_and_checks()
    {
        using var site = new Site();
        var parent = Menu(site, "Giới thiệu", 0, 1);
        var child = Menu(site, "Lịch sử", parent, 1);
        var leaf = Menu(site, "Liên hệ", 0, 2);

        // The image argument is null, and the test expects the stored image to stay the same. The
        // update also moves leaf under parent, which changes the checks below.
        await site.My().MenuService.Update(new UpdateMenuRequest
        { Id = leaf, Name = "Liên hệ chúng tôi", Url = "/lien-he", SortOrder = 3, Status = true, ParentId = parent, Level = 2, IconCss = "fa-phone", GroupAlias = "FOOTER" }, null);
        var edited = site.My().MenuService.GetById(leaf);
        Assert.Equal(("Liên hệ chúng tôi", "/lien-he", "/uploads/m.png"), (edited.Name, edited.Url, edited.Image));
        Assert.Equal((parent, 2, "fa-phone", "FOOTER"), (edited.ParentId!.Value, edited.Level!.Value, edited.IconCss, edited.GroupAlias));

        var menus = site.My().MenuService;
        // Only parent has children. After the update, both child and leaf count as submenus.
        Assert.Equal((true, false, false), (menus.CheckSubForMenu(parent), menus.CheckSubForMenu(child), menus.CheckSubForMenu(leaf)));
        Assert.Equal((false, true, true), (menus.CheckIsSubMenu(parent), menus.CheckIsSubMenu(child), menus.CheckIsSubMenu(leaf)));

        // A soft delete sets Status to false and keeps the row. GetDanhmucCon then leaves child
        // out, so leaf is the only active child left.
        await site.My().MenuService.SetIsDelete(child);
        Assert.False(site.My().MenuService.GetById(child).Status);
        Assert.Equal(leaf, (await site.My().MenuService.GetDanhmucCon(parent)).Single().Id);
        // A hard delete returns 1, the number of rows removed, and GetById then returns null.
        Assert.Equal(1, await site.My().MenuService.Delete(leaf));
        Assert.Null(site.My().MenuService.GetById(leaf));
    }

    [Fact]
    public async Task Menu_lists_all_by_parent_active_children_and_paged()
    {
        using var site = new Site();
        var parent = Menu(site, "Đào tạo", 0, 3);
        Menu(site, "Đại học", parent, 4);
        Menu(site, "Cao học", parent, 2);
        Menu(site, "Tin tức", 0, 1);
        var menus = site.My().MenuService;

        // GetAll sorts by SortOrder over every level: Tin tức 1, Cao học 2, Đào tạo 3, Đại học 4.
        Assert.Equal(new[] { "Tin tức", "Cao học", "Đào tạo", "Đại học" }, (await menus.GetAll()).Select(m => m.Name));
        // Parent Id 0 gives only the top-level menus, sorted by SortOrder 1 and then 3.
        Assert.Equal(new[] { "Tin tức", "Đào tạo" }, (await menus.GetAllByParentId(0)).Select(m => m.Name));
        Assert.Equal(new[] { "Cao học", "Đại học" }, (await menus.GetDanhmucCon(parent)).Select(m => m.Name));
        // An empty request returns all four menus on one page, in the same SortOrder order.
        var page = await menus.GetByPage(new GetMenuRequest());
        Assert.Equal(4, page.RowCount);
        Assert.Equal(new[] { "Tin tức", "Cao học", "Đào tạo", "Đại học" }, page.Results.Select(m => m.Name));
    }
}
