/*
 * Maps a news category with alias, naming, image, SEO text, home and hot flags, ordering, status
 * and IdRole and IdUser Guids. Its News articles and NewsOwner rows point back to it through their
 * Category navigations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

public partial class NewsCategory
{
    [Key]
    public int Id { get; set; }

    /// <summary>
    /// Nullable; a category may be created without an alias.
    /// </summary>
    [StringLength(250)]
    public string? Alias { get; set; }

    [StringLength(250)]
    public string Name { get; set; } = null!;

    [StringLength(50)]
    public string CreatedBy { get; set; }

    public DateTime DateCreated { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    public bool HomeFlag { get; set; }

    public int? HomeOrder { get; set; }

    public bool HotFlag { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    /// <summary>
    /// ParentId and Level have no navigation here; a null ParentId means the category has no
    /// parent.
    /// </summary>
    public int? ParentId { get; set; }

    [StringLength(250)]
    public string SeoAlias { get; set; }

    [StringLength(500)]
    public string? SeoDescription { get; set; }

    [StringLength(250)]
    public string? SeoKeywords { get; set; }

    [StringLength(250)]
    public string SeoPageTitle { get; set; }

    public int? SortOrder { get; set; }

    /// <summary>
    /// Count is stored as its own nullable column, separate from the size of the News collection.
    /// </summary>
    public int? Count { get; set; }

    public int Status { get; set; }

    public Guid IdRole { get; set; }
    public Guid IdUser { get; set; }

    public int? Level { get; set; }

    /// <summary>
    /// GroupAlias is optional here, unlike Menu.GroupAlias, which is required and capped at 25
    /// characters.
    /// </summary>
    [StringLength(250)]
    public string? GroupAlias { get; set; }

    [InverseProperty("Category")]
    public virtual ICollection<News> News { get; set; } = new List<News>();

    [InverseProperty("Category")]
    public virtual ICollection<NewsOwner> NewsOwners { get; set; } = new List<NewsOwner>();
}
