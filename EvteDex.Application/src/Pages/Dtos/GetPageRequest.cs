/*
 * Empty request type with no properties to bind or validate.
 */
namespace EvteDex.Application.Pages.Dtos
{
    public class GetPageRequest
    {
    }
}
