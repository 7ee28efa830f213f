using System;

namespace EvteDex.ViewModels.Account
{
    /// <summary>
    /// A user with its role names joined by ";".
    /// </summary>
    public class UserRolesViewModel
    {
        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
        public string Roles { get; set; }
    }
}
