/*
 * Contract for product categories. Unlike the news and menu services, its Check methods are
 * asynchronous, and it offers both GetByPage and GetAllPaging with an explicit page and pageSize.
 */
using EvteDex.Application.ProductCategories.DTOs;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.ProductCategories;
using EvteDex.Migrations.Entities;

namespace EvteDex.Application.ProductCategories
{
    public interface ICategorieService
    {
        Task<bool> CheckIsSubCategory(int id);
        Task<bool> CheckProductForCategory(int id);
        Task<bool> CheckSubForCategory(int id);
        ProductCategory Create(CreateCategoriesRequest request, string urlFile);
        Task<int> Delete(int id);
        Task<List<ProductCategory>> GetAll();
        Task<List<ProductCategory>> GetAllByParentId(int parentId);
        Task<PagedResult<CategoryProductViewModel>> GetAllPaging(GetCategoriesProductRequest request, int page, int pageSize);
        ProductCategory GetById(int id);
        Task<PagedResult<CategoryProductViewModel>> GetByPage(GetCategoriesRequest request);
        Task<List<ProductCategory>> GetDanhmucCon(int idDanhmucCha);
        Task<int> SetIsDelete(int id);
        /// <summary>
        /// The nullable return type shows that Update can return null.
        /// </summary>
        Task<ProductCategory?> Update(UpdateCategoriesRequest request, string urlFile);
    }
}
