/*
 * Contract for static pages: lookup by id or name, listing all, and updating with a file path.
 */
using EvteDex.Application.Pages.Dtos;
using EvteDex.Migrations.Entities;


namespace EvteDex.Application.Pages
{
    public interface IPageService
    {
        Page GetById(int id);
        Page GetByName(string name);
        Task<List<Page>> GetAll();

        Task<Page> Update(UpdatePageRequest request, string urlfile);
    }
}
