/*
 * Serves one news item's detail page: it fetches the item through the shared service aggregate and
 * answers 404 when the id matches nothing.
 */
using EvteDex.Application;
using Microsoft.AspNetCore.Mvc;

namespace EvteDex.WebApp.Controllers
{
    public class NewsController : Controller
    {
        private readonly IMyServices _myServices;

        public NewsController(IMyServices myServices)
        {
            _myServices = myServices;
        }

        // GET /News/Detail/{id}
        public IActionResult Detail(int id)
        {
            var news = _myServices.NewsService.GetByIdDetail(id);
            // This keeps the view from rendering with a null model.
            if (news == null)
            {
                return NotFound();
            }
            return View(news);
        }
    }
}
