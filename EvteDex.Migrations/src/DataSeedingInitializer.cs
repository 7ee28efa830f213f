/*
 * Seeds the identity store with a fixed set of roles and accounts, creating only what is missing
 * so it can run against a database that is already partly populated. The single method first makes
 * sure each role name exists. Then, for each account, it looks the account up by user name,
 * creates it with a set password when absent, and attaches one role only if creation succeeded.
 * Roles are created before any account because each role assignment refers to a role by name.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using EvteDex.Migrations.Entities;
using System;
using System.Threading.Tasks;

namespace EvteDex.Migrations
{
    public static class DataSeedingInitializer
    {
        /// <summary>
        /// Both managers must come from the same Identity setup. A failed account creation does not
        /// surface as an error here: that account and its role assignment are simply skipped.
        /// </summary>
        public static async Task UserAddRolesSeedAsync(UserManager<AppUser> userManager, RoleManager<AppRole> roleManager)
        {
            // These names are also written to Code and NormalizedName below, so they are stored
            // exactly as spelled here; Saler is needed by the last account.
            var roles = new[] {"SuperAdmin", "Admin", "Manager", "Staff", "Leader", "Member", "Unconfirmed", "Saler"};

            // Tạo role
            foreach (var role in roles)
            {
                // The existence check lets the seeder rerun without creating duplicates, and an
                // existing role is left unchanged, including its flags and creation date.
                if (!await roleManager.RoleExistsAsync(role))
                    await roleManager.CreateAsync(new AppRole()
                    {
                        Id = Guid.NewGuid(),
                        Name = role,
                        NormalizedName = role,
                        Code = role,
                        CreatedDate = DateTime.Now,
                        IsAdmin = false,
                        IsManager = false,
                    });
            }

            // The lookup by user name decides whether to create the account, and .Result waits for
            // it before the branch, unlike the awaited role calls above. An account that already
            // exists is left as it is, even if it lacks its role.
            var sAdminUser = userManager.FindByNameAsync("SAdmin").Result;
            if (sAdminUser == null)
            {
                // Sets every flag and an Approved status, cast to the int that Status holds.
                sAdminUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "SAdmin",
                    Email = "admin@school.example",
                    FullName = "Administrator",
                    IsAdmin = true,
                    Status = (int)AppUser.AppUserStatus.Approved
                    ,
                    IsManager = true,
                    IsLeader = true,
                    IsStaff = true,
                    DateCreated = DateTime.Now
                };
                // If creation fails, for example because the configured validators reject the
                // password, no role is added. The lookup will still find nothing on the next run,
                // so creation is tried again then.
                if (userManager.CreateAsync(sAdminUser, "<ADMIN_PASSWORD>").Result.Succeeded)
                {
                    // Only this account receives SuperAdmin; the accounts below get Admin, Member
                    // or Saler.
                    userManager.AddToRoleAsync(sAdminUser, "SuperAdmin").Wait();
                }
            }

            var adminUser = userManager.FindByNameAsync("Admin").Result;
            if (adminUser == null)
            {
                adminUser = new AppUser()
                { 
                    Id = Guid.NewGuid(),
                    UserName = "Admin",
                    Email = "admin@school.example",
                    FullName = "Administrator",
                    IsAdmin = true,
                    Status = (int)AppUser.AppUserStatus.Approved
                    ,
                    IsManager = true,
                    IsLeader = true,
                    IsStaff = true,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(adminUser, "<ADMIN_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(adminUser, "Admin").Wait();
                }
            }

            var tranvananUser = userManager.FindByNameAsync("tranvanan").Result;
            if (tranvananUser == null)
            {
                // Unlike the first two accounts, this one has the leader and staff flags off while
                // keeping admin and manager on.
                tranvananUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "tranvanan",
                    Email = "tranvanan@school.example",
                    FullName = "Trần Văn An",
                    IsAdmin = true,
                    Status = (int)AppUser.AppUserStatus.Approved
                    ,
                    IsManager = true,
                    IsLeader = false,
                    IsStaff = false,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(tranvananUser, "<STAFF_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(tranvananUser, "Admin").Wait();
                }
            }
            var qualymaylanhUser = userManager.FindByNameAsync("qualymaylanh").Result;
            if (qualymaylanhUser == null)
            {
                // Only the admin flag is on, yet the role is still Admin, since role membership
                // and these flags are set independently.
                qualymaylanhUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "qualymaylanh",
                    Email = "qualymaylanh@school.example",
                    FullName = "Quản lý máy lạnh",
                    IsAdmin = true,
                    Status = (int)AppUser.AppUserStatus.Approved
                    ,
                    IsManager = false,
                    IsLeader = false,
                    IsStaff = false,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(qualymaylanhUser, "<DEVICE_MANAGER_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(qualymaylanhUser, "Admin").Wait();
                }
            }

            var lengocbinhUser = userManager.FindByNameAsync("lengocbinh").Result;
            if (lengocbinhUser == null)
            {
                // The flags match the first two accounts, and the role is Admin.
                lengocbinhUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "lengocbinh",
                    Email = "lengocbinh@school.example",
                    FullName = "Lê Ngọc Bình",
                    IsAdmin = true,
                    Status = (int)AppUser.AppUserStatus.Approved
                    ,
                    IsManager = true,
                    IsLeader = true,
                    IsStaff = true,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(lengocbinhUser, "<STAFF_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(lengocbinhUser, "Admin").Wait();
                }
            }
            var tuyensinhUser = userManager.FindByNameAsync("tuyensinh").Result;
            if (tuyensinhUser == null)
            {
                tuyensinhUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "tuyensinh",
                    Email = "tuyensinh@school.example",
                    FullName = "Phòng Tuyển sinh",
                    IsAdmin = true,
                    Status = (int)AppUser.AppUserStatus.Approved
                    ,
                    IsManager = true,
                    IsLeader = true,
                    IsStaff = true,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(tuyensinhUser, "<STAFF_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(tuyensinhUser, "Admin").Wait();
                }
            }


            var memberUser = userManager.FindByNameAsync("Member").Result;
            if (memberUser == null)
            {
                // The flag properties are not set here, so they keep AppUser's defaults; only the
                // status and creation date are given.
                memberUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "Member",
                    Email = "Member@school.example",
                    FullName = "Member",
                    Status = (int)AppUser.AppUserStatus.Approved,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(memberUser, "<MEMBER_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(memberUser, "Member").Wait();
                }
            }

            // A second account in the Member role, created with its own password.
            var hoangminhducUser = userManager.FindByNameAsync("hoangminhduc").Result;
            if (hoangminhducUser == null)
            {
                hoangminhducUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "hoangminhduc",
                    Email = "hoangminhduc@school.example",
                    FullName = "hoangminhduc",
                    Status = (int)AppUser.AppUserStatus.Approved,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(hoangminhducUser, "<USER_PASSWORD>").Result.Succeeded)
                {
                    userManager.AddToRoleAsync(hoangminhducUser, "Member").Wait();
                }
            }



            // Relies on Saler being in the role list at the top; without it, AddToRoleAsync would
            // not find the role to add.
            var salerUser = userManager.FindByNameAsync("Saler").Result;
            if (salerUser == null)
            {
                salerUser = new AppUser()
                {
                    Id = Guid.NewGuid(),
                    UserName = "Saler",
                    Email = "Saler@school.example",
                    FullName = "Saler",
                    Status = (int)AppUser.AppUserStatus.Approved,
                    DateCreated = DateTime.Now
                };
                if (userManager.CreateAsync(salerUser, "<MEMBER_PASSWORD>").Result.Succeeded)
                {
                    // This is the last step, so the method completes after this assignment or
                    // after skipping it.
                    userManager.AddToRoleAsync(salerUser, "Saler").Wait();
                }
            }
        }
    }
}
