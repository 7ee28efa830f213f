/*
 * Declares only a parameterless constructor that does nothing.
 */
using EvteDex.Migrations;
namespace EvteDex.Application.NewsCategories
{
    public class NewsCategoryPublicService
    {
        public NewsCategoryPublicService()
        { }
    }
}
