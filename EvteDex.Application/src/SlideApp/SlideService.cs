/*
 * Creates, reads, updates and deletes Slide rows through the EF Core context and saves after each
 * write. Create and Update apply the same defaults: empty Name, DisplayOrder 1 and group "HOME".
 * GetAll returns every slide untracked, while GetSlide returns only active slides, filtered by
 * group and creator and ordered by DisplayOrder.
 */
using EvteDex.Application.SlideApp.Dtos;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Application.SlideApp
{
    public class SlideService : ISlideService
    {
        private readonly EvteDexDataContext _dbContext;

        public SlideService(EvteDexDataContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Example: a request with only GroupAlias "FOOTER" set gives Name "", DisplayOrder 1,
        /// Status true and DateCreated now. Image is set from urlFile, not from the request.
        /// </summary>
        public Slide Create(CreateSlideRequest request, string urlFile)
        {
            Slide slide = new Slide()
            {
                Name = request.Name == null ? string.Empty : request.Name,
                Description = request.Description,
                Image = urlFile,
                Url = request.Url,
                DisplayOrder = request.DisplayOrder == null ? 1 : request.DisplayOrder,
                Status = true,
                GroupAlias = request.GroupAlias == null ? "HOME" : request.GroupAlias,
                CreatedBy = request.CreatedBy,
                DateCreated = DateTime.Now
            };
            _dbContext.Slides.Add(slide);
            _dbContext.SaveChanges();
            return slide;
        }

        public async Task<int> Delete(int id)
        {
            // Find looks at tracked entities before querying. A missing id throws instead of
            // returning 0, so callers must catch it.
            var slide = _dbContext.Slides.Find(id);
            if (slide == null)
            {
                throw new Exception("Cannot find a slide");
            }
            _dbContext.Slides.Remove(slide);
            return await _dbContext.SaveChangesAsync();
        }

        public async Task<List<Slide>> GetAll()
        {
            return await _dbContext.Slides.OrderBy(x => x.DisplayOrder).AsNoTracking().ToListAsync();
        }

        public async Task<List<Slide>> GetSlide(CreateSlideRequest request)
        {
            var query = _dbContext.Slides.AsQueryable();
            if (!string.IsNullOrEmpty(request.GroupAlias))
            {
                query = query.Where(x => x.GroupAlias == request.GroupAlias);
            }
            if (!string.IsNullOrEmpty(request.CreatedBy))
            {
                // Contains matches a substring, so a short filter value also selects slides whose
                // creator name merely contains it.
                query = query.Where(x => x.CreatedBy.Contains(request.CreatedBy));
            }
            // Lọc trạng thái trả slide đang hoạt động
            query = query.Where(x => x.Status == true);
            query = query.OrderBy(x => x.DisplayOrder);
            return await query.ToListAsync();
        }

        public Slide GetById(int id)
        {
            return _dbContext.Slides.Find(id);
        }

        public async Task<Slide> Update(UpdateSlideRequest request, string urlFile)
        {
            // GetById returns a tracked entity, so the assignments below are what SaveChangesAsync
            // writes.
            var slide = GetById(request.Id);
            if (slide == null) return null;
            slide.Name = request.Name == null ? string.Empty : request.Name;
            slide.Description = request.Description;
            if (!string.IsNullOrEmpty(urlFile))
            {
                slide.Image = urlFile;
            }
            slide.Url = request.Url;
            slide.DisplayOrder = request.DisplayOrder == null ? 1 : request.DisplayOrder;
            slide.GroupAlias = request.GroupAlias == null ? "HOME" : request.GroupAlias;
            slide.CreatedBy = request.CreatedBy;
            // Keeps the original creation time and fills it only when missing; Status is left
            // unchanged.
            slide.DateCreated ??= DateTime.Now;
            _dbContext.Slides.Update(slide);
            await _dbContext.SaveChangesAsync();
            return slide;
        }
    }

}
