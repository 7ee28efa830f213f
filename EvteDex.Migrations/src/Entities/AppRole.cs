using System;
using Microsoft.AspNetCore.Identity;

namespace EvteDex.Migrations.Entities;

/// <summary>
/// Identity role with a Guid key; Code repeats the role name.
/// </summary>
public class AppRole : IdentityRole<Guid>
{
    public string? Code { get; set; }

    public DateTime CreatedDate { get; set; }

    public bool IsAdmin { get; set; }

    public bool IsManager { get; set; }
}
