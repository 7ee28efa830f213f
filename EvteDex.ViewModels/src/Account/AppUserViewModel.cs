/*
 * Declares an account view model class that has no members.
 */
namespace EvteDex.ViewModels.Account
{
    public class AppUserViewModel
    {

    }
}
