/*
 * Contract for news items: create and update with a file path, lookups, listings, top-N lists
 * sized by sodong, paging by GetNewsRequest, and hard and soft delete.
 */
using EvteDex.Application.NewsApp.Dtos;
using EvteDex.Core.Helper;
using EvteDex.ViewModels.News;
using EvteDex.Migrations.Entities;
namespace EvteDex.Application.NewsApp
{
    public interface INewsService
    {
        News Create(CreateNewsRequest request, string urlFile);
        News GetById(int id);
        /// <summary>
        /// Returns the view model form of a single item, where GetById returns the entity.
        /// </summary>
        NewsViewModel GetByIdDetail(int id);
        Task<News> Update(UpdateNewsRequest request, string urlFile);
        Task<int> Delete(int id);
        Task<List<News>> GetAll();
        Task<List<NewsViewModel>> GetTopNews(int sodong);
        Task<List<NewsViewModel>> GetTopNewsForOption(int sodong);
        Task<PagedResult<NewsViewModel>> GetByPage(GetNewsRequest request);
        Task<int> SetIsDelete(int id);
    }
}
