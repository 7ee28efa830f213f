/*
 * Exercises the public account service end to end against a fresh site in each test: registration
 * with a role, editing, deletion, listing, paging, role lookup and role removal. Each test
 * registers its own users through one shared helper and checks results by reading them back
 * through service lookups.
 */
using EvteDex.Application.Account;
using EvteDex.Application.Account.Dtos;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Tests;

public class AccountTests
{
    /// <summary>
    /// Builds a register request whose email and full name derive from the user name. The optional
    /// password lets a test pass a weak one.
    /// </summary>
    static Task<AppUser> Register(Site site, string userName, string role, string password = "Truong@2026")
        => site.Get<IAccountPublicService>().Create(new UserRegisterRequest
        { UserName = userName, Email = $"{userName}@school.example", FullName = userName, PhoneNumber = "0900000000", Password = password, Role = role });

    [Fact]
    public async Task Accounts_register_with_a_role_edit_with_a_new_role_and_delete()
    {
        using var site = new Site();
        site.CreateClient();
        var user = await Register(site, "nguyenvanan", "Member");
        await Register(site, "tranthibinh", "Staff");
        Assert.Equal((1, "Member"), (user.Status, await site.Get<IAccountPublicService>().GetStringUserRoles(user)));
        // A weak password is rejected with a null result rather than an exception.
        Assert.Null(await Register(site, "yeu", "Member", "123"));

        user.Email = "an@school.example";
        user.FullName = "Nguyễn Văn An";
        // The role read back afterwards is Staff alone, not Member plus Staff.
        await site.Get<IAccountPublicService>().Edit(user, "Staff");
        var accounts = site.Get<IAccountPublicService>();
        var edited = await accounts.GetUserByUserName("nguyenvanan");
        Assert.Equal(("an@school.example", "Nguyễn Văn An", "Staff"), (edited.Email, edited.FullName, await accounts.GetUserRoles(edited)));

        Assert.Equal(2, await site.Get<IAccountPublicService>().Delete(user.Id));
        Assert.Null(await site.Get<IAccountPublicService>().GetUserById(user.Id));
        // Deleting the user must also leave no rows for it in the user-role link table.
        Assert.Empty(site.Get<EvteDexDataContext>().AppUserRoles.Where(r => r.UserId == user.Id));
    }

    [Fact]
    public async Task Account_lookups_users_managers_paging_roles_and_role_removal()
    {
        using var site = new Site();
        site.CreateClient();
        var an = await Register(site, "an", "Member");
        await Register(site, "binh", "Staff");
        await Register(site, "cuong", "Saler");
        var context = site.Get<EvteDexDataContext>();
        // The manager flag is set directly through the context, so GetAllManager should return
        // only this user.
        context.AppUsers.Find(an.Id)!.IsManager = true;
        context.SaveChanges();
        var accounts = site.Get<IAccountPublicService>();

        var all = await accounts.GetAll();
        Assert.Equal("Staff", all.Single(u => u.UserName == "binh").Roles);
        Assert.Equal("an", (await accounts.GetAllManager()).Single().UserName);
        // Three users at two per page leave only the third user on page two, while RowCount still
        // counts all three.
        var page = accounts.GetAllPaging("", 2, 2);
        Assert.Equal(("cuong", 3), (page.Results.Single().UserName, page.RowCount));
        // Of the three user names, only the second contains the text "in".
        Assert.Equal("binh", accounts.GetAllPaging("in", 1, 10).Results.Single().UserName);
        var roles = await accounts.GetAllRoles();
        // The names are sorted before comparing, so the order in which roles come back doesn't
        // matter.
        Assert.Equal(new[] { "Leader", "Manager", "Member", "Saler", "Staff", "Unconfirmed" }, roles.Select(r => r.Name).Order());
        var member = roles.Single(r => r.Name == "Member");
        Assert.Equal("Member", (await accounts.GetRoleById(member.Id)).Name);
        Assert.Equal(member.Id.ToString(), await accounts.GetUserIdRoles(an));
        Assert.Equal("an", (await accounts.GetUserById(an.Id)).UserName);

        await accounts.RemoveRolesByUserAsync(an);
        // With every role removed, the user's role string is empty.
        Assert.Equal("", await site.Get<IAccountPublicService>().GetStringUserRoles(an));
    }
}
