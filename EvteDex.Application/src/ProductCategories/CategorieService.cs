/*
 * Reads and writes product categories through the EF Core context given to the constructor. Most
 * list methods keep only rows with Status 1 and order them by SortOrder. The two paged queries
 * build on one projection to CategoryProductViewModel, count the filtered rows and then skip and
 * take a page. Writes load an entity by id, copy request fields onto it and save at once. Deletion
 * comes both as a soft flag and as real row removal.
 */
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.ProductCategories.DTOs;
using EvteDex.Core.Helper;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using EvteDex.ViewModels.ProductCategories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EvteDex.Application.ProductCategories
{
    public class CategorieService : ICategorieService
    {
        /// <summary>
        /// Shared by every method, and each write saves on it, which also persists any other
        /// pending changes the context tracks.
        /// </summary>
        private readonly EvteDexDataContext _dbContext;

        public CategorieService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Has no Status filter, so soft-deleted rows are still found and can be updated again.
        /// </summary>
        public ProductCategory GetById(int id) => _dbContext.ProductCategories.FirstOrDefault(x => x.Id == id);

        /// <summary>
        /// A row marked by SetIsDelete drops out here because its Status becomes -1.
        /// </summary>
        public async Task<List<ProductCategory>> GetAll()
        {
            return await _dbContext.ProductCategories
                .Where(x => x.Status == 1).OrderBy(x => x.SortOrder).ToListAsync();
        }

        /// <summary>
        /// Only checks whether any product still points at this category; it deletes nothing.
        /// </summary>
        public async Task<bool> CheckProductForCategory(int id)
        {
            return await _dbContext.Products.AnyAsync(x => x.CategoryId == id);
        }

        public async Task<bool> CheckSubForCategory(int id)
        {
            return await _dbContext.ProductCategories.AnyAsync(x => x.ParentId == id);
        }

        /// <summary>
        /// False both for an unknown id and for a category whose ParentId is not above 0, which
        /// makes it top-level.
        /// </summary>
        public async Task<bool> CheckIsSubCategory(int id)
        {
            return await _dbContext.ProductCategories.AnyAsync(x => x.Id == id && x.ParentId > 0);
        }

        /// <summary>
        /// Soft delete: the row stays, marked with status -1 and the deleted flag.
        /// </summary>
        public async Task<int> SetIsDelete(int id)
        {
            var category = GetById(id);
            // For a found row, this returns the number of rows the save wrote.
            if (category == null) return 0;
            category.Status = -1;
            category.IsDeleted = true;
            _dbContext.ProductCategories.Update(category);
            return await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Builds a new category straight from the request. The SEO title and description copy Name
        /// and Description, and the SEO alias is derived from Name. HomeFlag starts true here
        /// regardless of ShowOnHomepage.
        /// </summary>
        public ProductCategory Create(CreateCategoriesRequest request, string urlFile)
        {
            var o = new ProductCategory();
            o.Code = request.Code;
            o.Name = request.Name;
            o.Description = request.Description;
            o.ParentId = request.ParentId;
            o.Level = request.Level;
            // urlFile is stored as is, so a null or empty value leaves the category without an
            // image.
            o.Image = urlFile;
            o.SortOrder = request.SortOrder;
            o.Status = request.Status;
            o.SeoPageTitle = request.Name;
            o.SeoAlias = MHelper.ConvertStringToUrl(request.Name);
            o.SeoDescription = request.Description;
            o.CreatedBy = request.CreatedBy;
            // Local server time, not UTC.
            o.DateCreated = DateTime.Now;
            o.ShowOnHomepage = request.ShowOnHomepage;
            o.HomeFlag = true;
            o.IsDeleted = false;
            _dbContext.ProductCategories.Add(o);
            _dbContext.SaveChanges();
            return o;
        }

        public async Task<ProductCategory> Update(UpdateCategoriesRequest request, string urlFile)
        {
            // GetById returns null for an unknown id, and null is returned.
            var category = GetById(request.Id);
            if (category == null) return null;
            // Each copied field is overwritten even when the request leaves it null. CreatedBy and
            // DateCreated keep their stored values.
            category.Code = request.Code;
            category.Name = request.Name;
            category.Description = request.Description;
            category.ParentId = request.ParentId;
            category.Level = request.Level;
            if (!string.IsNullOrEmpty(urlFile))
            {
                category.Image = urlFile;
            }
            category.SortOrder = request.SortOrder;
            category.Status = request.Status;
            category.SeoPageTitle = request.Name;
            // The alias is rebuilt from the new Name, so renaming a category also changes its
            // alias.
            category.SeoAlias = MHelper.ConvertStringToUrl(request.Name);
            category.SeoDescription = request.Description;
            category.DateModified = DateTime.Now;
            category.ShowOnHomepage = request.ShowOnHomepage;
            // HomeFlag follows ShowOnHomepage on update. A category created with HomeFlag true and
            // ShowOnHomepage false loses the flag at its first update.
            category.HomeFlag = request.ShowOnHomepage;
            _dbContext.ProductCategories.Update(category);
            await _dbContext.SaveChangesAsync();
            return category;
        }

        /// <summary>
        /// Returns 1 once the save succeeds, and 0 for an unknown id.
        /// </summary>
        public async Task<int> Delete(int id)
        {
            // Hard delete, unlike SetIsDelete. The Check methods are separate and are not called
            // here.
            var category = await _dbContext.ProductCategories.FindAsync(id);
            if (category == null) return 0;
            _dbContext.ProductCategories.Remove(category);
            await _dbContext.SaveChangesAsync();
            return 1;
        }

        public async Task<List<ProductCategory>> GetAllByParentId(int parentId)
        {
            // Any parentId other than 0 or -1 returns this empty list. 0 gives active top-level
            // categories, and -1 gives every active sub-category.
            var lst = new List<ProductCategory>();
            // lay danh muc cha
            if (parentId == 0)
            {
                lst = await _dbContext.ProductCategories
               .Where(x => x.Status == 1 && x.ParentId == 0).OrderBy(x => x.SortOrder).ToListAsync();
            } // lay danh muc con
            if (parentId == -1)
            {
                lst = await _dbContext.ProductCategories
               .Where(x => x.Status == 1 && x.ParentId > 0).OrderBy(x => x.SortOrder).ToListAsync();
            }

            return lst;
        }

        /// <summary>
        /// Pages over categories of any Status, because the projection has no filter. The total is
        /// counted before paging, so RowCount is the full number of rows.
        /// </summary>
        public async Task<PagedResult<CategoryProductViewModel>> GetAllPaging(GetCategoriesProductRequest request, int page, int pageSize)
        {
            var query = GetDataIQueryable();
            int totalRow = query.Count();
            // Sorted before paging; with page 2 and pageSize 10, rows 11-20 by SortOrder are taken.
            query = query.OrderBy(x => x.SortOrder);
            query = query.Skip((page - 1) * pageSize).Take(pageSize).AsNoTracking();
            var data = await query.ToListAsync();
            return new PagedResult<CategoryProductViewModel>()
            {
                Results = data,
                CurrentPage = page,
                RowCount = totalRow,
                PageSize = pageSize
            };
        }

        /// <summary>
        /// Filters by keyword and parent, counts the matches, orders them and then takes one page.
        /// </summary>
        public async Task<PagedResult<CategoryProductViewModel>> GetByPage(GetCategoriesRequest request)
        {
            var query = GetDataIQueryable();

            if (!string.IsNullOrEmpty(request.Keyword))
            {
                // Substring match on Name, whose case sensitivity depends on the database
                // collation.
                query = query.Where(x => x.Name.Contains(request.Keyword));
            }

            if (request.ParentId.HasValue)
            {
                // Applied only when ParentId has a value. 0 narrows the list to top-level rows,
                // and null skips the filter.
                query = query.Where(x => x.ParentId ==  request.ParentId);
            }

            // Counted after filtering and before paging, so RowCount is the total number of
            // matching rows.
            int totalRow = query.Count();

            // DateCreated descending is the fallback order. A recognised SortOrder replaces it
            // because a later OrderBy overrides an earlier one, and an unrecognised value keeps
            // it.
            query = query.OrderByDescending(x => x.DateCreated);

            // Apply sorting
            if (!string.IsNullOrEmpty(request.SortOrder))
            {
                // Apply sorting based on the specified criteria
                if (request.SortOrder == "ASC")
                {
                    query = query.OrderBy(x => x.DateCreated); // Sort by oldest to latest 
                }
                if (request.SortOrder == "DESC")
                {
                    query = query.OrderByDescending(x => x.DateCreated); // Sort by latest to oldest 
                }
                if (request.SortOrder == "SortOrder-ASC")
                {
                    query = query.OrderBy(x => x.SortOrder); // Sort by order sort default 
                }
                if (request.SortOrder == "SortOrder-DESC")
                {
                    query = query.OrderByDescending(x => x.SortOrder); // Sort by order sort desc
                }
            }

            // The fallbacks 1 and 10 apply only to null values. A request built with its defaults
            // brings page 1 and size 20. For example, Page 3 with PageSize 20 skips 40 rows and
            // takes rows 41 to 60.
            var page = request.Page.GetValueOrDefault(1);
            var pageSize = request.PageSize.GetValueOrDefault(10);
            query = query.Skip((page - 1) * pageSize).Take(pageSize).AsNoTracking();
            var data = await query.ToListAsync();

            return new PagedResult<CategoryProductViewModel>()
            {
                Results = data,
                CurrentPage = page,
                RowCount = totalRow,
                PageSize = pageSize
            };
        }

        /// <summary>
        /// Active children of one parent, in ascending SortOrder. Passing 0 gives the same rows as
        /// GetAllByParentId(0).
        /// </summary>
        public async Task<List<ProductCategory>> GetDanhmucCon(int idDanhmucCha)
        {
            return await _dbContext.ProductCategories
                .Where(x => x.Status == 1 && x.ParentId == idDanhmucCha).OrderBy(x => x.SortOrder).ToListAsync();
        }

        // Lấy dataQuery
        private IQueryable<CategoryProductViewModel> GetDataIQueryable()
        {
            // The Select is translated into the database query, and later Where and OrderBy calls
            // compose onto it. It has no Status or IsDeleted filter, so soft-deleted rows appear
            // in both paged lists.
            return _dbContext.ProductCategories.Select(c => new CategoryProductViewModel()
            {
                Id = c.Id,
                Image = c.Image,
                SortOrder = c.SortOrder,
                Name = c.Name,
                Code = c.Code,
                ParentId = c.ParentId,
                DateCreated = c.DateCreated
            });
        }

    }
}
