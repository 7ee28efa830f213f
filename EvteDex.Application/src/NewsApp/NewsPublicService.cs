/*
 * An empty class whose only member is a parameterless constructor.
 */
namespace EvteDex.Application.NewsApp
{
    public class NewsPublicService
    {
        public NewsPublicService() { 
        }
    }
}
