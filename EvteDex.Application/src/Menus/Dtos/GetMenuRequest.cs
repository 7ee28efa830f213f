/*
 * Empty request type: no filter or paging values travel with it.
 */
namespace EvteDex.Application.Menus.Dtos
{
    public class GetMenuRequest
    {
    }
}
