/*
 * Optional category filters, each nullable so that an unset value can be told apart from 0 or
 * false. SortOrder is a string key here, unlike the int SortOrder that the create and update
 * requests carry.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.ProductCategories.DTOs
{
    public class GetCategoriesProductRequest
    {
        public int? Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int? ParentId { get; set; }
        public int? Level { get; set; }
        public int? Status { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? DateCreated { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? DateModified { get; set; }
        public bool? ShowOnHomepage { get; set; }
        public bool? HomeFlag { get; set; }
        public int? HomeOrder { get; set; }
        public bool? IsDeleted { get; set; }
        public string SortOrder { get; set; }
    }
}
