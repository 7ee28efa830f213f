/*
 * Asynchronous contract that returns a token string for a given user name.
 */
using System.Threading.Tasks;

namespace EvteDex.Migrations.Interfaces;

public interface ITokenClaimsService
{
    Task<string> GetTokenAsync(string userName);
}
