/*
 * Pairs a plain list of product categories with a PagedResult typed over the same view model.
 */
using EvteDex.Core.Helper;
using System.Collections.Generic;

namespace EvteDex.ViewModels.ProductCategories
{
    public class CategoryProductListViewModel
    {
        public List<CategoryProductViewModel> CategoryProductList { set; get; }
        public PagedResult<CategoryProductViewModel> Pagination { set; get; }
    }
}
