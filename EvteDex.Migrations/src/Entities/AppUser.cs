using System;
using Microsoft.AspNetCore.Identity;

namespace EvteDex.Migrations.Entities;

/// <summary>
/// Identity user with a Guid key and the site's own account fields.
/// </summary>
public class AppUser : IdentityUser<Guid>
{
    public string? FullName { get; set; }

    public DateTime DateCreated { get; set; }

    public DateTime? DateModified { get; set; }

    public DateTime? DateLastActivity { get; set; }

    /// <summary>
    /// One of AppUserStatus, stored as an int.
    /// </summary>
    public int Status { get; set; }

    public bool IsAdmin { get; set; }

    public bool IsLeader { get; set; }

    public bool IsManager { get; set; }

    public bool IsStaff { get; set; }

    public enum AppUserStatus
    {
        Approved = 1
    }
}
