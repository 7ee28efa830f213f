/*
 * Contract for AccountPublicService: creating, editing and deleting users, paging and listing
 * them, looking up roles, and returning a user's roles as ";"-joined strings of names or Ids.
 * Create and Edit may return null on failure.
 */
using EvteDex.Application.Account.Dtos;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.Account;
using EvteDex.Migrations.Entities;

namespace EvteDex.Application.Account
{
    public interface IAccountPublicService
    {
        Task<AppUser> Create(UserRegisterRequest userRequest);
        Task<AppUser> GetUserById(Guid idUser);
        Task<AppUser> GetUserByUserName(string userName);
        /// <summary>
        /// roleName replaces all of the user's current roles.
        /// </summary>
        Task<AppUser> Edit(AppUser userRequest, string roleName);
        Task<int> Delete(Guid idUser);
        Task<List<UserRolesViewModel>> GetAll();
        Task<List<AppUser>> GetAllManager();
        PagedResult<AppUser> GetAllPaging(string userName, int page, int pageSize);
        Task<List<AppRole>> GetAllRoles();
        Task<AppRole> GetRoleById(Guid idRole);
        Task<string> GetStringUserRoles(AppUser user);
        Task<string> GetUserRoles(AppUser user);
        Task<string> GetUserIdRoles(AppUser user);
        Task<int> RemoveRolesByUserAsync(AppUser user);

    }
}
