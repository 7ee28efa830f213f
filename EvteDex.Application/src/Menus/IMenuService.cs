/*
 * Contract for menu items: lookup, create, update, hard and soft delete, child listing, an unpaged
 * listing, and checks for parent/child links.
 */
using EvteDex.Application.Menus.Dtos;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.Menu;
using EvteDex.Migrations.Entities;

namespace EvteDex.Application.Menus
{
    public interface IMenuService
    {
        Menu GetById(int id);
        Menu Create(CreateMenuRequest request, string urlFile);
        Task< Menu> Update(UpdateMenuRequest request, string urlFile);
        Task<int> Delete(int id);
        Task<List<Menu>> GetAll();
        Task<List<Menu>> GetAllByParentId(int parentId);
        /// <summary>
        /// Returns only the active children of idDanhmucCha.
        /// </summary>
        Task<List<Menu>> GetDanhmucCon(int idDanhmucCha);
        Task<PagedResult<MenuViewModel>> GetByPage(GetMenuRequest request);
        Task<int> SetIsDelete(int id);
        /// <summary>
        /// Tells whether any menu has this id as its parent.
        /// </summary>
        bool CheckSubForMenu(int id);
        /// <summary>
        /// Tells whether the menu has a positive ParentId.
        /// </summary>
        bool CheckIsSubMenu(int id);
    }
}
