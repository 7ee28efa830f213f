/*
 * Bundles the content services behind one interface, so a consumer can take a single dependency
 * and reach product, category, news, page, menu, slide and upload services through its properties.
 */
using EvteDex.Application.NewsCategories;
using EvteDex.Application.NewsApp;
using EvteDex.Application.ProductCategories;
using EvteDex.Application.Products;
using EvteDex.Application.Menus;
using EvteDex.Application.Pages;
using EvteDex.Application.SlideApp;
using EvteDex.Application.UploadService;

namespace EvteDex.Application
{

    /// <summary>
    /// Exposes each service as a get-only property; none of them can be replaced through this
    /// interface.
    /// </summary>
    public interface IMyServices
    {
        IProductService ProductService { get; }
        ICategorieService CategoryService { get; }
        INewsCategoryService NewsCategoryService { get; }
        INewsService NewsService { get; }
        IFileUploadService FileUploadService { get; }
        IPageService PageService { get; }
        IMenuService MenuService { get; }
        ISlideService SlideService { get; }
    }
}
