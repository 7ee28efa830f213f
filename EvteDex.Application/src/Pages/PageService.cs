/*
 * Reads and updates Page rows through the injected EF Core context. GetById and GetByName return
 * null when nothing matches. Update loads a page by id, copies the editable fields from the
 * request and saves at once.
 */
using System.Collections.Generic;
using System.Linq;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using EvteDex.Application.Pages.Dtos;
using EvteDex.Core.Helper;
using System;

namespace EvteDex.Application.Pages
{
    public class PageService : IPageService
    {
        private readonly EvteDexDataContext _dbContext;
        public PageService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;
        }

        public async Task<List<Page>> GetAll()
        {
            // Highest Id first.
            return await _dbContext.Pages.OrderByDescending(x => x.Id).ToListAsync();
        }

        /// <summary>
        /// Returns null for an unknown id; Update then returns null too.
        /// </summary>
        public Page GetById(int id) => _dbContext.Pages.Find(id);

        /// <summary>
        /// Returns the first match when several pages share a name, and null when none does.
        /// </summary>
        public Page GetByName(string name) => _dbContext.Pages.FirstOrDefault(x => x.Name == name);

        public async Task<Page> Update(UpdatePageRequest request, string urlfile)
        {
            var page = GetById(request.Id);
            if (page == null) return null;
            // A null or empty urlfile keeps the stored photo. The request's own Photo field is not
            // read here.
            if (!string.IsNullOrEmpty(urlfile))
            {
                page.Photo = urlfile;
            }
            // Only Photo, Description, Content, Alias and RouterUrl change, so the stored Name
            // stays as it was.
            page.Description = request.Description;
            page.Content = request.Content;
            page.Alias = request.Alias;
            // RouterUrl is optional; when given it is lower-cased and converted to URL form.
            page.RouterUrl = request.RouterUrl == null ? null : MHelper.ConvertStringToUrl(request.RouterUrl.ToLower());
            // Update marks every property modified, so the save writes all columns, not just the
            // changed ones.
            _dbContext.Pages.Update(page);
            await _dbContext.SaveChangesAsync();
            return page;
        }
    }
}
