namespace EvteDex.Application.Account.Dtos
{
    /// <summary>
    /// A new account and the role it is given.
    /// </summary>
    public class UserRegisterRequest
    {
        public string UserName { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
        public string PhoneNumber { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
    }
}
