/*
 * Contract for news categories, following the menu service's shape.
 */
using EvteDex.Application.NewsCategories.Dtos;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.NewsCategories;
using EvteDex.Migrations.Entities;

namespace EvteDex.Application.NewsCategories
{
    public interface INewsCategoryService
    {
        NewsCategory GetById(int id);      
        NewsCategory Create(CreateNewsCategoriesRequest request, string urlFile);
        Task< NewsCategory> Update(UpdateNewsCategoriesRequest request, string urlFile);
        Task<int> Delete(int id);
        Task<List<NewsCategory>> GetAll();
        Task<List<NewsCategory>> GetAllByParentId(int parentId);
        Task<List<NewsCategory>> GetDanhmucCon(int idDanhmucCha);
        Task<PagedResult<NewsCategoriesViewModel>> GetByPage(GetNewsCategoriesRequest request);
        Task<int> SetIsDelete(int id);
        /// <summary>
        /// Before deleting a category, these checks let a caller see whether it still has news, has
        /// subcategories or is itself a subcategory.
        /// </summary>
        bool CheckNewsForCategory(int id);
        bool CheckSubForCategory(int id);
        bool CheckIsSubCategory(int id);
    }
}
