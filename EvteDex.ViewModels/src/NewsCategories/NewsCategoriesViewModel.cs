/*
 * Describes a news category with its display, home-page, SEO and hierarchy fields, where most
 * strings are limited to 250 characters and Description to 500. ParentId, Level, SortOrder,
 * HomeOrder and Count are nullable, so each can be left unset. IdRole and IdUser are non-nullable
 * Guids, so they always hold a value even when not bound.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.ViewModels.NewsCategories
{
    public class NewsCategoriesViewModel
    {
        public int Id { get; set; }

        [StringLength(250)]
        public string Alias { get; set; }

        [StringLength(250)]
        public string Name { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime DateCreated { get; set; }

        [StringLength(500)]
        public string Description { get; set; }

        public bool HomeFlag { get; set; }

        public int? HomeOrder { get; set; }

        public bool HotFlag { get; set; }

        [StringLength(250)]
        public string Image { get; set; }

        public int? ParentId { get; set; }

        [StringLength(250)]
        public string SeoAlias { get; set; }

        [StringLength(250)]
        public string SeoDescription { get; set; }

        [StringLength(250)]
        public string SeoKeywords { get; set; }

        [StringLength(250)]
        public string SeoPageTitle { get; set; }

        public int? SortOrder { get; set; }
        /// <summary>
        /// Count has no attribute or initializer, so it stays null until code fills it.
        /// </summary>
        public int? Count { get; set; }

        public int Status { get; set; }
        public Guid IdRole { get; set; }
        public Guid IdUser { get; set; }
        public int? Level { get; set; }

        /// <summary>
        /// GroupAlias is optional here, while MenuViewModel requires it and caps it at 25
        /// characters.
        /// </summary>
        [StringLength(250)]
        public string GroupAlias { get; set; }
    }
}
