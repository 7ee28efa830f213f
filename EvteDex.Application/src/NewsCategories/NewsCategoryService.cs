/*
 * Manages news categories through one EF Core context. Create and Update map request DTOs onto
 * NewsCategory entities and save at once. Delete removes the row, while SetIsDelete only sets
 * Status to -1. GetByPage projects rows to NewsCategoriesViewModel through GetIQueryable. The
 * three Check methods report whether a category has articles, has children or is itself a child;
 * Delete performs none of these checks itself.
 */
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.NewsCategories.Dtos;
using EvteDex.Core.Helper;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using EvteDex.ViewModels.NewsCategories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EvteDex.Application.NewsCategories
{
    public class NewsCategoryService : INewsCategoryService
    {
        private readonly EvteDexDataContext _dbContext;

        public NewsCategoryService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Find returns a tracked entity, or null for an unknown id.
        /// </summary>
        public NewsCategory GetById(int id)
        {
            return _dbContext.NewsCategories.Find(id);
        }

        /// <summary>
        /// Every new category is top level: Level 1 and ParentId 0 are fixed, whatever the request
        /// holds. SeoAlias is derived from Name, SeoPageTitle copies Name and SeoDescription copies
        /// Description. IdRole and IdUser get fixed Guids.
        /// </summary>
        public NewsCategory Create(CreateNewsCategoriesRequest request,string urlFile)
        {
            var category = new NewsCategory
            {
                Name = request.Name,
                Image = urlFile,
                CreatedBy = request.CreatedBy,
                DateCreated = DateTime.Now,
                Description = request.Description,
                Level = 1,
                ParentId = 0,
                Count = 0,
                SortOrder = request.SortOrder,
                SeoAlias = MHelper.ConvertStringToUrl(request.Name),
                SeoDescription = request.Description,
                SeoPageTitle = request.Name,
                HomeFlag = request.HomeFlag,
                HotFlag = request.HotFlag,
                Status = request.Status,
                IdRole = Guid.Parse("3e37c23f-2dcf-4e7b-a733-f56210fa3e5a"),
                IdUser = Guid.Parse("7b6659ba-c385-4db2-bd0b-89c5b09ad9be"),
            };
            _dbContext.NewsCategories.Add(category);
            _dbContext.SaveChanges();

            return category;
        }

        public async Task<int> Delete(int id)
        {
            // FindAsync returns null when no row has this id; nothing is deleted and 0 is returned.
            var category = await _dbContext.NewsCategories.FindAsync(id);
            if (category == null) return 0;
            // A hard delete; articles or child categories that point at this id are not touched
            // here.
            _dbContext.NewsCategories.Remove(category);
            return await _dbContext.SaveChangesAsync();
        }

        public async Task<List<NewsCategory>> GetAll()
        {
            // Ordered by SortOrder ascending and untracked, so edits to the results are not saved.
            return await _dbContext.NewsCategories.AsNoTracking().OrderBy(x => x.SortOrder).ToListAsync();
        }

        public async Task<List<NewsCategory>> GetAllByParentId(int parentId)
        {
            // Includes every status, -1 as well, and applies no ordering.
            return await _dbContext.NewsCategories.Where(x => x.ParentId == parentId).ToListAsync();
        }

        /// <summary>
        /// Active children (Status 1) of one parent, lowest SortOrder first.
        /// </summary>
        public async Task<List<NewsCategory>> GetDanhmucCon(int idDanhmucCha)
        {
            return await _dbContext.NewsCategories
                .Where(x => x.Status == 1 && x.ParentId == idDanhmucCha).OrderBy(x => x.SortOrder).ToListAsync();
        }

        /// <summary>
        /// Soft delete: the row stays with Status -1.
        /// </summary>
        public async Task<int> SetIsDelete(int id)
        {
            // Returns 0 for an unknown id.
            var category = GetById(id);
            if (category == null) return 0;
            category.Status = -1;
            _dbContext.NewsCategories.Update(category);
            return await _dbContext.SaveChangesAsync();
        }



        /// <summary>
        /// An empty urlFile keeps the old image.
        /// </summary>
        public async Task<NewsCategory> Update(UpdateNewsCategoriesRequest request, string urlFile)
        {
            // GetById returns null for an unknown id, and null is returned.
            var category = GetById(request.Id);
            if (category == null) return null;
            // ParentId, Level and HomeOrder are left unchanged, and the SEO fields are rebuilt
            // from Name and Description as in Create.
            category.Name = request.Name;
            if (!string.IsNullOrEmpty(urlFile))
            {
                category.Image = urlFile;
            }
            category.Description = request.Description;
            category.SortOrder = request.SortOrder;
            category.SeoAlias = MHelper.ConvertStringToUrl(request.Name);
            category.SeoDescription = request.Description;
            category.SeoPageTitle = request.Name;
            category.HomeFlag = request.HomeFlag;
            category.HotFlag = request.HotFlag;
            category.Status = request.Status;
            _dbContext.NewsCategories.Update(category);
            await _dbContext.SaveChangesAsync();
            return category;
        }

        public async Task<PagedResult<NewsCategoriesViewModel>> GetByPage(GetNewsCategoriesRequest request)
        {
            // No status filter, so soft-deleted categories (Status -1) are listed and counted. The
            // request's CategoryId is not used.
            var query = GetIQueryable();

            if (!string.IsNullOrEmpty(request.Keyword))
            {
                query = query.Where(x => x.Name.Contains(request.Keyword));
            }
            // Counted before paging, so RowCount covers all matches.
            int totalRow = query.Count();
            // Only an exact "DESC" or "ASC" after XoaKyTuDacBiet orders the rows by DateCreated.
            // Any other value leaves the query without an OrderBy before Skip/Take.
            if (!string.IsNullOrEmpty(request.SortOrder))
            {
                request.SortOrder = MHelper.XoaKyTuDacBiet(request.SortOrder);
                if (request.SortOrder == "DESC")
                {
                    query = query.OrderByDescending(x => x.DateCreated);
                }
                if (request.SortOrder == "ASC")
                {
                    query = query.OrderBy(x => x.DateCreated);
                }

            }
            // Defaults are page 1 and 10 rows. Example: Page 2 with PageSize 10 skips 10 rows and
            // takes rows 11 to 20.
            int page = request.Page.GetValueOrDefault(1);
            int pageSize = request.PageSize.GetValueOrDefault(10);
            query = query.Skip((page - 1) * pageSize).Take(pageSize)
               .AsNoTracking();

            var data = await query.ToListAsync();
            return new PagedResult<NewsCategoriesViewModel>()
            {
                Results = data,
                CurrentPage = page,
                RowCount = totalRow,
                PageSize = pageSize
            };
        }



        /// <summary>
        /// Unlike the article query, there is no join: only the category's own columns are
        /// projected.
        /// </summary>
        private IQueryable<NewsCategoriesViewModel> GetIQueryable()
        {
            return _dbContext.NewsCategories.Select(p => new NewsCategoriesViewModel()
            {
                Id = p.Id,
                Name = p.Name,
                Image = p.Image,
                Description = p.Description,
                SortOrder = p.SortOrder,
                Status = p.Status,
                DateCreated = p.DateCreated,
                CreatedBy = p.CreatedBy,
                SeoDescription = p.SeoDescription,
                SeoAlias = p.SeoAlias,
                SeoPageTitle = p.SeoPageTitle,
            });
        }

        /// <summary>
        /// Checks articles of any status, so a category with only soft-deleted articles still
        /// returns true.
        /// </summary>
        public bool CheckNewsForCategory(int id)
        {
            return _dbContext.News.Any(x=>x.CategoryId == id);
        }

        /// <summary>
        /// True if any category, active or not, names this id as its parent.
        /// </summary>
        public bool CheckSubForCategory(int id)
        {
            return _dbContext.NewsCategories.Any(x => x.ParentId == id);
        }

        /// <summary>
        /// False for an unknown id and for top-level categories, whose ParentId is 0 (as Create
        /// sets it) or null.
        /// </summary>
        public bool CheckIsSubCategory(int id)
        {
            return _dbContext.NewsCategories.Any(x => x.Id == id && x.ParentId > 0);
        }
    }
}
