/*
 * Reads and writes menu items directly on EvteDexDataContext. GetById uses Find, so Update, Delete
 * and SetIsDelete change the tracked instance it returns and then save. Delete removes the row,
 * while SetIsDelete keeps it with Status false. GetDanhmucCon returns only active children, but
 * GetAllByParentId returns inactive ones as well.
 */
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.Menus.Dtos;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.Menu;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;

namespace EvteDex.Application.Menus
{
    public partial class MenuService : IMenuService
    {
        private readonly EvteDexDataContext _dbContext;
        public MenuService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;
        }
        /// <summary>
        /// Returns 0 when no menu has this id, otherwise the number of rows saved. Child menus that
        /// point at this id are not touched here; CheckSubForMenu lets a caller test for them
        /// first.
        /// </summary>
        public async Task<int> Delete(int id)
        {
            var deleteItem = GetById(id);
            if (deleteItem == null) return 0;
            _dbContext.Menus.Remove(deleteItem);
            return await _dbContext.SaveChangesAsync();
        }

        public async Task<List<Menu>> GetAll()
        {
            // The list is not tracked, so changing its items does not affect what this context
            // saves.
            return await _dbContext.Menus.AsNoTracking().OrderBy(x =>x.SortOrder).ToListAsync();
        }

        public Menu GetById(int id)
        {
            // Find returns an entity the context already tracks without querying, and null when no
            // row has this key.
            return _dbContext.Menus.Find(id);
        }

        /// <summary>
        /// Saves synchronously. request.Id is not copied into the new menu, and Image comes from
        /// urlFile rather than request.Image.
        /// </summary>
        public Menu Create(CreateMenuRequest request, string urlFile)
        {
            var menu = new Menu()
            {
                Name = request.Name,
                Url = request.Url,
                Image = urlFile,
                SortOrder = request.SortOrder,
                Level = request.Level,
                IconCss = request.IconCss,
                GroupAlias = request.GroupAlias,
                IdUser = request.IdUser,
                ParentId = request.ParentId,
                Status = request.Status
            };
            _dbContext.Menus.Add(menu);
            _dbContext.SaveChanges();
            return menu;
        }

        /// <summary>
        /// Returns null when the menu is missing. IdUser is never changed, and a null or empty
        /// urlFile keeps the stored image.
        /// </summary>
        public async Task<Menu> Update(UpdateMenuRequest request, string urlFile)
        {
            var menu = GetById(request.Id);
            if (menu == null) return null;
            menu.Name = request.Name;
            menu.Url = request.Url;
            menu.SortOrder = request.SortOrder;
            menu.Status = request.Status;
            menu.ParentId = request.ParentId;
            menu.Level = request.Level;
            menu.IconCss = request.IconCss;
            menu.GroupAlias = request.GroupAlias;

            if (!string.IsNullOrEmpty(urlFile))
            {
                menu.Image = urlFile;
            }
            _dbContext.Menus.Update(menu);
           await _dbContext.SaveChangesAsync();
            return menu;
        }

        public async Task<List<Menu>> GetAllByParentId(int parentId)
        {
            return await _dbContext.Menus.Where(x => x.ParentId == parentId).OrderBy(x => x.SortOrder).ToListAsync();
        }

        public async Task<List<Menu>> GetDanhmucCon(int idDanhmucCha)
        {
            return await _dbContext.Menus
                .Where(x => x.Status == true && x.ParentId == idDanhmucCha).OrderBy(x => x.SortOrder).ToListAsync();
        }

        /// <summary>
        /// Soft delete: the menu stays with Status false.
        /// </summary>
        public async Task<int> SetIsDelete(int id)
        {
            var menu = GetById(id);
            if (menu == null) return 0;
            menu.Status = false;
            _dbContext.Menus.Update(menu);
            return await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// GetMenuRequest has no filters: every menu, by SortOrder, in one page.
        /// </summary>
        public async Task<PagedResult<MenuViewModel>> GetByPage(GetMenuRequest request)
        {
            // Every menu comes back in one page: with 7 menus, CurrentPage is 1 and RowCount and
            // PageSize are both 7.
            var data = await _dbContext.Menus.OrderBy(x => x.SortOrder).Select(x => new MenuViewModel()
            {
                Id = x.Id,
                Image = x.Image,
                Name = x.Name,
                ParentId = x.ParentId,
                SortOrder = x.SortOrder,
                Status = x.Status,
                Url = x.Url,
                IconCss = x.IconCss,
                GroupAlias = x.GroupAlias,
                Level = x.Level,
                IdUser = x.IdUser
            }).AsNoTracking().ToListAsync();
            return new PagedResult<MenuViewModel>()
            {
                Results = data,
                CurrentPage = 1,
                RowCount = data.Count,
                PageSize = data.Count
            };
        }

        public bool CheckSubForMenu(int id)
        {
            // Counts children whatever their Status, so soft-deleted children also make this true.
            return _dbContext.Menus.Any(x => x.ParentId == id);
        }
        public bool CheckIsSubMenu(int id)
        {
            // A null or zero ParentId fails the > 0 test, so such a menu counts as top-level.
            return _dbContext.Menus.Any(x => x.Id == id && x.ParentId > 0);
        }
    }
}
