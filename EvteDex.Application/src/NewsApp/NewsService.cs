/*
 * Reads and writes news articles through one EF Core context kept in a readonly field. Create and
 * Update map request DTOs onto News entities and save at once. Delete removes an article together
 * with its comments, files and tags, while SetIsDelete only sets Status to -1. GetByPage,
 * GetTopNews and GetByIdDetail go through GetNewsIQueryable, which joins each article to its
 * category and projects a NewsViewModel. GetByPage and GetTopNews list only Status 1 rows. Each
 * write calls SaveChanges itself, so callers need no separate commit step.
 */
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.NewsApp.Dtos;
using EvteDex.Core.Helper;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using EvteDex.ViewModels.News;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EvteDex.Application.NewsApp
{
    public class NewsService : INewsService
    {
        private readonly EvteDexDataContext _dbContext;

        public NewsService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;

        }

        /// <summary>
        /// Find looks among entities the context already tracks before querying, and gives null for
        /// an unknown id. The entity it returns is tracked, so later SaveChanges calls persist
        /// edits to it.
        /// </summary>
        public News GetById(int id)
        {
            return _dbContext.News.Find(id);
        }

        /// <summary>
        /// Every article, whatever its status, newest first.
        /// </summary>
        public async Task<List<News>> GetAll()
        {
            // AsNoTracking means edits to the returned entities are not saved by SaveChanges.
            return await _dbContext.News.OrderByDescending(x => x.DateCreated).AsNoTracking().ToListAsync();
        }

        /// <summary>
        /// Saves immediately and returns the saved entity. DateCreated comes from the request while
        /// DateModified is set to now. SeoAlias is derived from Name and SeoDescription copies
        /// Description, so the request's own SEO alias and keywords are not used.
        /// </summary>
        public News Create(CreateNewsRequest request, string urlFile)
        {
            var news = new News
            {
                CategoryId = request.CategoryId,
                Name = request.Name,
                Description = request.Description,
                Content = request.Content,
                Image = urlFile,
                CreatedBy = request.CreatedBy,
                DateCreated = request.DateCreated,
                DateModified = DateTime.Now,
                SeoAlias = MHelper.ConvertStringToUrl(request.Name),
                SeoDescription = request.Description,
                SeoPageTitle = request.SeoPageTitle,
                Status = request.Status,
                HomeFlag = request.HomeFlag,
                HotFlag = request.HotFlag,
                ViewCount = 0,
                IsDeleted = false,
            };
            _dbContext.News.Add(news);
            _dbContext.SaveChanges();

            return news;
        }

        /// <summary>
        /// Returns null for an unknown id. Image changes only when urlFile is non-empty, and
        /// ModifiedBy takes the request's CreatedBy. DateCreated is overwritten from the request,
        /// and SeoAlias is again derived from Name.
        /// </summary>
        public async Task<News> Update(UpdateNewsRequest request, string urlFile)
        {
            var news = GetById(request.Id);
            if (news == null) return null;
            news.CategoryId = request.CategoryId;
            news.Name = request.Name;
            news.Description = request.Description;
            news.Content = request.Content;
            if (!string.IsNullOrEmpty(urlFile))
            {
                news.Image = urlFile;
            }
            news.ModifiedBy = request.CreatedBy;
            news.DateCreated = request.DateCreated;
            news.DateModified = DateTime.Now;
            news.SeoAlias = MHelper.ConvertStringToUrl(request.Name);
            news.SeoDescription = request.Description;
            news.SeoPageTitle = request.SeoPageTitle;
            news.Status = request.Status;
            news.HomeFlag = request.HomeFlag;
            news.HotFlag = request.HotFlag;
            // The entity is already tracked from Find, and Update marks every property modified,
            // so all columns are written.
            _dbContext.News.Update(news);
            await _dbContext.SaveChangesAsync();

            return news;
        }

        public async Task<int> Delete(int id)
        {
            // Comments, files and tags are loaded first so that their rows are removed in the same
            // SaveChanges before the article row. An unknown id deletes nothing and gives 0.
            var news = _dbContext.News.Include(p => p.NewsComments).Include(p => p.NewsFiles)
                .Include(p => p.NewsTags).SingleOrDefault(p => p.Id == id);
            if (news == null) return 0;
            _dbContext.NewsComments.RemoveRange(news.NewsComments);
            _dbContext.NewsFiles.RemoveRange(news.NewsFiles);
            _dbContext.NewsTags.RemoveRange(news.NewsTags);

            _dbContext.News.Remove(news);

            // Returns the number of rows removed. For an article with 2 comments, 1 file and no
            // tags, this is 4.
            return _dbContext.SaveChanges();
        }

        public async Task<PagedResult<NewsViewModel>> GetByPage(GetNewsRequest request)
        {
            // Only published rows (Status 1) are listed, so soft-deleted ones (-1) drop out here.
            var query = GetNewsIQueryable();
            query = query.Where(x => x.Status == 1);
            if (!string.IsNullOrEmpty(request.Keyword))
            {
                query = query.Where(x => x.Name.Contains(request.Keyword));
            }

            if (request.CategoryId.HasValue)
            {
                query = query.Where(x => x.CategoryId == request.CategoryId);
            }
            query = query.OrderByDescending(x => x.DateCreated);
            // Counted before Skip/Take, so RowCount is every matching row, not just this page.
            int totalRow = query.Count();
            // The result of XoaKyTuDacBiet is written back into the request. Only an exact "DESC"
            // or "ASC" replaces the ordering; any other value keeps the newest-first order set
            // above.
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
            // Missing values fall back to page 1 and 10 rows. Example: Page 3 with PageSize 10
            // skips 20 rows and takes rows 21 to 30.
            int page = request.Page.GetValueOrDefault(1);
            int pageSize = request.PageSize.GetValueOrDefault(10);
            query = query.Skip((page - 1) * pageSize).Take(pageSize)
                .AsNoTracking();

            var data = await query.ToListAsync();
            return new PagedResult<NewsViewModel>()
            {
                Results = data,
                CurrentPage = page,
                RowCount = totalRow,
                PageSize = pageSize
            };
        }

        /// <summary>
        /// An inner join on CategoryId, so an article whose category row does not exist is left out
        /// of every query built on this one. A null ParentId or ViewCount becomes 0.
        /// </summary>
        private IQueryable<NewsViewModel> GetNewsIQueryable()
        {
            return _dbContext.News.Join(_dbContext.NewsCategories, p => p.CategoryId, c => c.Id,
                (p, c) => new NewsViewModel()
                {
                    Id = p.Id,
                    Name = p.Name,
                    Image = p.Image,
                    Description = p.Description,
                    CategoryId = p.CategoryId,
                    CategoryName = c.Name,
                    CategoryNameSeoAlias = c.SeoAlias,
                    CategoryHomeFlag = c.HomeFlag,
                    Content = p.Content,
                    CategoryParentId = c.ParentId ?? 0,
                    ViewCount = p.ViewCount ?? 0,
                    Status = p.Status,
                    DateCreated = p.DateCreated,
                    CreatedBy = p.CreatedBy,
                    ModifiedBy = p.ModifiedBy,
                    DateModified = p.DateModified,
                    SeoDescription = p.SeoDescription,
                    SeoAlias = p.SeoAlias,
                    HomeFlag = p.HomeFlag,
                    HotFlag = p.HotFlag,
                    SeoPageTitle = p.SeoPageTitle,
                });
        }

        /// <summary>
        /// The row stays with Status -1, which hides it from GetByPage and GetTopNews but not from
        /// GetAll or GetById. Returns 0 for an unknown id, otherwise the number of rows saved.
        /// </summary>
        public async Task<int> SetIsDelete(int id)
        {
            var news = GetById(id);
            if (news == null) return 0;
            news.Status = -1;
            _dbContext.News.Update(news);
            return await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Returns up to sodong published home-page articles, newest first, or fewer if fewer
        /// match.
        /// </summary>
        public async Task<List<NewsViewModel>> GetTopNews(int sodong)
        {
            return await GetNewsIQueryable().Where(x => x.Status == 1 && x.HomeFlag == true)
                .OrderByDescending(x => x.DateCreated).Take(sodong).AsNoTracking().ToListAsync();
        }
        /// <summary>
        /// Null when the id is unknown or the article's category is missing from the join. Results
        /// are not filtered by status.
        /// </summary>
        public NewsViewModel GetByIdDetail(int id)
        {
            return GetNewsIQueryable().Where(x => x.Id == id).FirstOrDefault();
        }
        /// <summary>
        /// Same filter, order and projection as GetTopNews, but category fields are read through
        /// the Category navigation instead of the explicit join.
        /// </summary>
        public async Task<List<NewsViewModel>> GetTopNewsForOption(int sodong)
        {
            return await _dbContext.News.Where(n =>  n.Status == 1 && n.HomeFlag == true).OrderByDescending(n => n.DateCreated)
                .Take(sodong).Select(n => new NewsViewModel
                {
                    Id = n.Id,
                    Name = n.Name,
                    Image = n.Image,
                    Description = n.Description,
                    CategoryId = n.CategoryId,
                    CategoryName = n.Category.Name,
                    CategoryNameSeoAlias = n.Category.SeoAlias,
                    CategoryHomeFlag = n.Category.HomeFlag,
                    Content = n.Content,
                    CategoryParentId = n.Category.ParentId ?? 0,
                    ViewCount = n.ViewCount ?? 0,
                    Status = n.Status,
                    DateCreated = n.DateCreated,
                    CreatedBy = n.CreatedBy,
                    ModifiedBy = n.ModifiedBy,
                    DateModified = n.DateModified,
                    SeoDescription = n.SeoDescription,
                    SeoAlias = n.SeoAlias,
                    HomeFlag = n.HomeFlag,
                    HotFlag = n.HotFlag,
                    SeoPageTitle = n.SeoPageTitle,
                }).ToListAsync();
        }
    }
}
