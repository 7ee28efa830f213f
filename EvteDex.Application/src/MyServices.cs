/*
 * Bundles eight application services behind one IMyServices object so that a consumer can take a
 * single dependency and reach products, categories, pages, news, news categories, menus, slides
 * and file uploads through it. The constructor receives every service and stores each one in a
 * readonly field. The properties hand back those same instances on every read. Nothing here
 * creates, wraps or null-checks a service, so each one lives as long as the container decides.
 */
using EvteDex.Application.Menus;
using EvteDex.Application.NewsApp;
using EvteDex.Application.NewsCategories;
using EvteDex.Application.Pages;
using EvteDex.Application.Products;
using EvteDex.Application.ProductCategories;
using EvteDex.Application.SlideApp;
using EvteDex.Application.UploadService;

namespace EvteDex.Application
{
    public class MyServices : IMyServices
    {
        private readonly IFileUploadService _fileUploadService;
        private readonly IProductService _productService;
        private readonly ICategorieService _categoryService;
        private readonly IPageService _pageService;
        private readonly INewsCategoryService _newsCategoryService;
        private readonly INewsService _newsService;
        private readonly IMenuService _menuService;
        private readonly ISlideService _slideService;
        public MyServices(IFileUploadService fileUploadService, IProductService productService, ICategorieService categoryService,
            IPageService pageService, INewsCategoryService newsCategoryService, INewsService newsService, IMenuService menuService,
            ISlideService slideService)
        {
            _fileUploadService = fileUploadService;
            _productService = productService;
            _categoryService = categoryService;
            _pageService = pageService;
            _newsCategoryService = newsCategoryService;
            _newsService = newsService;
            _menuService = menuService;
            _slideService = slideService;
        }

        /// <summary>
        /// Each property returns the stored reference unchanged, so a null passed to the
        /// constructor only shows up when a caller uses that property.
        /// </summary>
        public INewsCategoryService NewsCategoryService => _newsCategoryService;

        public INewsService NewsService => _newsService;

        public IFileUploadService FileUploadService => _fileUploadService;

        public IProductService ProductService => _productService;

        public ICategorieService CategoryService => _categoryService;

        public IPageService PageService => _pageService;

        public IMenuService MenuService => _menuService;

        public ISlideService SlideService => _slideService;
    }
}
