/*
 * Carries only the id of the product a delete request targets.
 */
namespace EvteDex.Application.Products.DTOs
{
    public class DeleteProductRequest
    {
        public int Id { get; set; }
    }
}
