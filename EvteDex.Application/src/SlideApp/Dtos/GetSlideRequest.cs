/*
 * Holds the two slide filter values: group alias and creator name.
 */
namespace EvteDex.Application.SlideApp.Dtos
{
    public class GetSlideRequest
    {
        public string GroupAlias { get; set; }
        public string CreatedBy { get; set; }
    }
}
