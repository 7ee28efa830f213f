/*
 * Reads and writes Product rows through one injected EF Core context. Create and Update copy
 * request fields onto entities and save them, SetIsDelete marks a row deleted, and Delete removes
 * it together with its images. Listing methods build on two query builders. GetProductIQueryable
 * joins products to their categories as view models, and GetByCategory, GetByPage, GetTopProduct
 * and ProductListHome use it. GetProductsByRequest filters raw entities by keyword and category
 * for GetAll and GetAllPaging.
 */
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.Products.DTOs;
using EvteDex.Core.Helper;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using EvteDex.ViewModels.Products;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EvteDex.Application.Products
{
    public partial class ProductService : IProductService
    {
        private readonly EvteDexDataContext _dbContext;
        public ProductService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;
        }
        /// <summary>
        /// Returns null when no product has this id; callers below then return null or 0.
        /// </summary>
        public Product GetById(int id)
        {
            return _dbContext.Products.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Soft delete: the row stays in the table. The result is the number of rows
        /// SaveChangesAsync wrote, or 0 when the id is unknown.
        /// </summary>
        public async Task<int> SetIsDelete(int id)
        {
            var product = this.GetById(id);
            if (product == null) return 0;
            // Status -1 removes the product from listings that require Status == 1, namely
            // GetByCategory and GetTopProduct. GetByPage and GetAll do not filter on Status or
            // IsDeleted.
            product.Status = -1;
            product.IsDeleted = true;
            _dbContext.Products.Update(product);
            return await _dbContext.SaveChangesAsync();
        }

        public async Task<Product> Update(UpdateProductRequest request, string urlfile)
        {
            var item = this.GetById(request.Id);
            if (item == null) return null;
            item.Code = request.Code;
            item.Name = request.Name;
            // An empty path keeps the current image, so an edit without an upload leaves the
            // picture as it was.
            if (!string.IsNullOrEmpty(urlfile))
            {
                item.Image = urlfile;
            }
            item.Description = request.Description;
            item.CategoryId = request.CategoryId;
            item.Price = request.Price;
            // Stores a null promotion price as 0, so price sorts in GetByPage place these products
            // at the value 0.
            item.PromotionPrice = request.PromotionPrice == null ? 0 : request.PromotionPrice;
            item.Content = request.Content;
            item.DateModified = DateTime.Now;
            item.ShowOnHomepage = request.ShowOnHomepage;
            item.Status = request.Status;
            // The alias is rebuilt from Name on every update, so renaming a product changes its
            // alias. The request's own SEO fields are not read.
            item.SeoAlias = MHelper.ConvertStringToUrl(request.Name);
            item.SeoPageTitle = request.Name;
            item.SeoDescription = request.Description;
            _dbContext.Products.Update(item);
            await _dbContext.SaveChangesAsync();
            return item;
        }

        /// <summary>
        /// Saves synchronously and returns the entity that was added to the context.
        /// </summary>
        public Product Create(CreateProductRequest request, string urlfile)
        {
            var item = new Product();
            item.Code = request.Code;
            item.Name = request.Name;
            item.Image = urlfile;
            item.Description = request.Description;
            item.CategoryId = request.CategoryId;
            item.Price = request.Price;
            item.PromotionPrice = request.PromotionPrice == null ? 0 : request.PromotionPrice;
            item.Content = request.Content;
            item.CreatedBy = request.CreatedBy;
            item.DateCreated = DateTime.Now;
            // Every new product starts with a view count of 0, whatever the request holds.
            item.ViewCount = 0;
            item.ShowOnHomepage = request.ShowOnHomepage;
            item.Status = request.Status;
            item.IsDeleted = false;
            item.SeoAlias = MHelper.ConvertStringToUrl(request.Name);
            item.SeoPageTitle = request.Name;
            item.SeoDescription = request.Description;
            _dbContext.Products.Add(item);
            _dbContext.SaveChanges();
            return item;
        }

        public async Task<int> Delete(int id)
        {
            // Include loads the product's images so they can be removed in the same SaveChanges as
            // the product. SingleOrDefault throws if more than one row has the id.
            var productItem = _dbContext.Products.Include(p => p.ProductImages).SingleOrDefault(p => p.Id == id);
            if (productItem == null) return 0;
            _dbContext.ProductImages.RemoveRange(productItem.ProductImages);
            _dbContext.Products.Remove(productItem);
            // Returns every entity written: a product with 3 images gives 4, and an unknown id
            // gives 0.
            return _dbContext.SaveChanges();
        }

        public async Task<List<ProductViewModel>> GetByCategory(int idCategory, int top)
        {
            // Returns only active products of one category, newest first, at most top of them.
            return await this.GetProductIQueryable()
               .Where(p => p.Status == 1 && p.CategoryId == idCategory)
               .OrderByDescending(x => x.DateCreated)
               .Take(top)
               .AsNoTracking()
               .ToListAsync();
        }

        public async Task<PagedResult<ProductViewModel>> GetByPage(GetProductRequest request)
        {
            var query = this.GetProductIQueryable();
            if (!string.IsNullOrEmpty(request.Keyword))
            {
                query = query.Where(x => x.Name.Contains(request.Keyword));
            }
            if (request.CategoryId.HasValue)
            {
                query = query.Where(x => x.CategoryId == request.CategoryId);
            }
            // The count is taken after filtering but before sorting and paging, so RowCount covers
            // every match and not just the current page.
            int totalRow = query.Count();
            if (!string.IsNullOrEmpty(request.SortOrder))
            {
                // The cleaned value replaces the caller's SortOrder before the comparisons below.
                // A value matching none of the four keys leaves the query unordered before paging.
                request.SortOrder = MHelper.XoaKyTuDacBiet(request.SortOrder);
                if (request.SortOrder == "DATE-DESC")
                {
                    query = query.OrderByDescending(x => x.DateCreated);
                }
                if (request.SortOrder == "DATE-ASC")
                {
                    query = query.OrderBy(x => x.DateCreated);
                }
                if (request.SortOrder == "ASC")
                {
                    query = query.OrderBy(x => x.PromotionPrice);
                }
                if (request.SortOrder == "DESC")
                {
                    query = query.OrderByDescending(x => x.PromotionPrice);
                }
            }

            // Example: page 3 with pageSize 20 skips 40 rows and takes rows 41 to 60.
            int page = request.Page.GetValueOrDefault(1);
            int pageSize = request.PageSize.GetValueOrDefault(10);
            query = query.Skip((page - 1) * pageSize).Take(pageSize).AsNoTracking();

            var data = await query.ToListAsync();
            return new PagedResult<ProductViewModel>()
            {
                Results = data,
                CurrentPage = page,
                RowCount = totalRow,
                PageSize = pageSize,
            };
        }

        /// <summary>
        /// Products matching the request's Keyword and CategoryId, newest first, one page.
        /// </summary>
        public async Task<List<Product>> GetAll(GetProductRequest request, int page, int pageSize)
        {
            // Example: page 2 with pageSize 10 skips 10 rows and returns rows 11 to 20 of the
            // newest-first list.
            return await GetProductsByRequest(request).OrderByDescending(x => x.DateCreated)
                .Skip((page - 1) * pageSize).Take(pageSize).AsNoTracking().ToListAsync();
        }

        /// <summary>
        /// Same page as GetAll, with RowCount of all matches.
        /// </summary>
        public async Task<PagedResult<Product>> GetAllPaging(GetProductRequest request, int page, int pageSize)
        {
            // Runs two queries in turn, one for the page and one for the count, each built fresh
            // from GetProductsByRequest.
            return new PagedResult<Product>()
            {
                Results = await GetAll(request, page, pageSize),
                CurrentPage = page,
                RowCount = await GetProductsByRequest(request).CountAsync(),
                PageSize = pageSize,
            };
        }

        // Lọc sản phẩm theo từ khoá và danh mục, như GetByPage
        private IQueryable<Product> GetProductsByRequest(GetProductRequest request)
        {
            // Starts from every product row, including soft-deleted ones, with no category join.
            var query = _dbContext.Products.AsQueryable();
            if (!string.IsNullOrEmpty(request.Keyword))
            {
                query = query.Where(x => x.Name.Contains(request.Keyword));
            }
            if (request.CategoryId.HasValue)
            {
                query = query.Where(x => x.CategoryId == request.CategoryId);
            }
            return query;
        }

        /// <summary>
        /// Lấy các sản phẩm
        /// </summary>
        /// <returns></returns>
        private IQueryable<ProductViewModel> GetProductIQueryable()
        {
            // The inner join drops any product whose CategoryId matches no category, so such
            // products appear in none of the view-model listings.
            return (from p in _dbContext.Products
                          join c in _dbContext.ProductCategories
                          on p.CategoryId equals c.Id
                          select new ProductViewModel()
                          {
                              Id = p.Id,
                              Name = p.Name,
                              Code = p.Code,
                              Image = p.Image,
                              Price = p.Price,
                              Description = p.Description,
                              PromotionPrice = p.PromotionPrice,
                              CategoryId = p.CategoryId,
                              CategoryName = c.Name,
                              CategorySeoAlias = c.SeoAlias,
                              CategoryParentId = c.ParentId != null ? c.ParentId.Value : 0,
                              Status = p.Status,
                              DateCreated = p.DateCreated,
                              CreatedBy = p.CreatedBy,
                              SeoDescription = p.SeoDescription,
                              SeoAlias = p.SeoAlias,
                              SeoPageTitle = p.SeoPageTitle,                            
                          });
        }


        /// <summary>
        /// Lấy theo top sản phẩm
        /// </summary>
        /// <param name="soSanpham"></param>
        /// <returns></returns>
        public async Task<List<ProductViewModel>> GetTopProduct(int soSanpham)
        {
            // Returns active products from all categories, newest first, at most soSanpham of
            // them.
            return await this.GetProductIQueryable()
                .Where(p => p.Status == 1 )
                .OrderByDescending(x => x.DateCreated)
                .Take(soSanpham)
                .AsNoTracking()
                .ToListAsync();
        }

        public async Task<ProductListHomeViewModel> ProductListHome(int soSanpham)
        {
            ProductListHomeViewModel productListViews = new ProductListHomeViewModel();
            // Selects active child categories that are flagged for the homepage. A null ParentId
            // fails the > 0 test, so top-level categories are left out.
            var lstCate = await _dbContext.ProductCategories.Where(x => x.Status == 1 && x.ParentId > 0 && x.ShowOnHomepage ==true).ToListAsync();
            productListViews.ProductCategories = new List<ProductCategory>();
            productListViews.ProductCategories.AddRange(lstCate);
            productListViews.Products = new List<ProductViewModel>();
            foreach (var item in lstCate)
            {
                // The awaits run one after another because a DbContext does not allow concurrent
                // operations. Example: 3 categories with soSanpham 8 yield up to 24 products from
                // 3 queries, in one flat list whose items carry CategoryId for grouping.
                List<ProductViewModel> result = await this.GetByCategory(item.Id, soSanpham);
                productListViews.Products.AddRange(result);
            }
            return productListViews;
        }

    }
}
