/*
 * Manages application users and their roles. It uses Identity's UserManager for password creation,
 * role assignment and role-name lookup, and queries EvteDexDataContext directly for edits,
 * deletes, paging and removing role rows. Edit saves the profile fields first, then clears every
 * role row through RemoveRolesByUserAsync, then adds the one requested role, so an edited user
 * ends up with exactly that role. Create and Edit return null instead of throwing when they fail,
 * so callers must check the result.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.Account.Dtos;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.Account;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Application.Account
{
    public partial class AccountPublicService :  IAccountPublicService
    {
        /// <summary>
        /// Edit, Delete and the lookups use this context; Create and the role-name lookups go
        /// through _userManager.
        /// </summary>
        private readonly EvteDexDataContext _context;
        private readonly UserManager<AppUser> _userManager;
        private readonly RoleManager<AppRole> _roleManager;

        public AccountPublicService(EvteDexDataContext context
            , UserManager<AppUser> userManager,

            RoleManager<AppRole> roleManager)
        {
            _context = context;
            _userManager = userManager;
            _roleManager = roleManager;
        }        

        /// <summary>
        /// The Id is generated here, the status starts as Approved and every role flag starts
        /// false. A failed CreateAsync, such as a rejected password, returns null and its error
        /// details are dropped. Once the user is created, the role assignment's outcome does not
        /// change the return value.
        /// </summary>
        public async Task<AppUser> Create(UserRegisterRequest userRequest)
        {
            var user = new AppUser()
            {
                Id = Guid.NewGuid(),
                UserName = userRequest.UserName,
                Email = userRequest.Email,
                FullName = userRequest.FullName,
                PhoneNumber = userRequest.PhoneNumber,
                DateCreated = DateTime.Now,
                DateModified = DateTime.Now,
                DateLastActivity = DateTime.Now,
                Status = (int)AppUser.AppUserStatus.Approved,
                IsAdmin = false,
                IsLeader = false,
                IsManager = false,
                IsStaff = false
            };
            var result = await _userManager.CreateAsync(user, userRequest.Password);
            if (result.Succeeded)
            {
                _userManager.AddToRoleAsync(user, userRequest.Role).Wait();
                return user;
            }
            return null;
        }

        /// <summary>
        /// Only Email, FullName, PhoneNumber and Status are copied from userRequest, and
        /// DateModified is stamped. UserName and the password stay as they were. Returns null when
        /// no user has userRequest.Id.
        /// </summary>
        public async Task<AppUser> Edit(AppUser userRequest, string roleName)
        {
            var user = await GetUserById(userRequest.Id);
            if (user is not null)
            {
                user.Email = userRequest.Email;
                user.FullName = userRequest.FullName;
                user.PhoneNumber = userRequest.PhoneNumber;
                user.DateModified = DateTime.Now;
                user.Status = userRequest.Status;
                _context.AppUsers.Update(user);
                await _context.SaveChangesAsync();
                // Clearing every role row before adding roleName keeps the user at one role;
                // without this step, each edit would add a role to the ones already held.
                await RemoveRolesByUserAsync(user);
                _userManager.AddToRoleAsync(user, roleName).Wait();
                return user;
            }
            return null;
        }

        /// <summary>
        /// Removes the user with its role rows; returns the number of rows saved.
        /// </summary>
        public async Task<int> Delete(Guid idUser)
        {
            var user = await GetUserById(idUser);
            // The role link rows and the user are removed in the same SaveChangesAsync call, so
            // the count returned includes both.
            _context.AppUserRoles.RemoveRange(_context.AppUserRoles.Where(x => x.UserId == idUser));
            _context.AppUsers.Remove(user);
            return await _context.SaveChangesAsync();
        }

        /// <summary>
        /// Users whose UserName contains userName (all when it is empty), by UserName, one page.
        /// </summary>
        public PagedResult<AppUser> GetAllPaging(string userName, int page, int pageSize)
        {
            // The page number starts at 1: page 3 with pageSize 10 skips 20 rows and takes 10.
            // RowCount counts every row that matches the filter, not just this page.
            var query = _context.AppUsers.AsQueryable();
            if (!string.IsNullOrEmpty(userName))
            {
                query = query.Where(x => x.UserName.Contains(userName));
            }
            return new PagedResult<AppUser>()
            {
                Results = query.OrderBy(x => x.UserName).Skip((page - 1) * pageSize).Take(pageSize).ToList(),
                CurrentPage = page,
                RowCount = query.Count(),
                PageSize = pageSize
            };
        }

        /// <summary>
        /// Makes one GetRolesAsync call per user, so the number of role queries grows with the
        /// number of users.
        /// </summary>
        public async Task<List<UserRolesViewModel>> GetAll()
        {
            var listAll = await _userManager.Users.ToListAsync();
            var userRolesViewModel = new List<UserRolesViewModel>();
            foreach (var user in listAll)
            {
                var thisViewModel = new UserRolesViewModel();
                thisViewModel.UserId = user.Id;
                thisViewModel.Email = user.Email;
                thisViewModel.FullName = user.FullName;
                thisViewModel.UserName = user.UserName;
                thisViewModel.Roles = await GetStringUserRoles(user);
                userRolesViewModel.Add(thisViewModel);
            }
            return userRolesViewModel;
        }

        public async Task<List<AppUser>> GetAllManager()
        {
            return await _context.AppUsers.Where(x => x.IsManager == true).ToListAsync();
        }

        public async Task<List<AppRole>> GetAllRoles()
        {
            // Leaves out any role whose name contains "Admin" anywhere, and lists the newest roles
            // first.
            return await _context.AppRoles
                .Where(x => !x.Name.Contains("Admin"))
                .OrderByDescending(x => x.CreatedDate).ToListAsync();
        }

        public async Task<AppRole> GetRoleById(Guid idRole)
        {
            return await _context.AppRoles
                .FirstOrDefaultAsync(x => x.Id == idRole);
        }

        public async Task<AppUser> GetUserById(Guid idUser)
        {
            return await _context.AppUsers.FirstOrDefaultAsync(x => x.Id == idUser);
        }

        public async Task<AppUser> GetUserByUserName(string userName)
        {
            return await _context.AppUsers.FirstOrDefaultAsync(x => x.UserName == userName);
        }

        /// <summary>
        /// Joins role names with ";": roles Staff and Manager give "Staff;Manager", and a user with
        /// no roles gives an empty string.
        /// </summary>
        public async Task<string> GetStringUserRoles(AppUser user)
        {
            var roles = await _userManager.GetRolesAsync(user);
            return string.Join(";", roles);
        }

        /// <summary>
        /// Saves only when there are role rows to remove, and returns 1 in both cases, so the
        /// result does not say whether anything was removed.
        /// </summary>
        public async Task<int> RemoveRolesByUserAsync(AppUser user)
        {
            var roles = _context.AppUserRoles.Where(x => x.UserId == user.Id);
            if (roles.Any())
            {
                _context.AppUserRoles.RemoveRange(roles);
                await _context.SaveChangesAsync();
            }
            return 1;
        }

        /// <summary>
        /// Returns role Ids rather than names, joined with ";".
        /// </summary>
        public async Task<string> GetUserIdRoles(AppUser user)
        {
            var roleIds = await _context.AppUserRoles.Where(x => x.UserId == user.Id).Select(x => x.RoleId).ToListAsync();
            return string.Join(";", roleIds);
        }

        public async Task<string> GetUserRoles(AppUser user)
        {
            var roles = await _userManager.GetRolesAsync(user);
            return string.Join(";", roles);
        }
    }
}
