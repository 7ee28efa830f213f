/*
 * Maps a news article: body, description, image, SEO text, flags, status and counters, belonging
 * to one NewsCategory through the indexed CategoryId. Comments, files and tags hang off it through
 * NewsComment, NewsFile and NewsTag rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Index("CategoryId", Name = "IX_News_CategoryId")]
public partial class News
{
    [Key]
    public int Id { get; set; }

    public int CategoryId { get; set; }

    /// <summary>
    /// Content, CreatedBy, Image and SeoAlias are non-nullable strings with no [Required] or
    /// initializer, so they start as null on a new instance.
    /// </summary>
    public string Content { get; set; }

    [StringLength(50)]
    public string CreatedBy { get; set; }

    [StringLength(50)]
    public string? ModifiedBy { get; set; }

    public DateTime DateCreated { get; set; }

    public DateTime DateModified { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    public bool HomeFlag { get; set; }

    public bool HotFlag { get; set; }

    [StringLength(250)]
    public string Image { get; set; }

    [StringLength(500)]
    public string Name { get; set; } = null!;

    [StringLength(500)]
    public string SeoAlias { get; set; }

    [StringLength(500)]
    public string? SeoDescription { get; set; }

    [StringLength(500)]
    public string? SeoKeywords { get; set; }

    [StringLength(500)]
    public string? SeoPageTitle { get; set; }

    public int Status { get; set; }

    /// <summary>
    /// ViewCount, ShowOnHomepage, IsDeleted and AllowComments are nullable, so a null means no
    /// value was stored, distinct from 0 or false.
    /// </summary>
    public int? ViewCount { get; set; }

    public bool? ShowOnHomepage { get; set; }

    public bool? IsDeleted { get; set; }

    public bool? AllowComments { get; set; }

    [ForeignKey("CategoryId")]
    [InverseProperty("News")]
    public virtual NewsCategory Category { get; set; } = null!;

    [InverseProperty("News")]
    public virtual ICollection<NewsComment> NewsComments { get; set; } = new List<NewsComment>();

    [InverseProperty("News")]
    public virtual ICollection<NewsFile> NewsFiles { get; set; } = new List<NewsFile>();

    /// <summary>
    /// NewsTag rows link back through their Newst property.
    /// </summary>
    [InverseProperty("Newst")]
    public virtual ICollection<NewsTag> NewsTags { get; set; } = new List<NewsTag>();
}
