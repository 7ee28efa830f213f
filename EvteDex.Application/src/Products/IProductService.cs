/*
 * Declares the product contract over the Product entity and view models. Create and Update take a
 * request plus a file location string, listing comes in plain, paged and request-driven forms, and
 * removal has two entry points, Delete and SetIsDelete, each returning an int.
 */
using EvteDex.Application.Products.DTOs;
using EvteDex.Core.Helper;
using EvteDex.Migrations.Entities;
using EvteDex.ViewModels.Products;

namespace EvteDex.Application.Products;

public interface IProductService
{
    Product Create(CreateProductRequest request, string urlfile);
    Task<int> Delete(int id);
    Task<List<Product>> GetAll(GetProductRequest request, int page, int pageSize);
    /// <summary>
    /// Takes the same arguments as GetAll but wraps the result in a PagedResult.
    /// </summary>
    Task<PagedResult<Product>> GetAllPaging(GetProductRequest request, int page, int pageSize);
    Task<List<ProductViewModel>> GetByCategory(int idCategory, int top);
    Product GetById(int id);
    Task<PagedResult<ProductViewModel>> GetByPage(GetProductRequest request);
    Task<List<ProductViewModel>> GetTopProduct(int soSanpham);
    Task<ProductListHomeViewModel> ProductListHome(int soSanpham);
    Task<int> SetIsDelete(int id);
    Task<Product> Update(UpdateProductRequest request, string urlfile);
}
