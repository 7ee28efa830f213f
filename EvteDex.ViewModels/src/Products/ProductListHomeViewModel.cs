/*
 * Groups ProductCategory entities with ProductViewModel items in one object for a single view.
 */
using EvteDex.Migrations.Entities;
using System.Collections.Generic;

namespace EvteDex.ViewModels.Products
{
    public class ProductListHomeViewModel
    {
        public List<ProductCategory> ProductCategories { set; get; }
        public List<ProductViewModel> Products { set; get; }
    }
}
